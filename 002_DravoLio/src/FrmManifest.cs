/*
 * Shows the international shipments between two picked dates in a grid with a total, and prints
 * that grid. ReportGrid supplies the validation, filling and printing.
 */
using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Manifest report: the international shipments (CN, AWB, pieces, weight, country) between two dates.
    /// </summary>
    public partial class FrmManifest : Form
    {
        public FrmManifest()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // If the dates fail the check, no query runs and the grid keeps its previous rows.
            if (!ReportGrid.DatesValid(dtFrom, dtTo)) return;
            try
            {
                // Passes the picker values as they are, time part included.
                lblTotal.Text = ReportGrid.Show(dgvReport, new Intl_Invoice().IntlSaleReport(dtFrom.Value, dtTo.Value), "pieces", "weight");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints whatever lblTotal holds, so it is blank until Show has succeeded.
            ReportGrid.Print(dgvReport, Text, dtFrom, dtTo, lblTotal.Text);
        }
    }
}
