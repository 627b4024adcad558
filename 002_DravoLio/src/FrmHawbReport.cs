/*
 * Reads the shipment rows for one CN from dbo.intl_shipmentdetail into the grid, then hands the
 * first row's S.no and cn_number to CommonHelpers.ExportReport. The grid's DataSource carries the
 * result from Show to Print, so Print needs a non-empty Show first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// HAWB report: an international CN with its AWB number; Print saves and opens its airway bill
    /// (the label the carrier returned, CommonHelpers.ExportReport).
    /// </summary>
    public partial class FrmHawbReport : Form
    {
        public FrmHawbReport()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Only blank input is rejected here, so a CN of any length goes to the query.
            if (txtCN.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a valid Consignment No");
                txtCN.Focus();
                return;
            }
            try
            {
                // The table is filled before the using block closes the connection, so the grid
                // keeps its rows afterwards.
                using (SqlConnection con = CommonHelpers.GetConnection())
                {
                    // The CN is sent as the @cn parameter rather than pasted into the SQL, and
                    // [S.no] is bracketed because the column name contains a dot.
                    DataTable dt = SqlHelper.ExecuteDataset(con, CommandType.Text, @"SELECT [S.no], cn_number, awb_no, shipment_date, shp_name, rcv_company, rcv_country, pieces, weight
                        FROM dbo.intl_shipmentdetail WHERE cn_number = @cn", new SqlParameter("@cn", txtCN.Text.Trim())).Tables[0];
                    dgvReport.DataSource = dt;
                    if (dt.Rows.Count == 0)
                        MessageBox.Show("CN data not found.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Without a loaded, non-empty table there is no row to read S.no and cn_number from.
            if (!(dgvReport.DataSource is DataTable dt) || dt.Rows.Count == 0)
            {
                MessageBox.Show("Nothing to print. Press Show first.");
                return;
            }
            try
            {
                // Only the first row is exported, so any further rows returned for the same CN are
                // ignored.
                CommonHelpers.ExportReport(dt.Rows[0]["S.no"].ToString(), dt.Rows[0]["cn_number"].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
