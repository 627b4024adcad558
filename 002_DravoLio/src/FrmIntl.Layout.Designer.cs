namespace DravoLio
{
    partial class FrmIntl
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabShipperConsig = new System.Windows.Forms.TabControl();
            this.tbp_Shipper = new System.Windows.Forms.TabPage();
            this.tbp_Receiver = new System.Windows.Forms.TabPage();
            this.tabShipment = new System.Windows.Forms.TabControl();
            this.tbp_Shipment = new System.Windows.Forms.TabPage();
            this.Label47 = new System.Windows.Forms.Label();
            this.txtShipperTele = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label46 = new System.Windows.Forms.Label();
            this.txtShipperMobileNo = new System.Windows.Forms.TextBox();
            this.Label44 = new System.Windows.Forms.Label();
            this.txtShipperCompany = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.Label43 = new System.Windows.Forms.Label();
            this.txtShipperName = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label30 = new System.Windows.Forms.Label();
            this.txtShipperAddress1 = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label28 = new System.Windows.Forms.Label();
            this.txtShipperAddress2 = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.txtShipperAddress3 = new System.Windows.Forms.TextBox();
            this.Label40 = new System.Windows.Forms.Label();
            this.ddlShipperCountryName = new System.Windows.Forms.ComboBox();
            this.Label39 = new System.Windows.Forms.Label();
            this.ddlShipperCountryCode = new System.Windows.Forms.ComboBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.Label22 = new System.Windows.Forms.Label();
            this.txtShipperCityName = new System.Windows.Forms.TextBox();
            this.Label48 = new System.Windows.Forms.Label();
            this.ddlShipperCityCode = new System.Windows.Forms.ComboBox();
            this.Label49 = new System.Windows.Forms.Label();
            this.ddlShipperState = new System.Windows.Forms.ComboBox();
            this.Label45 = new System.Windows.Forms.Label();
            this.txtShipperZipCode = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label41 = new System.Windows.Forms.Label();
            this.txtShipperEmail = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtCnic = new System.Windows.Forms.MaskedTextBox();
            this.lblCnic = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.txt_ntn_no = new System.Windows.Forms.TextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.txtReceiverCompany = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtReceiverAttention = new System.Windows.Forms.TextBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtReceiverAddress1 = new System.Windows.Forms.TextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtReceiverAddress2 = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtReciverAddress3 = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.ddlReceiverCountryName = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.ddlReciverCountryCode = new System.Windows.Forms.ComboBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.ddlZipFormat = new System.Windows.Forms.ComboBox();
            this.btnViewZipFormates = new System.Windows.Forms.Button();
            this.Label35 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtReceiverZipCode = new System.Windows.Forms.TextBox();
            this.lblPostalCode = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.ddlReceiverCityName = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.ddlReceiverCityCode = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.ddlReceiverState = new System.Windows.Forms.ComboBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtReceiverTele = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtReceiverMobileNo = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtReceiverEmail = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.txt_Reference = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.Label38 = new System.Windows.Forms.Label();
            this.dt_ShipmentDate = new System.Windows.Forms.DateTimePicker();
            this.Label37 = new System.Windows.Forms.Label();
            this.cmb_Product = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.txt_Contents = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.Label36 = new System.Windows.Forms.Label();
            this.txt_Pieces = new System.Windows.Forms.TextBox();
            this.btnPiecesView = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.Label29 = new System.Windows.Forms.Label();
            this.txt_Weight = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.Label34 = new System.Windows.Forms.Label();
            this.txt_VolWeight = new System.Windows.Forms.TextBox();
            this.btnTotalVolWeightView = new System.Windows.Forms.Button();
            this.Label26 = new System.Windows.Forms.Label();
            this.cmb_CurrencyCode = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txt_ShipValue = new eDAL.NumericTextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.txt_CustomValue = new eDAL.NumericTextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.rdoNI = new System.Windows.Forms.RadioButton();
            this.label56 = new System.Windows.Forms.Label();
            this.rdoPI = new System.Windows.Forms.RadioButton();
            this.rdoCI = new System.Windows.Forms.RadioButton();
            this.chkInsured = new System.Windows.Forms.CheckBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txt_InsuranceValue = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtInsuredAmount = new eDAL.NumericTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtInsuredAmount1 = new eDAL.NumericTextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txt_intl_leop_rate = new eDAL.NumericTextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.txt_intl_galdenix_rate = new eDAL.NumericTextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txt_Intl_Disc = new eDAL.NumericTextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.txtOSAamount = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtPk = new eDAL.NumericTextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.cmbPayMode = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtCardNo = new System.Windows.Forms.MaskedTextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.dtCardExpiry = new System.Windows.Forms.DateTimePicker();
            this.lblShippingVia = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btn_Customs = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.txtCnPrint = new System.Windows.Forms.TextBox();
            this.btnSinglePrint = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tabShipperConsig.SuspendLayout();
            this.tbp_Shipper.SuspendLayout();
            this.tbp_Receiver.SuspendLayout();
            this.tabShipment.SuspendLayout();
            this.tbp_Shipment.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // tabShipperConsig
            // 
            this.tabShipperConsig.Controls.Add(this.tbp_Shipper);
            this.tabShipperConsig.Controls.Add(this.tbp_Receiver);
            this.tabShipperConsig.Location = new System.Drawing.Point(12, 38);
            this.tabShipperConsig.Name = "tabShipperConsig";
            this.tabShipperConsig.SelectedIndex = 0;
            this.tabShipperConsig.Size = new System.Drawing.Size(480, 475);
            this.tabShipperConsig.TabIndex = 0;
            // 
            // tbp_Shipper
            // 
            this.tbp_Shipper.Controls.Add(this.Label47);
            this.tbp_Shipper.Controls.Add(this.txtShipperTele);
            this.tbp_Shipper.Controls.Add(this.Label17);
            this.tbp_Shipper.Controls.Add(this.Label46);
            this.tbp_Shipper.Controls.Add(this.txtShipperMobileNo);
            this.tbp_Shipper.Controls.Add(this.Label44);
            this.tbp_Shipper.Controls.Add(this.txtShipperCompany);
            this.tbp_Shipper.Controls.Add(this.Label18);
            this.tbp_Shipper.Controls.Add(this.Label43);
            this.tbp_Shipper.Controls.Add(this.txtShipperName);
            this.tbp_Shipper.Controls.Add(this.Label19);
            this.tbp_Shipper.Controls.Add(this.Label30);
            this.tbp_Shipper.Controls.Add(this.txtShipperAddress1);
            this.tbp_Shipper.Controls.Add(this.Label24);
            this.tbp_Shipper.Controls.Add(this.Label28);
            this.tbp_Shipper.Controls.Add(this.txtShipperAddress2);
            this.tbp_Shipper.Controls.Add(this.Label23);
            this.tbp_Shipper.Controls.Add(this.txtShipperAddress3);
            this.tbp_Shipper.Controls.Add(this.Label40);
            this.tbp_Shipper.Controls.Add(this.ddlShipperCountryName);
            this.tbp_Shipper.Controls.Add(this.Label39);
            this.tbp_Shipper.Controls.Add(this.ddlShipperCountryCode);
            this.tbp_Shipper.Controls.Add(this.Label25);
            this.tbp_Shipper.Controls.Add(this.Label22);
            this.tbp_Shipper.Controls.Add(this.txtShipperCityName);
            this.tbp_Shipper.Controls.Add(this.Label48);
            this.tbp_Shipper.Controls.Add(this.ddlShipperCityCode);
            this.tbp_Shipper.Controls.Add(this.Label49);
            this.tbp_Shipper.Controls.Add(this.ddlShipperState);
            this.tbp_Shipper.Controls.Add(this.Label45);
            this.tbp_Shipper.Controls.Add(this.txtShipperZipCode);
            this.tbp_Shipper.Controls.Add(this.Label5);
            this.tbp_Shipper.Controls.Add(this.Label41);
            this.tbp_Shipper.Controls.Add(this.txtShipperEmail);
            this.tbp_Shipper.Controls.Add(this.label65);
            this.tbp_Shipper.Controls.Add(this.txtCnic);
            this.tbp_Shipper.Controls.Add(this.lblCnic);
            this.tbp_Shipper.Controls.Add(this.label70);
            this.tbp_Shipper.Controls.Add(this.txt_ntn_no);
            this.tbp_Shipper.Location = new System.Drawing.Point(4, 22);
            this.tbp_Shipper.Name = "tbp_Shipper";
            this.tbp_Shipper.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_Shipper.Size = new System.Drawing.Size(472, 449);
            this.tbp_Shipper.TabIndex = 0;
            this.tbp_Shipper.Text = "Shipper";
            this.tbp_Shipper.UseVisualStyleBackColor = true;
            // 
            // tbp_Receiver
            // 
            this.tbp_Receiver.Controls.Add(this.Label15);
            this.tbp_Receiver.Controls.Add(this.txtReceiverCompany);
            this.tbp_Receiver.Controls.Add(this.Label27);
            this.tbp_Receiver.Controls.Add(this.Label1);
            this.tbp_Receiver.Controls.Add(this.txtReceiverAttention);
            this.tbp_Receiver.Controls.Add(this.Label31);
            this.tbp_Receiver.Controls.Add(this.Label6);
            this.tbp_Receiver.Controls.Add(this.txtReceiverAddress1);
            this.tbp_Receiver.Controls.Add(this.Label32);
            this.tbp_Receiver.Controls.Add(this.Label7);
            this.tbp_Receiver.Controls.Add(this.txtReceiverAddress2);
            this.tbp_Receiver.Controls.Add(this.Label8);
            this.tbp_Receiver.Controls.Add(this.txtReciverAddress3);
            this.tbp_Receiver.Controls.Add(this.Label3);
            this.tbp_Receiver.Controls.Add(this.ddlReceiverCountryName);
            this.tbp_Receiver.Controls.Add(this.Label4);
            this.tbp_Receiver.Controls.Add(this.ddlReciverCountryCode);
            this.tbp_Receiver.Controls.Add(this.Label33);
            this.tbp_Receiver.Controls.Add(this.label58);
            this.tbp_Receiver.Controls.Add(this.ddlZipFormat);
            this.tbp_Receiver.Controls.Add(this.btnViewZipFormates);
            this.tbp_Receiver.Controls.Add(this.Label35);
            this.tbp_Receiver.Controls.Add(this.Label10);
            this.tbp_Receiver.Controls.Add(this.txtReceiverZipCode);
            this.tbp_Receiver.Controls.Add(this.lblPostalCode);
            this.tbp_Receiver.Controls.Add(this.Label9);
            this.tbp_Receiver.Controls.Add(this.ddlReceiverCityName);
            this.tbp_Receiver.Controls.Add(this.Label14);
            this.tbp_Receiver.Controls.Add(this.ddlReceiverCityCode);
            this.tbp_Receiver.Controls.Add(this.label21);
            this.tbp_Receiver.Controls.Add(this.Label13);
            this.tbp_Receiver.Controls.Add(this.ddlReceiverState);
            this.tbp_Receiver.Controls.Add(this.Label12);
            this.tbp_Receiver.Controls.Add(this.txtReceiverTele);
            this.tbp_Receiver.Controls.Add(this.label42);
            this.tbp_Receiver.Controls.Add(this.Label11);
            this.tbp_Receiver.Controls.Add(this.txtReceiverMobileNo);
            this.tbp_Receiver.Controls.Add(this.label66);
            this.tbp_Receiver.Controls.Add(this.txtReceiverEmail);
            this.tbp_Receiver.Controls.Add(this.label2);
            this.tbp_Receiver.Location = new System.Drawing.Point(4, 22);
            this.tbp_Receiver.Name = "tbp_Receiver";
            this.tbp_Receiver.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_Receiver.Size = new System.Drawing.Size(472, 449);
            this.tbp_Receiver.TabIndex = 0;
            this.tbp_Receiver.Text = "Receiver";
            this.tbp_Receiver.UseVisualStyleBackColor = true;
            this.tbp_Receiver.Click += new System.EventHandler(this.tbp_Receiver_Click);
            // 
            // tabShipment
            // 
            this.tabShipment.Controls.Add(this.tbp_Shipment);
            this.tabShipment.Location = new System.Drawing.Point(500, 38);
            this.tabShipment.Name = "tabShipment";
            this.tabShipment.SelectedIndex = 0;
            this.tabShipment.Size = new System.Drawing.Size(488, 475);
            this.tabShipment.TabIndex = 1;
            // 
            // tbp_Shipment
            // 
            this.tbp_Shipment.Controls.Add(this.Label20);
            this.tbp_Shipment.Controls.Add(this.txt_Reference);
            this.tbp_Shipment.Controls.Add(this.label50);
            this.tbp_Shipment.Controls.Add(this.Label38);
            this.tbp_Shipment.Controls.Add(this.dt_ShipmentDate);
            this.tbp_Shipment.Controls.Add(this.Label37);
            this.tbp_Shipment.Controls.Add(this.cmb_Product);
            this.tbp_Shipment.Controls.Add(this.label51);
            this.tbp_Shipment.Controls.Add(this.label77);
            this.tbp_Shipment.Controls.Add(this.txt_Contents);
            this.tbp_Shipment.Controls.Add(this.label52);
            this.tbp_Shipment.Controls.Add(this.Label36);
            this.tbp_Shipment.Controls.Add(this.txt_Pieces);
            this.tbp_Shipment.Controls.Add(this.btnPiecesView);
            this.tbp_Shipment.Controls.Add(this.label53);
            this.tbp_Shipment.Controls.Add(this.Label29);
            this.tbp_Shipment.Controls.Add(this.txt_Weight);
            this.tbp_Shipment.Controls.Add(this.label54);
            this.tbp_Shipment.Controls.Add(this.Label34);
            this.tbp_Shipment.Controls.Add(this.txt_VolWeight);
            this.tbp_Shipment.Controls.Add(this.btnTotalVolWeightView);
            this.tbp_Shipment.Controls.Add(this.Label26);
            this.tbp_Shipment.Controls.Add(this.cmb_CurrencyCode);
            this.tbp_Shipment.Controls.Add(this.label62);
            this.tbp_Shipment.Controls.Add(this.txt_ShipValue);
            this.tbp_Shipment.Controls.Add(this.label55);
            this.tbp_Shipment.Controls.Add(this.label80);
            this.tbp_Shipment.Controls.Add(this.txt_CustomValue);
            this.tbp_Shipment.Controls.Add(this.label67);
            this.tbp_Shipment.Controls.Add(this.rdoNI);
            this.tbp_Shipment.Controls.Add(this.label56);
            this.tbp_Shipment.Controls.Add(this.rdoPI);
            this.tbp_Shipment.Controls.Add(this.rdoCI);
            this.tbp_Shipment.Controls.Add(this.chkInsured);
            this.tbp_Shipment.Controls.Add(this.label69);
            this.tbp_Shipment.Controls.Add(this.txt_InsuranceValue);
            this.tbp_Shipment.Controls.Add(this.label68);
            this.tbp_Shipment.Controls.Add(this.txtInsuredAmount);
            this.tbp_Shipment.Controls.Add(this.label16);
            this.tbp_Shipment.Controls.Add(this.txtInsuredAmount1);
            this.tbp_Shipment.Controls.Add(this.label78);
            this.tbp_Shipment.Controls.Add(this.txt_intl_leop_rate);
            this.tbp_Shipment.Controls.Add(this.label57);
            this.tbp_Shipment.Controls.Add(this.label79);
            this.tbp_Shipment.Controls.Add(this.txt_intl_galdenix_rate);
            this.tbp_Shipment.Controls.Add(this.label76);
            this.tbp_Shipment.Controls.Add(this.txt_Intl_Disc);
            this.tbp_Shipment.Controls.Add(this.label81);
            this.tbp_Shipment.Controls.Add(this.txtOSAamount);
            this.tbp_Shipment.Controls.Add(this.label63);
            this.tbp_Shipment.Controls.Add(this.txtPk);
            this.tbp_Shipment.Controls.Add(this.label59);
            this.tbp_Shipment.Controls.Add(this.label72);
            this.tbp_Shipment.Controls.Add(this.cmbPayMode);
            this.tbp_Shipment.Controls.Add(this.label60);
            this.tbp_Shipment.Controls.Add(this.label73);
            this.tbp_Shipment.Controls.Add(this.cmbBank);
            this.tbp_Shipment.Controls.Add(this.label74);
            this.tbp_Shipment.Controls.Add(this.cmbCardType);
            this.tbp_Shipment.Controls.Add(this.label75);
            this.tbp_Shipment.Controls.Add(this.txtCardNo);
            this.tbp_Shipment.Controls.Add(this.label71);
            this.tbp_Shipment.Controls.Add(this.dtCardExpiry);
            this.tbp_Shipment.Location = new System.Drawing.Point(4, 22);
            this.tbp_Shipment.Name = "tbp_Shipment";
            this.tbp_Shipment.Padding = new System.Windows.Forms.Padding(3);
            this.tbp_Shipment.Size = new System.Drawing.Size(480, 449);
            this.tbp_Shipment.TabIndex = 0;
            this.tbp_Shipment.Text = "Shipment";
            this.tbp_Shipment.UseVisualStyleBackColor = true;
            // 
            // Label47
            // 
            this.Label47.AutoSize = false;
            this.Label47.Location = new System.Drawing.Point(10, 13);
            this.Label47.Name = "Label47";
            this.Label47.Size = new System.Drawing.Size(96, 13);
            this.Label47.Text = "Telephone";
            // 
            // txtShipperTele
            // 
            this.txtShipperTele.Location = new System.Drawing.Point(110, 10);
            this.txtShipperTele.Name = "txtShipperTele";
            this.txtShipperTele.Size = new System.Drawing.Size(250, 20);
            this.txtShipperTele.TabIndex = 1;
            this.txtShipperTele.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShipperTele_KeyPress);
            this.txtShipperTele.Leave += new System.EventHandler(this.txtShipperTele_Leave);
            this.txtShipperTele.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperTele.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label17
            // 
            this.Label17.AutoSize = false;
            this.Label17.ForeColor = System.Drawing.Color.Red;
            this.Label17.Location = new System.Drawing.Point(364, 13);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(12, 13);
            this.Label17.Text = "*";
            // 
            // Label46
            // 
            this.Label46.AutoSize = false;
            this.Label46.Location = new System.Drawing.Point(10, 40);
            this.Label46.Name = "Label46";
            this.Label46.Size = new System.Drawing.Size(96, 13);
            this.Label46.Text = "Mobile No";
            // 
            // txtShipperMobileNo
            // 
            this.txtShipperMobileNo.Location = new System.Drawing.Point(110, 37);
            this.txtShipperMobileNo.Name = "txtShipperMobileNo";
            this.txtShipperMobileNo.Size = new System.Drawing.Size(250, 20);
            this.txtShipperMobileNo.TabIndex = 2;
            this.txtShipperMobileNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShipperMobileNo_KeyPress);
            this.txtShipperMobileNo.Validated += new System.EventHandler(this.txtShipperMobileNo_Validated);
            this.txtShipperMobileNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperMobileNo.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label44
            // 
            this.Label44.AutoSize = false;
            this.Label44.Location = new System.Drawing.Point(10, 67);
            this.Label44.Name = "Label44";
            this.Label44.Size = new System.Drawing.Size(96, 13);
            this.Label44.Text = "Company";
            // 
            // txtShipperCompany
            // 
            this.txtShipperCompany.Location = new System.Drawing.Point(110, 64);
            this.txtShipperCompany.Name = "txtShipperCompany";
            this.txtShipperCompany.Size = new System.Drawing.Size(250, 20);
            this.txtShipperCompany.TabIndex = 3;
            this.txtShipperCompany.Leave += new System.EventHandler(this.txtShipperCompany_Leave);
            this.txtShipperCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperCompany.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label18
            // 
            this.Label18.AutoSize = false;
            this.Label18.ForeColor = System.Drawing.Color.Red;
            this.Label18.Location = new System.Drawing.Point(364, 67);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(12, 13);
            this.Label18.Text = "*";
            // 
            // Label43
            // 
            this.Label43.AutoSize = false;
            this.Label43.Location = new System.Drawing.Point(10, 94);
            this.Label43.Name = "Label43";
            this.Label43.Size = new System.Drawing.Size(96, 13);
            this.Label43.Text = "Name";
            // 
            // txtShipperName
            // 
            this.txtShipperName.Location = new System.Drawing.Point(110, 91);
            this.txtShipperName.Name = "txtShipperName";
            this.txtShipperName.Size = new System.Drawing.Size(250, 20);
            this.txtShipperName.TabIndex = 4;
            this.txtShipperName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperName.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label19
            // 
            this.Label19.AutoSize = false;
            this.Label19.ForeColor = System.Drawing.Color.Red;
            this.Label19.Location = new System.Drawing.Point(364, 94);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(12, 13);
            this.Label19.Text = "*";
            // 
            // Label30
            // 
            this.Label30.AutoSize = false;
            this.Label30.Location = new System.Drawing.Point(10, 121);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(96, 13);
            this.Label30.Text = "Address 1";
            // 
            // txtShipperAddress1
            // 
            this.txtShipperAddress1.Location = new System.Drawing.Point(110, 118);
            this.txtShipperAddress1.Name = "txtShipperAddress1";
            this.txtShipperAddress1.Size = new System.Drawing.Size(250, 20);
            this.txtShipperAddress1.TabIndex = 5;
            this.txtShipperAddress1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperAddress1.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label24
            // 
            this.Label24.AutoSize = false;
            this.Label24.ForeColor = System.Drawing.Color.Red;
            this.Label24.Location = new System.Drawing.Point(364, 121);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(12, 13);
            this.Label24.Text = "*";
            // 
            // Label28
            // 
            this.Label28.AutoSize = false;
            this.Label28.Location = new System.Drawing.Point(10, 148);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(96, 13);
            this.Label28.Text = "Address 2";
            // 
            // txtShipperAddress2
            // 
            this.txtShipperAddress2.Location = new System.Drawing.Point(110, 145);
            this.txtShipperAddress2.Name = "txtShipperAddress2";
            this.txtShipperAddress2.Size = new System.Drawing.Size(250, 20);
            this.txtShipperAddress2.TabIndex = 6;
            this.txtShipperAddress2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperAddress2.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label23
            // 
            this.Label23.AutoSize = false;
            this.Label23.Location = new System.Drawing.Point(10, 175);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(96, 13);
            this.Label23.Text = "Address 3";
            // 
            // txtShipperAddress3
            // 
            this.txtShipperAddress3.Location = new System.Drawing.Point(110, 172);
            this.txtShipperAddress3.Name = "txtShipperAddress3";
            this.txtShipperAddress3.Size = new System.Drawing.Size(250, 20);
            this.txtShipperAddress3.TabIndex = 7;
            this.txtShipperAddress3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperAddress3.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label40
            // 
            this.Label40.AutoSize = false;
            this.Label40.Location = new System.Drawing.Point(10, 202);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(96, 13);
            this.Label40.Text = "Country";
            // 
            // ddlShipperCountryName
            // 
            this.ddlShipperCountryName.FormattingEnabled = true;
            this.ddlShipperCountryName.Location = new System.Drawing.Point(110, 199);
            this.ddlShipperCountryName.Name = "ddlShipperCountryName";
            this.ddlShipperCountryName.Size = new System.Drawing.Size(170, 20);
            this.ddlShipperCountryName.TabIndex = 8;
            this.ddlShipperCountryName.Validating += new System.ComponentModel.CancelEventHandler(this.ddlShipperCountryName_Validating);
            this.ddlShipperCountryName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            // 
            // Label39
            // 
            this.Label39.AutoSize = false;
            this.Label39.Location = new System.Drawing.Point(284, 202);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(40, 13);
            this.Label39.Text = "Code";
            // 
            // ddlShipperCountryCode
            // 
            this.ddlShipperCountryCode.FormattingEnabled = true;
            this.ddlShipperCountryCode.Location = new System.Drawing.Point(328, 199);
            this.ddlShipperCountryCode.Name = "ddlShipperCountryCode";
            this.ddlShipperCountryCode.Size = new System.Drawing.Size(60, 20);
            this.ddlShipperCountryCode.TabIndex = 9;
            this.ddlShipperCountryCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            // 
            // Label25
            // 
            this.Label25.AutoSize = false;
            this.Label25.ForeColor = System.Drawing.Color.Red;
            this.Label25.Location = new System.Drawing.Point(392, 202);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(12, 13);
            this.Label25.Text = "*";
            // 
            // Label22
            // 
            this.Label22.AutoSize = false;
            this.Label22.Location = new System.Drawing.Point(10, 229);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(96, 13);
            this.Label22.Text = "City";
            // 
            // txtShipperCityName
            // 
            this.txtShipperCityName.Location = new System.Drawing.Point(110, 226);
            this.txtShipperCityName.Name = "txtShipperCityName";
            this.txtShipperCityName.Size = new System.Drawing.Size(170, 20);
            this.txtShipperCityName.TabIndex = 10;
            this.txtShipperCityName.Validating += new System.ComponentModel.CancelEventHandler(this.txtShipperCityName_Validating);
            this.txtShipperCityName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperCityName.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label48
            // 
            this.Label48.AutoSize = false;
            this.Label48.Location = new System.Drawing.Point(284, 229);
            this.Label48.Name = "Label48";
            this.Label48.Size = new System.Drawing.Size(40, 13);
            this.Label48.Text = "Code";
            // 
            // ddlShipperCityCode
            // 
            this.ddlShipperCityCode.FormattingEnabled = true;
            this.ddlShipperCityCode.Location = new System.Drawing.Point(328, 226);
            this.ddlShipperCityCode.Name = "ddlShipperCityCode";
            this.ddlShipperCityCode.Size = new System.Drawing.Size(60, 20);
            this.ddlShipperCityCode.TabIndex = 11;
            this.ddlShipperCityCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            // 
            // Label49
            // 
            this.Label49.AutoSize = false;
            this.Label49.Location = new System.Drawing.Point(10, 256);
            this.Label49.Name = "Label49";
            this.Label49.Size = new System.Drawing.Size(96, 13);
            this.Label49.Text = "State";
            // 
            // ddlShipperState
            // 
            this.ddlShipperState.FormattingEnabled = true;
            this.ddlShipperState.Location = new System.Drawing.Point(110, 253);
            this.ddlShipperState.Name = "ddlShipperState";
            this.ddlShipperState.Size = new System.Drawing.Size(250, 20);
            this.ddlShipperState.TabIndex = 12;
            this.ddlShipperState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            // 
            // Label45
            // 
            this.Label45.AutoSize = false;
            this.Label45.Location = new System.Drawing.Point(10, 283);
            this.Label45.Name = "Label45";
            this.Label45.Size = new System.Drawing.Size(96, 13);
            this.Label45.Text = "Zip Code";
            // 
            // txtShipperZipCode
            // 
            this.txtShipperZipCode.Location = new System.Drawing.Point(110, 280);
            this.txtShipperZipCode.Name = "txtShipperZipCode";
            this.txtShipperZipCode.Size = new System.Drawing.Size(120, 20);
            this.txtShipperZipCode.TabIndex = 13;
            this.txtShipperZipCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtShipperZipCode_Validating);
            this.txtShipperZipCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperZipCode.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label5
            // 
            this.Label5.AutoSize = false;
            this.Label5.Location = new System.Drawing.Point(234, 283);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(130, 13);
            this.Label5.Text = "F4 on city: city list";
            // 
            // Label41
            // 
            this.Label41.AutoSize = false;
            this.Label41.Location = new System.Drawing.Point(10, 310);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(96, 13);
            this.Label41.Text = "Email";
            // 
            // txtShipperEmail
            // 
            this.txtShipperEmail.Location = new System.Drawing.Point(110, 307);
            this.txtShipperEmail.Name = "txtShipperEmail";
            this.txtShipperEmail.Size = new System.Drawing.Size(250, 20);
            this.txtShipperEmail.TabIndex = 14;
            this.txtShipperEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ShpEmail_Validating);
            this.txtShipperEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            this.txtShipperEmail.Enter += new System.EventHandler(this.onEnter);
            // 
            // label65
            // 
            this.label65.AutoSize = false;
            this.label65.Location = new System.Drawing.Point(10, 337);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(96, 13);
            this.label65.Text = "CNIC";
            // 
            // txtCnic
            // 
            this.txtCnic.Location = new System.Drawing.Point(110, 334);
            this.txtCnic.Mask = "00000-0000000-0";
            this.txtCnic.Name = "txtCnic";
            this.txtCnic.Size = new System.Drawing.Size(250, 20);
            this.txtCnic.TabIndex = 15;
            this.txtCnic.Leave += new System.EventHandler(this.txtCnic_Leave);
            this.txtCnic.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtCnic_MaskInputRejected);
            this.txtCnic.Validating += new System.ComponentModel.CancelEventHandler(this.txtCnic_Validating_1);
            this.txtCnic.Enter += new System.EventHandler(this.maskedTextBox_Enter);
            this.txtCnic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_ShpId_KeyDown);
            // 
            // lblCnic
            // 
            this.lblCnic.AutoSize = false;
            this.lblCnic.ForeColor = System.Drawing.Color.Red;
            this.lblCnic.Location = new System.Drawing.Point(364, 337);
            this.lblCnic.Name = "lblCnic";
            this.lblCnic.Size = new System.Drawing.Size(12, 13);
            this.lblCnic.Text = "*";
            // 
            // label70
            // 
            this.label70.AutoSize = false;
            this.label70.Location = new System.Drawing.Point(10, 364);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(96, 13);
            this.label70.Text = "NTN";
            // 
            // txt_ntn_no
            // 
            this.txt_ntn_no.Location = new System.Drawing.Point(110, 361);
            this.txt_ntn_no.Name = "txt_ntn_no";
            this.txt_ntn_no.Size = new System.Drawing.Size(250, 20);
            this.txt_ntn_no.TabIndex = 16;
            this.txt_ntn_no.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ntn_no_KeyDown);
            this.txt_ntn_no.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ntn_no_KeyPress);
            this.txt_ntn_no.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label15
            // 
            this.Label15.AutoSize = false;
            this.Label15.Location = new System.Drawing.Point(10, 13);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(96, 13);
            this.Label15.Text = "Company";
            // 
            // txtReceiverCompany
            // 
            this.txtReceiverCompany.Location = new System.Drawing.Point(110, 10);
            this.txtReceiverCompany.Name = "txtReceiverCompany";
            this.txtReceiverCompany.Size = new System.Drawing.Size(250, 20);
            this.txtReceiverCompany.TabIndex = 1;
            this.txtReceiverCompany.Leave += new System.EventHandler(this.txtReceiverCompany_Leave);
            this.txtReceiverCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReceiverCompany.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label27
            // 
            this.Label27.AutoSize = false;
            this.Label27.ForeColor = System.Drawing.Color.Red;
            this.Label27.Location = new System.Drawing.Point(364, 13);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(12, 13);
            this.Label27.Text = "*";
            // 
            // Label1
            // 
            this.Label1.AutoSize = false;
            this.Label1.Location = new System.Drawing.Point(10, 40);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(96, 13);
            this.Label1.Text = "Attention";
            // 
            // txtReceiverAttention
            // 
            this.txtReceiverAttention.Location = new System.Drawing.Point(110, 37);
            this.txtReceiverAttention.Name = "txtReceiverAttention";
            this.txtReceiverAttention.Size = new System.Drawing.Size(250, 20);
            this.txtReceiverAttention.TabIndex = 2;
            this.txtReceiverAttention.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReceiverAttention.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label31
            // 
            this.Label31.AutoSize = false;
            this.Label31.ForeColor = System.Drawing.Color.Red;
            this.Label31.Location = new System.Drawing.Point(364, 40);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(12, 13);
            this.Label31.Text = "*";
            // 
            // Label6
            // 
            this.Label6.AutoSize = false;
            this.Label6.Location = new System.Drawing.Point(10, 67);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(96, 13);
            this.Label6.Text = "Address 1";
            // 
            // txtReceiverAddress1
            // 
            this.txtReceiverAddress1.Location = new System.Drawing.Point(110, 64);
            this.txtReceiverAddress1.Name = "txtReceiverAddress1";
            this.txtReceiverAddress1.Size = new System.Drawing.Size(250, 20);
            this.txtReceiverAddress1.TabIndex = 3;
            this.txtReceiverAddress1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReceiverAddress1.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label32
            // 
            this.Label32.AutoSize = false;
            this.Label32.ForeColor = System.Drawing.Color.Red;
            this.Label32.Location = new System.Drawing.Point(364, 67);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(12, 13);
            this.Label32.Text = "*";
            // 
            // Label7
            // 
            this.Label7.AutoSize = false;
            this.Label7.Location = new System.Drawing.Point(10, 94);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(96, 13);
            this.Label7.Text = "Address 2";
            // 
            // txtReceiverAddress2
            // 
            this.txtReceiverAddress2.Location = new System.Drawing.Point(110, 91);
            this.txtReceiverAddress2.Name = "txtReceiverAddress2";
            this.txtReceiverAddress2.Size = new System.Drawing.Size(250, 20);
            this.txtReceiverAddress2.TabIndex = 4;
            this.txtReceiverAddress2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReceiverAddress2.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label8
            // 
            this.Label8.AutoSize = false;
            this.Label8.Location = new System.Drawing.Point(10, 121);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(96, 13);
            this.Label8.Text = "Address 3";
            // 
            // txtReciverAddress3
            // 
            this.txtReciverAddress3.Location = new System.Drawing.Point(110, 118);
            this.txtReciverAddress3.Name = "txtReciverAddress3";
            this.txtReciverAddress3.Size = new System.Drawing.Size(250, 20);
            this.txtReciverAddress3.TabIndex = 5;
            this.txtReciverAddress3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReciverAddress3.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label3
            // 
            this.Label3.AutoSize = false;
            this.Label3.Location = new System.Drawing.Point(10, 148);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(96, 13);
            this.Label3.Text = "Country";
            // 
            // ddlReceiverCountryName
            // 
            this.ddlReceiverCountryName.FormattingEnabled = true;
            this.ddlReceiverCountryName.Location = new System.Drawing.Point(110, 145);
            this.ddlReceiverCountryName.Name = "ddlReceiverCountryName";
            this.ddlReceiverCountryName.Size = new System.Drawing.Size(170, 20);
            this.ddlReceiverCountryName.TabIndex = 6;
            this.ddlReceiverCountryName.SelectedIndexChanged += new System.EventHandler(this.ddlReceiverCountryName_SelectedIndexChanged);
            this.ddlReceiverCountryName.Validating += new System.ComponentModel.CancelEventHandler(this.ddlReceiverCountryName_Validating);
            this.ddlReceiverCountryName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmb_RecCountry_PreviewKeyDown);
            this.ddlReceiverCountryName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            // 
            // Label4
            // 
            this.Label4.AutoSize = false;
            this.Label4.Location = new System.Drawing.Point(284, 148);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(40, 13);
            this.Label4.Text = "Code";
            // 
            // ddlReciverCountryCode
            // 
            this.ddlReciverCountryCode.FormattingEnabled = true;
            this.ddlReciverCountryCode.Location = new System.Drawing.Point(328, 145);
            this.ddlReciverCountryCode.Name = "ddlReciverCountryCode";
            this.ddlReciverCountryCode.Size = new System.Drawing.Size(60, 20);
            this.ddlReciverCountryCode.TabIndex = 7;
            this.ddlReciverCountryCode.Validating += new System.ComponentModel.CancelEventHandler(this.ddlReciverCountryCode_Validating);
            this.ddlReciverCountryCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            // 
            // Label33
            // 
            this.Label33.AutoSize = false;
            this.Label33.ForeColor = System.Drawing.Color.Red;
            this.Label33.Location = new System.Drawing.Point(392, 148);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(12, 13);
            this.Label33.Text = "*";
            // 
            // label58
            // 
            this.label58.AutoSize = false;
            this.label58.Location = new System.Drawing.Point(10, 175);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(96, 13);
            this.label58.Text = "Zip Format";
            // 
            // ddlZipFormat
            // 
            this.ddlZipFormat.FormattingEnabled = true;
            this.ddlZipFormat.Location = new System.Drawing.Point(110, 172);
            this.ddlZipFormat.Name = "ddlZipFormat";
            this.ddlZipFormat.Size = new System.Drawing.Size(170, 20);
            this.ddlZipFormat.TabIndex = 8;
            this.ddlZipFormat.SelectedIndexChanged += new System.EventHandler(this.ddlZipFormat_SelectedIndexChanged);
            this.ddlZipFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            // 
            // btnViewZipFormates
            // 
            this.btnViewZipFormates.Location = new System.Drawing.Point(284, 172);
            this.btnViewZipFormates.Name = "btnViewZipFormates";
            this.btnViewZipFormates.Size = new System.Drawing.Size(60, 23);
            this.btnViewZipFormates.TabIndex = 9;
            this.btnViewZipFormates.Text = "Formats";
            this.btnViewZipFormates.UseVisualStyleBackColor = true;
            this.btnViewZipFormates.Click += new System.EventHandler(this.btnViewZipFormates_Click);
            // 
            // Label35
            // 
            this.Label35.AutoSize = false;
            this.Label35.ForeColor = System.Drawing.Color.Red;
            this.Label35.Location = new System.Drawing.Point(348, 175);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(12, 13);
            this.Label35.Text = "*";
            // 
            // Label10
            // 
            this.Label10.AutoSize = false;
            this.Label10.Location = new System.Drawing.Point(10, 202);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(96, 13);
            this.Label10.Text = "Zip Code";
            // 
            // txtReceiverZipCode
            // 
            this.txtReceiverZipCode.Location = new System.Drawing.Point(110, 199);
            this.txtReceiverZipCode.Name = "txtReceiverZipCode";
            this.txtReceiverZipCode.Size = new System.Drawing.Size(170, 20);
            this.txtReceiverZipCode.TabIndex = 10;
            this.txtReceiverZipCode.TextChanged += new System.EventHandler(this.txtReceiverZipCode_TextChanged);
            this.txtReceiverZipCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtReceiverZipCode_Validating);
            this.txtReceiverZipCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReceiverZipCode.Enter += new System.EventHandler(this.onEnter);
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.AutoSize = false;
            this.lblPostalCode.ForeColor = System.Drawing.Color.Red;
            this.lblPostalCode.Location = new System.Drawing.Point(284, 202);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new System.Drawing.Size(12, 13);
            this.lblPostalCode.Text = "*";
            // 
            // Label9
            // 
            this.Label9.AutoSize = false;
            this.Label9.Location = new System.Drawing.Point(10, 229);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(96, 13);
            this.Label9.Text = "City";
            // 
            // ddlReceiverCityName
            // 
            this.ddlReceiverCityName.Location = new System.Drawing.Point(110, 226);
            this.ddlReceiverCityName.Name = "ddlReceiverCityName";
            this.ddlReceiverCityName.Size = new System.Drawing.Size(170, 20);
            this.ddlReceiverCityName.TabIndex = 11;
            this.ddlReceiverCityName.Validating += new System.ComponentModel.CancelEventHandler(this.ddlReceiverCityName_Validating);
            this.ddlReceiverCityName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.ddlReceiverCityName.Enter += new System.EventHandler(this.onEnter);
            // 
            // Label14
            // 
            this.Label14.AutoSize = false;
            this.Label14.Location = new System.Drawing.Point(284, 229);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(40, 13);
            this.Label14.Text = "Code";
            // 
            // ddlReceiverCityCode
            // 
            this.ddlReceiverCityCode.FormattingEnabled = true;
            this.ddlReceiverCityCode.Location = new System.Drawing.Point(328, 226);
            this.ddlReceiverCityCode.Name = "ddlReceiverCityCode";
            this.ddlReceiverCityCode.Size = new System.Drawing.Size(60, 20);
            this.ddlReceiverCityCode.TabIndex = 12;
            this.ddlReceiverCityCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            // 
            // label21
            // 
            this.label21.AutoSize = false;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(392, 229);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(12, 13);
            this.label21.Text = "*";
            // 
            // Label13
            // 
            this.Label13.AutoSize = false;
            this.Label13.Location = new System.Drawing.Point(10, 256);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(96, 13);
            this.Label13.Text = "State";
            // 
            // ddlReceiverState
            // 
            this.ddlReceiverState.FormattingEnabled = true;
            this.ddlReceiverState.Location = new System.Drawing.Point(110, 253);
            this.ddlReceiverState.Name = "ddlReceiverState";
            this.ddlReceiverState.Size = new System.Drawing.Size(250, 20);
            this.ddlReceiverState.TabIndex = 13;
            this.ddlReceiverState.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_RecState_Validating);
            this.ddlReceiverState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            // 
            // Label12
            // 
            this.Label12.AutoSize = false;
            this.Label12.Location = new System.Drawing.Point(10, 283);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(96, 13);
            this.Label12.Text = "Telephone";
            // 
            // txtReceiverTele
            // 
            this.txtReceiverTele.Location = new System.Drawing.Point(110, 280);
            this.txtReceiverTele.Name = "txtReceiverTele";
            this.txtReceiverTele.Size = new System.Drawing.Size(250, 20);
            this.txtReceiverTele.TabIndex = 14;
            this.txtReceiverTele.Leave += new System.EventHandler(this.txtReceiverTele_Leave);
            this.txtReceiverTele.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceiverTele_KeyPress);
            this.txtReceiverTele.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReceiverTele.Enter += new System.EventHandler(this.onEnter);
            // 
            // label42
            // 
            this.label42.AutoSize = false;
            this.label42.ForeColor = System.Drawing.Color.Red;
            this.label42.Location = new System.Drawing.Point(364, 283);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(12, 13);
            this.label42.Text = "*";
            // 
            // Label11
            // 
            this.Label11.AutoSize = false;
            this.Label11.Location = new System.Drawing.Point(10, 310);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(96, 13);
            this.Label11.Text = "Mobile No";
            // 
            // txtReceiverMobileNo
            // 
            this.txtReceiverMobileNo.Location = new System.Drawing.Point(110, 307);
            this.txtReceiverMobileNo.Name = "txtReceiverMobileNo";
            this.txtReceiverMobileNo.Size = new System.Drawing.Size(250, 20);
            this.txtReceiverMobileNo.TabIndex = 15;
            this.txtReceiverMobileNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceiverMobileNo_KeyPress);
            this.txtReceiverMobileNo.Validated += new System.EventHandler(this.txtReceiverMobileNo_Validated);
            this.txtReceiverMobileNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReceiverMobileNo.Enter += new System.EventHandler(this.onEnter);
            // 
            // label66
            // 
            this.label66.AutoSize = false;
            this.label66.Location = new System.Drawing.Point(10, 337);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(96, 13);
            this.label66.Text = "Email";
            this.label66.Click += new System.EventHandler(this.label66_Click);
            // 
            // txtReceiverEmail
            // 
            this.txtReceiverEmail.Location = new System.Drawing.Point(110, 334);
            this.txtReceiverEmail.Name = "txtReceiverEmail";
            this.txtReceiverEmail.Size = new System.Drawing.Size(250, 20);
            this.txtReceiverEmail.TabIndex = 16;
            this.txtReceiverEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txt_RecEmail_Validating);
            this.txtReceiverEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_RecId_KeyDown);
            this.txtReceiverEmail.Enter += new System.EventHandler(this.onEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Location = new System.Drawing.Point(110, 364);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 13);
            this.label2.Text = "F4 on city: city list";
            // 
            // Label20
            // 
            this.Label20.AutoSize = false;
            this.Label20.Location = new System.Drawing.Point(8, 13);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(98, 13);
            this.Label20.Text = "Reference (CN)";
            // 
            // txt_Reference
            // 
            this.txt_Reference.Location = new System.Drawing.Point(110, 10);
            this.txt_Reference.Name = "txt_Reference";
            this.txt_Reference.Size = new System.Drawing.Size(120, 20);
            this.txt_Reference.TabIndex = 1;
            // 
            // label50
            // 
            this.label50.AutoSize = false;
            this.label50.ForeColor = System.Drawing.Color.Red;
            this.label50.Location = new System.Drawing.Point(234, 13);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(12, 13);
            this.label50.Text = "*";
            // 
            // Label38
            // 
            this.Label38.AutoSize = false;
            this.Label38.Location = new System.Drawing.Point(8, 40);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(98, 13);
            this.Label38.Text = "Shipment Date";
            // 
            // dt_ShipmentDate
            // 
            this.dt_ShipmentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_ShipmentDate.Location = new System.Drawing.Point(110, 37);
            this.dt_ShipmentDate.Name = "dt_ShipmentDate";
            this.dt_ShipmentDate.Size = new System.Drawing.Size(120, 20);
            this.dt_ShipmentDate.TabIndex = 2;
            // 
            // Label37
            // 
            this.Label37.AutoSize = false;
            this.Label37.Location = new System.Drawing.Point(8, 67);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(98, 13);
            this.Label37.Text = "Product";
            // 
            // cmb_Product
            // 
            this.cmb_Product.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Product.FormattingEnabled = true;
            this.cmb_Product.Location = new System.Drawing.Point(110, 64);
            this.cmb_Product.Name = "cmb_Product";
            this.cmb_Product.Size = new System.Drawing.Size(120, 20);
            this.cmb_Product.TabIndex = 3;
            this.cmb_Product.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_Product_Validating);
            this.cmb_Product.SelectedIndexChanged += new System.EventHandler(this.cmb_Product_SelectedIndexChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = false;
            this.label51.ForeColor = System.Drawing.Color.Red;
            this.label51.Location = new System.Drawing.Point(234, 67);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(12, 13);
            this.label51.Text = "*";
            // 
            // label77
            // 
            this.label77.AutoSize = false;
            this.label77.Location = new System.Drawing.Point(8, 94);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(98, 13);
            this.label77.Text = "Contents";
            // 
            // txt_Contents
            // 
            this.txt_Contents.Location = new System.Drawing.Point(110, 91);
            this.txt_Contents.Name = "txt_Contents";
            this.txt_Contents.Size = new System.Drawing.Size(120, 20);
            this.txt_Contents.TabIndex = 4;
            this.txt_Contents.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Contents_KeyPress);
            // 
            // label52
            // 
            this.label52.AutoSize = false;
            this.label52.ForeColor = System.Drawing.Color.Red;
            this.label52.Location = new System.Drawing.Point(234, 94);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(12, 13);
            this.label52.Text = "*";
            // 
            // Label36
            // 
            this.Label36.AutoSize = false;
            this.Label36.Location = new System.Drawing.Point(8, 121);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(98, 13);
            this.Label36.Text = "Pieces";
            // 
            // txt_Pieces
            // 
            this.txt_Pieces.Location = new System.Drawing.Point(110, 118);
            this.txt_Pieces.Name = "txt_Pieces";
            this.txt_Pieces.Size = new System.Drawing.Size(70, 20);
            this.txt_Pieces.TabIndex = 5;
            this.txt_Pieces.Text = "1";
            this.txt_Pieces.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Pieces_Validating);
            this.txt_Pieces.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Pieces_KeyPress);
            this.txt_Pieces.TextChanged += new System.EventHandler(this.txt_Pieces_TextChanged);
            // 
            // btnPiecesView
            // 
            this.btnPiecesView.Location = new System.Drawing.Point(184, 118);
            this.btnPiecesView.Name = "btnPiecesView";
            this.btnPiecesView.Size = new System.Drawing.Size(42, 23);
            this.btnPiecesView.TabIndex = 6;
            this.btnPiecesView.Text = "...";
            this.btnPiecesView.UseVisualStyleBackColor = true;
            this.btnPiecesView.Click += new System.EventHandler(this.btnPiecesView_Click);
            // 
            // label53
            // 
            this.label53.AutoSize = false;
            this.label53.ForeColor = System.Drawing.Color.Red;
            this.label53.Location = new System.Drawing.Point(230, 121);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(12, 13);
            this.label53.Text = "*";
            // 
            // Label29
            // 
            this.Label29.AutoSize = false;
            this.Label29.Location = new System.Drawing.Point(8, 148);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(98, 13);
            this.Label29.Text = "Weight (Kg)";
            // 
            // txt_Weight
            // 
            this.txt_Weight.Location = new System.Drawing.Point(110, 145);
            this.txt_Weight.Name = "txt_Weight";
            this.txt_Weight.Size = new System.Drawing.Size(120, 20);
            this.txt_Weight.TabIndex = 7;
            this.txt_Weight.Text = "0.5";
            this.txt_Weight.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Weight_Validating);
            this.txt_Weight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Weight_KeyPress);
            this.txt_Weight.TextChanged += new System.EventHandler(this.txt_Weight_TextChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = false;
            this.label54.ForeColor = System.Drawing.Color.Red;
            this.label54.Location = new System.Drawing.Point(234, 148);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(12, 13);
            this.label54.Text = "*";
            // 
            // Label34
            // 
            this.Label34.AutoSize = false;
            this.Label34.Location = new System.Drawing.Point(8, 175);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(98, 13);
            this.Label34.Text = "Vol. Weight";
            // 
            // txt_VolWeight
            // 
            this.txt_VolWeight.Location = new System.Drawing.Point(110, 172);
            this.txt_VolWeight.Name = "txt_VolWeight";
            this.txt_VolWeight.Size = new System.Drawing.Size(70, 20);
            this.txt_VolWeight.TabIndex = 8;
            this.txt_VolWeight.Text = "0";
            this.txt_VolWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_VolWeight_KeyPress);
            this.txt_VolWeight.Leave += new System.EventHandler(this.txt_VolWeight_Leave);
            this.txt_VolWeight.TextChanged += new System.EventHandler(this.txt_VolWeight_TextChanged);
            // 
            // btnTotalVolWeightView
            // 
            this.btnTotalVolWeightView.Location = new System.Drawing.Point(184, 172);
            this.btnTotalVolWeightView.Name = "btnTotalVolWeightView";
            this.btnTotalVolWeightView.Size = new System.Drawing.Size(42, 23);
            this.btnTotalVolWeightView.TabIndex = 9;
            this.btnTotalVolWeightView.Text = "Total";
            this.btnTotalVolWeightView.UseVisualStyleBackColor = true;
            this.btnTotalVolWeightView.Click += new System.EventHandler(this.btnTotalVolWeightView_Click);
            // 
            // Label26
            // 
            this.Label26.AutoSize = false;
            this.Label26.Location = new System.Drawing.Point(8, 202);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(98, 13);
            this.Label26.Text = "Currency";
            // 
            // cmb_CurrencyCode
            // 
            this.cmb_CurrencyCode.FormattingEnabled = true;
            this.cmb_CurrencyCode.Location = new System.Drawing.Point(110, 199);
            this.cmb_CurrencyCode.Name = "cmb_CurrencyCode";
            this.cmb_CurrencyCode.Size = new System.Drawing.Size(120, 20);
            this.cmb_CurrencyCode.TabIndex = 10;
            this.cmb_CurrencyCode.SelectedIndexChanged += new System.EventHandler(this.cmb_CurrencyCode_SelectedIndexChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = false;
            this.label62.Location = new System.Drawing.Point(8, 229);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(98, 13);
            this.label62.Text = "Declared Value";
            // 
            // txt_ShipValue
            // 
            this.txt_ShipValue.Location = new System.Drawing.Point(110, 226);
            this.txt_ShipValue.Name = "txt_ShipValue";
            this.txt_ShipValue.Size = new System.Drawing.Size(120, 20);
            this.txt_ShipValue.TabIndex = 11;
            this.txt_ShipValue.Type = eDAL.TextBoxType.Decimal;
            this.txt_ShipValue.Validating += new System.ComponentModel.CancelEventHandler(this.txt_ShipValue_Validating);
            this.txt_ShipValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ShipValue_KeyPress);
            this.txt_ShipValue.Leave += new System.EventHandler(this.txt_ShipValue_Leave);
            // 
            // label55
            // 
            this.label55.AutoSize = false;
            this.label55.ForeColor = System.Drawing.Color.Red;
            this.label55.Location = new System.Drawing.Point(234, 229);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(12, 13);
            this.label55.Text = "*";
            // 
            // label80
            // 
            this.label80.AutoSize = false;
            this.label80.Location = new System.Drawing.Point(8, 256);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(98, 13);
            this.label80.Text = "Custom Value";
            // 
            // txt_CustomValue
            // 
            this.txt_CustomValue.Location = new System.Drawing.Point(110, 253);
            this.txt_CustomValue.Name = "txt_CustomValue";
            this.txt_CustomValue.Size = new System.Drawing.Size(120, 20);
            this.txt_CustomValue.TabIndex = 12;
            this.txt_CustomValue.Type = eDAL.TextBoxType.Decimal;
            // 
            // label67
            // 
            this.label67.AutoSize = false;
            this.label67.Location = new System.Drawing.Point(8, 283);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(98, 13);
            this.label67.Text = "Insurance";
            // 
            // rdoNI
            // 
            this.rdoNI.Location = new System.Drawing.Point(110, 280);
            this.rdoNI.Name = "rdoNI";
            this.rdoNI.Size = new System.Drawing.Size(60, 20);
            this.rdoNI.TabIndex = 13;
            this.rdoNI.Text = "None";
            this.rdoNI.UseVisualStyleBackColor = true;
            this.rdoNI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoNI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoNI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // label56
            // 
            this.label56.AutoSize = false;
            this.label56.ForeColor = System.Drawing.Color.Red;
            this.label56.Location = new System.Drawing.Point(174, 283);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(12, 13);
            this.label56.Text = "*";
            // 
            // rdoPI
            // 
            this.rdoPI.Location = new System.Drawing.Point(110, 307);
            this.rdoPI.Name = "rdoPI";
            this.rdoPI.Size = new System.Drawing.Size(60, 20);
            this.rdoPI.TabIndex = 14;
            this.rdoPI.Text = "Partial";
            this.rdoPI.UseVisualStyleBackColor = true;
            this.rdoPI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoPI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoPI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // rdoCI
            // 
            this.rdoCI.Location = new System.Drawing.Point(174, 307);
            this.rdoCI.Name = "rdoCI";
            this.rdoCI.Size = new System.Drawing.Size(75, 20);
            this.rdoCI.TabIndex = 15;
            this.rdoCI.Text = "Complete";
            this.rdoCI.UseVisualStyleBackColor = true;
            this.rdoCI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rdoInsure_KeyDown);
            this.rdoCI.CheckedChanged += new System.EventHandler(this.rdoInsure_CheckedChanged);
            this.rdoCI.Validating += new System.ComponentModel.CancelEventHandler(this.rdoInsure_Validating);
            // 
            // chkInsured
            // 
            this.chkInsured.Location = new System.Drawing.Point(110, 334);
            this.chkInsured.Name = "chkInsured";
            this.chkInsured.Size = new System.Drawing.Size(120, 20);
            this.chkInsured.TabIndex = 16;
            this.chkInsured.Text = "Insured";
            this.chkInsured.UseVisualStyleBackColor = true;
            this.chkInsured.CheckedChanged += new System.EventHandler(this.chkInsured_CheckedChanged);
            this.chkInsured.CheckStateChanged += new System.EventHandler(this.chkInsured_CheckStateChanged);
            this.chkInsured.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkInsured_KeyDown);
            // 
            // label69
            // 
            this.label69.AutoSize = false;
            this.label69.Location = new System.Drawing.Point(252, 13);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(89, 13);
            this.label69.Text = "Insurance %";
            // 
            // txt_InsuranceValue
            // 
            this.txt_InsuranceValue.Location = new System.Drawing.Point(345, 10);
            this.txt_InsuranceValue.Name = "txt_InsuranceValue";
            this.txt_InsuranceValue.Size = new System.Drawing.Size(110, 20);
            this.txt_InsuranceValue.TabIndex = 17;
            this.txt_InsuranceValue.Text = "0";
            this.txt_InsuranceValue.TextChanged += new System.EventHandler(this.txt_InsuranceValue_TextChanged);
            // 
            // label68
            // 
            this.label68.AutoSize = false;
            this.label68.Location = new System.Drawing.Point(252, 40);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(89, 13);
            this.label68.Text = "Insured Amount";
            // 
            // txtInsuredAmount
            // 
            this.txtInsuredAmount.Location = new System.Drawing.Point(345, 37);
            this.txtInsuredAmount.Name = "txtInsuredAmount";
            this.txtInsuredAmount.Size = new System.Drawing.Size(110, 20);
            this.txtInsuredAmount.TabIndex = 18;
            this.txtInsuredAmount.Type = eDAL.TextBoxType.Decimal;
            // 
            // label16
            // 
            this.label16.AutoSize = false;
            this.label16.Location = new System.Drawing.Point(252, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 13);
            this.label16.Text = "Insured (old)";
            // 
            // txtInsuredAmount1
            // 
            this.txtInsuredAmount1.Location = new System.Drawing.Point(345, 64);
            this.txtInsuredAmount1.Name = "txtInsuredAmount1";
            this.txtInsuredAmount1.Size = new System.Drawing.Size(110, 20);
            this.txtInsuredAmount1.TabIndex = 19;
            this.txtInsuredAmount1.Type = eDAL.TextBoxType.Decimal;
            this.txtInsuredAmount1.Visible = false;
            // 
            // label78
            // 
            this.label78.AutoSize = false;
            this.label78.Location = new System.Drawing.Point(252, 94);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(89, 13);
            this.label78.Text = "Rate";
            // 
            // txt_intl_leop_rate
            // 
            this.txt_intl_leop_rate.Location = new System.Drawing.Point(345, 91);
            this.txt_intl_leop_rate.Name = "txt_intl_leop_rate";
            this.txt_intl_leop_rate.Size = new System.Drawing.Size(110, 20);
            this.txt_intl_leop_rate.TabIndex = 20;
            this.txt_intl_leop_rate.Type = eDAL.TextBoxType.Decimal;
            // 
            // label57
            // 
            this.label57.AutoSize = false;
            this.label57.ForeColor = System.Drawing.Color.Red;
            this.label57.Location = new System.Drawing.Point(459, 94);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(12, 13);
            this.label57.Text = "*";
            // 
            // label79
            // 
            this.label79.AutoSize = false;
            this.label79.Location = new System.Drawing.Point(252, 121);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(89, 13);
            this.label79.Text = "Rate (credit)";
            // 
            // txt_intl_galdenix_rate
            // 
            this.txt_intl_galdenix_rate.Location = new System.Drawing.Point(345, 118);
            this.txt_intl_galdenix_rate.Name = "txt_intl_galdenix_rate";
            this.txt_intl_galdenix_rate.Size = new System.Drawing.Size(110, 20);
            this.txt_intl_galdenix_rate.TabIndex = 21;
            this.txt_intl_galdenix_rate.Type = eDAL.TextBoxType.Decimal;
            // 
            // label76
            // 
            this.label76.AutoSize = false;
            this.label76.Location = new System.Drawing.Point(252, 148);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(89, 13);
            this.label76.Text = "Discount";
            // 
            // txt_Intl_Disc
            // 
            this.txt_Intl_Disc.Location = new System.Drawing.Point(345, 145);
            this.txt_Intl_Disc.Name = "txt_Intl_Disc";
            this.txt_Intl_Disc.Size = new System.Drawing.Size(110, 20);
            this.txt_Intl_Disc.TabIndex = 22;
            this.txt_Intl_Disc.Type = eDAL.TextBoxType.Decimal;
            // 
            // label81
            // 
            this.label81.AutoSize = false;
            this.label81.Location = new System.Drawing.Point(252, 175);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(89, 13);
            this.label81.Text = "OSA Amount";
            // 
            // txtOSAamount
            // 
            this.txtOSAamount.Location = new System.Drawing.Point(345, 172);
            this.txtOSAamount.Name = "txtOSAamount";
            this.txtOSAamount.Size = new System.Drawing.Size(110, 20);
            this.txtOSAamount.TabIndex = 23;
            this.txtOSAamount.Text = "0.00";
            this.txtOSAamount.Validating += new System.ComponentModel.CancelEventHandler(this.txtOSAamount_Validating);
            // 
            // label63
            // 
            this.label63.AutoSize = false;
            this.label63.Location = new System.Drawing.Point(252, 202);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(89, 13);
            this.label63.Text = "Amount (PKR)";
            // 
            // txtPk
            // 
            this.txtPk.Location = new System.Drawing.Point(345, 199);
            this.txtPk.Name = "txtPk";
            this.txtPk.Size = new System.Drawing.Size(110, 20);
            this.txtPk.TabIndex = 24;
            this.txtPk.Type = eDAL.TextBoxType.Decimal;
            this.txtPk.Leave += new System.EventHandler(this.txtPk_Leave);
            this.txtPk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPk_KeyPress);
            this.txtPk.Validating += new System.ComponentModel.CancelEventHandler(this.txtPk_Validating);
            this.txtPk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPk_KeyDown);
            // 
            // label59
            // 
            this.label59.AutoSize = false;
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.Location = new System.Drawing.Point(459, 202);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(12, 13);
            this.label59.Text = "*";
            // 
            // label72
            // 
            this.label72.AutoSize = false;
            this.label72.Location = new System.Drawing.Point(252, 229);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(89, 13);
            this.label72.Text = "Pay Mode";
            // 
            // cmbPayMode
            // 
            this.cmbPayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayMode.FormattingEnabled = true;
            this.cmbPayMode.Location = new System.Drawing.Point(345, 226);
            this.cmbPayMode.Name = "cmbPayMode";
            this.cmbPayMode.Size = new System.Drawing.Size(110, 20);
            this.cmbPayMode.TabIndex = 25;
            this.cmbPayMode.SelectedIndexChanged += new System.EventHandler(this.cmbPayMode_SelectedIndexChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = false;
            this.label60.ForeColor = System.Drawing.Color.Red;
            this.label60.Location = new System.Drawing.Point(459, 229);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(12, 13);
            this.label60.Text = "*";
            // 
            // label73
            // 
            this.label73.AutoSize = false;
            this.label73.Location = new System.Drawing.Point(252, 256);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(89, 13);
            this.label73.Text = "Bank";
            // 
            // cmbBank
            // 
            this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank.FormattingEnabled = true;
            this.cmbBank.Enabled = false;
            this.cmbBank.Location = new System.Drawing.Point(345, 253);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new System.Drawing.Size(110, 20);
            this.cmbBank.TabIndex = 26;
            this.cmbBank.SelectedIndexChanged += new System.EventHandler(this.cmbBank_SelectedIndexChanged);
            this.cmbBank.Validating += new System.ComponentModel.CancelEventHandler(this.credit_Validating);
            // 
            // label74
            // 
            this.label74.AutoSize = false;
            this.label74.Location = new System.Drawing.Point(252, 283);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(89, 13);
            this.label74.Text = "Card Type";
            // 
            // cmbCardType
            // 
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.FormattingEnabled = true;
            this.cmbCardType.Enabled = false;
            this.cmbCardType.Location = new System.Drawing.Point(345, 280);
            this.cmbCardType.Name = "cmbCardType";
            this.cmbCardType.Size = new System.Drawing.Size(110, 20);
            this.cmbCardType.TabIndex = 27;
            this.cmbCardType.SelectedIndexChanged += new System.EventHandler(this.cmbCardType_SelectedIndexChanged);
            this.cmbCardType.Validating += new System.ComponentModel.CancelEventHandler(this.credit_Validating);
            // 
            // label75
            // 
            this.label75.AutoSize = false;
            this.label75.Location = new System.Drawing.Point(252, 310);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(89, 13);
            this.label75.Text = "Card No";
            // 
            // txtCardNo
            // 
            this.txtCardNo.Enabled = false;
            this.txtCardNo.Location = new System.Drawing.Point(345, 307);
            this.txtCardNo.Mask = "00000******0000";
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(110, 20);
            this.txtCardNo.TabIndex = 28;
            this.txtCardNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtCardNo_Validating);
            this.txtCardNo.Validating += new System.ComponentModel.CancelEventHandler(this.credit_Validating);
            this.txtCardNo.Enter += new System.EventHandler(this.maskedTextBox_Enter);
            // 
            // label71
            // 
            this.label71.AutoSize = false;
            this.label71.Location = new System.Drawing.Point(252, 337);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(89, 13);
            this.label71.Text = "Card Expiry";
            // 
            // dtCardExpiry
            // 
            this.dtCardExpiry.Enabled = false;
            this.dtCardExpiry.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCardExpiry.Location = new System.Drawing.Point(345, 334);
            this.dtCardExpiry.Name = "dtCardExpiry";
            this.dtCardExpiry.Size = new System.Drawing.Size(110, 20);
            this.dtCardExpiry.TabIndex = 29;
            // 
            // lblShippingVia
            // 
            this.lblShippingVia.Location = new System.Drawing.Point(12, 9);
            this.lblShippingVia.Name = "lblShippingVia";
            this.lblShippingVia.ReadOnly = true;
            this.lblShippingVia.Size = new System.Drawing.Size(180, 20);
            this.lblShippingVia.TabIndex = 1;
            // 
            // label64
            // 
            this.label64.AutoSize = false;
            this.label64.Location = new System.Drawing.Point(200, 12);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(500, 13);
            this.label64.Text = "Ctrl+S: save   Ctrl+P: print last   Ctrl+Shift+R: next CASH reference";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSave);
            this.flowLayoutPanel1.Controls.Add(this.btn_Customs);
            this.flowLayoutPanel1.Controls.Add(this.btnPrint);
            this.flowLayoutPanel1.Controls.Add(this.label61);
            this.flowLayoutPanel1.Controls.Add(this.txtCnPrint);
            this.flowLayoutPanel1.Controls.Add(this.btnSinglePrint);
            this.flowLayoutPanel1.Controls.Add(this.Cancel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 520);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(976, 32);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btn_Customs
            // 
            this.btn_Customs.Name = "btn_Customs";
            this.btn_Customs.Size = new System.Drawing.Size(130, 26);
            this.btn_Customs.TabIndex = 2;
            this.btn_Customs.Text = "Proforma &Invoice";
            this.btn_Customs.UseVisualStyleBackColor = true;
            this.btn_Customs.Visible = false;
            this.btn_Customs.Click += new System.EventHandler(this.btn_Customs_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 26);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "&Print Last";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label61
            // 
            this.label61.AutoSize = false;
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(40, 26);
            this.label61.Text = "CN #";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCnPrint
            // 
            this.txtCnPrint.Name = "txtCnPrint";
            this.txtCnPrint.Size = new System.Drawing.Size(130, 20);
            this.txtCnPrint.TabIndex = 4;
            // 
            // btnSinglePrint
            // 
            this.btnSinglePrint.Name = "btnSinglePrint";
            this.btnSinglePrint.Size = new System.Drawing.Size(100, 26);
            this.btnSinglePrint.TabIndex = 5;
            this.btnSinglePrint.Text = "Print &CN";
            this.btnSinglePrint.UseVisualStyleBackColor = true;
            this.btnSinglePrint.Click += new System.EventHandler(this.btnSinglePrint_Click);
            // 
            // Cancel
            // 
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(100, 26);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "Close";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // pbLoading
            // 
            this.pbLoading.Location = new System.Drawing.Point(12, 560);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(24, 24);
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Location = new System.Drawing.Point(42, 565);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(500, 13);
            // 
            // FrmIntl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 590);
            this.Controls.Add(this.tabShipperConsig);
            this.Controls.Add(this.tabShipment);
            this.Controls.Add(this.lblShippingVia);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmIntl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "International Shipment";
            this.Load += new System.EventHandler(this.frm_Intl_Load);
            this.Load += new System.EventHandler(this.frm_Intl_Load_1);
            this.tabShipperConsig.ResumeLayout(false);
            this.tbp_Shipper.ResumeLayout(false);
            this.tbp_Shipper.PerformLayout();
            this.tbp_Receiver.ResumeLayout(false);
            this.tbp_Receiver.PerformLayout();
            this.tabShipment.ResumeLayout(false);
            this.tbp_Shipment.ResumeLayout(false);
            this.tbp_Shipment.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private eDAL.NumericTextBox txt_intl_galdenix_rate;
    }
}
