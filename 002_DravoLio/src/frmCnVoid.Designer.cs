namespace DravoLio
{
    partial class frmCnVoid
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
            this.grp_booking = new System.Windows.Forms.GroupBox();
            this.lbl_date = new System.Windows.Forms.Label();
            this.txt_date = new System.Windows.Forms.TextBox();
            this.lbl_origin = new System.Windows.Forms.Label();
            this.txt_origin = new System.Windows.Forms.TextBox();
            this.lbl_destination = new System.Windows.Forms.Label();
            this.txt_destination = new System.Windows.Forms.TextBox();
            this.lbl_shipper = new System.Windows.Forms.Label();
            this.txt_shipper = new System.Windows.Forms.TextBox();
            this.lbl_consignee = new System.Windows.Forms.Label();
            this.txt_consignee = new System.Windows.Forms.TextBox();
            this.lbl_amount = new System.Windows.Forms.Label();
            this.txt_amount = new System.Windows.Forms.TextBox();
            this.lbl_status = new System.Windows.Forms.Label();
            this.txt_status = new System.Windows.Forms.TextBox();
            this.lbl_reason = new System.Windows.Forms.Label();
            this.cmb_reason = new System.Windows.Forms.ComboBox();
            this.lbl_detail = new System.Windows.Forms.Label();
            this.txt_detail = new System.Windows.Forms.TextBox();
            this.btn_void = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.grp_booking.SuspendLayout();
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
            this.txt_cn.Location = new System.Drawing.Point(110, 12);
            this.txt_cn.Name = "txt_cn";
            this.txt_cn.Size = new System.Drawing.Size(180, 20);
            this.txt_cn.TabIndex = 1;
            this.txt_cn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_cn_KeyDown);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(296, 10);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(80, 25);
            this.btn_search.TabIndex = 2;
            this.btn_search.Text = "Search";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // grp_booking
            // 
            this.grp_booking.Controls.Add(this.lbl_date);
            this.grp_booking.Controls.Add(this.txt_date);
            this.grp_booking.Controls.Add(this.lbl_origin);
            this.grp_booking.Controls.Add(this.txt_origin);
            this.grp_booking.Controls.Add(this.lbl_destination);
            this.grp_booking.Controls.Add(this.txt_destination);
            this.grp_booking.Controls.Add(this.lbl_shipper);
            this.grp_booking.Controls.Add(this.txt_shipper);
            this.grp_booking.Controls.Add(this.lbl_consignee);
            this.grp_booking.Controls.Add(this.txt_consignee);
            this.grp_booking.Controls.Add(this.lbl_amount);
            this.grp_booking.Controls.Add(this.txt_amount);
            this.grp_booking.Controls.Add(this.lbl_status);
            this.grp_booking.Controls.Add(this.txt_status);
            this.grp_booking.Location = new System.Drawing.Point(12, 42);
            this.grp_booking.Name = "grp_booking";
            this.grp_booking.Size = new System.Drawing.Size(390, 210);
            this.grp_booking.TabIndex = 3;
            this.grp_booking.Text = "Consignment";
            // 
            // lbl_date
            // 
            this.lbl_date.Location = new System.Drawing.Point(12, 23);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(80, 13);
            this.lbl_date.AutoSize = true;
            this.lbl_date.TabIndex = 0;
            this.lbl_date.Text = "Booked";
            // 
            // txt_date
            // 
            this.txt_date.Location = new System.Drawing.Point(110, 20);
            this.txt_date.Name = "txt_date";
            this.txt_date.Size = new System.Drawing.Size(260, 20);
            this.txt_date.ReadOnly = true;
            this.txt_date.TabIndex = 1;
            // 
            // lbl_origin
            // 
            this.lbl_origin.Location = new System.Drawing.Point(12, 49);
            this.lbl_origin.Name = "lbl_origin";
            this.lbl_origin.Size = new System.Drawing.Size(80, 13);
            this.lbl_origin.AutoSize = true;
            this.lbl_origin.TabIndex = 2;
            this.lbl_origin.Text = "Origin";
            // 
            // txt_origin
            // 
            this.txt_origin.Location = new System.Drawing.Point(110, 46);
            this.txt_origin.Name = "txt_origin";
            this.txt_origin.Size = new System.Drawing.Size(260, 20);
            this.txt_origin.ReadOnly = true;
            this.txt_origin.TabIndex = 3;
            // 
            // lbl_destination
            // 
            this.lbl_destination.Location = new System.Drawing.Point(12, 75);
            this.lbl_destination.Name = "lbl_destination";
            this.lbl_destination.Size = new System.Drawing.Size(80, 13);
            this.lbl_destination.AutoSize = true;
            this.lbl_destination.TabIndex = 4;
            this.lbl_destination.Text = "Destination";
            // 
            // txt_destination
            // 
            this.txt_destination.Location = new System.Drawing.Point(110, 72);
            this.txt_destination.Name = "txt_destination";
            this.txt_destination.Size = new System.Drawing.Size(260, 20);
            this.txt_destination.ReadOnly = true;
            this.txt_destination.TabIndex = 5;
            // 
            // lbl_shipper
            // 
            this.lbl_shipper.Location = new System.Drawing.Point(12, 101);
            this.lbl_shipper.Name = "lbl_shipper";
            this.lbl_shipper.Size = new System.Drawing.Size(80, 13);
            this.lbl_shipper.AutoSize = true;
            this.lbl_shipper.TabIndex = 6;
            this.lbl_shipper.Text = "Shipper";
            // 
            // txt_shipper
            // 
            this.txt_shipper.Location = new System.Drawing.Point(110, 98);
            this.txt_shipper.Name = "txt_shipper";
            this.txt_shipper.Size = new System.Drawing.Size(260, 20);
            this.txt_shipper.ReadOnly = true;
            this.txt_shipper.TabIndex = 7;
            // 
            // lbl_consignee
            // 
            this.lbl_consignee.Location = new System.Drawing.Point(12, 127);
            this.lbl_consignee.Name = "lbl_consignee";
            this.lbl_consignee.Size = new System.Drawing.Size(80, 13);
            this.lbl_consignee.AutoSize = true;
            this.lbl_consignee.TabIndex = 8;
            this.lbl_consignee.Text = "Consignee";
            // 
            // txt_consignee
            // 
            this.txt_consignee.Location = new System.Drawing.Point(110, 124);
            this.txt_consignee.Name = "txt_consignee";
            this.txt_consignee.Size = new System.Drawing.Size(260, 20);
            this.txt_consignee.ReadOnly = true;
            this.txt_consignee.TabIndex = 9;
            // 
            // lbl_amount
            // 
            this.lbl_amount.Location = new System.Drawing.Point(12, 153);
            this.lbl_amount.Name = "lbl_amount";
            this.lbl_amount.Size = new System.Drawing.Size(80, 13);
            this.lbl_amount.AutoSize = true;
            this.lbl_amount.TabIndex = 10;
            this.lbl_amount.Text = "Amount";
            // 
            // txt_amount
            // 
            this.txt_amount.Location = new System.Drawing.Point(110, 150);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.Size = new System.Drawing.Size(260, 20);
            this.txt_amount.ReadOnly = true;
            this.txt_amount.TabIndex = 11;
            // 
            // lbl_status
            // 
            this.lbl_status.Location = new System.Drawing.Point(12, 179);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(80, 13);
            this.lbl_status.AutoSize = true;
            this.lbl_status.TabIndex = 12;
            this.lbl_status.Text = "Status";
            // 
            // txt_status
            // 
            this.txt_status.Location = new System.Drawing.Point(110, 176);
            this.txt_status.Name = "txt_status";
            this.txt_status.Size = new System.Drawing.Size(260, 20);
            this.txt_status.ReadOnly = true;
            this.txt_status.TabIndex = 13;
            // 
            // lbl_reason
            // 
            this.lbl_reason.Location = new System.Drawing.Point(12, 265);
            this.lbl_reason.Name = "lbl_reason";
            this.lbl_reason.Size = new System.Drawing.Size(45, 13);
            this.lbl_reason.AutoSize = true;
            this.lbl_reason.TabIndex = 4;
            this.lbl_reason.Text = "Reason";
            // 
            // cmb_reason
            // 
            this.cmb_reason.Location = new System.Drawing.Point(110, 262);
            this.cmb_reason.Name = "cmb_reason";
            this.cmb_reason.Size = new System.Drawing.Size(292, 21);
            this.cmb_reason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_reason.TabIndex = 5;
            // 
            // lbl_detail
            // 
            this.lbl_detail.Location = new System.Drawing.Point(12, 294);
            this.lbl_detail.Name = "lbl_detail";
            this.lbl_detail.Size = new System.Drawing.Size(35, 13);
            this.lbl_detail.AutoSize = true;
            this.lbl_detail.TabIndex = 6;
            this.lbl_detail.Text = "Detail";
            // 
            // txt_detail
            // 
            this.txt_detail.Location = new System.Drawing.Point(110, 291);
            this.txt_detail.Name = "txt_detail";
            this.txt_detail.Size = new System.Drawing.Size(292, 50);
            this.txt_detail.Multiline = true;
            this.txt_detail.MaxLength = 80;
            this.txt_detail.TabIndex = 7;
            // 
            // btn_void
            // 
            this.btn_void.Location = new System.Drawing.Point(216, 350);
            this.btn_void.Name = "btn_void";
            this.btn_void.Size = new System.Drawing.Size(90, 30);
            this.btn_void.Enabled = false;
            this.btn_void.TabIndex = 8;
            this.btn_void.Text = "Void";
            this.btn_void.Click += new System.EventHandler(this.btn_void_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(312, 350);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(90, 30);
            this.btn_close.TabIndex = 9;
            this.btn_close.Text = "Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frmCnVoid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 392);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_void);
            this.Controls.Add(this.txt_detail);
            this.Controls.Add(this.lbl_detail);
            this.Controls.Add(this.cmb_reason);
            this.Controls.Add(this.lbl_reason);
            this.Controls.Add(this.grp_booking);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.txt_cn);
            this.Controls.Add(this.lbl_cn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmCnVoid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Void Consignment";
            this.Load += new System.EventHandler(this.frmCnVoid_Load);
            this.grp_booking.ResumeLayout(false);
            this.grp_booking.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_cn;
        private System.Windows.Forms.TextBox txt_cn;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.GroupBox grp_booking;
        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.TextBox txt_date;
        private System.Windows.Forms.Label lbl_origin;
        private System.Windows.Forms.TextBox txt_origin;
        private System.Windows.Forms.Label lbl_destination;
        private System.Windows.Forms.TextBox txt_destination;
        private System.Windows.Forms.Label lbl_shipper;
        private System.Windows.Forms.TextBox txt_shipper;
        private System.Windows.Forms.Label lbl_consignee;
        private System.Windows.Forms.TextBox txt_consignee;
        private System.Windows.Forms.Label lbl_amount;
        private System.Windows.Forms.TextBox txt_amount;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.TextBox txt_status;
        private System.Windows.Forms.Label lbl_reason;
        private System.Windows.Forms.ComboBox cmb_reason;
        private System.Windows.Forms.Label lbl_detail;
        private System.Windows.Forms.TextBox txt_detail;
        private System.Windows.Forms.Button btn_void;
        private System.Windows.Forms.Button btn_close;
    }
}
