/*
 * Validates numeric entries on the consignment booking form, fetches the next consignment number
 * for the chosen shipment type and computes the booking charge. GetCn asks CODBookingHelper for
 * the highest number in the "OVERNIGHT" or "DETAIN" series, depending on the shipment type code.
 * It formats that number as three dash-separated groups and disables the add button when the
 * series is empty. LeopardsCodRateCalculator fills a RateParam from the city, shipment, pay mode,
 * weight and pieces fields, then adds the returned amount to the fuel and extra charges. The
 * remaining handlers strip punctuation from free-text fields, fill in consignee details from a
 * cached table and turn Enter into Tab.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace DravoLio
{
    public partial class frmCodElroliaCn : Form
    {
        #region CN Validation

        /// <summary>
        /// Setting e.Cancel keeps focus in the box until the value passes. Pieces must be a whole
        /// number from 1 to 50, so "0" fails, "50" passes and "51" fails.
        /// </summary>
        private void txt_Pcs_Validating(object sender, CancelEventArgs e)
        {
            int pcs;
            if (!int.TryParse(txt_Pcs.Text, out pcs))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }

            if (Convert.ToInt32(txt_Pcs.Text) <= 0)
            {
                MessageBox.Show("Value should be greater than zero");
                e.Cancel = true;
                return;
            }
            if (Convert.ToInt32(txt_Pcs.Text) > 50)
            {
                MessageBox.Show("Maximum 50 pcs allowed.");
                e.Cancel = true;
                return;
            }
        }

        private void txt_ChargeWeight_Validating(object sender, CancelEventArgs e)
        {
            // IsNumeric accepts decimal text such as "2.5", which an integer parse would reject.
            // The weight must also be strictly positive.
            if (!Information.IsNumeric(txt_ChargeWeight.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }

            if (Convert.ToDecimal(txt_ChargeWeight.Text) <= 0)
            {
                MessageBox.Show("Value should be greater than zero");
                e.Cancel = true;
                return;
            }
        }

        private void txt_Extra_Validating(object sender, CancelEventArgs e)
        {
            // The extra charge gets the same numeric and greater-than-zero check as the weight,
            // but it is converted to double.
            if (!Information.IsNumeric(txt_Extra.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }

            if (Convert.ToDouble(txt_Extra.Text) <= 0)
            {
                MessageBox.Show("Value should be greater than zero");
                e.Cancel = true;
                return;
            }
        }

        private void txt_Reprint_Validating(object sender, CancelEventArgs e)
        {
            if (!(txt_Reprint.Text.Contains('-') || txt_Reprint.Text.Length <= 9))
            {
            }
        }
        #endregion

        /// <summary>
        /// Puts the next consignment number into cn_Numbertext. If the selected type has no numbers
        /// downloaded, it disables adding and may close the form.
        /// </summary>
        public void GetCn()
        {
            try
            {
                // Clearing the text first means a shipment type outside both code lists leaves the
                // number empty.
                eDAL.CODBookingHelper bookingH = new eDAL.CODBookingHelper(); cn_Numbertext.Text = "";
                var overnight_cities = lstcities.Where(c => (c.Express_Flag ?? "").Contains("T")).ToList();

                // -------------------- Start Another CN for Overnight -------------
                if ((int)cmb_ship_type.SelectedValue == 17 || (int)cmb_ship_type.SelectedValue == 20 || (int)cmb_ship_type.SelectedValue == 21 || (int)cmb_ship_type.SelectedValue == 22 || (int)cmb_ship_type.SelectedValue == 23 || (int)cmb_ship_type.SelectedValue == 24 || (int)cmb_ship_type.SelectedValue == 25 || (int)cmb_ship_type.SelectedValue == 27 || (int)cmb_ship_type.SelectedValue == 28 || (int)cmb_ship_type.SelectedValue == 32 || (int)cmb_ship_type.SelectedValue == 35 || (int)cmb_ship_type.SelectedValue == 36 || (int)cmb_ship_type.SelectedValue == 37 || (int)cmb_ship_type.SelectedValue == 40 || (int)cmb_ship_type.SelectedValue == 41 || (int)cmb_ship_type.SelectedValue == 52 || (int)cmb_ship_type.SelectedValue == 53)
                {
                    // The second Insert runs on the already lengthened string, so index 7 falls
                    // after the sixth original digit: "123456789" becomes "123-456789" and then
                    // "123-456-789". An empty result from the helper leaves the field empty.
                    cn_Numbertext.Text = String.IsNullOrEmpty(bookingH.GetMaxCodCN("OVERNIGHT", comFunction.Express_Id)) ? "" : bookingH.GetMaxCodCN("OVERNIGHT", comFunction.Express_Id).Insert(3, "-").Insert(7, "-");
                    // An all-zero number from the helper means no overnight numbers are available,
                    // so the flag is cleared and the add button is disabled.
                    if (cn_Numbertext.Text == "000-000-000")
                    {
                        MessageBox.Show("Please download Overnight consignments!"); overnight_cn_avail = false;
                        btn_Disc_Add.Enabled = false;
                    }
                    else
                        btn_Disc_Add.Enabled = true;
                }
                // -------------------- End Another CN for Overnight -------------

                // -------------------- Start Another CN for Detain -------------
                else if ((int)cmb_ship_type.SelectedValue == 2 || (int)cmb_ship_type.SelectedValue == 33 || (int)cmb_ship_type.SelectedValue == 39 || (int)cmb_ship_type.SelectedValue == 42 || (int)cmb_ship_type.SelectedValue == 43)
                {
                    // Detain shipment codes 2, 33, 39, 42 and 43 draw from the "DETAIN" series,
                    // formatted the same way as overnight numbers.
                    cn_Numbertext.Text = String.IsNullOrEmpty(bookingH.GetMaxCodCN("DETAIN", comFunction.Express_Id)) ? "" : bookingH.GetMaxCodCN("DETAIN", comFunction.Express_Id).Insert(3, "-").Insert(7, "-");
                    if (cn_Numbertext.Text == "000-000-000")
                    {
                        MessageBox.Show("Please download Detain consignments!"); detain_cn_avail = false;
                        btn_Disc_Add.Enabled = false;
                    }
                    else
                        btn_Disc_Add.Enabled = true;
                }
                // -------------------- End Another CN for Detain -------------
                var lastCODNumber = String.IsNullOrEmpty(cn_Numbertext.Text) ? "" : cn_Numbertext.Text.Replace("-", "");

                // Any empty or all-zero result ends the method here. This method only ever clears
                // the two availability flags, and the form closes only once both have been
                // cleared.
                if (cn_Numbertext.Text == "000-000-000" || String.IsNullOrEmpty(lastCODNumber) || lastCODNumber == "000000000")
                {
                    if (!overnight_cn_avail && !detain_cn_avail)
                        Close();
                    return;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void cn_Numbertext_Validating(object sender, CancelEventArgs e)
        {
        }

        #region Rate Calculation Methods

        //ELROLIA COD Rate Calculator 
        private void LeopardsCodRateCalculator(eDAL.ApiCodRate rate)
        {
            // The loader stays at half while the calculator runs. Both the error path and the
            // normal path set it to 100 and hide it.
            prg_loader.Value = 50;
            prg_loader.Show();
            RateParam rateParam = new RateParam();
            ClientRateCalculate rateManager = new ClientRateCalculate();

            try
            {
                // The same fixed client id is sent on every call.
                rateParam.ClientId = "999999";
                rateParam.Destination = cmb_City.SelectedValue.ToString();
                // The local-rate flag comes from the listShip entry whose Shipment_Code_Id matches
                // the selected shipment type.
                rateParam.LocalRateApply = listShip.Where(x => x.Shipment_Code_Id == Convert.ToInt32(cmb_ship_type.SelectedValue)).FirstOrDefault().Local_Rates_Apply;
                rateParam.MinKg = 0;
                rateParam.PayMode = cmb_PayMode.Text;
                rateParam.Shipment = Convert.ToInt16(cmb_ship_type.SelectedValue);
                rateParam.Station = comFunction.d_city_id;
                rateParam.Weight = Convert.ToDecimal(txt_ChargeWeight.Text);
                rateParam.Extra = 0;
                List<eDAL.Shipment> packages = listShip.Where(x => x.Shipment_Code_Id == Convert.ToInt32(cmb_ship_type.SelectedValue)).ToList();
                // Pieces are passed on only when listShip holds at least one entry for the
                // selected type; otherwise 0 is sent.
                if (packages.Count() > 0)
                    rateParam.Pcs = Convert.ToInt32(txt_Pcs.Text);
                else
                    rateParam.Pcs = 0;
                elroliaRate = rateManager.RateCalculator(rateParam);
                // Only a positive Rate updates the fields, so otherwise the rate and total keep
                // their earlier values. With an amount of 250, a fuel impact of 30 and an extra of
                // 20, the total becomes 300.
                if (elroliaRate.Rate > 0)
                {
                    //Current Rate Amount
                    txt_Rate.Text = Convert.ToDouble(elroliaRate.Amount).ToString();
                    double newTotalAmount = (Convert.ToDouble(txt_Rate.Text.ToString())
                      + Convert.ToDouble(txt_fuel_impact.Text.ToString())
                      + Convert.ToDouble(txt_Extra.Text.ToString()));
                    txt_Amount.Text = newTotalAmount.ToString();
                }

            }
            catch (Exception ex)
            {
                // After the message is shown, execution falls through to the hiding lines below,
                // which run again without effect.
                prg_loader.Value = 100;
                prg_loader.Hide();
                MessageBox.Show(ex.Message);
            }
            prg_loader.Value = 100;
            prg_loader.Hide();
        }
        #endregion

        private void txt_Mobto_Validated(object sender, EventArgs e)
        {
            // The lookup is skipped for the mobile number "03111111111" and for shipment types
            // whose text contains MOFA or SRDP.
            if (((MaskedTextBox)sender).Text.Equals("03111111111") || cmb_ship_type.Text.Contains("MOFA") || cmb_ship_type.Text.Contains("SRDP"))
                return;
            // Single quotes are doubled so that a quote typed into the mobile field cannot break
            // the DataTable filter expression. The first matching row fills the phone, name and
            // address fields.
            var row = dtCodConsingee.Select("mobile_to='" + txt_Mobto.Text.Replace("'", "''") + "'").FirstOrDefault();
            if (row != null)
            {
                txt_Phto.Text = row["phn_to"].ToString();
                // These patterns are the literal text backslash-r-backslash-n and its reverse, not
                // real line breaks, and they are removed from the cached values.
                txt_ToName.Text = row["Name_to"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                txt_AddTo.Text = row["add_to"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
            }
        }

        private void txt_FromName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus the way Tab does. SuppressKeyPress stops the Enter key itself
                // from reaching the control.
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void btndiscount_Click(object sender, EventArgs e)
        {
            try
            {
                // The booking form hides while the discount form runs modally. ShowDialog blocks
                // until that form closes, and then this form closes too.
                Hide();
                var frmDis = new frmCodElroliaCnDiscount();
                frmDis.FormClosed += (s, d) =>
                {

                };
                frmDis.ShowDialog();
                frmDis.BringToFront();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region EventHandlers

        private void txt_item_title_Validating(object sender, CancelEventArgs e)
        {
            // Removes quotes, semicolons, slashes, backslashes, commas and backticks, but turns
            // double quotes into spaces. For example, Box "A", 2/3 becomes "Box  A  23".
            txt_item_title.Text = txt_item_title.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
        }
        private void chk_cons_contact_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears and disables both contact fields. Checking re-enables them and
            // seeds the mobile number with "03".
            if (!chk_cons_contact.Checked)
            {
                txt_Mobto.Text = "";
                txt_Phto.Text = "";
                txt_Mobto.Enabled = false;
                txt_Phto.Enabled = false;
            }
            else
            {
                txt_Mobto.Enabled = true;
                txt_Phto.Enabled = true;
                txt_Mobto.Text = "03";
            }
        }

        private void chk_cons_contact_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Phto_Validating(object sender, CancelEventArgs e)
        {
            // Applies the same character cleanup as the item title, here to the consignee phone.
            txt_Phto.Text = txt_Phto.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
        }

        private void txt_FromBrand_Validating(object sender, CancelEventArgs e)
        {
            // Applies the same cleanup to the shipper brand.
            txt_FromBrand.Text = txt_FromBrand.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
        }

        private void txt_FromEmail_Validating(object sender, CancelEventArgs e)
        {
            // Applies the same cleanup to the shipper email, which also removes any commas or
            // slashes the address contains.
            txt_FromEmail.Text = txt_FromEmail.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
        }
        private void txt_FromName_Validating(object sender, CancelEventArgs e)
        {
            // Applies the same cleanup to the shipper name.
            txt_FromName.Text = txt_FromName.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit dispose, never
            // during finalization, and the base form is disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
