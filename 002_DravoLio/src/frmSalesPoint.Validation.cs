/*
 * Event handlers for a shipment entry form, working only through its controls' Text values.
 * Choosing a pay mode locks or unlocks the client fields. Pressing Enter moves focus either
 * through the tab order or straight to a set control. Length, width and height give a volumetric
 * weight, and that figure with the actual weight gives the charge weight. Fixed rate, extra and
 * insurance inputs give the amount. ValidateForm runs its checks in a set order and stops at the
 * first failure, focusing that field and returning false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DravoLio
{
    public partial class frmSalesPoint : Form
    {
        private void cmb_PayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CASH fills fixed client values and locks both fields. CREDIT clears the id for entry
            // but leaves the client name text as it was. Any other mode changes nothing.
            if (cmb_PayMode.Text == "CASH")
            {
                txt_Clnt_id.ReadOnly = true;
                cmb_client_name.Enabled = false;
                txt_Clnt_id.Text = "999999";
                cmb_client_name.Text = "CASH CLIENT";
            }
            else if (cmb_PayMode.Text == "CREDIT")
            {
                txt_Clnt_id.Text = "";
                txt_Clnt_id.ReadOnly = false;
                cmb_client_name.Enabled = true;
            }
        }

        private void chk_Cancel_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or unticking the cancel box always returns focus to the consignment number.
            txt_cnno.Focus();
        }

        private void cmb_PayMode_Validating(object sender, CancelEventArgs e)
        {
            // FindStringExact ignores case, so "cash" matches a "CASH" item. Text matching no list
            // item cancels validation, and focus stays on the combo until a listed mode is
            // entered.
            if (cmb_PayMode.FindStringExact(cmb_PayMode.Text) == -1)
            {
                e.Cancel = true;
            }
        }

        private void cmb_City_KeyDown1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SendKeys Tab moves focus to the next control in tab order. Suppressing the key
                // press stops the Enter itself from reaching the control.
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Item_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Unlike the other Enter handlers, this one does not suppress the key press, so
                // the Enter also reaches the item box.
                SendKeys.Send("{Tab}");
            }
        }

        private void txt_ToName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromPhone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromMob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Pcs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on pieces jumps straight to weight, whatever the tab order is.
                txt_Weight.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Weight_GotFocus(object sender, EventArgs e)
        {
            // Selecting all on focus makes the first keystroke replace the old value rather than
            // add to it.
            txt_Weight.SelectAll();
        }

        private void txt_Weight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Rate_GotFocus1(object sender, EventArgs e)
        {
            txt_Rate.SelectAll();
        }

        private void txt_Rate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Weight_Leave(object sender, EventArgs e)
        {
        }

        private void txt_Weight_Validating(object sender, CancelEventArgs e)
        {
            // Information.IsNumeric is the Visual Basic check; non-numeric text keeps focus here
            // after the message.
            if (!Information.IsNumeric(txt_Weight.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }
            // Zero or a negative weight is rejected before any charge weight is worked out.
            if (Convert.ToDouble(txt_Weight.Text) <= 0d)
            {
                MessageBox.Show("Wieght should be greater than zero");
                e.Cancel = true;
                return;
            }
            if (cmb_ship_type.Text.Contains("MOFA"))
            {
                // For MOFA the item text becomes the weight rounded up, so 2.3 gives "3
                // Documents". The charge weight is then the larger of the two weights, copied as
                // raw text.
                txt_Item.Text = Math.Ceiling(Convert.ToDouble(txt_Weight.Text)).ToString() + " Documents";
                if (Convert.ToDouble(txt_Weight.Text) > Convert.ToDouble(txt_VWeight.Text))
                {
                    txt_ChargeWeight.Text = txt_Weight.Text;
                }
                else
                {
                    txt_ChargeWeight.Text = txt_VWeight.Text;
                }
            }
            else
            {
                // Outside MOFA the larger weight is multiplied by 1000 and shown with N0 grouping.
                // With weight 1.2 and volumetric 0.8 the charge weight is "1,200". When the two
                // are equal, the volumetric branch runs and gives the same number.
                if (Convert.ToDouble(txt_Weight.Text) > Convert.ToDouble(txt_VWeight.Text))
                {
                    txt_ChargeWeight.Text = txt_Weight.Text != "" ? (Convert.ToDouble(txt_Weight.Text) * 1000d).ToString("N0") : "0";
                }
                else
                {
                    txt_ChargeWeight.Text = txt_VWeight.Text != "" ? (Convert.ToDouble(txt_VWeight.Text) * 1000d).ToString("N0") : "0";
                }
            }
            // The charge weight handler is called directly with a CancelEventArgs whose Cancel
            // starts as true, so its checks run on the value just set.
            txt_ChargeWeight_Validating(txt_ChargeWeight, new CancelEventArgs(true));
        }

        private void txt_Rate_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Checks run top to bottom and only the first failure is reported. Most checks are skipped
        /// while the cancel box is ticked. The flyer, serial, description-length and address-length
        /// checks still apply then.
        /// </summary>
        private bool ValidateForm()
        {
            // SRDP and FLYER shipments need a flyer/form number, and ALL IN ONE needs the same
            // field as a serial number.
            if ((cmb_ship_type.Text.Contains("SRDP") || cmb_ship_type.Text.Contains("FLYER")) && string.IsNullOrEmpty(txt_FlyerNo.Text))
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter  flyer / form number");
                return false;
            }
            if (cmb_ship_type.Text.Contains("ALL IN ONE") && string.IsNullOrEmpty(txt_FlyerNo.Text))
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter  Serial / form number");
                return false;
            }
            if (string.IsNullOrEmpty(cmb_ship_type.Text.Trim()) && !chk_Cancel.Checked)
            {
                cmb_ship_type.Focus();
                MessageBox.Show("Please select Shipment type");
                return false;
            }
            if (string.IsNullOrWhiteSpace(txt_Item.Text))
            {
                txt_Item.Focus();
                MessageBox.Show("Goods Description Required");
                return false;
            }
            // Whitespace-only text is already caught above, so this catches only short text: "ab"
            // fails and "abc" passes.
            if (txt_Item.Text.Length < 3)
            {
                txt_Item.Focus();
                MessageBox.Show("Goods description required, minimum 3 charecters");
                return false;
            }
            if (string.IsNullOrEmpty(cmb_City.Text.Trim()) && !chk_Cancel.Checked)
            {
                cmb_City.Focus();
                MessageBox.Show("Please select Destination City");
                return false;
            }
            if (string.IsNullOrEmpty(txt_cnno.Text.Trim()) && !chk_Cancel.Checked)
            {
                txt_cnno.Focus();
                MessageBox.Show("Please enter a valid Consignment No.");
                return false;
            }
            if (string.IsNullOrEmpty(txt_ToName.Text.Trim()) && !chk_Cancel.Checked)
            {
                txt_ToName.Focus();
                MessageBox.Show("Please enter consignee name.");
                return false;
            }
            if (string.IsNullOrEmpty(txt_AddTo.Text.Trim()) && !chk_Cancel.Checked)
            {
                txt_AddTo.Focus();
                MessageBox.Show("Please enter consignee address.");
                return false;
            }
            // The test is on untrimmed length and fails at 25 or fewer, so an address needs at
            // least 26 characters, spaces included.
            if (txt_AddTo.Text.Length <= 25)
            {
                txt_AddTo.Focus();
                MessageBox.Show("Minimum Consignee Address Required 25 length");
                return false;
            }
            if (string.IsNullOrEmpty(txt_FromName.Text.Trim()) && !chk_Cancel.Checked)
            {
                txt_FromName.Focus();
                MessageBox.Show("Please enter shipper name.");
                return false;
            }
            if (string.IsNullOrEmpty(txt_FromAdd.Text.Trim()) && !chk_Cancel.Checked)
            {
                txt_FromAdd.Focus();
                MessageBox.Show("Please enter shipper address.");
                return false;
            }
            if (txt_FromAdd.Text.Length <= 25)
            {
                txt_FromAdd.Focus();
                MessageBox.Show("Minimum shipper Address Required 25 length");
                return false;
            }
            // Only CREDIT needs a client id here. CASH always has one, set when the pay mode was
            // chosen.
            if (string.IsNullOrEmpty(txt_Clnt_id.Text.Trim()) && cmb_PayMode.Text == "CREDIT" && !chk_Cancel.Checked)
            {
                txt_Clnt_id.Focus();
                MessageBox.Show("Please enter Client id");
                return false;
            }
            if (string.IsNullOrEmpty(txt_Pcs.Text.Trim()) && !chk_Cancel.Checked)
            {
                txt_Pcs.Focus();
                MessageBox.Show("Please enter no of pieces");
                return false;
            }
            if (string.IsNullOrEmpty(txt_Weight.Text.Trim()) && !chk_Cancel.Checked)
            {
                txt_Weight.Focus();
                MessageBox.Show("Please enter Weight in grams");
                return false;
            }
            if (string.IsNullOrEmpty(txt_DValue.Text.Trim()) && !chk_Cancel.Checked)
            {
                txt_DValue.Focus();
                MessageBox.Show("Please enter declared value.");
                return false;
            }
            if (Convert.ToDouble(txt_Amount.Text) <= 0d && !chk_Cancel.Checked)
            {
                txt_Rate.Focus();
                MessageBox.Show("Rate not found...!\n\n Please Update Rate");
                return false;
            }
            if (Convert.ToDouble(txt_Rate.Text) <= 0d && !chk_Cancel.Checked)
            {
                txt_Rate.Focus();
                MessageBox.Show("Rate not found...!\n\n Please Update Rate");
                return false;
            }
            return true;
        }

        private void txt_FixRate_KeyDown1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the fixed rate goes straight to the save button.
                cmd_Save.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FixRate_Validating(object sender, CancelEventArgs e)
        {
            // Non-numeric text keeps focus here. A value of zero or less passes but changes
            // nothing.
            if (!Information.IsNumeric(txt_FixRate.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }
            if (Convert.ToDouble(txt_FixRate.Text) > 0d)
            {
                // The fixed rate becomes the rate shown, and the amount is that rate plus the
                // insured share of the declared value. Fixed 500, declared 10000 and insurance 1
                // give 500 + 100 = "600.00".
                txt_Rate.Text = Convert.ToDouble(txt_FixRate.Text).ToString("N2");
                double amount = Convert.ToDouble(txt_FixRate.Text) + Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100d;
                txt_Amount.Text = amount.ToString("N2");
                CalculateCompaign();
                // The extra charge handler then adds extra, Mtd and fuel charges when the basis is weight.
                txt_Extra_Validating(txt_Extra, new CancelEventArgs());
            }
        }

        private void txt_Extra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmd_Save.Focus();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Empty extra and rate boxes are filled with "0". Any exception is only shown in a message
        /// box, so this handler never cancels validation.
        /// </summary>
        private void txt_Extra_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                eDAL.ClientHelper helper = new eDAL.ClientHelper();
                if (string.IsNullOrEmpty(txt_Extra.Text))
                {
                    txt_Extra.Text = "0";
                }
                // An empty rate is set to "0" and the amount calculation is skipped for this pass.
                // The else-if means it runs only when a rate was already present.
                if (string.IsNullOrEmpty(txt_Rate.Text))
                {
                    txt_Rate.Text = "0";
                }
                else if (cmb_ship_type.SelectedIndex >= 0)
                {
                    // The rate basis comes from the helper for the selected shipment type,
                    // upper-cased before comparing. SelectedValue is unboxed to int here, so it
                    // must hold an int.
                    if (Strings.UCase(helper.get_Rate_Calculate((int)cmb_ship_type.SelectedValue)) == "WEIGHT")
                    {
                        // Here, unlike the fixed-rate handler, the insurance share is rounded
                        // first with banker's rounding: declared 333 at 1.5% gives 4.995, rounded
                        // to 5, before fixed, extra, Mtd and fuel amounts are added.
                        double amount = Math.Round(Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100d)
                            + Convert.ToDouble(txt_FixRate.Text)
                            + Convert.ToDouble(txt_Extra.Text)
                            + Convert.ToDouble(txt_Mtd_Amount.Text)
                            + Convert.ToDouble(txt_fuel_impact.Text);
                        txt_Amount.Text = amount.ToString("N2");
                        CalculateCompaign();
                        // Convert.ToInt32 on a double rounds half to even, so an amount of 600.5
                        // passes 600 and 601.5 passes 602.
                        CalculateTotalVas(Convert.ToInt32(Convert.ToDouble(txt_Amount.Text)));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_Clnt_id_KeyDown1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the client id skips ahead to the shipper mobile box.
                txt_FromMob.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Clnt_id_Validating(object sender, CancelEventArgs e)
        {
            eDAL.ClientHelper helper = new eDAL.ClientHelper();
            // The cash id under CREDIT is flagged and cancelled. The code still goes on to pad the
            // id and query the helper.
            if (cmb_PayMode.Text == "CREDIT" && txt_Clnt_id.Text == "999999")
            {
                Interaction.MsgBox("Wrong mode of payment", MsgBoxStyle.OkOnly);
                e.Cancel = true;
            }
            if (txt_Clnt_id.Text.Trim().Length > 0)
            {
                // Short ids are zero-padded to six characters, so "42" becomes "000042". The
                // padded id, destination city and shipment type are then passed to get_MinKg,
                // whose return value is not used here.
                txt_Clnt_id.Text = txt_Clnt_id.Text.PadLeft(6, '0');
                helper.get_MinKg(txt_Clnt_id.Text, Convert.ToInt32(comFunction.d_city_id), Convert.ToInt32(cmb_ship_type.SelectedValue));
            }
            else
            {
                // An empty id always cancels validation, whatever the pay mode.
                MessageBox.Show("Please enter client id");
                e.Cancel = true;
            }
        }

        private void cmb_client_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the list is rebinding or nothing is selected, and
            // then the id is left as it is.
            if (cmb_client_name.SelectedValue != null)
            {
                txt_Clnt_id.Text = cmb_client_name.SelectedValue.ToString();
            }
        }

        private void txt_Lenght_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The dimension boxes chain Enter from length to width, then height, then charge
                // weight.
                txt_Width.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Lenght_TextChanged(object sender, EventArgs e)
        {
            // Volumetric weight is L × H × W / 5, rounded to two places, then shown with no
            // decimals. 30, 20 and 10 give 1200, shown as "1,200". An empty or partly typed side
            // counts as zero, so the result stays 0 until all three parse.
            double volume = Math.Round(ParseOrZero(txt_Lenght.Text) * ParseOrZero(txt_Height.Text) * ParseOrZero(txt_Width.Text) / 5d, 2);
            txt_VWeight.Text = volume.ToString("N0");
        }

        /// <summary>
        /// TryParse uses the current culture, and any text it rejects gives 0 instead of an
        /// exception.
        /// </summary>
        private static double ParseOrZero(string text)
        {
            double value;
            return double.TryParse(text, out value) ? value : 0d;
        }

        private void txt_Height_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on height goes to charge weight, which then leads on to rate.
                txt_ChargeWeight.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Height_TextChanged(object sender, EventArgs e)
        {
            // Same formula as for length and width, so a change to any of the three sides
            // refreshes the volumetric weight.
            double volume = Math.Round(ParseOrZero(txt_Lenght.Text) * ParseOrZero(txt_Height.Text) * ParseOrZero(txt_Width.Text) / 5d, 2);
            txt_VWeight.Text = volume.ToString("N0");
        }

        private void txt_Width_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txt_Height.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Width_TextChanged(object sender, EventArgs e)
        {
            double volume = Math.Round(ParseOrZero(txt_Lenght.Text) * ParseOrZero(txt_Height.Text) * ParseOrZero(txt_Width.Text) / 5d, 2);
            txt_VWeight.Text = volume.ToString("N0");
        }

        private void txt_VWeight_TextChanged(object sender, EventArgs e)
        {
            // Same charge weight rule as weight validation, but in the non-MOFA branch the
            // volumetric weight wins only when strictly greater. On a tie the actual weight is
            // used, which gives the same number.
            if (cmb_ship_type.Text.Contains("MOFA"))
            {
                txt_Item.Text = Math.Ceiling(Convert.ToDouble(txt_Weight.Text)).ToString() + " Documents";
                if (Convert.ToDouble(txt_Weight.Text) > Convert.ToDouble(txt_VWeight.Text))
                {
                    txt_ChargeWeight.Text = txt_Weight.Text;
                }
                else
                {
                    txt_ChargeWeight.Text = txt_VWeight.Text;
                }
            }
            else
            {
                if (Convert.ToDouble(txt_VWeight.Text) > Convert.ToDouble(txt_Weight.Text))
                {
                    txt_ChargeWeight.Text = txt_VWeight.Text != "" ? (Convert.ToDouble(txt_VWeight.Text) * 1000d).ToString("N0") : "0";
                }
                else
                {
                    txt_ChargeWeight.Text = txt_Weight.Text != "" ? (Convert.ToDouble(txt_Weight.Text) * 1000d).ToString("N0") : "0";
                }
            }
        }

        private void txt_Weight_TextChanged(object sender, EventArgs e)
        {
            double weight;
            if (cmb_ship_type.Text.Contains("MOFA"))
            {
                // On MOFA this Ceiling call uses TryParse, so an empty or partly typed value gives
                // zero documents.
                txt_Item.Text = Math.Ceiling(double.TryParse(txt_Weight.Text, out weight) ? weight : 0d).ToString() + " Documents";
                // The weight is parsed again into the same variable for the comparison. Text that
                // does not parse counts as zero, so the volumetric weight wins.
                double.TryParse(txt_Weight.Text, out weight);
                if (Convert.ToDouble(txt_VWeight.Text) > weight)
                {
                    txt_ChargeWeight.Text = txt_VWeight.Text;
                }
                else
                {
                    txt_ChargeWeight.Text = txt_Weight.Text;
                }
            }
            else
            {
                double.TryParse(txt_Weight.Text, out weight);
                if (Convert.ToDouble(txt_VWeight.Text) > weight)
                {
                    txt_ChargeWeight.Text = txt_VWeight.Text != "" ? (Convert.ToDouble(txt_VWeight.Text) * 1000d).ToString("N0") : "0";
                }
                else
                {
                    txt_ChargeWeight.Text = txt_Weight.Text != "" ? (Convert.ToDouble(txt_Weight.Text) * 1000d).ToString("N0") : "0";
                }
            }
        }

        private void txt_ChargeWeight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on charge weight moves to the rate box.
                txt_Rate.Focus();
                e.SuppressKeyPress = true;
            }
        }
    }
}
