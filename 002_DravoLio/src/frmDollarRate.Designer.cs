namespace DravoLio
{
    partial class frmDollarRate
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
            this.lblRateCaption = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRateCaption
            // 
            this.lblRateCaption.Text = "Dollar Rate:";
            this.lblRateCaption.Location = new System.Drawing.Point(20, 20);
            this.lblRateCaption.Name = "lblRateCaption";
            this.lblRateCaption.Size = new System.Drawing.Size(90, 18);
            this.lblRateCaption.TabIndex = 0;
            // 
            // lblRate
            // 
            this.lblRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblRate.Text = "-";
            this.lblRate.Location = new System.Drawing.Point(115, 20);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(160, 18);
            this.lblRate.TabIndex = 1;
            // 
            // lblMonth
            // 
            this.lblMonth.Text = "";
            this.lblMonth.Location = new System.Drawing.Point(115, 45);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(160, 18);
            this.lblMonth.TabIndex = 2;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Location = new System.Drawing.Point(180, 85);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 26);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // frmDollarRate
            // 
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.lblRateCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDollarRate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dollar Rate";
            this.Load += new System.EventHandler(this.frmDollarRate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRateCaption;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Button btnUpdate;
    }
}
