/*
 * Voids one consignment in two steps that share the booking field. Search normalises the typed CN
 * and looks it up through VoidCNHelper.getByCN. It then shows the first match read-only and
 * enables Void only when the status is not 'CL'. Void requires a reason and a detail, asks for
 * confirmation and calls CancelCN. On success it re-runs Search, which redisplays the record as
 * VOID and leaves Void disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Voids a booked consignment: it is looked up by CN (VoidCNHelper.getByCN), a reason from the
    /// Reasons list and a detail are given, and VoidCNHelper.CancelCN marks it cancelled ('CL')
    /// together with its non-core sale, for the next upload.
    /// </summary>
    public partial class frmCnVoid : Form
    {
        private readonly VoidCNHelper clsVoid = new VoidCNHelper();
        /// <summary>
        /// Stays null until a search finds a record, and is cleared at the start of every search.
        /// </summary>
        private Booking booking;

        public frmCnVoid()
        {
            InitializeComponent();
        }

        private void frmCnVoid_Load(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is set to -1 so no reason is preselected. Void rejects an index
                // below zero.
                cmb_reason.DataSource = new BookingHelper().getReasons();
                cmb_reason.DisplayMember = "Reason_Name";
                cmb_reason.ValueMember = "Reason_Id";
                cmb_reason.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private string CN
        {
            get
            {
                // Dashes are removed, then the text is trimmed and upper-cased, so "12-345"
                // becomes "12345".
                string cn = txt_cn.Text.Replace("-", "").Trim().ToUpper();
                // All-digit input gets the city short code in front: "12345" becomes d_City_code +
                // "12345". "AB123" is kept as typed, and empty input stays "".
                return cn.Length > 0 && cn.All(char.IsDigit) ? comFunction.d_City_code + cn : cn;
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            try
            {
                // State is reset before any check, so a failed or empty search leaves nothing that
                // Void could act on.
                booking = null;
                btn_void.Enabled = false;
                foreach (TextBox t in new[] { txt_date, txt_origin, txt_destination, txt_shipper, txt_consignee, txt_amount, txt_status })
                    t.Text = "";
                if (CN == "")
                {
                    MessageBox.Show("Please enter CN number.");
                    txt_cn.Focus();
                    return;
                }
                List<Booking> list = clsVoid.getByCN(CN);
                if (list.Count == 0)
                {
                    MessageBox.Show("Consignment not found.");
                    return;
                }
                // When several records come back, only the first is used.
                booking = list[0];
                txt_date.Text = booking.Book_Date + " " + booking.Book_Time;
                txt_origin.Text = booking.Origin;
                txt_destination.Text = booking.Destination;
                txt_shipper.Text = booking.Name_from;
                txt_consignee.Text = booking.Name_To;
                // "0.##" drops trailing zeros: 200 shows as "200" and 150.5 as "150.5".
                txt_amount.Text = booking.Gross_Amount.ToString("0.##");
                txt_status.Text = booking.Status == "CL" ? "VOID" : "BOOKED";
                // An already cancelled record is shown but cannot be voided again.
                if (booking.Status == "CL")
                    MessageBox.Show("Consignment is already void.");
                else
                    btn_void.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btn_void_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards against Void being reached without a current booking.
                if (booking == null)
                    return;
                if (cmb_reason.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select reason.");
                    cmb_reason.Focus();
                    return;
                }
                if (txt_detail.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter detail.");
                    txt_detail.Focus();
                    return;
                }
                if (MessageBox.Show("Void consignment " + booking.CN_NUMBER + "?", "Void CN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // The reason's display text is passed, not its Reason_Id.
                if (clsVoid.CancelCN(booking.CN_NUMBER, cmb_reason.Text, txt_detail.Text.Trim()))
                {
                    MessageBox.Show("Consignment voided.");
                    txt_detail.Text = "";
                    // Re-running the search refreshes the status and disables Void again.
                    btn_search.PerformClick();
                }
                else
                {
                    MessageBox.Show("Consignment not voided.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_cn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_search.PerformClick();
                // Keeps the Enter key from also being handled by the text box after the search
                // runs.
                e.SuppressKeyPress = true;
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
