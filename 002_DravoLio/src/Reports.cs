/*
 * Prints a list of bookings on the BarCodePrint report, sending one copy to the branch's default
 * printer.
 */
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using eDAL;

namespace DravoLio
{
    public class Reports
    {
        public void BarCodePrint(string title, List<Booking> bookings)
        {
            ReportDocument rpt = new ReportDocument();
            rpt.ResourceName = "BarCodePrint";
            // Quotes make Crystal read the title as a string literal, not as a formula.
            rpt.DataDefinition.FormulaFields["title"].Text = "'" + title + "'";
            rpt.SetDataSource(bookings);
            rpt.PrintOptions.PrinterName = comFunction.DefaultPrinterName;
            // One copy, collated; start and end page 0 print every page.
            rpt.PrintToPrinter(1, true, 0, 0);
        }
    }
}
