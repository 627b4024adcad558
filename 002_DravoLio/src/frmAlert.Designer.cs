namespace DravoLio
{
    partial class frmAlert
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
            this.txtAlerts = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtAlerts
            // 
            this.txtAlerts.Multiline = true;
            this.txtAlerts.ReadOnly = true;
            this.txtAlerts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAlerts.Location = new System.Drawing.Point(12, 12);
            this.txtAlerts.Name = "txtAlerts";
            this.txtAlerts.Size = new System.Drawing.Size(396, 180);
            this.txtAlerts.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Location = new System.Drawing.Point(323, 202);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmAlert
            // 
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtAlerts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AcceptButton = this.btnOk;
            this.TopMost = true;
            this.Name = "frmAlert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alert";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtAlerts;
        private System.Windows.Forms.Button btnOk;
    }
}
