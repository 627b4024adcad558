/*
 * Saves one consignment from the sales point form. It checks the name and address boxes, declared
 * value and insurance choice, then copies the controls and the form's shared fields into a
 * Booking. It splits the amount into base and GST by the station's province and picks an account
 * number from the shipment type id. The booking and its VAS rows go to BookingHelper.SaveBooking.
 * Only after that call returns does it optionally print a customer slip, advance the last-CN
 * label, counter and total, send a booking SMS through SmsHelper, clear the form and prepare the
 * next CN.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using Microsoft.VisualBasic;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Media;
using System.Data.SqlClient;
using eDAL;
namespace DravoLio
{
    public partial class frmSalesPoint : Form
    {
        /// <summary>
        /// Runs as an async void click handler, so the await on the SMS send frees the UI thread.
        /// Only SqlException is caught below; parse errors such as FormatException from the Convert
        /// and Parse calls leave the handler uncaught.
        /// </summary>
        private async void cmdSave_ClickAsync(object sender, EventArgs e)
        {
            {
                txt_Weight.Text = txt_Weight.Text.Replace(",", "");


                // These four boxes must not be blank. The first empty one, in this order, gets
                // focus and the save stops with no message.
                var tt = new List<TextBox> { txt_ToName, txt_AddTo,txt_FromName, txt_FromAdd };
                foreach (var c in tt)
                {
                    if (string.IsNullOrWhiteSpace(c.Text))
                    {
                        c.Focus();
                        return;
                    }
                }

                decimal dValue = new decimal(0);
                // TryParse leaves dValue at 0 for text that is not a number, so such input falls
                // into the "greater than 0" branch.
                decimal.TryParse(txt_DValue.Text, out dValue);
                if (dValue <= new decimal(0))
                {
                    MessageBox.Show("Declared value must be greater than 0");
                    txt_DValue.Focus();
                    return;
                }

                // One of the three insurance radio buttons must be checked before anything is
                // built.
                if (!(rdoNI.Checked || rdoPI.Checked || rdoCI.Checked))
                {
                    MessageBox.Show("Please select insurance type");
                    rdoNI.Focus();
                    return;
                }



                // The amount text is read once here. The same snapshot feeds b1.Amount,
                // Gross_Amount and the running total.
                var frm_Amount = txt_Amount.Text;

                try
                {
                    Booking b1 = new Booking();
                    BookingHelper bh = new BookingHelper();
                    // Sno and LeopardCode are form fields, not locals. For types whose text lacks
                    // "BOX" they are nulled, so values from an earlier box booking do not carry
                    // over.
                    if (!cmb_ship_type.Text.Contains("BOX"))
                    {
                        Sno = null;
                        LeopardCode = null;
                    }

                    SmsHelper sms= new SmsHelper();
                    //Get Data From UI component & Save in Entity
                    if (ValidateForm())
                    {
                        // Unless cancelling, the charge-weight Validating handler runs directly
                        // with a CancelEventArgs already set to cancel. This happens before
                        // txt_ChargeWeight is read a few lines down.
                        if(!chk_Cancel.Checked) txt_ChargeWeight_Validating(txt_ChargeWeight, new System.ComponentModel.CancelEventArgs(true));
                        b1.Sno = Sno;
                        b1.LeopardCode = LeopardCode;
                        b1.LeopardName = LeopardName;
                        b1.Discount_Amount = Math.Round(compaigndiscountAmount);
                        b1.Discount_Percent = compaigndiscountPercent;
                        // The same chain runs on addresses, phones, mobiles and item. It strips
                        // quote, semicolon, slash, backslash, comma and backtick, and turns double
                        // quotes into spaces.
                        b1.Cnic_From = txt_FromCnic.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        b1.Ntn_From = txt_FromNtn.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        // The CN is the station city code followed by the typed CN without dashes.
                        // For example, prefix "01" and "123-456" give "01123456".
                        b1.CN_NUMBER = comFunction.d_City_code + txt_cnno.Text.Replace("-", "");
                        b1.Cour_Id = comFunction.user_employee_no.ToString();
                        b1.Cour_Name = comFunction.U_Name.ToString();
                        b1.User_Id = comFunction.U_Id;
                        b1.Station_Id = comFunction.d_city_id;
                        // A KG entry is stored in grams, so 1.5 becomes 1500. Any other unit is
                        // stored as typed. Dim_Weight below follows the same rule.
                        b1.Weight = cmb_Weight_Unit.Text == "KG" ? Convert.ToDouble(txt_Weight.Text) * 1000 : Convert.ToDouble(txt_Weight.Text);
                        b1.Charge_weight = Convert.ToDouble(txt_ChargeWeight.Text);
                        b1.PCS = int.Parse(txt_Pcs.Text);
                        // Credit bookings store the client id padded to six digits, so "42"
                        // becomes "000042". Every other pay mode stores "999999".
                        b1.Client_Id = cmb_PayMode.Text == "CREDIT" ? txt_Clnt_id.Text.PadLeft(6, '0') : "999999";
                        b1.Dest_City_Id = cmb_City.SelectedValue.ToString();
                        // A cancelled booking gets status "CL"; any other gets "RC".
                        b1.Status = chk_Cancel.Checked ? "CL" : "RC";
                        b1.Book_Type_Code = cmb_PayMode.Text;
                        b1.Rate = double.Parse(txt_Rate.Text);
                        b1.Book_Date = Strings.Format(dt_Billing.Value, "yyyy-MM-dd");
                        b1.Book_Time = Strings.Format(DateAndTime.Now, "HH:mm:ss");
                        b1.Shipment_Type_Id = Convert.ToInt32(cmb_ship_type.SelectedValue.ToString());
                        b1.Name_from = txt_FromName.Text;
                        b1.Add_From = txt_FromAdd.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        b1.Ph_From = txt_FromPhone.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        b1.Mobile_From = txt_FromMob.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        b1.Name_To = txt_ToName.Text;
                        b1.Add_To = txt_AddTo.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        b1.Ph_To = txt_Phto.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        b1.Mobile_To = txt_Mobto.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        b1.Dec_Value = Convert.ToDouble(txt_DValue.Text);
                        b1.Insurance_Value = Convert.ToDouble(txt_InsuranceValue.Text);
                        b1.Insurance_Amount = Math.Round(Convert.ToDouble(txt_InsAmount.Text));
                        b1.Item = txt_Item.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace("\\", "").Replace(",", "").Replace("`", "");
                        // Dimensions are copied only when exactly one volumetric entry exists.
                        // With none or several they are zero, while the whole list is still
                        // attached to the booking.
                        if (VolumetricWeights.Count == 1)
                        {
                            VolumetricWeight v = VolumetricWeights.FirstOrDefault();
                            b1.Hight = v.Height;
                            b1.Width = v.Width;
                            b1.Length = v.Length;
                        }
                        else
                        {
                            b1.Hight = 0;
                            b1.Width = 0;
                            b1.Length = 0;
                        }

                        b1.Dim_Weight = cmb_Weight_Unit.Text == "KG" ? Convert.ToDouble(txt_VWeight.Text) * 1000 : Convert.ToDouble(txt_VWeight.Text);
                        // This overwrites the destination set earlier: a cancelled booking stores
                        // "0".
                        b1.Dest_City_Id = !chk_Cancel.Checked ? cmb_City.SelectedValue.ToString() : "0";
                        b1.Area_Id = GeoArea;
                        b1.VolumetricWeight = VolumetricWeights;

                        b1.Vas = double.Parse(txt_Extra.Text);
                        b1.Mtd_Id = Mtd_Id;
                        b1.Mtd_Code = Mtd_Code;
                        b1.Mtd_Date = Mtd_Date;
                        b1.Mtd_Amount = double.Parse(txt_Mtd_Amount.Text);
                        b1.Flyer_No = txt_FlyerNo.Text;
                        b1.Amount = double.Parse(frm_Amount);

                        GstHelper ghel=new GstHelper();
                        GstProvince gstp=ghel.GetGstByProvince(comFunction.d_Province);
                        int gst=gstp.Gst;
                        // The amount is treated as GST-inclusive. With GST 16 the divisor is 1.16:
                        // an amount of 1160 gives base 1000 and GST 160, and 1000 gives base
                        // round(862.07) = 862 and GST 138.
                        double percentagesumup = (gst / 100d) + 1;
                        double tempBase = Math.Round(b1.Amount/ percentagesumup);
                        double tempGST = Math.Round(b1.Amount) - tempBase;
                            // SRDP types carry no tax: percent and GST are 0, and net and gross
                            // are both the rounded amount.
                            b1.Gst_Per = cmb_ship_type.Text.Contains("SRDP") ? 0 : gstp.Gst;
                            b1.Gst_Amount = cmb_ship_type.Text.Contains("SRDP") ? 0 : Math.Round(tempGST);
                            b1.Net_Amount = cmb_ship_type.Text.Contains("SRDP") ? Math.Round(b1.Amount) : Math.Round(tempBase);
                            b1.Gross_Amount= cmb_ship_type.Text.Contains("SRDP") ? Math.Round(b1.Amount) : Math.Round(double.Parse(frm_Amount));
                        // Activity joins the booking date and time with one space, e.g.
                        // "2020-01-31 14:05:09" in this format.
                        b1.Activity = b1.Book_Date + " " + b1.Book_Time;
                        b1.IsManual = is_manual_frm;
                        // Only manual forms set Shipment_Type text from the selected type id. Ids
                        // outside these groups leave it unset. The casts expect SelectedValue to
                        // hold a boxed int.
                        if (is_manual_frm == 1)
                        {
                            if ((int)cmb_ship_type.SelectedValue == 2 || (int)cmb_ship_type.SelectedValue == 33 || (int)cmb_ship_type.SelectedValue == 39)
                            {
                                b1.Shipment_Type = "ECONOMY";
                            }
                            else if((int)cmb_ship_type.SelectedValue == 3 || (int)cmb_ship_type.SelectedValue == 38)
                            {
                                b1.Shipment_Type = "OVERLAND";
                            }
                            else if ((int)cmb_ship_type.SelectedValue == 17 || (int)cmb_ship_type.SelectedValue == 20 || (int)cmb_ship_type.SelectedValue == 21 || (int)cmb_ship_type.SelectedValue == 22 || (int)cmb_ship_type.SelectedValue == 23 || (int)cmb_ship_type.SelectedValue == 24 || (int)cmb_ship_type.SelectedValue == 25 || (int)cmb_ship_type.SelectedValue == 27 || (int)cmb_ship_type.SelectedValue == 28 || (int)cmb_ship_type.SelectedValue == 32 || (int)cmb_ship_type.SelectedValue == 35 || (int)cmb_ship_type.SelectedValue == 36 || (int)cmb_ship_type.SelectedValue == 37 || (int)cmb_ship_type.SelectedValue == 40 || (int)cmb_ship_type.SelectedValue == 41)
                            {
                                // Within the cash group, a destination city equal to TextBox1's
                                // text counts as local.
                                if (cmb_City.Text == TextBox1.Text)
                                {
                                    b1.Shipment_Type = "LOCAL CASH";
                                }
                                else
                                {
                                    b1.Shipment_Type = "CASH";
                                }
                            }
                        }
                        b1.Express_Id = comFunction.Express_Id;
                        b1.Express_Name = comFunction.ExpressName;
                        // The account number is chosen from the shipment type id, and any id not
                        // listed falls through to "0".
                        if (b1.Shipment_Type_Id == 17 || b1.Shipment_Type_Id == 20 || b1.Shipment_Type_Id == 21 || b1.Shipment_Type_Id == 22 || b1.Shipment_Type_Id == 23 || b1.Shipment_Type_Id == 24 || b1.Shipment_Type_Id == 25 || b1.Shipment_Type_Id == 32 ||b1.Shipment_Type_Id == 33)
                        {
                            b1.Account_No = "1";
                        }
                        else if (b1.Shipment_Type_Id == 27 || b1.Shipment_Type_Id == 28 || b1.Shipment_Type_Id == 37)
                        {
                            b1.Account_No = "6";
                        }
                        else if (b1.Shipment_Type_Id == 38 || b1.Shipment_Type_Id == 39 || b1.Shipment_Type_Id == 40 || b1.Shipment_Type_Id == 41)
                        {
                            b1.Account_No = "4";
                        }
                        else if (b1.Shipment_Type_Id == 3)
                        {
                            b1.Account_No = "2";
                        }
                        else if (b1.Shipment_Type_Id == 4)
                        {
                            b1.Account_No = "3";
                        }
                        else if (b1.Shipment_Type_Id == 35 || b1.Shipment_Type_Id == 36)
                        {
                            b1.Account_No = "7";
                        }
                        else
                        {
                            b1.Account_No = "0";
                        }

                        // Saves when the CN is non-blank and either the booking is cancelled or
                        // both rate and amount are non-empty and not the literal "0". Because &&
                        // binds tighter than ||, a cancellation needs no rate or amount. "0.00"
                        // passes this check.
                        if (!String.IsNullOrEmpty(Strings.Trim(txt_cnno.Text)) && (chk_Cancel.Checked || (!String.IsNullOrEmpty(txt_Rate.Text) && txt_Rate.Text != "0") && (!String.IsNullOrEmpty(txt_Amount.Text) && txt_Amount.Text != "0")))
                        {

                            //Complete Booking
                            var vasList = AddVasBookingDetail();

                            // If this call throws a SqlException, every later step is skipped and
                            // control goes to the catch block.
                            bh.SaveBooking(b1, vasList);
                            // Empties the volumetric list so the next booking starts with no
                            // dimensions.
                            _volumetricWeights.Clear();
                            // The promo choice resets to 0 unless the promo lock box is checked.
                            if (!chkboxpromolock.Checked) this.cbxPromo.SelectedValue = 0;
                            // After the save, the commission box is refreshed from BookingHelper
                            // and shown with two decimals.
                            txtMtdCommition.Text = bh.GetCommission(int.Parse(comFunction.U_Id), comFunction.user_employee_no, listMtdCommision).ToString("N2");
                            if (CheckBox1.Checked && !chk_Cancel.Checked)
                            {
                                // Convert.ToInt32 rounds each value to a whole number before
                                // subtracting. For example, rate 500 and amount 450 give 50, which
                                // is passed to the slip print.
                                int Balance = Convert.ToInt32(double.Parse(txt_Rate.Text)) - Convert.ToInt32(b1.Amount);
                                using (frmDialogueBox ds = new frmDialogueBox())
                                {

                                    var result = ds.ShowDialog();
                                    if (result == DialogResult.Yes)
                                    {
                                        // The slip uses the CN padded to nine digits without the
                                        // city prefix.
                                        var PrintSignal = PrintCustomerSlip(txt_cnno.Text.PadLeft(9, '0'), Convert.ToInt32(double.Parse(txt_Rate.Text)), Balance); //here is calling print method to print customer slip copy

                                        if (PrintSignal == true)
                                        {
                                            // Builds a quoted literal with inner single quotes
                                            // doubled, e.g. '01123456'. The print status is
                                            // updated only when printing reports true.
                                            String CnNumberToStr= "'" + (comFunction.d_City_code + txt_cnno.Text.Replace("-", "")).Replace("'", "''") + "'";
                                            //Update the Boked Copy printing status...
                                            bh.UpdatePrintStatus(CnNumberToStr);
                                        }
                                    }
                                }
                            }

                            // Shows the last saved CN, padded to nine digits, before the form is
                            // cleared.
                            String cnno = txt_cnno.Text.PadLeft(9, '0');
                            lblLastCN.Text = cnno;
                            //Counter
                            this.xCounter = this.xCounter + 1;
                            // The counter and total grow for every saved booking, cancellations
                            // included. The total adds the amount snapshot to the total box's
                            // current text.
                            txt_Counter.Text = this.xCounter.ToString();

                            //Total 
                            this.txt_Total.Text = (Convert.ToDouble(txt_Total.Text) + Convert.ToDouble(frm_Amount)).ToString("N2");

                            //Booking Message
                            if (chk_Cancel.Checked == true)
                            {
                                // Unchecking here keeps the next booking from being saved as a
                                // cancellation too.
                                MessageBox.Show("Consignment Canceled");
                                chk_Cancel.Checked = false;
                            }



                            // Rebuilds the same prefixed CN used for the booking, for the SMS text
                            // and slip link.
                            String CN = comFunction.d_City_code + txt_cnno.Text.Replace("-", "");

                            String slipURL = "https://www.courier.example/online-slip?cn=" + CN + "&mob=" + txt_FromMob.Text;
                            // The SMS text carries the CN, today's date as dd/MM/yy, the amount in
                            // N format and the slip link with the sender's mobile.
                            String message = String.Format("CN " + CN + " booked on " + System.DateTime.Now.ToString("dd/MM/yy") + " in Rs." + b1.Amount.ToString("N") + ", For Slip " + slipURL);

                            //SMS Service
                            if ((int)cmb_ship_type.SelectedValue != 27 && (int)cmb_ship_type.SelectedValue != 28)
                            {
                                // No SMS is sent for type ids 27 and 28. The log record reads the
                                // sender and consignee boxes before they are cleared.
                                SmsLogModel logRequest = new SmsLogModel()
                                {
                                    MobileNo = txt_FromMob.Text,
                                    Message = message,
                                    ConsignmentNumber = comFunction.d_City_code + txt_cnno.Text.Replace("-", ""),
                                    Source = "Retail Booking",
                                    Origin = comFunction.d_city,
                                    Destination = cmb_City.Text,
                                    Consignee = txt_ToName.Text,
                                    PCS = int.Parse(txt_Pcs.Text),
                                    Weight = decimal.Parse(txt_Weight.Text),
                                    BookingDate = DateTime.Now,
                                    SendingDateTime = DateTime.Now,
                                    ShipperOrClient = txt_FromName.Text,
                                    Host = "Its",
                                    SMSType = "Booking",
                                    UserName ="Expressbooking",
                                    Password = "<SMS_PASSWORD>"
                                };
                                // Because of the await, clearing and fetching the next CN run only
                                // after the send finishes.
                                bool SMSStatus = await sms.SendSmsWithLogging(logRequest, "Domestic", comFunction.Express_Id);
                            }
                           

                            // Clearing comes after every text-box read for the total, message and
                            // SMS is done.
                            From_Clear();
                            // Automatic forms fetch the next CN through GetCn. Manual forms blank
                            // the box for the operator to type one.
                            if (is_manual_frm == 0)
                            {                               
                                GetCn();
                            }
                            else
                            {
                                this.txt_cnno.Text = "";
                            }
                            // The city box is enabled again so the next booking can pick a
                            // destination.
                            if (!this.cmb_City.Enabled) this.cmb_City.Enabled = true;
                            this.txt_cnno.Focus();
                            
                        }
                        else
                        {
                            // This message also appears when the CN box is blank, even though it
                            // only names the rate.
                            MessageBox.Show("Please ENTER Rate");
                        }
                    }

                    // Consignee and shipper tables reload after every pass that throws no
                    // exception, even when ValidateForm fails.
                    dtConsingee = bh.FillConsignee();
                    dtShipper = bh.FillShipper();
                }
                catch (SqlException sqlException)
                {
                    // Error code 1062 is reported as this CN already booked from the station's
                    // city code. Any other SQL error shows its own message.
                    if (sqlException.ErrorCode == 1062)
                    {
                        MessageBox.Show("CN_Number: " + txt_cnno.Text + " Already booked from :" + comFunction.d_City_code );
                    }
                    else
                    {
                        MessageBox.Show(sqlException.Message);

                    }
                }
            }
        }
    }
}
