/*
 * Builds and submits cash-on-delivery bookings from this form and keeps its input fields
 * consistent while the user fills them in. The add button gathers and cleans the field values into
 * an ApiCODBooking, works out the tax split, and passes it to bookCodPacket. bookCodPacket checks
 * the CN with a GET call, posts the booking only when that call fails without mentioning a CN, and
 * then hands the booking to a BackgroundWorker. The other handlers fill shipper details from the
 * dtCodShipper table, price value-added services by zone, total the service and item grids, filter
 * keystrokes and enforce minimum lengths. FormClear detaches several handlers while it resets
 * fields so the resets do not trigger validation or recalculation.
 */
using eDAL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace DravoLio
{
    public partial class frmCodElroliaCn : Form
    {

        /// <summary>
        /// Checks run in a fixed order before anything is built: the form-wide ValidateForm, then a
        /// positive courier rate, then a destination city, then a COD amount above zero. Each
        /// failure shows a message and moves focus to the related field without contacting the API.
        /// </summary>
        private void btn_Disc_Add_Click(object sender, EventArgs e)
        {
            if (ValidateForm())
            {
                // Convert.ToInt32 on the text throws for non-numeric or decimal text such as
                // "1.5". This line sits outside the try below, so that exception is not caught
                // here.
                if (Convert.ToInt32(txt_Rate.Text.ToString()) > 0)
                {
                    int dest_city = this.cmb_City.SelectedIndex;
                    // SelectedIndex is -1 when no city is chosen, so any negative index counts as
                    // missing.
                    if (dest_city < 0)
                    {
                        MessageBox.Show("Select Destination City!");
                        cmb_City.Focus();
                    }
                    else if (Convert.ToInt32(txt_cod_amount.Text.ToString()) <= 0)
                    {
                        MessageBox.Show("COD Amount cannot be 0!");
                        txt_item_title.Focus();
                    }
                    else
                    {
                        try
                        {
                            // The button stays disabled while the request is in flight. The catch
                            // below and every failure branch in bookCodPacket turn it back on.
                            btn_Disc_Add.Enabled = false;
                            ApiCODBooking bk = new ApiCODBooking();
                            bk.booked_packet_weight = Convert.ToInt32(txt_ChargeWeight.Text.ToString());
                            bk.booked_packet_no_piece = Convert.ToInt32(txt_Pcs.Text.ToString());
                            bk.booked_packet_collect_amount = Convert.ToInt32(txt_cod_amount.Text.ToString());
                            bk.origin_city = comFunction.d_city_id;
                            bk.destination_city = cmb_City.SelectedValue.ToString();
                            bk.Book_Date = DateTime.Now.ToString("yyyy-MM-dd");
                            bk.Book_Time = DateTime.Now.ToString("HH:mm:ss");
                            // The same Replace chain recurs throughout the file. It removes ' ; /
                            // \ , and ` and turns a double quote into a space. For example,
                            // O'Neil, "Shop" becomes ONeil  Shop .
                            bk.shipment_name_eng = txt_FromName.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            bk.shipment_email = txt_FromEmail.Text.ToString();
                            bk.shipment_phone = txt_FromMob.Text.ToString();
                            bk.shipment_address = txt_FromAdd.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            bk.consignment_name_eng = txt_ToName.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            bk.consignment_address = txt_AddTo.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            bk.consignment_phone = txt_Mobto.Text.ToString();

                            // An empty instruction box is sent as the fixed text "COD Retail"
                            // rather than as an empty string.
                            if (txt_sp_instruction.Text != "")
                            {
                                bk.special_instructions = txt_sp_instruction.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            }
                            else
                            {
                                bk.special_instructions = "COD Retail";
                            }

                            // The volumetric dimensions are always sent as zero from this form.
                            // The volumetric total only reaches the UI through txt_VWeight.
                            bk.booked_packet_vol_weight_l = 0;
                            bk.booked_packet_vol_weight_w = 0;
                            bk.booked_packet_vol_weight_h = 0;
                            // shipment_type is assigned twice. The later assignment from
                            // cmb_ship_type.Text is the value that gets sent.
                            bk.shipment_type = cmb_ship_type.SelectedText;
                            bk.Shipper_Id = Convert.ToInt32(txt_shipperId.Text.ToString());
                            bk.shipment_id = txt_shipperId.Text.ToString();
                            bk.pcs = Convert.ToInt32(txt_Pcs.Text.ToString());
                            bk.shipment_type = cmb_ship_type.Text;
                            bk.shipment_type_id = Convert.ToInt32(cmb_ship_type.SelectedValue);
                            bk.decalred_value = Convert.ToInt32(txt_decl_val.Text.ToString());
                            bk.Rate = Convert.ToInt32(txt_Rate.Text.ToString());
                            bk.Cod_Amount = Convert.ToInt32(txt_cod_amount.Text.ToString());
                            // The insurance amount may hold a fraction, so it is parsed as a
                            // double and rounded. Math.Round uses banker's rounding by default, so
                            // 2.5 becomes 2 and 3.5 becomes 4.
                            bk.Ins_Amount = (int)Math.Round(Convert.ToDouble(txt_InsAmount.Text));
                            bk.Ins_Value = Convert.ToInt32(txt_InsuranceValue.Text.ToString());
                            bk.Vas = txt_Extra.Text.ToString();
                            bk.Fuel_Impact = Convert.ToInt32(txt_fuel_impact.Text.ToString());
                            bk.Charge_weight = Convert.ToDouble(txt_ChargeWeight.Text);

                            // shipment GST and subTotal calculations
                            GstHelper gstHelper = new GstHelper();
                            // The GST rate comes from the province stored in comFunction, not from
                            // the destination city.
                            GstProvince gstProvince = gstHelper.GetGstByProvince(comFunction.d_Province);
                            int gst = gstProvince.Gst;
                            // The total in txt_Amount is treated as tax-inclusive. With a rate of
                            // 16 the factor is 1.16, and 1160 / 1.16 gives 1000 in gstamt. The
                            // next line then gives 1160 - 1000 = 160 in subtotal.
                            double gstFac = gst / 100d + 1;
                            double gstamt = Math.Round(Convert.ToDouble(txt_Amount.Text) / gstFac);
                            double subtotal = Math.Round(Convert.ToDouble(txt_Amount.Text)) - gstamt;
                            bk.Gst_Per = gst;
                            // The names are crossed here. Gst_Amount receives subtotal, which is
                            // the tax part (160 in the example), and the net-charge field receives
                            // gstamt, which is the pre-tax part (1000).
                            bk.Gst_Amount = Convert.ToInt32(Math.Round(subtotal));
                            bk.Leopard_Net_Charges = Convert.ToInt32(Math.Round(gstamt));
                            bk.Leopard_Total_Charges = Convert.ToInt32(txt_Amount.Text.ToString());
                            bk.user_id = comFunction.U_Id;

                            // Custom Data...

                            var obj = new ApiExpressDetail
                            {
                                Cour_Id = comFunction.user_employee_no.ToString(),
                                Express_Id = comFunction.Express_Id.ToString(),
                                Express_Name = comFunction.ExpressName,
                                Leopards_Charges = bk.Leopard_Total_Charges.ToString()
                            };

                            // This string is built but never used. Only the object added to the
                            // list below goes into the posted payload.
                            var custom_data = JsonConvert.SerializeObject(obj, Formatting.Indented);

                            bk.custom_data = new List<ApiExpressDetail>();
                            bk.custom_data.Add(obj);

                            bk.name_from = txt_FromName.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            bk.add_from = txt_FromAdd.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            bk.mobile_from = txt_FromMob.Text;
                            bk.ph_from = txt_FromMob.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            bk.cnic_from = txt_FromCnic.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                            bk.ntn_from = "";
                            // The CN is the origin city code followed by the typed CN with its
                            // dashes removed. For example, code ABC with text 1234-567 gives
                            // ABC1234567.
                            bk.cn_number = comFunction.d_City_code + cn_Numbertext.Text.Replace("-", "");
                            // bookCodPacket is async void and is not awaited. Exceptions inside it
                            // are handled by its own catch, not by the catch below.
                            bookCodPacket(bk);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            btn_Disc_Add.Enabled = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Courier Rate cannot be 0!");
                    txt_Weight.Focus();
                }
            }
        }

        /// <summary>
        /// Reloads the full VAS list and the city list from their helpers every time the selection
        /// changes, then fills txtVasAmount with one of three rates for the selected service.
        /// </summary>
        private void cmb_vas_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                VASHelper vh = new VASHelper();
                List<VAS> vas = vh.getAllVas();

                CityHelper ct = new CityHelper();
                List<City> cities = ct.getAllClients(true);


                if (cmb_vas.SelectedIndex > -1)
                {
                    // The selected service is looked up twice by vas_id, once for its type and
                    // once for the whole record. If the id is not in the list, data is null and
                    // the rate lines below throw into the catch.
                    var type = vas.Where(x => x.vas_id == Convert.ToInt32(cmb_vas.SelectedValue.ToString())).Select(x => x.vas_type).FirstOrDefault();
                    var data = vas.Where(x => x.vas_id == Convert.ToInt32(cmb_vas.SelectedValue.ToString())).FirstOrDefault();
                    // This is the zone of the destination. When it has no zone entry, zone is
                    // null and the comparison below picks the different-zone rate.
                    string zone = listZones.Where(x => x.City_Id.ToString() == cmb_City.SelectedValue.ToString()).Select(x => x.Color_Zone).FirstOrDefault();

                    // Origin and destination ids 486 and 1202 are handled as one local pair. Any
                    // mix of the two, such as 486 to 1202, gets the local rate.
                    if ((Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 486) && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202))
                    {
                        txtVasAmount.Text = data.LocalVas.ToString();
                    }
                    else
                    {
                        // The same origin and destination id also gets the local rate. Otherwise
                        // the rate depends on whether the origin zone matches the destination
                        // zone.
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            txtVasAmount.Text = data.LocalVas.ToString();
                        }
                        else
                        {
                            // A null destination zone equals the origin zone only if that is null
                            // too. In every other case the different-zone rate applies.
                            if (comFunction.zone == zone)
                            {
                                txtVasAmount.Text = data.SameZoneVas.ToString();
                            }
                            else if (comFunction.zone != zone)
                            {
                                txtVasAmount.Text = data.DifferentZoneVas.ToString();
                            }

                        }

                    }

                    // Services of type "Y" let the user edit the amount. All other types lock it
                    // to the looked-up rate.
                    if (type == "Y")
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
        /// Sums the amount column (index 3) of every row in the VAS grid into txt_Extra. An empty
        /// grid gives "0". A row with an empty cell makes ToString throw, which shows a message and
        /// leaves txt_Extra unchanged.
        /// </summary>
        public void CalculateTotalVas()
        {
            try
            {
                int total = 0;

                foreach (DataGridViewRow row in dg_vas.Rows)
                {
                    // Access the Value property of a specific cell in the row, for example, the first cell (index 0)

                    dg_vas.Columns[0].Visible = false;
                    string vas_id = row.Cells[0].Value.ToString();
                    string va_code = row.Cells[1].Value.ToString();
                    string va_code_desc = row.Cells[2].Value.ToString();
                    int vas_amount = Convert.ToInt32(row.Cells[3].Value.ToString());

                    total = total + vas_amount;
                }

                txt_Extra.Text = total.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// A change to the charge weight refreshes the VAS total first, then runs the weight
        /// validation.
        /// </summary>
        private void txt_ChargeWeight_TextChanged(object sender, EventArgs e)
        {
            CalculateTotalVas();
            chrge_wgt_Validate();
        }

        /// <summary>
        /// Opens the volumetric weight dialog on the form's own _volumetricWeights list and reads
        /// the list again after the dialog closes.
        /// </summary>
        private void btnPiecesView_Click(object sender, EventArgs e)
        {
            try
            {
                txt_VWeight.Focus();
                frmVolWeight vw = null;
                vw = new frmVolWeight(_volumetricWeights, false, "COD");
                vw.ShowDialog(this);
                // The pieces and volumetric weight fields are updated only when the summed VW is
                // positive. An empty or all-zero list leaves the current values alone.
                if (_volumetricWeights.Sum(x => x.VW) > 0)
                {
                    txt_Pcs.Text = _volumetricWeights.Count.ToString();
                    double totalVw = _volumetricWeights.Sum(x => x.VW);
                    // The N2 format keeps two decimals. For example, entries of 1.5 and 2.25 give
                    // pieces "2" and weight "3.75". N2 also adds group separators for values of
                    // 1000 or more.
                    txt_VWeight.Text = totalVw.ToString("N2");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Setting the list also rewrites the pieces and volumetric weight boxes, even when the
        /// total is zero. Setting it to null throws on Count.
        /// </summary>
        public List<VolumetricWeight> VolumetricWeights
        {
            get
            {
                return this._volumetricWeights;
            }
            set
            {
                this._volumetricWeights = value;
                txt_Pcs.Text = _volumetricWeights.Count.ToString();
                double totalVw = _volumetricWeights.Sum(x => x.VW);
                txt_VWeight.Text = totalVw.ToString("N2");
            }
        }


        /// <summary>
        /// Looks up the typed shipper id in the cached dtCodShipper table and copies that shipper's
        /// details into the sender fields. It only allows the shipper if their city matches the
        /// origin or both are in the 486/1202 pair.
        /// </summary>
        private void txt_shipperId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(txt_shipperId.Text.ToString()))
                {

                    var num = txt_FromMob.Text;

                    // Single quotes are doubled before the id goes into the DataTable filter
                    // expression. This keeps a quote in the text from ending the string literal
                    // early.
                    DataRow row = dtCodShipper.Select("Shipper_id='" + txt_shipperId.Text.ToString().Replace("'", "''") + "'").FirstOrDefault();

                    if (row != null)
                    {
                        // A differing mobile number only produces a warning. The stored number
                        // still overwrites the typed one on the next line.
                        if (num != row["shipper_mobile"].ToString())
                        {
                            MessageBox.Show("Please Verify Mobile Number!" + "\n\nShipper Mobile against ShipperId:" + "'" + txt_shipperId.Text.ToString() + "' is " + row["shipper_mobile"].ToString());
                        }

                        txt_FromMob.Text = row["shipper_mobile"].ToString();
                        // These Replace calls remove the literal four-character text backslash r
                        // backslash n (and n r) stored in the data, not real line-break
                        // characters.
                        txt_FromName.Text = row["shipper_name"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                        txt_FromBrand.Text = row["shipper_brand_name"].ToString();
                        txt_FromAdd.Text = row["shipper_address"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                        txt_FromCnic.Text = row["shipper_cnic"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                        txt_FromEmail.Text = row["shipper_email"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");

                        string cityId = row["city_id"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");

                        if (cityId != comFunction.d_city_id)
                        {
                            // An origin mismatch is still accepted when both cities are in the
                            // 486/1202 pair. Otherwise every sender field and the shipper id are
                            // cleared.
                            if ((cityId == "486" || cityId == "1202") && (comFunction.d_city_id == "486" || comFunction.d_city_id == "1202"))
                            {
                                txt_Pcs.Focus();
                            }
                            else
                            {
                                MessageBox.Show("Shipper not allowed to ship from this origin!");
                                txt_FromMob.Text = "";
                                txt_FromName.Text = "";
                                txt_FromAdd.Text = "";
                                txt_FromCnic.Text = "";
                                txt_FromEmail.Text = "";
                                txt_shipperId.Text = "";
                                txt_FromBrand.Text = "";
                            }
                        }
                        else
                        {
                            txt_Pcs.Focus();
                        }
                    }
                    else
                    {
                        txt_FromMob.Text = "";
                        txt_FromName.Text = "";
                        txt_FromAdd.Text = "";
                        txt_FromCnic.Text = "";
                        txt_FromEmail.Text = "";
                        txt_shipperId.Text = "";
                        txt_FromBrand.Text = "";

                        MessageBox.Show("No Shipper found against this Shipper Id!");
                        btnCreateShipper.Focus();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A mobile number passes only when the mask is completely filled and the text starts with
        /// 03. Failing either check cancels focus change.
        /// </summary>
        private void txt_FromMob_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((sender as MaskedTextBox).MaskFull == false)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
            else if ((sender as MaskedTextBox).Text.StartsWith("03") == false)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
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
        /// Resets the form for the next booking. The volumetric list and the VAS and item grids are
        /// emptied, and the numeric fields go back to their starting values, such as 1 piece and
        /// weight 0.25.
        /// </summary>
        public void FormClear()
        {
            _volumetricWeights.Clear();
            txt_item_title.Text = "";
            txt_item_amount.Text = "";
            dg_item.Rows.Clear();
            dg_item.Refresh();
            // The handler is detached so that setting the index to -1 does not run the VAS price
            // lookup.
            cmb_vas.SelectedIndexChanged -= cmb_vas_SelectedIndexChanged;
            cmb_vas.SelectedIndex = -1;
            cmb_vas.SelectedIndexChanged += cmb_vas_SelectedIndexChanged;
            cmb_vas.Text = "";
            txtVasAmount.Text = "";
            dg_vas.Rows.Clear();
            dg_vas.Refresh();
            txt_Mobto.Text = "03";
            chk_cons_contact.Checked = false;
            txt_Phto.Text = "";
            txt_ToName.Text = "";
            txt_AddTo.Text = "";
            txt_sp_instruction.Text = "";
            txt_Pcs.Text = "1";
            // Each of these detach, set, reattach pairs lets the default value be written without
            // firing the weight validation or the VAS and weight recalculation.
            txt_Weight.Validating -= new CancelEventHandler(txt_Weight_Validating);
            txt_Weight.Text = "0.25";
            txt_Weight.Validating += new CancelEventHandler(txt_Weight_Validating);
            txt_VWeight.TextChanged -= new EventHandler(txt_VWeight_TextChanged);
            txt_VWeight.Text = "0";
            txt_VWeight.TextChanged += new EventHandler(txt_VWeight_TextChanged);
            txt_ChargeWeight.TextChanged -= new EventHandler(txt_ChargeWeight_TextChanged);
            txt_ChargeWeight.Text = "0";
            txt_ChargeWeight.TextChanged += new EventHandler(txt_ChargeWeight_TextChanged);
            txt_Rate.Text = "0";
            txt_cod_amount.Text = "0";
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
        /// After the shipper dialog closes, dtCodShipper is reloaded from BookingHelper so the
        /// shipper-id lookup can find a shipper just created.
        /// </summary>
        private void btnCreateShipper_Click(object sender, EventArgs e)
        {
            try
            {
                frmCodShipper frm = new frmCodShipper();
                frm.ShowDialog();

                BookingHelper bh = new BookingHelper();

                dtCodShipper = bh.FillCodShipper();

                // Any id the dialog reports is copied into the box. Focusing the box lets its
                // Validating handler run when focus leaves again.
                if (frm.shppperid != "")
                {
                    txt_shipperId.Text = frm.shppperid;
                }
                txt_shipperId.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace get through. Every other key, including
        /// the decimal point, is swallowed by setting Handled.
        /// </summary>
        private void txt_Phto_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_CnicTo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_ToName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, Backspace (char 8) and space are accepted in the consignee name.
            e.Handled = !(char.IsLetter(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == ' ');
        }

        /// <summary>
        /// Cleans the consignee address box, then requires the name to have at least three
        /// characters. A blank name or one of one or two characters cancels focus change with a
        /// message.
        /// </summary>
        private void txt_ToName_Validating(object sender, CancelEventArgs e)
        {
            txt_AddTo.Text = txt_AddTo.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");

            TextBox SenderTextBox = sender as TextBox;

            if (!string.IsNullOrWhiteSpace(SenderTextBox.Text))
            {
                if (SenderTextBox.Text.Length < 3)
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
        /// The address must be longer than 25 characters after cleaning, so exactly 25 characters
        /// is still rejected.
        /// </summary>
        private void txt_AddTo_Validating(object sender, CancelEventArgs e)
        {
            txt_AddTo.Text = txt_AddTo.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");

            TextBox SenderTextBox = sender as TextBox;

            if (!string.IsNullOrWhiteSpace(SenderTextBox.Text))
            {
                if (SenderTextBox.Text.Length <= 25)
                {
                    MessageBox.Show("Minimum Consignee Address Required 25 length");
                    e.Cancel = true;
                }
            }
            else
            {
                // The blank-address message says Shipper even though this handler checks the
                // consignee address box.
                MessageBox.Show("Shipper Address Required");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Strips the same characters as the other cleaners before measuring, so removed
        /// punctuation does not count toward the 25-character minimum.
        /// </summary>
        private void txt_FromAdd_Validating(object sender, CancelEventArgs e)
        {
            txt_FromAdd.Text = txt_FromAdd.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");

            TextBox SenderTextBox = sender as TextBox;

            if (!string.IsNullOrWhiteSpace(SenderTextBox.Text))
            {
                if (SenderTextBox.Text.Length <= 25)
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

        private void txt_item_amount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_shipperId_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_FromPhone_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtVasAmount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_Mobto_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((sender as MaskedTextBox).MaskFull == false)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
            else if ((sender as MaskedTextBox).Text.StartsWith("03") == false)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks whether the CN already exists with a GET request, posts the booking only when it
        /// does not, and on a status of 1 passes the booking to a BackgroundWorker.
        /// </summary>
        private async void bookCodPacket(ApiCODBooking bk)
        {
            try
            {

                HttpClient httpClient = new HttpClient();

                // Cn_Type selects the RTC or COD endpoint, and the trimmed CN is added as the last
                // path segment.
                var apiGetUrl = bk.Cn_Type == "Rtc" ? comFunction.rtcGetApiUrl + "/" + bk.cn_number.Trim() : comFunction.codGetApiUrl + "/" + bk.cn_number.Trim();
                var apiAuthToken = bk.Cn_Type == "Rtc" ? comFunction.apiBookingTokenV2 : comFunction.apiBookingTokenV2;

                // Every request carries a bearer token plus client id and secret headers. They are
                // set on the client, so the later POST sends them too.
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", apiAuthToken);
                httpClient.DefaultRequestHeaders.Add("X-IBM-Client-Id", comFunction.apiClientId);
                httpClient.DefaultRequestHeaders.Add("X-IBM-Client-Secret", comFunction.apiClientSecret);
                // .Result blocks the calling thread until the response arrives, even though the
                // method is marked async.
                var response_get = httpClient.GetAsync(apiGetUrl).Result;

            

                // A successful GET means the CN is already on record, which leads to the re-book
                // message in the last else. A failed GET whose body mentions "cn" in any case is
                // treated the same way.
                if (response_get.IsSuccessStatusCode != true)
                {
                    var response_text = response_get.Content.ReadAsStringAsync().Result;

                    if (response_text.ToLower().Contains("cn"))
                    {
                        MessageBox.Show("CN # " + bk.cn_number.Trim() + " found in List... Please re-book!");
                        btn_Disc_Add.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("CN NOT found in Api List... Sending to server.\n\r" + response_text);

                        // post CN to server here.
                        string postApiUrl = bk.Cn_Type == "Rtc" ? comFunction.rtcPostApiUrl : comFunction.codPostApiUrl;

                        var payload = JsonConvert.SerializeObject(bk, Newtonsoft.Json.Formatting.Indented);

                        HttpContent content = new StringContent(payload, System.Text.Encoding.UTF8, "application/json");

                        // The POST body is the whole ApiCODBooking serialized as indented JSON,
                        // sent with chunked transfer encoding.
                        httpClient.DefaultRequestHeaders.TransferEncodingChunked = true;
                        var response_post = httpClient.PostAsync(postApiUrl, content).Result;

                        if (response_post.IsSuccessStatusCode == true)
                        {
                            var response_text_post = response_post.Content.ReadAsStringAsync().Result;


                            if (response_text_post.ToLower().Contains("cn"))
                            {
                                var dt_raw = JsonConvert.DeserializeObject<dynamic>(response_text_post);

                                // Only a status of 1 counts as booked. The CN and CN type from the
                                // first data element then replace the values on bk before it goes
                                // to the worker.
                                if (dt_raw["status"] == 1)
                                {
                                    //Assign CN data with API response cn number & CN Type Here
                                    var cn = dt_raw["data"][0]["cn_number"].ToString().Trim();
                                    bk.cn_number = cn;
                                    var cn_type = dt_raw["data"][0]["cn_type"].ToString().Trim();
                                    bk.Cn_Type = cn_type;


                                    // crsr_CodBooking_DoWork receives bk through RunWorkerAsync,
                                    // and crsr_CodBooking_RunWorkerCompleted runs when it ends. On
                                    // this path the method itself does not re-enable the button.
                                    BackgroundWorker bw = new BackgroundWorker();

                                    bw.DoWork += new DoWorkEventHandler(crsr_CodBooking_DoWork);

                                    bw.RunWorkerCompleted += crsr_CodBooking_RunWorkerCompleted;

                                    bw.RunWorkerAsync((object)bk);


                                }
                                else
                                {
                                    // Every rejection path shows data.error when present and falls
                                    // back to message. If the response has no data object, reading
                                    // data.data.error throws, and the outer catch shows that
                                    // exception instead.
                                    dynamic data = JsonConvert.DeserializeObject(response_text_post);
                                    var jsonFormattedString = "";
                                    if (data.data.error != null)
                                    {
                                        jsonFormattedString = data.data.error.ToString();
                                    }
                                    else
                                    {
                                        jsonFormattedString = data.message.ToString();
                                    }
                                    MessageBox.Show(jsonFormattedString);
                                    btn_Disc_Add.Enabled = true;
                                }
                            }
                            else
                            {
                                dynamic data = JsonConvert.DeserializeObject(response_text_post);
                                var jsonFormattedString = "";
                                if (data.data.error != null)
                                {
                                    jsonFormattedString = data.data.error.ToString();
                                }
                                else
                                {
                                    jsonFormattedString = data.message.ToString();
                                }
                                MessageBox.Show(jsonFormattedString);
                                btn_Disc_Add.Enabled = true;
                            }
                        }
                        else
                        {
                            var response_text_post = response_post.Content.ReadAsStringAsync().Result;

                            dynamic data = JsonConvert.DeserializeObject(response_text_post);
                            var jsonFormattedString = "";
                            if (data.data.error != null)
                            {
                                jsonFormattedString = data.data.error.ToString();
                            }
                            else
                            {
                                jsonFormattedString = data.message.ToString();
                            }
                            MessageBox.Show(jsonFormattedString);
                            btn_Disc_Add.Enabled = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("CN # " + bk.cn_number.Trim() + " found in List... Please re-book!");
                    btn_Disc_Add.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btn_Disc_Add.Enabled = true;
            }
        }

        /// <summary>
        /// Turns each VAS grid row into a VasBooking for the given CN, using the id from column 0,
        /// the code from column 2 and the amount from column 3. An empty grid gives an empty list.
        /// </summary>
        public List<VasBooking> AddVasBookingDetail(string cn)
        {
            List<VasBooking> vasBookings;
            try
            {
                vasBookings = new List<VasBooking>();
                if (dg_vas.Rows.Count > 0)
                {
                    VASHelper vh = new VASHelper();

                    foreach (DataGridViewRow row in dg_vas.Rows)
                    {
                        // Access the Value property of a specific cell in the row, for example, the first cell (index 0)


                        VasBooking vas = new VasBooking();
                        vas.Vas_Id = Convert.ToInt32(row.Cells[0].Value.ToString());
                        vas.Vas_Code = row.Cells[2].Value.ToString();
                        vas.CN_Number = cn;
                        vas.Vas_Amount = Convert.ToInt32(row.Cells[3].Value.ToString());
                        vasBookings.Add(vas);

                    }
                }
                return vasBookings;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // On any conversion error the message is shown and null is returned, because
                // default of a list type is null. Callers get null, not an empty list.
                return default(List<VasBooking>);
            }
        }

        /// <summary>
        /// Turns each item grid row into a COD_Items record for the given CN. The title comes from
        /// column 0 and the whole-number amount from column 1.
        /// </summary>
        public List<COD_Items> AddItems(string cn)
        {
            List<COD_Items> items;
            try
            {
                items = new List<COD_Items>();

                if (dg_item.Rows.Count > 0)
                {
                    int count = 1;

                    VASHelper vh = new VASHelper();

                    foreach (DataGridViewRow row in dg_item.Rows)
                    {
                        // Access the Value property of a specific cell in the row, for example, the first cell (index 0)
                        COD_Items itms = new COD_Items();
                        itms.CN_Number = cn;
                        itms.Item_Title = row.Cells[0].Value.ToString();
                        itms.Item_Amount = Convert.ToInt32(row.Cells[1].Value.ToString());
                        // Serial numbers follow grid order and start at 1. For example, three rows
                        // get 1, 2 and 3.
                        itms.Sr_No = count;
                        itms.Express_Id = comFunction.Express_Id;
                        items.Add(itms);
                        count++;
                    }
                }
                return items;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // As with the VAS list, a failure returns null rather than an empty list.
                return default(List<COD_Items>);
            }
        }

        /// <summary>
        /// Cleans the special instructions when focus leaves, so the text the user sees matches
        /// what the add button sends.
        /// </summary>
        private void txt_sp_instruction_Validating(object sender, CancelEventArgs e)
        {
            txt_sp_instruction.Text = txt_sp_instruction.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
        }

        private void txt_sp_instruction_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into a Tab keypress so focus moves to the next field.
            // SuppressKeyPress stops the Enter key from reaching the box itself.
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_decl_val_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the declared value box also moves focus on, which triggers the normal
            // Validating handlers of the box being left.
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }
    }
}
