namespace DravoLio
{
    partial class frmCodElroliaCnDiscount
    {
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
            this.label37 = new System.Windows.Forms.Label();
            this.txt_Disc_cnno = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.lblLastCN = new System.Windows.Forms.TextBox();
            this.lbl_flyer = new System.Windows.Forms.Label();
            this.txt_FlyerNo = new System.Windows.Forms.TextBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txt_shipperId = new System.Windows.Forms.TextBox();
            this.btnCreateShipper = new System.Windows.Forms.Button();
            this.Label33 = new System.Windows.Forms.Label();
            this.txt_Disc_FromMob = new System.Windows.Forms.MaskedTextBox();
            this.Label34 = new System.Windows.Forms.Label();
            this.txt_Disc_FromPhone = new System.Windows.Forms.TextBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.txt_Disc_FromName = new System.Windows.Forms.TextBox();
            this.Label36 = new System.Windows.Forms.Label();
            this.txt_Disc_FromAdd = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txt_FromCnic = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txt_FromEmail = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txt_FromBrand = new System.Windows.Forms.TextBox();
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
            this.txt_sp_instruction = new System.Windows.Forms.TextBox();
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
            this.chkInsured = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_InsuranceValue = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txt_InsuranceAmount = new System.Windows.Forms.TextBox();
            this.chkMtd = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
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
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vas_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveVas = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.Label39 = new System.Windows.Forms.Label();
            this.txt_item_title = new System.Windows.Forms.TextBox();
            this.Label40 = new System.Windows.Forms.Label();
            this.txt_item_amount = new System.Windows.Forms.TextBox();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.dg_item = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label44 = new System.Windows.Forms.Label();
            this.txt_cod_amount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbo_Disc_Counter = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dtp_Disc_R_Date = new System.Windows.Forms.DateTimePicker();
            this.opt_Disc_Dom = new System.Windows.Forms.RadioButton();
            this.label48 = new System.Windows.Forms.Label();
            this.txt_codcharges = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txt_Disc_OctriAmt = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txt_fvCoLoadAmount = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtFreightAmount = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtOctroi = new System.Windows.Forms.TextBox();
            this.lblll = new System.Windows.Forms.Label();
            this.txtNts_Amount = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_Disc_TotalWeight = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.txt_Total = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.txt_TotalDiscount = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.txt_Reprint = new System.Windows.Forms.TextBox();
            this.cmd_Reprint = new System.Windows.Forms.Button();
            this.cmd_Reprint_Awb = new System.Windows.Forms.Button();
            this.btn_Print_Awb = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_item)).BeginInit();
            this.panel1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 8);
            this.label28.Name = "label28";
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label28.TabIndex = 0;
            this.label28.Text = "COD Discount Booking";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(900, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 34);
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
            this.panel1.Location = new System.Drawing.Point(12, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(968, 36);
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.TabIndex = 2;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(4, 9);
            this.Label10.Name = "Label10";
            this.Label10.ForeColor = System.Drawing.Color.White;
            this.Label10.TabIndex = 3;
            this.Label10.Text = "User";
            // 
            // txt_Disc_Name
            // 
            this.txt_Disc_Name.Location = new System.Drawing.Point(46, 6);
            this.txt_Disc_Name.Name = "txt_Disc_Name";
            this.txt_Disc_Name.Size = new System.Drawing.Size(200, 20);
            this.txt_Disc_Name.ReadOnly = true;
            this.txt_Disc_Name.TabIndex = 4;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(254, 9);
            this.Label16.Name = "Label16";
            this.Label16.ForeColor = System.Drawing.Color.White;
            this.Label16.TabIndex = 5;
            this.Label16.Text = "Express";
            // 
            // txt_Disc_CName
            // 
            this.txt_Disc_CName.Location = new System.Drawing.Point(306, 6);
            this.txt_Disc_CName.Name = "txt_Disc_CName";
            this.txt_Disc_CName.Size = new System.Drawing.Size(200, 20);
            this.txt_Disc_CName.ReadOnly = true;
            this.txt_Disc_CName.TabIndex = 6;
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(514, 9);
            this.Label25.Name = "Label25";
            this.Label25.ForeColor = System.Drawing.Color.White;
            this.Label25.TabIndex = 7;
            this.Label25.Text = "Date";
            // 
            // dt_Disc_Billing
            // 
            this.dt_Disc_Billing.Location = new System.Drawing.Point(556, 6);
            this.dt_Disc_Billing.Name = "dt_Disc_Billing";
            this.dt_Disc_Billing.Size = new System.Drawing.Size(110, 20);
            this.dt_Disc_Billing.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_Disc_Billing.Enabled = false;
            this.dt_Disc_Billing.TabIndex = 8;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(674, 9);
            this.Label27.Name = "Label27";
            this.Label27.ForeColor = System.Drawing.Color.White;
            this.Label27.TabIndex = 9;
            this.Label27.Text = "Origin";
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(736, 6);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(120, 20);
            this.TextBox1.ReadOnly = true;
            this.TextBox1.TabIndex = 10;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(862, 9);
            this.Label7.Name = "Label7";
            this.Label7.ForeColor = System.Drawing.Color.White;
            this.Label7.TabIndex = 11;
            this.Label7.Text = "Count";
            // 
            // txt_Disc_Counter
            // 
            this.txt_Disc_Counter.Location = new System.Drawing.Point(904, 6);
            this.txt_Disc_Counter.Name = "txt_Disc_Counter";
            this.txt_Disc_Counter.Size = new System.Drawing.Size(56, 20);
            this.txt_Disc_Counter.ReadOnly = true;
            this.txt_Disc_Counter.TabIndex = 12;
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
            this.GroupBox2.Controls.Add(this.label37);
            this.GroupBox2.Controls.Add(this.txt_Disc_cnno);
            this.GroupBox2.Controls.Add(this.label38);
            this.GroupBox2.Controls.Add(this.lblLastCN);
            this.GroupBox2.Controls.Add(this.lbl_flyer);
            this.GroupBox2.Controls.Add(this.txt_FlyerNo);
            this.GroupBox2.Location = new System.Drawing.Point(12, 80);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(968, 110);
            this.GroupBox2.TabIndex = 13;
            this.GroupBox2.Text = "Booking";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(8, 20);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.TabIndex = 14;
            this.lblDiscount.Text = "Discount";
            // 
            // cmbDiscount
            // 
            this.cmbDiscount.Location = new System.Drawing.Point(100, 17);
            this.cmbDiscount.Name = "cmbDiscount";
            this.cmbDiscount.Size = new System.Drawing.Size(220, 21);
            this.cmbDiscount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiscount.TabIndex = 15;
            this.cmbDiscount.SelectedIndexChanged += new System.EventHandler(this.cmbDiscount_SelectedIndexChanged);
            this.cmbDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.cmbDiscount_Validating);
            this.cmbDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDiscount_KeyDown);
            this.cmbDiscount.Enter += new System.EventHandler(this.cmbDiscount_Enter);
            this.cmbDiscount.Leave += new System.EventHandler(this.cmbDiscount_Leave);
            // 
            // lblDiscountType
            // 
            this.lblDiscountType.AutoSize = true;
            this.lblDiscountType.Location = new System.Drawing.Point(330, 20);
            this.lblDiscountType.Name = "lblDiscountType";
            this.lblDiscountType.TabIndex = 16;
            this.lblDiscountType.Text = "Code";
            // 
            // txt_Disc_Code
            // 
            this.txt_Disc_Code.Location = new System.Drawing.Point(402, 17);
            this.txt_Disc_Code.Name = "txt_Disc_Code";
            this.txt_Disc_Code.Size = new System.Drawing.Size(130, 20);
            this.txt_Disc_Code.TabIndex = 17;
            this.txt_Disc_Code.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Code_Validating);
            // 
            // cmbNts
            // 
            this.cmbNts.Location = new System.Drawing.Point(402, 17);
            this.cmbNts.Name = "cmbNts";
            this.cmbNts.Size = new System.Drawing.Size(130, 21);
            this.cmbNts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNts.Visible = false;
            this.cmbNts.TabIndex = 18;
            this.cmbNts.SelectedIndexChanged += new System.EventHandler(this.cmbNts_SelectedIndexChanged);
            // 
            // txt_Cupon_Code
            // 
            this.txt_Cupon_Code.Location = new System.Drawing.Point(540, 17);
            this.txt_Cupon_Code.Name = "txt_Cupon_Code";
            this.txt_Cupon_Code.Size = new System.Drawing.Size(90, 20);
            this.txt_Cupon_Code.ReadOnly = true;
            this.txt_Cupon_Code.TabIndex = 19;
            this.txt_Cupon_Code.TextChanged += new System.EventHandler(this.txt_Cupon_Code_TextChanged);
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Location = new System.Drawing.Point(640, 20);
            this.Label20.Name = "Label20";
            this.Label20.TabIndex = 20;
            this.Label20.Text = "Pay Mode";
            // 
            // cmb_PayMode
            // 
            this.cmb_PayMode.Location = new System.Drawing.Point(722, 17);
            this.cmb_PayMode.Name = "cmb_PayMode";
            this.cmb_PayMode.Size = new System.Drawing.Size(100, 21);
            this.cmb_PayMode.Items.AddRange(new object[] { "CASH" });
            this.cmb_PayMode.TabIndex = 21;
            this.cmb_PayMode.Text = "CASH";
            // 
            // txt_Disc_Clnt_id
            // 
            this.txt_Disc_Clnt_id.Location = new System.Drawing.Point(830, 17);
            this.txt_Disc_Clnt_id.Name = "txt_Disc_Clnt_id";
            this.txt_Disc_Clnt_id.Size = new System.Drawing.Size(120, 20);
            this.txt_Disc_Clnt_id.Mask = "000000";
            this.txt_Disc_Clnt_id.TabIndex = 22;
            this.txt_Disc_Clnt_id.Text = "999999";
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(8, 47);
            this.Label17.Name = "Label17";
            this.Label17.TabIndex = 23;
            this.Label17.Text = "Shipment";
            // 
            // cmb_Disc_ship_type
            // 
            this.cmb_Disc_ship_type.Location = new System.Drawing.Point(100, 44);
            this.cmb_Disc_ship_type.Name = "cmb_Disc_ship_type";
            this.cmb_Disc_ship_type.Size = new System.Drawing.Size(220, 21);
            this.cmb_Disc_ship_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Disc_ship_type.TabIndex = 24;
            this.cmb_Disc_ship_type.SelectedIndexChanged += new System.EventHandler(this.cmb_Disc_ship_type_SelectedIndexChanged);
            this.cmb_Disc_ship_type.Validated += new System.EventHandler(this.cmb_Disc_ship_type_Validated);
            this.cmb_Disc_ship_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Disc_ship_type_KeyDown);
            this.cmb_Disc_ship_type.Enter += new System.EventHandler(this.cmb_Disc_ship_type_Enter);
            this.cmb_Disc_ship_type.Leave += new System.EventHandler(this.cmb_Disc_ship_type_Leave);
            // 
            // lbl_ship_code
            // 
            this.lbl_ship_code.AutoSize = true;
            this.lbl_ship_code.Location = new System.Drawing.Point(330, 47);
            this.lbl_ship_code.Name = "lbl_ship_code";
            this.lbl_ship_code.TabIndex = 25;
            this.lbl_ship_code.Text = "Destination";
            // 
            // cmb_Disc_City
            // 
            this.cmb_Disc_City.Location = new System.Drawing.Point(402, 44);
            this.cmb_Disc_City.Name = "cmb_Disc_City";
            this.cmb_Disc_City.Size = new System.Drawing.Size(228, 21);
            this.cmb_Disc_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Disc_City.TabIndex = 26;
            this.cmb_Disc_City.SelectedIndexChanged += new System.EventHandler(this.cmb_Disc_City_SelectedIndexChanged);
            this.cmb_Disc_City.Validated += new System.EventHandler(this.cmb_Disc_City_Validated);
            this.cmb_Disc_City.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Disc_City_KeyDown);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 75);
            this.label37.Name = "label37";
            this.label37.TabIndex = 27;
            this.label37.Text = "CN No";
            // 
            // txt_Disc_cnno
            // 
            this.txt_Disc_cnno.Location = new System.Drawing.Point(100, 72);
            this.txt_Disc_cnno.Name = "txt_Disc_cnno";
            this.txt_Disc_cnno.Size = new System.Drawing.Size(140, 20);
            this.txt_Disc_cnno.TabIndex = 28;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(330, 75);
            this.label38.Name = "label38";
            this.label38.TabIndex = 29;
            this.label38.Text = "Last CN";
            this.label38.Click += new System.EventHandler(this.label38_Click);
            // 
            // lblLastCN
            // 
            this.lblLastCN.Location = new System.Drawing.Point(402, 72);
            this.lblLastCN.Name = "lblLastCN";
            this.lblLastCN.Size = new System.Drawing.Size(130, 20);
            this.lblLastCN.ReadOnly = true;
            this.lblLastCN.TabIndex = 30;
            // 
            // lbl_flyer
            // 
            this.lbl_flyer.AutoSize = true;
            this.lbl_flyer.Location = new System.Drawing.Point(540, 75);
            this.lbl_flyer.Name = "lbl_flyer";
            this.lbl_flyer.TabIndex = 31;
            this.lbl_flyer.Text = "Flyer #";
            // 
            // txt_FlyerNo
            // 
            this.txt_FlyerNo.Location = new System.Drawing.Point(632, 72);
            this.txt_FlyerNo.Name = "txt_FlyerNo";
            this.txt_FlyerNo.Size = new System.Drawing.Size(150, 20);
            this.txt_FlyerNo.Enabled = false;
            this.txt_FlyerNo.TabIndex = 32;
            this.txt_FlyerNo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FlyerNo_Validating);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.label41);
            this.GroupBox4.Controls.Add(this.txt_shipperId);
            this.GroupBox4.Controls.Add(this.btnCreateShipper);
            this.GroupBox4.Controls.Add(this.Label33);
            this.GroupBox4.Controls.Add(this.txt_Disc_FromMob);
            this.GroupBox4.Controls.Add(this.Label34);
            this.GroupBox4.Controls.Add(this.txt_Disc_FromPhone);
            this.GroupBox4.Controls.Add(this.Label35);
            this.GroupBox4.Controls.Add(this.txt_Disc_FromName);
            this.GroupBox4.Controls.Add(this.Label36);
            this.GroupBox4.Controls.Add(this.txt_Disc_FromAdd);
            this.GroupBox4.Controls.Add(this.label46);
            this.GroupBox4.Controls.Add(this.txt_FromCnic);
            this.GroupBox4.Controls.Add(this.label45);
            this.GroupBox4.Controls.Add(this.txt_FromEmail);
            this.GroupBox4.Controls.Add(this.label42);
            this.GroupBox4.Controls.Add(this.txt_FromBrand);
            this.GroupBox4.Location = new System.Drawing.Point(12, 194);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(480, 205);
            this.GroupBox4.TabIndex = 33;
            this.GroupBox4.Text = "Shipper";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 22);
            this.label41.Name = "label41";
            this.label41.TabIndex = 34;
            this.label41.Text = "Shipper Id";
            // 
            // txt_shipperId
            // 
            this.txt_shipperId.Location = new System.Drawing.Point(90, 19);
            this.txt_shipperId.Name = "txt_shipperId";
            this.txt_shipperId.Size = new System.Drawing.Size(100, 20);
            this.txt_shipperId.TabIndex = 35;
            this.txt_shipperId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_shipperId_KeyPress);
            this.txt_shipperId.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shipperId_Validating);
            this.txt_shipperId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_shipperId_KeyDown);
            // 
            // btnCreateShipper
            // 
            this.btnCreateShipper.Location = new System.Drawing.Point(196, 17);
            this.btnCreateShipper.Name = "btnCreateShipper";
            this.btnCreateShipper.Size = new System.Drawing.Size(110, 24);
            this.btnCreateShipper.TabIndex = 36;
            this.btnCreateShipper.Text = "Create Shipper";
            this.btnCreateShipper.Click += new System.EventHandler(this.btnCreateShipper_Click);
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Location = new System.Drawing.Point(8, 50);
            this.Label33.Name = "Label33";
            this.Label33.TabIndex = 37;
            this.Label33.Text = "Mobile";
            // 
            // txt_Disc_FromMob
            // 
            this.txt_Disc_FromMob.Location = new System.Drawing.Point(90, 47);
            this.txt_Disc_FromMob.Name = "txt_Disc_FromMob";
            this.txt_Disc_FromMob.Size = new System.Drawing.Size(120, 20);
            this.txt_Disc_FromMob.Mask = "00000000000";
            this.txt_Disc_FromMob.TabIndex = 38;
            this.txt_Disc_FromMob.Text = "03";
            this.txt_Disc_FromMob.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_FromMob_Validating);
            this.txt_Disc_FromMob.Validated += new System.EventHandler(this.txt_Disc_FromMob_Validated);
            this.txt_Disc_FromMob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_FromMob_KeyDown);
            this.txt_Disc_FromMob.Enter += new System.EventHandler(this.txt_Disc_FromMob_Enter);
            this.txt_Disc_FromMob.Leave += new System.EventHandler(this.txt_Disc_FromMob_Leave);
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Location = new System.Drawing.Point(216, 50);
            this.Label34.Name = "Label34";
            this.Label34.TabIndex = 39;
            this.Label34.Text = "Phone";
            // 
            // txt_Disc_FromPhone
            // 
            this.txt_Disc_FromPhone.Location = new System.Drawing.Point(262, 47);
            this.txt_Disc_FromPhone.Name = "txt_Disc_FromPhone";
            this.txt_Disc_FromPhone.Size = new System.Drawing.Size(130, 20);
            this.txt_Disc_FromPhone.TabIndex = 40;
            this.txt_Disc_FromPhone.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_FromPhone_Validating);
            this.txt_Disc_FromPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_FromPhone_KeyDown);
            this.txt_Disc_FromPhone.Enter += new System.EventHandler(this.txt_Disc_FromPhone_Enter);
            this.txt_Disc_FromPhone.Leave += new System.EventHandler(this.txt_Disc_FromPhone_Leave);
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Location = new System.Drawing.Point(8, 76);
            this.Label35.Name = "Label35";
            this.Label35.TabIndex = 41;
            this.Label35.Text = "Name";
            // 
            // txt_Disc_FromName
            // 
            this.txt_Disc_FromName.Location = new System.Drawing.Point(90, 73);
            this.txt_Disc_FromName.Name = "txt_Disc_FromName";
            this.txt_Disc_FromName.Size = new System.Drawing.Size(380, 20);
            this.txt_Disc_FromName.TabIndex = 42;
            this.txt_Disc_FromName.TextChanged += new System.EventHandler(this.txt_Disc_FromName_TextChanged);
            this.txt_Disc_FromName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_FromName_KeyDown);
            this.txt_Disc_FromName.Enter += new System.EventHandler(this.txt_Disc_FromName_Enter);
            this.txt_Disc_FromName.Leave += new System.EventHandler(this.txt_Disc_FromName_Leave);
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.Location = new System.Drawing.Point(8, 102);
            this.Label36.Name = "Label36";
            this.Label36.TabIndex = 43;
            this.Label36.Text = "Address";
            // 
            // txt_Disc_FromAdd
            // 
            this.txt_Disc_FromAdd.Location = new System.Drawing.Point(90, 99);
            this.txt_Disc_FromAdd.Name = "txt_Disc_FromAdd";
            this.txt_Disc_FromAdd.Size = new System.Drawing.Size(380, 40);
            this.txt_Disc_FromAdd.Multiline = true;
            this.txt_Disc_FromAdd.TabIndex = 44;
            this.txt_Disc_FromAdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Disc_FromAdd_KeyPress);
            this.txt_Disc_FromAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_FromAdd_KeyDown);
            this.txt_Disc_FromAdd.Enter += new System.EventHandler(this.txt_Disc_FromAdd_Enter);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 148);
            this.label46.Name = "label46";
            this.label46.TabIndex = 45;
            this.label46.Text = "CNIC";
            // 
            // txt_FromCnic
            // 
            this.txt_FromCnic.Location = new System.Drawing.Point(90, 145);
            this.txt_FromCnic.Name = "txt_FromCnic";
            this.txt_FromCnic.Size = new System.Drawing.Size(150, 20);
            this.txt_FromCnic.TabIndex = 46;
            this.txt_FromCnic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromCnic_KeyDown);
            this.txt_FromCnic.Enter += new System.EventHandler(this.txt_FromCnic_Enter);
            this.txt_FromCnic.Leave += new System.EventHandler(this.txt_FromCnic_Leave);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(250, 148);
            this.label45.Name = "label45";
            this.label45.TabIndex = 47;
            this.label45.Text = "Email";
            // 
            // txt_FromEmail
            // 
            this.txt_FromEmail.Location = new System.Drawing.Point(292, 145);
            this.txt_FromEmail.Name = "txt_FromEmail";
            this.txt_FromEmail.Size = new System.Drawing.Size(178, 20);
            this.txt_FromEmail.TabIndex = 48;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 174);
            this.label42.Name = "label42";
            this.label42.TabIndex = 49;
            this.label42.Text = "Brand";
            // 
            // txt_FromBrand
            // 
            this.txt_FromBrand.Location = new System.Drawing.Point(90, 171);
            this.txt_FromBrand.Name = "txt_FromBrand";
            this.txt_FromBrand.Size = new System.Drawing.Size(380, 20);
            this.txt_FromBrand.TabIndex = 50;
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
            this.GroupBox3.Controls.Add(this.txt_sp_instruction);
            this.GroupBox3.Location = new System.Drawing.Point(500, 194);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(480, 205);
            this.GroupBox3.TabIndex = 51;
            this.GroupBox3.Text = "Consignee";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(8, 22);
            this.Label2.Name = "Label2";
            this.Label2.TabIndex = 52;
            this.Label2.Text = "Mobile";
            // 
            // txt_Disc_Mobto
            // 
            this.txt_Disc_Mobto.Location = new System.Drawing.Point(90, 19);
            this.txt_Disc_Mobto.Name = "txt_Disc_Mobto";
            this.txt_Disc_Mobto.Size = new System.Drawing.Size(120, 20);
            this.txt_Disc_Mobto.Mask = "00000000000";
            this.txt_Disc_Mobto.TabIndex = 53;
            this.txt_Disc_Mobto.Text = "03";
            this.txt_Disc_Mobto.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Mobto_Validating);
            this.txt_Disc_Mobto.Validated += new System.EventHandler(this.txt_Disc_Mobto_Validated);
            this.txt_Disc_Mobto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Mobto_KeyDown);
            this.txt_Disc_Mobto.Enter += new System.EventHandler(this.txt_Disc_Mobto_Enter);
            this.txt_Disc_Mobto.Leave += new System.EventHandler(this.txt_Disc_Mobto_Leave);
            // 
            // chk_cons_contact
            // 
            this.chk_cons_contact.Location = new System.Drawing.Point(216, 19);
            this.chk_cons_contact.Name = "chk_cons_contact";
            this.chk_cons_contact.Size = new System.Drawing.Size(110, 20);
            this.chk_cons_contact.TabIndex = 54;
            this.chk_cons_contact.Text = "Consignee contact";
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Location = new System.Drawing.Point(330, 22);
            this.Label32.Name = "Label32";
            this.Label32.TabIndex = 55;
            this.Label32.Text = "Phone";
            // 
            // txt_Disc_Phto
            // 
            this.txt_Disc_Phto.Location = new System.Drawing.Point(372, 19);
            this.txt_Disc_Phto.Name = "txt_Disc_Phto";
            this.txt_Disc_Phto.Size = new System.Drawing.Size(98, 20);
            this.txt_Disc_Phto.TabIndex = 56;
            this.txt_Disc_Phto.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Phto_Validating);
            this.txt_Disc_Phto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Phto_KeyDown);
            this.txt_Disc_Phto.Enter += new System.EventHandler(this.txt_Disc_Phto_Enter);
            this.txt_Disc_Phto.Leave += new System.EventHandler(this.txt_Disc_Phto_Leave);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(8, 48);
            this.Label4.Name = "Label4";
            this.Label4.TabIndex = 57;
            this.Label4.Text = "Name";
            // 
            // txt_Disc_ToName
            // 
            this.txt_Disc_ToName.Location = new System.Drawing.Point(90, 45);
            this.txt_Disc_ToName.Name = "txt_Disc_ToName";
            this.txt_Disc_ToName.Size = new System.Drawing.Size(380, 20);
            this.txt_Disc_ToName.TabIndex = 58;
            this.txt_Disc_ToName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_ToName_KeyDown);
            this.txt_Disc_ToName.Enter += new System.EventHandler(this.txt_Disc_ToName_Enter);
            this.txt_Disc_ToName.Leave += new System.EventHandler(this.txt_Disc_ToName_Leave);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(8, 74);
            this.Label3.Name = "Label3";
            this.Label3.TabIndex = 59;
            this.Label3.Text = "Address";
            // 
            // txt_Disc_AddTo
            // 
            this.txt_Disc_AddTo.Location = new System.Drawing.Point(90, 71);
            this.txt_Disc_AddTo.Name = "txt_Disc_AddTo";
            this.txt_Disc_AddTo.Size = new System.Drawing.Size(380, 46);
            this.txt_Disc_AddTo.Multiline = true;
            this.txt_Disc_AddTo.TabIndex = 60;
            this.txt_Disc_AddTo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_AddTo_Validating);
            this.txt_Disc_AddTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_AddTo_KeyDown);
            this.txt_Disc_AddTo.Enter += new System.EventHandler(this.txt_Disc_AddTo_Enter);
            this.txt_Disc_AddTo.Leave += new System.EventHandler(this.txt_Disc_AddTo_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 126);
            this.label19.Name = "label19";
            this.label19.TabIndex = 61;
            this.label19.Text = "Special Instr.";
            // 
            // txt_sp_instruction
            // 
            this.txt_sp_instruction.Location = new System.Drawing.Point(90, 123);
            this.txt_sp_instruction.Name = "txt_sp_instruction";
            this.txt_sp_instruction.Size = new System.Drawing.Size(380, 20);
            this.txt_sp_instruction.TabIndex = 62;
            this.txt_sp_instruction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_sp_instruction_KeyDown);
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
            this.GroupBox5.Controls.Add(this.chkInsured);
            this.GroupBox5.Controls.Add(this.label29);
            this.GroupBox5.Controls.Add(this.txt_InsuranceValue);
            this.GroupBox5.Controls.Add(this.label31);
            this.GroupBox5.Controls.Add(this.txt_InsuranceAmount);
            this.GroupBox5.Controls.Add(this.chkMtd);
            this.GroupBox5.Controls.Add(this.label47);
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
            this.GroupBox5.Location = new System.Drawing.Point(12, 403);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(640, 200);
            this.GroupBox5.TabIndex = 63;
            this.GroupBox5.Text = "Weight and Charges";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(8, 22);
            this.Label8.Name = "Label8";
            this.Label8.TabIndex = 64;
            this.Label8.Text = "Pieces";
            // 
            // txt_Disc_Pcs
            // 
            this.txt_Disc_Pcs.Location = new System.Drawing.Point(70, 19);
            this.txt_Disc_Pcs.Name = "txt_Disc_Pcs";
            this.txt_Disc_Pcs.Size = new System.Drawing.Size(50, 20);
            this.txt_Disc_Pcs.TabIndex = 65;
            this.txt_Disc_Pcs.Text = "1";
            this.txt_Disc_Pcs.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Pcs_Validating);
            this.txt_Disc_Pcs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Pcs_KeyDown);
            this.txt_Disc_Pcs.Enter += new System.EventHandler(this.txt_Disc_Pcs_Enter);
            this.txt_Disc_Pcs.Leave += new System.EventHandler(this.txt_Disc_Pcs_Leave);
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(128, 22);
            this.Label11.Name = "Label11";
            this.Label11.TabIndex = 66;
            this.Label11.Text = "Weight";
            // 
            // txt_Disc_Weight
            // 
            this.txt_Disc_Weight.Location = new System.Drawing.Point(180, 19);
            this.txt_Disc_Weight.Name = "txt_Disc_Weight";
            this.txt_Disc_Weight.Size = new System.Drawing.Size(60, 20);
            this.txt_Disc_Weight.TabIndex = 67;
            this.txt_Disc_Weight.Text = "0.25";
            this.txt_Disc_Weight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_Weight_Validating);
            this.txt_Disc_Weight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_Weight_KeyDown);
            this.txt_Disc_Weight.Enter += new System.EventHandler(this.txt_Disc_Weight_Enter);
            this.txt_Disc_Weight.Leave += new System.EventHandler(this.txt_Disc_Weight_Leave);
            // 
            // cmb_Weight_Unit
            // 
            this.cmb_Weight_Unit.Location = new System.Drawing.Point(244, 19);
            this.cmb_Weight_Unit.Name = "cmb_Weight_Unit";
            this.cmb_Weight_Unit.Size = new System.Drawing.Size(50, 21);
            this.cmb_Weight_Unit.Items.AddRange(new object[] { "KG" });
            this.cmb_Weight_Unit.TabIndex = 68;
            this.cmb_Weight_Unit.Text = "KG";
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(300, 22);
            this.Label22.Name = "Label22";
            this.Label22.TabIndex = 69;
            this.Label22.Text = "Vol. Wt";
            // 
            // txt_Disc_VWeight
            // 
            this.txt_Disc_VWeight.Location = new System.Drawing.Point(362, 19);
            this.txt_Disc_VWeight.Name = "txt_Disc_VWeight";
            this.txt_Disc_VWeight.Size = new System.Drawing.Size(60, 20);
            this.txt_Disc_VWeight.ReadOnly = true;
            this.txt_Disc_VWeight.TabIndex = 70;
            this.txt_Disc_VWeight.Text = "0";
            this.txt_Disc_VWeight.TextChanged += new System.EventHandler(this.txt_Disc_VWeight_TextChanged);
            // 
            // btnDiscPiecesView
            // 
            this.btnDiscPiecesView.Location = new System.Drawing.Point(426, 17);
            this.btnDiscPiecesView.Name = "btnDiscPiecesView";
            this.btnDiscPiecesView.Size = new System.Drawing.Size(70, 24);
            this.btnDiscPiecesView.TabIndex = 71;
            this.btnDiscPiecesView.Text = "Pieces";
            this.btnDiscPiecesView.Click += new System.EventHandler(this.btnDiscPiecesView_Click);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(502, 22);
            this.Label12.Name = "Label12";
            this.Label12.TabIndex = 72;
            this.Label12.Text = "Ch. Wt";
            // 
            // txt_Disc_ChargeWeight
            // 
            this.txt_Disc_ChargeWeight.Location = new System.Drawing.Point(564, 19);
            this.txt_Disc_ChargeWeight.Name = "txt_Disc_ChargeWeight";
            this.txt_Disc_ChargeWeight.Size = new System.Drawing.Size(66, 20);
            this.txt_Disc_ChargeWeight.ReadOnly = true;
            this.txt_Disc_ChargeWeight.TabIndex = 73;
            this.txt_Disc_ChargeWeight.Text = "250";
            this.txt_Disc_ChargeWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_ChargeWeight_Validating);
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(8, 50);
            this.Label23.Name = "Label23";
            this.Label23.TabIndex = 74;
            this.Label23.Text = "Decl. Value";
            // 
            // txt_Disc_DValue
            // 
            this.txt_Disc_DValue.Location = new System.Drawing.Point(70, 47);
            this.txt_Disc_DValue.Name = "txt_Disc_DValue";
            this.txt_Disc_DValue.Size = new System.Drawing.Size(90, 20);
            this.txt_Disc_DValue.TabIndex = 75;
            this.txt_Disc_DValue.Text = "1";
            this.txt_Disc_DValue.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_DValue_Validating);
            this.txt_Disc_DValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Disc_DValue_KeyDown);
            this.txt_Disc_DValue.Enter += new System.EventHandler(this.txt_Disc_DValue_Enter);
            this.txt_Disc_DValue.Leave += new System.EventHandler(this.txt_Disc_DValue_Leave);
            // 
            // rdoNI
            // 
            this.rdoNI.Location = new System.Drawing.Point(170, 47);
            this.rdoNI.Name = "rdoNI";
            this.rdoNI.Size = new System.Drawing.Size(50, 20);
            this.rdoNI.Checked = true;
            this.rdoNI.TabIndex = 76;
            this.rdoNI.Text = "NI";
            this.rdoNI.CheckedChanged += new System.EventHandler(this.rdoNI_CheckedChanged);
            this.rdoNI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoNI_Validating);
            this.rdoNI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoNI_KeyDown);
            // 
            // rdoPI
            // 
            this.rdoPI.Location = new System.Drawing.Point(222, 47);
            this.rdoPI.Name = "rdoPI";
            this.rdoPI.Size = new System.Drawing.Size(50, 20);
            this.rdoPI.TabIndex = 77;
            this.rdoPI.Text = "PI";
            // 
            // rdoCI
            // 
            this.rdoCI.Location = new System.Drawing.Point(274, 47);
            this.rdoCI.Name = "rdoCI";
            this.rdoCI.Size = new System.Drawing.Size(50, 20);
            this.rdoCI.TabIndex = 78;
            this.rdoCI.Text = "CI";
            // 
            // chkInsured
            // 
            this.chkInsured.Location = new System.Drawing.Point(330, 47);
            this.chkInsured.Name = "chkInsured";
            this.chkInsured.Size = new System.Drawing.Size(80, 20);
            this.chkInsured.TabIndex = 79;
            this.chkInsured.Text = "Insured";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(494, 50);
            this.label29.Name = "label29";
            this.label29.TabIndex = 80;
            this.label29.Text = "Ins. %";
            // 
            // txt_InsuranceValue
            // 
            this.txt_InsuranceValue.Location = new System.Drawing.Point(564, 47);
            this.txt_InsuranceValue.Name = "txt_InsuranceValue";
            this.txt_InsuranceValue.Size = new System.Drawing.Size(66, 20);
            this.txt_InsuranceValue.ReadOnly = true;
            this.txt_InsuranceValue.TabIndex = 81;
            this.txt_InsuranceValue.Text = "0";
            this.txt_InsuranceValue.TextChanged += new System.EventHandler(this.txt_InsuranceValue_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 78);
            this.label31.Name = "label31";
            this.label31.TabIndex = 82;
            this.label31.Text = "Ins. Amt";
            // 
            // txt_InsuranceAmount
            // 
            this.txt_InsuranceAmount.Location = new System.Drawing.Point(70, 75);
            this.txt_InsuranceAmount.Name = "txt_InsuranceAmount";
            this.txt_InsuranceAmount.Size = new System.Drawing.Size(90, 20);
            this.txt_InsuranceAmount.ReadOnly = true;
            this.txt_InsuranceAmount.TabIndex = 83;
            this.txt_InsuranceAmount.Text = "0";
            // 
            // chkMtd
            // 
            this.chkMtd.Location = new System.Drawing.Point(170, 75);
            this.chkMtd.Name = "chkMtd";
            this.chkMtd.Size = new System.Drawing.Size(60, 20);
            this.chkMtd.TabIndex = 84;
            this.chkMtd.Text = "MTD";
            this.chkMtd.CheckStateChanged += new System.EventHandler(this.chkMtd_CheckStateChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(232, 78);
            this.label47.Name = "label47";
            this.label47.TabIndex = 85;
            this.label47.Text = "MTD Amt";
            // 
            // txt_Mtd_Amount
            // 
            this.txt_Mtd_Amount.Location = new System.Drawing.Point(290, 75);
            this.txt_Mtd_Amount.Name = "txt_Mtd_Amount";
            this.txt_Mtd_Amount.Size = new System.Drawing.Size(70, 20);
            this.txt_Mtd_Amount.ReadOnly = true;
            this.txt_Mtd_Amount.TabIndex = 86;
            this.txt_Mtd_Amount.Text = "0";
            // 
            // lbl_pcs
            // 
            this.lbl_pcs.AutoSize = true;
            this.lbl_pcs.Location = new System.Drawing.Point(380, 78);
            this.lbl_pcs.Name = "lbl_pcs";
            this.lbl_pcs.TabIndex = 87;
            this.lbl_pcs.Text = "Total Pcs";
            // 
            // total_pcs_txt
            // 
            this.total_pcs_txt.Location = new System.Drawing.Point(442, 75);
            this.total_pcs_txt.Name = "total_pcs_txt";
            this.total_pcs_txt.Size = new System.Drawing.Size(50, 20);
            this.total_pcs_txt.ReadOnly = true;
            this.total_pcs_txt.TabIndex = 88;
            this.total_pcs_txt.Text = "0";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(8, 106);
            this.Label5.Name = "Label5";
            this.Label5.TabIndex = 89;
            this.Label5.Text = "Rate";
            // 
            // txt_Rate
            // 
            this.txt_Rate.Location = new System.Drawing.Point(70, 103);
            this.txt_Rate.Name = "txt_Rate";
            this.txt_Rate.Size = new System.Drawing.Size(90, 20);
            this.txt_Rate.ReadOnly = true;
            this.txt_Rate.TabIndex = 90;
            this.txt_Rate.Text = "0";
            // 
            // lbl_disc
            // 
            this.lbl_disc.AutoSize = true;
            this.lbl_disc.Location = new System.Drawing.Point(170, 106);
            this.lbl_disc.Name = "lbl_disc";
            this.lbl_disc.TabIndex = 91;
            this.lbl_disc.Text = "Disc. Rate";
            // 
            // txt_Disc_Rate
            // 
            this.txt_Disc_Rate.Location = new System.Drawing.Point(232, 103);
            this.txt_Disc_Rate.Name = "txt_Disc_Rate";
            this.txt_Disc_Rate.Size = new System.Drawing.Size(60, 20);
            this.txt_Disc_Rate.ReadOnly = true;
            this.txt_Disc_Rate.TabIndex = 92;
            this.txt_Disc_Rate.Text = "0";
            // 
            // lbl_Disc_Rate_Percent
            // 
            this.lbl_Disc_Rate_Percent.AutoSize = true;
            this.lbl_Disc_Rate_Percent.Location = new System.Drawing.Point(294, 106);
            this.lbl_Disc_Rate_Percent.Name = "lbl_Disc_Rate_Percent";
            this.lbl_Disc_Rate_Percent.TabIndex = 93;
            this.lbl_Disc_Rate_Percent.Text = "%";
            // 
            // lbl_disc_rate
            // 
            this.lbl_disc_rate.Location = new System.Drawing.Point(318, 101);
            this.lbl_disc_rate.Name = "lbl_disc_rate";
            this.lbl_disc_rate.Size = new System.Drawing.Size(70, 24);
            this.lbl_disc_rate.Visible = false;
            this.lbl_disc_rate.TabIndex = 94;
            this.lbl_disc_rate.Text = "Discount";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(394, 106);
            this.label9.Name = "label9";
            this.label9.TabIndex = 95;
            this.label9.Text = "Type";
            // 
            // txt_Disc_Type
            // 
            this.txt_Disc_Type.Location = new System.Drawing.Point(436, 103);
            this.txt_Disc_Type.Name = "txt_Disc_Type";
            this.txt_Disc_Type.Size = new System.Drawing.Size(70, 20);
            this.txt_Disc_Type.ReadOnly = true;
            this.txt_Disc_Type.TabIndex = 96;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(510, 106);
            this.Label6.Name = "Label6";
            this.Label6.TabIndex = 97;
            this.Label6.Text = "Disc.";
            // 
            // txt_Disc_Amount
            // 
            this.txt_Disc_Amount.Location = new System.Drawing.Point(564, 103);
            this.txt_Disc_Amount.Name = "txt_Disc_Amount";
            this.txt_Disc_Amount.Size = new System.Drawing.Size(66, 20);
            this.txt_Disc_Amount.ReadOnly = true;
            this.txt_Disc_Amount.TabIndex = 98;
            this.txt_Disc_Amount.Text = "0";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 134);
            this.label43.Name = "label43";
            this.label43.TabIndex = 99;
            this.label43.Text = "Fuel";
            // 
            // txt_disc_fuel_impact
            // 
            this.txt_disc_fuel_impact.Location = new System.Drawing.Point(70, 131);
            this.txt_disc_fuel_impact.Name = "txt_disc_fuel_impact";
            this.txt_disc_fuel_impact.Size = new System.Drawing.Size(90, 20);
            this.txt_disc_fuel_impact.ReadOnly = true;
            this.txt_disc_fuel_impact.TabIndex = 100;
            this.txt_disc_fuel_impact.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(170, 134);
            this.label24.Name = "label24";
            this.label24.TabIndex = 101;
            this.label24.Text = "Extras";
            // 
            // txt_Extra
            // 
            this.txt_Extra.Location = new System.Drawing.Point(232, 131);
            this.txt_Extra.Name = "txt_Extra";
            this.txt_Extra.Size = new System.Drawing.Size(60, 20);
            this.txt_Extra.ReadOnly = true;
            this.txt_Extra.TabIndex = 102;
            this.txt_Extra.Text = "0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(300, 134);
            this.label30.Name = "label30";
            this.label30.TabIndex = 103;
            this.label30.Text = "Sub Total";
            // 
            // txt_SubTotal
            // 
            this.txt_SubTotal.Location = new System.Drawing.Point(362, 131);
            this.txt_SubTotal.Name = "txt_SubTotal";
            this.txt_SubTotal.Size = new System.Drawing.Size(90, 20);
            this.txt_SubTotal.ReadOnly = true;
            this.txt_SubTotal.TabIndex = 104;
            this.txt_SubTotal.Text = "0";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(460, 134);
            this.Label14.Name = "Label14";
            this.Label14.TabIndex = 105;
            this.Label14.Text = "Amount";
            // 
            // txt_Amount
            // 
            this.txt_Amount.Location = new System.Drawing.Point(530, 131);
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Size = new System.Drawing.Size(100, 20);
            this.txt_Amount.ReadOnly = true;
            this.txt_Amount.TabIndex = 106;
            this.txt_Amount.Text = "0";
            // 
            // btn_Disc_Add
            // 
            this.btn_Disc_Add.Location = new System.Drawing.Point(70, 162);
            this.btn_Disc_Add.Name = "btn_Disc_Add";
            this.btn_Disc_Add.Size = new System.Drawing.Size(110, 30);
            this.btn_Disc_Add.TabIndex = 107;
            this.btn_Disc_Add.Text = "&Add";
            this.btn_Disc_Add.Click += new System.EventHandler(this.btn_Disc_Add_Click);
            this.btn_Disc_Add.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btn_Disc_Add_KeyDown);
            // 
            // cmd_Disc_Save
            // 
            this.cmd_Disc_Save.Location = new System.Drawing.Point(186, 162);
            this.cmd_Disc_Save.Name = "cmd_Disc_Save";
            this.cmd_Disc_Save.Size = new System.Drawing.Size(120, 30);
            this.cmd_Disc_Save.TabIndex = 108;
            this.cmd_Disc_Save.Text = "&Save && Print";
            this.cmd_Disc_Save.Click += new System.EventHandler(this.cmd_save_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmb_vas);
            this.groupBox7.Controls.Add(this.txtVasAmount);
            this.groupBox7.Controls.Add(this.btnAddVas);
            this.groupBox7.Controls.Add(this.dg_vas);
            this.groupBox7.Location = new System.Drawing.Point(660, 403);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(320, 200);
            this.groupBox7.TabIndex = 109;
            this.groupBox7.Text = "VAS";
            // 
            // cmb_vas
            // 
            this.cmb_vas.Location = new System.Drawing.Point(8, 19);
            this.cmb_vas.Name = "cmb_vas";
            this.cmb_vas.Size = new System.Drawing.Size(170, 21);
            this.cmb_vas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vas.TabIndex = 110;
            this.cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged_1);
            this.cmb_vas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_vas_KeyDown);
            this.cmb_vas.Enter += new System.EventHandler(this.cmb_vas_Enter);
            this.cmb_vas.Leave += new System.EventHandler(this.cmb_vas_Leave);
            // 
            // txtVasAmount
            // 
            this.txtVasAmount.Location = new System.Drawing.Point(184, 19);
            this.txtVasAmount.Name = "txtVasAmount";
            this.txtVasAmount.Size = new System.Drawing.Size(60, 20);
            this.txtVasAmount.TabIndex = 111;
            // 
            // btnAddVas
            // 
            this.btnAddVas.Location = new System.Drawing.Point(250, 17);
            this.btnAddVas.Name = "btnAddVas";
            this.btnAddVas.Size = new System.Drawing.Size(60, 24);
            this.btnAddVas.TabIndex = 112;
            this.btnAddVas.Text = "Add";
            this.btnAddVas.Click += new System.EventHandler(this.btnAddVas_Click);
            this.btnAddVas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnAddVas_KeyDown);
            // 
            // dg_vas
            // 
            this.dg_vas.AllowUserToAddRows = false;
            this.dg_vas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_vas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Title,
            this.vas_code,
            this.amount,
            this.btnRemoveVas});
            this.dg_vas.Location = new System.Drawing.Point(8, 46);
            this.dg_vas.Name = "dg_vas";
            this.dg_vas.Size = new System.Drawing.Size(302, 146);
            this.dg_vas.ReadOnly = true;
            this.dg_vas.RowHeadersVisible = false;
            this.dg_vas.TabIndex = 113;
            this.dg_vas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_vas_CellContentClick);
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // Title
            // 
            this.Title.HeaderText = "Title";
            this.Title.Name = "Title";
            this.Title.Width = 110;
            // 
            // vas_code
            // 
            this.vas_code.HeaderText = "Code";
            this.vas_code.Name = "vas_code";
            this.vas_code.Width = 50;
            // 
            // amount
            // 
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.Width = 60;
            // 
            // btnRemoveVas
            // 
            this.btnRemoveVas.HeaderText = "";
            this.btnRemoveVas.Name = "btnRemoveVas";
            this.btnRemoveVas.Text = "Remove";
            this.btnRemoveVas.UseColumnTextForButtonValue = true;
            this.btnRemoveVas.Width = 60;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.Label39);
            this.groupBox8.Controls.Add(this.txt_item_title);
            this.groupBox8.Controls.Add(this.Label40);
            this.groupBox8.Controls.Add(this.txt_item_amount);
            this.groupBox8.Controls.Add(this.btnAddItem);
            this.groupBox8.Controls.Add(this.dg_item);
            this.groupBox8.Controls.Add(this.label44);
            this.groupBox8.Controls.Add(this.txt_cod_amount);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Location = new System.Drawing.Point(12, 607);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(400, 175);
            this.groupBox8.TabIndex = 114;
            this.groupBox8.Text = "COD Items";
            this.groupBox8.Enter += new System.EventHandler(this.groupBox8_Enter);
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Location = new System.Drawing.Point(8, 22);
            this.Label39.Name = "Label39";
            this.Label39.TabIndex = 115;
            this.Label39.Text = "Item";
            // 
            // txt_item_title
            // 
            this.txt_item_title.Location = new System.Drawing.Point(70, 19);
            this.txt_item_title.Name = "txt_item_title";
            this.txt_item_title.Size = new System.Drawing.Size(320, 20);
            this.txt_item_title.TabIndex = 116;
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(8, 48);
            this.Label40.Name = "Label40";
            this.Label40.TabIndex = 117;
            this.Label40.Text = "Amount";
            // 
            // txt_item_amount
            // 
            this.txt_item_amount.Location = new System.Drawing.Point(70, 45);
            this.txt_item_amount.Name = "txt_item_amount";
            this.txt_item_amount.Size = new System.Drawing.Size(90, 20);
            this.txt_item_amount.TabIndex = 118;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Location = new System.Drawing.Point(170, 43);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(70, 24);
            this.btnAddItem.TabIndex = 119;
            this.btnAddItem.Text = "Add";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // dg_item
            // 
            this.dg_item.AllowUserToAddRows = false;
            this.dg_item.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_item.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewButtonColumn1});
            this.dg_item.Location = new System.Drawing.Point(8, 72);
            this.dg_item.Name = "dg_item";
            this.dg_item.Size = new System.Drawing.Size(384, 70);
            this.dg_item.ReadOnly = true;
            this.dg_item.RowHeadersVisible = false;
            this.dg_item.TabIndex = 120;
            this.dg_item.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_item_CellContentClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Item";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 220;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "Remove";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 60;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 151);
            this.label44.Name = "label44";
            this.label44.TabIndex = 121;
            this.label44.Text = "COD Amount";
            // 
            // txt_cod_amount
            // 
            this.txt_cod_amount.Location = new System.Drawing.Point(90, 148);
            this.txt_cod_amount.Name = "txt_cod_amount";
            this.txt_cod_amount.Size = new System.Drawing.Size(100, 20);
            this.txt_cod_amount.ReadOnly = true;
            this.txt_cod_amount.TabIndex = 122;
            this.txt_cod_amount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 151);
            this.label1.Name = "label1";
            this.label1.TabIndex = 123;
            this.label1.Text = "Rs.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(420, 612);
            this.label15.Name = "label15";
            this.label15.TabIndex = 124;
            this.label15.Text = "Counter";
            // 
            // cbo_Disc_Counter
            // 
            this.cbo_Disc_Counter.Location = new System.Drawing.Point(500, 609);
            this.cbo_Disc_Counter.Name = "cbo_Disc_Counter";
            this.cbo_Disc_Counter.Size = new System.Drawing.Size(60, 21);
            this.cbo_Disc_Counter.Items.AddRange(new object[] { "1" });
            this.cbo_Disc_Counter.TabIndex = 125;
            this.cbo_Disc_Counter.Text = "1";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(570, 612);
            this.label21.Name = "label21";
            this.label21.TabIndex = 126;
            this.label21.Text = "R. Date";
            // 
            // dtp_Disc_R_Date
            // 
            this.dtp_Disc_R_Date.Location = new System.Drawing.Point(620, 609);
            this.dtp_Disc_R_Date.Name = "dtp_Disc_R_Date";
            this.dtp_Disc_R_Date.Size = new System.Drawing.Size(110, 20);
            this.dtp_Disc_R_Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Disc_R_Date.TabIndex = 127;
            // 
            // opt_Disc_Dom
            // 
            this.opt_Disc_Dom.Location = new System.Drawing.Point(740, 609);
            this.opt_Disc_Dom.Name = "opt_Disc_Dom";
            this.opt_Disc_Dom.Size = new System.Drawing.Size(90, 20);
            this.opt_Disc_Dom.Checked = true;
            this.opt_Disc_Dom.TabIndex = 128;
            this.opt_Disc_Dom.Text = "Domestic";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(420, 637);
            this.label48.Name = "label48";
            this.label48.TabIndex = 129;
            this.label48.Text = "COD Charges";
            // 
            // txt_codcharges
            // 
            this.txt_codcharges.Location = new System.Drawing.Point(500, 634);
            this.txt_codcharges.Name = "txt_codcharges";
            this.txt_codcharges.Size = new System.Drawing.Size(60, 20);
            this.txt_codcharges.TabIndex = 130;
            this.txt_codcharges.Text = "0";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(570, 637);
            this.label49.Name = "label49";
            this.label49.TabIndex = 131;
            this.label49.Text = "Octroi Amt";
            // 
            // txt_Disc_OctriAmt
            // 
            this.txt_Disc_OctriAmt.Location = new System.Drawing.Point(640, 634);
            this.txt_Disc_OctriAmt.Name = "txt_Disc_OctriAmt";
            this.txt_Disc_OctriAmt.Size = new System.Drawing.Size(60, 20);
            this.txt_Disc_OctriAmt.TabIndex = 132;
            this.txt_Disc_OctriAmt.Text = "0";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(710, 637);
            this.label50.Name = "label50";
            this.label50.TabIndex = 133;
            this.label50.Text = "Co-load";
            // 
            // txt_fvCoLoadAmount
            // 
            this.txt_fvCoLoadAmount.Location = new System.Drawing.Point(770, 634);
            this.txt_fvCoLoadAmount.Name = "txt_fvCoLoadAmount";
            this.txt_fvCoLoadAmount.Size = new System.Drawing.Size(60, 20);
            this.txt_fvCoLoadAmount.TabIndex = 134;
            this.txt_fvCoLoadAmount.Text = "0";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(420, 662);
            this.label51.Name = "label51";
            this.label51.TabIndex = 135;
            this.label51.Text = "Freight";
            // 
            // txtFreightAmount
            // 
            this.txtFreightAmount.Location = new System.Drawing.Point(500, 659);
            this.txtFreightAmount.Name = "txtFreightAmount";
            this.txtFreightAmount.Size = new System.Drawing.Size(60, 20);
            this.txtFreightAmount.TabIndex = 136;
            this.txtFreightAmount.Text = "0";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(570, 662);
            this.label57.Name = "label57";
            this.label57.TabIndex = 137;
            this.label57.Text = "Octroi";
            // 
            // txtOctroi
            // 
            this.txtOctroi.Location = new System.Drawing.Point(640, 659);
            this.txtOctroi.Name = "txtOctroi";
            this.txtOctroi.Size = new System.Drawing.Size(60, 20);
            this.txtOctroi.TabIndex = 138;
            this.txtOctroi.Text = "0";
            // 
            // lblll
            // 
            this.lblll.AutoSize = true;
            this.lblll.Location = new System.Drawing.Point(710, 662);
            this.lblll.Name = "lblll";
            this.lblll.TabIndex = 139;
            this.lblll.Text = "NTS Amt";
            // 
            // txtNts_Amount
            // 
            this.txtNts_Amount.Location = new System.Drawing.Point(770, 659);
            this.txtNts_Amount.Name = "txtNts_Amount";
            this.txtNts_Amount.Size = new System.Drawing.Size(60, 20);
            this.txtNts_Amount.TabIndex = 140;
            this.txtNts_Amount.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 792);
            this.label13.Name = "label13";
            this.label13.TabIndex = 141;
            this.label13.Text = "Total Weight";
            // 
            // txt_Disc_TotalWeight
            // 
            this.txt_Disc_TotalWeight.Location = new System.Drawing.Point(94, 789);
            this.txt_Disc_TotalWeight.Name = "txt_Disc_TotalWeight";
            this.txt_Disc_TotalWeight.Size = new System.Drawing.Size(70, 20);
            this.txt_Disc_TotalWeight.ReadOnly = true;
            this.txt_Disc_TotalWeight.TabIndex = 142;
            this.txt_Disc_TotalWeight.Text = "0";
            this.txt_Disc_TotalWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Disc_TotalWeight_Validating);
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(172, 792);
            this.Label26.Name = "Label26";
            this.Label26.TabIndex = 143;
            this.Label26.Text = "Total";
            // 
            // txt_Total
            // 
            this.txt_Total.Location = new System.Drawing.Point(214, 789);
            this.txt_Total.Name = "txt_Total";
            this.txt_Total.Size = new System.Drawing.Size(90, 20);
            this.txt_Total.ReadOnly = true;
            this.txt_Total.TabIndex = 144;
            this.txt_Total.Text = "0";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(312, 792);
            this.Label18.Name = "Label18";
            this.Label18.TabIndex = 145;
            this.Label18.Text = "Total Disc.";
            // 
            // txt_TotalDiscount
            // 
            this.txt_TotalDiscount.Location = new System.Drawing.Point(394, 789);
            this.txt_TotalDiscount.Name = "txt_TotalDiscount";
            this.txt_TotalDiscount.Size = new System.Drawing.Size(80, 20);
            this.txt_TotalDiscount.ReadOnly = true;
            this.txt_TotalDiscount.TabIndex = 146;
            this.txt_TotalDiscount.Text = "0";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(482, 786);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 26);
            this.button1.TabIndex = 147;
            this.button1.Text = "Receipt";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(556, 786);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(30, 26);
            this.button2.TabIndex = 148;
            this.button2.Text = "...";
            // 
            // txt_Reprint
            // 
            this.txt_Reprint.Location = new System.Drawing.Point(592, 789);
            this.txt_Reprint.Name = "txt_Reprint";
            this.txt_Reprint.Size = new System.Drawing.Size(100, 20);
            this.txt_Reprint.TabIndex = 149;
            this.txt_Reprint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Reprint_KeyDown);
            // 
            // cmd_Reprint
            // 
            this.cmd_Reprint.Location = new System.Drawing.Point(696, 786);
            this.cmd_Reprint.Name = "cmd_Reprint";
            this.cmd_Reprint.Size = new System.Drawing.Size(95, 26);
            this.cmd_Reprint.TabIndex = 150;
            this.cmd_Reprint.Text = "Reprint Receipt";
            this.cmd_Reprint.Click += new System.EventHandler(this.cmd_Reprint_Click);
            // 
            // cmd_Reprint_Awb
            // 
            this.cmd_Reprint_Awb.Location = new System.Drawing.Point(795, 786);
            this.cmd_Reprint_Awb.Name = "cmd_Reprint_Awb";
            this.cmd_Reprint_Awb.Size = new System.Drawing.Size(90, 26);
            this.cmd_Reprint_Awb.TabIndex = 151;
            this.cmd_Reprint_Awb.Text = "Reprint AWB";
            this.cmd_Reprint_Awb.Click += new System.EventHandler(this.cmd_Reprint_Awb_Click);
            // 
            // btn_Print_Awb
            // 
            this.btn_Print_Awb.Location = new System.Drawing.Point(889, 786);
            this.btn_Print_Awb.Name = "btn_Print_Awb";
            this.btn_Print_Awb.Size = new System.Drawing.Size(90, 26);
            this.btn_Print_Awb.TabIndex = 152;
            this.btn_Print_Awb.Text = "Print AWB";
            this.btn_Print_Awb.Click += new System.EventHandler(this.btn_Print_Awb_Click);
            // 
            // frmCodElroliaCnDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 822);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cbo_Disc_Counter);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.dtp_Disc_R_Date);
            this.Controls.Add(this.opt_Disc_Dom);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.txt_codcharges);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.txt_Disc_OctriAmt);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.txt_fvCoLoadAmount);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.txtFreightAmount);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.txtOctroi);
            this.Controls.Add(this.lblll);
            this.Controls.Add(this.txtNts_Amount);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txt_Disc_TotalWeight);
            this.Controls.Add(this.Label26);
            this.Controls.Add(this.txt_Total);
            this.Controls.Add(this.Label18);
            this.Controls.Add(this.txt_TotalDiscount);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txt_Reprint);
            this.Controls.Add(this.cmd_Reprint);
            this.Controls.Add(this.cmd_Reprint_Awb);
            this.Controls.Add(this.btn_Print_Awb);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmCodElroliaCnDiscount";
            this.Text = "COD Discount Booking";
            this.Load += new System.EventHandler(this.CodDiscount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_item)).EndInit();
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
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbo_Disc_Counter;
        private System.Windows.Forms.DateTimePicker dtp_Disc_R_Date;
        private System.Windows.Forms.RadioButton opt_Disc_Dom;
        private System.Windows.Forms.TextBox txt_codcharges;
        private System.Windows.Forms.TextBox txt_Disc_OctriAmt;
        private System.Windows.Forms.TextBox txt_fvCoLoadAmount;
        private System.Windows.Forms.TextBox txtFreightAmount;
        private System.Windows.Forms.TextBox txtOctroi;
        private System.Windows.Forms.TextBox txtNts_Amount;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_Print_Awb;
    }
}
