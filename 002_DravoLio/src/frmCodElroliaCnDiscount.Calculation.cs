/*
 * Works out the discount, subtotal and payable amount for a booking on the discount form. It reads
 * its inputs from the form's text boxes and combo boxes and writes the results back into them.
 * CalculateDiscount picks the local, same-zone or different-zone figures of a Discount record by
 * comparing the destination city and its zone with comFunction. It then applies either a
 * percentage of the rate or a flat amount plus per-kilogram increments, adds bulk tiers for
 * COMBINED discounts, and overrides the figures for Express_Id 880 special discounts.
 * CalculateTotalVas totals the value-added-service grid into txt_Extra, which CalculateDiscount
 * reads back, and rebuilds the totals from the boxes CalculateDiscount fills. Neither method
 * throws: any exception is shown in a message box.
 */
using eDAL;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : Form
    {
        /// <summary>
        /// mod is the discount being applied; add_kg_mod supplies the amount added for each extra
        /// kilogram and may be null, in which case no increments are added. Nothing is returned;
        /// results go to txt_Disc_Rate, txt_Disc_Amount, txt_SubTotal and txt_Amount.
        /// </summary>
        public void CalculateDiscount(Discount mod,Discount add_kg_mod)
        {
            // A non-numeric text box or a null SelectedValue throws part-way, so boxes written
            // before the failure keep their new values while later ones stay as they were.
            try
            {

                // This is the zone of the destination city, found in listZones. It is null when no
                // zone entry matches, and then the same-zone branch can only match a null comfunction
                // zone.
                string zone = listZones.Where(x => x.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString())).Select(x => x.Color_Zone).FirstOrDefault();

                txt_Disc_Type.Text = mod.Discount_Type;
                // Titles containing GOLOOTLO leave the discount code box untouched, so the GLMTD
                // checks in the zone branches read whatever code was already there.
                if (!mod.Discount_Title.Contains("GOLOOTLO"))
                {
                    txt_Disc_Code.Text = mod.Discount_Code;
                }
                if (mod.Discount_Title == "CUPON")
                {
                    txt_Cupon_Code.Text = mod.Discount_Code;
                }
                // Matching origin and destination city uses the Discount_Local figures; otherwise
                // the zone test below chooses Discount_Same_Zone or Discount_Diff_Zone.
                if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                {
                    double discount = 0;

                    if (mod.Discount_Title.Contains("GOLOOTLO") && mod.Discount_Code == "GLMTD")
                    {
                        txt_Disc_Rate.Text = mod.Discount_Local.ToString();
                        // GLMTD takes a percentage of the MTD amount, e.g. MTD 500 at
                        // Discount_Local 10 gives 50. Math.Round rounds midpoints to the even
                        // number, so 12.5 becomes 12.
                        discount = Convert.ToDouble(txt_Mtd_Amount.Text) / 100 * mod.Discount_Local;
                        discount = Math.Round(discount);
                        txt_Disc_Amount.Text = discount.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else if (mod.Discount_Title == "TESTING SERVICE")
                    {
                        txt_Disc_Amount.Text = mod.Discount_Local.ToString();
                        // TESTING SERVICE is a flat amount with no percentage, and the rate box
                        // keeps its previous text.
                        discount = mod.Discount_Local;
                        txt_Disc_Amount.Text = discount.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = false;
                    }
                    else
                    {
                        if (txt_Disc_Type.Text == "RATE")
                        {
                            txt_Disc_Rate.Text = mod.Discount_Local.ToString();
                            // RATE discounts are a percentage of txt_Rate, e.g. rate 1250 at 10
                            // gives 125.
                            discount = Convert.ToDouble(txt_Rate.Text) / 100 * mod.Discount_Local;
                            if (cmbDiscount.Text == "COURT EC DISCOUNT")
                            {
                                // COURT EC DISCOUNT always rounds down (12.7 gives 12), while
                                // other discounts round to nearest with even midpoints (13.5 gives
                                // 14, 12.5 gives 12).
                                discount = Math.Floor(discount);
                            }
                            else
                            {
                                discount = Math.Round(discount);
                            }
                            txt_Disc_Amount.Text = discount.ToString("N2");
                            lbl_Disc_Rate_Percent.Visible = true;
                        }
                        else
                        {
                            // Charged weight is in grams and is rounded up to whole kilograms, so
                            // 2300 g gives 2.3 and then a total_kg of 3.
                            double chargeKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000;
                            chargeKg = Math.Ceiling(chargeKg);
                            int total_kg = Convert.ToInt32(chargeKg);

                            // Extra kilograms are the whole kilograms above the weight included
                            // for the shipment type. For example, type 22 includes 2, so a total_kg of
                            // 5 gives 3 extra kilograms. Types not listed, or weights within the
                            // included amount, leave this at 0.
                            int add_kg = 0;
                            if (mod.Shipment_Type_Id == 22 && total_kg > 2)
                            {
                                add_kg = total_kg - 2;
                            }
                            else if (mod.Shipment_Type_Id == 23 && total_kg > 5)
                            {
                                add_kg = total_kg - 5;
                            }
                            else if (mod.Shipment_Type_Id == 24 && total_kg > 10)
                            {
                                add_kg = total_kg - 10;
                            }
                            else if (mod.Shipment_Type_Id == 25 && total_kg > 25)
                            {
                                add_kg = total_kg - 25;
                            }
                            else if (mod.Shipment_Type_Id == 32 && total_kg > 15)
                            {
                                add_kg = total_kg - 15;
                            }
                            else if ((mod.Shipment_Type_Id == 2 && total_kg > 10) || (mod.Shipment_Type_Id == 3 && total_kg > 10))
                            {
                                add_kg = total_kg - 10;
                            }
                            else if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && Convert.ToDouble(txt_Disc_ChargeWeight.Text) > 1000)
                            {
                                int  origin = Convert.ToInt32(comFunction.d_city_id);
                                int dest = Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
                                // Reached only when no listed shipment type exceeded its included
                                // weight. Weight above the first kilogram is counted in 500 g
                                // steps for Express_Id 880 and in 1000 g steps otherwise, rounded
                                // up. For example, 2300 g leaves 1300 g over, giving 2.6 and then
                                // 3 steps for 880, or 1.3 and then 2 otherwise.
                                double extraKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000 - 1;
                                double more_weight = extraKg * 1000;
                                double extraSteps = 0;

                                if (comFunction.Express_Id == 880)
                                {
                                    extraSteps = more_weight / 500;
                                }
                                else
                                {
                                    extraSteps = more_weight / 1000;
                                }

                                add_kg = Convert.ToInt32(Math.Ceiling(extraSteps));
                            }
                            // MANGO discounts get no per-kilogram increments. A title containing
                            // "MANGO OLE SPL KHI HUB" also contains "MANGO OLE SPL KHI", so the
                            // first test already covers it.
                            if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK")))
                            {
                                if (add_kg > 0 && add_kg_mod != null)
                                {
                                    // Each extra kilogram adds the rounded Discount_Local of
                                    // add_kg_mod, so 3 extra kg at 40 add 120. The code box then
                                    // shows add_kg_mod's code instead of mod's.
                                    for (int i = 1; i <= add_kg; i++)
                                    {
                                        discount = discount + Math.Round(Convert.ToDouble(add_kg_mod.Discount_Local));
                                    }
                                    txt_Disc_Code.Text = add_kg_mod.Discount_Code;
                                }
                            }


                            if ((cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK")) && pcs_count >= 1)
                            {
                                // For MANGO discounts, discount is still 0 here, so the flat
                                // amount is multiplied by the piece count: 100 for 4 pieces gives
                                // 400. With pcs_count below 1 the flat amount is taken once.
                                discount = (mod.Discount_Local + discount) * pcs_count;
                            }
                            else
                            {
                                discount = mod.Discount_Local + discount;
                            }

                            txt_Disc_Rate.Text = "0";
                            // Written without N2 formatting and set to a zero rate; the box is
                            // parsed back below to build the totals.
                            txt_Disc_Amount.Text = discount.ToString();
                            lbl_Disc_Rate_Percent.Visible = false;
                        }
                    }
                }
                else if (comFunction.zone == zone)
                {
                    double discount = 0;

                    // Unlike the local branch, this test needs the exact title GOLOOTLO DISCOUNT
                    // and reads the code from the text box rather than from mod.
                    if (mod.Discount_Title == "GOLOOTLO DISCOUNT" && txt_Disc_Code.Text == "GLMTD")
                    {
                        txt_Disc_Rate.Text = mod.Discount_Local.ToString();
                        discount = Convert.ToDouble(txt_Mtd_Amount.Text) / 100 * mod.Discount_Same_Zone;
                        discount = Math.Round(discount);
                        txt_Disc_Amount.Text = discount.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else
                    {
                        // Same-zone RATE discounts always use Math.Round; the COURT EC rounding
                        // down applies only in the local and different-zone branches.
                        if (txt_Disc_Type.Text == "RATE")
                        {
                            txt_Disc_Rate.Text = mod.Discount_Same_Zone.ToString();
                            discount = Convert.ToDouble(txt_Rate.Text) / 100 * mod.Discount_Same_Zone;
                            discount = Math.Round(discount);
                            txt_Disc_Amount.Text = discount.ToString("N2");
                            lbl_Disc_Rate_Percent.Visible = true;
                        }
                        else
                        {
                            // Uses the same weight allowances as the local branch, with increments
                            // and the flat amount taken from Discount_Same_Zone.
                            double chargeKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000;
                            chargeKg = Math.Ceiling(chargeKg);
                            int total_kg = Convert.ToInt32(chargeKg);
                            int add_kg = 0;
                            if (mod.Shipment_Type_Id == 22 && total_kg > 2)
                            {
                                add_kg = total_kg - 2;
                            }
                            else if (mod.Shipment_Type_Id == 23 && total_kg > 5)
                            {
                                add_kg = total_kg - 5;
                            }
                            else if (mod.Shipment_Type_Id == 24 && total_kg > 10)
                            {
                                add_kg = total_kg - 10;
                            }
                            else if (mod.Shipment_Type_Id == 25 && total_kg > 25)
                            {
                                add_kg = total_kg - 25;
                            }
                            else if (mod.Shipment_Type_Id == 32 && total_kg > 15)
                            {
                                add_kg = total_kg - 15;
                            }
                            else if ((mod.Shipment_Type_Id == 2 && total_kg > 10) || (mod.Shipment_Type_Id == 3 && total_kg > 10))
                            {
                                add_kg = total_kg - 10;
                            }
                            else if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && Convert.ToDouble(txt_Disc_ChargeWeight.Text) > 1000)
                            {
                                double extraKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000 - 1;
                                double more_weight = extraKg * 1000;
                                double extraSteps = more_weight / 1000;

                                if (comFunction.Express_Id == 880)
                                {
                                    extraSteps = more_weight / 500;
                                }
                                else
                                {
                                    extraSteps = more_weight / 1000;
                                }

                                add_kg = Convert.ToInt32(Math.Ceiling(extraSteps));
                            }
                            if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK")))
                            {
                                if (add_kg > 0 && add_kg_mod != null)
                                {
                                    for (int i = 1; i <= add_kg; i++)
                                    {
                                        // Each extra kilogram adds the rounded same-zone amount of
                                        // add_kg_mod.
                                        discount = discount + Math.Round(Convert.ToDouble(add_kg_mod.Discount_Same_Zone));
                                    }
                                    txt_Disc_Code.Text = add_kg_mod.Discount_Code;
                                }
                            }


                            if ((cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK")) && pcs_count >= 1)
                            {
                                // MANGO pieces multiply the same-zone flat amount, e.g. 80 for 3
                                // pieces gives 240.
                                discount = (mod.Discount_Same_Zone + discount) * pcs_count;
                            }
                            else
                            {
                                discount = mod.Discount_Same_Zone + discount;
                            }

                            txt_Disc_Rate.Text = "0";
                            txt_Disc_Amount.Text = discount.ToString();
                            lbl_Disc_Rate_Percent.Visible = false;
                        }
                    }
                }
                else
                {
                    double discount = 0;

                    if (mod.Discount_Title == "GOLOOTLO DISCOUNT" && txt_Disc_Code.Text == "GLMTD")
                    {
                        txt_Disc_Rate.Text = mod.Discount_Local.ToString();
                        // The different-zone GLMTD amount is a percentage of MTD using
                        // Discount_Diff_Zone, rounded with even midpoints.
                        discount = Convert.ToDouble(txt_Mtd_Amount.Text) / 100 * mod.Discount_Diff_Zone;
                        discount = Math.Round(discount);
                        txt_Disc_Amount.Text = discount.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else
                    {
                        if (txt_Disc_Type.Text == "RATE")
                        {
                            txt_Disc_Rate.Text = mod.Discount_Diff_Zone.ToString();
                            // Different-zone RATE discount, e.g. rate 2000 at 7.5 gives 150; COURT
                            // EC DISCOUNT then rounds down.
                            discount = Convert.ToDouble(txt_Rate.Text) / 100 * mod.Discount_Diff_Zone;
                            if (cmbDiscount.Text == "COURT EC DISCOUNT")
                            {
                                discount = Math.Floor(discount);
                            }
                            else
                            {
                                discount = Math.Round(discount);
                            }
                            txt_Disc_Amount.Text = discount.ToString("N2");
                            lbl_Disc_Rate_Percent.Visible = true;
                        }
                        else
                        {
                            // Same weight rules again, with increments and the flat amount taken
                            // from Discount_Diff_Zone.
                            double chargeKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000;
                            chargeKg = Math.Ceiling(chargeKg);
                            int total_kg = Convert.ToInt32(chargeKg);
                            int add_kg = 0;
                            if (mod.Shipment_Type_Id == 22 && total_kg > 2)
                            {
                                add_kg = total_kg - 2;
                            }
                            else if (mod.Shipment_Type_Id == 23 && total_kg > 5)
                            {
                                add_kg = total_kg - 5;
                            }
                            else if (mod.Shipment_Type_Id == 24 && total_kg > 10)
                            {
                                add_kg = total_kg - 10;
                            }
                            else if (mod.Shipment_Type_Id == 25 && total_kg > 25)
                            {
                                add_kg = total_kg - 25;
                            }
                            else if (mod.Shipment_Type_Id == 32 && total_kg > 15)
                            {
                                add_kg = total_kg - 15;
                            }
                            else if ((mod.Shipment_Type_Id == 2 && total_kg > 10) || (mod.Shipment_Type_Id == 3 && total_kg > 10))
                            {
                                add_kg = total_kg - 10;
                            }
                            else if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && Convert.ToDouble(txt_Disc_ChargeWeight.Text) > 1000)
                            {
                                double extraKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000 - 1;
                                double more_weight = extraKg * 1000;
                                double extraSteps = more_weight / 1000;

                                if (comFunction.Express_Id == 880)
                                {
                                    extraSteps = more_weight / 500;
                                }
                                else
                                {
                                    extraSteps = more_weight / 1000;
                                }

                                add_kg = Convert.ToInt32(Math.Ceiling(extraSteps));
                            }
                            if (!(cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK")))
                            {
                                if (add_kg > 0 && add_kg_mod != null)
                                {
                                    for (int i = 1; i <= add_kg; i++)
                                    {
                                        discount = discount + Math.Round(Convert.ToDouble(add_kg_mod.Discount_Diff_Zone));
                                    }
                                    txt_Disc_Code.Text = add_kg_mod.Discount_Code;
                                }
                            }


                            if ((cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO BULK")) && pcs_count >= 1)
                            {
                                discount = (mod.Discount_Diff_Zone + discount) * pcs_count;
                            }
                            else
                            {
                                discount = mod.Discount_Diff_Zone + discount;
                            }

                            txt_Disc_Rate.Text = "0";
                            txt_Disc_Amount.Text = discount.ToString();
                            lbl_Disc_Rate_Percent.Visible = false;
                        }
                    }
                }

                double rate_amount = Convert.ToDouble(txt_Rate.Text);
                double dsicount = Convert.ToDouble(txt_Disc_Amount.Text);

                double extra_amount = 0;
                // Extra and MTD fall back to 0 on unparsable text, while rate and discount throw
                // instead.
                double.TryParse(txt_Extra.Text, out extra_amount);

                double mtd_amount = 0;
                double.TryParse(txt_Mtd_Amount.Text, out mtd_amount);

                // Example: rate 1000 and discount 100 give a subtotal of 900; with extra 50 and
                // MTD 20 the net amount is 970.
                double sb_total = rate_amount - dsicount;

                double net_amount = rate_amount - dsicount + extra_amount + mtd_amount;

                if (mod.Discount_Calculation == "COMBINED")
                {
                    
                        // bulk_pcs is stored on the form as total_pcs plus pcs_count. Below 10
                        // pieces the amounts are left unchanged.
                        bulk_pcs = total_pcs + pcs_count;
                        if (bulk_pcs >= 10 && bulk_pcs < 50)
                        {
                            // For 10 to 49 pieces, a further 10 percent of the subtotal is taken
                            // off. With subtotal 900 and a prior discount of 100, that is 90 off,
                            // a net of 810 plus extra and MTD, and a discount box of 190.00.
                            double percentageRes = sb_total / 100 * 10;
                            double pres = sb_total - percentageRes;
                            double Res = pres + extra_amount + mtd_amount;
                            net_amount = Res;
                        txt_Disc_Rate.Text = "10";
                            txt_Disc_Amount.Text = Convert.ToDouble(percentageRes + dsicount).ToString("N2");
                        }
                        else if (bulk_pcs >= 50)
                        {
                            // For 50 or more pieces the extra cut is 15 percent, e.g. 135 off a
                            // 900 subtotal.
                            double percentageRes = sb_total / 100 * 15;
                            double pres = sb_total - percentageRes;
                            double Res = pres + extra_amount + mtd_amount;
                            net_amount = Res;
                        txt_Disc_Rate.Text = "15";
                            txt_Disc_Amount.Text = Convert.ToDouble(percentageRes + dsicount).ToString("N2");
                        }
                    
                }

                // The subtotal box shows rate minus the base discount only; a bulk cut appears in
                // the discount and amount boxes but not here.
                txt_SubTotal.Text = Convert.ToDouble(sb_total).ToString("N2");
                txt_Amount.Text = Convert.ToDouble(net_amount).ToString("N2");

               

                if (comFunction.Express_Id == 880)
                {
                    // The Express_Id 880 special discount overrides everything above for every
                    // shipment type except 2 and 3.
                    if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && mod.Shipment_Type_Id != 2 && mod.Shipment_Type_Id != 3)
                    {
                        rate_amount = Convert.ToDouble(txt_Rate.Text);
                        txt_Disc_Amount.Text = "0";
                        dsicount = Convert.ToDouble(txt_Disc_Amount.Text);

                        extra_amount = 0;
                        double.TryParse(txt_Extra.Text, out extra_amount);

                        mtd_amount = 0;
                        double.TryParse(txt_Mtd_Amount.Text, out mtd_amount);

                        // The charged weight is rounded up to whole kilograms, so 2300 g gives 3.
                        double wghtt = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000;
                        int val = Convert.ToInt32(Math.Ceiling(wghtt));
                        if (mod.Shipment_Type_Id == 2)
                        {
                            val = val * 80;
                            txt_Disc_Amount.Text = Convert.ToDouble(rate_amount - val).ToString("N2");

                            txt_Rate.Text = Convert.ToDouble(rate_amount).ToString("N2");
                        }
                        else
                        {
                            // 20 per kilogram is subtracted from the rate, and the difference is
                            // stored as the discount. For example, rate 500 at 3 kg gives 500 - 60
                            // = 440.00.
                            val = val * 20;
                            txt_Disc_Amount.Text = Convert.ToDouble(rate_amount - val).ToString("N2");

                            txt_Rate.Text = Convert.ToDouble(rate_amount).ToString("N2");

                        }
                        


                        // Both subtotal and amount show the plain rate, so extra and MTD re-read
                        // above do not enter these boxes.
                        txt_SubTotal.Text = Convert.ToDouble(rate_amount).ToString("N2");
                        txt_Amount.Text = Convert.ToDouble(rate_amount).ToString("N2");
                    }
                }


            }
            catch (Exception ex)
            {
                // Only the message is shown; partial results stay on the form.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sums the surcharge column of the value-added-service grid into txt_Extra and recomputes
        /// the subtotal and total from boxes that CalculateDiscount fills. It should therefore run
        /// after a discount is in place. The total comes from the text boxes.
        /// </summary>
        public void CalculateTotalVas(int net_amount)
        {
            try
            {
                int extra_amount = 0;
                foreach (DataGridViewRow dr in dg_vas.Rows)
                {
                    // Hiding the first column is repeated on every row and does not affect the
                    // sum.
                    dg_vas.Columns[0].Visible = false;
                    // A null cell makes ToString throw; the catch then shows the message before
                    // txt_Extra is written.
                    string vascode = dr.Cells[0].Value.ToString();
                    string vasname = dr.Cells[1].Value.ToString();
                    string vasamount = dr.Cells[2].Value.ToString();
                    // Surcharges must be whole-number text: "12.50" throws a FormatException, and
                    // no box changes. Only this column adds to the sum.
                    int vassurcharge = Convert.ToInt32(dr.Cells[3].Value.ToString());
                    extra_amount = extra_amount + vassurcharge;
                }
                // An empty grid gives 0.00.
                txt_Extra.Text = Convert.ToDouble(extra_amount).ToString("N2");


                int int_extra_amount = Convert.ToInt32(extra_amount);

                // Unlike CalculateDiscount's subtotal, this one adds insurance: rate 1000,
                // discount 100 and insurance 30 give 930.
                double rate = Convert.ToDouble(txt_Rate.Text) - Convert.ToDouble(txt_Disc_Amount.Text) + Convert.ToDouble(txt_InsuranceAmount.Text);
                txt_SubTotal.Text = Convert.ToDouble(rate).ToString("N2");

                // Convert.ToInt32 needs whole-number text in the MTD and fuel-impact boxes.
                // "20.00" throws, leaving txt_Amount stale while txt_Extra and txt_SubTotal
                // already hold the new values.
                int total_ammount = Convert.ToInt32(txt_Mtd_Amount.Text );
                int disc_ammount = Convert.ToInt32(txt_disc_fuel_impact.Text);
                // Example: a 930 subtotal plus 50 extra, 20 MTD and 10 fuel impact gives 1,010.00.
                double rate_Amount = rate + int_extra_amount + total_ammount + disc_ammount;
                txt_Amount.Text = Convert.ToDouble(rate_Amount).ToString("N2");
            }
            catch (Exception ex)
            {
                // The exception message is shown and the method returns without rethrowing.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
