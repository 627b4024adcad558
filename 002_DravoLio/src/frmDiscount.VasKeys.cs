/*
 * Handles the discount booking form's keyboard flow, value-added-service (VAS) charges, reprint
 * actions and shipper/consignee autofill. Choosing a VAS in cmb_vas sets its rate from the origin
 * city (comFunction.d_city_id), the destination city (cmb_Disc_City) and the zone table listZones;
 * btnAddVas_Click then checks the entry, appends it to the dg_vas grid and recomputes chargeable
 * weight. AddVasBookingDetail later reads dg_vas back into VasBooking records, so the grid's
 * column order (id, title, code, amount) is a contract between these methods. Mobile-number
 * validators fill address fields from the cached dtShipper and dtConsingee tables, and most
 * KeyDown handlers turn Enter into Tab.
 */
namespace DravoLio
{
    using eDAL;
    using ZXing;
    using ZXing.Common;
    using Microsoft.VisualBasic.FileIO;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO.Ports;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmDiscount : Form
    {
        /// <summary>
        /// On Enter, a TextBox named txt_Disc_cnno has its text put back to lblLastCN's text, shows
        /// a message and keeps focus. Any other TextBox does nothing. A sender that is not a
        /// TextBox moves focus with a Tab. The key press is suppressed in every Enter case, so it
        /// never reaches the control.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt;
            if (e.KeyCode == Keys.Return)
            {
                if (sender is TextBox)
                {
                    txt = sender as TextBox;
                    if (txt.Name.Equals("txt_Disc_cnno"))
                    {
                        txt.Text = this.lblLastCN.Text;
                        MessageBox.Show("CN already booked. Please download consignments.");
                        txt.Focus();
                    }
                }
                else
                {
                    SendKeys.Send("{Tab}");
                }
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Fills txtVasAmount with the rate for the selected VAS and enables or locks it. Clearing
        /// the selection to -1, as btnAddVas_Click does after adding, also raises this handler, and
        /// the index guard below makes that call a no-op.
        /// </summary>
        private void cmb_vas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VASHelper hepler = new VASHelper();
                var vass = hepler.getAllVas();
                CityHelper cityHep = new CityHelper();
                List<City> lCity = cityHep.getAllClients(true);
                if (cmb_vas.SelectedIndex > -1)
                {
                    // With the TESTING SERVICE discount, a discount code must be chosen in cmbNts
                    // before any VAS rate is shown.
                    if (cmbDiscount.Text == "TESTING SERVICE" && cmbNts.Text == "")
                    {
                        MessageBox.Show("Please select discount code.");
                        cmbNts.Focus();
                        return;
                    }
                    int vas = Convert.ToInt32(cmb_vas.SelectedValue.ToString());
                    string isOptional = vass.Where(v => v.Id == vas).Select(v => v.isOptional).FirstOrDefault();
                    VAS objVas = (from v in vass
                                  where v.Id == vas
                                  select v).FirstOrDefault();

                    // The zone colour comes from the first DISCOUNT zone whose city list holds
                    // both the origin and the destination city. If no zone holds both, it is null.
                    // Then comFunction.zone matches it only if that is null too, so the
                    // different-zone rate applies.
                    string zoneColor = listZones.Where(v => ((v.City.Contains(Convert.ToInt32(comFunction.d_city_id)) && v.City.Contains(Convert.ToInt32(cmb_Disc_City.SelectedValue)))) && v.print_industry.Contains("DISCOUNT")).Select(v => v.zone_Color).FirstOrDefault();
                    // Rate choice, in order: origin and destination both in {486, 1202} gives the
                    // local rate, e.g. origin 486 to destination 1202. The same city on both ends
                    // also gives the local rate. Otherwise a matching zone gives SameZoneVas, and
                    // anything else gives DifferentZoneVas.
                    if ((Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) == 486)
                        && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202))
                    {
                        txtVasAmount.Text = objVas.LocalVas.ToString();
                    }
                    else
                    {
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                        {
                            txtVasAmount.Text = objVas.LocalVas.ToString();
                        }
                        else if (comFunction.zone == zoneColor)
                        {
                            txtVasAmount.Text = objVas.SameZoneVas.ToString();
                        }
                        else if (comFunction.zone != zoneColor)
                        {
                            txtVasAmount.Text = objVas.DifferentZoneVas.ToString();
                        }
                    }

                    // Only VAS entries flagged "Y" as optional let the operator edit the amount.
                    // btnAddVas_Click then holds the typed value to the computed rate as a floor.
                    if (isOptional == "Y")
                    {
                        txtVasAmount.Enabled = true;
                    }
                    else
                    {
                        txtVasAmount.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checks the selected VAS and appends it to dg_vas as {Id, Title, Vas_Code, amount text},
        /// then recalculates chargeable weight. Any failure on the way returns early, leaves focus
        /// on the field to correct and adds no row. Exceptions from parsing are shown as a message
        /// box.
        /// </summary>
        private void btnAddVas_Click(object sender, EventArgs e)
        {
            try
            {
                VASHelper hepler = new VASHelper();
                var vass = hepler.getAllVas();
                CityHelper cityHep = new CityHelper();
                List<City> lCity = cityHep.getAllClients(true);
                // This zone is looked up from the destination city alone.
                // cmb_vas_SelectedIndexChanged requires both cities, so the two handlers can pick
                // different rate tiers for the same route.
                string Szone = listZones.Where(v => v.City
                     .Contains(Convert.ToInt32(cmb_Disc_City.SelectedValue))
                     && v.print_industry.Contains("DISCOUNT"))
                     .Select(v => v.zone_Color).FirstOrDefault();
                if (cmb_vas.SelectedIndex > -1)
                {
                    // Once a VAS is being added, the discount code combo is locked. Turning off
                    // the grid's blank new-row keeps Rows.Count and the loops below to real VAS
                    // rows only. The placeholder row's empty cells would otherwise hit Convert on
                    // a null value.
                    cmbNts.Enabled = false;
                    dg_vas.AllowUserToAddRows = false;
                    int vas = Convert.ToInt32(cmb_vas.SelectedValue.ToString());
                    string isOptional = vass.Where(v => v.Id == vas).Select(v => v.isOptional).FirstOrDefault();
                    VAS objVas = (from v in vass
                                  where v.Id == vas
                                  select v).FirstOrDefault();
                    DateTime now = DateTime.Now;
                    // ExpiryDate must be exactly in yyyy-MM-dd form, or ParseExact throws and the
                    // catch shows the message. Only the date parts are compared, so a VAS whose
                    // expiry day is today still passes.
                    DateTime date = DateTime.ParseExact(objVas.ExpiryDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    if (now.Date > date.Date)
                    {
                        MessageBox.Show("This VAS is expired.");
                        cmb_vas.Focus();
                        return;
                    }
                    else
                    {
                        // Cell 0 holds the VAS id written by the Rows.Add below, so each VAS can
                        // be added to a booking only once.
                        foreach (DataGridViewRow row in dg_vas.Rows)
                        {
                            if (Convert.ToInt32(row.Cells[0].Value.ToString()) == objVas.Id)
                            {
                                MessageBox.Show("VAS already added");
                                cmb_vas.Focus();
                                return;
                            }
                        }

                        if (txtVasAmount.Text == "")
                        {
                            MessageBox.Show("Please enter VAS amount.");
                            txtVasAmount.Select();
                            txtVasAmount.Focus();
                            return;
                        }

                        int count = 0;
                        // For optional VAS, the typed amount must reach the rate tier for this
                        // route. For example, a LocalVas of 100 rejects 90 and accepts 100. The
                        // amount must parse as an integer, or Convert throws and the catch shows
                        // the error.
                        if (isOptional == "Y")
                        {
                            count = dg_vas.Rows.Count;
                            // Here the local rate is used when origin and destination are the same city or the
                            // 486/1202 pair.
                            if (((Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) == 486) && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202)) || Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                            {
                                if (Convert.ToInt32(txtVasAmount.Text) < (objVas.LocalVas))
                                {
                                    MessageBox.Show("VAS amount should be greater than " + objVas.LocalVas);
                                    txtVasAmount.Select();
                                    txtVasAmount.Focus();
                                    return;
                                }
                            }
                            else if (comFunction.zone == Szone)
                            {
                                if (Convert.ToInt32(txtVasAmount.Text) < (objVas.SameZoneVas))
                                {
                                    MessageBox.Show("VAS amount should be greater than " + objVas.SameZoneVas);
                                    txtVasAmount.Select();
                                    txtVasAmount.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToInt32(txtVasAmount.Text) < (objVas.DifferentZoneVas))
                                {
                                    MessageBox.Show("VAS amount should be greater than " + objVas.DifferentZoneVas);
                                    txtVasAmount.Select();
                                    txtVasAmount.Focus();
                                    return;
                                }
                            }

                        }
                        else
                        {
                            count = dg_vas.Rows.Count;//Number of row in grid vas
                        }
                        // The column order here is what AddVasBookingDetail reads back: index 0 is
                        // the id, 2 is the code and 3 is the amount.
                        dg_vas.Rows.Add(new object[] { objVas.Id, objVas.Title, objVas.Vas_Code, txtVasAmount.Text });


                        #region Chargable Weight CAlculate after vas
                        // Chargeable weight is the larger of actual and volumetric weight, times
                        // 1000, formatted with N0. For example, weight 1.5 and volumetric 2.25
                        // give 2250, shown as "2,250" with a comma group separator. The comparison
                        // converts both texts before the empty checks run.
                        if (Convert.ToDouble(txt_Disc_Weight.Text) > Convert.ToDouble(txt_Disc_VWeight.Text))
                        {
                            double varWeight = (txt_Disc_Weight.Text == "") ? 0 * 1000 : Convert.ToDouble(txt_Disc_Weight.Text) * 1000;
                            txt_Disc_ChargeWeight.Text = (txt_Disc_Weight.Text == "") ? "0" : varWeight.ToString("N0");
                        }
                        else
                        {
                            double varWeight = (txt_Disc_VWeight.Text == "") ? 0 * 1000 : Convert.ToDouble(txt_Disc_VWeight.Text) * 1000;
                            txt_Disc_ChargeWeight.Text = (txt_Disc_VWeight.Text == "") ? "0" : varWeight.ToString("N0");
                        }
                        // The charge-weight validation is run by hand so the new chargeable weight
                        // flows on at once, without waiting for the field to lose focus.
                        txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
                        #endregion

                        // Clearing the selection and the amount readies the controls for the next
                        // VAS. Because of the index guard, the SelectedIndexChanged this raises
                        // does not refill the amount.
                        cmb_vas.SelectedIndex = -1;
                        txtVasAmount.Text = "";
                    }

                }
                txt_Disc_Item.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Turns every dg_vas row into a VasBooking with the grid's id, code and amount, stamped
        /// with the current consignment number. An empty grid gives an empty list. A conversion
        /// error shows a message and returns null, so callers must tell these two cases apart.
        /// </summary>
        public List<VasBooking> AddVasBookingDetail()
        {
            try
            {
                List<VasBooking> lVasBooking = new List<VasBooking>();
                if (dg_vas.Rows.Count > 0)
                {
                    VASHelper vasHelper = new VASHelper();
                    foreach (DataGridViewRow row in dg_vas.Rows)
                    {
                        VasBooking objVas = new VasBooking();
                        objVas.Vas_Id = Convert.ToInt32(row.Cells[0].Value.ToString());
                        objVas.Vas_Code = row.Cells[2].Value.ToString();
                        // The CN number is the city code followed by the typed CN with dashes
                        // removed. For example, city code "AB" and CN "123-456" give "AB123456".
                        objVas.CN_Number = comFunction.d_City_code + this.txt_Disc_cnno.Text.Replace("-", "");
                        objVas.Vas_Amount = Convert.ToInt32(row.Cells[3].Value.ToString());
                        lVasBooking.Add(objVas);
                    }
                }
                return lVasBooking;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Rejects free text that does not match a list item: typed text with no selected index
        /// cancels validation and keeps focus in the combo. An empty combo passes.
        /// </summary>
        private void cmbDiscount_Validating(object sender, CancelEventArgs e)
        {
            if (this.cmbDiscount.Text != "")
            {
                if (this.cmbDiscount.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select discount type");
                    this.cmbDiscount.Focus();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Prints a discount receipt with an empty CN list argument. The reprint handlers instead
        /// pass a quoted list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.PrintDiscountReceipt("");
        }

        /// <summary>
        /// When a 9-character value is entered with Enter, focus moves to the reprint button.
        /// Marking the key as handled stops it from reaching other handlers.
        /// </summary>
        private void txt_Reprint_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (e.KeyCode == Keys.Return))
            {
                e.Handled = true;
                if (this.txt_Reprint.Text != "")
                {
                    if (this.txt_Reprint.Text.Length == 9)
                    {
                        this.cmd_Reprint.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up every CN under the typed transaction id, prefixed with the city code, and
        /// reprints their airway bills. The CNs are joined into a quoted, comma-separated list,
        /// e.g. A1 and A2 become 'A1','A2'. The box is cleared only after a successful print
        /// request.
        /// </summary>
        private void cmd_Reprint_Awb_Click(object sender, EventArgs e)
        {
            string str = this.txt_Reprint.Text;
            if (str != "")
            {
                DiscountHelper helper = new DiscountHelper();
                List<string> cnList = helper.GetDiscountCnByTranId(comFunction.d_City_code + str);
                if ((cnList != null) && (cnList.Count > 0))
                {
                    string cns = string.Format("'{0}'", string.Join("','", from a in cnList select a));
                    this.PrintDiscountAwb(cns);
                    this.txt_Reprint.Text = "";
                }
                else
                {
                    MessageBox.Show("CN not found..!");
                }
            }
            else if (str.Length < 9)
            {
                MessageBox.Show("Please enter valid cn");
                this.txt_Reprint.Focus();
            }
            else
            {
                this.txt_Reprint.Focus();
            }
        }

        /// <summary>
        /// Works like the airway-bill reprint, with the same lookup and the same quoted list
        /// format, but sends the list to the receipt printer instead.
        /// </summary>
        private void cmd_Reprint_Receipt_Click(object sender, EventArgs e)
        {
            string str = this.txt_Reprint.Text;
            if (str != "")
            {
                DiscountHelper helper = new DiscountHelper();
                List<string> cnList = helper.GetDiscountCnByTranId(comFunction.d_City_code + str);
                if ((cnList != null) && (cnList.Count > 0))
                {
                    string cns = string.Format("'{0}'", string.Join("','", from a in cnList select a));
                    this.PrintDiscountReceipt(cns);
                    this.txt_Reprint.Text = "";
                }
                else
                {
                    MessageBox.Show("CN not found..!");
                }
            }
            else if (str.Length < 9)
            {
                MessageBox.Show("Please enter valid cn");
                this.txt_Reprint.Focus();
            }
            else
            {
                this.txt_Reprint.Focus();
            }
        }

        /// <summary>
        /// Lets through only control keys (backspace, paste shortcuts and so on) and digits, so the
        /// CNIC box takes numbers only. '.' is not a digit, so it is refused either way.
        /// </summary>
        private void txt_FromCnic_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digits-and-control-keys filter as the CNIC box, applied to the NTN box.
        /// </summary>
        private void txt_FromNtn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// After a valid consignee mobile number, fills the receiver's phone, name and address from
        /// the first matching row of dtConsingee. The filter string is built by wrapping the mobile
        /// text in quotes. The fixed number 03111111111, the MOFA and SRDP shipment types, and the
        /// two MANGO OLE discount names skip the autofill, so typed values there are kept.
        /// </summary>
        private void txt_Disc_Mobto_Validated(object sender, EventArgs e)
        {
            if (!((MaskedTextBox)sender).Text.Equals("03111111111") && !this.cmb_Disc_ship_type.Text.Contains("MOFA") && !this.cmb_Disc_ship_type.Text.Contains("SRDP"))
            {
                DataRow row = this.dtConsingee.Select("mobile_to='" + this.txt_Disc_Mobto.Text + "'").FirstOrDefault<DataRow>();
                if (!this.cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") && !this.cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") && row != null)
                {
                    this.txt_Disc_Phto.Text = row["ph_to"].ToString();
                    // The verbatim strings remove the literal four-character texts \r\n and \n\r,
                    // not real line breaks.
                    this.txt_Disc_ToName.Text = row["Name_to"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                    this.txt_Disc_AddTo.Text = row["add_to"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                }
            }
        }

        /// <summary>
        /// A receiver mobile passes only when the mask is full and starts with "03". Otherwise
        /// validation is cancelled, so the Validated autofill does not run and focus stays on the
        /// form.
        /// </summary>
        private void txt_Disc_Mobto_Validating(object sender, CancelEventArgs e)
        {
            if ((sender as MaskedTextBox).MaskFull)
            {
                if (!(sender as MaskedTextBox).Text.StartsWith("03"))
                {
                    MessageBox.Show("Invalid Mobile Number");
                    e.Cancel = true;
                    base.Select();
                    this.Focus();
                }
            }
            else
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
                base.Select();
                this.Focus();
            }
        }

        /// <summary>
        /// Autofills the sender's phone, name, address, CNIC and NTN from the first dtShipper row
        /// with this mobile number, unless the number is 03111111111. The sender fields' tab stops
        /// are turned back on in every case.
        /// </summary>
        private void txt_Disc_FromMob_Validated(object sender, EventArgs e)
        {
            if (!((MaskedTextBox)sender).Text.Equals("03111111111"))
            {
                DataRow row = (from r in this.dtShipper.Select("mobile_from='" + this.txt_Disc_FromMob.Text + "'")
                               select r).FirstOrDefault<DataRow>();
                if (row != null)
                {
                    this.txt_Disc_FromPhone.Text = row["ph_from"].ToString();
                    this.txt_Disc_FromName.Text = row["Name_from"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                    this.txt_Disc_FromAdd.Text = row["add_from"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                    this.txt_FromCnic.Text = row["cnic_from"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                    this.txt_FromNtn.Text = row["ntn_from"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                }
            }
            this.SameShipperTabCheck();
        }

        /// <summary>
        /// Same full-mask and "03" prefix check as the receiver mobile. A failure cancels
        /// validation, so the sender autofill is skipped.
        /// </summary>
        private void txt_Disc_FromMob_Validating(object sender, CancelEventArgs e)
        {
            if ((sender as MaskedTextBox).MaskFull)
            {
                if (!(sender as MaskedTextBox).Text.StartsWith("03"))
                {
                    MessageBox.Show("Invalid Mobile Number");
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Puts the sender mobile, phone, name and address fields back into the tab order. It sets
        /// TabStop to true and never clears it.
        /// </summary>
        public void SameShipperTabCheck()
        {
            this.txt_Disc_FromMob.TabStop = true;
            this.txt_Disc_FromPhone.TabStop = true;
            this.txt_Disc_FromName.TabStop = true;
            this.txt_Disc_FromAdd.TabStop = true;
        }

        private void txt_FlyerNo_Enter(object sender, EventArgs e)
        {
        }

        private void txt_FlyerNo_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter acts as Tab here and in the other KeyDown handlers below that only forward the
        /// key. Suppressing the key press keeps the Enter from reaching the control itself.
        /// </summary>
        private void txt_FlyerNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_cnno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void cmbDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_Code_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void cmbNts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// With the GOLOOTLO DISCOUNT type and no discount code entered yet, Enter enables the code
        /// box and moves there instead of tabbing on. That Enter is not suppressed.
        /// </summary>
        private void cmb_Disc_ship_type_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.cmbDiscount.Text.Contains("GOLOOTLO DISCOUNT") && (this.txt_Disc_Code.Text == ""))
                {
                    this.txt_Disc_Code.Enabled = true;
                    this.txt_Disc_Code.Focus();
                }
                else
                {
                    SendKeys.Send("{Tab}");
                    e.SuppressKeyPress = true;
                }
            }

        }

        private void cmb_Disc_City_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_Item_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_Pcs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_Weight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_Mobto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_Phto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_ToName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_AddTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_FromMob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_FromPhone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromCnic_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromNtn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromCnic_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_FromName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_FromAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Disc_Weight_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For ALL IN ONE or DOCUMENT CARE shipment types the flyer number may hold letters and
        /// digits. For every other type only digits and control keys are accepted.
        /// </summary>
        private void txt_FlyerNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(this.cmb_Disc_ship_type.Text.Contains("ALL IN ONE") || this.cmb_Disc_ship_type.Text.Contains("DOCUMENT CARE")))
            {
                if ((char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else if (char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
