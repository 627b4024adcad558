/*
 * Keeps the discount booking form's money fields and charged weight in step with what the user
 * enters. CalculateTotalVas rebuilds Extra, SubTotal and Amount from the value-added-service grid
 * and the rate, discount, insurance, MTD and fuel boxes. Removing a grid row adjusts the same
 * fields by subtraction, and CalculateCompaign takes the campaign deduction off Amount. Many
 * handlers call txt_Disc_ChargeWeight_Validating directly with a new CancelEventArgs, so repricing
 * follows any change to pieces, service type, VAS, MTD or weights. The text boxes hold the shared
 * state and are parsed back with Convert, so they must contain numeric text whenever a calculation
 * runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Data;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using eDAL;
using System.Security.AccessControl;
using System.ComponentModel;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        /// <summary>
        /// Nothing is carried over from earlier runs. Extra is the sum of column 3 over every
        /// dg_vas row. SubTotal is rate minus discount plus insurance. Amount adds Extra, the MTD
        /// amount and the fuel impact to SubTotal. The argument is not read. Example: rate 500,
        /// discount 50, insurance 20, VAS rows 100 and 30, MTD 0, fuel 15 give Extra 130.00,
        /// SubTotal 470.00 and Amount 615.00.
        /// </summary>
        public void CalculateTotalVas(int net_amount)
        {
            // A parse failure from an empty or non-numeric box, or a null cell, is reported in a
            // message box. Fields written before the failure keep their new values and the later
            // ones keep their old values.
            try
            {
                int total_amount = 0;
                double new_gross_total;
                double gross_total;
                foreach (DataGridViewRow row in dg_vas.Rows)
                {
                    // This runs on each pass of the loop, so the column is only hidden when the
                    // grid has at least one row.
                    dg_vas.Columns[0].Visible = false;

                    // Cells 0 to 2 are read but only cell 3 feeds the total. Calling ToString on a
                    // null cell value throws and ends the whole calculation.
                    string VID = row.Cells[0].Value.ToString();
                    string VName = row.Cells[1].Value.ToString();
                    string VCode = row.Cells[2].Value.ToString();
                    // The amount is parsed as Int32, so a cell holding decimal text such as
                    // "12.50" throws a FormatException. VAS amounts must therefore be whole
                    // numbers.
                    int VAmount = Convert.ToInt32(row.Cells[3].Value.ToString());
                    total_amount = total_amount + VAmount;
                }
                //TOTAL EXTRA
                txt_Extra.Text = Convert.ToDouble(total_amount).ToString("N2");
                // This is the VAS total again and is added into the gross total below.
                int subtotalRate = Convert.ToInt32(total_amount);
                //TOTAL SUBTOTAL
                new_gross_total = Convert.ToDouble(txt_Rate.Text) - Convert.ToDouble(txt_Disc_Amount.Text) + Convert.ToDouble(txt_InsuranceAmount.Text);
                txt_SubTotal.Text = Convert.ToDouble(new_gross_total).ToString("N2");
                // Both boxes are parsed as Int32, so they must hold whole-number text with no
                // decimals or group separators. "0" is the value other handlers write when
                // clearing them.
                int txtOdaValue = Convert.ToInt32(txt_Mtd_Amount.Text);
                int fuel_surcharge = Convert.ToInt32(txt_disc_fuel_impact.Text);
                gross_total = new_gross_total + subtotalRate + txtOdaValue + fuel_surcharge;
                txt_Amount.Text = Convert.ToDouble(gross_total).ToString("N2");

            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }
        /// <summary>
        /// Clicking a button cell on a data row removes that VAS row. Its amount is subtracted from
        /// Extra and Amount directly instead of calling CalculateTotalVas again, and SubTotal is
        /// set to the new Amount minus the new Extra. Example: Extra 130, Amount 615 and a removed
        /// row of 30 give Extra 100.00, Amount 585.00 and SubTotal 485.00.
        /// </summary>
        private void dg_vas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var senderGrid = (DataGridView)sender;

                // RowIndex is -1 for header clicks, which this condition excludes.
                if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn &&
                    e.RowIndex >= 0)
                {
                    int id = Convert.ToInt32(senderGrid.CurrentRow.Cells[0].Value);
                    int vasTotalValue = Convert.ToInt32(senderGrid.CurrentRow.Cells[3].Value);
                    // The boxes hold "N2" text, so each is parsed as a double and then converted
                    // to int. Convert.ToInt32 rounds to the nearest integer with ties to even, so
                    // "130.50" becomes 130 and "131.50" becomes 132.
                    int ExtraTotalValue = Convert.ToInt32(Convert.ToDouble(txt_Extra.Text));
                    int AmountTotalValue = Convert.ToInt32(Convert.ToDouble(txt_Amount.Text));
                    int ExtraAmount = ExtraTotalValue - vasTotalValue;
                    int TotalAmount = AmountTotalValue - vasTotalValue;
                    //EXTRA
                    txt_Extra.Text = Convert.ToDouble(ExtraAmount).ToString("N2");
                    //TOTAL SUBTOTAL
                    txt_SubTotal.Text = Convert.ToDouble(TotalAmount - ExtraAmount).ToString("N2");
                    //TOTAL 
                    txt_Amount.Text = Convert.ToDouble(TotalAmount).ToString("N2");

                    // Removing the MTD row re-enables the checkbox so it can be chosen again.
                    // Unticking it, if it was ticked, raises chkMtd_CheckStateChanged, which
                    // zeroes the MTD fields and reprices.
                    if (senderGrid.CurrentRow.Cells[1].Value.ToString() == "MERA TIME DELIVERY")
                    {
                        chkMtd.Enabled = true;

                        chkMtd.Checked = false;
                    }

                    // The row is removed only after its values have been read above.
                    dg_vas.Rows.RemoveAt(e.RowIndex);

                    // Under the TESTING SERVICE discount, cmbNts becomes editable again only once
                    // the last VAS row is gone.
                    if (cmbDiscount.Text == "TESTING SERVICE")
                    {
                        if (dg_vas.RowCount == 0)
                        {
                            cmbNts.Enabled = true;

                        }
                    }

                }

                // This runs for every cell click, not only button clicks. The CancelEventArgs
                // passed in is never inspected afterwards, so only the validator's side effects
                // matter.
                txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// An empty Extra becomes "0". When txt_Rate has text and the selected shipment type's rate
        /// mode from ClientHelper.get_Rate_Calculate upper-cases to WEIGHT, SubTotal and Amount are
        /// recomputed. An empty txt_Rate is set to "0" and nothing else is recalculated.
        /// </summary>
        private void txt_Extra_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                ClientHelper client = new ClientHelper();

                if (string.IsNullOrEmpty(txt_Extra.Text))
                {
                    txt_Extra.Text = "0";
                }
                if (!string.IsNullOrEmpty(txt_Rate.Text))
                {
                    if (cmb_Disc_ship_type.SelectedIndex >= 0)
                    {
                        if (Strings.UCase(client.get_Rate_Calculate(Convert.ToInt32(cmb_Disc_ship_type.SelectedValue))) == "WEIGHT")
                        {
                            // Insurance is the declared value times the insurance percentage over
                            // 100, rounded by Math.Round with ties to even. Example: value 10000
                            // and 2.5% give 250. With disc rate 400, Extra 100, MTD 0 and fuel 15,
                            // SubTotal becomes 550.00 and Amount 765.00.
                            txt_SubTotal.Text = (Math.Round((Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100) + Convert.ToDouble(txt_Disc_Rate.Text) - Convert.ToDouble(txt_Extra.Text) - Convert.ToDouble(txt_Mtd_Amount.Text)).ToString("N2");
                            txt_Amount.Text = (Math.Round((Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100) + Convert.ToDouble(txt_Disc_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) +Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                            // CalculateTotalVas writes txt_Amount from the separate fields, and
                            // the campaign deduction is then applied to that total.
                            CalculateTotalVas(Convert.ToInt32(Convert.ToDouble(txt_Amount.Text)));
                            // Each call subtracts again from whatever Amount already holds, so it
                            // must run exactly once after Amount is rebuilt.
                            CalculateCompaign();

                        }
                    }
                }
                else
                {
                    txt_Rate.Text = "0";
                }
            }
            catch (Exception ex)

            {

                MessageBox.Show(ex.Message);

            }

        }

        /// <summary>
        /// compaigndiscountAmount is always recomputed as compaigndiscountPercent of txt_Rate and
        /// kept as form state. It is subtracted from Amount only when the selected shipment type id
        /// equals compaignProductID. Example: 10% of rate 500 is 50, so Amount 615.00 becomes
        /// 565.00.
        /// </summary>
        public void CalculateCompaign()
        {
            compaigndiscountAmount = compaigndiscountPercent / 100d * Convert.ToDouble(txt_Rate.Text);
            if (compaignProductID == Convert.ToInt32(cmb_Disc_ship_type.SelectedValue))
            {
                txt_Amount.Text = (Convert.ToDouble(txt_Amount.Text) - compaigndiscountAmount).ToString("N2");
            }
        }
        /// <summary>
        /// With no shipment type selected, the user is prompted and focus returns to the combo. For
        /// types whose text contains FLYER, the flyer box is shown and cleared. Under a GOLOOTLO
        /// discount, focus goes to the discount code first if that box is still empty.
        /// </summary>
        private void cmb_Disc_ship_type_Validated(object sender, EventArgs e)
        {
            if (cmb_Disc_ship_type.SelectedIndex == -1)
            {
                MessageBox.Show("Please select shipment type.");
                cmb_Disc_ship_type.Focus();
            }
            else
            {
                if (cmb_Disc_ship_type.Text.Contains("FLYER"))
                {
                    txt_FlyerNo.Enabled = true;
                    txt_FlyerNo.Visible = true;
                    txt_FlyerNo.Text = "";
                    if (cmbDiscount.Text.Contains("GOLOOTLO"))
                    {
                        if (string.IsNullOrEmpty(txt_Disc_Code.Text))
                        {
                            txt_Disc_Code.Focus();
                        }
                        else
                        {
                            txt_FlyerNo.Focus();
                        }
                    }
                    else
                    {
                        txt_FlyerNo.Focus();
                    }
                }

                // In non-manual mode a consignment number is fetched through GetCn. Manual mode
                // uses the typed number, which txt_Disc_cnno_Validating checks.
                if (Is_Manual_Form == 0)
                {
                    GetCn();
                }

                // This reprices for the newly chosen shipment type.
                txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
                chkMtd_Validating(chkMtd, new CancelEventArgs(true));
            }
        }

        /// <summary>
        /// Any selection is cleared as soon as it appears, so rows never stay highlighted.
        /// </summary>
        private void dg_vas_SelectionChanged(object sender, EventArgs e)
        {
            dg_vas.ClearSelection();
        }

        /// <summary>
        /// A second decimal point in the weight box is swallowed. If the existing point is the
        /// first character, the text is first rewritten as "0.".
        /// </summary>
        private void txt_Disc_Weight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The name check limits this handler's effect to txt_Disc_Weight even if other boxes
            // share it.
            if (((TextBox)sender).Name.Equals("txt_Disc_Weight"))
            {
                if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
                {
                    if (txt_Disc_Weight.Text.IndexOf('.') == 0)
                    {
                        txt_Disc_Weight.Text = "0.";
                    }
                    e.Handled = true;
                }
            }
        }

        private void chkInsured_CheckStateChanged(object sender, EventArgs e)
        {

        }

        private void chkInsured_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Enter is turned into a Tab so focus moves to the next control. SuppressKeyPress stops
        /// the Enter from also reaching the box. The other KeyDown handlers below use the same
        /// pattern.
        /// </summary>
        private void txt_Disc_DValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace get through, so a typed declared value
        /// has no decimal point or sign. KeyPress does not fire for pasted text.
        /// </summary>
        private void txt_Disc_DValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txt_Disc_DValue_Leave(object sender, EventArgs e)
        {

        }

        private void cmb_vas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txtVasAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// An empty number is refused when the shipment type text contains SRDP, FLYER, ALL IN ONE,
        /// Document Care or TICKET. Checks run in that order and the first match picks the message.
        /// Contains is case-sensitive here. Setting Cancel keeps focus in the box.
        /// </summary>
        private void txt_FlyerNo_Validating(object sender, CancelEventArgs e)
        {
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
            else if (cmb_Disc_ship_type.Text.Contains("ALL IN ONE") && string.IsNullOrEmpty(txt_FlyerNo.Text))
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter Serial number");
                e.Cancel = true;
            }
            else if (cmb_Disc_ship_type.Text.Contains("Document Care") && string.IsNullOrEmpty(txt_FlyerNo.Text))
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter Serial number");
                e.Cancel = true;
            }
            else if (cmb_Disc_ship_type.Text.Contains("TICKET") && string.IsNullOrEmpty(txt_FlyerNo.Text))
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter ticket number");
                e.Cancel = true;
            }
        }

        private void chkMtd_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// All MTD state is reset: unticked, id 0, empty date, amount "0". chkMtd is then shown
        /// only when the destination appears in listMtdCities by both code and name and the
        /// shipment type id is neither 3 nor 38. Example: a listed city with type 38 leaves the box
        /// hidden.
        /// </summary>
        public void ClearMtd()
        {
            // SelectedValue.ToString() throws when no city is selected, so callers need a
            // destination chosen first.
            var cityFilter = listMtdCities.Where(a => (a.city_code == cmb_Disc_City.SelectedValue.ToString() && a.city_name == cmb_Disc_City.Text)).FirstOrDefault();
            chkMtd.Checked = false;
            Mtd_Id = 0;
            Mtd_Date = "";
            txt_Mtd_Amount.Text = "0";
            if (cityFilter != null && Convert.ToInt16(cmb_Disc_ship_type.SelectedValue) != 3 && Convert.ToInt16(cmb_Disc_ship_type.SelectedValue) != 38)
            {
                chkMtd.Visible = true;
            }
            else
            {
                chkMtd.Visible = false;
            }
        }

        /// <summary>
        /// Ticking the box needs a positive charged weight and a selected destination, and then
        /// opens frmMtdTime modally. If Mtd_Id is still 0 or less after that, the box is unticked.
        /// That re-enters this handler through the else branch, which clears the id, date and
        /// amount.
        /// </summary>
        private void chkMtd_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkMtd.Checked)
                {
                    if (Convert.ToDouble(txt_Disc_ChargeWeight.Text) <= 0)
                    {
                        MessageBox.Show("Please enter weight before adding mera time delivery.");
                        // This early return leaves the box ticked and skips the repricing and
                        // focus change below.
                        return;
                    }

                    if (cmb_Disc_City.SelectedIndex > -1)
                    {
                        frmMtdTime MTD = new frmMtdTime("DISCOUNT", cmb_Disc_City.SelectedValue.ToString());
                        MTD.ShowDialog(this);
                    }
                    else
                    {
                        MessageBox.Show("Please select destination before proceeding.");
                        cmb_Disc_City.Focus();
                    }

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
                // Repricing runs after both ticking and unticking so the MTD amount is reflected
                // in the totals.
                txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));

                txt_Disc_DValue.Focus();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Empty or whitespace-only text is refused, and so is any length up to 25. The address
        /// must therefore be at least 26 characters long, spaces included.
        /// </summary>
        private void txt_Disc_AddTo_Validating(object sender, CancelEventArgs e)
        {
            TextBox m = sender as TextBox;

            if (!string.IsNullOrWhiteSpace(m.Text))
            {
                if (m.Text.Length <= 25)
                {
                    MessageBox.Show("Minimum Consignee Address Required 25 length");
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("Consignee Address Required");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same length rule as the consignee address, applied to the shipper address.
        /// </summary>
        private void txt_Disc_FromAdd_Validating(object sender, CancelEventArgs e)
        {
            TextBox m = sender as TextBox;

            if (!string.IsNullOrWhiteSpace(m.Text))
            {
                if (m.Text.Length <= 25)
                {
                    MessageBox.Show("Minimum Shipper Address Required 25 length");
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("Shipper Address Required");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The total is summed over every entry in listDiscountBooking rather than read from the
        /// box that changed, so it refreshes on each edit of the discount amount.
        /// </summary>
        private void txt_Disc_Amount_TextChanged(object sender, EventArgs e)
        {
            txt_TotalDiscount.Text = listDiscountBooking.Sum(x => x.Discount_Amount).ToString("N2");
        }

        /// <summary>
        /// Only a prompt is shown and Cancel is not set, so focus can still leave without an
        /// insurance type.
        /// </summary>
        private void rdoInsure_Validating(object sender, CancelEventArgs e)
        {
            if (!rdoNI.Checked && !rdoPI.Checked && !rdoCI.Checked)
            {
                MessageBox.Show("Please select insurance type");
                rdoNI.Focus();
            }
        }

        private void rdoInsure_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The ticked option sets the percentage in txt_InsuranceValue: none gives 0, and partial
        /// and complete come from comFunction.Insurance. Rdo_Insured also uses the complete rate.
        /// The options are tested in order and the first ticked one wins.
        /// </summary>
        private void rdoInsure_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNI.Checked)
            {
                txt_InsuranceValue.Text = "0";
            }
            else if (rdoPI.Checked)
            {
                txt_InsuranceValue.Text = comFunction.Insurance.Partial_Insurance.ToString();
            }
            else if (rdoCI.Checked)
            {
                txt_InsuranceValue.Text = comFunction.Insurance.Complete_Insurance.ToString();

            }

            else if (Rdo_Insured.Checked)
            {
                txt_InsuranceValue.Text = comFunction.Insurance.Complete_Insurance.ToString();

            }
        }

        /// <summary>
        /// Each change of the insurance percentage re-runs the declared-value validation so the
        /// premium follows.
        /// </summary>
        private void txt_InsuranceValue_TextChanged(object sender, EventArgs e)
        {
            txt_Disc_DValue_Validating(txt_Disc_DValue, new CancelEventArgs(true));
        }

        /// <summary>
        /// The text must pass both IsNumeric and int.TryParse, so only whole numbers in Int32 range
        /// get past the first check.
        /// </summary>
        private void txt_Disc_Pcs_Validating(object sender, CancelEventArgs e)
        {
            int pcsValue;
            if (!Information.IsNumeric(txt_Disc_Pcs.Text) || !int.TryParse(txt_Disc_Pcs.Text, out pcsValue))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
            else
            {
                if (Convert.ToInt32(txt_Disc_Pcs.Text) <= 0)
                {
                    MessageBox.Show("Value should be greater than zero");
                    e.Cancel = true;
                }
                // pcs_count is updated only for the MANGO discount names listed. Other discounts
                // leave its previous value unchanged.
                if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text == "MANGO BULK" || cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
                {

                    pcs_count = Convert.ToInt32(txt_Disc_Pcs.Text);
                }
                txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
            }
        }

        /// <summary>
        /// This runs only in manual mode. The typed text must be exactly 9 characters. The lookup
        /// key is the city code followed by the number with dashes removed and left-padded to 9
        /// with zeros. Any returned row refuses the number: status CB means it was issued online,
        /// and any other status means it is already booked. No rows leaves the number as typed.
        /// </summary>
        private void txt_Disc_cnno_Validating(object sender, CancelEventArgs e)
        {
            if (Is_Manual_Form == 1)

            {
                DataTable dt_cn_data = null;
                var bookHelper = new BookingHelper();
                if (txt_Disc_cnno.Text.Length != 9) { MessageBox.Show("Please enter valid Consignemnt no. "); e.Cancel = true; txt_Disc_cnno.Select(); }
                else
                {
                    dt_cn_data = bookHelper.Check_CN_Exist(comFunction.d_City_code + txt_Disc_cnno.Text.Replace("-", "").PadLeft(9, '0'), comFunction.d_city_id);

                    if (dt_cn_data.Rows.Count > 0)
                    {
                        if (dt_cn_data.Rows[0]["status"].ToString() == "CB")
                        {
                            MessageBox.Show("Please use domestic booking form. Consignemnt is issued online. "); e.Cancel = true; txt_Disc_cnno.Select();
                        }
                        else if (dt_cn_data.Rows[0]["status"].ToString() != "CB")
                        {
                            MessageBox.Show("Consignment No already Booked"); e.Cancel = true; txt_Disc_cnno.Select();
                        }
                        else
                        {
                            string CN2digits = txt_Disc_cnno.Text.Replace("-", "").PadLeft(9, '0');
                            CN2digits = CN2digits.Insert(3, "-").Insert(7, "-");
                            string New_CN = CN2digits;
                            txt_Disc_cnno.Text = New_CN;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For MOFA types, the item text is the weight rounded up plus " Documents", and the
        /// charged weight is that rounded value in N2. Example: 2.3 gives "3 Documents" and "3.00".
        /// That branch needs non-empty weight text. Otherwise the larger of volumetric and actual
        /// weight, with empty counted as 0, is multiplied by 1000 and shown in N0. Example: 1.25
        /// against 0.8 gives "1,250" with the current culture's separator.
        /// </summary>
        private void txt_Disc_VWeight_TextChanged(object sender, EventArgs e)
        {
            if (cmb_Disc_ship_type.Text.Contains("MOFA") == true)
            {
                txt_Disc_Item.Text = Math.Ceiling(Convert.ToDouble(txt_Disc_Weight.Text)) + " Documents";
                txt_Disc_ChargeWeight.Text = Math.Ceiling(Convert.ToDouble(txt_Disc_Weight.Text)).ToString("N2");
            }
            else
            {
                if ((txt_Disc_VWeight.Text != "" ? Convert.ToDouble(txt_Disc_VWeight.Text) : 0) > (txt_Disc_Weight.Text != "" ? Convert.ToDouble(txt_Disc_Weight.Text) : 0))
                {
                    double VW = txt_Disc_VWeight.Text != "" ? Convert.ToDouble(txt_Disc_VWeight.Text) * 1000 : 0;
                    txt_Disc_ChargeWeight.Text = txt_Disc_VWeight.Text != "" ? VW.ToString("N0") : "0";
                }
                else
                {
                    double W = txt_Disc_Weight.Text != "" ? Convert.ToDouble(txt_Disc_Weight.Text) * 1000 : 0;
                    txt_Disc_ChargeWeight.Text = txt_Disc_Weight.Text != "" ? W.ToString("N0") : "0";
                }
            }
        }

        /// <summary>
        /// Leaving the NTS combo reprices.
        /// </summary>
        private void cmbNts_Validating(object sender, CancelEventArgs e)
        {
            txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
        }

        /// <summary>
        /// Only digits and control keys are accepted, so the 9-character check in validation means
        /// 9 digits with no dashes.
        /// </summary>
        private void txt_Disc_cnno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) && (e.KeyChar != '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Changing the destination fetches a fresh automatic consignment number outside manual
        /// mode.
        /// </summary>
        private void cmb_Disc_City_Validated(object sender, EventArgs e)
        {
            if (Is_Manual_Form == 0)
            {
                GetCn();
            }
        }

        private void txt_Disc_Pcs_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After the modal frmDownload closes, GetCn runs whatever the mode is, and focus returns
        /// to the shipment type.
        /// </summary>
        private void btn_downCn_Click(object sender, EventArgs e)
        {
            var ob = new frmDownload();
            ob.ShowDialog();
            GetCn();
            cmb_Disc_ship_type.Focus();
        }

        /// <summary>
        /// This applies the charged-weight rule when the actual weight changes. In the MOFA branch
        /// the charged weight is the raw text of the larger box, with no scaling or formatting. The
        /// other branch scales by 1000 and uses N0, like the volumetric handler.
        /// </summary>
        private void txt_Disc_Weight_TextChanged_1(object sender, EventArgs e)
        {
            if (cmb_Disc_ship_type.Text.Contains("MOFA") == true)
            {
                txt_Disc_Item.Text = Math.Ceiling(txt_Disc_Weight.Text != "" ? Convert.ToDouble(txt_Disc_Weight.Text) : 0) + " Documents";
                double ChargedWeight;
                if (!string.IsNullOrEmpty(txt_Disc_Weight.Text))
                {
                    ChargedWeight = Convert.ToDouble(txt_Disc_Weight.Text);
                }
                else
                {
                    ChargedWeight = 0;
                }
                // The value that gets compared comes from this TryParse, which sets 0 for empty
                // text.
                double.TryParse(txt_Disc_Weight.Text, out ChargedWeight);
                if ((txt_Disc_VWeight.Text != "" ? Convert.ToDouble(txt_Disc_VWeight.Text) : 0) > Convert.ToDouble(ChargedWeight))
                {
                    txt_Disc_ChargeWeight.Text = txt_Disc_VWeight.Text;
                }
                else
                {
                    txt_Disc_ChargeWeight.Text = txt_Disc_Weight.Text;
                }
            }
            else
            {
                double ChargedWeight;
                if (!string.IsNullOrEmpty(txt_Disc_Weight.Text))
                {
                    ChargedWeight = Convert.ToDouble(txt_Disc_Weight.Text);
                }
                else
                {
                    ChargedWeight = 0;
                }
                double.TryParse(txt_Disc_Weight.Text, out ChargedWeight);
                if ((txt_Disc_VWeight.Text != "" ? Convert.ToDouble(txt_Disc_VWeight.Text) : 0) > Convert.ToDouble(ChargedWeight))
                {
                    double VW = txt_Disc_VWeight.Text != "" ? Convert.ToDouble(txt_Disc_VWeight.Text) * 1000 : 0;
                    txt_Disc_ChargeWeight.Text = txt_Disc_VWeight.Text != "" ? VW.ToString("N0") : "0";
                }
                else
                {
                    double W = txt_Disc_Weight.Text != "" ? Convert.ToDouble(txt_Disc_Weight.Text) * 1000 : 0;
                    txt_Disc_ChargeWeight.Text = txt_Disc_Weight.Text != "" ? W.ToString("N0") : "0";
                }
            }
        }

        /// <summary>
        /// Leaving the volumetric weight box reprices.
        /// </summary>
        private void txt_Disc_VWeight_Validating(object sender, CancelEventArgs e)
        {
            txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
        }

        /// <summary>
        /// Ticking the box clears and disables both consignee numbers. Unticking re-enables them
        /// and pre-fills the mobile box with the "03" prefix.
        /// </summary>
        private void chk_cons_contact_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_cons_contact.Checked)
            {
                txt_Disc_Mobto.Text = "";
                txt_Disc_Phto.Text = "";
                txt_Disc_Mobto.Enabled = false;
                txt_Disc_Phto.Enabled = false;
            }
            else
            {
                txt_Disc_Mobto.Enabled = true;
                txt_Disc_Phto.Enabled = true;
                txt_Disc_Mobto.Text = "03";
            }
        }

        private void chk_cons_contact_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Shipper contact boxes follow the same clear-and-disable and "03" prefill rule as the
        /// consignee ones.
        /// </summary>
        private void chk_shp_contact_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_shp_contact.Checked)
            {
                txt_Disc_FromMob.Text = "";
                txt_Disc_FromPhone.Text = "";
                txt_Disc_FromMob.Enabled = false;
                txt_Disc_FromPhone.Enabled = false;
            }
            else
            {
                txt_Disc_FromMob.Enabled = true;
                txt_Disc_FromPhone.Enabled = true;
                txt_Disc_FromMob.Text = "03";
            }
        }
    }
}
