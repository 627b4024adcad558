/*
 * Validation, focus and reset handlers for a discount booking form. They check shipment type,
 * city, pieces, declared value, insurance choice, mobile numbers, phone and consignee address as
 * the user moves between fields, colour fields gold on entry and white on leave, and reformat a
 * few numeric boxes. Several validators end by calling txt_Disc_ChargeWeight_Validating_1, so
 * charge weight is recomputed whenever one of its inputs changes. Shipper mobile validation
 * fetches shipper details from a web service, stores them through CODHelper and reloads
 * dtCodShipper, falling back to the local shipper table when anything throws. Form_Clear returns
 * the fields and shared counters to their starting values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using eDAL;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : Form
    {
        /// <summary>
        /// With no shipment type selected it warns and pulls focus back. For a type containing
        /// "FLYER" it shows and empties the flyer number box. Focus then goes to the discount code
        /// when a "GOLOOTLO" discount has no code yet, and to the flyer box otherwise. For any
        /// selected type, GetCn runs only when Is_Manual_Form is 0, and charge weight is
        /// recalculated.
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
                    if (cmbDiscount.Text.Contains("GOLOOTLO") && string.IsNullOrEmpty(txt_Disc_Code.Text))
                    {
                        txt_Disc_Code.Focus();
                    }
                    else
                    {
                        txt_FlyerNo.Focus();
                    }
                }
                if (Is_Manual_Form == 0)
                {
                    GetCn();
                }

                // The event args are built here rather than raised by the framework, so any Cancel
                // value the handler leaves is never read and focus is not held on the charge
                // weight box.
                txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new CancelEventArgs(true));
            }
        }

        /// <summary>
        /// Shared Enter handler that highlights a TextBox or ComboBox in gold (255, 215, 0). Other
        /// control types keep their colour.
        /// </summary>
        private void txt_Disc_Item_Enter(object sender, EventArgs e)
        {
            Color goldColor = Color.FromArgb(255, 215, 0);

            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = goldColor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = goldColor;
            }
        }

        private void txt_Disc_Item_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared Leave handler: it restores white and, choosing by the sender's Name, reformats
        /// three boxes, so one handler can serve many controls. Empty text becomes "0". Under an
        /// en-US culture, txt_Extra "1234.6" becomes "1,235" (N0), and txt_Disc_Weight "1.5"
        /// becomes "1.500" (N3).
        /// </summary>
        private void txt_Disc_Item_Leave(object sender, EventArgs e)
        {
            Color whiteColor = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox textbox = sender as TextBox;
                textbox.BackColor = whiteColor;
                if (textbox.Name.Equals("txt_Disc_DValue"))
                {
                    // Declared value is normalised to a whole number on leave. Non-numeric text
                    // makes the conversion throw here.
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToInt32(Convert.ToDouble(textbox.Text)).ToString() : "0";
                }
                if (textbox.Name.Equals("txt_Extra"))
                {
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToDouble(textbox.Text).ToString("N0") : "0";
                }
                if (textbox.Name.Equals("txt_Disc_Weight"))
                {
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToDouble(textbox.Text).ToString("N3") : "0";
                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = whiteColor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = whiteColor;
            }
        }

        /// <summary>
        /// Derives charge weight from the weights. For a "MOFA" type it is the actual weight
        /// rounded up, so 0.25 gives "1.00". Otherwise the larger of the volumetric and actual
        /// weights is scaled by 1000 and shown with no decimals. For example, VWeight 0.4 and
        /// Weight 0.25 give "400". When the two are equal, the actual weight branch is taken.
        /// </summary>
        private void txt_Disc_VWeight_TextChanged(object sender, EventArgs e)
        {
            double Counter_Weight;
            double w;
            if (cmb_Disc_ship_type.Text.Contains("MOFA"))
            {
                // Unlike the other branch, this conversion has no empty check, so it needs
                // txt_Disc_Weight to hold a number.
                txt_Disc_ChargeWeight.Text = Math.Ceiling(Convert.ToDouble(txt_Disc_Weight.Text)).ToString("N2");
            }
            else
            {
                if (((txt_Disc_VWeight.Text != "") ? Convert.ToDouble(txt_Disc_VWeight.Text) : 0.0) > ((txt_Disc_Weight.Text != "") ? Convert.ToDouble(txt_Disc_Weight.Text) : 0.0))
                {
                    // The comparison above treats empty fields as zero, and the empty checks
                    // below guard the scaling.
                    Counter_Weight = ((txt_Disc_VWeight.Text != "") ? (Convert.ToDouble(txt_Disc_VWeight.Text) * 1000.0) : 0.0);
                    txt_Disc_ChargeWeight.Text = ((txt_Disc_VWeight.Text != "") ? Counter_Weight.ToString("N0") : "0");
                }
                else
                {
                    w = ((txt_Disc_Weight.Text != "") ? (Convert.ToDouble(txt_Disc_Weight.Text) * 1000.0) : 0.0);
                    txt_Disc_ChargeWeight.Text = ((txt_Disc_Weight.Text != "") ? w.ToString("N0") : "0");
                }
            }
        }

        /// <summary>
        /// With no city selected it warns, refocuses and returns before GetCn can run.
        /// </summary>
        private void cmb_Disc_City_Validated(object sender, EventArgs e)
        {
            if (cmb_Disc_City.SelectedIndex < 0)
            {
                MessageBox.Show("Select Destination City!");
                cmb_Disc_City.Focus();
                return;
            }
            if (Is_Manual_Form == 0)
            {
                GetCn();
            }
        }

        /// <summary>
        /// Pieces must be a whole number from 1 to 50. The zero and over-50 checks run one after
        /// the other without returning, but at most one can fail. Charge weight is recalculated
        /// even when the input was rejected.
        /// </summary>
        private void txt_Disc_Pcs_Validating(object sender, CancelEventArgs e)
        {
            // Information.IsNumeric accepts forms such as decimals that Convert.ToInt32 then
            // rejects, so the text must also parse as a whole number.
            int pcsParsed;
            if (!Information.IsNumeric(txt_Disc_Pcs.Text) || !int.TryParse(txt_Disc_Pcs.Text, out pcsParsed))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }
            if (Convert.ToInt32(txt_Disc_Pcs.Text) <= 0)
            {
                MessageBox.Show("Value should be greater than zero");
                e.Cancel = true;
            }
            if (Convert.ToInt32(txt_Disc_Pcs.Text) > 50)
            {
                MessageBox.Show("Maximum 50 pcs allowed.");
                e.Cancel = true;
            }
            // Only for these discount names is the piece count stored in pcs_count, which
            // Form_Clear later resets to 0.
            if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text == "MANGO BULK")
            {
                pcs_count = Convert.ToInt32(txt_Disc_Pcs.Text);
            }
            txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new CancelEventArgs(true));
        }

        /// <summary>
        /// Non-numeric text cancels validation. A value at or below zero only warns and refocuses
        /// without setting Cancel. Charge weight is recalculated only for a positive value.
        /// </summary>
        private void txt_Disc_DValue_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_Disc_DValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }
            decimal dec = new decimal(0);
            // If TryParse fails, dec stays 0, so the value is reported as not greater than zero.
            decimal.TryParse(txt_Disc_DValue.Text, out dec);
            if (dec <= new decimal(0))
            {
                MessageBox.Show("Declared value must be greater than 0");
                txt_Disc_DValue.Focus();
            }
            else
            {
                txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new CancelEventArgs(true));
            }
        }

        /// <summary>
        /// A change to the insurance value re-runs the declared value check, which also
        /// recalculates charge weight when the declared value is positive.
        /// </summary>
        private void txt_InsuranceValue_TextChanged(object sender, EventArgs e)
        {
            txt_Disc_DValue_Validating(txt_Disc_DValue, new CancelEventArgs(true));
        }

        /// <summary>
        /// Fills the insurance value from whichever radio button is checked: "0" for rdoNI,
        /// otherwise the matching amount from comFunction.Insurance. If none is checked, the text
        /// is left unchanged.
        /// </summary>
        private void rdoNI_CheckedChanged(object sender, EventArgs e)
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
        }

        /// <summary>
        /// Warns and moves focus to rdoNI when no insurance option is checked. Cancel is never set,
        /// so leaving is not blocked.
        /// </summary>
        private void rdoNI_Validating(object sender, CancelEventArgs e)
        {
            bool blank = false;
            if (!rdoNI.Checked && !rdoPI.Checked && !rdoCI.Checked)
            {
                blank = true;
            }
            if (blank)
            {
                MessageBox.Show("Please select insurance type");
                rdoNI.Focus();
            }
        }

        /// <summary>
        /// The recipient mobile must fill its mask and start with "03". Otherwise validation is
        /// cancelled and base.Select() and Focus() act on the form itself.
        /// </summary>
        private void txt_Disc_Mobto_Validating(object sender, CancelEventArgs e)
        {
            if (!(sender as MaskedTextBox).MaskFull)
            {
                e.Cancel = true;
                MessageBox.Show("Invalid Mobile Number");
                base.Select();
                Focus();
                return;
            }
            if (!(sender as MaskedTextBox).Text.StartsWith("03"))
            {
                e.Cancel = true;
                MessageBox.Show("Invalid Mobile Number");
                base.Select();
                Focus();
            }
        }

        /// <summary>
        /// After a valid recipient mobile, the phone, name and address are filled from the first
        /// dtConsingee row with that mobile. The placeholder number "03111111111" and the "MOFA"
        /// and "SRDP" shipment types skip the lookup. When no row matches, the fields keep what the
        /// user typed.
        /// </summary>
        private void txt_Disc_Mobto_Validated(object sender, EventArgs e)
        {
            if (!((MaskedTextBox)sender).Text.Equals("03111111111") &&
                !cmb_Disc_ship_type.Text.Contains("MOFA") &&
                !cmb_Disc_ship_type.Text.Contains("SRDP"))
            {
                DataRow row = dtConsingee.Select("mobile_to='" + txt_Disc_Mobto.Text + "'").FirstOrDefault();
                if (row != null)
                {
                    txt_Disc_Phto.Text = row["ph_to"].ToString();
                    // The C# escapes make these patterns the literal backslash-letter text such as
                    // \r\n, not real line breaks, so only that escape text is stripped.
                    txt_Disc_ToName.Text = row["Name_to"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txt_Disc_AddTo.Text = row["add_to"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                }
            }
        }

        /// <summary>
        /// Same gold highlight as txt_Disc_Item_Enter, but for MaskedTextBox and ComboBox senders.
        /// </summary>
        private void txt_Disc_Mobto_Enter(object sender, EventArgs e)
        {
            Color goldColor = Color.FromArgb(255, 215, 0);
            if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = goldColor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = goldColor;
            }
        }

        /// <summary>
        /// Leave handler for masked boxes: it restores white and applies the same per-name
        /// formatting as txt_Disc_Item_Leave. Here the declared value is converted straight to an
        /// int, without going through a double.
        /// </summary>
        private void txt_Disc_Mobto_Leave(object sender, EventArgs e)
        {
            Color whiteColor = Color.FromName("White");
            if (sender is MaskedTextBox)
            {
                MaskedTextBox textbox = sender as MaskedTextBox;
                textbox.BackColor = whiteColor;
                if (textbox.Name.Equals("txt_Disc_DValue"))
                {
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToInt32(textbox.Text).ToString() : "0";
                }
                if (textbox.Name.Equals("txt_Extra"))
                {
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToDouble(textbox.Text).ToString("N0") : "0";
                }
                if (textbox.Name.Equals("txt_Disc_Weight"))
                {
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToDouble(textbox.Text).ToString("N3") : "0";
                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = whiteColor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = whiteColor;
            }
        }

        /// <summary>
        /// The recipient phone is optional: empty text passes, and anything else must be numeric.
        /// </summary>
        private void txt_Disc_Phto_Validating(object sender, CancelEventArgs e)
        {
            if (txt_Disc_Phto.Text != "" && !Information.IsNumeric(txt_Disc_Phto.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Quotes, semicolons, slashes, backslashes, commas and backticks are removed before the
        /// length check, and a double quote becomes a space. Removed characters therefore don't
        /// count, and the box keeps the stripped text even when validation fails. The address needs
        /// more than 25 characters: 25 is rejected and 26 passes.
        /// </summary>
        private void txt_Disc_AddTo_Validating(object sender, CancelEventArgs e)
        {
            txt_Disc_AddTo.Text = txt_Disc_AddTo.Text.Replace("'", "").Replace('"', ' ').Replace(";", "")
                .Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
                if (textBox.Text.Length <= 25)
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
        /// Same mask-full and "03" rules as the recipient mobile, but without moving focus.
        /// </summary>
        private void txt_Disc_FromMob_Validating(object sender, CancelEventArgs e)
        {
            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            if (!maskedTextBox.MaskFull)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
                return;
            }

            if (!(sender as MaskedTextBox).Text.StartsWith("03"))
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Looks up the shipper through the web service. Any exception is shown to the user, and
        /// then dtCodShipper is reloaded through ch. The shipper id is then taken from the first
        /// row whose shipper_mobile matches. Without a match, txt_shipperId is left unchanged.
        /// </summary>
        private void txt_Disc_FromMob_Validated(object sender, EventArgs e)
        {
            try
            {
                GetShipperByMobile(txt_Disc_FromMob.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                dtCodShipper = ch.FillCodShipper();
                string shipper_mob = txt_Disc_FromMob.Text.ToString();
                DataRow row = dtCodShipper.AsEnumerable().Where(delegate (DataRow s)
                {
                    return s.Field<string>("shipper_mobile") == shipper_mob;
                }).FirstOrDefault();
                if (row != null)
                {
                    txt_shipperId.Text = row.Field<int>("shipper_Id").ToString();
                }
            }
        }

        /// <summary>
        /// Sends a GET request with the mobile as the request value and reads the body in
        /// 4096-character chunks. The JSON is deserialized into CODShipperIdResponse. On status 1
        /// the data is copied into a CODShipper, saved with the express id, user id and city id,
        /// and the shipper table is reloaded. Any other status clears the shipper fields, resets
        /// the mobile to "03" and shows the service's error. A response that is not OK changes
        /// nothing. Exceptions are rethrown to txt_Disc_FromMob_Validated.
        /// </summary>
        private void GetShipperByMobile(string ship_mob)
        {
            CODHelper codHelper = new CODHelper();
            string requestUri = "https://merchantapi.courier.example/api/getShipperDetails/format/json/?api_key=YOUR_API_KEY&api_password=YOUR_API_PASSWORD&request_param=shipment_phone&request_value=" + ship_mob;
            try
            {
                // ServicePointManager is process-wide, so this TLS 1.2 setting also applies to
                // later requests made elsewhere in the program.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(requestUri));
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/json";
                httpWebRequest.Accept = "text/json";
                StringBuilder stringBuilder = new StringBuilder();

                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        char[] array = new char[4097];
                        for (int num = streamReader.Read(array, 0, 4096); num > 0; num = streamReader.Read(array, 0, 4096))
                        {
                            string value = new string(array, 0, num);
                            stringBuilder.Append(value);
                        }

                        JObject jsonObj = JObject.Parse(stringBuilder.ToString());
                        CODShipperIdResponse dtshipper = JsonConvert.DeserializeObject<CODShipperIdResponse>(jsonObj.ToString());
                        if (dtshipper.status == 1)
                        {
                            CODShipper codshiper = new CODShipper();
                            codshiper.bank_id = dtshipper.data.bank_id;
                            codshiper.bank_account_title = dtshipper.data.bank_account_title;
                            codshiper.bank_account_iban_no = dtshipper.data.bank_account_iban_no;
                            codshiper.bank_account_no = dtshipper.data.bank_account_no;
                            codshiper.cnic = dtshipper.data.cnic;
                            codshiper.shipment_phone = dtshipper.data.shipment_phone;
                            codshiper.shipment_name = dtshipper.data.shipment_name_eng;
                            codshiper.shipment_id = dtshipper.data.shipment_id.ToString();
                            codshiper.shipment_email = dtshipper.data.shipment_email;
                            codshiper.shipment_address = dtshipper.data.shipment_address;
                            codshiper.shipment_contact_person = dtshipper.data.shipment_contact_person;
                            codshiper.city_id = dtshipper.data.shipper_city_id;
                            // Convert.ToInt32 on city_id throws on non-numeric text, and the
                            // exception reaches the caller's fallback.
                            codHelper.addnewcustomer(codshiper, comFunction.Express_Id, Convert.ToInt32(comFunction.U_Id.ToString()), Convert.ToInt32(codshiper.city_id));
                            BookingHelper bc = new BookingHelper();
                            dtCodShipper = bc.FillCodShipper();
                            txt_shipperId.Text = dtshipper.data.shipment_id.ToString();
                            // When the service returns no contact person, the name box is cleared
                            // and made editable in gold for manual entry. Otherwise it is locked
                            // in WhiteSmoke, and its text is not set here.
                            if (dtshipper.data.shipment_contact_person == null || dtshipper.data.shipment_contact_person.ToString().Equals(""))
                            {
                                txt_Disc_FromName.Text = "";
                                txt_Disc_FromName.Enabled = true;
                                txt_Disc_FromName.ReadOnly = false;
                                txt_Disc_FromName.BackColor = Color.Gold;
                            }
                            else
                            {
                                txt_Disc_FromName.Enabled = false;
                                txt_Disc_FromName.ReadOnly = true;
                                txt_Disc_FromName.BackColor = Color.WhiteSmoke;
                            }
                        }
                        else
                        {
                            txt_Disc_FromMob.Text = "03";
                            txt_Disc_FromName.Text = "";
                            txt_Disc_FromAdd.Text = "";
                            txt_FromCnic.Text = "";
                            txt_FromEmail.Text = "";
                            txt_shipperId.Text = "";
                            MessageBox.Show(dtshipper.error);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Makes the four shipper fields tab stops again.
        /// </summary>
        public void SameShipperTabCheck()
        {
            txt_Disc_FromMob.TabStop = true;
            txt_Disc_FromPhone.TabStop = true;
            txt_Disc_FromName.TabStop = true;
            txt_Disc_FromAdd.TabStop = true;
        }

        private void txt_Disc_FromMob_Enter(object sender, EventArgs e)
        {
            Color goldColor = Color.FromArgb(255, 215, 0);
            if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = goldColor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = goldColor;
            }
        }

        private void txt_Disc_FromMob_Leave(object sender, EventArgs e)
        {
            Color whiteColor = Color.FromName("White");
            if (sender is MaskedTextBox)
            {
                MaskedTextBox textbox = sender as MaskedTextBox;
                textbox.BackColor = whiteColor;
                if (textbox.Name.Equals("txt_Disc_DValue"))
                {
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToInt32(textbox.Text).ToString() : "0";
                }
                if (textbox.Name.Equals("txt_Extra"))
                {
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToDouble(textbox.Text).ToString("N0") : "0";
                }
                if (textbox.Name.Equals("txt_Disc_Weight"))
                {
                    textbox.Text = !string.IsNullOrEmpty(textbox.Text) ? Convert.ToDouble(textbox.Text).ToString("N3") : "0";
                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = whiteColor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = whiteColor;
            }
        }

        /// <summary>
        /// Every non-empty change, including each keystroke, calls findDiscountCode. Clearing the
        /// box does not.
        /// </summary>
        private void txt_Cupon_Code_TextChanged(object sender, EventArgs e)
        {
            if (txt_Cupon_Code.Text != "")
            {
                findDiscountCode();
            }
        }

        /// <summary>
        /// Resets the form for a new booking. The default weight of 0.25 comes with a charge weight
        /// of 250, which matches the 0.25 × 1000 rule in txt_Disc_VWeight_TextChanged. txt_Amount
        /// is set to "0" and later to "", so it ends empty. The final focus target is chosen by
        /// Is_Manual_Form further down.
        /// </summary>
        private void Form_Clear()
        {
            lst.Clear();
            cmbDiscount.Enabled = true;
            // The handlers are detached around the SelectedIndex = -1 resets so that
            // cmbDiscount_SelectedIndexChanged and cmbNts_SelectedIndexChanged do not fire for the
            // cleared selection.
            cmbDiscount.SelectedIndexChanged -= cmbDiscount_SelectedIndexChanged;
            cmbDiscount.SelectedIndex = -1;
            cmbDiscount.SelectedIndexChanged += cmbDiscount_SelectedIndexChanged;
            cmbDiscount.Focus();
            txt_Disc_Code.Text = "";
            txt_Cupon_Code.Text = "";
            txt_FlyerNo.Text = "";
            txt_FlyerNo.Enabled = false;
            cmbNts.SelectedIndexChanged -= cmbNts_SelectedIndexChanged;
            cmbNts.SelectedIndex = -1;
            cmbNts.SelectedIndexChanged += cmbNts_SelectedIndexChanged;
            cmbDiscount.Enabled = true;
            txt_Disc_FromMob.Enabled = true;
            txt_Disc_FromPhone.Enabled = true;
            txt_Disc_FromName.Enabled = true;
            txt_Disc_FromAdd.Enabled = true;
            txt_Extra.Text = "0";
            txt_Disc_FromName.Clear();
            txt_Disc_FromAdd.Clear();
            txt_Disc_FromPhone.Clear();
            txt_FromCnic.Clear();
            txt_shipperId.Clear();
            txt_Disc_FromMob.Text = "03";
            chk_cons_contact.Checked = false;
            txt_cod_amount.Text = "0";
            txt_FromBrand.Clear();
            txt_FromEmail.Clear();
            txt_sp_instruction.Clear();
            txt_Disc_ToName.Clear();
            txt_Disc_AddTo.Clear();
            txt_Disc_Phto.Clear();
            txt_Disc_Mobto.Text = "03";
            txt_Disc_Pcs.Text = "1";
            txt_Disc_VWeight.Text = "0";
            txt_Disc_DValue.Text = "1";
            txt_Rate.Text = "0";
            txt_Disc_Type.Text = "";
            lbl_Disc_Rate_Percent.Visible = false;
            txt_Disc_Rate.Text = "0";
            txt_Disc_Amount.Text = "0";
            txt_SubTotal.Text = "0";
            txt_Amount.Text = "0";
            compaigndiscountAmount = 0.0;
            txt_Disc_Weight.Text = "0.25";
            txt_Disc_ChargeWeight.Text = 250.ToString("N0");
            Sno = null;
            LeopardName = null;
            LeopardCode = null;
            compaigndiscountAmount = 0.0;
            compaigndiscountPercent = 0.0;
            xCounter = 0;
            // The counter is read here before it is set to "0" below. The city is reset to
            // TextBox1's text only while the counter is not positive, so moving this check below
            // that line would change the result. Non-numeric counter text throws.
            if (Convert.ToInt32(txt_Disc_Counter.Text) <= 0)
            {
                cmb_Disc_City.Text = TextBox1.Text;
            }
            if (Is_Manual_Form == 0)
            {
                cmbDiscount.Focus();
            }
            else
            {
                txt_Disc_cnno.Focus();
            }
            txt_Disc_Counter.Text = "0";
            txt_Disc_TotalWeight.Text = "0";
            txt_Total.Text = "0";
            total_pcs_txt.Text = "0";
            total_pcs = 0;
            un_saved_pcs = 0;
            pcs_count = 0;
            bulk_pcs = 0;
            txt_Amount.Text = "";
            txt_Disc_Mobto.Enabled = true;
            txt_Disc_Phto.Enabled = true;
            txt_Disc_ToName.Enabled = true;
            txt_Disc_AddTo.Enabled = true;
            cmb_Disc_City.Enabled = true;
            txt_shipperId.Enabled = true;
            txt_FromCnic.Enabled = true;
            txt_FromBrand.Enabled = true;
            txt_FromEmail.Enabled = true;
            lbl_disc_rate.Visible = false;
            Mtd_Id = 0;
            Mtd_Date = "";
            Mt_Rate = 0;
            chkMtd.Enabled = true;
            chkMtd.Checked = false;
            txt_Mtd_Amount.Text = "0";
            dg_vas.Rows.Clear();
            dg_vas.Refresh();
            dg_item.Rows.Clear();
            dg_item.Refresh();
        }
    }
}
