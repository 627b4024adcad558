namespace DravoLio
{
    partial class frmOneLinkReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_from = new System.Windows.Forms.Label();
            this.dt_from = new System.Windows.Forms.DateTimePicker();
            this.lbl_to = new System.Windows.Forms.Label();
            this.dt_to = new System.Windows.Forms.DateTimePicker();
            this.btn_show = new System.Windows.Forms.Button();
            this.dg_report = new System.Windows.Forms.DataGridView();
            this.lbl_total = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_report)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_from
            // 
            this.lbl_from.Location = new System.Drawing.Point(12, 15);
            this.lbl_from.Name = "lbl_from";
            this.lbl_from.Size = new System.Drawing.Size(30, 13);
            this.lbl_from.AutoSize = true;
            this.lbl_from.TabIndex = 0;
            this.lbl_from.Text = "From";
            // 
            // dt_from
            // 
            this.dt_from.Location = new System.Drawing.Point(50, 12);
            this.dt_from.Name = "dt_from";
            this.dt_from.Size = new System.Drawing.Size(110, 20);
            this.dt_from.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_from.TabIndex = 1;
            // 
            // lbl_to
            // 
            this.lbl_to.Location = new System.Drawing.Point(175, 15);
            this.lbl_to.Name = "lbl_to";
            this.lbl_to.Size = new System.Drawing.Size(20, 13);
            this.lbl_to.AutoSize = true;
            this.lbl_to.TabIndex = 2;
            this.lbl_to.Text = "To";
            // 
            // dt_to
            // 
            this.dt_to.Location = new System.Drawing.Point(200, 12);
            this.dt_to.Name = "dt_to";
            this.dt_to.Size = new System.Drawing.Size(110, 20);
            this.dt_to.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_to.TabIndex = 3;
            // 
            // btn_show
            // 
            this.btn_show.Location = new System.Drawing.Point(320, 10);
            this.btn_show.Name = "btn_show";
            this.btn_show.Size = new System.Drawing.Size(80, 25);
            this.btn_show.TabIndex = 4;
            this.btn_show.Text = "Show";
            this.btn_show.Click += new System.EventHandler(this.btn_show_Click);
            // 
            // dg_report
            // 
            this.dg_report.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_report.Location = new System.Drawing.Point(12, 42);
            this.dg_report.Name = "dg_report";
            this.dg_report.Size = new System.Drawing.Size(760, 360);
            this.dg_report.AllowUserToAddRows = false;
            this.dg_report.ReadOnly = true;
            this.dg_report.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_report.TabIndex = 5;
            // 
            // lbl_total
            // 
            this.lbl_total.Location = new System.Drawing.Point(12, 412);
            this.lbl_total.Name = "lbl_total";
            this.lbl_total.Size = new System.Drawing.Size(300, 13);
            this.lbl_total.AutoSize = true;
            this.lbl_total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_total.TabIndex = 6;
            this.lbl_total.Text = "";
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(692, 407);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(80, 25);
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.TabIndex = 7;
            this.btn_close.Text = "Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frmOneLinkReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 441);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.lbl_total);
            this.Controls.Add(this.dg_report);
            this.Controls.Add(this.btn_show);
            this.Controls.Add(this.dt_to);
            this.Controls.Add(this.lbl_to);
            this.Controls.Add(this.dt_from);
            this.Controls.Add(this.lbl_from);
            this.Name = "frmOneLinkReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "1Link Sale Report";
            ((System.ComponentModel.ISupportInitialize)(this.dg_report)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_from;
        private System.Windows.Forms.DateTimePicker dt_from;
        private System.Windows.Forms.Label lbl_to;
        private System.Windows.Forms.DateTimePicker dt_to;
        private System.Windows.Forms.Button btn_show;
        private System.Windows.Forms.DataGridView dg_report;
        private System.Windows.Forms.Label lbl_total;
        private System.Windows.Forms.Button btn_close;
    }
}
