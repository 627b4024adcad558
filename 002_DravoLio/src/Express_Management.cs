/*
 * A settings dialog that lets the user choose an installed printer, switch the slip format and set
 * automatic AWB fetching. On load it lists the installed printers and copies the stored AppSetting
 * values into the controls. On save it writes the values back, copies them into comFunction's
 * static fields and sets the owning frmMain's timer interval. The fetch interval is entered in
 * seconds but stored in milliseconds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eDAL;


namespace DravoLio
{
	public class StatusResponse
	{
		public int status { get; set; }

		public string message { get; set; }
	}

	public class frmAppSettings : Form
	{
		/// <summary>
		/// Stays null if GetSettings returns nothing; saving then builds a new AppSetting.
		/// </summary>
		private AppSetting _Settings = null;

		private ListBox listBox1;

		private Button btnUsePrinter;

		private GroupBox groupBox1;

		private CheckBox cbNewSlip;

		private Label label1;

		private GroupBox groupBox2;

		private GroupBox groupBox3;

		private Label label3;

		private Label lblMinutes;

		private Label label2;

		private NumericTextBox txtSeconds;

		private CheckBox cbAutoFetchOnSave;

		private CheckBox cbAutoFetch;

		private GroupBox groupBox4;

		private IContainer components = null;

		public frmAppSettings()
		{
			this.InitializeComponent();
		}

		private void frm_PrinterSettings_Load(object sender, EventArgs e)
		{
			try
			{
				// Fills the minutes label from the designer's default text; assigning the stored
				// value later raises TextChanged again.
				this.txtSeconds_TextChanged(null, null);
				foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
				{
					this.listBox1.Items.Add(printer);
				}

				this._Settings = AppSetting.GetSettings();

				if (this._Settings != null)
				{
					// If the stored printer is not in the list, nothing is selected, so saving
					// asks for a choice.
					this.listBox1.SelectedItem = this._Settings.DefaultPrinter;
					this.cbNewSlip.Checked = this._Settings.UseNewSlipFormat;
					this.cbAutoFetchOnSave.Checked = this._Settings.AutoFetchAwbOnSave;
					this.cbAutoFetch.Checked = this._Settings.AutoFetchAWB;
					// The stored value is in milliseconds; integer division shows seconds, e.g.
					// 90000 becomes "90".
					this.txtSeconds.Text = (this._Settings.AtuoFetchAWBDuration / 1000).ToString();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		internal void btnUsePrinter_Click(object sender, EventArgs e)
		{
			try
			{

				if (this.listBox1.SelectedItem == null)
				{
					MessageBox.Show("Please select a printer.");
					return;
				}

				if (_Settings == null)
					_Settings = new AppSetting();

				_Settings.DefaultPrinter = this.listBox1.SelectedItem.ToString();

				_Settings.UseNewSlipFormat = this.cbNewSlip.Checked;

				_Settings.AutoFetchAwbOnSave = this.cbAutoFetchOnSave.Checked;

				_Settings.AutoFetchAWB = this.cbAutoFetch.Checked;

				// Caps the value at 3600 seconds, then converts to milliseconds: "5000" becomes
				// 3600000. Empty or non-numeric text throws, and the catch shows the message.
				_Settings.AtuoFetchAWBDuration = Math.Min(int.Parse(txtSeconds.Text), 3600) * 1000;

				AppSetting.SaveSettings(_Settings);

				// The static copies give the running application the new values without reloading
				// the file.
				comFunction.DefaultPrinterName = _Settings.DefaultPrinter;
				comFunction.UseNewSlipFormat = _Settings.UseNewSlipFormat;
				comFunction.AutoFetchAwbOnSave = _Settings.AutoFetchAwbOnSave;
				comFunction.AutoFetchAWB = _Settings.AutoFetchAWB;
				comFunction.AtuoFetchAWBDuration = _Settings.AtuoFetchAWBDuration;

				// Needs a frmMain owner; otherwise the exception reaches the catch after saving,
				// and the form stays open.
				var frm = (frmMain)this.Owner;
				frm.timerAWB.Interval = comFunction.AtuoFetchAWBDuration;

				MessageBox.Show("Settings saved successfully !");

				this.Close();

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Shows seconds divided by 60 with two decimals, e.g. 90 gives "1.50"; bad text shows
		/// "0.00".
		/// </summary>
		private void txtSeconds_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(this.txtSeconds.Text))
					this.lblMinutes.Text = ((double.Parse(this.txtSeconds.Text) / 60)).ToString("0.00");
				else
					this.lblMinutes.Text = "0.00";
			}
			catch
			{
				this.lblMinutes.Text = "0.00";
			}
		}

		private void cbAutoFetch_CheckedChanged(object sender, EventArgs e)
		{
			this.txtSeconds.Enabled = this.cbAutoFetch.Checked;
		}

		/// <summary>
		/// Empty text becomes 10; values over 3600 are capped, matching the limit used on save.
		/// </summary>
		private void txtSeconds_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtSeconds.Text))
			{
				this.txtSeconds.Text = "10";
				return;
			}

			if (int.Parse(this.txtSeconds.Text) > 3600)
				this.txtSeconds.Text = (3600).ToString();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool handled;
			// Escape closes the form without saving.
			if (keyData == Keys.Escape)
			{
				this.Close();
				handled = true;
			}
			else
			{
				// Ctrl+Shift+Alt+L switches between the narrow width showing only the printer list
				// and the wide width showing the AWB and slip groups; the key still passes to the
				// base handler.
				if (keyData == (Keys.L | Keys.Shift | Keys.Alt | Keys.Control))
				{
					if (this.Size == new Size(264, 301))
					{
						this.Size = new Size(481, 301);
					}
					else
					{
						this.Size = new Size(264, 301);
					}
				}
				handled = base.ProcessCmdKey(ref msg, keyData);
			}
			return handled;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.listBox1 = new ListBox();
			this.btnUsePrinter = new Button();
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.cbNewSlip = new CheckBox();
			this.groupBox2 = new GroupBox();
			this.cbAutoFetchOnSave = new CheckBox();
			this.groupBox3 = new GroupBox();
			this.cbAutoFetch = new CheckBox();
			this.label3 = new Label();
			this.lblMinutes = new Label();
			this.label2 = new Label();
			this.txtSeconds = new NumericTextBox();
			this.groupBox4 = new GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			base.SuspendLayout();
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new Point(17, 48);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(195, 147);
			this.listBox1.TabIndex = 0;
			this.btnUsePrinter.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnUsePrinter.Location = new Point(103, 229);
			this.btnUsePrinter.Name = "btnUsePrinter";
			this.btnUsePrinter.Size = new Size(140, 23);
			this.btnUsePrinter.TabIndex = 1;
			this.btnUsePrinter.Text = "Save Settings";
			this.btnUsePrinter.UseVisualStyleBackColor = true;
			this.btnUsePrinter.Click += new EventHandler(this.btnUsePrinter_Click);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.listBox1);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(233, 211);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Printers list";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(17, 29);
			this.label1.Name = "label1";
			this.label1.Size = new Size(78, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Select a printer";
			this.cbNewSlip.AutoSize = true;
			this.cbNewSlip.Location = new Point(10, 19);
			this.cbNewSlip.Name = "cbNewSlip";
			this.cbNewSlip.Size = new Size(125, 17);
			this.cbNewSlip.TabIndex = 4;
			this.cbNewSlip.Text = "Use New Slip Format";
			this.cbNewSlip.UseVisualStyleBackColor = true;
			this.groupBox2.Controls.Add(this.cbAutoFetchOnSave);
			this.groupBox2.Location = new Point(251, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(209, 57);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "AWB Fetching  On Save";
			this.cbAutoFetchOnSave.AutoSize = true;
			this.cbAutoFetchOnSave.Checked = true;
			this.cbAutoFetchOnSave.CheckState = CheckState.Checked;
			this.cbAutoFetchOnSave.Location = new Point(10, 25);
			this.cbAutoFetchOnSave.Name = "cbAutoFetchOnSave";
			this.cbAutoFetchOnSave.Size = new Size(106, 17);
			this.cbAutoFetchOnSave.TabIndex = 5;
			this.cbAutoFetchOnSave.Text = "Auto Fetch AWB";
			this.cbAutoFetchOnSave.UseVisualStyleBackColor = true;
			this.groupBox3.Controls.Add(this.cbAutoFetch);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.lblMinutes);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.txtSeconds);
			this.groupBox3.Location = new Point(251, 75);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(209, 93);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "AWB Fetching";
			this.cbAutoFetch.AutoSize = true;
			this.cbAutoFetch.Checked = true;
			this.cbAutoFetch.CheckState = CheckState.Checked;
			this.cbAutoFetch.Location = new Point(10, 19);
			this.cbAutoFetch.Name = "cbAutoFetch";
			this.cbAutoFetch.Size = new Size(106, 17);
			this.cbAutoFetch.TabIndex = 6;
			this.cbAutoFetch.Text = "Auto Fetch AWB";
			this.cbAutoFetch.UseVisualStyleBackColor = true;
			this.cbAutoFetch.CheckedChanged += new EventHandler(this.cbAutoFetch_CheckedChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(136, 62);
			this.label3.Name = "label3";
			this.label3.Size = new Size(50, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = " : Minues";
			this.lblMinutes.AutoSize = true;
			this.lblMinutes.Location = new Point(81, 62);
			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.RightToLeft = RightToLeft.Yes;
			this.lblMinutes.Size = new Size(49, 13);
			this.lblMinutes.TabIndex = 2;
			this.lblMinutes.Text = "Seconds";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(7, 45);
			this.label2.Name = "label2";
			this.label2.Size = new Size(49, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Seconds";
			this.txtSeconds.DefaultStringWhenEmpty = "0";
			this.txtSeconds.FocusNextControlOnEner = true;
			this.txtSeconds.Length = 8;
			this.txtSeconds.Location = new Point(84, 39);
			this.txtSeconds.MaxLength = 8;
			this.txtSeconds.Name = "txtSeconds";
			this.txtSeconds.Precesion = 1;
			this.txtSeconds.Size = new Size(110, 20);
			this.txtSeconds.TabIndex = 0;
			this.txtSeconds.Text = "60000";
			this.txtSeconds.Type = TextBoxType.Integer;
			this.txtSeconds.TextChanged += new EventHandler(this.txtSeconds_TextChanged);
			this.txtSeconds.Leave += new EventHandler(this.txtSeconds_Leave);
			this.groupBox4.Controls.Add(this.cbNewSlip);
			this.groupBox4.Location = new Point(251, 174);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(209, 49);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Slip Export Setting";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(248, 262);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.groupBox3);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.btnUsePrinter);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frm_AppSettings";
			this.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Application Settings";
			base.Load += new EventHandler(this.frm_PrinterSettings_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
