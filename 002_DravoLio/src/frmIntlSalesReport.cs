/*
 * Lists international sales between two picked dates in a grid and prints them, leaving the date
 * check, grid fill and printing to ReportGrid.
 */
using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// International sales report: the international shipments booked between two dates.
    /// </summary>
    public partial class frmIntlSalesReport : Form
    {
        public frmIntlSalesReport()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Nothing is queried when ReportGrid rejects the date pair.
            if (!ReportGrid.DatesValid(dtFrom, dtTo)) return;
            try
            {
                lblTotal.Text = ReportGrid.Show(dgvReport, new Intl_Invoice().IntlSaleReport(dtFrom.Value, dtTo.Value), "pieces", "weight");
            }
            catch (Exception ex)
            {
                // A failing query or grid fill only shows its message; the earlier grid and total
                // stay.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the grid and total as last shown, even if the dates changed since.
            ReportGrid.Print(dgvReport, Text, dtFrom, dtTo, lblTotal.Text);
        }
    }
}
