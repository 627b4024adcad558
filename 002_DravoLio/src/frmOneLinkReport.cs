/*
 * Runs the 1Link sale report once for each day in the inclusive range. It merges the daily tables
 * into one grid and totals their gross_amount column.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// The counter's paid 1Link sales as head office recorded them (BookingHelper.OneLinkSaleReport,
    /// one day at a time) for the days from - to.
    /// </summary>
    public partial class frmOneLinkReport : Form
    {
        public frmOneLinkReport()
        {
            InitializeComponent();
        }

        private void btn_show_Click(object sender, EventArgs e)
        {
            try
            {
                // Compares dates only, so the times held by the pickers never matter. Passing this
                // check guarantees at least one loop pass, so report is not null below.
                if (dt_from.Value.Date > dt_to.Value.Date)
                {
                    MessageBox.Show("From date should not be after To date.");
                    return;
                }
                BookingHelper helper = new BookingHelper();
                DataTable report = null;
                // The range is inclusive, so the 1st to the 3rd makes three calls.
                for (DateTime day = dt_from.Value.Date; day <= dt_to.Value.Date; day = day.AddDays(1))
                {
                    // The day is sent as yyyy-MM-dd, and the user and counter ids are sent as
                    // strings.
                    DataTable dt = helper.OneLinkSaleReport(day.ToString("yyyy-MM-dd"), comFunction.user_employee_no.ToString(), comFunction.Express_Id.ToString());
                    // The first day's table becomes the base, and each later day's rows are merged
                    // into it.
                    if (report == null) report = dt; else report.Merge(dt);
                }
                dg_report.DataSource = report;
                lbl_total.Text = "Transactions: " + report.Rows.Count + "    Amount: " + report.AsEnumerable().Sum(r => Convert.ToDouble(r["gross_amount"])).ToString("N0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
