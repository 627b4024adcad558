/*
 * Works out the discount, subtotal and payable amount on the discount booking form. It reads its
 * inputs from the form's text boxes and combo boxes and writes its results back into them.
 * CalculateDiscount picks one of three discount columns of a Discount row: the local column when
 * the origin city equals the destination, the same-zone column when the zones match, and the
 * different-zone column otherwise. CalculateDynamicDiscount takes a fixed amount from a
 * DynamicDiscountModel instead. Both write txt_Disc_Amount first and then read it back to build
 * the totals, apply the piece-count tiers for COMBINED calculation, and finally the per-kg
 * override when Express_Id is 880. From_Clear resets the entry fields for the next shipment.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using System.Drawing.Printing;
using eDAL;
using System.Net.Http;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        /// <summary>
        /// Sets a flat discount equal to the gap between elroliaRate.Rate and mod.DiscountedRate,
        /// then builds the totals from the text boxes. Any exception, such as non-numeric text in
        /// txt_Rate, is shown in a message box, and the boxes written before the failure keep their
        /// new text. add_kg_mod is not read here.
        /// </summary>
        public void CalculateDynamicDiscount(DynamicDiscountModel mod, DynamicDiscountModel add_kg_mod)
        {

            try
            {
                double total = 0;
                double discountPercent = 0;
   
                // The difference is taken in decimal and only then converted to double, then
                // rounded to a whole amount with Math.Round's default to-even rounding. For
                // example, a rate of 450 against a discounted rate of 380 gives 70.
                total =System.Convert.ToDouble( elroliaRate.Rate - (decimal) mod.DiscountedRate);
                total = Math.Round(total);
                this.txt_Disc_Amount.Text = total.ToString("N2");

                txt_Disc_Code.Text = mod.DiscountCode;
                txt_Disc_Rate.Text = "0";
                // This second write replaces the N2 text with the plain ToString form, so the box
                // keeps the unformatted number that is parsed back into Discount below.
                txt_Disc_Amount.Text = total.ToString();


                // A fixed amount has no percentage, so the rate box is set to 0 and the percent
                // label is hidden.
                lbl_Disc_Rate_Percent.Visible = false;

                    double chargeKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000;
                    chargeKg = Math.Ceiling(chargeKg);
                    int total_kg = Convert.ToInt32(chargeKg);
                    int Add_charges = 0;

                if (((int)this.cmb_Disc_ship_type.SelectedValue == 17 
                    && (this.cmbDiscount.Text != "JODIA BAZAR SPL") && (this.cmbDiscount.Text != "BADAMI BAGH SPL") 
                    && (this.cmbDiscount.Text != "OPTICAL MARKET SPL")) || mod.ShipmentTypeId == "23"  
                    || mod.ShipmentTypeId == "24" || mod.ShipmentTypeId == "25")
                {
                    if (mod.ShipmentTypeId == "17")
                    {
                        if (total_kg > 1)
                        {
                            Add_charges = total_kg - 1;
                        }
                    }
                }



                double Amount = Convert.ToDouble(txt_Rate.Text);
                double Discount = Convert.ToDouble(txt_Disc_Amount.Text);
                double ExtraCharges = 0;
                // Extra charges and the stamp amount use TryParse, so an empty or non-numeric box
                // counts as 0 instead of failing.
                double.TryParse(txt_Extra.Text, out ExtraCharges);

                double cachet_stamp = 0;
                double.TryParse(txt_Mtd_Amount.Text, out cachet_stamp);


                // subtotal is the rate less the discount. total_amt also adds the extras and the
                // stamp. With a rate 1000, a discount 70, extras 50 and a stamp 20, subtotal is
                // 930 and total_amt is 1000.
                double subtotal = Convert.ToDouble(Amount - Discount);
                double total_amt = Convert.ToDouble(Amount - Discount + ExtraCharges + cachet_stamp);


                // For COMBINED calculation a further percentage comes off the subtotal. The
                // percentage depends on bulk_pcs, the running piece count plus this shipment's
                // pieces, and the result is stored on the form field.
                if (mod.Discount_Calculation == "COMBINED")
                {
                        this.bulk_pcs = this.total_pcs + Convert.ToInt32(this.pcs_count);


                    // Tier boundaries are exact: 50 gives 10%, 51 to 100 give 15%, 101 to 300 give
                    // 30%, and 301 or more give 35%. Below 50 no tier applies and total_amt keeps
                    // its plain value.
                    if (bulk_pcs == 50)
                    {
                        // Example: with subtotal 930 at 10%, disc is 93, so total_amt becomes 837
                        // plus extras and stamp. The discount box shows 93 plus the earlier
                        // discount.
                        double disc = subtotal / 100 * Convert.ToInt32(10);
                        double amt = subtotal - disc;
                        double total_a = amt + ExtraCharges + cachet_stamp;
                        total_amt = total_a;

                        txt_Disc_Rate.Text = "10";
                        // The discount box shows the sum of both discounts. txt_SubTotal below is
                        // still written from the subtotal before the tier, not from amt.
                        txt_Disc_Amount.Text = Convert.ToDouble(disc + Discount).ToString("N2");
                    }
                    else if (bulk_pcs >= 51 && bulk_pcs <= 100)
                    {
                        double disc = subtotal / 100 * Convert.ToInt32(15);
                        double amt = subtotal - disc;
                        double total_a = amt + ExtraCharges + cachet_stamp;
                        total_amt = total_a;

                        txt_Disc_Rate.Text = "15";
                        txt_Disc_Amount.Text = Convert.ToDouble(disc + Discount).ToString("N2");
                    }
                    else if (bulk_pcs >= 101 && bulk_pcs <= 300)
                    {
                        double disc = subtotal / 100 * Convert.ToInt32(30);
                        double amt = subtotal - disc;
                        double total_a = amt + ExtraCharges + cachet_stamp;
                        total_amt = total_a;

                        txt_Disc_Rate.Text = "30";
                        txt_Disc_Amount.Text = Convert.ToDouble(disc + Discount).ToString("N2");
                    }
                    else if (bulk_pcs >= 301)
                    {
                        double disc = subtotal / 100 * Convert.ToInt32(35);
                        double amt = subtotal - disc;
                        double total_a = amt + ExtraCharges + cachet_stamp;
                        total_amt = total_a;

                        txt_Disc_Rate.Text = "35";
                        txt_Disc_Amount.Text = Convert.ToDouble(disc + Discount).ToString("N2");
                    }
                }

                // These writes run for every calculation. For Express_Id 880 the block below can
                // overwrite them.
                txt_SubTotal.Text = Convert.ToDouble(subtotal).ToString("N2");
                this.txt_Amount.Text = Convert.ToDouble(total_amt).ToString("N2");

                // For Express_Id 880, EX EED or EX EID service on shipment type 2 or 3 above 1000
                // g of charge weight, or EX EID on type 3 at any weight, replaces the discount
                // with a per-kg figure.
                if (comFunction.Express_Id == 880)
                {
                        if ((cmbDiscount.Text.Contains("EX EED SERVICE") && (mod.ShipmentTypeId == "2" || mod.ShipmentTypeId == "3") && Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) > 1000)
                        || (cmbDiscount.Text.Contains("EX EID SERVICE") && (mod.ShipmentTypeId == "2" || mod.ShipmentTypeId == "3") && Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) > 1000)
                        || (cmbDiscount.Text.Contains("EX EID SERVICE") && mod.ShipmentTypeId == "3"))
                    {
                        Amount = Convert.ToDouble(txt_Rate.Text);
                        // The discount and stamp boxes are reset to 0 before being parsed back, so
                        // these locals become 0. Extra charges count only while lbl_disc is
                        // visible.
                        this.txt_Disc_Amount.Text = "0";
                        Discount = Convert.ToDouble(txt_Disc_Amount.Text);

                        ExtraCharges = 0;
                        ExtraCharges = this.lbl_disc.Visible == false ? 0 : Convert.ToDouble(txt_Extra.Text);
                        cachet_stamp = 0;
                        this.txt_Mtd_Amount.Text = cachet_stamp.ToString();
                        cachet_stamp = Convert.ToDouble(txt_Mtd_Amount.Text);

                        // The charge weight is in grams and is rounded up to whole kilograms, so
                        // 2300 g becomes 3 kg.
                        double weight = Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) / 1000;
                        total_kg = Convert.ToInt32(Math.Ceiling(weight));
                        if (mod.ShipmentTypeId == "2")
                        {
                            // Type "2" uses 80 per kg, and every other matching type uses 20.
                            // Example: 3 kg on type 2 gives 240, so with a rate of 1000 the
                            // discount box shows 760.
                            total_kg = total_kg * 80;

                            this.txt_Disc_Amount.Text = Convert.ToDouble(Amount - total_kg).ToString("N2");
                            this.txt_Rate.Text = Convert.ToDouble(Amount).ToString("N2");
                        }
                        else
                        {
                            total_kg = total_kg * 20;
                            this.txt_Disc_Amount.Text = Convert.ToDouble(Amount - total_kg).ToString("N2");
                            this.txt_Rate.Text = Convert.ToDouble(Amount).ToString("N2");
                        }
                        // In this case the subtotal and the payable amount both equal the bare
                        // rate. The extras and stamp locals set above are not added.
                        this.txt_SubTotal.Text = Convert.ToDouble(Amount).ToString("N2");
                        this.txt_Amount.Text = Convert.ToDouble(Amount).ToString("N2");
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors are only reported to the user and are not rethrown, so callers cannot
                // tell that the calculation stopped part way.
                MessageBox.Show(ex.Message);
            }


        }
        /// <summary>
        /// Method to Calculate Discount
        /// </summary>
        /// <param name="mod">Discount Model containg discount on different zone</param>
        public void CalculateDiscount(Discount mod, Discount add_kg_mod)
        {
            // Any conversion or lookup failure inside this block goes to the catch at the end,
            // which shows the message. Boxes already written stay changed.
            try
            {
                // This reads the zone of the destination. It is null when the city is not in
                // listZones, and then the same-zone branch can only match a null zone.
                string cityZone = listZones.Where(x => x.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                    .Select(x => x.Color_Zone).FirstOrDefault();

                // The type is passed on through txt_Disc_Type, and the RATE checks below read it
                // back from that box rather than from mod.
                txt_Disc_Type.Text = mod.Discount_Type.ToString();
                // For GOLOOTLO titles the code box keeps whatever it already held. The same-zone
                // and different-zone GOLOOTLO checks below compare against that existing box text,
                // while the local check compares mod.Discount_Code.
                if (!mod.Discount_Title.ToString().Contains("GOLOOTLO"))
                {
                    txt_Disc_Code.Text = mod.Discount_Code.ToString();
                }
                
                // Only the exact title CUPON copies the code into the coupon box as well.
                if (mod.Discount_Title.ToString() == "CUPON")
                {
                    txt_Cupon_Code.Text = mod.Discount_Code.ToString();
                }
                // Branch choice: the origin city in comFunction.d_city_id equal to the selected
                // destination uses Discount_Local. Otherwise a matching zone uses
                // Discount_Same_Zone, and anything else uses Discount_Diff_Zone.
                if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                {
                    double disc = 0;
                    // GOLOOTLO with code GLMTD takes a percentage of the amount in txt_Mtd_Amount,
                    // not of the rate. Example: 200 at 10% gives 20. The rate box shows the
                    // percentage through Convert.ToInt32, which rounds to even.
                    if ((mod.Discount_Title.ToString().Contains("GOLOOTLO") == true) && (mod.Discount_Code.ToString() == "GLMTD"))
                    {
                        txt_Disc_Rate.Text = Convert.ToInt32(mod.Discount_Local).ToString();
                        disc = Convert.ToDouble(this.txt_Mtd_Amount.Text) / 100 * mod.Discount_Local;
                        disc = Math.Round(disc);
                        txt_Disc_Amount.Text = disc.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else if (mod.Discount_Title.ToString() == "TESTING SERVICE")
                    {
                        txt_Disc_Amount.Text = Convert.ToInt32(mod.Discount_Local).ToString();
                        disc = mod.Discount_Local;
                        txt_Disc_Amount.Text = disc.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = false;
                    }
                    else if (txt_Disc_Type.Text == "RATE")
                    {
                        txt_Disc_Rate.Text = Convert.ToInt32(mod.Discount_Local).ToString();
                        disc = Convert.ToDouble(txt_Rate.Text) / 100 * mod.Discount_Local;
                        if (cmbDiscount.Text == "COURT EC DISCOUNT")
                        {
                            disc = Math.Floor(disc);
                        }
                        else
                        {
                            disc = Math.Round(disc);
                        }
                        txt_Disc_Amount.Text = disc.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else
                    {
                        // For the remaining types the discount is a fixed amount per shipment plus
                        // a fixed amount for each extra kilogram. The charge weight in grams is
                        // first rounded up to whole kg.
                        double chargeKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000;
                        chargeKg = Math.Ceiling(chargeKg);
                        int total_kg = Convert.ToInt32(chargeKg);
                        int Add_charges = 0;
                        // Each shipment type has its own free weight: 22 has 2 kg, 23 has 5, 24
                        // has 10, 25 has 25, 32 has 15, and 2 and 3 have 10. Add_charges counts
                        // the kg above it. For example, type 23 at 7 kg gives 2. The first
                        // matching test wins.
                        if (mod.Shipment_Type_Id == 22 && total_kg - 2 > 0)
                        {
                            Add_charges = total_kg - 2;
                        }
                        else if (mod.Shipment_Type_Id == 23 && total_kg - 5 > 0)
                        {
                            Add_charges = total_kg - 5;
                        }
                        else if (mod.Shipment_Type_Id == 24 && total_kg - 10 > 0)
                        {
                            Add_charges = total_kg - 10;
                        }
                        else if (mod.Shipment_Type_Id == 25 && total_kg - 25 > 0)
                        {
                            Add_charges = total_kg - 25;
                        }
                        else if (mod.Shipment_Type_Id == 32 && total_kg - 15 > 0)
                        {
                            Add_charges = total_kg - 15;
                        }
                        else if (mod.Shipment_Type_Id == 2 && total_kg > 10 || mod.Shipment_Type_Id == 3 && total_kg > 10)
                        {
                            Add_charges = total_kg - 10;
                        }
                        else if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) > 1000)
                        {
                            int f_cityId = Convert.ToInt32(comFunction.d_city_id);
                            int t_cityId = Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
                            // The first kilogram is free, and the rest is counted in 500 g steps
                            // for Express_Id 880 or 1000 g steps otherwise, always rounded up.
                            // Example: 2300 g leaves 1300 g, giving 3 steps for 880 and 2 steps
                            // for others.
                            double extraKg = Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) / 1000 - 1;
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
                            Add_charges = Convert.ToInt32(Math.Ceiling(extraSteps));
                        }


                        // These are substring tests, so "MANGO OLE SPL KHI" already matches its
                        // HUB and BULK variants. Only these names receive the extra-kg amount.
                        if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI")
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                             || (cmbDiscount.Text.Contains("MANGO BULK"))
                             || (cmbDiscount.Text.Contains("MANGO OVERLAND"))
                             || (cmbDiscount.Text.Contains("MANGO ECONOMY"))
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK"))
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE"))
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB"))
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK")))
                        {
                            // Each extra kg adds add_kg_mod's rounded local amount, and the code
                            // box switches to add_kg_mod's code. Example: 3 extra kg at 50 adds
                            // 150. With no add-kg row, nothing is added.
                            if (Add_charges > 0 && add_kg_mod != null)
                            {
                                for (int i = 1; i <= Add_charges; i++)
                                {
                                    disc = disc + (Math.Round(Convert.ToDouble(add_kg_mod.Discount_Local)));
                                }
                                txt_Disc_Code.Text = add_kg_mod.Discount_Code.ToString();
                            }
                        }

                        if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI")
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                            || (cmbDiscount.Text.Contains("MANGO BULK"))
                            || (cmbDiscount.Text.Contains("MANGO OVERLAND"))
                            || (cmbDiscount.Text.Contains("MANGO ECONOMY"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK")) && pcs_count > 1)
                        {
                            // For these names with several pieces, the base plus the extra-kg
                            // amount is charged per piece. Example: base 100, extra 150 and 2
                            // pieces give 500.
                            disc = (mod.Discount_Local + disc) * pcs_count;
                        }
                        else
                        {
                            // Otherwise the base Discount_Local is added once to any extra-kg
                            // amount.
                            disc = mod.Discount_Local + disc;
                        }


                        // A fixed amount has no percentage, so the rate shows 0 and the percent
                        // label is hidden. The amount is written with plain ToString.
                        txt_Disc_Rate.Text = "0";
                        txt_Disc_Amount.Text = disc.ToString();
                        lbl_Disc_Rate_Percent.Visible = false;
                    }

                }
                else if (comFunction.zone == cityZone)
                {
                    double disc = 0;
                    // The same-zone GOLOOTLO case needs the exact title "GOLOOTLO DISCOUNT" and
                    // reads the code from the code box. It takes a percentage of txt_Mtd_Amount
                    // using the same-zone value.
                    if ((mod.Discount_Title.ToString() == "GOLOOTLO DISCOUNT") && (txt_Disc_Code.Text.ToString()) == "GLMTD")
                    {
                        txt_Disc_Rate.Text = Convert.ToInt32(mod.Discount_Local).ToString();
                        disc = Convert.ToDouble(this.txt_Mtd_Amount.Text) / 100 * mod.Discount_Same_Zone;
                        disc = Math.Round(disc);
                        txt_Disc_Amount.Text = disc.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else if (txt_Disc_Type.Text == "RATE")
                    {
                        txt_Disc_Rate.Text = Convert.ToInt32(mod.Discount_Same_Zone).ToString();
                        disc = Convert.ToDouble(txt_Rate.Text) / 100 * mod.Discount_Same_Zone;

                        disc = Math.Round(disc);

                        txt_Disc_Amount.Text = disc.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else
                    {
                        // The free-weight and step rules are the same as in the local branch. Only
                        // the discount column differs.
                        double chargeKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000;
                        chargeKg = Math.Ceiling(chargeKg);
                        int total_kg = Convert.ToInt32(chargeKg);
                        int Add_charges = 0;
                        if (mod.Shipment_Type_Id == 22 && total_kg - 2 > 0)
                        {
                            Add_charges = total_kg - 2;
                        }
                        else if (mod.Shipment_Type_Id == 23 && total_kg - 5 > 0)
                        {
                            Add_charges = total_kg - 5;
                        }
                        else if (mod.Shipment_Type_Id == 24 && total_kg - 10 > 0)
                        {
                            Add_charges = total_kg - 10;
                        }
                        else if (mod.Shipment_Type_Id == 25 && total_kg - 25 > 0)
                        {
                            Add_charges = total_kg - 25;
                        }
                        else if (mod.Shipment_Type_Id == 32 && total_kg - 15 > 0)
                        {
                            Add_charges = total_kg - 15;
                        }
                        else if (mod.Shipment_Type_Id == 2 && total_kg > 10 || mod.Shipment_Type_Id == 3 && total_kg > 10)
                        {
                            Add_charges = total_kg - 10;
                        }
                        else if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) > 1000)
                        {
                            double extraKg = Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) / 1000 - 1;
                            double more_weight = extraKg * 1000;
                            double extraSteps = 0;
                            extraSteps = more_weight / 1000;
                            if (comFunction.Express_Id == 880)
                            {
                                extraSteps = more_weight / 500;

                            }
                            else
                            {
                                extraSteps = more_weight / 1000;
                            }
                            Add_charges = Convert.ToInt32(Math.Ceiling(extraSteps));
                        }


                        // The same substring list as the local branch gates the same-zone extra-kg
                        // amounts from add_kg_mod.
                        if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI")
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                            || (cmbDiscount.Text.Contains("MANGO BULK"))
                            || (cmbDiscount.Text.Contains("MANGO BULK"))
                            || (cmbDiscount.Text.Contains("MANGO OVERLAND"))
                            || (cmbDiscount.Text.Contains("MANGO ECONOMY"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK")))
                        {
                            // Each extra kg adds add_kg_mod's rounded same-zone amount, and the
                            // code box takes add_kg_mod's code.
                            if (Add_charges > 0 && add_kg_mod != null)
                            {
                                for (int i = 1; i <= Add_charges; i++)
                                {
                                    disc = disc + (Math.Round(Convert.ToDouble(add_kg_mod.Discount_Same_Zone)));
                                }
                                txt_Disc_Code.Text = add_kg_mod.Discount_Code.ToString();
                            }
                        }

                        // Here the parentheses wrap the whole list, so any listed name multiplies
                        // by pcs_count only when there is more than one piece.
                        if ((cmbDiscount.Text.Contains("MANGO OLE SPL KHI")
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                             || (cmbDiscount.Text.Contains("MANGO BULK"))
                             || (cmbDiscount.Text.Contains("MANGO OVERLAND"))
                             || (cmbDiscount.Text.Contains("MANGO ECONOMY"))
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK"))
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE"))
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB"))
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))) && pcs_count > 1)
                        {
                            disc = (mod.Discount_Same_Zone + disc) * pcs_count;
                        }
                        else
                        {
                            disc = mod.Discount_Same_Zone + disc;
                        }


                        // The fixed same-zone result is shown as an amount with a rate of 0, and
                        // the percent label is hidden.
                        txt_Disc_Rate.Text = "0";
                        txt_Disc_Amount.Text = disc.ToString();
                        lbl_Disc_Rate_Percent.Visible = false;
                    }

                }
                else
                {
                    double disc = 0;
                    // The different-zone GOLOOTLO case works like the same-zone one, using
                    // Discount_Diff_Zone as the percentage of txt_Mtd_Amount.
                    if ((mod.Discount_Title.ToString() == "GOLOOTLO DISCOUNT") && (txt_Disc_Code.Text.ToString()) == "GLMTD")
                    {
                        txt_Disc_Rate.Text = Convert.ToInt32(mod.Discount_Local).ToString();
                        disc = Convert.ToDouble(txt_Mtd_Amount.Text) / 100 * mod.Discount_Diff_Zone;
                        disc = Math.Round(disc);
                        txt_Disc_Amount.Text = disc.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else if (txt_Disc_Type.Text == "RATE")
                    {
                        txt_Disc_Rate.Text = Convert.ToInt32(mod.Discount_Diff_Zone).ToString();
                        disc = Convert.ToDouble(txt_Rate.Text) / 100 * mod.Discount_Diff_Zone;
                        if (cmbDiscount.Text == "COURT EC DISCOUNT")
                        {
                            disc = Math.Floor(disc);
                        }
                        else
                        {
                            disc = Math.Round(disc);
                        }
                        txt_Disc_Amount.Text = disc.ToString("N2");
                        lbl_Disc_Rate_Percent.Visible = true;
                    }
                    else
                    {
                        // The free-weight and step rules repeat those above, applied to
                        // Discount_Diff_Zone.
                        double chargeKg = Convert.ToDouble(txt_Disc_ChargeWeight.Text) / 1000;
                        chargeKg = Math.Ceiling(chargeKg);
                        int total_kg = Convert.ToInt32(chargeKg);
                        int Add_charges = 0;
                        if (mod.Shipment_Type_Id == 22 && total_kg - 2 > 0)
                        {
                            Add_charges = total_kg - 2;
                        }
                        else if (mod.Shipment_Type_Id == 23 && total_kg - 5 > 0)
                        {
                            Add_charges = total_kg - 5;
                        }
                        else if (mod.Shipment_Type_Id == 24 && total_kg - 10 > 0)
                        {
                            Add_charges = total_kg - 10;
                        }
                        else if (mod.Shipment_Type_Id == 25 && total_kg - 25 > 0)
                        {
                            Add_charges = total_kg - 25;
                        }
                        else if (mod.Shipment_Type_Id == 32 && total_kg - 15 > 0)
                        {
                            Add_charges = total_kg - 15;
                        }
                        else if (mod.Shipment_Type_Id == 2 && total_kg > 10 || mod.Shipment_Type_Id == 3 && total_kg > 10)
                        {
                            Add_charges = total_kg - 10;
                        }
                        else if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) > 1000)
                        {
                            double extraKg = Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) / 1000 - 1;
                            double more_weight = extraKg * 1000;
                            double extraSteps = 0;
                            extraSteps = more_weight / 1000;
                            if (comFunction.Express_Id == 880)
                            {
                                extraSteps = more_weight / 500;

                            }
                            else
                            {
                                extraSteps = more_weight / 1000;
                            }
                            Add_charges = Convert.ToInt32(Math.Ceiling(extraSteps));
                        }


                        // This list is shorter. MANGO OVERLAND and MANGO ECONOMY do not match it,
                        // so in a different zone they get neither extra-kg amounts nor per-piece
                        // multiplication. The KHI and LHE BULK names still match through their
                        // shorter prefixes.
                        if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI")
                             || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                             || (cmbDiscount.Text.Contains("MANGO BULK"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB")))
                        {
                            // Each extra kg adds add_kg_mod's rounded different-zone amount, and
                            // the code box takes add_kg_mod's code.
                            if (Add_charges > 0 && add_kg_mod != null)
                            {
                                for (int i = 1; i <= Add_charges; i++)
                                {
                                    disc = disc + (Math.Round(Convert.ToDouble(add_kg_mod.Discount_Diff_Zone)));
                                }
                                txt_Disc_Code.Text = add_kg_mod.Discount_Code.ToString();
                            }
                        }

                        if ((cmbDiscount.Text.Contains("MANGO OLE SPL KHI")
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                            || (cmbDiscount.Text.Contains("MANGO BULK"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE"))
                            || (cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB"))) && pcs_count > 1)
                        {

                            // Several pieces on a listed name charge the base plus the extra-kg
                            // amount per piece.
                            disc = (mod.Discount_Diff_Zone + disc) * pcs_count;
                        }
                        else
                        {
                            disc = mod.Discount_Diff_Zone + disc;
                        }

                        // The different-zone fixed result is shown as an amount with a rate of 0,
                        // and the percent label is hidden.
                        txt_Disc_Rate.Text = "0";
                        txt_Disc_Amount.Text = disc.ToString();
                        lbl_Disc_Rate_Percent.Visible = false;
                    }

                }



                // From here the steps match CalculateDynamicDiscount. The discount box written by
                // whichever branch ran is parsed back, so its text must be numeric.
                double Amount = Convert.ToDouble(txt_Rate.Text);
                double Discount = Convert.ToDouble(txt_Disc_Amount.Text);
                double ExtraCharges = 0;
                double.TryParse(txt_Extra.Text, out ExtraCharges);

                double cachet_stamp = 0;
                double.TryParse(txt_Mtd_Amount.Text, out cachet_stamp);


                double subtotal = Convert.ToDouble(Amount - Discount);
                double total_amt = Convert.ToDouble(Amount - Discount + ExtraCharges + cachet_stamp);


                // COMBINED rows get the piece-count tiers on top of the zone discount. With no
                // tier match, total_amt keeps its plain value.
                if (mod.Discount_Calculation == "COMBINED")
                {
                        this.bulk_pcs = this.total_pcs + Convert.ToInt32(this.pcs_count);


                    // The tiers are 50 pieces for 10%, 51 to 100 for 15%, 101 to 300 for 30%, and
                    // 301 or more for 35%. Each is applied to the subtotal after the zone
                    // discount.
                    if (bulk_pcs == 50)
                    {
                        double disc = subtotal / 100 * Convert.ToInt32(10);
                        double amt = subtotal - disc;
                        double total_a = amt + ExtraCharges + cachet_stamp;
                        total_amt = total_a;

                        txt_Disc_Rate.Text = "10";
                        // The discount box shows the zone discount plus the tier discount, while
                        // txt_SubTotal below keeps the subtotal from before the tier.
                        txt_Disc_Amount.Text = Convert.ToDouble(disc + Discount).ToString("N2");
                    }
                    else if (bulk_pcs >= 51 && bulk_pcs <= 100)
                    {
                        double disc = subtotal / 100 * Convert.ToInt32(15);
                        double amt = subtotal - disc;
                        double total_a = amt + ExtraCharges + cachet_stamp;
                        total_amt = total_a;

                        txt_Disc_Rate.Text = "15";
                        txt_Disc_Amount.Text = Convert.ToDouble(disc + Discount).ToString("N2");
                    }
                    else if (bulk_pcs >= 101 && bulk_pcs <= 300)
                    {
                        double disc = subtotal / 100 * Convert.ToInt32(30);
                        double amt = subtotal - disc;
                        double total_a = amt + ExtraCharges + cachet_stamp;
                        total_amt = total_a;

                        txt_Disc_Rate.Text = "30";
                        txt_Disc_Amount.Text = Convert.ToDouble(disc + Discount).ToString("N2");
                    }
                    else if (bulk_pcs >= 301)
                    {
                        double disc = subtotal / 100 * Convert.ToInt32(35);
                        double amt = subtotal - disc;
                        double total_a = amt + ExtraCharges + cachet_stamp;
                        total_amt = total_a;

                        txt_Disc_Rate.Text = "35";
                        txt_Disc_Amount.Text = Convert.ToDouble(disc + Discount).ToString("N2");
                    }
                }

                txt_SubTotal.Text = Convert.ToDouble(subtotal).ToString("N2");
                this.txt_Amount.Text = Convert.ToDouble(total_amt).ToString("N2");

                // For Express_Id 880, SPECIAL DISCOUNT on shipment type 2 or 3 replaces everything
                // above with the per-kg figure, whatever the weight.
                if (comFunction.Express_Id == 880)
                {

                    if (cmbDiscount.Text.Contains("SPECIAL DISCOUNT") && (mod.Shipment_Type_Id == 2 || mod.Shipment_Type_Id == 3))
                    {
                        Amount = Convert.ToDouble(txt_Rate.Text);
                        // The discount box is zeroed first, so Discount reads back as 0.
                        this.txt_Disc_Amount.Text = "0";
                        Discount = Convert.ToDouble(txt_Disc_Amount.Text);

                        ExtraCharges = 0;
                        double.TryParse(txt_Extra.Text, out ExtraCharges);
                        cachet_stamp = 0;
                        double.TryParse(txt_Mtd_Amount.Text, out cachet_stamp);

                        // The weight is rounded up to whole kg. Type 2 uses 80 per kg and type 3
                        // uses 20. Example: 1500 g on type 3 is 2 kg, or 40, so a rate of 600
                        // shows a discount of 560.
                        double weight = Convert.ToDouble(this.txt_Disc_ChargeWeight.Text) / 1000;
                        int total_kg = Convert.ToInt32(Math.Ceiling(weight));
                        if (mod.Shipment_Type_Id == 2)
                        {
                            total_kg = total_kg * 80;

                            this.txt_Disc_Amount.Text = Convert.ToDouble(Amount - total_kg).ToString("N2");
                            this.txt_Rate.Text = Convert.ToDouble(Amount).ToString("N2");
                        }
                        else
                        {
                            total_kg = total_kg * 20;
                            this.txt_Disc_Amount.Text = Convert.ToDouble(Amount - total_kg).ToString("N2");
                            this.txt_Rate.Text = Convert.ToDouble(Amount).ToString("N2");
                        }
                        // The subtotal and the payable amount are both set to the bare rate.
                        this.txt_SubTotal.Text = Convert.ToDouble(Amount).ToString("N2");
                        this.txt_Amount.Text = Convert.ToDouble(Amount).ToString("N2");
                    }
                }


            }

            catch (Exception ex)
            {
                // The failure is only shown, and the method returns normally afterwards.
                MessageBox.Show(ex.Message);
            }

        }
        // clear from
        private void From_Clear()
        {
            // Resets the entry boxes for the next shipment. The flyer number box is disabled for
            // shipment type 20 and is not re-enabled here.
            txt_FlyerNo.Text = "";
            if (cmb_Disc_ship_type.SelectedIndex > -1)
                if ((int)cmb_Disc_ship_type.SelectedValue == 20)
                {
                    txt_FlyerNo.Enabled = false;
                }

            txt_Disc_ToName.Clear();
            txt_Disc_AddTo.Clear();
            txt_Disc_Phto.Clear();
            // The mobile box is preset to "03" rather than cleared, so the next entry starts with
            // those digits.
            txt_Disc_Mobto.Text = "03";
            txt_Disc_Pcs.Text = "1";
            // The default weight of 0.25 and the charge weight of 250 are the same quantity,
            // because the charge weight is held in grams and the calculations divide it by 1000.
            txt_Disc_Weight.Text = "0.25";
            txt_Disc_DValue.Text = "1";
            txt_Rate.Text = "0";
            txt_Disc_Rate.Text = "0";
            compaigndiscountAmount = 0;
            txt_Disc_Item.Clear();
            txt_Disc_ChargeWeight.Text = "250";
            // Clearing these fields stops values from the previous shipment carrying over into the
            // next one.
            Sno = null;
            LeopardName = null;
            LeopardCode = null;
            compaigndiscountAmount = 0;
            compaigndiscountPercent = 0;

            // This conversion is not inside a try, so non-numeric counter text throws to the
            // caller. When the counter is 0 or less, the destination city is set from TextBox1.
            if (Convert.ToInt32(this.txt_Disc_Counter.Text) <= 0)
            {
                cmb_Disc_City.Text = TextBox1.Text;

            }
            // Focus returns to the CN number box for the next entry.
            txt_Disc_cnno.Focus();


            // Removes the rows of the previous shipment's value-added services.
            dg_vas.Rows.Clear();
            dg_vas.Refresh();

            // Restores the default visibility that the discount methods change, including the
            // percent label that fixed-amount discounts hide.
            lbl_disc_rate.Visible = false;
            lbl_disc.Visible = true;
            txt_Disc_Rate.Visible = true;
            lbl_Disc_Rate_Percent.Visible = true;

        }


    }
}
