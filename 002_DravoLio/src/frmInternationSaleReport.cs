using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Sale shipments of the logged-in user between two dates, with their amounts (destinations include the international cities).
    /// </summary>
    public partial class frmInternationSaleReport : Form
    {
        public frmInternationSaleReport()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!ReportGrid.DatesValid(dtFrom, dtTo)) return;
            try
            {
                lblTotal.Text = ReportGrid.Show(dgvReport, new BookingHelper().Report(ReportGrid.Day(dtFrom), ReportGrid.Day(dtTo), comFunction.U_Id), "pcs", "weight", "amount");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ReportGrid.Print(dgvReport, Text, dtFrom, dtTo, lblTotal.Text);
        }
    }
}
