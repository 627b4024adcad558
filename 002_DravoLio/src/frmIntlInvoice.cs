/*
 * A dialog that edits an international invoice and its line items. The constructor copies the
 * invoice's item list into a working list. Load fills three combos from one database connection,
 * then copies the invoice fields into the controls. Add and remove change only the working list
 * and then rebind the grid. OK writes every control and the working list back into the same
 * invoice object and returns DialogResult.OK, while Cancel closes without touching the invoice.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public partial class frmIntlInvoice : Form
    {
        private readonly Intl_Invoice _invoice;
        private readonly List<Intl_Items> _items;

        public frmIntlInvoice(Intl_Invoice invoice)
        {
            InitializeComponent();
            _invoice = invoice;
            // ToList makes a separate list, so added or removed items reach the invoice only
            // through OK. A null ItemList starts the form with no items.
            _items = invoice.ItemList != null ? invoice.ItemList.ToList() : new List<Intl_Items>();
        }

        private void frmIntlInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection connection = CommonHelpers.GetConnection())
                {
                    // The combos are filled before their Text is set below, so the saved value can
                    // match a loaded item.
                    CommonHelpers.SetComboDataSource(cmbInvoiceType, CommonHelpers.FillInvoiceType(connection), "Invoice_Type", "Invoice_Type");
                    CommonHelpers.SetComboDataSource(cmbExportType, CommonHelpers.FillInExportType(connection), "Export_Type", "Export_Type");
                    CommonHelpers.SetComboDataSource(cmbCurrency, CommonHelpers.FillCurrencies(connection), "Currency_cd", "Currency_cd");
                }
                // Empty invoice values leave each combo on whatever selection binding gave it.
                if (!string.IsNullOrEmpty(_invoice.Custom_Invoice_Type)) cmbInvoiceType.Text = _invoice.Custom_Invoice_Type;
                if (!string.IsNullOrEmpty(_invoice.Type_Of_Export)) cmbExportType.Text = _invoice.Type_Of_Export;
                if (!string.IsNullOrEmpty(_invoice.Currency)) cmbCurrency.Text = _invoice.Currency;
                txtInvoiceNo.Text = _invoice.Invoice_No;
                txtTermOfPayment.Text = _invoice.Term_Of_Payment;
                txtPackageRemarks.Text = _invoice.Package_Remarks;
                // DateTimePicker throws if Value is below MinimumDateTime, so an unset date such
                // as default(DateTime) is skipped and the picker keeps its current date.
                if (_invoice.Invoice_Date > DateTimePicker.MinimumDateTime) dtInvoiceDate.Value = _invoice.Invoice_Date;
                txtDestinationPort.Text = _invoice.Named_Destination_Port;
                txtIncoTerm.Text = _invoice.IncoTerm;
                txtReasonForExport.Text = _invoice.Reason_For_Export;
                txtComments.Text = _invoice.Comments;
                BindItems();
            }
            catch (Exception ex)
            {
                // Any failure stops the load at that step, so the controls after it stay blank.
                MessageBox.Show(ex.Message);
            }
        }

        private void BindItems()
        {
            // Clearing the source first and then binding a fresh copy makes the grid rebuild its
            // rows from the current list.
            gridItems.DataSource = null;
            gridItems.DataSource = _items.ToList();
            // For example, items 2 × 10.5 and 1 × 4 sum to 25, shown as "25.00".
            lblTotal.Text = _items.Sum(i => i.Item_SubTotal).ToString("0.00");
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            int packages, quantity;
            float unitValue, netWeight, grossWeight;
            if (string.IsNullOrWhiteSpace(txtDescription.Text))
            {
                txtDescription.Focus();
                MessageBox.Show("Description is required");
                return;
            }
            // Only quantity must be positive. Packages and weights only need to parse, so zero or
            // negative values pass.
            if (!int.TryParse(txtPackages.Text, out packages) || !int.TryParse(txtQuantity.Text, out quantity) || quantity <= 0
                || !float.TryParse(txtUnitValue.Text, out unitValue) || !float.TryParse(txtNetWeight.Text, out netWeight)
                || !float.TryParse(txtGrossWeight.Text, out grossWeight))
            {
                MessageBox.Show("Enter a valid value.");
                return;
            }
            // SNo is the count plus one, so the first item gets 1; earlier numbers are not
            // renumbered after a removal. The subtotal is quantity × unit value, so 3 × 2.5 gives
            // 7.5.
            _items.Add(new Intl_Items
            {
                SNo = _items.Count + 1,
                Invoice_No = txtInvoiceNo.Text,
                Description = txtDescription.Text.Trim(),
                Unit_Type = txtUnitType.Text,
                No_Of_Package = packages,
                Quantity = quantity,
                Unit_Value = unitValue,
                Net_Weight = netWeight,
                Gross_Weight = grossWeight,
                Commodity_Code = txtCommodityCode.Text,
                Manufacture_Country = txtManufactureCountry.Text,
                State_Of_Origin = txtStateOfOrigin.Text,
                Item_SubTotal = quantity * unitValue
            });
            // Only these three fields are cleared; the other inputs keep their values for the next
            // item.
            txtDescription.Clear();
            txtQuantity.Clear();
            txtUnitValue.Clear();
            BindItems();
            txtDescription.Focus();
        }

        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            if (gridItems.CurrentRow == null) return;
            // This relies on grid rows being in the same order as _items, which BindItems keeps by
            // binding a copy of the list.
            _items.RemoveAt(gridItems.CurrentRow.Index);
            BindItems();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            _invoice.Custom_Invoice_Type = cmbInvoiceType.Text;
            _invoice.Invoice_No = txtInvoiceNo.Text;
            _invoice.Term_Of_Payment = txtTermOfPayment.Text;
            _invoice.Package_Remarks = txtPackageRemarks.Text;
            _invoice.Invoice_Date = dtInvoiceDate.Value;
            _invoice.Named_Destination_Port = txtDestinationPort.Text;
            _invoice.Type_Of_Export = cmbExportType.Text;
            _invoice.IncoTerm = txtIncoTerm.Text;
            _invoice.Reason_For_Export = txtReasonForExport.Text;
            _invoice.Comments = txtComments.Text;
            _invoice.Currency = cmbCurrency.Text;
            // The invoice takes the working list object itself, not a copy.
            _invoice.ItemList = _items;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
