namespace DravoLio
{
    partial class frmComplaints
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
            this.txtCN = new System.Windows.Forms.TextBox();
            this.btnFetch = new System.Windows.Forms.Button();
            this.txtDetail = new System.Windows.Forms.TextBox();
            this.lblNature = new System.Windows.Forms.Label();
            this.cmbNature = new System.Windows.Forms.ComboBox();
            this.lblIssue = new System.Windows.Forms.Label();
            this.cmbIssue = new System.Windows.Forms.ComboBox();
            this.lblService = new System.Windows.Forms.Label();
            this.cmbService = new System.Windows.Forms.ComboBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.cmbPriority = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.txtContact = new System.Windows.Forms.TextBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCN
            // 
            this.lblCN.AutoSize = true;
            this.lblCN.Location = new System.Drawing.Point(12, 15);
            this.lblCN.Name = "lblCN";
            this.lblCN.Size = new System.Drawing.Size(28, 13);
            this.lblCN.TabIndex = 0;
            this.lblCN.Text = "CN :";
            // 
            // txtCN
            // 
            this.txtCN.MaxLength = 15;
            this.txtCN.Location = new System.Drawing.Point(110, 12);
            this.txtCN.Name = "txtCN";
            this.txtCN.Size = new System.Drawing.Size(130, 20);
            this.txtCN.TabIndex = 1;
            this.txtCN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCN_KeyDown);
            // 
            // btnFetch
            // 
            this.btnFetch.Location = new System.Drawing.Point(250, 10);
            this.btnFetch.Name = "btnFetch";
            this.btnFetch.Size = new System.Drawing.Size(75, 25);
            this.btnFetch.TabIndex = 2;
            this.btnFetch.Text = "&Fetch";
            this.btnFetch.UseVisualStyleBackColor = true;
            this.btnFetch.Click += new System.EventHandler(this.btnFetch_Click);
            // 
            // txtDetail
            // 
            this.txtDetail.Multiline = true;
            this.txtDetail.ReadOnly = true;
            this.txtDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetail.TabStop = false;
            this.txtDetail.Location = new System.Drawing.Point(12, 42);
            this.txtDetail.Name = "txtDetail";
            this.txtDetail.Size = new System.Drawing.Size(486, 60);
            this.txtDetail.TabIndex = 3;
            // 
            // lblNature
            // 
            this.lblNature.AutoSize = true;
            this.lblNature.Location = new System.Drawing.Point(12, 118);
            this.lblNature.Name = "lblNature";
            this.lblNature.Size = new System.Drawing.Size(80, 13);
            this.lblNature.TabIndex = 4;
            this.lblNature.Text = "Nature :";
            // 
            // cmbNature
            // 
            this.cmbNature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNature.Location = new System.Drawing.Point(110, 115);
            this.cmbNature.Name = "cmbNature";
            this.cmbNature.Size = new System.Drawing.Size(250, 21);
            this.cmbNature.TabIndex = 5;
            this.cmbNature.SelectedIndexChanged += new System.EventHandler(this.cmbNature_SelectedIndexChanged);
            // 
            // lblIssue
            // 
            this.lblIssue.AutoSize = true;
            this.lblIssue.Location = new System.Drawing.Point(12, 148);
            this.lblIssue.Name = "lblIssue";
            this.lblIssue.Size = new System.Drawing.Size(80, 13);
            this.lblIssue.TabIndex = 6;
            this.lblIssue.Text = "Issue :";
            // 
            // cmbIssue
            // 
            this.cmbIssue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIssue.Location = new System.Drawing.Point(110, 145);
            this.cmbIssue.Name = "cmbIssue";
            this.cmbIssue.Size = new System.Drawing.Size(250, 21);
            this.cmbIssue.TabIndex = 7;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(12, 178);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(80, 13);
            this.lblService.TabIndex = 8;
            this.lblService.Text = "Service :";
            // 
            // cmbService
            // 
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.Location = new System.Drawing.Point(110, 175);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(250, 21);
            this.cmbService.TabIndex = 9;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(12, 208);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(80, 13);
            this.lblPriority.TabIndex = 10;
            this.lblPriority.Text = "Priority :";
            // 
            // cmbPriority
            // 
            this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriority.Location = new System.Drawing.Point(110, 205);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(250, 21);
            this.cmbPriority.TabIndex = 11;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 238);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 13);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "Complainant :";
            // 
            // txtName
            // 
            this.txtName.MaxLength = 150;
            this.txtName.Location = new System.Drawing.Point(110, 235);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 13;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new System.Drawing.Point(12, 268);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(80, 13);
            this.lblContact.TabIndex = 14;
            this.lblContact.Text = "Contact :";
            // 
            // txtContact
            // 
            this.txtContact.MaxLength = 15;
            this.txtContact.Location = new System.Drawing.Point(110, 265);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(150, 20);
            this.txtContact.TabIndex = 15;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(12, 298);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(80, 13);
            this.lblContent.TabIndex = 16;
            this.lblContent.Text = "Complaint :";
            // 
            // txtContent
            // 
            this.txtContent.MaxLength = 300;
            this.txtContent.Multiline = true;
            this.txtContent.Location = new System.Drawing.Point(110, 295);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(388, 50);
            this.txtContent.TabIndex = 17;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 358);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(80, 13);
            this.lblComments.TabIndex = 18;
            this.lblComments.Text = "Comments :";
            // 
            // txtComments
            // 
            this.txtComments.MaxLength = 300;
            this.txtComments.Location = new System.Drawing.Point(110, 355);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(388, 20);
            this.txtComments.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(342, 390);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(423, 390);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmComplaints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 427);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.txtContact);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmbPriority);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.cmbService);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.cmbIssue);
            this.Controls.Add(this.lblIssue);
            this.Controls.Add(this.cmbNature);
            this.Controls.Add(this.lblNature);
            this.Controls.Add(this.txtDetail);
            this.Controls.Add(this.btnFetch);
            this.Controls.Add(this.txtCN);
            this.Controls.Add(this.lblCN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmComplaints";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Complaint Ticket";
            this.Load += new System.EventHandler(this.frmComplaints_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCN;
        private System.Windows.Forms.TextBox txtCN;
        private System.Windows.Forms.Button btnFetch;
        private System.Windows.Forms.TextBox txtDetail;
        private System.Windows.Forms.Label lblNature;
        private System.Windows.Forms.ComboBox cmbNature;
        private System.Windows.Forms.Label lblIssue;
        private System.Windows.Forms.ComboBox cmbIssue;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.ComboBox cmbService;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.ComboBox cmbPriority;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.TextBox txtContact;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
