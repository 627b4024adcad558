/*
 * Runs the VAS report for the picked dates: Show checks the range, fetches rows from
 * BookingHelper, fills the grid and puts the returned total text in lblTotal; Print reuses that
 * grid and text.
 */
using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// VAS report: the value-added services of the bookings between two dates.
    /// </summary>
    public partial class frmVasReport : Form
    {
        public frmVasReport()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!ReportGrid.DatesValid(dtFrom, dtTo)) return;
            try
            {
                lblTotal.Text = ReportGrid.Show(dgvReport, new BookingHelper().VasReport(ReportGrid.Day(dtFrom), ReportGrid.Day(dtTo)), "Vas_Amount");
            }
            catch (Exception ex)
            {
                // The error is only shown, so the grid and total keep their earlier contents.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ReportGrid.Print(dgvReport, Text, dtFrom, dtTo, lblTotal.Text);
        }
    }
}
