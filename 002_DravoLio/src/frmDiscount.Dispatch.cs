/*
 * Builds a Booking from the discount form's fields and queues it in listDiscountBooking if the CN
 * number, rate and amount pass a check, then updates the form's counters and totals. DispatchCN
 * reads the controls together with shared form state (Sno, LeopardCode, VolumetricWeights,
 * GeoArea, the Mtd values, listShip) and session values from comFunction. It converts weights,
 * derives an account number and a shipment type text from the shipment type id, and splits GST out
 * of the entered gross amount. After queuing, it calls AddVasBookingDetail, TempUsedCN and, on
 * non-manual forms, GetCn. Any exception raised before the booking is added leaves the list
 * unchanged and is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using eDAL;
using System.IO.Ports;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        public async void DispatchCN()
        {
            try
            {
                BookingHelper bookingHelper = new BookingHelper();
                DiscountHelper discountHelper = new DiscountHelper();
                Booking booking = new Booking();
                SmsHelper sms = new SmsHelper();
                booking.Is_Discount = 1;
                // Hyphens are stripped from the text box itself, so the padded last-CN label and
                // the TempUsedCN call later work on the bare digits.
                txt_Disc_cnno.Text = txt_Disc_cnno.Text.Replace("-", "");
                booking.Sno = Sno;
                booking.LeopardCode = LeopardCode;
                booking.LeopardName = LeopardName;
                booking.Cnic_From = txt_FromCnic.Text;
                booking.Ntn_From = txt_FromNtn.Text;
                // The stored CN number is the station's city code prefixed to the entered digits.
                // It is this prefixed form that is later passed to TempUsedCN.
                booking.CN_NUMBER = comFunction.d_City_code + txt_Disc_cnno.Text.Replace("-", "");
                booking.Cour_Id = comFunction.user_employee_no.ToString();
                booking.Cour_Name = comFunction.U_Name.ToString();
                booking.User_Id = comFunction.U_Id;
                booking.Station_Id = comFunction.d_city_id;
                // With the unit set to "KG", the entry is multiplied by 1000, so "1.5" is stored
                // as 1500. Any other unit stores the entry as typed.
                booking.Weight = (cmb_Weight_Unit.Text == "KG" ? (Convert.ToDouble(txt_Disc_Weight.Text) * 1000) : Convert.ToDouble(txt_Disc_Weight.Text));
                booking.PCS = int.Parse(txt_Disc_Pcs.Text);
                // Credit bookings pad the client id to six digits, so "42" becomes "000042". Every
                // other pay mode uses the fixed client "999999".
                booking.Client_Id = (cmb_PayMode.Text == "CREDIT" ? txt_Disc_Clnt_id.Text.PadLeft(6, '0') : "999999");
                booking.Dest_City_Id = cmb_Disc_City.SelectedValue.ToString();
                booking.Status = "RC";
                booking.Book_Type_Code = cmb_PayMode.Text;
                // Math.Round without a mode rounds halves to the nearest even number, so a rate of
                // 2.5 is stored as 2.
                booking.Rate = Math.Round(double.Parse(txt_Rate.Text));
                booking.Fuel_Amount = double.Parse(txt_disc_fuel_impact.Text);
                booking.Book_Date = Strings.Format(dt_Disc_Billing.Value, "yyyy-MM-dd");
                booking.Book_Time = Strings.Format(DateTime.Now, "HH:mm:ss");
                booking.Shipment_Type_Id = Convert.ToInt32(cmb_Disc_ship_type.SelectedValue.ToString());
                booking.Name_from = txt_Disc_FromName.Text;
                booking.Add_From = txt_Disc_FromAdd.Text;
                booking.Ph_From = txt_Disc_FromPhone.Text;
                booking.Mobile_From = txt_Disc_FromMob.Text;
                booking.Name_To = txt_Disc_ToName.Text;
                booking.Add_To = txt_Disc_AddTo.Text;
                booking.Ph_To = txt_Disc_Phto.Text;
                booking.Mobile_To = txt_Disc_Mobto.Text;
                booking.Dec_Value = Convert.ToDouble(txt_Disc_DValue.Text);
                // The insurance value must be whole-number text. Text like "1.5" makes
                // Convert.ToInt32 throw, and the catch below shows the message.
                booking.Insurance_Value = (double)Convert.ToInt32(txt_InsuranceValue.Text);
                booking.Insurance_Amount = Convert.ToDouble(txt_InsuranceAmount.Text);
                booking.Item = txt_Disc_Item.Text;
                // Dimensions are copied only when exactly one volumetric entry exists. With zero
                // entries or several, height, width and length are stored as 0, and the full list
                // is still attached below.
                if (VolumetricWeights.Count == 1)
                {
                    var vl = VolumetricWeights.FirstOrDefault();
                    booking.Hight = vl.Height;
                    booking.Width = vl.Width;
                    booking.Length = vl.Length;
                }
                else
                {
                    booking.Hight = 0;
                    booking.Width = 0;
                    booking.Length = 0;
                }
                // The volumetric weight uses the same KG-to-×1000 conversion as the actual weight
                // above.
                booking.Dim_Weight = (cmb_Weight_Unit.Text == "KG" ? (Convert.ToDouble(txt_Disc_VWeight.Text) * 1000) : Convert.ToDouble(txt_Disc_VWeight.Text));
                booking.Dest_City_Id = cmb_Disc_City.SelectedValue.ToString();
                booking.Area_Id = GeoArea;
                booking.VolumetricWeight = VolumetricWeights;
                booking.Flyer_No = txt_FlyerNo.Text;
                booking.Charge_weight = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                // All discount fields are filled only when a discount is selected. Without one
                // they keep the Booking defaults.
                if (cmbDiscount.SelectedValue != null)
                {
                    booking.Discount_Title = cmbDiscount.Text;
                    booking.Discount_Value = cmbDiscount.SelectedValue.ToString();
                    booking.Discount_Calculation = cmbDiscount.SelectedValue.ToString();
                    // A selection in cmbNts takes precedence and clears the coupon number.
                    // Otherwise the discount title decides where the code and coupon come from.
                    if (cmbNts.SelectedValue != null)
                    {
                        booking.Cupon_No = "";
                        booking.Discount_Code = cmbNts.Text;
                    }
                    else
                    {
                        if (cmbDiscount.Text == "CUPON")
                        {
                            booking.Cupon_No = txt_Disc_Code.Text;
                            booking.Discount_Code = txt_Cupon_Code.Text;
                        }
                        else if (cmbDiscount.Text.Contains("GOLOOTLO"))
                        {
                            booking.Cupon_No = txt_Disc_Code.Text;
                            booking.Discount_Code = GolootloDiscType;
                            booking.Remarks = txt_Disc_Code.Text;
                        }
                        else
                        {
                            booking.Cupon_No = "";
                            booking.Discount_Code = txt_Disc_Code.Text;
                            booking.Remarks = txt_Disc_Code.Text;
                        }
                    }
                    booking.Discount_Type = txt_Disc_Type.Text;
                    // A percentage is stored only for type "RATE", which also requires
                    // whole-number text. Every other type stores 0 and relies on Discount_Amount.
                    booking.Discount_Percent = (txt_Disc_Type.Text == "RATE" ? Convert.ToInt32(txt_Disc_Rate.Text) : 0);
                    booking.Discount_Amount = Convert.ToDouble(txt_Disc_Amount.Text.ToString());
                }

                // Groups of shipment type ids map to fixed account numbers. Any id not listed in
                // these groups gets "0".
                if ((booking.Shipment_Type_Id == 17 || booking.Shipment_Type_Id == 20 || booking.Shipment_Type_Id == 21 || booking.Shipment_Type_Id == 22 || booking.Shipment_Type_Id == 23 || booking.Shipment_Type_Id == 24 || booking.Shipment_Type_Id == 25 || booking.Shipment_Type_Id == 32 || booking.Shipment_Type_Id == 33))
                {
                    booking.Account_No = "1";
                }
                else if (booking.Shipment_Type_Id == 27 || booking.Shipment_Type_Id == 28 || booking.Shipment_Type_Id == 37)
                {
                    booking.Account_No = "6";
                }
                else if (booking.Shipment_Type_Id == 38 || booking.Shipment_Type_Id == 39 || booking.Shipment_Type_Id == 40 || booking.Shipment_Type_Id == 41)
                {
                    booking.Account_No = "4";
                }
                else if (booking.Shipment_Type_Id == 3)
                {
                    booking.Account_No = "2";
                }
                else if (booking.Shipment_Type_Id == 4)
                {
                    booking.Account_No = "3";
                }
                else if (booking.Shipment_Type_Id == 35 || booking.Shipment_Type_Id == 36)
                {
                    booking.Account_No = "7";
                }
                else
                {
                    booking.Account_No = "0";
                }

                //Begin: Set Inclusive Gst on Booking
                GstHelper gstHelper = new GstHelper();
                GstProvince gstPro = gstHelper.GetGstByProvince(comFunction.d_Province);
                // The int cast drops any fractional part of the province rate for the calculation,
                // while Gst_Per below keeps the value as returned.
                int gst = (int)gstPro.Gst;
                double _gst = (gst / 100.0) + 1;
                // The entered amount is treated as GST-inclusive. For example, with a rate of 16
                // and an amount of 1160, _gst is 1.16, the net amount is 1000 and the GST amount
                // is 160.
                double netAmount = Math.Round(double.Parse(txt_Amount.Text) / _gst);
                double gstAmount = Math.Round(double.Parse(txt_Amount.Text)) - netAmount;

                booking.Gst_Per = gstPro.Gst;
                booking.Gst_Amount = Math.Round(gstAmount);
                //End: Set Inclusive Gst on Booking

                booking.Vas = (double.Parse(txt_Extra.Text));
                // Vas and Extras both receive the same extra-charges value.
                booking.Extras = (double.Parse(txt_Extra.Text));
                booking.Mtd_Id = Mtd_Id;
                booking.Mtd_Code = Mtd_Code;
                booking.Mtd_Date = Mtd_Date;
                booking.Mtd_Amount = double.Parse(txt_Mtd_Amount.Text);
                booking.Net_Amount = Math.Round(netAmount);
                booking.Gross_Amount = Math.Round(double.Parse(txt_Amount.Text));
                // Gross_Amount is rounded, while Amount keeps the entered value unrounded. The
                // running total below adds the unrounded text.
                booking.Amount = double.Parse(txt_Amount.Text);
                booking.shipment_type = cmb_Disc_ship_type.Text; booking.weight = booking.Charge_weight; booking.totalWeight = booking.Weight; booking.total = booking.Amount;
                booking.Activity = booking.Book_Date + " " + booking.Book_Time;
                booking.IsManual = Is_Manual_Form;
                // Manual forms also get a shipment type text derived from the combo's value. The
                // unboxing casts require SelectedValue to be a boxed int. Ids outside these lists
                // leave Shipment_Type unset.
                if (Is_Manual_Form == 1)
                {
                    if ((int)cmb_Disc_ship_type.SelectedValue == 2 || (int)cmb_Disc_ship_type.SelectedValue == 33 || (int)cmb_Disc_ship_type.SelectedValue == 39 || (int)cmb_Disc_ship_type.SelectedValue == 43)
                    {
                        booking.Shipment_Type = "ECONOMY";
                    }
                    else if ((int)cmb_Disc_ship_type.SelectedValue == 3 || (int)cmb_Disc_ship_type.SelectedValue == 38)
                    {
                        booking.Shipment_Type = "OVERLAND";
                    }
                    else if ((int)cmb_Disc_ship_type.SelectedValue == 17 || (int)cmb_Disc_ship_type.SelectedValue == 20 || (int)cmb_Disc_ship_type.SelectedValue == 21 || (int)cmb_Disc_ship_type.SelectedValue == 22 || (int)cmb_Disc_ship_type.SelectedValue == 23 || (int)cmb_Disc_ship_type.SelectedValue == 24 || (int)cmb_Disc_ship_type.SelectedValue == 25 || (int)cmb_Disc_ship_type.SelectedValue == 27 || (int)cmb_Disc_ship_type.SelectedValue == 28 || (int)cmb_Disc_ship_type.SelectedValue == 32 || (int)cmb_Disc_ship_type.SelectedValue == 35 || (int)cmb_Disc_ship_type.SelectedValue == 36 || (int)cmb_Disc_ship_type.SelectedValue == 37 || (int)cmb_Disc_ship_type.SelectedValue == 40 || (int)cmb_Disc_ship_type.SelectedValue == 41)
                    {
                        // A cash shipment becomes "LOCAL CASH" only when the destination city text
                        // equals TextBox1's text.
                        if (cmb_Disc_City.Text == TextBox1.Text)
                        {
                            booking.Shipment_Type = "LOCAL CASH";
                        }
                        else
                        {
                            booking.Shipment_Type = "CASH";
                        }

                    }
                }

                booking.Express_Id = comFunction.Express_Id;
                booking.Express_Name = comFunction.ExpressName;
                // The minimum weight comes from the first listShip entry with the same shipment
                // type id. If none matches, FirstOrDefault returns null, the member access throws,
                // and the catch reports it before anything is queued.
                booking.Min_Kg = (int)listShip.Where(x => x.Shipment_Code_Id == booking.Shipment_Type_Id).FirstOrDefault().Min_Kg;

                // The non-single-character operators evaluate every operand. Each rate and amount
                // test passes only if the text is both non-empty and not "0", so a blank CN
                // number or an empty or "0" rate or amount stops the booking here.
                if ((!string.IsNullOrEmpty(Strings.Trim(txt_Disc_cnno.Text)) & (!string.IsNullOrEmpty(txt_Rate.Text) & txt_Rate.Text != "0")) & (!string.IsNullOrEmpty(txt_Amount.Text) & txt_Amount.Text != "0"))
                {
                    // The VAS detail rows are built by AddVasBookingDetail and attached to this
                    // booking before it is queued.
                    List<VasBooking> VasList = new List<VasBooking>();
                    VasList = AddVasBookingDetail();
                    booking.ListVasBooking = VasList;

                    listDiscountBooking.Add(booking);
                    // The volumetric entries are cleared once the booking is queued, so the next
                    // booking starts without dimensions.
                    _volumetricWeights.Clear();
                    // The label shows the bare CN padded to nine digits, so "12345" appears as
                    // "000012345".
                    string cn_no = txt_Disc_cnno.Text.PadLeft(9, '0');
                    lblLastCN.Text = cn_no;
                    xCounter += 1;
                    txt_Disc_Counter.Text = xCounter.ToString();
                    txt_Total.Text = (Convert.ToDouble(txt_Total.Text) + Convert.ToDouble(txt_Amount.Text)).ToString("N2");
                    // For the mango discount titles, this booking's piece count is added to
                    // total_pcs, and then the per-booking count and the pieces box are reset to
                    // zero.
                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text == "MANGO OVERLAND" || cmbDiscount.Text == "MANGO ECONOMY" || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
                    {
                        total_pcs = total_pcs + pcs_count;
                        total_pcs_txt.Text = total_pcs.ToString();
                        pcs_count = 0;
                        txt_Disc_Pcs.Text = "0";
                    }

                    // After at least one booking has been queued, the discount choice is locked,
                    // so later bookings in the batch keep the same discount.
                    if (Convert.ToInt32(txt_Disc_Counter.Text) > 0)
                    {
                        cmbDiscount.Enabled = false;
                    }
                    else
                    {
                        cmbDiscount.Enabled = true;
                    }
                    // The full city-prefixed CN is recorded as used.
                    discountHelper.TempUsedCN(booking.CN_NUMBER);
                    if (Is_Manual_Form == 0)
                    {
                        // On non-manual forms, GetCn must supply the next CN number. If it fails,
                        // focus returns to the CN box and the method stops before the city combo
                        // is re-enabled.
                        if (!GetCn())
                        {
                            txt_Disc_cnno.Focus();
                            return;
                        }
                    }
                    if (cmb_Disc_City.Enabled != true)
                    {
                        cmb_Disc_City.Enabled = true;
                    }
                }
                else
                {
                    // This message is also shown when the CN number is blank, because the same
                    // check covers it.
                    MessageBox.Show("Please ENTER Rate");
                }
            }
            catch (Exception ex)
            {
                // Parse, cast and lookup failures all end here. Only the exception text is shown,
                // and nothing further is queued.
                MessageBox.Show(ex.Message);
            }
        }
    }

}
