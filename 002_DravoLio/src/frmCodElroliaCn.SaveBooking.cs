
/*
 * Saves a COD retail booking, texts the sender and readies the form for the next consignment.
 * SaveBooking builds the consignment number from the city code and the typed CN, gathers
 * value-added services and items keyed by it, and saves all of them under trans_id. Only a
 * successful save leads to the label update, the awaited SMS send, locking the shipper fields,
 * updating running totals and fetching the next CN. The catch block uses the same success flag to
 * tell a failed save from a failure in those later steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using System.Net.Http;
using System.Net;
using System.IO;
using eDAL;

namespace DravoLio
{
    public partial class frmCodElroliaCn : Form
    {
        /// <summary>
        /// Being async void, no caller can observe its exceptions, so every failure is handled by
        /// the catch below.
        /// </summary>
        private async void SaveBooking(ApiCODBooking booking)
        {
            CODHelper helper = new CODHelper();
            var endpointUrl = "http://new.courier-cod.example/webservice/bookPacket/format/json/";
            bool postApiLogged = false;
            var http = (HttpWebRequest)WebRequest.Create(new Uri(endpointUrl));
            SmsHelper smsApiHelper = new SmsHelper();
            StatusResponse resposnse = null;
            bool success = false;
            try
            {

                // Dashes are stripped from the typed CN before the city code is prefixed; for
                // example, 123-456-789 becomes the city code followed by 123456789.
                booking.booked_packet_cn = comFunction.d_City_code + cn_Numbertext.Text.Replace("-", "");
                List<VasBooking> vas = AddVasBookingDetail(booking.booked_packet_cn);

                List<COD_Items> items = AddItems(booking.booked_packet_cn);
                // Set before any later step runs, so the catch block can tell whether the booking
                // already exists.
                success = helper.SaveCodElroliaCnBooking(trans_id, booking, comFunction.U_Name, items, vas);
                if (success)
                {

                    CODBookingHelper helper_api = new CODBookingHelper();
                    string[] cn = new string[1];
                    cn[0] = booking.booked_packet_cn;
                    // Skips the first two characters, takes nine digits and regroups them; for
                    // example, XX123456789 yields 123-456789 after the first Insert and then
                    // 123-456-789.
                    lblLastCN.Text = booking.booked_packet_cn.Substring(2, 9).Insert(3, "-").Insert(7, "-");

                    string message = string.Format("Dear Customer, your COD shipment via CN {0} has been booked. COD Amount Rs. {1} Amount Received: Rs. {2} Booking Date: {3} Sample Courier UAN: 000-000-000", booking.booked_packet_cn, booking.Cod_Amount, booking.Leopard_Total_Charges, booking.Book_Date);

                    var smsLog = new SmsLogModel
                    {
                        ConsignmentNumber = booking.booked_packet_cn,
                        MobileNo = txt_FromMob.Text,
                        Message = message,
                        Source = "Retail Booking",
                        Origin = comFunction.d_city,
                        BookingDate = DateTime.Now,
                        SendingDateTime = DateTime.Now,
                        ShipperOrClient = txt_Name.Text,
                        Host = "Its",
                        SMSType = "Booking",
                        UserName = "Retail_COD",
                        Password = "YOUR_SMS_PASSWORD",
                    };


                    // The discount button stays disabled only while the SMS send is awaited.
                    btn_Disc_Add.Enabled = false;
                    bool postSuccess = await smsApiHelper.SendSmsWithLogging(smsLog, "COD", comFunction.Express_Id);
                    btn_Disc_Add.Enabled = true;

                    txt_shipperId.Enabled = false;
                    txt_FromMob.Enabled = false;
                    txt_FromBrand.Enabled = false;
                    btnCreateShipper.Enabled = false;
                    txt_FromName.Enabled = false;

                    txt_shipperId.BackColor = txt_FromMob.BackColor = txt_FromBrand.BackColor = Color.WhiteSmoke;

                    FormClear();
                    // Convert.ToInt32 throws on non-numeric text, which lands in the catch with
                    // success already true.
                    txt_Counter.Text = (Convert.ToInt32(txt_Counter.Text) + 1).ToString();
                    txt_Total.Text = (Convert.ToInt32(txt_Total.Text) + booking.Leopard_Total_Charges).ToString();
                    GetCn();
                    cn_Numbertext.Focus();
                    this.cmd_Save.Enabled = true;
                }
                else
                {
                    MessageBox.Show("Shipment Booking Failed!\nTry Again.");
                }
            }
            catch (Exception er)
            {
                ErrorLogger.LogError(er);
                // If the save succeeded, the form is still cleared and a new CN fetched, so the
                // same number is not booked twice.
                if (success)
                {
                    MessageBox.Show("Shipment booked, but a later step did not complete.\n\nError:\n" + er.Message);
                    FormClear();
                    btn_Disc_Add.Enabled = true;
                    GetCn();
                    this.cmd_Save.Enabled = true;
                }
                else
                    MessageBox.Show("Booking Failed!\n\nError:\n" + er.Message);
            }
        }
        private void frmCodElroliaCn_FormClosed(object sender, FormClosedEventArgs e1)
        {
            this.Close();
        }
    }
}
