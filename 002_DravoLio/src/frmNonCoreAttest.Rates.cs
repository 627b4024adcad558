/*
 * Fills in the consignment number, checks the candidate and shipment fields, and prices a non-core
 * attestation booking on the form. GetCn picks a number series from the selected shipping type,
 * and for express types also from whether the city text matches TextBox1, then writes a dashed
 * number into txt_cnno. Each Validating handler shows a message box and sets e.Cancel when its
 * field fails, which keeps focus on that field. CalculateNoncoreRates reads vendor, shipping type,
 * product, attest type and destination city, and finds rate rows in listNonCoreRates and zones in
 * listZones. It sets txt_leop_charges by tier (local, same zone, different zone) and writes the
 * sum into txt_payable_amount, so those lists and comFunction's d_city_id and zone must be loaded
 * before it runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using eDAL;
using System.Linq;
using System.Text.RegularExpressions;

namespace DravoLio
{
    public partial class frmNonCoreAttest : Form
    {
        /// <summary>
        /// Acts only when the automatic number option is checked. Otherwise txt_cnno keeps whatever
        /// the user typed.
        /// </summary>
        public void GetCn()
        {
            if (rdo_auto_cn.Checked == true)
            {
                // txt_cnno is cleared before the branches run, so a ship type that matches none of
                // them leaves the field empty rather than stale.
                BookingHelper objBLBooking = new BookingHelper();
                txt_cnno.Text = "";
                // The economy series covers three enum members plus the raw id 42.
                if (Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.Economy || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkEconomy_Booking || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkEconomy || Convert.ToInt32(cmb_ship_type.SelectedValue) == 42)
                {
                    // GetMaxCN is called twice, once for the empty test and again for the value.
                    // The two inserts turn "1234567890" into "123-4567890" and then
                    // "123-4567-890". Index 7 counts the first dash, so the second dash lands
                    // after the seventh digit. A non-empty result shorter than 6 characters makes
                    // the second Insert throw ArgumentOutOfRangeException.
                    txt_cnno.Text = string.IsNullOrEmpty(objBLBooking.GetMaxCN("ECONOMY")) == true ? "" : objBLBooking.GetMaxCN("ECONOMY").Insert(3, "-").Insert(7, "-");
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.Overland || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.Overland_Booking)
                {
                    txt_cnno.Text = string.IsNullOrEmpty(objBLBooking.GetMaxCN("OVERLAND")) == true ? "" : objBLBooking.GetMaxCN("OVERLAND").Insert(3, "-").Insert(7, "-");
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.Sameday || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.OverNight || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.Next_Day || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.Second_Day || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.Third_Day || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkSameDay_Booking || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkOverNight_Booking || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkNextDay_Booking || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkSecondDay_Booking || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkSameDay || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkOverNight || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkNextDay || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkSecondDay || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkThirdDay_Booking || Convert.ToInt32(cmb_ship_type.SelectedValue) == (int)Enums.ShipType.BulkThirdDay)
                {
                    //LOCAL CASH
                    if(cmb_City.Text == TextBox1.Text)
                    {
                        // When the city text equals TextBox1's text, the "LOCAL CASH" series is
                        // tried first. The "CASH" series is the fallback when that comes back
                        // empty.
                        txt_cnno.Text = string.IsNullOrEmpty(objBLBooking.GetMaxCN("LOCAL CASH")) == true ? "" : objBLBooking.GetMaxCN("LOCAL CASH").Insert(3, "-").Insert(7, "-");
                        if(txt_cnno.Text == "")
                        {
                            txt_cnno.Text = string.IsNullOrEmpty(objBLBooking.GetMaxCN("CASH")) == true ? "" : objBLBooking.GetMaxCN("CASH").Insert(3, "-").Insert(7, "-");
                        }
                    }
                    else
                    {
                    // Different city text goes straight to the "CASH" series.
                    txt_cnno.Text = string.IsNullOrEmpty(objBLBooking.GetMaxCN("CASH")) == true ? "" : objBLBooking.GetMaxCN("CASH").Insert(3, "-").Insert(7, "-");
                    }
                }
            }
        }

        public void ClearMtd()
        {
            var objMtdCities = listMtdCities.Where(p => p.M_mtd_id == Convert.ToInt32(cmb_ship_type.SelectedValue)).FirstOrDefault();
        }

        public void ClearProductSelection()
        {
            // The handler is detached so that resetting the selection does not run
            // cmb_attest_prod_SelectedIndexChanged. The reattach below restores normal behaviour,
            // so it must stay after the resets.
            cmb_attest_prod.SelectedIndexChanged -= new System.EventHandler(this.cmb_attest_prod_SelectedIndexChanged);
            cmb_attest_prod.SelectedIndex = -1;
            cmb_attest_prod.SelectedValue = "";
            cmb_attest_prod.Text = "";
          
            cmb_attest_prod.SelectedIndexChanged += new System.EventHandler(this.cmb_attest_prod_SelectedIndexChanged);

            // && binds tighter than ||, so this reads (index > -1 && id == 29) || id == 31 || id
            // == 32. Convert.ToInt32 of a null SelectedValue gives 0, so with no vendor chosen
            // Is_Required_Doc ends up false.
            if (cmb_vendor.SelectedIndex > -1 && Convert.ToInt32(cmb_vendor.SelectedValue) == 29 || Convert.ToInt32(cmb_vendor.SelectedValue) == 31|| Convert.ToInt32(cmb_vendor.SelectedValue) == 32)
            {
                Is_Required_Doc = true;
            }
            else
            {
                Is_Required_Doc = false;
            }
        }

        private void txt_Item_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txt_shp_adds_Validating(object sender, CancelEventArgs e)
        {

            // The pattern matches any one character that is not an ASCII letter, digit or
            // whitespace.
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9\\s]");

            TextBox txt = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(txt.Text))
            {
                // Non-blank text must be longer than 25 characters, so exactly 25 is rejected.
                if (!(txt.Text.Length > 25))
                {

                    MessageBox.Show("Please enter minimum 25 character");
                    e.Cancel = true;
                }
                
            }
            else
            {
                // This branch runs only for null, empty or whitespace-only text.
                if (rgx.IsMatch(txt.Text))
                {
                    MessageBox.Show("Special characters are not allowed");
                    e.Cancel = true;
                }
                else
                {
                    MessageBox.Show("Candidate address is required");
                    e.Cancel = true;
                }
            }
        }

        private void txt_shp_cnic_Validating(object sender, CancelEventArgs e)
        {
            // Checks run in order: blank, non-numeric by VB IsNumeric, not greater than zero, then
            // length. The first two end the chain.
            if (String.IsNullOrEmpty(txt_shp_cnic.Text.Trim()))
            {
                txt_shp_cnic.Focus();
                MessageBox.Show("Please enter CNIC number.");
                e.Cancel = true;
            }
            else if (!Microsoft.VisualBasic.Information.IsNumeric(txt_shp_cnic.Text))
           {
                MessageBox.Show("Please Enter 13 digit numeric numbers only");
                e.Cancel = true;
            }
            else
            {
                // This check does not return, so the length check below still runs. A value like
                // "0000000000000" shows only the zero message, while "0" shows both the zero and
                // the length messages.
                if (Convert.ToDouble(txt_shp_cnic.Text) <= 0)
                {
                    MessageBox.Show("Value should be greater than zero");
                    e.Cancel = true;
                }


                TextBox txt = sender as TextBox;
                if (!string.IsNullOrWhiteSpace(txt.Text))
                {
                    // Length counts the raw text, including spaces that the blank test trims away.
                    if (!(txt.Text.Length == 13))
                    {
                        MessageBox.Show("Please enter 13 digit cnic number");
                        e.Cancel = true;
                    }
                }
                else
                {
                    MessageBox.Show("Candidate address is required");
                    e.Cancel = true;
                }
            }
        }

        private void txt_shp_phone_Validating(object sender, CancelEventArgs e)
        {
            // The phone number is optional. Empty text passes, and only non-empty text that
            // IsNumeric rejects is cancelled.
            if (!string.IsNullOrEmpty(txt_shp_phone.Text) && !Microsoft.VisualBasic.Information.IsNumeric(txt_shp_phone.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }

        private void txt_roll_no_Validating(object sender, CancelEventArgs e)
        {
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9\\s]");

            // The two checks are independent. Empty text shows only the first message, because an
            // empty string has nothing for the pattern to match.
            if (string.IsNullOrEmpty(txt_roll_no.Text))
            {
                MessageBox.Show("Please enter roll #");
                e.Cancel = true;
            }

            if (rgx.IsMatch(txt_roll_no.Text))
            {
                MessageBox.Show("Special characters are not allowed");
                txt_roll_no.Focus();
                e.Cancel = true;
            }
        }

        private void txt_reg_no_Validating(object sender, CancelEventArgs e)
        {
            // Same as the roll number check, except that hyphens are also allowed.
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9\\s-]");

            if (string.IsNullOrEmpty(txt_reg_no.Text))
            {
                MessageBox.Show("Please enter registration #");
                e.Cancel = true;
            }

            if (rgx.IsMatch(txt_reg_no.Text))
            {
                MessageBox.Show("Special characters are not allowed");
                txt_reg_no.Focus();
                e.Cancel = true;
            }
        }

        private void txt_shp_name_Validating(object sender, CancelEventArgs e)
        {
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9\\s]");

            // Same two independent checks as the roll number: presence, then letters, digits and
            // whitespace only.
            if (string.IsNullOrEmpty(txt_shp_name.Text))
            {
                MessageBox.Show("Please enter candidate name");
                e.Cancel = true;
            }

            if (rgx.IsMatch(txt_shp_name.Text))
            {
                MessageBox.Show("Special characters are not allowed");
                txt_shp_name.Focus();
                e.Cancel = true;
            }
        }

        private void txt_shp_father_name_Validating(object sender, CancelEventArgs e)
        {
            // Only presence is checked. Any characters are allowed in the father name.
            if (string.IsNullOrEmpty(txt_shp_father_name.Text))
            {
                MessageBox.Show("Please enter father name");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// There are three pricing paths. A generic lookup serves any vendor except DravoLio,
        /// Planet and CallCourier. Planet and DravoLio share document-count pricing. CallCourier
        /// uses one fixed product row.
        /// </summary>
        public void CalculateNoncoreRates()
        {
            try
            {
                // Both ids are read once here and reused in the lookups. The vendor tests below
                // convert SelectedValue again.
                int ship_id = Convert.ToInt32(cmb_ship_type.SelectedValue);
                int ven_id = Convert.ToInt32(cmb_vendor.SelectedValue);

                if (Convert.ToInt32(cmb_vendor.SelectedValue) != (int)Enums.Vendors.DravoLio && Convert.ToInt32(cmb_vendor.SelectedValue) != (int)Enums.Vendors.Planet && Convert.ToInt32(cmb_vendor.SelectedValue) != (int)Enums.Vendors.CallCourier)
                {
                    // is_two_way is 1 when the attest type value reads "TWO WAY" in any letter
                    // case, and 0 otherwise. A null SelectedValue throws here and reaches the
                    // catch.
                    int is_two_way = cmb_attest_type.SelectedValue.ToString().ToUpper() == "TWO WAY" ? 1 : 0;
                    string attest_name = cmb_adms_type.Text;
                    int product_id = Convert.ToInt32(cmb_attest_prod.SelectedValue);

                    NonCoreProduct objNC = null;
                    // The row must match product, direction, vendor and ship mode exactly, and
                    // must be a non-detail row. Detail rows hold per-document extras.
                    NonCoreRates objRates = listNonCoreRates.Where(p => p.NonCore_ID == product_id && p.Is_Two_Way == is_two_way && p.Ven_ID == ven_id && p.Ship_Mode_ID == ship_id && p.Is_Detail == false).FirstOrDefault();
                    if (objRates == null)
                    {
                        // A missing row leaves both the charges and the payable amount unchanged.
                        MessageBox.Show("Non core rates not found.");
                    }
                    else
                    {
                        // A city missing from listZones yields the default Color_Zone value, which
                        // then decides the zone comparison below.
                        var selectedZone = listZones.Where(p => p.City_Id == Convert.ToInt32(cmb_City.SelectedValue)).Select(p => p.Color_Zone).FirstOrDefault();

                        // The charge tier is decided in this order: first local (destination city
                        // equals the origin city id), then same zone, then different zone. The
                        // zone is looked up by the destination city id and compared to
                        // comFunction.zone.
                        if(Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            txt_leop_charges.Text = objRates.Local_Rate.ToString();
                        }
                        else
                        {
                            if (comFunction.zone == selectedZone)
                            {
                                txt_leop_charges.Text = objRates.Same_Zone_Rate.ToString();
                            }
                            else
                            {
                                txt_leop_charges.Text = objRates.Diff_Zone_Rate.ToString();
                            }
                        }
                        
                        // Every part must be integer text. For example, charges 300 plus rate 500
                        // plus extra 0 gives 800. A decimal like "150.5" throws FormatException
                        // and ends in the catch.
                        int total = Convert.ToInt32(txt_leop_charges.Text) + Convert.ToInt32(txt_rate.Text) + Convert.ToInt32(txt_Extra.Text);
                        txt_payable_amount.Text = total.ToString();
                    }
                }

                // This lookup runs for every vendor. It is only used inside the Planet/DravoLio
                // branch, and a missing row there only fails once one of its rates is read.
                var objPlanet = listNonCoreRates.Where(p => p.Ven_ID == (int)Enums.Vendors.Planet && p.Ship_Mode_ID == ship_id && p.Is_Detail == false).FirstOrDefault();
                if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)Enums.Vendors.Planet || Convert.ToInt32(cmb_vendor.SelectedValue) == (int)Enums.Vendors.DravoLio)
                {
                    var selectedZone = listZones.Where(p => p.City_Id == Convert.ToInt32(cmb_City.SelectedValue)).Select(p => p.Color_Zone).FirstOrDefault();
                    if(Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                    {

                        // A blank document count counts as zero documents.
                        double no_docs = !string.IsNullOrEmpty(txt_NoDocs.Text) ? Convert.ToDouble(txt_NoDocs.Text) : 0;
                        int amt = 0;
                        // The per-document extra comes from Planet's detail row with Ship_Mode_ID
                        // 0, whatever ship type is chosen, and DravoLio uses it too.
                        var objPlanetExtraRates = listNonCoreRates.Where(p => p.Ven_ID == (int)Enums.Vendors.Planet && p.Ship_Mode_ID == 0 && p.Is_Detail == true).FirstOrDefault();
                        // The base rate covers the first three documents. For example, 5 documents
                        // with base 400 and extra 50 gives (5 - 3) * 50 = 100, so charges are 500.
                        if (no_docs > 3)
                        {
                            // Convert.ToInt32 of a double rounds half to even, so a fractional
                            // count such as 4.5 gives 1.5 extra documents, which rounds to 2.
                            amt = Convert.ToInt32(no_docs - 3) * Convert.ToInt32(objPlanetExtraRates.Local_Rate);

                            string rates = Convert.ToInt32(objPlanet.Local_Rate) + Convert.ToInt32(amt)+"";
                            txt_leop_charges.Text = rates;
                        }
                        else
                        {
                            txt_leop_charges.Text = objPlanet.Local_Rate.ToString();
                        }
                    }
                   
                    else if (comFunction.zone == selectedZone)
                    {
                        // Same document pricing as the local branch, but using the same-zone base
                        // and extra rates.
                        double no_docs = !string.IsNullOrEmpty(txt_NoDocs.Text) ? Convert.ToDouble(txt_NoDocs.Text) : 0;
                        int amt = 0;
                        var objPlanetExtraRates = listNonCoreRates.Where(p => p.Ven_ID == (int)Enums.Vendors.Planet && p.Ship_Mode_ID == 0 && p.Is_Detail == true).FirstOrDefault();
                        if (no_docs > 3)
                        {
                            amt = Convert.ToInt32(no_docs - 3) * Convert.ToInt32(objPlanetExtraRates.Same_Zone_Rate);
                            int Tot_Amount = Convert.ToInt32(objPlanet.Same_Zone_Rate) + Convert.ToInt32(amt);
                            txt_leop_charges.Text = Tot_Amount.ToString();
                        }
                        else
                        {
                            txt_leop_charges.Text = objPlanet.Same_Zone_Rate.ToString();
                        }
                    }
                    else
                    {
                        // Same document pricing again, but using the different-zone base and extra
                        // rates.
                        double no_docs = !string.IsNullOrEmpty(txt_NoDocs.Text) ? Convert.ToDouble(txt_NoDocs.Text) : 0;
                        int amt = 0;
                        var objPlanetExtraRates = listNonCoreRates.Where(p => p.Ven_ID == (int)Enums.Vendors.Planet && p.Ship_Mode_ID == 0 && p.Is_Detail == true).FirstOrDefault();
                        if (no_docs > 3)
                        {
                            amt = Convert.ToInt32(no_docs - 3) * Convert.ToInt32(objPlanetExtraRates.Diff_Zone_Rate);
                            int Tot_Amount = Convert.ToInt32(objPlanet.Diff_Zone_Rate) + Convert.ToInt32(amt);
                            txt_leop_charges.Text = Tot_Amount.ToString();
                        }
                        else
                        {
                            txt_leop_charges.Text = objPlanet.Diff_Zone_Rate.ToString();
                        }
                    }

                    if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)Enums.Vendors.Planet)
                    {
                        // Only Planet adds Ins_amount to the total. DravoLio uses the same
                        // document-count pricing but no insurance, so Ins_amount must hold an
                        // integer whenever Planet is chosen.
                        int total = Convert.ToInt32(txt_leop_charges.Text) + Convert.ToInt32(txt_rate.Text) + Convert.ToInt32(txt_Extra.Text) + Convert.ToInt32(Ins_amount.Text);
                        txt_payable_amount.Text = total.ToString();
                    }
                    else
                    {
                        // DravoLio's total leaves out Ins_amount.
                        int total = Convert.ToInt32(txt_leop_charges.Text) + Convert.ToInt32(txt_rate.Text) + Convert.ToInt32(txt_Extra.Text);
                        txt_payable_amount.Text = total.ToString();
                    }
                }

                if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)Enums.Vendors.CallCourier)
                {
                    // The rate row is fixed to NonCore_ID 43. The selected product and ship type
                    // do not affect the CallCourier price.
                    var objCallCourierRates = listNonCoreRates.Where(p => p.Ven_ID == (int)Enums.Vendors.CallCourier && p.NonCore_ID == 43 && p.Is_Detail == false).FirstOrDefault();
                    var selectedZone = listZones.Where(p => p.City_Id == Convert.ToInt32(cmb_City.SelectedValue)).Select(p => p.Color_Zone).FirstOrDefault();
                    // Tier order matches the other paths: the same city id as
                    // comFunction.d_city_id is local, then a matching zone, then different zone.
                    if(Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                    {
                        txt_leop_charges.Text = objCallCourierRates.Local_Rate.ToString();
                    }
                    else if (comFunction.zone == selectedZone)
                    {
                        txt_leop_charges.Text = objCallCourierRates.Same_Zone_Rate.ToString();
                    }
                    else
                    {
                        txt_leop_charges.Text = objCallCourierRates.Diff_Zone_Rate.ToString();
                    }

                    // The CallCourier total adds no insurance, like the generic path.
                    int total = Convert.ToInt32(txt_leop_charges.Text) + Convert.ToInt32(txt_rate.Text) + Convert.ToInt32(txt_Extra.Text);
                    txt_payable_amount.Text = total.ToString();
                }

            }
            catch (Exception ex)
            {

                // Any failure, such as a bad number format or a missing rate row, is shown as its
                // message. Fields written before the failure keep their new values, so the charges
                // can change while the payable amount does not.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
