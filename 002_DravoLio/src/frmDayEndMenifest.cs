/*
 * Lets the user view or print the day-end manifest for one chosen date. Both button handlers build
 * the same report in the same way. The manifest rows for the date, user and express id go to the
 * main report's first table, and a second data set fetched by date alone goes to its first
 * subreport. Four header fields are then filled with quoted text. The handlers differ only at the
 * end: one hands the report to a viewer form, the other prints it to the default printer in
 * comFunction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.VisualBasic;
using eDAL.Reports;
using eDAL;
 
namespace DravoLio
{
	public class frmDayEndMenifest : Form
	{
		internal GroupBox GroupBox1;

		internal Button cmd_Reprint;

		internal Label Label2;

		private DateTimePicker dtTo;

		internal Button button1;

		private IContainer components = null;

		public frmDayEndMenifest()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds a fresh report on each click and opens it in a non-modal viewer, so several views
		/// can stay open at once.
		/// </summary>
		private void cmd_Reprint_Click(object sender, EventArgs e)
		{
			DayEndMenifestReport dayEndMenifestReport = new DayEndMenifestReport();
			// The table name set here is lost when the query result replaces the table on the next
			// lines.
			DataTable dataTable = new DataTable("DayEndMenifest");
			DataTable dataTable2 = new DataTable("DayEndMenifest");
			BookingHelper bookingHelper = new BookingHelper();
			try
			{
				dataTable = bookingHelper.DayEndMenifest(Strings.Format(dtTo.Value, "MM/dd/yyyy"), comFunction.U_Id, comFunction.Express_Id.ToString());
				// This query gets only the date, not the user or express id, so the subreport is
				// not narrowed by them here.
				dataTable2 = bookingHelper.DayEndVAS(Strings.Format(dtTo.Value, "MM/dd/yyyy"));
				dayEndMenifestReport.Database.Tables[0].SetDataSource(dataTable);
				dayEndMenifestReport.Subreports[0].SetDataSource(dataTable2);
				dayEndMenifestReport.DataDefinition.FormulaFields["dravolio"].Text = "'" + comFunction.ExpressName + "'";
				dayEndMenifestReport.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
				dayEndMenifestReport.DataDefinition.FormulaFields["city"].Text = "'" + comFunction.d_city + "'";
				// The header date is unpadded M/d/yyyy, while the queries get MM/dd/yyyy.
				dayEndMenifestReport.DataDefinition.FormulaFields["Book_date"].Text = "'" + Strings.Format(dtTo.Value, "M/d/yyyy") + "'";
				frmView frmView = new frmView();
				frmView.CrystalReportViewer1.ReportSource = dayEndMenifestReport;
				frmView.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Repeats the view handler's fetch and binding step for step, then prints instead of
		/// showing. A change to the data or formula fields must be made in both handlers.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			DayEndMenifestReport dayEndMenifestReport = new DayEndMenifestReport();
			DataTable dataTable = new DataTable("DayEndMenifest");
			DataTable dataTable2 = new DataTable("DayEndMenifest");
			BookingHelper bookingHelper = new BookingHelper();
			try
			{
				dataTable = bookingHelper.DayEndMenifest(Strings.Format(dtTo.Value, "MM/dd/yyyy"), comFunction.U_Id, comFunction.Express_Id.ToString());
				dataTable2 = bookingHelper.DayEndVAS(Strings.Format(dtTo.Value, "MM/dd/yyyy"));
				dayEndMenifestReport.Database.Tables[0].SetDataSource(dataTable);
				dayEndMenifestReport.Subreports[0].SetDataSource(dataTable2);
				dayEndMenifestReport.DataDefinition.FormulaFields["dravolio"].Text = "'" + comFunction.ExpressName + "'";
				dayEndMenifestReport.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
				dayEndMenifestReport.DataDefinition.FormulaFields["city"].Text = "'" + comFunction.d_city + "'";
				dayEndMenifestReport.DataDefinition.FormulaFields["Book_date"].Text = "'" + Strings.Format(dtTo.Value, "M/d/yyyy") + "'";
				PrinterSettings printerSettings = new PrinterSettings();
				printerSettings.PrinterName = comFunction.DefaultPrinterName;
				dayEndMenifestReport.PrintOptions.PrinterName = printerSettings.PrinterName;
				// Prints one collated copy of all pages, with no preview.
				dayEndMenifestReport.PrintToPrinter(1, true, 0, 0);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			GroupBox1 = new GroupBox();
			cmd_Reprint = new Button();
			Label2 = new Label();
			dtTo = new DateTimePicker();
			button1 = new Button();
			GroupBox1.SuspendLayout();
			SuspendLayout();
			GroupBox1.Controls.Add(button1);
			GroupBox1.Controls.Add(cmd_Reprint);
			GroupBox1.Controls.Add(Label2);
			GroupBox1.Controls.Add(dtTo);
			GroupBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			GroupBox1.Location = new Point(12, 10);
			GroupBox1.Name = "GroupBox1";
			GroupBox1.Size = new Size(358, 144);
			GroupBox1.TabIndex = 4;
			GroupBox1.TabStop = false;
			GroupBox1.Text = "Day End Menifest Report";
			cmd_Reprint.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			cmd_Reprint.Location = new Point(233, 97);
			cmd_Reprint.Name = "cmd_Reprint";
			cmd_Reprint.Size = new Size(112, 31);
			cmd_Reprint.TabIndex = 2;
			cmd_Reprint.Text = "&View Report";
			cmd_Reprint.UseVisualStyleBackColor = true;
			cmd_Reprint.Click += cmd_Reprint_Click;
			Label2.AutoSize = true;
			Label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Label2.Location = new Point(82, 51);
			Label2.Name = "Label2";
			Label2.Size = new Size(49, 16);
			Label2.TabIndex = 4;
			Label2.Text = "Date :";
			dtTo.CustomFormat = "MM/dd/yyyy";
			dtTo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dtTo.Format = DateTimePickerFormat.Custom;
			dtTo.Location = new Point(149, 49);
			dtTo.Name = "dtTo";
			dtTo.Size = new Size(105, 22);
			dtTo.TabIndex = 1;
			button1.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			button1.Location = new Point(122, 97);
			button1.Name = "button1";
			button1.Size = new Size(107, 31);
			button1.TabIndex = 7;
			button1.Text = "&Print Slip";
			button1.UseVisualStyleBackColor = true;
			button1.Click += button1_Click;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(382, 165);
			Controls.Add(GroupBox1);
			Name = "frmDayEndMenifest";
			Text = "frmDayEndMenifest";
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
