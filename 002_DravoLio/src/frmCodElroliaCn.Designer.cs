namespace DravoLio
{
    partial class frmCodElroliaCn
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label16 = new System.Windows.Forms.Label();
            this.txt_CName = new System.Windows.Forms.TextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.Label37 = new System.Windows.Forms.Label();
            this.dt_Billing = new System.Windows.Forms.DateTimePicker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.Cn_lbl = new System.Windows.Forms.Label();
            this.cn_Numbertext = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.cmb_ship_type = new System.Windows.Forms.ComboBox();
            this.lbl_ship_code = new System.Windows.Forms.Label();
            this.chk_cons_contact = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txt_Mobto = new System.Windows.Forms.MaskedTextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.txt_Phto = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txt_ToName = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.txt_AddTo = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_sp_instruction = new System.Windows.Forms.TextBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.txt_shipperId = new System.Windows.Forms.TextBox();
            this.btnCreateShipper = new System.Windows.Forms.Button();
            this.Label33 = new System.Windows.Forms.Label();
            this.txt_FromMob = new System.Windows.Forms.MaskedTextBox();
            this.Label34 = new System.Windows.Forms.Label();
            this.txt_FromName = new System.Windows.Forms.TextBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.txt_FromBrand = new System.Windows.Forms.TextBox();
            this.Label36 = new System.Windows.Forms.Label();
            this.txt_FromAdd = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_FromCnic = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txt_FromEmail = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.Label40 = new System.Windows.Forms.Label();
            this.txt_item_title = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txt_item_amount = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.dg_item = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label41 = new System.Windows.Forms.Label();
            this.txt_cod_amount = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.cmb_vas = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtVasAmount = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.btnAddVas = new System.Windows.Forms.Button();
            this.dg_vas = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vas_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveVas = new System.Windows.Forms.DataGridViewButtonColumn();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txt_Pcs = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txt_Weight = new System.Windows.Forms.TextBox();
            this.cmb_Weight_Unit = new System.Windows.Forms.ComboBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txt_Lenght = new System.Windows.Forms.TextBox();
            this.txt_Width = new System.Windows.Forms.TextBox();
            this.txt_Height = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.btnPiecesView = new System.Windows.Forms.Button();
            this.Label22 = new System.Windows.Forms.Label();
            this.txt_VWeight = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.txt_ChargeWeight = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_decl_val = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.chkInsured = new System.Windows.Forms.CheckBox();
            this.rdoNI = new System.Windows.Forms.RadioButton();
            this.rdoPI = new System.Windows.Forms.RadioButton();
            this.rdoCI = new System.Windows.Forms.RadioButton();
            this.Label24 = new System.Windows.Forms.Label();
            this.txt_InsuranceValue = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.txt_InsAmount = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.txt_Rate = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txt_Extra = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_fuel_impact = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.txt_Amount = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.cmb_PayMode = new System.Windows.Forms.ComboBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txt_courier = new System.Windows.Forms.TextBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.txt_FlyerNo = new System.Windows.Forms.TextBox();
            this.lbl_flyer = new System.Windows.Forms.Label();
            this.lbl_geo_area = new System.Windows.Forms.Label();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.btn_Disc_Add = new System.Windows.Forms.Button();
            this.cmd_Save = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btndiscount = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.lblLastCN = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txt_Counter = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.txt_Total = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMtdCommition = new System.Windows.Forms.TextBox();
            this.prg_loader = new System.Windows.Forms.ProgressBar();
            this.Label29 = new System.Windows.Forms.Label();
            this.txt_Reprint = new System.Windows.Forms.TextBox();
            this.cmd_Reprint = new System.Windows.Forms.Button();
            this.Label30 = new System.Windows.Forms.Label();
            this.txt_reprint_awb = new System.Windows.Forms.TextBox();
            this.btn_Print_Awb = new System.Windows.Forms.Button();
            this.chkSame = new System.Windows.Forms.CheckBox();
            this.chk_Cancel = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dg_item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).BeginInit();
            this.panel1.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Label16);
            this.panel1.Controls.Add(this.txt_CName);
            this.panel1.Controls.Add(this.Label25);
            this.panel1.Controls.Add(this.TextBox1);
            this.panel1.Controls.Add(this.Label27);
            this.panel1.Controls.Add(this.txt_Name);
            this.panel1.Controls.Add(this.Label37);
            this.panel1.Controls.Add(this.dt_Billing);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1180, 40);
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.TabIndex = 0;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(10, 12);
            this.Label16.Name = "Label16";
            this.Label16.ForeColor = System.Drawing.Color.White;
            this.Label16.TabIndex = 1;
            this.Label16.Text = "Express";
            // 
            // txt_CName
            // 
            this.txt_CName.Location = new System.Drawing.Point(60, 9);
            this.txt_CName.Name = "txt_CName";
            this.txt_CName.Size = new System.Drawing.Size(200, 20);
            this.txt_CName.ReadOnly = true;
            this.txt_CName.TabIndex = 2;
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(270, 12);
            this.Label25.Name = "Label25";
            this.Label25.ForeColor = System.Drawing.Color.White;
            this.Label25.TabIndex = 3;
            this.Label25.Text = "City";
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(305, 9);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(120, 20);
            this.TextBox1.ReadOnly = true;
            this.TextBox1.TabIndex = 4;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(435, 12);
            this.Label27.Name = "Label27";
            this.Label27.ForeColor = System.Drawing.Color.White;
            this.Label27.TabIndex = 5;
            this.Label27.Text = "User";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(475, 9);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(200, 20);
            this.txt_Name.ReadOnly = true;
            this.txt_Name.TabIndex = 6;
            // 
            // Label37
            // 
            this.Label37.AutoSize = true;
            this.Label37.Location = new System.Drawing.Point(690, 12);
            this.Label37.Name = "Label37";
            this.Label37.ForeColor = System.Drawing.Color.White;
            this.Label37.TabIndex = 7;
            this.Label37.Text = "Date";
            // 
            // dt_Billing
            // 
            this.dt_Billing.Location = new System.Drawing.Point(730, 9);
            this.dt_Billing.Name = "dt_Billing";
            this.dt_Billing.Size = new System.Drawing.Size(110, 20);
            this.dt_Billing.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_Billing.Enabled = false;
            this.dt_Billing.TabIndex = 8;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(1120, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 36);
            this.pictureBox1.TabIndex = 9;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.Label17);
            this.GroupBox3.Controls.Add(this.label59);
            this.GroupBox3.Controls.Add(this.cmb_City);
            this.GroupBox3.Controls.Add(this.Cn_lbl);
            this.GroupBox3.Controls.Add(this.cn_Numbertext);
            this.GroupBox3.Controls.Add(this.Label7);
            this.GroupBox3.Controls.Add(this.label60);
            this.GroupBox3.Controls.Add(this.cmb_ship_type);
            this.GroupBox3.Controls.Add(this.lbl_ship_code);
            this.GroupBox3.Controls.Add(this.chk_cons_contact);
            this.GroupBox3.Controls.Add(this.Label2);
            this.GroupBox3.Controls.Add(this.txt_Mobto);
            this.GroupBox3.Controls.Add(this.Label32);
            this.GroupBox3.Controls.Add(this.txt_Phto);
            this.GroupBox3.Controls.Add(this.Label4);
            this.GroupBox3.Controls.Add(this.txt_ToName);
            this.GroupBox3.Controls.Add(this.Label3);
            this.GroupBox3.Controls.Add(this.label58);
            this.GroupBox3.Controls.Add(this.txt_AddTo);
            this.GroupBox3.Controls.Add(this.label23);
            this.GroupBox3.Controls.Add(this.txt_sp_instruction);
            this.GroupBox3.Location = new System.Drawing.Point(10, 45);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(570, 245);
            this.GroupBox3.TabIndex = 10;
            this.GroupBox3.Text = "Consignee";
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(10, 23);
            this.Label17.Name = "Label17";
            this.Label17.TabIndex = 11;
            this.Label17.Text = "Destination";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(92, 23);
            this.label59.Name = "label59";
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.TabIndex = 12;
            this.label59.Text = "*";
            // 
            // cmb_City
            // 
            this.cmb_City.Location = new System.Drawing.Point(105, 20);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(200, 21);
            this.cmb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_City.TabIndex = 13;
            this.cmb_City.SelectedIndexChanged += new System.EventHandler(this.cmb_City_SelectedIndexChanged);
            this.cmb_City.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_City_Validating);
            this.cmb_City.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_City_KeyDown);
            this.cmb_City.Enter += new System.EventHandler(this.onEnter);
            this.cmb_City.Leave += new System.EventHandler(this.onLeave);
            // 
            // Cn_lbl
            // 
            this.Cn_lbl.AutoSize = true;
            this.Cn_lbl.Location = new System.Drawing.Point(320, 23);
            this.Cn_lbl.Name = "Cn_lbl";
            this.Cn_lbl.TabIndex = 14;
            this.Cn_lbl.Text = "CN #";
            // 
            // cn_Numbertext
            // 
            this.cn_Numbertext.Location = new System.Drawing.Point(360, 20);
            this.cn_Numbertext.Name = "cn_Numbertext";
            this.cn_Numbertext.Size = new System.Drawing.Size(120, 20);
            this.cn_Numbertext.ReadOnly = true;
            this.cn_Numbertext.TabIndex = 15;
            this.cn_Numbertext.Validating += new System.ComponentModel.CancelEventHandler(this.cn_Numbertext_Validating);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(10, 51);
            this.Label7.Name = "Label7";
            this.Label7.TabIndex = 16;
            this.Label7.Text = "Service";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(92, 51);
            this.label60.Name = "label60";
            this.label60.ForeColor = System.Drawing.Color.Red;
            this.label60.TabIndex = 17;
            this.label60.Text = "*";
            // 
            // cmb_ship_type
            // 
            this.cmb_ship_type.Location = new System.Drawing.Point(105, 48);
            this.cmb_ship_type.Name = "cmb_ship_type";
            this.cmb_ship_type.Size = new System.Drawing.Size(200, 21);
            this.cmb_ship_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ship_type.TabIndex = 18;
            this.cmb_ship_type.SelectedIndexChanged += new System.EventHandler(this.cmb_ship_type_SelectedIndexChanged);
            this.cmb_ship_type.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_ship_type_Validating);
            this.cmb_ship_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ship_type_KeyDown);
            this.cmb_ship_type.Enter += new System.EventHandler(this.onEnter);
            this.cmb_ship_type.Leave += new System.EventHandler(this.onLeave);
            // 
            // lbl_ship_code
            // 
            this.lbl_ship_code.AutoSize = true;
            this.lbl_ship_code.Location = new System.Drawing.Point(320, 51);
            this.lbl_ship_code.Name = "lbl_ship_code";
            this.lbl_ship_code.TabIndex = 19;
            this.lbl_ship_code.Text = "";
            // 
            // chk_cons_contact
            // 
            this.chk_cons_contact.Location = new System.Drawing.Point(105, 76);
            this.chk_cons_contact.Name = "chk_cons_contact";
            this.chk_cons_contact.Size = new System.Drawing.Size(200, 20);
            this.chk_cons_contact.TabIndex = 20;
            this.chk_cons_contact.Text = "Consignee contact";
            this.chk_cons_contact.CheckedChanged += new System.EventHandler(this.chk_cons_contact_CheckedChanged);
            this.chk_cons_contact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chk_cons_contact_KeyDown);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(10, 107);
            this.Label2.Name = "Label2";
            this.Label2.TabIndex = 21;
            this.Label2.Text = "Mobile";
            // 
            // txt_Mobto
            // 
            this.txt_Mobto.Location = new System.Drawing.Point(105, 104);
            this.txt_Mobto.Name = "txt_Mobto";
            this.txt_Mobto.Size = new System.Drawing.Size(120, 20);
            this.txt_Mobto.Mask = "00000000000";
            this.txt_Mobto.Enabled = false;
            this.txt_Mobto.TabIndex = 22;
            this.txt_Mobto.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Mobto_Validating);
            this.txt_Mobto.Validated += new System.EventHandler(this.txt_Mobto_Validated);
            this.txt_Mobto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Mobto_KeyDown);
            this.txt_Mobto.Enter += new System.EventHandler(this.onEnter);
            this.txt_Mobto.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Location = new System.Drawing.Point(290, 107);
            this.Label32.Name = "Label32";
            this.Label32.TabIndex = 23;
            this.Label32.Text = "Phone";
            // 
            // txt_Phto
            // 
            this.txt_Phto.Location = new System.Drawing.Point(340, 104);
            this.txt_Phto.Name = "txt_Phto";
            this.txt_Phto.Size = new System.Drawing.Size(150, 20);
            this.txt_Phto.Enabled = false;
            this.txt_Phto.TabIndex = 24;
            this.txt_Phto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Phto_KeyPress);
            this.txt_Phto.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Phto_Validating);
            this.txt_Phto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Phto_KeyDown);
            this.txt_Phto.Enter += new System.EventHandler(this.onEnter);
            this.txt_Phto.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(10, 135);
            this.Label4.Name = "Label4";
            this.Label4.TabIndex = 25;
            this.Label4.Text = "Name";
            // 
            // txt_ToName
            // 
            this.txt_ToName.Location = new System.Drawing.Point(105, 132);
            this.txt_ToName.Name = "txt_ToName";
            this.txt_ToName.Size = new System.Drawing.Size(345, 20);
            this.txt_ToName.TabIndex = 26;
            this.txt_ToName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ToName_KeyPress);
            this.txt_ToName.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ToName_Validating);
            this.txt_ToName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ToName_KeyDown);
            this.txt_ToName.Enter += new System.EventHandler(this.onEnter);
            this.txt_ToName.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(10, 163);
            this.Label3.Name = "Label3";
            this.Label3.TabIndex = 27;
            this.Label3.Text = "Address";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(92, 163);
            this.label58.Name = "label58";
            this.label58.ForeColor = System.Drawing.Color.Red;
            this.label58.TabIndex = 28;
            this.label58.Text = "*";
            // 
            // txt_AddTo
            // 
            this.txt_AddTo.Location = new System.Drawing.Point(105, 160);
            this.txt_AddTo.Name = "txt_AddTo";
            this.txt_AddTo.Size = new System.Drawing.Size(450, 45);
            this.txt_AddTo.Multiline = true;
            this.txt_AddTo.TabIndex = 29;
            this.txt_AddTo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_AddTo_Validating);
            this.txt_AddTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_AddTo_KeyDown);
            this.txt_AddTo.Enter += new System.EventHandler(this.onEnter);
            this.txt_AddTo.Leave += new System.EventHandler(this.onLeave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 216);
            this.label23.Name = "label23";
            this.label23.TabIndex = 30;
            this.label23.Text = "Special Instr.";
            // 
            // txt_sp_instruction
            // 
            this.txt_sp_instruction.Location = new System.Drawing.Point(105, 213);
            this.txt_sp_instruction.Name = "txt_sp_instruction";
            this.txt_sp_instruction.Size = new System.Drawing.Size(450, 20);
            this.txt_sp_instruction.TabIndex = 31;
            this.txt_sp_instruction.Validating += new System.ComponentModel.CancelEventHandler(this.txt_sp_instruction_Validating);
            this.txt_sp_instruction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_sp_instruction_KeyDown);
            this.txt_sp_instruction.Enter += new System.EventHandler(this.onEnter);
            this.txt_sp_instruction.Leave += new System.EventHandler(this.onLeave);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.label20);
            this.GroupBox4.Controls.Add(this.label61);
            this.GroupBox4.Controls.Add(this.txt_shipperId);
            this.GroupBox4.Controls.Add(this.btnCreateShipper);
            this.GroupBox4.Controls.Add(this.Label33);
            this.GroupBox4.Controls.Add(this.txt_FromMob);
            this.GroupBox4.Controls.Add(this.Label34);
            this.GroupBox4.Controls.Add(this.txt_FromName);
            this.GroupBox4.Controls.Add(this.Label35);
            this.GroupBox4.Controls.Add(this.txt_FromBrand);
            this.GroupBox4.Controls.Add(this.Label36);
            this.GroupBox4.Controls.Add(this.txt_FromAdd);
            this.GroupBox4.Controls.Add(this.label21);
            this.GroupBox4.Controls.Add(this.txt_FromCnic);
            this.GroupBox4.Controls.Add(this.label45);
            this.GroupBox4.Controls.Add(this.txt_FromEmail);
            this.GroupBox4.Location = new System.Drawing.Point(590, 45);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(580, 245);
            this.GroupBox4.TabIndex = 32;
            this.GroupBox4.Text = "Shipper";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 23);
            this.label20.Name = "label20";
            this.label20.TabIndex = 33;
            this.label20.Text = "Shipper Id";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(92, 23);
            this.label61.Name = "label61";
            this.label61.ForeColor = System.Drawing.Color.Red;
            this.label61.TabIndex = 34;
            this.label61.Text = "*";
            // 
            // txt_shipperId
            // 
            this.txt_shipperId.Location = new System.Drawing.Point(105, 20);
            this.txt_shipperId.Name = "txt_shipperId";
            this.txt_shipperId.Size = new System.Drawing.Size(120, 20);
            this.txt_shipperId.TabIndex = 35;
            this.txt_shipperId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_shipperId_KeyPress);
            this.txt_shipperId.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shipperId_Validating);
            this.txt_shipperId.Validated += new System.EventHandler(this.txt_shipperId_Validated);
            this.txt_shipperId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_shipperId_KeyDown);
            this.txt_shipperId.Enter += new System.EventHandler(this.onEnter);
            this.txt_shipperId.Leave += new System.EventHandler(this.onLeave);
            // 
            // btnCreateShipper
            // 
            this.btnCreateShipper.Location = new System.Drawing.Point(235, 18);
            this.btnCreateShipper.Name = "btnCreateShipper";
            this.btnCreateShipper.Size = new System.Drawing.Size(110, 24);
            this.btnCreateShipper.TabIndex = 36;
            this.btnCreateShipper.Text = "Create Shipper";
            this.btnCreateShipper.Click += new System.EventHandler(this.btnCreateShipper_Click);
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Location = new System.Drawing.Point(10, 51);
            this.Label33.Name = "Label33";
            this.Label33.TabIndex = 37;
            this.Label33.Text = "Mobile";
            // 
            // txt_FromMob
            // 
            this.txt_FromMob.Location = new System.Drawing.Point(105, 48);
            this.txt_FromMob.Name = "txt_FromMob";
            this.txt_FromMob.Size = new System.Drawing.Size(120, 20);
            this.txt_FromMob.Mask = "00000000000";
            this.txt_FromMob.TabIndex = 38;
            this.txt_FromMob.Text = "03";
            this.txt_FromMob.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromMob_Validating);
            this.txt_FromMob.Validated += new System.EventHandler(this.txt_FromMob_Validated);
            this.txt_FromMob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromMob_KeyDown);
            this.txt_FromMob.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromMob.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Location = new System.Drawing.Point(10, 79);
            this.Label34.Name = "Label34";
            this.Label34.TabIndex = 39;
            this.Label34.Text = "Name";
            // 
            // txt_FromName
            // 
            this.txt_FromName.Location = new System.Drawing.Point(105, 76);
            this.txt_FromName.Name = "txt_FromName";
            this.txt_FromName.Size = new System.Drawing.Size(300, 20);
            this.txt_FromName.TabIndex = 40;
            this.txt_FromName.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromName_Validating);
            this.txt_FromName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromName_KeyDown);
            this.txt_FromName.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromName.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Location = new System.Drawing.Point(10, 107);
            this.Label35.Name = "Label35";
            this.Label35.TabIndex = 41;
            this.Label35.Text = "Brand";
            // 
            // txt_FromBrand
            // 
            this.txt_FromBrand.Location = new System.Drawing.Point(105, 104);
            this.txt_FromBrand.Name = "txt_FromBrand";
            this.txt_FromBrand.Size = new System.Drawing.Size(300, 20);
            this.txt_FromBrand.TabIndex = 42;
            this.txt_FromBrand.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromBrand_Validating);
            this.txt_FromBrand.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromBrand.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.Location = new System.Drawing.Point(10, 135);
            this.Label36.Name = "Label36";
            this.Label36.TabIndex = 43;
            this.Label36.Text = "Address";
            // 
            // txt_FromAdd
            // 
            this.txt_FromAdd.Location = new System.Drawing.Point(105, 132);
            this.txt_FromAdd.Name = "txt_FromAdd";
            this.txt_FromAdd.Size = new System.Drawing.Size(450, 45);
            this.txt_FromAdd.Multiline = true;
            this.txt_FromAdd.TabIndex = 44;
            this.txt_FromAdd.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromAdd_Validating);
            this.txt_FromAdd.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromAdd.Leave += new System.EventHandler(this.onLeave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 188);
            this.label21.Name = "label21";
            this.label21.TabIndex = 45;
            this.label21.Text = "CNIC";
            // 
            // txt_FromCnic
            // 
            this.txt_FromCnic.Location = new System.Drawing.Point(105, 185);
            this.txt_FromCnic.Name = "txt_FromCnic";
            this.txt_FromCnic.Size = new System.Drawing.Size(200, 20);
            this.txt_FromCnic.TabIndex = 46;
            this.txt_FromCnic.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromCnic.Leave += new System.EventHandler(this.onLeave);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 216);
            this.label45.Name = "label45";
            this.label45.TabIndex = 47;
            this.label45.Text = "Email";
            // 
            // txt_FromEmail
            // 
            this.txt_FromEmail.Location = new System.Drawing.Point(105, 213);
            this.txt_FromEmail.Name = "txt_FromEmail";
            this.txt_FromEmail.Size = new System.Drawing.Size(250, 20);
            this.txt_FromEmail.TabIndex = 48;
            this.txt_FromEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromEmail_Validating);
            this.txt_FromEmail.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromEmail.Leave += new System.EventHandler(this.onLeave);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.Label40);
            this.groupBox8.Controls.Add(this.txt_item_title);
            this.groupBox8.Controls.Add(this.label46);
            this.groupBox8.Controls.Add(this.txt_item_amount);
            this.groupBox8.Controls.Add(this.label55);
            this.groupBox8.Controls.Add(this.btnAddItem);
            this.groupBox8.Controls.Add(this.dg_item);
            this.groupBox8.Controls.Add(this.label41);
            this.groupBox8.Controls.Add(this.txt_cod_amount);
            this.groupBox8.Controls.Add(this.label52);
            this.groupBox8.Location = new System.Drawing.Point(10, 295);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(370, 200);
            this.groupBox8.TabIndex = 49;
            this.groupBox8.Text = "COD Items";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(10, 23);
            this.Label40.Name = "Label40";
            this.Label40.TabIndex = 50;
            this.Label40.Text = "Item";
            // 
            // txt_item_title
            // 
            this.txt_item_title.Location = new System.Drawing.Point(65, 20);
            this.txt_item_title.Name = "txt_item_title";
            this.txt_item_title.Size = new System.Drawing.Size(290, 20);
            this.txt_item_title.TabIndex = 51;
            this.txt_item_title.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_item_title_KeyPress);
            this.txt_item_title.Validating += new System.ComponentModel.CancelEventHandler(this.txt_item_title_Validating);
            this.txt_item_title.Enter += new System.EventHandler(this.onEnter);
            this.txt_item_title.Leave += new System.EventHandler(this.onLeave);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 50);
            this.label46.Name = "label46";
            this.label46.TabIndex = 52;
            this.label46.Text = "Amount";
            // 
            // txt_item_amount
            // 
            this.txt_item_amount.Location = new System.Drawing.Point(65, 47);
            this.txt_item_amount.Name = "txt_item_amount";
            this.txt_item_amount.Size = new System.Drawing.Size(90, 20);
            this.txt_item_amount.TabIndex = 53;
            this.txt_item_amount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_item_amount_KeyPress);
            this.txt_item_amount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_item_amount_KeyDown);
            this.txt_item_amount.Enter += new System.EventHandler(this.onEnter);
            this.txt_item_amount.Leave += new System.EventHandler(this.onLeave);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(158, 50);
            this.label55.Name = "label55";
            this.label55.TabIndex = 54;
            this.label55.Text = "Rs.";
            // 
            // btnAddItem
            // 
            this.btnAddItem.Location = new System.Drawing.Point(190, 45);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(75, 24);
            this.btnAddItem.TabIndex = 55;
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
            this.dg_item.Location = new System.Drawing.Point(10, 75);
            this.dg_item.Name = "dg_item";
            this.dg_item.Size = new System.Drawing.Size(350, 90);
            this.dg_item.ReadOnly = true;
            this.dg_item.RowHeadersVisible = false;
            this.dg_item.TabIndex = 56;
            this.dg_item.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_item_CellContentClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Item";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 200;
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
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 173);
            this.label41.Name = "label41";
            this.label41.TabIndex = 57;
            this.label41.Text = "COD Amount";
            // 
            // txt_cod_amount
            // 
            this.txt_cod_amount.Location = new System.Drawing.Point(90, 170);
            this.txt_cod_amount.Name = "txt_cod_amount";
            this.txt_cod_amount.Size = new System.Drawing.Size(120, 20);
            this.txt_cod_amount.ReadOnly = true;
            this.txt_cod_amount.TabIndex = 58;
            this.txt_cod_amount.Text = "0";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(213, 173);
            this.label52.Name = "label52";
            this.label52.TabIndex = 59;
            this.label52.Text = "Rs.";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.Label10);
            this.groupBox7.Controls.Add(this.cmb_vas);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.txtVasAmount);
            this.groupBox7.Controls.Add(this.label53);
            this.groupBox7.Controls.Add(this.btnAddVas);
            this.groupBox7.Controls.Add(this.dg_vas);
            this.groupBox7.Location = new System.Drawing.Point(390, 295);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(380, 200);
            this.groupBox7.TabIndex = 60;
            this.groupBox7.Text = "VAS";
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(10, 23);
            this.Label10.Name = "Label10";
            this.Label10.TabIndex = 61;
            this.Label10.Text = "VAS";
            // 
            // cmb_vas
            // 
            this.cmb_vas.Location = new System.Drawing.Point(65, 20);
            this.cmb_vas.Name = "cmb_vas";
            this.cmb_vas.Size = new System.Drawing.Size(250, 21);
            this.cmb_vas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vas.TabIndex = 62;
            this.cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
            this.cmb_vas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_vas_KeyDown);
            this.cmb_vas.Enter += new System.EventHandler(this.onEnter);
            this.cmb_vas.Leave += new System.EventHandler(this.onLeave);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 50);
            this.label28.Name = "label28";
            this.label28.TabIndex = 63;
            this.label28.Text = "Amount";
            // 
            // txtVasAmount
            // 
            this.txtVasAmount.Location = new System.Drawing.Point(65, 47);
            this.txtVasAmount.Name = "txtVasAmount";
            this.txtVasAmount.Size = new System.Drawing.Size(90, 20);
            this.txtVasAmount.TabIndex = 64;
            this.txtVasAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVasAmount_KeyPress);
            this.txtVasAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVasAmount_KeyDown);
            this.txtVasAmount.Enter += new System.EventHandler(this.onEnter);
            this.txtVasAmount.Leave += new System.EventHandler(this.onLeave);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(158, 50);
            this.label53.Name = "label53";
            this.label53.TabIndex = 65;
            this.label53.Text = "Rs.";
            // 
            // btnAddVas
            // 
            this.btnAddVas.Location = new System.Drawing.Point(190, 45);
            this.btnAddVas.Name = "btnAddVas";
            this.btnAddVas.Size = new System.Drawing.Size(75, 24);
            this.btnAddVas.TabIndex = 66;
            this.btnAddVas.Text = "Add";
            this.btnAddVas.Click += new System.EventHandler(this.btnAddVas_Click);
            // 
            // dg_vas
            // 
            this.dg_vas.AllowUserToAddRows = false;
            this.dg_vas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_vas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Title,
            this.Vas_Code,
            this.amount,
            this.btnRemoveVas});
            this.dg_vas.Location = new System.Drawing.Point(10, 75);
            this.dg_vas.Name = "dg_vas";
            this.dg_vas.Size = new System.Drawing.Size(360, 115);
            this.dg_vas.ReadOnly = true;
            this.dg_vas.RowHeadersVisible = false;
            this.dg_vas.TabIndex = 67;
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
            this.Title.Width = 140;
            // 
            // Vas_Code
            // 
            this.Vas_Code.HeaderText = "Code";
            this.Vas_Code.Name = "Vas_Code";
            this.Vas_Code.Width = 60;
            // 
            // amount
            // 
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.Width = 70;
            // 
            // btnRemoveVas
            // 
            this.btnRemoveVas.HeaderText = "";
            this.btnRemoveVas.Name = "btnRemoveVas";
            this.btnRemoveVas.Text = "Remove";
            this.btnRemoveVas.UseColumnTextForButtonValue = true;
            this.btnRemoveVas.Width = 60;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.Label8);
            this.GroupBox2.Controls.Add(this.txt_Pcs);
            this.GroupBox2.Controls.Add(this.Label9);
            this.GroupBox2.Controls.Add(this.txt_Weight);
            this.GroupBox2.Controls.Add(this.cmb_Weight_Unit);
            this.GroupBox2.Controls.Add(this.Label13);
            this.GroupBox2.Controls.Add(this.txt_Lenght);
            this.GroupBox2.Controls.Add(this.txt_Width);
            this.GroupBox2.Controls.Add(this.txt_Height);
            this.GroupBox2.Controls.Add(this.Label19);
            this.GroupBox2.Controls.Add(this.btnPiecesView);
            this.GroupBox2.Controls.Add(this.Label22);
            this.GroupBox2.Controls.Add(this.txt_VWeight);
            this.GroupBox2.Controls.Add(this.label42);
            this.GroupBox2.Controls.Add(this.Label12);
            this.GroupBox2.Controls.Add(this.txt_ChargeWeight);
            this.GroupBox2.Controls.Add(this.label44);
            this.GroupBox2.Controls.Add(this.label15);
            this.GroupBox2.Controls.Add(this.txt_decl_val);
            this.GroupBox2.Controls.Add(this.label47);
            this.GroupBox2.Controls.Add(this.chkInsured);
            this.GroupBox2.Controls.Add(this.rdoNI);
            this.GroupBox2.Controls.Add(this.rdoPI);
            this.GroupBox2.Controls.Add(this.rdoCI);
            this.GroupBox2.Controls.Add(this.Label24);
            this.GroupBox2.Controls.Add(this.txt_InsuranceValue);
            this.GroupBox2.Controls.Add(this.label56);
            this.GroupBox2.Controls.Add(this.label62);
            this.GroupBox2.Controls.Add(this.txt_InsAmount);
            this.GroupBox2.Controls.Add(this.label57);
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Controls.Add(this.txt_Rate);
            this.GroupBox2.Controls.Add(this.label48);
            this.GroupBox2.Controls.Add(this.label43);
            this.GroupBox2.Controls.Add(this.txt_Extra);
            this.GroupBox2.Controls.Add(this.label49);
            this.GroupBox2.Controls.Add(this.label5);
            this.GroupBox2.Controls.Add(this.txt_fuel_impact);
            this.GroupBox2.Controls.Add(this.label50);
            this.GroupBox2.Controls.Add(this.Label14);
            this.GroupBox2.Controls.Add(this.txt_Amount);
            this.GroupBox2.Controls.Add(this.label51);
            this.GroupBox2.Controls.Add(this.Label18);
            this.GroupBox2.Controls.Add(this.cmb_PayMode);
            this.GroupBox2.Controls.Add(this.Label11);
            this.GroupBox2.Controls.Add(this.txt_courier);
            this.GroupBox2.Controls.Add(this.Label31);
            this.GroupBox2.Controls.Add(this.txt_FlyerNo);
            this.GroupBox2.Controls.Add(this.lbl_flyer);
            this.GroupBox2.Controls.Add(this.lbl_geo_area);
            this.GroupBox2.Location = new System.Drawing.Point(780, 295);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(390, 400);
            this.GroupBox2.TabIndex = 68;
            this.GroupBox2.Text = "Weight && Charges";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(10, 23);
            this.Label8.Name = "Label8";
            this.Label8.TabIndex = 69;
            this.Label8.Text = "Pieces";
            // 
            // txt_Pcs
            // 
            this.txt_Pcs.Location = new System.Drawing.Point(105, 20);
            this.txt_Pcs.Name = "txt_Pcs";
            this.txt_Pcs.Size = new System.Drawing.Size(60, 20);
            this.txt_Pcs.TabIndex = 70;
            this.txt_Pcs.Text = "1";
            this.txt_Pcs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Numeric_KeyPress);
            this.txt_Pcs.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Pcs_Validating);
            this.txt_Pcs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Pcs_KeyDown);
            this.txt_Pcs.Enter += new System.EventHandler(this.onEnter);
            this.txt_Pcs.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(10, 50);
            this.Label9.Name = "Label9";
            this.Label9.TabIndex = 71;
            this.Label9.Text = "Weight";
            // 
            // txt_Weight
            // 
            this.txt_Weight.Location = new System.Drawing.Point(105, 47);
            this.txt_Weight.Name = "txt_Weight";
            this.txt_Weight.Size = new System.Drawing.Size(80, 20);
            this.txt_Weight.TabIndex = 72;
            this.txt_Weight.Text = "0.25";
            this.txt_Weight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Numeric_KeyPress);
            this.txt_Weight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Weight_Validating);
            this.txt_Weight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Weight_KeyDown);
            this.txt_Weight.Enter += new System.EventHandler(this.onEnter);
            this.txt_Weight.Leave += new System.EventHandler(this.onLeave);
            // 
            // cmb_Weight_Unit
            // 
            this.cmb_Weight_Unit.Location = new System.Drawing.Point(195, 47);
            this.cmb_Weight_Unit.Name = "cmb_Weight_Unit";
            this.cmb_Weight_Unit.Size = new System.Drawing.Size(60, 21);
            this.cmb_Weight_Unit.Items.AddRange(new object[] { "KG" });
            this.cmb_Weight_Unit.TabIndex = 73;
            this.cmb_Weight_Unit.Text = "KG";
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(10, 77);
            this.Label13.Name = "Label13";
            this.Label13.TabIndex = 74;
            this.Label13.Text = "L x W x H";
            // 
            // txt_Lenght
            // 
            this.txt_Lenght.Location = new System.Drawing.Point(105, 74);
            this.txt_Lenght.Name = "txt_Lenght";
            this.txt_Lenght.Size = new System.Drawing.Size(40, 20);
            this.txt_Lenght.TabIndex = 75;
            this.txt_Lenght.Text = "0";
            // 
            // txt_Width
            // 
            this.txt_Width.Location = new System.Drawing.Point(150, 74);
            this.txt_Width.Name = "txt_Width";
            this.txt_Width.Size = new System.Drawing.Size(40, 20);
            this.txt_Width.TabIndex = 76;
            this.txt_Width.Text = "0";
            // 
            // txt_Height
            // 
            this.txt_Height.Location = new System.Drawing.Point(195, 74);
            this.txt_Height.Name = "txt_Height";
            this.txt_Height.Size = new System.Drawing.Size(40, 20);
            this.txt_Height.TabIndex = 77;
            this.txt_Height.Text = "0";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(238, 77);
            this.Label19.Name = "Label19";
            this.Label19.TabIndex = 78;
            this.Label19.Text = "cm";
            // 
            // btnPiecesView
            // 
            this.btnPiecesView.Location = new System.Drawing.Point(265, 72);
            this.btnPiecesView.Name = "btnPiecesView";
            this.btnPiecesView.Size = new System.Drawing.Size(90, 24);
            this.btnPiecesView.TabIndex = 79;
            this.btnPiecesView.Text = "Pieces";
            this.btnPiecesView.Click += new System.EventHandler(this.btnPiecesView_Click);
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(10, 104);
            this.Label22.Name = "Label22";
            this.Label22.TabIndex = 80;
            this.Label22.Text = "Vol. Weight";
            // 
            // txt_VWeight
            // 
            this.txt_VWeight.Location = new System.Drawing.Point(105, 101);
            this.txt_VWeight.Name = "txt_VWeight";
            this.txt_VWeight.Size = new System.Drawing.Size(80, 20);
            this.txt_VWeight.ReadOnly = true;
            this.txt_VWeight.TabIndex = 81;
            this.txt_VWeight.Text = "0";
            this.txt_VWeight.TextChanged += new System.EventHandler(this.txt_VWeight_TextChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(188, 104);
            this.label42.Name = "label42";
            this.label42.TabIndex = 82;
            this.label42.Text = "kg";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(10, 131);
            this.Label12.Name = "Label12";
            this.Label12.TabIndex = 83;
            this.Label12.Text = "Charge Weight";
            // 
            // txt_ChargeWeight
            // 
            this.txt_ChargeWeight.Location = new System.Drawing.Point(105, 128);
            this.txt_ChargeWeight.Name = "txt_ChargeWeight";
            this.txt_ChargeWeight.Size = new System.Drawing.Size(80, 20);
            this.txt_ChargeWeight.ReadOnly = true;
            this.txt_ChargeWeight.TabIndex = 84;
            this.txt_ChargeWeight.Text = "0";
            this.txt_ChargeWeight.TextChanged += new System.EventHandler(this.txt_ChargeWeight_TextChanged);
            this.txt_ChargeWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ChargeWeight_Validating);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(188, 131);
            this.label44.Name = "label44";
            this.label44.TabIndex = 85;
            this.label44.Text = "gm";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 158);
            this.label15.Name = "label15";
            this.label15.TabIndex = 86;
            this.label15.Text = "Declared Value";
            // 
            // txt_decl_val
            // 
            this.txt_decl_val.Location = new System.Drawing.Point(105, 155);
            this.txt_decl_val.Name = "txt_decl_val";
            this.txt_decl_val.Size = new System.Drawing.Size(100, 20);
            this.txt_decl_val.TabIndex = 87;
            this.txt_decl_val.Text = "1";
            this.txt_decl_val.Validating += new System.ComponentModel.CancelEventHandler(this.txt_decl_val_Validating);
            this.txt_decl_val.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_decl_val_KeyDown);
            this.txt_decl_val.Enter += new System.EventHandler(this.onEnter);
            this.txt_decl_val.Leave += new System.EventHandler(this.onLeave);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(208, 158);
            this.label47.Name = "label47";
            this.label47.TabIndex = 88;
            this.label47.Text = "Rs.";
            // 
            // chkInsured
            // 
            this.chkInsured.Location = new System.Drawing.Point(10, 182);
            this.chkInsured.Name = "chkInsured";
            this.chkInsured.Size = new System.Drawing.Size(75, 20);
            this.chkInsured.TabIndex = 89;
            this.chkInsured.Text = "Insured";
            // 
            // rdoNI
            // 
            this.rdoNI.Location = new System.Drawing.Point(105, 182);
            this.rdoNI.Name = "rdoNI";
            this.rdoNI.Size = new System.Drawing.Size(50, 20);
            this.rdoNI.Checked = true;
            this.rdoNI.TabIndex = 90;
            this.rdoNI.Text = "NI";
            this.rdoNI.CheckedChanged += new System.EventHandler(this.rdoNI_CheckedChanged);
            this.rdoNI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoNI_Validating);
            this.rdoNI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoNI_KeyDown);
            // 
            // rdoPI
            // 
            this.rdoPI.Location = new System.Drawing.Point(160, 182);
            this.rdoPI.Name = "rdoPI";
            this.rdoPI.Size = new System.Drawing.Size(50, 20);
            this.rdoPI.TabIndex = 91;
            this.rdoPI.Text = "PI";
            this.rdoPI.CheckedChanged += new System.EventHandler(this.rdoPI_CheckedChanged);
            this.rdoPI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoPI_Validating);
            this.rdoPI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoPI_KeyDown);
            // 
            // rdoCI
            // 
            this.rdoCI.Location = new System.Drawing.Point(215, 182);
            this.rdoCI.Name = "rdoCI";
            this.rdoCI.Size = new System.Drawing.Size(50, 20);
            this.rdoCI.TabIndex = 92;
            this.rdoCI.Text = "CI";
            this.rdoCI.CheckedChanged += new System.EventHandler(this.rdoCI_CheckedChanged);
            this.rdoCI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoCI_Validating);
            this.rdoCI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoCI_KeyDown);
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(10, 212);
            this.Label24.Name = "Label24";
            this.Label24.TabIndex = 93;
            this.Label24.Text = "Insurance %";
            this.Label24.Click += new System.EventHandler(this.Label24_Click);
            // 
            // txt_InsuranceValue
            // 
            this.txt_InsuranceValue.Location = new System.Drawing.Point(105, 209);
            this.txt_InsuranceValue.Name = "txt_InsuranceValue";
            this.txt_InsuranceValue.Size = new System.Drawing.Size(60, 20);
            this.txt_InsuranceValue.ReadOnly = true;
            this.txt_InsuranceValue.TabIndex = 94;
            this.txt_InsuranceValue.Text = "0";
            this.txt_InsuranceValue.TextChanged += new System.EventHandler(this.txt_InsuranceValue_TextChanged);
            this.txt_InsuranceValue.Validating += new System.ComponentModel.CancelEventHandler(this.txt_InsuranceValue_Validating);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(168, 212);
            this.label56.Name = "label56";
            this.label56.TabIndex = 95;
            this.label56.Text = "%";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(200, 212);
            this.label62.Name = "label62";
            this.label62.TabIndex = 96;
            this.label62.Text = "Ins. Amount";
            // 
            // txt_InsAmount
            // 
            this.txt_InsAmount.Location = new System.Drawing.Point(275, 209);
            this.txt_InsAmount.Name = "txt_InsAmount";
            this.txt_InsAmount.Size = new System.Drawing.Size(80, 20);
            this.txt_InsAmount.ReadOnly = true;
            this.txt_InsAmount.TabIndex = 97;
            this.txt_InsAmount.Text = "0";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(358, 212);
            this.label57.Name = "label57";
            this.label57.TabIndex = 98;
            this.label57.Text = "Rs.";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(10, 239);
            this.Label6.Name = "Label6";
            this.Label6.TabIndex = 99;
            this.Label6.Text = "Rate";
            // 
            // txt_Rate
            // 
            this.txt_Rate.Location = new System.Drawing.Point(105, 236);
            this.txt_Rate.Name = "txt_Rate";
            this.txt_Rate.Size = new System.Drawing.Size(80, 20);
            this.txt_Rate.ReadOnly = true;
            this.txt_Rate.TabIndex = 100;
            this.txt_Rate.Text = "0";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(188, 239);
            this.label48.Name = "label48";
            this.label48.TabIndex = 101;
            this.label48.Text = "Rs.";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 266);
            this.label43.Name = "label43";
            this.label43.TabIndex = 102;
            this.label43.Text = "Extra (VAS)";
            // 
            // txt_Extra
            // 
            this.txt_Extra.Location = new System.Drawing.Point(105, 263);
            this.txt_Extra.Name = "txt_Extra";
            this.txt_Extra.Size = new System.Drawing.Size(80, 20);
            this.txt_Extra.ReadOnly = true;
            this.txt_Extra.TabIndex = 103;
            this.txt_Extra.Text = "0";
            this.txt_Extra.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Extra_Validating);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(188, 266);
            this.label49.Name = "label49";
            this.label49.TabIndex = 104;
            this.label49.Text = "Rs.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 293);
            this.label5.Name = "label5";
            this.label5.TabIndex = 105;
            this.label5.Text = "Fuel Impact";
            // 
            // txt_fuel_impact
            // 
            this.txt_fuel_impact.Location = new System.Drawing.Point(105, 290);
            this.txt_fuel_impact.Name = "txt_fuel_impact";
            this.txt_fuel_impact.Size = new System.Drawing.Size(80, 20);
            this.txt_fuel_impact.ReadOnly = true;
            this.txt_fuel_impact.TabIndex = 106;
            this.txt_fuel_impact.Text = "0";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(188, 293);
            this.label50.Name = "label50";
            this.label50.TabIndex = 107;
            this.label50.Text = "Rs.";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(10, 320);
            this.Label14.Name = "Label14";
            this.Label14.TabIndex = 108;
            this.Label14.Text = "Total Charges";
            // 
            // txt_Amount
            // 
            this.txt_Amount.Location = new System.Drawing.Point(105, 317);
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Size = new System.Drawing.Size(100, 20);
            this.txt_Amount.ReadOnly = true;
            this.txt_Amount.TabIndex = 109;
            this.txt_Amount.Text = "0";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(208, 320);
            this.label51.Name = "label51";
            this.label51.TabIndex = 110;
            this.label51.Text = "Rs.";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(220, 239);
            this.Label18.Name = "Label18";
            this.Label18.TabIndex = 111;
            this.Label18.Text = "Pay Mode";
            // 
            // cmb_PayMode
            // 
            this.cmb_PayMode.Location = new System.Drawing.Point(285, 236);
            this.cmb_PayMode.Name = "cmb_PayMode";
            this.cmb_PayMode.Size = new System.Drawing.Size(90, 21);
            this.cmb_PayMode.Items.AddRange(new object[] { "CASH" });
            this.cmb_PayMode.TabIndex = 112;
            this.cmb_PayMode.Text = "CASH";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(220, 266);
            this.Label11.Name = "Label11";
            this.Label11.TabIndex = 113;
            this.Label11.Text = "Courier";
            // 
            // txt_courier
            // 
            this.txt_courier.Location = new System.Drawing.Point(285, 263);
            this.txt_courier.Name = "txt_courier";
            this.txt_courier.Size = new System.Drawing.Size(90, 20);
            this.txt_courier.ReadOnly = true;
            this.txt_courier.TabIndex = 114;
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Location = new System.Drawing.Point(220, 293);
            this.Label31.Name = "Label31";
            this.Label31.TabIndex = 115;
            this.Label31.Text = "Flyer #";
            // 
            // txt_FlyerNo
            // 
            this.txt_FlyerNo.Location = new System.Drawing.Point(285, 290);
            this.txt_FlyerNo.Name = "txt_FlyerNo";
            this.txt_FlyerNo.Size = new System.Drawing.Size(90, 20);
            this.txt_FlyerNo.TabIndex = 116;
            // 
            // lbl_flyer
            // 
            this.lbl_flyer.AutoSize = true;
            this.lbl_flyer.Location = new System.Drawing.Point(220, 320);
            this.lbl_flyer.Name = "lbl_flyer";
            this.lbl_flyer.TabIndex = 117;
            this.lbl_flyer.Text = "";
            // 
            // lbl_geo_area
            // 
            this.lbl_geo_area.AutoSize = true;
            this.lbl_geo_area.Location = new System.Drawing.Point(220, 345);
            this.lbl_geo_area.Name = "lbl_geo_area";
            this.lbl_geo_area.TabIndex = 118;
            this.lbl_geo_area.Text = "";
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.btn_Disc_Add);
            this.GroupBox5.Controls.Add(this.cmd_Save);
            this.GroupBox5.Controls.Add(this.button2);
            this.GroupBox5.Controls.Add(this.btndiscount);
            this.GroupBox5.Controls.Add(this.button1);
            this.GroupBox5.Controls.Add(this.label38);
            this.GroupBox5.Controls.Add(this.lblLastCN);
            this.GroupBox5.Controls.Add(this.label39);
            this.GroupBox5.Controls.Add(this.txt_Counter);
            this.GroupBox5.Controls.Add(this.Label26);
            this.GroupBox5.Controls.Add(this.txt_Total);
            this.GroupBox5.Controls.Add(this.label54);
            this.GroupBox5.Controls.Add(this.label1);
            this.GroupBox5.Controls.Add(this.txtMtdCommition);
            this.GroupBox5.Controls.Add(this.prg_loader);
            this.GroupBox5.Controls.Add(this.Label29);
            this.GroupBox5.Controls.Add(this.txt_Reprint);
            this.GroupBox5.Controls.Add(this.cmd_Reprint);
            this.GroupBox5.Controls.Add(this.Label30);
            this.GroupBox5.Controls.Add(this.txt_reprint_awb);
            this.GroupBox5.Controls.Add(this.btn_Print_Awb);
            this.GroupBox5.Controls.Add(this.chkSame);
            this.GroupBox5.Controls.Add(this.chk_Cancel);
            this.GroupBox5.Location = new System.Drawing.Point(10, 500);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(760, 195);
            this.GroupBox5.TabIndex = 119;
            this.GroupBox5.Text = "Booking";
            // 
            // btn_Disc_Add
            // 
            this.btn_Disc_Add.Location = new System.Drawing.Point(10, 20);
            this.btn_Disc_Add.Name = "btn_Disc_Add";
            this.btn_Disc_Add.Size = new System.Drawing.Size(110, 30);
            this.btn_Disc_Add.TabIndex = 120;
            this.btn_Disc_Add.Text = "Book COD";
            this.btn_Disc_Add.Click += new System.EventHandler(this.btn_Disc_Add_Click);
            // 
            // cmd_Save
            // 
            this.cmd_Save.Location = new System.Drawing.Point(125, 20);
            this.cmd_Save.Name = "cmd_Save";
            this.cmd_Save.Size = new System.Drawing.Size(110, 30);
            this.cmd_Save.Enabled = false;
            this.cmd_Save.TabIndex = 121;
            this.cmd_Save.Text = "Save && Print";
            this.cmd_Save.Click += new System.EventHandler(this.cmd_Save_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(240, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 30);
            this.button2.TabIndex = 122;
            this.button2.Text = "Clear";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btndiscount
            // 
            this.btndiscount.Location = new System.Drawing.Point(325, 20);
            this.btndiscount.Name = "btndiscount";
            this.btndiscount.Size = new System.Drawing.Size(90, 30);
            this.btndiscount.TabIndex = 123;
            this.btndiscount.Text = "Discount";
            this.btndiscount.Click += new System.EventHandler(this.btndiscount_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(420, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 30);
            this.button1.TabIndex = 124;
            this.button1.Text = "...";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(470, 29);
            this.label38.Name = "label38";
            this.label38.TabIndex = 125;
            this.label38.Text = "Last CN";
            // 
            // lblLastCN
            // 
            this.lblLastCN.Location = new System.Drawing.Point(525, 26);
            this.lblLastCN.Name = "lblLastCN";
            this.lblLastCN.Size = new System.Drawing.Size(130, 20);
            this.lblLastCN.ReadOnly = true;
            this.lblLastCN.TabIndex = 126;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 63);
            this.label39.Name = "label39";
            this.label39.TabIndex = 127;
            this.label39.Text = "Bookings";
            // 
            // txt_Counter
            // 
            this.txt_Counter.Location = new System.Drawing.Point(70, 60);
            this.txt_Counter.Name = "txt_Counter";
            this.txt_Counter.Size = new System.Drawing.Size(50, 20);
            this.txt_Counter.ReadOnly = true;
            this.txt_Counter.TabIndex = 128;
            this.txt_Counter.Text = "0";
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(130, 63);
            this.Label26.Name = "Label26";
            this.Label26.TabIndex = 129;
            this.Label26.Text = "Total";
            // 
            // txt_Total
            // 
            this.txt_Total.Location = new System.Drawing.Point(170, 60);
            this.txt_Total.Name = "txt_Total";
            this.txt_Total.Size = new System.Drawing.Size(80, 20);
            this.txt_Total.ReadOnly = true;
            this.txt_Total.TabIndex = 130;
            this.txt_Total.Text = "0";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(253, 63);
            this.label54.Name = "label54";
            this.label54.TabIndex = 131;
            this.label54.Text = "Rs.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(285, 63);
            this.label1.Name = "label1";
            this.label1.TabIndex = 132;
            this.label1.Text = "MTD Commission";
            // 
            // txtMtdCommition
            // 
            this.txtMtdCommition.Location = new System.Drawing.Point(380, 60);
            this.txtMtdCommition.Name = "txtMtdCommition";
            this.txtMtdCommition.Size = new System.Drawing.Size(70, 20);
            this.txtMtdCommition.ReadOnly = true;
            this.txtMtdCommition.TabIndex = 133;
            // 
            // prg_loader
            // 
            this.prg_loader.Location = new System.Drawing.Point(470, 60);
            this.prg_loader.Name = "prg_loader";
            this.prg_loader.Size = new System.Drawing.Size(200, 15);
            this.prg_loader.TabIndex = 134;
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new System.Drawing.Point(10, 93);
            this.Label29.Name = "Label29";
            this.Label29.TabIndex = 135;
            this.Label29.Text = "Receipt ID";
            // 
            // txt_Reprint
            // 
            this.txt_Reprint.Location = new System.Drawing.Point(80, 90);
            this.txt_Reprint.Name = "txt_Reprint";
            this.txt_Reprint.Size = new System.Drawing.Size(110, 20);
            this.txt_Reprint.TabIndex = 136;
            this.txt_Reprint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Reprint_KeyPress);
            this.txt_Reprint.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Reprint_Validating);
            this.txt_Reprint.Enter += new System.EventHandler(this.onEnter);
            this.txt_Reprint.Leave += new System.EventHandler(this.onLeave);
            // 
            // cmd_Reprint
            // 
            this.cmd_Reprint.Location = new System.Drawing.Point(195, 88);
            this.cmd_Reprint.Name = "cmd_Reprint";
            this.cmd_Reprint.Size = new System.Drawing.Size(80, 24);
            this.cmd_Reprint.TabIndex = 137;
            this.cmd_Reprint.Text = "Reprint";
            this.cmd_Reprint.Click += new System.EventHandler(this.cmd_Reprint_Click);
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new System.Drawing.Point(290, 93);
            this.Label30.Name = "Label30";
            this.Label30.TabIndex = 138;
            this.Label30.Text = "AWB Trans";
            // 
            // txt_reprint_awb
            // 
            this.txt_reprint_awb.Location = new System.Drawing.Point(360, 90);
            this.txt_reprint_awb.Name = "txt_reprint_awb";
            this.txt_reprint_awb.Size = new System.Drawing.Size(110, 20);
            this.txt_reprint_awb.TabIndex = 139;
            this.txt_reprint_awb.Enter += new System.EventHandler(this.onEnter);
            this.txt_reprint_awb.Leave += new System.EventHandler(this.onLeave);
            // 
            // btn_Print_Awb
            // 
            this.btn_Print_Awb.Location = new System.Drawing.Point(475, 88);
            this.btn_Print_Awb.Name = "btn_Print_Awb";
            this.btn_Print_Awb.Size = new System.Drawing.Size(80, 24);
            this.btn_Print_Awb.TabIndex = 140;
            this.btn_Print_Awb.Text = "Print AWB";
            this.btn_Print_Awb.Click += new System.EventHandler(this.btn_Print_Awb_Click);
            // 
            // chkSame
            // 
            this.chkSame.Location = new System.Drawing.Point(10, 125);
            this.chkSame.Name = "chkSame";
            this.chkSame.Size = new System.Drawing.Size(100, 20);
            this.chkSame.TabIndex = 141;
            this.chkSame.Text = "Same shipper";
            // 
            // chk_Cancel
            // 
            this.chk_Cancel.Location = new System.Drawing.Point(120, 125);
            this.chk_Cancel.Name = "chk_Cancel";
            this.chk_Cancel.Size = new System.Drawing.Size(80, 20);
            this.chk_Cancel.TabIndex = 142;
            this.chk_Cancel.Text = "Cancel";
            // 
            // frmCodElroliaCn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 705);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox5);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmCodElroliaCn";
            this.Text = "COD Retail (ELROLIA CN)";
            this.Load += new System.EventHandler(this.frmCodCnLocal_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCodElroliaCn_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dg_item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
