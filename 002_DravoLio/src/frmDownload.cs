using System;
using System.Linq;
using System.Windows.Forms;

namespace DravoLio
{
    /// <summary>
    /// Downloads the chosen data sets from the central service through frmMain's update routines.
    /// </summary>
    public partial class frmDownload : Form
    {
        public frmDownload()
        {
            InitializeComponent();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            frmMain main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            if (main == null)
                return;
            try
            {
                using (frmLoader loader = new frmLoader(() =>
                {
                    if (chkSystem.Checked) main.UpdateSystem();
                    if (chkCity.Checked) main.UpdateCity();
                    if (chkRates.Checked) main.UpdateRates();
                    if (chkVas.Checked) main.UpdateVas();
                    if (chkDiscount.Checked) main.UpdateDiscount();
                    if (chkNonCore.Checked) main.UpdateNonCore();
                    if (chkNorroBex.Checked) main.UpdateNorroBex();
                    if (chkCod.Checked) main.UpdateCOD();
                }))
                {
                    loader.ShowDialog(this);
                }
                MessageBox.Show("Download completed.");
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
