namespace DravoLio
{
    partial class frmHBL
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmHBL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmHBL";
            this.Text = "HBL Konnect";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
