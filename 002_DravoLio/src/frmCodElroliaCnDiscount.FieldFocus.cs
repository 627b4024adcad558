/*
 * Handles focus, key and validation events for a COD booking form. Fields turn a highlight colour
 * on Enter and go back to white on Leave, and the three amount and weight boxes are also rewritten
 * in fixed numeric formats at that point. A shipper ID is looked up in the cached dtCodShipper
 * table, which fills the sender fields and limits which origin may book for that shipper. Items
 * added to dg_item add up into txt_cod_amount, and removing one subtracts its amount and runs
 * chrge_wgt_Validate, which sets the charge weight and then calls calcRate once the COD total is
 * non-zero. LeopardsCodRateCalculator turns the chosen city, ship type, pay mode and charge weight
 * into a RateParam and stores the result in elroliaRate.
 */
using eDAL;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : Form
    {
        /// <summary>
        /// Reads and writes the ky field directly, with no checks.
        /// </summary>
        public long pos_id
        {
            get { return ky; }
            set { ky = value; }
        }

        #region events
        private void txt_Disc_AddTo_Leave(object sender, EventArgs e)
        {
             // Leave handling shared by several handlers: the background is reset to white, and
             // only the three named boxes have their text rewritten, with empty text becoming "0".
             Color co = Color.FromName("White");
            // MaskedTextBox derives from TextBoxBase, not TextBox, so it misses this branch and
            // only gets its colour reset below.
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = co;

                // Keeps a whole number, so "007" becomes "7". Convert.ToInt32 throws on text such
                // as "12.5" or "abc", and this handler has no catch.
                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                // "N0" rounds to no decimals and adds culture group separators, so 1234.6 becomes
                // "1,235" under an English culture.
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Same body as txt_Disc_AddTo_Leave. Whatever control it is wired to, only
        /// txt_Disc_DValue, txt_Extra and txt_Disc_Weight get their text reformatted.
        /// </summary>
        private void txt_Disc_FromPhone_Leave(object sender, EventArgs e)
        {
            Color co = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = co;

                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        private void txt_Disc_FromPhone_Enter(object sender, EventArgs e)
        {
            // Enter highlight of RGB 255,215,0 for TextBox and ComboBox senders. A MaskedTextBox
            // sender is not recoloured here, although the Leave handlers reset it to white.
            Color co = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Same Leave reset and reformatting as txt_Disc_AddTo_Leave.
        /// </summary>
        private void txt_FromCnic_Leave(object sender, EventArgs e)
        {
            Color co = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = co;

                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Same Enter highlight as txt_Disc_FromPhone_Enter.
        /// </summary>
        private void txt_FromCnic_Enter(object sender, EventArgs e)
        {
            Color co = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Same Leave reset and reformatting as txt_Disc_AddTo_Leave.
        /// </summary>
        private void txt_FromNtn_Leave(object sender, EventArgs e)
        {
            Color co = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = co;

                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Same Enter highlight as txt_Disc_FromPhone_Enter.
        /// </summary>
        private void txt_FromNtn_Enter(object sender, EventArgs e)
        {
            Color co = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Same Enter highlight as txt_Disc_FromPhone_Enter.
        /// </summary>
        private void txt_Disc_FromName_Enter(object sender, EventArgs e)
        {
            Color co = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Same Leave reset and reformatting as txt_Disc_AddTo_Leave.
        /// </summary>
        private void txt_Disc_FromName_Leave(object sender, EventArgs e)
        {
            Color co = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = co;

                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Same Enter highlight as txt_Disc_FromPhone_Enter.
        /// </summary>
        private void txt_Disc_FromAdd_Enter(object sender, EventArgs e)
        {
            Color co = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        /// <summary>
        /// Runs the Leave reset on each key press, before the typed character is inserted. The
        /// Enter highlight is therefore cleared at the first keystroke rather than on focus loss.
        /// </summary>
        private void txt_Disc_FromAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            Color co = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = co;

                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = co;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = co;
            }
        }

        private void txt_Disc_FromPhone_Validating(object sender, CancelEventArgs e)
        {
            // An empty phone box passes. Any other text must satisfy IsNumeric, or e.Cancel keeps
            // focus in the box after the message.
            if (txt_Disc_FromPhone.Text != "")
            {
                if (!Microsoft.VisualBasic.Information.IsNumeric(txt_Disc_FromPhone.Text))
                {
                    MessageBox.Show("Please Enter Number only");
                    e.Cancel = true;
                }
            }
        }

        private void rdoNI_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves focus to chk_cons_contact. SuppressKeyPress stops the key from also
            // being handled as input by the radio button.
            if (e.KeyCode == Keys.Return)
            {
                chk_cons_contact.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty title with rows already in the grid and no amount typed is read as
                // "done adding items" and jumps to cmb_vas. An empty title in any other case asks
                // for the item name.
                if (string.IsNullOrEmpty(txt_item_title.Text))
                {
                    if (dg_item.RowCount > 0 && string.IsNullOrEmpty(txt_item_amount.Text))
                    {
                        cmb_vas.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Please enter Item Name!");
                        txt_item_title.Focus();
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txt_item_amount.Text))
                    {
                        MessageBox.Show("Please enter Cod Amount!");
                        txt_item_amount.Focus();
                        return;
                    }

                    // 100 or less is rejected and 101 is accepted. Non-integer text throws, and
                    // the catch below shows the message.
                    if (Convert.ToInt32(txt_item_amount.Text.ToString()) <= 100)
                    {
                        MessageBox.Show("COD Amount should be greater than 100");
                        txt_item_amount.Select();
                        txt_item_amount.Focus();
                        return;
                    }
                    // Adds to the running total, so items of 300 then 500 give "800".
                    // txt_cod_amount must already hold integer text, starting at a value such as
                    // "0".
                    txt_cod_amount.Text = Convert.ToString(Convert.ToInt32(txt_item_amount.Text) + Convert.ToInt32(txt_cod_amount.Text.ToString()));
                    // Column order is title then amount. dg_item_CellContentClick reads the amount
                    // back from cell index 1.
                    dg_item.Rows.Add(txt_item_title.Text, txt_item_amount.Text);
                    txt_item_title.Text = "";
                    txt_item_amount.Text = "";
                    cmb_vas.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dg_item_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var senderGrid = (DataGridView)sender;
                // Only a click on a button-column cell in a data row removes an item. RowIndex is
                // -1 for the header row.
                if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    var selectedCellValue = System.Convert.ToInt32(senderGrid.CurrentRow.Cells[1].Value);

                    // The total is parsed through double then int, so "800.0" is accepted. For
                    // example 800 minus a 300 row writes "500" back.
                    decimal hold = System.Convert.ToInt32(System.Convert.ToDouble(txt_cod_amount.Text));

                    decimal subtract = hold - selectedCellValue;

                    txt_cod_amount.Text = subtract.ToString();

                    dg_item.Rows.RemoveAt(e.RowIndex);
                }

                // Runs on every content click, not only after a removal, so the charge weight and
                // rate are recalculated each time.
                chrge_wgt_Validate();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Both branches set the charge weight to the weight times 1000, so a weight of "1.250"
        /// gives "1250".
        /// </summary>
        private void chrge_wgt_Validate()
        {
            if (Convert.ToDouble(txt_Disc_Weight.Text) > Convert.ToDouble(txt_Disc_Weight.Text))
            {
                txt_Disc_ChargeWeight.Text = Convert.ToString((Convert.ToDouble(txt_Disc_Weight.Text) * 1000));
            }
            else
            {
                txt_Disc_ChargeWeight.Text = Convert.ToString((Convert.ToDouble(txt_Disc_Weight.Text) * 1000));
            }
            // This is an exact string test. Removing the last item leaves the decimal 0, whose
            // ToString is "0", which leads back to the item title.
            if (txt_cod_amount.Text == "0")
            {
                MessageBox.Show("Kindly add Cod Item. Cod Amound cannot be 0.");
                txt_item_title.Focus();
            }
            else
            {
                calcRate();
            }
        }
        private void calcRate()
        {
            try
            {
                ApiCodRate rate;
                // An ApiCodRate is filled only when a destination city is selected. The COD total
                // and charge weight are copied as text, and the origin comes from
                // comFunction.d_city_id.
                if (cmb_Disc_City.SelectedIndex > -1)
                {
                    rate = new ApiCodRate();
                    rate.api_key = "YOUR_API_KEY";
                    rate.api_password = "YOUR_API_PASSWORD";
                    rate.cod_amount = txt_cod_amount.Text.ToString();
                    rate.packet_weight = txt_Disc_ChargeWeight.Text.ToString();
                    rate.shipment_type = cmb_Disc_ship_type.Text;
                    rate.origin_city = comFunction.d_city_id;
                    rate.destination_city = cmb_Disc_City.SelectedValue.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds the parameters for ClientRateCalculate and stores the result in elroliaRate.
        /// </summary>
        private void LeopardsCodRateCalculator(ApiCodRate rate)
        {
            // Fills a RateParam from the current selections and asks ClientRateCalculate for the
            // rate, keeping the result in elroliaRate. Any exception, including an unselected
            // city, is shown in a message box instead of being thrown.
            RateParam rateParam = new RateParam();
            ClientRateCalculate CalcRate = new ClientRateCalculate();
            try
            {
                rateParam.ClientId = "999999";
                rateParam.Destination = cmb_Disc_City.SelectedValue.ToString();
                // FirstOrDefault returns null when no listShip entry has the selected ship id.
                // Reading Local_Rates_Apply then throws, and the catch reports it.
                rateParam.LocalRateApply = listShip.Where(p => p.Ship_id == Convert.ToInt32(cmb_Disc_ship_type.SelectedValue)).FirstOrDefault().Local_Rates_Apply;
                rateParam.MinKg = 0;
                rateParam.PayMode = cmb_PayMode.Text;
                rateParam.Shipment = Convert.ToInt16(cmb_Disc_ship_type.SelectedValue);
                rateParam.Station = comFunction.d_city_id;
                rateParam.Weight = Convert.ToDecimal(txt_Disc_ChargeWeight.Text);
                rateParam.Extra = 0;

                // Pieces are sent only when a listShip entry matches both the ship type and the
                // pay mode. Otherwise Pcs is 0 and txt_Disc_Pcs is not read.
                var nos = listShip.Where(p => p.Ship_id == Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) && p.serv_shipment_mode == Convert.ToInt32(cmb_PayMode.SelectedValue)).ToList();
                if (nos.Count() > 0)
                    rateParam.Pcs = Convert.ToInt32(txt_Disc_Pcs.Text);
                else
                    rateParam.Pcs = 0;

                elroliaRate = CalcRate.RateCalculator(rateParam);


                if (elroliaRate.Rate > 0)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion events
        private void txt_Disc_FromName_TextChanged(object sender, EventArgs e)
        {

        }

        private void label38_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs only for non-blank text. The shipper row fills the sender fields, and origin rules
        /// may then clear them again. e.Cancel is never set, so focus always leaves.
        /// </summary>
        private void txt_shipperId_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(txt_shipperId.Text.ToString()))
                {
                    string Mob = txt_Disc_FromMob.Text;
                    // Doubling single quotes keeps the id inside the DataTable.Select string
                    // literal. Only the first matching row is used.
                    DataRow r = dtCodShipper.Select("Shipper_id='" + txt_shipperId.Text.ToString().Replace("'", "''") + "'").FirstOrDefault();

                    if (r != null)
                    {
                        // A mobile mismatch only warns. The stored mobile then replaces what was
                        // typed.
                        if (Mob != r["shipper_mobile"].ToString())
                        {
                            MessageBox.Show("Please Verify Mobile Number!"
                                        + "\n\nShipper Mobile against ShipperId:'" + txt_shipperId.Text.ToString() + "' is "
                                        + r["shipper_mobile"].ToString());
                        }
                        txt_Disc_FromMob.Text = r["shipper_mobile"].ToString();
                        // "\\r\\n" in C# is the four literal characters backslash, r, backslash,
                        // n. These Replace calls strip that text, not real line breaks.
                        txt_Disc_FromName.Text = r["shipper_name"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                        txt_FromBrand.Text = r["shipper_brand_name"].ToString();
                        txt_Disc_FromAdd.Text = r["shipper_address"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                        txt_FromCnic.Text = r["shipper_cnic"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                        txt_FromEmail.Text = r["shipper_email"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");

                        var shipper_city_id = r["city_id"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                        // A shipper whose city differs from the booking origin may still book only
                        // if both cities are in the pair 486 and 1202. In every other case the
                        // sender fields are cleared.
                        if (shipper_city_id != comFunction.d_city_id)
                        {
                            // For example, a shipper in 486 booking at origin 1202 is accepted,
                            // while the same shipper at any other differing origin is rejected.
                            if (shipper_city_id == "486" || shipper_city_id == "1202")
                            {
                                if (comFunction.d_city_id == "486" || comFunction.d_city_id == "1202")
                                {
                                    txt_item_title.Focus();
                                }
                                else
                                {
                                    MessageBox.Show("Shipper not allowed to ship from this origin!");
                                    txt_Disc_FromMob.Text = "";
                                    txt_Disc_FromName.Text = "";
                                    txt_Disc_FromAdd.Text = "";
                                    txt_FromCnic.Text = "";
                                    txt_FromEmail.Text = "";
                                    txt_shipperId.Text = "";
                                    txt_FromBrand.Text = "";
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Shipper not allowed to ship from this origin!");
                                txt_Disc_FromMob.Text = "";
                                txt_Disc_FromName.Text = "";
                                txt_Disc_FromAdd.Text = "";
                                txt_FromCnic.Text = "";
                                txt_FromEmail.Text = "";
                                txt_shipperId.Text = "";
                                txt_FromBrand.Text = "";
                                return;
                            }
                        }
                        else
                        {
                            txt_item_title.Focus();
                        }
                    }
                    else
                    {
                        // When no shipper is found, this set of fields is cleared, which includes
                        // the phone box but not the address box.
                        txt_Disc_FromMob.Text = "";
                        txt_Disc_FromName.Text = "";
                        txt_Disc_FromPhone.Text = "";
                        txt_FromCnic.Text = "";
                        txt_FromEmail.Text = "";
                        txt_shipperId.Text = "";
                        txt_FromBrand.Text = "";
                        MessageBox.Show("No Shipper found against this Shipper Id!");
                    return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_shipperId_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char chr = e.KeyChar;
            // Only digits and control keys such as Backspace pass. Any other typed character is
            // dropped.
            if (!Char.IsControl(chr) && !Char.IsDigit(chr))
            {
                e.Handled = true; // The character is NOT allowed
            }
        }

        private void txt_shipperId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // When the phone box is enabled, Return goes to it and the CNIC, brand, email and
                // address boxes are disabled. Otherwise it goes to the item title.
                if (txt_Disc_FromPhone.Enabled)
                {
                    txt_Disc_FromPhone.Focus();
                    e.SuppressKeyPress = true;
                    txt_FromCnic.Enabled = false;
                    txt_FromBrand.Enabled = false;
                    txt_FromEmail.Enabled = false;
                    txt_Disc_FromAdd.Enabled = false;
                }
                else
                {
                    txt_item_title.Focus();
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void btnCreateShipper_Click(object sender, EventArgs e)
        {
            try
            {
                frmCodShipper fcs = new frmCodShipper();
                // ShowDialog blocks until the shipper form closes.
                fcs.ShowDialog();

                BookingHelper bookingHelper = new BookingHelper();
                // Reloading the table lets txt_shipperId_Validating find a shipper that was just
                // created.
                dtCodShipper = bookingHelper.FillCodShipper();
                if (fcs.shppperid != "")
                {
                    txt_shipperId.Text = fcs.shppperid;
                }
                // Focusing the ID box means leaving it later runs Validating on the returned id.
                txt_shipperId.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_sp_instruction_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves to the sender mobile box when it is enabled, and to the item title
            // otherwise. In both cases the key press is suppressed.
            if (e.KeyCode == Keys.Return)
            {
                if (txt_Disc_FromMob.Enabled)
                {
                    txt_Disc_FromMob.Focus();
                    e.SuppressKeyPress = true;
                }
                else
                {
                    txt_item_title.Focus();
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void txt_Disc_TotalWeight_Validating(object sender, CancelEventArgs e)
        {
        }
    }
}
