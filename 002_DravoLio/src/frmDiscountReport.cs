/*
 * Shows the discount report for a chosen date range: the Show button checks the two pickers, loads
 * rows from DiscountHelper into the grid, and keeps the returned total in lblTotal for the Print
 * button to reuse.
 */
using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Discount report: the booked shipments between two dates with the discounts given on them.
    /// </summary>
    public partial class frmDiscountReport : Form
    {
        public frmDiscountReport()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!ReportGrid.DatesValid(dtFrom, dtTo)) return;
            try
            {
                lblTotal.Text = ReportGrid.Show(dgvReport, new DiscountHelper().DiscountReport(ReportGrid.Day(dtFrom), ReportGrid.Day(dtTo)), "Discount_Amount");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints whatever the grid and lblTotal currently hold; if Show threw, lblTotal keeps
            // the text from the previous run.
            ReportGrid.Print(dgvReport, Text, dtFrom, dtTo, lblTotal.Text);
        }
    }
}
