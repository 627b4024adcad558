namespace DravoLio
{
    partial class frm1Link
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
            this.lbl_service = new System.Windows.Forms.Label();
            this.cmb_service = new System.Windows.Forms.ComboBox();
            this.lbl_consumer_no = new System.Windows.Forms.Label();
            this.txt_consumer_no = new System.Windows.Forms.TextBox();
            this.lbl_mobile = new System.Windows.Forms.Label();
            this.txt_mobile = new System.Windows.Forms.TextBox();
            this.lbl_cnic = new System.Windows.Forms.Label();
            this.txt_cnic = new System.Windows.Forms.TextBox();
            this.btn_inquiry = new System.Windows.Forms.Button();
            this.grp_bill = new System.Windows.Forms.GroupBox();
            this.lbl_customer_name = new System.Windows.Forms.Label();
            this.txt_customer_name = new System.Windows.Forms.TextBox();
            this.lbl_billing_month = new System.Windows.Forms.Label();
            this.txt_billing_month = new System.Windows.Forms.TextBox();
            this.lbl_due_date = new System.Windows.Forms.Label();
            this.txt_due_date = new System.Windows.Forms.TextBox();
            this.lbl_amount_within = new System.Windows.Forms.Label();
            this.txt_amount_within = new System.Windows.Forms.TextBox();
            this.lbl_amount_after = new System.Windows.Forms.Label();
            this.txt_amount_after = new System.Windows.Forms.TextBox();
            this.lbl_bill_status = new System.Windows.Forms.Label();
            this.txt_bill_status = new System.Windows.Forms.TextBox();
            this.lbl_payable = new System.Windows.Forms.Label();
            this.txt_payable = new System.Windows.Forms.TextBox();
            this.btn_pay = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.grp_bill.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_service
            // 
            this.lbl_service.Location = new System.Drawing.Point(12, 15);
            this.lbl_service.Name = "lbl_service";
            this.lbl_service.Size = new System.Drawing.Size(45, 13);
            this.lbl_service.AutoSize = true;
            this.lbl_service.TabIndex = 0;
            this.lbl_service.Text = "Service";
            // 
            // cmb_service
            // 
            this.cmb_service.Location = new System.Drawing.Point(130, 12);
            this.cmb_service.Name = "cmb_service";
            this.cmb_service.Size = new System.Drawing.Size(260, 21);
            this.cmb_service.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_service.TabIndex = 1;
            this.cmb_service.SelectedIndexChanged += new System.EventHandler(this.cmb_service_SelectedIndexChanged);
            // 
            // lbl_consumer_no
            // 
            this.lbl_consumer_no.Location = new System.Drawing.Point(12, 43);
            this.lbl_consumer_no.Name = "lbl_consumer_no";
            this.lbl_consumer_no.Size = new System.Drawing.Size(95, 13);
            this.lbl_consumer_no.AutoSize = true;
            this.lbl_consumer_no.TabIndex = 2;
            this.lbl_consumer_no.Text = "Consumer #";
            // 
            // txt_consumer_no
            // 
            this.txt_consumer_no.Location = new System.Drawing.Point(130, 40);
            this.txt_consumer_no.Name = "txt_consumer_no";
            this.txt_consumer_no.Size = new System.Drawing.Size(180, 20);
            this.txt_consumer_no.ReadOnly = false;
            this.txt_consumer_no.MaxLength = 24;
            this.txt_consumer_no.TabIndex = 3;
            // 
            // lbl_mobile
            // 
            this.lbl_mobile.Location = new System.Drawing.Point(12, 69);
            this.lbl_mobile.Name = "lbl_mobile";
            this.lbl_mobile.Size = new System.Drawing.Size(95, 13);
            this.lbl_mobile.AutoSize = true;
            this.lbl_mobile.TabIndex = 4;
            this.lbl_mobile.Text = "Customer Mobile";
            // 
            // txt_mobile
            // 
            this.txt_mobile.Location = new System.Drawing.Point(130, 66);
            this.txt_mobile.Name = "txt_mobile";
            this.txt_mobile.Size = new System.Drawing.Size(120, 20);
            this.txt_mobile.ReadOnly = false;
            this.txt_mobile.MaxLength = 11;
            this.txt_mobile.TabIndex = 5;
            // 
            // lbl_cnic
            // 
            this.lbl_cnic.Location = new System.Drawing.Point(12, 95);
            this.lbl_cnic.Name = "lbl_cnic";
            this.lbl_cnic.Size = new System.Drawing.Size(95, 13);
            this.lbl_cnic.AutoSize = true;
            this.lbl_cnic.TabIndex = 6;
            this.lbl_cnic.Text = "Customer CNIC";
            // 
            // txt_cnic
            // 
            this.txt_cnic.Location = new System.Drawing.Point(130, 92);
            this.txt_cnic.Name = "txt_cnic";
            this.txt_cnic.Size = new System.Drawing.Size(120, 20);
            this.txt_cnic.ReadOnly = false;
            this.txt_cnic.MaxLength = 13;
            this.txt_cnic.TabIndex = 7;
            // 
            // btn_inquiry
            // 
            this.btn_inquiry.Location = new System.Drawing.Point(310, 90);
            this.btn_inquiry.Name = "btn_inquiry";
            this.btn_inquiry.Size = new System.Drawing.Size(80, 25);
            this.btn_inquiry.TabIndex = 8;
            this.btn_inquiry.Text = "Inquiry";
            this.btn_inquiry.Click += new System.EventHandler(this.btn_inquiry_Click);
            // 
            // grp_bill
            // 
            this.grp_bill.Controls.Add(this.lbl_customer_name);
            this.grp_bill.Controls.Add(this.txt_customer_name);
            this.grp_bill.Controls.Add(this.lbl_billing_month);
            this.grp_bill.Controls.Add(this.txt_billing_month);
            this.grp_bill.Controls.Add(this.lbl_due_date);
            this.grp_bill.Controls.Add(this.txt_due_date);
            this.grp_bill.Controls.Add(this.lbl_amount_within);
            this.grp_bill.Controls.Add(this.txt_amount_within);
            this.grp_bill.Controls.Add(this.lbl_amount_after);
            this.grp_bill.Controls.Add(this.txt_amount_after);
            this.grp_bill.Controls.Add(this.lbl_bill_status);
            this.grp_bill.Controls.Add(this.txt_bill_status);
            this.grp_bill.Controls.Add(this.lbl_payable);
            this.grp_bill.Controls.Add(this.txt_payable);
            this.grp_bill.Location = new System.Drawing.Point(12, 122);
            this.grp_bill.Name = "grp_bill";
            this.grp_bill.Size = new System.Drawing.Size(380, 215);
            this.grp_bill.TabIndex = 9;
            this.grp_bill.Text = "Bill";
            // 
            // lbl_customer_name
            // 
            this.lbl_customer_name.Location = new System.Drawing.Point(12, 23);
            this.lbl_customer_name.Name = "lbl_customer_name";
            this.lbl_customer_name.Size = new System.Drawing.Size(95, 13);
            this.lbl_customer_name.AutoSize = true;
            this.lbl_customer_name.TabIndex = 0;
            this.lbl_customer_name.Text = "Customer Name";
            // 
            // txt_customer_name
            // 
            this.txt_customer_name.Location = new System.Drawing.Point(130, 20);
            this.txt_customer_name.Name = "txt_customer_name";
            this.txt_customer_name.Size = new System.Drawing.Size(220, 20);
            this.txt_customer_name.ReadOnly = true;
            this.txt_customer_name.TabIndex = 1;
            // 
            // lbl_billing_month
            // 
            this.lbl_billing_month.Location = new System.Drawing.Point(12, 50);
            this.lbl_billing_month.Name = "lbl_billing_month";
            this.lbl_billing_month.Size = new System.Drawing.Size(95, 13);
            this.lbl_billing_month.AutoSize = true;
            this.lbl_billing_month.TabIndex = 2;
            this.lbl_billing_month.Text = "Billing Month";
            // 
            // txt_billing_month
            // 
            this.txt_billing_month.Location = new System.Drawing.Point(130, 47);
            this.txt_billing_month.Name = "txt_billing_month";
            this.txt_billing_month.Size = new System.Drawing.Size(220, 20);
            this.txt_billing_month.ReadOnly = true;
            this.txt_billing_month.TabIndex = 3;
            // 
            // lbl_due_date
            // 
            this.lbl_due_date.Location = new System.Drawing.Point(12, 77);
            this.lbl_due_date.Name = "lbl_due_date";
            this.lbl_due_date.Size = new System.Drawing.Size(95, 13);
            this.lbl_due_date.AutoSize = true;
            this.lbl_due_date.TabIndex = 4;
            this.lbl_due_date.Text = "Due Date";
            // 
            // txt_due_date
            // 
            this.txt_due_date.Location = new System.Drawing.Point(130, 74);
            this.txt_due_date.Name = "txt_due_date";
            this.txt_due_date.Size = new System.Drawing.Size(220, 20);
            this.txt_due_date.ReadOnly = true;
            this.txt_due_date.TabIndex = 5;
            // 
            // lbl_amount_within
            // 
            this.lbl_amount_within.Location = new System.Drawing.Point(12, 104);
            this.lbl_amount_within.Name = "lbl_amount_within";
            this.lbl_amount_within.Size = new System.Drawing.Size(95, 13);
            this.lbl_amount_within.AutoSize = true;
            this.lbl_amount_within.TabIndex = 6;
            this.lbl_amount_within.Text = "Within Due Date";
            // 
            // txt_amount_within
            // 
            this.txt_amount_within.Location = new System.Drawing.Point(130, 101);
            this.txt_amount_within.Name = "txt_amount_within";
            this.txt_amount_within.Size = new System.Drawing.Size(220, 20);
            this.txt_amount_within.ReadOnly = true;
            this.txt_amount_within.TabIndex = 7;
            // 
            // lbl_amount_after
            // 
            this.lbl_amount_after.Location = new System.Drawing.Point(12, 131);
            this.lbl_amount_after.Name = "lbl_amount_after";
            this.lbl_amount_after.Size = new System.Drawing.Size(95, 13);
            this.lbl_amount_after.AutoSize = true;
            this.lbl_amount_after.TabIndex = 8;
            this.lbl_amount_after.Text = "After Due Date";
            // 
            // txt_amount_after
            // 
            this.txt_amount_after.Location = new System.Drawing.Point(130, 128);
            this.txt_amount_after.Name = "txt_amount_after";
            this.txt_amount_after.Size = new System.Drawing.Size(220, 20);
            this.txt_amount_after.ReadOnly = true;
            this.txt_amount_after.TabIndex = 9;
            // 
            // lbl_bill_status
            // 
            this.lbl_bill_status.Location = new System.Drawing.Point(12, 158);
            this.lbl_bill_status.Name = "lbl_bill_status";
            this.lbl_bill_status.Size = new System.Drawing.Size(95, 13);
            this.lbl_bill_status.AutoSize = true;
            this.lbl_bill_status.TabIndex = 10;
            this.lbl_bill_status.Text = "Status";
            // 
            // txt_bill_status
            // 
            this.txt_bill_status.Location = new System.Drawing.Point(130, 155);
            this.txt_bill_status.Name = "txt_bill_status";
            this.txt_bill_status.Size = new System.Drawing.Size(220, 20);
            this.txt_bill_status.ReadOnly = true;
            this.txt_bill_status.TabIndex = 11;
            // 
            // lbl_payable
            // 
            this.lbl_payable.Location = new System.Drawing.Point(12, 185);
            this.lbl_payable.Name = "lbl_payable";
            this.lbl_payable.Size = new System.Drawing.Size(95, 13);
            this.lbl_payable.AutoSize = true;
            this.lbl_payable.TabIndex = 12;
            this.lbl_payable.Text = "Amount Payable";
            // 
            // txt_payable
            // 
            this.txt_payable.Location = new System.Drawing.Point(130, 182);
            this.txt_payable.Name = "txt_payable";
            this.txt_payable.Size = new System.Drawing.Size(220, 20);
            this.txt_payable.ReadOnly = true;
            this.txt_payable.TabIndex = 13;
            // 
            // btn_pay
            // 
            this.btn_pay.Location = new System.Drawing.Point(206, 345);
            this.btn_pay.Name = "btn_pay";
            this.btn_pay.Size = new System.Drawing.Size(90, 30);
            this.btn_pay.Enabled = false;
            this.btn_pay.TabIndex = 10;
            this.btn_pay.Text = "Pay";
            this.btn_pay.Click += new System.EventHandler(this.btn_pay_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(302, 345);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(90, 30);
            this.btn_close.TabIndex = 11;
            this.btn_close.Text = "Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frm1Link
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 387);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_pay);
            this.Controls.Add(this.grp_bill);
            this.Controls.Add(this.btn_inquiry);
            this.Controls.Add(this.txt_cnic);
            this.Controls.Add(this.lbl_cnic);
            this.Controls.Add(this.txt_mobile);
            this.Controls.Add(this.lbl_mobile);
            this.Controls.Add(this.txt_consumer_no);
            this.Controls.Add(this.lbl_consumer_no);
            this.Controls.Add(this.cmb_service);
            this.Controls.Add(this.lbl_service);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frm1Link";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "1Link Bill Payment";
            this.Load += new System.EventHandler(this.frm1Link_Load);
            this.grp_bill.ResumeLayout(false);
            this.grp_bill.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_service;
        private System.Windows.Forms.ComboBox cmb_service;
        private System.Windows.Forms.Label lbl_consumer_no;
        private System.Windows.Forms.TextBox txt_consumer_no;
        private System.Windows.Forms.Label lbl_mobile;
        private System.Windows.Forms.TextBox txt_mobile;
        private System.Windows.Forms.Label lbl_cnic;
        private System.Windows.Forms.TextBox txt_cnic;
        private System.Windows.Forms.Button btn_inquiry;
        private System.Windows.Forms.GroupBox grp_bill;
        private System.Windows.Forms.Label lbl_customer_name;
        private System.Windows.Forms.TextBox txt_customer_name;
        private System.Windows.Forms.Label lbl_billing_month;
        private System.Windows.Forms.TextBox txt_billing_month;
        private System.Windows.Forms.Label lbl_due_date;
        private System.Windows.Forms.TextBox txt_due_date;
        private System.Windows.Forms.Label lbl_amount_within;
        private System.Windows.Forms.TextBox txt_amount_within;
        private System.Windows.Forms.Label lbl_amount_after;
        private System.Windows.Forms.TextBox txt_amount_after;
        private System.Windows.Forms.Label lbl_bill_status;
        private System.Windows.Forms.TextBox txt_bill_status;
        private System.Windows.Forms.Label lbl_payable;
        private System.Windows.Forms.TextBox txt_payable;
        private System.Windows.Forms.Button btn_pay;
        private System.Windows.Forms.Button btn_close;
    }
}
