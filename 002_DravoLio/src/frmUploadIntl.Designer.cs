namespace DravoLio
{
    partial class frmUploadIntl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gr_data_upload = new System.Windows.Forms.GroupBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblPer = new System.Windows.Forms.Label();
            this.lblRows = new System.Windows.Forms.Label();
            this.pbDown = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.gr_data_upload.SuspendLayout();
            this.SuspendLayout();
            // 
            // gr_data_upload
            // 
            this.gr_data_upload.Controls.Add(this.lblCount);
            this.gr_data_upload.Controls.Add(this.lblPer);
            this.gr_data_upload.Controls.Add(this.lblRows);
            this.gr_data_upload.Controls.Add(this.pbDown);
            this.gr_data_upload.Location = new System.Drawing.Point(11, 69);
            this.gr_data_upload.Name = "gr_data_upload";
            this.gr_data_upload.Size = new System.Drawing.Size(401, 90);
            this.gr_data_upload.TabIndex = 7;
            this.gr_data_upload.TabStop = false;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.Location = new System.Drawing.Point(155, 17);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(16, 16);
            this.lblCount.TabIndex = 7;
            this.lblCount.Text = "0";
            // 
            // lblPer
            // 
            this.lblPer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPer.Location = new System.Drawing.Point(6, 69);
            this.lblPer.Name = "lblPer";
            this.lblPer.Size = new System.Drawing.Size(389, 18);
            this.lblPer.TabIndex = 6;
            this.lblPer.Text = "0";
            this.lblPer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = true;
            this.lblRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRows.Location = new System.Drawing.Point(3, 17);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(149, 16);
            this.lblRows.TabIndex = 5;
            this.lblRows.Text = "Total Rows Upload :";
            // 
            // pbDown
            // 
            this.pbDown.Location = new System.Drawing.Point(6, 39);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(389, 23);
            this.pbDown.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(11, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(401, 57);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Uploading International Data....";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // frmUploadIntl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 169);
            this.Controls.Add(this.gr_data_upload);
            this.Controls.Add(this.lblStatus);
            this.Name = "frmUploadIntl";
            this.Text = "frmUploadIntl";
            this.Load += new System.EventHandler(this.frmUploadIntl_Load);
            this.gr_data_upload.ResumeLayout(false);
            this.gr_data_upload.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gr_data_upload;
        internal System.Windows.Forms.Label lblCount;
        internal System.Windows.Forms.Label lblPer;
        internal System.Windows.Forms.Label lblRows;
        internal System.Windows.Forms.ProgressBar pbDown;
        internal System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Timer Timer1;
    }
}
