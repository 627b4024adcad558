namespace DravoLio
{
    partial class frmTracking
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
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_cnno = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmd_Track = new System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.txt_cnno);
            this.GroupBox1.Controls.Add(this.label1);
            this.GroupBox1.Controls.Add(this.cmd_Track);
            this.GroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox1.Location = new System.Drawing.Point(12, 10);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(358, 144);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Track Online";
            // 
            // txt_cnno
            // 
            this.txt_cnno.Location = new System.Drawing.Point(155, 48);
            this.txt_cnno.Name = "txt_cnno";
            this.txt_cnno.Size = new System.Drawing.Size(183, 22);
            this.txt_cnno.TabIndex = 1;
            this.txt_cnno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_cnno_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "CN_Number";
            // 
            // cmd_Track
            // 
            this.cmd_Track.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmd_Track.Location = new System.Drawing.Point(252, 99);
            this.cmd_Track.Name = "cmd_Track";
            this.cmd_Track.Size = new System.Drawing.Size(85, 31);
            this.cmd_Track.TabIndex = 2;
            this.cmd_Track.Text = "&Track";
            this.cmd_Track.UseVisualStyleBackColor = true;
            this.cmd_Track.Click += new System.EventHandler(this.cmd_Reprint_Click);
            // 
            // frmTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 165);
            this.Controls.Add(this.GroupBox1);
            this.Name = "frmTracking";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmTracking";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Button cmd_Track;
        private System.Windows.Forms.TextBox txt_cnno;
        private System.Windows.Forms.Label label1;
    }
}
