/*
 * Small helpers for strings, objects, Excel sheets and files. ToDataTable is the helper
 * ExcelExport.GetDataTable uses to turn the first worksheet into a table of text values.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using OfficeOpenXml;


namespace eDAL

{
    public static class Extensions
    {
        /// <summary>
        /// Keeps only digit characters: "A1-b2" gives "12", and null gives "".
        /// </summary>
        public static string GetDigits(this string str) => new string((str ?? "").Where(char.IsDigit).ToArray());

        public static string ToText(this object value) => value?.ToString() ?? "";

        /// <summary>
        /// Appends stringToAppend no times, so "ab".Append(3, "x") gives "abxxx". A count of zero
        /// or less returns str unchanged.
        /// </summary>
        public static string Append(this string str, int no, string stringToAppend)
        {
            var sbString = new StringBuilder();
            sbString.Append(str);
            for (int i = 0; i < no; i++)
            {
                sbString.Append(stringToAppend);
            }
            return sbString.ToString();
        }

        public static DataTable ToDataTable(this ExcelPackage package)
        {
            ExcelWorksheet worksheet = package.Workbook.Worksheets.First();
            DataTable table = new DataTable();
            // Row 1 supplies the column names, and every column is added as a plain string column.
            foreach (var firstRowCell in worksheet.Cells[1, 1, 1, worksheet.Dimension.End.Column])
            {
                table.Columns.Add(firstRowCell.Text);
            }
            for (var rowNumber = 2; rowNumber <= worksheet.Dimension.End.Row; rowNumber++)
            {
                var row = worksheet.Cells[rowNumber, 1, rowNumber, worksheet.Dimension.End.Column];
                var newRow = table.NewRow();
                foreach (var cell in row)
                {
                    // Sheet columns start at 1 and DataRow indexes start at 0, so sheet column B
                    // fills table column 1.
                    newRow[cell.Start.Column - 1] = cell.Text;
                }
                table.Rows.Add(newRow);
            }
            return table;
        }

        public static void ExportToWindowsExplorer(this string filePath)
        {
            if (File.Exists(filePath) == false)
                throw new ArgumentException("File doesn't exists!");
            // Opens Explorer with the file selected. The check above throws ArgumentException
            // first when the file is missing.
            Process.Start("explorer.exe", string.Format("/select,\"{0}\"", filePath));
        }
    }
}
