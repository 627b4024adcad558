/*
 * Moves tabular data between DataTables and .xlsx files using EPPlus. Both export overloads load a
 * DataTable into a new worksheet starting at A1 and save it. The second overload also applies
 * DateTimeFormat to date and time columns and creates the target folder first. GetDataTable reads
 * a file back through the ToDataTable extension.
 */
using System;
using OfficeOpenXml;
using System.Data;
using System.IO;

namespace eDAL
{
    public class ExcelExport
    {
        public string DateTimeFormat { get; set; }

        public ExcelExport()
        {
            // Default display format for date-typed columns in the schema-aware export.
            DateTimeFormat = "yyyy/MM/dd HH:mm:ss";
        }

        public void ExportWithoutFormatting(DataTable source, string filePath, bool includeHeader = true, string dateTimeFormate = "yyyy/mm/dd HH:mm:ss")
        {
            using (ExcelPackage excel = new ExcelPackage())
            {
                // The sheet takes the table's name, or "Sheet1" when the name is empty.
                var workSheet = excel.Workbook.Worksheets.Add(String.IsNullOrEmpty(source.TableName) ? "Sheet1" : source.TableName);
                workSheet.Cells[1, 1].LoadFromDataTable(source, includeHeader);
                FileInfo fileInfo = new FileInfo(filePath);
                excel.SaveAs(fileInfo);
            }
        }

        /// <summary>
        /// Column types are read from schemaDatatable but applied by position to the sheet loaded
        /// from source, so both tables must list their columns in the same order.
        /// </summary>
        public void ExportWithoutFormatting(DataTable source, DataTable schemaDatatable, string filePath, bool includeHeader = true)
        {

            using (var package = new ExcelPackage())
            {
                var dateTypedColumnsIndex = new System.Collections.Generic.List<int>();
                for (int i = 0; i < schemaDatatable.Columns.Count; i++)
                {
                    if (schemaDatatable.Columns[i].DataType == typeof(DateTime) || schemaDatatable.Columns[i].DataType == typeof(TimeSpan))
                        dateTypedColumnsIndex.Add(i);
                }
                var workSheet = package.Workbook.Worksheets.Add(String.IsNullOrEmpty(source.TableName) ? "Sheet1" : source.TableName);
                workSheet.Cells[1, 1].LoadFromDataTable(source, includeHeader);

                foreach (var col in dateTypedColumnsIndex)
                {
                    // EPPlus columns start at 1, so schema column 0 becomes sheet column 1 (A) and
                    // schema column 2 becomes column 3 (C).
                    int overAllColIndex = col + 1;
                    workSheet.Column(overAllColIndex).Style.Numberformat.Format = DateTimeFormat;
                }

                FileInfo excelFile = new FileInfo(filePath);
                string directoryPath = Path.GetDirectoryName(filePath);
                // A bare file name gives an empty directory, so no folder is created and the file
                // is saved relative to the current directory.
                if (!String.IsNullOrEmpty(directoryPath) && !Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                package.SaveAs(excelFile);
            }
        }

        public DataTable GetDataTable(string filePath)
        {
            using (ExcelPackage package = new ExcelPackage(new FileInfo(filePath)))
            {
                // Only the first worksheet is read, and its first row supplies the column names.
                return package.ToDataTable();
            }
        }
    }
}
