namespace DravoLio
{
    partial class frmCityDlg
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
            this.gridCity = new System.Windows.Forms.DataGridView();
            this.country_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.city_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.city_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.short_zip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zip_long = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridCity)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCity
            // 
            this.gridCity.AllowUserToAddRows = false;
            this.gridCity.AllowUserToDeleteRows = false;
            this.gridCity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.country_name,
            this.Stat,
            this.city_name,
            this.city_code,
            this.short_zip,
            this.zip_long});
            this.gridCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCity.Location = new System.Drawing.Point(0, 0);
            this.gridCity.MultiSelect = false;
            this.gridCity.Name = "gridCity";
            this.gridCity.ReadOnly = true;
            this.gridCity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCity.Size = new System.Drawing.Size(680, 305);
            this.gridCity.TabIndex = 0;
            this.gridCity.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCity_CellContentDoubleClick);
            this.gridCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCity_KeyDown);
            this.gridCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridCity_KeyPress);
            // 
            // country_name
            // 
            this.country_name.DataPropertyName = "country_name";
            this.country_name.HeaderText = "Country Name";
            this.country_name.Name = "country_name";
            this.country_name.ReadOnly = true;
            this.country_name.Width = 106;
            // 
            // Stat
            // 
            this.Stat.DataPropertyName = "State";
            this.Stat.HeaderText = "State";
            this.Stat.Name = "Stat";
            this.Stat.ReadOnly = true;
            this.Stat.Width = 106;
            // 
            // city_name
            // 
            this.city_name.DataPropertyName = "city_name";
            this.city_name.HeaderText = "City Name";
            this.city_name.Name = "city_name";
            this.city_name.ReadOnly = true;
            this.city_name.Width = 106;
            // 
            // city_code
            // 
            this.city_code.DataPropertyName = "city_code";
            this.city_code.HeaderText = "City Code";
            this.city_code.Name = "city_code";
            this.city_code.ReadOnly = true;
            this.city_code.Width = 107;
            // 
            // short_zip
            // 
            this.short_zip.DataPropertyName = "short_zip";
            this.short_zip.HeaderText = "Short Zip";
            this.short_zip.Name = "short_zip";
            this.short_zip.ReadOnly = true;
            this.short_zip.Width = 106;
            // 
            // zip_long
            // 
            this.zip_long.DataPropertyName = "zip_long";
            this.zip_long.HeaderText = "Long Zip";
            this.zip_long.Name = "zip_long";
            this.zip_long.ReadOnly = true;
            this.zip_long.Width = 106;
            // 
            // frmCityDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 305);
            this.Controls.Add(this.gridCity);
            this.Name = "frmCityDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a correct city";
            this.Load += new System.EventHandler(this.frimCityDlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCityDlg_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridCity)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn country_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stat;
        private System.Windows.Forms.DataGridViewTextBoxColumn city_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn city_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn short_zip;
        private System.Windows.Forms.DataGridViewTextBoxColumn zip_long;
    }
}
