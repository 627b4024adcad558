/*
 * Builds a list of non-core product lines at the counter, prices each one, and saves the list with
 * customer and payment details. Load fills the product list, customer table, bank combo and vendor
 * combo. Picking a vendor narrows the products, and picking a product sets the price and payment
 * options. CalculateLine rebuilds the current line from the controls whenever an input changes.
 * btn_add appends that line to the shared lines list, which ShowLines mirrors into the grid and
 * the total. btn_save stamps every line with session, customer and cheque data and passes the
 * whole list to the helper, so lines live only in memory until a save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DAL;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Counter sale of non-core products (bills, vouchers, goods of partner vendors): lines are
    /// priced from the product's unit price, tax rates and share, and saved as one transaction in
    /// NonCore_Booking (NonCoreHelper.SaveBooking).
    /// </summary>
    public partial class frmNonCoreBooking : Form
    {
        private readonly NonCoreHelper clsHelper = new NonCoreHelper();
        /// <summary>
        /// Loaded once on Load and filtered per vendor in memory, so products added after the form
        /// opens do not appear until it is reopened.
        /// </summary>
        private List<NonCoreProduct> listProducts;
        /// <summary>
        /// Used only for the mobile-number lookup; it is reloaded after each successful save so
        /// that newly saved customers can be found.
        /// </summary>
        private DataTable dtCustomer;
        /// <summary>
        /// Pending lines in the order they were added; ShowLines writes them to the grid in the
        /// same order, and the delete handler relies on that when it removes by row index.
        /// </summary>
        private readonly List<NonCoreBooking> lines = new List<NonCoreBooking>();

        public frmNonCoreBooking()
        {
            InitializeComponent();
        }

        private void frmNonCoreBooking_Load(object sender, EventArgs e)
        {
            try
            {
                listProducts = clsHelper.getAllNonCoreProducts();
                dtCustomer = clsHelper.FillCutomer();
                cmb_bank.DataSource = new BankHelper().getRmsBanks();
                cmb_bank.DisplayMember = "Bank_Name";
                cmb_bank.ValueMember = "Bank_Id";
                cmb_bank.SelectedIndex = -1;
                // The handler is detached while binding so that setting DataSource and
                // SelectedIndex does not reload products from a half-bound combo.
                cmb_vendor.SelectedIndexChanged -= cmb_vendor_SelectedIndexChanged;
                // Only vendors whose Is_Deleted is 0 are offered.
                cmb_vendor.DataSource = clsHelper.getAllNonCoreVendors().Where(x => x.Is_Deleted == 0).ToList();
                cmb_vendor.DisplayMember = "Vendor_Name";
                cmb_vendor.ValueMember = "Vendor_Id";
                // -1 leaves no vendor chosen, so the product combo stays empty until the user
                // picks one.
                cmb_vendor.SelectedIndex = -1;
                cmb_vendor.SelectedIndexChanged += cmb_vendor_SelectedIndexChanged;
                txt_user.Text = comFunction.U_Name;
                txt_express.Text = comFunction.ExpressName;
                rdo_cash.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmb_vendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmb_product.SelectedIndexChanged -= cmb_product_SelectedIndexChanged;
            // With no vendor chosen, SelectedValue is null and Convert.ToInt32 gives 0, so only
            // products with Vendor_Id 0 would match.
            cmb_product.DataSource = listProducts.Where(x => x.Vendor_Id == Convert.ToInt32(cmb_vendor.SelectedValue)).ToList();
            cmb_product.DisplayMember = "Product_Name";
            cmb_product.ValueMember = "Product_Id";
            cmb_product.SelectedIndex = -1;
            cmb_product.SelectedIndexChanged += cmb_product_SelectedIndexChanged;
            // Clearing the price with no product selected makes CalculateLine show a line amount
            // of 0.
            txt_price.Text = "";
            CalculateLine();
        }

        /// <summary>
        /// Null when nothing is selected, as after SelectedIndex is set to -1.
        /// </summary>
        private NonCoreProduct SelectedProduct => cmb_product.SelectedItem as NonCoreProduct;

        private void cmb_product_SelectedIndexChanged(object sender, EventArgs e)
        {
            NonCoreProduct p = SelectedProduct;
            // A deselection, such as the reset after adding a line, returns early and leaves the
            // price text as it was.
            if (p == null) return;
            txt_price.Text = p.Unit_Price.ToString("0.##");
            // The price can only be typed over when Is_Price_Edit is 1; otherwise the unit price
            // is fixed.
            txt_price.ReadOnly = p.Is_Price_Edit != 1;
            rdo_cheque.Enabled = p.Is_Cheque_Allowed == 1;
            // Cash is forced so that a cheque choice left over from an earlier product does not
            // carry into one that disallows cheques.
            if (!rdo_cheque.Enabled) rdo_cash.Checked = true;
            CalculateLine();
        }

        private void txt_price_TextChanged(object sender, EventArgs e) => CalculateLine();

        /// <summary>Amount = price x quantity; each tax rate is a percent of it; gross adds the taxes.</summary>
        private NonCoreBooking CalculateLine()
        {
            NonCoreProduct p = SelectedProduct;
            double price, qty;
            // Returns null and shows 0 for a missing product or unparsable price or quantity;
            // btn_add_Click checks the same inputs first, so the line it adds is not null.
            if (p == null || !double.TryParse(txt_price.Text, out price) || !double.TryParse(txt_qty.Text, out qty))
            {
                txt_line_amount.Text = "0";
                return null;
            }
            // GOODS lines carry a zero price, so amount, taxes and a percent share come to 0,
            // while a fixed share still counts rate x quantity (rate 50, qty 3 gives 150).
            if (p.Booking_Type == "GOODS") price = 0;
            double amount = price * qty;
            // Each tax is rounded to whole units with Math.Round's default to-even rule, so 12.5
            // becomes 12. Example: price 250, qty 2, Tax_Rate1 16 gives amount 500 and Tax1 80.
            // Payment_Type follows the radio buttons here and can be changed again at save.
            NonCoreBooking b = new NonCoreBooking
            {
                Vendor_Id = p.Vendor_Id, Vendor_Name = p.Vendor_Name, Product_Id = p.Product_Id, Product_Name = p.Product_Name,
                Sale_Price = price, Quantity = (int)qty,
                Tax1 = Math.Round(amount * p.Tax_Rate1 / 100), Tax2 = Math.Round(amount * p.Tax_Rate2 / 100), Tax3 = Math.Round(amount * p.Tax_Rate3 / 100),
                Leopards_Share_Type = p.Leopard_Share_Type, Leopard_Rate = p.Leopard_Share_Rate,
                Leopards_Share_Amount = (int)Math.Round(p.Leopard_Share_Type == "PERCENT" ? amount * p.Leopard_Share_Rate / 100 : p.Leopard_Share_Rate * qty),
                Payment_Type = p.Booking_Type == "GOODS" ? "GOODS" : (rdo_cheque.Checked ? "CHEQUE" : "CASH")
            };
            // The share is recorded but not added to the gross; with the example above and no
            // other taxes, gross is 580.
            b.Gross_Amount = amount + b.Tax1 + b.Tax2 + b.Tax3;
            txt_line_amount.Text = b.Gross_Amount.ToString("0.##");
            return b;
        }

        private void txt_mobile_Leave(object sender, EventArgs e)
        {
            if (dtCustomer == null || txt_mobile.Text.Trim() == "") return;
            // The first row whose customer_mobile equals the trimmed text fills the fields; with
            // no match, the typed details are left alone.
            DataRow r = dtCustomer.AsEnumerable().FirstOrDefault(x => x["customer_mobile"].ToString() == txt_mobile.Text.Trim());
            if (r == null) return;
            txt_phone.Text = r["customer_phone"].ToString();
            txt_name.Text = r["customer_name"].ToString();
            txt_add1.Text = r["customer_add1"].ToString();
            txt_add2.Text = r["customer_add2"].ToString();
            txt_add3.Text = r["customer_add3"].ToString();
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            if (SelectedProduct == null)
            {
                MessageBox.Show("Please select product.");
                cmb_product.Focus();
                return;
            }
            int qty;
            if (!int.TryParse(txt_qty.Text, out qty) || qty <= 0)
            {
                MessageBox.Show("Quantity should be greater than 0.");
                txt_qty.Focus();
                return;
            }
            double price;
            // A zero price is accepted only for GOODS products, matching CalculateLine, which
            // zeroes their price anyway.
            if (!double.TryParse(txt_price.Text, out price) || (price <= 0 && SelectedProduct.Booking_Type != "GOODS"))
            {
                MessageBox.Show("Please enter price.");
                txt_price.Focus();
                return;
            }
            // CalculateLine reads the same controls that were just validated, so the stored line
            // matches what passed the checks.
            lines.Add(CalculateLine());
            ShowLines();
            // The vendor stays selected so the next product can come from the same vendor;
            // quantity returns to 1.
            cmb_product.SelectedIndex = -1;
            txt_qty.Text = "1";
        }

        private void ShowLines()
        {
            // The rows are rebuilt from scratch so that row i always shows lines[i].
            dg_lines.Rows.Clear();
            foreach (NonCoreBooking b in lines)
                dg_lines.Rows.Add(b.Vendor_Name, b.Product_Name, b.Quantity, b.Sale_Price, b.Tax1 + b.Tax2 + b.Tax3, b.Gross_Amount);
            txt_total.Text = lines.Sum(x => x.Gross_Amount).ToString("0.##");
        }

        private void dg_lines_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) and clicks outside the button column are ignored.
            if (e.RowIndex >= 0 && dg_lines.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                lines.RemoveAt(e.RowIndex);
                ShowLines();
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (lines.Count == 0)
                {
                    MessageBox.Show("Please add at least one product.");
                    return;
                }
                string mobile = txt_mobile.Text.Trim();
                // The number must be exactly 11 digits starting with "03": "03001234567" passes,
                // while "3001234567" fails on length.
                if (mobile.Length != 11 || !mobile.StartsWith("03") || !mobile.All(char.IsDigit))
                {
                    MessageBox.Show("Please enter valid mobile number.");
                    txt_mobile.Focus();
                    return;
                }
                if (txt_name.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter customer name.");
                    txt_name.Focus();
                    return;
                }
                if (rdo_cheque.Checked && (txt_cheque_no.Text.Trim() == "" || cmb_bank.SelectedIndex < 0))
                {
                    MessageBox.Show("Please enter cheque no and bank.");
                    txt_cheque_no.Focus();
                    return;
                }
                // Every line gets the same session, customer and remark values, so the helper
                // receives one consistent customer for the whole list.
                foreach (NonCoreBooking b in lines)
                {
                    b.Booking_Date = DateTime.Now.ToString("yyyy-MM-dd");
                    b.Booking_Time = DateTime.Now.ToString("HH:mm:ss");
                    b.Express_Id = comFunction.Express_Id;
                    b.Express_Name = comFunction.ExpressName;
                    b.Cour_Id = comFunction.user_employee_no;
                    b.Cour_Name = comFunction.U_Name;
                    b.User_Id = Convert.ToInt32(comFunction.U_Id);
                    b.City_Id = comFunction.d_city_id;
                    b.Customer_Mobile = mobile;
                    b.Customer_Phone = txt_phone.Text.Trim();
                    b.Customer_Name = txt_name.Text.Trim();
                    b.Customer_Add1 = txt_add1.Text.Trim();
                    b.Customer_Add2 = txt_add2.Text.Trim();
                    b.Customer_Add3 = txt_add3.Text.Trim();
                    b.Remarks = txt_remarks.Text.Trim();
                    b.Status = "RC";
                    // GOODS lines keep their GOODS payment type even when cheque is chosen; all
                    // other lines take the cheque number, bank name and cheque date.
                    if (rdo_cheque.Checked && b.Payment_Type != "GOODS")
                    {
                        b.Payment_Type = "CHEQUE";
                        b.Cheque_No = txt_cheque_no.Text.Trim();
                        b.Cheque_Bank = cmb_bank.Text;
                        b.Cheque_Date = dt_cheque.Value.ToString("yyyy-MM-dd");
                    }
                }
                // On failure or an exception the lines stay in the list so the user can retry, and
                // the next save overwrites these stamps.
                if (clsHelper.SaveBooking(lines))
                {
                    MessageBox.Show(GlobalVariables.SucussMsg);
                    lines.Clear();
                    ShowLines();
                    dtCustomer = clsHelper.FillCutomer();
                    // Vendor, bank and cheque date are not reset, so they carry over to the next
                    // booking.
                    foreach (TextBox t in new[] { txt_mobile, txt_phone, txt_name, txt_add1, txt_add2, txt_add3, txt_remarks, txt_cheque_no })
                        t.Text = "";
                    rdo_cash.Checked = true;
                }
                else
                {
                    MessageBox.Show("Booking not saved.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdo_cheque_CheckedChanged(object sender, EventArgs e)
        {
            // The cheque inputs are usable only while cheque is checked; recalculating updates the
            // payment type of the line being edited.
            txt_cheque_no.Enabled = cmb_bank.Enabled = dt_cheque.Enabled = rdo_cheque.Checked;
            CalculateLine();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
