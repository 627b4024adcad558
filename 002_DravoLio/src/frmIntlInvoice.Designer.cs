namespace DravoLio
{
    partial class frmIntlInvoice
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
            this.lblInvoiceType = new System.Windows.Forms.Label();
            this.cmbInvoiceType = new System.Windows.Forms.ComboBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.dtInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.cmbCurrency = new System.Windows.Forms.ComboBox();
            this.lblTermOfPayment = new System.Windows.Forms.Label();
            this.txtTermOfPayment = new System.Windows.Forms.TextBox();
            this.lblExportType = new System.Windows.Forms.Label();
            this.cmbExportType = new System.Windows.Forms.ComboBox();
            this.lblDestinationPort = new System.Windows.Forms.Label();
            this.txtDestinationPort = new System.Windows.Forms.TextBox();
            this.lblIncoTerm = new System.Windows.Forms.Label();
            this.txtIncoTerm = new System.Windows.Forms.TextBox();
            this.lblReasonForExport = new System.Windows.Forms.Label();
            this.txtReasonForExport = new System.Windows.Forms.TextBox();
            this.lblPackageRemarks = new System.Windows.Forms.Label();
            this.txtPackageRemarks = new System.Windows.Forms.TextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblUnitType = new System.Windows.Forms.Label();
            this.txtUnitType = new System.Windows.Forms.TextBox();
            this.lblPackages = new System.Windows.Forms.Label();
            this.txtPackages = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblUnitValue = new System.Windows.Forms.Label();
            this.txtUnitValue = new System.Windows.Forms.TextBox();
            this.lblNetWeight = new System.Windows.Forms.Label();
            this.txtNetWeight = new System.Windows.Forms.TextBox();
            this.lblGrossWeight = new System.Windows.Forms.Label();
            this.txtGrossWeight = new System.Windows.Forms.TextBox();
            this.lblCommodityCode = new System.Windows.Forms.Label();
            this.txtCommodityCode = new System.Windows.Forms.TextBox();
            this.lblManufactureCountry = new System.Windows.Forms.Label();
            this.txtManufactureCountry = new System.Windows.Forms.TextBox();
            this.lblStateOfOrigin = new System.Windows.Forms.Label();
            this.txtStateOfOrigin = new System.Windows.Forms.TextBox();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.gridItems = new System.Windows.Forms.DataGridView();
            this.btnRemoveItem = new System.Windows.Forms.Button();
            this.lblTotalCaption = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInvoiceType
            // 
            this.lblInvoiceType.AutoSize = false;
            this.lblInvoiceType.Location = new System.Drawing.Point(12, 15);
            this.lblInvoiceType.Name = "lblInvoiceType";
            this.lblInvoiceType.Size = new System.Drawing.Size(105, 13);
            this.lblInvoiceType.Text = "Invoice Type";
            // 
            // cmbInvoiceType
            // 
            this.cmbInvoiceType.FormattingEnabled = true;
            this.cmbInvoiceType.Location = new System.Drawing.Point(122, 12);
            this.cmbInvoiceType.Name = "cmbInvoiceType";
            this.cmbInvoiceType.Size = new System.Drawing.Size(180, 20);
            this.cmbInvoiceType.TabIndex = 0;
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = false;
            this.lblInvoiceNo.Location = new System.Drawing.Point(312, 15);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(105, 13);
            this.lblInvoiceNo.Text = "Invoice No";
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.Location = new System.Drawing.Point(422, 12);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(180, 20);
            this.txtInvoiceNo.TabIndex = 1;
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.AutoSize = false;
            this.lblInvoiceDate.Location = new System.Drawing.Point(612, 15);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Size = new System.Drawing.Size(105, 13);
            this.lblInvoiceDate.Text = "Invoice Date";
            // 
            // dtInvoiceDate
            // 
            this.dtInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInvoiceDate.Location = new System.Drawing.Point(722, 12);
            this.dtInvoiceDate.Name = "dtInvoiceDate";
            this.dtInvoiceDate.Size = new System.Drawing.Size(180, 20);
            this.dtInvoiceDate.TabIndex = 2;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = false;
            this.lblCurrency.Location = new System.Drawing.Point(12, 42);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(105, 13);
            this.lblCurrency.Text = "Currency";
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new System.Drawing.Point(122, 39);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(180, 20);
            this.cmbCurrency.TabIndex = 3;
            // 
            // lblTermOfPayment
            // 
            this.lblTermOfPayment.AutoSize = false;
            this.lblTermOfPayment.Location = new System.Drawing.Point(312, 42);
            this.lblTermOfPayment.Name = "lblTermOfPayment";
            this.lblTermOfPayment.Size = new System.Drawing.Size(105, 13);
            this.lblTermOfPayment.Text = "Term of Payment";
            // 
            // txtTermOfPayment
            // 
            this.txtTermOfPayment.Location = new System.Drawing.Point(422, 39);
            this.txtTermOfPayment.Name = "txtTermOfPayment";
            this.txtTermOfPayment.Size = new System.Drawing.Size(180, 20);
            this.txtTermOfPayment.TabIndex = 4;
            // 
            // lblExportType
            // 
            this.lblExportType.AutoSize = false;
            this.lblExportType.Location = new System.Drawing.Point(612, 42);
            this.lblExportType.Name = "lblExportType";
            this.lblExportType.Size = new System.Drawing.Size(105, 13);
            this.lblExportType.Text = "Type of Export";
            // 
            // cmbExportType
            // 
            this.cmbExportType.FormattingEnabled = true;
            this.cmbExportType.Location = new System.Drawing.Point(722, 39);
            this.cmbExportType.Name = "cmbExportType";
            this.cmbExportType.Size = new System.Drawing.Size(180, 20);
            this.cmbExportType.TabIndex = 5;
            // 
            // lblDestinationPort
            // 
            this.lblDestinationPort.AutoSize = false;
            this.lblDestinationPort.Location = new System.Drawing.Point(12, 69);
            this.lblDestinationPort.Name = "lblDestinationPort";
            this.lblDestinationPort.Size = new System.Drawing.Size(105, 13);
            this.lblDestinationPort.Text = "Destination Port";
            // 
            // txtDestinationPort
            // 
            this.txtDestinationPort.Location = new System.Drawing.Point(122, 66);
            this.txtDestinationPort.Name = "txtDestinationPort";
            this.txtDestinationPort.Size = new System.Drawing.Size(180, 20);
            this.txtDestinationPort.TabIndex = 6;
            // 
            // lblIncoTerm
            // 
            this.lblIncoTerm.AutoSize = false;
            this.lblIncoTerm.Location = new System.Drawing.Point(312, 69);
            this.lblIncoTerm.Name = "lblIncoTerm";
            this.lblIncoTerm.Size = new System.Drawing.Size(105, 13);
            this.lblIncoTerm.Text = "Inco Term";
            // 
            // txtIncoTerm
            // 
            this.txtIncoTerm.Location = new System.Drawing.Point(422, 66);
            this.txtIncoTerm.Name = "txtIncoTerm";
            this.txtIncoTerm.Size = new System.Drawing.Size(180, 20);
            this.txtIncoTerm.TabIndex = 7;
            // 
            // lblReasonForExport
            // 
            this.lblReasonForExport.AutoSize = false;
            this.lblReasonForExport.Location = new System.Drawing.Point(612, 69);
            this.lblReasonForExport.Name = "lblReasonForExport";
            this.lblReasonForExport.Size = new System.Drawing.Size(105, 13);
            this.lblReasonForExport.Text = "Reason for Export";
            // 
            // txtReasonForExport
            // 
            this.txtReasonForExport.Location = new System.Drawing.Point(722, 66);
            this.txtReasonForExport.Name = "txtReasonForExport";
            this.txtReasonForExport.Size = new System.Drawing.Size(180, 20);
            this.txtReasonForExport.TabIndex = 8;
            // 
            // lblPackageRemarks
            // 
            this.lblPackageRemarks.AutoSize = false;
            this.lblPackageRemarks.Location = new System.Drawing.Point(12, 96);
            this.lblPackageRemarks.Name = "lblPackageRemarks";
            this.lblPackageRemarks.Size = new System.Drawing.Size(105, 13);
            this.lblPackageRemarks.Text = "Package Remarks";
            // 
            // txtPackageRemarks
            // 
            this.txtPackageRemarks.Location = new System.Drawing.Point(122, 93);
            this.txtPackageRemarks.Name = "txtPackageRemarks";
            this.txtPackageRemarks.Size = new System.Drawing.Size(180, 20);
            this.txtPackageRemarks.TabIndex = 9;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Location = new System.Drawing.Point(312, 96);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(105, 13);
            this.lblComments.Text = "Comments";
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(422, 93);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(180, 20);
            this.txtComments.TabIndex = 10;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Location = new System.Drawing.Point(12, 125);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(160, 13);
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(12, 141);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(160, 20);
            this.txtDescription.TabIndex = 11;
            // 
            // lblUnitType
            // 
            this.lblUnitType.AutoSize = false;
            this.lblUnitType.Location = new System.Drawing.Point(176, 125);
            this.lblUnitType.Name = "lblUnitType";
            this.lblUnitType.Size = new System.Drawing.Size(60, 13);
            this.lblUnitType.Text = "Unit Type";
            // 
            // txtUnitType
            // 
            this.txtUnitType.Location = new System.Drawing.Point(176, 141);
            this.txtUnitType.Name = "txtUnitType";
            this.txtUnitType.Size = new System.Drawing.Size(60, 20);
            this.txtUnitType.TabIndex = 12;
            // 
            // lblPackages
            // 
            this.lblPackages.AutoSize = false;
            this.lblPackages.Location = new System.Drawing.Point(240, 125);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(60, 13);
            this.lblPackages.Text = "Packages";
            // 
            // txtPackages
            // 
            this.txtPackages.Location = new System.Drawing.Point(240, 141);
            this.txtPackages.Name = "txtPackages";
            this.txtPackages.Size = new System.Drawing.Size(60, 20);
            this.txtPackages.TabIndex = 13;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = false;
            this.lblQuantity.Location = new System.Drawing.Point(304, 125);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(60, 13);
            this.lblQuantity.Text = "Quantity";
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(304, 141);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(60, 20);
            this.txtQuantity.TabIndex = 14;
            // 
            // lblUnitValue
            // 
            this.lblUnitValue.AutoSize = false;
            this.lblUnitValue.Location = new System.Drawing.Point(368, 125);
            this.lblUnitValue.Name = "lblUnitValue";
            this.lblUnitValue.Size = new System.Drawing.Size(70, 13);
            this.lblUnitValue.Text = "Unit Value";
            // 
            // txtUnitValue
            // 
            this.txtUnitValue.Location = new System.Drawing.Point(368, 141);
            this.txtUnitValue.Name = "txtUnitValue";
            this.txtUnitValue.Size = new System.Drawing.Size(70, 20);
            this.txtUnitValue.TabIndex = 15;
            // 
            // lblNetWeight
            // 
            this.lblNetWeight.AutoSize = false;
            this.lblNetWeight.Location = new System.Drawing.Point(442, 125);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Size = new System.Drawing.Size(55, 13);
            this.lblNetWeight.Text = "Net Wt";
            // 
            // txtNetWeight
            // 
            this.txtNetWeight.Location = new System.Drawing.Point(442, 141);
            this.txtNetWeight.Name = "txtNetWeight";
            this.txtNetWeight.Size = new System.Drawing.Size(55, 20);
            this.txtNetWeight.TabIndex = 16;
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.AutoSize = false;
            this.lblGrossWeight.Location = new System.Drawing.Point(501, 125);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(55, 13);
            this.lblGrossWeight.Text = "Gross Wt";
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Location = new System.Drawing.Point(501, 141);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Size = new System.Drawing.Size(55, 20);
            this.txtGrossWeight.TabIndex = 17;
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.AutoSize = false;
            this.lblCommodityCode.Location = new System.Drawing.Point(560, 125);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(70, 13);
            this.lblCommodityCode.Text = "Commodity";
            // 
            // txtCommodityCode
            // 
            this.txtCommodityCode.Location = new System.Drawing.Point(560, 141);
            this.txtCommodityCode.Name = "txtCommodityCode";
            this.txtCommodityCode.Size = new System.Drawing.Size(70, 20);
            this.txtCommodityCode.TabIndex = 18;
            // 
            // lblManufactureCountry
            // 
            this.lblManufactureCountry.AutoSize = false;
            this.lblManufactureCountry.Location = new System.Drawing.Point(634, 125);
            this.lblManufactureCountry.Name = "lblManufactureCountry";
            this.lblManufactureCountry.Size = new System.Drawing.Size(80, 13);
            this.lblManufactureCountry.Text = "Made in";
            // 
            // txtManufactureCountry
            // 
            this.txtManufactureCountry.Location = new System.Drawing.Point(634, 141);
            this.txtManufactureCountry.Name = "txtManufactureCountry";
            this.txtManufactureCountry.Size = new System.Drawing.Size(80, 20);
            this.txtManufactureCountry.TabIndex = 19;
            // 
            // lblStateOfOrigin
            // 
            this.lblStateOfOrigin.AutoSize = false;
            this.lblStateOfOrigin.Location = new System.Drawing.Point(718, 125);
            this.lblStateOfOrigin.Name = "lblStateOfOrigin";
            this.lblStateOfOrigin.Size = new System.Drawing.Size(80, 13);
            this.lblStateOfOrigin.Text = "State of Origin";
            // 
            // txtStateOfOrigin
            // 
            this.txtStateOfOrigin.Location = new System.Drawing.Point(718, 141);
            this.txtStateOfOrigin.Name = "txtStateOfOrigin";
            this.txtStateOfOrigin.Size = new System.Drawing.Size(80, 20);
            this.txtStateOfOrigin.TabIndex = 20;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Location = new System.Drawing.Point(802, 139);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(50, 24);
            this.btnAddItem.TabIndex = 21;
            this.btnAddItem.Text = "Add";
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // gridItems
            // 
            this.gridItems.AllowUserToAddRows = false;
            this.gridItems.AllowUserToDeleteRows = false;
            this.gridItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridItems.MultiSelect = false;
            this.gridItems.ReadOnly = true;
            this.gridItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridItems.Location = new System.Drawing.Point(12, 170);
            this.gridItems.Name = "gridItems";
            this.gridItems.Size = new System.Drawing.Size(880, 250);
            this.gridItems.TabIndex = 22;
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Location = new System.Drawing.Point(12, 428);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Size = new System.Drawing.Size(110, 24);
            this.btnRemoveItem.TabIndex = 23;
            this.btnRemoveItem.Text = "Remove Item";
            this.btnRemoveItem.UseVisualStyleBackColor = true;
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.AutoSize = false;
            this.lblTotalCaption.Location = new System.Drawing.Point(600, 433);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.Size = new System.Drawing.Size(90, 13);
            this.lblTotalCaption.Text = "Total Value";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = false;
            this.lblTotal.Location = new System.Drawing.Point(700, 433);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(100, 13);
            this.lblTotal.Text = "0.00";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(680, 462);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 26);
            this.btnOk.TabIndex = 24;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(792, 462);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 26);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmIntlInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(904, 500);
            this.Controls.Add(this.lblInvoiceType);
            this.Controls.Add(this.cmbInvoiceType);
            this.Controls.Add(this.lblInvoiceNo);
            this.Controls.Add(this.txtInvoiceNo);
            this.Controls.Add(this.lblInvoiceDate);
            this.Controls.Add(this.dtInvoiceDate);
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.cmbCurrency);
            this.Controls.Add(this.lblTermOfPayment);
            this.Controls.Add(this.txtTermOfPayment);
            this.Controls.Add(this.lblExportType);
            this.Controls.Add(this.cmbExportType);
            this.Controls.Add(this.lblDestinationPort);
            this.Controls.Add(this.txtDestinationPort);
            this.Controls.Add(this.lblIncoTerm);
            this.Controls.Add(this.txtIncoTerm);
            this.Controls.Add(this.lblReasonForExport);
            this.Controls.Add(this.txtReasonForExport);
            this.Controls.Add(this.lblPackageRemarks);
            this.Controls.Add(this.txtPackageRemarks);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblUnitType);
            this.Controls.Add(this.txtUnitType);
            this.Controls.Add(this.lblPackages);
            this.Controls.Add(this.txtPackages);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.lblUnitValue);
            this.Controls.Add(this.txtUnitValue);
            this.Controls.Add(this.lblNetWeight);
            this.Controls.Add(this.txtNetWeight);
            this.Controls.Add(this.lblGrossWeight);
            this.Controls.Add(this.txtGrossWeight);
            this.Controls.Add(this.lblCommodityCode);
            this.Controls.Add(this.txtCommodityCode);
            this.Controls.Add(this.lblManufactureCountry);
            this.Controls.Add(this.txtManufactureCountry);
            this.Controls.Add(this.lblStateOfOrigin);
            this.Controls.Add(this.txtStateOfOrigin);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.btnRemoveItem);
            this.Controls.Add(this.lblTotalCaption);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIntlInvoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Proforma Invoice";
            this.Load += new System.EventHandler(this.frmIntlInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblInvoiceType;
        private System.Windows.Forms.ComboBox cmbInvoiceType;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.DateTimePicker dtInvoiceDate;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label lblTermOfPayment;
        private System.Windows.Forms.TextBox txtTermOfPayment;
        private System.Windows.Forms.Label lblExportType;
        private System.Windows.Forms.ComboBox cmbExportType;
        private System.Windows.Forms.Label lblDestinationPort;
        private System.Windows.Forms.TextBox txtDestinationPort;
        private System.Windows.Forms.Label lblIncoTerm;
        private System.Windows.Forms.TextBox txtIncoTerm;
        private System.Windows.Forms.Label lblReasonForExport;
        private System.Windows.Forms.TextBox txtReasonForExport;
        private System.Windows.Forms.Label lblPackageRemarks;
        private System.Windows.Forms.TextBox txtPackageRemarks;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblUnitType;
        private System.Windows.Forms.TextBox txtUnitType;
        private System.Windows.Forms.Label lblPackages;
        private System.Windows.Forms.TextBox txtPackages;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblUnitValue;
        private System.Windows.Forms.TextBox txtUnitValue;
        private System.Windows.Forms.Label lblNetWeight;
        private System.Windows.Forms.TextBox txtNetWeight;
        private System.Windows.Forms.Label lblGrossWeight;
        private System.Windows.Forms.TextBox txtGrossWeight;
        private System.Windows.Forms.Label lblCommodityCode;
        private System.Windows.Forms.TextBox txtCommodityCode;
        private System.Windows.Forms.Label lblManufactureCountry;
        private System.Windows.Forms.TextBox txtManufactureCountry;
        private System.Windows.Forms.Label lblStateOfOrigin;
        private System.Windows.Forms.TextBox txtStateOfOrigin;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.DataGridView gridItems;
        private System.Windows.Forms.Button btnRemoveItem;
        private System.Windows.Forms.Label lblTotalCaption;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
