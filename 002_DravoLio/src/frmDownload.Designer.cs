namespace DravoLio
{
    partial class frmDownload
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
            this.chkSystem = new System.Windows.Forms.CheckBox();
            this.chkCity = new System.Windows.Forms.CheckBox();
            this.chkRates = new System.Windows.Forms.CheckBox();
            this.chkVas = new System.Windows.Forms.CheckBox();
            this.chkDiscount = new System.Windows.Forms.CheckBox();
            this.chkNonCore = new System.Windows.Forms.CheckBox();
            this.chkNorroBex = new System.Windows.Forms.CheckBox();
            this.chkCod = new System.Windows.Forms.CheckBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkSystem
            // 
            this.chkSystem.Text = "System";
            this.chkSystem.UseVisualStyleBackColor = true;
            this.chkSystem.Location = new System.Drawing.Point(20, 15);
            this.chkSystem.Name = "chkSystem";
            this.chkSystem.Size = new System.Drawing.Size(140, 22);
            this.chkSystem.TabIndex = 0;
            // 
            // chkCity
            // 
            this.chkCity.Text = "Cities";
            this.chkCity.UseVisualStyleBackColor = true;
            this.chkCity.Location = new System.Drawing.Point(170, 15);
            this.chkCity.Name = "chkCity";
            this.chkCity.Size = new System.Drawing.Size(140, 22);
            this.chkCity.TabIndex = 1;
            // 
            // chkRates
            // 
            this.chkRates.Text = "Rates";
            this.chkRates.UseVisualStyleBackColor = true;
            this.chkRates.Location = new System.Drawing.Point(20, 43);
            this.chkRates.Name = "chkRates";
            this.chkRates.Size = new System.Drawing.Size(140, 22);
            this.chkRates.TabIndex = 2;
            // 
            // chkVas
            // 
            this.chkVas.Text = "VAS && MTD";
            this.chkVas.UseVisualStyleBackColor = true;
            this.chkVas.Location = new System.Drawing.Point(170, 43);
            this.chkVas.Name = "chkVas";
            this.chkVas.Size = new System.Drawing.Size(140, 22);
            this.chkVas.TabIndex = 3;
            // 
            // chkDiscount
            // 
            this.chkDiscount.Text = "Discounts";
            this.chkDiscount.UseVisualStyleBackColor = true;
            this.chkDiscount.Location = new System.Drawing.Point(20, 71);
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.Size = new System.Drawing.Size(140, 22);
            this.chkDiscount.TabIndex = 4;
            // 
            // chkNonCore
            // 
            this.chkNonCore.Text = "Non-Core";
            this.chkNonCore.UseVisualStyleBackColor = true;
            this.chkNonCore.Location = new System.Drawing.Point(170, 71);
            this.chkNonCore.Name = "chkNonCore";
            this.chkNonCore.Size = new System.Drawing.Size(140, 22);
            this.chkNonCore.TabIndex = 5;
            // 
            // chkNorroBex
            // 
            this.chkNorroBex.Text = "NorroBex";
            this.chkNorroBex.UseVisualStyleBackColor = true;
            this.chkNorroBex.Location = new System.Drawing.Point(20, 99);
            this.chkNorroBex.Name = "chkNorroBex";
            this.chkNorroBex.Size = new System.Drawing.Size(140, 22);
            this.chkNorroBex.TabIndex = 6;
            // 
            // chkCod
            // 
            this.chkCod.Text = "COD";
            this.chkCod.UseVisualStyleBackColor = true;
            this.chkCod.Location = new System.Drawing.Point(170, 99);
            this.chkCod.Name = "chkCod";
            this.chkCod.Size = new System.Drawing.Size(140, 22);
            this.chkCod.TabIndex = 7;
            // 
            // btnDownload
            // 
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Location = new System.Drawing.Point(200, 135);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 26);
            this.btnDownload.TabIndex = 8;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // frmDownload
            // 
            this.ClientSize = new System.Drawing.Size(320, 175);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.chkCod);
            this.Controls.Add(this.chkNorroBex);
            this.Controls.Add(this.chkNonCore);
            this.Controls.Add(this.chkDiscount);
            this.Controls.Add(this.chkVas);
            this.Controls.Add(this.chkRates);
            this.Controls.Add(this.chkCity);
            this.Controls.Add(this.chkSystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkSystem;
        private System.Windows.Forms.CheckBox chkCity;
        private System.Windows.Forms.CheckBox chkRates;
        private System.Windows.Forms.CheckBox chkVas;
        private System.Windows.Forms.CheckBox chkDiscount;
        private System.Windows.Forms.CheckBox chkNonCore;
        private System.Windows.Forms.CheckBox chkNorroBex;
        private System.Windows.Forms.CheckBox chkCod;
        private System.Windows.Forms.Button btnDownload;
    }
}
