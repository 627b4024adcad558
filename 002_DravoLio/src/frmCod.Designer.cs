namespace DravoLio
{
    partial class frmCod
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
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.lbl_ship_code = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.cmb_ship_type = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txt_Mobto = new System.Windows.Forms.MaskedTextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.txt_Phto = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txt_ToName = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txt_AddTo = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_sp_instruction = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.EmailTxt = new System.Windows.Forms.TextBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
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
            this.btnAddItem = new System.Windows.Forms.Button();
            this.dg_item = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label41 = new System.Windows.Forms.Label();
            this.txt_cod_amount = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.cmb_vas = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtVasAmount = new System.Windows.Forms.TextBox();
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
            this.btnPiecesView = new System.Windows.Forms.Button();
            this.Label22 = new System.Windows.Forms.Label();
            this.txt_VWeight = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txt_ChargeWeight = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_decl_val = new System.Windows.Forms.TextBox();
            this.chkInsured = new System.Windows.Forms.CheckBox();
            this.rdoNI = new System.Windows.Forms.RadioButton();
            this.rdoPI = new System.Windows.Forms.RadioButton();
            this.rdoCI = new System.Windows.Forms.RadioButton();
            this.Label24 = new System.Windows.Forms.Label();
            this.txt_InsuranceValue = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txt_Rate = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txt_Extra = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_fuel_impact = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.txt_Amount = new System.Windows.Forms.TextBox();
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
            this.button1 = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.lblLastCN = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txt_Counter = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.txt_Total = new System.Windows.Forms.TextBox();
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
            this.Ch_Return = new System.Windows.Forms.CheckBox();
            this.chk_WeekendDlvry = new System.Windows.Forms.CheckBox();
            this.chk_Code = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtCodge = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.admvTxt = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cmb_shipperToBePaid = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txt_CodAmount = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txt_peices = new System.Windows.Forms.TextBox();
            this.grp_DocumentsReturn = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txt_impRetInvNum = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txt_impRetInvValue = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cmb_Vat_Id = new System.Windows.Forms.ComboBox();
            this.RdB_impRetPayByShipper = new System.Windows.Forms.RadioButton();
            this.RdB_impRetPayByConsignee = new System.Windows.Forms.RadioButton();
            this.Label19 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg_item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).BeginInit();
            this.panel1.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.grp_DocumentsReturn.SuspendLayout();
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
            this.GroupBox3.Controls.Add(this.cmb_City);
            this.GroupBox3.Controls.Add(this.lbl_ship_code);
            this.GroupBox3.Controls.Add(this.Label7);
            this.GroupBox3.Controls.Add(this.cmb_ship_type);
            this.GroupBox3.Controls.Add(this.Label2);
            this.GroupBox3.Controls.Add(this.txt_Mobto);
            this.GroupBox3.Controls.Add(this.Label32);
            this.GroupBox3.Controls.Add(this.txt_Phto);
            this.GroupBox3.Controls.Add(this.Label4);
            this.GroupBox3.Controls.Add(this.txt_ToName);
            this.GroupBox3.Controls.Add(this.Label3);
            this.GroupBox3.Controls.Add(this.txt_AddTo);
            this.GroupBox3.Controls.Add(this.label23);
            this.GroupBox3.Controls.Add(this.txt_sp_instruction);
            this.GroupBox3.Controls.Add(this.label53);
            this.GroupBox3.Controls.Add(this.EmailTxt);
            this.GroupBox3.Location = new System.Drawing.Point(10, 45);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(570, 265);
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
            // cmb_City
            // 
            this.cmb_City.Location = new System.Drawing.Point(105, 20);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(200, 20);
            this.cmb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_City.TabIndex = 12;
            this.cmb_City.SelectedIndexChanged += new System.EventHandler(this.cmb_City_SelectedIndexChanged);
            this.cmb_City.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_City_Validating);
            this.cmb_City.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_City_KeyDown);
            this.cmb_City.Enter += new System.EventHandler(this.onEnter);
            this.cmb_City.Leave += new System.EventHandler(this.onLeave);
            // 
            // lbl_ship_code
            // 
            this.lbl_ship_code.AutoSize = true;
            this.lbl_ship_code.Location = new System.Drawing.Point(320, 52);
            this.lbl_ship_code.Name = "lbl_ship_code";
            this.lbl_ship_code.TabIndex = 13;
            this.lbl_ship_code.Text = "";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(10, 51);
            this.Label7.Name = "Label7";
            this.Label7.TabIndex = 14;
            this.Label7.Text = "Service";
            // 
            // cmb_ship_type
            // 
            this.cmb_ship_type.Location = new System.Drawing.Point(105, 48);
            this.cmb_ship_type.Name = "cmb_ship_type";
            this.cmb_ship_type.Size = new System.Drawing.Size(200, 20);
            this.cmb_ship_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ship_type.TabIndex = 15;
            this.cmb_ship_type.SelectedIndexChanged += new System.EventHandler(this.cmb_ship_type_SelectedIndexChanged);
            this.cmb_ship_type.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_ship_type_Validating);
            this.cmb_ship_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ship_type_KeyDown);
            this.cmb_ship_type.Enter += new System.EventHandler(this.onEnter);
            this.cmb_ship_type.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(10, 79);
            this.Label2.Name = "Label2";
            this.Label2.TabIndex = 16;
            this.Label2.Text = "Mobile";
            // 
            // txt_Mobto
            // 
            this.txt_Mobto.Location = new System.Drawing.Point(105, 76);
            this.txt_Mobto.Name = "txt_Mobto";
            this.txt_Mobto.Size = new System.Drawing.Size(120, 20);
            this.txt_Mobto.Mask = "00000000000";
            this.txt_Mobto.TabIndex = 17;
            this.txt_Mobto.Text = "03";
            this.txt_Mobto.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Mobto_Validating);
            this.txt_Mobto.Click += new System.EventHandler(this.mkboxColorZone_Click);
            this.txt_Mobto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Mobto_KeyDown);
            this.txt_Mobto.Enter += new System.EventHandler(this.onEnter);
            this.txt_Mobto.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Location = new System.Drawing.Point(290, 79);
            this.Label32.Name = "Label32";
            this.Label32.TabIndex = 18;
            this.Label32.Text = "Phone";
            // 
            // txt_Phto
            // 
            this.txt_Phto.Location = new System.Drawing.Point(340, 76);
            this.txt_Phto.Name = "txt_Phto";
            this.txt_Phto.Size = new System.Drawing.Size(150, 20);
            this.txt_Phto.TabIndex = 19;
            this.txt_Phto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Phto_KeyPress);
            this.txt_Phto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Phto_KeyDown);
            this.txt_Phto.Enter += new System.EventHandler(this.onEnter);
            this.txt_Phto.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(10, 107);
            this.Label4.Name = "Label4";
            this.Label4.TabIndex = 20;
            this.Label4.Text = "Name";
            // 
            // txt_ToName
            // 
            this.txt_ToName.Location = new System.Drawing.Point(105, 104);
            this.txt_ToName.Name = "txt_ToName";
            this.txt_ToName.Size = new System.Drawing.Size(345, 20);
            this.txt_ToName.TabIndex = 21;
            this.txt_ToName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ToName_KeyPress);
            this.txt_ToName.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ToName_Validating);
            this.txt_ToName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ToName_KeyDown);
            this.txt_ToName.Enter += new System.EventHandler(this.onEnter);
            this.txt_ToName.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(10, 135);
            this.Label3.Name = "Label3";
            this.Label3.TabIndex = 22;
            this.Label3.Text = "Address";
            // 
            // txt_AddTo
            // 
            this.txt_AddTo.Location = new System.Drawing.Point(105, 132);
            this.txt_AddTo.Name = "txt_AddTo";
            this.txt_AddTo.Size = new System.Drawing.Size(450, 45);
            this.txt_AddTo.Multiline = true;
            this.txt_AddTo.TabIndex = 23;
            this.txt_AddTo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_AddTo_Validating);
            this.txt_AddTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_AddTo_KeyDown);
            this.txt_AddTo.Enter += new System.EventHandler(this.onEnter);
            this.txt_AddTo.Leave += new System.EventHandler(this.onLeave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 188);
            this.label23.Name = "label23";
            this.label23.TabIndex = 24;
            this.label23.Text = "Special Instr.";
            // 
            // txt_sp_instruction
            // 
            this.txt_sp_instruction.Location = new System.Drawing.Point(105, 185);
            this.txt_sp_instruction.Name = "txt_sp_instruction";
            this.txt_sp_instruction.Size = new System.Drawing.Size(450, 20);
            this.txt_sp_instruction.TabIndex = 25;
            this.txt_sp_instruction.Validating += new System.ComponentModel.CancelEventHandler(this.txt_sp_instruction_Validating);
            this.txt_sp_instruction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_sp_instruction_KeyDown);
            this.txt_sp_instruction.Enter += new System.EventHandler(this.onEnter);
            this.txt_sp_instruction.Leave += new System.EventHandler(this.onLeave);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 216);
            this.label53.Name = "label53";
            this.label53.TabIndex = 26;
            this.label53.Text = "Email";
            // 
            // EmailTxt
            // 
            this.EmailTxt.Location = new System.Drawing.Point(105, 213);
            this.EmailTxt.Name = "EmailTxt";
            this.EmailTxt.Size = new System.Drawing.Size(250, 20);
            this.EmailTxt.TabIndex = 27;
            this.EmailTxt.Enter += new System.EventHandler(this.onEnter);
            this.EmailTxt.Leave += new System.EventHandler(this.onLeave);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.label20);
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
            this.GroupBox4.Size = new System.Drawing.Size(580, 265);
            this.GroupBox4.TabIndex = 28;
            this.GroupBox4.Text = "Shipper";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 23);
            this.label20.Name = "label20";
            this.label20.TabIndex = 29;
            this.label20.Text = "Shipper Id";
            // 
            // txt_shipperId
            // 
            this.txt_shipperId.Location = new System.Drawing.Point(105, 20);
            this.txt_shipperId.Name = "txt_shipperId";
            this.txt_shipperId.Size = new System.Drawing.Size(120, 20);
            this.txt_shipperId.TabIndex = 30;
            this.txt_shipperId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_shipperId_KeyPress);
            this.txt_shipperId.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shipperId_Validating);
            this.txt_shipperId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_shipperId_KeyDown);
            this.txt_shipperId.Enter += new System.EventHandler(this.onEnter);
            this.txt_shipperId.Leave += new System.EventHandler(this.onLeave);
            // 
            // btnCreateShipper
            // 
            this.btnCreateShipper.Location = new System.Drawing.Point(235, 18);
            this.btnCreateShipper.Name = "btnCreateShipper";
            this.btnCreateShipper.Size = new System.Drawing.Size(110, 24);
            this.btnCreateShipper.TabIndex = 31;
            this.btnCreateShipper.Text = "Create Shipper";
            this.btnCreateShipper.Click += new System.EventHandler(this.btnCreateShipper_Click);
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Location = new System.Drawing.Point(10, 51);
            this.Label33.Name = "Label33";
            this.Label33.TabIndex = 32;
            this.Label33.Text = "Mobile";
            // 
            // txt_FromMob
            // 
            this.txt_FromMob.Location = new System.Drawing.Point(105, 48);
            this.txt_FromMob.Name = "txt_FromMob";
            this.txt_FromMob.Size = new System.Drawing.Size(120, 20);
            this.txt_FromMob.Mask = "00000000000";
            this.txt_FromMob.TabIndex = 33;
            this.txt_FromMob.Text = "03";
            this.txt_FromMob.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FromMob_Validating);
            this.txt_FromMob.Click += new System.EventHandler(this.mkboxColorZone_Click);
            this.txt_FromMob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_FromMob_KeyDown);
            this.txt_FromMob.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromMob.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Location = new System.Drawing.Point(10, 79);
            this.Label34.Name = "Label34";
            this.Label34.TabIndex = 34;
            this.Label34.Text = "Name";
            // 
            // txt_FromName
            // 
            this.txt_FromName.Location = new System.Drawing.Point(105, 76);
            this.txt_FromName.Name = "txt_FromName";
            this.txt_FromName.Size = new System.Drawing.Size(300, 20);
            this.txt_FromName.TabIndex = 35;
            this.txt_FromName.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromName.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Location = new System.Drawing.Point(10, 107);
            this.Label35.Name = "Label35";
            this.Label35.TabIndex = 36;
            this.Label35.Text = "Brand";
            // 
            // txt_FromBrand
            // 
            this.txt_FromBrand.Location = new System.Drawing.Point(105, 104);
            this.txt_FromBrand.Name = "txt_FromBrand";
            this.txt_FromBrand.Size = new System.Drawing.Size(300, 20);
            this.txt_FromBrand.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_FromBrand.TabIndex = 37;
            this.txt_FromBrand.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromBrand.Leave += new System.EventHandler(this.onLeave);
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.Location = new System.Drawing.Point(10, 135);
            this.Label36.Name = "Label36";
            this.Label36.TabIndex = 38;
            this.Label36.Text = "Address";
            // 
            // txt_FromAdd
            // 
            this.txt_FromAdd.Location = new System.Drawing.Point(105, 132);
            this.txt_FromAdd.Name = "txt_FromAdd";
            this.txt_FromAdd.Size = new System.Drawing.Size(450, 45);
            this.txt_FromAdd.Multiline = true;
            this.txt_FromAdd.TabIndex = 39;
            this.txt_FromAdd.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromAdd.Leave += new System.EventHandler(this.onLeave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 188);
            this.label21.Name = "label21";
            this.label21.TabIndex = 40;
            this.label21.Text = "CNIC";
            // 
            // txt_FromCnic
            // 
            this.txt_FromCnic.Location = new System.Drawing.Point(105, 185);
            this.txt_FromCnic.Name = "txt_FromCnic";
            this.txt_FromCnic.Size = new System.Drawing.Size(200, 20);
            this.txt_FromCnic.TabIndex = 41;
            this.txt_FromCnic.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromCnic.Leave += new System.EventHandler(this.onLeave);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 216);
            this.label45.Name = "label45";
            this.label45.TabIndex = 42;
            this.label45.Text = "Email";
            // 
            // txt_FromEmail
            // 
            this.txt_FromEmail.Location = new System.Drawing.Point(105, 213);
            this.txt_FromEmail.Name = "txt_FromEmail";
            this.txt_FromEmail.Size = new System.Drawing.Size(250, 20);
            this.txt_FromEmail.TabIndex = 43;
            this.txt_FromEmail.Enter += new System.EventHandler(this.onEnter);
            this.txt_FromEmail.Leave += new System.EventHandler(this.onLeave);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.Label40);
            this.groupBox8.Controls.Add(this.txt_item_title);
            this.groupBox8.Controls.Add(this.label46);
            this.groupBox8.Controls.Add(this.txt_item_amount);
            this.groupBox8.Controls.Add(this.btnAddItem);
            this.groupBox8.Controls.Add(this.dg_item);
            this.groupBox8.Controls.Add(this.label41);
            this.groupBox8.Controls.Add(this.txt_cod_amount);
            this.groupBox8.Location = new System.Drawing.Point(10, 315);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(370, 200);
            this.groupBox8.TabIndex = 44;
            this.groupBox8.Text = "COD Items";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(10, 23);
            this.Label40.Name = "Label40";
            this.Label40.TabIndex = 45;
            this.Label40.Text = "Item";
            // 
            // txt_item_title
            // 
            this.txt_item_title.Location = new System.Drawing.Point(65, 20);
            this.txt_item_title.Name = "txt_item_title";
            this.txt_item_title.Size = new System.Drawing.Size(290, 20);
            this.txt_item_title.TabIndex = 46;
            this.txt_item_title.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_item_title_KeyPress);
            this.txt_item_title.Enter += new System.EventHandler(this.onEnter);
            this.txt_item_title.Leave += new System.EventHandler(this.onLeave);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 50);
            this.label46.Name = "label46";
            this.label46.TabIndex = 47;
            this.label46.Text = "Amount";
            // 
            // txt_item_amount
            // 
            this.txt_item_amount.Location = new System.Drawing.Point(65, 47);
            this.txt_item_amount.Name = "txt_item_amount";
            this.txt_item_amount.Size = new System.Drawing.Size(120, 20);
            this.txt_item_amount.TabIndex = 48;
            this.txt_item_amount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_item_amount_KeyPress);
            this.txt_item_amount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_item_amount_KeyDown);
            this.txt_item_amount.Enter += new System.EventHandler(this.onEnter);
            this.txt_item_amount.Leave += new System.EventHandler(this.onLeave);
            // 
            // btnAddItem
            // 
            this.btnAddItem.Location = new System.Drawing.Point(190, 45);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(75, 24);
            this.btnAddItem.TabIndex = 49;
            this.btnAddItem.Text = "Add";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // dg_item
            // 
            this.dg_item.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewButtonColumn1});
            this.dg_item.Location = new System.Drawing.Point(10, 75);
            this.dg_item.Name = "dg_item";
            this.dg_item.Size = new System.Drawing.Size(350, 90);
            this.dg_item.AllowUserToAddRows = false;
            this.dg_item.RowHeadersVisible = false;
            this.dg_item.TabIndex = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Item";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 180;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 90;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "X";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 40;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 173);
            this.label41.Name = "label41";
            this.label41.TabIndex = 51;
            this.label41.Text = "COD Amount";
            // 
            // txt_cod_amount
            // 
            this.txt_cod_amount.Location = new System.Drawing.Point(90, 170);
            this.txt_cod_amount.Name = "txt_cod_amount";
            this.txt_cod_amount.Size = new System.Drawing.Size(120, 20);
            this.txt_cod_amount.ReadOnly = true;
            this.txt_cod_amount.TabIndex = 52;
            this.txt_cod_amount.Text = "0";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.Label10);
            this.groupBox7.Controls.Add(this.cmb_vas);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.txtVasAmount);
            this.groupBox7.Controls.Add(this.btnAddVas);
            this.groupBox7.Controls.Add(this.dg_vas);
            this.groupBox7.Location = new System.Drawing.Point(390, 315);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(380, 200);
            this.groupBox7.TabIndex = 53;
            this.groupBox7.Text = "VAS";
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(10, 23);
            this.Label10.Name = "Label10";
            this.Label10.TabIndex = 54;
            this.Label10.Text = "VAS";
            // 
            // cmb_vas
            // 
            this.cmb_vas.Location = new System.Drawing.Point(65, 20);
            this.cmb_vas.Name = "cmb_vas";
            this.cmb_vas.Size = new System.Drawing.Size(250, 20);
            this.cmb_vas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vas.TabIndex = 55;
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
            this.label28.TabIndex = 56;
            this.label28.Text = "Amount";
            // 
            // txtVasAmount
            // 
            this.txtVasAmount.Location = new System.Drawing.Point(65, 47);
            this.txtVasAmount.Name = "txtVasAmount";
            this.txtVasAmount.Size = new System.Drawing.Size(120, 20);
            this.txtVasAmount.TabIndex = 57;
            this.txtVasAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVasAmount_KeyPress);
            this.txtVasAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVasAmount_KeyDown);
            this.txtVasAmount.Enter += new System.EventHandler(this.onEnter);
            this.txtVasAmount.Leave += new System.EventHandler(this.onLeave);
            // 
            // btnAddVas
            // 
            this.btnAddVas.Location = new System.Drawing.Point(190, 45);
            this.btnAddVas.Name = "btnAddVas";
            this.btnAddVas.Size = new System.Drawing.Size(75, 24);
            this.btnAddVas.TabIndex = 58;
            this.btnAddVas.Text = "Add";
            // 
            // dg_vas
            // 
            this.dg_vas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Title,
            this.Vas_Code,
            this.amount,
            this.btnRemoveVas});
            this.dg_vas.Location = new System.Drawing.Point(10, 75);
            this.dg_vas.Name = "dg_vas";
            this.dg_vas.Size = new System.Drawing.Size(360, 115);
            this.dg_vas.AllowUserToAddRows = false;
            this.dg_vas.RowHeadersVisible = false;
            this.dg_vas.TabIndex = 59;
            this.dg_vas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_vas_CellContentClick);
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            // 
            // Title
            // 
            this.Title.HeaderText = "Title";
            this.Title.Name = "Title";
            this.Title.Width = 130;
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
            this.btnRemoveVas.Text = "X";
            this.btnRemoveVas.UseColumnTextForButtonValue = true;
            this.btnRemoveVas.Width = 40;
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
            this.GroupBox2.Controls.Add(this.btnPiecesView);
            this.GroupBox2.Controls.Add(this.Label22);
            this.GroupBox2.Controls.Add(this.txt_VWeight);
            this.GroupBox2.Controls.Add(this.Label12);
            this.GroupBox2.Controls.Add(this.txt_ChargeWeight);
            this.GroupBox2.Controls.Add(this.label15);
            this.GroupBox2.Controls.Add(this.txt_decl_val);
            this.GroupBox2.Controls.Add(this.chkInsured);
            this.GroupBox2.Controls.Add(this.rdoNI);
            this.GroupBox2.Controls.Add(this.rdoPI);
            this.GroupBox2.Controls.Add(this.rdoCI);
            this.GroupBox2.Controls.Add(this.Label24);
            this.GroupBox2.Controls.Add(this.txt_InsuranceValue);
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Controls.Add(this.txt_Rate);
            this.GroupBox2.Controls.Add(this.label43);
            this.GroupBox2.Controls.Add(this.txt_Extra);
            this.GroupBox2.Controls.Add(this.label5);
            this.GroupBox2.Controls.Add(this.txt_fuel_impact);
            this.GroupBox2.Controls.Add(this.Label14);
            this.GroupBox2.Controls.Add(this.txt_Amount);
            this.GroupBox2.Controls.Add(this.Label18);
            this.GroupBox2.Controls.Add(this.cmb_PayMode);
            this.GroupBox2.Controls.Add(this.Label11);
            this.GroupBox2.Controls.Add(this.txt_courier);
            this.GroupBox2.Controls.Add(this.Label31);
            this.GroupBox2.Controls.Add(this.txt_FlyerNo);
            this.GroupBox2.Controls.Add(this.lbl_flyer);
            this.GroupBox2.Controls.Add(this.lbl_geo_area);
            this.GroupBox2.Location = new System.Drawing.Point(780, 315);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(390, 380);
            this.GroupBox2.TabIndex = 60;
            this.GroupBox2.Text = "Weight && Charges";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(10, 23);
            this.Label8.Name = "Label8";
            this.Label8.TabIndex = 61;
            this.Label8.Text = "Pieces";
            // 
            // txt_Pcs
            // 
            this.txt_Pcs.Location = new System.Drawing.Point(105, 20);
            this.txt_Pcs.Name = "txt_Pcs";
            this.txt_Pcs.Size = new System.Drawing.Size(60, 20);
            this.txt_Pcs.TabIndex = 62;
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
            this.Label9.TabIndex = 63;
            this.Label9.Text = "Weight (kg)";
            // 
            // txt_Weight
            // 
            this.txt_Weight.Location = new System.Drawing.Point(105, 47);
            this.txt_Weight.Name = "txt_Weight";
            this.txt_Weight.Size = new System.Drawing.Size(80, 20);
            this.txt_Weight.TabIndex = 64;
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
            this.cmb_Weight_Unit.Size = new System.Drawing.Size(60, 20);
            this.cmb_Weight_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Weight_Unit.Items.AddRange(new object[] {
            "KG"});
            this.cmb_Weight_Unit.TabIndex = 65;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(10, 77);
            this.Label13.Name = "Label13";
            this.Label13.TabIndex = 66;
            this.Label13.Text = "L x W x H";
            // 
            // txt_Lenght
            // 
            this.txt_Lenght.Location = new System.Drawing.Point(105, 74);
            this.txt_Lenght.Name = "txt_Lenght";
            this.txt_Lenght.Size = new System.Drawing.Size(45, 20);
            this.txt_Lenght.TabIndex = 67;
            this.txt_Lenght.Text = "0";
            // 
            // txt_Width
            // 
            this.txt_Width.Location = new System.Drawing.Point(150, 74);
            this.txt_Width.Name = "txt_Width";
            this.txt_Width.Size = new System.Drawing.Size(45, 20);
            this.txt_Width.TabIndex = 68;
            this.txt_Width.Text = "0";
            // 
            // txt_Height
            // 
            this.txt_Height.Location = new System.Drawing.Point(200, 74);
            this.txt_Height.Name = "txt_Height";
            this.txt_Height.Size = new System.Drawing.Size(45, 20);
            this.txt_Height.TabIndex = 69;
            this.txt_Height.Text = "0";
            // 
            // btnPiecesView
            // 
            this.btnPiecesView.Location = new System.Drawing.Point(255, 72);
            this.btnPiecesView.Name = "btnPiecesView";
            this.btnPiecesView.Size = new System.Drawing.Size(90, 24);
            this.btnPiecesView.TabIndex = 70;
            this.btnPiecesView.Text = "Vol. Weight";
            this.btnPiecesView.Click += new System.EventHandler(this.btnPiecesView_Click);
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(10, 104);
            this.Label22.Name = "Label22";
            this.Label22.TabIndex = 71;
            this.Label22.Text = "Vol. Weight";
            // 
            // txt_VWeight
            // 
            this.txt_VWeight.Location = new System.Drawing.Point(105, 101);
            this.txt_VWeight.Name = "txt_VWeight";
            this.txt_VWeight.Size = new System.Drawing.Size(80, 20);
            this.txt_VWeight.ReadOnly = true;
            this.txt_VWeight.TabIndex = 72;
            this.txt_VWeight.Text = "0";
            this.txt_VWeight.TextChanged += new System.EventHandler(this.txt_VWeight_TextChanged);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(10, 131);
            this.Label12.Name = "Label12";
            this.Label12.TabIndex = 73;
            this.Label12.Text = "Charge Wt (gm)";
            // 
            // txt_ChargeWeight
            // 
            this.txt_ChargeWeight.Location = new System.Drawing.Point(105, 128);
            this.txt_ChargeWeight.Name = "txt_ChargeWeight";
            this.txt_ChargeWeight.Size = new System.Drawing.Size(80, 20);
            this.txt_ChargeWeight.ReadOnly = true;
            this.txt_ChargeWeight.TabIndex = 74;
            this.txt_ChargeWeight.Text = "0";
            this.txt_ChargeWeight.TextChanged += new System.EventHandler(this.txt_ChargeWeight_TextChanged);
            this.txt_ChargeWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ChargeWeight_Validating);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 158);
            this.label15.Name = "label15";
            this.label15.TabIndex = 75;
            this.label15.Text = "Declared Value";
            // 
            // txt_decl_val
            // 
            this.txt_decl_val.Location = new System.Drawing.Point(105, 155);
            this.txt_decl_val.Name = "txt_decl_val";
            this.txt_decl_val.Size = new System.Drawing.Size(100, 20);
            this.txt_decl_val.TabIndex = 76;
            this.txt_decl_val.Text = "1";
            this.txt_decl_val.Validating += new System.ComponentModel.CancelEventHandler(this.txt_decl_val_Validating);
            this.txt_decl_val.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_decl_val_KeyDown);
            this.txt_decl_val.Enter += new System.EventHandler(this.onEnter);
            this.txt_decl_val.Leave += new System.EventHandler(this.onLeave);
            // 
            // chkInsured
            // 
            this.chkInsured.Location = new System.Drawing.Point(10, 182);
            this.chkInsured.Name = "chkInsured";
            this.chkInsured.Size = new System.Drawing.Size(75, 20);
            this.chkInsured.Enabled = false;
            this.chkInsured.TabIndex = 77;
            this.chkInsured.Text = "Insured";
            // 
            // rdoNI
            // 
            this.rdoNI.Location = new System.Drawing.Point(105, 182);
            this.rdoNI.Name = "rdoNI";
            this.rdoNI.Size = new System.Drawing.Size(50, 20);
            this.rdoNI.Checked = true;
            this.rdoNI.TabIndex = 78;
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
            this.rdoPI.Enabled = false;
            this.rdoPI.TabIndex = 79;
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
            this.rdoCI.Enabled = false;
            this.rdoCI.TabIndex = 80;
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
            this.Label24.TabIndex = 81;
            this.Label24.Text = "Insurance %";
            this.Label24.Click += new System.EventHandler(this.Label24_Click);
            // 
            // txt_InsuranceValue
            // 
            this.txt_InsuranceValue.Location = new System.Drawing.Point(105, 209);
            this.txt_InsuranceValue.Name = "txt_InsuranceValue";
            this.txt_InsuranceValue.Size = new System.Drawing.Size(60, 20);
            this.txt_InsuranceValue.ReadOnly = true;
            this.txt_InsuranceValue.TabIndex = 82;
            this.txt_InsuranceValue.Text = "0";
            this.txt_InsuranceValue.TextChanged += new System.EventHandler(this.txt_InsuranceValue_TextChanged);
            this.txt_InsuranceValue.Validating += new System.ComponentModel.CancelEventHandler(this.txt_InsuranceValue_Validating);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(10, 239);
            this.Label6.Name = "Label6";
            this.Label6.TabIndex = 83;
            this.Label6.Text = "Rate";
            // 
            // txt_Rate
            // 
            this.txt_Rate.Location = new System.Drawing.Point(105, 236);
            this.txt_Rate.Name = "txt_Rate";
            this.txt_Rate.Size = new System.Drawing.Size(80, 20);
            this.txt_Rate.ReadOnly = true;
            this.txt_Rate.TabIndex = 84;
            this.txt_Rate.Text = "0";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 266);
            this.label43.Name = "label43";
            this.label43.TabIndex = 85;
            this.label43.Text = "Extra (VAS)";
            // 
            // txt_Extra
            // 
            this.txt_Extra.Location = new System.Drawing.Point(105, 263);
            this.txt_Extra.Name = "txt_Extra";
            this.txt_Extra.Size = new System.Drawing.Size(80, 20);
            this.txt_Extra.ReadOnly = true;
            this.txt_Extra.TabIndex = 86;
            this.txt_Extra.Text = "0";
            this.txt_Extra.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Extra_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 293);
            this.label5.Name = "label5";
            this.label5.TabIndex = 87;
            this.label5.Text = "Fuel Impact";
            // 
            // txt_fuel_impact
            // 
            this.txt_fuel_impact.Location = new System.Drawing.Point(105, 290);
            this.txt_fuel_impact.Name = "txt_fuel_impact";
            this.txt_fuel_impact.Size = new System.Drawing.Size(80, 20);
            this.txt_fuel_impact.ReadOnly = true;
            this.txt_fuel_impact.TabIndex = 88;
            this.txt_fuel_impact.Text = "0";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(10, 320);
            this.Label14.Name = "Label14";
            this.Label14.TabIndex = 89;
            this.Label14.Text = "Total Charges";
            // 
            // txt_Amount
            // 
            this.txt_Amount.Location = new System.Drawing.Point(105, 317);
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Size = new System.Drawing.Size(100, 20);
            this.txt_Amount.ReadOnly = true;
            this.txt_Amount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.txt_Amount.TabIndex = 90;
            this.txt_Amount.Text = "0";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(200, 239);
            this.Label18.Name = "Label18";
            this.Label18.TabIndex = 91;
            this.Label18.Text = "Pay Mode";
            // 
            // cmb_PayMode
            // 
            this.cmb_PayMode.Location = new System.Drawing.Point(265, 236);
            this.cmb_PayMode.Name = "cmb_PayMode";
            this.cmb_PayMode.Size = new System.Drawing.Size(90, 20);
            this.cmb_PayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_PayMode.Items.AddRange(new object[] {
            "CASH"});
            this.cmb_PayMode.TabIndex = 92;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(200, 266);
            this.Label11.Name = "Label11";
            this.Label11.TabIndex = 93;
            this.Label11.Text = "Courier";
            // 
            // txt_courier
            // 
            this.txt_courier.Location = new System.Drawing.Point(265, 263);
            this.txt_courier.Name = "txt_courier";
            this.txt_courier.Size = new System.Drawing.Size(90, 20);
            this.txt_courier.TabIndex = 94;
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Location = new System.Drawing.Point(200, 293);
            this.Label31.Name = "Label31";
            this.Label31.TabIndex = 95;
            this.Label31.Text = "Flyer #";
            // 
            // txt_FlyerNo
            // 
            this.txt_FlyerNo.Location = new System.Drawing.Point(265, 290);
            this.txt_FlyerNo.Name = "txt_FlyerNo";
            this.txt_FlyerNo.Size = new System.Drawing.Size(90, 20);
            this.txt_FlyerNo.TabIndex = 96;
            // 
            // lbl_flyer
            // 
            this.lbl_flyer.AutoSize = true;
            this.lbl_flyer.Location = new System.Drawing.Point(200, 320);
            this.lbl_flyer.Name = "lbl_flyer";
            this.lbl_flyer.TabIndex = 97;
            this.lbl_flyer.Text = "";
            // 
            // lbl_geo_area
            // 
            this.lbl_geo_area.AutoSize = true;
            this.lbl_geo_area.Location = new System.Drawing.Point(200, 345);
            this.lbl_geo_area.Name = "lbl_geo_area";
            this.lbl_geo_area.TabIndex = 98;
            this.lbl_geo_area.Text = "";
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.btn_Disc_Add);
            this.GroupBox5.Controls.Add(this.cmd_Save);
            this.GroupBox5.Controls.Add(this.button2);
            this.GroupBox5.Controls.Add(this.button1);
            this.GroupBox5.Controls.Add(this.label38);
            this.GroupBox5.Controls.Add(this.lblLastCN);
            this.GroupBox5.Controls.Add(this.label39);
            this.GroupBox5.Controls.Add(this.txt_Counter);
            this.GroupBox5.Controls.Add(this.Label26);
            this.GroupBox5.Controls.Add(this.txt_Total);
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
            this.GroupBox5.Controls.Add(this.Ch_Return);
            this.GroupBox5.Controls.Add(this.chk_WeekendDlvry);
            this.GroupBox5.Controls.Add(this.chk_Code);
            this.GroupBox5.Controls.Add(this.label47);
            this.GroupBox5.Controls.Add(this.txtCodge);
            this.GroupBox5.Controls.Add(this.label48);
            this.GroupBox5.Controls.Add(this.admvTxt);
            this.GroupBox5.Controls.Add(this.label49);
            this.GroupBox5.Controls.Add(this.cmb_shipperToBePaid);
            this.GroupBox5.Controls.Add(this.label50);
            this.GroupBox5.Controls.Add(this.txt_CodAmount);
            this.GroupBox5.Controls.Add(this.label51);
            this.GroupBox5.Controls.Add(this.txt_peices);
            this.GroupBox5.Location = new System.Drawing.Point(10, 520);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(760, 175);
            this.GroupBox5.TabIndex = 99;
            this.GroupBox5.Text = "Booking";
            // 
            // btn_Disc_Add
            // 
            this.btn_Disc_Add.Location = new System.Drawing.Point(10, 20);
            this.btn_Disc_Add.Name = "btn_Disc_Add";
            this.btn_Disc_Add.Size = new System.Drawing.Size(110, 30);
            this.btn_Disc_Add.TabIndex = 100;
            this.btn_Disc_Add.Text = "Book COD";
            this.btn_Disc_Add.Click += new System.EventHandler(this.btn_Disc_Add_Click);
            // 
            // cmd_Save
            // 
            this.cmd_Save.Location = new System.Drawing.Point(125, 20);
            this.cmd_Save.Name = "cmd_Save";
            this.cmd_Save.Size = new System.Drawing.Size(110, 30);
            this.cmd_Save.TabIndex = 101;
            this.cmd_Save.Text = "Save && Print";
            this.cmd_Save.Click += new System.EventHandler(this.cmd_Save_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(240, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 30);
            this.button2.TabIndex = 102;
            this.button2.Text = "Clear";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(325, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 30);
            this.button1.Visible = false;
            this.button1.TabIndex = 103;
            this.button1.Text = "...";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(420, 29);
            this.label38.Name = "label38";
            this.label38.TabIndex = 104;
            this.label38.Text = "Last CN";
            // 
            // lblLastCN
            // 
            this.lblLastCN.Location = new System.Drawing.Point(475, 26);
            this.lblLastCN.Name = "lblLastCN";
            this.lblLastCN.Size = new System.Drawing.Size(130, 20);
            this.lblLastCN.ReadOnly = true;
            this.lblLastCN.TabIndex = 105;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 63);
            this.label39.Name = "label39";
            this.label39.TabIndex = 106;
            this.label39.Text = "Bookings";
            // 
            // txt_Counter
            // 
            this.txt_Counter.Location = new System.Drawing.Point(70, 60);
            this.txt_Counter.Name = "txt_Counter";
            this.txt_Counter.Size = new System.Drawing.Size(50, 20);
            this.txt_Counter.ReadOnly = true;
            this.txt_Counter.TabIndex = 107;
            this.txt_Counter.Text = "0";
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(130, 63);
            this.Label26.Name = "Label26";
            this.Label26.TabIndex = 108;
            this.Label26.Text = "Total";
            // 
            // txt_Total
            // 
            this.txt_Total.Location = new System.Drawing.Point(170, 60);
            this.txt_Total.Name = "txt_Total";
            this.txt_Total.Size = new System.Drawing.Size(80, 20);
            this.txt_Total.ReadOnly = true;
            this.txt_Total.TabIndex = 109;
            this.txt_Total.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(260, 63);
            this.label1.Name = "label1";
            this.label1.TabIndex = 110;
            this.label1.Text = "MTD";
            // 
            // txtMtdCommition
            // 
            this.txtMtdCommition.Location = new System.Drawing.Point(295, 60);
            this.txtMtdCommition.Name = "txtMtdCommition";
            this.txtMtdCommition.Size = new System.Drawing.Size(60, 20);
            this.txtMtdCommition.ReadOnly = true;
            this.txtMtdCommition.TabIndex = 111;
            // 
            // prg_loader
            // 
            this.prg_loader.Location = new System.Drawing.Point(420, 60);
            this.prg_loader.Name = "prg_loader";
            this.prg_loader.Size = new System.Drawing.Size(200, 15);
            this.prg_loader.TabIndex = 112;
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new System.Drawing.Point(10, 93);
            this.Label29.Name = "Label29";
            this.Label29.TabIndex = 113;
            this.Label29.Text = "Receipt ID";
            // 
            // txt_Reprint
            // 
            this.txt_Reprint.Location = new System.Drawing.Point(80, 90);
            this.txt_Reprint.Name = "txt_Reprint";
            this.txt_Reprint.Size = new System.Drawing.Size(110, 20);
            this.txt_Reprint.TabIndex = 114;
            this.txt_Reprint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Reprint_KeyPress);
            this.txt_Reprint.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Reprint_Validating);
            // 
            // cmd_Reprint
            // 
            this.cmd_Reprint.Location = new System.Drawing.Point(195, 88);
            this.cmd_Reprint.Name = "cmd_Reprint";
            this.cmd_Reprint.Size = new System.Drawing.Size(80, 24);
            this.cmd_Reprint.TabIndex = 115;
            this.cmd_Reprint.Text = "Reprint";
            this.cmd_Reprint.Click += new System.EventHandler(this.cmd_Reprint_Click);
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new System.Drawing.Point(290, 93);
            this.Label30.Name = "Label30";
            this.Label30.TabIndex = 116;
            this.Label30.Text = "AWB Trans";
            // 
            // txt_reprint_awb
            // 
            this.txt_reprint_awb.Location = new System.Drawing.Point(360, 90);
            this.txt_reprint_awb.Name = "txt_reprint_awb";
            this.txt_reprint_awb.Size = new System.Drawing.Size(110, 20);
            this.txt_reprint_awb.TabIndex = 117;
            // 
            // btn_Print_Awb
            // 
            this.btn_Print_Awb.Location = new System.Drawing.Point(475, 88);
            this.btn_Print_Awb.Name = "btn_Print_Awb";
            this.btn_Print_Awb.Size = new System.Drawing.Size(80, 24);
            this.btn_Print_Awb.TabIndex = 118;
            this.btn_Print_Awb.Text = "Print AWB";
            this.btn_Print_Awb.Click += new System.EventHandler(this.btn_Print_Awb_Click);
            // 
            // chkSame
            // 
            this.chkSame.Location = new System.Drawing.Point(570, 90);
            this.chkSame.Name = "chkSame";
            this.chkSame.Size = new System.Drawing.Size(80, 20);
            this.chkSame.TabIndex = 119;
            this.chkSame.Text = "Same";
            // 
            // chk_Cancel
            // 
            this.chk_Cancel.Location = new System.Drawing.Point(655, 90);
            this.chk_Cancel.Name = "chk_Cancel";
            this.chk_Cancel.Size = new System.Drawing.Size(80, 20);
            this.chk_Cancel.TabIndex = 120;
            this.chk_Cancel.Text = "Cancel";
            // 
            // Ch_Return
            // 
            this.Ch_Return.Location = new System.Drawing.Point(10, 120);
            this.Ch_Return.Name = "Ch_Return";
            this.Ch_Return.Size = new System.Drawing.Size(120, 20);
            this.Ch_Return.TabIndex = 121;
            this.Ch_Return.Text = "Document Return";
            this.Ch_Return.CheckedChanged += new System.EventHandler(this.Ch_Return_CheckedChanged);
            // 
            // chk_WeekendDlvry
            // 
            this.chk_WeekendDlvry.Location = new System.Drawing.Point(135, 120);
            this.chk_WeekendDlvry.Name = "chk_WeekendDlvry";
            this.chk_WeekendDlvry.Size = new System.Drawing.Size(120, 20);
            this.chk_WeekendDlvry.TabIndex = 122;
            this.chk_WeekendDlvry.Text = "Weekend Delivery";
            this.chk_WeekendDlvry.CheckedChanged += new System.EventHandler(this.chk_WeekendDlvry_CheckedChanged);
            // 
            // chk_Code
            // 
            this.chk_Code.Location = new System.Drawing.Point(260, 120);
            this.chk_Code.Name = "chk_Code";
            this.chk_Code.Size = new System.Drawing.Size(60, 20);
            this.chk_Code.TabIndex = 123;
            this.chk_Code.Text = "Code";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(325, 125);
            this.label47.Name = "label47";
            this.label47.TabIndex = 124;
            this.label47.Text = "Codge";
            // 
            // txtCodge
            // 
            this.txtCodge.Location = new System.Drawing.Point(370, 122);
            this.txtCodge.Name = "txtCodge";
            this.txtCodge.Size = new System.Drawing.Size(50, 20);
            this.txtCodge.TabIndex = 125;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(430, 125);
            this.label48.Name = "label48";
            this.label48.TabIndex = 126;
            this.label48.Text = "Admv";
            // 
            // admvTxt
            // 
            this.admvTxt.Location = new System.Drawing.Point(470, 122);
            this.admvTxt.Name = "admvTxt";
            this.admvTxt.Size = new System.Drawing.Size(60, 20);
            this.admvTxt.TabIndex = 127;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(540, 125);
            this.label49.Name = "label49";
            this.label49.TabIndex = 128;
            this.label49.Text = "TCS Paid by";
            // 
            // cmb_shipperToBePaid
            // 
            this.cmb_shipperToBePaid.Location = new System.Drawing.Point(615, 122);
            this.cmb_shipperToBePaid.Name = "cmb_shipperToBePaid";
            this.cmb_shipperToBePaid.Size = new System.Drawing.Size(100, 20);
            this.cmb_shipperToBePaid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_shipperToBePaid.TabIndex = 129;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 151);
            this.label50.Name = "label50";
            this.label50.TabIndex = 130;
            this.label50.Text = "COD Amt";
            // 
            // txt_CodAmount
            // 
            this.txt_CodAmount.Location = new System.Drawing.Point(70, 148);
            this.txt_CodAmount.Name = "txt_CodAmount";
            this.txt_CodAmount.Size = new System.Drawing.Size(80, 20);
            this.txt_CodAmount.TabIndex = 131;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(160, 151);
            this.label51.Name = "label51";
            this.label51.TabIndex = 132;
            this.label51.Text = "Pieces";
            // 
            // txt_peices
            // 
            this.txt_peices.Location = new System.Drawing.Point(205, 148);
            this.txt_peices.Name = "txt_peices";
            this.txt_peices.Size = new System.Drawing.Size(50, 20);
            this.txt_peices.TabIndex = 133;
            this.txt_peices.Text = "0";
            // 
            // grp_DocumentsReturn
            // 
            this.grp_DocumentsReturn.Controls.Add(this.label52);
            this.grp_DocumentsReturn.Controls.Add(this.txt_impRetInvNum);
            this.grp_DocumentsReturn.Controls.Add(this.label54);
            this.grp_DocumentsReturn.Controls.Add(this.txt_impRetInvValue);
            this.grp_DocumentsReturn.Controls.Add(this.label55);
            this.grp_DocumentsReturn.Controls.Add(this.cmb_Vat_Id);
            this.grp_DocumentsReturn.Controls.Add(this.RdB_impRetPayByShipper);
            this.grp_DocumentsReturn.Controls.Add(this.RdB_impRetPayByConsignee);
            this.grp_DocumentsReturn.Controls.Add(this.Label19);
            this.grp_DocumentsReturn.Controls.Add(this.label42);
            this.grp_DocumentsReturn.Controls.Add(this.label44);
            this.grp_DocumentsReturn.Controls.Add(this.label56);
            this.grp_DocumentsReturn.Controls.Add(this.label57);
            this.grp_DocumentsReturn.Controls.Add(this.label58);
            this.grp_DocumentsReturn.Location = new System.Drawing.Point(10, 700);
            this.grp_DocumentsReturn.Name = "grp_DocumentsReturn";
            this.grp_DocumentsReturn.Size = new System.Drawing.Size(760, 80);
            this.grp_DocumentsReturn.Enabled = false;
            this.grp_DocumentsReturn.TabIndex = 134;
            this.grp_DocumentsReturn.Text = "Documents Return";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 23);
            this.label52.Name = "label52";
            this.label52.TabIndex = 135;
            this.label52.Text = "Invoice #";
            // 
            // txt_impRetInvNum
            // 
            this.txt_impRetInvNum.Location = new System.Drawing.Point(75, 20);
            this.txt_impRetInvNum.Name = "txt_impRetInvNum";
            this.txt_impRetInvNum.Size = new System.Drawing.Size(120, 20);
            this.txt_impRetInvNum.TabIndex = 136;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(210, 23);
            this.label54.Name = "label54";
            this.label54.TabIndex = 137;
            this.label54.Text = "Invoice Value";
            // 
            // txt_impRetInvValue
            // 
            this.txt_impRetInvValue.Location = new System.Drawing.Point(290, 20);
            this.txt_impRetInvValue.Name = "txt_impRetInvValue";
            this.txt_impRetInvValue.Size = new System.Drawing.Size(100, 20);
            this.txt_impRetInvValue.TabIndex = 138;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(410, 23);
            this.label55.Name = "label55";
            this.label55.TabIndex = 139;
            this.label55.Text = "VAT";
            // 
            // cmb_Vat_Id
            // 
            this.cmb_Vat_Id.Location = new System.Drawing.Point(445, 20);
            this.cmb_Vat_Id.Name = "cmb_Vat_Id";
            this.cmb_Vat_Id.Size = new System.Drawing.Size(100, 20);
            this.cmb_Vat_Id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Vat_Id.TabIndex = 140;
            // 
            // RdB_impRetPayByShipper
            // 
            this.RdB_impRetPayByShipper.Location = new System.Drawing.Point(10, 50);
            this.RdB_impRetPayByShipper.Name = "RdB_impRetPayByShipper";
            this.RdB_impRetPayByShipper.Size = new System.Drawing.Size(140, 20);
            this.RdB_impRetPayByShipper.Checked = true;
            this.RdB_impRetPayByShipper.TabIndex = 141;
            this.RdB_impRetPayByShipper.Text = "Paid by Shipper";
            // 
            // RdB_impRetPayByConsignee
            // 
            this.RdB_impRetPayByConsignee.Location = new System.Drawing.Point(160, 50);
            this.RdB_impRetPayByConsignee.Name = "RdB_impRetPayByConsignee";
            this.RdB_impRetPayByConsignee.Size = new System.Drawing.Size(140, 20);
            this.RdB_impRetPayByConsignee.TabIndex = 142;
            this.RdB_impRetPayByConsignee.Text = "Paid by Consignee";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(600, 50);
            this.Label19.Name = "Label19";
            this.Label19.Visible = false;
            this.Label19.TabIndex = 143;
            this.Label19.Text = "";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(600, 50);
            this.label42.Name = "label42";
            this.label42.Visible = false;
            this.label42.TabIndex = 144;
            this.label42.Text = "";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(600, 50);
            this.label44.Name = "label44";
            this.label44.Visible = false;
            this.label44.TabIndex = 145;
            this.label44.Text = "";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(600, 50);
            this.label56.Name = "label56";
            this.label56.Visible = false;
            this.label56.TabIndex = 146;
            this.label56.Text = "";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(600, 50);
            this.label57.Name = "label57";
            this.label57.Visible = false;
            this.label57.TabIndex = 147;
            this.label57.Text = "";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(600, 50);
            this.label58.Name = "label58";
            this.label58.Visible = false;
            this.label58.TabIndex = 148;
            this.label58.Text = "";
            // 
            // frmCod
            // 
            this.ClientSize = new System.Drawing.Size(1180, 790);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.grp_DocumentsReturn);
            this.KeyPreview = true;
            this.Name = "frmCod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COD Booking";
            this.Load += new System.EventHandler(this.frmCod_Load);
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
            this.grp_DocumentsReturn.ResumeLayout(false);
            this.grp_DocumentsReturn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox EmailTxt;
        private System.Windows.Forms.CheckBox Ch_Return;
        private System.Windows.Forms.CheckBox chk_WeekendDlvry;
        private System.Windows.Forms.CheckBox chk_Code;
        private System.Windows.Forms.TextBox txtCodge;
        private System.Windows.Forms.TextBox admvTxt;
        private System.Windows.Forms.ComboBox cmb_shipperToBePaid;
        private System.Windows.Forms.TextBox txt_CodAmount;
        private System.Windows.Forms.TextBox txt_peices;
        private System.Windows.Forms.GroupBox grp_DocumentsReturn;
        private System.Windows.Forms.TextBox txt_impRetInvNum;
        private System.Windows.Forms.TextBox txt_impRetInvValue;
        private System.Windows.Forms.ComboBox cmb_Vat_Id;
        private System.Windows.Forms.RadioButton RdB_impRetPayByShipper;
        private System.Windows.Forms.RadioButton RdB_impRetPayByConsignee;
    }
}
