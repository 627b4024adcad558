/*
 * Works out a discount for the bookings in listDiscountBooking and writes the resulting discount,
 * amount, net, gross and GST figures back onto each booking. For each booking it picks a discount
 * row from listDiscount by the booking's title. A MANGO title uses its own rule, BULK uses a band
 * on the number of weighted bookings, and WEIGHT uses a band on the weight. It may also pick a
 * second row, held in weekly, that adds an amount for each unit of weight over a threshold. The
 * row's value comes from one of three tiers: the login city, the same zone, or a different zone.
 * It is applied as a percentage of Rate or as a fixed sum, and a COMBINED row stacks a piece-count
 * percentage on top. The method reads form state (cmbDiscount, pcs_count, total_pcs, un_saved_pcs,
 * comFunction login values) and writes bulk_pcs and several text boxes, so those must be filled
 * before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using eDAL;
using MySql.Data.MySqlClient;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        /// <summary>
        /// Changes each booking object in place and returns nothing. A booking whose discount
        /// lookup ends with no row keeps the amounts it already had.
        /// </summary>
        public void ApplyDiscountRate()
        {
            // One try covers the whole loop, so an exception thrown for one booking ends the loop.
            // Bookings handled before it keep their new amounts, and later ones are not touched.
            try
            {
                // Set only by the OLE special branches, and used only inside their own lookups.
                string d_city_reg = "";
                // Starts at 1 and is recomputed only for bookings that meet the BULK or type 2/3
                // test below. Any other booking keeps the count from an earlier pass, and the BULK
                // band lookup further down reads it.
                int total_shp = 1;
                // Weight used for the WEIGHT and MANGO BULK band lookups. It is rewritten on every
                // pass.
                int shp_wgt = 0;
                // discount and weekly are declared outside the loop and cleared at the start of
                // each pass, so a match found for one booking never carries over to the next.
                eDAL.Discount discount = null;
                // Second row that holds the extra amount per unit of weight (or a DATE row). It is
                // only used for fixed-amount discounts, and only when cmbDiscount does not show a
                // MANGO title.
                eDAL.Discount weekly = null;
                foreach (var b in listDiscountBooking)
                {
                    // The region code and the discounts are cleared on each pass so an OLE special
                    // code or a discount found for one booking does not apply to the next.
                    d_city_reg = "";
                    discount = null;
                    weekly = null;
                    // dis_val is read here. The band lookups compare each row's
                    // Discount_Calculation with b.Discount_Value directly.
                    string disc_text = b.Discount_Title, dis_val = b.Discount_Value;
                    var shp_type = b.Shipment_Type_Id;
                    double disc_weight = b.Weight;
                    Boolean is_disc_found = listDiscount.Any(q => q.Discount_Title == b.Discount_Title);
                    double weight_calc = b.Weight;
                    // This test reads Discount_Value, while the BULK branch further down reads
                    // Discount_Calculation. A booking can meet one test and not the other.
                    if (b.Discount_Value == "BULK" || shp_type == 2 || shp_type == 3)
                    {
                        // Counts only bookings with a positive weight. With weights 500, 0 and
                        // 1500 this gives total_shp = 2.
                        total_shp = listDiscountBooking.Count > 0 ? listDiscountBooking.Where(p => p.Weight > 0).ToList().Count() : 1;
                        // For the same weights 500, 0 and 1500, weight_calc = 2000. So a bulk
                        // booking is banded by the combined weight of the whole list, not by its
                        // own weight.
                        weight_calc = listDiscountBooking.Count > 0 ? listDiscountBooking.Where(p => p.Weight > 0).ToList().Sum(q => q.Weight) : Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                    }
                    // Convert.ToInt32 on a double rounds to the nearest integer, with halves going
                    // to the even one. For example, 2.5 becomes 2 and 3.5 becomes 4.
                    shp_wgt = Convert.ToInt32(weight_calc);
                    // Colour of the login zone. The BULK and WEIGHT lookups below match a row's
                    // DestinationCode against this colour or against comFunction.d_city_reg.
                    string city_zone = listZones.Where(k => k.Zone_Id == comFunction.login_city_zone).Select(k => k.Color).FirstOrDefault();
                    List<eDAL.Discount> disc_list = null;
                    // A booking with no title skips the lookup entirely, so no discount is
                    // applied to it and it keeps its amounts.
                    if (!string.IsNullOrEmpty(b.Discount_Title))
                    {
                        // If no discount row has this title, disc_list is empty and disc_list[0]
                        // throws. The catch at the end then stops the remaining bookings.
                        disc_list = listDiscount.Where(q => q.Discount_Title == b.Discount_Title).ToList();
                        // Only an exact title from this set goes down the MANGO path. Every other
                        // title goes to the calculation-type branches in the else.
                        if (disc_list[0].Discount_Title == "MANGO OLE SPL KHI" || disc_list[0].Discount_Title == "MANGO OLE SPL KHI HUB" || disc_list[0].Discount_Title == "MANGO BULK" || disc_list[0].Discount_Title == "MANGO OVERLAND" || disc_list[0].Discount_Title == "MANGO ECONOMY" || disc_list[0].Discount_Title == "MANGO OLE SPL KHI BULK" || disc_list[0].Discount_Title == "MANGO OLE SPL LHE" || disc_list[0].Discount_Title == "MANGO OLE SPL LHE HUB" || disc_list[0].Discount_Title == "MANGO OLE SPL LHE BULK")
                        {
                            // Takes the first row with the title, active or not. MANGO OVERLAND,
                            // MANGO ECONOMY, MANGO OLE SPL KHI BULK and MANGO OLE SPL LHE BULK
                            // have no branch below, so for them this row is the one applied.
                            discount = listDiscount.Where(q => q.Discount_Title == b.Discount_Title).FirstOrDefault(); //Discount Rate
                            if (discount != null)
                            {

                                eDAL.CityHelper objCity_zone = new eDAL.CityHelper();
                                // des_ov_zone is the colour of the login zone, taken from the rows
                                // getOverlandZone returns. Only the MANGO BULK band lookup uses
                                // it.
                                var zonerec = objCity_zone.getOverlandZone(comFunction.login_city_zone);
                                var des_ov_zone = zonerec.Where(k => k.Zone_Id == comFunction.login_city_zone).Select(k => k.Color).FirstOrDefault();
                                // min weight for mango logic for bulk discount only  
                                if (disc_list[0].Discount_Title == "MANGO BULK")
                                {
                                    // for only 1 city bulk discount
                                    if (!string.IsNullOrEmpty(discount.Region))
                                    {
                                        int l_min_wgt = Convert.ToInt32(disc_list.OrderBy(q => q.Min_Value).FirstOrDefault().Min_Value);
                                        // When the title row has a Region, the weight band is
                                        // skipped. The first active SPECIAL DISCOUNT KHI row is
                                        // used instead, whatever the destination or weight. If
                                        // there is no such row, discount becomes null.
                                        discount = listDiscount.Where(n => n.Is_Active == true && n.Discount_Title == "SPECIAL DISCOUNT KHI").FirstOrDefault();
                                    }
                                    else
                                    {
                                        // Needs an active row of this title that covers shp_wgt.
                                        // Both Min_Value and Max_Value are inclusive. Its code
                                        // must match the login city region or the login zone
                                        // colour, and its calculation must equal the booking's
                                        // Discount_Value. If no row fits, there is no discount.
                                        discount = listDiscount.Where(n => n.Is_Active == true && (n.DestinationCode == comFunction.d_city_reg || n.DestinationCode == des_ov_zone) && n.Discount_Title == disc_text && Convert.ToInt32(n.Min_Value) <= shp_wgt && Convert.ToInt32(n.Max_Value) >= shp_wgt && n.Discount_Calculation == b.Discount_Value).FirstOrDefault();
                                    }
                                }
                                else if (disc_list[0].Discount_Title == "MANGO OLE SPL KHI")
                                {
                                    // OLE special discount for karachi
                                    d_city_reg = "K";
                                    // This picks the first active row of this title with this
                                    // code. The same holds for the other OLE special branches
                                    // below.
                                    discount = listDiscount.Where(n => n.Is_Active == true && n.DestinationCode == d_city_reg && n.Discount_Title == disc_text).FirstOrDefault();
                                }
                                else if (disc_list[0].Discount_Title == "MANGO OLE SPL KHI HUB")
                                {
                                    // OLE special discount for karachi hub loc
                                    d_city_reg = "KH";
                                    // The KH code is matched exactly, so a row coded K does not
                                    // serve this title.
                                    discount = listDiscount.Where(n => n.Is_Active == true && n.DestinationCode == d_city_reg && n.Discount_Title == disc_text).FirstOrDefault();
                                }
                                else if (disc_list[0].Discount_Title == "MANGO OLE SPL LHE")
                                {
                                    // OLE special discount for lahore
                                    d_city_reg = "L";
                                    // Same lookup with the L code.
                                    discount = listDiscount.Where(n => n.Is_Active == true && n.DestinationCode == d_city_reg && n.Discount_Title == disc_text).FirstOrDefault();
                                }
                                else if (disc_list[0].Discount_Title == "MANGO OLE SPL LHE HUB")
                                {
                                    // OLE special discount for lahore hub loc
                                    d_city_reg = "LH";
                                    // Same lookup with the LH code. Each of these branches
                                    // replaces the title row chosen above, and sets discount to
                                    // null when no active row carries the code.
                                    discount = listDiscount.Where(n => n.Is_Active == true && n.DestinationCode == d_city_reg && n.Discount_Title == disc_text).FirstOrDefault();
                                }
                            }
                        }
                        else
                        {
                            // Example: if the smallest Min_Value for the title is 10 and total_shp
                            // is 8, no row is chosen. With total_shp at 12, the row whose Min–Max
                            // band holds 12 is used.
                            if (b.Discount_Calculation == "BULK")
                            {
                                // for bulk same discount function for each shipment but get min value from disc_list
                                int min_wgt = Convert.ToInt32(disc_list.OrderBy(q => q.Min_Value).FirstOrDefault().Min_Value);
                                // If the count is below that minimum, discount stays null and the
                                // booking keeps its amounts.
                                if (total_shp >= min_wgt)
                                {
                                    // discount common function
                                    discount = listDiscount.Where(n => n.Is_Active == true && (n.DestinationCode == comFunction.d_city_reg || n.DestinationCode == city_zone) && n.Discount_Title == disc_text && Convert.ToInt32(n.Min_Value) <= total_shp && Convert.ToInt32(n.Max_Value) >= total_shp && n.Discount_Calculation == b.Discount_Value).FirstOrDefault();

                                    // The booking's own weight, not the combined weight, decides
                                    // whether the weekly row is looked up.
                                    int disc_wgt = Convert.ToInt32(b.Weight);
                                    // The thresholds are 2000, 5000, 10000, 25000 and 15000 for
                                    // types 22, 23, 24, 25 and 32. The fixed-amount step later
                                    // uses the same pairs, divided by 1000, to count extra units.
                                    if ((shp_type == 22 && disc_wgt > 2000) || (shp_type == 23 && disc_wgt > 5000) || (shp_type == 24 && disc_wgt > 10000) || (shp_type == 25 && disc_wgt > 25000) || (shp_type == 32 && disc_wgt > 15000))
                                    {
                                        // RANK rows are not filtered by title. Their band is
                                        // matched on the booking count total_shp, not on weight.
                                        weekly = listDiscount.Where(n => n.Is_Active == true && (n.DestinationCode == comFunction.d_city_reg || n.DestinationCode == city_zone) && n.Discount_Calculation == "RANK" && Convert.ToInt32(n.Min_Value) <= total_shp && Convert.ToInt32(n.Max_Value) >= total_shp).FirstOrDefault();
                                    }


                                }
                            }
                            else if (disc_list[0].Discount_Calculation == "WEIGHT")
                            {
                                // for bulk same discount function for each shipment but get min value from disc_list
                                double min_wgt = Convert.ToInt32(disc_list.OrderBy(q => q.Min_Value).FirstOrDefault().Min_Value);
                                // shp_wgt is this booking's rounded weight, or the combined weight
                                // when the BULK or type 2/3 test matched. Below the smallest
                                // Min_Value of the title, no discount is chosen.
                                if (shp_wgt >= min_wgt)
                                {
                                    // discount common function
                                    discount = listDiscount.Where(n => n.Is_Active == true && (n.DestinationCode == comFunction.d_city_reg || n.DestinationCode == city_zone) && n.Discount_Title == disc_text && Convert.ToInt32(n.Min_Value) <= shp_wgt && Convert.ToInt32(n.Max_Value) >= shp_wgt && n.Discount_Calculation == b.Discount_Value).FirstOrDefault();
                                    // Kept as a double so the > 1000 checks below compare the
                                    // unrounded weight.
                                    double disc_wgt = Convert.ToDouble(b.Weight);
                                    // The RANK1 row must have both Min_Value and Max_Value equal
                                    // to 1. It is not filtered by title.
                                    if (shp_type == 17 && disc_wgt > 1000)
                                    {
                                        // special disscount for hundi only above 1 KG
                                        weekly = listDiscount.Where(n => n.Is_Active == true && (n.DestinationCode == comFunction.d_city_reg || n.DestinationCode == city_zone) && n.Discount_Calculation == "RANK1" && Convert.ToInt32(n.Max_Value) == 1 && Convert.ToInt32(n.Min_Value) == 1).FirstOrDefault();
                                    }
                                    // special discount for NIFTY and Hundi (if greater than 1 KG)
                                    if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && disc_wgt > 1000)
                                    {
                                        // Runs after the RANK1 lookup, so for a SPECIAL DISCOUNT
                                        // selection a DATE row found here replaces it. Only the
                                        // date parts are compared, so a window ending today still
                                        // matches all day.
                                        weekly = listDiscount.Where(l => l.Discount_Calculation == "DATE" && l.Is_Active == true && l.Min_Date.Value.Date <= System.DateTime.Now.Date && l.Max_Date.Value.Date >= System.DateTime.Now.Date).FirstOrDefault();
                                    }
                                }
                            }
                            else if (disc_list[0].Discount_Calculation != "CUPON")
                            {
                                // For other calculation types, only the form fields are reset.
                                // discount stays null. A coupon is each consignment's own,
                                // so the coupon discount found for the one on screen stays.
                                txt_Amount.Text = b.Discount_Amount.ToString();
                                // These reset lines leave the booking object itself unchanged.
                                txt_Disc_Type.Text = "";
                                txt_Disc_Rate.Text = "0";
                                txt_Disc_Amount.Text = "0";
                            }
                        }
                    }
                    // Every change to the booking below depends on a row having been found.
                    // discount is null when the title is empty or no band or code matched.
                    if (discount != null)
                    {

                        // city_zone is switched from the login zone to the destination zone here.
                        // The tier test then uses the destination city against d_city_id, then the
                        // destination zone against comFunction.zone.
                        city_zone = listZones.Where(k => k.Zone_Id == b.Dest_City_Id).Select(k => k.Color).FirstOrDefault();
                        //Discount Rate calculation
                        b.Discount_Type = discount.Discount_Type;
                        // This code may be replaced by the weekly row's code when an extra-weight
                        // amount is added below.
                        b.Discount_Code = discount.Discount_Code;
                        //===================Discount if destination city is same as of login city =======================
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(b.Dest_City_Id))
                        {
                            double spectialdisc = 0;
                            // The tier value is read as a percent for RATE and as a fixed sum for
                            // any other type.
                            if (b.Discount_Type == "RATE")
                            {
                                //percentage logic applied
                                b.Discount_Percent = (double)discount.Discount_Local;
                                // Example: Rate 500 with Discount_Local 10 gives a discount of 50.
                                b.Discount_Amount = (Convert.ToDouble(b.Rate) / 100) * discount.Discount_Local;
                            }
                            else
                            {
                                //fixed rate logic applied
                                double dbwgt = Convert.ToDouble(b.Weight) / 1000;
                                // Rounds up to whole thousands, so a Weight of 3400 gives 3.4 and
                                // then 4. Any part of a thousand counts as a full unit.
                                dbwgt = Math.Ceiling(dbwgt);

                                int wgt_cal = Convert.ToInt32(dbwgt);
                                int di_spect_disc = 0;
                                // Only the first matching type applies. Example: type 22 with 4
                                // units gives 4 − 2 = 2 extra units. Other types give 0.
                                if (b.Shipment_Type_Id == 22 && wgt_cal > 2)
                                {
                                    di_spect_disc = wgt_cal - 2;
                                }
                                else if (b.Shipment_Type_Id == 23 && wgt_cal > 5)
                                {
                                    di_spect_disc = wgt_cal - 5;
                                }
                                else if (b.Shipment_Type_Id == 24 && wgt_cal > 10)
                                {
                                    di_spect_disc = wgt_cal - 10;
                                }
                                else if (b.Shipment_Type_Id == 25 && wgt_cal > 25)
                                {
                                    di_spect_disc = wgt_cal - 25;
                                }
                                else if (b.Shipment_Type_Id == 32 && wgt_cal > 15)
                                {
                                    di_spect_disc = (wgt_cal - 15);
                                }

                                // Contains matches substrings, so any cmbDiscount text with one of
                                // these titles in it, including longer ones, is treated as MANGO.
                                // Only non-MANGO selections get the extra-weight amount.
                                if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK")))
                                {
                                    if (di_spect_disc > 0 && weekly != null)
                                    {
                                        //weekly special discount per extra kg
                                        for (int i = 1; i <= di_spect_disc; i++)
                                        {
                                            // Each extra unit adds the weekly value rounded on its
                                            // own. Example: 2 extra units with Discount_Local 20.4
                                            // give 20 + 20 = 40.
                                            spectialdisc = spectialdisc + (System.Math.Round(Convert.ToDouble(weekly.Discount_Local)));
                                        }
                                        // Once the extra amount applies, the booking records the
                                        // weekly row's code instead of the main row's.
                                        b.Discount_Code = weekly.Discount_Code;
                                    }
                                }

                                // This test is the opposite of the one above, so here spectialdisc
                                // is always 0 and the amount is only the tier value.
                                if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
                                {
                                    // The test is on the form-level pcs_count, but the multiplier
                                    // is this booking's PCS. Example: tier 50 with PCS 3 gives
                                    // 150.
                                    if (pcs_count > 0)
                                    {
                                        b.Discount_Amount = (discount.Discount_Local + spectialdisc) * b.PCS;
                                    }
                                    else
                                    {
                                        b.Discount_Amount = discount.Discount_Local + spectialdisc;
                                    }
                                }
                                else
                                {
                                    b.Discount_Amount = discount.Discount_Local + spectialdisc;
                                }

                                // A fixed amount carries no percent, so any earlier percent on the
                                // booking is cleared.
                                b.Discount_Percent = 0;
                            }

                            //Combined discount cal
                            if (discount.Discount_Calculation == "COMBINED")
                            {
                                // bulk_pcs is a form field written here. With un_saved_pcs above
                                // 0, total_pcs alone is taken as the piece count. Otherwise the
                                // form's pcs_count is added to it.
                                if (un_saved_pcs > 0)
                                {
                                    bulk_pcs = total_pcs;
                                }
                                else
                                {
                                    bulk_pcs = total_pcs + pcs_count;
                                }
                                // Piece-count bands: exactly 50 → 10%, 51–100 → 15%, 101–300 →
                                // 30%, over 300 → 35%. Below 50 nothing is added, and the text box
                                // keeps its earlier value.
                                if (bulk_pcs == 50)
                                {
                                    // The extra percentage is taken on the rate after the first
                                    // discount. Example: Rate 1000, discount 100, 120 pieces gives
                                    // 30% of 900 = 270, so the total discount is 370.
                                    double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 10));
                                    txt_Disc_Rate.Text = "10";
                                    b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                }
                                else if (bulk_pcs > 50 && bulk_pcs <= 100)
                                {
                                    double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 15));
                                    txt_Disc_Rate.Text = "15";
                                    b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                }
                                else if (bulk_pcs >= 101 && bulk_pcs <= 300)
                                {
                                    double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 30));
                                    txt_Disc_Rate.Text = "30";
                                    b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                }
                                else if (bulk_pcs > 300)
                                {
                                    double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 35));
                                    txt_Disc_Rate.Text = "35";
                                    b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                }
                            }
                            // The results are stored on b itself. The discount is rounded first,
                            // so the amounts below use the rounded figure.
                            b.Discount_Amount = System.Math.Round(b.Discount_Amount);
                            // Amount is the rate less the rounded discount, plus extras,
                            // insurance, Mtd and fuel. Gross_Amount below gets the same sum.
                            b.Amount = ((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount);

                            // Turns Gst_Per into a divisor. For example, 16 gives 1.16, so GST is
                            // taken out of the gross as an included share, not added on top.
                            double gst = ((b.Gst_Per / 100) + 1);
                            // Example: a gross of 1160 at 16% gives 1160 / 1.16 = 1000, so the GST
                            // is 1160 − 1000 = 160.
                            double nt_amt = System.Math.Round((b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / gst);
                            double gst_rt_amt = System.Math.Round(b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount);
                            // Both figures are rounded before subtracting, so Gst_Amount is a
                            // whole number. Example: a gross of 1000 at 16% gives 1000 − 862 =
                            // 138.
                            double gst_amount_d = gst_rt_amt - nt_amt;
                            // Net_Amount is stored unrounded (862.07 in the 1000 example), so
                            // Net_Amount plus Gst_Amount can differ slightly from the gross.
                            b.Net_Amount = (b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / gst;
                            b.Gross_Amount = b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;
                            b.Gst_Amount = gst_amount_d;
                        }
                        else
                        {

                            // comFunction.zone is compared with the destination zone colour set
                            // just above. A null colour (a destination with no zone row) falls
                            // through to the different-zone tier.
                            if (comFunction.zone == city_zone) // for same zone cities like Karachi
                            {
                                double spectialdisc = 0;
                                if (b.Discount_Type == "RATE")
                                {
                                    // This is the same-zone tier. It uses Discount_Same_Zone
                                    // instead of Discount_Local, with the same percent rule.
                                    b.Discount_Percent = (double)discount.Discount_Same_Zone;
                                    b.Discount_Amount = (Convert.ToDouble(b.Rate) / 100) * discount.Discount_Same_Zone;
                                }
                                else
                                {
                                    // Rounds up to whole thousands, as in the login-city tier.
                                    double dbwgt = Convert.ToDouble(b.Weight) / 1000;
                                    dbwgt = Math.Ceiling(dbwgt);
                                    int wgt_cal = Convert.ToInt32(dbwgt);
                                    int di_spect_disc = 0;
                                    if (b.Shipment_Type_Id == 22 && wgt_cal > 2)
                                    {
                                        di_spect_disc = wgt_cal - 2;
                                    }
                                    else if (b.Shipment_Type_Id == 23 && wgt_cal > 5)
                                    {
                                        di_spect_disc = wgt_cal - 5;
                                    }
                                    else if (b.Shipment_Type_Id == 24 && wgt_cal > 10)
                                    {
                                        di_spect_disc = wgt_cal - 10;
                                    }
                                    else if (b.Shipment_Type_Id == 25 && wgt_cal > 25)
                                    {
                                        di_spect_disc = wgt_cal - 25;
                                    }
                                    else if (b.Shipment_Type_Id == 32 && wgt_cal > 15)
                                    {
                                        di_spect_disc = (wgt_cal - 15);
                                    }


                                    // For non-MANGO selections, the extra-weight amount here adds
                                    // the weekly row's Discount_Same_Zone value, rounded, for each
                                    // extra unit.
                                    if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK")))
                                    {
                                        if (di_spect_disc > 0 && weekly != null)
                                        {
                                            for (int i = 1; i <= di_spect_disc; i++)
                                            {
                                                spectialdisc = spectialdisc + (System.Math.Round(Convert.ToDouble(weekly.Discount_Same_Zone)));
                                            }
                                            b.Discount_Code = weekly.Discount_Code;
                                        }
                                    }

                                    // As in the login-city tier, spectialdisc is 0 here. PCS
                                    // multiplies the same-zone value only when pcs_count is above
                                    // 0.
                                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
                                    {
                                        if (pcs_count > 0)
                                        {
                                            b.Discount_Amount = (discount.Discount_Same_Zone + spectialdisc) * b.PCS;
                                        }
                                        else
                                        {
                                            b.Discount_Amount = discount.Discount_Same_Zone + spectialdisc;
                                        }
                                    }
                                    else
                                    {
                                        b.Discount_Amount = discount.Discount_Same_Zone + spectialdisc;
                                    }
                                    b.Discount_Percent = 0;
                                }

                                //Combined discount cal
                                if (discount.Discount_Calculation == "COMBINED")
                                {
                                    // The piece-count bands and percentages are the same as in the
                                    // login-city tier, and they also overwrite txt_Disc_Rate.
                                    if (un_saved_pcs > 0)
                                    {
                                        bulk_pcs = total_pcs;
                                    }
                                    else
                                    {
                                        bulk_pcs = total_pcs + pcs_count;
                                    }
                                    if (bulk_pcs == 50)
                                    {
                                        double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 10));
                                        txt_Disc_Rate.Text = "10";
                                        b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                    }
                                    else if (bulk_pcs > 50 && bulk_pcs <= 100)
                                    {
                                        double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 15));
                                        txt_Disc_Rate.Text = "15";
                                        b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                    }
                                    else if (bulk_pcs >= 101 && bulk_pcs <= 300)
                                    {
                                        double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 30));
                                        txt_Disc_Rate.Text = "30";
                                        b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                    }
                                    else if (bulk_pcs > 300)
                                    {
                                        double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 35));
                                        txt_Disc_Rate.Text = "35";
                                        b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                    }
                                }

                                // These results are stored on b, as in the same-city tier.
                                b.Discount_Amount = System.Math.Round(b.Discount_Amount);
                                // The totals and GST split follow the same formulas as in the
                                // login-city tier, on the same-zone discount.
                                b.Amount = ((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount);

                                double gst = ((b.Gst_Per / 100) + 1);
                                double nt_amt = System.Math.Round((b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / gst);
                                double gst_rt_amt = System.Math.Round(b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount);
                                double gst_amount_d = gst_rt_amt - nt_amt;
                                b.Net_Amount = (b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / gst;
                                b.Gross_Amount = b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;
                                b.Gst_Amount = gst_amount_d;
                            }
                            else
                            {
                                // Different-zone tier: used when the destination is neither the
                                // login city nor in the login zone.
                                double spectialdisc = 0;
                                if (b.Discount_Type == "RATE")
                                {
                                    //percentage logic applied
                                    b.Discount_Percent = (double)discount.Discount_Diff_Zone;
                                    // Example: Rate 800 with Discount_Diff_Zone 5 gives a discount
                                    // of 40 and a Discount_Percent of 5.
                                    b.Discount_Amount = (Convert.ToDouble(b.Rate) / 100) * discount.Discount_Diff_Zone;
                                }
                                else
                                {
                                    //fixed rate logic applied
                                    double dbwgt = Convert.ToDouble(b.Weight) / 1000;
                                    // Rounds up to whole thousands, as in the other tiers. For
                                    // example, 15001 gives 16 units, which for type 32 is 1 extra
                                    // unit.
                                    dbwgt = Math.Ceiling(dbwgt);

                                    int wgt_cal = Convert.ToInt32(dbwgt);
                                    int di_spect_disc = 0;
                                    if (b.Shipment_Type_Id == 22 && wgt_cal > 2)
                                    {
                                        di_spect_disc = wgt_cal - 2;
                                    }
                                    else if (b.Shipment_Type_Id == 23 && wgt_cal > 5)
                                    {
                                        di_spect_disc = wgt_cal - 5;
                                    }
                                    else if (b.Shipment_Type_Id == 24 && wgt_cal > 10)
                                    {
                                        di_spect_disc = wgt_cal - 10;
                                    }
                                    else if (b.Shipment_Type_Id == 25 && wgt_cal > 25)
                                    {
                                        di_spect_disc = wgt_cal - 25;
                                    }
                                    else if (b.Shipment_Type_Id == 32 && wgt_cal > 15)
                                    {
                                        di_spect_disc = (wgt_cal - 15);
                                    }


                                    // For non-MANGO selections, the extra amount per unit here
                                    // comes from the weekly row's Discount_Diff_Zone value.
                                    if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK")))
                                    {
                                        if (di_spect_disc > 0 && weekly != null)
                                        {
                                            for (int i = 1; i <= di_spect_disc; i++)
                                            {
                                                spectialdisc = spectialdisc + (System.Math.Round(Convert.ToDouble(weekly.Discount_Diff_Zone)));

                                            }
                                            b.Discount_Code = weekly.Discount_Code;
                                        }
                                    }

                                    // As in the other tiers, spectialdisc is always 0 inside this
                                    // MANGO branch.
                                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
                                    {
                                        if (pcs_count > 0)
                                        {
                                            b.Discount_Amount = (discount.Discount_Diff_Zone + spectialdisc) * b.PCS;
                                        }
                                        else
                                        {
                                            b.Discount_Amount = discount.Discount_Diff_Zone + spectialdisc;
                                        }
                                    }
                                    else
                                    {
                                        b.Discount_Amount = discount.Discount_Diff_Zone + spectialdisc;
                                    }

                                    // Clears any percent left from an earlier RATE run on this
                                    // booking.
                                    b.Discount_Percent = 0;
                                }

                                //Combined discount cal
                                if (discount.Discount_Calculation == "COMBINED")
                                {
                                    // The piece-count bands are the same as in the other tiers. A
                                    // COMBINED row gives the same stacked percentage whichever
                                    // tier chose the base discount.
                                    if (un_saved_pcs > 0)
                                    {
                                        bulk_pcs = total_pcs;
                                    }
                                    else
                                    {
                                        bulk_pcs = total_pcs + pcs_count;
                                    }
                                    if (bulk_pcs == 50)
                                    {
                                        double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 10));
                                        txt_Disc_Rate.Text = "10";
                                        b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                    }
                                    else if (bulk_pcs > 50 && bulk_pcs <= 100)
                                    {
                                        double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 15));
                                        txt_Disc_Rate.Text = "15";
                                        b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                    }
                                    else if (bulk_pcs >= 101 && bulk_pcs <= 300)
                                    {
                                        double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 30));
                                        txt_Disc_Rate.Text = "30";
                                        b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                    }
                                    else if (bulk_pcs > 300)
                                    {
                                        double fix_disc = ((((b.Rate - b.Discount_Amount) / 100) * 35));
                                        txt_Disc_Rate.Text = "35";
                                        b.Discount_Amount = fix_disc + b.Discount_Amount;// added for bulk pcs registration
                                    }
                                }


                                // These results are stored on b, as in the other tiers.
                                b.Discount_Amount = System.Math.Round(b.Discount_Amount);
                                b.Amount = ((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount);
                                // The GST split is worked out as in the other tiers: the gross is
                                // divided by 1 + Gst_Per/100 and both parts are rounded before
                                // subtracting.
                                double gst = ((b.Gst_Per / 100) + 1);
                                double nt_amt = System.Math.Round((b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / gst);
                                double gst_rt_amt = System.Math.Round(b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount);
                                double gst_amount_d = gst_rt_amt - nt_amt;
                                b.Net_Amount = (b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / gst;
                                b.Gross_Amount = b.Rate - b.Discount_Amount + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;
                                b.Gst_Amount = gst_amount_d;
                            }
                        }



                    }


                }




            }
            catch (Exception ex)
            {
                // Only the message is shown and the exception is not rethrown. The caller cannot
                // tell that some bookings were left unprocessed.
                MessageBox.Show(ex.Message);
            }

        }
    }
}
