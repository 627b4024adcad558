/*
 * Handles the discount booking form's entry logic. It covers the volumetric pieces dialog, the MTD
 * checkbox and its reset rules, and validation of discount coupon codes. It also prints the
 * discount receipt with a QR code, moves focus on Enter through the fields, highlights controls on
 * focus, normalises numbers when focus leaves, and removes value-added-service rows. State shared
 * across the partial class (_volumetricWeights, Mtd_Id, Mtd_Date, GolootloDiscType, lst,
 * listMtdCities) ties the handlers together. Several handlers end by calling
 * txt_Disc_ChargeWeight_Validating_1 directly so that values derived from weight and extras are
 * refreshed after each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ZXing;
using Microsoft.VisualBasic;
using System.Drawing.Printing;
using System.Data.SqlClient;
using eDAL;
using static eDAL.ApplicationEnum;
using eDAL.Reports;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : Form
    {
        #region Volumentric_Pieces
        /// <summary>
        /// Opens the volume-weight dialog in "DISCOUNT" mode over the shared _volumetricWeights
        /// list, then reads that list again once the modal dialog closes. The pieces and weight
        /// fields are overwritten only when the summed weight is positive, so an empty or all-zero
        /// list leaves them unchanged.
        /// </summary>
        private void btnDiscPiecesView_Click(object sender, EventArgs e)
        {
            // Focus is placed on the volumetric weight box before the modal dialog opens, so that
            // box is the active control when the dialog returns.
            txt_Disc_VWeight.Focus();
            frmVolWeight frmPcsView;

            if (_volumetricWeights.Count == 0)
            {
                frmPcsView = new frmVolWeight(_volumetricWeights, false, "DISCOUNT");

            }
            else
            {
                frmPcsView = new frmVolWeight(_volumetricWeights, false, "DISCOUNT");
            }

            frmPcsView.ShowDialog(this);
            // Example: two entries of 1.5 and 2.25 set the pieces field to "2" and the weight
            // field to "3.75", since the sum is formatted with N2.
            if (_volumetricWeights.Sum(xx => xx.Weight) > 0)
            {
                txt_Disc_Pcs.Text = _volumetricWeights.Count.ToString();
                txt_Disc_VWeight.Text = _volumetricWeights.Sum(xx => xx.Weight).ToString("N2");

            }
        }

        /// <summary>
        /// Exposes the pieces list so other code can replace it. The setter refreshes the pieces
        /// and weight fields immediately, with no positive-total check, and assigning null throws
        /// at Count.
        /// </summary>
        public List<VolumetricWeight> VolumetricWeights
        {
            get { return _volumetricWeights; }
            set
            {
                _volumetricWeights = value;
                txt_Disc_Pcs.Text = _volumetricWeights.Count.ToString();
                txt_Disc_VWeight.Text = _volumetricWeights.Sum(oo => oo.Weight).ToString("N2");

            }
        }
        #endregion
        //MTd
        private void chkMtd_CheckStateChanged(object sender, EventArgs e)
        {
            // When the box is checked, a positive charge weight and a selected city are required
            // before the MTD time dialog opens for that city code. When it is unchecked, the MTD
            // id, date and amount are cleared. Both paths then refresh the weight-derived values
            // and move focus to the discount value field.
            try
            {
                if (chkMtd.Checked == true)
                {
                    // Empty or non-numeric weight text throws here, and the catch rethrows it. The
                    // early return keeps the box checked and skips the refresh below.
                    if (Convert.ToDouble(txt_Disc_ChargeWeight.Text) <= 0)
                    {
                        MessageBox.Show("Please enter weight before adding mera time delivery.");
                        return;
                    }
                    else
                    {
                        if (cmb_Disc_City.SelectedIndex > -1)
                        {
                            frmMtdTime frmMtdTime = new frmMtdTime("DISCOUNT", cmb_Disc_City.SelectedValue.ToString());
                            frmMtdTime.ShowDialog(this);
                        }
                        else
                        {
                            MessageBox.Show("Please select destination before proceeding.");
                            cmb_Disc_City.Focus();
                        }
                    }
                    // If Mtd_Id is still zero or negative after the dialog, or no city was
                    // selected, the box is unchecked. That change raises this handler again
                    // through the else branch, which clears the MTD fields.
                    if (Mtd_Id <= 0)
                    {
                        chkMtd.Checked = false;
                    }
                }
                else
                {
                    Mtd_Id = 0;
                    Mtd_Date = "";
                    txt_Mtd_Amount.Text = "0";
                }
                // Calls the charge-weight validating handler directly so the values it derives
                // pick up the MTD change.
                txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new CancelEventArgs(true));
                txt_Disc_DValue.Focus();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resets all MTD state and decides whether the MTD checkbox is offered. It needs a city
        /// selection, because a null SelectedValue throws at ToString. Unchecking a checked box
        /// here also raises the CheckStateChanged handler above.
        /// </summary>
        public void ClearMtd()
        {

            var q = listMtdCities.Where(v => v.City_Code == cmb_Disc_City.SelectedValue.ToString()).FirstOrDefault();
            chkMtd.Checked = false;
            Mtd_Id = 0;
            Mtd_Date = "";
            txt_Mtd_Amount.Text = "0";

            // The box is shown only when the city appears in listMtdCities and the ship type is
            // neither PAYBACK nor PAYBACK_AD. A DUTIABLE type also needs a charge weight above
            // 500. Example: DUTIABLE at 600 shows it, DUTIABLE at 400 hides it, and any other
            // allowed type with a listed city shows it at any weight.
            if (q != null && Convert.ToInt16(cmb_Disc_ship_type.SelectedValue) != (Int32)ShipmentType.PAYBACK
                && (Convert.ToInt16(cmb_Disc_ship_type.SelectedValue) != (Int32)ShipmentType.PAYBACK_AD)
                && ((Convert.ToInt16(cmb_Disc_ship_type.SelectedValue) != (Int32)ShipmentType.DUTIABLE) || (Convert.ToDecimal(txt_Disc_ChargeWeight.Text) > Convert.ToDecimal("500"))))
            {
                chkMtd.Visible = true;
            }
            else
            {
                chkMtd.Visible = false;
            }
        }

        private void txt_Disc_Code_Validating(object sender, CancelEventArgs e)
        {
            // Validates the discount code for two discount families chosen by the discount combo's
            // text. Nothing is checked when no discount is selected or the code box is empty. Any
            // exception is shown as a message, and focus returns to the code box.
            try
            {
                var Discount = new DiscountHelper();

                if (cmbDiscount.SelectedValue != null)
                {
                    // For the "cupon" discount, matched case-insensitively, the helper returns the
                    // coupon number, and an empty or null result means not found. On success the
                    // number is copied into txt_Cupon_Code. This branch only refocuses on failure
                    // and does not set e.Cancel.
                    if (cmbDiscount.Text.ToLower() == "cupon" && txt_Disc_Code.Text != "")
                    {
                        var CuponNo = Discount.ValidateCuponNo(txt_Disc_Code.Text);
                        // If lst is null, `lst?.Count <= 0` is false and `lst?.Where` yields null;
                        // if lst is empty, null is chosen directly. Either way alreadyEntered is
                        // null, so only a matching Cupon_No already in lst counts as a duplicate.
                        var alreadyEntered = lst?.Count <= 0 ? null : lst?.Where(x=>x.Cupon_No==txt_Disc_Code.Text).FirstOrDefault();
                        if (string.IsNullOrEmpty(CuponNo))
                        {
                            MessageBox.Show("Cupon no not found");
                            txt_Disc_Code.Select();
                            txt_Disc_Code.Focus();
                        }
                        else
                        {
                            if (alreadyEntered != null)
                            {
                                MessageBox.Show("Cupon is already used.");
                                txt_Disc_Code.Select();
                                txt_Disc_Code.Focus();
                            }
                            else
                            {
                                txt_Cupon_Code.Text = CuponNo;
                            }
                        }
                    }
                    else if (cmbDiscount.Text.Contains("GOLOOTLO") && txt_Disc_Code.Text != "")
                    {
                        // GolootloDiscType is cleared first and set to the coupon code only after
                        // the duplicate, existence and used checks pass. A failed check therefore
                        // leaves it empty.
                        GolootloDiscType = "";
                        var alreadyEntered = lst?.Count <= 0 ? null : lst?.Where(x => x.Cupon_No == txt_Disc_Code.Text).FirstOrDefault();
                        if (alreadyEntered != null)
                        {
                            e.Cancel = true;
                            MessageBox.Show(@"Cupon is already entered.", @"ALREADY ENTERED!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txt_Disc_Code.Select();
                            txt_Disc_Code.Focus();
                            e.Cancel = true;
                            return;
                        }
                        // The lookup returns null for an unknown code. A positive Is_Used means
                        // the coupon is consumed. Both cases cancel validation so focus stays in
                        // the code box.
                        var CuponSelect = Discount.CheckGoLootloByCuponNo(txt_Disc_Code.Text);

                        if (CuponSelect == null)
                        {
                            e.Cancel = true;
                            MessageBox.Show(@"GoLootlo cupon not found.", @"INVALID CODE!", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            txt_Disc_Code.Select();
                            txt_Disc_Code.Focus();
                            return;
                        }

                        if (CuponSelect.Is_Used > 0)
                        {
                            e.Cancel = true;
                            MessageBox.Show(@"Cupon has already been used.", @"NOT AVAILABLE!", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            txt_Disc_Code.Select();
                            txt_Disc_Code.Focus();
                            e.Cancel = true;
                            return;
                        }

                        GolootloDiscType = CuponSelect.Cupon_Code;

                        // Coupon codes must match the discount variant. GLFLY and GLMFA belong to
                        // the plain discount name, and GLMTD belongs to the name containing MTD. A
                        // mismatch shows a message and refocuses without cancelling.
                        if (cmbDiscount.Text == "GOLOOTLO MTD DISCOUNT")
                        {
                            if (CuponSelect.Cupon_Code == "GLFLY" || CuponSelect.Cupon_Code == "GLMFA")
                            {
                                MessageBox.Show(@"Please select GOLOOTLO DISCOUNT for this cupon.", @"INVALID CODE!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txt_Disc_Code.Select();
                                txt_Disc_Code.Focus();
                            }
                            else
                            {
                                cmb_Disc_City.Focus();
                            }
                        }
                        else if (cmbDiscount.Text == "GOLOOTLO DISCOUNT")
                        {
                            if (CuponSelect.Cupon_Code == "GLMTD")
                            {
                                MessageBox.Show(@"Please select GOLOOTLO MTD DISCOUNT for this cupon.", @"INVALID CODE!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txt_Disc_Code.Select();
                                txt_Disc_Code.Focus();
                            }
                            else
                            {
                                // The cast to int needs the ship type combo's SelectedValue to be
                                // a boxed int. GLFLY is accepted only for PAKET, and GLMFA only
                                // for MF_PICKUP or id 28. When no ship type is selected, focus
                                // moves to the city combo instead.
                                if (cmb_Disc_ship_type.SelectedIndex > -1)
                                {
                                    int shipmentTypeId = (int)cmb_Disc_ship_type.SelectedValue;

                                    if (CuponSelect.Cupon_Code== "GLFLY" && shipmentTypeId != (int)ApplicationEnum.ShipmentType.PAKET)
                                    {
                                        MessageBox.Show(@"This cupon cannot be applied on " + cmb_Disc_ship_type.Text, @"INVALID CODE!", MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                                        txt_Disc_Code.Select();
                                        txt_Disc_Code.Focus();
                                    } else if (CuponSelect.Cupon_Code == "GLMFA" && shipmentTypeId != (int)ApplicationEnum.ShipmentType.MF_PICKUP && shipmentTypeId != 28)
                                    {
                                        MessageBox.Show(@"This cupon cannot be applied on " + cmb_Disc_ship_type.Text, @"INVALID CODE!", MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                                        txt_Disc_Code.Select();
                                        txt_Disc_Code.Focus();
                                    }
                                }
                                else
                                {
                                    cmb_Disc_City.Focus();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Exceptions from the helper lookups or the cast land here and are shown as a
                // message. Validation is not cancelled.
                MessageBox.Show(ex.Message);
                txt_Disc_Code.Select();
                txt_Disc_Code.Focus();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Passes an empty CN list string to the receipt printer.
            PrintDiscountReceipt("");
        }

        /// <summary>
        /// Loads booking rows for cn_lst, adds tax labels, builds a QR image in a temp file, binds
        /// everything to the discount slip report and prints it on the default printer. A zero-row
        /// result raises ArgumentException, which is not caught here and reaches the caller after
        /// the finally block runs.
        /// </summary>
        public void PrintDiscountReceipt(string cn_lst)
        {
            CodDiscountSlip rpt = new CodDiscountSlip();
            DataTable dt_prn = new DataTable();
            var dbHelper = new DiscountHelper();
            string img = "";
            try
            {
                // The helper's result is the report's data source. Every row is edited below and
                // the first row supplies the transaction id.
                dt_prn = dbHelper.PrintCodDiscountBooking(cn_lst);
                if (dt_prn.Rows.Count == 0)
                {
                    throw new ArgumentException("No CN found.CN has not been booked.");
                }
                GstHelper xGst = new GstHelper();
                // The GST percentage and the province short name come from the helper for
                // comFunction.d_Province.
                GstProvince gstProvince = xGst.GetGstByProvince(comFunction.d_Province);
                int Gst_Percentage = gstProvince.Gst;

                // Gross_Amount must be stored as int, because Field<int> throws
                // InvalidCastException otherwise. Rows with 500 and 750 give 1250.
                double CN_Charges = Math.Round(Convert.ToDouble(dt_prn.AsEnumerable().Sum(row => row.Field<int>("Gross_Amount"))));
                var Gst_Amount = Math.Round(Convert.ToDouble(dt_prn.Rows[0]["Gst_Amount"]));
                foreach (DataColumn col in dt_prn.Columns)
                {
                    // Columns returned by the query may be read-only, and writing to a read-only
                    // column throws ReadOnlyException. Each column is unlocked before the row
                    // edits below.
                    col.ReadOnly = false;
                }

                dt_prn.Columns.Add("sales_tax", typeof(string));
                if (dt_prn.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt_prn.Rows)
                    {
                        dr["sales_tax"] = gstProvince.Province_Short_Name + " Sales Tax";
                        // The tax line joins the percentage and the gross total. For example, 16
                        // and 1250 give "16%       1,250.00" on every row.
                        dr["gst_val"] = Gst_Percentage + "%       " + CN_Charges.ToString("N2");
                        dr["province"] = comFunction.d_Province;
                    }
                }

                // Commits the row edits so the table holds them as unchanged values before it is
                // bound.
                dt_prn.AcceptChanges();

                // GetTempFileName creates an empty file, which the PNG save overwrites. If an
                // exception occurs before this line, img stays "" and the File.Exists check in
                // finally skips deletion.
                img = Path.GetTempFileName();
                DataRow dr1 = dt_prn.Rows[0];

                string getDegit = "";
                // The QR payload is "ExpressId-EmployeeNo-TransId", taken from comFunction and the
                // first row.
                getDegit += string.Format("{0}-{1}-{2}", comFunction.Express_Id, comFunction.user_employee_no, dr1["Trans_Id"].ToString());
                var barcodeWriter = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = new ZXing.Common.EncodingOptions { Height = 300, Width = 300, Margin = 0 } };
                using (Bitmap qrImage = barcodeWriter.Write(getDegit))
                {
                    qrImage.Save(img, System.Drawing.Imaging.ImageFormat.Png);
                }

                // The path is wrapped in single quotes so the formula field holds a string literal
                // the report can use as the image location.
                rpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + img + "'";
                rpt.SetDataSource(dt_prn);
                PrinterSettings xprint = new PrinterSettings();
                xprint.PrinterName = comFunction.DefaultPrinterName;
                rpt.PrintOptions.PrinterName = xprint.PrinterName;
                // Prints one collated copy to the printer named by comFunction.DefaultPrinterName.
                rpt.PrintToPrinter(1, true, 0, 0);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Only error code 1062 gets the already-booked message with the CN number and the
                // user's city code. Other SQL errors show their own message.
                if (ex.ErrorCode == 1062)
                {
                    MessageBox.Show("CN_Number: " + txt_Disc_cnno.Text + " Already booked from :" + comFunction.d_City_code);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                // Runs on success and on failure, so the report is always closed and disposed and
                // the temp image is removed. A failed delete is ignored.
                rpt.Close();
                rpt.Dispose();
                if (File.Exists(img))
                {
                    try
                    {
                        File.Delete(img);
                    }
                    catch
                    {
                        //ignore
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves from the discount combo to the ship type combo. SuppressKeyPress keeps the
        /// key from reaching the control.
        /// </summary>
        private void cmbDiscount_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {

                cmb_Disc_ship_type.Focus();
                e.SuppressKeyPress = true;
            }

        }

        private void cmb_Disc_ship_type_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter opens the code box only for discount names containing the plain discount
                // variant while the code is still empty. "GOLOOTLO MTD DISCOUNT" does not contain
                // that substring, so it tabs on. This branch does not suppress the key.
                if (cmbDiscount.Text.Contains("GOLOOTLO DISCOUNT") && txt_Disc_Code.Text == "")
                {
                    txt_Disc_Code.Enabled = true;
                    txt_Disc_Code.Focus();
                }
                else
                {
                    // SendKeys queues a Tab keystroke, so focus moves to the next control in tab
                    // order.
                    SendKeys.Send("{Tab}");
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Enter on the city combo behaves as Tab.
        /// </summary>
        private void cmb_Disc_City_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        //Vas
        private void cmb_vas_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the VAS combo behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Enter on the add-VAS button jumps straight to the discount add button instead of
        /// following tab order.
        /// </summary>
        private void btnAddVas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_Disc_Add.Focus();

                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Shared focus-enter handler that paints a TextBox or ComboBox gold (255, 215, 0). Other
        /// control types are left unchanged, even though the leave handler resets MaskedTextBox.
        /// </summary>
        private void cmb_vas_Enter(object sender, EventArgs e)
        {
            Color backcolor = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
            {

                (sender as TextBox).BackColor = backcolor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = backcolor;
            }

        }

        /// <summary>
        /// Shared leave handler that restores a white background and normalises three text boxes by
        /// name. Empty text becomes "0". Whitespace or text that cannot be parsed throws, and
        /// nothing here catches it.
        /// </summary>
        private void cmb_vas_Leave(object sender, EventArgs e)
        {
            Color backcolor = Color.FromName("White");

            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = backcolor;

                if (txt.Name.Equals("txt_Disc_DValue"))
                {
                    // The discount value must parse as a whole number. "007" becomes "7", and
                    // "12.5" throws FormatException.
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";

                }

                if (txt.Name.Equals("txt_Extra"))
                {
                    // Extra is reformatted with N0 in the current culture. For example, "1234.6"
                    // becomes "1,235".
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";

                }
                if (txt.Name.Equals("txt_Disc_Weight"))
                {
                    // Weight keeps three decimals, so "2.5" becomes "2.500".
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";

                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = backcolor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = backcolor;
            }
        }

        private void txt_FlyerNo_Validating(object sender, CancelEventArgs e)
        {
            // Ship types whose text contains SRDP, FLYER or TICKET need a flyer number. The
            // keywords are checked in that order, so a type containing several gets the first
            // message. Cancelling keeps focus in the box.
            if (cmb_Disc_ship_type.Text.Contains("SRDP") && string.IsNullOrEmpty(txt_FlyerNo.Text))
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter SRDP form number");
                e.Cancel = true;
            }
            else if (cmb_Disc_ship_type.Text.Contains("FLYER") && string.IsNullOrEmpty(txt_FlyerNo.Text))
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter flyer number");
                e.Cancel = true;
            }
            else if (cmb_Disc_ship_type.Text.Contains("TICKET") && string.IsNullOrEmpty(txt_FlyerNo.Text))
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter ticket number");
                e.Cancel = true;
            }
        }

        private void dg_vas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Removing a VAS row through its button column subtracts the row's value, read from
            // the fourth cell, from both extra and amount, then sets the subtotal to amount minus
            // extra.
            try
            {
                DataGridView dg_vas = (DataGridView)sender;
                if (dg_vas.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {

                    int discount_id = Convert.ToInt32(dg_vas.CurrentRow.Cells[0].Value);
                    int discount_value = Convert.ToInt32(dg_vas.CurrentRow.Cells[3].Value);
                    // Convert.ToInt32 on a double rounds to the nearest even integer. "1,500.50"
                    // becomes 1500 under the current culture's parsing.
                    int extra = Convert.ToInt32(Convert.ToDouble(txt_Extra.Text));
                    int amount = Convert.ToInt32(Convert.ToDouble(txt_Amount.Text));
                    // Example: extra 300, amount 1500 and a row value of 100 give extra 200.00,
                    // amount 1400.00 and subtotal 1200.00.
                    int ex = (extra - discount_value);
                    int am = (amount - discount_value);
                    txt_Extra.Text = Convert.ToDouble(ex).ToString("N2");
                    txt_SubTotal.Text = Convert.ToDouble(am - ex).ToString("N2");
                    txt_Amount.Text = Convert.ToDouble(am).ToString("N2");

                    // Removing the MTD row re-enables the MTD box and unchecks it. If it was
                    // checked, its handler clears the MTD fields.
                    if (dg_vas.CurrentRow.Cells[1].Value.ToString() == "MERA TIME DELIVERY")
                    {
                        chkMtd.Enabled = true;
                        chkMtd.Checked = false;
                    }

                    dg_vas.Rows.RemoveAt(e.RowIndex);

                    // Under the testing service discount, cmbNts is re-enabled once the last VAS
                    // row is gone.
                    if (cmbDiscount.Text == "TESTING SERVICE" && dg_vas.RowCount == 0)
                    {
                        cmbNts.Enabled = true;
                    }
                }
                // The refresh runs after any cell content click, including clicks outside the
                // button column.
                txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new CancelEventArgs(true));
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        private void txt_Disc_Item_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the item field behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }

        }

        private void txt_Disc_Pcs_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the pieces field behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {

                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }

        }

        private void txt_Disc_Weight_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the weight field behaves as Tab. The N3 formatting happens later in the
            // leave handler.
            if (e.KeyCode == Keys.Return)
            {

                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_DValue_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the discount value behaves as Tab, which triggers the leave handler's
            // whole-number parse.
            if (e.KeyCode == Keys.Return)
            {

                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }

        }

        private void txt_Disc_Mobto_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the receiver mobile field behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }


        }

        private void txt_Disc_Phto_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the receiver phone field behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }


        }

        private void txt_Disc_ToName_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the receiver name behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {

                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }

        }

        private void txt_Disc_AddTo_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the receiver address behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {

                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }

        }

        //From
        private void txt_Disc_FromMob_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the sender mobile behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {

                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }


        }

        private void txt_Disc_FromPhone_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the sender phone skips ahead to the item title instead of following tab
            // order.
            if (e.KeyCode == Keys.Return)
            {
                txt_item_title.Focus();
                e.SuppressKeyPress = true;
            }

        }

        private void txt_FromCnic_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the CNIC field behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromNtn_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the NTN field behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {

                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }


        }

        private void txt_Disc_FromName_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the sender name also jumps to the item title, bypassing any fields between
            // them in tab order.
            if (e.KeyCode == Keys.Return)
            {
                txt_item_title.Focus();
                e.SuppressKeyPress = true;
            }

        }

        private void txt_Disc_FromAdd_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the sender address behaves as Tab.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }

        }

        private void btn_Disc_Add_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the add button returns to the ship type combo, so the next entry starts
            // there.
            if (e.KeyCode == Keys.Return)
            {
                cmb_Disc_ship_type.Select();
                e.SuppressKeyPress = true;
            }

        }


    }
}
