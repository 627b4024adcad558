namespace DravoLio
{
    partial class frmCodShipper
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
            this.lblName = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lblBrand = new System.Windows.Forms.Label();
            this.txt_Brand = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txt_Mobile = new System.Windows.Forms.MaskedTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txt_Email = new System.Windows.Forms.TextBox();
            this.lblCnic = new System.Windows.Forms.Label();
            this.txt_Cnic = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txt_Address = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.lblBank = new System.Windows.Forms.Label();
            this.cmb_Bank = new System.Windows.Forms.ComboBox();
            this.lblAccountNo = new System.Windows.Forms.Label();
            this.txt_AccountNo = new System.Windows.Forms.TextBox();
            this.lblAccountTitle = new System.Windows.Forms.Label();
            this.txt_AccountTitle = new System.Windows.Forms.TextBox();
            this.lblBranch = new System.Windows.Forms.Label();
            this.txt_Branch = new System.Windows.Forms.TextBox();
            this.lblIban = new System.Windows.Forms.Label();
            this.txt_Iban = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 18);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Contact Person";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(125, 15);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(250, 20);
            this.txt_Name.TabIndex = 1;
            // 
            // lblBrand
            // 
            this.lblBrand.AutoSize = true;
            this.lblBrand.Location = new System.Drawing.Point(15, 46);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.TabIndex = 2;
            this.lblBrand.Text = "Brand Name";
            // 
            // txt_Brand
            // 
            this.txt_Brand.Location = new System.Drawing.Point(125, 43);
            this.txt_Brand.Name = "txt_Brand";
            this.txt_Brand.Size = new System.Drawing.Size(250, 20);
            this.txt_Brand.TabIndex = 3;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(15, 74);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.TabIndex = 4;
            this.lblMobile.Text = "Mobile";
            // 
            // txt_Mobile
            // 
            this.txt_Mobile.Location = new System.Drawing.Point(125, 71);
            this.txt_Mobile.Name = "txt_Mobile";
            this.txt_Mobile.Size = new System.Drawing.Size(120, 20);
            this.txt_Mobile.Mask = "00000000000";
            this.txt_Mobile.TabIndex = 5;
            this.txt_Mobile.Text = "03";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(15, 102);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "Email";
            // 
            // txt_Email
            // 
            this.txt_Email.Location = new System.Drawing.Point(125, 99);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Size = new System.Drawing.Size(250, 20);
            this.txt_Email.TabIndex = 7;
            // 
            // lblCnic
            // 
            this.lblCnic.AutoSize = true;
            this.lblCnic.Location = new System.Drawing.Point(15, 130);
            this.lblCnic.Name = "lblCnic";
            this.lblCnic.TabIndex = 8;
            this.lblCnic.Text = "CNIC";
            // 
            // txt_Cnic
            // 
            this.txt_Cnic.Location = new System.Drawing.Point(125, 127);
            this.txt_Cnic.Name = "txt_Cnic";
            this.txt_Cnic.Size = new System.Drawing.Size(150, 20);
            this.txt_Cnic.TabIndex = 9;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(15, 158);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.TabIndex = 10;
            this.lblAddress.Text = "Address";
            // 
            // txt_Address
            // 
            this.txt_Address.Location = new System.Drawing.Point(125, 155);
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.Size = new System.Drawing.Size(250, 45);
            this.txt_Address.Multiline = true;
            this.txt_Address.TabIndex = 11;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(15, 214);
            this.lblCity.Name = "lblCity";
            this.lblCity.TabIndex = 12;
            this.lblCity.Text = "City";
            // 
            // cmb_City
            // 
            this.cmb_City.Location = new System.Drawing.Point(125, 211);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(250, 20);
            this.cmb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_City.TabIndex = 13;
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.Location = new System.Drawing.Point(15, 242);
            this.lblBank.Name = "lblBank";
            this.lblBank.TabIndex = 14;
            this.lblBank.Text = "Bank";
            // 
            // cmb_Bank
            // 
            this.cmb_Bank.Location = new System.Drawing.Point(125, 239);
            this.cmb_Bank.Name = "cmb_Bank";
            this.cmb_Bank.Size = new System.Drawing.Size(250, 20);
            this.cmb_Bank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bank.TabIndex = 15;
            // 
            // lblAccountNo
            // 
            this.lblAccountNo.AutoSize = true;
            this.lblAccountNo.Location = new System.Drawing.Point(15, 270);
            this.lblAccountNo.Name = "lblAccountNo";
            this.lblAccountNo.TabIndex = 16;
            this.lblAccountNo.Text = "Account No";
            // 
            // txt_AccountNo
            // 
            this.txt_AccountNo.Location = new System.Drawing.Point(125, 267);
            this.txt_AccountNo.Name = "txt_AccountNo";
            this.txt_AccountNo.Size = new System.Drawing.Size(250, 20);
            this.txt_AccountNo.TabIndex = 17;
            // 
            // lblAccountTitle
            // 
            this.lblAccountTitle.AutoSize = true;
            this.lblAccountTitle.Location = new System.Drawing.Point(15, 298);
            this.lblAccountTitle.Name = "lblAccountTitle";
            this.lblAccountTitle.TabIndex = 18;
            this.lblAccountTitle.Text = "Account Title";
            // 
            // txt_AccountTitle
            // 
            this.txt_AccountTitle.Location = new System.Drawing.Point(125, 295);
            this.txt_AccountTitle.Name = "txt_AccountTitle";
            this.txt_AccountTitle.Size = new System.Drawing.Size(250, 20);
            this.txt_AccountTitle.TabIndex = 19;
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new System.Drawing.Point(15, 326);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.TabIndex = 20;
            this.lblBranch.Text = "Bank Branch";
            // 
            // txt_Branch
            // 
            this.txt_Branch.Location = new System.Drawing.Point(125, 323);
            this.txt_Branch.Name = "txt_Branch";
            this.txt_Branch.Size = new System.Drawing.Size(250, 20);
            this.txt_Branch.TabIndex = 21;
            // 
            // lblIban
            // 
            this.lblIban.AutoSize = true;
            this.lblIban.Location = new System.Drawing.Point(15, 354);
            this.lblIban.Name = "lblIban";
            this.lblIban.TabIndex = 22;
            this.lblIban.Text = "IBAN";
            // 
            // txt_Iban
            // 
            this.txt_Iban.Location = new System.Drawing.Point(125, 351);
            this.txt_Iban.Name = "txt_Iban";
            this.txt_Iban.Size = new System.Drawing.Size(250, 20);
            this.txt_Iban.TabIndex = 23;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(200, 395);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 28);
            this.btnSave.TabIndex = 24;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(290, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 28);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCodShipper
            // 
            this.ClientSize = new System.Drawing.Size(400, 440);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.lblBrand);
            this.Controls.Add(this.txt_Brand);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txt_Mobile);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txt_Email);
            this.Controls.Add(this.lblCnic);
            this.Controls.Add(this.txt_Cnic);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txt_Address);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.cmb_City);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.cmb_Bank);
            this.Controls.Add(this.lblAccountNo);
            this.Controls.Add(this.txt_AccountNo);
            this.Controls.Add(this.lblAccountTitle);
            this.Controls.Add(this.txt_AccountTitle);
            this.Controls.Add(this.lblBranch);
            this.Controls.Add(this.txt_Branch);
            this.Controls.Add(this.lblIban);
            this.Controls.Add(this.txt_Iban);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.AcceptButton = this.btnSave;
            this.Name = "frmCodShipper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COD Shipper";
            this.Load += new System.EventHandler(this.frmCodShipper_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lblBrand;
        private System.Windows.Forms.TextBox txt_Brand;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.MaskedTextBox txt_Mobile;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txt_Email;
        private System.Windows.Forms.Label lblCnic;
        private System.Windows.Forms.TextBox txt_Cnic;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txt_Address;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.ComboBox cmb_City;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.ComboBox cmb_Bank;
        private System.Windows.Forms.Label lblAccountNo;
        private System.Windows.Forms.TextBox txt_AccountNo;
        private System.Windows.Forms.Label lblAccountTitle;
        private System.Windows.Forms.TextBox txt_AccountTitle;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.TextBox txt_Branch;
        private System.Windows.Forms.Label lblIban;
        private System.Windows.Forms.TextBox txt_Iban;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
