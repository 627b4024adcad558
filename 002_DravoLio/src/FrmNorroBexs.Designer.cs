namespace DravoLio
{
    partial class FrmNorroBexs
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpBooking = new System.Windows.Forms.GroupBox();
            this.lblCnno = new System.Windows.Forms.Label();
            this.txt_cnno = new System.Windows.Forms.TextBox();
            this.cmb_ship_type = new System.Windows.Forms.ComboBox();
            this.rdoDom = new System.Windows.Forms.RadioButton();
            this.rdoIntl = new System.Windows.Forms.RadioButton();
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.lblShipType = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblLastCNCap = new System.Windows.Forms.Label();
            this.lblLastCN = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dt_Billing = new System.Windows.Forms.DateTimePicker();
            this.lblReprint = new System.Windows.Forms.Label();
            this.txt_Reprint = new System.Windows.Forms.TextBox();
            this.cmd_Reprint = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmb_vas = new System.Windows.Forms.ComboBox();
            this.txtVasAmount = new System.Windows.Forms.TextBox();
            this.btnAddVas = new System.Windows.Forms.Button();
            this.progressBarGetApi = new System.Windows.Forms.ProgressBar();
            this.dg_vas = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vas_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveVas = new System.Windows.Forms.DataGridViewButtonColumn();
            this.grpProducts = new System.Windows.Forms.GroupBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmb_Category = new System.Windows.Forms.ComboBox();
            this.picDownloadProducts = new System.Windows.Forms.PictureBox();
            this.lblDelivery = new System.Windows.Forms.Label();
            this.txt_mtd_date = new System.Windows.Forms.DateTimePicker();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cmb_Products = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtProductPrice = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnProdutAdd = new System.Windows.Forms.Button();
            this.chkMtd = new System.Windows.Forms.CheckBox();
            this.cmb_mtd_time = new System.Windows.Forms.ComboBox();
            this.dg_Products = new System.Windows.Forms.DataGridView();
            this.CategoryId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VariantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeliveryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SkuCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinDeliveryDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveProduct = new System.Windows.Forms.DataGridViewButtonColumn();
            this.grpConsignee = new System.Windows.Forms.GroupBox();
            this.lblMobto = new System.Windows.Forms.Label();
            this.txt_Mobto = new System.Windows.Forms.MaskedTextBox();
            this.txt_cons_mob = new System.Windows.Forms.TextBox();
            this.lblPhto = new System.Windows.Forms.Label();
            this.txt_Phto = new System.Windows.Forms.TextBox();
            this.lblToName = new System.Windows.Forms.Label();
            this.txt_ToName = new System.Windows.Forms.TextBox();
            this.lblAddTo = new System.Windows.Forms.Label();
            this.txt_AddTo = new System.Windows.Forms.TextBox();
            this.grpShipper = new System.Windows.Forms.GroupBox();
            this.chkSame = new System.Windows.Forms.CheckBox();
            this.chkboxpromolock = new System.Windows.Forms.CheckBox();
            this.lblFromMob = new System.Windows.Forms.Label();
            this.txt_FromMob = new System.Windows.Forms.MaskedTextBox();
            this.lblFromPhone = new System.Windows.Forms.Label();
            this.txt_FromPhone = new System.Windows.Forms.TextBox();
            this.lblFromName = new System.Windows.Forms.Label();
            this.txt_FromName = new System.Windows.Forms.TextBox();
            this.lblFromCnic = new System.Windows.Forms.Label();
            this.txt_FromCnic = new System.Windows.Forms.TextBox();
            this.lblFromNtn = new System.Windows.Forms.Label();
            this.txt_FromNtn = new System.Windows.Forms.TextBox();
            this.lblFromAdd = new System.Windows.Forms.Label();
            this.txt_FromAdd = new System.Windows.Forms.TextBox();
            this.grpMessage = new System.Windows.Forms.GroupBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.cmb_Msg = new System.Windows.Forms.ComboBox();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.grpAmounts = new System.Windows.Forms.GroupBox();
            this.lblGross = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.lblGst = new System.Windows.Forms.Label();
            this.lblProducts = new System.Windows.Forms.Label();
            this.txtProductsAmount = new System.Windows.Forms.TextBox();
            this.txtProductNetAmount = new System.Windows.Forms.TextBox();
            this.txtProductGst = new System.Windows.Forms.TextBox();
            this.lblService = new System.Windows.Forms.Label();
            this.txtLeopardsService = new System.Windows.Forms.TextBox();
            this.txtLeopardsGst = new System.Windows.Forms.TextBox();
            this.lblVas = new System.Windows.Forms.Label();
            this.txt_Extra = new System.Windows.Forms.TextBox();
            this.txtVasNet = new System.Windows.Forms.TextBox();
            this.txtVasGst = new System.Windows.Forms.TextBox();
            this.lblWithService = new System.Windows.Forms.Label();
            this.txtTotalProductAmountWithLeopardsService = new System.Windows.Forms.TextBox();
            this.lblMtdAmount = new System.Windows.Forms.Label();
            this.txt_Mtd_Amount = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txt_Amount = new System.Windows.Forms.TextBox();
            this.btnBook = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDownloadProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Products)).BeginInit();
            this.grpBooking.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpProducts.SuspendLayout();
            this.grpConsignee.SuspendLayout();
            this.grpShipper.SuspendLayout();
            this.grpMessage.SuspendLayout();
            this.grpAmounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBooking
            // 
            this.grpBooking.Controls.Add(this.lblCnno);
            this.grpBooking.Controls.Add(this.txt_cnno);
            this.grpBooking.Controls.Add(this.cmb_ship_type);
            this.grpBooking.Controls.Add(this.rdoDom);
            this.grpBooking.Controls.Add(this.rdoIntl);
            this.grpBooking.Controls.Add(this.cmb_City);
            this.grpBooking.Controls.Add(this.lblShipType);
            this.grpBooking.Controls.Add(this.lblCity);
            this.grpBooking.Controls.Add(this.lblLastCNCap);
            this.grpBooking.Controls.Add(this.lblLastCN);
            this.grpBooking.Controls.Add(this.lblDate);
            this.grpBooking.Controls.Add(this.dt_Billing);
            this.grpBooking.Controls.Add(this.lblReprint);
            this.grpBooking.Controls.Add(this.txt_Reprint);
            this.grpBooking.Controls.Add(this.cmd_Reprint);
            this.grpBooking.Location = new System.Drawing.Point(12, 12);
            this.grpBooking.Name = "grpBooking";
            this.grpBooking.Size = new System.Drawing.Size(560, 112);
            this.grpBooking.TabIndex = 0;
            this.grpBooking.TabStop = false;
            this.grpBooking.Text = "Booking";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmb_vas);
            this.groupBox7.Controls.Add(this.txtVasAmount);
            this.groupBox7.Controls.Add(this.btnAddVas);
            this.groupBox7.Controls.Add(this.progressBarGetApi);
            this.groupBox7.Controls.Add(this.dg_vas);
            this.groupBox7.Location = new System.Drawing.Point(12, 130);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(560, 172);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Value Added Services";
            // 
            // grpProducts
            // 
            this.grpProducts.Controls.Add(this.lblCategory);
            this.grpProducts.Controls.Add(this.cmb_Category);
            this.grpProducts.Controls.Add(this.picDownloadProducts);
            this.grpProducts.Controls.Add(this.lblDelivery);
            this.grpProducts.Controls.Add(this.txt_mtd_date);
            this.grpProducts.Controls.Add(this.lblProduct);
            this.grpProducts.Controls.Add(this.cmb_Products);
            this.grpProducts.Controls.Add(this.lblPrice);
            this.grpProducts.Controls.Add(this.txtProductPrice);
            this.grpProducts.Controls.Add(this.lblQty);
            this.grpProducts.Controls.Add(this.txtQty);
            this.grpProducts.Controls.Add(this.btnProdutAdd);
            this.grpProducts.Controls.Add(this.chkMtd);
            this.grpProducts.Controls.Add(this.cmb_mtd_time);
            this.grpProducts.Controls.Add(this.dg_Products);
            this.grpProducts.Location = new System.Drawing.Point(12, 308);
            this.grpProducts.Name = "grpProducts";
            this.grpProducts.Size = new System.Drawing.Size(560, 300);
            this.grpProducts.TabIndex = 2;
            this.grpProducts.TabStop = false;
            this.grpProducts.Text = "Products";
            // 
            // grpConsignee
            // 
            this.grpConsignee.Controls.Add(this.lblMobto);
            this.grpConsignee.Controls.Add(this.txt_Mobto);
            this.grpConsignee.Controls.Add(this.txt_cons_mob);
            this.grpConsignee.Controls.Add(this.lblPhto);
            this.grpConsignee.Controls.Add(this.txt_Phto);
            this.grpConsignee.Controls.Add(this.lblToName);
            this.grpConsignee.Controls.Add(this.txt_ToName);
            this.grpConsignee.Controls.Add(this.lblAddTo);
            this.grpConsignee.Controls.Add(this.txt_AddTo);
            this.grpConsignee.Location = new System.Drawing.Point(584, 12);
            this.grpConsignee.Name = "grpConsignee";
            this.grpConsignee.Size = new System.Drawing.Size(584, 130);
            this.grpConsignee.TabIndex = 3;
            this.grpConsignee.TabStop = false;
            this.grpConsignee.Text = "Consignee";
            // 
            // grpShipper
            // 
            this.grpShipper.Controls.Add(this.chkSame);
            this.grpShipper.Controls.Add(this.chkboxpromolock);
            this.grpShipper.Controls.Add(this.lblFromMob);
            this.grpShipper.Controls.Add(this.txt_FromMob);
            this.grpShipper.Controls.Add(this.lblFromPhone);
            this.grpShipper.Controls.Add(this.txt_FromPhone);
            this.grpShipper.Controls.Add(this.lblFromName);
            this.grpShipper.Controls.Add(this.txt_FromName);
            this.grpShipper.Controls.Add(this.lblFromCnic);
            this.grpShipper.Controls.Add(this.txt_FromCnic);
            this.grpShipper.Controls.Add(this.lblFromNtn);
            this.grpShipper.Controls.Add(this.txt_FromNtn);
            this.grpShipper.Controls.Add(this.lblFromAdd);
            this.grpShipper.Controls.Add(this.txt_FromAdd);
            this.grpShipper.Location = new System.Drawing.Point(584, 148);
            this.grpShipper.Name = "grpShipper";
            this.grpShipper.Size = new System.Drawing.Size(584, 162);
            this.grpShipper.TabIndex = 4;
            this.grpShipper.TabStop = false;
            this.grpShipper.Text = "Shipper";
            // 
            // grpMessage
            // 
            this.grpMessage.Controls.Add(this.lblMsg);
            this.grpMessage.Controls.Add(this.cmb_Msg);
            this.grpMessage.Controls.Add(this.txtMsg);
            this.grpMessage.Controls.Add(this.lblRemarks);
            this.grpMessage.Controls.Add(this.txtRemarks);
            this.grpMessage.Location = new System.Drawing.Point(584, 316);
            this.grpMessage.Name = "grpMessage";
            this.grpMessage.Size = new System.Drawing.Size(584, 112);
            this.grpMessage.TabIndex = 5;
            this.grpMessage.TabStop = false;
            this.grpMessage.Text = "Message";
            // 
            // grpAmounts
            // 
            this.grpAmounts.Controls.Add(this.lblGross);
            this.grpAmounts.Controls.Add(this.lblNet);
            this.grpAmounts.Controls.Add(this.lblGst);
            this.grpAmounts.Controls.Add(this.lblProducts);
            this.grpAmounts.Controls.Add(this.txtProductsAmount);
            this.grpAmounts.Controls.Add(this.txtProductNetAmount);
            this.grpAmounts.Controls.Add(this.txtProductGst);
            this.grpAmounts.Controls.Add(this.lblService);
            this.grpAmounts.Controls.Add(this.txtLeopardsService);
            this.grpAmounts.Controls.Add(this.txtLeopardsGst);
            this.grpAmounts.Controls.Add(this.lblVas);
            this.grpAmounts.Controls.Add(this.txt_Extra);
            this.grpAmounts.Controls.Add(this.txtVasNet);
            this.grpAmounts.Controls.Add(this.txtVasGst);
            this.grpAmounts.Controls.Add(this.lblWithService);
            this.grpAmounts.Controls.Add(this.txtTotalProductAmountWithLeopardsService);
            this.grpAmounts.Controls.Add(this.lblMtdAmount);
            this.grpAmounts.Controls.Add(this.txt_Mtd_Amount);
            this.grpAmounts.Controls.Add(this.lblTotal);
            this.grpAmounts.Controls.Add(this.txt_Amount);
            this.grpAmounts.Location = new System.Drawing.Point(584, 434);
            this.grpAmounts.Name = "grpAmounts";
            this.grpAmounts.Size = new System.Drawing.Size(584, 174);
            this.grpAmounts.TabIndex = 6;
            this.grpAmounts.TabStop = false;
            this.grpAmounts.Text = "Amounts";
            // 
            // lblCnno
            // 
            this.lblCnno.AutoSize = true;
            this.lblCnno.Location = new System.Drawing.Point(10, 25);
            this.lblCnno.Name = "lblCnno";
            this.lblCnno.TabIndex = 0;
            this.lblCnno.Text = "CN #";
            // 
            // txt_cnno
            // 
            this.txt_cnno.Location = new System.Drawing.Point(90, 22);
            this.txt_cnno.Name = "txt_cnno";
            this.txt_cnno.Size = new System.Drawing.Size(120, 20);
            this.txt_cnno.TabIndex = 1;
            this.txt_cnno.Validating += new System.ComponentModel.CancelEventHandler(this.txt_cnno_Validating);
            // 
            // cmb_ship_type
            // 
            this.cmb_ship_type.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmb_ship_type.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_ship_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_ship_type.FormattingEnabled = true;
            this.cmb_ship_type.Location = new System.Drawing.Point(90, 52);
            this.cmb_ship_type.Name = "cmb_ship_type";
            this.cmb_ship_type.Size = new System.Drawing.Size(200, 21);
            this.cmb_ship_type.TabIndex = 2;
            this.cmb_ship_type.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_ship_type_Validating);
            // 
            // rdoDom
            // 
            this.rdoDom.AutoSize = true;
            this.rdoDom.Checked = true;
            this.rdoDom.Location = new System.Drawing.Point(305, 53);
            this.rdoDom.Name = "rdoDom";
            this.rdoDom.TabIndex = 3;
            this.rdoDom.TabStop = true;
            this.rdoDom.Text = "Domestic";
            this.rdoDom.UseVisualStyleBackColor = true;
            this.rdoDom.CheckedChanged += new System.EventHandler(this.rdoButton_CheckChanged);
            this.rdoDom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoDom_KeyDown);
            // 
            // rdoIntl
            // 
            this.rdoIntl.AutoSize = true;
            this.rdoIntl.Location = new System.Drawing.Point(395, 53);
            this.rdoIntl.Name = "rdoIntl";
            this.rdoIntl.TabIndex = 4;
            this.rdoIntl.Text = "International";
            this.rdoIntl.UseVisualStyleBackColor = true;
            this.rdoIntl.CheckedChanged += new System.EventHandler(this.rdoButton_CheckChanged);
            this.rdoIntl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoIntl_KeyDown);
            // 
            // cmb_City
            // 
            this.cmb_City.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmb_City.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmb_City.FormattingEnabled = true;
            this.cmb_City.Location = new System.Drawing.Point(90, 82);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(200, 21);
            this.cmb_City.TabIndex = 5;
            this.cmb_City.SelectedIndexChanged += new System.EventHandler(this.cmb_City_SelectedIndexChanged);
            // 
            // lblShipType
            // 
            this.lblShipType.AutoSize = true;
            this.lblShipType.Location = new System.Drawing.Point(10, 55);
            this.lblShipType.Name = "lblShipType";
            this.lblShipType.TabIndex = 6;
            this.lblShipType.Text = "Service";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(10, 85);
            this.lblCity.Name = "lblCity";
            this.lblCity.TabIndex = 7;
            this.lblCity.Text = "Destination";
            // 
            // lblLastCNCap
            // 
            this.lblLastCNCap.AutoSize = true;
            this.lblLastCNCap.Location = new System.Drawing.Point(225, 25);
            this.lblLastCNCap.Name = "lblLastCNCap";
            this.lblLastCNCap.TabIndex = 8;
            this.lblLastCNCap.Text = "Last CN";
            // 
            // lblLastCN
            // 
            this.lblLastCN.AutoSize = true;
            this.lblLastCN.Location = new System.Drawing.Point(280, 25);
            this.lblLastCN.Name = "lblLastCN";
            this.lblLastCN.TabIndex = 9;
            this.lblLastCN.Text = "";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(385, 25);
            this.lblDate.Name = "lblDate";
            this.lblDate.TabIndex = 10;
            this.lblDate.Text = "Date";
            // 
            // dt_Billing
            // 
            this.dt_Billing.Location = new System.Drawing.Point(425, 22);
            this.dt_Billing.Name = "dt_Billing";
            this.dt_Billing.Size = new System.Drawing.Size(125, 20);
            this.dt_Billing.TabIndex = 11;
            this.dt_Billing.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblReprint
            // 
            this.lblReprint.AutoSize = true;
            this.lblReprint.Location = new System.Drawing.Point(300, 85);
            this.lblReprint.Name = "lblReprint";
            this.lblReprint.TabIndex = 12;
            this.lblReprint.Text = "Reprint";
            // 
            // txt_Reprint
            // 
            this.txt_Reprint.Location = new System.Drawing.Point(355, 82);
            this.txt_Reprint.Name = "txt_Reprint";
            this.txt_Reprint.Size = new System.Drawing.Size(110, 20);
            this.txt_Reprint.TabIndex = 13;
            // 
            // cmd_Reprint
            // 
            this.cmd_Reprint.Location = new System.Drawing.Point(470, 80);
            this.cmd_Reprint.Name = "cmd_Reprint";
            this.cmd_Reprint.Size = new System.Drawing.Size(80, 24);
            this.cmd_Reprint.TabIndex = 14;
            this.cmd_Reprint.Text = "Reprint";
            this.cmd_Reprint.UseVisualStyleBackColor = true;
            this.cmd_Reprint.Click += new System.EventHandler(this.cmd_Reprint_Click);
            // 
            // cmb_vas
            // 
            this.cmb_vas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vas.FormattingEnabled = true;
            this.cmb_vas.Location = new System.Drawing.Point(10, 22);
            this.cmb_vas.Name = "cmb_vas";
            this.cmb_vas.Size = new System.Drawing.Size(250, 21);
            this.cmb_vas.TabIndex = 0;
            this.cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
            // 
            // txtVasAmount
            // 
            this.txtVasAmount.Location = new System.Drawing.Point(270, 22);
            this.txtVasAmount.Name = "txtVasAmount";
            this.txtVasAmount.Size = new System.Drawing.Size(80, 20);
            this.txtVasAmount.TabIndex = 1;
            // 
            // btnAddVas
            // 
            this.btnAddVas.Location = new System.Drawing.Point(360, 20);
            this.btnAddVas.Name = "btnAddVas";
            this.btnAddVas.Size = new System.Drawing.Size(80, 24);
            this.btnAddVas.TabIndex = 2;
            this.btnAddVas.Text = "Add VAS";
            this.btnAddVas.UseVisualStyleBackColor = true;
            this.btnAddVas.Click += new System.EventHandler(this.btnAddVas_Click);
            // 
            // progressBarGetApi
            // 
            this.progressBarGetApi.Location = new System.Drawing.Point(450, 22);
            this.progressBarGetApi.Name = "progressBarGetApi";
            this.progressBarGetApi.Size = new System.Drawing.Size(100, 20);
            this.progressBarGetApi.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarGetApi.TabIndex = 3;
            this.progressBarGetApi.Visible = false;
            // 
            // dg_vas
            // 
            this.dg_vas.AllowUserToAddRows = false;
            this.dg_vas.AllowUserToDeleteRows = false;
            this.dg_vas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_vas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Title,
            this.vas_code,
            this.amount,
            this.btnRemoveVas});
            this.dg_vas.Location = new System.Drawing.Point(10, 50);
            this.dg_vas.Name = "dg_vas";
            this.dg_vas.RowHeadersVisible = false;
            this.dg_vas.Size = new System.Drawing.Size(540, 112);
            this.dg_vas.TabIndex = 4;
            this.dg_vas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_vas_CellContentClick);
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Width = 40;
            // 
            // Title
            // 
            this.Title.HeaderText = "Title";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Width = 220;
            // 
            // vas_code
            // 
            this.vas_code.HeaderText = "Code";
            this.vas_code.Name = "vas_code";
            this.vas_code.ReadOnly = true;
            this.vas_code.Width = 80;
            // 
            // amount
            // 
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Width = 80;
            // 
            // btnRemoveVas
            // 
            this.btnRemoveVas.HeaderText = "";
            this.btnRemoveVas.Name = "btnRemoveVas";
            this.btnRemoveVas.Text = "Remove";
            this.btnRemoveVas.UseColumnTextForButtonValue = true;
            this.btnRemoveVas.Width = 70;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(10, 25);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "Category";
            // 
            // cmb_Category
            // 
            this.cmb_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Category.FormattingEnabled = true;
            this.cmb_Category.Location = new System.Drawing.Point(80, 22);
            this.cmb_Category.Name = "cmb_Category";
            this.cmb_Category.Size = new System.Drawing.Size(200, 21);
            this.cmb_Category.TabIndex = 1;
            this.cmb_Category.SelectedIndexChanged += new System.EventHandler(this.cmb_Category_SelectedIndexChanged);
            this.cmb_Category.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_Category_Validating);
            // 
            // picDownloadProducts
            // 
            this.picDownloadProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picDownloadProducts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDownloadProducts.Location = new System.Drawing.Point(286, 22);
            this.picDownloadProducts.Name = "picDownloadProducts";
            this.picDownloadProducts.Size = new System.Drawing.Size(21, 21);
            this.picDownloadProducts.TabIndex = 2;
            this.picDownloadProducts.TabStop = false;
            this.picDownloadProducts.Click += new System.EventHandler(this.picDownloadProducts_Click);
            // 
            // lblDelivery
            // 
            this.lblDelivery.AutoSize = true;
            this.lblDelivery.Location = new System.Drawing.Point(318, 25);
            this.lblDelivery.Name = "lblDelivery";
            this.lblDelivery.TabIndex = 3;
            this.lblDelivery.Text = "Delivery";
            // 
            // txt_mtd_date
            // 
            this.txt_mtd_date.Location = new System.Drawing.Point(380, 22);
            this.txt_mtd_date.Name = "txt_mtd_date";
            this.txt_mtd_date.Size = new System.Drawing.Size(170, 20);
            this.txt_mtd_date.TabIndex = 4;
            this.txt_mtd_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txt_mtd_date.ValueChanged += new System.EventHandler(this.txt_mtd_date_ValueChanged);
            this.txt_mtd_date.Validating += new System.ComponentModel.CancelEventHandler(this.txt_mtd_date_Validating);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(10, 55);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 5;
            this.lblProduct.Text = "Product";
            // 
            // cmb_Products
            // 
            this.cmb_Products.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Products.FormattingEnabled = true;
            this.cmb_Products.Location = new System.Drawing.Point(80, 52);
            this.cmb_Products.Name = "cmb_Products";
            this.cmb_Products.Size = new System.Drawing.Size(230, 21);
            this.cmb_Products.TabIndex = 6;
            this.cmb_Products.SelectedIndexChanged += new System.EventHandler(this.cmb_Products_SelectedIndexChanged);
            this.cmb_Products.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_Products_Validating);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(316, 55);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.TabIndex = 7;
            this.lblPrice.Text = "Price";
            // 
            // txtProductPrice
            // 
            this.txtProductPrice.Location = new System.Drawing.Point(352, 52);
            this.txtProductPrice.Name = "txtProductPrice";
            this.txtProductPrice.Size = new System.Drawing.Size(66, 20);
            this.txtProductPrice.TabIndex = 8;
            this.txtProductPrice.ReadOnly = true;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(424, 55);
            this.lblQty.Name = "lblQty";
            this.lblQty.TabIndex = 9;
            this.lblQty.Text = "Qty";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(452, 52);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(36, 20);
            this.txtQty.TabIndex = 10;
            this.txtQty.Text = "1";
            // 
            // btnProdutAdd
            // 
            this.btnProdutAdd.Location = new System.Drawing.Point(494, 50);
            this.btnProdutAdd.Name = "btnProdutAdd";
            this.btnProdutAdd.Size = new System.Drawing.Size(56, 24);
            this.btnProdutAdd.TabIndex = 11;
            this.btnProdutAdd.Text = "Add";
            this.btnProdutAdd.UseVisualStyleBackColor = true;
            this.btnProdutAdd.Click += new System.EventHandler(this.btnProdutAdd_Click);
            // 
            // chkMtd
            // 
            this.chkMtd.AutoSize = true;
            this.chkMtd.Location = new System.Drawing.Point(12, 270);
            this.chkMtd.Name = "chkMtd";
            this.chkMtd.TabIndex = 12;
            this.chkMtd.Text = "Timed delivery";
            this.chkMtd.UseVisualStyleBackColor = true;
            this.chkMtd.Visible = false;
            this.chkMtd.CheckStateChanged += new System.EventHandler(this.chkMtd_CheckStateChanged);
            // 
            // cmb_mtd_time
            // 
            this.cmb_mtd_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_mtd_time.FormattingEnabled = true;
            this.cmb_mtd_time.Location = new System.Drawing.Point(130, 268);
            this.cmb_mtd_time.Name = "cmb_mtd_time";
            this.cmb_mtd_time.Size = new System.Drawing.Size(150, 21);
            this.cmb_mtd_time.TabIndex = 13;
            this.cmb_mtd_time.Visible = false;
            this.cmb_mtd_time.SelectedIndexChanged += new System.EventHandler(this.cmb_mtd_time_SelectedIndexChanged);
            // 
            // dg_Products
            // 
            this.dg_Products.AllowUserToAddRows = false;
            this.dg_Products.AllowUserToDeleteRows = false;
            this.dg_Products.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Products.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CategoryId,
            this.VariantId,
            this.ProductName,
            this.UnitPrice,
            this.Qty,
            this.Amount,
            this.DeliveryDate,
            this.CategoryName,
            this.SkuCode,
            this.MinDeliveryDays,
            this.btnRemoveProduct});
            this.dg_Products.Location = new System.Drawing.Point(10, 82);
            this.dg_Products.Name = "dg_Products";
            this.dg_Products.RowHeadersVisible = false;
            this.dg_Products.Size = new System.Drawing.Size(540, 178);
            this.dg_Products.TabIndex = 14;
            this.dg_Products.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Products_CellContentClick);
            // 
            // CategoryId
            // 
            this.CategoryId.HeaderText = "Category Id";
            this.CategoryId.Name = "CategoryId";
            this.CategoryId.ReadOnly = true;
            this.CategoryId.Width = 40;
            // 
            // VariantId
            // 
            this.VariantId.HeaderText = "Variant";
            this.VariantId.Name = "VariantId";
            this.VariantId.ReadOnly = true;
            this.VariantId.Width = 60;
            // 
            // ProductName
            // 
            this.ProductName.HeaderText = "Product";
            this.ProductName.Name = "ProductName";
            this.ProductName.ReadOnly = true;
            this.ProductName.Width = 160;
            // 
            // UnitPrice
            // 
            this.UnitPrice.HeaderText = "Price";
            this.UnitPrice.Name = "UnitPrice";
            this.UnitPrice.ReadOnly = true;
            this.UnitPrice.Width = 60;
            // 
            // Qty
            // 
            this.Qty.HeaderText = "Qty";
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.Width = 40;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 70;
            // 
            // DeliveryDate
            // 
            this.DeliveryDate.HeaderText = "Delivery";
            this.DeliveryDate.Name = "DeliveryDate";
            this.DeliveryDate.ReadOnly = true;
            this.DeliveryDate.Width = 80;
            // 
            // CategoryName
            // 
            this.CategoryName.HeaderText = "Category";
            this.CategoryName.Name = "CategoryName";
            this.CategoryName.ReadOnly = true;
            this.CategoryName.Width = 80;
            // 
            // SkuCode
            // 
            this.SkuCode.HeaderText = "SKU";
            this.SkuCode.Name = "SkuCode";
            this.SkuCode.ReadOnly = true;
            this.SkuCode.Width = 60;
            // 
            // MinDeliveryDays
            // 
            this.MinDeliveryDays.HeaderText = "Min days";
            this.MinDeliveryDays.Name = "MinDeliveryDays";
            this.MinDeliveryDays.ReadOnly = true;
            this.MinDeliveryDays.Width = 40;
            // 
            // btnRemoveProduct
            // 
            this.btnRemoveProduct.HeaderText = "";
            this.btnRemoveProduct.Name = "btnRemoveProduct";
            this.btnRemoveProduct.Text = "Remove";
            this.btnRemoveProduct.UseColumnTextForButtonValue = true;
            this.btnRemoveProduct.Width = 60;
            // 
            // lblMobto
            // 
            this.lblMobto.AutoSize = true;
            this.lblMobto.Location = new System.Drawing.Point(10, 25);
            this.lblMobto.Name = "lblMobto";
            this.lblMobto.TabIndex = 0;
            this.lblMobto.Text = "Mobile";
            // 
            // txt_Mobto
            // 
            this.txt_Mobto.Location = new System.Drawing.Point(90, 22);
            this.txt_Mobto.Name = "txt_Mobto";
            this.txt_Mobto.Size = new System.Drawing.Size(120, 20);
            this.txt_Mobto.TabIndex = 1;
            this.txt_Mobto.Mask = "00000000000";
            this.txt_Mobto.Text = "03";
            // 
            // txt_cons_mob
            // 
            this.txt_cons_mob.Location = new System.Drawing.Point(90, 22);
            this.txt_cons_mob.Name = "txt_cons_mob";
            this.txt_cons_mob.Size = new System.Drawing.Size(120, 20);
            this.txt_cons_mob.TabIndex = 2;
            this.txt_cons_mob.Visible = false;
            this.txt_cons_mob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_cons_mob_KeyPress);
            this.txt_cons_mob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_cons_mob_KeyDown);
            this.txt_cons_mob.Validated += new System.EventHandler(this.txt_cons_mob_Validated);
            this.txt_cons_mob.Validating += new System.ComponentModel.CancelEventHandler(this.txt_cons_mob_Validating);
            // 
            // lblPhto
            // 
            this.lblPhto.AutoSize = true;
            this.lblPhto.Location = new System.Drawing.Point(230, 25);
            this.lblPhto.Name = "lblPhto";
            this.lblPhto.TabIndex = 3;
            this.lblPhto.Text = "Phone";
            // 
            // txt_Phto
            // 
            this.txt_Phto.Location = new System.Drawing.Point(290, 22);
            this.txt_Phto.Name = "txt_Phto";
            this.txt_Phto.Size = new System.Drawing.Size(120, 20);
            this.txt_Phto.TabIndex = 4;
            // 
            // lblToName
            // 
            this.lblToName.AutoSize = true;
            this.lblToName.Location = new System.Drawing.Point(10, 55);
            this.lblToName.Name = "lblToName";
            this.lblToName.TabIndex = 5;
            this.lblToName.Text = "Name";
            // 
            // txt_ToName
            // 
            this.txt_ToName.Location = new System.Drawing.Point(90, 52);
            this.txt_ToName.Name = "txt_ToName";
            this.txt_ToName.Size = new System.Drawing.Size(480, 20);
            this.txt_ToName.TabIndex = 6;
            // 
            // lblAddTo
            // 
            this.lblAddTo.AutoSize = true;
            this.lblAddTo.Location = new System.Drawing.Point(10, 85);
            this.lblAddTo.Name = "lblAddTo";
            this.lblAddTo.TabIndex = 7;
            this.lblAddTo.Text = "Address";
            // 
            // txt_AddTo
            // 
            this.txt_AddTo.Location = new System.Drawing.Point(90, 82);
            this.txt_AddTo.Name = "txt_AddTo";
            this.txt_AddTo.Size = new System.Drawing.Size(480, 38);
            this.txt_AddTo.TabIndex = 8;
            this.txt_AddTo.Multiline = true;
            // 
            // chkSame
            // 
            this.chkSame.AutoSize = true;
            this.chkSame.Location = new System.Drawing.Point(90, 18);
            this.chkSame.Name = "chkSame";
            this.chkSame.TabIndex = 0;
            this.chkSame.Text = "Same shipper";
            this.chkSame.UseVisualStyleBackColor = true;
            // 
            // chkboxpromolock
            // 
            this.chkboxpromolock.AutoSize = true;
            this.chkboxpromolock.Location = new System.Drawing.Point(220, 18);
            this.chkboxpromolock.Name = "chkboxpromolock";
            this.chkboxpromolock.TabIndex = 1;
            this.chkboxpromolock.Text = "Lock";
            this.chkboxpromolock.UseVisualStyleBackColor = true;
            // 
            // lblFromMob
            // 
            this.lblFromMob.AutoSize = true;
            this.lblFromMob.Location = new System.Drawing.Point(10, 47);
            this.lblFromMob.Name = "lblFromMob";
            this.lblFromMob.TabIndex = 2;
            this.lblFromMob.Text = "Mobile";
            // 
            // txt_FromMob
            // 
            this.txt_FromMob.Location = new System.Drawing.Point(90, 44);
            this.txt_FromMob.Name = "txt_FromMob";
            this.txt_FromMob.Size = new System.Drawing.Size(120, 20);
            this.txt_FromMob.TabIndex = 3;
            this.txt_FromMob.Mask = "00000000000";
            this.txt_FromMob.Text = "03";
            // 
            // lblFromPhone
            // 
            this.lblFromPhone.AutoSize = true;
            this.lblFromPhone.Location = new System.Drawing.Point(230, 47);
            this.lblFromPhone.Name = "lblFromPhone";
            this.lblFromPhone.TabIndex = 4;
            this.lblFromPhone.Text = "Phone";
            // 
            // txt_FromPhone
            // 
            this.txt_FromPhone.Location = new System.Drawing.Point(290, 44);
            this.txt_FromPhone.Name = "txt_FromPhone";
            this.txt_FromPhone.Size = new System.Drawing.Size(120, 20);
            this.txt_FromPhone.TabIndex = 5;
            // 
            // lblFromName
            // 
            this.lblFromName.AutoSize = true;
            this.lblFromName.Location = new System.Drawing.Point(10, 75);
            this.lblFromName.Name = "lblFromName";
            this.lblFromName.TabIndex = 6;
            this.lblFromName.Text = "Name";
            // 
            // txt_FromName
            // 
            this.txt_FromName.Location = new System.Drawing.Point(90, 72);
            this.txt_FromName.Name = "txt_FromName";
            this.txt_FromName.Size = new System.Drawing.Size(480, 20);
            this.txt_FromName.TabIndex = 7;
            // 
            // lblFromCnic
            // 
            this.lblFromCnic.AutoSize = true;
            this.lblFromCnic.Location = new System.Drawing.Point(10, 103);
            this.lblFromCnic.Name = "lblFromCnic";
            this.lblFromCnic.TabIndex = 8;
            this.lblFromCnic.Text = "CNIC";
            // 
            // txt_FromCnic
            // 
            this.txt_FromCnic.Location = new System.Drawing.Point(90, 100);
            this.txt_FromCnic.Name = "txt_FromCnic";
            this.txt_FromCnic.Size = new System.Drawing.Size(150, 20);
            this.txt_FromCnic.TabIndex = 9;
            // 
            // lblFromNtn
            // 
            this.lblFromNtn.AutoSize = true;
            this.lblFromNtn.Location = new System.Drawing.Point(260, 103);
            this.lblFromNtn.Name = "lblFromNtn";
            this.lblFromNtn.TabIndex = 10;
            this.lblFromNtn.Text = "NTN";
            // 
            // txt_FromNtn
            // 
            this.txt_FromNtn.Location = new System.Drawing.Point(300, 100);
            this.txt_FromNtn.Name = "txt_FromNtn";
            this.txt_FromNtn.Size = new System.Drawing.Size(110, 20);
            this.txt_FromNtn.TabIndex = 11;
            // 
            // lblFromAdd
            // 
            this.lblFromAdd.AutoSize = true;
            this.lblFromAdd.Location = new System.Drawing.Point(10, 131);
            this.lblFromAdd.Name = "lblFromAdd";
            this.lblFromAdd.TabIndex = 12;
            this.lblFromAdd.Text = "Address";
            // 
            // txt_FromAdd
            // 
            this.txt_FromAdd.Location = new System.Drawing.Point(90, 128);
            this.txt_FromAdd.Name = "txt_FromAdd";
            this.txt_FromAdd.Size = new System.Drawing.Size(480, 20);
            this.txt_FromAdd.TabIndex = 13;
            this.txt_FromAdd.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromAdd_Validating);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(10, 25);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "Card";
            // 
            // cmb_Msg
            // 
            this.cmb_Msg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Msg.FormattingEnabled = true;
            this.cmb_Msg.Location = new System.Drawing.Point(90, 22);
            this.cmb_Msg.Name = "cmb_Msg";
            this.cmb_Msg.Size = new System.Drawing.Size(200, 21);
            this.cmb_Msg.TabIndex = 1;
            this.cmb_Msg.SelectedIndexChanged += new System.EventHandler(this.cmb_Msg_SelectedIndexChanged);
            // 
            // txtMsg
            // 
            this.txtMsg.Location = new System.Drawing.Point(90, 50);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(480, 20);
            this.txtMsg.TabIndex = 2;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(10, 81);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.TabIndex = 3;
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(90, 78);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(480, 20);
            this.txtRemarks.TabIndex = 4;
            // 
            // lblGross
            // 
            this.lblGross.AutoSize = true;
            this.lblGross.Location = new System.Drawing.Point(110, 18);
            this.lblGross.Name = "lblGross";
            this.lblGross.TabIndex = 0;
            this.lblGross.Text = "Gross";
            // 
            // lblNet
            // 
            this.lblNet.AutoSize = true;
            this.lblNet.Location = new System.Drawing.Point(250, 18);
            this.lblNet.Name = "lblNet";
            this.lblNet.TabIndex = 1;
            this.lblNet.Text = "Net";
            // 
            // lblGst
            // 
            this.lblGst.AutoSize = true;
            this.lblGst.Location = new System.Drawing.Point(390, 18);
            this.lblGst.Name = "lblGst";
            this.lblGst.TabIndex = 2;
            this.lblGst.Text = "GST";
            // 
            // lblProducts
            // 
            this.lblProducts.AutoSize = true;
            this.lblProducts.Location = new System.Drawing.Point(10, 41);
            this.lblProducts.Name = "lblProducts";
            this.lblProducts.TabIndex = 3;
            this.lblProducts.Text = "Products";
            // 
            // txtProductsAmount
            // 
            this.txtProductsAmount.Location = new System.Drawing.Point(110, 38);
            this.txtProductsAmount.Name = "txtProductsAmount";
            this.txtProductsAmount.Size = new System.Drawing.Size(100, 20);
            this.txtProductsAmount.TabIndex = 4;
            this.txtProductsAmount.ReadOnly = true;
            this.txtProductsAmount.TabStop = false;
            this.txtProductsAmount.Text = "0";
            this.txtProductsAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtProductNetAmount
            // 
            this.txtProductNetAmount.Location = new System.Drawing.Point(250, 38);
            this.txtProductNetAmount.Name = "txtProductNetAmount";
            this.txtProductNetAmount.Size = new System.Drawing.Size(100, 20);
            this.txtProductNetAmount.TabIndex = 5;
            this.txtProductNetAmount.ReadOnly = true;
            this.txtProductNetAmount.TabStop = false;
            this.txtProductNetAmount.Text = "0";
            this.txtProductNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtProductGst
            // 
            this.txtProductGst.Location = new System.Drawing.Point(390, 38);
            this.txtProductGst.Name = "txtProductGst";
            this.txtProductGst.Size = new System.Drawing.Size(100, 20);
            this.txtProductGst.TabIndex = 6;
            this.txtProductGst.ReadOnly = true;
            this.txtProductGst.TabStop = false;
            this.txtProductGst.Text = "0";
            this.txtProductGst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(10, 67);
            this.lblService.Name = "lblService";
            this.lblService.TabIndex = 7;
            this.lblService.Text = "Service";
            // 
            // txtLeopardsService
            // 
            this.txtLeopardsService.Location = new System.Drawing.Point(250, 64);
            this.txtLeopardsService.Name = "txtLeopardsService";
            this.txtLeopardsService.Size = new System.Drawing.Size(100, 20);
            this.txtLeopardsService.TabIndex = 8;
            this.txtLeopardsService.ReadOnly = true;
            this.txtLeopardsService.TabStop = false;
            this.txtLeopardsService.Text = "0";
            this.txtLeopardsService.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLeopardsGst
            // 
            this.txtLeopardsGst.Location = new System.Drawing.Point(390, 64);
            this.txtLeopardsGst.Name = "txtLeopardsGst";
            this.txtLeopardsGst.Size = new System.Drawing.Size(100, 20);
            this.txtLeopardsGst.TabIndex = 9;
            this.txtLeopardsGst.ReadOnly = true;
            this.txtLeopardsGst.TabStop = false;
            this.txtLeopardsGst.Text = "0";
            this.txtLeopardsGst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVas
            // 
            this.lblVas.AutoSize = true;
            this.lblVas.Location = new System.Drawing.Point(10, 93);
            this.lblVas.Name = "lblVas";
            this.lblVas.TabIndex = 10;
            this.lblVas.Text = "VAS";
            // 
            // txt_Extra
            // 
            this.txt_Extra.Location = new System.Drawing.Point(110, 90);
            this.txt_Extra.Name = "txt_Extra";
            this.txt_Extra.Size = new System.Drawing.Size(100, 20);
            this.txt_Extra.TabIndex = 11;
            this.txt_Extra.ReadOnly = true;
            this.txt_Extra.TabStop = false;
            this.txt_Extra.Text = "0";
            this.txt_Extra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtVasNet
            // 
            this.txtVasNet.Location = new System.Drawing.Point(250, 90);
            this.txtVasNet.Name = "txtVasNet";
            this.txtVasNet.Size = new System.Drawing.Size(100, 20);
            this.txtVasNet.TabIndex = 12;
            this.txtVasNet.ReadOnly = true;
            this.txtVasNet.TabStop = false;
            this.txtVasNet.Text = "0";
            this.txtVasNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtVasGst
            // 
            this.txtVasGst.Location = new System.Drawing.Point(390, 90);
            this.txtVasGst.Name = "txtVasGst";
            this.txtVasGst.Size = new System.Drawing.Size(100, 20);
            this.txtVasGst.TabIndex = 13;
            this.txtVasGst.ReadOnly = true;
            this.txtVasGst.TabStop = false;
            this.txtVasGst.Text = "0";
            this.txtVasGst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWithService
            // 
            this.lblWithService.AutoSize = true;
            this.lblWithService.Location = new System.Drawing.Point(10, 119);
            this.lblWithService.Name = "lblWithService";
            this.lblWithService.TabIndex = 14;
            this.lblWithService.Text = "Products + service";
            // 
            // txtTotalProductAmountWithLeopardsService
            // 
            this.txtTotalProductAmountWithLeopardsService.Location = new System.Drawing.Point(110, 116);
            this.txtTotalProductAmountWithLeopardsService.Name = "txtTotalProductAmountWithLeopardsService";
            this.txtTotalProductAmountWithLeopardsService.Size = new System.Drawing.Size(100, 20);
            this.txtTotalProductAmountWithLeopardsService.TabIndex = 15;
            this.txtTotalProductAmountWithLeopardsService.ReadOnly = true;
            this.txtTotalProductAmountWithLeopardsService.TabStop = false;
            this.txtTotalProductAmountWithLeopardsService.Text = "0";
            this.txtTotalProductAmountWithLeopardsService.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMtdAmount
            // 
            this.lblMtdAmount.AutoSize = true;
            this.lblMtdAmount.Location = new System.Drawing.Point(250, 119);
            this.lblMtdAmount.Name = "lblMtdAmount";
            this.lblMtdAmount.TabIndex = 16;
            this.lblMtdAmount.Text = "Timed";
            // 
            // txt_Mtd_Amount
            // 
            this.txt_Mtd_Amount.Location = new System.Drawing.Point(390, 116);
            this.txt_Mtd_Amount.Name = "txt_Mtd_Amount";
            this.txt_Mtd_Amount.Size = new System.Drawing.Size(100, 20);
            this.txt_Mtd_Amount.TabIndex = 17;
            this.txt_Mtd_Amount.ReadOnly = true;
            this.txt_Mtd_Amount.TabStop = false;
            this.txt_Mtd_Amount.Text = "0";
            this.txt_Mtd_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(10, 145);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 18;
            this.lblTotal.Text = "Total";
            // 
            // txt_Amount
            // 
            this.txt_Amount.Location = new System.Drawing.Point(110, 142);
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Size = new System.Drawing.Size(100, 20);
            this.txt_Amount.TabIndex = 19;
            this.txt_Amount.ReadOnly = true;
            this.txt_Amount.TabStop = false;
            this.txt_Amount.Text = "0";
            this.txt_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnBook
            // 
            this.btnBook.Location = new System.Drawing.Point(1040, 616);
            this.btnBook.Name = "btnBook";
            this.btnBook.Size = new System.Drawing.Size(128, 40);
            this.btnBook.TabIndex = 7;
            this.btnBook.Text = "Book";
            this.btnBook.UseVisualStyleBackColor = true;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // FrmNorroBexs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 668);
            this.Controls.Add(this.grpBooking);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.grpProducts);
            this.Controls.Add(this.grpConsignee);
            this.Controls.Add(this.grpShipper);
            this.Controls.Add(this.grpMessage);
            this.Controls.Add(this.grpAmounts);
            this.Controls.Add(this.btnBook);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmNorroBexs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NorroBex Booking";
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDownloadProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Products)).EndInit();
            this.grpBooking.ResumeLayout(false);
            this.grpBooking.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grpProducts.ResumeLayout(false);
            this.grpProducts.PerformLayout();
            this.grpConsignee.ResumeLayout(false);
            this.grpConsignee.PerformLayout();
            this.grpShipper.ResumeLayout(false);
            this.grpShipper.PerformLayout();
            this.grpMessage.ResumeLayout(false);
            this.grpMessage.PerformLayout();
            this.grpAmounts.ResumeLayout(false);
            this.grpAmounts.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBooking;
        private System.Windows.Forms.Label lblCnno;
        private System.Windows.Forms.TextBox txt_cnno;
        private System.Windows.Forms.ComboBox cmb_ship_type;
        private System.Windows.Forms.RadioButton rdoDom;
        private System.Windows.Forms.RadioButton rdoIntl;
        private System.Windows.Forms.ComboBox cmb_City;
        private System.Windows.Forms.Label lblShipType;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblLastCNCap;
        private System.Windows.Forms.Label lblLastCN;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dt_Billing;
        private System.Windows.Forms.Label lblReprint;
        private System.Windows.Forms.TextBox txt_Reprint;
        private System.Windows.Forms.Button cmd_Reprint;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox cmb_vas;
        private System.Windows.Forms.TextBox txtVasAmount;
        private System.Windows.Forms.Button btnAddVas;
        private System.Windows.Forms.ProgressBar progressBarGetApi;
        private System.Windows.Forms.DataGridView dg_vas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn vas_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewButtonColumn btnRemoveVas;
        private System.Windows.Forms.GroupBox grpProducts;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cmb_Category;
        private System.Windows.Forms.PictureBox picDownloadProducts;
        private System.Windows.Forms.Label lblDelivery;
        private System.Windows.Forms.DateTimePicker txt_mtd_date;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cmb_Products;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtProductPrice;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Button btnProdutAdd;
        private System.Windows.Forms.CheckBox chkMtd;
        private System.Windows.Forms.ComboBox cmb_mtd_time;
        private System.Windows.Forms.DataGridView dg_Products;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategoryId;
        private System.Windows.Forms.DataGridViewTextBoxColumn VariantId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeliveryDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategoryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SkuCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinDeliveryDays;
        private System.Windows.Forms.DataGridViewButtonColumn btnRemoveProduct;
        private System.Windows.Forms.GroupBox grpConsignee;
        private System.Windows.Forms.Label lblMobto;
        private System.Windows.Forms.MaskedTextBox txt_Mobto;
        private System.Windows.Forms.TextBox txt_cons_mob;
        private System.Windows.Forms.Label lblPhto;
        private System.Windows.Forms.TextBox txt_Phto;
        private System.Windows.Forms.Label lblToName;
        private System.Windows.Forms.TextBox txt_ToName;
        private System.Windows.Forms.Label lblAddTo;
        private System.Windows.Forms.TextBox txt_AddTo;
        private System.Windows.Forms.GroupBox grpShipper;
        private System.Windows.Forms.CheckBox chkSame;
        private System.Windows.Forms.CheckBox chkboxpromolock;
        private System.Windows.Forms.Label lblFromMob;
        private System.Windows.Forms.MaskedTextBox txt_FromMob;
        private System.Windows.Forms.Label lblFromPhone;
        private System.Windows.Forms.TextBox txt_FromPhone;
        private System.Windows.Forms.Label lblFromName;
        private System.Windows.Forms.TextBox txt_FromName;
        private System.Windows.Forms.Label lblFromCnic;
        private System.Windows.Forms.TextBox txt_FromCnic;
        private System.Windows.Forms.Label lblFromNtn;
        private System.Windows.Forms.TextBox txt_FromNtn;
        private System.Windows.Forms.Label lblFromAdd;
        private System.Windows.Forms.TextBox txt_FromAdd;
        private System.Windows.Forms.GroupBox grpMessage;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ComboBox cmb_Msg;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.GroupBox grpAmounts;
        private System.Windows.Forms.Label lblGross;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.Label lblGst;
        private System.Windows.Forms.Label lblProducts;
        private System.Windows.Forms.TextBox txtProductsAmount;
        private System.Windows.Forms.TextBox txtProductNetAmount;
        private System.Windows.Forms.TextBox txtProductGst;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.TextBox txtLeopardsService;
        private System.Windows.Forms.TextBox txtLeopardsGst;
        private System.Windows.Forms.Label lblVas;
        private System.Windows.Forms.TextBox txt_Extra;
        private System.Windows.Forms.TextBox txtVasNet;
        private System.Windows.Forms.TextBox txtVasGst;
        private System.Windows.Forms.Label lblWithService;
        private System.Windows.Forms.TextBox txtTotalProductAmountWithLeopardsService;
        private System.Windows.Forms.Label lblMtdAmount;
        private System.Windows.Forms.TextBox txt_Mtd_Amount;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txt_Amount;
        private System.Windows.Forms.Button btnBook;
    }
}
