/*
 * Builds one Crystal report for the chosen day from five BookingHelper queries, then either shows
 * it in frmView or sends it to the default printer. Both buttons call BuildReport, so each click
 * runs all five queries again. The queries take a zero-padded MM/dd/yyyy date together with the
 * session user and express ids. The Book_date header uses the unpadded M/d/yyyy form.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Day-end operations form: the day's slips by product, retail COD, e-commerce drop-offs, MTD
    /// refunds and the special shipments, viewed on screen or printed.
    /// </summary>
    public partial class frmDayEndOpperationReport : Form
    {
        public frmDayEndOpperationReport()
        {
            InitializeComponent();
        }

        private ReportClass BuildReport()
        {
            string date = Strings.Format(dtTo.Value, "MM/dd/yyyy");
            string expId = comFunction.Express_Id.ToString();
            BookingHelper bookingHelper = new BookingHelper();
            ReportClass rpt = new ReportClass();
            // Table positions 0 to 4 decide which query feeds which table: operations, retail COD,
            // COD drop-offs, MTD refunds, then special shipments. Reordering these lines would
            // swap data between report sections.
            rpt.Database.Tables[0].SetDataSource(bookingHelper.OprDayEndReport(date, comFunction.U_Id, expId));
            rpt.Database.Tables[1].SetDataSource(bookingHelper.CODOprDayEndReport(date, comFunction.U_Id, expId));
            rpt.Database.Tables[2].SetDataSource(bookingHelper.CODDropOffDayEndReport(date, comFunction.U_Id, expId));
            rpt.Database.Tables[3].SetDataSource(bookingHelper.OpMtdRefundDayEndReport(date, comFunction.U_Id, expId));
            rpt.Database.Tables[4].SetDataSource(bookingHelper.SpecShipmentReport(date, comFunction.U_Id, expId));
            // Header values are quoted so Crystal reads each formula as a string literal.
            rpt.DataDefinition.FormulaFields["dravolio"].Text = "'" + comFunction.ExpressName + "'";
            rpt.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
            rpt.DataDefinition.FormulaFields["city"].Text = "'" + comFunction.d_city + "'";
            rpt.DataDefinition.FormulaFields["Book_date"].Text = "'" + Strings.Format(dtTo.Value, "M/d/yyyy") + "'";
            return rpt;
        }

        private void cmd_View_Click(object sender, EventArgs e)
        {
            try
            {
                // The viewer opens without blocking this form, so it stays usable and each click
                // opens another viewer window.
                frmView frmView = new frmView();
                frmView.CrystalReportViewer1.ReportSource = BuildReport();
                frmView.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmd_Print_Click(object sender, EventArgs e)
        {
            try
            {
                ReportClass rpt = BuildReport();
                // Sends one collated copy of all pages to comFunction.DefaultPrinterName.
                rpt.PrintOptions.PrinterName = comFunction.DefaultPrinterName;
                rpt.PrintToPrinter(1, true, 0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
