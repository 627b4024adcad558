/*
 * Collects one discounted COD booking at a time from the form into the shared list lst, then saves
 * the whole batch in one call and prints receipts for it. btn_Disc_Add_Click reads and converts
 * the entry fields, works out the account number, GST split and manual shipment type, and appends
 * the booking. It also advances xCounter and the running totals, then marks the CN number as
 * temporarily used and loads the next one. cmd_save_Click needs a selected discount, a non-null
 * list and a positive counter. It may apply the discount rate, sorts lst, saves it, prints by the
 * saved CN numbers and then empties the list. The isSaving flag is shared by both handlers so
 * neither runs while a save is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using eDAL;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.VisualBasic;
using System.Diagnostics;


namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : Form
    {
        /// <summary>
        /// Set just before the save is awaited and reset in the finally block, so clicks on save or
        /// add made while the await is pending return at once.
        /// </summary>
        private bool isSaving;

        private async void cmd_save_Click(object sender, EventArgs e)
        {
            if (isSaving)
                return;
            try
            {
                // Convert.ToInt32 throws on an empty or non-numeric counter box; the catch below
                // turns that into a message box instead of a crash.
                if (cmbDiscount.SelectedIndex > -1 && lst != null && Convert.ToInt32(txt_Disc_Counter.Text) > 0)
                {
                    // For the MANGO discounts the piece count is stored in un_saved_pcs before
                    // ApplyDiscountRate runs, so the rate is applied with that count.
                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text == "MANGO BULK")
                    {
                        un_saved_pcs = Convert.ToInt32(txt_Disc_Pcs.Text);
                        ApplyDiscountRate();
                    }
                    else if (comFunction.Express_Id != 880 && !cmbDiscount.Text.Contains("SPECIAL DISCOUNT"))
                    {
                        // Only the first queued booking's shipment type id is tested here, so a
                        // batch that starts with type 2 or 3 gets the rate whatever follows it.
                        if ((cmbDiscount.SelectedValue.ToString().ToUpper() == "BULK" || lst[0].Shipment_Type_Id == 2 || lst[0].Shipment_Type_Id == 3))
                        {
                            ApplyDiscountRate();

                        }
                    }


                    // The batch goes to the save call grouped by shipment type text and, within
                    // each type, ordered by Is_Mps_Main_Bkg; OrderBy is stable, so ties keep their
                    // add order.
                    lst = lst.OrderBy(s => s.Shipment_Type).ThenBy(s => s.Is_Mps_Main_Bkg).ToList();

                    List<CodDiscountBooking> bookingData = lst.GroupBy(s => s.Shipment_Type).Select(g => g.First()).ToList();

                    string cn_no = lst.Select(n => n.CN_NUMBER).FirstOrDefault();
                    CODHelper codHelper = new CODHelper();
                    CodDiscountBooking cont = new CodDiscountBooking();
                    bool saved = false;

                    // The flag is raised only now, after the discount step, and stays up for the
                    // whole await.
                    isSaving = true;
                    saved = await codHelper.SaveCodDiscountBooking(lst, pos_id);
                    if (saved == true)
                    {
                        List<string> newList = new List<string>();

                        foreach (var item in lst)
                        {
                            newList.Add(item.CN_NUMBER);

                        }

                        // Builds a quoted SQL-style list for the receipt. For example, CN numbers
                        // A1 and A2 give 'A1','A2'. It is built before Form_Clear and lst.Clear so
                        // the numbers are still available.
                        string cnIn = string.Format("'{0}'", string.Join("','", newList.Select(x => x)));
                        Form_Clear();
                        MessageBox.Show("Data Inserted Successfully");
                        cmbDiscount.Focus();
                        PrintDiscountReceipt(cnIn);


                        // The list is emptied only after printing; if PrintDiscountReceipt throws,
                        // lst keeps the saved bookings and the catch shows the error.
                        lst.Clear();
                    }
                    else
                    {
                        // On a failed save lst is left as it is, so the same batch can be saved
                        // again.
                        MessageBox.Show("Error occured..!");
                    }
                }
                else
                {
                    MessageBox.Show("Please add consignment before save & print.");
                    btn_Disc_Add.Focus();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a format error from a text box, only shows its message;
                // the finally block still releases the flag.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                isSaving = false;
            }
        }

        private async void btn_Disc_Add_Click(System.Object sender, System.EventArgs e)
        {
            if (isSaving)
                return;
            try
            {
                SmsHelper smscode = new SmsHelper();
                BookingHelper bkg = new BookingHelper();
                DiscountHelper disc = new DiscountHelper();
                CodDiscountBooking booking = new CodDiscountBooking();
                // Each booking queued through this form is marked as a discount booking.
                booking.Is_Discount = 1;

                // The dashes are removed from the text box itself, so the validity check and the
                // padded label further down see the cleaned number. For example, 123-456 becomes
                // 123456 and CN_NUMBER becomes the city code followed by 123456.
                txt_Disc_cnno.Text = txt_Disc_cnno.Text.Replace("-", "");// remove dash from the text

                booking.Sno = Sno;
                booking.LeopardCode = LeopardCode;
                booking.LeopardName = LeopardName;

                booking.Cnic_From = txt_FromCnic.Text;
                booking.CN_NUMBER = comFunction.d_City_code + txt_Disc_cnno.Text.Replace("-", "");// remove dash from the text
                booking.Cour_Id = Convert.ToString(comFunction.user_employee_no);
                booking.Cour_Name = comFunction.U_Name.ToString();
                booking.User_Id = comFunction.U_Id;
                booking.Station_Id = comFunction.d_city_id;
                // Weight entered in KG is stored multiplied by 1000; for example, 1.5 KG is stored
                // as 1500. Any other unit is stored as typed.
                booking.Weight = cmb_Weight_Unit.Text == "KG" ? Convert.ToDouble(txt_Disc_Weight.Text) * 1000 : Convert.ToDouble(txt_Disc_Weight.Text);
                booking.PCS = int.Parse(txt_Disc_Pcs.Text);
                // Pay modes other than CREDIT share client id 999999. CREDIT ids are padded to six
                // digits, so 42 becomes 000042.
                booking.Client_Id = cmb_PayMode.Text != "CREDIT" ? "999999" : txt_Disc_Clnt_id.Text.PadLeft(6, '0');
                booking.Dest_City_Id = cmb_Disc_City.SelectedValue.ToString();
                booking.City_Id = int.Parse(comFunction.d_city_id);
                booking.Shipment_Type = cmb_Disc_ship_type.Text;
                booking.Status = "RC";
                booking.Book_Type_Code = cmb_PayMode.Text;
                // Math.Round uses banker's rounding by default, so a rate of 2.5 is stored as 2
                // and 3.5 as 4.
                booking.Rate = Math.Round(double.Parse(txt_Rate.Text));
                booking.Fuel_Amount = Double.Parse(txt_disc_fuel_impact.Text);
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
                // The declared value is parsed as an int, so input with decimals throws and the
                // booking is not added.
                booking.Dec_Value = (double)Convert.ToInt32(txt_Disc_DValue.Text);
                booking.Discount_Amount = (int)Convert.ToDouble(txt_Disc_Amount.Text.ToString());
                booking.charge_weight = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                booking.Cod_Amount = Convert.ToInt32(txt_cod_amount.Text.ToString());
                booking.Ins_Value = Convert.ToInt32(txt_InsuranceValue.Text.ToString());
                booking.special_instructions = txt_sp_instruction.Text;
                booking.Ins_Amount = (int)Convert.ToDouble(txt_InsuranceAmount.Text.ToString());
                booking.shipperID = Convert.ToInt32(txt_shipperId.Text.ToString());

                booking.Insurance_Value = (double)Convert.ToInt32(txt_InsuranceValue.Text);
                booking.Insurance_Amount = (double)Convert.ToDouble(txt_InsuranceAmount.Text);

                // Dimensions are copied only when exactly one volumetric entry exists; with none
                // or several they are zero, while the full list is still attached further down.
                if (VolumetricWeights.Count == 1)
                {
                    VolumetricWeight VW = VolumetricWeights.FirstOrDefault();
                    booking.Hight = VW.Height;
                    booking.Width = VW.Width;
                    booking.Length = VW.Length;
                }
                else
                {
                    booking.Hight = 0;
                    booking.Width = 0;
                    booking.Length = 0;
                }




                booking.Dim_Weight = cmb_Weight_Unit.Text == "KG" ? Convert.ToDouble(txt_Disc_VWeight.Text) * 1000 : Convert.ToDouble(txt_Disc_VWeight.Text);
                booking.Dest_City_Id = cmb_Disc_City.SelectedValue.ToString();
                booking.Area_Id = GeoArea;

                booking.VolumetricWeight = VolumetricWeights;
                booking.Flyer_No = txt_FlyerNo.Text;
                // Discount fields are filled only when a discount is selected. The percent comes
                // from the rate box only for the RATE type, and Discount_Amount here replaces the
                // truncated value set above.
                if (cmbDiscount.SelectedValue != null)
                {
                    booking.Discount_Title = cmbDiscount.Text;
                    booking.Discount_Value = cmbDiscount.SelectedValue.ToString();
                    booking.Discount_Calculation = cmbDiscount.SelectedValue.ToString();
                    booking.Discount_Code = txt_Disc_Code.Text;
                    booking.Discount_Type = txt_Disc_Type.Text;
                    booking.Discount_Percent = txt_Disc_Type.Text == "RATE" ? Convert.ToInt32(txt_Disc_Rate.Text) : 0;
                    booking.Discount_Amount = Convert.ToDouble(txt_Disc_Amount.Text.ToString());
                }

                // Maps the shipment type id to an account number; for example, 38 gives "4" and 3
                // gives "2". Any id not listed, such as 2, gives "0".
                if (booking.Shipment_Type_Id == 17 || booking.Shipment_Type_Id == 20 || booking.Shipment_Type_Id == 21 || booking.Shipment_Type_Id == 22 || booking.Shipment_Type_Id == 23 || booking.Shipment_Type_Id == 24 || booking.Shipment_Type_Id == 25 || booking.Shipment_Type_Id == 32 || booking.Shipment_Type_Id == 33)

                    booking.Account_No = "1";
                else if (booking.Shipment_Type_Id == 27 || booking.Shipment_Type_Id == 28 || booking.Shipment_Type_Id == 37)
                    booking.Account_No = "6";
                else if (booking.Shipment_Type_Id == 38 || booking.Shipment_Type_Id == 39 || booking.Shipment_Type_Id == 40 || booking.Shipment_Type_Id == 41)
                    booking.Account_No = "4";
                else if (booking.Shipment_Type_Id == 3)
                    booking.Account_No = "2";
                else if (booking.Shipment_Type_Id == 4)
                    booking.Account_No = "3";
                else if (booking.Shipment_Type_Id == 35 || booking.Shipment_Type_Id == 36)
                    booking.Account_No = "7";
                else
                    booking.Account_No = "0";

                GstHelper gstHelper = new GstHelper();
                GstProvince gstProvince = gstHelper.GetGstByProvince(comFunction.d_Province);



                // Takes the GST back out of the gross amount. With a GST of 16 and an amount of
                // 1160, rate_ is 1.16, total_gst is 1000 (the pre-tax amount) and gst_amount is
                // 160. Dividing by 100d keeps the percentage from being cut to zero by integer
                // division.
                int gstRate = gstProvince.Gst;
                double rate_ = ((gstRate / 100d) + 1);
                var total_gst = Math.Round(double.Parse(txt_Amount.Text) / rate_);
                var gst_amount = Math.Round(double.Parse(txt_Amount.Text)) - total_gst;

                booking.Gst_Per = gstProvince.Gst;
                booking.Gst_Amount = Convert.ToDouble(Convert.ToInt32(gst_amount));
                // Vas and Extras both take the same extra-charges value.
                booking.Vas = Double.Parse(txt_Extra.Text);
                booking.Extras = Double.Parse(txt_Extra.Text);
                booking.Mtd_Id = Mtd_Id;
                booking.Mtd_Code = Mtd_Code;
                booking.Mtd_Date = Mtd_Date;
                booking.Mtd_Amount = Double.Parse(txt_Mtd_Amount.Text);
                booking.Net_Amount = Convert.ToInt32(total_gst);
                booking.Gross_Amount = (double)Convert.ToInt32(Double.Parse(txt_Amount.Text));

                booking.Amount = Double.Parse(txt_Amount.Text);
                booking.Activity = booking.Book_Date + " " + booking.Book_Time;
                booking.IsManual = Is_Manual_Form;
                // On the manual form the shipment type text is rewritten from the selected id. The
                // (int) casts throw if SelectedValue is not a boxed int, and ids not listed keep
                // the combo's text.
                if (Is_Manual_Form == 1)
                {
                    if ((int)cmb_Disc_ship_type.SelectedValue == 2 || (int)cmb_Disc_ship_type.SelectedValue == 33 || (int)cmb_Disc_ship_type.SelectedValue == 39)
                    {
                        booking.Shipment_Type = "ECONOMY";
                    }
                    else if ((int)cmb_Disc_ship_type.SelectedValue == 3 || (int)cmb_Disc_ship_type.SelectedValue == 38)
                    {
                        booking.Shipment_Type = "OVERLAND";
                    }
                    else if ((int)cmb_Disc_ship_type.SelectedValue == 17 || (int)cmb_Disc_ship_type.SelectedValue == 20 || (int)cmb_Disc_ship_type.SelectedValue == 21 || (int)cmb_Disc_ship_type.SelectedValue == 22 || (int)cmb_Disc_ship_type.SelectedValue == 23 || (int)cmb_Disc_ship_type.SelectedValue == 24 || (int)cmb_Disc_ship_type.SelectedValue == 25 || (int)cmb_Disc_ship_type.SelectedValue == 27 || (int)cmb_Disc_ship_type.SelectedValue == 28 || (int)cmb_Disc_ship_type.SelectedValue == 32 || (int)cmb_Disc_ship_type.SelectedValue == 35 || (int)cmb_Disc_ship_type.SelectedValue == 36 || (int)cmb_Disc_ship_type.SelectedValue == 37 || (int)cmb_Disc_ship_type.SelectedValue == 40 || (int)cmb_Disc_ship_type.SelectedValue == 41)
                    {
                        // Cash-type ids become LOCAL CASH when the destination city text equals
                        // TextBox1's text; otherwise they become CASH.
                        if (cmb_Disc_City.Text == TextBox1.Text)
                            booking.Shipment_Type = "LOCAL CASH";
                        else
                            booking.Shipment_Type = "CASH";
                    }
                }
                booking.Express_Id = comFunction.Express_Id;
                booking.Express_Name = comFunction.ExpressName;
                // If listShip has no entry for this shipment type, FirstOrDefault gives null and
                // the property access throws, so the catch shows the error and nothing is added.
                booking.Min_Kg = (int)listShip.Where(r => r.Shipment_Code_Id == booking.Shipment_Type_Id).FirstOrDefault().Min_Kg;
                // The booking is queued only with a CN number, and with rate and amount not empty
                // and not exactly "0". Because every field was already converted above, a badly
                // formatted number fails earlier, in the catch.
                if (!string.IsNullOrEmpty(Strings.Trim(txt_Disc_cnno.Text)) &&
                 (!string.IsNullOrEmpty(txt_Rate.Text) && txt_Rate.Text != "0") &&
                 (!string.IsNullOrEmpty(txt_Amount.Text) && txt_Amount.Text != "0"))
                {
                    List<VasBooking> listVasBkg = new List<VasBooking>();
                    listVasBkg = AddVasBookingDetail();
                    booking.ListVasBooking = listVasBkg;

                    List<COD_Items> lst_items = new List<COD_Items>();
                    lst_items = AddItems(booking.CN_NUMBER);
                    booking.lst_items = lst_items;

                    lst.Add(booking);
                    // The volumetric entries are cleared once the booking is queued, so the next
                    // booking starts with none.
                    _volumetricWeights.Clear();
                    // The last-added label shows the number padded to nine digits; for example,
                    // 123456 becomes 000123456.
                    string res = txt_Disc_cnno.Text.PadLeft(9, '0');

                    lblLastCN.Text = res;
                    // The counter text set here is what cmd_save_Click checks before it allows a
                    // save.
                    xCounter++;

                    txt_Disc_Counter.Text = xCounter.ToString();
                    // Keeps a running total formatted with two decimals; for example, 1,000.00
                    // plus 160 shows 1,160.00.
                    txt_Total.Text = (Convert.ToDouble(txt_Total.Text) + Convert.ToDouble(txt_Amount.Text)).ToString("N2");
                    // For MANGO discounts the pieces counted for this booking are added to
                    // total_pcs, and the per-booking count and box are reset to zero.
                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK"))
                    {
                        total_pcs = total_pcs + pcs_count;
                        total_pcs_txt.Text = total_pcs.ToString();
                        pcs_count = 0;
                        txt_Disc_Pcs.Text = "0";
                    }

                    if (Convert.ToInt32(txt_Disc_Counter.Text) > 0)
                    {
                        cmbDiscount.Enabled = true;
                    }
                    else
                    {
                        cmbDiscount.Enabled = false;
                    }

                    // The CN number is marked as temporarily used before GetCn loads the next one.
                    disc.TempUsedCodCN(booking.CN_NUMBER);
                    GetCn();
                    if (!cmb_Disc_City.Enabled)
                    {
                        cmb_Disc_City.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show("Please Enter Rate");
                }



                // Focus moves to the save button after a queued booking and after the rate
                // message, but not after an exception.
                cmd_Disc_Save.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
