/*
 * Picks the discount record that applies to the shipment being priced on the form, using the
 * form's discount, zone and city lists, and keeps the pricing text boxes in step with that choice.
 * It reads the chosen discount, the shipment type, the charge weight and, for bulk shipments, the
 * selected items in lst. It then branches on the title or calculation kind of the first record
 * that matches. Schemes with a minimum count or weight put the form back to the undiscounted
 * amount when the shipment falls short. A found record, with an optional second slab record, goes
 * to CalculateDiscount and sometimes to ApplyDiscountRate; otherwise the discount fields are
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using eDAL;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : Form
    {
        /// <summary>
        /// Returns the chosen discount, or null when none applies. The caller also depends on its
        /// side effects on the form's text boxes. If any step throws, the message is shown and the
        /// method returns whatever discount was set before the exception.
        /// </summary>
        public Discount findDiscountCode()
        {

            // Primary discount record; it stays null unless a branch below finds a match.
            Discount discount = null;
            // Optional second record for weight slabs, such as per-kg or over-threshold rates. It
            // is passed alongside discount to CalculateDiscount and is only set by some branches.
            Discount dt_rt = null;
            String shipm_slab = "";
            try
            {
                // The visible text of the discount combo is matched against Discount_Title or
                // Discount_Code, depending on the branch.
                var disc_text = cmbDiscount.Text;

                // A null SelectedValue becomes an empty string, so the "BULK" test further down
                // never dereferences null.
                var ship_cmd = cmbDiscount.SelectedValue == null ? "" : cmbDiscount.SelectedValue.ToString();
                // The cast assumes the shipment type combo is bound to int values. Anything else
                // throws, and the catch block reports it.
                var shp_type = (int)cmb_Disc_ship_type.SelectedValue;
                var total_shp = 1;
                // Starting weight is the charge weight typed on the form. For bulk shipments it is
                // replaced below by the summed item weights.
                var shp_wgt = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                if (lst != null)
                {
                    // Bulk mode means the command is "BULK" or the shipment type is 2 or 3. Only
                    // in bulk mode are count and weight taken from the item list instead of the
                    // single shipment.
                    if ((ship_cmd.ToString() == "BULK" || shp_type == 2 || shp_type == 3))
                    {
                        // Counts the selected items. If the list is empty, count falls back to 1
                        // and weight falls back to the charge weight. If items exist but none are
                        // selected, count becomes 0 and weight 0, which can then fail the minimum
                        // checks below.
                        total_shp = lst.Count > 0 ? lst.Where(m => m.Selected == true).ToList().Count() : 1;
                        shp_wgt = lst.Count > 0 ? lst.Where(m => m.Selected == true).Sum(m => m.Weight) : Convert.ToDouble(txt_Disc_ChargeWeight.Text);

                    }
                }
                
                // Colour zone of the logged-in city. The MANGO DISCOUNT branch looks this up again
                // and compares it with comFunction.zone.
                var zon = listZones.Where(m => m.Location == comFunction.login_city).Select(m => m.Color_Zone).FirstOrDefault();
                List<Discount> listdis;
                // With no discount chosen, every branch is skipped. discount stays null and the
                // form is reset at the end.
                if (!string.IsNullOrEmpty(disc_text))
                {
                    // Discount records sharing the chosen title and shipment type. If none match,
                    // listdis[0] throws ArgumentOutOfRangeException; the catch shows it and null
                    // is returned.
                    listdis = listDiscount.Where(m => m.Discount_Title == disc_text && m.Shipment_Type == shp_type).OrderBy(m => m.Discount_Title).ToList();

                    // Named schemes are tested by title first. Only if no title matches does the
                    // generic Discount_Calculation kind (BULK, ITEM, WEIGHT, CUPON, MTD) decide
                    // the path.
                    if (listdis[0].Discount_Title == "TESTING SERVICE")
                    {
                        // The actual testing-service discount is the record whose title equals the
                        // item chosen in cmbNts, and only when something is selected there.
                        if (cmbNts.SelectedValue != null)
                            discount = listDiscount.Where(m => m.Discount_Title == cmbNts.Text).FirstOrDefault();

                    }
                    else if (listdis[0].Discount_Title == "DATES DISCOUNT")
                    {
                        discount = listDiscount.Where(m => m.Discount_Title == cmbDiscount.Text).FirstOrDefault();
                        var coln_weight = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                        // A domestic (type 2) shipment above 10 in charge weight also gets the
                        // per-kg dates record as the slab rate.
                        if (disc_text == "DATES DISCOUNT" && shp_type == 2 && coln_weight > 10)
                        {
                            dt_rt = listDiscount.Where(m => m.Discount_Title == "DATES DISCOUNT - PER KG").FirstOrDefault();
                        }
                        if (discount != null)
                        {
                            // A regional dates discount is replaced by the type-18 record for the
                            // overland coverage of the logged-in city. Its Min_Value must equal
                            // the shipment count as text, so 3 selected items only match a record
                            // whose Min_Value is "3".
                            if (!string.IsNullOrEmpty(discount.Region))
                            {
                                String des_ov_zone;
                                var cityHelper = new CityHelper();
                                var overland = cityHelper.getOverlandZone(comFunction.login_city_zone);
                                des_ov_zone = overland.Where(d => d.Location == comFunction.login_city).Select(d => d.Coverage).FirstOrDefault();
                                discount = listDiscount.Where(m => m.Region == des_ov_zone && m.Shipment_Type == 18 && m.Min_Value == total_shp.ToString()).FirstOrDefault();
                                coln_weight = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                                // For type 3 above 10 in weight, the slab record is the same
                                // regional record as the primary one.
                                if (disc_text == "DATES DISCOUNT" && shp_type == 3 && coln_weight > 10)
                                    dt_rt = listDiscount.Where(m => m.Region == des_ov_zone && m.Shipment_Type == 18 && m.Min_Value == total_shp.ToString()).FirstOrDefault();
                            }
                        }
                    }
                    else if (listdis[0].Discount_Title == "MANGO DISCOUNT")
                    {
                        zon = listZones.Where(m => m.Location == comFunction.login_city).Select(m => m.Color_Zone).FirstOrDefault();
                        // The domestic mango discount applies only when the destination city id
                        // equals comFunction.d_city_id or the login city's colour zone equals
                        // comFunction.zone. Otherwise discount stays null and the form is reset.
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) || comFunction.zone == zon)
                        {
                            discount = listDiscount.Where(m => m.Discount_Title == "MANGO DISCOUNT - DOMESTIC" && m.Shipment_Type == shp_type).FirstOrDefault();
                        }
                        if (discount != null)
                        {
                            if (!string.IsNullOrEmpty(discount.Region))
                            {
                                // A regional domestic record is swapped for the AX variant when
                                // the destination city's coverage is "A", and for the B&C variant
                                // for any other coverage, including a city missing from
                                // listCities.
                                var coverage = listCities.Where(m => m.Location == cmb_Disc_City.Text).Select(m => m.Coverage).FirstOrDefault();
                                if (coverage == "A")
                                {
                                    discount = listDiscount.Where(m => m.Discount_Title == "MANGO DISCOUNT - AX").FirstOrDefault();
                                }
                                else
                                {
                                    discount = listDiscount.Where(m => m.Discount_Title == "MANGO DISCOUNT - B&C").FirstOrDefault();
                                }
                            }
                        }
                    }
                    else if (listdis[0].Discount_Title == "MANGO OLE SPL KHI" || listdis[0].Discount_Title == "MANGO OLE SPL KHI HUB" || listdis[0].Discount_Title == "MANGO BULK")
                    {

                        // These schemes match the shipment type against Product_Id rather than
                        // Shipment_Type.
                        discount = listDiscount.Where(m => m.Discount_Title == disc_text && m.Product_Id == shp_type).FirstOrDefault();
                        if (discount != null)
                        {
                            var cityHelper = new CityHelper();
                            var overland = cityHelper.getOverlandZone(comFunction.login_city_zone);
                            // Coverage of the logged-in city in its overland zone. The records
                            // below are filtered on Discount_Coverage_Zone equal to this value.
                            String des_ov_zone = overland.Where(d => d.Location == comFunction.login_city).Select(d => d.Coverage).FirstOrDefault();
                            var dest_city_reg = "";

                            if (listdis[0].Discount_Title == "MANGO OLE SPL KHI")
                            {
                                dest_city_reg = "K";
                                // Records are narrowed to region "K". If none also match the
                                // coverage zone, discount becomes null and the form is reset.
                                discount = listDiscount.Where(m => m.Discount_Title == disc_text && m.Region == dest_city_reg && m.Product_Id == shp_type && m.Discount_Coverage_Zone == des_ov_zone).FirstOrDefault();

                            }
                            else if (listdis[0].Discount_Title == "MANGO OLE SPL KHI HUB")
                            {
                                dest_city_reg = "KH";
                                discount = listDiscount.Where(m => m.Discount_Title == disc_text && m.Region == dest_city_reg && m.Product_Id == shp_type && m.Discount_Coverage_Zone == des_ov_zone).FirstOrDefault();
                            }
                            else if (listdis[0].Discount_Title == "MANGO BULK")
                            {
                                // A MANGO BULK record with a region is narrowed by coverage zone.
                                // One without a region is looked up again by title and product.
                                if (!string.IsNullOrEmpty(discount.Region))
                                {
                                    var min_val = Convert.ToInt32(listdis.OrderBy(x => Convert.ToInt32(x.Min_Value)).FirstOrDefault().Min_Value);
                                    discount = listDiscount.Where(m => m.Discount_Title == disc_text && m.Region == dest_city_reg && m.Product_Id == shp_type && m.Discount_Coverage_Zone == des_ov_zone).FirstOrDefault();
                                }
                                else
                                {
                                    discount = listDiscount.Where(m => m.Discount_Title == disc_text && m.Product_Id == shp_type).FirstOrDefault();
                                }
                            }
                        }
                    }
                    else if (listdis[0].Discount_Title == "COURT EC DISCOUNT")
                    {
                        // Threshold is the smallest Min_Value among the matching records, parsed
                        // as an integer. A non-numeric Min_Value throws.
                        var min_va = Convert.ToInt32(listdis.OrderBy(x => Convert.ToInt32(x.Min_Value)).FirstOrDefault().Min_Value);
                        // Prefers a COURT EC record with weight range 1. If none exists it takes
                        // any COURT EC record; if there is no COURT EC record at all, bulk_dk is
                        // null and the next line throws.
                        var bulk_dk = listDiscount.Where(m => m.Discount_Code == "COURT EC" && m.Weight_Range_Id == 1).FirstOrDefault() ?? listDiscount.Where(m => m.Discount_Code == "COURT EC").FirstOrDefault();

                        // Weight range 1 means the threshold is measured against shipment weight;
                        // otherwise it is measured against the shipment count.
                        if (bulk_dk.Weight_Range_Id == 1)
                        {
                            if (shp_wgt < min_va)
                            {
                                // Below the threshold the sub total equals the base rate. Amount
                                // is rate plus extra plus MTD plus fuel impact, rounded to a whole
                                // number and shown with two decimals: 450.4 + 50 + 0 + 30.3 =
                                // 530.7 becomes 531 and shows as "531.00". Math.Round rounds
                                // halves to even, so 530.5 shows as "530.00".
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
                                // The record must also have Region equal to the destination city's
                                // display text.
                                discount = listDiscount.Where(m => m.Discount_Code == disc_text && m.Shipment_Type == shp_type && m.Region == cmb_Disc_City.Text).FirstOrDefault();
                            }
                        }
                        else
                        {
                            // Count-based variant: for example, with a minimum of 5 and 3 selected
                            // items the form is reset and no discount is returned.
                            if (total_shp < min_va)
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
                                discount = listDiscount.Where(m => m.Discount_Code == disc_text && m.Shipment_Type == shp_type).FirstOrDefault();
                            }
                        }
                    }
                    else if (listdis[0].Discount_Calculation == "BULK")
                    {
                        // BULK calculation: the smallest Min_Value across the matching records is
                        // the minimum number of shipments.
                        var min_val = Convert.ToInt32(listdis.OrderBy(x => Convert.ToInt32(x.Min_Value)).FirstOrDefault().Min_Value);
                        if (total_shp < min_val)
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
                            // Above the minimum, the record is matched by code, shipment type and
                            // destination city text as region.
                            discount = listDiscount.Where(m => m.Discount_Code == disc_text && m.Shipment_Type == shp_type && m.Region == cmb_Disc_City.Text).FirstOrDefault();
                        }
                    }
                    else if (listdis[0].Discount_Calculation == "ITEM")
                    {
                        var min_val = Convert.ToInt32(listdis.OrderBy(x => Convert.ToInt32(x.Min_Value)).FirstOrDefault().Min_Value);
                        // Same weight-versus-count choice as COURT EC, keyed on the discount
                        // combo's text as the code.
                        var bulk_dk = listDiscount.Where(m => m.Discount_Code == cmbDiscount.Text && m.Weight_Range_Id == 1).FirstOrDefault() ?? listDiscount.Where(m => m.Discount_Code == cmbDiscount.Text).FirstOrDefault();

                        if (bulk_dk.Weight_Range_Id == 1)
                        {
                            if (shp_wgt < min_val)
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
                                // The weight-based record is the one with weight range 1, whatever
                                // its shipment type.
                                discount = listDiscount.Where(m => m.Discount_Code == disc_text && m.Weight_Range_Id == 1).FirstOrDefault();
                                var coln_weight = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                                // Type 17 above 1000 in charge weight adds the COURT ELROLIA OVER
                                // 3 record with DPR "P" as the slab rate.
                                if (shp_type == 17 && coln_weight > 1000)
                                {
                                    dt_rt = listDiscount.Where(m => m.Discount_Code == "COURT ELROLIA OVER 3" && m.Shipment_Type == shp_type && m.Discount_DPR == "P").FirstOrDefault();
                                }
                            }
                        }
                        else
                        {
                            if (total_shp < min_val)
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
                                discount = listDiscount.Where(m => m.Discount_Code == disc_text && m.Shipment_Type == shp_type).FirstOrDefault();
                                var coln_weight = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                                // Each listed shipment type has its own weight limit; above it,
                                // the OVL KG SLAB record for that type becomes the slab rate. For
                                // example, type 23 at 6000 qualifies, and type 22 at 2000 does not
                                // because the test is strictly greater.
                                if ((shp_type == 22 && coln_weight > 2000) || (shp_type == 23 && coln_weight > 5000) || (shp_type == 24 && coln_weight > 10000) || (shp_type == 25 && coln_weight > 25000) || (shp_type == 32 && coln_weight > 15000))
                                {
                                    dt_rt = listDiscount.Where(m => m.Discount_Code == "OVL KG SLAB" && m.Shipment_Type == shp_type && m.Discount_DPR == "P").FirstOrDefault();
                                }
                            }
                        }
                    }
                    else if (listdis[0].Discount_Calculation == "WEIGHT")
                    {
                        // WEIGHT calculation: the minimum is parsed as a double, so fractional
                        // thresholds such as "0.5" are allowed.
                        var min_weight = Convert.ToDouble(listdis.OrderBy(x => Convert.ToDouble(x.Min_Value)).FirstOrDefault().Min_Value);
                        if (shp_wgt < min_weight)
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
                            // Matching is by code alone, so the first record with this code wins
                            // regardless of shipment type.
                            discount = listDiscount.Where(m => m.Discount_Code == disc_text).FirstOrDefault();
                            var coln_weight = Convert.ToDouble(txt_Disc_ChargeWeight.Text);
                            if (shp_type == 17 && coln_weight > 1000)
                            {
                                dt_rt = listDiscount.Where(m => m.Discount_Code == "OVL KG SLAB" && m.Shipment_Type == shp_type && m.Discount_DPR == "P").FirstOrDefault();
                            }
                            // Tested after the type-17 check, so a special discount above 1000
                            // replaces any OVL KG SLAB slab with the SPL SLAB DISCOUNT record.
                            if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && coln_weight > 1000)
                            {
                                dt_rt = listDiscount.Where(m => m.Discount_Code == "SPL SLAB DISCOUNT" && m.Discount_DPR == "P").FirstOrDefault();
                            }
                        }
                    }
                    else if (listdis[0].Discount_Calculation == "CUPON")
                    {
                        var min_val = Convert.ToInt32(listdis.OrderBy(x => Convert.ToInt32(x.Min_Value)).FirstOrDefault().Min_Value);
                        // A coupon starts from the undiscounted amount and enables the code box. A
                        // discount is only looked up once the user has typed a code.
                        txt_SubTotal.Text = txt_Rate.Text;
                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");                               
                        cmbNts.Visible = false;
                        txt_Disc_Code.Visible = true;
                        txt_Disc_Code.Enabled = true;
                        if (!string.IsNullOrEmpty(txt_Disc_Code.Text))
                        {
                            // GOLOOTLO coupons, unless GolootloDiscType is "GLMTD", are matched by
                            // code, CUPON kind and shipment type. Every other coupon is matched by
                            // code and a title equal to GolootloDiscType.
                            if (GolootloDiscType != "GLMTD" && listdis[0].Discount_Title.Contains("GOLOOTLO"))
                                discount = listDiscount.Where(m => m.Discount_Code == txt_Disc_Code.Text && m.Discount_Calculation == "CUPON" && m.Shipment_Type == shp_type).FirstOrDefault();
                            else
                                discount = listDiscount.Where(m => m.Discount_Code == txt_Disc_Code.Text && m.Discount_Title == GolootloDiscType).FirstOrDefault();
                        }
                    }
                    else if (listdis[0].Discount_Calculation == "MTD")
                    {
                        var min_val = Convert.ToInt32(listdis.OrderBy(x => Convert.ToInt32(x.Min_Value)).FirstOrDefault().Min_Value);
                        txt_SubTotal.Text = txt_Rate.Text;
                        // Unlike the other resets, this amount subtracts the value currently in
                        // the discount amount box, set by an earlier calculation.
                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) - Convert.ToDouble(txt_Disc_Amount.Text)).ToString("N2");
                        cmbNts.Visible = false;
                        txt_Disc_Code.Visible = true;
                        txt_Disc_Code.Enabled = true;
                        // For GOLOOTLO titles an MTD record is only looked up when a code is
                        // entered and chkMtd is ticked. Other MTD discounts are looked up by
                        // whatever code is in the box, even an empty one.
                        if (listdis[0].Discount_Title.Contains("GOLOOTLO"))
                        {
                            if (!string.IsNullOrEmpty(txt_Disc_Code.Text) && chkMtd.Checked == true)
                                discount = listDiscount.Where(m => m.Discount_Code == txt_Disc_Code.Text && m.Discount_Calculation == "MTD" && m.Shipment_Type == shp_type).FirstOrDefault();
                        }
                        else
                            discount = listDiscount.Where(m => m.Discount_Code == txt_Disc_Code.Text && m.Discount_Calculation == "MTD" && m.Shipment_Type == shp_type).FirstOrDefault();
                    }
                    else
                    {
                        // Unrecognised calculation kinds reset the amounts but leave the code box
                        // and cmbNts as they are.
                        txt_SubTotal.Text = txt_Rate.Text;
                        txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + +Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                        txt_Disc_Type.Text = "";
                        txt_Disc_Rate.Text = "0";
                        txt_Disc_Amount.Text = "0";
                    }
                }
                if (discount != null)
                {
                    // CalculateDiscount receives the primary record and the slab record, which may
                    // be null.
                    CalculateDiscount(discount, dt_rt);
                    // The rate is re-applied only for bulk or type 2 and 3 shipments. It is
                    // skipped when Express_Id is 880 or a special discount is chosen.
                    if (comFunction.Express_Id != 880 && !cmbDiscount.Text.Contains("SPECIAL DISCOUNT"))
                    {
                        if ((ship_cmd.ToString() == "BULK" || shp_type == 2 || shp_type == 3))
                        {
                            ApplyDiscountRate();
                        }

                    }

                    // Total weight is the sum of all items in lst, selected or not, divided by
                    // 1000: items of 1200 and 1300 show "2.50". A null lst throws here, and the
                    // catch reports it after discount has already been found.
                    txt_Disc_TotalWeight.Text = (Convert.ToDouble(lst.Sum(m => m.Weight) / 1000)).ToString("N2");
                    txt_Total.Text = (Convert.ToDouble(lst.Sum(m => m.Total))).ToString("N2");

                    lbl_disc_rate.Visible = true;
                }
                else
                {
                    // No applicable discount: hide the rate label, restore the undiscounted amount
                    // and clear the discount fields, including the typed code.
                    lbl_disc_rate.Visible = false;
                    txt_SubTotal.Text = txt_Rate.Text;
                    txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                    txt_Disc_Code.Text = "";
                    txt_Disc_Type.Text = "";
                    txt_Disc_Rate.Text = "0";
                    txt_Disc_Amount.Text = "0";
                }
                return discount;
            }
            catch (Exception ex)
            {
                // Errors from parsing, indexing or lookups are only shown to the user. They are
                // not rethrown.
                MessageBox.Show(ex.Message);
            }
            return discount;
        }
    }
}
