namespace DravoLio
{
    partial class frmMtdRefund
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
            this.lbl_cn = new System.Windows.Forms.Label();
            this.txt_cn = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.grp_refund = new System.Windows.Forms.GroupBox();
            this.lbl_origin = new System.Windows.Forms.Label();
            this.txt_origin = new System.Windows.Forms.TextBox();
            this.lbl_destination = new System.Windows.Forms.Label();
            this.txt_destination = new System.Windows.Forms.TextBox();
            this.lbl_shipper = new System.Windows.Forms.Label();
            this.txt_shipper = new System.Windows.Forms.TextBox();
            this.lbl_shipper_mobile = new System.Windows.Forms.Label();
            this.txt_shipper_mobile = new System.Windows.Forms.TextBox();
            this.lbl_amount = new System.Windows.Forms.Label();
            this.txt_amount = new System.Windows.Forms.TextBox();
            this.lbl_expiry = new System.Windows.Forms.Label();
            this.txt_expiry = new System.Windows.Forms.TextBox();
            this.grp_payee = new System.Windows.Forms.GroupBox();
            this.lbl_otp = new System.Windows.Forms.Label();
            this.txt_otp = new System.Windows.Forms.TextBox();
            this.lbl_payee_name = new System.Windows.Forms.Label();
            this.txt_payee_name = new System.Windows.Forms.TextBox();
            this.lbl_payee_mobile = new System.Windows.Forms.Label();
            this.txt_payee_mobile = new System.Windows.Forms.TextBox();
            this.lbl_payee_cnic = new System.Windows.Forms.Label();
            this.txt_payee_cnic = new System.Windows.Forms.TextBox();
            this.btn_pay = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.grp_refund.SuspendLayout();
            this.grp_payee.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_cn
            // 
            this.lbl_cn.Location = new System.Drawing.Point(12, 15);
            this.lbl_cn.Name = "lbl_cn";
            this.lbl_cn.Size = new System.Drawing.Size(40, 13);
            this.lbl_cn.AutoSize = true;
            this.lbl_cn.TabIndex = 0;
            this.lbl_cn.Text = "CN #";
            // 
            // txt_cn
            // 
            this.txt_cn.Location = new System.Drawing.Point(120, 12);
            this.txt_cn.Name = "txt_cn";
            this.txt_cn.Size = new System.Drawing.Size(180, 20);
            this.txt_cn.TabIndex = 1;
            this.txt_cn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_cn_KeyDown);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(306, 10);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(80, 25);
            this.btn_search.TabIndex = 2;
            this.btn_search.Text = "Search";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // grp_refund
            // 
            this.grp_refund.Controls.Add(this.lbl_origin);
            this.grp_refund.Controls.Add(this.txt_origin);
            this.grp_refund.Controls.Add(this.lbl_destination);
            this.grp_refund.Controls.Add(this.txt_destination);
            this.grp_refund.Controls.Add(this.lbl_shipper);
            this.grp_refund.Controls.Add(this.txt_shipper);
            this.grp_refund.Controls.Add(this.lbl_shipper_mobile);
            this.grp_refund.Controls.Add(this.txt_shipper_mobile);
            this.grp_refund.Controls.Add(this.lbl_amount);
            this.grp_refund.Controls.Add(this.txt_amount);
            this.grp_refund.Controls.Add(this.lbl_expiry);
            this.grp_refund.Controls.Add(this.txt_expiry);
            this.grp_refund.Location = new System.Drawing.Point(12, 42);
            this.grp_refund.Name = "grp_refund";
            this.grp_refund.Size = new System.Drawing.Size(400, 185);
            this.grp_refund.TabIndex = 3;
            this.grp_refund.Text = "Refund";
            // 
            // lbl_origin
            // 
            this.lbl_origin.Location = new System.Drawing.Point(12, 23);
            this.lbl_origin.Name = "lbl_origin";
            this.lbl_origin.Size = new System.Drawing.Size(90, 13);
            this.lbl_origin.AutoSize = true;
            this.lbl_origin.TabIndex = 0;
            this.lbl_origin.Text = "Origin";
            // 
            // txt_origin
            // 
            this.txt_origin.Location = new System.Drawing.Point(120, 20);
            this.txt_origin.Name = "txt_origin";
            this.txt_origin.Size = new System.Drawing.Size(250, 20);
            this.txt_origin.ReadOnly = true;
            this.txt_origin.TabIndex = 1;
            // 
            // lbl_destination
            // 
            this.lbl_destination.Location = new System.Drawing.Point(12, 50);
            this.lbl_destination.Name = "lbl_destination";
            this.lbl_destination.Size = new System.Drawing.Size(90, 13);
            this.lbl_destination.AutoSize = true;
            this.lbl_destination.TabIndex = 2;
            this.lbl_destination.Text = "Destination";
            // 
            // txt_destination
            // 
            this.txt_destination.Location = new System.Drawing.Point(120, 47);
            this.txt_destination.Name = "txt_destination";
            this.txt_destination.Size = new System.Drawing.Size(250, 20);
            this.txt_destination.ReadOnly = true;
            this.txt_destination.TabIndex = 3;
            // 
            // lbl_shipper
            // 
            this.lbl_shipper.Location = new System.Drawing.Point(12, 77);
            this.lbl_shipper.Name = "lbl_shipper";
            this.lbl_shipper.Size = new System.Drawing.Size(90, 13);
            this.lbl_shipper.AutoSize = true;
            this.lbl_shipper.TabIndex = 4;
            this.lbl_shipper.Text = "Shipper";
            // 
            // txt_shipper
            // 
            this.txt_shipper.Location = new System.Drawing.Point(120, 74);
            this.txt_shipper.Name = "txt_shipper";
            this.txt_shipper.Size = new System.Drawing.Size(250, 20);
            this.txt_shipper.ReadOnly = true;
            this.txt_shipper.TabIndex = 5;
            // 
            // lbl_shipper_mobile
            // 
            this.lbl_shipper_mobile.Location = new System.Drawing.Point(12, 104);
            this.lbl_shipper_mobile.Name = "lbl_shipper_mobile";
            this.lbl_shipper_mobile.Size = new System.Drawing.Size(90, 13);
            this.lbl_shipper_mobile.AutoSize = true;
            this.lbl_shipper_mobile.TabIndex = 6;
            this.lbl_shipper_mobile.Text = "Shipper Mobile";
            // 
            // txt_shipper_mobile
            // 
            this.txt_shipper_mobile.Location = new System.Drawing.Point(120, 101);
            this.txt_shipper_mobile.Name = "txt_shipper_mobile";
            this.txt_shipper_mobile.Size = new System.Drawing.Size(250, 20);
            this.txt_shipper_mobile.ReadOnly = true;
            this.txt_shipper_mobile.TabIndex = 7;
            // 
            // lbl_amount
            // 
            this.lbl_amount.Location = new System.Drawing.Point(12, 131);
            this.lbl_amount.Name = "lbl_amount";
            this.lbl_amount.Size = new System.Drawing.Size(90, 13);
            this.lbl_amount.AutoSize = true;
            this.lbl_amount.TabIndex = 8;
            this.lbl_amount.Text = "MTD Amount";
            // 
            // txt_amount
            // 
            this.txt_amount.Location = new System.Drawing.Point(120, 128);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.Size = new System.Drawing.Size(250, 20);
            this.txt_amount.ReadOnly = true;
            this.txt_amount.TabIndex = 9;
            // 
            // lbl_expiry
            // 
            this.lbl_expiry.Location = new System.Drawing.Point(12, 158);
            this.lbl_expiry.Name = "lbl_expiry";
            this.lbl_expiry.Size = new System.Drawing.Size(90, 13);
            this.lbl_expiry.AutoSize = true;
            this.lbl_expiry.TabIndex = 10;
            this.lbl_expiry.Text = "Expires";
            // 
            // txt_expiry
            // 
            this.txt_expiry.Location = new System.Drawing.Point(120, 155);
            this.txt_expiry.Name = "txt_expiry";
            this.txt_expiry.Size = new System.Drawing.Size(250, 20);
            this.txt_expiry.ReadOnly = true;
            this.txt_expiry.TabIndex = 11;
            // 
            // grp_payee
            // 
            this.grp_payee.Controls.Add(this.lbl_otp);
            this.grp_payee.Controls.Add(this.txt_otp);
            this.grp_payee.Controls.Add(this.lbl_payee_name);
            this.grp_payee.Controls.Add(this.txt_payee_name);
            this.grp_payee.Controls.Add(this.lbl_payee_mobile);
            this.grp_payee.Controls.Add(this.txt_payee_mobile);
            this.grp_payee.Controls.Add(this.lbl_payee_cnic);
            this.grp_payee.Controls.Add(this.txt_payee_cnic);
            this.grp_payee.Location = new System.Drawing.Point(12, 232);
            this.grp_payee.Name = "grp_payee";
            this.grp_payee.Size = new System.Drawing.Size(400, 130);
            this.grp_payee.TabIndex = 4;
            this.grp_payee.Text = "Payment";
            // 
            // lbl_otp
            // 
            this.lbl_otp.Location = new System.Drawing.Point(12, 23);
            this.lbl_otp.Name = "lbl_otp";
            this.lbl_otp.Size = new System.Drawing.Size(90, 13);
            this.lbl_otp.AutoSize = true;
            this.lbl_otp.TabIndex = 0;
            this.lbl_otp.Text = "OTP Code";
            // 
            // txt_otp
            // 
            this.txt_otp.Location = new System.Drawing.Point(120, 20);
            this.txt_otp.Name = "txt_otp";
            this.txt_otp.Size = new System.Drawing.Size(120, 20);
            this.txt_otp.ReadOnly = false;
            this.txt_otp.MaxLength = 10;
            this.txt_otp.TabIndex = 1;
            // 
            // lbl_payee_name
            // 
            this.lbl_payee_name.Location = new System.Drawing.Point(12, 50);
            this.lbl_payee_name.Name = "lbl_payee_name";
            this.lbl_payee_name.Size = new System.Drawing.Size(90, 13);
            this.lbl_payee_name.AutoSize = true;
            this.lbl_payee_name.TabIndex = 2;
            this.lbl_payee_name.Text = "Payee Name";
            // 
            // txt_payee_name
            // 
            this.txt_payee_name.Location = new System.Drawing.Point(120, 47);
            this.txt_payee_name.Name = "txt_payee_name";
            this.txt_payee_name.Size = new System.Drawing.Size(250, 20);
            this.txt_payee_name.ReadOnly = false;
            this.txt_payee_name.TabIndex = 3;
            // 
            // lbl_payee_mobile
            // 
            this.lbl_payee_mobile.Location = new System.Drawing.Point(12, 77);
            this.lbl_payee_mobile.Name = "lbl_payee_mobile";
            this.lbl_payee_mobile.Size = new System.Drawing.Size(90, 13);
            this.lbl_payee_mobile.AutoSize = true;
            this.lbl_payee_mobile.TabIndex = 4;
            this.lbl_payee_mobile.Text = "Payee Mobile";
            // 
            // txt_payee_mobile
            // 
            this.txt_payee_mobile.Location = new System.Drawing.Point(120, 74);
            this.txt_payee_mobile.Name = "txt_payee_mobile";
            this.txt_payee_mobile.Size = new System.Drawing.Size(150, 20);
            this.txt_payee_mobile.ReadOnly = false;
            this.txt_payee_mobile.MaxLength = 11;
            this.txt_payee_mobile.TabIndex = 5;
            // 
            // lbl_payee_cnic
            // 
            this.lbl_payee_cnic.Location = new System.Drawing.Point(12, 104);
            this.lbl_payee_cnic.Name = "lbl_payee_cnic";
            this.lbl_payee_cnic.Size = new System.Drawing.Size(90, 13);
            this.lbl_payee_cnic.AutoSize = true;
            this.lbl_payee_cnic.TabIndex = 6;
            this.lbl_payee_cnic.Text = "Payee CNIC";
            // 
            // txt_payee_cnic
            // 
            this.txt_payee_cnic.Location = new System.Drawing.Point(120, 101);
            this.txt_payee_cnic.Name = "txt_payee_cnic";
            this.txt_payee_cnic.Size = new System.Drawing.Size(150, 20);
            this.txt_payee_cnic.ReadOnly = false;
            this.txt_payee_cnic.MaxLength = 13;
            this.txt_payee_cnic.TabIndex = 7;
            // 
            // btn_pay
            // 
            this.btn_pay.Location = new System.Drawing.Point(226, 370);
            this.btn_pay.Name = "btn_pay";
            this.btn_pay.Size = new System.Drawing.Size(90, 30);
            this.btn_pay.Enabled = false;
            this.btn_pay.TabIndex = 5;
            this.btn_pay.Text = "Pay";
            this.btn_pay.Click += new System.EventHandler(this.btn_pay_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(322, 370);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(90, 30);
            this.btn_close.TabIndex = 6;
            this.btn_close.Text = "Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frmMtdRefund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 412);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_pay);
            this.Controls.Add(this.grp_payee);
            this.Controls.Add(this.grp_refund);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.txt_cn);
            this.Controls.Add(this.lbl_cn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmMtdRefund";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MTD Refund";
            this.grp_refund.ResumeLayout(false);
            this.grp_refund.PerformLayout();
            this.grp_payee.ResumeLayout(false);
            this.grp_payee.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_cn;
        private System.Windows.Forms.TextBox txt_cn;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.GroupBox grp_refund;
        private System.Windows.Forms.Label lbl_origin;
        private System.Windows.Forms.TextBox txt_origin;
        private System.Windows.Forms.Label lbl_destination;
        private System.Windows.Forms.TextBox txt_destination;
        private System.Windows.Forms.Label lbl_shipper;
        private System.Windows.Forms.TextBox txt_shipper;
        private System.Windows.Forms.Label lbl_shipper_mobile;
        private System.Windows.Forms.TextBox txt_shipper_mobile;
        private System.Windows.Forms.Label lbl_amount;
        private System.Windows.Forms.TextBox txt_amount;
        private System.Windows.Forms.Label lbl_expiry;
        private System.Windows.Forms.TextBox txt_expiry;
        private System.Windows.Forms.GroupBox grp_payee;
        private System.Windows.Forms.Label lbl_otp;
        private System.Windows.Forms.TextBox txt_otp;
        private System.Windows.Forms.Label lbl_payee_name;
        private System.Windows.Forms.TextBox txt_payee_name;
        private System.Windows.Forms.Label lbl_payee_mobile;
        private System.Windows.Forms.TextBox txt_payee_mobile;
        private System.Windows.Forms.Label lbl_payee_cnic;
        private System.Windows.Forms.TextBox txt_payee_cnic;
        private System.Windows.Forms.Button btn_pay;
        private System.Windows.Forms.Button btn_close;
    }
}
