/*
 * Prints the day-end accounts paperwork for the date chosen in the picker, sending it straight to
 * the default printer stored in comFunction with no preview. The single button handler runs a
 * fixed sequence of four reports. For each one it fetches data through BookingHelper for that
 * date, the logged-in user id and the express id, binds the data, fills the header formula fields
 * and prints. The session values in comFunction must already be set when the button is pressed.
 * Any exception stops the sequence and is shown in a message box.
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
	public class frmDayEndAccountsReport : Form
	{
		internal GroupBox GroupBox1;

		internal Button cmd_Reprint;

		internal Label Label2;

		/// <summary>
		/// The only input on the form; every query and the sale_date label read its value when the
		/// button is clicked.
		/// </summary>
		private DateTimePicker dtTo;

		private IContainer components = null;

		public frmDayEndAccountsReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs each report's fetch, bind and print in turn, so reports printed before a failure
		/// stay printed and the ones after it are skipped.
		/// </summary>
		private void cmd_Reprint_Click(object sender, EventArgs e)
		{
			DayEndReportAccounts dayEndReportAccounts = new DayEndReportAccounts();
			voidshipreport rpt = new voidshipreport();
			DayendNoncoreCash dayendNoncoreCash = new DayendNoncoreCash();
			DayendNoncoreCheque dayendNoncoreCheque = new DayendNoncoreCheque();
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable();
			DataTable dataTable3 = new DataTable();
			DataTable dataTable4 = new DataTable();
			DataTable dataTable5 = new DataTable();
			DataTable dataTable6 = new DataTable();
			BookingHelper bookingHelper = new BookingHelper();
			try
			{
				// Queries get the date zero-padded month first, whatever the picker's dd/MM/yyyy
				// display shows. For example, the third month's fifth day is passed as 03/05 plus
				// the year.
				dataTable = bookingHelper.AccDayEndReport(Strings.Format(dtTo.Value, "MM/dd/yyyy"), comFunction.U_Id, comFunction.Express_Id.ToString());
				dataTable3 = bookingHelper.MtdRefundDayEndReport(Strings.Format(dtTo.Value, "MM/dd/yyyy"), comFunction.U_Id, comFunction.Express_Id.ToString());
				dataTable4 = bookingHelper.CODAccDayEndReport(Strings.Format(dtTo.Value, "MM/dd/yyyy"), comFunction.U_Id, comFunction.Express_Id.ToString());
				// Tables are bound by position, so the refund data must go to slot 0, the accounts
				// data to slot 1 and the COD data to slot 2. Changing the report's table order
				// without changing this would mix up the sections.
				dayEndReportAccounts.Database.Tables[0].SetDataSource(dataTable3);
				dayEndReportAccounts.Database.Tables[1].SetDataSource(dataTable);
				dayEndReportAccounts.Database.Tables[2].SetDataSource(dataTable4);
				// Formula text is a formula expression, so each value is wrapped in single quotes
				// to make it a string literal.
				dayEndReportAccounts.DataDefinition.FormulaFields["dravolio"].Text = "'" + comFunction.ExpressName + "'";
				dayEndReportAccounts.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
				dayEndReportAccounts.DataDefinition.FormulaFields["city"].Text = "'" + comFunction.d_city + "'";
				PrinterSettings printerSettings = new PrinterSettings();
				printerSettings.PrinterName = comFunction.DefaultPrinterName;
				dayEndReportAccounts.PrintOptions.PrinterName = printerSettings.PrinterName;
				// Prints one collated copy; a start and end page of 0 asks the report engine for
				// all pages.
				dayEndReportAccounts.PrintToPrinter(1, true, 0, 0);
				dataTable5 = bookingHelper.NonCoreDayEndCash(Strings.Format(dtTo.Value, "MM/dd/yyyy"), comFunction.U_Id, comFunction.Express_Id.ToString());
				dayendNoncoreCash.SetDataSource(dataTable5);
				dayendNoncoreCash.DataDefinition.FormulaFields["dravolio"].Text = "'" + comFunction.ExpressName + "'";
				dayendNoncoreCash.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
				dayendNoncoreCash.DataDefinition.FormulaFields["city"].Text = "'" + comFunction.d_city + "'";
				// This label uses M/d/yyyy, so it is not zero-padded, unlike the query date. The
				// same example day prints as 3/5 plus the year.
				dayendNoncoreCash.DataDefinition.FormulaFields["sale_date"].Text = "'" + Strings.Format(dtTo.Value, "M/d/yyyy") + "'";
				PrinterSettings printerSettings2 = new PrinterSettings();
				printerSettings2.PrinterName = comFunction.DefaultPrinterName;
				dayendNoncoreCash.PrintOptions.PrinterName = printerSettings2.PrinterName;
				dayendNoncoreCash.PrintToPrinter(1, true, 0, 0);
				dataTable6 = bookingHelper.NonCoreDayEndCheque(Strings.Format(dtTo.Value, "MM/dd/yyyy"), comFunction.U_Id, comFunction.Express_Id.ToString());
				dayendNoncoreCheque.SetDataSource(dataTable6);
				dayendNoncoreCheque.DataDefinition.FormulaFields["dravolio"].Text = "'" + comFunction.ExpressName + "'";
				dayendNoncoreCheque.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
				dayendNoncoreCheque.DataDefinition.FormulaFields["city"].Text = "'" + comFunction.d_city + "'";
				dayendNoncoreCheque.DataDefinition.FormulaFields["sale_date"].Text = "'" + Strings.Format(dtTo.Value, "M/d/yyyy") + "'";
				PrinterSettings printerSettings3 = new PrinterSettings();
				printerSettings3.PrinterName = comFunction.DefaultPrinterName;
				dayendNoncoreCheque.PrintOptions.PrinterName = printerSettings3.PrinterName;
				dayendNoncoreCheque.PrintToPrinter(1, true, 0, 0);
				// The void-shipment report prints last and fills only the user field.
				dataTable2 = bookingHelper.VoidShipmentReport(Strings.Format(dtTo.Value, "MM/dd/yyyy"), comFunction.U_Id, comFunction.Express_Id.ToString());
				rpt.SetDataSource(dataTable2);
				rpt.DataDefinition.FormulaFields["user"].Text = "'" + comFunction.U_Name + "'";
				PrinterSettings printerSettings4 = new PrinterSettings();
				printerSettings4.PrinterName = comFunction.DefaultPrinterName;
				rpt.PrintOptions.PrinterName = printerSettings4.PrinterName;
				rpt.PrintToPrinter(1, true, 0, 0);
			}
			catch (Exception ex)
			{
				// The message shows only the exception text, with no hint of which of the four
				// reports failed.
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
			GroupBox1.SuspendLayout();
			SuspendLayout();
			GroupBox1.Controls.Add(cmd_Reprint);
			GroupBox1.Controls.Add(Label2);
			GroupBox1.Controls.Add(dtTo);
			GroupBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			GroupBox1.Location = new Point(12, 10);
			GroupBox1.Name = "GroupBox1";
			GroupBox1.Size = new Size(358, 144);
			GroupBox1.TabIndex = 1;
			GroupBox1.TabStop = false;
			GroupBox1.Text = "Day End Report Accounts";
			cmd_Reprint.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			cmd_Reprint.Location = new Point(260, 97);
			cmd_Reprint.Name = "cmd_Reprint";
			cmd_Reprint.Size = new Size(85, 31);
			cmd_Reprint.TabIndex = 2;
			cmd_Reprint.Text = "&Print";
			cmd_Reprint.UseVisualStyleBackColor = true;
			cmd_Reprint.Click += cmd_Reprint_Click;
			Label2.AutoSize = true;
			Label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Label2.Location = new Point(62, 55);
			Label2.Name = "Label2";
			Label2.Size = new Size(49, 16);
			Label2.TabIndex = 4;
			Label2.Text = "Date :";
			dtTo.CustomFormat = "dd/MM/yyyy";
			dtTo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dtTo.Format = DateTimePickerFormat.Custom;
			dtTo.Location = new Point(154, 52);
			dtTo.Name = "dtTo";
			dtTo.Size = new Size(105, 22);
			dtTo.TabIndex = 1;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(382, 165);
			Controls.Add(GroupBox1);
			Name = "frmDayEndAccountsReport";
			Text = "frmDayEndAccountsReport";
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
