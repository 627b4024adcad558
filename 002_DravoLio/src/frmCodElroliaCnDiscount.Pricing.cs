/*
 * Prices a discounted COD consignment when its chargeable weight field is validated, and then
 * works out the MTD, value-added-service and insurance parts of the amount. The validating handler
 * checks the required selections and the weight, fills a RateParam from the form and gets a rate
 * from ClientRateCalculate. It writes the rate, subtotal and amount text boxes, then calls
 * CalculateMtdRates and either CalculateInsuranceAmmount or an inline percentage sum. The steps
 * share state through the form's text boxes and fields such as elroliaRate, GeoArea, Mt_Rate,
 * Mtd_Id and Mtd_Date, so each step reads totals that earlier steps wrote as "N2" strings.
 */
namespace DravoLio
{
    using eDAL;
    using Microsoft.VisualBasic;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmCodElroliaCnDiscount : Form
    {
        private void txt_Disc_ChargeWeight_Validating_1(object sender, CancelEventArgs e)
        {
            RateParam param = new RateParam();
            ClientRateCalculate calculate = new ClientRateCalculate();
            double weight;
            // A failed parse leaves weight at 0, so text that is not a number falls into the
            // out-of-range message branch below instead of throwing.
            double.TryParse(this.txt_Disc_ChargeWeight.Text, out weight);
            try
            {
                // A counter of "0" clears the price fields first, so a zero or failed rate below
                // leaves zeros rather than an older price.
                if (this.txt_Disc_Counter.Text == "0")
                {
                    this.txt_SubTotal.Text = "0";
                    this.txt_Amount.Text = "0";
                    this.txt_Rate.Text = "0";
                    this.txt_Disc_Rate.Text = "0";
                }
                // Each required combo must have a selection; cancelling the event keeps focus on
                // the combo that is missing a value.
                if (this.cmbDiscount.SelectedIndex <= -1)
                {
                    this.cmbDiscount.Focus();
                    e.Cancel = true;
                    return;
                }
                if (this.cmb_Disc_ship_type.SelectedIndex <= -1)
                {
                    this.cmb_Disc_ship_type.Focus();
                    e.Cancel = true;
                    return;
                }
                if (this.cmb_Disc_City.SelectedIndex <= -1)
                {
                    this.cmb_Disc_City.Focus();
                    e.Cancel = true;
                    return;
                }
                if (!string.IsNullOrEmpty(this.txt_Disc_ChargeWeight.Text))
                {
                    // The range is an open lower bound and an inclusive upper bound: 0 is rejected
                    // and 100000 is accepted.
                    if ((weight > 0.0) && (weight <= 100000.0))
                    {
                        param.ClientId = this.txt_Disc_Clnt_id.Text;
                        param.Destination = this.cmb_Disc_City.SelectedValue.ToString();
                        // FirstOrDefault returns null when no shipment matches the selected type,
                        // and reading Local_Rates_Apply then throws, which the catch at the end
                        // reports in a message box.
                        param.LocalRateApply = listShip.Where<Shipment>(s => s.Shipment_Code_Id == Convert.ToInt32(this.cmb_Disc_ship_type.SelectedValue)).FirstOrDefault<Shipment>().Local_Rates_Apply;
                        param.PayMode = this.cmb_PayMode.Text;
                        param.Shipment = Convert.ToInt16(this.cmb_Disc_ship_type.SelectedValue);
                        param.Station = comFunction.d_city_id;
                        if (((this.cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || this.cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")) || (this.cmbDiscount.Text == "MANGO BULK")) && (Convert.ToDouble(this.txt_Disc_Weight.Text) < 5))
                        {
                            param.Weight = Convert.ToDecimal(5000);
                        }
                        else
                        {
                            param.Weight = Convert.ToDecimal(this.txt_Disc_ChargeWeight.Text);
                        }
                        param.Extra = 0M;
                        // The pieces, as the retail form rates its COD services: the distance tariff
                        // prices them per piece.
                        param.Pcs = Convert.ToInt32(this.txt_Disc_Pcs.Text);
                        param.Discount_Type = this.cmbDiscount.Text;
                        CityHelper helper = new CityHelper();
                        List<City> source = helper.getOverlandZone(comFunction.login_city_zone);
                        // Looks up the overland zone of the login city. If that city is not in the
                        // list, str is null and the destination is not replaced.
                        string str = (from cty in source
                                      where cty.CITY_ID.ToString() == comFunction.login_city_id
                                      select cty.Overland_Zone).FirstOrDefault<string>();
                        // When a MANGO discount, overland zone "A" and shipment type "3" all hold,
                        // the destination becomes the zone "B" city that GetZoneCity returns for
                        // d_city_id.
                        if (((this.cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || this.cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")) || (this.cmbDiscount.Text == "MANGO BULK")) && ((str == "A") && (this.cmb_Disc_ship_type.SelectedValue.ToString() == "3")))
                        {
                            City zoneCity = helper.GetZoneCity(comFunction.d_city_id, "B");
                            param.Destination = zoneCity.CITY_ID.ToString();
                        }
                        this.elroliaRate = calculate.RateCalculator(param);
                        // When the rate is zero or less, the rate, subtotal and amount fields are
                        // not set here, but the MTD, VAS and insurance steps below still run.
                        if (this.elroliaRate.Rate > 0M)
                        {
                            // This is the negation of the weight-substitution condition above.
                            // Non-MANGO types, or a weight of 5 or more, show the amount as
                            // returned. Otherwise the amount is multiplied by pcs_count.
                            if (((!this.cmbDiscount.Text.Contains("MANGO OLE SPL KHI") && !this.cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")) && (this.cmbDiscount.Text != "MANGO BULK")) || (Convert.ToDouble(this.txt_Disc_Weight.Text) >= 5))
                            {
                                this.txt_Rate.Text = this.elroliaRate.Amount.ToString("N2");
                            }
                            else
                            {
                                this.txt_Rate.Text = (this.elroliaRate.Amount * this.pcs_count).ToString("N2");
                            }
                            // Subtotal is rounded insurance (declared value times percent over
                            // 100) plus rate, extra, MTD amount and fuel impact. For example, 3000
                            // at 2% adds Math.Round(60) = 60.
                            this.txt_SubTotal.Text = (Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(this.txt_Disc_Rate.Text) + Convert.ToDouble(this.txt_Extra.Text) + Convert.ToDouble(this.txt_Mtd_Amount.Text) + Convert.ToDouble(this.txt_disc_fuel_impact.Text)).ToString("N2");
                            this.txt_Amount.Text = (Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(this.txt_Disc_Rate.Text) + Convert.ToDouble(this.txt_Extra.Text) + Convert.ToDouble(this.txt_Mtd_Amount.Text) + Convert.ToDouble(this.txt_disc_fuel_impact.Text)).ToString("N2");
                            this.GeoArea = this.elroliaRate.Geo_Area;
                        }

                        // The subtotal and amount above read txt_Mtd_Amount before this call
                        // rewrites it.
                        this.CalculateMtdRates();
                        this.findDiscountCode();
                        // The "N2" amount text is parsed back to a double and then rounded to an
                        // int. Convert.ToInt32 rounds halves to even, so 1234.50 becomes 1234.
                        this.CalculateTotalVas(Convert.ToInt32(Convert.ToDouble(this.txt_Amount.Text)));
                        // With rdoNI checked, insurance is the plain percentage with no 50
                        // minimum, and the amount is recalculated without the MTD amount.
                        // Otherwise CalculateInsuranceAmmount applies the minimum rules.
                        if (this.rdoNI.Checked)
                        {
                            this.txt_Amount.Text = (Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(this.txt_Rate.Text) + Convert.ToDouble(this.txt_Extra.Text) + Convert.ToDouble(this.txt_disc_fuel_impact.Text)).ToString("N2");
                            this.txt_InsuranceAmount.Text = Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0).ToString("N2");
                        }
                        else
                        {
                            CalculateInsuranceAmmount();
                        }
                    }
                    else
                    {
                        // Focus moves to the weight box, but e.Cancel stays false.
                        MessageBox.Show("Weight must be entered between 0.25kg to 100kg");
                        this.txt_Disc_Weight.Focus();
                    }
                }
                else
                {
                    this.txt_Disc_Weight.Focus();
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                // Conversion and lookup failures in any step above, including an exception
                // rethrown by CalculateMtdRates, end up here as a message box.
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Sets the amount and insurance fields from the declared value and insurance percent. A 50
        /// minimum applies below a threshold that depends on the percent.
        /// </summary>
        private void CalculateInsuranceAmmount()
        {
            // This conversion runs before any check, so a non-numeric percent throws to the
            // caller.
            double insurancePercent = Convert.ToDouble(this.txt_InsuranceValue.Text);
            // Because the check below stops on non-numeric text, the 0.0 fallback is only a guard
            // for that failing path.
            double declaredValue = Information.IsNumeric(this.txt_Disc_DValue.Text) ? Convert.ToDouble(this.txt_Disc_DValue.Text) : 0.0;
            if (!Information.IsNumeric(this.txt_Disc_DValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                this.txt_Disc_DValue.Focus();
            }
            else if (Convert.ToDouble(this.txt_Disc_DValue.Text) <= 0.0)
            {
                MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txt_Disc_DValue.Focus();
            }
            else if (insurancePercent == 0.0)
            {
                this.txt_Amount.Text = (Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(this.txt_Rate.Text) + Convert.ToDouble(this.txt_Extra.Text) + Convert.ToDouble(this.txt_disc_fuel_impact.Text)).ToString("N2");
                this.txt_InsuranceAmount.Text = Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0).ToString("N2");
            }
            else if (insurancePercent == 2.0)
            {
                // At 2%, a declared value below 2500 is charged a flat 50; for example 2000 gives
                // 50. A value of 2500 or more is charged the rounded percentage; for example 3000
                // gives 60.
                if (declaredValue < 2500.0)
                {
                    this.txt_Amount.Text = (50.0 + Convert.ToDouble(this.txt_Rate.Text) + Convert.ToDouble(this.txt_Extra.Text) + Convert.ToDouble(this.txt_disc_fuel_impact.Text)).ToString("N2");
                    this.txt_InsuranceAmount.Text = "50";
                }
                else
                {
                    this.txt_Amount.Text = (Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(this.txt_Rate.Text) + Convert.ToDouble(this.txt_Extra.Text) + Convert.ToDouble(this.txt_disc_fuel_impact.Text)).ToString("N2");
                    this.txt_InsuranceAmount.Text = Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0).ToString("N2");
                }
            }
            else
            {
                // Any other percent uses a 5000 threshold. At 1%, 4000 gives the flat 50 and 6000
                // gives Math.Round(60) = 60.
                if (declaredValue < 5000.0)
                {
                    this.txt_Amount.Text = (50.0 + Convert.ToDouble(this.txt_Rate.Text) + Convert.ToDouble(this.txt_Extra.Text) + Convert.ToDouble(this.txt_disc_fuel_impact.Text)).ToString("N2");
                    this.txt_InsuranceAmount.Text = "50";
                }
                else
                {
                    this.txt_Amount.Text = (Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(this.txt_Rate.Text) + Convert.ToDouble(this.txt_Extra.Text) + Convert.ToDouble(this.txt_disc_fuel_impact.Text)).ToString("N2");
                    this.txt_InsuranceAmount.Text = Math.Round(Convert.ToDouble(this.txt_Disc_DValue.Text) * Convert.ToDouble(this.txt_InsuranceValue.Text) / 100.0).ToString("N2");
                }
            }
        }

        private void txt_Disc_ChargeWeight_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Sets Mt_Rate and txt_Mtd_Amount from the online MTD rate tables when an MTD id and date
        /// are set. Otherwise it resets the MTD state to zero.
        /// </summary>
        public void CalculateMtdRates()
        {
            try
            {
                if ((this.Mtd_Id > 0) && !string.IsNullOrEmpty(this.Mtd_Date))
                {
                    MtdHelper helper = new MtdHelper();
                    this.MT_Rate_List = helper.getMtdRates();
                    // Only rates with Is_Online equal to 1 are kept, and MT_Rate_List is
                    // overwritten with that filtered list.
                    this.MT_Rate_List = (from mdt in this.MT_Rate_List where mdt.Is_Online == 1 select mdt).ToList<MtdRates>();
                    // Takes the first rate in list order for this Mtd_Id whose Effective_At is on
                    // or before Mtd_Date. That is not always the most recent one. A Mtd_Date that
                    // cannot be parsed throws.
                    MtdRates rates = (from mdt in this.MT_Rate_List where (mdt.Mtd_Id == this.Mtd_Id) && DateTime.Compare(Convert.ToDateTime(this.Mtd_Date), mdt.Effective_At) >= 0 select mdt).FirstOrDefault<MtdRates>();
                    // Zone of d_city_id from listZones; it is null when the city is not listed.
                    string first = (from c in listZones
                                    where c.City_ID == comFunction.d_city_id
                                    select c.Zone).FirstOrDefault<string>();
                    // When no rate matches, Mt_Rate keeps whatever value it had before, and that
                    // value is still written below.
                    if (rates != null)
                    {
                        // A destination equal to d_city_id takes the local rate. Otherwise the
                        // rate depends on whether comFunction.zone equals the zone found above.
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(this.cmb_Disc_City.SelectedValue.ToString()))
                        {
                            this.Mt_Rate = rates.Local_Rate;
                        }
                        else if (comFunction.zone == first)
                        {
                            this.Mt_Rate = rates.Same_Zone_Rate;
                        }
                        else if (comFunction.zone != first)
                        {
                            this.Mt_Rate = rates.Diff_Zone_Rate;
                        }
                    }
                    this.txt_Mtd_Amount.Text = this.Mt_Rate.ToString();
                }
                else
                {
                    // Clears both MTD fields so that a later call stays in this branch until they
                    // are set again.
                    this.Mtd_Id = 0;
                    this.Mtd_Date = "";
                    this.txt_Mtd_Amount.Text = "0";
                }
            }
            catch (Exception exception)
            {
                // Rethrows to the caller; inside the weight handler, that handler's catch shows
                // the message.
                throw exception;
            }
        }
    }
}
