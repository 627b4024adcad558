/*
 * Works out a discount for each booking in the form's lst collection and writes the discount,
 * amount, net, gross and GST figures back into lst. For each booking it picks a scheme from
 * listDiscount by the booking's discount title, payment type, shipment type, weight or booking
 * count, and region. It then applies the scheme's local, same-zone or different-zone value,
 * depending on how the booking's destination city and zone (via listZones) compare with the
 * counter's values in comFunction. Fixed-amount schemes can add a per-kilogram overweight part
 * from ovldiscount, and COMBINED schemes add 10 or 15 percent more based on piece counts held in
 * form fields. Some text boxes on the form are read or overwritten, and any exception ends the run
 * with a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount
    {
        /// <summary>
        /// Nothing is returned: results go into the lst entries, and the form-level bulk_pcs and
        /// some text boxes change along the way. It relies on lst, listDiscount, listZones,
        /// listCities and the comFunction values being loaded before it is called.
        /// </summary>
        public void ApplyDiscountRate()
        {
            // A failure at any step, such as a field that Convert cannot parse or a lookup that
            // finds nothing and is then dereferenced, jumps to the catch. Bookings handled before
            // that point keep their new values and the rest are left as they were.
            try
            {
                var error = "";
                // totalBooking starts at 1 and changes only in the bulk branch below. Once set
                // there, it keeps that value for later bookings in the loop.
                var totalBooking = 1;
                var shp_wgt = 0;
                eDAL.Discount discount = null;
                eDAL.Discount ovldiscount = null;
                // discount and ovldiscount are declared outside this loop and cleared at the start
                // of each booking, so every booking uses only the scheme found for it.
                foreach (eDAL.CodDiscountBooking b in lst)
                {
                    discount = null;
                    ovldiscount = null;

                    var disc_text = b.Discount_Title;
                    var discVal = b.Discount_Value;
                    var shp_type = b.Shipment_Type_Id;
                    var weight = b.Weight;
                    var isTariff = listDiscount.Any(x => x.Tariff_Type == "PRICING_STANDARD" && (shp_type == (int)enums.shipping_types.Overland ? x.Shipment_Type_Id == shp_type : x.Shipment_Type_Id != (int)enums.shipping_types.Overland));

                    // For bookings with Discount_Value BULK, or with shipment type 2 or 3, count
                    // and weight are taken over every booking heavier than 1 rather than this one
                    // alone. Example: bookings weighing 500, 1 and 2000 give totalBooking 2 and
                    // weight 2500.
                    if (b.Discount_Value == "BULK" || shp_type == 2 || shp_type == 3)
                    {
                        totalBooking = lst.Count <= 0 ? 1 : lst.Where(x => x.Weight > 1).ToList().Count();
                        weight = lst.Count <= 0 ? Convert.ToDouble(txt_Disc_ChargeWeight.Text) : lst.Where(x => x.Weight > 1).Sum(y => y.Weight);
                    }

                    // Convert.ToInt32 on a double rounds to the nearest whole number with ties to
                    // even, so 2500.5 becomes 2500. shp_wgt is what the WEIGHT branch compares
                    // with Min_Value.
                    shp_wgt = Convert.ToInt32(weight);

                    // Takes the Zone_Sap of the first zone whose Sector_Code equals the
                    // destination zone code, or null when none matches. This value is later
                    // compared with comFunction.zone to choose the same-zone rate.
                    var zone = listZones.Where(x => x.Sector_Code == b.Dest_Zone_Code).Select(z => z.Zone_Sap).FirstOrDefault();
                    List<eDAL.Discount> discountList = null;

                    // Bookings without a discount title skip the scheme lookup and are not
                    // priced below.
                    if (!string.IsNullOrEmpty(b.Discount_Title))
                    {
                        // discountList holds only the schemes for this title and payment type.
                        // Below it is used just for its first entry's title and calculation kind
                        // and for the smallest Min_Value; the scheme actually applied is then
                        // fetched from listDiscount.
                        discountList = listDiscount.Where(x => x.Discount_Title == disc_text && x.Payment_Type_Id == b.PaymentTypeID).ToList();

                        if (b.Discount_Title == "MANGO DISCOUNT")
                        {
                            zone = listZones.Where(x => x.Sector_Code == b.Dest_Zone_Code).Select(z => z.Zone_Sap).FirstOrDefault();
                            // MANGO DISCOUNT applies only when the destination is the counter's
                            // own city or zone. Otherwise discount stays null.
                            if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(b.Dest_City_Id) || comFunction.zone == zone)
                            {
                                // This match takes the first entry with the title, whatever its
                                // payment type or shipment type.
                                discount = listDiscount.Where(x => x.Discount_Title == disc_text).FirstOrDefault();
                            }

                            if (discount != null)
                            {
                                // A scheme with a Region is swapped for a region-specific entry.
                                // The login city's Region comes from listCities: "A" selects the
                                // entry with Origin_Region A, and any other value, including null
                                // when the city is not listed, selects Dest_Region B-E. No match
                                // leaves discount null, so the booking is not priced.
                                if (!string.IsNullOrEmpty(discount.Region))
                                {
                                    var origin_region = listCities.Where(x => x.City_Id.ToString() == comFunction.login_city_id).Select(y => y.Region).FirstOrDefault();
                                    if (origin_region == "A")
                                    {
                                        discount = listDiscount.Where(x => x.Discount_Title == disc_text && x.Origin_Region == "A").FirstOrDefault();
                                    }
                                    else
                                    {
                                        discount = listDiscount.Where(x => x.Discount_Title == disc_text && x.Dest_Region == "B-E").FirstOrDefault();
                                    }
                                }
                            }
                        }
                        else if (discountList.Count > 0)
                        {
                            // The scheme is read from the first matching entry, so discountList
                            // must hold at least one entry for the title and payment type. An
                            // empty list skips the lookup and leaves discount null.
                            if (discountList[0].Discount_Title == "MANGO OLE SPL KHI"
                                  || discountList[0].Discount_Title == "MANGO OLE SPL KHI HUB"
                                  || discountList[0].Discount_Title == "MANGO BULK")
                            {
                                // Only shipment types 73, 72 and Documents can match here, and the
                                // scheme must have the same type as the booking. Any other booking
                                // type yields null and gets no discount.
                                discount = listDiscount.Where(x => x.Discount_Title == disc_text && (x.Shipment_Type_Id == 73 && b.Shipment_Type_Id == 73 || x.Shipment_Type_Id == 72 && b.Shipment_Type_Id == 72 || x.Shipment_Type_Id == (int)enums.shipping_types.Documents && b.Shipment_Type_Id == (int)enums.shipping_types.Documents)).FirstOrDefault();

                                if (discount != null)
                                {
                                    // des_ov_zone is the Region of the login city among the
                                    // overland cities of the login city's zone. The two
                                    // region-based titles below use it as the origin region, and
                                    // the bulk title uses it as the destination region.
                                    var cityHelper = new eDAL.CityHelper();
                                    var overlandCities = cityHelper.getOverlandZone(comFunction.login_city_zone);
                                    string des_ov_zone = overlandCities.Where(x => x.City_Id.ToString() == comFunction.login_city_id).Select(y => y.Region).FirstOrDefault();
                                    string dest_city_reg = "";

                                    if (discountList[0].Discount_Title == "MANGO BULK")
                                    {
                                        if (!string.IsNullOrEmpty(discount.Region))
                                        {
                                            var min_rate_cal_value = Convert.ToInt32(discountList.OrderBy(x => x.Min_Value).FirstOrDefault().Min_Value);
                                            // Takes the first entry for the title whose
                                            // Dest_Region equals des_ov_zone and whose Min_Value
                                            // is at most totalBooking. When several tiers qualify,
                                            // the order of listDiscount decides. Example: tiers 1
                                            // and 10 with totalBooking 12 both qualify, and
                                            // whichever is listed first wins.
                                            discount = listDiscount.Where(x => x.Discount_Title == disc_text && x.Dest_Region == des_ov_zone && Convert.ToInt32(x.Min_Value) <= totalBooking).FirstOrDefault();
                                        }
                                        else
                                        {
                                            // Without a Region, the scheme is matched only on the
                                            // booking's shipment type, with no booking-count
                                            // limit.
                                            discount = listDiscount.Where(x => x.Discount_Title == disc_text && x.Shipment_Type_Id == b.Shipment_Type_Id).FirstOrDefault();
                                        }
                                    }
                                    else if (discountList[0].Discount_Title == "MANGO OLE SPL KHI")
                                    {
                                        // These two titles differ only in the fixed destination
                                        // region, K here and KH below. The origin region is
                                        // des_ov_zone in both.
                                        dest_city_reg = "K";
                                        discount = listDiscount.Where(x => x.Discount_Title == disc_text && x.Origin_Region == des_ov_zone && x.Dest_Region == dest_city_reg).FirstOrDefault();
                                    }
                                    else if (discountList[0].Discount_Title == "MANGO OLE SPL KHI HUB")
                                    {
                                        dest_city_reg = "KH";
                                        discount = listDiscount.Where(x => x.Discount_Title == disc_text && x.Origin_Region == des_ov_zone && x.Dest_Region == dest_city_reg).FirstOrDefault();
                                    }
                                }
                            }
                            else
                            {
                                // This test reads the booking's own Discount_Calculation, while
                                // the WEIGHT test below reads it from the first entry in
                                // discountList.
                                if (b.Discount_Calculation == "BULK")
                                {
                                    // The threshold is the smallest Min_Value among the matching
                                    // schemes. Example: Min_Values 5 and 20 with totalBooking 7
                                    // give threshold 5, so the discount applies.
                                    var min_rate_cal_value = Convert.ToInt32(discountList.OrderBy(x => x.Min_Value).FirstOrDefault().Min_Value);
                                    if (totalBooking >= min_rate_cal_value)
                                    {
                                        discount = listDiscount.Where(x => x.Discount_Title == disc_text).FirstOrDefault();
                                        var weight_check = Convert.ToInt32(b.Weight);
                                        // && binds tighter than ||, so each line pairs one
                                        // shipment type with its own weight limit. The limits
                                        // 2000, 5000, 10000, 25000 and 15000 match the free
                                        // kilograms 2, 5, 10, 25 and 15 used in the per-kilogram
                                        // step below.
                                        if (shp_type == 22 && weight_check > 2000 ||
                                            shp_type == 23 && weight_check > 5000 ||
                                            shp_type == 24 && weight_check > 10000 ||
                                            shp_type == 25 && weight_check > 25000 ||
                                            shp_type == 32 && weight_check > 15000)
                                        {
                                            // ovldiscount is the same entry as discount. Its
                                            // presence is what lets the per-kilogram add-on run
                                            // later.
                                            ovldiscount = listDiscount.Where(x => x.Discount_Title == disc_text).FirstOrDefault();
                                        }
                                    }
                                }
                                else if (discountList[0].Discount_Calculation == "WEIGHT")
                                {
                                    var min_rate_cal_value = Convert.ToInt32(discountList.OrderBy(x => x.Min_Value).FirstOrDefault().Min_Value);
                                    // Here the test uses the booking's rounded weight (or the
                                    // summed weight for bulk bookings) rather than the booking
                                    // count.
                                    if (shp_wgt >= min_rate_cal_value)
                                    {
                                        discount = listDiscount.Where(x => x.Discount_Title == disc_text).FirstOrDefault();
                                        double weight_check = Convert.ToDouble(b.Weight);
                                        // Type 17 above 1000 matches the one free kilogram allowed
                                        // for that type below.
                                        if (shp_type == 17 && weight_check > 1000)
                                        {
                                            ovldiscount = listDiscount.Where(x => x.Discount_Title == disc_text).FirstOrDefault();
                                        }
                                        // A combo text containing SPECIAL DISCOUNT also enables
                                        // the add-on for any type above 1000. The add-on still
                                        // comes out as zero unless the per-kilogram table below
                                        // gives extra kilograms for that type.
                                        if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && weight_check > 1000)
                                        {
                                            ovldiscount = listDiscount.Where(x => x.Discount_Title == disc_text).FirstOrDefault();
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other calculation kind chooses no scheme, so discount
                                    // stays null and the booking is skipped below. The text boxes
                                    // are overwritten for each such booking, so the last one
                                    // processed decides what they show.
                                    txt_Amount.Text = b.Discount_Amount.ToString();
                                    txt_Disc_Type.Text = "";
                                    txt_Disc_Rate.Text = "0";
                                    txt_Disc_Amount.Text = "0";
                                }
                            }
                        }
                    }

                    // The rate is chosen in this order: destination city equal to the counter city
                    // uses Discount_Local; failing that, same zone uses Discount_Same_Zone;
                    // otherwise Discount_Diff_Zone. A booking that is both same city and same zone
                    // takes the local rate.
                    if (discount != null)
                    {
                        zone = listZones.Where(x => x.Sector_Code == b.Dest_Zone_Code).Select(z => z.Zone_Sap).FirstOrDefault();


                        // Type and code are copied from the scheme first. The overweight step can
                        // later replace the code with ovldiscount's.
                        b.Discount_Type = discount.Discount_Type;
                        b.Discount_Code = discount.Discount_Code;
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(b.Dest_City_Id))
                        {
                            double percent_discount = 0;

                            // RATE schemes are a percentage of the booking rate. Example: Rate 800
                            // with Discount_Local 10 gives Discount_Amount 80 and Discount_Percent
                            // 10.
                            if (b.Discount_Type == "RATE")
                            {
                                b.Discount_Percent = discount.Discount_Local;
                                percent_discount = Convert.ToDouble(b.Rate) / 100 * discount.Discount_Local;
                                b.Discount_Amount = percent_discount;
                            }
                            else
                            {
                                // Other schemes are fixed amounts. The weight is rounded up to
                                // whole kilograms by dividing by 1000, so 2300 becomes 3 kg.
                                var totalWeight = Math.Ceiling(Convert.ToDouble(b.Weight) / 1000);
                                int totalKg = Convert.ToInt32(totalWeight);
                                int discountKg = 0;

                                // discountKg counts the kilograms above the free allowance for the
                                // shipment type; types not listed get 0. Example: type 24 at 12400
                                // is 13 kg, which gives 3 extra kg. In this local branch, type 3
                                // also has a 10 kg allowance.
                                if (b.Shipment_Type_Id == 22 && totalKg > 2)
                                    discountKg = totalKg - 2;
                                if (b.Shipment_Type_Id == 3 && totalKg > 10)
                                    discountKg = totalKg - 10;
                                else if (b.Shipment_Type_Id == 23 && totalKg > 5)
                                    discountKg = totalKg - 5;
                                else if (b.Shipment_Type_Id == 24 && totalKg > 10)
                                    discountKg = totalKg - 10;
                                else if (b.Shipment_Type_Id == 25 && totalKg > 25)
                                    discountKg = totalKg - 25;
                                else if (b.Shipment_Type_Id == 32 && totalKg > 15)
                                    discountKg = totalKg - 15;
                                else if (b.Shipment_Type_Id == 17 && totalKg > 1)
                                    discountKg = totalKg - 1;

                                // For titles other than the three special ones, the rounded
                                // ovldiscount local value is added once for each extra kilogram.
                                // Example: 3 extra kg at 24.6 adds 25 three times, which makes 75.
                                // The booking then carries ovldiscount's code.
                                if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK"))
                                    && discountKg > 0 && ovldiscount != null
                                    )
                                {
                                    for (int discK = 1; discK <= discountKg; discK++)
                                    {
                                        percent_discount += Math.Round(Convert.ToDouble(ovldiscount.Discount_Local));
                                    }
                                    b.Discount_Code = ovldiscount.Discount_Code;
                                }

                                // For the special titles percent_discount is still 0, since the
                                // add-on above excludes them. The result is the local value
                                // multiplied by the booking's pieces, for example 50 × 4 = 200,
                                // when pcs_count is at least 1.
                                if ((cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK"))
                                && pcs_count >= 1)
                                {
                                    b.Discount_Amount = ((discount.Discount_Local + percent_discount) * b.PCS);
                                }
                                else
                                {
                                    b.Discount_Amount = (discount.Discount_Local + percent_discount);
                                }

                                // Fixed-amount discounts record no percentage.
                                b.Discount_Percent = 0;
                            }

                            // COMBINED adds a further percentage of what remains of the rate after
                            // the first discount. Example: Rate 1000, discount 100 and 12 pieces
                            // give 900 / 100 × 10 = 90, so the total is 190. Under 10 pieces
                            // nothing changes and txt_Disc_Rate is left alone.
                            if (discount.Discount_Calculation == "COMBINED")
                            {
                                // bulk_pcs is a form field. When un_saved_pcs is positive it takes
                                // total_pcs alone; otherwise pcs_count is added to total_pcs.
                                if (un_saved_pcs > 0)
                                {
                                    bulk_pcs = total_pcs;
                                }
                                else
                                {
                                    bulk_pcs = total_pcs + pcs_count;
                                }

                                if (bulk_pcs >= 10 && bulk_pcs < 50)
                                {
                                    var percent_dis = ((b.Rate) - b.Discount_Amount) / 100 * 10;
                                    txt_Disc_Rate.Text = "10";
                                    b.Discount_Amount = percent_dis + b.Discount_Amount;
                                }
                                else if (bulk_pcs >= 50)
                                {
                                    var percent_dis = ((b.Rate) - b.Discount_Amount) / 100 * 15;
                                    txt_Disc_Rate.Text = "15";
                                    b.Discount_Amount = percent_dis + b.Discount_Amount;
                                }
                            }

                            // Each line looks up the first lst entry with this BookingId. When
                            // BookingIds are unique that entry is b itself, so after the rounding
                            // two lines down, b.Discount_Amount holds the rounded value used by
                            // every sum that follows.
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Title = b.Discount_Title;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Code = b.Discount_Code;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Type = b.Discount_Type;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Amount = Math.Round(b.Discount_Amount);
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Percent = b.Discount_Percent;
                            // Amount is the rate less the discount, plus extras, insurance, Mtd
                            // and fuel charges.
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Amount = (b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;

                            //Net and GST calculation
                            double taxper = b.Gst_Per / 100 + 1;
                            // taxper turns the GST percentage into a divisor, so 17 becomes 1.17.
                            // Example: gross 1000 gives 854.70, so netGST is 855, amount 1000 and
                            // gstAmount 145, while Net_Amount below truncates to 854.
                            int netGST = Convert.ToInt32(Math.Round(((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / taxper));
                            var amount = Convert.ToInt32(Math.Round((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount));
                            var gstAmount = amount - netGST;
                            // The cast truncates toward zero instead of rounding, so Net_Amount
                            // can be one lower than netGST.
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Net_Amount = (int)(((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / taxper);
                            // Gross_Amount keeps any fraction, while the GST figure comes from
                            // whole-number values.
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Gross_Amount = (b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Gst_Amount = gstAmount;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Mtd_Amount = b.Mtd_Amount;
                        }
                        else if (comFunction.zone == zone)
                        {
                            // This branch mirrors the local one using the scheme's same-zone
                            // values; its per-kilogram table has no type-3 case.
                            double percent_discount = 0;

                            if (b.Discount_Type == "RATE")
                            {
                                b.Discount_Percent = discount.Discount_Same_Zone;
                                percent_discount = Convert.ToDouble(b.Rate) / 100 * discount.Discount_Same_Zone;
                                b.Discount_Amount = percent_discount;
                            }
                            else
                            {
                                var totalWeight = Math.Ceiling(Convert.ToDouble(b.Weight) / 1000);
                                int totalKg = Convert.ToInt32(totalWeight);
                                int discountKg = 0;

                                // Same free-kilogram allowances as the local branch: 22→2, 23→5,
                                // 24→10, 25→25, 32→15, 17→1.
                                if (b.Shipment_Type_Id == 22 && totalKg > 2)
                                    discountKg = totalKg - 2;
                                else if (b.Shipment_Type_Id == 23 && totalKg > 5)
                                    discountKg = totalKg - 5;
                                else if (b.Shipment_Type_Id == 24 && totalKg > 10)
                                    discountKg = totalKg - 10;
                                else if (b.Shipment_Type_Id == 25 && totalKg > 25)
                                    discountKg = totalKg - 25;
                                else if (b.Shipment_Type_Id == 32 && totalKg > 15)
                                    discountKg = totalKg - 15;
                                else if (b.Shipment_Type_Id == 17 && totalKg > 1)
                                    discountKg = totalKg - 1;

                                if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK"))
                                && discountKg > 0 && ovldiscount != null
                                    )
                                {
                                    for (int discK = 1; discK <= discountKg; discK++)
                                    {
                                        // Each extra kilogram adds the rounded same-zone value of
                                        // ovldiscount.
                                        percent_discount += Math.Round(Convert.ToDouble(ovldiscount.Discount_Same_Zone));
                                    }
                                    b.Discount_Code = ovldiscount.Discount_Code;
                                }

                                if ((cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK"))
                                && pcs_count >= 1)
                                {
                                    // Special titles multiply the same-zone value by the booking's
                                    // pieces.
                                    b.Discount_Amount = ((discount.Discount_Same_Zone + percent_discount) * b.PCS);
                                }
                                else
                                {
                                    b.Discount_Amount = (discount.Discount_Same_Zone + percent_discount);
                                }

                                b.Discount_Percent = 0;
                            }

                            // Same piece-count tiers as the local branch, applied to the same-zone
                            // discount.
                            if (discount.Discount_Calculation == "COMBINED")
                            {
                                if (un_saved_pcs > 0)
                                {
                                    bulk_pcs = total_pcs;
                                }
                                else
                                {
                                    bulk_pcs = total_pcs + pcs_count;
                                }

                                if (bulk_pcs >= 10 && bulk_pcs < 50)
                                {
                                    var percent_dis = ((b.Rate) - b.Discount_Amount) / 100 * 10;
                                    txt_Disc_Rate.Text = "10";
                                    b.Discount_Amount = percent_dis + b.Discount_Amount;
                                }
                                else if (bulk_pcs >= 50)
                                {
                                    var percent_dis = ((b.Rate) - b.Discount_Amount) / 100 * 15;
                                    txt_Disc_Rate.Text = "15";
                                    b.Discount_Amount = percent_dis + b.Discount_Amount;
                                }
                            }

                            // Writes back to the first entry with this BookingId, as in the local
                            // branch.
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Title = b.Discount_Title;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Code = b.Discount_Code;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Type = b.Discount_Type;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Amount = Math.Round(b.Discount_Amount);
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Percent = b.Discount_Percent;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Amount = (b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;

                            //Net and GST calculation
                            double taxper = b.Gst_Per / 100 + 1;
                            int netGST = Convert.ToInt32(Math.Round(((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / taxper));
                            var amount = Convert.ToInt32(Math.Round((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount));
                            var gstAmount = amount - netGST;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Net_Amount = (int)(((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / taxper);
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Gross_Amount = (b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Gst_Amount = gstAmount;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Mtd_Amount = b.Mtd_Amount;
                        }
                        else
                        {
                            // Used when the destination matches neither the counter's city nor its
                            // zone, including when zone is null. The computation matches the
                            // same-zone branch but uses the different-zone values.
                            double percent_discount = 0;

                            if (b.Discount_Type == "RATE")
                            {
                                b.Discount_Percent = discount.Discount_Diff_Zone;
                                // Example: Rate 600 with Discount_Diff_Zone 5 gives a 30 discount.
                                percent_discount = Convert.ToDouble(b.Rate) / 100 * discount.Discount_Diff_Zone;
                                b.Discount_Amount = percent_discount;
                            }
                            else
                            {
                                var totalWeight = Math.Ceiling(Convert.ToDouble(b.Weight) / 1000);
                                int totalKg = Convert.ToInt32(totalWeight);
                                int discountKg = 0;

                                if (b.Shipment_Type_Id == 22 && totalKg > 2)
                                    discountKg = totalKg - 2;
                                else if (b.Shipment_Type_Id == 23 && totalKg > 5)
                                    discountKg = totalKg - 5;
                                else if (b.Shipment_Type_Id == 24 && totalKg > 10)
                                    discountKg = totalKg - 10;
                                else if (b.Shipment_Type_Id == 25 && totalKg > 25)
                                    discountKg = totalKg - 25;
                                else if (b.Shipment_Type_Id == 32 && totalKg > 15)
                                    discountKg = totalKg - 15;
                                else if (b.Shipment_Type_Id == 17 && totalKg > 1)
                                    discountKg = totalKg - 1;

                                // Per-kilogram add-on of the rounded different-zone value of
                                // ovldiscount, for titles other than the three special ones.
                                if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") 
                                    || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")
                                    || cmbDiscount.Text.Contains("MANGO BULK"))
                                    && discountKg > 0 && ovldiscount != null)
                                {
                                    for (int discK = 1; discK <= discountKg; discK++)
                                    {
                                        percent_discount += Math.Round(Convert.ToDouble(ovldiscount.Discount_Diff_Zone));
                                    }
                                    b.Discount_Code = ovldiscount.Discount_Code;
                                }

                                if ((cmbDiscount.Text.Contains("MANGO OLE SPL KHI") 
                                    || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")
                                    || cmbDiscount.Text.Contains("MANGO BULK"))
                                && pcs_count >= 1)
                                {
                                    // Special titles: the different-zone value is multiplied by
                                    // the booking's pieces.
                                    b.Discount_Amount = ((discount.Discount_Diff_Zone + percent_discount) * b.PCS);
                                }
                                else
                                {
                                    b.Discount_Amount = (discount.Discount_Diff_Zone + percent_discount);
                                }
                                b.Discount_Percent = 0;
                            }

                            // Same 10 and 15 percent piece tiers, on the rate left after the
                            // different-zone discount.
                            if (discount.Discount_Calculation == "COMBINED")
                            {
                                if (un_saved_pcs > 0)
                                {
                                    bulk_pcs = total_pcs;
                                }
                                else
                                {
                                    bulk_pcs = total_pcs + pcs_count;
                                }

                                if (bulk_pcs >= 10 && bulk_pcs < 50)
                                {
                                    var percent_dis = ((b.Rate) - b.Discount_Amount) / 100 * 10;
                                    txt_Disc_Rate.Text = "10";
                                    b.Discount_Amount = percent_dis + b.Discount_Amount;
                                }
                                else if (bulk_pcs >= 50)
                                {
                                    var percent_dis = ((b.Rate) - b.Discount_Amount) / 100 * 15;
                                    txt_Disc_Rate.Text = "15";
                                    b.Discount_Amount = percent_dis + b.Discount_Amount;
                                }
                            }

                            // Results are stored on the first lst entry with this BookingId.
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Title = b.Discount_Title;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Code = b.Discount_Code;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Type = b.Discount_Type;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Amount = Math.Round(b.Discount_Amount);
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Discount_Percent = b.Discount_Percent;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Amount = (b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;

                            //Net and GST calculation
                            double taxper = b.Gst_Per / 100 + 1;
                            // Same net and GST split as the other branches: netGST is rounded,
                            // Net_Amount is truncated.
                            int netGST = Convert.ToInt32(Math.Round(((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / taxper));
                            var amount = Convert.ToInt32(Math.Round((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount));
                            var gstAmount = amount - netGST;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Net_Amount = (int)(((b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount) / taxper);
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Gross_Amount = (b.Rate - b.Discount_Amount) + b.Extras + b.Insurance_Amount + b.Mtd_Amount + b.Fuel_Amount;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Gst_Amount = gstAmount;
                            lst.Where(x => x.BookingId == b.BookingId).FirstOrDefault().Mtd_Amount = b.Mtd_Amount;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown and not rethrown, so the caller gets no sign that
                // some bookings were left unpriced.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
