// Stand-in for the report engine (CrystalDecisions.*): a renderer is not rebuilt here.
// It holds only the members the program calls. A report renders what the code gave it
// (every table and row, the formula texts) as plain text: ExportToDisk writes that text to the
// file named, ExportToStream returns it, PrintToPrinter writes it to a file in the folder
// "printed" beside the program (there is no printer), and the viewer shows it in a text box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord, Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF, Xml, RPTR, ExcelWorkbook }
    public class ExportOptions { }
    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(48);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class FormulaFieldDefinition
    {
        public string Name { get; }
        public string Text { get; set; } = "";
        public FormulaFieldDefinition(string name) { Name = name; }
    }

    public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
    {
        private readonly List<FormulaFieldDefinition> fields = new List<FormulaFieldDefinition>();
        public FormulaFieldDefinition this[string name]
        {
            get
            {
                var f = fields.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (f == null) { f = new FormulaFieldDefinition(name); fields.Add(f); }
                return f;
            }
        }
        public FormulaFieldDefinition this[int index] => fields[index];
        public int Count => fields.Count;
        public IEnumerator<FormulaFieldDefinition> GetEnumerator() => fields.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => fields.GetEnumerator();
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    public class Table
    {
        internal object Source;
        public void SetDataSource(object source) { Source = source; }
    }

    public class Tables
    {
        private readonly List<Table> tables = new List<Table>();
        public Table this[int index]
        {
            get { while (tables.Count <= index) tables.Add(new Table()); return tables[index]; }
        }
        public int Count => tables.Count;
        internal IEnumerable<Table> All => tables;
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class Section
    {
        public string Name { get; set; }
        /// <summary>
        /// Only stored here: rendering ignores it, whereas Crystal Reports hides a suppressed
        /// section.
        /// </summary>
        public bool SectionFormat_EnableSuppress { get; set; }
    }

    public class Sections
    {
        private readonly List<Section> sections = new List<Section>();
        public Section this[int index]
        {
            get { while (sections.Count <= index) sections.Add(new Section { Name = "Section" + (sections.Count + 1) }); return sections[index]; }
        }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
    }

    public class Subreports
    {
        private readonly List<ReportDocument> reports = new List<ReportDocument>();
        public ReportDocument this[int index]
        {
            get { while (reports.Count <= index) reports.Add(new ReportDocument()); return reports[index]; }
        }
        internal IEnumerable<ReportDocument> All => reports;
    }

    public class ReportDocument : Component
    {
        private object dataSource;
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Database Database { get; } = new Database();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public Subreports Subreports { get; } = new Subreports();

        /// <summary>Folder the stand-in "prints" to; beside the program unless set.</summary>
        public static string PrintFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");

        public virtual string ResourceName { get; set; }
        public virtual string FullResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }

        public void SetDataSource(object source) { dataSource = source; }

        /// <summary>The report as plain text: its name, formula texts and every row of its data.</summary>
        public string RenderText()
        {
            var sb = new StringBuilder();
            sb.AppendLine("REPORT " + (ResourceName ?? GetType().Name));
            foreach (var f in DataDefinition.FormulaFields)
                sb.AppendLine(f.Name + " = " + f.Text);
            Render(sb, dataSource);
            foreach (var t in Database.Tables.All) Render(sb, t.Source);
            foreach (var s in Subreports.All) sb.Append(s.RenderText());
            return sb.ToString();
        }

        private static void Render(StringBuilder sb, object source)
        {
            switch (source)
            {
                case null: return;
                case DataSet ds:
                    foreach (DataTable t in ds.Tables) Render(sb, t);
                    return;
                case DataTable dt:
                    sb.AppendLine("TABLE " + dt.TableName);
                    sb.AppendLine(string.Join("\t", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    foreach (DataRow r in dt.Rows) sb.AppendLine(string.Join("\t", r.ItemArray.Select(v => Convert.ToString(v))));
                    return;
                case IEnumerable list when !(source is string):
                    sb.AppendLine("TABLE " + source.GetType().Name);
                    foreach (var item in list)
                        sb.AppendLine(string.Join("\t", item.GetType().GetProperties().Select(p => p.Name + "=" + Convert.ToString(p.GetValue(item)))));
                    return;
                default:
                    sb.AppendLine(Convert.ToString(source));
                    return;
            }
        }

        /// <summary>
        /// collated, startPageN and endPageN are ignored and one file holds the whole report.
        /// Crystal Reports prints only the pages asked for, on the printer.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            Print(PrintOptions.PrinterName, nCopies);
        }

        /// <summary>
        /// pageSettings and reformatReportPageSettings are ignored here, while Crystal Reports
        /// applies the page settings when it prints.
        /// </summary>
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            Print(printerSettings?.PrinterName, printerSettings?.Copies ?? 1);
        }

        private void Print(string printer, int copies)
        {
            Directory.CreateDirectory(PrintFolder);
            string file = Path.Combine(PrintFolder, GetType().Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt");
            File.WriteAllText(file, "PRINTER " + printer + " COPIES " + copies + Environment.NewLine + RenderText());
        }

        /// <summary>
        /// formatType is ignored and the file always holds plain text. Crystal Reports writes the
        /// chosen format, such as PDF or Excel.
        /// </summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllText(fileName, RenderText());
        }

        /// <summary>
        /// As in ExportToDisk, formatType is ignored and the stream holds UTF-8 plain text instead
        /// of the chosen format.
        /// </summary>
        public Stream ExportToStream(ExportFormatType formatType)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(RenderText()));
        }

        /// <summary>
        /// Does nothing in this stub. In Crystal Reports, Close releases the loaded report.
        /// </summary>
        public void Close() { }
    }

    public class ReportClass : ReportDocument { }
}

namespace CrystalDecisions.Windows.Forms
{
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>Shows a report's text.</summary>
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };
        private object reportSource;
        public CrystalReportViewer() { Controls.Add(text); }
        public object ReportSource
        {
            get => reportSource;
            set { reportSource = value; text.Text = (value as ReportDocument)?.RenderText() ?? ""; }
        }
        public string ShownText => text.Text;
        public void RefreshReport() { ReportSource = reportSource; }
    }
}
