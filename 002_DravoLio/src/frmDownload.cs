using System;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Downloads the chosen data sets from the central service through frmMain's update routines,
    /// then the branch's consignment books.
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
            try
            {
                using (frmLoader loader = new frmLoader(() =>
                {
                    if (main != null)
                    {
                        if (chkSystem.Checked) main.UpdateSystem();
                        if (chkCity.Checked) main.UpdateCity();
                        if (chkRates.Checked) main.UpdateRates();
                        if (chkVas.Checked) main.UpdateVas();
                        if (chkDiscount.Checked) main.UpdateDiscount();
                        if (chkNonCore.Checked) main.UpdateNonCore();
                        if (chkNorroBex.Checked) main.UpdateNorroBex();
                        if (chkCod.Checked) main.UpdateCOD();
                    }
                    DownloadConsignments();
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

        /// <summary>
        /// Domestic books from the central booking service after the last LUT held (each row applied
        /// by InsertBooking: CB reserves, DL deletes an unused one, CL cancels); COD books from the
        /// central COD booking table.
        /// </summary>
        private void DownloadConsignments()
        {
            BookingHelper bookingHelper = new BookingHelper();
            string url = "http://www.parcelhub.example:8080/api/Booking?lut=" + bookingHelper.getMaxLUT() + "&express_id=" + comFunction.Express_Id;
            foreach (Booking book in new WebService().DataDownload<Booking>(url))
                bookingHelper.InsertBooking(book);

            CODHelper codHelper = new CODHelper();
            var codBooks = codHelper.downloadCodConsignments(comFunction.Express_Id);
            codHelper.InsertCodConsignments(codBooks.Where(b => b.Status == "DL").ToList(), codBooks.Where(b => b.Status == "CB").ToList(), comFunction.Express_Id);
        }
    }
}
