using System;
using System.Windows.Forms;

namespace DravoLio
{
    /// <summary>
    /// Takes the box serial number, name and code for a box shipment and hands them to the sale point.
    /// </summary>
    public partial class frmLeopardInfo : Form
    {
        public frmLeopardInfo(string shipmentTypeId)
        {
            InitializeComponent();
            this.Text = "Box Info (" + shipmentTypeId + ")";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtSno.Text))
            {
                MessageBox.Show("Please enter serial number");
                txtSno.Focus();
                return;
            }
            frmSalesPoint frm = (frmSalesPoint)Owner;
            frm.Sno = txtSno.Text.Trim();
            frm.LeopardName = txtName.Text.Trim();
            frm.LeopardCode = txtCode.Text.Trim();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
