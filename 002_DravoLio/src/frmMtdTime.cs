/*
 * Loads delivery slots for one destination into a combo box and keeps the date picker at today
 * plus the selected slot's day offset. OK writes the slot and date to the owner form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Chooses a Mera Time Delivery slot for the destination; the chosen slot goes to the owner
    /// form's Mtd_Id, Mtd_Code and Mtd_Date (sale point, discount and COD discount forms).
    /// </summary>
    public partial class frmMtdTime : Form
    {
        private readonly string destId;

        public frmMtdTime(string bookingType, string destId)
        {
            InitializeComponent();
            this.destId = destId;
            this.Text = "Mera Time Delivery (" + bookingType + ")";
        }

        private void frmMtdTime_Load(object sender, EventArgs e)
        {
            cmbTime.DisplayMember = "Delivery_Time";
            cmbTime.ValueMember = "Id";
            cmbTime.DataSource = new MtdHelper().getMtdTimes(destId);
            // Attached after DataSource is set, so the selection change raised during binding is
            // missed; the next line sets the first date.
            cmbTime.SelectedIndexChanged += (s, a) => SetDate();
            SetDate();
        }

        private void SetDate()
        {
            Mtd mtd = cmbTime.SelectedItem as Mtd;
            int days;
            // Example: Mtd_Days "2" gives today plus two days. A non-numeric value or no selection
            // gives today.
            dtpDate.Value = DateTime.Today.AddDays(mtd != null && int.TryParse(mtd.Mtd_Days, out days) ? days : 0);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Mtd mtd = cmbTime.SelectedItem as Mtd;
            if (mtd == null)
            {
                MessageBox.Show("Please select delivery time.");
                return;
            }
            // Late binding: an owner without settable Mtd_Id, Mtd_Code and Mtd_Date properties
            // fails only at run time.
            dynamic owner = Owner;
            owner.Mtd_Id = mtd.Id;
            owner.Mtd_Code = mtd.Mtd_Code;
            owner.Mtd_Date = dtpDate.Value.ToString("yyyy-MM-dd");
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
