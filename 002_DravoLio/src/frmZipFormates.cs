/*
 * Shows a read-only grid of postal code formats for one country. The constructor stores the
 * country code, builds the controls, then queries dbo.country_postcodes synchronously. The Load
 * handler binds the resulting table to the grid, whose columns pick their values by
 * DataPropertyName. If the constructor throws, a message box shows the error and _dataSource keeps
 * the empty table from its field initializer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public class frmZipFormates : Form
    {
        private readonly string _countryCode;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn country_cd;
        private DataGridViewTextBoxColumn postal_format;
        private DataGridViewTextBoxColumn postal_sig_digits;
        private readonly DataTable _dataSource = new DataTable();
        private IContainer components = null;

        public frmZipFormates(string countryCode)
        {
            try
            {
                _countryCode = countryCode;
                InitializeComponent();
                _dataSource = SetGridData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private DataTable SetGridData()
        {
            const string storedProcedure = @"SELECT cp.country_cd,cp.postal_format,cp.postal_sig_digits FROM dbo.country_postcodes AS cp
WHERE cp.country_cd=@country_cd";
            
            // The connection is disposed in the finally block whether or not the query throws. The
            // filled DataTable is disconnected, so it stays usable after disposal.
            SqlConnection db_cnnShp = CommonHelpers.GetConnection();

            try
            {
                // The query has a single result set, so Tables[0] is it. An unknown country code
                // gives an empty table and an empty grid.
                var dt = SqlHelper.ExecuteDataset(db_cnnShp, CommandType.Text, storedProcedure, new SqlParameter("@country_cd", _countryCode)).Tables[0];
                return dt;
            }
            finally
            {
                if (db_cnnShp != null) db_cnnShp.Dispose(); 
            }

        }
        // Causes the form to close when the Escape key is pressed.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key as handled, so the grid never receives it.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void frmZipFormates_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = _dataSource;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.country_cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.postal_format = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.postal_sig_digits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.country_cd,
            this.postal_format,
            this.postal_sig_digits});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(417, 250);
            this.dataGridView1.TabIndex = 0;
            // 
            // country_cd
            // 
            this.country_cd.DataPropertyName = "country_cd";
            this.country_cd.HeaderText = "Country Code";
            this.country_cd.Name = "country_cd";
            this.country_cd.ReadOnly = true;
            // 
            // postal_format
            // 
            this.postal_format.DataPropertyName = "postal_format";
            this.postal_format.HeaderText = "Postal Format";
            this.postal_format.Name = "postal_format";
            this.postal_format.ReadOnly = true;
            // 
            // postal_sig_digits
            // 
            this.postal_sig_digits.DataPropertyName = "postal_sig_digits";
            this.postal_sig_digits.HeaderText = "Significant Digits";
            this.postal_sig_digits.Name = "postal_sig_digits";
            this.postal_sig_digits.ReadOnly = true;
            // 
            // frmZipFormates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 274);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZipFormates";
            this.Text = "List Of Supported Zip Codes";
            this.Load += new System.EventHandler(this.frmZipFormates_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
