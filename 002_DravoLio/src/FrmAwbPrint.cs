/*
 * Looks up a booked consignment with BookingHelper.PrintReport, shows the returned rows in the
 * grid, and reprints the slip for the first row's CN through frmSalesPoint.PrintSlip. The grid's
 * DataSource is the only state the two buttons share, so Print works only after Show has loaded a
 * non-empty table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Print CN: shows a booked CN's slip data and prints its customer slip again.
    /// </summary>
    public partial class FrmAwbPrint : Form
    {
        public FrmAwbPrint()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The trimmed CN must be exactly 11 characters, so "1234" is rejected before any
            // lookup runs.
            if (txtCN.Text.Trim().Length != 11)
            {
                MessageBox.Show("Please enter a valid Consignment No");
                txtCN.Focus();
                return;
            }
            try
            {
                DataTable dt = new BookingHelper().PrintReport(txtCN.Text.Trim());
                dgvReport.DataSource = dt;
                if (dt.Rows.Count == 0)
                    MessageBox.Show("No CN found.CN has not been booked.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Passes only when DataSource is a DataTable with at least one row, meaning Show has
            // run and found the CN.
            if (!(dgvReport.DataSource is DataTable dt) || dt.Rows.Count == 0)
            {
                MessageBox.Show("Nothing to print. Press Show first.");
                return;
            }
            try
            {
                // Prints the CN_NUMBER of the grid's first row, not the text box, so editing the
                // text box after Show does not change what is printed.
                frmSalesPoint.PrintSlip(dt.Rows[0]["CN_NUMBER"].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
