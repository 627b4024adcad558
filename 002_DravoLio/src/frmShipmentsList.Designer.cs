namespace DravoLio
{
    partial class frmShipmentsList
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShipmentsList));
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.gridShipments = new System.Windows.Forms.DataGridView();
            this.Sno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsVoid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShipService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AWB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cn_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contents = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipment_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipment_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rcv_attention = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rcv_country = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rcv_address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rcv_state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rcv_telephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shp_company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shp_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shp_address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shp_city = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shp_state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shp_telephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.is_sync = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getAWBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printAWBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printCustomerSlipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsVOIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalRecords = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTodayShips = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnLocalShipmentBook = new System.Windows.Forms.Button();
            this.ddlCompanies = new System.Windows.Forms.ComboBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridShipments)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(526, 16);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(316, 22);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(855, 16);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(157, 24);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gridShipments
            // 
            this.gridShipments.AllowUserToAddRows = false;
            this.gridShipments.AllowUserToDeleteRows = false;
            this.gridShipments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridShipments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridShipments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sno,
            this.IsVoid,
            this.ShipService,
            this.AWB,
            this.cn_number,
            this.Contents,
            this.shipment_value,
            this.shipment_date,
            this.product,
            this.rcv_attention,
            this.rcv_country,
            this.rcv_address1,
            this.rcv_state,
            this.rcv_telephone,
            this.shp_company,
            this.shp_name,
            this.shp_address1,
            this.shp_city,
            this.shp_state,
            this.shp_telephone,
            this.is_sync});
            this.gridShipments.ContextMenuStrip = this.contextMenuStrip1;
            this.gridShipments.Location = new System.Drawing.Point(18, 57);
            this.gridShipments.Margin = new System.Windows.Forms.Padding(4);
            this.gridShipments.MultiSelect = false;
            this.gridShipments.Name = "gridShipments";
            this.gridShipments.ReadOnly = true;
            this.gridShipments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridShipments.Size = new System.Drawing.Size(1159, 548);
            this.gridShipments.TabIndex = 0;
            this.gridShipments.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridShipments_CellContentClick);
            this.gridShipments.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridShipments_CellContentDoubleClick);
            this.gridShipments.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridShipments_CellFormatting);
            this.gridShipments.Paint += new System.Windows.Forms.PaintEventHandler(this.gridShipments_Paint);
            this.gridShipments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridShipments_KeyDown);
            this.gridShipments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridShipments_MouseDown);
            // 
            // Sno
            // 
            this.Sno.DataPropertyName = "S.no";
            this.Sno.HeaderText = "S.NO";
            this.Sno.Name = "Sno";
            this.Sno.ReadOnly = true;
            // 
            // IsVoid
            // 
            this.IsVoid.DataPropertyName = "IsVoid";
            this.IsVoid.HeaderText = "IsVoid";
            this.IsVoid.Name = "IsVoid";
            this.IsVoid.ReadOnly = true;
            // 
            // ShipService
            // 
            this.ShipService.DataPropertyName = "ShipService";
            this.ShipService.HeaderText = "Ship Service";
            this.ShipService.Name = "ShipService";
            this.ShipService.ReadOnly = true;
            // 
            // AWB
            // 
            this.AWB.DataPropertyName = "awb_no";
            this.AWB.HeaderText = "AWB";
            this.AWB.Name = "AWB";
            this.AWB.ReadOnly = true;
            // 
            // cn_number
            // 
            this.cn_number.DataPropertyName = "cn_number";
            this.cn_number.HeaderText = "CN #";
            this.cn_number.Name = "cn_number";
            this.cn_number.ReadOnly = true;
            // 
            // Contents
            // 
            this.Contents.DataPropertyName = "Contents";
            this.Contents.HeaderText = "Contents ";
            this.Contents.Name = "Contents";
            this.Contents.ReadOnly = true;
            // 
            // shipment_value
            // 
            this.shipment_value.DataPropertyName = "shipment_value";
            this.shipment_value.HeaderText = "Declared Value";
            this.shipment_value.Name = "shipment_value";
            this.shipment_value.ReadOnly = true;
            // 
            // shipment_date
            // 
            this.shipment_date.DataPropertyName = "shipment_date";
            dataGridViewCellStyle1.Format = "dd-MMM-yyyy";
            dataGridViewCellStyle1.NullValue = "--";
            this.shipment_date.DefaultCellStyle = dataGridViewCellStyle1;
            this.shipment_date.HeaderText = "Shipment Date";
            this.shipment_date.Name = "shipment_date";
            this.shipment_date.ReadOnly = true;
            // 
            // product
            // 
            this.product.DataPropertyName = "product";
            this.product.HeaderText = "Product";
            this.product.Name = "product";
            this.product.ReadOnly = true;
            // 
            // rcv_attention
            // 
            this.rcv_attention.DataPropertyName = "rcv_attention";
            this.rcv_attention.HeaderText = "RCV Attention";
            this.rcv_attention.Name = "rcv_attention";
            this.rcv_attention.ReadOnly = true;
            // 
            // rcv_country
            // 
            this.rcv_country.DataPropertyName = "rcv_country";
            this.rcv_country.HeaderText = "RCV Country";
            this.rcv_country.Name = "rcv_country";
            this.rcv_country.ReadOnly = true;
            // 
            // rcv_address1
            // 
            this.rcv_address1.DataPropertyName = "rcv_address1";
            this.rcv_address1.HeaderText = "RCV Address";
            this.rcv_address1.Name = "rcv_address1";
            this.rcv_address1.ReadOnly = true;
            // 
            // rcv_state
            // 
            this.rcv_state.DataPropertyName = "rcv_state";
            this.rcv_state.HeaderText = "RCV Stat";
            this.rcv_state.Name = "rcv_state";
            this.rcv_state.ReadOnly = true;
            // 
            // rcv_telephone
            // 
            this.rcv_telephone.DataPropertyName = "rcv_telephone";
            this.rcv_telephone.HeaderText = "RCV Telephone";
            this.rcv_telephone.Name = "rcv_telephone";
            this.rcv_telephone.ReadOnly = true;
            // 
            // shp_company
            // 
            this.shp_company.DataPropertyName = "shp_company";
            this.shp_company.HeaderText = "SHP Company";
            this.shp_company.Name = "shp_company";
            this.shp_company.ReadOnly = true;
            // 
            // shp_name
            // 
            this.shp_name.DataPropertyName = "shp_name";
            this.shp_name.HeaderText = "SHP Name";
            this.shp_name.Name = "shp_name";
            this.shp_name.ReadOnly = true;
            // 
            // shp_address1
            // 
            this.shp_address1.DataPropertyName = "shp_address1";
            this.shp_address1.HeaderText = "SHP Address1";
            this.shp_address1.Name = "shp_address1";
            this.shp_address1.ReadOnly = true;
            // 
            // shp_city
            // 
            this.shp_city.DataPropertyName = "shp_city";
            this.shp_city.HeaderText = "Shp City";
            this.shp_city.Name = "shp_city";
            this.shp_city.ReadOnly = true;
            // 
            // shp_state
            // 
            this.shp_state.DataPropertyName = "shp_state";
            this.shp_state.HeaderText = "Shp Stat";
            this.shp_state.Name = "shp_state";
            this.shp_state.ReadOnly = true;
            // 
            // shp_telephone
            // 
            this.shp_telephone.DataPropertyName = "shp_telephone";
            this.shp_telephone.HeaderText = "SHP Telephone";
            this.shp_telephone.Name = "shp_telephone";
            this.shp_telephone.ReadOnly = true;
            // 
            // is_sync
            // 
            this.is_sync.DataPropertyName = "is_sync";
            this.is_sync.HeaderText = "Is Synched";
            this.is_sync.Name = "is_sync";
            this.is_sync.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem,
            this.getAWBToolStripMenuItem,
            this.printAWBToolStripMenuItem,
            this.printCustomerSlipToolStripMenuItem,
            this.markAsVOIDToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(193, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("updateToolStripMenuItem.Image")));
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.updateToolStripMenuItem.Text = "Update Record";
            this.updateToolStripMenuItem.Visible = false;
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // getAWBToolStripMenuItem
            // 
            this.getAWBToolStripMenuItem.Name = "getAWBToolStripMenuItem";
            this.getAWBToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.getAWBToolStripMenuItem.Text = "Get AWB";
            this.getAWBToolStripMenuItem.Visible = false;
            this.getAWBToolStripMenuItem.Click += new System.EventHandler(this.getAWBToolStripMenuItem_Click);
            // 
            // printAWBToolStripMenuItem
            // 
            this.printAWBToolStripMenuItem.Name = "printAWBToolStripMenuItem";
            this.printAWBToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.printAWBToolStripMenuItem.Text = "Print Performa Invoice";
            this.printAWBToolStripMenuItem.Click += new System.EventHandler(this.printAWBToolStripMenuItem_Click);
            // 
            // printCustomerSlipToolStripMenuItem
            // 
            this.printCustomerSlipToolStripMenuItem.Name = "printCustomerSlipToolStripMenuItem";
            this.printCustomerSlipToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.printCustomerSlipToolStripMenuItem.Text = "Print Customer Slip";
            this.printCustomerSlipToolStripMenuItem.Click += new System.EventHandler(this.printCustomerSlipToolStripMenuItem_Click);
            // 
            // markAsVOIDToolStripMenuItem
            // 
            this.markAsVOIDToolStripMenuItem.Name = "markAsVOIDToolStripMenuItem";
            this.markAsVOIDToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.markAsVOIDToolStripMenuItem.Text = "Mark as VOID";
            this.markAsVOIDToolStripMenuItem.Click += new System.EventHandler(this.markAsVOIDToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblTotalRecords});
            this.statusStrip1.Location = new System.Drawing.Point(0, 649);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 21, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1190, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(83, 17);
            this.toolStripStatusLabel1.Text = "Total Records :";
            // 
            // lblTotalRecords
            // 
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new System.Drawing.Size(13, 17);
            this.lblTotalRecords.Text = "0";
            // 
            // lblTodayShips
            // 
            this.lblTodayShips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTodayShips.AutoSize = true;
            this.lblTodayShips.Location = new System.Drawing.Point(238, 613);
            this.lblTodayShips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTodayShips.Name = "lblTodayShips";
            this.lblTodayShips.Size = new System.Drawing.Size(16, 16);
            this.lblTodayShips.TabIndex = 5;
            this.lblTodayShips.Text = "0";
            // 
            // lbl
            // 
            this.lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl.AutoSize = true;
            this.lbl.Location = new System.Drawing.Point(13, 613);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(232, 16);
            this.lbl.TabIndex = 4;
            this.lbl.Text = "To Day International Shipments: ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(429, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Search CN#";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(1020, 16);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(157, 24);
            this.button1.TabIndex = 4;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnLocalShipmentBook
            // 
            this.btnLocalShipmentBook.Location = new System.Drawing.Point(225, 16);
            this.btnLocalShipmentBook.Margin = new System.Windows.Forms.Padding(4);
            this.btnLocalShipmentBook.Name = "btnLocalShipmentBook";
            this.btnLocalShipmentBook.Size = new System.Drawing.Size(167, 24);
            this.btnLocalShipmentBook.TabIndex = 1;
            this.btnLocalShipmentBook.Tag = "LEOPARDS";
            this.btnLocalShipmentBook.Text = "Create Shipment";
            this.btnLocalShipmentBook.UseVisualStyleBackColor = true;
            this.btnLocalShipmentBook.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // ddlCompanies
            // 
            this.ddlCompanies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlCompanies.FormattingEnabled = true;
            this.ddlCompanies.Items.AddRange(new object[] {
            "DRAVARIO",
            "LEOPARDS"});
            this.ddlCompanies.Location = new System.Drawing.Point(18, 16);
            this.ddlCompanies.Name = "ddlCompanies";
            this.ddlCompanies.Size = new System.Drawing.Size(200, 24);
            this.ddlCompanies.TabIndex = 0;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 60000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmShipmentsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 671);
            this.Controls.Add(this.ddlCompanies);
            this.Controls.Add(this.btnLocalShipmentBook);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTodayShips);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.gridShipments);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1200, 39);
            this.Name = "frmShipmentsList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "International Shipments";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShipmentsList_FormClosing);
            this.Load += new System.EventHandler(this.frmShipmentsList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridShipments)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView gridShipments;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printAWBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getAWBToolStripMenuItem;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblTodayShips;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblTotalRecords;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnLocalShipmentBook;
        private System.Windows.Forms.ComboBox ddlCompanies;
        private System.Windows.Forms.ToolStripMenuItem markAsVOIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printCustomerSlipToolStripMenuItem;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sno;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsVoid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShipService;
        private System.Windows.Forms.DataGridViewTextBoxColumn AWB;
        private System.Windows.Forms.DataGridViewTextBoxColumn cn_number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contents;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipment_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipment_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn rcv_attention;
        private System.Windows.Forms.DataGridViewTextBoxColumn rcv_country;
        private System.Windows.Forms.DataGridViewTextBoxColumn rcv_address1;
        private System.Windows.Forms.DataGridViewTextBoxColumn rcv_state;
        private System.Windows.Forms.DataGridViewTextBoxColumn rcv_telephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn shp_company;
        private System.Windows.Forms.DataGridViewTextBoxColumn shp_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn shp_address1;
        private System.Windows.Forms.DataGridViewTextBoxColumn shp_city;
        private System.Windows.Forms.DataGridViewTextBoxColumn shp_state;
        private System.Windows.Forms.DataGridViewTextBoxColumn shp_telephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn is_sync;
    }
}
