namespace DravoLio
{
    partial class frmNonCoreBooking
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
            this.lbl_user = new System.Windows.Forms.Label();
            this.txt_user = new System.Windows.Forms.TextBox();
            this.lbl_express = new System.Windows.Forms.Label();
            this.txt_express = new System.Windows.Forms.TextBox();
            this.grp_product = new System.Windows.Forms.GroupBox();
            this.lbl_vendor = new System.Windows.Forms.Label();
            this.cmb_vendor = new System.Windows.Forms.ComboBox();
            this.lbl_product = new System.Windows.Forms.Label();
            this.cmb_product = new System.Windows.Forms.ComboBox();
            this.lbl_price = new System.Windows.Forms.Label();
            this.txt_price = new System.Windows.Forms.TextBox();
            this.lbl_qty = new System.Windows.Forms.Label();
            this.txt_qty = new System.Windows.Forms.TextBox();
            this.lbl_line_amount = new System.Windows.Forms.Label();
            this.txt_line_amount = new System.Windows.Forms.TextBox();
            this.btn_add = new System.Windows.Forms.Button();
            this.rdo_cash = new System.Windows.Forms.RadioButton();
            this.rdo_cheque = new System.Windows.Forms.RadioButton();
            this.dg_lines = new System.Windows.Forms.DataGridView();
            this.col_vendor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_remove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lbl_total = new System.Windows.Forms.Label();
            this.txt_total = new System.Windows.Forms.TextBox();
            this.grp_customer = new System.Windows.Forms.GroupBox();
            this.lbl_mobile = new System.Windows.Forms.Label();
            this.txt_mobile = new System.Windows.Forms.TextBox();
            this.lbl_phone = new System.Windows.Forms.Label();
            this.txt_phone = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lbl_address = new System.Windows.Forms.Label();
            this.txt_add1 = new System.Windows.Forms.TextBox();
            this.txt_add2 = new System.Windows.Forms.TextBox();
            this.txt_add3 = new System.Windows.Forms.TextBox();
            this.lbl_remarks = new System.Windows.Forms.Label();
            this.txt_remarks = new System.Windows.Forms.TextBox();
            this.grp_cheque = new System.Windows.Forms.GroupBox();
            this.lbl_cheque_no = new System.Windows.Forms.Label();
            this.txt_cheque_no = new System.Windows.Forms.TextBox();
            this.lbl_bank = new System.Windows.Forms.Label();
            this.cmb_bank = new System.Windows.Forms.ComboBox();
            this.lbl_cheque_date = new System.Windows.Forms.Label();
            this.dt_cheque = new System.Windows.Forms.DateTimePicker();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_lines)).BeginInit();
            this.grp_product.SuspendLayout();
            this.grp_customer.SuspendLayout();
            this.grp_cheque.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_user
            // 
            this.lbl_user.Location = new System.Drawing.Point(12, 15);
            this.lbl_user.Name = "lbl_user";
            this.lbl_user.Size = new System.Drawing.Size(30, 13);
            this.lbl_user.AutoSize = true;
            this.lbl_user.TabIndex = 0;
            this.lbl_user.Text = "User";
            // 
            // txt_user
            // 
            this.txt_user.Location = new System.Drawing.Point(80, 12);
            this.txt_user.Name = "txt_user";
            this.txt_user.Size = new System.Drawing.Size(150, 20);
            this.txt_user.ReadOnly = true;
            this.txt_user.TabIndex = 1;
            // 
            // lbl_express
            // 
            this.lbl_express.Location = new System.Drawing.Point(250, 15);
            this.lbl_express.Name = "lbl_express";
            this.lbl_express.Size = new System.Drawing.Size(80, 13);
            this.lbl_express.AutoSize = true;
            this.lbl_express.TabIndex = 2;
            this.lbl_express.Text = "Express Centre";
            // 
            // txt_express
            // 
            this.txt_express.Location = new System.Drawing.Point(340, 12);
            this.txt_express.Name = "txt_express";
            this.txt_express.Size = new System.Drawing.Size(220, 20);
            this.txt_express.ReadOnly = true;
            this.txt_express.TabIndex = 3;
            // 
            // grp_product
            // 
            this.grp_product.Controls.Add(this.lbl_vendor);
            this.grp_product.Controls.Add(this.cmb_vendor);
            this.grp_product.Controls.Add(this.lbl_product);
            this.grp_product.Controls.Add(this.cmb_product);
            this.grp_product.Controls.Add(this.lbl_price);
            this.grp_product.Controls.Add(this.txt_price);
            this.grp_product.Controls.Add(this.lbl_qty);
            this.grp_product.Controls.Add(this.txt_qty);
            this.grp_product.Controls.Add(this.lbl_line_amount);
            this.grp_product.Controls.Add(this.txt_line_amount);
            this.grp_product.Controls.Add(this.btn_add);
            this.grp_product.Controls.Add(this.rdo_cash);
            this.grp_product.Controls.Add(this.rdo_cheque);
            this.grp_product.Location = new System.Drawing.Point(12, 42);
            this.grp_product.Name = "grp_product";
            this.grp_product.Size = new System.Drawing.Size(560, 110);
            this.grp_product.TabIndex = 4;
            this.grp_product.Text = "Product";
            // 
            // lbl_vendor
            // 
            this.lbl_vendor.Location = new System.Drawing.Point(10, 24);
            this.lbl_vendor.Name = "lbl_vendor";
            this.lbl_vendor.Size = new System.Drawing.Size(45, 13);
            this.lbl_vendor.AutoSize = true;
            this.lbl_vendor.TabIndex = 0;
            this.lbl_vendor.Text = "Vendor";
            // 
            // cmb_vendor
            // 
            this.cmb_vendor.Location = new System.Drawing.Point(90, 21);
            this.cmb_vendor.Name = "cmb_vendor";
            this.cmb_vendor.Size = new System.Drawing.Size(200, 21);
            this.cmb_vendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_vendor.TabIndex = 1;
            this.cmb_vendor.SelectedIndexChanged += new System.EventHandler(this.cmb_vendor_SelectedIndexChanged);
            // 
            // lbl_product
            // 
            this.lbl_product.Location = new System.Drawing.Point(300, 24);
            this.lbl_product.Name = "lbl_product";
            this.lbl_product.Size = new System.Drawing.Size(45, 13);
            this.lbl_product.AutoSize = true;
            this.lbl_product.TabIndex = 2;
            this.lbl_product.Text = "Product";
            // 
            // cmb_product
            // 
            this.cmb_product.Location = new System.Drawing.Point(350, 21);
            this.cmb_product.Name = "cmb_product";
            this.cmb_product.Size = new System.Drawing.Size(200, 21);
            this.cmb_product.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_product.TabIndex = 3;
            this.cmb_product.SelectedIndexChanged += new System.EventHandler(this.cmb_product_SelectedIndexChanged);
            // 
            // lbl_price
            // 
            this.lbl_price.Location = new System.Drawing.Point(10, 53);
            this.lbl_price.Name = "lbl_price";
            this.lbl_price.Size = new System.Drawing.Size(31, 13);
            this.lbl_price.AutoSize = true;
            this.lbl_price.TabIndex = 4;
            this.lbl_price.Text = "Price";
            // 
            // txt_price
            // 
            this.txt_price.Location = new System.Drawing.Point(90, 50);
            this.txt_price.Name = "txt_price";
            this.txt_price.Size = new System.Drawing.Size(90, 20);
            this.txt_price.ReadOnly = true;
            this.txt_price.TabIndex = 5;
            this.txt_price.TextChanged += new System.EventHandler(this.txt_price_TextChanged);
            // 
            // lbl_qty
            // 
            this.lbl_qty.Location = new System.Drawing.Point(190, 53);
            this.lbl_qty.Name = "lbl_qty";
            this.lbl_qty.Size = new System.Drawing.Size(46, 13);
            this.lbl_qty.AutoSize = true;
            this.lbl_qty.TabIndex = 6;
            this.lbl_qty.Text = "Quantity";
            // 
            // txt_qty
            // 
            this.txt_qty.Location = new System.Drawing.Point(240, 50);
            this.txt_qty.Name = "txt_qty";
            this.txt_qty.Size = new System.Drawing.Size(50, 20);
            this.txt_qty.TabIndex = 7;
            this.txt_qty.Text = "1";
            this.txt_qty.TextChanged += new System.EventHandler(this.txt_price_TextChanged);
            // 
            // lbl_line_amount
            // 
            this.lbl_line_amount.Location = new System.Drawing.Point(300, 53);
            this.lbl_line_amount.Name = "lbl_line_amount";
            this.lbl_line_amount.Size = new System.Drawing.Size(45, 13);
            this.lbl_line_amount.AutoSize = true;
            this.lbl_line_amount.TabIndex = 8;
            this.lbl_line_amount.Text = "Amount";
            // 
            // txt_line_amount
            // 
            this.txt_line_amount.Location = new System.Drawing.Point(350, 50);
            this.txt_line_amount.Name = "txt_line_amount";
            this.txt_line_amount.Size = new System.Drawing.Size(90, 20);
            this.txt_line_amount.ReadOnly = true;
            this.txt_line_amount.TabIndex = 9;
            this.txt_line_amount.Text = "0";
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(450, 48);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(100, 25);
            this.btn_add.TabIndex = 10;
            this.btn_add.Text = "Add";
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // rdo_cash
            // 
            this.rdo_cash.Location = new System.Drawing.Point(90, 80);
            this.rdo_cash.Name = "rdo_cash";
            this.rdo_cash.Size = new System.Drawing.Size(60, 20);
            this.rdo_cash.TabIndex = 11;
            this.rdo_cash.Text = "Cash";
            // 
            // rdo_cheque
            // 
            this.rdo_cheque.Location = new System.Drawing.Point(160, 80);
            this.rdo_cheque.Name = "rdo_cheque";
            this.rdo_cheque.Size = new System.Drawing.Size(70, 20);
            this.rdo_cheque.TabIndex = 12;
            this.rdo_cheque.Text = "Cheque";
            this.rdo_cheque.CheckedChanged += new System.EventHandler(this.rdo_cheque_CheckedChanged);
            // 
            // dg_lines
            // 
            this.dg_lines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_lines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_vendor,
            this.col_product,
            this.col_qty,
            this.col_price,
            this.col_tax,
            this.col_amount,
            this.col_remove});
            this.dg_lines.Location = new System.Drawing.Point(12, 158);
            this.dg_lines.Name = "dg_lines";
            this.dg_lines.Size = new System.Drawing.Size(560, 130);
            this.dg_lines.AllowUserToAddRows = false;
            this.dg_lines.ReadOnly = true;
            this.dg_lines.RowHeadersVisible = false;
            this.dg_lines.TabIndex = 5;
            this.dg_lines.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_lines_CellContentClick);
            // 
            // col_vendor
            // 
            this.col_vendor.HeaderText = "Vendor";
            this.col_vendor.Name = "col_vendor";
            // 
            // col_product
            // 
            this.col_product.HeaderText = "Product";
            this.col_product.Name = "col_product";
            // 
            // col_qty
            // 
            this.col_qty.HeaderText = "Qty";
            this.col_qty.Name = "col_qty";
            // 
            // col_price
            // 
            this.col_price.HeaderText = "Price";
            this.col_price.Name = "col_price";
            // 
            // col_tax
            // 
            this.col_tax.HeaderText = "Tax";
            this.col_tax.Name = "col_tax";
            // 
            // col_amount
            // 
            this.col_amount.HeaderText = "Amount";
            this.col_amount.Name = "col_amount";
            // 
            // col_remove
            // 
            this.col_remove.HeaderText = "Remove";
            this.col_remove.Name = "col_remove";
            this.col_remove.Text = "X";
            this.col_remove.UseColumnTextForButtonValue = true;
            // 
            // lbl_total
            // 
            this.lbl_total.Location = new System.Drawing.Point(390, 297);
            this.lbl_total.Name = "lbl_total";
            this.lbl_total.Size = new System.Drawing.Size(31, 13);
            this.lbl_total.AutoSize = true;
            this.lbl_total.TabIndex = 6;
            this.lbl_total.Text = "Total";
            // 
            // txt_total
            // 
            this.txt_total.Location = new System.Drawing.Point(430, 294);
            this.txt_total.Name = "txt_total";
            this.txt_total.Size = new System.Drawing.Size(142, 20);
            this.txt_total.ReadOnly = true;
            this.txt_total.TabIndex = 7;
            this.txt_total.Text = "0";
            // 
            // grp_customer
            // 
            this.grp_customer.Controls.Add(this.lbl_mobile);
            this.grp_customer.Controls.Add(this.txt_mobile);
            this.grp_customer.Controls.Add(this.lbl_phone);
            this.grp_customer.Controls.Add(this.txt_phone);
            this.grp_customer.Controls.Add(this.lbl_name);
            this.grp_customer.Controls.Add(this.txt_name);
            this.grp_customer.Controls.Add(this.lbl_address);
            this.grp_customer.Controls.Add(this.txt_add1);
            this.grp_customer.Controls.Add(this.txt_add2);
            this.grp_customer.Controls.Add(this.txt_add3);
            this.grp_customer.Controls.Add(this.lbl_remarks);
            this.grp_customer.Controls.Add(this.txt_remarks);
            this.grp_customer.Location = new System.Drawing.Point(12, 320);
            this.grp_customer.Name = "grp_customer";
            this.grp_customer.Size = new System.Drawing.Size(560, 130);
            this.grp_customer.TabIndex = 8;
            this.grp_customer.Text = "Customer";
            // 
            // lbl_mobile
            // 
            this.lbl_mobile.Location = new System.Drawing.Point(10, 24);
            this.lbl_mobile.Name = "lbl_mobile";
            this.lbl_mobile.Size = new System.Drawing.Size(45, 13);
            this.lbl_mobile.AutoSize = true;
            this.lbl_mobile.TabIndex = 0;
            this.lbl_mobile.Text = "Mobile #";
            // 
            // txt_mobile
            // 
            this.txt_mobile.Location = new System.Drawing.Point(90, 21);
            this.txt_mobile.Name = "txt_mobile";
            this.txt_mobile.Size = new System.Drawing.Size(150, 20);
            this.txt_mobile.MaxLength = 11;
            this.txt_mobile.TabIndex = 1;
            this.txt_mobile.Leave += new System.EventHandler(this.txt_mobile_Leave);
            // 
            // lbl_phone
            // 
            this.lbl_phone.Location = new System.Drawing.Point(260, 24);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Size = new System.Drawing.Size(45, 13);
            this.lbl_phone.AutoSize = true;
            this.lbl_phone.TabIndex = 2;
            this.lbl_phone.Text = "Phone #";
            // 
            // txt_phone
            // 
            this.txt_phone.Location = new System.Drawing.Point(320, 21);
            this.txt_phone.Name = "txt_phone";
            this.txt_phone.Size = new System.Drawing.Size(230, 20);
            this.txt_phone.TabIndex = 3;
            // 
            // lbl_name
            // 
            this.lbl_name.Location = new System.Drawing.Point(10, 51);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.AutoSize = true;
            this.lbl_name.TabIndex = 4;
            this.lbl_name.Text = "Name";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(90, 48);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(460, 20);
            this.txt_name.TabIndex = 5;
            // 
            // lbl_address
            // 
            this.lbl_address.Location = new System.Drawing.Point(10, 78);
            this.lbl_address.Name = "lbl_address";
            this.lbl_address.Size = new System.Drawing.Size(45, 13);
            this.lbl_address.AutoSize = true;
            this.lbl_address.TabIndex = 6;
            this.lbl_address.Text = "Address";
            // 
            // txt_add1
            // 
            this.txt_add1.Location = new System.Drawing.Point(90, 75);
            this.txt_add1.Name = "txt_add1";
            this.txt_add1.Size = new System.Drawing.Size(150, 20);
            this.txt_add1.TabIndex = 7;
            // 
            // txt_add2
            // 
            this.txt_add2.Location = new System.Drawing.Point(245, 75);
            this.txt_add2.Name = "txt_add2";
            this.txt_add2.Size = new System.Drawing.Size(150, 20);
            this.txt_add2.TabIndex = 8;
            // 
            // txt_add3
            // 
            this.txt_add3.Location = new System.Drawing.Point(400, 75);
            this.txt_add3.Name = "txt_add3";
            this.txt_add3.Size = new System.Drawing.Size(150, 20);
            this.txt_add3.TabIndex = 9;
            // 
            // lbl_remarks
            // 
            this.lbl_remarks.Location = new System.Drawing.Point(10, 105);
            this.lbl_remarks.Name = "lbl_remarks";
            this.lbl_remarks.Size = new System.Drawing.Size(50, 13);
            this.lbl_remarks.AutoSize = true;
            this.lbl_remarks.TabIndex = 10;
            this.lbl_remarks.Text = "Remarks";
            // 
            // txt_remarks
            // 
            this.txt_remarks.Location = new System.Drawing.Point(90, 102);
            this.txt_remarks.Name = "txt_remarks";
            this.txt_remarks.Size = new System.Drawing.Size(460, 20);
            this.txt_remarks.TabIndex = 11;
            // 
            // grp_cheque
            // 
            this.grp_cheque.Controls.Add(this.lbl_cheque_no);
            this.grp_cheque.Controls.Add(this.txt_cheque_no);
            this.grp_cheque.Controls.Add(this.lbl_bank);
            this.grp_cheque.Controls.Add(this.cmb_bank);
            this.grp_cheque.Controls.Add(this.lbl_cheque_date);
            this.grp_cheque.Controls.Add(this.dt_cheque);
            this.grp_cheque.Location = new System.Drawing.Point(12, 455);
            this.grp_cheque.Name = "grp_cheque";
            this.grp_cheque.Size = new System.Drawing.Size(560, 55);
            this.grp_cheque.TabIndex = 9;
            this.grp_cheque.Text = "Cheque";
            // 
            // lbl_cheque_no
            // 
            this.lbl_cheque_no.Location = new System.Drawing.Point(10, 24);
            this.lbl_cheque_no.Name = "lbl_cheque_no";
            this.lbl_cheque_no.Size = new System.Drawing.Size(55, 13);
            this.lbl_cheque_no.AutoSize = true;
            this.lbl_cheque_no.TabIndex = 0;
            this.lbl_cheque_no.Text = "Cheque #";
            // 
            // txt_cheque_no
            // 
            this.txt_cheque_no.Location = new System.Drawing.Point(70, 21);
            this.txt_cheque_no.Name = "txt_cheque_no";
            this.txt_cheque_no.Size = new System.Drawing.Size(110, 20);
            this.txt_cheque_no.Enabled = false;
            this.txt_cheque_no.TabIndex = 1;
            // 
            // lbl_bank
            // 
            this.lbl_bank.Location = new System.Drawing.Point(190, 24);
            this.lbl_bank.Name = "lbl_bank";
            this.lbl_bank.Size = new System.Drawing.Size(35, 13);
            this.lbl_bank.AutoSize = true;
            this.lbl_bank.TabIndex = 2;
            this.lbl_bank.Text = "Bank";
            // 
            // cmb_bank
            // 
            this.cmb_bank.Location = new System.Drawing.Point(225, 21);
            this.cmb_bank.Name = "cmb_bank";
            this.cmb_bank.Size = new System.Drawing.Size(180, 21);
            this.cmb_bank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_bank.Enabled = false;
            this.cmb_bank.TabIndex = 3;
            // 
            // lbl_cheque_date
            // 
            this.lbl_cheque_date.Location = new System.Drawing.Point(410, 24);
            this.lbl_cheque_date.Name = "lbl_cheque_date";
            this.lbl_cheque_date.Size = new System.Drawing.Size(30, 13);
            this.lbl_cheque_date.AutoSize = true;
            this.lbl_cheque_date.TabIndex = 4;
            this.lbl_cheque_date.Text = "Date";
            // 
            // dt_cheque
            // 
            this.dt_cheque.Location = new System.Drawing.Point(445, 21);
            this.dt_cheque.Name = "dt_cheque";
            this.dt_cheque.Size = new System.Drawing.Size(105, 20);
            this.dt_cheque.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_cheque.Enabled = false;
            this.dt_cheque.TabIndex = 5;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(366, 518);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 30);
            this.btn_save.TabIndex = 10;
            this.btn_save.Text = "Save";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(472, 518);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(100, 30);
            this.btn_close.TabIndex = 11;
            this.btn_close.Text = "Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frmNonCoreBooking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 560);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.grp_cheque);
            this.Controls.Add(this.grp_customer);
            this.Controls.Add(this.txt_total);
            this.Controls.Add(this.lbl_total);
            this.Controls.Add(this.dg_lines);
            this.Controls.Add(this.grp_product);
            this.Controls.Add(this.txt_express);
            this.Controls.Add(this.lbl_express);
            this.Controls.Add(this.txt_user);
            this.Controls.Add(this.lbl_user);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmNonCoreBooking";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Non-Core Booking";
            this.Load += new System.EventHandler(this.frmNonCoreBooking_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_lines)).EndInit();
            this.grp_product.ResumeLayout(false);
            this.grp_product.PerformLayout();
            this.grp_customer.ResumeLayout(false);
            this.grp_customer.PerformLayout();
            this.grp_cheque.ResumeLayout(false);
            this.grp_cheque.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_user;
        private System.Windows.Forms.TextBox txt_user;
        private System.Windows.Forms.Label lbl_express;
        private System.Windows.Forms.TextBox txt_express;
        private System.Windows.Forms.GroupBox grp_product;
        private System.Windows.Forms.Label lbl_vendor;
        private System.Windows.Forms.ComboBox cmb_vendor;
        private System.Windows.Forms.Label lbl_product;
        private System.Windows.Forms.ComboBox cmb_product;
        private System.Windows.Forms.Label lbl_price;
        private System.Windows.Forms.TextBox txt_price;
        private System.Windows.Forms.Label lbl_qty;
        private System.Windows.Forms.TextBox txt_qty;
        private System.Windows.Forms.Label lbl_line_amount;
        private System.Windows.Forms.TextBox txt_line_amount;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.RadioButton rdo_cash;
        private System.Windows.Forms.RadioButton rdo_cheque;
        private System.Windows.Forms.DataGridView dg_lines;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_vendor;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_product;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_amount;
        private System.Windows.Forms.DataGridViewButtonColumn col_remove;
        private System.Windows.Forms.Label lbl_total;
        private System.Windows.Forms.TextBox txt_total;
        private System.Windows.Forms.GroupBox grp_customer;
        private System.Windows.Forms.Label lbl_mobile;
        private System.Windows.Forms.TextBox txt_mobile;
        private System.Windows.Forms.Label lbl_phone;
        private System.Windows.Forms.TextBox txt_phone;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label lbl_address;
        private System.Windows.Forms.TextBox txt_add1;
        private System.Windows.Forms.TextBox txt_add2;
        private System.Windows.Forms.TextBox txt_add3;
        private System.Windows.Forms.Label lbl_remarks;
        private System.Windows.Forms.TextBox txt_remarks;
        private System.Windows.Forms.GroupBox grp_cheque;
        private System.Windows.Forms.Label lbl_cheque_no;
        private System.Windows.Forms.TextBox txt_cheque_no;
        private System.Windows.Forms.Label lbl_bank;
        private System.Windows.Forms.ComboBox cmb_bank;
        private System.Windows.Forms.Label lbl_cheque_date;
        private System.Windows.Forms.DateTimePicker dt_cheque;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_close;
    }
}
