namespace DravoLio
{
    partial class frmDropOff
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
            this.lblCN = new System.Windows.Forms.Label();
            this.txt_CN = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.cmb_Client = new System.Windows.Forms.ComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.cmb_City = new System.Windows.Forms.ComboBox();
            this.lblBooked = new System.Windows.Forms.Label();
            this.dt_Booked = new System.Windows.Forms.DateTimePicker();
            this.lblPcs = new System.Windows.Forms.Label();
            this.txt_Pcs = new System.Windows.Forms.TextBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txt_Weight = new System.Windows.Forms.TextBox();
            this.lblCodAmount = new System.Windows.Forms.Label();
            this.txt_CodAmount = new System.Windows.Forms.TextBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.txt_Instruction = new System.Windows.Forms.TextBox();
            this.lblShipperId = new System.Windows.Forms.Label();
            this.txt_ShipperId = new System.Windows.Forms.TextBox();
            this.lblShipperName = new System.Windows.Forms.Label();
            this.txt_ShipperName = new System.Windows.Forms.TextBox();
            this.lblShipperPhone = new System.Windows.Forms.Label();
            this.txt_ShipperPhone = new System.Windows.Forms.TextBox();
            this.lblShipperAddress = new System.Windows.Forms.Label();
            this.txt_ShipperAddress = new System.Windows.Forms.TextBox();
            this.lblConsigneeName = new System.Windows.Forms.Label();
            this.txt_ConsigneeName = new System.Windows.Forms.TextBox();
            this.lblConsigneePhone = new System.Windows.Forms.Label();
            this.txt_ConsigneePhone = new System.Windows.Forms.TextBox();
            this.lblConsigneeAddress = new System.Windows.Forms.Label();
            this.txt_ConsigneeAddress = new System.Windows.Forms.TextBox();
            this.lblPortal = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dg_cns = new System.Windows.Forms.DataGridView();
            this.colCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShipper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsignee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPcs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg_cns)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCN
            // 
            this.lblCN.AutoSize = true;
            this.lblCN.Location = new System.Drawing.Point(15, 18);
            this.lblCN.Name = "lblCN";
            this.lblCN.TabIndex = 0;
            this.lblCN.Text = "CN #";
            // 
            // txt_CN
            // 
            this.txt_CN.Location = new System.Drawing.Point(125, 15);
            this.txt_CN.Name = "txt_CN";
            this.txt_CN.Size = new System.Drawing.Size(180, 20);
            this.txt_CN.TabIndex = 1;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(15, 46);
            this.lblClient.Name = "lblClient";
            this.lblClient.TabIndex = 2;
            this.lblClient.Text = "Client";
            // 
            // cmb_Client
            // 
            this.cmb_Client.Location = new System.Drawing.Point(125, 43);
            this.cmb_Client.Name = "cmb_Client";
            this.cmb_Client.Size = new System.Drawing.Size(220, 20);
            this.cmb_Client.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Client.TabIndex = 3;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(15, 74);
            this.lblCity.Name = "lblCity";
            this.lblCity.TabIndex = 4;
            this.lblCity.Text = "Destination";
            // 
            // cmb_City
            // 
            this.cmb_City.Location = new System.Drawing.Point(125, 71);
            this.cmb_City.Name = "cmb_City";
            this.cmb_City.Size = new System.Drawing.Size(220, 20);
            this.cmb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_City.TabIndex = 5;
            // 
            // lblBooked
            // 
            this.lblBooked.AutoSize = true;
            this.lblBooked.Location = new System.Drawing.Point(15, 102);
            this.lblBooked.Name = "lblBooked";
            this.lblBooked.TabIndex = 6;
            this.lblBooked.Text = "Booked Date";
            // 
            // dt_Booked
            // 
            this.dt_Booked.Location = new System.Drawing.Point(125, 99);
            this.dt_Booked.Name = "dt_Booked";
            this.dt_Booked.Size = new System.Drawing.Size(120, 20);
            this.dt_Booked.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_Booked.TabIndex = 7;
            // 
            // lblPcs
            // 
            this.lblPcs.AutoSize = true;
            this.lblPcs.Location = new System.Drawing.Point(15, 130);
            this.lblPcs.Name = "lblPcs";
            this.lblPcs.TabIndex = 8;
            this.lblPcs.Text = "Pieces";
            // 
            // txt_Pcs
            // 
            this.txt_Pcs.Location = new System.Drawing.Point(125, 127);
            this.txt_Pcs.Name = "txt_Pcs";
            this.txt_Pcs.Size = new System.Drawing.Size(60, 20);
            this.txt_Pcs.TabIndex = 9;
            this.txt_Pcs.Text = "1";
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(15, 158);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.TabIndex = 10;
            this.lblWeight.Text = "Weight (gm)";
            // 
            // txt_Weight
            // 
            this.txt_Weight.Location = new System.Drawing.Point(125, 155);
            this.txt_Weight.Name = "txt_Weight";
            this.txt_Weight.Size = new System.Drawing.Size(80, 20);
            this.txt_Weight.TabIndex = 11;
            this.txt_Weight.Text = "500";
            // 
            // lblCodAmount
            // 
            this.lblCodAmount.AutoSize = true;
            this.lblCodAmount.Location = new System.Drawing.Point(15, 186);
            this.lblCodAmount.Name = "lblCodAmount";
            this.lblCodAmount.TabIndex = 12;
            this.lblCodAmount.Text = "COD Amount";
            // 
            // txt_CodAmount
            // 
            this.txt_CodAmount.Location = new System.Drawing.Point(125, 183);
            this.txt_CodAmount.Name = "txt_CodAmount";
            this.txt_CodAmount.Size = new System.Drawing.Size(100, 20);
            this.txt_CodAmount.TabIndex = 13;
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(15, 214);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.TabIndex = 14;
            this.lblInstruction.Text = "Instructions";
            // 
            // txt_Instruction
            // 
            this.txt_Instruction.Location = new System.Drawing.Point(125, 211);
            this.txt_Instruction.Name = "txt_Instruction";
            this.txt_Instruction.Size = new System.Drawing.Size(220, 20);
            this.txt_Instruction.TabIndex = 15;
            // 
            // lblShipperId
            // 
            this.lblShipperId.AutoSize = true;
            this.lblShipperId.Location = new System.Drawing.Point(370, 18);
            this.lblShipperId.Name = "lblShipperId";
            this.lblShipperId.TabIndex = 40;
            this.lblShipperId.Text = "Shipper Id";
            // 
            // txt_ShipperId
            // 
            this.txt_ShipperId.Location = new System.Drawing.Point(480, 15);
            this.txt_ShipperId.Name = "txt_ShipperId";
            this.txt_ShipperId.Size = new System.Drawing.Size(120, 20);
            this.txt_ShipperId.TabIndex = 41;
            // 
            // lblShipperName
            // 
            this.lblShipperName.AutoSize = true;
            this.lblShipperName.Location = new System.Drawing.Point(370, 46);
            this.lblShipperName.Name = "lblShipperName";
            this.lblShipperName.TabIndex = 42;
            this.lblShipperName.Text = "Shipper Name";
            // 
            // txt_ShipperName
            // 
            this.txt_ShipperName.Location = new System.Drawing.Point(480, 43);
            this.txt_ShipperName.Name = "txt_ShipperName";
            this.txt_ShipperName.Size = new System.Drawing.Size(220, 20);
            this.txt_ShipperName.TabIndex = 43;
            // 
            // lblShipperPhone
            // 
            this.lblShipperPhone.AutoSize = true;
            this.lblShipperPhone.Location = new System.Drawing.Point(370, 74);
            this.lblShipperPhone.Name = "lblShipperPhone";
            this.lblShipperPhone.TabIndex = 44;
            this.lblShipperPhone.Text = "Shipper Phone";
            // 
            // txt_ShipperPhone
            // 
            this.txt_ShipperPhone.Location = new System.Drawing.Point(480, 71);
            this.txt_ShipperPhone.Name = "txt_ShipperPhone";
            this.txt_ShipperPhone.Size = new System.Drawing.Size(140, 20);
            this.txt_ShipperPhone.TabIndex = 45;
            // 
            // lblShipperAddress
            // 
            this.lblShipperAddress.AutoSize = true;
            this.lblShipperAddress.Location = new System.Drawing.Point(370, 102);
            this.lblShipperAddress.Name = "lblShipperAddress";
            this.lblShipperAddress.TabIndex = 46;
            this.lblShipperAddress.Text = "Shipper Address";
            // 
            // txt_ShipperAddress
            // 
            this.txt_ShipperAddress.Location = new System.Drawing.Point(480, 99);
            this.txt_ShipperAddress.Name = "txt_ShipperAddress";
            this.txt_ShipperAddress.Size = new System.Drawing.Size(220, 20);
            this.txt_ShipperAddress.TabIndex = 47;
            // 
            // lblConsigneeName
            // 
            this.lblConsigneeName.AutoSize = true;
            this.lblConsigneeName.Location = new System.Drawing.Point(370, 130);
            this.lblConsigneeName.Name = "lblConsigneeName";
            this.lblConsigneeName.TabIndex = 48;
            this.lblConsigneeName.Text = "Consignee";
            // 
            // txt_ConsigneeName
            // 
            this.txt_ConsigneeName.Location = new System.Drawing.Point(480, 127);
            this.txt_ConsigneeName.Name = "txt_ConsigneeName";
            this.txt_ConsigneeName.Size = new System.Drawing.Size(220, 20);
            this.txt_ConsigneeName.TabIndex = 49;
            // 
            // lblConsigneePhone
            // 
            this.lblConsigneePhone.AutoSize = true;
            this.lblConsigneePhone.Location = new System.Drawing.Point(370, 158);
            this.lblConsigneePhone.Name = "lblConsigneePhone";
            this.lblConsigneePhone.TabIndex = 50;
            this.lblConsigneePhone.Text = "Consignee Phone";
            // 
            // txt_ConsigneePhone
            // 
            this.txt_ConsigneePhone.Location = new System.Drawing.Point(480, 155);
            this.txt_ConsigneePhone.Name = "txt_ConsigneePhone";
            this.txt_ConsigneePhone.Size = new System.Drawing.Size(140, 20);
            this.txt_ConsigneePhone.TabIndex = 51;
            // 
            // lblConsigneeAddress
            // 
            this.lblConsigneeAddress.AutoSize = true;
            this.lblConsigneeAddress.Location = new System.Drawing.Point(370, 186);
            this.lblConsigneeAddress.Name = "lblConsigneeAddress";
            this.lblConsigneeAddress.TabIndex = 52;
            this.lblConsigneeAddress.Text = "Consignee Address";
            // 
            // txt_ConsigneeAddress
            // 
            this.txt_ConsigneeAddress.Location = new System.Drawing.Point(480, 183);
            this.txt_ConsigneeAddress.Name = "txt_ConsigneeAddress";
            this.txt_ConsigneeAddress.Size = new System.Drawing.Size(220, 20);
            this.txt_ConsigneeAddress.TabIndex = 53;
            // 
            // lblPortal
            // 
            this.lblPortal.AutoSize = true;
            this.lblPortal.Location = new System.Drawing.Point(370, 218);
            this.lblPortal.Name = "lblPortal";
            this.lblPortal.TabIndex = 80;
            this.lblPortal.Text = "";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(520, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 28);
            this.btnSave.TabIndex = 81;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(610, 240);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 28);
            this.btnClose.TabIndex = 82;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dg_cns
            // 
            this.dg_cns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCN,
            this.colShipper,
            this.colConsignee,
            this.colPcs,
            this.colWeight});
            this.dg_cns.Location = new System.Drawing.Point(15, 280);
            this.dg_cns.Name = "dg_cns";
            this.dg_cns.Size = new System.Drawing.Size(690, 170);
            this.dg_cns.AllowUserToAddRows = false;
            this.dg_cns.ReadOnly = true;
            this.dg_cns.TabIndex = 83;
            // 
            // colCN
            // 
            this.colCN.HeaderText = "CN";
            this.colCN.Name = "colCN";
            // 
            // colShipper
            // 
            this.colShipper.HeaderText = "Shipper";
            this.colShipper.Name = "colShipper";
            // 
            // colConsignee
            // 
            this.colConsignee.HeaderText = "Consignee";
            this.colConsignee.Name = "colConsignee";
            // 
            // colPcs
            // 
            this.colPcs.HeaderText = "Pcs";
            this.colPcs.Name = "colPcs";
            // 
            // colWeight
            // 
            this.colWeight.HeaderText = "Weight";
            this.colWeight.Name = "colWeight";
            // 
            // frmDropOff
            // 
            this.ClientSize = new System.Drawing.Size(720, 465);
            this.Controls.Add(this.lblCN);
            this.Controls.Add(this.txt_CN);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.cmb_Client);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.cmb_City);
            this.Controls.Add(this.lblBooked);
            this.Controls.Add(this.dt_Booked);
            this.Controls.Add(this.lblPcs);
            this.Controls.Add(this.txt_Pcs);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.txt_Weight);
            this.Controls.Add(this.lblCodAmount);
            this.Controls.Add(this.txt_CodAmount);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.txt_Instruction);
            this.Controls.Add(this.lblShipperId);
            this.Controls.Add(this.txt_ShipperId);
            this.Controls.Add(this.lblShipperName);
            this.Controls.Add(this.txt_ShipperName);
            this.Controls.Add(this.lblShipperPhone);
            this.Controls.Add(this.txt_ShipperPhone);
            this.Controls.Add(this.lblShipperAddress);
            this.Controls.Add(this.txt_ShipperAddress);
            this.Controls.Add(this.lblConsigneeName);
            this.Controls.Add(this.txt_ConsigneeName);
            this.Controls.Add(this.lblConsigneePhone);
            this.Controls.Add(this.txt_ConsigneePhone);
            this.Controls.Add(this.lblConsigneeAddress);
            this.Controls.Add(this.txt_ConsigneeAddress);
            this.Controls.Add(this.lblPortal);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dg_cns);
            this.Name = "frmDropOff";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COD Drop Off";
            this.Load += new System.EventHandler(this.frmDropOff_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_cns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCN;
        private System.Windows.Forms.TextBox txt_CN;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cmb_Client;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.ComboBox cmb_City;
        private System.Windows.Forms.Label lblBooked;
        private System.Windows.Forms.DateTimePicker dt_Booked;
        private System.Windows.Forms.Label lblPcs;
        private System.Windows.Forms.TextBox txt_Pcs;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txt_Weight;
        private System.Windows.Forms.Label lblCodAmount;
        private System.Windows.Forms.TextBox txt_CodAmount;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.TextBox txt_Instruction;
        private System.Windows.Forms.Label lblShipperId;
        private System.Windows.Forms.TextBox txt_ShipperId;
        private System.Windows.Forms.Label lblShipperName;
        private System.Windows.Forms.TextBox txt_ShipperName;
        private System.Windows.Forms.Label lblShipperPhone;
        private System.Windows.Forms.TextBox txt_ShipperPhone;
        private System.Windows.Forms.Label lblShipperAddress;
        private System.Windows.Forms.TextBox txt_ShipperAddress;
        private System.Windows.Forms.Label lblConsigneeName;
        private System.Windows.Forms.TextBox txt_ConsigneeName;
        private System.Windows.Forms.Label lblConsigneePhone;
        private System.Windows.Forms.TextBox txt_ConsigneePhone;
        private System.Windows.Forms.Label lblConsigneeAddress;
        private System.Windows.Forms.TextBox txt_ConsigneeAddress;
        private System.Windows.Forms.Label lblPortal;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dg_cns;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShipper;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsignee;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPcs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWeight;
    }
}
