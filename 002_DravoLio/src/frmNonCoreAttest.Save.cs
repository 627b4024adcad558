/*
 * Builds a purchase-type attestation booking from the form's controls, saves it with its
 * value-added-service lines, then prints a receipt and sends a booking SMS to the customer. Most
 * fields depend on the selected vendor value: vendors 29, 31 and 32 blank or replace several
 * customer fields, and MOFA, HBL and a fixed vendor list each add their own fields. Amounts come
 * from the rate, charge, insurance and extra text boxes, and GST is split out of the total using
 * the province rate. The SMS status is updated only after the save succeeds and the SMS is
 * reported as sent, and the form is cleared only on a successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using MySql.Data.MySqlClient;
using Microsoft.VisualBasic;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;

namespace DravoLio
{
    public partial class frmNonCoreAttest : Form
    {
        /// <summary>
        /// Async void click handler, so the awaited SMS call runs inside the same try block and its
        /// exceptions still reach the catch below.
        /// </summary>
        private async void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                // The add button is re-enabled only when validation fails; the other paths leave
                // it disabled.
                btn_add.Enabled = false;
                if (ValidateForm() == true)
                {
                    // Validation alone is not enough: the Is_Required_Doc flag must also be set,
                    // otherwise nothing is built or saved.
                    if (Is_Required_Doc == false)
                    {
                        MessageBox.Show("Please select all required documents before proceedings");
                    }
                    else {
                        NonCoreBooking objprodbooking = new NonCoreBooking();
                        // The consignment number is the city code plus the typed number with its
                        // dashes removed, so for example "KHI" and "12-345" give "KHI12345"; the
                        // save, VAS lines, receipt and SMS status all key on this value.
                        objprodbooking.CN_Number = comFunction.d_City_code + txt_cnno.Text.Replace("-", "");
                        objprodbooking.Cour_Id = comFunction.user_employee_no;
                        objprodbooking.Cour_Name = comFunction.U_Name.ToString();
                        objprodbooking.User_Id = Convert.ToInt32(comFunction.U_Id);
                        objprodbooking.City_Id = comFunction.d_city_id.ToString();
                        objprodbooking.Booking_Date = Strings.Format(dt_Billing.Value, "yyyy-MM-dd");
                        objprodbooking.Booking_Time = Strings.Format(DateAndTime.Now, "HH:mm:ss");
                        objprodbooking.Booking_Type = "PURCHASE";
                        objprodbooking.Express_Id = comFunction.Express_Id;
                        objprodbooking.Express_Name = comFunction.ExpressName;
                        objprodbooking.Shipment_Type_Id = Convert.ToInt32(cmb_ship_type.SelectedValue.ToString());
                        objprodbooking.Flyer_No = txt_FlyerNo.Text;
                        objprodbooking.Dest_City_Id = Convert.ToInt32(cmb_City.SelectedValue.ToString());
                        // Weight and charge weight are fixed at 250 for every booking, whatever
                        // the weight text box holds.
                        objprodbooking.Weight = 250;
                        objprodbooking.Charge_Weight = 250;
                        // Only vendors 29 and 31 take the piece count from the documents box; a
                        // non-numeric entry throws and the catch shows the message.
                        if (Convert.ToInt32(cmb_vendor.SelectedValue) ==29 || Convert.ToInt32(cmb_vendor.SelectedValue) == 31)
                        {
                            objprodbooking.PCS = Convert.ToInt32(txt_NoDocs.Text);
                        }
                        else {
                            objprodbooking.PCS = 1;
                        }
                       
                        objprodbooking.Dest_City_Id = Convert.ToInt32(cmb_City.SelectedValue.ToString());
                        objprodbooking.Status = "RC";
                        objprodbooking.Vendor_Id = (int)cmb_vendor.SelectedValue;
                        objprodbooking.Vendor_Name = cmb_vendor.Text;
                        objprodbooking.Vendor_Code = "";
                        objprodbooking.Vendor_Phone = txt_ven_phone.Text;
                        objprodbooking.Vendor_Address = txt_vendor_adds.Text;
                        if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)NonCoreAttestedVendor.Mofa)
                        {
                            // If no product has this exact name, prods is empty, prods[0] throws,
                            // and the booking is abandoned through the catch.
                            var prods = attestProducts.Where(x => x.NonCoreProByRateName.Equals("MOFA Appostille")).ToList(); //get all products
                            objprodbooking.proddetail = AddproductBookingDetail(objprodbooking.CN_Number); //get all products detail for attestation
                            // For MOFA the parent product id is stored instead of a single product
                            // id, and the product details come from AddproductBookingDetail.
                            var pr = prods[0].Parent_Id; // parent product id for  mofa attestation
                            objprodbooking.Parent_Product_id = pr; // parent product id for  mofa attestation                
                        }
                        else
                        {
                            if (Convert.ToInt32(cmb_vendor.SelectedValue) == 32)
                            {
                                var prods = attestProducts.Where(x => x.NonCoreProByRateName.Equals("Investent Account Opening")).ToList();
                                var pr = prods[0].Product_Id;
                                objprodbooking.Product_Id = pr;
                                objprodbooking.Unit_Price = Convert.ToDouble(txt_rate.Text);
                            }
                            else
                            {
                                // Vendor 29 always books product 277; every other vendor uses the
                                // selected attestation product.
                                objprodbooking.Product_Id =(Convert.ToInt32(cmb_vendor.SelectedValue) == 29)?277: (int)cmb_attest_prod.SelectedValue;
                                objprodbooking.Unit_Price = Convert.ToDouble(txt_rate.Text);
                            }
                        }
                        
                        // Vendors 29 and 31 get fixed product names, and every other vendor takes
                        // the selected product's text.
                        objprodbooking.Product_Name = Convert.ToInt32(cmb_vendor.SelectedValue)== 29? "Minitry of Foreign Affair" :( Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ?"MOFA Appostille": cmb_attest_prod.Text);
                        // The attestation type is upper-cased before the comparison, so "Two Way"
                        // also counts as two-way; vendors 29 and 31 are always one-way.
                        objprodbooking.Is_Two_Way = Convert.ToInt32(cmb_vendor.SelectedValue) == 29 ?0: (Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? 0 : (cmb_attest_type.SelectedValue.ToString().ToUpper() == "TWO WAY" ? 1 : 0));
                        objprodbooking.Customer_Mobile = txt_shp_mobile.Text;
                        objprodbooking.Customer_Phone = txt_shp_phone.Text;
                        objprodbooking.Cnic_From = Convert.ToInt32(cmb_vendor.SelectedValue) == 29 ? "": (Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? "" : txt_shp_cnic.Text);
                        objprodbooking.Roll_No = Convert.ToInt32(cmb_vendor.SelectedValue) == 29 ?"": (Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? "": (Convert.ToInt32(cmb_vendor.SelectedValue) == 32 ? "": txt_roll_no.Text));
                        objprodbooking.Reg_No = Convert.ToInt32(cmb_vendor.SelectedValue) == 29 ?"": (Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? "" : (Convert.ToInt32(cmb_vendor.SelectedValue) == 32 ? "" : txt_reg_no.Text));
                        objprodbooking.Customer_Name = txt_shp_name.Text;
                        objprodbooking.Customer_Father_Name = txt_shp_father_name.Text;
                        objprodbooking.Customer_Address = txt_shp_adds.Text;
                        // For this vendor list the admission type is blank and the remarks are
                        // built specially; CNIC, roll and registration keep the values set above.
                        if ((int)cmb_vendor.SelectedValue == 11 || (int)cmb_vendor.SelectedValue == 12 ||
                           (int)cmb_vendor.SelectedValue == 13 || (int)cmb_vendor.SelectedValue == 16 ||
                           (int)cmb_vendor.SelectedValue == 23 || (int)cmb_vendor.SelectedValue == 25 || (int)cmb_vendor.SelectedValue == 26)
                        {
                            if ((int)cmb_vendor.SelectedValue == 26)
                            {
                                //KUICK PAY
                                objprodbooking.Addmission_Type = "";
                                // KuickPay remarks carry a fixed prefix, so remark "123" is stored
                                // as "KuickPay No:123".
                                objprodbooking.Remarks = "KuickPay No:" + txt_remarks.Text;
                            }
                            else
                            {
                                //IGCSE AGA
                                objprodbooking.Addmission_Type = "";
                                // Other vendors in the list store the entries of checkk_lst joined
                                // with commas, and not the remarks box.
                                objprodbooking.Remarks = string.Join(",", checkk_lst);

                            }

                        }
                        else
                        {
                            objprodbooking.Addmission_Type = Convert.ToInt32(cmb_vendor.SelectedValue) == 29 ?"": (Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? "": (Convert.ToInt32(cmb_vendor.SelectedValue) == 32 ? "" : cmb_adms_type.Text));
                            // For vendors 29, 31 and 32 the remarks hold the consignment number
                            // built above; the next three lines repeat the assignments made
                            // earlier, so their values are unchanged.
                            objprodbooking.Remarks = (Convert.ToInt32(cmb_vendor.SelectedValue) == 29 || Convert.ToInt32(cmb_vendor.SelectedValue) == 31 || Convert.ToInt32(cmb_vendor.SelectedValue) == 32) ? comFunction.d_City_code + txt_cnno.Text.Replace("-", "") : txt_remarks.Text;
                            objprodbooking.Cnic_From = Convert.ToInt32(cmb_vendor.SelectedValue) == 29 ? "" : (Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? "" : txt_shp_cnic.Text);
                            objprodbooking.Roll_No = Convert.ToInt32(cmb_vendor.SelectedValue) == 29 ? "" : (Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? "" : (Convert.ToInt32(cmb_vendor.SelectedValue) == 32 ? "" : txt_roll_no.Text));
                            objprodbooking.Reg_No = Convert.ToInt32(cmb_vendor.SelectedValue) == 29 ? "" : (Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? "" : (Convert.ToInt32(cmb_vendor.SelectedValue) == 32 ? "" : txt_reg_no.Text));

                        }
                        objprodbooking.Atetst_Rate = Convert.ToDouble(txt_rate.Text);
                        objprodbooking.Leopard_Rate = Convert.ToDouble(txt_leop_charges.Text);
                        // The amount adds the charges, insurance and extra boxes, for example 500
                        // + 20 + 30 = 550; insurance and extra must be whole numbers or
                        // Convert.ToInt32 throws.
                        objprodbooking.Amount = Convert.ToDouble(txt_leop_charges.Text) + Convert.ToInt32(Ins_amount.Text) + Convert.ToInt32(txt_Extra.Text);
                        objprodbooking.Vas = int.Parse(txt_Extra.Text);
                        // Only vendor 31 records a declared value from its text box; all others
                        // store 1.
                        objprodbooking.Dec_Value = Convert.ToInt32(cmb_vendor.SelectedValue) == 31 ? Convert.ToInt32(txt_dec_amt.Text) : 1;
                        objprodbooking.Insurance_Amount = Convert.ToInt32(Ins_amount.Text);
                        objprodbooking.Insurance_Value = Convert.ToDouble(txt_ins_percent.Text);
                        if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)NonCoreAttestedVendor.Mofa)
                        {
                            // The apostille country is recorded only for MOFA bookings.
                            objprodbooking.Country_name = cmb_countries_apost.Text;
                        }
                        objprodbooking.extra = txt_Extra.Text;
                        objprodbooking.Area_Id = GeoArea;
                        objprodbooking.Is_Manual = (rdo_man_cn.Checked) ? 1 : 0;
                        objprodbooking.Station_Id = comFunction.d_city_id;
                        objprodbooking.Account_No = "6";
                        #region GST CALCULATION
                        GstHelper objGstHelp = new GstHelper();
                        GstProvince objProvince = objGstHelp.GetGstByProvince(comFunction.d_Province);
                        var GST = objProvince.Gst;
                        // The GST percentage becomes a divisor, so 18 gives 1.18.
                        var fixedGST = (GST / 100d) + 1;
                        // The net amount is the GST-inclusive amount divided back out and rounded:
                        // an amount of 1180 at 18% gives NET = 1000.
                        var NET = Math.Round(objprodbooking.Amount / fixedGST);
                        // The GST portion is the rounded amount minus the net, so 1180 - 1000 =
                        // 180, and net plus GST matches the rounded amount.
                        var GST_Amount = Math.Round(objprodbooking.Amount) - NET;
                        objprodbooking.Gst_Per = objProvince.Gst;
                        objprodbooking.Gst_Amount = Math.Round(GST_Amount);
                        objprodbooking.Net_Amount = Math.Round(NET);
                        // The gross amount comes from the payable-amount box, not from the amount
                        // used for the GST split.
                        objprodbooking.Gross_Amount = Math.Round(double.Parse(txt_payable_amount.Text));
                        #endregion
                        objprodbooking.class_from = txt_class_from.Text;
                        objprodbooking.Leopards_Share_Rate = double.Parse(txt_rate.Text);
                        // Cheque details are filled only for the HBL vendor, and an empty cheque
                        // amount is stored as 0.
                        if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)NonCoreAttestedVendor.HBL)
                        {
                            objprodbooking.Cheque_No = txt_chq_no.Text;
                            objprodbooking.Cheque_Bank = cmb_bank.Text;
                            objprodbooking.Cheque_Date = Strings.Format(txt_chq_date.Value, "yyyy-MM-dd");
                            objprodbooking.Cheque_Amount = !string.IsNullOrEmpty(txt_chq_amt.Text) ? Convert.ToDouble(txt_chq_amt.Text) : 0;     
                        }
                        // VAS lines are built with the same consignment number and passed to
                        // SaveAttestBooking along with the booking.
                        List<VasBooking> lstVasDetail = AddVasBookingDetail(objprodbooking.CN_Number);
                        bool isAdded = clsHelper.SaveAttestBooking(objprodbooking, lstVasDetail);
                          // When the save returns false nothing is shown, and the form keeps its
                          // values so the user can retry.
                          if (isAdded == true)
                          {

                              // The receipt is printed before the success message, using the saved
                              // consignment number and booking date.
                              PrintCustomerRecipt(objprodbooking.CN_Number, objprodbooking.Booking_Date);
                              MessageBox.Show("Save Successfully");
                         
                          lblLastCN.Text = txt_cnno.Text;
                          // The SMS quotes the charge from Leopard_Rate formatted with "N" (for
                          // example 1500 becomes "1,500.00" in a culture that uses those
                          // separators) and today's date as dd/MM/yy.
                          string message = $"Dear Customer, your shipment via CN {objprodbooking.CN_Number.Replace("-", "")} has been booked. Amount Received: Rs. {objprodbooking.Leopard_Rate.ToString("N")} Booking Date: {DateTime.Now.ToString("dd/MM/yy")} Northwind Parcels UAN: 000-000-000";
                              SmsHelper help = new SmsHelper();
                              // PCS and weight for the SMS log are parsed from their own text
                              // boxes; a parse failure here throws after the booking is already
                              // saved, so the catch runs and the form is not cleared.
                              bool issmsSent = await help.SendSms(new SmsLogModel()
                              {
                                  MobileNo = txt_shp_mobile.Text,
                                  Message = message,
                                  ConsignmentNumber = comFunction.d_City_code + txt_cnno.Text.Replace("-", ""),
                                  Source = "Retail Booking",
                                  Origin = comFunction.d_city,
                                  Destination = cmb_City.Text,
                                  Consignee = cmb_vendor.Text,
                                  PCS = int.Parse(txt_Pcs.Text),
                                  Weight = decimal.Parse(txt_Weight.Text),
                                  BookingDate = DateTime.Now,
                                  SendingDateTime = DateTime.Now,
                                  ShipperOrClient = txt_shp_name.Text,
                                  Host = "Its",
                                  SMSType = "Booking",
                                  UserName = "YOUR_SMS_USERNAME",
                                  Password = "YOUR_SMS_PASSWORD"
                              });
                              if (issmsSent == true)
                              {
                                  // The stored SMS status is updated only when SendSms reports
                                  // success.
                                  clsHelper.UpdateServiceAttestSmsStatus(objprodbooking.CN_Number);
                              }
                              // The form is cleared and focus returns to the vendor list only
                              // after a successful save, ready for the next booking.
                              clearForm();
                              cmb_vendor.Focus();
                          }
                     
                    }

                
                }
                else {
                    btn_add.Enabled = true;
                }
               
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the lookups, the save or the SMS stops the remaining
                // steps, and only its message is shown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
