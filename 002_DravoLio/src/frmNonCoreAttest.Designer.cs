namespace DravoLio
{
    partial class frmNonCoreAttest
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.txt_CName = new System.Windows.Forms.TextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.dt_Billing = new System.Windows.Forms.DateTimePicker();
            this.Label27 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdo_auto_cn = new System.Windows.Forms.RadioButton();
            this.rdo_man_cn = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.lblLastCN = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txt_cnno = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cmb_ship_type = new System.Windows.Forms.ComboBox();
            this.lbl_ship_code = new System.Windows.Forms.Label();
            this.Label40 = new System.Windows.Forms.Label();
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.lbl_flyer = new System.Windows.Forms.Label();
            this.txt_FlyerNo = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txt_InsuranceValue = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_Pcs = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_Weight = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_Item = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_vendor = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txt_ven_phone = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_vendor_adds = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_attest_type = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmb_adms_type = new System.Windows.Forms.ComboBox();
            this.txt_NoDocs = new System.Windows.Forms.TextBox();
            this.cmb_adms_system = new System.Windows.Forms.Label();
            this.cmb_smester = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_attest_prod = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_doc_name = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_rate = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.lbl_class_from = new System.Windows.Forms.Label();
            this.txt_class_from = new System.Windows.Forms.TextBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_shp_mobile = new System.Windows.Forms.MaskedTextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_shp_phone = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_shp_cnic = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.txt_roll_no = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_reg_no = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.txt_shp_name = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_shp_father_name = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_shp_adds = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.txt_remarks = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txt_Extra = new System.Windows.Forms.TextBox();
            this.groupBoxVas = new System.Windows.Forms.GroupBox();
            this.cmb_vas = new System.Windows.Forms.ComboBox();
            this.txtVasAmount = new System.Windows.Forms.TextBox();
            this.btnAddVas = new System.Windows.Forms.Button();
            this.dg_vas = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vas_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveVas = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bg_docs = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cmb_prod = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txt_prod_docs = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txt_charges = new System.Windows.Forms.TextBox();
            this.txt_amt = new System.Windows.Forms.TextBox();
            this.btnAddDocs = new System.Windows.Forms.Button();
            this.dg_docs = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lbl_coutries = new System.Windows.Forms.Label();
            this.cmb_countries_apost = new System.Windows.Forms.ComboBox();
            this.lbl_st = new System.Windows.Forms.Label();
            this.lbl_dec = new System.Windows.Forms.Label();
            this.txt_dec_amt = new System.Windows.Forms.TextBox();
            this.rdo_Ni = new System.Windows.Forms.RadioButton();
            this.rdo_ins = new System.Windows.Forms.RadioButton();
            this.lbl_ins_percent = new System.Windows.Forms.Label();
            this.txt_ins_percent = new System.Windows.Forms.TextBox();
            this.lbl_ins = new System.Windows.Forms.Label();
            this.Ins_amount = new System.Windows.Forms.TextBox();
            this.lbl_clt = new System.Windows.Forms.Label();
            this.lbl_chq = new System.Windows.Forms.Label();
            this.txt_chq_no = new System.Windows.Forms.TextBox();
            this.lbl_date = new System.Windows.Forms.Label();
            this.txt_chq_date = new System.Windows.Forms.DateTimePicker();
            this.lbl_bank = new System.Windows.Forms.Label();
            this.cmb_bank = new System.Windows.Forms.ComboBox();
            this.lbl_chqAmt = new System.Windows.Forms.Label();
            this.txt_chq_amt = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_leop_charges = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_payable_amount = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_Reprint = new System.Windows.Forms.TextBox();
            this.cmd_Reprint = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_print_customer = new System.Windows.Forms.Button();
            this.txt_To_Name = new System.Windows.Forms.TextBox();
            this.txt_To_Contact = new System.Windows.Forms.TextBox();
            this.txt_From_Contact = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_docs)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.groupBoxVas.SuspendLayout();
            this.bg_docs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1180, 46);
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 38);
            this.pictureBox1.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(52, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(400, 26);
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.TabIndex = 1;
            this.label28.Text = "ATTESTATION BOOKING";
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(8, 55);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(30, 13);
            this.Label10.AutoSize = true;
            this.Label10.TabIndex = 1;
            this.Label10.Text = "User";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(60, 52);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(200, 20);
            this.txt_Name.ReadOnly = true;
            this.txt_Name.TabIndex = 2;
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(275, 55);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(80, 13);
            this.Label16.AutoSize = true;
            this.Label16.TabIndex = 3;
            this.Label16.Text = "Express Centre";
            // 
            // txt_CName
            // 
            this.txt_CName.Location = new System.Drawing.Point(365, 52);
            this.txt_CName.Name = "txt_CName";
            this.txt_CName.Size = new System.Drawing.Size(210, 20);
            this.txt_CName.ReadOnly = true;
            this.txt_CName.TabIndex = 4;
            // 
            // Label25
            // 
            this.Label25.Location = new System.Drawing.Point(590, 55);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(60, 13);
            this.Label25.AutoSize = true;
            this.Label25.TabIndex = 5;
            this.Label25.Text = "Billing Date";
            // 
            // dt_Billing
            // 
            this.dt_Billing.Location = new System.Drawing.Point(665, 52);
            this.dt_Billing.Name = "dt_Billing";
            this.dt_Billing.Size = new System.Drawing.Size(130, 20);
            this.dt_Billing.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_Billing.TabIndex = 6;
            // 
            // Label27
            // 
            this.Label27.Location = new System.Drawing.Point(810, 55);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(60, 13);
            this.Label27.AutoSize = true;
            this.Label27.TabIndex = 7;
            this.Label27.Text = "Branch City";
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(885, 52);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(150, 20);
            this.TextBox1.ReadOnly = true;
            this.TextBox1.TabIndex = 8;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdo_auto_cn);
            this.groupBox4.Controls.Add(this.rdo_man_cn);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.lblLastCN);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.txt_cnno);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.cmb_ship_type);
            this.groupBox4.Controls.Add(this.lbl_ship_code);
            this.groupBox4.Controls.Add(this.Label40);
            this.groupBox4.Controls.Add(this.cmb_City);
            this.groupBox4.Controls.Add(this.lbl_flyer);
            this.groupBox4.Controls.Add(this.txt_FlyerNo);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.txt_InsuranceValue);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.txt_Pcs);
            this.groupBox4.Controls.Add(this.label38);
            this.groupBox4.Controls.Add(this.txt_Weight);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.txt_Item);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Location = new System.Drawing.Point(8, 80);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(570, 165);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.Text = "Consignment";
            // 
            // rdo_auto_cn
            // 
            this.rdo_auto_cn.Location = new System.Drawing.Point(12, 18);
            this.rdo_auto_cn.Name = "rdo_auto_cn";
            this.rdo_auto_cn.Size = new System.Drawing.Size(80, 20);
            this.rdo_auto_cn.Checked = true;
            this.rdo_auto_cn.TabIndex = 0;
            this.rdo_auto_cn.Text = "Auto CN";
            this.rdo_auto_cn.CheckedChanged += new System.EventHandler(this.rdo_auto_cn_CheckedChanged);
            // 
            // rdo_man_cn
            // 
            this.rdo_man_cn.Location = new System.Drawing.Point(100, 18);
            this.rdo_man_cn.Name = "rdo_man_cn";
            this.rdo_man_cn.Size = new System.Drawing.Size(90, 20);
            this.rdo_man_cn.TabIndex = 1;
            this.rdo_man_cn.Text = "Manual CN";
            this.rdo_man_cn.CheckedChanged += new System.EventHandler(this.rdo_man_cn_CheckedChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(300, 22);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 13);
            this.label22.AutoSize = true;
            this.label22.TabIndex = 2;
            this.label22.Text = "Last CN";
            // 
            // lblLastCN
            // 
            this.lblLastCN.Location = new System.Drawing.Point(355, 22);
            this.lblLastCN.Name = "lblLastCN";
            this.lblLastCN.Size = new System.Drawing.Size(120, 13);
            this.lblLastCN.AutoSize = true;
            this.lblLastCN.TabIndex = 3;
            this.lblLastCN.Text = "";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(12, 50);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(40, 13);
            this.label31.AutoSize = true;
            this.label31.TabIndex = 4;
            this.label31.Text = "CN #";
            // 
            // txt_cnno
            // 
            this.txt_cnno.Location = new System.Drawing.Point(110, 47);
            this.txt_cnno.Name = "txt_cnno";
            this.txt_cnno.Size = new System.Drawing.Size(160, 20);
            this.txt_cnno.ReadOnly = true;
            this.txt_cnno.TabIndex = 5;
            this.txt_cnno.Validating += new System.ComponentModel.CancelEventHandler(this.txt_cnno_Validating);
            this.txt_cnno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_cnno_KeyDown);
            this.txt_cnno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_cnno_KeyPress);
            this.txt_cnno.Enter += new System.EventHandler(this.onEnter);
            this.txt_cnno.Leave += new System.EventHandler(this.onLeave);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(290, 50);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 13);
            this.label34.AutoSize = true;
            this.label34.TabIndex = 6;
            this.label34.Text = "Service";
            // 
            // cmb_ship_type
            // 
            this.cmb_ship_type.Location = new System.Drawing.Point(360, 47);
            this.cmb_ship_type.Name = "cmb_ship_type";
            this.cmb_ship_type.Size = new System.Drawing.Size(190, 21);
            this.cmb_ship_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ship_type.TabIndex = 7;
            this.cmb_ship_type.SelectedIndexChanged += new System.EventHandler(this.cmb_ship_type_SelectedIndexChanged);
            this.cmb_ship_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ship_type_KeyDown);
            this.cmb_ship_type.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_ship_type_Validating);
            this.cmb_ship_type.Enter += new System.EventHandler(this.onEnter);
            this.cmb_ship_type.Leave += new System.EventHandler(this.onLeave);
            // 
            // lbl_ship_code
            // 
            this.lbl_ship_code.Location = new System.Drawing.Point(553, 50);
            this.lbl_ship_code.Name = "lbl_ship_code";
            this.lbl_ship_code.Size = new System.Drawing.Size(10, 13);
            this.lbl_ship_code.AutoSize = true;
            this.lbl_ship_code.TabIndex = 8;
            this.lbl_ship_code.Text = "";
            // 
            // Label40
            // 
            this.Label40.Location = new System.Drawing.Point(12, 78);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(60, 13);
            this.Label40.AutoSize = true;
            this.Label40.TabIndex = 9;
            this.Label40.Text = "Destination";
            // 
            // cmb_City
            // 
            this.cmb_City.Location = new System.Drawing.Point(110, 75);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(160, 21);
            this.cmb_City.TabIndex = 10;
            this.cmb_City.SelectedIndexChanged += new System.EventHandler(this.cmb_City_SelectedIndexChanged);
            this.cmb_City.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_City_Validating);
            this.cmb_City.Enter += new System.EventHandler(this.onEnter);
            this.cmb_City.Leave += new System.EventHandler(this.onLeave);
            this.cmb_City.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // lbl_flyer
            // 
            this.lbl_flyer.Location = new System.Drawing.Point(290, 78);
            this.lbl_flyer.Name = "lbl_flyer";
            this.lbl_flyer.Size = new System.Drawing.Size(45, 13);
            this.lbl_flyer.AutoSize = true;
            this.lbl_flyer.TabIndex = 11;
            this.lbl_flyer.Text = "Flyer #";
            // 
            // txt_FlyerNo
            // 
            this.txt_FlyerNo.Location = new System.Drawing.Point(360, 75);
            this.txt_FlyerNo.Name = "txt_FlyerNo";
            this.txt_FlyerNo.Size = new System.Drawing.Size(190, 20);
            this.txt_FlyerNo.TabIndex = 12;
            this.txt_FlyerNo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_FlyerNo_Validating);
            this.txt_FlyerNo.Enter += new System.EventHandler(this.onEnter);
            this.txt_FlyerNo.Leave += new System.EventHandler(this.onLeave);
            this.txt_FlyerNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(12, 106);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(70, 13);
            this.label35.AutoSize = true;
            this.label35.TabIndex = 13;
            this.label35.Text = "Insurance %";
            // 
            // txt_InsuranceValue
            // 
            this.txt_InsuranceValue.Location = new System.Drawing.Point(110, 103);
            this.txt_InsuranceValue.Name = "txt_InsuranceValue";
            this.txt_InsuranceValue.Size = new System.Drawing.Size(60, 20);
            this.txt_InsuranceValue.ReadOnly = true;
            this.txt_InsuranceValue.TabIndex = 14;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(185, 106);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(25, 13);
            this.label37.AutoSize = true;
            this.label37.TabIndex = 15;
            this.label37.Text = "Pcs";
            // 
            // txt_Pcs
            // 
            this.txt_Pcs.Location = new System.Drawing.Point(215, 103);
            this.txt_Pcs.Name = "txt_Pcs";
            this.txt_Pcs.Size = new System.Drawing.Size(40, 20);
            this.txt_Pcs.ReadOnly = true;
            this.txt_Pcs.TabIndex = 16;
            this.txt_Pcs.Text = "1";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(270, 106);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(40, 13);
            this.label38.AutoSize = true;
            this.label38.TabIndex = 17;
            this.label38.Text = "Weight";
            // 
            // txt_Weight
            // 
            this.txt_Weight.Location = new System.Drawing.Point(320, 103);
            this.txt_Weight.Name = "txt_Weight";
            this.txt_Weight.Size = new System.Drawing.Size(50, 20);
            this.txt_Weight.ReadOnly = true;
            this.txt_Weight.TabIndex = 18;
            this.txt_Weight.Text = "250";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(375, 106);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(20, 13);
            this.label36.AutoSize = true;
            this.label36.TabIndex = 19;
            this.label36.Text = "gm";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(12, 134);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(30, 13);
            this.label21.AutoSize = true;
            this.label21.TabIndex = 20;
            this.label21.Text = "Item";
            // 
            // txt_Item
            // 
            this.txt_Item.Location = new System.Drawing.Point(110, 131);
            this.txt_Item.Name = "txt_Item";
            this.txt_Item.Size = new System.Drawing.Size(260, 20);
            this.txt_Item.ReadOnly = true;
            this.txt_Item.TabIndex = 21;
            this.txt_Item.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Item_Validating);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(375, 134);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(11, 13);
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.TabIndex = 22;
            this.label30.Text = "*";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_vendor);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.txt_ven_phone);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txt_vendor_adds);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmb_attest_type);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmb_adms_type);
            this.groupBox1.Controls.Add(this.txt_NoDocs);
            this.groupBox1.Controls.Add(this.cmb_adms_system);
            this.groupBox1.Controls.Add(this.cmb_smester);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cmb_attest_prod);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txt_doc_name);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.txt_rate);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.lbl_class_from);
            this.groupBox1.Controls.Add(this.txt_class_from);
            this.groupBox1.Location = new System.Drawing.Point(8, 250);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 195);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.Text = "Service";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.AutoSize = true;
            this.label1.TabIndex = 0;
            this.label1.Text = "Vendor";
            // 
            // cmb_vendor
            // 
            this.cmb_vendor.Location = new System.Drawing.Point(110, 21);
            this.cmb_vendor.Name = "cmb_vendor";
            this.cmb_vendor.Size = new System.Drawing.Size(250, 21);
            this.cmb_vendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vendor.TabIndex = 1;
            this.cmb_vendor.SelectedIndexChanged += new System.EventHandler(this.cmb_vendor_SelectedIndexChanged);
            this.cmb_vendor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_vendor_KeyDown);
            this.cmb_vendor.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_vendor_Validating);
            this.cmb_vendor.Enter += new System.EventHandler(this.onEnter);
            this.cmb_vendor.Leave += new System.EventHandler(this.onLeave);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(370, 24);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(40, 13);
            this.label41.AutoSize = true;
            this.label41.TabIndex = 2;
            this.label41.Text = "Phone";
            // 
            // txt_ven_phone
            // 
            this.txt_ven_phone.Location = new System.Drawing.Point(420, 21);
            this.txt_ven_phone.Name = "txt_ven_phone";
            this.txt_ven_phone.Size = new System.Drawing.Size(140, 20);
            this.txt_ven_phone.TabIndex = 3;
            this.txt_ven_phone.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ven_phone_Validating);
            this.txt_ven_phone.Enter += new System.EventHandler(this.onEnter);
            this.txt_ven_phone.Leave += new System.EventHandler(this.onLeave);
            this.txt_ven_phone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.AutoSize = true;
            this.label13.TabIndex = 4;
            this.label13.Text = "Vendor Address";
            // 
            // txt_vendor_adds
            // 
            this.txt_vendor_adds.Location = new System.Drawing.Point(110, 49);
            this.txt_vendor_adds.Name = "txt_vendor_adds";
            this.txt_vendor_adds.Size = new System.Drawing.Size(450, 20);
            this.txt_vendor_adds.TabIndex = 5;
            this.txt_vendor_adds.Enter += new System.EventHandler(this.onEnter);
            this.txt_vendor_adds.Leave += new System.EventHandler(this.onLeave);
            this.txt_vendor_adds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.AutoSize = true;
            this.label2.TabIndex = 6;
            this.label2.Text = "Attest Type";
            // 
            // cmb_attest_type
            // 
            this.cmb_attest_type.Location = new System.Drawing.Point(110, 77);
            this.cmb_attest_type.Name = "cmb_attest_type";
            this.cmb_attest_type.Size = new System.Drawing.Size(150, 21);
            this.cmb_attest_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_attest_type.TabIndex = 7;
            this.cmb_attest_type.SelectedIndexChanged += new System.EventHandler(this.cmb_attest_type_SelectedIndexChanged);
            this.cmb_attest_type.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_attest_type_Validating);
            this.cmb_attest_type.Enter += new System.EventHandler(this.onEnter);
            this.cmb_attest_type.Leave += new System.EventHandler(this.onLeave);
            this.cmb_attest_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(280, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 13);
            this.label17.AutoSize = true;
            this.label17.TabIndex = 8;
            this.label17.Text = "Admisn Type";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(268, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 13);
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.TabIndex = 9;
            this.label15.Text = "*";
            // 
            // cmb_adms_type
            // 
            this.cmb_adms_type.Location = new System.Drawing.Point(360, 77);
            this.cmb_adms_type.Name = "cmb_adms_type";
            this.cmb_adms_type.Size = new System.Drawing.Size(150, 21);
            this.cmb_adms_type.TabIndex = 10;
            this.cmb_adms_type.SelectedIndexChanged += new System.EventHandler(this.cmb_adms_type_SelectedIndexChanged);
            this.cmb_adms_type.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_adms_type_Validating);
            this.cmb_adms_type.Enter += new System.EventHandler(this.onEnter);
            this.cmb_adms_type.Leave += new System.EventHandler(this.onLeave);
            this.cmb_adms_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_NoDocs
            // 
            this.txt_NoDocs.Location = new System.Drawing.Point(360, 77);
            this.txt_NoDocs.Name = "txt_NoDocs";
            this.txt_NoDocs.Size = new System.Drawing.Size(80, 20);
            this.txt_NoDocs.Visible = false;
            this.txt_NoDocs.TabIndex = 11;
            this.txt_NoDocs.TextChanged += new System.EventHandler(this.txt_NoDocs_TextChanged);
            this.txt_NoDocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_NoDocs_KeyDown);
            this.txt_NoDocs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_NoDocs_KeyPress);
            this.txt_NoDocs.Validating += new System.ComponentModel.CancelEventHandler(this.txt_NoDocs_Validating);
            // 
            // cmb_adms_system
            // 
            this.cmb_adms_system.Location = new System.Drawing.Point(12, 108);
            this.cmb_adms_system.Name = "cmb_adms_system";
            this.cmb_adms_system.Size = new System.Drawing.Size(55, 13);
            this.cmb_adms_system.AutoSize = true;
            this.cmb_adms_system.TabIndex = 12;
            this.cmb_adms_system.Text = "Semester";
            // 
            // cmb_smester
            // 
            this.cmb_smester.Location = new System.Drawing.Point(110, 105);
            this.cmb_smester.Name = "cmb_smester";
            this.cmb_smester.Size = new System.Drawing.Size(150, 21);
            this.cmb_smester.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_smester.TabIndex = 13;
            this.cmb_smester.SelectedIndexChanged += new System.EventHandler(this.cmb_smester_SelectedIndexChanged);
            this.cmb_smester.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_smester_Validating);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(280, 108);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 13);
            this.label18.AutoSize = true;
            this.label18.TabIndex = 14;
            this.label18.Text = "Product";
            // 
            // cmb_attest_prod
            // 
            this.cmb_attest_prod.Location = new System.Drawing.Point(360, 105);
            this.cmb_attest_prod.Name = "cmb_attest_prod";
            this.cmb_attest_prod.Size = new System.Drawing.Size(200, 21);
            this.cmb_attest_prod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_attest_prod.TabIndex = 15;
            this.cmb_attest_prod.SelectedIndexChanged += new System.EventHandler(this.cmb_attest_prod_SelectedIndexChanged);
            this.cmb_attest_prod.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_attest_prod_Validating);
            this.cmb_attest_prod.Enter += new System.EventHandler(this.onEnter);
            this.cmb_attest_prod.Leave += new System.EventHandler(this.onLeave);
            this.cmb_attest_prod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(12, 136);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 13);
            this.label24.AutoSize = true;
            this.label24.TabIndex = 16;
            this.label24.Text = "Document";
            // 
            // txt_doc_name
            // 
            this.txt_doc_name.Location = new System.Drawing.Point(110, 133);
            this.txt_doc_name.Name = "txt_doc_name";
            this.txt_doc_name.Size = new System.Drawing.Size(200, 20);
            this.txt_doc_name.ReadOnly = true;
            this.txt_doc_name.TabIndex = 17;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(320, 136);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 13);
            this.label23.AutoSize = true;
            this.label23.Visible = false;
            this.label23.TabIndex = 18;
            this.label23.Text = "Attestation Fee";
            // 
            // txt_rate
            // 
            this.txt_rate.Location = new System.Drawing.Point(430, 133);
            this.txt_rate.Name = "txt_rate";
            this.txt_rate.Size = new System.Drawing.Size(80, 20);
            this.txt_rate.Visible = false;
            this.txt_rate.TabIndex = 19;
            this.txt_rate.Text = "0";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(515, 136);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(25, 13);
            this.label39.AutoSize = true;
            this.label39.TabIndex = 20;
            this.label39.Text = "Rs.";
            // 
            // lbl_class_from
            // 
            this.lbl_class_from.Location = new System.Drawing.Point(12, 164);
            this.lbl_class_from.Name = "lbl_class_from";
            this.lbl_class_from.Size = new System.Drawing.Size(35, 13);
            this.lbl_class_from.AutoSize = true;
            this.lbl_class_from.TabIndex = 21;
            this.lbl_class_from.Text = "Class";
            // 
            // txt_class_from
            // 
            this.txt_class_from.Location = new System.Drawing.Point(110, 161);
            this.txt_class_from.Name = "txt_class_from";
            this.txt_class_from.Size = new System.Drawing.Size(150, 20);
            this.txt_class_from.TabIndex = 22;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.label20);
            this.GroupBox3.Controls.Add(this.txt_shp_mobile);
            this.GroupBox3.Controls.Add(this.Label32);
            this.GroupBox3.Controls.Add(this.label19);
            this.GroupBox3.Controls.Add(this.txt_shp_phone);
            this.GroupBox3.Controls.Add(this.label6);
            this.GroupBox3.Controls.Add(this.txt_shp_cnic);
            this.GroupBox3.Controls.Add(this.label12);
            this.GroupBox3.Controls.Add(this.label46);
            this.GroupBox3.Controls.Add(this.txt_roll_no);
            this.GroupBox3.Controls.Add(this.label11);
            this.GroupBox3.Controls.Add(this.label9);
            this.GroupBox3.Controls.Add(this.txt_reg_no);
            this.GroupBox3.Controls.Add(this.label8);
            this.GroupBox3.Controls.Add(this.Label4);
            this.GroupBox3.Controls.Add(this.txt_shp_name);
            this.GroupBox3.Controls.Add(this.label45);
            this.GroupBox3.Controls.Add(this.label5);
            this.GroupBox3.Controls.Add(this.txt_shp_father_name);
            this.GroupBox3.Controls.Add(this.label7);
            this.GroupBox3.Controls.Add(this.txt_shp_adds);
            this.GroupBox3.Controls.Add(this.label14);
            this.GroupBox3.Controls.Add(this.label3);
            this.GroupBox3.Controls.Add(this.label42);
            this.GroupBox3.Controls.Add(this.txt_remarks);
            this.GroupBox3.Controls.Add(this.label43);
            this.GroupBox3.Controls.Add(this.txt_Extra);
            this.GroupBox3.Location = new System.Drawing.Point(8, 450);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(570, 240);
            this.GroupBox3.TabIndex = 11;
            this.GroupBox3.Text = "Candidate";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(12, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 13);
            this.label20.AutoSize = true;
            this.label20.TabIndex = 0;
            this.label20.Text = "Mobile #";
            // 
            // txt_shp_mobile
            // 
            this.txt_shp_mobile.Location = new System.Drawing.Point(110, 21);
            this.txt_shp_mobile.Name = "txt_shp_mobile";
            this.txt_shp_mobile.Size = new System.Drawing.Size(100, 20);
            this.txt_shp_mobile.Mask = "00000000000";
            this.txt_shp_mobile.TabIndex = 1;
            this.txt_shp_mobile.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shp_mobile_Validating);
            this.txt_shp_mobile.Validated += new System.EventHandler(this.txt_shp_mobile_Validated);
            this.txt_shp_mobile.Enter += new System.EventHandler(this.onEnter);
            this.txt_shp_mobile.Leave += new System.EventHandler(this.onLeave);
            this.txt_shp_mobile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // Label32
            // 
            this.Label32.Location = new System.Drawing.Point(215, 24);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(60, 13);
            this.Label32.AutoSize = true;
            this.Label32.ForeColor = System.Drawing.Color.Gray;
            this.Label32.TabIndex = 2;
            this.Label32.Text = "03xxxxxxxxx";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(300, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 13);
            this.label19.AutoSize = true;
            this.label19.TabIndex = 3;
            this.label19.Text = "Phone #";
            // 
            // txt_shp_phone
            // 
            this.txt_shp_phone.Location = new System.Drawing.Point(360, 21);
            this.txt_shp_phone.Name = "txt_shp_phone";
            this.txt_shp_phone.Size = new System.Drawing.Size(140, 20);
            this.txt_shp_phone.TabIndex = 4;
            this.txt_shp_phone.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shp_phone_Validating);
            this.txt_shp_phone.Enter += new System.EventHandler(this.onEnter);
            this.txt_shp_phone.Leave += new System.EventHandler(this.onLeave);
            this.txt_shp_phone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.AutoSize = true;
            this.label6.TabIndex = 5;
            this.label6.Text = "CNIC #";
            // 
            // txt_shp_cnic
            // 
            this.txt_shp_cnic.Location = new System.Drawing.Point(110, 49);
            this.txt_shp_cnic.Name = "txt_shp_cnic";
            this.txt_shp_cnic.Size = new System.Drawing.Size(150, 20);
            this.txt_shp_cnic.MaxLength = 13;
            this.txt_shp_cnic.TabIndex = 6;
            this.txt_shp_cnic.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shp_cnic_Validating);
            this.txt_shp_cnic.Enter += new System.EventHandler(this.onEnter);
            this.txt_shp_cnic.Leave += new System.EventHandler(this.onLeave);
            this.txt_shp_cnic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(265, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 13);
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.TabIndex = 7;
            this.label12.Text = "*";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(300, 52);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(40, 13);
            this.label46.AutoSize = true;
            this.label46.TabIndex = 8;
            this.label46.Text = "Roll #";
            // 
            // txt_roll_no
            // 
            this.txt_roll_no.Location = new System.Drawing.Point(360, 49);
            this.txt_roll_no.Name = "txt_roll_no";
            this.txt_roll_no.Size = new System.Drawing.Size(140, 20);
            this.txt_roll_no.TabIndex = 9;
            this.txt_roll_no.Validating += new System.ComponentModel.CancelEventHandler(this.txt_roll_no_Validating);
            this.txt_roll_no.Enter += new System.EventHandler(this.onEnter);
            this.txt_roll_no.Leave += new System.EventHandler(this.onLeave);
            this.txt_roll_no.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_roll_no.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(505, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 13);
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.TabIndex = 10;
            this.label11.Text = "*";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.AutoSize = true;
            this.label9.TabIndex = 11;
            this.label9.Text = "Reg #";
            // 
            // txt_reg_no
            // 
            this.txt_reg_no.Location = new System.Drawing.Point(110, 77);
            this.txt_reg_no.Name = "txt_reg_no";
            this.txt_reg_no.Size = new System.Drawing.Size(150, 20);
            this.txt_reg_no.TabIndex = 12;
            this.txt_reg_no.Validating += new System.ComponentModel.CancelEventHandler(this.txt_reg_no_Validating);
            this.txt_reg_no.Enter += new System.EventHandler(this.onEnter);
            this.txt_reg_no.Leave += new System.EventHandler(this.onLeave);
            this.txt_reg_no.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(265, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 13);
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.TabIndex = 13;
            this.label8.Text = "*";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(12, 108);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(35, 13);
            this.Label4.AutoSize = true;
            this.Label4.TabIndex = 14;
            this.Label4.Text = "Name";
            // 
            // txt_shp_name
            // 
            this.txt_shp_name.Location = new System.Drawing.Point(110, 105);
            this.txt_shp_name.Name = "txt_shp_name";
            this.txt_shp_name.Size = new System.Drawing.Size(180, 20);
            this.txt_shp_name.TabIndex = 15;
            this.txt_shp_name.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shp_name_Validating);
            this.txt_shp_name.Enter += new System.EventHandler(this.onEnter);
            this.txt_shp_name.Leave += new System.EventHandler(this.onLeave);
            this.txt_shp_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_shp_name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(295, 108);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(11, 13);
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.Red;
            this.label45.TabIndex = 16;
            this.label45.Text = "*";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(310, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.AutoSize = true;
            this.label5.TabIndex = 17;
            this.label5.Text = "Father Name";
            // 
            // txt_shp_father_name
            // 
            this.txt_shp_father_name.Location = new System.Drawing.Point(390, 105);
            this.txt_shp_father_name.Name = "txt_shp_father_name";
            this.txt_shp_father_name.Size = new System.Drawing.Size(170, 20);
            this.txt_shp_father_name.TabIndex = 18;
            this.txt_shp_father_name.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shp_father_name_Validating);
            this.txt_shp_father_name.Enter += new System.EventHandler(this.onEnter);
            this.txt_shp_father_name.Leave += new System.EventHandler(this.onLeave);
            this.txt_shp_father_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_shp_father_name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.AutoSize = true;
            this.label7.TabIndex = 19;
            this.label7.Text = "Address";
            // 
            // txt_shp_adds
            // 
            this.txt_shp_adds.Location = new System.Drawing.Point(110, 133);
            this.txt_shp_adds.Name = "txt_shp_adds";
            this.txt_shp_adds.Size = new System.Drawing.Size(450, 20);
            this.txt_shp_adds.TabIndex = 20;
            this.txt_shp_adds.Validating += new System.ComponentModel.CancelEventHandler(this.txt_shp_adds_Validating);
            this.txt_shp_adds.Enter += new System.EventHandler(this.onEnter);
            this.txt_shp_adds.Leave += new System.EventHandler(this.onLeave);
            this.txt_shp_adds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(110, 156);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(200, 13);
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Gray;
            this.label14.TabIndex = 21;
            this.label14.Text = "more than 25 letters or digits";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.AutoSize = true;
            this.label3.TabIndex = 22;
            this.label3.Text = "Remarks";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(95, 180);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(11, 13);
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Red;
            this.label42.Visible = false;
            this.label42.TabIndex = 23;
            this.label42.Text = "*";
            // 
            // txt_remarks
            // 
            this.txt_remarks.Location = new System.Drawing.Point(110, 177);
            this.txt_remarks.Name = "txt_remarks";
            this.txt_remarks.Size = new System.Drawing.Size(450, 20);
            this.txt_remarks.TabIndex = 24;
            this.txt_remarks.TextChanged += new System.EventHandler(this.txt_remarks_TextChanged);
            this.txt_remarks.Enter += new System.EventHandler(this.onEnter);
            this.txt_remarks.Leave += new System.EventHandler(this.onLeave);
            this.txt_remarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(12, 208);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(70, 13);
            this.label43.AutoSize = true;
            this.label43.TabIndex = 25;
            this.label43.Text = "Extra (VAS)";
            // 
            // txt_Extra
            // 
            this.txt_Extra.Location = new System.Drawing.Point(110, 205);
            this.txt_Extra.Name = "txt_Extra";
            this.txt_Extra.Size = new System.Drawing.Size(100, 20);
            this.txt_Extra.ReadOnly = true;
            this.txt_Extra.TabIndex = 26;
            this.txt_Extra.Text = "0";
            this.txt_Extra.TextChanged += new System.EventHandler(this.txt_Extra_TextChanged);
            // 
            // groupBoxVas
            // 
            this.groupBoxVas.Controls.Add(this.cmb_vas);
            this.groupBoxVas.Controls.Add(this.txtVasAmount);
            this.groupBoxVas.Controls.Add(this.btnAddVas);
            this.groupBoxVas.Controls.Add(this.dg_vas);
            this.groupBoxVas.Location = new System.Drawing.Point(590, 80);
            this.groupBoxVas.Name = "groupBoxVas";
            this.groupBoxVas.Size = new System.Drawing.Size(580, 190);
            this.groupBoxVas.TabIndex = 12;
            this.groupBoxVas.Text = "Value Added Services";
            this.groupBoxVas.Enter += new System.EventHandler(this.groupBoxVas_Enter);
            // 
            // cmb_vas
            // 
            this.cmb_vas.Location = new System.Drawing.Point(12, 22);
            this.cmb_vas.Name = "cmb_vas";
            this.cmb_vas.Size = new System.Drawing.Size(240, 21);
            this.cmb_vas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vas.TabIndex = 0;
            this.cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
            // 
            // txtVasAmount
            // 
            this.txtVasAmount.Location = new System.Drawing.Point(260, 22);
            this.txtVasAmount.Name = "txtVasAmount";
            this.txtVasAmount.Size = new System.Drawing.Size(80, 20);
            this.txtVasAmount.TabIndex = 1;
            this.txtVasAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVasAmount_KeyDown);
            this.txtVasAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVasAmount_KeyPress);
            // 
            // btnAddVas
            // 
            this.btnAddVas.Location = new System.Drawing.Point(350, 20);
            this.btnAddVas.Name = "btnAddVas";
            this.btnAddVas.Size = new System.Drawing.Size(70, 25);
            this.btnAddVas.TabIndex = 2;
            this.btnAddVas.Text = "Add";
            this.btnAddVas.Click += new System.EventHandler(this.btnAddVas_Click);
            // 
            // dg_vas
            // 
            this.dg_vas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_vas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Title,
            this.Vas_Code,
            this.amount,
            this.btnRemoveVas});
            this.dg_vas.Location = new System.Drawing.Point(12, 52);
            this.dg_vas.Name = "dg_vas";
            this.dg_vas.Size = new System.Drawing.Size(556, 125);
            this.dg_vas.AllowUserToAddRows = false;
            this.dg_vas.ReadOnly = true;
            this.dg_vas.RowHeadersVisible = false;
            this.dg_vas.TabIndex = 3;
            this.dg_vas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_vas_CellContentClick);
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            // 
            // Title
            // 
            this.Title.HeaderText = "Service";
            this.Title.Name = "Title";
            // 
            // Vas_Code
            // 
            this.Vas_Code.HeaderText = "Code";
            this.Vas_Code.Name = "Vas_Code";
            // 
            // amount
            // 
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            // 
            // btnRemoveVas
            // 
            this.btnRemoveVas.HeaderText = "Remove";
            this.btnRemoveVas.Name = "btnRemoveVas";
            this.btnRemoveVas.Text = "X";
            this.btnRemoveVas.UseColumnTextForButtonValue = true;
            // 
            // bg_docs
            // 
            this.bg_docs.Controls.Add(this.label48);
            this.bg_docs.Controls.Add(this.cmb_prod);
            this.bg_docs.Controls.Add(this.label47);
            this.bg_docs.Controls.Add(this.txt_prod_docs);
            this.bg_docs.Controls.Add(this.label44);
            this.bg_docs.Controls.Add(this.txt_charges);
            this.bg_docs.Controls.Add(this.txt_amt);
            this.bg_docs.Controls.Add(this.btnAddDocs);
            this.bg_docs.Controls.Add(this.dg_docs);
            this.bg_docs.Controls.Add(this.lbl_coutries);
            this.bg_docs.Controls.Add(this.cmb_countries_apost);
            this.bg_docs.Controls.Add(this.lbl_st);
            this.bg_docs.Controls.Add(this.lbl_dec);
            this.bg_docs.Controls.Add(this.txt_dec_amt);
            this.bg_docs.Controls.Add(this.rdo_Ni);
            this.bg_docs.Controls.Add(this.rdo_ins);
            this.bg_docs.Controls.Add(this.lbl_ins_percent);
            this.bg_docs.Controls.Add(this.txt_ins_percent);
            this.bg_docs.Controls.Add(this.lbl_ins);
            this.bg_docs.Controls.Add(this.Ins_amount);
            this.bg_docs.Location = new System.Drawing.Point(590, 275);
            this.bg_docs.Name = "bg_docs";
            this.bg_docs.Size = new System.Drawing.Size(580, 200);
            this.bg_docs.Visible = false;
            this.bg_docs.TabIndex = 13;
            this.bg_docs.Text = "Documents";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(12, 20);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(60, 13);
            this.label48.AutoSize = true;
            this.label48.TabIndex = 0;
            this.label48.Text = "Document";
            // 
            // cmb_prod
            // 
            this.cmb_prod.Location = new System.Drawing.Point(12, 36);
            this.cmb_prod.Name = "cmb_prod";
            this.cmb_prod.Size = new System.Drawing.Size(220, 21);
            this.cmb_prod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_prod.TabIndex = 1;
            this.cmb_prod.SelectedIndexChanged += new System.EventHandler(this.cmb_prod_SelectedIndexChanged);
            this.cmb_prod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_prod_KeyDown);
            this.cmb_prod.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_prod_Validating);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(240, 20);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(25, 13);
            this.label47.AutoSize = true;
            this.label47.TabIndex = 2;
            this.label47.Text = "Qty";
            // 
            // txt_prod_docs
            // 
            this.txt_prod_docs.Location = new System.Drawing.Point(240, 36);
            this.txt_prod_docs.Name = "txt_prod_docs";
            this.txt_prod_docs.Size = new System.Drawing.Size(50, 20);
            this.txt_prod_docs.TabIndex = 3;
            this.txt_prod_docs.Text = "1";
            this.txt_prod_docs.TextChanged += new System.EventHandler(this.txt_prod_docs_TextChanged);
            this.txt_prod_docs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_prod_docs_KeyDown);
            this.txt_prod_docs.Validating += new System.ComponentModel.CancelEventHandler(this.txt_prod_docs_Validating);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(300, 20);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(30, 13);
            this.label44.AutoSize = true;
            this.label44.TabIndex = 4;
            this.label44.Text = "Rate";
            // 
            // txt_charges
            // 
            this.txt_charges.Location = new System.Drawing.Point(300, 36);
            this.txt_charges.Name = "txt_charges";
            this.txt_charges.Size = new System.Drawing.Size(70, 20);
            this.txt_charges.ReadOnly = true;
            this.txt_charges.TabIndex = 5;
            // 
            // txt_amt
            // 
            this.txt_amt.Location = new System.Drawing.Point(380, 36);
            this.txt_amt.Name = "txt_amt";
            this.txt_amt.Size = new System.Drawing.Size(80, 20);
            this.txt_amt.ReadOnly = true;
            this.txt_amt.TabIndex = 6;
            this.txt_amt.TextChanged += new System.EventHandler(this.txt_amt_TextChanged);
            // 
            // btnAddDocs
            // 
            this.btnAddDocs.Location = new System.Drawing.Point(470, 34);
            this.btnAddDocs.Name = "btnAddDocs";
            this.btnAddDocs.Size = new System.Drawing.Size(95, 25);
            this.btnAddDocs.TabIndex = 7;
            this.btnAddDocs.Text = "Add Document";
            this.btnAddDocs.Click += new System.EventHandler(this.btnAddDocs_Click);
            this.btnAddDocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnAddDocs_KeyDown);
            // 
            // dg_docs
            // 
            this.dg_docs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_docs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewButtonColumn1});
            this.dg_docs.Location = new System.Drawing.Point(12, 66);
            this.dg_docs.Name = "dg_docs";
            this.dg_docs.Size = new System.Drawing.Size(556, 125);
            this.dg_docs.AllowUserToAddRows = false;
            this.dg_docs.ReadOnly = true;
            this.dg_docs.RowHeadersVisible = false;
            this.dg_docs.TabIndex = 8;
            this.dg_docs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_docs_CellContentClick);
            this.dg_docs.Validating += new System.ComponentModel.CancelEventHandler(this.dg_docs_Validating);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Document";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Qty";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "Remove";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "X";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // lbl_coutries
            // 
            this.lbl_coutries.Location = new System.Drawing.Point(12, 200);
            this.lbl_coutries.Name = "lbl_coutries";
            this.lbl_coutries.Size = new System.Drawing.Size(90, 13);
            this.lbl_coutries.AutoSize = true;
            this.lbl_coutries.Visible = false;
            this.lbl_coutries.TabIndex = 9;
            this.lbl_coutries.Text = "Apostille Country";
            // 
            // cmb_countries_apost
            // 
            this.cmb_countries_apost.Location = new System.Drawing.Point(110, 197);
            this.cmb_countries_apost.Name = "cmb_countries_apost";
            this.cmb_countries_apost.Size = new System.Drawing.Size(200, 21);
            this.cmb_countries_apost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_countries_apost.Visible = false;
            this.cmb_countries_apost.TabIndex = 10;
            this.cmb_countries_apost.SelectedIndexChanged += new System.EventHandler(this.cmb_countries_apost_SelectedIndexChanged);
            this.cmb_countries_apost.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_countries_apost_Validating);
            this.cmb_countries_apost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
            // 
            // lbl_st
            // 
            this.lbl_st.Location = new System.Drawing.Point(315, 200);
            this.lbl_st.Name = "lbl_st";
            this.lbl_st.Size = new System.Drawing.Size(11, 13);
            this.lbl_st.AutoSize = true;
            this.lbl_st.ForeColor = System.Drawing.Color.Red;
            this.lbl_st.Visible = false;
            this.lbl_st.TabIndex = 11;
            this.lbl_st.Text = "*";
            // 
            // lbl_dec
            // 
            this.lbl_dec.Location = new System.Drawing.Point(12, 228);
            this.lbl_dec.Name = "lbl_dec";
            this.lbl_dec.Size = new System.Drawing.Size(80, 13);
            this.lbl_dec.AutoSize = true;
            this.lbl_dec.Visible = false;
            this.lbl_dec.TabIndex = 12;
            this.lbl_dec.Text = "Declared Value";
            // 
            // txt_dec_amt
            // 
            this.txt_dec_amt.Location = new System.Drawing.Point(110, 225);
            this.txt_dec_amt.Name = "txt_dec_amt";
            this.txt_dec_amt.Size = new System.Drawing.Size(90, 20);
            this.txt_dec_amt.Visible = false;
            this.txt_dec_amt.TabIndex = 13;
            this.txt_dec_amt.Text = "1";
            this.txt_dec_amt.Validating += new System.ComponentModel.CancelEventHandler(this.txt_dec_amt_Validating);
            this.txt_dec_amt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_dec_amt_KeyDown);
            this.txt_dec_amt.TextChanged += new System.EventHandler(this.txt_dec_amt_TextChanged);
            // 
            // rdo_Ni
            // 
            this.rdo_Ni.Location = new System.Drawing.Point(210, 225);
            this.rdo_Ni.Name = "rdo_Ni";
            this.rdo_Ni.Size = new System.Drawing.Size(95, 20);
            this.rdo_Ni.Checked = true;
            this.rdo_Ni.Visible = false;
            this.rdo_Ni.TabIndex = 14;
            this.rdo_Ni.Text = "No Insurance";
            this.rdo_Ni.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdo_Ni_KeyDown);
            // 
            // rdo_ins
            // 
            this.rdo_ins.Location = new System.Drawing.Point(310, 225);
            this.rdo_ins.Name = "rdo_ins";
            this.rdo_ins.Size = new System.Drawing.Size(80, 20);
            this.rdo_ins.Visible = false;
            this.rdo_ins.TabIndex = 15;
            this.rdo_ins.Text = "Insurance";
            this.rdo_ins.CheckedChanged += new System.EventHandler(this.rdo_ins_CheckedChanged);
            this.rdo_ins.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdo_ins_KeyDown);
            // 
            // lbl_ins_percent
            // 
            this.lbl_ins_percent.Location = new System.Drawing.Point(12, 256);
            this.lbl_ins_percent.Name = "lbl_ins_percent";
            this.lbl_ins_percent.Size = new System.Drawing.Size(70, 13);
            this.lbl_ins_percent.AutoSize = true;
            this.lbl_ins_percent.Visible = false;
            this.lbl_ins_percent.TabIndex = 16;
            this.lbl_ins_percent.Text = "Insurance %";
            // 
            // txt_ins_percent
            // 
            this.txt_ins_percent.Location = new System.Drawing.Point(110, 253);
            this.txt_ins_percent.Name = "txt_ins_percent";
            this.txt_ins_percent.Size = new System.Drawing.Size(60, 20);
            this.txt_ins_percent.ReadOnly = true;
            this.txt_ins_percent.Visible = false;
            this.txt_ins_percent.TabIndex = 17;
            this.txt_ins_percent.Text = "0";
            this.txt_ins_percent.TextChanged += new System.EventHandler(this.txt_ins_percent_TextChanged);
            // 
            // lbl_ins
            // 
            this.lbl_ins.Location = new System.Drawing.Point(180, 256);
            this.lbl_ins.Name = "lbl_ins";
            this.lbl_ins.Size = new System.Drawing.Size(60, 13);
            this.lbl_ins.AutoSize = true;
            this.lbl_ins.Visible = false;
            this.lbl_ins.TabIndex = 18;
            this.lbl_ins.Text = "Insurance";
            // 
            // Ins_amount
            // 
            this.Ins_amount.Location = new System.Drawing.Point(250, 253);
            this.Ins_amount.Name = "Ins_amount";
            this.Ins_amount.Size = new System.Drawing.Size(80, 20);
            this.Ins_amount.ReadOnly = true;
            this.Ins_amount.Visible = false;
            this.Ins_amount.TabIndex = 19;
            this.Ins_amount.Text = "0";
            // 
            // lbl_clt
            // 
            this.lbl_clt.Location = new System.Drawing.Point(590, 283);
            this.lbl_clt.Name = "lbl_clt";
            this.lbl_clt.Size = new System.Drawing.Size(80, 13);
            this.lbl_clt.AutoSize = true;
            this.lbl_clt.Visible = false;
            this.lbl_clt.TabIndex = 14;
            this.lbl_clt.Text = "Cheque Details";
            // 
            // lbl_chq
            // 
            this.lbl_chq.Location = new System.Drawing.Point(590, 311);
            this.lbl_chq.Name = "lbl_chq";
            this.lbl_chq.Size = new System.Drawing.Size(55, 13);
            this.lbl_chq.AutoSize = true;
            this.lbl_chq.Visible = false;
            this.lbl_chq.TabIndex = 15;
            this.lbl_chq.Text = "Cheque #";
            // 
            // txt_chq_no
            // 
            this.txt_chq_no.Location = new System.Drawing.Point(680, 308);
            this.txt_chq_no.Name = "txt_chq_no";
            this.txt_chq_no.Size = new System.Drawing.Size(120, 20);
            this.txt_chq_no.Visible = false;
            this.txt_chq_no.TabIndex = 16;
            this.txt_chq_no.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_chq_no_KeyDown);
            this.txt_chq_no.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_chq_no_KeyPress);
            // 
            // lbl_date
            // 
            this.lbl_date.Location = new System.Drawing.Point(810, 311);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(30, 13);
            this.lbl_date.AutoSize = true;
            this.lbl_date.Visible = false;
            this.lbl_date.TabIndex = 17;
            this.lbl_date.Text = "Date";
            // 
            // txt_chq_date
            // 
            this.txt_chq_date.Location = new System.Drawing.Point(850, 308);
            this.txt_chq_date.Name = "txt_chq_date";
            this.txt_chq_date.Size = new System.Drawing.Size(120, 20);
            this.txt_chq_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txt_chq_date.Visible = false;
            this.txt_chq_date.TabIndex = 18;
            this.txt_chq_date.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_chq_date_KeyDown);
            // 
            // lbl_bank
            // 
            this.lbl_bank.Location = new System.Drawing.Point(590, 339);
            this.lbl_bank.Name = "lbl_bank";
            this.lbl_bank.Size = new System.Drawing.Size(35, 13);
            this.lbl_bank.AutoSize = true;
            this.lbl_bank.Visible = false;
            this.lbl_bank.TabIndex = 19;
            this.lbl_bank.Text = "Bank";
            // 
            // cmb_bank
            // 
            this.cmb_bank.Location = new System.Drawing.Point(680, 336);
            this.cmb_bank.Name = "cmb_bank";
            this.cmb_bank.Size = new System.Drawing.Size(200, 21);
            this.cmb_bank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_bank.Visible = false;
            this.cmb_bank.TabIndex = 20;
            this.cmb_bank.SelectedIndexChanged += new System.EventHandler(this.cmb_bank_SelectedIndexChanged);
            this.cmb_bank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_bank_KeyDown);
            // 
            // lbl_chqAmt
            // 
            this.lbl_chqAmt.Location = new System.Drawing.Point(890, 339);
            this.lbl_chqAmt.Name = "lbl_chqAmt";
            this.lbl_chqAmt.Size = new System.Drawing.Size(45, 13);
            this.lbl_chqAmt.AutoSize = true;
            this.lbl_chqAmt.Visible = false;
            this.lbl_chqAmt.TabIndex = 21;
            this.lbl_chqAmt.Text = "Amount";
            // 
            // txt_chq_amt
            // 
            this.txt_chq_amt.Location = new System.Drawing.Point(950, 336);
            this.txt_chq_amt.Name = "txt_chq_amt";
            this.txt_chq_amt.Size = new System.Drawing.Size(90, 20);
            this.txt_chq_amt.Visible = false;
            this.txt_chq_amt.TabIndex = 22;
            this.txt_chq_amt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_chq_amt_KeyDown);
            this.txt_chq_amt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_chq_amt_KeyPress);
            this.txt_chq_amt.TextChanged += new System.EventHandler(this.txt_chq_amt_TextChanged);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(600, 578);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 13);
            this.label29.AutoSize = true;
            this.label29.TabIndex = 23;
            this.label29.Text = "Courier Charges";
            // 
            // txt_leop_charges
            // 
            this.txt_leop_charges.Location = new System.Drawing.Point(720, 575);
            this.txt_leop_charges.Name = "txt_leop_charges";
            this.txt_leop_charges.Size = new System.Drawing.Size(100, 20);
            this.txt_leop_charges.ReadOnly = true;
            this.txt_leop_charges.TabIndex = 24;
            this.txt_leop_charges.Text = "0";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(840, 578);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 13);
            this.label26.AutoSize = true;
            this.label26.TabIndex = 25;
            this.label26.Text = "Payable Amount";
            // 
            // txt_payable_amount
            // 
            this.txt_payable_amount.Location = new System.Drawing.Point(960, 575);
            this.txt_payable_amount.Name = "txt_payable_amount";
            this.txt_payable_amount.Size = new System.Drawing.Size(110, 20);
            this.txt_payable_amount.ReadOnly = true;
            this.txt_payable_amount.TabIndex = 26;
            this.txt_payable_amount.Text = "0";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(600, 622);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(75, 13);
            this.label33.AutoSize = true;
            this.label33.TabIndex = 27;
            this.label33.Text = "Reprint CN #";
            // 
            // txt_Reprint
            // 
            this.txt_Reprint.Location = new System.Drawing.Point(690, 619);
            this.txt_Reprint.Name = "txt_Reprint";
            this.txt_Reprint.Size = new System.Drawing.Size(120, 20);
            this.txt_Reprint.TabIndex = 28;
            // 
            // cmd_Reprint
            // 
            this.cmd_Reprint.Location = new System.Drawing.Point(815, 617);
            this.cmd_Reprint.Name = "cmd_Reprint";
            this.cmd_Reprint.Size = new System.Drawing.Size(80, 25);
            this.cmd_Reprint.TabIndex = 29;
            this.cmd_Reprint.Text = "Reprint";
            this.cmd_Reprint.Click += new System.EventHandler(this.cmd_Reprint_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(960, 612);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(110, 35);
            this.btn_add.TabIndex = 30;
            this.btn_add.Text = "Save";
            this.btn_add.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_print_customer
            // 
            this.btn_print_customer.Location = new System.Drawing.Point(1075, 612);
            this.btn_print_customer.Name = "btn_print_customer";
            this.btn_print_customer.Size = new System.Drawing.Size(95, 35);
            this.btn_print_customer.Visible = false;
            this.btn_print_customer.TabIndex = 31;
            this.btn_print_customer.Text = "Print";
            // 
            // txt_To_Name
            // 
            this.txt_To_Name.Location = new System.Drawing.Point(600, 660);
            this.txt_To_Name.Name = "txt_To_Name";
            this.txt_To_Name.Size = new System.Drawing.Size(150, 20);
            this.txt_To_Name.Visible = false;
            this.txt_To_Name.TabIndex = 32;
            // 
            // txt_To_Contact
            // 
            this.txt_To_Contact.Location = new System.Drawing.Point(760, 660);
            this.txt_To_Contact.Name = "txt_To_Contact";
            this.txt_To_Contact.Size = new System.Drawing.Size(120, 20);
            this.txt_To_Contact.Visible = false;
            this.txt_To_Contact.TabIndex = 33;
            // 
            // txt_From_Contact
            // 
            this.txt_From_Contact.Location = new System.Drawing.Point(890, 660);
            this.txt_From_Contact.Name = "txt_From_Contact";
            this.txt_From_Contact.Size = new System.Drawing.Size(120, 20);
            this.txt_From_Contact.Visible = false;
            this.txt_From_Contact.TabIndex = 34;
            // 
            // frmNonCoreAttest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 700);
            this.Controls.Add(this.txt_From_Contact);
            this.Controls.Add(this.txt_To_Contact);
            this.Controls.Add(this.txt_To_Name);
            this.Controls.Add(this.btn_print_customer);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.cmd_Reprint);
            this.Controls.Add(this.txt_Reprint);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.txt_payable_amount);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txt_leop_charges);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txt_chq_amt);
            this.Controls.Add(this.lbl_chqAmt);
            this.Controls.Add(this.cmb_bank);
            this.Controls.Add(this.lbl_bank);
            this.Controls.Add(this.txt_chq_date);
            this.Controls.Add(this.lbl_date);
            this.Controls.Add(this.txt_chq_no);
            this.Controls.Add(this.lbl_chq);
            this.Controls.Add(this.lbl_clt);
            this.Controls.Add(this.bg_docs);
            this.Controls.Add(this.groupBoxVas);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label27);
            this.Controls.Add(this.dt_Billing);
            this.Controls.Add(this.Label25);
            this.Controls.Add(this.txt_CName);
            this.Controls.Add(this.Label16);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.panel1);
            this.Name = "frmNonCoreAttest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attestation Booking";
            this.Load += new System.EventHandler(this.frmAttest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_vas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_docs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.groupBoxVas.ResumeLayout(false);
            this.groupBoxVas.PerformLayout();
            this.bg_docs.ResumeLayout(false);
            this.bg_docs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_print_customer;
        private System.Windows.Forms.TextBox txt_To_Name;
        private System.Windows.Forms.TextBox txt_To_Contact;
        private System.Windows.Forms.TextBox txt_From_Contact;
    }
}
