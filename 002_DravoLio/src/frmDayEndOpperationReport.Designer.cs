namespace DravoLio
{
    partial class frmDayEndOpperationReport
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
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.cmd_View = new System.Windows.Forms.Button();
            this.cmd_Print = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.cmd_View);
            this.GroupBox1.Controls.Add(this.cmd_Print);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.dtTo);
            this.GroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox1.Location = new System.Drawing.Point(12, 10);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(358, 144);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Day End Operations Report";
            // 
            // cmd_View
            // 
            this.cmd_View.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmd_View.Location = new System.Drawing.Point(233, 97);
            this.cmd_View.Name = "cmd_View";
            this.cmd_View.Size = new System.Drawing.Size(112, 31);
            this.cmd_View.TabIndex = 2;
            this.cmd_View.Text = "&View Report";
            this.cmd_View.UseVisualStyleBackColor = true;
            this.cmd_View.Click += new System.EventHandler(this.cmd_View_Click);
            // 
            // cmd_Print
            // 
            this.cmd_Print.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmd_Print.Location = new System.Drawing.Point(115, 97);
            this.cmd_Print.Name = "cmd_Print";
            this.cmd_Print.Size = new System.Drawing.Size(112, 31);
            this.cmd_Print.TabIndex = 3;
            this.cmd_Print.Text = "&Print";
            this.cmd_Print.UseVisualStyleBackColor = true;
            this.cmd_Print.Click += new System.EventHandler(this.cmd_Print_Click);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(82, 51);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(49, 16);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Date :";
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "dd/MM/yyyy";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(149, 49);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(105, 22);
            this.dtTo.TabIndex = 1;
            // 
            // frmDayEndOpperationReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 165);
            this.Controls.Add(this.GroupBox1);
            this.Name = "frmDayEndOpperationReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDayEndOpperationReport";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Button cmd_View;
        internal System.Windows.Forms.Button cmd_Print;
        internal System.Windows.Forms.Label Label2;
        private System.Windows.Forms.DateTimePicker dtTo;
    }
}
