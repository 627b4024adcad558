using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace DravoLio
{
    /// <summary>
    /// What the report forms share: the date check, the table shown in the grid with its totals,
    /// and printing the table shown (no report layout exists for these lists, so a plain report).
    /// </summary>
    internal static class ReportGrid
    {
        public static string Day(DateTimePicker dt) => dt.Value.ToString("yyyy-MM-dd");

        public static bool DatesValid(DateTimePicker from, DateTimePicker to)
        {
            if (from.Value.Date <= to.Value.Date) return true;
            MessageBox.Show("From date must not be after To date");
            return false;
        }

        /// <summary>Binds the table; returns the record count and the sum of each named column, voided (CL) rows left out.</summary>
        public static string Show(DataGridView grid, DataTable dt, params string[] sumColumns)
        {
            grid.DataSource = dt;
            var rows = dt.AsEnumerable().Where(r => !dt.Columns.Contains("status") || Convert.ToString(r["status"]) != "CL").ToList();
            return "Records: " + dt.Rows.Count + string.Concat(sumColumns.Where(c => dt.Columns.Contains(c)).Select(c =>
                "   " + c + ": " + rows.Sum(r => r[c] == DBNull.Value ? 0m : Convert.ToDecimal(r[c])).ToString("N2")));
        }

        public static void Print(DataGridView grid, string title, string period, string totals)
        {
            if (!(grid.DataSource is DataTable dt))
            {
                MessageBox.Show("Nothing to print. Press Show first.");
                return;
            }
            try
            {
                ReportClass rpt = new ReportClass();
                rpt.SetDataSource(dt);
                rpt.DataDefinition.FormulaFields["title"].Text = "'" + title + "'";
                rpt.DataDefinition.FormulaFields["dravolio"].Text = "'" + comFunction.ExpressName + "'";
                rpt.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
                rpt.DataDefinition.FormulaFields["city"].Text = "'" + comFunction.d_city + "'";
                rpt.DataDefinition.FormulaFields["period"].Text = "'" + period + "'";
                rpt.DataDefinition.FormulaFields["totals"].Text = "'" + totals + "'";
                rpt.PrintOptions.PrinterName = comFunction.DefaultPrinterName;
                rpt.PrintToPrinter(1, true, 0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public static void Print(DataGridView grid, string title, DateTimePicker from, DateTimePicker to, string totals)
        {
            Print(grid, title, from.Value.ToString("dd/MM/yyyy") + " - " + to.Value.ToString("dd/MM/yyyy"), totals);
        }
    }
}
