/*
 * Lists the COD bookings between two picked dates in a grid and prints them. ReportGrid checks the
 * dates, fills the grid and prints it. CODHelper supplies the rows.
 */
using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// COD sale report: the COD bookings between two dates.
    /// </summary>
    public partial class frmCODSaleReport : Form
    {
        public frmCODSaleReport()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // An invalid date pair stops here, before any query runs.
            if (!ReportGrid.DatesValid(dtFrom, dtTo)) return;
            try
            {
                // Both ends are passed through ReportGrid.Day before the query. The text that Show
                // returns becomes the total label.
                lblTotal.Text = ReportGrid.Show(dgvReport, new CODHelper().CODSaleReport(ReportGrid.Day(dtFrom), ReportGrid.Day(dtTo)), "Cod_Amount", "amount");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints whatever the grid and the total label hold now, which comes from the last
            // successful Show.
            ReportGrid.Print(dgvReport, Text, dtFrom, dtTo, lblTotal.Text);
        }
    }
}
