namespace DravoLio
{
    partial class frmSalesPoint
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.txt_CName = new System.Windows.Forms.TextBox();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtMtdCommition = new System.Windows.Forms.TextBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txt_Counter = new System.Windows.Forms.TextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.txt_Total = new System.Windows.Forms.TextBox();
            this.cbx_Already_booked = new System.Windows.Forms.CheckBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.txt_cnno = new System.Windows.Forms.TextBox();
            this.chk_Cancel = new System.Windows.Forms.CheckBox();
            this.lblLastCN = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.txt_date = new System.Windows.Forms.DateTimePicker();
            this.Label26 = new System.Windows.Forms.Label();
            this.dt_Billing = new System.Windows.Forms.DateTimePicker();
            this.lbl_Book_Type = new System.Windows.Forms.Label();
            this.cmb_PayMode = new System.Windows.Forms.ComboBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txt_courier = new System.Windows.Forms.TextBox();
            this.lbl_ship_code = new System.Windows.Forms.Label();
            this.cmb_ship_type = new System.Windows.Forms.ComboBox();
            this.txt_ship_code = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.lbl_geo_area = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.txt_Clnt_id = new System.Windows.Forms.TextBox();
            this.Label37 = new System.Windows.Forms.Label();
            this.txt_MinKg = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.cmb_client_name = new System.Windows.Forms.ComboBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txt_Mobto = new System.Windows.Forms.MaskedTextBox();
            this.chk_cons_contact = new System.Windows.Forms.CheckBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txt_Phto = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txt_ToName = new System.Windows.Forms.TextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.txt_AddTo = new System.Windows.Forms.TextBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.txt_FromMob = new System.Windows.Forms.MaskedTextBox();
            this.chk_shp_contact = new System.Windows.Forms.CheckBox();
            this.Label34 = new System.Windows.Forms.Label();
            this.txt_FromPhone = new System.Windows.Forms.TextBox();
            this.chkSame = new System.Windows.Forms.CheckBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.txt_FromName = new System.Windows.Forms.TextBox();
            this.Label36 = new System.Windows.Forms.Label();
            this.txt_FromAdd = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txt_FromCnic = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txt_FromNtn = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cbxPromo = new System.Windows.Forms.ComboBox();
            this.chkboxpromolock = new System.Windows.Forms.CheckBox();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txt_Pcs = new System.Windows.Forms.TextBox();
            this.btnPiecesView = new System.Windows.Forms.Button();
            this.Label6 = new System.Windows.Forms.Label();
            this.txt_Weight = new System.Windows.Forms.TextBox();
            this.cmb_Weight_Unit = new System.Windows.Forms.ComboBox();
            this.Label40 = new System.Windows.Forms.Label();
            this.txt_VWeight = new System.Windows.Forms.TextBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.txt_Lenght = new System.Windows.Forms.TextBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.txt_Width = new System.Windows.Forms.TextBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.txt_Height = new System.Windows.Forms.TextBox();
            this.chk_Cbm = new System.Windows.Forms.CheckBox();
            this.rdo_CBM = new System.Windows.Forms.RadioButton();
            this.Label12 = new System.Windows.Forms.Label();
            this.txt_ChargeWeight = new System.Windows.Forms.TextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.txt_Item = new System.Windows.Forms.TextBox();
            this.lbl_flyer = new System.Windows.Forms.Label();
            this.txt_FlyerNo = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.txt_DValue = new System.Windows.Forms.TextBox();
            this.rdoNI = new System.Windows.Forms.RadioButton();
            this.rdoPI = new System.Windows.Forms.RadioButton();
            this.rdoCI = new System.Windows.Forms.RadioButton();
            this.Label23 = new System.Windows.Forms.Label();
            this.txt_InsuranceValue = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txt_InsAmount = new System.Windows.Forms.TextBox();
            this.chkInsured = new System.Windows.Forms.CheckBox();
            this.chkMtd = new System.Windows.Forms.CheckBox();
            this.ddlistMtdRates = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txt_Mtd_Amount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_fuel_impact = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txt_Rate = new System.Windows.Forms.TextBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.txt_FixRate = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txt_Extra = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txt_Amount = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.cmd_Save = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnCoupon = new System.Windows.Forms.Button();
            this.btnDiscount = new System.Windows.Forms.Button();
            this.btnCod = new System.Windows.Forms.Button();
            this.Label39 = new System.Windows.Forms.Label();
            this.txt_Reprint = new System.Windows.Forms.TextBox();
            this.cmd_Reprint = new System.Windows.Forms.Button();
            this.Label38 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmb_vas = new System.Windows.Forms.ComboBox();
            this.txtVasAmount = new System.Windows.Forms.TextBox();
            this.btnAddVas = new System.Windows.Forms.Button();
            this.txt_VasAmount = new System.Windows.Forms.TextBox();
            this.dg_vas = new System.Windows.Forms.DataGridView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vas_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveVas = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.txt_CName);
            this.panel1.Controls.Add(this.txt_Name);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.txtMtdCommition);
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(0)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1184, 48);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Location = new System.Drawing.Point(8, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label28.Location = new System.Drawing.Point(56, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(330, 26);
            this.label28.TabIndex = 1;
            this.label28.Text = "Retail Management System";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(420, 16);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(50, 13);
            this.label42.TabIndex = 2;
            this.label42.Text = "Express:";
            // 
            // txt_CName
            // 
            this.txt_CName.ReadOnly = true;
            this.txt_CName.TabStop = false;
            this.txt_CName.Location = new System.Drawing.Point(474, 13);
            this.txt_CName.Name = "txt_CName";
            this.txt_CName.Size = new System.Drawing.Size(200, 20);
            this.txt_CName.TabIndex = 3;
            // 
            // txt_Name
            // 
            this.txt_Name.ReadOnly = true;
            this.txt_Name.TabStop = false;
            this.txt_Name.Location = new System.Drawing.Point(680, 13);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(200, 20);
            this.txt_Name.TabIndex = 4;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(900, 16);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(95, 13);
            this.label41.TabIndex = 5;
            this.label41.Text = "MTD Commission:";
            // 
            // txtMtdCommition
            // 
            this.txtMtdCommition.ReadOnly = true;
            this.txtMtdCommition.TabStop = false;
            this.txtMtdCommition.Location = new System.Drawing.Point(1000, 13);
            this.txtMtdCommition.Name = "txtMtdCommition";
            this.txtMtdCommition.Size = new System.Drawing.Size(80, 20);
            this.txtMtdCommition.TabIndex = 6;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Label7);
            this.GroupBox1.Controls.Add(this.txt_Counter);
            this.GroupBox1.Controls.Add(this.Label25);
            this.GroupBox1.Controls.Add(this.txt_Total);
            this.GroupBox1.Controls.Add(this.cbx_Already_booked);
            this.GroupBox1.Controls.Add(this.Label20);
            this.GroupBox1.Controls.Add(this.txt_cnno);
            this.GroupBox1.Controls.Add(this.chk_Cancel);
            this.GroupBox1.Controls.Add(this.lblLastCN);
            this.GroupBox1.Controls.Add(this.Label16);
            this.GroupBox1.Controls.Add(this.txt_date);
            this.GroupBox1.Controls.Add(this.Label26);
            this.GroupBox1.Controls.Add(this.dt_Billing);
            this.GroupBox1.Controls.Add(this.lbl_Book_Type);
            this.GroupBox1.Controls.Add(this.cmb_PayMode);
            this.GroupBox1.Controls.Add(this.Label10);
            this.GroupBox1.Controls.Add(this.txt_courier);
            this.GroupBox1.Controls.Add(this.lbl_ship_code);
            this.GroupBox1.Controls.Add(this.cmb_ship_type);
            this.GroupBox1.Controls.Add(this.txt_ship_code);
            this.GroupBox1.Controls.Add(this.Label17);
            this.GroupBox1.Controls.Add(this.TextBox1);
            this.GroupBox1.Controls.Add(this.Label27);
            this.GroupBox1.Controls.Add(this.cmb_City);
            this.GroupBox1.Controls.Add(this.lbl_geo_area);
            this.GroupBox1.Controls.Add(this.Label21);
            this.GroupBox1.Controls.Add(this.txt_Clnt_id);
            this.GroupBox1.Controls.Add(this.Label37);
            this.GroupBox1.Controls.Add(this.txt_MinKg);
            this.GroupBox1.Controls.Add(this.Label14);
            this.GroupBox1.Controls.Add(this.cmb_client_name);
            this.GroupBox1.Controls.Add(this.Label13);
            this.GroupBox1.Location = new System.Drawing.Point(8, 54);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(380, 300);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.Text = "Booking";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(8, 22);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(50, 13);
            this.Label7.TabIndex = 0;
            this.Label7.Text = "Counter";
            // 
            // txt_Counter
            // 
            this.txt_Counter.ReadOnly = true;
            this.txt_Counter.TabStop = false;
            this.txt_Counter.Location = new System.Drawing.Point(70, 19);
            this.txt_Counter.Name = "txt_Counter";
            this.txt_Counter.Size = new System.Drawing.Size(60, 20);
            this.txt_Counter.TabIndex = 1;
            this.txt_Counter.TextChanged += new System.EventHandler(this.txt_Counter_TextChanged);
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(150, 22);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(40, 13);
            this.Label25.TabIndex = 2;
            this.Label25.Text = "Total";
            // 
            // txt_Total
            // 
            this.txt_Total.ReadOnly = true;
            this.txt_Total.TabStop = false;
            this.txt_Total.Location = new System.Drawing.Point(200, 19);
            this.txt_Total.Name = "txt_Total";
            this.txt_Total.Size = new System.Drawing.Size(90, 20);
            this.txt_Total.TabIndex = 3;
            // 
            // cbx_Already_booked
            // 
            this.cbx_Already_booked.Location = new System.Drawing.Point(296, 20);
            this.cbx_Already_booked.Name = "cbx_Already_booked";
            this.cbx_Already_booked.Size = new System.Drawing.Size(80, 17);
            this.cbx_Already_booked.TabIndex = 4;
            this.cbx_Already_booked.Text = "Booked";
            this.cbx_Already_booked.UseVisualStyleBackColor = true;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Location = new System.Drawing.Point(8, 48);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(50, 13);
            this.Label20.TabIndex = 5;
            this.Label20.Text = "CN #";
            // 
            // txt_cnno
            // 
            this.txt_cnno.MaxLength = 11;
            this.txt_cnno.Location = new System.Drawing.Point(70, 45);
            this.txt_cnno.Name = "txt_cnno";
            this.txt_cnno.Size = new System.Drawing.Size(120, 20);
            this.txt_cnno.TabIndex = 6;
            this.txt_cnno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_cnno_KeyDown);
            this.txt_cnno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_cnno_KeyPress);
            this.txt_cnno.Validating += new System.ComponentModel.CancelEventHandler(this.txt_cnno_Validating_1);
            this.txt_cnno.GotFocus += new System.EventHandler(this.txt_cnno_GotFocus);
            this.txt_cnno.TextChanged += new System.EventHandler(this.txt_cnno_TextChanged);
            this.txt_cnno.Enter += new System.EventHandler(this.onEnter);
            this.txt_cnno.Leave += new System.EventHandler(this.onLeave);
            // 
            // chk_Cancel
            // 
            this.chk_Cancel.Location = new System.Drawing.Point(200, 47);
            this.chk_Cancel.Name = "chk_Cancel";
            this.chk_Cancel.Size = new System.Drawing.Size(70, 17);
            this.chk_Cancel.TabIndex = 7;
            this.chk_Cancel.Text = "Cancel";
            this.chk_Cancel.UseVisualStyleBackColor = true;
            this.chk_Cancel.CheckedChanged += new System.EventHandler(this.chk_Cancel_CheckedChanged);
            // 
            // lblLastCN
            // 
            this.lblLastCN.AutoSize = true;
            this.lblLastCN.Location = new System.Drawing.Point(276, 48);
            this.lblLastCN.Name = "lblLastCN";
            this.lblLastCN.Size = new System.Drawing.Size(100, 13);
            this.lblLastCN.TabIndex = 8;
            this.lblLastCN.Text = "";
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(8, 74);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(50, 13);
            this.Label16.TabIndex = 9;
            this.Label16.Text = "Date";
            // 
            // txt_date
            // 
            this.txt_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txt_date.TabStop = false;
            this.txt_date.Location = new System.Drawing.Point(70, 71);
            this.txt_date.Name = "txt_date";
            this.txt_date.Size = new System.Drawing.Size(120, 20);
            this.txt_date.TabIndex = 10;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(200, 74);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(40, 13);
            this.Label26.TabIndex = 11;
            this.Label26.Text = "Billing";
            // 
            // dt_Billing
            // 
            this.dt_Billing.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_Billing.Enabled = false;
            this.dt_Billing.Location = new System.Drawing.Point(246, 71);
            this.dt_Billing.Name = "dt_Billing";
            this.dt_Billing.Size = new System.Drawing.Size(126, 20);
            this.dt_Billing.TabIndex = 12;
            // 
            // lbl_Book_Type
            // 
            this.lbl_Book_Type.AutoSize = true;
            this.lbl_Book_Type.Location = new System.Drawing.Point(8, 100);
            this.lbl_Book_Type.Name = "lbl_Book_Type";
            this.lbl_Book_Type.Size = new System.Drawing.Size(60, 13);
            this.lbl_Book_Type.TabIndex = 13;
            this.lbl_Book_Type.Text = "Pay Mode";
            // 
            // cmb_PayMode
            // 
            this.cmb_PayMode.Items.AddRange(new object[] {
            "CASH",
            "CREDIT"});
            this.cmb_PayMode.Location = new System.Drawing.Point(70, 97);
            this.cmb_PayMode.Name = "cmb_PayMode";
            this.cmb_PayMode.Size = new System.Drawing.Size(120, 21);
            this.cmb_PayMode.TabIndex = 14;
            this.cmb_PayMode.Text = "CASH";
            this.cmb_PayMode.SelectedIndexChanged += new System.EventHandler(this.cmb_PayMode_SelectedIndexChanged);
            this.cmb_PayMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_PayMode_KeyDown);
            this.cmb_PayMode.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_PayMode_Validating);
            this.cmb_PayMode.Enter += new System.EventHandler(this.onEnter);
            this.cmb_PayMode.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(200, 100);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(40, 13);
            this.Label10.TabIndex = 15;
            this.Label10.Text = "Courier";
            // 
            // txt_courier
            // 
            this.txt_courier.TabStop = false;
            this.txt_courier.Location = new System.Drawing.Point(246, 97);
            this.txt_courier.Name = "txt_courier";
            this.txt_courier.Size = new System.Drawing.Size(126, 20);
            this.txt_courier.TabIndex = 16;
            // 
            // lbl_ship_code
            // 
            this.lbl_ship_code.AutoSize = true;
            this.lbl_ship_code.Location = new System.Drawing.Point(8, 126);
            this.lbl_ship_code.Name = "lbl_ship_code";
            this.lbl_ship_code.Size = new System.Drawing.Size(60, 13);
            this.lbl_ship_code.TabIndex = 17;
            this.lbl_ship_code.Text = "Shipment";
            // 
            // cmb_ship_type
            // 
            this.cmb_ship_type.Location = new System.Drawing.Point(70, 123);
            this.cmb_ship_type.Name = "cmb_ship_type";
            this.cmb_ship_type.Size = new System.Drawing.Size(220, 21);
            this.cmb_ship_type.TabIndex = 18;
            this.cmb_ship_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ship_type_KeyDown);
            this.cmb_ship_type.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_ship_type_Validating);
            this.cmb_ship_type.Enter += new System.EventHandler(this.onEnter);
            this.cmb_ship_type.Leave += new System.EventHandler(this.onLeave);
            // 
            // txt_ship_code
            // 
            this.txt_ship_code.TabStop = false;
            this.txt_ship_code.Visible = false;
            this.txt_ship_code.Location = new System.Drawing.Point(296, 123);
            this.txt_ship_code.Name = "txt_ship_code";
            this.txt_ship_code.Size = new System.Drawing.Size(76, 20);
            this.txt_ship_code.TabIndex = 19;
            this.txt_ship_code.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ship_code_Validating);
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(8, 152);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(60, 13);
            this.Label17.TabIndex = 20;
            this.Label17.Text = "Origin";
            // 
            // TextBox1
            // 
            this.TextBox1.ReadOnly = true;
            this.TextBox1.TabStop = false;
            this.TextBox1.Location = new System.Drawing.Point(70, 149);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(220, 20);
            this.TextBox1.TabIndex = 21;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(8, 178);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(60, 13);
            this.Label27.TabIndex = 22;
            this.Label27.Text = "Destination";
            // 
            // cmb_City
            // 
            this.cmb_City.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmb_City.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb_City.Location = new System.Drawing.Point(70, 175);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(220, 21);
            this.cmb_City.TabIndex = 23;
            this.cmb_City.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_City_KeyDown);
            this.cmb_City.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_City_Validating1);
            this.cmb_City.Enter += new System.EventHandler(this.onEnter);
            this.cmb_City.Leave += new System.EventHandler(this.onLeave);
            // 
            // lbl_geo_area
            // 
            this.lbl_geo_area.AutoSize = true;
            this.lbl_geo_area.Location = new System.Drawing.Point(296, 178);
            this.lbl_geo_area.Name = "lbl_geo_area";
            this.lbl_geo_area.Size = new System.Drawing.Size(76, 13);
            this.lbl_geo_area.TabIndex = 24;
            this.lbl_geo_area.Text = "";
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(8, 204);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(60, 13);
            this.Label21.TabIndex = 25;
            this.Label21.Text = "Client Id";
            // 
            // txt_Clnt_id
            // 
            this.txt_Clnt_id.ReadOnly = true;
            this.txt_Clnt_id.Location = new System.Drawing.Point(70, 201);
            this.txt_Clnt_id.Name = "txt_Clnt_id";
            this.txt_Clnt_id.Size = new System.Drawing.Size(90, 20);
            this.txt_Clnt_id.TabIndex = 26;
            this.txt_Clnt_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Clnt_id_KeyDown);
            this.txt_Clnt_id.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Clnt_id_Validating);
            this.txt_Clnt_id.TextChanged += new System.EventHandler(this.txt_Clnt_id_TextChanged);
            this.txt_Clnt_id.Enter += new System.EventHandler(this.onEnter);
            this.txt_Clnt_id.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label37
            // 
            this.Label37.AutoSize = true;
            this.Label37.Location = new System.Drawing.Point(170, 204);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(50, 13);
            this.Label37.TabIndex = 27;
            this.Label37.Text = "Min Kg";
            // 
            // txt_MinKg
            // 
            this.txt_MinKg.ReadOnly = true;
            this.txt_MinKg.TabStop = false;
            this.txt_MinKg.Location = new System.Drawing.Point(226, 201);
            this.txt_MinKg.Name = "txt_MinKg";
            this.txt_MinKg.Size = new System.Drawing.Size(64, 20);
            this.txt_MinKg.TabIndex = 28;
            this.txt_MinKg.Text = "0";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(8, 230);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(60, 13);
            this.Label14.TabIndex = 29;
            this.Label14.Text = "Client";
            // 
            // cmb_client_name
            // 
            this.cmb_client_name.Enabled = false;
            this.cmb_client_name.Location = new System.Drawing.Point(70, 227);
            this.cmb_client_name.Name = "cmb_client_name";
            this.cmb_client_name.Size = new System.Drawing.Size(300, 21);
            this.cmb_client_name.TabIndex = 30;
            this.cmb_client_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_client_name_KeyDown);
            this.cmb_client_name.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_client_name_Validating);
            this.cmb_client_name.Enter += new System.EventHandler(this.onEnter);
            this.cmb_client_name.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(8, 256);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(360, 13);
            this.Label13.TabIndex = 31;
            this.Label13.Text = "Enter moves to the next field; Page Down on CN # resets the counter.";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.Label4);
            this.GroupBox3.Controls.Add(this.txt_Mobto);
            this.GroupBox3.Controls.Add(this.chk_cons_contact);
            this.GroupBox3.Controls.Add(this.Label3);
            this.GroupBox3.Controls.Add(this.txt_Phto);
            this.GroupBox3.Controls.Add(this.Label2);
            this.GroupBox3.Controls.Add(this.txt_ToName);
            this.GroupBox3.Controls.Add(this.Label32);
            this.GroupBox3.Controls.Add(this.txt_AddTo);
            this.GroupBox3.Location = new System.Drawing.Point(396, 54);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(390, 150);
            this.GroupBox3.TabIndex = 2;
            this.GroupBox3.Text = "Consignee";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(8, 22);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(60, 13);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Mobile";
            // 
            // txt_Mobto
            // 
            this.txt_Mobto.Mask = "00000000000";
            this.txt_Mobto.Location = new System.Drawing.Point(80, 19);
            this.txt_Mobto.Name = "txt_Mobto";
            this.txt_Mobto.Size = new System.Drawing.Size(120, 20);
            this.txt_Mobto.TabIndex = 1;
            this.txt_Mobto.Text = "03";
            this.txt_Mobto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Mobto_KeyDown);
            this.txt_Mobto.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Mobto_Validating_1);
            this.txt_Mobto.Validated += new System.EventHandler(this.txt_Mobto_Validated);
            this.txt_Mobto.Enter += new System.EventHandler(this.onEnter);
            this.txt_Mobto.Leave += new System.EventHandler(this.onLeave);
            // 
            // chk_cons_contact
            // 
            this.chk_cons_contact.Location = new System.Drawing.Point(210, 20);
            this.chk_cons_contact.Name = "chk_cons_contact";
            this.chk_cons_contact.Size = new System.Drawing.Size(170, 17);
            this.chk_cons_contact.TabIndex = 2;
            this.chk_cons_contact.Text = "No contact number";
            this.chk_cons_contact.UseVisualStyleBackColor = true;
            this.chk_cons_contact.CheckedChanged += new System.EventHandler(this.chk_cons_contact_CheckedChanged);
            this.chk_cons_contact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chk_cons_contact_KeyDown);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(8, 48);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(60, 13);
            this.Label3.TabIndex = 3;
            this.Label3.Text = "Phone";
            // 
            // txt_Phto
            // 
            this.txt_Phto.MaxLength = 15;
            this.txt_Phto.Location = new System.Drawing.Point(80, 45);
            this.txt_Phto.Name = "txt_Phto";
            this.txt_Phto.Size = new System.Drawing.Size(120, 20);
            this.txt_Phto.TabIndex = 4;
            this.txt_Phto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Phto_KeyDown);
            this.txt_Phto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Phto_KeyPress);
            this.txt_Phto.Enter += new System.EventHandler(this.onEnter);
            this.txt_Phto.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(8, 74);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(60, 13);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "Name";
            // 
            // txt_ToName
            // 
            this.txt_ToName.Location = new System.Drawing.Point(80, 71);
            this.txt_ToName.Name = "txt_ToName";
            this.txt_ToName.Size = new System.Drawing.Size(300, 20);
            this.txt_ToName.TabIndex = 6;
            this.txt_ToName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ToName_KeyDown);
            this.txt_ToName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ToName_KeyPress);
            this.txt_ToName.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ToName_Validating);
            this.txt_ToName.Enter += new System.EventHandler(this.onEnter);
            this.txt_ToName.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Location = new System.Drawing.Point(8, 100);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(60, 13);
            this.Label32.TabIndex = 7;
            this.Label32.Text = "Address";
            // 
            // txt_AddTo
            // 
            this.txt_AddTo.Multiline = true;
            this.txt_AddTo.Location = new System.Drawing.Point(80, 97);
            this.txt_AddTo.Name = "txt_AddTo";
            this.txt_AddTo.Size = new System.Drawing.Size(300, 44);
            this.txt_AddTo.TabIndex = 8;
            this.txt_AddTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_AddTo_KeyDown);
            this.txt_AddTo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_AddTo_Validating);
            this.txt_AddTo.Enter += new System.EventHandler(this.onEnter);
            this.txt_AddTo.Leave += new System.EventHandler(this.onLeave);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.Label33);
            this.GroupBox4.Controls.Add(this.txt_FromMob);
            this.GroupBox4.Controls.Add(this.chk_shp_contact);
            this.GroupBox4.Controls.Add(this.Label34);
            this.GroupBox4.Controls.Add(this.txt_FromPhone);
            this.GroupBox4.Controls.Add(this.chkSame);
            this.GroupBox4.Controls.Add(this.Label35);
            this.GroupBox4.Controls.Add(this.txt_FromName);
            this.GroupBox4.Controls.Add(this.Label36);
            this.GroupBox4.Controls.Add(this.txt_FromAdd);
            this.GroupBox4.Controls.Add(this.label46);
            this.GroupBox4.Controls.Add(this.txt_FromCnic);
            this.GroupBox4.Controls.Add(this.label45);
            this.GroupBox4.Controls.Add(this.txt_FromNtn);
            this.GroupBox4.Controls.Add(this.label44);
            this.GroupBox4.Controls.Add(this.cbxPromo);
            this.GroupBox4.Controls.Add(this.chkboxpromolock);
            this.GroupBox4.Location = new System.Drawing.Point(396, 208);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(390, 200);
            this.GroupBox4.TabIndex = 3;
            this.GroupBox4.Text = "Shipper";
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Location = new System.Drawing.Point(8, 22);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(60, 13);
            this.Label33.TabIndex = 0;
            this.Label33.Text = "Mobile";
            // 
            // txt_FromMob
            // 
            this.txt_FromMob.Mask = "00000000000";
            this.txt_FromMob.Location = new System.Drawing.Point(80, 19);
            this.txt_FromMob.Name = "txt_FromMob";
            this.txt_FromMob.Size = new System.Drawing.Size(120, 20);
            this.txt_FromMob.TabIndex = 1;
            this.txt_FromMob.Text = "03";
            this.txt_FromMob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromMob_KeyDown);
            this.txt_FromMob.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromMob_Validating);
            this.txt_FromMob.Validated += new System.EventHandler(this.txt_FromMob_Validated);
            this.txt_FromMob.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromMob.Leave += new System.EventHandler(this.onLeave);
            // 
            // chk_shp_contact
            // 
            this.chk_shp_contact.Location = new System.Drawing.Point(210, 20);
            this.chk_shp_contact.Name = "chk_shp_contact";
            this.chk_shp_contact.Size = new System.Drawing.Size(170, 17);
            this.chk_shp_contact.TabIndex = 2;
            this.chk_shp_contact.Text = "No contact number";
            this.chk_shp_contact.UseVisualStyleBackColor = true;
            this.chk_shp_contact.CheckedChanged += new System.EventHandler(this.chk_shp_contact_CheckedChanged);
            this.chk_shp_contact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chk_shp_contact_KeyDown);
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Location = new System.Drawing.Point(8, 48);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(60, 13);
            this.Label34.TabIndex = 3;
            this.Label34.Text = "Phone";
            // 
            // txt_FromPhone
            // 
            this.txt_FromPhone.MaxLength = 15;
            this.txt_FromPhone.Location = new System.Drawing.Point(80, 45);
            this.txt_FromPhone.Name = "txt_FromPhone";
            this.txt_FromPhone.Size = new System.Drawing.Size(120, 20);
            this.txt_FromPhone.TabIndex = 4;
            this.txt_FromPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromPhone_KeyDown);
            this.txt_FromPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_FromPhone_KeyPress);
            this.txt_FromPhone.TextChanged += new System.EventHandler(this.txt_FromPhone_TextChanged);
            this.txt_FromPhone.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromPhone.Leave += new System.EventHandler(this.onLeave);
            // 
            // chkSame
            // 
            this.chkSame.Location = new System.Drawing.Point(210, 46);
            this.chkSame.Name = "chkSame";
            this.chkSame.Size = new System.Drawing.Size(170, 17);
            this.chkSame.TabIndex = 5;
            this.chkSame.Text = "Same shipper";
            this.chkSame.UseVisualStyleBackColor = true;
            this.chkSame.CheckedChanged += new System.EventHandler(this.chkSame_CheckedChanged);
            this.chkSame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSame_KeyDown);
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Location = new System.Drawing.Point(8, 74);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(60, 13);
            this.Label35.TabIndex = 6;
            this.Label35.Text = "Name";
            // 
            // txt_FromName
            // 
            this.txt_FromName.Location = new System.Drawing.Point(80, 71);
            this.txt_FromName.Name = "txt_FromName";
            this.txt_FromName.Size = new System.Drawing.Size(300, 20);
            this.txt_FromName.TabIndex = 7;
            this.txt_FromName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromName_KeyDown);
            this.txt_FromName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_FromName_KeyPress);
            this.txt_FromName.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromName_Validating);
            this.txt_FromName.Validated += new System.EventHandler(this.txt_FromName_Validated);
            this.txt_FromName.TextChanged += new System.EventHandler(this.txt_FromName_TextChanged);
            this.txt_FromName.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromName.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.Location = new System.Drawing.Point(8, 100);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(60, 13);
            this.Label36.TabIndex = 8;
            this.Label36.Text = "Address";
            // 
            // txt_FromAdd
            // 
            this.txt_FromAdd.Multiline = true;
            this.txt_FromAdd.Location = new System.Drawing.Point(80, 97);
            this.txt_FromAdd.Name = "txt_FromAdd";
            this.txt_FromAdd.Size = new System.Drawing.Size(300, 44);
            this.txt_FromAdd.TabIndex = 9;
            this.txt_FromAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromAdd_KeyDown);
            this.txt_FromAdd.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromAdd_Validating);
            this.txt_FromAdd.Validated += new System.EventHandler(this.txt_FromAdd_Validated);
            this.txt_FromAdd.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromAdd.Leave += new System.EventHandler(this.onLeave);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 150);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(60, 13);
            this.label46.TabIndex = 10;
            this.label46.Text = "CNIC";
            // 
            // txt_FromCnic
            // 
            this.txt_FromCnic.MaxLength = 13;
            this.txt_FromCnic.Location = new System.Drawing.Point(80, 147);
            this.txt_FromCnic.Name = "txt_FromCnic";
            this.txt_FromCnic.Size = new System.Drawing.Size(120, 20);
            this.txt_FromCnic.TabIndex = 11;
            this.txt_FromCnic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromCnic_KeyDown);
            this.txt_FromCnic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_FromCnic_KeyPress);
            this.txt_FromCnic.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromCnic.Leave += new System.EventHandler(this.onLeave);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(210, 150);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(40, 13);
            this.label45.TabIndex = 12;
            this.label45.Text = "NTN";
            // 
            // txt_FromNtn
            // 
            this.txt_FromNtn.MaxLength = 13;
            this.txt_FromNtn.Location = new System.Drawing.Point(256, 147);
            this.txt_FromNtn.Name = "txt_FromNtn";
            this.txt_FromNtn.Size = new System.Drawing.Size(124, 20);
            this.txt_FromNtn.TabIndex = 13;
            this.txt_FromNtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromNtn_KeyDown);
            this.txt_FromNtn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_FromNtn_KeyPress);
            this.txt_FromNtn.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromNtn.Leave += new System.EventHandler(this.onLeave);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 176);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(60, 13);
            this.label44.TabIndex = 14;
            this.label44.Text = "Promo";
            // 
            // cbxPromo
            // 
            this.cbxPromo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPromo.Enabled = false;
            this.cbxPromo.Location = new System.Drawing.Point(80, 173);
            this.cbxPromo.Name = "cbxPromo";
            this.cbxPromo.Size = new System.Drawing.Size(120, 21);
            this.cbxPromo.TabIndex = 15;
            // 
            // chkboxpromolock
            // 
            this.chkboxpromolock.Enabled = false;
            this.chkboxpromolock.Location = new System.Drawing.Point(210, 175);
            this.chkboxpromolock.Name = "chkboxpromolock";
            this.chkboxpromolock.Size = new System.Drawing.Size(170, 17);
            this.chkboxpromolock.TabIndex = 16;
            this.chkboxpromolock.Text = "Lock promo";
            this.chkboxpromolock.UseVisualStyleBackColor = true;
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.Label8);
            this.GroupBox5.Controls.Add(this.txt_Pcs);
            this.GroupBox5.Controls.Add(this.btnPiecesView);
            this.GroupBox5.Controls.Add(this.Label6);
            this.GroupBox5.Controls.Add(this.txt_Weight);
            this.GroupBox5.Controls.Add(this.cmb_Weight_Unit);
            this.GroupBox5.Controls.Add(this.Label40);
            this.GroupBox5.Controls.Add(this.txt_VWeight);
            this.GroupBox5.Controls.Add(this.Label31);
            this.GroupBox5.Controls.Add(this.txt_Lenght);
            this.GroupBox5.Controls.Add(this.Label29);
            this.GroupBox5.Controls.Add(this.txt_Width);
            this.GroupBox5.Controls.Add(this.Label30);
            this.GroupBox5.Controls.Add(this.txt_Height);
            this.GroupBox5.Controls.Add(this.chk_Cbm);
            this.GroupBox5.Controls.Add(this.rdo_CBM);
            this.GroupBox5.Controls.Add(this.Label12);
            this.GroupBox5.Controls.Add(this.txt_ChargeWeight);
            this.GroupBox5.Controls.Add(this.Label15);
            this.GroupBox5.Controls.Add(this.txt_Item);
            this.GroupBox5.Controls.Add(this.lbl_flyer);
            this.GroupBox5.Controls.Add(this.txt_FlyerNo);
            this.GroupBox5.Controls.Add(this.Label18);
            this.GroupBox5.Controls.Add(this.txt_DValue);
            this.GroupBox5.Controls.Add(this.rdoNI);
            this.GroupBox5.Controls.Add(this.rdoPI);
            this.GroupBox5.Controls.Add(this.rdoCI);
            this.GroupBox5.Controls.Add(this.Label23);
            this.GroupBox5.Controls.Add(this.txt_InsuranceValue);
            this.GroupBox5.Controls.Add(this.label48);
            this.GroupBox5.Controls.Add(this.txt_InsAmount);
            this.GroupBox5.Controls.Add(this.chkInsured);
            this.GroupBox5.Controls.Add(this.chkMtd);
            this.GroupBox5.Controls.Add(this.ddlistMtdRates);
            this.GroupBox5.Controls.Add(this.label47);
            this.GroupBox5.Controls.Add(this.txt_Mtd_Amount);
            this.GroupBox5.Controls.Add(this.label5);
            this.GroupBox5.Controls.Add(this.txt_fuel_impact);
            this.GroupBox5.Controls.Add(this.Label19);
            this.GroupBox5.Location = new System.Drawing.Point(8, 358);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(380, 330);
            this.GroupBox5.TabIndex = 4;
            this.GroupBox5.Text = "Shipment";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(8, 22);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(60, 13);
            this.Label8.TabIndex = 0;
            this.Label8.Text = "Pieces";
            // 
            // txt_Pcs
            // 
            this.txt_Pcs.Location = new System.Drawing.Point(80, 19);
            this.txt_Pcs.Name = "txt_Pcs";
            this.txt_Pcs.Size = new System.Drawing.Size(60, 20);
            this.txt_Pcs.TabIndex = 1;
            this.txt_Pcs.Text = "1";
            this.txt_Pcs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Pcs_KeyDown);
            this.txt_Pcs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress);
            this.txt_Pcs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_pcs_KeyPress);
            this.txt_Pcs.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Pcs_Validating1);
            this.txt_Pcs.Enter += new System.EventHandler(this.txt_Pcs_Enter);
            this.txt_Pcs.Leave += new System.EventHandler(this.onLeave);
            this.txt_Pcs.TextChanged += new System.EventHandler(this.txt_Pcs_TextChanged);
            // 
            // btnPiecesView
            // 
            this.btnPiecesView.Location = new System.Drawing.Point(146, 18);
            this.btnPiecesView.Name = "btnPiecesView";
            this.btnPiecesView.Size = new System.Drawing.Size(80, 22);
            this.btnPiecesView.TabIndex = 2;
            this.btnPiecesView.Text = "Pieces...";
            this.btnPiecesView.UseVisualStyleBackColor = true;
            this.btnPiecesView.Click += new System.EventHandler(this.btnPiecesView_Click);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(8, 48);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(60, 13);
            this.Label6.TabIndex = 3;
            this.Label6.Text = "Weight";
            // 
            // txt_Weight
            // 
            this.txt_Weight.Location = new System.Drawing.Point(80, 45);
            this.txt_Weight.Name = "txt_Weight";
            this.txt_Weight.Size = new System.Drawing.Size(60, 20);
            this.txt_Weight.TabIndex = 4;
            this.txt_Weight.Text = "0.25";
            this.txt_Weight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Weight_KeyDown);
            this.txt_Weight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress);
            this.txt_Weight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txt_Weight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Weight_Validating);
            this.txt_Weight.Enter += new System.EventHandler(this.txt_Weight_Enter_1);
            this.txt_Weight.Leave += new System.EventHandler(this.onLeave);
            this.txt_Weight.GotFocus += new System.EventHandler(this.txt_Weight_GotFocus);
            this.txt_Weight.TextChanged += new System.EventHandler(this.txt_Weight_TextChanged);
            // 
            // cmb_Weight_Unit
            // 
            this.cmb_Weight_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Weight_Unit.Items.AddRange(new object[] {
            "KG",
            "GRAMS"});
            this.cmb_Weight_Unit.Location = new System.Drawing.Point(146, 45);
            this.cmb_Weight_Unit.Name = "cmb_Weight_Unit";
            this.cmb_Weight_Unit.Size = new System.Drawing.Size(60, 21);
            this.cmb_Weight_Unit.TabIndex = 5;
            this.cmb_Weight_Unit.Text = "KG";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(212, 48);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(60, 13);
            this.Label40.TabIndex = 6;
            this.Label40.Text = "Vol. Wt";
            // 
            // txt_VWeight
            // 
            this.txt_VWeight.Location = new System.Drawing.Point(276, 45);
            this.txt_VWeight.Name = "txt_VWeight";
            this.txt_VWeight.Size = new System.Drawing.Size(90, 20);
            this.txt_VWeight.TabIndex = 7;
            this.txt_VWeight.Text = "0";
            this.txt_VWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_VWeight_KeyDown);
            this.txt_VWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_VWeight_Validating);
            this.txt_VWeight.TextChanged += new System.EventHandler(this.txt_VWeight_TextChanged);
            this.txt_VWeight.Enter += new System.EventHandler(this.onEnter);
            this.txt_VWeight.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Location = new System.Drawing.Point(8, 74);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(20, 13);
            this.Label31.TabIndex = 8;
            this.Label31.Text = "L";
            // 
            // txt_Lenght
            // 
            this.txt_Lenght.Location = new System.Drawing.Point(28, 71);
            this.txt_Lenght.Name = "txt_Lenght";
            this.txt_Lenght.Size = new System.Drawing.Size(50, 20);
            this.txt_Lenght.TabIndex = 9;
            this.txt_Lenght.Text = "0";
            this.txt_Lenght.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Lenght_KeyDown);
            this.txt_Lenght.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Lenght_Validating);
            this.txt_Lenght.TextChanged += new System.EventHandler(this.txt_Lenght_TextChanged);
            this.txt_Lenght.Enter += new System.EventHandler(this.onEnter);
            this.txt_Lenght.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new System.Drawing.Point(84, 74);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(20, 13);
            this.Label29.TabIndex = 10;
            this.Label29.Text = "W";
            // 
            // txt_Width
            // 
            this.txt_Width.Location = new System.Drawing.Point(104, 71);
            this.txt_Width.Name = "txt_Width";
            this.txt_Width.Size = new System.Drawing.Size(50, 20);
            this.txt_Width.TabIndex = 11;
            this.txt_Width.Text = "0";
            this.txt_Width.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Width_KeyDown);
            this.txt_Width.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Width_Validating);
            this.txt_Width.TextChanged += new System.EventHandler(this.txt_Width_TextChanged);
            this.txt_Width.Enter += new System.EventHandler(this.onEnter);
            this.txt_Width.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new System.Drawing.Point(160, 74);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(20, 13);
            this.Label30.TabIndex = 12;
            this.Label30.Text = "H";
            // 
            // txt_Height
            // 
            this.txt_Height.Location = new System.Drawing.Point(180, 71);
            this.txt_Height.Name = "txt_Height";
            this.txt_Height.Size = new System.Drawing.Size(50, 20);
            this.txt_Height.TabIndex = 13;
            this.txt_Height.Text = "0";
            this.txt_Height.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Height_KeyDown);
            this.txt_Height.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Height_Validating);
            this.txt_Height.TextChanged += new System.EventHandler(this.txt_Height_TextChanged);
            this.txt_Height.Enter += new System.EventHandler(this.onEnter);
            this.txt_Height.Leave += new System.EventHandler(this.onLeave);
            // 
            // chk_Cbm
            // 
            this.chk_Cbm.Location = new System.Drawing.Point(240, 73);
            this.chk_Cbm.Name = "chk_Cbm";
            this.chk_Cbm.Size = new System.Drawing.Size(50, 17);
            this.chk_Cbm.TabIndex = 14;
            this.chk_Cbm.Text = "CBM";
            this.chk_Cbm.UseVisualStyleBackColor = true;
            // 
            // rdo_CBM
            // 
            this.rdo_CBM.Location = new System.Drawing.Point(296, 73);
            this.rdo_CBM.Name = "rdo_CBM";
            this.rdo_CBM.Size = new System.Drawing.Size(70, 17);
            this.rdo_CBM.TabIndex = 15;
            this.rdo_CBM.Text = "CBM/CFT";
            this.rdo_CBM.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(8, 100);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(70, 13);
            this.Label12.TabIndex = 16;
            this.Label12.Text = "Charge Wt";
            // 
            // txt_ChargeWeight
            // 
            this.txt_ChargeWeight.ReadOnly = true;
            this.txt_ChargeWeight.Location = new System.Drawing.Point(80, 97);
            this.txt_ChargeWeight.Name = "txt_ChargeWeight";
            this.txt_ChargeWeight.Size = new System.Drawing.Size(90, 20);
            this.txt_ChargeWeight.TabIndex = 17;
            this.txt_ChargeWeight.Text = "0";
            this.txt_ChargeWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ChargeWeight_KeyDown);
            this.txt_ChargeWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ChargeWeight_Validating);
            this.txt_ChargeWeight.TextChanged += new System.EventHandler(this.txt_ChargeWeight_TextChanged);
            this.txt_ChargeWeight.Leave += new System.EventHandler(this.txt_ChargeWeight_Leave);
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(8, 126);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(60, 13);
            this.Label15.TabIndex = 18;
            this.Label15.Text = "Item";
            // 
            // txt_Item
            // 
            this.txt_Item.Location = new System.Drawing.Point(80, 123);
            this.txt_Item.Name = "txt_Item";
            this.txt_Item.Size = new System.Drawing.Size(286, 20);
            this.txt_Item.TabIndex = 19;
            this.txt_Item.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Item_KeyDown);
            this.txt_Item.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Item_Validating);
            this.txt_Item.Enter += new System.EventHandler(this.onEnter);
            this.txt_Item.Leave += new System.EventHandler(this.onLeave);
            // 
            // lbl_flyer
            // 
            this.lbl_flyer.AutoSize = true;
            this.lbl_flyer.Location = new System.Drawing.Point(8, 152);
            this.lbl_flyer.Name = "lbl_flyer";
            this.lbl_flyer.Size = new System.Drawing.Size(60, 13);
            this.lbl_flyer.TabIndex = 20;
            this.lbl_flyer.Text = "Flyer #";
            // 
            // txt_FlyerNo
            // 
            this.txt_FlyerNo.Visible = false;
            this.txt_FlyerNo.Location = new System.Drawing.Point(80, 149);
            this.txt_FlyerNo.Name = "txt_FlyerNo";
            this.txt_FlyerNo.Size = new System.Drawing.Size(120, 20);
            this.txt_FlyerNo.TabIndex = 21;
            this.txt_FlyerNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FlyerNo_KeyDown);
            this.txt_FlyerNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_FlyerNo_KeyPress);
            this.txt_FlyerNo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FlyerNo_Validating);
            this.txt_FlyerNo.Enter += new System.EventHandler(this.txt_FlyerNo_Enter);
            this.txt_FlyerNo.Leave += new System.EventHandler(this.txt_FlyerNo_Leave);
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(8, 178);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(70, 13);
            this.Label18.TabIndex = 22;
            this.Label18.Text = "Decl. Value";
            // 
            // txt_DValue
            // 
            this.txt_DValue.Location = new System.Drawing.Point(80, 175);
            this.txt_DValue.Name = "txt_DValue";
            this.txt_DValue.Size = new System.Drawing.Size(90, 20);
            this.txt_DValue.TabIndex = 23;
            this.txt_DValue.Text = "1";
            this.txt_DValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_DValue_KeyDown);
            this.txt_DValue.Validating += new System.ComponentModel.CancelEventHandler(this.txt_DValue_Validating);
            this.txt_DValue.GotFocus += new System.EventHandler(this.txt_DValue_GotFocus);
            this.txt_DValue.Enter += new System.EventHandler(this.onEnter);
            this.txt_DValue.Leave += new System.EventHandler(this.onLeave);
            // 
            // rdoNI
            // 
            this.rdoNI.Checked = true;
            this.rdoNI.Location = new System.Drawing.Point(180, 176);
            this.rdoNI.Name = "rdoNI";
            this.rdoNI.Size = new System.Drawing.Size(45, 17);
            this.rdoNI.TabIndex = 24;
            this.rdoNI.Text = "NI";
            this.rdoNI.UseVisualStyleBackColor = true;
            this.rdoNI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoNI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoNI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // rdoPI
            // 
            this.rdoPI.Location = new System.Drawing.Point(230, 176);
            this.rdoPI.Name = "rdoPI";
            this.rdoPI.Size = new System.Drawing.Size(45, 17);
            this.rdoPI.TabIndex = 25;
            this.rdoPI.Text = "PI";
            this.rdoPI.UseVisualStyleBackColor = true;
            this.rdoPI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoPI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoPI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // rdoCI
            // 
            this.rdoCI.Location = new System.Drawing.Point(280, 176);
            this.rdoCI.Name = "rdoCI";
            this.rdoCI.Size = new System.Drawing.Size(45, 17);
            this.rdoCI.TabIndex = 26;
            this.rdoCI.Text = "CI";
            this.rdoCI.UseVisualStyleBackColor = true;
            this.rdoCI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoCI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoCI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(8, 204);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(70, 13);
            this.Label23.TabIndex = 27;
            this.Label23.Text = "Insurance %";
            // 
            // txt_InsuranceValue
            // 
            this.txt_InsuranceValue.ReadOnly = true;
            this.txt_InsuranceValue.Location = new System.Drawing.Point(80, 201);
            this.txt_InsuranceValue.Name = "txt_InsuranceValue";
            this.txt_InsuranceValue.Size = new System.Drawing.Size(60, 20);
            this.txt_InsuranceValue.TabIndex = 28;
            this.txt_InsuranceValue.Text = "0";
            this.txt_InsuranceValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_InsuranceValue_KeyDown);
            this.txt_InsuranceValue.Validating += new System.ComponentModel.CancelEventHandler(this.txt_InsuranceValue_Validating);
            this.txt_InsuranceValue.GotFocus += new System.EventHandler(this.txt_InsuranceValue_GotFocus);
            this.txt_InsuranceValue.TextChanged += new System.EventHandler(this.txt_InsuranceValue_TextChanged);
            this.txt_InsuranceValue.Enter += new System.EventHandler(this.onEnter);
            this.txt_InsuranceValue.Leave += new System.EventHandler(this.onLeave);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(150, 204);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(60, 13);
            this.label48.TabIndex = 29;
            this.label48.Text = "Ins. Amt";
            // 
            // txt_InsAmount
            // 
            this.txt_InsAmount.ReadOnly = true;
            this.txt_InsAmount.TabStop = false;
            this.txt_InsAmount.Location = new System.Drawing.Point(212, 201);
            this.txt_InsAmount.Name = "txt_InsAmount";
            this.txt_InsAmount.Size = new System.Drawing.Size(70, 20);
            this.txt_InsAmount.TabIndex = 30;
            this.txt_InsAmount.Text = "0";
            // 
            // chkInsured
            // 
            this.chkInsured.Visible = false;
            this.chkInsured.Location = new System.Drawing.Point(290, 203);
            this.chkInsured.Name = "chkInsured";
            this.chkInsured.Size = new System.Drawing.Size(80, 17);
            this.chkInsured.TabIndex = 31;
            this.chkInsured.Text = "Insured";
            this.chkInsured.UseVisualStyleBackColor = true;
            this.chkInsured.CheckStateChanged += new System.EventHandler(this.chkInsured_CheckStateChanged);
            this.chkInsured.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkInsured_KeyDown);
            // 
            // chkMtd
            // 
            this.chkMtd.Visible = false;
            this.chkMtd.Location = new System.Drawing.Point(8, 230);
            this.chkMtd.Name = "chkMtd";
            this.chkMtd.Size = new System.Drawing.Size(100, 17);
            this.chkMtd.TabIndex = 32;
            this.chkMtd.Text = "MTD";
            this.chkMtd.UseVisualStyleBackColor = true;
            this.chkMtd.CheckStateChanged += new System.EventHandler(this.chkMtd_CheckStateChanged);
            this.chkMtd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkMtd_KeyDown);
            // 
            // ddlistMtdRates
            // 
            this.ddlistMtdRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlistMtdRates.TabStop = false;
            this.ddlistMtdRates.Location = new System.Drawing.Point(110, 227);
            this.ddlistMtdRates.Name = "ddlistMtdRates";
            this.ddlistMtdRates.Size = new System.Drawing.Size(120, 21);
            this.ddlistMtdRates.TabIndex = 33;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(236, 230);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(40, 13);
            this.label47.TabIndex = 34;
            this.label47.Text = "MTD";
            // 
            // txt_Mtd_Amount
            // 
            this.txt_Mtd_Amount.ReadOnly = true;
            this.txt_Mtd_Amount.TabStop = false;
            this.txt_Mtd_Amount.Location = new System.Drawing.Point(280, 227);
            this.txt_Mtd_Amount.Name = "txt_Mtd_Amount";
            this.txt_Mtd_Amount.Size = new System.Drawing.Size(86, 20);
            this.txt_Mtd_Amount.TabIndex = 35;
            this.txt_Mtd_Amount.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 256);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 36;
            this.label5.Text = "Fuel Impact";
            // 
            // txt_fuel_impact
            // 
            this.txt_fuel_impact.ReadOnly = true;
            this.txt_fuel_impact.TabStop = false;
            this.txt_fuel_impact.Location = new System.Drawing.Point(80, 253);
            this.txt_fuel_impact.Name = "txt_fuel_impact";
            this.txt_fuel_impact.Size = new System.Drawing.Size(90, 20);
            this.txt_fuel_impact.TabIndex = 37;
            this.txt_fuel_impact.Text = "0";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(8, 282);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(360, 13);
            this.Label19.TabIndex = 38;
            this.Label19.Text = "NI = no insurance, PI = partial, CI = complete insurance.";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.Label11);
            this.GroupBox2.Controls.Add(this.txt_Rate);
            this.GroupBox2.Controls.Add(this.Label22);
            this.GroupBox2.Controls.Add(this.txt_FixRate);
            this.GroupBox2.Controls.Add(this.label43);
            this.GroupBox2.Controls.Add(this.txt_Extra);
            this.GroupBox2.Controls.Add(this.Label1);
            this.GroupBox2.Controls.Add(this.txt_Amount);
            this.GroupBox2.Controls.Add(this.Label9);
            this.GroupBox2.Controls.Add(this.CheckBox1);
            this.GroupBox2.Controls.Add(this.cmd_Save);
            this.GroupBox2.Controls.Add(this.button2);
            this.GroupBox2.Controls.Add(this.button1);
            this.GroupBox2.Controls.Add(this.btnCoupon);
            this.GroupBox2.Controls.Add(this.btnDiscount);
            this.GroupBox2.Controls.Add(this.btnCod);
            this.GroupBox2.Controls.Add(this.Label39);
            this.GroupBox2.Controls.Add(this.txt_Reprint);
            this.GroupBox2.Controls.Add(this.cmd_Reprint);
            this.GroupBox2.Controls.Add(this.Label38);
            this.GroupBox2.Location = new System.Drawing.Point(396, 412);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(390, 276);
            this.GroupBox2.TabIndex = 5;
            this.GroupBox2.Text = "Charges";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(8, 22);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(70, 13);
            this.Label11.TabIndex = 0;
            this.Label11.Text = "Rate";
            // 
            // txt_Rate
            // 
            this.txt_Rate.ReadOnly = true;
            this.txt_Rate.Location = new System.Drawing.Point(90, 19);
            this.txt_Rate.Name = "txt_Rate";
            this.txt_Rate.Size = new System.Drawing.Size(110, 20);
            this.txt_Rate.TabIndex = 1;
            this.txt_Rate.Text = "0";
            this.txt_Rate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Rate_KeyDown);
            this.txt_Rate.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Rate_Validating);
            this.txt_Rate.GotFocus += new System.EventHandler(this.txt_Rate_GotFocus);
            this.txt_Rate.Enter += new System.EventHandler(this.txt_Rate_Enter);
            this.txt_Rate.Leave += new System.EventHandler(this.onLeave);
            this.txt_Rate.TextChanged += new System.EventHandler(this.txt_Rate_TextChanged_1);
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(8, 48);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(70, 13);
            this.Label22.TabIndex = 2;
            this.Label22.Text = "Fix Rate";
            // 
            // txt_FixRate
            // 
            this.txt_FixRate.ReadOnly = true;
            this.txt_FixRate.Location = new System.Drawing.Point(90, 45);
            this.txt_FixRate.Name = "txt_FixRate";
            this.txt_FixRate.Size = new System.Drawing.Size(110, 20);
            this.txt_FixRate.TabIndex = 3;
            this.txt_FixRate.Text = "0";
            this.txt_FixRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FixRate_KeyDown1);
            this.txt_FixRate.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FixRate_Validating);
            this.txt_FixRate.Enter += new System.EventHandler(this.onEnter);
            this.txt_FixRate.Leave += new System.EventHandler(this.onLeave);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 74);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(70, 13);
            this.label43.TabIndex = 4;
            this.label43.Text = "VAS / Extra";
            // 
            // txt_Extra
            // 
            this.txt_Extra.ReadOnly = true;
            this.txt_Extra.Location = new System.Drawing.Point(90, 71);
            this.txt_Extra.Name = "txt_Extra";
            this.txt_Extra.Size = new System.Drawing.Size(110, 20);
            this.txt_Extra.TabIndex = 5;
            this.txt_Extra.Text = "0";
            this.txt_Extra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Extra_KeyDown);
            this.txt_Extra.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Extra_Validating);
            this.txt_Extra.TextChanged += new System.EventHandler(this.txt_Extra_TextChanged);
            this.txt_Extra.Enter += new System.EventHandler(this.onEnter);
            this.txt_Extra.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(8, 100);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(70, 13);
            this.Label1.TabIndex = 6;
            this.Label1.Text = "Amount";
            // 
            // txt_Amount
            // 
            this.txt_Amount.ReadOnly = true;
            this.txt_Amount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.txt_Amount.Location = new System.Drawing.Point(90, 97);
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Size = new System.Drawing.Size(110, 20);
            this.txt_Amount.TabIndex = 7;
            this.txt_Amount.Text = "0";
            this.txt_Amount.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Amount_Validating);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(8, 126);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(370, 13);
            this.Label9.TabIndex = 8;
            this.Label9.Text = "Amount includes GST.";
            // 
            // CheckBox1
            // 
            this.CheckBox1.Checked = true;
            this.CheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox1.Location = new System.Drawing.Point(210, 20);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(170, 17);
            this.CheckBox1.TabIndex = 9;
            this.CheckBox1.Text = "Print customer slip";
            this.CheckBox1.UseVisualStyleBackColor = true;
            this.CheckBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckBox1_KeyDown);
            // 
            // cmd_Save
            // 
            this.cmd_Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.cmd_Save.Location = new System.Drawing.Point(210, 44);
            this.cmd_Save.Name = "cmd_Save";
            this.cmd_Save.Size = new System.Drawing.Size(170, 48);
            this.cmd_Save.TabIndex = 10;
            this.cmd_Save.Text = "&Save";
            this.cmd_Save.UseVisualStyleBackColor = true;
            this.cmd_Save.Click += new System.EventHandler(this.cmdSave_ClickAsync);
            this.cmd_Save.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmd_Save_KeyDown);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(210, 96);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(82, 26);
            this.button2.TabIndex = 11;
            this.button2.Text = "&Clear";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(298, 96);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 26);
            this.button1.TabIndex = 12;
            this.button1.Text = "Yellow Box";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnCoupon
            // 
            this.btnCoupon.Location = new System.Drawing.Point(8, 150);
            this.btnCoupon.Name = "btnCoupon";
            this.btnCoupon.Size = new System.Drawing.Size(120, 26);
            this.btnCoupon.TabIndex = 13;
            this.btnCoupon.Text = "Leopard Info";
            this.btnCoupon.UseVisualStyleBackColor = true;
            this.btnCoupon.Click += new System.EventHandler(this.btnCoupon_Click);
            // 
            // btnDiscount
            // 
            this.btnDiscount.Location = new System.Drawing.Point(134, 150);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(120, 26);
            this.btnDiscount.TabIndex = 14;
            this.btnDiscount.Text = "Discount";
            this.btnDiscount.UseVisualStyleBackColor = true;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // btnCod
            // 
            this.btnCod.Location = new System.Drawing.Point(260, 150);
            this.btnCod.Name = "btnCod";
            this.btnCod.Size = new System.Drawing.Size(120, 26);
            this.btnCod.TabIndex = 15;
            this.btnCod.Text = "COD";
            this.btnCod.UseVisualStyleBackColor = true;
            this.btnCod.Click += new System.EventHandler(this.btnCod_Click);
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Location = new System.Drawing.Point(8, 190);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(70, 13);
            this.Label39.TabIndex = 16;
            this.Label39.Text = "Reprint CN";
            this.Label39.Click += new System.EventHandler(this.Label39_Click);
            // 
            // txt_Reprint
            // 
            this.txt_Reprint.Location = new System.Drawing.Point(90, 187);
            this.txt_Reprint.Name = "txt_Reprint";
            this.txt_Reprint.Size = new System.Drawing.Size(164, 20);
            this.txt_Reprint.TabIndex = 17;
            this.txt_Reprint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Reprint_KeyDown);
            this.txt_Reprint.TextChanged += new System.EventHandler(this.txt_Reprint_TextChanged);
            this.txt_Reprint.Enter += new System.EventHandler(this.onEnter);
            this.txt_Reprint.Leave += new System.EventHandler(this.onLeave);
            // 
            // cmd_Reprint
            // 
            this.cmd_Reprint.Enabled = false;
            this.cmd_Reprint.Location = new System.Drawing.Point(260, 185);
            this.cmd_Reprint.Name = "cmd_Reprint";
            this.cmd_Reprint.Size = new System.Drawing.Size(120, 24);
            this.cmd_Reprint.TabIndex = 18;
            this.cmd_Reprint.Text = "Reprint";
            this.cmd_Reprint.UseVisualStyleBackColor = true;
            this.cmd_Reprint.Click += new System.EventHandler(this.cmd_Reprint_Click);
            // 
            // Label38
            // 
            this.Label38.AutoSize = true;
            this.Label38.Location = new System.Drawing.Point(8, 220);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(370, 13);
            this.Label38.TabIndex = 19;
            this.Label38.Text = "Reprint prints the customer slip again for a booked CN.";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmb_vas);
            this.groupBox7.Controls.Add(this.txtVasAmount);
            this.groupBox7.Controls.Add(this.btnAddVas);
            this.groupBox7.Controls.Add(this.txt_VasAmount);
            this.groupBox7.Controls.Add(this.dg_vas);
            this.groupBox7.Location = new System.Drawing.Point(794, 54);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(382, 354);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.Text = "Value Added Services";
            // 
            // cmb_vas
            // 
            this.cmb_vas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vas.Location = new System.Drawing.Point(8, 20);
            this.cmb_vas.Name = "cmb_vas";
            this.cmb_vas.Size = new System.Drawing.Size(200, 21);
            this.cmb_vas.TabIndex = 0;
            this.cmb_vas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_vas_KeyDown);
            this.cmb_vas.Enter += new System.EventHandler(this.onEnter);
            this.cmb_vas.Leave += new System.EventHandler(this.onLeave);
            // 
            // txtVasAmount
            // 
            this.txtVasAmount.Location = new System.Drawing.Point(214, 20);
            this.txtVasAmount.Name = "txtVasAmount";
            this.txtVasAmount.Size = new System.Drawing.Size(80, 20);
            this.txtVasAmount.TabIndex = 1;
            this.txtVasAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVasAmount_KeyDown);
            this.txtVasAmount.Enter += new System.EventHandler(this.onEnter);
            this.txtVasAmount.Leave += new System.EventHandler(this.onLeave);
            // 
            // btnAddVas
            // 
            this.btnAddVas.Location = new System.Drawing.Point(300, 18);
            this.btnAddVas.Name = "btnAddVas";
            this.btnAddVas.Size = new System.Drawing.Size(74, 24);
            this.btnAddVas.TabIndex = 2;
            this.btnAddVas.Text = "Add";
            this.btnAddVas.UseVisualStyleBackColor = true;
            this.btnAddVas.Click += new System.EventHandler(this.btnAddVas_Click);
            // 
            // txt_VasAmount
            // 
            this.txt_VasAmount.Visible = false;
            this.txt_VasAmount.TabStop = false;
            this.txt_VasAmount.Location = new System.Drawing.Point(214, 44);
            this.txt_VasAmount.Name = "txt_VasAmount";
            this.txt_VasAmount.Size = new System.Drawing.Size(80, 20);
            this.txt_VasAmount.TabIndex = 3;
            // 
            // dg_vas
            // 
            this.dg_vas.AllowUserToAddRows = false;
            this.dg_vas.AllowUserToDeleteRows = false;
            this.dg_vas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_vas.RowHeadersVisible = false;
            this.dg_vas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Title,
            this.vas_code,
            this.amount,
            this.btnRemoveVas});
            this.dg_vas.Location = new System.Drawing.Point(8, 48);
            this.dg_vas.Name = "dg_vas";
            this.dg_vas.Size = new System.Drawing.Size(366, 296);
            this.dg_vas.TabIndex = 4;
            this.dg_vas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_vas_CellContentClick);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Label24);
            this.groupBox6.Location = new System.Drawing.Point(794, 412);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(382, 276);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.Text = "Notes";
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(8, 22);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(360, 13);
            this.Label24.TabIndex = 0;
            this.Label24.Text = "Yellow Box: box rates; Leopard Info: box serial and code.";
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
            this.Title.Width = 150;
            // 
            // vas_code
            // 
            this.vas_code.HeaderText = "Code";
            this.vas_code.Name = "vas_code";
            this.vas_code.ReadOnly = true;
            this.vas_code.Width = 60;
            // 
            // amount
            // 
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.Width = 60;
            // 
            // btnRemoveVas
            // 
            this.btnRemoveVas.HeaderText = "Remove";
            this.btnRemoveVas.Name = "btnRemoveVas";
            this.btnRemoveVas.Text = "X";
            this.btnRemoveVas.UseColumnTextForButtonValue = true;
            this.btnRemoveVas.Width = 50;
            // 
            // frmSalesPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 696);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.KeyPreview = true;
            this.Name = "frmSalesPoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sale Point";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_SalesPoint_FormClosing);
            this.Load += new System.EventHandler(this.frm_SalesPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chk_Cbm;
        private System.Windows.Forms.RadioButton rdo_CBM;
        private System.Windows.Forms.ComboBox ddlistMtdRates;
        private System.Windows.Forms.TextBox txt_VasAmount;
    }
}
