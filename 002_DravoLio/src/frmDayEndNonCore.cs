/*
 * Prints three Crystal reports for the chosen day to the session's default printer: cash, then
 * cheque, then goods. Each report gets its own BookingHelper query, keyed by date, user id and
 * express id. Print then stamps the same header formula fields onto each report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic;
using eDAL;
using eDAL.Reports;

namespace DravoLio
{
    /// <summary>
    /// Day-end non-core form: prints the day's non-core cash, cheque and goods sales.
    /// </summary>
    public partial class frmDayEndNonCore : Form
    {
        public frmDayEndNonCore()
        {
            InitializeComponent();
        }

        private void cmd_Print_Click(object sender, EventArgs e)
        {
            // The queries get a zero-padded, month-first date, while the sale_date header gets the
            // unpadded M/d/yyyy form.
            string date = Strings.Format(dtTo.Value, "MM/dd/yyyy");
            string expId = comFunction.Express_Id.ToString();
            BookingHelper bookingHelper = new BookingHelper();
            // All three prints share one try block, so a failure skips the reports that follow,
            // while any already sent stay printed.
            try
            {
                Print(new DayendNoncoreCash(), bookingHelper.NonCoreDayEndCash(date, comFunction.U_Id, expId));
                Print(new DayendNoncoreCheque(), bookingHelper.NonCoreDayEndCheque(date, comFunction.U_Id, expId));
                Print(new DayendNoncoreGoods(), bookingHelper.NonCoreDayEndGoods(date, comFunction.U_Id, expId));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Print(ReportClass rpt, DataTable dataTable)
        {
            rpt.SetDataSource(dataTable);
            // Each value is wrapped in single quotes so Crystal reads the formula as a string
            // literal.
            rpt.DataDefinition.FormulaFields["dravolio"].Text = "'" + comFunction.ExpressName + "'";
            rpt.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
            rpt.DataDefinition.FormulaFields["city"].Text = "'" + comFunction.d_city + "'";
            rpt.DataDefinition.FormulaFields["sale_date"].Text = "'" + Strings.Format(dtTo.Value, "M/d/yyyy") + "'";
            rpt.PrintOptions.PrinterName = comFunction.DefaultPrinterName;
            // Prints one collated copy; a page range of 0 to 0 means all pages.
            rpt.PrintToPrinter(1, true, 0, 0);
        }
    }
}
