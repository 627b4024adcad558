/*
 * Works out which discount row applies to the booking on this form, applies it, and returns it. It
 * reads the discount combo, shipment type and charge weight, and then takes one of two paths. On
 * the distance tariff it picks dynamic discount rows by distance slab and passes them to
 * CalculateDynamicDiscount. On every other tariff it matches discount rows by title and
 * calculation type, checks count or weight thresholds, and passes a primary row and an optional
 * second row to CalculateDiscount, sometimes followed by ApplyDiscountRate. When no row is found,
 * the discount text boxes are reset to the undiscounted amount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Net.Security;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {

        /// <summary>
        /// Returns the primary discount row it applied, or null when none applied, and leaves the
        /// form's amount, discount and total fields updated to match. Any exception inside is shown
        /// in a message box instead of being thrown, so callers get the row found so far (possibly
        /// null) and have no other sign that the lookup stopped partway.
        /// </summary>
        public Discount findDiscountCode()
        {
            // Primary row handed to CalculateDiscount. It stays null when no rule matches or when
            // a threshold is not reached, and that null is what sends control to the reset block
            // at the end.
            Discount discount = null;
            // Dynamic row for shipment type 2 in the current distance range. It is used only on
            // the distance tariff path.
            DynamicDiscountModel fromDynamicDiscountModel = null;
            // Optional second row handed to CalculateDiscount next to the primary one. It is set
            // only when a shipment type and charge weight pass one of the fixed limits below.
            Discount discount2 = null;
            // Dynamic row for shipment type 3 in the same distance range. It may stay null even
            // when the type 2 row is found.
            DynamicDiscountModel toDynamicDiscountModel = null;
            // Initialised before the try block so it is declared even if reading the combo throws.
            string calculation = "";
            try
            {
                // The combo's visible text is what the title matching below works on, so a row is
                // chosen by the text shown rather than by its key.
                string disc_text = cmbDiscount.Text;
                // An unselected combo gives an empty string instead of null, so the later
                // comparisons with "BULK" are simply false.
                var cmbSelectedVal = cmbDiscount.SelectedValue == null ? "" : cmbDiscount.SelectedValue.ToString();
                calculation = cmbSelectedVal;

                // The unboxing cast needs SelectedValue to be a boxed int. A null or other type
                // throws, and the catch block turns that into a message box with a null return.
                int shp_type = (int)cmb_Disc_ship_type.SelectedValue;             //Shipment Type
                // Default shipment count of 1, kept when the booking list is null or the recount
                // below is skipped.
                int shp = 1;
                // Non-numeric text here throws FormatException before any branch runs. This value
                // is also the weight kept for bulk selections and shipment types 2 and 3.
                double wgt = Convert.ToDouble(txt_Disc_ChargeWeight.Text);//Total Weight

                // A tariff type of "D" selects the distance-slab dynamic discount; every other
                // tariff type uses the title-based rules in the else branch.
                if (tariff_type == "D")
                {
                    // Takes the first slab whose inclusive min..max holds the distance. With slabs
                    // 0–100 and 100–200 and a distance of 100, list order decides, and the first
                    // slab's range is used.
                    var new_distance_range = this.lst_distace_slabs.Where(x => x.min <= distance && x.max >= distance).Select(x => x.range).FirstOrDefault();
                    if (!string.IsNullOrEmpty(new_distance_range))
                    {
                        // Both dynamic rows are picked by the same range label, one for shipment
                        // type 2 and one for type 3.
                        fromDynamicDiscountModel = listDynamicDiscount.Where(x => x.shp_type == 2 && x.range == new_distance_range).FirstOrDefault();
                        toDynamicDiscountModel = listDynamicDiscount.Where(x => x.shp_type == 3 && x.range == new_distance_range).FirstOrDefault();
                    }

                    // Only the type 2 row has to exist. The type 3 row is passed on even when it
                    // is null.
                    if (fromDynamicDiscountModel != null)
                    {
                        this.CalculateDynamicDiscount(fromDynamicDiscountModel, toDynamicDiscountModel);
                        // The sum of totalWeight is divided by 1000 and shown with two decimals;
                        // for example a sum of 2500 shows as 2.50.
                        txt_Disc_TotalWeight.Text = (Convert.ToDouble(listDiscountBooking.Sum(x => x.totalWeight)) / 1000).ToString("N2");
                        txt_Total.Text = (Convert.ToDouble(listDiscountBooking.Sum(x => x.total))).ToString("N2");
                        txt_Disc_Type.Text = "DYNAMIC";
                    }
                    else
                    {
                        // With no dynamic row the form returns to the undiscounted state: the
                        // subtotal equals the rate and the discount fields are zeroed.
                        lbl_disc_rate.Visible = false;
                        txt_SubTotal.Text = txt_Rate.Text;
                        // The amount is rate + extra + MTD amount + fuel impact, rounded to a
                        // whole number. Math.Round rounds halves to even, so 1000 + 50 + 0 + 12.5
                        // = 1062.5 shows as 1,062.00 in an en-US culture, while 1063.5 would give
                        // 1,064.00.
                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                        txt_Disc_Code.Text = "";
                        txt_Disc_Type.Text = "";
                        txt_Disc_Rate.Text = "0";
                        txt_Disc_Amount.Text = "0";
                    }
                }
                else
                {

                    //*if total shipment is 0 then take 1
                    if (listDiscountBooking != null)
                    {
                        // Bulk selections and shipment types 2 and 3 keep the defaults (count 1
                        // and the typed charge weight). All others recount from the booking list
                        // without its BULK entries.
                        if (!(calculation.ToString() == "BULK" || shp_type == 2 || shp_type == 3))
                        {
                            // Example: three bookings, one of them BULK, with the others weighing
                            // 5 and 7 give shp = 2 and wgt = 12. A list holding only BULK entries
                            // gives 0 and 0, and an empty list falls back to 1 and the typed
                            // weight.
                            shp = listDiscountBooking.Count <= 0 ? 1 : listDiscountBooking.Where(x => !x.shipment_type.Contains("BULK")).ToList().Count();
                            wgt = listDiscountBooking.Count <= 0 ? Convert.ToDouble(txt_Disc_ChargeWeight.Text) : listDiscountBooking.Where(x => !x.shipment_type.Contains("BULK")).Sum(x => x.weight);
                        }
                    }
                    // Weight-based thresholds below compare against this copy, while count-based
                    // thresholds compare against shp.
                    double shp_wgt = wgt;


                    string zone_color = listZones.Where(x => x.city_zone == comFunction.login_city_zone).Select(x => x.color).FirstOrDefault();

                    //Checks if discount exits in list and return it with specific shp and wgt
                    List<Discount> list_disc_type = null;
                    
                    if (!string.IsNullOrEmpty(disc_text))
                    {
                        // Keeps every row whose title appears somewhere in the combo text, sorted
                        // by title, and later branches read only the first. Because the match is
                        // by substring, a title that is a prefix of a longer title sorts ahead of
                        // it when both occur in the text. If nothing matches, reading the first
                        // element throws and the catch block shows the message.
                        list_disc_type = listDiscount.Where(d => disc_text.Contains(d.Discount_Title)).OrderBy(o => o.Discount_Title).ToList();
                        // Title rows carry a Tariff_Id, and the lookups compare it with the
                        // Discount_Id of the rows that hold the rates.
                        if (list_disc_type[0].Discount_Title == "TESTING SERVICE")
                        {
                            // Without a selection in cmbNts no testing-service row is looked up,
                            // so discount stays null and the form is reset.
                            if (cmbNts.SelectedValue != null)
                            {
                                // The value selected in cmbNts must fall inside the row's
                                // Origin..Destination range, both ends included, and the row must
                                // belong to the matched title's tariff.
                                discount = listDiscount.Where(d =>
                                    Convert.ToInt32(cmbNts.SelectedValue) >= d.Origin &&
                                    Convert.ToInt32(cmbNts.SelectedValue) <= d.Destination &&
                                    d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();

                            }
                        }
                        else if(list_disc_type[0].Discount_Title== "DATES DISCOUNT"){
                            // The first candidate is keyed on the logged-in branch as the row's
                            // Destination.
                            discount = listDiscount.Where(d =>
                                d.Destination == Convert.ToInt32(comFunction.login_branch_id) &&
                                d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                // The charge weight is read again here and used for the 10 kg
                                // limit on both shipment types 2 and 3.
                                double weight = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                            // This needs an exact title match, unlike the substring match above.
                            // The second row is looked up for the route from the login branch to
                            // the selected outlet under a fixed discount id.
                            if (disc_text == "DATES DISCOUNT" && shp_type == 2 && weight > 10) // 10 = max kg
                            {                             
                                    discount2 = listDiscount.Where(d =>
                                       d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                       d.Destination == Convert.ToInt32(cmb_outlet.SelectedValue) &&
                                       d.Discount_Id == Convert.ToInt32(258)).FirstOrDefault();
                            }
                            // A candidate with a Region set is replaced by a region-specific row.
                            // If no row exists for the outlet's zone, discount becomes null and
                            // the form is reset.
                            if (discount != null)
                            {
                                if (!string.IsNullOrEmpty(discount.Region))
                                {
                                    // Looks up the overland zone of the selected outlet's city
                                    // within the login city zone's table. If that city is not
                                    // listed the zone is null.
                                    var des_ov_zone = new CityHelper().getOverlandZone(comFunction.login_city_zone).Where(x => x.city_id == Convert.ToInt32(cmb_outlet.SelectedValue)).Select(x => x.overland_zone).FirstOrDefault();
                                    discount = listDiscount.Where(d =>
                                       d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                       d.Region == des_ov_zone &&
                                       d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                    // The type 3 variant of the second row matches only on origin
                                    // branch and discount id, with no destination condition.
                                    if (disc_text == "DATES DISCOUNT" && shp_type == 3 && weight > 10)
                                    {
                                        discount2 = listDiscount.Where(d =>
                                            d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                            d.Discount_Id == Convert.ToInt32(258)).FirstOrDefault();
                                    }                                       
                                }
                            }
                        }
                        else
                        {
                            // Any of these exact titles takes the Mango path. For each one, the
                            // first row of the tariff must exist before it is narrowed by region.
                            if (list_disc_type[0].Discount_Title == "MANGO OLE SPL KHI" || list_disc_type[0].Discount_Title == "MANGO OLE SPL KHI HUB" || list_disc_type[0].Discount_Title == "MANGO BULK" || list_disc_type[0].Discount_Title == "MANGO OVERLAND" || list_disc_type[0].Discount_Title == "MANGO ECONOMY" || list_disc_type[0].Discount_Title == "MANGO OLE SPL KHI BULK" || list_disc_type[0].Discount_Title == "MANGO OLE SPL LHE" || list_disc_type[0].Discount_Title == "MANGO OLE SPL LHE HUB" || list_disc_type[0].Discount_Title == "MANGO OLE SPL LHE BULK")
                            {
                                // Added for Mango Discounts
                                discount = listDiscount.Where(d =>
                                        d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                // If the tariff has no rows at all, discount stays null and none
                                // of the narrowing below runs.
                                if (discount != null)
                                {
                                    // Computed for every Mango title, although only the bulk,
                                    // overland and economy titles use it.
                                    var des_ov_zone = new CityHelper().getOverlandZone(comFunction.login_city_zone).Where(x => x.city_id == Convert.ToInt32(cmb_outlet.SelectedValue)).Select(x => x.overland_zone).FirstOrDefault();
                                    string dest_city_reg = "";

                                    // The four OLE SPL titles narrow to the login branch and a
                                    // fixed region code per title. The OLE SPL bulk titles match
                                    // none of these branches and keep the first row of their
                                    // tariff.
                                    if (list_disc_type[0].Discount_Title == "MANGO OLE SPL KHI")
                                    {
                                        dest_city_reg = "K";
                                        discount = listDiscount.Where(d =>
                                              d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                              d.Region == dest_city_reg &&
                                              d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                    }
                                    else if (list_disc_type[0].Discount_Title == "MANGO OLE SPL KHI HUB")
                                    {
                                        dest_city_reg = "KH";
                                        discount = listDiscount.Where(d =>
                                          d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                          d.Region == dest_city_reg &&
                                          d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                    }
                                    else if (list_disc_type[0].Discount_Title == "MANGO OLE SPL LHE")
                                    {
                                        dest_city_reg = "L";
                                        discount = listDiscount.Where(d =>
                                              d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                              d.Region == dest_city_reg &&
                                              d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                    }
                                    else if (list_disc_type[0].Discount_Title == "MANGO OLE SPL LHE HUB")
                                    {
                                        dest_city_reg = "LH";
                                        discount = listDiscount.Where(d =>
                                              d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                              d.Region == dest_city_reg &&
                                              d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                    }
                                    else if (list_disc_type[0].Discount_Title == "MANGO BULK" || list_disc_type[0].Discount_Title == "MANGO OVERLAND" || list_disc_type[0].Discount_Title == "MANGO ECONOMY")
                                    {
                                        // Narrowing by the outlet's overland zone happens only
                                        // when the tariff's first row has a Region set. Otherwise
                                        // any row from the login branch is used.
                                        if (!string.IsNullOrEmpty(discount.Region))
                                        {
                                            var maxWeight = Convert.ToInt32(list_disc_type.OrderBy(d => d.Max_Value).FirstOrDefault().Min_Value);
                                            discount = listDiscount.Where(d =>
                                                        d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                                        d.Region == des_ov_zone &&
                                                        d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                        }
                                        else
                                        {
                                            discount = listDiscount.Where(d =>
                                                d.Origin == Convert.ToInt32(comFunction.login_branch_id) &&
                                                d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                        }
                                    }
                                }                           
                            }
                            else if(list_disc_type[0].Discount_Title== "COURT EC DISCOUNT")
                            {
                                // The threshold is the Min_Value of the row with the smallest
                                // Max_Value, truncated to an int by Convert.ToInt32 (which rounds
                                // halves to even).
                                var maxWeight = Convert.ToInt32(list_disc_type.OrderBy(d => d.Max_Value).FirstOrDefault().Min_Value);
                                var ecDiscount = listDiscount.Where(d =>
                                            d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id)).FirstOrDefault();
                                // A Weight_Range_Id of 1 compares the weight with the threshold;
                                // any other id compares the shipment count. A null ecDiscount
                                // throws here and ends in the catch block.
                                if (ecDiscount.Weight_Range_Id == 1)
                                {
                                    // Example: a threshold of 5 with 4.5 kg stays undiscounted,
                                    // while 5 kg or more looks up the row.
                                    if(shp_wgt < maxWeight)
                                    {
                                        // Below the threshold discount stays null, so the reset
                                        // block at the end runs as well. This branch mainly adds
                                        // hiding cmbNts and showing a disabled, empty code box.
                                        txt_SubTotal.Text = txt_Rate.Text;
                                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                                        cmbNts.Visible = false;
                                        txt_Disc_Code.Text = "";
                                        txt_Disc_Code.Visible = true;
                                        txt_Disc_Code.Enabled = false;
                                        txt_Disc_Type.Text = "";
                                        txt_Disc_Rate.Text = "0";
                                        txt_Disc_Amount.Text = "0";
                                    }
                                    else
                                    {
                                        // The weight-based case also requires the login branch as
                                        // Origin, while the count-based case at the other branch
                                        // does not.
                                        discount = listDiscount.Where(d => d.Discount_Id == Convert.ToInt32(list_disc_type.FirstOrDefault().Tariff_Id) &&
                                                        d.Origin == Convert.ToInt32(comFunction.login_branch_id)).FirstOrDefault();
                                    }
                                }
                                else
                                {
                                    if(shp < maxWeight)
                                    {
                                        txt_SubTotal.Text = txt_Rate.Text;
                                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                                        cmbNts.Visible = false;
                                        txt_Disc_Code.Text = "";
                                        txt_Disc_Code.Visible = true;
                                        txt_Disc_Code.Enabled = false;
                                        txt_Disc_Type.Text = "";
                                        txt_Disc_Rate.Text = "0";
                                        txt_Disc_Amount.Text = "0";
                                    }
                                    else
                                    {
                                        discount = listDiscount.Where(d => d.Discount_Id == Convert.ToInt32(list_disc_type.FirstOrDefault().Tariff_Id)).FirstOrDefault();
                                    }
                                }
                            }
                            else if(list_disc_type[0].Discount_Calculation== "BULK")
                            {
                                // Uses the same threshold rule as above, compared only with the
                                // shipment count. When the combo's selected value is also "BULK",
                                // the recount was skipped and shp is still 1, so a threshold of 2
                                // leaves the booking undiscounted.
                                var maxWeight = Convert.ToInt32(list_disc_type.OrderBy(d => d.Max_Value).FirstOrDefault().Min_Value);

                                if(shp < maxWeight)
                                {
                                    txt_SubTotal.Text = txt_Rate.Text;
                                    txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                                    cmbNts.Visible = false;
                                    txt_Disc_Code.Text = "";
                                    txt_Disc_Code.Visible = true;
                                    txt_Disc_Code.Enabled = false;
                                    txt_Disc_Type.Text = "";
                                    txt_Disc_Rate.Text = "0";
                                    txt_Disc_Amount.Text = "0";
                                }
                                else
                                {
                                    // The row is the first one in the whole list whose calculation
                                    // contains "BULK", not limited to the matched title's tariff.
                                    discount = listDiscount.Where(d => d.Discount_Calculation.Contains("BULK")).FirstOrDefault();
                                }
                            }
                            else if(list_disc_type[0].Discount_Calculation== "ITEM")
                            {
                                var maxWeight = Convert.ToInt32(list_disc_type.OrderBy(d => d.Max_Value).FirstOrDefault().Min_Value);
                                // As with BULK, the first ITEM row in the whole list decides
                                // whether the weight or the count comparison is used.
                                var ecDiscount = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();
                                if (ecDiscount.Weight_Range_Id == 1)
                                {
                                    
                                    if(shp_wgt < maxWeight)
                                    {
                                        txt_SubTotal.Text = txt_Rate.Text;
                                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                                        cmbNts.Visible = false;
                                        txt_Disc_Code.Text = "";
                                        txt_Disc_Code.Visible = true;
                                        txt_Disc_Code.Enabled = false;
                                        txt_Disc_Type.Text = "";
                                        txt_Disc_Rate.Text = "0";
                                        txt_Disc_Amount.Text = "0";
                                    }
                                    else
                                    {
                                        // Both here and in the count branch, discount2 is the same
                                        // ITEM row as discount, passed a second time when the
                                        // weight limit for the shipment type is exceeded.
                                        discount = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();

                                        // Despite its name, this holds the typed charge weight,
                                        // not the weight recounted from the bookings.
                                        var shipment_type = Convert.ToDouble(txt_Disc_ChargeWeight.Text);

                                        // Example: shipment type 17 with a charge weight of 1200
                                        // passes the limit and sets the second row; 1000 exactly
                                        // does not.
                                        if (shp_type == 17  && shipment_type > 1000) // 1000 = max kg
                                        {
                                            discount2 = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();
                                        }
                                    }
                                }
                                else
                                {
                                    
                                    // The count-based ITEM path compares the number of non-bulk
                                    // bookings with the threshold.
                                    if(shp < maxWeight)
                                    {
                                        txt_SubTotal.Text = txt_Rate.Text;
                                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                                        cmbNts.Visible = false;
                                        txt_Disc_Code.Text = "";
                                        txt_Disc_Code.Visible = true;
                                        txt_Disc_Code.Enabled = false;
                                        txt_Disc_Type.Text = "";
                                        txt_Disc_Rate.Text = "0";
                                        txt_Disc_Amount.Text = "0";
                                    }
                                    else
                                    {
                                        discount = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();
                                        var shipment_type = Convert.ToDouble(txt_Disc_ChargeWeight.Text);

                                        // Each shipment type has its own limit. The checks are
                                        // independent ifs, but only one type can match, so at most
                                        // one of them sets discount2.
                                        if ((shp_type == 22) && (shipment_type > 2000)) // 2000 = max kg
                                        {
                                            discount2 = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();
                                        }
                                        if ((shp_type == 23) && (shipment_type > 5000)) // 5000 = max kg
                                        {
                                            discount2 = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();
                                        }
                                        if ((shp_type == 24) && (shipment_type > 10000)) // 10000 = max kg
                                        {
                                            discount2 = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();
                                        }
                                        if ((shp_type == 25) && (shipment_type > 25000)) // 25000 = max kg
                                        {
                                            discount2 = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();
                                        }
                                        if (shp_type == 32 && (shipment_type > 15000)) // 15000 = max kg
                                        {
                                            discount2 = listDiscount.Where(d => d.Discount_Calculation.Contains("ITEM")).FirstOrDefault();
                                        }
                                    }
                                }
                            }
                            else if(list_disc_type[0].Discount_Calculation== "WEIGHT")
                            {
                                // Unlike the other branches, the threshold here is the Min_Value
                                // of the row with the smallest Max_Weight, kept as a double, and
                                // it is compared with the weight.
                                var minWeight = Convert.ToDouble(list_disc_type.OrderBy(d => d.Max_Weight).FirstOrDefault().Min_Value);
                                if(shp_wgt < minWeight)
                                {
                                    txt_SubTotal.Text = txt_Rate.Text;
                                    txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                                    cmbNts.Visible = false;
                                    txt_Disc_Code.Text = "";
                                    txt_Disc_Code.Visible = true;
                                    txt_Disc_Code.Enabled = false;
                                    txt_Disc_Type.Text = "";
                                    txt_Disc_Rate.Text = "0";
                                    txt_Disc_Amount.Text = "0";
                                }
                                else
                                {
                                    // The first WEIGHT row in the whole list is used, and
                                    // discount2 repeats it under either condition below.
                                    discount = listDiscount.Where(d => d.Discount_Calculation.Contains("WEIGHT")).FirstOrDefault();
                                    var shipment_type = Convert.ToDouble(txt_Disc_ChargeWeight.Text);

                                    if (shp_type == 17  && shipment_type > 1000) // 1000 = max kg
                                    {
                                        discount2 = listDiscount.Where(d => d.Discount_Calculation.Contains("WEIGHT")).FirstOrDefault();
                                    }

                                    // Checks the visible combo text, so any title containing
                                    // SPECIAL DISCOUNT with a charge weight over 1000 gets the
                                    // second row whatever its shipment type.
                                    if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && shipment_type > 1000) // 1000 = max kg
                                    {
                                        discount2 = listDiscount.Where(d => d.Discount_Calculation.Contains("WEIGHT")).FirstOrDefault();
                                    }
                                }
                            }
                            else if(list_disc_type[0].Discount_Calculation == "CUPON")
                            {
                                
                                var minWeight = Convert.ToInt32(list_disc_type.OrderBy(d => d.Max_Value).FirstOrDefault().Min_Value);
                                
                                // Coupons start from the undiscounted amount, and the code box is
                                // enabled so that a code can be typed.
                                txt_SubTotal.Text = txt_Rate.Text;
                                txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                                cmbNts.Visible = false;
                                txt_Disc_Code.Visible = true;
                                txt_Disc_Code.Enabled = true;
                                // With an empty code box no row is looked up, and the reset block
                                // at the end also clears the code text.
                                if (!string.IsNullOrEmpty(txt_Disc_Code.Text))
                                {
                                    // GOLOOTLO coupons outside GLMTD mode resolve by the scheme's
                                    // tariff id. Every other coupon resolves by the code its number
                                    // was found under (txt_Cupon_Code).
                                    if (GolootloDiscType != "GLMTD" && list_disc_type[0].Discount_Title.Contains("GOLOOTLO"))
                                    {
                                        discount = listDiscount.Where(d =>
                                                        d.Discount_Id == Convert.ToInt32(list_disc_type.FirstOrDefault().Tariff_Id)).FirstOrDefault();
                                       
                                    }
                                    else
                                    {
                                        discount = listDiscount.Where(d =>
                                                        d.Discount_Code == txt_Cupon_Code.Text).FirstOrDefault();
                                        
                                    }
                                }
                            }
                            else if(list_disc_type[0].Discount_Calculation== "MTD")
                            {
                                
                                var minWeight = Convert.ToInt32(list_disc_type.OrderBy(d => d.Max_Value).FirstOrDefault().Min_Value);
                                
                                txt_SubTotal.Text = txt_Rate.Text;
                                // Unlike the other resets, this subtracts the discount amount
                                // currently shown. For example, rate 1000, extra 0, fuel 0, MTD
                                // 200 and a shown discount of 100 give 1,100.00.
                                txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) - Convert.ToDouble(txt_Disc_Amount.Text)).ToString("N2");
                                cmbNts.Visible = false;
                                txt_Disc_Code.Visible = true;
                                txt_Disc_Code.Enabled = true;

                                if (list_disc_type[0].Discount_Title.Contains("GOLOOTLO"))
                                {
                                    
                                    // A GOLOOTLO row is looked up only when a code is entered and
                                    // chkMtd is ticked, and it is matched by its Discount_Code
                                    // against GolootloDiscType.
                                    if (!string.IsNullOrEmpty(txt_Disc_Code.Text) && chkMtd.Checked)
                                    {
                                        discount = listDiscount.Where(d =>
                                                        d.Discount_Code == GolootloDiscType).FirstOrDefault();
                                        
                                    }
                                }
                                else
                                {
                                     // Other MTD rows must match the current Express_Id, the
                                     // title's tariff and the selected outlet as Destination.
                                     discount = listDiscount.Where(d =>
                                         d.Express_Id == Convert.ToInt32(comFunction.Express_Id) &&
                                         d.Discount_Id == Convert.ToInt32(list_disc_type[0].Tariff_Id) &&
                                         d.Destination == Convert.ToInt32(cmb_outlet.SelectedValue)).FirstOrDefault();
                                }
                              
                            }
                            else
                            {
                                // Calculation types not handled above get the undiscounted amount.
                                // Because discount is still null, the reset block at the end runs
                                // too.
                                txt_SubTotal.Text = txt_Rate.Text;
                                txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                                txt_Disc_Type.Text = "";
                                txt_Disc_Rate.Text = "0";
                                txt_Disc_Amount.Text = "0";
                            }
                        }

                    }

                    // Every branch that reset the fields left discount null, so this single check
                    // decides whether a discount is actually applied.
                    if (discount != null)
                    {
                        // discount2 may be null here. It is non-null only where a shipment type
                        // and weight passed one of the fixed limits.
                        CalculateDiscount(discount, discount2);

                        // ApplyDiscountRate is skipped for Express_Id 880 and for special
                        // discounts. Otherwise it runs only for bulk selections and shipment types
                        // 2, 3, 43 and 38.
                        if (!(comFunction.Express_Id == 880 || cmbDiscount.Text.Contains("SPECIAL DISCOUNT")))
                        {
                            if (calculation.ToString() == "BULK" || shp_type == 2 || shp_type == 3 || shp_type == 43 || shp_type == 38)
                            {
                                this.ApplyDiscountRate();
                            }
                        }
                        // Totals are summed after the calculation calls, so they show the booking
                        // list as it stands once those calls return.
                        txt_Disc_TotalWeight.Text = (Convert.ToDouble(listDiscountBooking.Sum(x => x.totalWeight)) / 1000).ToString("N2");
                        txt_Total.Text = (Convert.ToDouble(listDiscountBooking.Sum(x => x.total))).ToString("N2");
                        // This is an exact text comparison: only these two Mango selections hide
                        // the rate label after a successful lookup.
                        if (cmbDiscount.Text == "MANGO OVERLAND" || cmbDiscount.Text == "MANGO ECONOMY")
                        {
                            lbl_disc_rate.Visible = false;
                        }
                        else
                        {
                            lbl_disc_rate.Visible = true;
                        }
                    }
                    else
                    {
                        // The same undiscounted reset is used whenever no row applied, including
                        // after the threshold branches above. It also clears any typed discount
                        // code.
                        lbl_disc_rate.Visible = false;
                        txt_SubTotal.Text = txt_Rate.Text;
                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                        txt_Disc_Code.Text = "";
                        txt_Disc_Type.Text = "";
                        txt_Disc_Rate.Text = "0";
                        txt_Disc_Amount.Text = "0";
                    }
                }

                // On success the applied primary row is returned; null means the form now shows
                // the undiscounted amount.
                return discount;
        }
            catch (Exception ex)
            {
                // Errors from parsing, casting, indexing or unshown calls all end here. The user
                // sees only the exception message.
                MessageBox.Show(ex.Message);
            }
            // Returns whatever discount held when the exception was raised, which may be a row
            // found before a later step failed.
            return discount;
        }
    }
}
