/*
 * Books cash-on-delivery shipments from the COD booking form. GetCODCities fills the
 * destination-city list and hands the first city to BindTCS. AssignVas prices the COD service and
 * queues a VasBooking for the current booking. createCODShipment posts the booking to the courier
 * web service and, once it is saved, resets the form for the next booking. AssignVas reads
 * lblLastCN and txt_Counter, and a successful createCODShipment updates both. The remaining
 * handlers place the caret in masked boxes and keep the document-return and weekend-delivery
 * options mutually exclusive.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using eDAL;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DravoLio
{
    public partial class frmCod : Form
    {
        private void GetCODCities(string vas, string cnic)
        {
            // The helper is created outside the try, so only the lookup and binding steps below
            // are covered by the catch.
            CODHelper _helper = new CODHelper();
            try
            {
                List<CODCity> _codCities = _helper.GetCities(cnic);
                // An empty list only shows a message and leaves cmb_City's previous data source
                // and handlers as they were.
                if (_codCities.Count == 0)
                {
                    MessageBox.Show("No Cities Assigned");
                }
                else
                {
                    // Only cities whose is_destination_allowed converts to 1 are kept, and GroupBy
                    // keeps the first row for each id, so a city returned twice appears once.
                    cmb_City.DataSource = _codCities.Where(x => Convert.ToInt16(x.is_destination_allowed) == 1).GroupBy(c => c.id, (key, c) => c.FirstOrDefault()).ToList();
                    cmb_City.ValueMember = "id";
                    cmb_City.DisplayMember = "CourierCity_name";
                    // Removing the handler before adding it means calling this method again leaves
                    // exactly one subscription, not one more per call.
                    cmb_City.SelectedValueChanged -= new System.EventHandler(this.cmb_City_SelectedValueChanged);
                    cmb_City.SelectedValueChanged += new System.EventHandler(this.cmb_City_SelectedValueChanged);
                    // Binds for the city now selected (the first one in the list) without waiting
                    // for a selection change, using the shipper-to-be-paid choice as the third
                    // argument.
                    BindTCS(Convert.ToInt32(cmb_City.SelectedValue.ToString()), "COD", Convert.ToInt32(cmb_shipperToBePaid.SelectedValue));
                }
            }
            catch (Exception ex)
            {
                // Every failure, network or otherwise, gets this message and is logged.
                MessageBox.Show("Please Check your internet connection!\n\nError:\n" + ex.Message);
                ErrorLogger.LogError(ex);
            }
        }
        private void AssignVas(string CN, string ZoneId, VolumetricWeight _volumeTotalWeight, int Weight, double codAmount)
        {
            if (cmb_ship_type.SelectedValue == null)
            {
                MessageBox.Show("Please Select Zone");
                return;
            }
            #region Validatons
            // For ship type "3", a pieces count of exactly "0" blocks the assignment. An empty box
            // passes this check and is stored as 0 pieces below.
            if (cmb_ship_type.SelectedValue.ToString() == "3")
            {
                if (txt_peices.Text == "0")
                {
                    MessageBox.Show("Please Add Shipment Detail");
                    txt_peices.Focus();
                    return;
                }
            }
            // Volumetric weight is length × height × width / 5000, rounded to two decimals. For
            // example, 30×40×50 gives 60000/5000 = 12.00, and 31×40×50 gives 12.40.
            decimal fDecimal = Decimal.Round((decimal)(_volumeTotalWeight.Length * _volumeTotalWeight.Height * _volumeTotalWeight.Width) / 5000, 2);
            // The billed weight is the larger of the actual weight and the volumetric weight
            // rounded up. For example, with 12.40 and a weight of 10, Weight becomes 13.
            if ((int)Math.Ceiling(fDecimal) > Weight)
                Weight = (int)Math.Ceiling(fDecimal);
            #endregion
            try
            {
                int ServiceCharges = 0;
                VAS_Helper helper = new VAS_Helper();
                // VasList is fetched only when it is null or empty, so it is shared with the
                // check-box handlers and kept across calls.
                if (VasList == null || VasList.Count == 0)
                    VasList = helper.GetAll(CN);
                string DravoLio = comFunction.d_shipper;
                // Picks the first COD-type entry whose expiry date is after today's midnight, so
                // an entry expiring today is excluded. If none matches, _vas is null and the next
                // line throws into the catch.
                VAS _vas = helper.GetAll(CN).Where(x => DateTime.Parse(x.ExpiryDate) > DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"))).Where(x => x.Vas_Type == "COD").FirstOrDefault();
                var _val = BookingHelper.GetCODCharges(_vas.Id, Convert.ToDouble(txt_CodAmount.Text), _vas, ZoneId, DravoLio);
                // Takes the charge net of 6% with decimal rounding to even. For example, _val =
                // 1060 gives 1000.
                ServiceCharges = (int)Math.Round((decimal)_val / Convert.ToDecimal(1.06));
                int tax = 0;
                // The 6% share is computed from the gross amount separately, so the two parts need
                // not add up to the gross. For example, 1060 gives round(63.6) = 64.
                int admv = (int)Math.Round((decimal)Convert.ToInt32(_val) * 6 / 100);
                admvTxt.Text = admv.ToString();
                VasBooking _vasBooking = new VasBooking();
                // lblLastCN must hold a whole number here. After a booking, createCODShipment
                // writes the returned tracking number into it.
                _vasBooking.Booking_Id = Convert.ToInt32(lblLastCN.Text);
                _vasBooking.Consignment_No = _vas.Consignment_No;
                _vasBooking.VasId = _vas.Id;
                _vasBooking.IsActive = true;
                _vasBooking.Weight = Weight;
                // The quantity is one more than the bookings counted so far, because
                // createCODShipment increments txt_Counter only after a booking succeeds.
                _vasBooking.Quantity = Convert.ToInt32(txt_Counter.Text) + 1;
                _vasBooking.ServiceCharges = ServiceCharges;
                _vasBooking.TaxCharges = tax;
                _vasBooking.Pieces = Convert.ToInt32(txt_peices.Text == "" ? "0" : txt_peices.Text);
                _vasBooking.Total_Amount = Convert.ToInt32(_val);
                _vasBooking.CreatedBy = comFunction.U_Name;

                // "0" means the shipper pays and "1" means the receiver pays. Any other value sets
                // both to 0, and a null selection leaves both at their defaults.
                if (cmb_shipperToBePaid.SelectedValue != null)
                {
                    _vasBooking.tcsPaidbyShipper = cmb_shipperToBePaid.SelectedValue.ToString() == "0" ? 1 : 0;
                    _vasBooking.tcsPaidByReceiver = cmb_shipperToBePaid.SelectedValue.ToString() == "1" ? 1 : 0;
                }

                // The user's own email fills an empty box and is written back to the form, so it
                // also shows on screen.
                if (EmailTxt.Text == "")
                {
                    EmailTxt.Text = comFunction.u_email;
                }
                _vasBooking.ShipperEmail = EmailTxt.Text;

                if (chk_Code.Checked == true)
                {
                    _vasBooking.Code = true;
                }
                else
                {
                    _vasBooking.Code = false;
                }

                // A blank value is written back as "0" so that the conversion below does not fail
                // on an empty string.
                if (txtCodge.Text == "")
                {
                    txtCodge.Text = "0";
                }
                _vasBooking.Codgc = Convert.ToInt32(txtCodge.Text);


                // The entry is only queued in memory here. Saving it is left to other code.
                VasBookingList.Add(_vasBooking);
            }
            catch (Exception ex)
            {
                MessageBox.Show("VAS Assignment Failed!\nTry Again.");
                ErrorLogger.LogError(ex);
            }
        }
        public async void createCODShipment(ApiCODBooking courierObj)
        {
            CODHelper _helper = new CODHelper();
            string url = "http://new.courier-cod.example/webservice/bookPacket/format/json/";
            bool Connection = false;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
            SmsHelper _smsHelper = new SmsHelper();
            StatusResponse response = null;
            try
            {
                httpWebRequest.Method = "POST";
                // ContentType is set again below, so the request goes out as application/json.
                httpWebRequest.ContentType = "text/json";
                httpWebRequest.Accept = "text/json";
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.Append(JsonConvert.SerializeObject(courierObj, Newtonsoft.Json.Formatting.Indented));
                httpWebRequest.ContentType = "application/json";
                var data = System.Text.Encoding.UTF8.GetBytes(builder.ToString());
                httpWebRequest.ContentLength = data.Length;
                // Writing the body and reading the response both happen synchronously on the UI
                // thread. The only await in this method is the SMS send.
                using (var stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (var response1 = httpWebRequest.GetResponse())
                {
                    using (var stream1 = response1.GetResponseStream())
                    {
                        var sr = new System.IO.StreamReader(stream1, System.Text.Encoding.UTF8);
                        var result = sr.ReadToEnd();
                        var BookingResult = JsonConvert.DeserializeObject<ApiCODBooking>(result);
                        // Only status 1 counts as success. Any other status leaves courierObj
                        // unchanged and saves nothing.
                        if (BookingResult.status == 1)
                        {
                            // The tracking number is copied in first because the VAS details,
                            // items and save that follow are all keyed by it.
                            courierObj.track_number = BookingResult.track_number;
                            courierObj.slip_link = BookingResult.slip_link;
                            courierObj.ntn_from = BookingResult.ntn_from;
                            List<VasBooking> _codVasBooking = AddVasBookingDetail(courierObj.track_number);
                            List<COD_Items> _code_items = AddItems(courierObj.track_number);
                            var status = _helper.SaveCODBooking(trans_id, courierObj, comFunction.U_Name, _code_items, _codVasBooking);
                            // The drop-off, the messages and the form reset run only after the
                            // local save reports success. If the save fails after the remote
                            // booking, only "Failed" is shown.
                            if (status == true)
                            {
                                CODBookingHelper _codHelper = new CODBookingHelper();
                                string[] CNs = { courierObj.track_number };
                                _codHelper.DropOffCNs(CNs, comFunction.U_Id, comFunction.U_Name, courierObj.Shipper_Id + "", "999991");
                                MessageBox.Show("Tracking #: " + BookingResult.track_number);
                                lblLastCN.Text = BookingResult.track_number;
                                cmd_Save.Enabled = true;
                                string Msg = string.Format("Dear Customer, your COD shipment via CN {0} has been booked. COD Amount Rs. {1} Amount Received: Rs. {2} Booking Date: {3} Sample Courier UAN: 000-000-000", BookingResult.track_number, courierObj.Cod_Amount, courierObj.Leopard_Total_Charges, courierObj.Book_Date);
                                // The SMS is awaited before the form is reset, so the reset waits
                                // for the send to finish. Its result is not checked.
                                var _isSent = await _smsHelper.SendSms(new SmsLogModel()
                                {
                                    ConsignmentNumber = courierObj.track_number,
                                    MobileNo = txt_FromMob.Text,
                                    Message = Msg,
                                    Source = "Retail Booking",
                                    Origin = comFunction.d_city,
                                    BookingDate = DateTime.Now,
                                    SendingDateTime = DateTime.Now,
                                    ShipperOrClient = txt_Name.Text,
                                    Host = "Its",
                                    SMSType = "Booking",
                                    UserName = "Retail_COD",
                                    Password = "YOUR_SMS_PASSWORD",
                                });
                                bool result1 = _isSent;

                                //Set Values
                                txt_shipperId.Enabled = false;
                                txt_FromMob.Enabled = false;
                                txt_FromBrand.Enabled = false;
                                btnCreateShipper.Enabled = false;
                                txt_shipperId.BackColor = txt_FromBrand.BackColor = txt_FromMob.BackColor = System.Drawing.Color.WhiteSmoke;
                                FormClear();
                                // Validating is detached while the selection is cleared so that
                                // emptying the zone does not trigger its own validation. It is
                                // then reattached.
                                cmb_ship_type.Validating -= new CancelEventHandler(this.cmb_ship_type_Validating);
                                cmb_ship_type.SelectedIndex = -1;
                                cmb_ship_type.Validating += new CancelEventHandler(this.cmb_ship_type_Validating);
                                // These running totals feed the next AssignVas call: the counter
                                // sets its Quantity, and the total adds this booking's charges.
                                txt_Counter.Text = (Convert.ToInt32(txt_Counter.Text) + 1).ToString();
                                txt_Total.Text = (Convert.ToInt32(txt_Total.Text) + courierObj.Leopard_Total_Charges).ToString();
                                cmb_City.Focus();
                            }
                            else
                            {
                                MessageBox.Show("Failed");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Shipment Booking Failed!\nTry Again.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please Check your internet connection!\n\nError:\n" + ex.Message);
                ErrorLogger.LogError(ex);
            }
        }
        #region Mask Box Format
        private void mkboxColorZone_Click(object sender, EventArgs e)
        {
            MaskedTextBox mbox = (MaskedTextBox)sender;
            // BeginInvoke puts off placing the caret until the click has been handled, so the
            // control's own caret placement on click does not override it.
            this.BeginInvoke((MethodInvoker)delegate()
            {
                // With more than two characters, literals are included while the caret position is
                // set, and the exclusive format is restored afterwards. The caret goes to the
                // index equal to the text's length with spaces removed.
                if (mbox.Text.Length > 2)
                {
                    mbox.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
                    mbox.Select(mbox.Text.Replace(" ", "").Length, 0);
                    mbox.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
                }
                else mbox.Select(mbox.Text.Replace(" ", "").Length, 0);
            });
        }
        #endregion

        #region VasCode_Check_Change_Event
        private void Ch_Return_CheckedChanged(object sender, EventArgs e)
        {
            // While isLoading is set, changes made in code are ignored, so loading saved values
            // does not clear fields.
            if (isLoading) return;
            CheckBox checkBox = (CheckBox)sender;
            int vas = 6;

            if (checkBox.Checked == true)
            {

                // Return and weekend delivery exclude each other. Unchecking the other box runs
                // that box's own handler.
                chk_WeekendDlvry.Checked = false;
                grp_DocumentsReturn.Enabled = true;
            }
            else
            {
                var vasDetail = VasList.Where(x => x.Id == vas).FirstOrDefault();
                // Unchecking resets the return details to defaults: empty invoice fields, VAT id
                // "1" and payment by the shipper.
                grp_DocumentsReturn.Enabled = false;
                txt_impRetInvNum.Text = "";
                txt_impRetInvValue.Text = "";
                cmb_Vat_Id.SelectedValue = "1";
                RdB_impRetPayByConsignee.Checked = false;
                RdB_impRetPayByShipper.Checked = true;
            }
        }

        private void chk_WeekendDlvry_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading) return;
            CheckBox checkBox = (CheckBox)sender;
            int vas = 3;
            if (checkBox.Checked == true)
            {
                // Setting Ch_Return to false runs its handler, which disables and resets the
                // document-return fields.
                Ch_Return.Checked = false;
            }
            else
            {
                // With no VAS data loaded, the handler stops here.
                if (VasList == null || VasList.Count == 0)
                {
                    return;
                }
                var vasDetail = VasList.Where(x => x.Id == vas).FirstOrDefault();
            }
        }
        #endregion
    }
}
