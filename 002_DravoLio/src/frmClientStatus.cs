using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Client status: whether a client account of this city is active.
    /// </summary>
    public partial class frmClientStatus : Form
    {
        public frmClientStatus()
        {
            InitializeComponent();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (txtClientId.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter Client ID");
                txtClientId.Focus();
                return;
            }
            try
            {
                ClientHelper clientHelper = new ClientHelper();
                string name = clientHelper.get_Client(txtClientId.Text.Trim(), comFunction.d_city_id);
                // get_Client: the name when ACTIVE, "N" when not active, "" when unknown in this city.
                lblStatus.Text = name == "" ? "Client not found"
                    : name == "N" ? "Client is not active"
                    : "ACTIVE: " + name + (clientHelper.Logistic ? " (Logistic)" : "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
