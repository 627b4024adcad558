/*
 * Works out the fuel impact charge for a shipment on the discount form, and fills in a shipment's
 * default weight and related fields from the chosen shipment type. addfuelimpact reads the VAS
 * rate rows, the ship type and city combos and the two weight boxes, and writes only
 * txt_disc_fuel_impact.Text. It reads whatever the weight boxes hold when it is called, so it has
 * to run after fillShipmentWeight or a weight edit for its result to match them. Changing the city
 * or the charge weight calls ClearMtd. A city change also clears the discount and, on non-manual
 * forms, calls GetCn.
 */
using eDAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;
namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        /// <summary>
        /// Picks one of three rate tables: same city, same zone or other zone. Inside that table it
        /// picks a rate by ship type or by weight band, then writes the charge as text. Any
        /// exception, such as non-numeric weight text or an empty combo selection, ends in the
        /// catch below and leaves the fuel impact box unchanged.
        /// </summary>
        public void addfuelimpact()
        {
            try
            {
                VASHelper VasHelper = new VASHelper();
                // With no VAS rows there are no rates to price from, so the user is told and
                // nothing is written.
                List<VAS> allVass = VasHelper.getAllVas();
                if (allVass == null || !(allVass.Count > 0))
                {
                    MessageBox.Show("Please update VAS");
                    return;
                }
                CityHelper cityHelper = new CityHelper();
                List<City> allCities = cityHelper.getAllClients(true);

                // SelectedValue.ToString() throws when nothing is selected. The catch below then
                // shows that exception's message instead of a charge.
                int d_shp_id = Convert.ToInt32(cmb_Disc_ship_type.SelectedValue.ToString());
                string sDestinationCity = allVass.Where(x => x.code == d_shp_id).Select(x => x.vas).FirstOrDefault();
                List<VAS> chargesList = allVass.Where(x => x.vas == "Fuel Impact" && x.code == d_shp_id).ToList();
                // The zone is found by a case-insensitive match of the city combo's text against
                // value1. If no entry matches, cityZone is null, which differs from any non-null
                // comFunction.zone and so leads to the other-zone branch.
                string cityZone = listZones.Where(x => x.value1.ToLower() == cmb_Disc_City.Text.ToLower()).Select(x => x.value2).FirstOrDefault();

                int cityID = Convert.ToInt32(comFunction.d_city_id);
                int cityIDNu = Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
                // The two city ids are treated as the same city in either order, alongside the
                // plain equal-id case. Both cases use the same-city rates.
                if ((cityID == 1202 && cityIDNu == 486)
                    || (cityID == 486 && cityIDNu == 1202)
                    || (cityID == cityIDNu))
                {
                    // The chargeable weight is the larger of the actual and the volumetric weight.
                    // For example, 1.2 and 0.8 give 1.2.
                    double chWt = Convert.ToDouble(txt_Disc_Weight.Text) > Convert.ToDouble(txt_Disc_VWeight.Text) ? Convert.ToDouble(txt_Disc_Weight.Text) : Convert.ToDouble(txt_Disc_VWeight.Text);

                    // Scaling by 1000 puts the band limits 500, 2000 and 5000 at chargeable
                    // weights 0.5, 2 and 5. For example, 1.2 becomes 1200 and falls in the second
                    // band.
                    double wtinkg = chWt * 1000;

                    // These three ship types skip the weight bands. They pay one rate per started
                    // unit of chargeable weight.
                    if (d_shp_id == 2 || d_shp_id == 33 || d_shp_id == 42)
                    {
                        List<VAS> chargesFland = allVass.Where(x => x.vas == "Fuel Impact").ToList();
                        double wtkg = wtinkg / 1000;
                        double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                        // In the same-city table the rate row is the one whose code equals the
                        // ship type. FirstOrDefault on the int value yields 0 when no row matches,
                        // so a missing rate gives a charge of 0 rather than an error. For example,
                        // a weight of 2.3 is rounded up to 3, so the charge is 3 times the rate.
                        double fuelImpactCharges = (chargesFland.Where(x => x.code == d_shp_id).Select(x => x.value).FirstOrDefault()) * wt;
                        txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();

                    }
                    else
                    {
                        List<VAS> res = allVass.Where(x => x.vas == "Fuel Impact").ToList();

                        // The bands are: up to 500, a flat rate; over 500 up to 2000, a rate times
                        // the rounded-up weight; over 2000 and under 5000, a base plus an excess
                        // part; 5000 and above, a rate times the rounded-up weight. The boundary
                        // values 500 and 2000 fall in the lower band, and 5000 falls in the last.
                        if (wtinkg <= 500)
                        {
                            // In this band the flat rate is written as it is, whatever the exact
                            // weight.
                            int fuelImpactCharges = res.Where(x => x.code == 22).Select(x => x.value).FirstOrDefault();
                            txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();
                        }
                        else if (wtinkg > 500 && wtinkg <= 2000)
                        {
                            double wtkg = wtinkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                            // For example, 1200 gives 1.2, rounded up to 2, so the charge is twice
                            // the code 36 rate.
                            double fuelImpactCharges = (res.Where(x => x.code == 36).Select(x => x.value).FirstOrDefault()) * wt;
                            txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();
                        }
                        else if (wtinkg > 2000 && wtinkg < 5000)
                        {
                            // The base is twice the code 37 rate, computed in int. The part above
                            // 2000 is rounded up to whole units and multiplied by the code 4 rate.
                            // For example, 3500 leaves 1500, which becomes 1.5 and rounds up to 2,
                            // so the total is 2×rate37 + 2×rate4.
                            int perkg = (res.Where(x => x.code == 37).Select(x => x.value).FirstOrDefault()) * 2;
                            double remkg = Math.Ceiling(Convert.ToDouble(wtinkg - 2000));
                            double remwt = remkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(remwt)));
                            double fuelImpactCharges = (res.Where(x => x.code == 4).Select(x => x.value).FirstOrDefault()) * wt;
                            double total = perkg + fuelImpactCharges;
                            txt_disc_fuel_impact.Text = total.ToString();
                        }
                        else
                        {
                            // Weights of exactly 5000 and above land here. The whole chargeable
                            // weight, not just the excess, is rounded up and multiplied by the
                            // code 3 rate.
                            double wtkg = wtinkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                            double fuelImpactCharges = (res.Where(x => x.code == 3).Select(x => x.value).FirstOrDefault()) * wt;
                            txt_disc_fuel_impact.Text = Convert.ToString(fuelImpactCharges);
                        }
                    }
                }
                else if (comFunction.zone == cityZone)
                {
                    double chWt = Convert.ToDouble(txt_Disc_Weight.Text) > Convert.ToDouble(txt_Disc_VWeight.Text) ? Convert.ToDouble(txt_Disc_Weight.Text) : Convert.ToDouble(txt_Disc_VWeight.Text);
                    double wtinkg = chWt * 1000;

                    if (d_shp_id == 2 || d_shp_id == 33 || d_shp_id == 42)
                    {
                        List<VAS> chargesFland = allVass.Where(x => x.vas == "Fuel Impact").ToList();
                        double wtkg = wtinkg / 1000;
                        double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                        // Unlike the same-city branch, these three ship types use the fixed code
                        // 29 row rather than the row matching their own ship type code.
                        int countryCharges = chargesFland.Where(x => x.code == 29).Select(x => x.value).FirstOrDefault();
                        double fuelImpactCharges = (countryCharges) * wt;

                        txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();
                    }
                    else
                    {
                        List<VAS> res = allVass.Where(x => x.vas == "Fuel Impact").ToList();

                        if (wtinkg <= 500)
                        {
                            double zone1 = res.Where(x => x.code == 25).Select(x => x.value).FirstOrDefault();
                            txt_disc_fuel_impact.Text = zone1.ToString();
                        }
                        else if (wtinkg > 500 && wtinkg <= 2000)
                        {
                            double wtkg = wtinkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                            // The second band here uses the same code 29 rate that the three flat
                            // ship types above use.
                            double countryCharges = res.Where(x => x.code == 29).Select(x => x.value).FirstOrDefault();
                            double fuelImpactCharges = countryCharges * wt;
                            txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();
                        }
                        else if (wtinkg > 2000 && wtinkg < 5000)
                        {
                            // The base is twice the code 30 rate, plus the code 27 rate times the
                            // rounded-up units above 2000. This is the same arithmetic as the
                            // same-city third band.
                            int perkg = (res.Where(x => x.code == 30).Select(x => x.value).FirstOrDefault()) * 2;
                            double remkg = Math.Ceiling(Convert.ToDouble(wtinkg - 2000));
                            double remwt = remkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(remwt)));
                            double fuelImpactCharges = (res.Where(x => x.code == 27).Select(x => x.value).FirstOrDefault()) * wt;
                            double total = perkg + fuelImpactCharges;
                            txt_disc_fuel_impact.Text = total.ToString();
                        }
                        else
                        {
                            double wtkg = wtinkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                            double fuelImpactCharges = (res.Where(x => x.code == 26).Select(x => x.value).FirstOrDefault()) * wt;
                            txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();
                        }
                    }
                }
                else if (comFunction.zone != cityZone) //ZONE2
                {
                    double chWt = Convert.ToDouble(txt_Disc_Weight.Text) > Convert.ToDouble(txt_Disc_VWeight.Text) ? Convert.ToDouble(txt_Disc_Weight.Text) : Convert.ToDouble(txt_Disc_VWeight.Text);
                    double wtinkg = chWt * 1000;

                    if (d_shp_id == 2 || d_shp_id == 33 || d_shp_id == 42)
                    {
                        List<VAS> chargesFland = allVass.Where(x => x.vas == "Fuel Impact").ToList();
                        double wtkg = wtinkg / 1000;
                        double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                        // The three flat ship types are priced from code 29 here too, the same as
                        // in the same-zone branch.
                        int countryCharges = chargesFland.Where(x => x.code == 29).Select(x => x.value).FirstOrDefault();
                        double fuelImpactCharges = (countryCharges) * wt;

                        txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();
                    }
                    else
                    {
                        List<VAS> res = allVass.Where(x => x.vas == "Fuel Impact").ToList();

                        if (wtinkg <= 500)
                        {
                            double zone1 = res.Where(x => x.code == 38).Select(x => x.value).FirstOrDefault();
                            txt_disc_fuel_impact.Text = zone1.ToString();
                        }
                        else if (wtinkg > 500 && wtinkg <= 2000)
                        {
                            double wtkg = wtinkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                            double countryCharges = res.Where(x => x.code == 29).Select(x => x.value).FirstOrDefault();
                            double fuelImpactCharges = countryCharges * wt;
                            txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();
                        }
                        else if (wtinkg > 2000 && wtinkg < 5000)
                        {
                            // The base is twice the code 39 rate, plus the code 40 rate times the
                            // rounded-up units above 2000.
                            int perkg = (res.Where(x => x.code == 39).Select(x => x.value).FirstOrDefault()) * 2;
                            double remkg = Math.Ceiling(Convert.ToDouble(wtinkg - 2000));
                            double remwt = remkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(remwt)));
                            double fuelImpactCharges = (res.Where(x => x.code == 40).Select(x => x.value).FirstOrDefault()) * wt;
                            double total = perkg + fuelImpactCharges;
                            txt_disc_fuel_impact.Text = total.ToString();
                        }
                        else
                        {
                            double wtkg = wtinkg / 1000;
                            double wt = Convert.ToDouble(Math.Ceiling(Convert.ToDouble(wtkg)));
                            double fuelImpactCharges = (res.Where(x => x.code == 41).Select(x => x.value).FirstOrDefault()) * wt;
                            txt_disc_fuel_impact.Text = fuelImpactCharges.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown. The calculation is abandoned without
                // writing a result.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills in the weight and flyer fields for the ship type text, and for one type also the
        /// recipient fields and the city. The branches are tested in order and the first match
        /// wins, so a text holding several of the substrings takes the earliest branch. Unlike
        /// addfuelimpact, this method has no try block, so failed casts propagate to the caller.
        /// </summary>
        private void fillShipmentWeight()
        {
            if (!string.IsNullOrEmpty(cmb_Disc_ship_type.Text))
            {
                if (cmb_Disc_ship_type.Text.Contains("MOFA"))
                {
                    // For this type the weight is fixed at 1. The address is filled in and locked,
                    // the recipient fields are cleared for entry, the mobile box is preset with a
                    // prefix, and the flyer box is hidden.
                    txt_Disc_Weight.Text = "1";
                    txt_Disc_Item.Text = txt_Disc_Weight.Text + " Documents";
                    txt_Disc_AddTo.Text = "Ministry of foreign affairs attestation Islamabad";

                    //To Name
                    txt_Disc_ToName.Text = "";
                    //To Mobile
                    txt_Disc_Mobto.Text = "03";
                    //To Phone
                    txt_Disc_Phto.Text = "";

                    txt_Disc_ToName.Enabled = true;
                    txt_Disc_Mobto.Enabled = true;
                    txt_Disc_Phto.Enabled = true;
                    txt_Disc_AddTo.Enabled = false;
                    txt_FlyerNo.Text = "";
                    txt_FlyerNo.Visible = false;
                    lbl_flyer.Text = "Flyer #";

                    // Setting SelectedValue programmatically can change the selected index and so
                    // raise the city combo's SelectedIndexChanged event.
                    cmb_Disc_City.SelectedValue = 486;

                    // Setting Text in code does not raise Validating, so the weight validation
                    // handler is called directly to apply its checks to the new weight of 1.
                    txt_Disc_Weight_Validating(txt_Disc_Weight, new System.ComponentModel.CancelEventArgs(true));
                }
                else if (cmb_Disc_ship_type.Text.Contains("FLYER CZ"))
                {
                    txt_Disc_Weight.Text = "0.25";
                    txt_FlyerNo.Enabled = true;
                    lbl_flyer.Text = "Flyer #";
                }
                else if (cmb_Disc_ship_type.Text.Contains("ALL IN ONE"))
                {
                    txt_Disc_Weight.Text = "0.25";
                    txt_FlyerNo.Enabled = true;
                    lbl_flyer.Text = "Sr No.";
                }
                else if (cmb_Disc_ship_type.Text.Contains("DOCUMENT CARE"))
                {
                    txt_Disc_Weight.Text = "0.25";
                    txt_FlyerNo.Enabled = false;
                    lbl_flyer.Text = "Flyer #";
                }
                else if (cmb_Disc_ship_type.Text.Contains("ECONOMY 25") || cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 25KG"))
                {
                    txt_Disc_Weight.Text = "25";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 15KG"))
                {
                    txt_Disc_Weight.Text = "15";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 10KG"))
                {
                    txt_Disc_Weight.Text = "10";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 5KG"))
                {
                    txt_Disc_Weight.Text = "5";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 2KG"))
                {
                    txt_Disc_Weight.Text = "2";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 1KG"))
                {
                    txt_Disc_Weight.Text = "1";
                    txt_FlyerNo.Enabled = false;
                }
                else if ((int)cmb_Disc_ship_type.SelectedValue == 38 || (int)cmb_Disc_ship_type.SelectedValue == 43)
                {
                    txt_Disc_Weight.Text = "0.25";
                    txt_Disc_VWeight.Text = "10";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmbDiscount.Text == "GOLOOTLO DISCOUNT" && cmb_Disc_ship_type.SelectedIndex > -1 && (int)cmb_Disc_ship_type.SelectedValue == 17)
                {
                    txt_Disc_Weight.Text = "0.51";
                    txt_FlyerNo.Enabled = false;
                }

                else
                {
                    txt_Disc_Weight.Text = "0.25";
                    txt_FlyerNo.Enabled = false;
                }
            }
            else
            {
                // With no ship type text, the fields go back to their blank defaults and the
                // address becomes editable again.
                txt_Disc_Weight.Text = "0.25";
                txt_Disc_Item.Text = "";
                // The address is kept only for the TESTING SERVICE discount. Every other discount
                // blanks it.
                txt_Disc_AddTo.Text = (cmbDiscount.Text == "TESTING SERVICE") ? txt_Disc_AddTo.Text : "";
                txt_Disc_AddTo.ReadOnly = false;
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Enabled = false;
            }
        }
        private void cmb_Disc_City_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The discount is cleared on every city change, even when the selection becomes null.
            // ClearMtd and GetCn run only when a city is selected, and GetCn runs only when
            // Is_Manual_Form is 0. The empty catch drops any exception from these calls without a
            // message.
            try
            {
                Clear_Discount();
                if (cmb_Disc_City.SelectedValue != null)
                {
                    ClearMtd();

                    if (Is_Manual_Form == 0)
                    {
                        GetCn();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Every change to the charge weight text calls ClearMtd, as a city change does.
        /// </summary>
        private void txt_Disc_ChargeWeight_TextChanged(object sender, EventArgs e)
        {
            ClearMtd();
        }
    }
}
