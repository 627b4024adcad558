/*
 * Turns the filled-in form into a Booking, saves it with its product and VAS lines, prints a slip,
 * shows a confirmation, texts the sender, then resets the form for the next consignment number.
 * The click handler relies on state kept elsewhere in the class: is_intl, gst_per, the comFunction
 * station and user values, and the static listMtds, which must be filled before an MTD booking is
 * saved. The remaining members are one-line selectors, key functions and predicates over products,
 * categories, VAS, MTD, colour zones and messages. Several instance predicates compare against the
 * currently selected destination city or message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace DravoLio
{
    public partial class FrmNorroBexs : Form
    {

        /// <summary>
        /// Being static, these lists are shared by every instance of the form; listMtds is searched
        /// by id when an MTD booking is saved, so it has to be loaded first.
        /// </summary>
        private static List<Mtd> listMtds = null;
        private static List<MtdCity> listMtdCities = null;

        /// <summary>
        /// Being async void, any exception thrown after the SMS await does not reach a caller and
        /// surfaces on the UI thread instead.
        /// </summary>
        private async void btnBook_Click(object sender, EventArgs e)
        {
            // Nothing is built or saved unless validation passes. The parse calls below throw on
            // non-numeric text, so the amount boxes must hold numbers by this point.
            if (ValidateForm())
            {
                Booking booking = new Booking();
                BookingHelper bookHelper = new BookingHelper();
                SmsHelper smsHelper = new SmsHelper();
                booking.Shipment_Type_Id = Convert.ToInt32(cmb_ship_type.SelectedValue);
                    booking.Book_Date = Strings.Format(dt_Billing.Value, "yyyy-MM-dd");
                    booking.Book_Time = Strings.Format(DateAndTime.Now, "HH:mm:ss");
                    booking.Status = "RC";
                    booking.Client_Id = "999999";
                    // The stored CN is the station code plus the typed number with dashes removed;
                    // with code AB and text 12-345 it becomes AB12345.
                    booking.CN_NUMBER = comFunction.d_City_code + txt_cnno.Text.Replace("-", "");
                    booking.Dest_City_Id = cmb_City.SelectedValue.ToString();
                    booking.Gross_Amount = double.Parse(txt_Amount.Text);
                    booking.Area_Id = 0;
                    booking.Dec_Value = 1;
                    booking.Insurance_Value = 0;

                    if (is_intl == true)
                    {
                        // The chain deletes ' ; / \ , and ` and turns a double quote into a space,
                        // so 0300-12"34;5 becomes 0300-12 345. The same chain is repeated for the
                        // other contact and address fields below.
                        booking.Mobile_To = txt_cons_mob.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    }
                    else
                    {
                        booking.Mobile_To = txt_Mobto.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    }

                    booking.Ph_To = txt_Phto.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");

                    // The names are stored exactly as typed, without the character stripping
                    // applied to the other fields.
                    booking.Name_To = txt_ToName.Text;

                    booking.Add_To = txt_AddTo.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    booking.Mobile_From = txt_FromMob.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    booking.Ph_From = txt_FromPhone.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    booking.Cnic_From = txt_FromCnic.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    booking.Ntn_From = txt_FromNtn.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    booking.Name_from = txt_FromName.Text;
                    booking.Add_From = txt_FromAdd.Text.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");

                    booking.Cour_Id = comFunction.user_employee_no.ToString();
                    booking.Cour_Name = comFunction.U_Name.ToString();
                    booking.User_Id = comFunction.U_Id;
                    booking.Station_Id = comFunction.d_city_id;
                    booking.Item = txtMsg.Text;
                    booking.Sync = 0;

                    // Net and GST each total three parts: product, service and VAS. Net values of
                    // 1000, 200 and 50 give 1250.
                    double netAmt = Convert.ToDouble(txtProductNetAmount.Text) + Convert.ToDouble(txtLeopardsService.Text) + Convert.ToDouble(txtVasNet.Text);
                    double gstAmt = Convert.ToDouble(txtProductGst.Text) + Convert.ToDouble(txtLeopardsGst.Text) + Convert.ToDouble(txtVasGst.Text);

                    booking.Net_Amount = netAmt;
                    booking.Gst_Amount = gstAmt;

                    // If gst_per is fractional, Convert.ToInt32 rounds half to even, so 16.5
                    // becomes 16 and 17.5 becomes 18.
                    booking.Gst_Per = Convert.ToInt32(gst_per);

                    List<Product> listProductBookingDetail = AddProductBookingDetail();
                    List<VasBooking> listVasBookingDetail = AddVasBookingDetail();

                    // MTD fields are set only when the box is ticked and the amount text is not
                    // exactly "0"; text such as "0.00" still enters this branch.
                    if (chkMtd.Checked && txt_Mtd_Amount.Text != "0")
                    {
                        if (cmb_mtd_time.SelectedValue != null)
                        {
                            booking.Mtd_Id = Convert.ToInt32(cmb_mtd_time.SelectedValue);
                            booking.Mtd_Code = listMtds.Where(x => x.Id == booking.Mtd_Id).FirstOrDefault().Mtd_Code;
                            // The MTD date is taken from the first product line's delivery date.
                            booking.Mtd_Date = listProductBookingDetail.FirstOrDefault().Delivery_Date;
                            booking.Mtd_Amount = double.Parse(txt_Mtd_Amount.Text);
                        }
                        else
                        {
                            // Returning here abandons the booking before anything is saved,
                            // printed or sent.
                            MessageBox.Show("Kindly Uncheck the MTD");
                            chkMtd.Focus();
                            return;
                        }
                    }
                    // The totals are summed over the product and VAS lines; an empty list gives 0.
                    booking.TotalQtyProduct = listProductBookingDetail.ToList().Sum(act => act.ProdQty);
                    booking.TotalProductAmount = listProductBookingDetail.ToList().Sum(act => act.GrossAmount);
                    booking.Extras = listVasBookingDetail.ToList().Sum(act => act.Vas_Amount);

                    // A VAS line with id 20 causes the fixed time window to be prefixed to the
                    // remarks below.
                    bool IsGiftCardPic=listVasBookingDetail.ToList().Exists(act=>act.Vas_Id==20);

                    if (IsGiftCardPic == true)
                    {
                        booking.Remarks = "11:00 PM to 01:00 AM "+txtRemarks.Text;
                    }
                    else
                    {
                        booking.Remarks = txtRemarks.Text;
                    }
                    
                    // Activity joins the stored date and time as "yyyy-MM-dd HH:mm:ss".
                    booking.Activity = booking.Book_Date + " " + booking.Book_Time;
                    booking.Account_No = "4";

                    // Saving comes before printing and the SMS. If the save throws, no slip is
                    // printed and the form keeps its contents.
                    bookHelper.NorroBexSaveBooking(booking, listProductBookingDetail, listVasBookingDetail);

                    string cn_no = txt_cnno.Text.Replace("-", "");
                    // The slip is printed with the CN without the station prefix and without
                    // dashes.
                    PrintSlip(cn_no, false);

                    var form = new FrmConfirmationMessage(eDAL.GlobalVariables.SucussMsg, 0, this);
                    form.btnok.Visible = false;
                    form.btnCancel.Text = "Ok";
                    // ShowDialog blocks until the user closes the message, so the SMS and the form
                    // reset wait for that.
                    form.ShowDialog();

                    // PadLeft fills to nine characters with zeros: 12345 becomes 000012345. Dashes
                    // are kept here, and longer text is left unchanged.
                    var cN = txt_cnno.Text.PadLeft(9, '0');

                    lblLastCN.Text = cN;
                    var CompleteCN = comFunction.d_City_code + txt_cnno.Text.Replace("-", "");
                    // The slip link carries the full prefixed CN and the sender mobile exactly as
                    // typed, unstripped.
                    var CnUrl = "https://www.courier.example/online-slip?cn=" + CompleteCN + "&mob=" + txt_FromMob.Text;
                    // The "N" format uses the current culture's separators with two decimals, so
                    // 1250 prints as 1,250.00.
                    var msg = $"Norrobexs Order via CN {CompleteCN} booked on {DateTime.Now.ToString("dd/MM/yy")} in Rs.{booking.Gross_Amount.ToString("N")}, For Slip {CnUrl}";

                    // PCS round-trips the total quantity through its string form, so int.Parse
                    // throws if that total is fractional, such as 2.5.
                    var smsLogmodel = new SmsLogModel()
                    {
                        MobileNo = txt_FromMob.Text,
                        Message = msg,
                        ConsignmentNumber = comFunction.d_City_code + txt_cnno.Text.Replace("-", ""),
                        Source = "NorroBex Booking",
                        Origin = comFunction.d_city,
                        Destination = cmb_City.Text,
                        Consignee = txt_ToName.Text,
                        PCS = int.Parse(booking.TotalQtyProduct.ToString()),
                        Weight = decimal.Parse(booking.TotalProductAmount.ToString()),
                        BookingDate = DateTime.Now,
                        SendingDateTime = DateTime.Now,
                        ShipperOrClient = txt_FromName.Text,
                        Host = "Its",
                        SMSType = "Booking",
                        UserName = "<sms-username>",
                        Password = "<sms-password>"
                    };

                    // The form is cleared and the next CN fetched only after the SMS attempt
                    // finishes.
                    bool smsValue = await smsHelper.SendSmsWithLogging(smsLogmodel,"Norrobex",comFunction.Express_Id);
                    From_Clear();
                    // GetCn runs after From_Clear, so the newly fetched number is not wiped by the
                    // reset.
                    GetCn();
                    txt_cnno.Focus();
            }
        }

        /// <summary>
        /// Returns the product's GW_City_Id, for use as a grouping or padding key.
        /// </summary>
        private static string GetPadleftString(Product c)
        {
            var result = c.GW_City_Id;
            return result;
        }

        /// <summary>
        /// Returns the group's first product; the key argument is not consulted. GetMtd,
        /// GetCategory and GetCategory1 follow the same pattern.
        /// </summary>
        private static Product GetProduct(string key, IEnumerable<Product> c)
        {
            Product item = c.FirstOrDefault();
            return item;
        }

        /// <summary>
        /// Exact, case-sensitive match on the VAS type "NORROBEX"; GetPredicatMtd applies the same
        /// test to MTD entries.
        /// </summary>
        private static bool GetPredicatVas(VAS x)
        {
            var result = x.Vas_Type == "NORROBEX";
            return result;
        }
        /// <summary>
        /// Mutates the product in place by prefixing its SKU: Sku A1 and name Mug give "A1 Mug".
        /// Calling it twice prefixes the SKU twice.
        /// </summary>
        private static void GetProductName(Product m)
        {
            m.ProductName = m.Sku + " " + m.ProductName;
        }
        private static long GetProductId(Product x)
        {
            var result = x.ProductId;
            return result;
        }
        private static string GetProductVendor(Product x)
        {
            var result = x.Vendor;
            return result;
        }
        private static double GetProductWeight(Product x)
        {
            var result = x.Weight;
            return result;
        }
        private static double GetNetAmount(AmountList x)
        {
            var result = x.ProductNetAmount;
            return result;
        }
        private static double GetGstAmount(AmountList x)
        {
            var result = x.ProductGstAmount;
            return result;
        }
        private static double GetProductServiceNetAmount(AmountList x)
        {
            var result = x.ProductServiceNetAmount;
            return result;
        }
        private static double GetProductServiceGstAmount(AmountList x)
        {
            var result = x.ProductServiceGstAmount;
            return result;
        }
        /// <summary>
        /// Field&lt;int&gt; throws if the "gst" column is missing, holds DBNull, or is not an int.
        /// </summary>
        private static int GetTaxPercentage(DataRow x)
        {
            var result = x.Field<int>("gst");
            return result;
        }
        private static bool GetPredicatMtd(Mtd x)
        {
            var result = x.Mtd_Type == "NORROBEX";
            return result;
        }
        private static int GetMtdId(Mtd c)
        {
            var result = c.Id;
            return result;
        }
        private static Mtd GetMtd(int key, IEnumerable<Mtd> c)
        {
            Mtd item = c.FirstOrDefault();
            return item;
        }
        /// <summary>
        /// Doubles every single quote, so it's becomes it''s.
        /// </summary>
        private static string ReplaceVerticalStick(string i)
        {
            var result = i.Replace("'", "''");
            return result;
        }
        /// <summary>
        /// Builds a new Category from the product's category id and name; GetPadleftCategory1 does
        /// the same.
        /// </summary>
        private static Category GetPadleftCategory(Product i)
        {
            var item = new Category()
            {
                Id = i.CategoryId,
                Name = i.CategoryName
            };
            return item;
        }
        private static int GetPadleftCategoryIdInt(Category c)
        {
            var result = c.Id;
            return result;
        }
        private static Category GetCategory(int key, IEnumerable<Category> c)
        {
            Category item = c.FirstOrDefault();
            return item;
        }
        private static string GetIsEditable1(VAS x)
        {
            var result = x.isEditable;
            return result;
        }
        /// <summary>
        /// Re-reads the selected city on every call; if no city is selected, SelectedValue is null
        /// and the ToString call throws. GetPredicat and GetPredicatMtdCity behave the same way.
        /// </summary>
        private bool GetPredicat2(ColorZone x)
        {
            bool result = x.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString());
            return result;
        }
        private static string GetVasValue1(ColorZone x)
        {
            var result = x.Color_Zone;
            return result;
        }
        /// <summary>
        /// Both sides are converted to int, so a non-numeric GW_City_Id throws FormatException.
        /// </summary>
        private bool GetPredicat3(Product x)
        {
            return Convert.ToInt32(x.GW_City_Id) == Convert.ToInt32(cmb_City.SelectedValue);
        }
        private static Category GetPadleftCategory1(Product i)
        {
            var item = new Category()
            {
                Id = i.CategoryId,
                Name = i.CategoryName
            };
            return item;
        }
        private static int GetPadleftCategoryIdInt1(Category c)
        {
            var result = c.Id;
            return result;
        }
        private static Category GetCategory1(int key, IEnumerable<Category> c)
        {
            Category item = c.FirstOrDefault();
            return item;
        }
        private bool GetPredicat(ColorZone x)
        {
            bool result = x.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString());
            return result;
        }
        private static string GetVasValue(ColorZone x)
        {
            var result = x.Color_Zone;
            return result;
        }
        private static string GetIsEditable(VAS x)
        {
            var result = x.isEditable;
            return result;
        }
        /// <summary>
        /// Keeps the message whose id equals the currently selected message, re-read on each call.
        /// </summary>
        private bool GetPredicatSms(NorroBexSms c)
        {
            bool result = c.Message_Id == Convert.ToInt32(cmb_Msg.SelectedValue.ToString());
            return result;
        }
        private static string GetMesgeText(NorroBexSms x)
        {
            var result = x.Message_Text;
            return result;
        }

        private static double GetQty(Product c)
        {
            var result = c.ProdQty;
            return result;
        }
        private static double GetProductAmount(Product c)
        {
            return c.GrossAmount;
        }

        /// <summary>
        /// Returns the VAS line's amount, which is an int here.
        /// </summary>
        private static int MtdPrice(VasBooking c)
        {
            return c.Vas_Amount;
        }

        /// <summary>
        /// The same id-20 test used to detect the gift-card VAS in the booking handler.
        /// </summary>
        private static bool BooleanGiftCardPic(VasBooking c)
        {
            return c.Vas_Id == 20;
        }

        private bool GetPredicatMtdCity(MtdCity x)
        {
            bool result = x.Dest_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString());
            return result;
        }

        private static bool GetSelectedVFPNorroBex(Product x)
        {
            // This keeps every product whose vendor is not "International Norrobexs", including
            // products with a null vendor.
            var result = x.Vendor != "International Norrobexs";
            return result;
        }

        /// <summary>
        /// Matches only the VAS entry whose id is 19.
        /// </summary>
        private static bool GetPredicatVas19(VAS x)
        {
            var result = x.Id == 19;
            return result;
        }

    }
}
