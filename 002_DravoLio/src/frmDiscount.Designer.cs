namespace DravoLio
{
    partial class frmDiscount
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label28 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label10 = new System.Windows.Forms.Label();
            this.txt_Disc_Name = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.txt_Disc_CName = new System.Windows.Forms.TextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.dt_Disc_Billing = new System.Windows.Forms.DateTimePicker();
            this.Label27 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txt_Disc_Counter = new System.Windows.Forms.TextBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.cmbDiscount = new System.Windows.Forms.ComboBox();
            this.lblDiscountType = new System.Windows.Forms.Label();
            this.txt_Disc_Code = new System.Windows.Forms.TextBox();
            this.cmbNts = new System.Windows.Forms.ComboBox();
            this.txt_Cupon_Code = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.cmb_PayMode = new System.Windows.Forms.ComboBox();
            this.txt_Disc_Clnt_id = new System.Windows.Forms.MaskedTextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.cmb_Disc_ship_type = new System.Windows.Forms.ComboBox();
            this.lbl_ship_code = new System.Windows.Forms.Label();
            this.cmb_Disc_City = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cmb_outlet = new System.Windows.Forms.ComboBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.txt_Disc_cnno = new System.Windows.Forms.TextBox();
            this.btn_dn_cn = new System.Windows.Forms.Button();
            this.Label40 = new System.Windows.Forms.Label();
            this.lblLastCN = new System.Windows.Forms.TextBox();
            this.lbl_flyer = new System.Windows.Forms.Label();
            this.txt_FlyerNo = new System.Windows.Forms.TextBox();
            this.lblll = new System.Windows.Forms.Label();
            this.txt_Disc_NtsCode = new System.Windows.Forms.TextBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.txt_Disc_FromMob = new System.Windows.Forms.MaskedTextBox();
            this.chk_shp_contact = new System.Windows.Forms.CheckBox();
            this.Label34 = new System.Windows.Forms.Label();
            this.txt_Disc_FromPhone = new System.Windows.Forms.TextBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.txt_Disc_FromName = new System.Windows.Forms.TextBox();
            this.Label36 = new System.Windows.Forms.Label();
            this.txt_Disc_FromAdd = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txt_FromCnic = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txt_FromNtn = new System.Windows.Forms.TextBox();
            this.Label39 = new System.Windows.Forms.Label();
            this.txt_Disc_Item = new System.Windows.Forms.TextBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txt_Disc_Mobto = new System.Windows.Forms.MaskedTextBox();
            this.chk_cons_contact = new System.Windows.Forms.CheckBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.txt_Disc_Phto = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txt_Disc_ToName = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txt_Disc_AddTo = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_Disc_DelieveryInst = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_Disc_Comments = new System.Windows.Forms.TextBox();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txt_Disc_Pcs = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txt_Disc_Weight = new System.Windows.Forms.TextBox();
            this.cmb_Weight_Unit = new System.Windows.Forms.ComboBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.txt_Disc_VWeight = new System.Windows.Forms.TextBox();
            this.btnDiscPiecesView = new System.Windows.Forms.Button();
            this.Label12 = new System.Windows.Forms.Label();
            this.txt_Disc_ChargeWeight = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.txt_Disc_DValue = new System.Windows.Forms.TextBox();
            this.rdoNI = new System.Windows.Forms.RadioButton();
            this.rdoPI = new System.Windows.Forms.RadioButton();
            this.rdoCI = new System.Windows.Forms.RadioButton();
            this.Rdo_Insured = new System.Windows.Forms.RadioButton();
            this.chkInsured = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_InsuranceValue = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txt_InsuranceAmount = new System.Windows.Forms.TextBox();
            this.txt_ins_amnt = new System.Windows.Forms.TextBox();
            this.chkMtd = new System.Windows.Forms.CheckBox();
            this.txt_Mtd_Amount = new System.Windows.Forms.TextBox();
            this.lbl_pcs = new System.Windows.Forms.Label();
            this.total_pcs_txt = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txt_Rate = new System.Windows.Forms.TextBox();
            this.lbl_disc = new System.Windows.Forms.Label();
            this.txt_Disc_Rate = new System.Windows.Forms.TextBox();
            this.lbl_Disc_Rate_Percent = new System.Windows.Forms.Label();
            this.lbl_disc_rate = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_Disc_Type = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txt_Disc_Amount = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txt_disc_fuel_impact = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_Extra = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_SubTotal = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.txt_Amount = new System.Windows.Forms.TextBox();
            this.btn_Disc_Add = new System.Windows.Forms.Button();
            this.cmd_Disc_Save = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmb_vas = new System.Windows.Forms.ComboBox();
            this.txtVasAmount = new System.Windows.Forms.TextBox();
            this.btnAddVas = new System.Windows.Forms.Button();
            this.dg_vas = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_Disc_TotalWeight = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.txt_Total = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.txt_TotalDiscount = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txt_Reprint = new System.Windows.Forms.TextBox();
            this.cmd_Reprint = new System.Windows.Forms.Button();
            this.cmd_Reprint_Awb = new System.Windows.Forms.Button();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vas_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveVas = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label28
            // 
            this.label28.AutoSize = false;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label28.Location = new System.Drawing.Point(12, 8);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(400, 26);
            this.label28.TabIndex = 0;
            this.label28.Text = "Discount Booking";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(900, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 40);
            this.pictureBox1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Label10);
            this.panel1.Controls.Add(this.txt_Disc_Name);
            this.panel1.Controls.Add(this.Label16);
            this.panel1.Controls.Add(this.txt_Disc_CName);
            this.panel1.Controls.Add(this.Label25);
            this.panel1.Controls.Add(this.dt_Disc_Billing);
            this.panel1.Controls.Add(this.Label27);
            this.panel1.Controls.Add(this.TextBox1);
            this.panel1.Controls.Add(this.Label7);
            this.panel1.Controls.Add(this.txt_Disc_Counter);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(12, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(968, 36);
            this.panel1.TabIndex = 2;
            // 
            // Label10
            // 
            this.Label10.AutoSize = false;
            this.Label10.Location = new System.Drawing.Point(4, 9);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(40, 18);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "User";
            // 
            // txt_Disc_Name
            // 
            this.txt_Disc_Name.ReadOnly = true;
            this.txt_Disc_Name.TabStop = false;
            this.txt_Disc_Name.Location = new System.Drawing.Point(46, 6);
            this.txt_Disc_Name.Name = "txt_Disc_Name";
            this.txt_Disc_Name.Size = new System.Drawing.Size(200, 20);
            this.txt_Disc_Name.TabIndex = 1;
            // 
            // Label16
            // 
            this.Label16.AutoSize = false;
            this.Label16.Location = new System.Drawing.Point(254, 9);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(50, 18);
            this.Label16.TabIndex = 2;
            this.Label16.Text = "Express";
            // 
            // txt_Disc_CName
            // 
            this.txt_Disc_CName.ReadOnly = true;
            this.txt_Disc_CName.TabStop = false;
            this.txt_Disc_CName.Location = new System.Drawing.Point(306, 6);
            this.txt_Disc_CName.Name = "txt_Disc_CName";
            this.txt_Disc_CName.Size = new System.Drawing.Size(200, 20);
            this.txt_Disc_CName.TabIndex = 3;
            // 
            // Label25
            // 
            this.Label25.AutoSize = false;
            this.Label25.Location = new System.Drawing.Point(514, 9);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(40, 18);
            this.Label25.TabIndex = 4;
            this.Label25.Text = "Date";
            // 
            // dt_Disc_Billing
            // 
            this.dt_Disc_Billing.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_Disc_Billing.Location = new System.Drawing.Point(556, 6);
            this.dt_Disc_Billing.Name = "dt_Disc_Billing";
            this.dt_Disc_Billing.Size = new System.Drawing.Size(110, 20);
            this.dt_Disc_Billing.TabIndex = 5;
            this.dt_Disc_Billing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // Label27
            // 
            this.Label27.AutoSize = false;
            this.Label27.Location = new System.Drawing.Point(674, 9);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(60, 18);
            this.Label27.TabIndex = 6;
            this.Label27.Text = "Origin";
            // 
            // TextBox1
            // 
            this.TextBox1.ReadOnly = true;
            this.TextBox1.TabStop = false;
            this.TextBox1.Location = new System.Drawing.Point(736, 6);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(120, 20);
            this.TextBox1.TabIndex = 7;
            // 
            // Label7
            // 
            this.Label7.AutoSize = false;
            this.Label7.Location = new System.Drawing.Point(862, 9);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(40, 18);
            this.Label7.TabIndex = 8;
            this.Label7.Text = "Count";
            // 
            // txt_Disc_Counter
            // 
            this.txt_Disc_Counter.ReadOnly = true;
            this.txt_Disc_Counter.TabStop = false;
            this.txt_Disc_Counter.Location = new System.Drawing.Point(904, 6);
            this.txt_Disc_Counter.Name = "txt_Disc_Counter";
            this.txt_Disc_Counter.Size = new System.Drawing.Size(56, 20);
            this.txt_Disc_Counter.TabIndex = 9;
            this.txt_Disc_Counter.Text = "0";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.lblDiscount);
            this.GroupBox2.Controls.Add(this.cmbDiscount);
            this.GroupBox2.Controls.Add(this.lblDiscountType);
            this.GroupBox2.Controls.Add(this.txt_Disc_Code);
            this.GroupBox2.Controls.Add(this.cmbNts);
            this.GroupBox2.Controls.Add(this.txt_Cupon_Code);
            this.GroupBox2.Controls.Add(this.Label20);
            this.GroupBox2.Controls.Add(this.cmb_PayMode);
            this.GroupBox2.Controls.Add(this.txt_Disc_Clnt_id);
            this.GroupBox2.Controls.Add(this.Label17);
            this.GroupBox2.Controls.Add(this.cmb_Disc_ship_type);
            this.GroupBox2.Controls.Add(this.lbl_ship_code);
            this.GroupBox2.Controls.Add(this.cmb_Disc_City);
            this.GroupBox2.Controls.Add(this.label47);
            this.GroupBox2.Controls.Add(this.cmb_outlet);
            this.GroupBox2.Controls.Add(this.Label21);
            this.GroupBox2.Controls.Add(this.txt_Disc_cnno);
            this.GroupBox2.Controls.Add(this.btn_dn_cn);
            this.GroupBox2.Controls.Add(this.Label40);
            this.GroupBox2.Controls.Add(this.lblLastCN);
            this.GroupBox2.Controls.Add(this.lbl_flyer);
            this.GroupBox2.Controls.Add(this.txt_FlyerNo);
            this.GroupBox2.Controls.Add(this.lblll);
            this.GroupBox2.Controls.Add(this.txt_Disc_NtsCode);
            this.GroupBox2.Location = new System.Drawing.Point(12, 80);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(968, 110);
            this.GroupBox2.TabIndex = 3;
            this.GroupBox2.Text = "Booking";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = false;
            this.lblDiscount.Location = new System.Drawing.Point(8, 20);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(90, 18);
            this.lblDiscount.TabIndex = 0;
            this.lblDiscount.Text = "Discount";
            // 
            // cmbDiscount
            // 
            this.cmbDiscount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiscount.Location = new System.Drawing.Point(100, 17);
            this.cmbDiscount.Name = "cmbDiscount";
            this.cmbDiscount.Size = new System.Drawing.Size(220, 21);
            this.cmbDiscount.TabIndex = 1;
            this.cmbDiscount.Enter += new System.EventHandler(this.onEnter);
            this.cmbDiscount.Leave += new System.EventHandler(this.onLeave);
            this.cmbDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDiscount_KeyDown);
            this.cmbDiscount.SelectedIndexChanged += new System.EventHandler(this.cmbDiscount_SelectedIndexChanged);
            this.cmbDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.cmbDiscount_Validating);
            // 
            // lblDiscountType
            // 
            this.lblDiscountType.AutoSize = false;
            this.lblDiscountType.Location = new System.Drawing.Point(330, 20);
            this.lblDiscountType.Name = "lblDiscountType";
            this.lblDiscountType.Size = new System.Drawing.Size(70, 18);
            this.lblDiscountType.TabIndex = 2;
            this.lblDiscountType.Text = "Code";
            // 
            // txt_Disc_Code
            // 
            this.txt_Disc_Code.Enabled = false;
            this.txt_Disc_Code.Location = new System.Drawing.Point(402, 17);
            this.txt_Disc_Code.Name = "txt_Disc_Code";
            this.txt_Disc_Code.Size = new System.Drawing.Size(130, 20);
            this.txt_Disc_Code.TabIndex = 3;
            this.txt_Disc_Code.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_Code.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_Code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Code_KeyDown);
            this.txt_Disc_Code.TextChanged += new System.EventHandler(this.txt_Disc_Code_TextChanged);
            this.txt_Disc_Code.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Code_Validating);
            // 
            // cmbNts
            // 
            this.cmbNts.Visible = false;
            this.cmbNts.Location = new System.Drawing.Point(402, 17);
            this.cmbNts.Name = "cmbNts";
            this.cmbNts.Size = new System.Drawing.Size(130, 21);
            this.cmbNts.TabIndex = 4;
            this.cmbNts.Enter += new System.EventHandler(this.onEnter);
            this.cmbNts.Leave += new System.EventHandler(this.onLeave);
            this.cmbNts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNts_KeyDown);
            this.cmbNts.SelectedIndexChanged += new System.EventHandler(this.cmbNts_SelectedIndexChanged);
            this.cmbNts.Validating += new System.ComponentModel.CancelEventHandler(this.cmbNts_Validating);
            // 
            // txt_Cupon_Code
            // 
            this.txt_Cupon_Code.ReadOnly = true;
            this.txt_Cupon_Code.TabStop = false;
            this.txt_Cupon_Code.Location = new System.Drawing.Point(540, 17);
            this.txt_Cupon_Code.Name = "txt_Cupon_Code";
            this.txt_Cupon_Code.Size = new System.Drawing.Size(90, 20);
            this.txt_Cupon_Code.TabIndex = 5;
            this.txt_Cupon_Code.TextChanged += new System.EventHandler(this.txt_Cupon_Code_TextChanged);
            // 
            // Label20
            // 
            this.Label20.AutoSize = false;
            this.Label20.Location = new System.Drawing.Point(640, 20);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(80, 18);
            this.Label20.TabIndex = 6;
            this.Label20.Text = "Pay Mode";
            // 
            // cmb_PayMode
            // 
            this.cmb_PayMode.Items.AddRange(new object[] { "CASH", "CREDIT" });
            this.cmb_PayMode.Location = new System.Drawing.Point(722, 17);
            this.cmb_PayMode.Name = "cmb_PayMode";
            this.cmb_PayMode.Size = new System.Drawing.Size(100, 21);
            this.cmb_PayMode.TabIndex = 7;
            this.cmb_PayMode.Text = "CASH";
            this.cmb_PayMode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // txt_Disc_Clnt_id
            // 
            this.txt_Disc_Clnt_id.Mask = "000000";
            this.txt_Disc_Clnt_id.Location = new System.Drawing.Point(830, 17);
            this.txt_Disc_Clnt_id.Name = "txt_Disc_Clnt_id";
            this.txt_Disc_Clnt_id.Size = new System.Drawing.Size(120, 20);
            this.txt_Disc_Clnt_id.TabIndex = 8;
            this.txt_Disc_Clnt_id.Text = "999999";
            this.txt_Disc_Clnt_id.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // Label17
            // 
            this.Label17.AutoSize = false;
            this.Label17.Location = new System.Drawing.Point(8, 47);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(90, 18);
            this.Label17.TabIndex = 9;
            this.Label17.Text = "Shipment";
            // 
            // cmb_Disc_ship_type
            // 
            this.cmb_Disc_ship_type.Location = new System.Drawing.Point(100, 44);
            this.cmb_Disc_ship_type.Name = "cmb_Disc_ship_type";
            this.cmb_Disc_ship_type.Size = new System.Drawing.Size(220, 21);
            this.cmb_Disc_ship_type.TabIndex = 10;
            this.cmb_Disc_ship_type.Enter += new System.EventHandler(this.onEnter);
            this.cmb_Disc_ship_type.Leave += new System.EventHandler(this.onLeave);
            this.cmb_Disc_ship_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Disc_ship_type_KeyDown);
            this.cmb_Disc_ship_type.SelectedIndexChanged += new System.EventHandler(this.cmb_Disc_ship_type_SelectedIndexChanged);
            this.cmb_Disc_ship_type.Validated += new System.EventHandler(this.cmb_Disc_ship_type_Validated);
            this.cmb_Disc_ship_type.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_Disc_ship_type_Validating);
            // 
            // lbl_ship_code
            // 
            this.lbl_ship_code.AutoSize = false;
            this.lbl_ship_code.Location = new System.Drawing.Point(330, 47);
            this.lbl_ship_code.Name = "lbl_ship_code";
            this.lbl_ship_code.Size = new System.Drawing.Size(70, 18);
            this.lbl_ship_code.TabIndex = 11;
            this.lbl_ship_code.Text = "Destination";
            // 
            // cmb_Disc_City
            // 
            this.cmb_Disc_City.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmb_Disc_City.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_Disc_City.Location = new System.Drawing.Point(402, 44);
            this.cmb_Disc_City.Name = "cmb_Disc_City";
            this.cmb_Disc_City.Size = new System.Drawing.Size(228, 21);
            this.cmb_Disc_City.TabIndex = 12;
            this.cmb_Disc_City.Enter += new System.EventHandler(this.onEnter);
            this.cmb_Disc_City.Leave += new System.EventHandler(this.onLeave);
            this.cmb_Disc_City.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Disc_City_KeyDown);
            this.cmb_Disc_City.SelectedIndexChanged += new System.EventHandler(this.cmb_Disc_City_SelectedIndexChanged);
            this.cmb_Disc_City.Validated += new System.EventHandler(this.cmb_Disc_City_Validated);
            this.cmb_Disc_City.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_Disc_City_Validating);
            // 
            // label47
            // 
            this.label47.AutoSize = false;
            this.label47.Location = new System.Drawing.Point(640, 47);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(80, 18);
            this.label47.TabIndex = 13;
            this.label47.Text = "Outlet";
            // 
            // cmb_outlet
            // 
            this.cmb_outlet.Location = new System.Drawing.Point(722, 44);
            this.cmb_outlet.Name = "cmb_outlet";
            this.cmb_outlet.Size = new System.Drawing.Size(228, 21);
            this.cmb_outlet.TabIndex = 14;
            this.cmb_outlet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            // 
            // Label21
            // 
            this.Label21.AutoSize = false;
            this.Label21.Location = new System.Drawing.Point(8, 75);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(90, 18);
            this.Label21.TabIndex = 15;
            this.Label21.Text = "CN No";
            // 
            // txt_Disc_cnno
            // 
            this.txt_Disc_cnno.Location = new System.Drawing.Point(100, 72);
            this.txt_Disc_cnno.Name = "txt_Disc_cnno";
            this.txt_Disc_cnno.Size = new System.Drawing.Size(140, 20);
            this.txt_Disc_cnno.TabIndex = 16;
            this.txt_Disc_cnno.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_cnno.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_cnno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_cnno_KeyDown);
            this.txt_Disc_cnno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Disc_cnno_KeyPress);
            this.txt_Disc_cnno.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_cnno_Validating);
            // 
            // btn_dn_cn
            // 
            this.btn_dn_cn.Location = new System.Drawing.Point(244, 70);
            this.btn_dn_cn.Name = "btn_dn_cn";
            this.btn_dn_cn.Size = new System.Drawing.Size(76, 24);
            this.btn_dn_cn.TabIndex = 17;
            this.btn_dn_cn.Text = "Download";
            this.btn_dn_cn.Click += new System.EventHandler(this.btn_downCn_Click);
            // 
            // Label40
            // 
            this.Label40.AutoSize = false;
            this.Label40.Location = new System.Drawing.Point(330, 75);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(70, 18);
            this.Label40.TabIndex = 18;
            this.Label40.Text = "Last CN";
            // 
            // lblLastCN
            // 
            this.lblLastCN.ReadOnly = true;
            this.lblLastCN.TabStop = false;
            this.lblLastCN.Location = new System.Drawing.Point(402, 72);
            this.lblLastCN.Name = "lblLastCN";
            this.lblLastCN.Size = new System.Drawing.Size(130, 20);
            this.lblLastCN.TabIndex = 19;
            // 
            // lbl_flyer
            // 
            this.lbl_flyer.AutoSize = false;
            this.lbl_flyer.Location = new System.Drawing.Point(540, 75);
            this.lbl_flyer.Name = "lbl_flyer";
            this.lbl_flyer.Size = new System.Drawing.Size(90, 18);
            this.lbl_flyer.TabIndex = 20;
            this.lbl_flyer.Text = "Flyer / Serial";
            // 
            // txt_FlyerNo
            // 
            this.txt_FlyerNo.Enabled = false;
            this.txt_FlyerNo.Location = new System.Drawing.Point(632, 72);
            this.txt_FlyerNo.Name = "txt_FlyerNo";
            this.txt_FlyerNo.Size = new System.Drawing.Size(150, 20);
            this.txt_FlyerNo.TabIndex = 21;
            this.txt_FlyerNo.Enter += new System.EventHandler(this.onEnter);
            this.txt_FlyerNo.Leave += new System.EventHandler(this.onLeave);
            this.txt_FlyerNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FlyerNo_KeyDown);
            this.txt_FlyerNo.Enter += new System.EventHandler(this.txt_FlyerNo_Enter);
            this.txt_FlyerNo.Leave += new System.EventHandler(this.txt_FlyerNo_Leave);
            this.txt_FlyerNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_FlyerNo_KeyPress);
            this.txt_FlyerNo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FlyerNo_Validating);
            // 
            // lblll
            // 
            this.lblll.AutoSize = false;
            this.lblll.Location = new System.Drawing.Point(790, 75);
            this.lblll.Name = "lblll";
            this.lblll.Size = new System.Drawing.Size(60, 18);
            this.lblll.TabIndex = 22;
            this.lblll.Text = "NTS Code";
            // 
            // txt_Disc_NtsCode
            // 
            this.txt_Disc_NtsCode.Location = new System.Drawing.Point(852, 72);
            this.txt_Disc_NtsCode.Name = "txt_Disc_NtsCode";
            this.txt_Disc_NtsCode.Size = new System.Drawing.Size(98, 20);
            this.txt_Disc_NtsCode.TabIndex = 23;
            this.txt_Disc_NtsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.Label33);
            this.GroupBox4.Controls.Add(this.txt_Disc_FromMob);
            this.GroupBox4.Controls.Add(this.chk_shp_contact);
            this.GroupBox4.Controls.Add(this.Label34);
            this.GroupBox4.Controls.Add(this.txt_Disc_FromPhone);
            this.GroupBox4.Controls.Add(this.Label35);
            this.GroupBox4.Controls.Add(this.txt_Disc_FromName);
            this.GroupBox4.Controls.Add(this.Label36);
            this.GroupBox4.Controls.Add(this.txt_Disc_FromAdd);
            this.GroupBox4.Controls.Add(this.label46);
            this.GroupBox4.Controls.Add(this.txt_FromCnic);
            this.GroupBox4.Controls.Add(this.label45);
            this.GroupBox4.Controls.Add(this.txt_FromNtn);
            this.GroupBox4.Controls.Add(this.Label39);
            this.GroupBox4.Controls.Add(this.txt_Disc_Item);
            this.GroupBox4.Location = new System.Drawing.Point(12, 194);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(480, 180);
            this.GroupBox4.TabIndex = 4;
            this.GroupBox4.Text = "Shipper";
            // 
            // Label33
            // 
            this.Label33.AutoSize = false;
            this.Label33.Location = new System.Drawing.Point(8, 22);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(80, 18);
            this.Label33.TabIndex = 0;
            this.Label33.Text = "Mobile";
            // 
            // txt_Disc_FromMob
            // 
            this.txt_Disc_FromMob.Mask = "00000000000";
            this.txt_Disc_FromMob.Location = new System.Drawing.Point(90, 19);
            this.txt_Disc_FromMob.Name = "txt_Disc_FromMob";
            this.txt_Disc_FromMob.Size = new System.Drawing.Size(120, 20);
            this.txt_Disc_FromMob.TabIndex = 1;
            this.txt_Disc_FromMob.Text = "03";
            this.txt_Disc_FromMob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_FromMob_KeyDown);
            this.txt_Disc_FromMob.Validated += new System.EventHandler(this.txt_Disc_FromMob_Validated);
            this.txt_Disc_FromMob.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_FromMob_Validating);
            // 
            // chk_shp_contact
            // 
            this.chk_shp_contact.AutoSize = false;
            this.chk_shp_contact.Location = new System.Drawing.Point(216, 19);
            this.chk_shp_contact.Name = "chk_shp_contact";
            this.chk_shp_contact.Size = new System.Drawing.Size(90, 20);
            this.chk_shp_contact.TabIndex = 2;
            this.chk_shp_contact.Text = "No contact";
            this.chk_shp_contact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chk_shp_contact_KeyDown);
            this.chk_shp_contact.CheckedChanged += new System.EventHandler(this.chk_shp_contact_CheckedChanged);
            // 
            // Label34
            // 
            this.Label34.AutoSize = false;
            this.Label34.Location = new System.Drawing.Point(310, 22);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(50, 18);
            this.Label34.TabIndex = 3;
            this.Label34.Text = "Phone";
            // 
            // txt_Disc_FromPhone
            // 
            this.txt_Disc_FromPhone.Location = new System.Drawing.Point(362, 19);
            this.txt_Disc_FromPhone.Name = "txt_Disc_FromPhone";
            this.txt_Disc_FromPhone.Size = new System.Drawing.Size(108, 20);
            this.txt_Disc_FromPhone.TabIndex = 4;
            this.txt_Disc_FromPhone.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_FromPhone.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_FromPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_FromPhone_KeyDown);
            this.txt_Disc_FromPhone.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_FromPhone_Validating);
            // 
            // Label35
            // 
            this.Label35.AutoSize = false;
            this.Label35.Location = new System.Drawing.Point(8, 48);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(80, 18);
            this.Label35.TabIndex = 5;
            this.Label35.Text = "Name";
            // 
            // txt_Disc_FromName
            // 
            this.txt_Disc_FromName.Location = new System.Drawing.Point(90, 45);
            this.txt_Disc_FromName.Name = "txt_Disc_FromName";
            this.txt_Disc_FromName.Size = new System.Drawing.Size(380, 20);
            this.txt_Disc_FromName.TabIndex = 6;
            this.txt_Disc_FromName.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_FromName.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_FromName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_FromName_KeyDown);
            // 
            // Label36
            // 
            this.Label36.AutoSize = false;
            this.Label36.Location = new System.Drawing.Point(8, 74);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(80, 18);
            this.Label36.TabIndex = 7;
            this.Label36.Text = "Address";
            // 
            // txt_Disc_FromAdd
            // 
            this.txt_Disc_FromAdd.Multiline = true;
            this.txt_Disc_FromAdd.Location = new System.Drawing.Point(90, 71);
            this.txt_Disc_FromAdd.Name = "txt_Disc_FromAdd";
            this.txt_Disc_FromAdd.Size = new System.Drawing.Size(380, 46);
            this.txt_Disc_FromAdd.TabIndex = 8;
            this.txt_Disc_FromAdd.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_FromAdd.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_FromAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_FromAdd_KeyDown);
            this.txt_Disc_FromAdd.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_FromAdd_Validating);
            // 
            // label46
            // 
            this.label46.AutoSize = false;
            this.label46.Location = new System.Drawing.Point(8, 126);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(80, 18);
            this.label46.TabIndex = 9;
            this.label46.Text = "CNIC";
            // 
            // txt_FromCnic
            // 
            this.txt_FromCnic.MaxLength = 13;
            this.txt_FromCnic.Location = new System.Drawing.Point(90, 123);
            this.txt_FromCnic.Name = "txt_FromCnic";
            this.txt_FromCnic.Size = new System.Drawing.Size(150, 20);
            this.txt_FromCnic.TabIndex = 10;
            this.txt_FromCnic.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromCnic.Leave += new System.EventHandler(this.onLeave);
            this.txt_FromCnic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromCnic_KeyDown_1);
            this.txt_FromCnic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_FromCnic_KeyPress);
            // 
            // label45
            // 
            this.label45.AutoSize = false;
            this.label45.Location = new System.Drawing.Point(250, 126);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(40, 18);
            this.label45.TabIndex = 11;
            this.label45.Text = "NTN";
            // 
            // txt_FromNtn
            // 
            this.txt_FromNtn.Location = new System.Drawing.Point(292, 123);
            this.txt_FromNtn.Name = "txt_FromNtn";
            this.txt_FromNtn.Size = new System.Drawing.Size(178, 20);
            this.txt_FromNtn.TabIndex = 12;
            this.txt_FromNtn.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromNtn.Leave += new System.EventHandler(this.onLeave);
            this.txt_FromNtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromNtn_KeyDown);
            this.txt_FromNtn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_FromNtn_KeyPress);
            // 
            // Label39
            // 
            this.Label39.AutoSize = false;
            this.Label39.Location = new System.Drawing.Point(8, 152);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(80, 18);
            this.Label39.TabIndex = 13;
            this.Label39.Text = "Item";
            // 
            // txt_Disc_Item
            // 
            this.txt_Disc_Item.Location = new System.Drawing.Point(90, 149);
            this.txt_Disc_Item.Name = "txt_Disc_Item";
            this.txt_Disc_Item.Size = new System.Drawing.Size(380, 20);
            this.txt_Disc_Item.TabIndex = 14;
            this.txt_Disc_Item.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_Item.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_Item.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Item_KeyDown);
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.Label2);
            this.GroupBox3.Controls.Add(this.txt_Disc_Mobto);
            this.GroupBox3.Controls.Add(this.chk_cons_contact);
            this.GroupBox3.Controls.Add(this.Label32);
            this.GroupBox3.Controls.Add(this.txt_Disc_Phto);
            this.GroupBox3.Controls.Add(this.Label4);
            this.GroupBox3.Controls.Add(this.txt_Disc_ToName);
            this.GroupBox3.Controls.Add(this.Label3);
            this.GroupBox3.Controls.Add(this.txt_Disc_AddTo);
            this.GroupBox3.Controls.Add(this.label19);
            this.GroupBox3.Controls.Add(this.txt_Disc_DelieveryInst);
            this.GroupBox3.Controls.Add(this.label15);
            this.GroupBox3.Controls.Add(this.txt_Disc_Comments);
            this.GroupBox3.Location = new System.Drawing.Point(500, 194);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(480, 180);
            this.GroupBox3.TabIndex = 5;
            this.GroupBox3.Text = "Consignee";
            // 
            // Label2
            // 
            this.Label2.AutoSize = false;
            this.Label2.Location = new System.Drawing.Point(8, 22);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(80, 18);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Mobile";
            // 
            // txt_Disc_Mobto
            // 
            this.txt_Disc_Mobto.Mask = "00000000000";
            this.txt_Disc_Mobto.Location = new System.Drawing.Point(90, 19);
            this.txt_Disc_Mobto.Name = "txt_Disc_Mobto";
            this.txt_Disc_Mobto.Size = new System.Drawing.Size(120, 20);
            this.txt_Disc_Mobto.TabIndex = 1;
            this.txt_Disc_Mobto.Text = "03";
            this.txt_Disc_Mobto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Mobto_KeyDown);
            this.txt_Disc_Mobto.Validated += new System.EventHandler(this.txt_Disc_Mobto_Validated);
            this.txt_Disc_Mobto.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Mobto_Validating);
            // 
            // chk_cons_contact
            // 
            this.chk_cons_contact.AutoSize = false;
            this.chk_cons_contact.Location = new System.Drawing.Point(216, 19);
            this.chk_cons_contact.Name = "chk_cons_contact";
            this.chk_cons_contact.Size = new System.Drawing.Size(90, 20);
            this.chk_cons_contact.TabIndex = 2;
            this.chk_cons_contact.Text = "No contact";
            this.chk_cons_contact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chk_cons_contact_KeyDown);
            this.chk_cons_contact.CheckedChanged += new System.EventHandler(this.chk_cons_contact_CheckedChanged);
            // 
            // Label32
            // 
            this.Label32.AutoSize = false;
            this.Label32.Location = new System.Drawing.Point(310, 22);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(50, 18);
            this.Label32.TabIndex = 3;
            this.Label32.Text = "Phone";
            // 
            // txt_Disc_Phto
            // 
            this.txt_Disc_Phto.Location = new System.Drawing.Point(362, 19);
            this.txt_Disc_Phto.Name = "txt_Disc_Phto";
            this.txt_Disc_Phto.Size = new System.Drawing.Size(108, 20);
            this.txt_Disc_Phto.TabIndex = 4;
            this.txt_Disc_Phto.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_Phto.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_Phto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Phto_KeyDown);
            this.txt_Disc_Phto.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Phto_Validating);
            // 
            // Label4
            // 
            this.Label4.AutoSize = false;
            this.Label4.Location = new System.Drawing.Point(8, 48);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(80, 18);
            this.Label4.TabIndex = 5;
            this.Label4.Text = "Name";
            // 
            // txt_Disc_ToName
            // 
            this.txt_Disc_ToName.Location = new System.Drawing.Point(90, 45);
            this.txt_Disc_ToName.Name = "txt_Disc_ToName";
            this.txt_Disc_ToName.Size = new System.Drawing.Size(380, 20);
            this.txt_Disc_ToName.TabIndex = 6;
            this.txt_Disc_ToName.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_ToName.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_ToName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_ToName_KeyDown);
            // 
            // Label3
            // 
            this.Label3.AutoSize = false;
            this.Label3.Location = new System.Drawing.Point(8, 74);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(80, 18);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "Address";
            // 
            // txt_Disc_AddTo
            // 
            this.txt_Disc_AddTo.Multiline = true;
            this.txt_Disc_AddTo.Location = new System.Drawing.Point(90, 71);
            this.txt_Disc_AddTo.Name = "txt_Disc_AddTo";
            this.txt_Disc_AddTo.Size = new System.Drawing.Size(380, 46);
            this.txt_Disc_AddTo.TabIndex = 8;
            this.txt_Disc_AddTo.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_AddTo.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_AddTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_AddTo_KeyDown);
            this.txt_Disc_AddTo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_AddTo_Validating);
            // 
            // label19
            // 
            this.label19.AutoSize = false;
            this.label19.Location = new System.Drawing.Point(8, 126);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 18);
            this.label19.TabIndex = 9;
            this.label19.Text = "Delivery Inst.";
            // 
            // txt_Disc_DelieveryInst
            // 
            this.txt_Disc_DelieveryInst.Location = new System.Drawing.Point(90, 123);
            this.txt_Disc_DelieveryInst.Name = "txt_Disc_DelieveryInst";
            this.txt_Disc_DelieveryInst.Size = new System.Drawing.Size(380, 20);
            this.txt_Disc_DelieveryInst.TabIndex = 10;
            this.txt_Disc_DelieveryInst.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_DelieveryInst.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_DelieveryInst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = false;
            this.label15.Location = new System.Drawing.Point(8, 152);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 18);
            this.label15.TabIndex = 11;
            this.label15.Text = "Comments";
            // 
            // txt_Disc_Comments
            // 
            this.txt_Disc_Comments.Location = new System.Drawing.Point(90, 149);
            this.txt_Disc_Comments.Name = "txt_Disc_Comments";
            this.txt_Disc_Comments.Size = new System.Drawing.Size(380, 20);
            this.txt_Disc_Comments.TabIndex = 12;
            this.txt_Disc_Comments.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_Comments.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_Comments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.Label8);
            this.GroupBox5.Controls.Add(this.txt_Disc_Pcs);
            this.GroupBox5.Controls.Add(this.Label11);
            this.GroupBox5.Controls.Add(this.txt_Disc_Weight);
            this.GroupBox5.Controls.Add(this.cmb_Weight_Unit);
            this.GroupBox5.Controls.Add(this.Label22);
            this.GroupBox5.Controls.Add(this.txt_Disc_VWeight);
            this.GroupBox5.Controls.Add(this.btnDiscPiecesView);
            this.GroupBox5.Controls.Add(this.Label12);
            this.GroupBox5.Controls.Add(this.txt_Disc_ChargeWeight);
            this.GroupBox5.Controls.Add(this.Label23);
            this.GroupBox5.Controls.Add(this.txt_Disc_DValue);
            this.GroupBox5.Controls.Add(this.rdoNI);
            this.GroupBox5.Controls.Add(this.rdoPI);
            this.GroupBox5.Controls.Add(this.rdoCI);
            this.GroupBox5.Controls.Add(this.Rdo_Insured);
            this.GroupBox5.Controls.Add(this.chkInsured);
            this.GroupBox5.Controls.Add(this.label29);
            this.GroupBox5.Controls.Add(this.txt_InsuranceValue);
            this.GroupBox5.Controls.Add(this.label31);
            this.GroupBox5.Controls.Add(this.txt_InsuranceAmount);
            this.GroupBox5.Controls.Add(this.txt_ins_amnt);
            this.GroupBox5.Controls.Add(this.chkMtd);
            this.GroupBox5.Controls.Add(this.txt_Mtd_Amount);
            this.GroupBox5.Controls.Add(this.lbl_pcs);
            this.GroupBox5.Controls.Add(this.total_pcs_txt);
            this.GroupBox5.Controls.Add(this.Label5);
            this.GroupBox5.Controls.Add(this.txt_Rate);
            this.GroupBox5.Controls.Add(this.lbl_disc);
            this.GroupBox5.Controls.Add(this.txt_Disc_Rate);
            this.GroupBox5.Controls.Add(this.lbl_Disc_Rate_Percent);
            this.GroupBox5.Controls.Add(this.lbl_disc_rate);
            this.GroupBox5.Controls.Add(this.label9);
            this.GroupBox5.Controls.Add(this.txt_Disc_Type);
            this.GroupBox5.Controls.Add(this.Label6);
            this.GroupBox5.Controls.Add(this.txt_Disc_Amount);
            this.GroupBox5.Controls.Add(this.label43);
            this.GroupBox5.Controls.Add(this.txt_disc_fuel_impact);
            this.GroupBox5.Controls.Add(this.label24);
            this.GroupBox5.Controls.Add(this.txt_Extra);
            this.GroupBox5.Controls.Add(this.label30);
            this.GroupBox5.Controls.Add(this.txt_SubTotal);
            this.GroupBox5.Controls.Add(this.Label14);
            this.GroupBox5.Controls.Add(this.txt_Amount);
            this.GroupBox5.Controls.Add(this.btn_Disc_Add);
            this.GroupBox5.Controls.Add(this.cmd_Disc_Save);
            this.GroupBox5.Location = new System.Drawing.Point(12, 378);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(640, 200);
            this.GroupBox5.TabIndex = 6;
            this.GroupBox5.Text = "Weight and Charges";
            // 
            // Label8
            // 
            this.Label8.AutoSize = false;
            this.Label8.Location = new System.Drawing.Point(8, 22);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(60, 18);
            this.Label8.TabIndex = 0;
            this.Label8.Text = "Pieces";
            // 
            // txt_Disc_Pcs
            // 
            this.txt_Disc_Pcs.Location = new System.Drawing.Point(70, 19);
            this.txt_Disc_Pcs.Name = "txt_Disc_Pcs";
            this.txt_Disc_Pcs.Size = new System.Drawing.Size(50, 20);
            this.txt_Disc_Pcs.TabIndex = 1;
            this.txt_Disc_Pcs.Text = "1";
            this.txt_Disc_Pcs.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_Pcs.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_Pcs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Pcs_KeyDown);
            this.txt_Disc_Pcs.TextChanged += new System.EventHandler(this.txt_Disc_Pcs_TextChanged);
            this.txt_Disc_Pcs.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Pcs_Validating);
            // 
            // Label11
            // 
            this.Label11.AutoSize = false;
            this.Label11.Location = new System.Drawing.Point(128, 22);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(50, 18);
            this.Label11.TabIndex = 2;
            this.Label11.Text = "Weight";
            // 
            // txt_Disc_Weight
            // 
            this.txt_Disc_Weight.Location = new System.Drawing.Point(180, 19);
            this.txt_Disc_Weight.Name = "txt_Disc_Weight";
            this.txt_Disc_Weight.Size = new System.Drawing.Size(60, 20);
            this.txt_Disc_Weight.TabIndex = 3;
            this.txt_Disc_Weight.Text = "0.25";
            this.txt_Disc_Weight.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_Weight.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_Weight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Weight_KeyDown);
            this.txt_Disc_Weight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Disc_Weight_KeyPress);
            this.txt_Disc_Weight.TextChanged += new System.EventHandler(this.txt_Disc_Weight_TextChanged_1);
            this.txt_Disc_Weight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Weight_Validating);
            // 
            // cmb_Weight_Unit
            // 
            this.cmb_Weight_Unit.Items.AddRange(new object[] { "KG", "GM" });
            this.cmb_Weight_Unit.Location = new System.Drawing.Point(244, 19);
            this.cmb_Weight_Unit.Name = "cmb_Weight_Unit";
            this.cmb_Weight_Unit.Size = new System.Drawing.Size(50, 21);
            this.cmb_Weight_Unit.TabIndex = 4;
            this.cmb_Weight_Unit.Text = "KG";
            this.cmb_Weight_Unit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // Label22
            // 
            this.Label22.AutoSize = false;
            this.Label22.Location = new System.Drawing.Point(300, 22);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(60, 18);
            this.Label22.TabIndex = 5;
            this.Label22.Text = "Vol. Wt";
            // 
            // txt_Disc_VWeight
            // 
            this.txt_Disc_VWeight.Location = new System.Drawing.Point(362, 19);
            this.txt_Disc_VWeight.Name = "txt_Disc_VWeight";
            this.txt_Disc_VWeight.Size = new System.Drawing.Size(60, 20);
            this.txt_Disc_VWeight.TabIndex = 6;
            this.txt_Disc_VWeight.Text = "0";
            this.txt_Disc_VWeight.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_VWeight.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_VWeight.TextChanged += new System.EventHandler(this.txt_Disc_VWeight_TextChanged);
            this.txt_Disc_VWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_VWeight_Validating);
            // 
            // btnDiscPiecesView
            // 
            this.btnDiscPiecesView.Location = new System.Drawing.Point(426, 17);
            this.btnDiscPiecesView.Name = "btnDiscPiecesView";
            this.btnDiscPiecesView.Size = new System.Drawing.Size(70, 24);
            this.btnDiscPiecesView.TabIndex = 7;
            this.btnDiscPiecesView.Text = "Pieces";
            this.btnDiscPiecesView.Click += new System.EventHandler(this.btnDiscPiecesView_Click);
            // 
            // Label12
            // 
            this.Label12.AutoSize = false;
            this.Label12.Location = new System.Drawing.Point(502, 22);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(60, 18);
            this.Label12.TabIndex = 8;
            this.Label12.Text = "Ch. Wt";
            // 
            // txt_Disc_ChargeWeight
            // 
            this.txt_Disc_ChargeWeight.ReadOnly = true;
            this.txt_Disc_ChargeWeight.Location = new System.Drawing.Point(564, 19);
            this.txt_Disc_ChargeWeight.Name = "txt_Disc_ChargeWeight";
            this.txt_Disc_ChargeWeight.Size = new System.Drawing.Size(66, 20);
            this.txt_Disc_ChargeWeight.TabIndex = 9;
            this.txt_Disc_ChargeWeight.Text = "250";
            this.txt_Disc_ChargeWeight.TextChanged += new System.EventHandler(this.txt_Disc_ChargeWeight_TextChanged);
            this.txt_Disc_ChargeWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_ChargeWeight_Validating);
            // 
            // Label23
            // 
            this.Label23.AutoSize = false;
            this.Label23.Location = new System.Drawing.Point(8, 50);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(60, 18);
            this.Label23.TabIndex = 10;
            this.Label23.Text = "Decl. Value";
            // 
            // txt_Disc_DValue
            // 
            this.txt_Disc_DValue.Location = new System.Drawing.Point(70, 47);
            this.txt_Disc_DValue.Name = "txt_Disc_DValue";
            this.txt_Disc_DValue.Size = new System.Drawing.Size(90, 20);
            this.txt_Disc_DValue.TabIndex = 11;
            this.txt_Disc_DValue.Text = "1";
            this.txt_Disc_DValue.Enter += new System.EventHandler(this.onEnter);
            this.txt_Disc_DValue.Leave += new System.EventHandler(this.onLeave);
            this.txt_Disc_DValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_DValue_KeyDown);
            this.txt_Disc_DValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Disc_DValue_KeyPress);
            this.txt_Disc_DValue.Leave += new System.EventHandler(this.txt_Disc_DValue_Leave);
            this.txt_Disc_DValue.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_DValue_Validating);
            // 
            // rdoNI
            // 
            this.rdoNI.AutoSize = false;
            this.rdoNI.Checked = true;
            this.rdoNI.Location = new System.Drawing.Point(170, 47);
            this.rdoNI.Name = "rdoNI";
            this.rdoNI.Size = new System.Drawing.Size(50, 20);
            this.rdoNI.TabIndex = 12;
            this.rdoNI.Text = "NI";
            this.rdoNI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoNI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoNI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // rdoPI
            // 
            this.rdoPI.AutoSize = false;
            this.rdoPI.Location = new System.Drawing.Point(222, 47);
            this.rdoPI.Name = "rdoPI";
            this.rdoPI.Size = new System.Drawing.Size(50, 20);
            this.rdoPI.TabIndex = 13;
            this.rdoPI.Text = "PI";
            this.rdoPI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoPI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoPI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // rdoCI
            // 
            this.rdoCI.AutoSize = false;
            this.rdoCI.Location = new System.Drawing.Point(274, 47);
            this.rdoCI.Name = "rdoCI";
            this.rdoCI.Size = new System.Drawing.Size(50, 20);
            this.rdoCI.TabIndex = 14;
            this.rdoCI.Text = "CI";
            this.rdoCI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoCI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoCI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // Rdo_Insured
            // 
            this.Rdo_Insured.AutoSize = false;
            this.Rdo_Insured.Visible = false;
            this.Rdo_Insured.Location = new System.Drawing.Point(326, 47);
            this.Rdo_Insured.Name = "Rdo_Insured";
            this.Rdo_Insured.Size = new System.Drawing.Size(80, 20);
            this.Rdo_Insured.TabIndex = 15;
            this.Rdo_Insured.Text = "Insured";
            this.Rdo_Insured.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Rdo_Insured_KeyDown);
            this.Rdo_Insured.CheckedChanged += new System.EventHandler(this.Rdo_Insured_CheckedChanged);
            // 
            // chkInsured
            // 
            this.chkInsured.AutoSize = false;
            this.chkInsured.Visible = false;
            this.chkInsured.Location = new System.Drawing.Point(410, 47);
            this.chkInsured.Name = "chkInsured";
            this.chkInsured.Size = new System.Drawing.Size(80, 20);
            this.chkInsured.TabIndex = 16;
            this.chkInsured.Text = "Insured";
            this.chkInsured.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkInsured_KeyDown);
            this.chkInsured.CheckStateChanged += new System.EventHandler(this.chkInsured_CheckStateChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = false;
            this.label29.Location = new System.Drawing.Point(494, 50);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 18);
            this.label29.TabIndex = 17;
            this.label29.Text = "Ins. %";
            // 
            // txt_InsuranceValue
            // 
            this.txt_InsuranceValue.ReadOnly = true;
            this.txt_InsuranceValue.Location = new System.Drawing.Point(564, 47);
            this.txt_InsuranceValue.Name = "txt_InsuranceValue";
            this.txt_InsuranceValue.Size = new System.Drawing.Size(66, 20);
            this.txt_InsuranceValue.TabIndex = 18;
            this.txt_InsuranceValue.Text = "0";
            this.txt_InsuranceValue.TextChanged += new System.EventHandler(this.txt_InsuranceValue_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = false;
            this.label31.Location = new System.Drawing.Point(8, 78);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 18);
            this.label31.TabIndex = 19;
            this.label31.Text = "Ins. Amt";
            // 
            // txt_InsuranceAmount
            // 
            this.txt_InsuranceAmount.ReadOnly = true;
            this.txt_InsuranceAmount.Location = new System.Drawing.Point(70, 75);
            this.txt_InsuranceAmount.Name = "txt_InsuranceAmount";
            this.txt_InsuranceAmount.Size = new System.Drawing.Size(90, 20);
            this.txt_InsuranceAmount.TabIndex = 20;
            this.txt_InsuranceAmount.Text = "0";
            // 
            // txt_ins_amnt
            // 
            this.txt_ins_amnt.Location = new System.Drawing.Point(170, 75);
            this.txt_ins_amnt.Name = "txt_ins_amnt";
            this.txt_ins_amnt.Size = new System.Drawing.Size(60, 20);
            this.txt_ins_amnt.TabIndex = 21;
            this.txt_ins_amnt.Text = "0";
            this.txt_ins_amnt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            // 
            // chkMtd
            // 
            this.chkMtd.AutoSize = false;
            this.chkMtd.Location = new System.Drawing.Point(240, 75);
            this.chkMtd.Name = "chkMtd";
            this.chkMtd.Size = new System.Drawing.Size(60, 20);
            this.chkMtd.TabIndex = 22;
            this.chkMtd.Text = "MTD";
            this.chkMtd.CheckStateChanged += new System.EventHandler(this.chkMtd_CheckStateChanged);
            this.chkMtd.CheckedChanged += new System.EventHandler(this.chkMtd_CheckedChanged);
            this.chkMtd.Validating += new System.ComponentModel.CancelEventHandler(this.chkMtd_Validating);
            // 
            // txt_Mtd_Amount
            // 
            this.txt_Mtd_Amount.ReadOnly = true;
            this.txt_Mtd_Amount.Location = new System.Drawing.Point(302, 75);
            this.txt_Mtd_Amount.Name = "txt_Mtd_Amount";
            this.txt_Mtd_Amount.Size = new System.Drawing.Size(70, 20);
            this.txt_Mtd_Amount.TabIndex = 23;
            this.txt_Mtd_Amount.Text = "0";
            // 
            // lbl_pcs
            // 
            this.lbl_pcs.AutoSize = false;
            this.lbl_pcs.Location = new System.Drawing.Point(380, 78);
            this.lbl_pcs.Name = "lbl_pcs";
            this.lbl_pcs.Size = new System.Drawing.Size(60, 18);
            this.lbl_pcs.TabIndex = 24;
            this.lbl_pcs.Text = "Total Pcs";
            // 
            // total_pcs_txt
            // 
            this.total_pcs_txt.ReadOnly = true;
            this.total_pcs_txt.Location = new System.Drawing.Point(442, 75);
            this.total_pcs_txt.Name = "total_pcs_txt";
            this.total_pcs_txt.Size = new System.Drawing.Size(50, 20);
            this.total_pcs_txt.TabIndex = 25;
            this.total_pcs_txt.Text = "0";
            // 
            // Label5
            // 
            this.Label5.AutoSize = false;
            this.Label5.Location = new System.Drawing.Point(8, 106);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(60, 18);
            this.Label5.TabIndex = 26;
            this.Label5.Text = "Rate";
            // 
            // txt_Rate
            // 
            this.txt_Rate.ReadOnly = true;
            this.txt_Rate.Location = new System.Drawing.Point(70, 103);
            this.txt_Rate.Name = "txt_Rate";
            this.txt_Rate.Size = new System.Drawing.Size(90, 20);
            this.txt_Rate.TabIndex = 27;
            this.txt_Rate.Text = "0";
            // 
            // lbl_disc
            // 
            this.lbl_disc.AutoSize = false;
            this.lbl_disc.Location = new System.Drawing.Point(170, 106);
            this.lbl_disc.Name = "lbl_disc";
            this.lbl_disc.Size = new System.Drawing.Size(60, 18);
            this.lbl_disc.TabIndex = 28;
            this.lbl_disc.Text = "Disc. Rate";
            // 
            // txt_Disc_Rate
            // 
            this.txt_Disc_Rate.ReadOnly = true;
            this.txt_Disc_Rate.Location = new System.Drawing.Point(232, 103);
            this.txt_Disc_Rate.Name = "txt_Disc_Rate";
            this.txt_Disc_Rate.Size = new System.Drawing.Size(60, 20);
            this.txt_Disc_Rate.TabIndex = 29;
            this.txt_Disc_Rate.Text = "0";
            // 
            // lbl_Disc_Rate_Percent
            // 
            this.lbl_Disc_Rate_Percent.AutoSize = false;
            this.lbl_Disc_Rate_Percent.Visible = false;
            this.lbl_Disc_Rate_Percent.Location = new System.Drawing.Point(294, 106);
            this.lbl_Disc_Rate_Percent.Name = "lbl_Disc_Rate_Percent";
            this.lbl_Disc_Rate_Percent.Size = new System.Drawing.Size(20, 18);
            this.lbl_Disc_Rate_Percent.TabIndex = 30;
            this.lbl_Disc_Rate_Percent.Text = "%";
            // 
            // lbl_disc_rate
            // 
            this.lbl_disc_rate.Visible = false;
            this.lbl_disc_rate.Location = new System.Drawing.Point(318, 101);
            this.lbl_disc_rate.Name = "lbl_disc_rate";
            this.lbl_disc_rate.Size = new System.Drawing.Size(70, 24);
            this.lbl_disc_rate.TabIndex = 31;
            this.lbl_disc_rate.Text = "Discount";
            // 
            // label9
            // 
            this.label9.AutoSize = false;
            this.label9.Location = new System.Drawing.Point(394, 106);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 18);
            this.label9.TabIndex = 32;
            this.label9.Text = "Type";
            // 
            // txt_Disc_Type
            // 
            this.txt_Disc_Type.ReadOnly = true;
            this.txt_Disc_Type.Location = new System.Drawing.Point(436, 103);
            this.txt_Disc_Type.Name = "txt_Disc_Type";
            this.txt_Disc_Type.Size = new System.Drawing.Size(70, 20);
            this.txt_Disc_Type.TabIndex = 33;
            // 
            // Label6
            // 
            this.Label6.AutoSize = false;
            this.Label6.Location = new System.Drawing.Point(510, 106);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(50, 18);
            this.Label6.TabIndex = 34;
            this.Label6.Text = "Disc.";
            // 
            // txt_Disc_Amount
            // 
            this.txt_Disc_Amount.ReadOnly = true;
            this.txt_Disc_Amount.Location = new System.Drawing.Point(564, 103);
            this.txt_Disc_Amount.Name = "txt_Disc_Amount";
            this.txt_Disc_Amount.Size = new System.Drawing.Size(66, 20);
            this.txt_Disc_Amount.TabIndex = 35;
            this.txt_Disc_Amount.Text = "0";
            this.txt_Disc_Amount.TextChanged += new System.EventHandler(this.txt_Disc_Amount_TextChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = false;
            this.label43.Location = new System.Drawing.Point(8, 134);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(60, 18);
            this.label43.TabIndex = 36;
            this.label43.Text = "Fuel";
            // 
            // txt_disc_fuel_impact
            // 
            this.txt_disc_fuel_impact.ReadOnly = true;
            this.txt_disc_fuel_impact.Location = new System.Drawing.Point(70, 131);
            this.txt_disc_fuel_impact.Name = "txt_disc_fuel_impact";
            this.txt_disc_fuel_impact.Size = new System.Drawing.Size(90, 20);
            this.txt_disc_fuel_impact.TabIndex = 37;
            this.txt_disc_fuel_impact.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = false;
            this.label24.Location = new System.Drawing.Point(170, 134);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 18);
            this.label24.TabIndex = 38;
            this.label24.Text = "Extras";
            // 
            // txt_Extra
            // 
            this.txt_Extra.ReadOnly = true;
            this.txt_Extra.Location = new System.Drawing.Point(232, 131);
            this.txt_Extra.Name = "txt_Extra";
            this.txt_Extra.Size = new System.Drawing.Size(60, 20);
            this.txt_Extra.TabIndex = 39;
            this.txt_Extra.Text = "0";
            this.txt_Extra.Enter += new System.EventHandler(this.onEnter);
            this.txt_Extra.Leave += new System.EventHandler(this.onLeave);
            this.txt_Extra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.txt_Extra.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Extra_Validating);
            // 
            // label30
            // 
            this.label30.AutoSize = false;
            this.label30.Location = new System.Drawing.Point(300, 134);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 18);
            this.label30.TabIndex = 40;
            this.label30.Text = "Sub Total";
            // 
            // txt_SubTotal
            // 
            this.txt_SubTotal.ReadOnly = true;
            this.txt_SubTotal.Location = new System.Drawing.Point(362, 131);
            this.txt_SubTotal.Name = "txt_SubTotal";
            this.txt_SubTotal.Size = new System.Drawing.Size(90, 20);
            this.txt_SubTotal.TabIndex = 41;
            this.txt_SubTotal.Text = "0";
            // 
            // Label14
            // 
            this.Label14.AutoSize = false;
            this.Label14.Location = new System.Drawing.Point(460, 134);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(50, 18);
            this.Label14.TabIndex = 42;
            this.Label14.Text = "Amount";
            // 
            // txt_Amount
            // 
            this.txt_Amount.ReadOnly = true;
            this.txt_Amount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.txt_Amount.Location = new System.Drawing.Point(530, 131);
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Size = new System.Drawing.Size(100, 20);
            this.txt_Amount.TabIndex = 43;
            this.txt_Amount.Text = "0";
            // 
            // btn_Disc_Add
            // 
            this.btn_Disc_Add.Location = new System.Drawing.Point(70, 162);
            this.btn_Disc_Add.Name = "btn_Disc_Add";
            this.btn_Disc_Add.Size = new System.Drawing.Size(110, 30);
            this.btn_Disc_Add.TabIndex = 44;
            this.btn_Disc_Add.Text = "&Add";
            this.btn_Disc_Add.Click += new System.EventHandler(this.btn_Disc_Add_Click);
            // 
            // cmd_Disc_Save
            // 
            this.cmd_Disc_Save.Location = new System.Drawing.Point(186, 162);
            this.cmd_Disc_Save.Name = "cmd_Disc_Save";
            this.cmd_Disc_Save.Size = new System.Drawing.Size(120, 30);
            this.cmd_Disc_Save.TabIndex = 45;
            this.cmd_Disc_Save.Text = "&Save && Print";
            this.cmd_Disc_Save.Click += new System.EventHandler(this.cmd_Disc_Save_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmb_vas);
            this.groupBox7.Controls.Add(this.txtVasAmount);
            this.groupBox7.Controls.Add(this.btnAddVas);
            this.groupBox7.Controls.Add(this.dg_vas);
            this.groupBox7.Location = new System.Drawing.Point(660, 378);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(320, 200);
            this.groupBox7.TabIndex = 7;
            this.groupBox7.Text = "VAS";
            // 
            // cmb_vas
            // 
            this.cmb_vas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vas.Location = new System.Drawing.Point(8, 19);
            this.cmb_vas.Name = "cmb_vas";
            this.cmb_vas.Size = new System.Drawing.Size(170, 21);
            this.cmb_vas.TabIndex = 0;
            this.cmb_vas.Enter += new System.EventHandler(this.onEnter);
            this.cmb_vas.Leave += new System.EventHandler(this.onLeave);
            this.cmb_vas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_vas_KeyDown);
            this.cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
            // 
            // txtVasAmount
            // 
            this.txtVasAmount.Location = new System.Drawing.Point(184, 19);
            this.txtVasAmount.Name = "txtVasAmount";
            this.txtVasAmount.Size = new System.Drawing.Size(60, 20);
            this.txtVasAmount.TabIndex = 1;
            this.txtVasAmount.Enter += new System.EventHandler(this.onEnter);
            this.txtVasAmount.Leave += new System.EventHandler(this.onLeave);
            this.txtVasAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVasAmount_KeyDown);
            // 
            // btnAddVas
            // 
            this.btnAddVas.Location = new System.Drawing.Point(250, 17);
            this.btnAddVas.Name = "btnAddVas";
            this.btnAddVas.Size = new System.Drawing.Size(60, 24);
            this.btnAddVas.TabIndex = 2;
            this.btnAddVas.Text = "Add";
            this.btnAddVas.Click += new System.EventHandler(this.btnAddVas_Click);
            // 
            // dg_vas
            // 
            this.dg_vas.Location = new System.Drawing.Point(8, 46);
            this.dg_vas.Name = "dg_vas";
            this.dg_vas.Size = new System.Drawing.Size(302, 146);
            this.dg_vas.TabIndex = 3;
            this.dg_vas.AllowUserToAddRows = false;
            this.dg_vas.AllowUserToDeleteRows = false;
            this.dg_vas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_vas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Id, this.Title, this.vas_code, this.amount, this.btnRemoveVas});
            this.dg_vas.RowHeadersVisible = false;
            this.dg_vas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_vas_CellContentClick);
            this.dg_vas.SelectionChanged += new System.EventHandler(this.dg_vas_SelectionChanged);
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // Title
            // 
            this.Title.HeaderText = "VAS";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            // 
            // vas_code
            // 
            this.vas_code.HeaderText = "Code";
            this.vas_code.Name = "vas_code";
            this.vas_code.ReadOnly = true;
            // 
            // amount
            // 
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            // 
            // btnRemoveVas
            // 
            this.btnRemoveVas.HeaderText = "Remove";
            this.btnRemoveVas.Name = "btnRemoveVas";
            this.btnRemoveVas.Text = "X";
            this.btnRemoveVas.UseColumnTextForButtonValue = true;
            // 
            // label13
            // 
            this.label13.AutoSize = false;
            this.label13.Location = new System.Drawing.Point(12, 588);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 18);
            this.label13.TabIndex = 8;
            this.label13.Text = "Total Weight";
            // 
            // txt_Disc_TotalWeight
            // 
            this.txt_Disc_TotalWeight.ReadOnly = true;
            this.txt_Disc_TotalWeight.Location = new System.Drawing.Point(94, 585);
            this.txt_Disc_TotalWeight.Name = "txt_Disc_TotalWeight";
            this.txt_Disc_TotalWeight.Size = new System.Drawing.Size(70, 20);
            this.txt_Disc_TotalWeight.TabIndex = 9;
            this.txt_Disc_TotalWeight.Text = "0";
            // 
            // Label26
            // 
            this.Label26.AutoSize = false;
            this.Label26.Location = new System.Drawing.Point(172, 588);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(40, 18);
            this.Label26.TabIndex = 10;
            this.Label26.Text = "Total";
            // 
            // txt_Total
            // 
            this.txt_Total.ReadOnly = true;
            this.txt_Total.Location = new System.Drawing.Point(214, 585);
            this.txt_Total.Name = "txt_Total";
            this.txt_Total.Size = new System.Drawing.Size(90, 20);
            this.txt_Total.TabIndex = 11;
            this.txt_Total.Text = "0";
            // 
            // Label18
            // 
            this.Label18.AutoSize = false;
            this.Label18.Location = new System.Drawing.Point(312, 588);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(80, 18);
            this.Label18.TabIndex = 12;
            this.Label18.Text = "Total Disc.";
            // 
            // txt_TotalDiscount
            // 
            this.txt_TotalDiscount.ReadOnly = true;
            this.txt_TotalDiscount.Location = new System.Drawing.Point(394, 585);
            this.txt_TotalDiscount.Name = "txt_TotalDiscount";
            this.txt_TotalDiscount.Size = new System.Drawing.Size(80, 20);
            this.txt_TotalDiscount.TabIndex = 13;
            this.txt_TotalDiscount.Text = "0";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(482, 582);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 26);
            this.button1.TabIndex = 14;
            this.button1.Text = "Receipt";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txt_Reprint
            // 
            this.txt_Reprint.Location = new System.Drawing.Point(620, 585);
            this.txt_Reprint.Name = "txt_Reprint";
            this.txt_Reprint.Size = new System.Drawing.Size(110, 20);
            this.txt_Reprint.TabIndex = 15;
            this.txt_Reprint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Reprint_KeyDown);
            // 
            // cmd_Reprint
            // 
            this.cmd_Reprint.Location = new System.Drawing.Point(736, 582);
            this.cmd_Reprint.Name = "cmd_Reprint";
            this.cmd_Reprint.Size = new System.Drawing.Size(120, 26);
            this.cmd_Reprint.TabIndex = 16;
            this.cmd_Reprint.Text = "Reprint Receipt";
            this.cmd_Reprint.Click += new System.EventHandler(this.cmd_Reprint_Receipt_Click);
            // 
            // cmd_Reprint_Awb
            // 
            this.cmd_Reprint_Awb.Location = new System.Drawing.Point(860, 582);
            this.cmd_Reprint_Awb.Name = "cmd_Reprint_Awb";
            this.cmd_Reprint_Awb.Size = new System.Drawing.Size(120, 26);
            this.cmd_Reprint_Awb.TabIndex = 17;
            this.cmd_Reprint_Awb.Text = "Reprint AWB";
            this.cmd_Reprint_Awb.Click += new System.EventHandler(this.cmd_Reprint_Awb_Click);
            // 
            // frmDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 620);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txt_Disc_TotalWeight);
            this.Controls.Add(this.Label26);
            this.Controls.Add(this.txt_Total);
            this.Controls.Add(this.Label18);
            this.Controls.Add(this.txt_TotalDiscount);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txt_Reprint);
            this.Controls.Add(this.cmd_Reprint);
            this.Controls.Add(this.cmd_Reprint_Awb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmDiscount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Discount Booking";
            this.Load += new System.EventHandler(this.frmDiscount_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cmb_outlet;
        private System.Windows.Forms.TextBox txt_Disc_Comments;
        private System.Windows.Forms.TextBox txt_Disc_DelieveryInst;
        private System.Windows.Forms.TextBox txt_Disc_NtsCode;
        private System.Windows.Forms.TextBox txt_ins_amnt;
    }
}
