/*
 * Shows non-core sales between two picked dates in a grid with a total, and prints them. It uses
 * the same ReportGrid flow as the manifest report.
 */
using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Non-core report: the non-core sales between two dates.
    /// </summary>
    public partial class FrmNoncoreReport : Form
    {
        public FrmNoncoreReport()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!ReportGrid.DatesValid(dtFrom, dtTo)) return;
            try
            {
                // ReportGrid.Day converts each picker before querying. The returned text, built
                // with the Quantity and Gross_Amount columns, becomes the total label.
                lblTotal.Text = ReportGrid.Show(dgvReport, new BookingHelper().NonCoreReport(ReportGrid.Day(dtFrom), ReportGrid.Day(dtTo)), "Quantity", "Gross_Amount");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The printed total is the last one shown, or blank before any Show.
            ReportGrid.Print(dgvReport, Text, dtFrom, dtTo, lblTotal.Text);
        }
    }
}
