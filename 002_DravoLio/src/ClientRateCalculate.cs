/*
 * Prices a shipment from rate tables and returns a Rates object with the slab rate, total amount,
 * GST, fuel and geo area. RateCalculator first passes its RateParam through
 * ShipmentsToServiceCodes, which flags distance-tariff shipment types and sets their product and
 * service codes. That flag, along with the stations and shipment type, decides which ClientHelper
 * query supplies the rate rows. Both calculators walk the rate rows looking for a weight slab that
 * holds param.Weight, and a match prices the shipment outright. A weight past every slab is priced
 * as a base rate plus an add rate times the number of weight steps beyond the slab's upper bound;
 * weights are in grams except where the distance query is given kilograms.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Has no fields: each call creates its own ClientHelper and tables, so one instance can serve
    /// any number of calls.
    /// </summary>
    public class ClientRateCalculate
    {
        /// <summary>
        /// If the chosen query gives no rows, the Rates object comes back with its default values,
        /// and any exception is rethrown to the caller. param is replaced by the result of
        /// ShipmentsToServiceCodes, so its codes and distance flag change for the caller too when
        /// RateParam is a class.
        /// </summary>
        public Rates RateCalculator(RateParam param)
        {
            // Both tables start empty, so a branch that fills only one of them, as the distance
            // branch does, leaves the other with no rows.
            DataTable dt_rate = new DataTable();
            DataTable dt_add_rate = new DataTable();
            Rates clsRate = new Rates();
           
            // Set only for the 486/1202 station pair in either direction; later it gates the
            // SPECIAL DISCOUNT and BADAMI BAGH SPL DISCOUNT add-weight pricing.
            bool Apply_Surcharge = false;
            // Reset here, but the call to ShipmentsToServiceCodes below sets it again from the
            // shipment type, so that call decides its final value.
            param.Is_distance_tariff= false;
            try
            {
                // add_rate is the charge per weight step beyond the slab, high_weight the slab's
                // upper bound in grams, and is_add_kg turns true once a slab or flat price has
                // settled the amount, which skips the add-weight step after the loop.
                decimal add_rate =0; int high_weight = 0; bool is_add_kg = false;
                ClientHelper rate = new ClientHelper();
                // Must run before the query choice, because it sets Is_distance_tariff and the
                // product and service codes the distance query uses.
                param = ShipmentsToServiceCodes(param);

                // Checked on the raw stations before any query, so the flag holds whichever rate
                // table is chosen below.
                if ((param.Station == "486" && param.Destination == "1202") || (param.Station == "1202" && param.Destination == "486"))
                {
                    Apply_Surcharge = true;
                }
                // Branches are tried in order, so a distance-tariff type never reaches the local,
                // overland or station-pair queries; shipment types 38 and 43, listed in both
                // places, always take the distance query.
                if (param.Is_distance_tariff)
                {
                    // The distance query takes kilograms, e.g. 2300 g becomes 2.3. No add-weight
                    // table is filled here; the add charge is read later from the add_charges
                    // column of the first rate row.
                    decimal tmp_weight = (param.Weight / 1000);
                    dt_rate = rate.get_distance_based_rates(param.Station, param.Destination, param.Shipment, tmp_weight, param.service_code, param.product_code);
                }
                else if (param.Station == param.Destination && param.LocalRateApply == 1)
                {
                    // Local rates apply only when origin and destination are the same station and
                    // LocalRateApply is 1.
                    dt_rate = rate.get_local_rates(param.ClientId, param.Destination, param.Shipment, param.Station);
                    dt_add_rate = rate.get_local_add_kg_rates(param.ClientId, param.Destination, param.Shipment, param.Station);
                }
                else if(param.Shipment == 3 || param.Shipment == 8 || param.Shipment == 38 || param.Shipment == 39 || param.Shipment == 43)
                {
                    dt_rate = rate.get_Overland_rates(param.ClientId, param.Destination, param.Shipment, param.Station);
                    dt_add_rate = rate.get_Overland_addkgrates(param.ClientId, param.Destination, param.Shipment, param.Station);
                }
                else if((param.Station == "486" && param.Destination == "1202") || (param.Station == "1202" && param.Destination == "486"))
                {
                    // The 486/1202 pair has its own queries, but only when the shipment is not
                    // distance-tariff, local or overland.
                    dt_rate = rate.get_local_rates_RWP_ISB(param.ClientId, param.Destination, param.Shipment, param.Station);
                    dt_add_rate = rate.get_local_add_kg_rates_RWP_ISB(param.ClientId, param.Destination, param.Shipment, param.Station);
                }
                else
                {
                    // Every other shipment uses the client's standard and add-weight rates for the
                    // route.
                    dt_rate = rate.get_rates(param.ClientId, param.Destination, param.Shipment, param.Station);
                    dt_add_rate = rate.get_add_kg_rates(param.ClientId, param.Destination, param.Shipment, param.Station);
                }

                // With no rate rows nothing below runs, and the returned Rates keeps its default
                // values.
                if (dt_rate.Rows.Count > 0)
                {
                    // Rows are walked in query order; a match breaks out, and otherwise later rows
                    // overwrite Rate, so the last row's rate is the base for add-weight pricing.
                    foreach (DataRow dr in dt_rate.Rows)
                    {
                        // A piece count prices by pieces alone: the first row's rate times Pcs,
                        // e.g. 120 × 5 = 600, plus Extra, whatever the weight.
                        if (param.Pcs > 0)
                        {
                            clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString()) * param.Pcs;
                            clsRate.Amount = clsRate.Rate + param.Extra;
                            clsRate.GST = dr["gst"] != DBNull.Value ? Convert.ToInt16(dr["gst"]) : 0;
                            clsRate.Fuel = 0;
                            clsRate.Geo_Area = Convert.ToInt16(dr["geo_area_id"]);
                            break;
                        }
                        else if (param.Shipment == 37)
                        {
                            // Shipment 37 takes the first row's rate as a flat price without
                            // checking weight.
                            clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                            clsRate.Amount = clsRate.Rate + param.Extra;
                            clsRate.GST = dr["gst"] != DBNull.Value ? Convert.ToInt16(dr["gst"]) : 0;
                            clsRate.Fuel = 0;
                            clsRate.Geo_Area = Convert.ToInt16(dr["geo_area_id"]);
                            break;
                        }
                        else if (dr["is_zone"].ToString() == "Y")
                        {
                            // Only rows flagged is_zone = Y take part in slab matching; other rows
                            // just pass on GST, fuel and geo area below.
                            if (param.Is_distance_tariff)
                            {
                                // All four values come from the first row, not from dr, so every
                                // iteration sees the same zone, add charge and slab bound.
                                clsRate.rating_zone = dt_rate.Rows[0]["rating_zone"].ToString();
                                Decimal add_charges = Convert.ToDecimal(dt_rate.Rows[0]["add_charges"].ToString());
                                Decimal add_weight = Convert.ToDecimal(dt_rate.Rows[0]["add_weight"].ToString());
                                Decimal low_weight = Convert.ToDecimal(dt_rate.Rows[0]["low_weight"].ToString());

                                // The slab's upper bound is one gram below low_weight kilograms,
                                // e.g. low_weight 2 gives 1999 g, and add weight is counted from
                                // there.
                                int low = Convert.ToInt32((low_weight * 1000) - 1);
                                high_weight = low;
                                // A zero or negative add_weight means the zone has no add-weight
                                // pricing, so the row's rate is the whole price.
                                if (add_weight <= 0)
                                {
                                    is_add_kg = true;
                                    clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                                    clsRate.Amount = clsRate.Rate + param.Extra;
                                    clsRate.GST = dr["gst"] != DBNull.Value ? Convert.ToInt16(dr["gst"]) : 0;
                                    clsRate.Fuel = 0;
                                    clsRate.Geo_Area = Convert.ToInt16(dr["geo_area_id"]);
                                    break;
                                }
                                else
                                {
                                    // Kept as the base rate; the loop goes on, so a later row can
                                    // replace it.
                                    clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                                    is_add_kg = false;
                                }
                            }
                            else
                            {
                                // A client minimum raises the slab's upper bound, e.g. MinKg 3
                                // over a 1000 g slab makes it 3000 g, so weights up to the minimum
                                // are charged as this slab.
                                high_weight = Convert.ToInt32(dr["high_weight"]);
                                if (param.MinKg * 1000 > high_weight)
                                {
                                    high_weight = param.MinKg * 1000;
                                }
                                if (param.Weight >= Convert.ToInt32(dr["low_weight"]) && param.Weight <= high_weight)
                                {
                                    // Only CASH rates are scaled by slab size; other pay modes
                                    // take the slab rate as it stands.
                                    if (param.PayMode == "CASH")
                                    {
                                        if (high_weight > 1000)
                                        {
                                            // For cash on slabs above 1 kg the slab rate becomes a
                                            // per-kilogram rate, e.g. rate 900 over a 3000 g slab
                                            // gives 300.
                                            clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString()) / high_weight * 1000;
                                            clsRate.Amount = clsRate.Rate + param.Extra;
                                        }
                                        else
                                        {
                                            // Slabs of 1 kg or less keep the slab rate, and on
                                            // this cash path Extra is not added.
                                            clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                                            clsRate.Amount = clsRate.Rate;
                                        }
                                    }
                                    else
                                    {
                                        clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                                        clsRate.Amount = clsRate.Rate + param.Extra;
                                    }
                                    // Marks the amount as final so the add-weight step after the
                                    // loop is skipped.
                                    is_add_kg = true;
                                    clsRate.GST = dr["gst"] != DBNull.Value ? Convert.ToInt16(dr["gst"]) : 0;
                                    clsRate.Fuel = 0;
                                    clsRate.Geo_Area = Convert.ToInt16(dr["geo_area_id"]);
                                    break;
                                }
                                else
                                {
                                    // The weight is outside this slab, so the rate is kept as a
                                    // base in case no later row matches.
                                    clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                                    is_add_kg = false;
                                }
                            }
                        }
                        // Reached only by rows that did not break out; a matched row sets GST,
                        // fuel and geo area itself and leaves Max_Wgt at its default.
                        clsRate.GST = dr["gst"] != DBNull.Value ? Convert.ToInt16(dr["gst"]) : 0;
                        clsRate.Fuel = 0;
                        clsRate.Geo_Area = Convert.ToInt16(dr["geo_area_id"]);
                        // Max_Wgt records the upper bound used for the add-weight count.
                        clsRate.Max_Wgt = high_weight;
                    }

                    // Add-weight pricing applies only to weight-priced shipments whose weight
                    // matched no slab.
                    if (param.Pcs <= 0 && param.Shipment != 37)
                    {
                        if (!is_add_kg)
                        {
                            if (param.Is_distance_tariff)
                            {
                                // Distance tariffs take the add charge from the first rate row
                                // rather than from the add-weight table, which is empty on this
                                // path.
                                add_rate = Convert.ToDecimal(dt_rate.Rows[0]["add_charges"].ToString());
                                // Add_Rate is recorded before any dynamic discount below, so it
                                // keeps the table value even when add_rate is then replaced.
                                clsRate.Add_Rate = add_rate;
                                int multiplier = 0;
                                // Market discounts apply only to shipment 17 with a discount title
                                // naming one of these three markets.
                                if (!string.IsNullOrEmpty(param.Discount_Type)
                                    && (param.Shipment == 17)
                                    && (param.Discount_Type.Contains("JODIA BAZAR SPL") || param.Discount_Type.Contains("BADAMI BAGH SPL") || param.Discount_Type.Contains("OPTICAL MARKET SPL")))
                                {
                                    // The rating zone from the rate rows is mapped to a distance
                                    // slab; with no mapping no discount is looked up, but the
                                    // kilogram step count below still applies.
                                    var distanceSlabs = param.lst_dist_slabs.Where(x => x.ZoneName == clsRate.rating_zone);
                                    var distance_range = distanceSlabs.Select(x => x.DistanceSlab).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(distance_range))
                                    {
                                        // The first discount entry that matches title, shipment,
                                        // piece range, distance slab and weight range and has
                                        // IsAddKg 0 replaces the base rate.
                                        var dynamicDiscount = param.lst_dyn_disc.Where(x =>
                                        x.DiscountTitle == param.Discount_Type
                                        && x.ShipmentTypeId == "17"
                                        && param.Pcs >= Convert.ToInt32(x.MinValue)
                                        && param.Pcs <= Convert.ToInt64(x.MaxValue)
                                        && x.DistanceSlab == distance_range
                                        && param.Weight >= Convert.ToInt32(x.WeightFrom)
                                        && param.Weight <= Convert.ToInt64(x.WeightTo)
                                        && x.IsAddKg == 0).FirstOrDefault();

                                        if (dynamicDiscount != null)
                                            clsRate.Rate = Convert.ToDecimal(dynamicDiscount.DiscountedRate);

                                        // The matching entry with IsAddKg 1 likewise replaces the
                                        // per-step add charge; either lookup may find nothing,
                                        // which leaves that value as it was.
                                        var dynamicDiscAddKg = param.lst_dyn_disc.Where(x =>
                                        x.DiscountTitle == param.Discount_Type
                                        && x.ShipmentTypeId == "17"
                                        && param.Pcs >= Convert.ToInt32(x.MinValue)
                                        && param.Pcs <= Convert.ToInt64(x.MaxValue)
                                        && x.DistanceSlab == distance_range
                                        && param.Weight >= Convert.ToInt32(x.WeightFrom)
                                        && param.Weight <= Convert.ToInt64(x.WeightTo)
                                        && x.IsAddKg == 1).FirstOrDefault();

                                        if (dynamicDiscAddKg != null)
                                            add_rate = Convert.ToDecimal(dynamicDiscAddKg.DiscountedRate);
                                    }
                                    // Market-discounted shipments count add weight in whole
                                    // kilograms, e.g. 2300 g over a 999 g bound is 1.301, rounded
                                    // up to 2.
                                    multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 1000)));
                                }
                                else
                                {
                                    // Types 17 and 20 count 500 g steps, e.g. (2300 − 999) / 500 =
                                    // 2.602, rounded up to 3; other distance types count 1000 g
                                    // steps.
                                    if (param.Shipment == 17 || param.Shipment == 20)
                                    {
                                        multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 500)));
                                    }
                                    else
                                    {
                                        multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 1000)));
                                    }
                                }
                                // E.g. rate 250, three steps at 60 and Extra 20 give 250 + 180 +
                                // 20 = 450.
                                clsRate.Amount = clsRate.Rate + (multiplier * add_rate) + param.Extra;
                            }
                            else
                            {
                                
                                // Outside distance tariffs the add charge is the first cell of the
                                // add-weight table; an empty table makes this throw, and the catch
                                // rethrows it.
                                add_rate = Convert.ToDecimal(dt_add_rate.Rows[0][0].ToString());
                                clsRate.Add_Rate = add_rate;
                                int multiplier = 0;
                                int multiplier_2 = 0;
                                // Cash shipments 17, 20 and 21 count add weight in 500 g steps.
                                if (param.PayMode == "CASH"
                                    && (param.Shipment == 17
                                    || param.Shipment == 20
                                    || param.Shipment == 21))
                                {
                                    // The two discount titles also need multiplier_2, the whole
                                    // kilograms over the bound, e.g. 2300 g over 1000 g gives 2
                                    // kilograms and 3 half-kilogram steps.
                                    if (!string.IsNullOrEmpty(param.Discount_Type)
                                    && param.Discount_Type.Contains("SPECIAL DISCOUNT")
                                    && param.Shipment == 17
                                    && param.Weight > 1000
                                    && param.Station != param.Destination
                                    && Apply_Surcharge == true)
                                    {
                                        multiplier_2 = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 1000)));
                                        multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 500)));
                                    }
                                    else if (!string.IsNullOrEmpty(param.Discount_Type)
                                    && param.Discount_Type.Contains("BADAMI BAGH SPL DISCOUNT")
                                    && param.Shipment == 17
                                    && param.Weight > 1000
                                    && Apply_Surcharge == true)
                                    {
                                        multiplier_2 = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 1000)));
                                        multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 500)));
                                    }
                                    else
                                    {
                                        multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 500)));
                                    }
                                }
                                else if (param.PayMode == "CASH" && (param.Shipment == 27 || param.Shipment == 28 || param.Shipment == 37))
                                {
                                    // Cash shipments 27, 28 and 37 are charged per gram over the
                                    // bound, e.g. 250 g over gives a multiplier of 250.
                                    multiplier = Convert.ToInt32(param.Weight - high_weight);
                                }
                                else
                                {
                                    // All remaining cases count whole kilograms over the bound,
                                    // rounded up.
                                    multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 1000)));
                                }
                                
                                if (param.PayMode == "CASH")
                                {
                                    // Cash turns the last slab's rate into a per-kilogram rate
                                    // before the steps are added, e.g. 600 over a 2000 g bound
                                    // becomes 300.
                                    clsRate.Rate = (clsRate.Rate / high_weight) * 1000;
                                    clsRate.Amount = clsRate.Rate + (multiplier * add_rate) + param.Extra;
                                }
                                else
                                {
                                    // For the two discount titles Express_Id decides the pricing:
                                    // ids 41 and 880 keep the table add rate, and any other id
                                    // adds a fixed 150 (or 200 for BADAMI BAGH) per unit of
                                    // multiplier_2.
                                    if (!string.IsNullOrEmpty(param.Discount_Type)
                                    && param.Shipment == 17
                                    && param.Discount_Type.Contains("SPECIAL DISCOUNT")
                                    && param.Weight > 1000
                                    && param.Station != param.Destination
                                    && Apply_Surcharge == true)
                                    {
                                        if (comFunction.Express_Id == 41 || comFunction.Express_Id == 880)
                                        {
                                            clsRate.Amount = clsRate.Rate + (multiplier * add_rate) + param.Extra;
                                        }
                                        else
                                        {
                                            clsRate.Amount = clsRate.Rate + (multiplier_2 * 150) + param.Extra;
                                        }
                                    }
                                    else if (!string.IsNullOrEmpty(param.Discount_Type)
                                    && param.Shipment == 17
                                    && param.Discount_Type.Contains("BADAMI BAGH SPL DISCOUNT")
                                    && param.Weight > 1000
                                    && Apply_Surcharge == true)
                                    {
                                        if (comFunction.Express_Id == 41 || comFunction.Express_Id == 880)
                                        {
                                            clsRate.Amount = clsRate.Rate + (multiplier * add_rate) + param.Extra;
                                        }
                                        else
                                        {
                                            clsRate.Amount = clsRate.Rate + (multiplier_2 * 200) + param.Extra;
                                        }
                                    }
                                    else
                                    {
                                        // Every other non-cash case is the base rate plus the
                                        // steps at the table add rate plus Extra.
                                        clsRate.Amount = clsRate.Rate + (multiplier * add_rate) + param.Extra;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column or an unparsable value, reaches the caller
                // through this rethrow.
                throw ex;
            }
            return clsRate;
        }

        /// <summary>
        /// Flags the distance-tariff shipment types and sets their product and service codes: 38
        /// gets L/OL, 43 gets M/MO, and every other listed type gets G/O. Unlisted types only have
        /// the flag cleared and keep whatever codes they had. The same object is returned, and
        /// RateCalculator assigns it back to its param.
        /// </summary>
        public RateParam ShipmentsToServiceCodes(RateParam param)
        {
            try
            {
                // Membership in this list alone decides whether a shipment is priced by distance
                // tariff.
                if(new int[]{ 17,20,21,22,23,24,25,32,2,33,42,38,43,52,53,57,58, 59, 60}.Contains(param.Shipment))
                {
                    if (param.Shipment == 38)
                    {
                        param.product_code = "L";
                        param.service_code = "OL";
                    }
                    else if (param.Shipment == 43)
                    {
                        param.product_code = "M";
                        param.service_code = "MO";
                    }
                    else
                    {
                        param.product_code = "G";
                        param.service_code = "O";
                    }
                    param.Weight = param.Weight;
                    param.Is_distance_tariff = true;
                    return param;
                }
                else
                {
                    param.Is_distance_tariff = false;
                    return param;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prices with the get_Int_* queries using the same slab walk as RateCalculator, but
        /// without piece, distance or cash-scaling cases, and it fills neither Add_Rate nor
        /// Max_Wgt. With no rate rows, the returned Rates keeps its defaults.
        /// </summary>
        public Rates IntRateCalculator(RateParam param)
        {
            DataTable dt_rate = new DataTable();
            DataTable dt_add_rate = new DataTable();
            Rates clsRate = new Rates();
            try
            {
                decimal add_rate = 0; int high_weight = 0; bool is_add_kg = false;
                ClientHelper rate = new ClientHelper();

                // Student Express has no add-weight table, so only an in-slab weight is priced:
                // the add-weight step below skips it, and a heavier one is left without an amount.
                if (param.Shipment == 0) // Student Express
                {
                    dt_rate = rate.get_Int_Student_Express_Rates(param.ClientId, param.Destination, param.Shipment, param.Station);
                }
                else
                {
                    dt_rate = rate.get_Int_rates(param.ClientId, param.Destination, param.Shipment, param.Station);
                    dt_add_rate = rate.get_Int_AddKg_rates(param.ClientId, param.Destination, param.Shipment, param.Station);
                }

                if (dt_rate.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt_rate.Rows)
                    {
                         if (dr["is_zone"].ToString() == "Y")
                        {
                            // As in RateCalculator, MinKg can raise the bound so that lighter
                            // shipments price as this slab.
                            high_weight = Convert.ToInt32(dr["high_weight"]);
                            if (param.MinKg * 1000 > high_weight)
                            {
                                high_weight = param.MinKg * 1000;
                            }
                            if (param.Weight >= Convert.ToInt32(dr["low_weight"]) && param.Weight <= high_weight)
                            {
                                // Both pay modes price a matching slab the same way here.
                                if (param.PayMode == "CASH")
                                {
                                    clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                                    clsRate.Amount = clsRate.Rate + param.Extra;
                                }
                                else
                                {
                                    clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                                    clsRate.Amount = clsRate.Rate + param.Extra;
                                }
                                is_add_kg = true;
                                clsRate.GST = dr["gst"] != DBNull.Value ? Convert.ToInt16(dr["gst"]) : 0;
                                clsRate.Fuel = 0;
                                clsRate.Geo_Area = Convert.ToInt16(dr["geo_area_id"]);
                                break;
                            }
                            else
                            {
                                // An unmatched row leaves its rate as the base, and the last such
                                // row wins.
                                clsRate.Rate = Convert.ToDecimal(dr["rate"].ToString());
                                is_add_kg = false;
                            }
                        }
                        clsRate.GST = dr["gst"] != DBNull.Value ? Convert.ToInt16(dr["gst"]) : 0;
                        clsRate.Fuel = 0;
                        clsRate.Geo_Area = Convert.ToInt16(dr["geo_area_id"]);
                    }

                    // Shipment 34 is never extended by add weight: it returns with whatever the
                    // loop set, which for a weight past every slab is the last row's rate with
                    // Amount at its default.
                    if (param.Shipment == 34 || 
                        (param.Shipment == 34 && (param.Station == "1202" && param.Destination == "486")) ||
                        (param.Shipment == 34 && (param.Station == "486" && param.Destination == "1202")))
                    {
                        return clsRate;
                    }

                    if (!is_add_kg && param.Shipment != 34 && param.Shipment != 0)
                    {
                        // The add charge is the first cell of the add-weight table.
                        add_rate = Convert.ToDecimal(dt_add_rate.Rows[0][0].ToString());
                        int multiplier = 0;
                        // E.g. shipment 47 at 2300 g over a 1000 g bound takes 2 kilogram steps;
                        // other types take (2300 − 1000) / 500 = 2.6, rounded up to 3 steps.
                        if (param.Shipment == 47)
                        {
                            multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 1000)));
                        }
                        else
                        {
                            multiplier = Convert.ToInt32(Math.Ceiling(((param.Weight - high_weight) / 500)));
                        }
                        // Pay mode makes no difference here: both branches add the steps at the
                        // add rate plus Extra.
                        if (param.PayMode == "CASH")
                        {
                            clsRate.Amount = clsRate.Rate + (multiplier * add_rate) + param.Extra;
                        }
                        else
                        {
                            clsRate.Amount = clsRate.Rate + (multiplier * add_rate) + param.Extra;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return clsRate;
        }
    }
}
