/*
 * Works out the fuel-impact charge shown in txt_fuel_impact and resets the entry fields to
 * defaults for each shipment type. addfuelimpact loads the VAS rate list and picks a route case
 * from the origin city, destination city and zone. It takes the chargeable weight in grams and
 * turns it into a charge using weight bands and a count of started kilograms. refreshShipments
 * rewrites the address and item fields by ship-type keyword. The key and validation handlers move
 * focus through the form and hold it on an unmatched ship type or a non-positive piece count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Windows.Forms;

using CrystalDecisions.Shared;
using eDAL;
using Microsoft.VisualBasic;
using System.Timers;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using ZXing;

namespace DravoLio
{
    public partial class frmSalesPoint : Form
    {



        /// <summary>
        /// Reads txt_Weight, txt_VWeight, cmb_ship_type and cmb_City directly and writes only
        /// txt_fuel_impact, so those controls must hold parseable values before it runs.
        /// </summary>
        public void addfuelimpact()
        {
            // Any parse failure ends up in the catch below as a message box, and the fuel field
            // keeps its previous value. Such failures include empty or non-numeric weight text, or
            // a combo with no SelectedValue.
            try
            {
                VASHelper h = new VASHelper();
                List<VAS> v = h.getAllVas();
                // A null or empty VAS list computes nothing and asks the user to update VAS
                // instead.
                if (v != null && v.Count > 0)
                {

                    CityHelper ch = new CityHelper();
                    List<City> c = ch.getAllClients(true);

                    // A null SelectedValue throws here, and the catch reports it.
                    int ship = Convert.ToInt32(cmb_ship_type.SelectedValue.ToString());
                    string fuel = v.Where(x => x.city_ID == 0 && x.shipment == ship).Select(x => x.Status).FirstOrDefault();
                    List<VAS> vsh = v.Where(x => x.shipment == 32).ToList();
                    // oz is the Status of the city-0 "extra" row for "Observation Zone" in
                    // listZones, or null when there is no such row.
                    string oz = listZones.Where(x => x.city_id == 0 && x.item == "extra" && x.zone == "Observation Zone").Select(x => x.Status).FirstOrDefault();
                    // city1 is the origin taken from comFunction, and city2 is the destination
                    // chosen in cmb_City.
                    int city1 = Convert.ToInt32(comFunction.d_city_id);
                    int city2 = Convert.ToInt32(cmb_City.SelectedValue.ToString());
                    VAS vn = null;
                   
                    // && binds tighter than ||, so this case is the same city or the 1202/486 pair
                    // in either order.
                    if (city1 == city2 || city1==1202 && city2==486|| city1==486 && city2==1202)
                    {
                        double weight = 0;
                        // The chargeable weight is the larger of actual and volumetric weight. For
                        // example, 1.2 actual and 0.8 volumetric gives 1.2, and equal values give
                        // the same number either way.
                        if (Convert.ToDouble(txt_Weight.Text) > Convert.ToDouble(txt_VWeight.Text))
                        {
                            weight = Convert.ToDouble(txt_Weight.Text);

                        }
                        else
                        {
                            weight = Convert.ToDouble(txt_VWeight.Text);
                        }
                        double w = weight;
                        // The weight is scaled to grams, for example 1.2 becomes 1200, because the
                        // bands' min_weight and max_weight are compared in that unit.
                        double wt = w * 1000;
                        
                        // Types 2, 33 and 42 all use the shipment-2 "kg" rows and charge the band
                        // rate per started kilogram at every weight. For example, 1200 g gives g =
                        // 1.2 and i = 2, so the charge is the band rate × 2. When no band matches,
                        // FirstOrDefault gives 0, so the charge is 0.
                        if (ship == 2 || ship == 33 || ship == 42)
                        {
                            List<VAS> va = v.Where(x => x.city_ID == 0 && x.item == "kg" && x.shipment == 2).ToList();
                            double g = (wt / 1000);
                            int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                            int vas = va.Where(x => x.min_weight <= wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                            txt_fuel_impact.Text = vas.ToString();

                        }
                        else
                        {
                            // The other ship types use every city-0 "kg" row, whatever its
                            // shipment.
                            List<VAS> va = v.Where(x => x.city_ID == 0 && x.item == "kg").ToList();
                            // Up to 500 g the charge is the flat band rate, not multiplied. The
                            // lower bound is inclusive here, unlike the bands below.
                            if (wt <= 500)
                            {
                                int vas = va.Where(x => x.min_weight <= wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault();
                                txt_fuel_impact.Text = vas.ToString();

                            }
                            else if (wt > 500 && wt <= 2000)
                            {
                                // From 500 g to 2000 g the band rate is multiplied by the started
                                // kilograms. For example, 1500 g gives i = 2 and 2000 g gives i =
                                // 2.
                                double g = (wt / 1000);
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                                int vas = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                                txt_fuel_impact.Text = vas.ToString();

                            }
                            else if (wt > 2000 && wt < 5000)
                            {
                                // between 2 kg and 5 kg

                                int i1 = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * 2;
                                // Below 5000 g the charge is the band rate × 2 for the first two
                                // kilograms plus the extra rate per started kilogram above 2000 g.
                                // For example, 3400 g gives b = 1400, m = 1.4 and i = 2, so f =
                                // band × 2 + extra × 2.
                                double b = (wt - 2000);  
                                double n = (Math.Ceiling(Convert.ToDouble(b)));
                                double m = n / 1000;
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(m)));
                                // The filter va keeps only item "kg", so the "extra" per-kilogram
                                // rate is read from the full VAS list.
                                int vas = v.Where(x => x.city_ID == 0 && x.item == "extra" && x.max_weight == 1).Select(x => x.Quantity).FirstOrDefault() * i;
                                int f = i1 + vas;
                                txt_fuel_impact.Text = f.ToString();

                            }
                            else
                            {
                                // 5000 g and above, including exactly 5000 because the test above
                                // is strict, charges the band rate × started kilograms. For
                                // example, 5000 g gives i = 5 and 5001 g gives i = 6.
                                double g = (wt / 1000);
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                                int vas = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                                txt_fuel_impact.Text = vas.ToString();

                            }
                        }
                        
                    }
                    else if (comFunction.zone == oz)
                    {
                        // When the destination zone equals the Observation Zone status, the same
                        // banded calculation as the same-city case applies.
                        double weight = 0;
                        if (Convert.ToDouble(txt_Weight.Text) > Convert.ToDouble(txt_VWeight.Text))
                        {
                            weight = Convert.ToDouble(txt_Weight.Text);
                        }
                        else
                        {
                            weight = Convert.ToDouble(txt_VWeight.Text);
                        }
                        double w = weight;
                        double wt = w * 1000;

                        if (ship == 2 || ship == 33 || ship == 42)
                        {
                            List<VAS> va = v.Where(x => x.city_ID == 0 && x.item == "kg" && x.shipment == 2).ToList();
                            double g = (wt / 1000);
                            int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                            int vas = va.Where(x => x.min_weight <= wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                            txt_fuel_impact.Text = vas.ToString();

                        }
                        else
                        {
                            List<VAS> va = v.Where(x => x.city_ID == 0 && x.item == "kg").ToList();
                            if (wt <= 500)
                            {
                                int vas = va.Where(x => x.min_weight <= wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault();
                                txt_fuel_impact.Text = vas.ToString();

                            }
                            else if (wt > 500 && wt <= 2000)
                            {
                                double g = (wt / 1000);
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                                int vas = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                                txt_fuel_impact.Text = vas.ToString();

                            }
                            else if (wt > 2000 && wt < 5000)
                            {
                                // between 2 kg and 5 kg

                                int i1 = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * 2;
                                double b = (wt - 2000);
                                double n = (Math.Ceiling(Convert.ToDouble(b)));
                                double m = n / 1000;
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(m)));
                                // As above, the "extra" rate is read from the full VAS list.
                                int vas = v.Where(x => x.city_ID == 0 && x.item == "extra" && x.max_weight == 1).Select(x => x.Quantity).FirstOrDefault() * i;
                                int f = i1 + vas;
                                txt_fuel_impact.Text = f.ToString();

                            }
                            else
                            {
                                double g = (wt / 1000);
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                                int vas = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                                txt_fuel_impact.Text = vas.ToString();

                            }
                            
                        }
                        
                    }
                    else if (comFunction.zone != oz)
                    {
                        // Together with the test above, this catches every route not already
                        // handled, and it applies the same calculation.
                        double weight = 0;
                        if (Convert.ToDouble(txt_Weight.Text) > Convert.ToDouble(txt_VWeight.Text))
                        {
                            weight = Convert.ToDouble(txt_Weight.Text);
                        }
                        else
                        {
                            weight = Convert.ToDouble(txt_VWeight.Text);
                        }
                        double w = weight;
                        double wt = w * 1000;

                        if (ship == 2 || ship == 33 || ship == 42)
                        {
                            List<VAS> va = v.Where(x => x.city_ID == 0 && x.item == "kg" && x.shipment == 2).ToList();
                            double g = (wt / 1000);
                            int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                            int vas = va.Where(x => x.min_weight <= wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                            txt_fuel_impact.Text = vas.ToString();

                        }
                        else
                        {
                            List<VAS> va = v.Where(x => x.city_ID == 0 && x.item == "kg").ToList();
                            if (wt <= 500)
                            {
                                int vas = va.Where(x => x.min_weight <= wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault();
                                txt_fuel_impact.Text = vas.ToString();

                            }
                            else if (wt > 500 && wt <= 2000)
                            {
                                double g = (wt / 1000);
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                                int vas = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                                txt_fuel_impact.Text = vas.ToString();

                            }
                            else if (wt > 2000 && wt < 5000)
                            {
                                // between 2 kg and 5 kg

                                int i1 = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * 2;
                                double b = (wt - 2000);
                                double n = (Math.Ceiling(Convert.ToDouble(b)));
                                double m = n / 1000;
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(m)));
                                // As above, the "extra" rate is read from the full VAS list.
                                int vas = v.Where(x => x.city_ID == 0 && x.item == "extra" && x.max_weight == 1).Select(x => x.Quantity).FirstOrDefault() * i;
                                int f = i1 + vas;
                                txt_fuel_impact.Text = f.ToString();

                            }
                            else
                            {
                                double g = (wt / 1000);
                                int i = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(g)));
                                int vas = va.Where(x => x.min_weight < wt && x.max_weight >= wt).Select(x => x.Quantity).FirstOrDefault() * i;
                                txt_fuel_impact.Text = vas.ToString();

                            }
                        }
                        
                    }
                    
                }
                else
                {
                    // No rates are available, so the fuel field is left unchanged.
                    MessageBox.Show("Please update VAS");
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the method returns without further
                // changes.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The keyword tests run in order, so a type whose text holds more than one keyword gets
        /// the first matching block. Each block sets weight, volumetric weight, fuel impact, item,
        /// address, recipient fields, the enabled flags, and the flyer box and label. Only the MOFA
        /// block also changes the destination city.
        /// </summary>
        public void refreshShipments()
        {
            

            if (cmb_ship_type.Text.Contains("MOFA"))
            {
                // MOFA starts at weight 1, and the item text is built from that weight as "1
                // Documents".
                txt_Weight.Text = "1";
                txt_VWeight.Text = "0";
                txt_fuel_impact.Text = "0";
                txt_Item.Text = txt_Weight.Text + " Documents";
                txt_AddTo.Text = "Ministry of foreign affairs attestation Islamabad";
                txt_ToName.Text = "";
                txt_Mobto.Text = "03";
                txt_Phto.Text = "";
                txt_ToName.Enabled = true;
                txt_Mobto.Enabled = true;
                txt_Phto.Enabled = true;
                // The MOFA address is fixed and locked, while the recipient name and phones stay
                // editable.
                txt_AddTo.Enabled = false;
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Visible = false;
                lbl_flyer.Text = "Flyer #";
                // MOFA also sets the destination combo to city 486.
                cmb_City.SelectedValue = 486;
            }
            else if (cmb_ship_type.Text.Contains("FLYER CZ"))
            {
                // FLYER CZ, TICKETS, SRDP, ALL IN ONE and the default block all start at 0.25
                // weight and 0 volumetric weight.
                txt_Weight.Text = "0.25";
                txt_VWeight.Text = "0";
                txt_Item.Text = "";
                txt_AddTo.Text = "";
                txt_ToName.Text = "";
                txt_Mobto.Text = "03";
                txt_Phto.Text = "";
                txt_fuel_impact.Text = "0";
                txt_ToName.Enabled = true;
                txt_Mobto.Enabled = true;
                txt_Phto.Enabled = true;
                txt_AddTo.Enabled = true;
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Visible = true;
                lbl_flyer.Text = "Flyer #";
            }
            else if (cmb_ship_type.Text.Contains("TICKETS"))
            {
                txt_Weight.Text = "0.25";
                txt_VWeight.Text = "0";
                txt_Item.Text = "TICKET";
                txt_AddTo.Text = "";
                txt_ToName.Text = "";
                txt_Mobto.Text = "03";
                txt_Phto.Text = "";
                txt_fuel_impact.Text = "0";
                txt_ToName.Enabled = true;
                txt_Mobto.Enabled = true;
                txt_Phto.Enabled = true;
                txt_AddTo.Enabled = true;
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Visible = true;
                // The number box stays visible, and its label changes to suit tickets.
                lbl_flyer.Text = "Ticket #";
            }
            else if (cmb_ship_type.Text.Contains("SRDP"))
            {
                txt_Weight.Text = "0.25";
                txt_VWeight.Text = "0";
                txt_Item.Text = " Documents";
                txt_AddTo.Text = "SRDP Project Desk Contoso Zonal Office Sample Town";
                txt_ToName.Text = "SRDP";
                txt_Mobto.Text = "03001234567";
                txt_Phto.Text = "03007654321";
                txt_fuel_impact.Text = "0";
                // SRDP fills in a fixed recipient and address and locks all four fields so they
                // cannot be edited.
                txt_ToName.Enabled = false;
                txt_Mobto.Enabled = false;
                txt_Phto.Enabled = false;
                txt_AddTo.Enabled = false;
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Visible = true;
                lbl_flyer.Text = "Form #";
            }
            else if (cmb_ship_type.Text.Contains("ALL IN ONE"))
            {
                txt_Weight.Text = "0.25";
                txt_VWeight.Text = "0";
                txt_Item.Text = "";
                txt_AddTo.Text = "";
                txt_ToName.Text = "";
                txt_Mobto.Text = "03";
                txt_Phto.Text = "";
                txt_fuel_impact.Text = "0";
                txt_ToName.Enabled = true;
                txt_Mobto.Enabled = true;
                txt_Phto.Enabled = true;
                txt_AddTo.Enabled = true;
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Visible = true;
                lbl_flyer.Text = "Sr No.";
            }
            else
            {
                // Any other type clears the recipient fields, unlocks them and hides the flyer
                // number box.
                txt_Weight.Text = "0.25";
                txt_VWeight.Text = "0";
                txt_Item.Text = "";
                txt_AddTo.Text = "";
                txt_ToName.Text = "";
                txt_Mobto.Text = "03";
                txt_Phto.Text = "";
                txt_fuel_impact.Text = "0";
                txt_ToName.Enabled = true;
                txt_Mobto.Enabled = true;
                txt_Phto.Enabled = true;
                txt_AddTo.Enabled = true;
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Visible = false;
                lbl_flyer.Text = "Flyer #";
            }

          
            
            
        }

        private void cmd_Save_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter jumps to txt_cnno. SuppressKeyPress stops the key from reaching the control,
            // so it has no default effect there.
            if (e.KeyCode == Keys.Return)
            {
                txt_cnno.Focus();
                e.SuppressKeyPress = true;
            }
            
        }

        private void cmb_client_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the client name moves straight to the weight field.
                txt_Weight.Focus();
                e.SuppressKeyPress = true;
            }
        }


        private void txt_Rate_GotFocus(object sender, EventArgs e)
        {
            // The whole value is selected on focus, so typing replaces the rate instead of
            // appending to it.
            txt_Rate.SelectAll();
        }
        private void txt_Rate_TextChanged(object sender, EventArgs e)
        {

        }


        private void cmb_ship_type_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(cmb_ship_type.Text))
            {
                // Text that matches no list item leaves SelectedIndex at -1, and cancelling keeps
                // focus in the combo.
                if ((cmb_ship_type.SelectedIndex == -1))
                {
                    e.Cancel = true;
                }

                // The selection-change handler runs even when validation was cancelled. A
                // CancelEventArgs is passed where EventArgs is expected.
                cmb_ship_type_SelectedIndexChanged(cmb_ship_type, new System.ComponentModel.CancelEventArgs(true));
            }
        }

        private void txt_Pcs_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double pcs;
            // Any positive number is accepted, including fractions such as 1.5. Empty, zero,
            // negative and non-numeric text is rejected, and focus is held.
            if (double.TryParse(txt_Pcs.Text, out pcs) && pcs > 0)
            {
                
            }
            else
            {
                MessageBox.Show("Please enter Postive value");
                e.Cancel = true;
            }
        }

        private void cmb_PayMode_KeyDown(object sender, KeyEventArgs e)
        {
           
                // Enter moves focus to txt_cnno, the same as the Save button's handler.
                if (e.KeyCode == Keys.Return)
                {
                    txt_cnno.Focus();
                    e.SuppressKeyPress = true;
                }
           

           
        }



    }
}
