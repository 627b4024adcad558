/*
 * Handles the consignment-entry fields of the sales-point form: autocomplete for the item box,
 * Enter-key focus moves, and validation of the city combo and the consignment number through
 * BookingHelper lookups. The shared flag is_manual_frm chooses between the manual and the
 * issued-range consignment rules and decides whether GetCn runs when the shipment type changes. A
 * shipment-type change clears and refreshes the form, sets a preset volumetric weight and
 * revalidates prices. When a city is selected it also rebuilds the out-of-service-station charge
 * row (id 42) in dg_vas from the weight bands in lstOSARate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic;
namespace DravoLio
{
    public partial class frmSalesPoint : Form
    {
        /// <summary>
        /// Builds a fresh suggestion list from the "item" column of every row in dtItem and
        /// attaches it to txt_Item, so dtItem must already be loaded; calling it again replaces the
        /// old list rather than adding to it.
        /// </summary>
        private void AutoCompleteItem()
        {
            AutoCompleteStringCollection lstItem = new AutoCompleteStringCollection();
            foreach (DataRow dr in dtItem.Rows)
            {
                lstItem.Add(dr["item"].ToString());
            }
            txt_Item.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txt_Item.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txt_Item.AutoCompleteCustomSource = lstItem;
        }
        
        private void cmb_City_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter jumps straight to the client id box, and suppressing the key press stops the
            // Enter from also reaching the combo.
            if (e.KeyCode == Keys.Return)
            {
                txt_Clnt_id.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void cmb_City_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A blank city is accepted here, so any check that a city is required must happen
            // elsewhere.
            if (string.IsNullOrEmpty(cmb_City.Text.Trim()))
            {
                return;
            }
            // FindStringExact ignores case but needs the whole text to match an item, so a partial
            // entry such as "Kar" is rejected and Cancel keeps focus in the combo.
            if (cmb_City.FindStringExact(cmb_City.Text) == -1)
            {
                MessageBox.Show("You Select the options!");
                e.Cancel = true;
            }
        }
        private void txt_pcs_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Passes the key event to comFunction.SetCharacter with the Numeric option, which
            // filters what can be typed into the pieces box.
            comFunction.SetCharacter(comFunction.MyOption.Numeric, e);
        }
        private void Collect_City_info()
        {

            City obj_City = null;
            CityHelper ObjHelper = new CityHelper();
            try
            {
                // The first two characters of the consignment number are used as the origin
                // prefix; text shorter than two characters makes Substring throw, and that
                // exception is rethrown to the caller.
                obj_City = ObjHelper.get_Origin(txt_cnno.Text.Substring(0, 2));
                // Stores the looked-up city id and zone in the form fields xOrigin and xZone for
                // later use.
                xOrigin =  obj_City.CITY_ID.ToString();
                xZone = obj_City.ZONE;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        private void txt_cnno_GotFocus(object sender, EventArgs e)
        {
            // Selecting all on focus lets a new number overwrite the old one instead of being
            // appended to it.
            txt_cnno.SelectAll();

        }

        private void txt_cnno_KeyDown(object sender, KeyEventArgs e)
        {
           
            if (e.KeyCode == Keys.Return)
            {
                // Enter is turned into a Tab so focus follows the form's tab order, and that move
                // is what fires the Validating handler for this box.
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Next)
            {
                // PageDown (Keys.Next) resets the running counter and the total display to zero
                // without touching the consignment number.
                xCounter = 0;
                txt_Counter.Text = xCounter.ToString();

                txt_Total.Text = "0";
            }
          
        }

        private void txt_Clnt_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves from client id to the weight box.
                txt_Weight.Focus();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Checks the consignment number when the box is left; setting e.Cancel keeps focus in the
        /// box until the number passes or the user clears it.
        /// </summary>
        private void txt_cnno_Validating_1(object sender, CancelEventArgs e)
        {
            if (is_manual_frm == 1)
            {
                DataTable dt = null;
                BookingHelper obj = new BookingHelper();

                // In manual mode the typed text must be exactly nine characters, so a dashed form
                // such as "123-456-789" fails this length test.
                if (txt_cnno.Text.Length != 9)
                {
                    MessageBox.Show("Please enter valid Consignemnt no. ");
                    e.Cancel = true;
                    txt_cnno.Select();
                }
                else
                {
                    if (string.IsNullOrEmpty(txt_cnno.Text.Trim()))
                    {
                        return;
                    }
                    else if (!Information.IsNumeric(txt_cnno.Text))
                    {
                        MessageBox.Show("Please Enter Number only");
                        e.Cancel = true;
                    }
                    else
                    {
                        // The lookup key is the city code followed by the number with dashes
                        // removed and left-padded with zeros to nine digits; for example "12345"
                        // becomes the city code plus "000012345".
                        dt = obj.Check_CN_Exist(comFunction.d_City_code + txt_cnno.Text.Replace("-", "").PadLeft(9, '0'), comFunction.d_city_id);
                        if (dt.Rows.Count > 0)
                        {
                            // A number found with status "CB" is sent to the domestic booking
                            // form, and a number found with any other status is reported as
                            // already booked, so in manual mode only numbers not yet in the lookup
                            // can go on.
                            if (dt.Rows[0]["status"].ToString() == "CB")
                            {
                                MessageBox.Show("Please use domestic booking form. Consignemnt is issued online. ");
                                e.Cancel = true;
                                txt_cnno.Select();
                            }
                            else
                            {
                                if (dt.Rows[0]["status"].ToString() != "CB")
                                {
                                    MessageBox.Show("Consignment No already Booked");
                                    e.Cancel = true;
                                    txt_cnno.Select();
                                }
                                else
                                {
                                    string temp = txt_cnno.Text.Replace("-", "").PadLeft(9, '0');
                                    temp = temp.Insert(3, "-").Insert(7, "-");
                                    string digit = temp;
                                    txt_cnno.Text = digit;
                                }
                            }
                        }
                        else
                        {
                            // For a number not found, this rejects empty text, a length other than
                            // nine and the all-zero values; the length test already passed above,
                            // so in practice it catches the zeros.
                            if (!(!string.IsNullOrEmpty(txt_cnno.Text) && txt_cnno.Text.Length == 9 && txt_cnno.Text != "000000000" && txt_cnno.Text != "000-000-000"))
                            {
                                MessageBox.Show("Please enter valid consignment number.");
                                e.Cancel = true;
                                txt_cnno.Select();
                            }
                            else if (txt_cnno.Text.Length == 9)
                            {
                                // Any other nine-digit number is accepted only if ValidateNonCodCN
                                // returns true for it.
                                if (!obj.ValidateNonCodCN(txt_cnno.Text))
                                {
                                    MessageBox.Show("Please Enter Non COD CN for Booking");
                                    e.Cancel = true;
                                    txt_cnno.Select();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                DataTable dt = null;
                BookingHelper obj = new BookingHelper();
                // In issued-range mode a blank number passes without a lookup.
                if (string.IsNullOrEmpty(txt_cnno.Text.Trim()))
                {
                    return;
                }
                dt = obj.Check_CN_Exist(comFunction.d_City_code + txt_cnno.Text.Replace("-", "").PadLeft(9, '0'), comFunction.d_city_id);
                if (dt.Rows.Count > 0)
                {
                    // Here the rule is reversed: the number must already exist with status "CB";
                    // any other status means it is already booked.
                    if (dt.Rows[0]["status"].ToString() != "CB")
                    {
                        MessageBox.Show("Consignment No already Booked");
                        e.Cancel = true;
                        txt_cnno.Select();
                    }
                    else
                    {
                        // On success the number is rewritten in 3-3-3 dashed form: "12345" pads to
                        // "000012345", Insert(3) gives "000-012345", and Insert(7) gives
                        // "000-012-345".
                        string temp = txt_cnno.Text.Replace("-", "").PadLeft(9, '0');
                        temp = temp.Insert(3, "-").Insert(7, "-");
                        string digit = temp;
                        txt_cnno.Text = digit;
                    }
                }
                else
                {
                    // An unknown all-zero number gets a prompt to issue or download a new range
                    // and, unlike the other failures, does not reselect the text.
                    if (txt_cnno.Text == "000000000")
                    {
                        MessageBox.Show("Please issue/download new consignment range.");
                        e.Cancel = true;

                    }
                    else
                    {
                        MessageBox.Show("Please enter a valid Consignment No");
                        e.Cancel = true;
                        txt_cnno.Select();
                    }
                }
            }
        }


        private void txt_ship_code_Validating(object sender, CancelEventArgs e)
        {
        }

        private void cmb_ship_type_KeyDown(object sender, KeyEventArgs e)
        {

           if (e.KeyCode == Keys.Return)
           {
               // Enter is turned into a Tab so the user can move through the fields with Enter.
               SendKeys.Send("{Tab}");
               e.SuppressKeyPress = true;
           }
        }

        private void cmb_ship_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                
                // Selecting a shipment type first clears and refreshes the form, and in
                // issued-range mode it also calls GetCn, before the defaults below are applied.
                ClearMtd();
                refreshShipments();
                if (is_manual_frm == 0)
                {
                    GetCn();
                }
               
                // Each listed shipment type id gets a preset volumetric weight (for example, id 24
                // gets "10"). Any other id leaves txt_VWeight untouched, and Convert.ToInt32 turns
                // a null SelectedValue into 0, which matches no case.
                if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 21)
                {
                    txt_VWeight.Text = "1";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 22)
                {
                    txt_VWeight.Text = "2";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 23)
                {
                    txt_VWeight.Text = "5";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 24)
                {
                    txt_VWeight.Text = "10";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 32)
                {
                    txt_VWeight.Text = "15";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 25)
                {
                    txt_VWeight.Text = "25";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 2)
                { 
                    txt_VWeight.Text = "5";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 42)
                {
                    txt_VWeight.Text = "10";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 33)
                {
                    txt_VWeight.Text = "25";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 39)
                {
                    txt_VWeight.Text = "5";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 43)
                {
                    txt_VWeight.Text = "10";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 3)
                {

                    txt_VWeight.Text = "10";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 52)
                {
                    txt_VWeight.Text = "3";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 53)
                {
                    txt_VWeight.Text = "20";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 57)
                {
                    txt_VWeight.Text = "15";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 58)
                {
                    txt_VWeight.Text = "20";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 59)
                {
                    txt_VWeight.Text = "50";
                }
                else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 60)
                {
                    txt_VWeight.Text = "100";
                }
               
                // Prices are revalidated after the volumetric weight is set so they can use the
                // new value.
                ValidatePrices();

                if (cmb_City.SelectedIndex != -1)
                {
                    // The out-of-station charge is only worked out when a city is selected;
                    // checkSOACity returning more than zero marks the city as needing the charge.
                    int service_agent = new CityHelper().checkSOACity(cmb_City.SelectedValue.ToString());
                    ClientRateCalculate cc = new ClientRateCalculate();
                    RateParam rp = new RateParam();
                    rp.Shipment = int.Parse(cmb_ship_type.SelectedValue.ToString());
                    rp = cc.ShipmentsToServiceCodes(rp);

                    // A distance-based tariff for this shipment type turns the out-of-station
                    // charge off, even for a city that would need it.
                    if (rp.Is_distance_tariff) { service_agent = 0; }

                    if (service_agent > 0)
                    {
                        // Any existing row whose first cell is "42" is removed before a new one is
                        // added, so changing the shipment type again does not leave two
                        // out-of-station rows.
                        for (int i = 0; i < dg_vas.Rows.Count; i++)
                        {
                            if (dg_vas.Rows[i].Cells[0].Value.ToString().Equals("42"))
                            {
                                dg_vas.Rows[i].ReadOnly = false;
                                dg_vas.Rows.RemoveAt(i);
                            }
                        }
                        decimal? calc_service_agent = 0;
                        // Commas are stripped before parsing, so "1,250.5" parses as 1250.5; empty
                        // or non-numeric text throws, and the catch at the end shows that error.
                        float weight = float.Parse(txt_ChargeWeight.Text.Replace(",", "").ToString());

                        // Takes the first weight band whose min_weight to max_weight range holds
                        // the weight and adds its service_charges and sact_charges; for example,
                        // weight 12 in a 10–20 band with 300 and 50 gives 350. No matching band
                        // gives null.
                        calc_service_agent =
                        lstOSARate.Where(x => x.min_weight <= weight && x.max_weight >= weight).Select(x => (decimal?)(x.service_charges + x.sact_charges)).FirstOrDefault();

                        // Weights above 50000 always get a flat 1500, whatever the bands say.
                        calc_service_agent = (weight > 50000) ? 1500 : calc_service_agent;

                        // Convert.ToInt32 turns a null charge into 0 and rounds a fractional one
                        // to the nearest whole number, with halves going to the even number.
                        dg_vas.Rows.Add(42, "OUT OF SERVICE STATION", "OSA01", Convert.ToInt32(calc_service_agent));
                        // The fifth cell of the new row is replaced with a plain text cell, made
                        // read-only and shaded in the Control colour so it stands out from the
                        // editable cells.
                        dg_vas.Rows[dg_vas.Rows.Count - 1].Cells[4] = new DataGridViewTextBoxCell();
                        var aCell = dg_vas.Rows[dg_vas.Rows.Count - 1].Cells[4];
                        aCell.ReadOnly = true;
                        aCell.Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                    }
                    else
                    {
                        // When no out-of-station charge applies, any earlier row with id 42 is
                        // removed so a charge from a previous selection does not stay on the grid.
                        for (int i = 0; i < dg_vas.Rows.Count; i++)
                        {
                            if (dg_vas.Rows[i].Cells[0].Value.ToString().Equals("42"))
                            {
                                dg_vas.Rows[i].ReadOnly = false;
                                dg_vas.Rows.RemoveAt(i);
                            }
                        }
                       
                    }
                }

            }
            catch (Exception exp)
            {
                // Any failure in this handler, such as a bad weight or a failing lookup, is shown
                // as a message and goes no further, so the rest of the handler's steps are
                // skipped.
                MessageBox.Show(exp.Message);
            }

        }
    }
}
