namespace DravoLio
{
    partial class frmCodCNVoid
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
            this.lblCN = new System.Windows.Forms.Label();
            this.txt_CN = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dg_detail = new System.Windows.Forms.DataGridView();
            this.lblReason = new System.Windows.Forms.Label();
            this.cmb_Reason = new System.Windows.Forms.ComboBox();
            this.lblDetail = new System.Windows.Forms.Label();
            this.txt_Detail = new System.Windows.Forms.TextBox();
            this.btnVoid = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_detail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCN
            // 
            this.lblCN.AutoSize = true;
            this.lblCN.Location = new System.Drawing.Point(15, 18);
            this.lblCN.Name = "lblCN";
            this.lblCN.TabIndex = 0;
            this.lblCN.Text = "CN #";
            // 
            // txt_CN
            // 
            this.txt_CN.Location = new System.Drawing.Point(100, 15);
            this.txt_CN.Name = "txt_CN";
            this.txt_CN.Size = new System.Drawing.Size(200, 20);
            this.txt_CN.TabIndex = 1;
            this.txt_CN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_CN_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(310, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(85, 25);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dg_detail
            // 
            this.dg_detail.Location = new System.Drawing.Point(15, 50);
            this.dg_detail.Name = "dg_detail";
            this.dg_detail.Size = new System.Drawing.Size(660, 150);
            this.dg_detail.AllowUserToAddRows = false;
            this.dg_detail.ReadOnly = true;
            this.dg_detail.TabIndex = 3;
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(15, 218);
            this.lblReason.Name = "lblReason";
            this.lblReason.TabIndex = 4;
            this.lblReason.Text = "Reason";
            // 
            // cmb_Reason
            // 
            this.cmb_Reason.Location = new System.Drawing.Point(100, 215);
            this.cmb_Reason.Name = "cmb_Reason";
            this.cmb_Reason.Size = new System.Drawing.Size(200, 20);
            this.cmb_Reason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Reason.Items.AddRange(new object[] {
            "Wrong Booking",
            "Customer Request",
            "Duplicate Booking"});
            this.cmb_Reason.TabIndex = 5;
            // 
            // lblDetail
            // 
            this.lblDetail.AutoSize = true;
            this.lblDetail.Location = new System.Drawing.Point(15, 248);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.TabIndex = 6;
            this.lblDetail.Text = "Detail";
            // 
            // txt_Detail
            // 
            this.txt_Detail.Location = new System.Drawing.Point(100, 245);
            this.txt_Detail.Name = "txt_Detail";
            this.txt_Detail.Size = new System.Drawing.Size(400, 20);
            this.txt_Detail.TabIndex = 7;
            // 
            // btnVoid
            // 
            this.btnVoid.Location = new System.Drawing.Point(510, 243);
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Size = new System.Drawing.Size(85, 25);
            this.btnVoid.TabIndex = 8;
            this.btnVoid.Text = "Void CN";
            this.btnVoid.Click += new System.EventHandler(this.btnVoid_Click);
            // 
            // frmCodCNVoid
            // 
            this.ClientSize = new System.Drawing.Size(690, 285);
            this.Controls.Add(this.lblCN);
            this.Controls.Add(this.txt_CN);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dg_detail);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.cmb_Reason);
            this.Controls.Add(this.lblDetail);
            this.Controls.Add(this.txt_Detail);
            this.Controls.Add(this.btnVoid);
            this.Name = "frmCodCNVoid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Void COD CN";
            ((System.ComponentModel.ISupportInitialize)(this.dg_detail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCN;
        private System.Windows.Forms.TextBox txt_CN;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dg_detail;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.ComboBox cmb_Reason;
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.TextBox txt_Detail;
        private System.Windows.Forms.Button btnVoid;
    }
}
