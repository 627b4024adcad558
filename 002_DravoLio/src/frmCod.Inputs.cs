/*
 * Event handlers for a cash-on-delivery booking form: they check and collect the sender,
 * consignee, weight and charge fields into an ApiCODBooking and submit it through bookCodPacket.
 * They also price a chosen value-added service by origin and destination city and zone, total the
 * VAS grid into txt_Extra, and fill sender details from the cached dtCodShipper table. State
 * shared across handlers includes _volumetricWeights, dtCodShipper, the dg_vas and dg_item grids
 * and the static comFunction values. A booking reads both grids before FormClear empties them, and
 * FormClear detaches some handlers while it resets fields so their logic does not run on the reset
 * values.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using eDAL;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace DravoLio
{
    public partial class frmCod : Form
    {
        #region Event Handlers

        /// <summary>
        /// Runs the checks in order: ValidateForm, then a positive rate, then a selected
        /// destination city, then a positive COD amount, showing a message and moving focus on the
        /// first one that fails. The three Convert.ToInt32 checks are outside the try, so text such
        /// as "0.25" or an empty box throws out of this handler instead of showing a message.
        /// </summary>
        private void btn_Disc_Add_Click(object sender, EventArgs e)
        {
            if (ValidateForm())
            {
                if (Convert.ToInt32(txt_Rate.Text.ToString()) > 0)
                {
                    // SelectedIndex is -1 when no city is chosen, which is what the >= 0 test
                    // rejects.
                    int destCityId = cmb_City.SelectedIndex;
                    if (destCityId >= 0)
                    {
                        if (Convert.ToInt32(txt_cod_amount.Text.ToString()) > 0)
                        {
                            try
                            {
                                ApiCODBooking bcod = new ApiCODBooking();
                                // From here on, any conversion failure in the field mapping is
                                // caught below and shown as a message, and no booking is sent.
                                bcod.api_key = "YOUR_API_KEY";
                                bcod.api_password = "YOUR_API_PASSWORD";
                                bcod.booked_packet_weight = Convert.ToInt32(txt_ChargeWeight.Text.ToString());
                                bcod.booked_packet_no_piece = Convert.ToInt32(txt_Pcs.Text.ToString());

                                bcod.booked_packet_collect_amount = Convert.ToInt32(txt_cod_amount.Text.ToString());
                                // Origin comes from the logged-in context in comFunction, not from
                                // the form; the destination uses the combo's SelectedValue rather
                                // than its index.
                                bcod.origin_city = comFunction.d_city_id;
                                bcod.destination_city = cmb_City.SelectedValue.ToString();
                                bcod.Book_Date = DateTime.Now.ToString("yyyy-MM-dd");
                                bcod.Book_Time = DateTime.Now.ToString("HH:mm:ss");
                                // Removes ' ; / \ , and ` and turns double quotes into spaces, so
                                // "O'Neil, Jr." becomes "ONeil Jr.". The same chain is applied to
                                // the other free-text fields below.
                                bcod.shipment_name_eng = txt_FromName.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                                bcod.shipment_email = txt_FromEmail.Text.ToString();
                                bcod.shipment_phone = txt_FromMob.Text.ToString();
                                bcod.shipment_address = txt_FromAdd.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");

                                bcod.consignment_name_eng = txt_ToName.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                                bcod.consignment_address = txt_AddTo.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                                bcod.consignment_phone = txt_Mobto.Text.ToString();
                                bcod.special_instructions = txt_sp_instruction.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                                // Volumetric dimensions are sent as zero; the piece weights
                                // gathered in _volumetricWeights are not copied into the booking
                                // here.
                                bcod.booked_packet_vol_weight_l = 0;
                                bcod.booked_packet_vol_weight_w = 0;
                                bcod.booked_packet_vol_weight_h = 0;
                                bcod.shipment_type = cmb_ship_type.SelectedText;
                                bcod.Shipper_Id = Convert.ToInt32(txt_shipperId.Text.ToString());
                                // The shipper id text feeds both the numeric Shipper_Id and the
                                // string shipment_id.
                                bcod.shipment_id = txt_shipperId.Text.ToString();
                                bcod.pcs = Convert.ToInt32(txt_Pcs.Text.ToString());
                                // This second assignment to shipment_type overwrites the
                                // SelectedText value set above, so the combo's Text is what is
                                // sent.
                                bcod.shipment_type = cmb_ship_type.Text;
                                bcod.decalred_value = Convert.ToInt32(txt_decl_val.Text.ToString());
                                bcod.Rate = Convert.ToInt32(txt_Rate.Text.ToString());
                                bcod.Cod_Amount = Convert.ToInt32(txt_cod_amount.Text.ToString());
                                // Insurance amount is the declared value times the insurance
                                // percentage over 100, for example 10000 / 100 * 2 = 200.
                                // Convert.ToInt32 on the double rounds to the nearest integer.
                                bcod.Ins_Amount = Convert.ToInt32((Convert.ToDouble(txt_decl_val.Text) / 100) * Convert.ToDouble(txt_InsuranceValue.Text));
                                bcod.Ins_Value = Convert.ToInt32(txt_InsuranceValue.Text.ToString());
                                bcod.Vas = txt_Extra.Text.ToString();
                                bcod.Fuel_Impact = Convert.ToInt32(txt_fuel_impact.Text.ToString());

                                GstHelper gstHelper = new GstHelper();

                                GstProvince gst = gstHelper.GetGstByProvince(comFunction.d_Province);

                                // Dividing by 100d keeps this in floating point; with integer
                                // division a 17 would become 0 and the tax factor would be 1.
                                int gstPercentage = gst.Gst;
                                double GstTax = ((gstPercentage / 100d) + 1);
                                // Treats txt_Amount as GST-inclusive and backs out the net amount.
                                // For example, with an amount of 1170 and 17%, the factor is 1.17,
                                // the net is 1000 and the GST is 170. With 1000 and 16%, 1000 /
                                // 1.16 = 862.07, so the net rounds to 862 and the GST is 138.
                                double NetAmount = Math.Round(Convert.ToDouble(txt_Amount.Text) / GstTax);
                                double gstAmnt = (Math.Round(Convert.ToDouble(txt_Amount.Text)) - NetAmount);

                                bcod.Gst_Per = gstPercentage;
                                bcod.Gst_Amount = Convert.ToInt32(Math.Round(gstAmnt));
                                bcod.Leopard_Net_Charges = Convert.ToInt32(Math.Round(NetAmount));

                                // The total is parsed as an integer, so an amount with a decimal
                                // part throws here and is reported by the catch.
                                bcod.Leopard_Total_Charges = Convert.ToInt32(txt_Amount.Text.ToString());
                                bcod.user_id = comFunction.U_Id;

                               // Courier and express-office identity from comFunction travels with
                               // the booking as custom data, alongside the total charges as text.
                               ApiExpressDetail expressDetail = new ApiExpressDetail{
                                Cour_Id = comFunction.user_employee_no.ToString(),
                                Express_Id =comFunction.Express_Id.ToString(),
                                Express_Name= comFunction.ExpressName,
                                Leopards_Charges= bcod.Leopard_Total_Charges.ToString()
                                 };

                                 string json = JsonConvert.SerializeObject(expressDetail, Formatting.Indented);
                                 

                                // custom_data always holds exactly one entry, the detail built
                                // above.
                                bcod.custom_data = new List<ApiExpressDetail>();
                                bcod.custom_data.Add(expressDetail);
                                // These sender fields get the raw textbox values, without the
                                // character stripping applied to shipment_name_eng and
                                // shipment_address.
                                bcod.name_from = txt_FromName.Text;
                                bcod.add_from = txt_FromAdd.Text;
                                bcod.mobile_from = txt_FromMob.Text;
                                bcod.ph_from = txt_FromMob.Text;
                                bcod.cnic_from = txt_FromCnic.Text;
                                bcod.ntn_from = "";

                                  // bookCodPacket is async void, so this call returns at its first
                                  // await. Failures after that point are handled inside
                                  // bookCodPacket, not by the catch here.
                                  this.bookCodPacket(bcod);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                        }
                        else
                        {
                            MessageBox.Show("COD Amount cannot be 0!");
                            txt_item_title.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select Destination City!");
                        cmb_City.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Leopards Rate cannot be 0!");
                    txt_Weight.Focus();

                }



            }

        }

        /// <summary>
        /// Fills txtVasAmount with the price of the selected VAS for the current route and unlocks
        /// the box for editing only when the VAS is flagged manual. Every selection change reloads
        /// the full VAS list through VASHelper.
        /// </summary>
        private void cmb_vas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VASHelper vaasHlpr = new VASHelper();
                List<VAS> vass = vaasHlpr.getAllVas();

                CityHelper honHelper = new CityHelper();
                List<City> citylist = honHelper.getAllClients(true);
                if (cmb_vas.SelectedIndex > -1)
                {
                    // If no VAS record matches vasid, Va is null, the price lookup below throws,
                    // and the catch reports it.
                    var vasid = Convert.ToInt32(cmb_vas.SelectedValue.ToString());
                    string manual = vass.Where(v => v.Id == vasid).Select(m => m.IsManual).FirstOrDefault();
                    VAS Va = vass.Where(v => v.Id == vasid).FirstOrDefault();
                    // This is the zone of the destination city. It is compared against
                    // comFunction.zone, the clerk's own zone.
                    string zone = listZones.Where(c => c.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString())).Select(s => s.Color_Zone).FirstOrDefault();
                    // When both the destination and the origin are among the two hard-coded city
                    // ids 1202 and 486, the local price applies even though the cities differ.
                    if ((Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 486)
                        && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202))
                    {
                        txtVasAmount.Text = Va.LocalVas.ToString();
                    }
                    else
                    {
                        // The remaining cases in order: same city uses the local price, the same
                        // zone as comFunction.zone uses the same-zone price, and anything else
                        // uses the different-zone price. A destination with no zone entry gives a
                        // null zone, which falls to the different-zone price unless
                        // comFunction.zone is also null.
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            txtVasAmount.Text = Va.LocalVas.ToString();
                        }
                        else if (comFunction.zone == zone)
                        {
                            txtVasAmount.Text = Va.SameZoneVas.ToString();
                        }
                        else if (comFunction.zone != zone)
                        {
                            txtVasAmount.Text = Va.DifferentZoneVas.ToString();
                        }
                    }
                    // Only the exact string "Y" makes the amount editable; any other value,
                    // including null, locks it to the looked-up price.
                    if (manual == "Y")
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
        /// Sums the amount column (index 3) of every dg_vas row into txt_Extra. For example, rows
        /// of 50 and 100 give "150", and an empty grid gives "0". If any amount cell is null or not
        /// an integer, the exception skips the assignment and txt_Extra keeps its old value.
        /// </summary>
        public void CalculateTotalVas()
        {
            try
            {
                int sum = 0;
                foreach (DataGridViewRow r in dg_vas.Rows)
                {
                    dg_vas.Columns[0].Visible = false;
                    string id = r.Cells[0].Value.ToString();
                    string vas_code = r.Cells[1].Value.ToString();
                    string tstype = r.Cells[2].Value.ToString();
                    int Amnt = Convert.ToInt32(r.Cells[3].Value.ToString());
                    sum += Amnt;

                }
                txt_Extra.Text = (sum.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The VAS total is refreshed before chrge_wgt_Validate runs, so that method sees the
        /// current txt_Extra. FormClear detaches this handler while it resets the charge weight.
        /// </summary>
        private void txt_ChargeWeight_TextChanged(object sender, EventArgs e)
        {
            CalculateTotalVas();
            chrge_wgt_Validate();


        }

        /// <summary>
        /// Opens frmVolWeight modally on the same _volumetricWeights list instance, so any change
        /// the dialog makes to that list is visible here after ShowDialog returns. The piece count
        /// and weight fields are updated only when the total weight is positive. For example,
        /// weights of 1.5, 2 and 0.25 give Pcs "3" and VWeight "3.75".
        /// </summary>
        private void btnPiecesView_Click(object sender, EventArgs e)
        {
            try
            {
                txt_VWeight.Focus();
                frmVolWeight frm = null;
                frm = new frmVolWeight(_volumetricWeights, false, "COD");
                frm.ShowDialog(this);
                if (_volumetricWeights.Sum(w => w.Weight) > 0)
                {
                    txt_Pcs.Text = _volumetricWeights.Count.ToString();
                    txt_VWeight.Text = _volumetricWeights.Sum(w => w.Weight).ToString("N2");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Replacing the list also rewrites the piece count and the N2-formatted volumetric weight.
        /// Setting null throws on the Count access.
        /// </summary>
        public List<VolumetricWeight> VolumetricWeights
        {
            get { return _volumetricWeights; }
            set
            {
                _volumetricWeights = value;
                txt_Pcs.Text = _volumetricWeights.Count.ToString();
                txt_VWeight.Text = _volumetricWeights.Sum(w => w.Weight).ToString("N2");
            }
        }

        /// <summary>
        /// Looks up the entered shipper id in dtCodShipper and fills the sender fields from the
        /// matching row, or clears them when there is no match. It never sets e.Cancel, so focus
        /// always moves on. Blank input skips the lookup entirely.
        /// </summary>
        private void txt_shipperId_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(txt_shipperId.Text.ToString()))
                {
                    string PrvMobileNumber = txt_FromMob.Text;
                    // Doubling apostrophes keeps the id inside the quoted literal of the
                    // DataTable.Select filter expression.
                    var row = dtCodShipper.Select("Shipper_id='" + txt_shipperId.Text.ToString().Replace("'", "''") + "'").FirstOrDefault();
                    {
                        if (row != null)
                        {

                            // A differing mobile number only triggers a warning; the stored number
                            // then replaces what was typed.
                            if (PrvMobileNumber != row["shipper_mobile"].ToString())
                            {
                                MessageBox.Show("Please Verify Mobile Number!" + "\n\n" + "Shipper Mobile against ShipperId:'" + txt_shipperId.Text.ToString() + "' is " + row["shipper_mobile"].ToString());

                            }

                            txt_FromMob.Text = row["shipper_mobile"].ToString();
                            // The verbatim strings strip the literal two-character sequences
                            // backslash-r-backslash-n and backslash-n-backslash-r from the stored
                            // text, not real line breaks.
                            txt_FromName.Text = row["shipper_name"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                            txt_FromBrand.Text = row["shipper_brand_name"].ToString();
                            txt_FromAdd.Text = row["shipper_address"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                            txt_FromCnic.Text = row["shipper_cnic"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");
                            txt_FromEmail.Text = row["shipper_email"].ToString().Replace(@"\r\n", "").Replace(@"\n\r", "");


                            txt_Pcs.Focus();

                        }
                        else
                        {
                            // An unknown id also clears the id box itself and sends focus to the
                            // create-shipper button.
                            txt_FromMob.Text = "";
                            txt_FromName.Text = "";
                            txt_FromAdd.Text = "";
                            txt_FromCnic.Text = "";
                            txt_FromEmail.Text = "";
                            txt_shipperId.Text = "";
                            MessageBox.Show("No Shipper found against this Shipper Id!");
                            btnCreateShipper.Focus();


                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Accepts the sender mobile only when every mask position is filled and the text starts
        /// with "03"; otherwise focus stays in the box. The sender must be a MaskedTextBox or the
        /// cast throws.
        /// </summary>
        private void txt_FromMob_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (!((MaskedTextBox)sender).MaskFull)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
            else
            {
                if (!((MaskedTextBox)sender).Text.StartsWith("03"))
                {
                    MessageBox.Show("Invalid Mobile Number");
                    e.Cancel = true;
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                FormClear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Resets every booking input to its starting value. Some handlers are detached around the
        /// assignments so that resetting weights or the VAS combo does not run validation,
        /// recalculation or a VAS price lookup.
        /// </summary>
        public void FormClear()
        {
            // Clears the shared list in place, so any other holder of the same reference sees it
            // emptied too.
            _volumetricWeights.Clear();
            txt_item_title.Text = "";

            txt_item_amount.Text = "";

            dg_item.Rows.Clear();
            dg_item.Refresh();

            // Unhooking first stops the -1 selection from running the VAS lookup.
            cmb_vas.SelectedIndexChanged -= new EventHandler(cmb_vas_SelectedIndexChanged);
            cmb_vas.SelectedIndex = -1;
            cmb_vas.SelectedIndexChanged += new EventHandler(cmb_vas_SelectedIndexChanged);
            cmb_vas.Text = "";
            txtVasAmount.Text = "";
            dg_vas.Rows.Clear();
            dg_vas.Refresh();


            // The consignee mobile is pre-filled with the "03" prefix that txt_Mobto_Validating
            // requires.
            txt_Mobto.Text = "03";
            txt_Phto.Text = "";
            txt_ToName.Text = "";
            txt_AddTo.Text = "";
            txt_sp_instruction.Text = "";

            txt_Pcs.Text = "1";
            // The weight is set to the default 0.25 with txt_Weight_Validating detached, and the
            // volumetric and charge weights are zeroed with their TextChanged handlers detached.
            txt_Weight.Validating -= new CancelEventHandler(this.txt_Weight_Validating);
            txt_Weight.Text = "0.25";
            txt_Weight.Validating += new CancelEventHandler(this.txt_Weight_Validating);
            txt_VWeight.TextChanged -= new EventHandler(this.txt_VWeight_TextChanged);
            txt_VWeight.Text = "0";
            txt_VWeight.TextChanged += new EventHandler(this.txt_VWeight_TextChanged);
            txt_ChargeWeight.TextChanged -= new EventHandler(this.txt_ChargeWeight_TextChanged);
            txt_ChargeWeight.Text = "0";
            txt_ChargeWeight.TextChanged += new EventHandler(this.txt_ChargeWeight_TextChanged);
            txt_Rate.Text = "0";
            txt_cod_amount.Text = "0";
            // The declared value defaults to 1, and rdoNI is selected, so the form starts with the
            // no-insurance option.
            txt_decl_val.Text = "1";
            txt_Extra.Text = "0";
            txt_fuel_impact.Text = "0";
            txt_Amount.Text = "0";
            txt_InsuranceValue.Text = "0";
            rdoNI.Checked = true;
            rdoCI.Checked = false;
            rdoPI.Checked = false;



        }

        /// <summary>
        /// After the shipper dialog closes, dtCodShipper is reloaded so a newly created shipper is
        /// found by txt_shipperId_Validating. Focus returns to the id box, and leaving it runs that
        /// lookup. The id is copied back only when the dialog's shppperid is not empty.
        /// </summary>
        private void btnCreateShipper_Click(object sender, EventArgs e)
        {
            try
            {
                frmCodShipper frmshppr = new frmCodShipper();
                frmshppr.ShowDialog();
                BookingHelper bh = new BookingHelper();
                dtCodShipper = bh.FillCodShipper();
                if (frmshppr.shppperid != "")
                {
                    txt_shipperId.Text = frmshppr.shppperid;
                }
                txt_shipperId.Focus();


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Only digits and control keys such as backspace get through; any other key press is
        /// discarded. The same filter is used for txt_CnicTo, txt_item_amount, txt_shipperId and
        /// txtVasAmount.
        /// </summary>
        private void txt_Phto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;

            }

        }

        private void txt_CnicTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;

            }
        }

        private void txt_ToName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows letters, backspace (char 8) and spaces; digits and punctuation are blocked as
            // they are typed.
            e.Handled = !(Char.IsLetter(e.KeyChar) || (e.KeyChar == Convert.ToChar(8)) || (e.KeyChar == ' '));
        }

        /// <summary>
        /// A name needs at least three characters after a non-blank check. Spaces count, so " ab"
        /// passes while "ab" fails, and a failed check keeps focus in the box.
        /// </summary>
        private void txt_ToName_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
                if (textBox.Text.Length < 3)
                {
                    MessageBox.Show("Name Required");
                    e.Cancel = true;
                }

            }
            else
            {
                MessageBox.Show("Name Required");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The address must be longer than 25 characters. Exactly 25 is rejected, while 26 passes.
        /// </summary>
        private void txt_AddTo_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
                if (textBox.Text.Length <= 25)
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

        private void txt_item_amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;

            }

        }

        private void txt_shipperId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;

            }
        }

        private void txt_FromPhone_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtVasAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Awaits bookCod and, when a non-empty tracking number comes back, shows the confirmation
        /// dialog, clears the form and writes a success log entry. An empty track ends the method
        /// with no message. A null result, or any exception from the awaited call, is caught here,
        /// because as async void nothing above can observe it.
        /// </summary>
        private async void bookCodPacket(ApiCODBooking bk)
        {
            try
            {
                ApiLogHelper llg = new ApiLogHelper();
                string user_id = comFunction.U_Id;
                CNDetail cn = await bookCod(bk);
                if (cn.track != "")
                {
                    // The VAS and item lists are built from the grids here, before FormClear runs
                    // after the dialog, since FormClear empties both grids. If either builder
                    // fails it passes null into the dialog.
                    frmConfirmBooking frm = new frmConfirmBooking(comFunction.ExpressinfoByemployeecode, cn, AddVasBookingDetail(cn.track), AddItems(cn.track), Convert.ToInt32(bk.Leopard_Total_Charges), bk.Gst_Amount, Convert.ToInt32(bk.Leopard_Net_Charges));
                    frm.user_id = user_id;
                    frm.ShowDialog();
                    FormClear();
                    // The log entry is written only after the confirmation dialog has been closed
                    // and the form reset.
                    llg.AddApiLogDetail("COD", "API-Booking-Success", "Manual", "199", 1, comFunction.ExpressinfoByemployeecode.Leopards_Userid.ToString());

                    
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Turns each dg_vas row into a VasBooking tied to the tracking number cn, taking the id
        /// from cell 0, the code from cell 2 and the amount from cell 3. An empty grid yields an
        /// empty list; a conversion failure shows the message and returns null instead.
        /// </summary>
        public List<VasBooking> AddVasBookingDetail(string cn)
        {
            try
            {
                List<VasBooking> vas_book = new List<VasBooking>();
                {
                    if (dg_vas.Rows.Count > 0)
                    {
                        VASHelper VasHelper = new VASHelper();
                        foreach (DataGridViewRow r in dg_vas.Rows)
                        {
                            VasBooking book = new VasBooking();
                            book.Vas_Id = Convert.ToInt32(r.Cells[0].Value.ToString());
                            book.Vas_Code = r.Cells[2].Value.ToString();
                            book.CN_Number = cn.ToString();
                            book.Vas_Amount = Convert.ToInt32(r.Cells[3].Value.ToString());
                            vas_book.Add(book);
                        }

                    }
                }
                return vas_book;

            }
            catch (Exception exex)
            {
                MessageBox.Show(exex.Message);

                return null;
            }
        }


        /// <summary>
        /// Turns each dg_item row into a COD_Items entry with title and amount from cells 0 and 1.
        /// Sr_No runs 1, 2, 3 in grid order, and every item carries the current Express_Id. Returns
        /// an empty list for an empty grid and null on a conversion failure.
        /// </summary>
        public List<COD_Items> AddItems(string cn)
        {
            try
            {
                List<COD_Items> coditms = new List<COD_Items>();
                {
                    if (dg_item.Rows.Count > 0)
                    {
                        int i = 1;
                        VASHelper VasHelper = new VASHelper();
                        {
                            foreach (DataGridViewRow r in dg_item.Rows)
                            {
                                COD_Items book = new COD_Items();
                                book.CN_Number = cn.ToString();
                                book.Item_Title = r.Cells[0].Value.ToString();
                                book.Item_Amount = Convert.ToInt32(r.Cells[1].Value.ToString());
                                book.Sr_No = i;
                                book.Express_Id = comFunction.Express_Id;
                                coditms.Add(book);
                                i++;
                            }
                        }
                    }
                }
                return coditms;

            }
            catch (Exception exex)
            {
                MessageBox.Show(exex.Message);

                return null;
            }
        }

        #endregion

        /// <summary>
        /// Special instructions must hold at least three characters. Blank or shorter input keeps
        /// focus in the box.
        /// </summary>
        private void txt_sp_instruction_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
                if (textBox.Text.Length < 3)
                {
                    MessageBox.Show("Special Instruction is Required");
                    e.Cancel = true;
                }

            }
            else
            {
                MessageBox.Show("Special Instruction is Required");
                e.Cancel = true;
            }
        }




        /// <summary>
        /// Enter moves focus on as Tab would, which also triggers this box's Validating handler.
        /// </summary>
        private void txt_sp_instruction_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true; // do this to prevent the 'Ding' sound
            }
        }




        private void txt_decl_val_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true; // do this to prevent the 'Ding' sound
            }

        }

        /// <summary>
        /// Non-numeric or empty input is rejected and keeps focus in the box. A numeric value then
        /// decides whether insurance options are available.
        /// </summary>
        private void txt_decl_val_Validating(object sender, CancelEventArgs e)
        {

            if (!Information.IsNumeric(txt_decl_val.Text.ToString()) || txt_decl_val.Text == "")
            {
                MessageBox.Show("Please enter valid value!");
                e.Cancel = true;
            }
            else
            {
                if (Convert.ToDouble(txt_decl_val.Text.ToString()) <= 0)
                {
                    MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txt_decl_val.Focus();

                }

                // At 5000 or more the insurance choices are enabled. Below that, for example 4999,
                // no-insurance is forced and the other choices are disabled.
                if (Convert.ToDouble(txt_decl_val.Text.ToString()) >= 5000)
                {
                    chkInsured.Enabled = true;
                    rdoPI.Enabled = true;
                    rdoCI.Enabled = true;
                    chkInsured.Focus();

                }
                else
                {
                    rdoNI.Checked = true;
                    rdoPI.Enabled = false;
                    rdoCI.Enabled = false;
                    chkInsured.Enabled = false;
                }
            }

        }

        /// <summary>
        /// A click in the button column removes that VAS row and takes its amount out of the
        /// charges. For example, with rate 200, fuel 20, extra 150 and a removed row of 50, extra
        /// becomes 100 and the amount becomes 200 + 20 + 100 = 320. The amount is rebuilt from its
        /// parts rather than reduced directly. chrge_wgt_Validate runs after any cell-content
        /// click, even when no row is removed.
        /// </summary>
        private void dg_vas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var senderGrid = (DataGridView)sender;
                if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    // The values are read from CurrentRow, while the row that is removed is chosen
                    // by e.RowIndex.
                    var vasid = Convert.ToInt32(senderGrid.CurrentRow.Cells[0].Value);
                    var vasamnt = Convert.ToInt32(senderGrid.CurrentRow.Cells[3].Value);
                    var Extra = Convert.ToInt32(Convert.ToDouble(txt_Extra.Text.ToString()));
                    var Amount = Convert.ToInt32(Convert.ToDouble(txt_Amount.Text.ToString()));
                    var extraCharges = Extra - vasamnt;
                    var totalAmount = Amount - vasamnt;
                    txt_Extra.Text = (Convert.ToInt32(extraCharges)).ToString();
                    var netamount = Convert.ToInt32(txt_Rate.Text.ToString()) + Convert.ToInt32(txt_fuel_impact.Text.ToString()) + Convert.ToInt32(txt_Extra.Text.ToString());
                    txt_Amount.Text = (Convert.ToInt32(netamount)).ToString();
                    dg_vas.Rows.RemoveAt(e.RowIndex);
                }

                chrge_wgt_Validate();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

        }

        private void rdoNI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true; // do this to prevent the 'Ding' sound
            }
        }

        private void rdoPI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true; // do this to prevent the 'Ding' sound
            }
        }



        /// <summary>
        /// Consignee mobile check: the mask must be full and the number must start with "03",
        /// otherwise focus stays in the box. The sender must be a MaskedTextBox.
        /// </summary>
        private void txt_Mobto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (!((MaskedTextBox)sender).MaskFull)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
            else
            {
                if (!((MaskedTextBox)sender).Text.StartsWith("03"))
                {
                    MessageBox.Show("Invalid Mobile Number");
                    e.Cancel = true;
                }
            }


        }
    }
}
