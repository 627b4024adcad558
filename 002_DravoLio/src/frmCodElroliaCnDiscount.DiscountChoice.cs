/*
 * Runs the discount part of the consignment form. Choosing a discount code narrows the destination
 * cities and shipment types to the ids in the matching listDiscount entries, switches between a
 * typed code box and a sub-code list, and sets which fields are shown or editable. Enter and leave
 * handlers highlight the focused control and tidy three numeric text boxes. The VAS handlers
 * preset an amount by route (local, same zone or different zone), then check expiry, duplicates
 * and minimum amount before adding a grid row and recomputing the charged weight. Handlers that
 * rebind a combo detach its SelectedIndexChanged first and reattach it afterwards, so the
 * rebinding does not fire them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using eDAL;
using System.Data;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.Net.Http;
using System.Runtime.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;


namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount
    {
        /// <summary>
        /// Builds a suggestion collection from the "item" column of dtItem, adding one entry per
        /// row with no de-duplication.
        /// </summary>
        private void AutoCompleteItem()
        {
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            foreach (DataRow row in dtItem.Rows)
            {
                source.Add(row["item"].ToString());
            }
        }
        /// <summary>
        /// Builds a suggestion collection from the "mobile_to" column of dtConsingee, adding one
        /// entry per row.
        /// </summary>
        private void AutoCompleteConsignee()
        {
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            foreach (DataRow row in dtConsingee.Rows)
            {
                source.Add(row["mobile_to"].ToString());
            }
        }
        /// <summary>
        /// Runs when a discount code is picked. Entry and discount fields are reset first. If a
        /// value is selected, the cities and shipment types are limited to those of the
        /// listDiscount entries with that code, and field visibility follows the code text. Any
        /// exception is shown in a message box instead of being passed on.
        /// </summary>
        private void cmbDiscount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Holds the City_Id values of the matching entries, which FilterShipmentTypes also
            // treats as shipment code ids. With no selection it stays empty, so the shipment combo
            // is bound to an empty list.
            List<int> shipment_Ids = new List<int>();
            try
            {
                // Order matters: From_Clear sets txt_Rate to "0" before Clear_Discount copies it
                // into the subtotal and recomputes the amount.
                From_Clear();
                Clear_Discount();
                if (cmbDiscount.SelectedValue != null)
                {
                    // Example: entries with this code and City_Id 10, 10 and 12 give [10, 12].
                    List<int> cities = listDiscount.Where(d => d.Discount_Code == cmbDiscount.Text).Select(d => d.City_Id).Distinct().ToList();
                    shipment_Ids.AddRange(cities);
                    List<CODCity> codCities = listCodCities.Where(s => cities.Contains(Convert.ToInt32(s.id))).ToList();
                    // Keeps only the first city for each name, so two ids with the same display
                    // name appear once.
                    codCities = codCities.GroupBy(p => p.name, (key, grp) => grp.First()).ToList();
                    // Detaching first stops the DataSource and SelectedValue assignments below
                    // from firing the handler while the combo is rebound.
                    cmb_Disc_City.SelectedIndexChanged -= new EventHandler(cmb_Disc_City_SelectedIndexChanged);
                    cmb_Disc_City.DataSource = codCities;
                    cmb_Disc_City.DisplayMember = "name";
                    cmb_Disc_City.ValueMember = "id";
                    // Selects the origin city id, then overwrites the shown text with TextBox1's
                    // text.
                    cmb_Disc_City.SelectedValue = comFunction.d_city_id;
                    cmb_Disc_City.Text = TextBox1.Text;
                    cmb_Disc_City.SelectedIndexChanged += new EventHandler(cmb_Disc_City_SelectedIndexChanged);
                    cmb_Disc_City.Enabled = true;
                    txt_Disc_AddTo.Enabled = true;
                    List<Discount> ls = null;
                    // Codes that contain "MANGO OLE SPL KHI" (the HUB form included) or that equal
                    // "MANGO BULK" take the else branch. That branch hides the discount rate,
                    // clears the city and shows the piece total. All other codes hide the piece
                    // total.
                    if (!cmbDiscount.Text.Contains("MANGO OLE SPL KHI") && !cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") && cmbDiscount.Text != "MANGO BULK")
                    {
                        lbl_pcs.Visible = false;
                        total_pcs_txt.Visible = false;
                    }
                    else
                    {
                        txt_Disc_Rate.Visible = false;
                        lbl_disc.Visible = false;
                        txt_Disc_Rate.Visible = false;
                        lbl_Disc_Rate_Percent.Visible = false;
                        // Clears the city choice; the KHI codes have it rebound to a single city
                        // further down.
                        cmb_Disc_City.SelectedIndex = -1;
                        lbl_pcs.Visible = true;
                        total_pcs_txt.Visible = true;
                    }
                    // TESTING SERVICE locks the consignee fields and loads its sub-codes. These
                    // are the entries whose Discount_Code contains the chosen text followed by a
                    // space, e.g. "TESTING SERVICE A". For every other code ls stays null.
                    if (cmbDiscount.Text == "TESTING SERVICE")
                    {
                        txt_Disc_Mobto.Enabled = false;
                        txt_Disc_Phto.Enabled = false;
                        txt_Disc_ToName.Enabled = false;
                        txt_Disc_AddTo.Enabled = false;
                        cmb_Disc_City.Enabled = false;
                        ls = listDiscount.Where(d => d.Discount_Code.Contains(cmbDiscount.Text + " ")).Select(d => d).ToList();
                    }
                    else
                    {
                        // Other codes reset the consignee fields to blanks, keep the mobile prefix
                        // "03" and make the fields editable.
                        txt_Disc_Mobto.Text = "03";
                        txt_Disc_Phto.Text = "";
                        txt_Disc_ToName.Text = "";
                        txt_Disc_AddTo.Text = "";
                        txt_Disc_Mobto.Enabled = true;
                        txt_Disc_Phto.Enabled = true;
                        txt_Disc_ToName.Enabled = true;
                        txt_Disc_AddTo.Enabled = true;
                        cmb_Disc_City.Enabled = true;
                    }
                    // A non-null ls replaces the typed code box with the cmbNts list, which starts
                    // with no selection. cmb_vas_SelectedIndexChanged_1 will not set a VAS amount
                    // for TESTING SERVICE while cmbNts is empty.
                    if (ls != null)
                    {
                        cmbNts.SelectedIndexChanged -= new EventHandler(cmbNts_SelectedIndexChanged);
                        cmbNts.DataSource = ls;
                        cmbNts.DisplayMember = "Discount_Code";
                        cmbNts.ValueMember = "Discount_Code";
                        cmbNts.SelectedIndex = -1;
                        cmbNts.SelectedIndexChanged += new EventHandler(cmbNts_SelectedIndexChanged);
                        txt_Disc_Code.Text = "";
                        txt_Disc_Code.Visible = false;
                        cmbNts.Visible = true;
                        cmbNts.Enabled = true;
                    }
                    else
                    {
                        cmbNts.Visible = false;
                        txt_Disc_Code.Text = "";
                        txt_Disc_Code.Visible = true;
                    }
                }
                // Runs even when nothing is selected, binding the shipment combo to whichever ids
                // were collected.
                FilterShipmentTypes(shipment_Ids);
                // The KHI codes lock the city combo and bind it to the single city 592. The HUB
                // variant also fixes the address text and disables it.
                if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                {
                    cmb_Disc_City.Enabled = false;
                    List<int> dest_cities = new List<int>();
                    dest_cities.Add(592); //add Karachi City
                    Filter_Dest_Cities(dest_cities);
                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                    {
                        txt_Disc_AddTo.Enabled = false;
                        txt_Disc_AddTo.Text = "..........SELF COLLECTION..........";
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Empty. It is still attached and detached around rebinding, and Filter_Dest_Cities calls
        /// it directly.
        /// </summary>
        private void cmb_Disc_City_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rejects typed text that matches no list item: non-empty text with SelectedIndex -1
        /// cancels validation and keeps focus on the combo. Empty text passes.
        /// </summary>
        private void cmbDiscount_Validating(object sender, CancelEventArgs e)
        {
            if (cmbDiscount.Text != "")
            {
                if (cmbDiscount.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select discount type");
                    cmbDiscount.Focus();
                    e.Cancel = true;
                    return;
                }
                else
                {

                }
            }
        }

        /// <summary>
        /// Enter handler for text boxes and combo boxes that paints the control gold (255, 215, 0);
        /// other control types are left unchanged.
        /// </summary>
        private void cmbDiscount_Enter(object sender, EventArgs e)
        {
            Color col1 = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = col1;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = col1;
            }
        }

        /// <summary>
        /// Same highlight as cmbDiscount_Enter, for whichever controls are wired to it.
        /// </summary>
        private void cmb_Disc_ship_type_Enter(object sender, EventArgs e)
        {
            Color col1 = Color.FromArgb(255, 215, 0);

            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = col1;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = col1;
            }
        }

        /// <summary>
        /// Leave handler that restores a white background and normalises three named text boxes,
        /// turning empty text into "0". Examples: txt_Disc_DValue "007" becomes "7", txt_Extra
        /// "1234.6" becomes "1,235" under an en-US culture, and txt_Disc_Weight "0.5" becomes
        /// "0.500". Non-numeric text, or a decimal in txt_Disc_DValue, makes the conversion throw,
        /// and nothing here catches it.
        /// </summary>
        private void cmb_Disc_ship_type_Leave(object sender, EventArgs e)
        {
            Color col1 = Color.FromName("White");

            if (sender is TextBox)
            {
                TextBox txt_ctrl = (TextBox)sender;
                txt_ctrl.BackColor = col1;
                if (txt_ctrl.Name.Equals("txt_Disc_DValue"))
                {
                    txt_ctrl.Text = !String.IsNullOrEmpty(txt_ctrl.Text) ? Convert.ToInt32(txt_ctrl.Text).ToString() : "0";
                }
                else if (txt_ctrl.Name.Equals("txt_Extra"))
                {
                    txt_ctrl.Text = !String.IsNullOrEmpty(txt_ctrl.Text) ? Convert.ToDouble(txt_ctrl.Text).ToString("N0") : "0";
                }
                else if (txt_ctrl.Name.Equals("txt_Disc_Weight"))
                {
                    txt_ctrl.Text = !String.IsNullOrEmpty(txt_ctrl.Text) ? Convert.ToDouble(txt_ctrl.Text).ToString("N3") : "0";
                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = col1;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = col1;
            }
        }

        /// <summary>
        /// Same behaviour as cmb_Disc_ship_type_Leave: white background plus normalisation of
        /// txt_Disc_DValue, txt_Extra and txt_Disc_Weight.
        /// </summary>
        private void cmbDiscount_Leave(object sender, EventArgs e)
        {
            Color col1 = Color.FromName("White");

            if (sender is TextBox)
            {
                TextBox txt_ctrl = (TextBox)sender;
                txt_ctrl.BackColor = col1;
                if (txt_ctrl.Name.Equals("txt_Disc_DValue"))
                {
                    txt_ctrl.Text = !String.IsNullOrEmpty(txt_ctrl.Text) ? Convert.ToInt32(txt_ctrl.Text).ToString() : "0";
                }
                else if (txt_ctrl.Name.Equals("txt_Extra"))
                {
                    txt_ctrl.Text = !String.IsNullOrEmpty(txt_ctrl.Text) ? Convert.ToDouble(txt_ctrl.Text).ToString("N0") : "0";
                }
                else if (txt_ctrl.Name.Equals("txt_Disc_Weight"))
                {
                    txt_ctrl.Text = !String.IsNullOrEmpty(txt_ctrl.Text) ? Convert.ToDouble(txt_ctrl.Text).ToString("N3") : "0";
                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = col1;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = col1;
            }
        }
        /// <summary>
        /// Resets the consignment inputs to defaults: 1 piece, weight 0.25, declared value 1, rates
        /// 0 and charge weight 250. The 250 is 0.25 × 1000, the same scaling btnAddVas_Click uses.
        /// </summary>
        private void From_Clear()
        {
            txt_FlyerNo.Text = "";
            // The flyer box is disabled only when the selected shipment type's value is 20;
            // otherwise its enabled state is left alone. The cast expects the int ids bound by
            // FilterShipmentTypes.
            if (cmb_Disc_ship_type.SelectedIndex > -1)
            {
                if ((int)cmb_Disc_ship_type.SelectedValue == 20)
                {
                    txt_FlyerNo.Enabled = false;
                }
            }
            txt_Disc_ToName.Clear();
            txt_Disc_AddTo.Clear();
            txt_Disc_Phto.Clear();
            txt_Disc_Mobto.Text = "03";
            txt_Disc_Pcs.Text = "1";
            txt_Disc_Weight.Text = "0.25";
            txt_Disc_DValue.Text = "1";
            txt_Rate.Text = "0";
            txt_Disc_Rate.Text = "0";
            txt_Disc_ChargeWeight.Text = "250";
            // txt_Disc_Counter must hold an integer, or Convert.ToInt32 throws. The city text is
            // restored from TextBox1 only when the counter is zero or less.
            if (Convert.ToInt32(txt_Disc_Counter.Text) <= 0)
            {
                cmb_Disc_City.Text = TextBox1.Text;
            }
            txt_Disc_cnno.Focus();
            // Drops every VAS row added by btnAddVas_Click.
            dg_vas.Rows.Clear();
            dg_vas.Refresh();
            // Shows the discount-rate controls again, undoing what the MANGO branch of
            // cmbDiscount_SelectedIndexChanged hides.
            lbl_disc_rate.Visible = false;
            lbl_disc.Visible = true;
            txt_Disc_Rate.Visible = true;
            lbl_Disc_Rate_Percent.Visible = true;
        }
        /// <summary>
        /// Resets the discount results and sets the amount to rate + extra + MTD, rounded to a
        /// whole number and shown with two decimals. Example: 150 + 20.4 + 0 gives "170.00".
        /// Math.Round sends midpoints to the even number, so 170.5 gives 170. All three boxes must
        /// parse as numbers.
        /// </summary>
        public void Clear_Discount()
        {
            lbl_disc_rate.Visible = false;
            txt_SubTotal.Text = txt_Rate.Text;
            txt_Amount.Text = Math.Round(Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text)).ToString("N2");
            txt_Disc_Code.Text = "";
            txt_Disc_Code.Enabled = false;
            txt_Disc_Type.Text = "";
            txt_Disc_Rate.Text = "0";
            txt_disc_fuel_impact.Text = "0";
            txt_Disc_Amount.Text = "0";
            txt_Total.Text = "0";
            txt_Disc_TotalWeight.Text = "0";
        }
        /// <summary>
        /// Binds the shipment-type combo to the listShip entries whose Shipment_Code_Id is in
        /// shp_ids. A single match is preselected; with none or several, -1 is requested.
        /// </summary>
        public void FilterShipmentTypes(List<int> shp_ids)
        {
            List<Shipment> Ship_ids = listShip.Select(t => { t.Shipment_Code_Id = t.Shipment_Code_Id; return t; }).ToList();

            var Bind_Ship_Name = listShip.Where(t => shp_ids.Contains(t.Shipment_Code_Id)).ToList();

            cmb_Disc_ship_type.SelectedIndexChanged -= new EventHandler(cmb_Disc_ship_type_SelectedIndexChanged);
            cmb_Disc_ship_type.DataSource = Bind_Ship_Name;
            cmb_Disc_ship_type.DisplayMember = "Geo_Area_Type";
            cmb_Disc_ship_type.ValueMember = "Shipment_Code_Id";
            cmb_Disc_ship_type.SelectedValue = Bind_Ship_Name.Count == 1 ? Bind_Ship_Name[0].Shipment_Code_Id : -1;
            cmb_Disc_ship_type.SelectedIndexChanged += new EventHandler(cmb_Disc_ship_type_SelectedIndexChanged);
            // The flyer number stays editable, and keeps its text, only when exactly one type
            // matched and its id is 20; otherwise it is disabled and cleared.
            txt_FlyerNo.Enabled = Bind_Ship_Name.Count == 1 && Bind_Ship_Name[0].Shipment_Code_Id == 20 ? true : false;
            txt_FlyerNo.Text = Bind_Ship_Name.Count == 1 && Bind_Ship_Name[0].Shipment_Code_Id == 20 ? txt_FlyerNo.Text : "";
            // Called once, explicitly, after the handler is reattached, so it runs for the final
            // selection rather than during the assignments above.
            cmb_Disc_ship_type_SelectedIndexChanged(cmb_Disc_ship_type, new EventArgs());
        }

        /// <summary>
        /// Binds the destination combo to the listCities entries whose City_Id is in city_ids and
        /// selects 592 whatever the argument. The only caller here passes [592].
        /// </summary>
        public void Filter_Dest_Cities(List<int> city_ids)
        {
            var city_Ids = listCities.Where(t => city_ids.Contains(t.City_Id)).ToList();
            cmb_Disc_City.SelectedIndexChanged -= new EventHandler(cmb_Disc_ship_type_SelectedIndexChanged);
            cmb_Disc_City.DataSource = city_Ids;
            cmb_Disc_City.DisplayMember = "City_Name";
            cmb_Disc_City.ValueMember = "City_Id";
            cmb_Disc_City.SelectedValue = 592;
            cmb_Disc_City.SelectedIndexChanged += new EventHandler(cmb_Disc_ship_type_SelectedIndexChanged);
            // Called directly after rebinding; its body is empty.
            cmb_Disc_City_SelectedIndexChanged(cmb_Disc_City, new EventArgs());
        }
        private void cmbNts_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When a VAS is picked, sets txtVasAmount to that VAS's rate for the route. Local means
        /// the 1202/486 pair or an equal origin and destination id. Otherwise the zone colour
        /// listed for the origin city is compared with comFunction.zone to choose the same-zone or
        /// different-zone rate. Example: origin 100 and destination 100 give LocalVas. The amount
        /// box is editable only for weight-based VAS ("Y").
        /// </summary>
        private void cmb_vas_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                VASHelper vas = new VASHelper();
                List<VAS> vasList = vas.getAllVas();
                CityHelper ch = new CityHelper();
                List<City> cities = ch.getAllClients(true);


                if (cmb_vas.SelectedIndex > -1)
                {
                    // TESTING SERVICE needs a sub-code from cmbNts before any VAS amount is set.
                    if (cmbDiscount.Text == "TESTING SERVICE" && cmbNts.Text == "")
                    {
                        MessageBox.Show("Please select discount code.");
                        cmbNts.Focus();
                        return;
                    }
                    // cmb_vas's value must convert to int. If no VAS has that id, getVas is null,
                    // and reading its rates throws into the catch below.
                    int vasID = Convert.ToInt32(cmb_vas.SelectedValue.ToString());
                    string isWeightBased = vasList.Where(q => q.Id == vasID).Select(w => w.IsWeightBased).FirstOrDefault();
                    VAS getVas = vasList.Where(q => q.Id == vasID).FirstOrDefault();

                    // The Colour of the listZones row for the origin city; null when no row
                    // matches.
                    string weightZone = listZones.Where(q => Convert.ToInt32(q.CityID) == (Convert.ToInt32(comFunction.d_city_id))).Select(w => w.Colour).FirstOrDefault();

                    // Cities 1202 and 486 are priced as local to each other. If the destination is
                    // one of them but the origin is not, the zone rates below apply.
                    if ((Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) == 486) && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202))
                    {
                        if (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202)
                        {
                            txtVasAmount.Text = getVas.LocalVas.ToString();
                        }
                    }
                    else if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                    {
                        txtVasAmount.Text = getVas.LocalVas.ToString();
                    }
                    else if (comFunction.zone == weightZone)
                    {
                        txtVasAmount.Text = getVas.SameZoneVas.ToString();
                    }
                    else if (comFunction.zone != weightZone)
                    {
                        txtVasAmount.Text = getVas.DifferentZoneVas.ToString();
                    }


                    // A weight-based amount may be edited, and btnAddVas_Click then checks it
                    // against the route's minimum. Other amounts stay at the preset.
                    if (isWeightBased == "Y")
                    {
                        txtVasAmount.Enabled = true;
                    }
                    else
                    {
                        txtVasAmount.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds the selected VAS to dg_vas after checks in this order: expiry, duplicate id, empty
        /// amount, then a minimum by route for weight-based VAS. A failed check shows a message,
        /// sets focus and returns without adding. A successful add recomputes the charged weight
        /// and clears the VAS inputs. Focus then moves to btn_Disc_Add, even when no VAS was
        /// selected.
        /// </summary>
        private void btnAddVas_Click(object sender, EventArgs e)
        {
            try
            {
                VASHelper vas = new VASHelper();
                List<VAS> vasList = vas.getAllVas();
                CityHelper ch = new CityHelper();
                List<City> cities = ch.getAllClients(true);

                string weightZone = listZones.Where(q => Convert.ToInt32(q.CityID) == (Convert.ToInt32(comFunction.d_city_id))).Select(w => w.Colour).FirstOrDefault();


                if (cmb_vas.SelectedIndex > -1)
                {
                    // The sub-code list is disabled as soon as a VAS is selected here, even if a
                    // later check rejects it.
                    cmbNts.Enabled = false;
                    // With the new-row placeholder off, the loop below never reads the
                    // placeholder's empty first cell.
                    dg_vas.AllowUserToAddRows = false;

                    int vasID = Convert.ToInt32(cmb_vas.SelectedValue.ToString());
                    string isWeightBased = vasList.Where(q => q.Id == vasID).Select(w => w.IsWeightBased).FirstOrDefault();
                    VAS getVas = vasList.Where(q => q.Id == vasID).FirstOrDefault();
                    DateTime currentDate = DateTime.Now;
                    // ExpiryDate must be exactly "yyyy-MM-dd", or ParseExact throws into the
                    // catch. Only the date parts are compared, so a VAS is still accepted on its
                    // expiry day.
                    DateTime expireDate = DateTime.ParseExact(getVas.ExpiryDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                    if (currentDate.Date > expireDate.Date)
                    {
                        MessageBox.Show("This VAS is expired.");
                        cmb_vas.Focus();
                        return;
                    }

                    // Column 0 holds the VAS id, the first value passed to Rows.Add below, so
                    // duplicates are found by id.
                    foreach (DataGridViewRow dr in dg_vas.Rows)
                    {
                        if (Convert.ToInt32(dr.Cells[0].Value.ToString()) == getVas.Id)
                        {
                            MessageBox.Show("VAS already added");
                            cmb_vas.Focus();
                            return;
                        }
                    }

                    if (txtVasAmount.Text == "")
                    {
                        MessageBox.Show("Please enter VAS amount.");
                        txtVasAmount.Select();
                        txtVasAmount.Focus();
                        return;
                    }

                    int index_value = 0;

                    if (isWeightBased == "Y")
                    {
                        int get_cn_type = dg_vas.Rows.Count;
                        index_value = get_cn_type;

                        // Minimum charges: local means the same city id or the 1202/486 pair, as when
                        // presetting the amount. An amount equal to the minimum passes. Decimal text makes
                        // Convert.ToInt32 throw.
                        if (((Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()) == 486) && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202)) || Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < getVas.LocalVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + getVas.LocalVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();
                                return;
                            }
                        }
                        else if (comFunction.zone == weightZone)
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < getVas.SameZoneVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + getVas.SameZoneVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < getVas.DifferentZoneVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + getVas.DifferentZoneVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();
                                return;
                            }
                        }
                    }
                    else
                    {
                        int get_cn_type = dg_vas.Rows.Count;
                        index_value = get_cn_type;
                    }
                    // Row layout: id, title, code, and the amount as typed text.
                    dg_vas.Rows.Add(getVas.Id, getVas.Title, getVas.Vas_Code, txtVasAmount.Text);
                    // The charged weight comes from the larger of the actual and volumetric
                    // weights, times 1000, formatted with no decimals. When they are equal, the
                    // volumetric value is used, which is the same number. Example: weight 1.2
                    // against volumetric 0.8 gives 1200, shown as "1,200" under an en-US culture.
                    if (Convert.ToDouble(txt_Disc_Weight.Text) > Convert.ToDouble(txt_Disc_VWeight.Text))
                    {
                        double Net_Charge_Weight = txt_Disc_Weight.Text != "" ? Convert.ToDouble(txt_Disc_Weight.Text) * 1000 : 0;
                        txt_Disc_ChargeWeight.Text = txt_Disc_Weight.Text != "" ? Net_Charge_Weight.ToString("N0") : "0";
                    }
                    else
                    {
                        double Net_Charge_Weight = txt_Disc_VWeight.Text != "" ? Convert.ToDouble(txt_Disc_VWeight.Text) * 1000 : 0;
                        txt_Disc_ChargeWeight.Text = txt_Disc_VWeight.Text != "" ? Net_Charge_Weight.ToString("N0") : "0";
                    }
                    // Runs the charge-weight Validating handler directly on the new value, passing
                    // event args whose Cancel starts as true.
                    txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new CancelEventArgs(true));
                    // Clears the VAS choice and amount for the next entry. Setting the index to -1
                    // raises cmb_vas_SelectedIndexChanged_1, which does nothing at index -1.
                    cmb_vas.SelectedIndex = -1;
                    txtVasAmount.Text = "";
                }
                btn_Disc_Add.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
