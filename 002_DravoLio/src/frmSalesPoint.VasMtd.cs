/*
 * Handles data entry and pricing on the sales point form: key filtering and Enter-to-Tab moves,
 * field validation, value-added service (VAS) rows, campaign discount and time-delivery (MTD)
 * charges. VAS rows are kept in dg_vas with columns id, title, code and amount. CalculateTotalVas
 * sums the amount column into txt_Extra. CalculateMtdRates writes txt_Mtd_Amount.
 * CalculateAllValue adds both, with the fuel charge, into txt_Amount, so those fields must be
 * current before it runs. Zone-based pricing depends on the shared lists listZones and lc and on
 * the comFunction values (origin city, d_city_id, zone).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Globalization;
using System.Data.SqlClient;
namespace DravoLio
{
    public partial class frmSalesPoint : Form
    {
        #region Properties

        /// <summary>
        /// The shipper address is rejected when it is empty or whitespace, and otherwise accepted
        /// only when longer than 25 characters. Setting e.Cancel keeps focus in the box until the
        /// user corrects it.
        /// </summary>
        private void txt_FromAdd_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (sender as TextBox);
            if (!string.IsNullOrWhiteSpace(txt.Text))
            {
                if(!(txt.Text.Length>25))
                {
                    MessageBox.Show("Minimum Shipper Address Required 25 length");
                    e.Cancel = true;
                }
                  
            }
            else
            {
                MessageBox.Show("Shipper Address Required");
                e.Cancel = true;
            }
        }
        private void txt_ToName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, Backspace (char 8) and space get through. Any other typed key, digits
            // included, is marked handled and never reaches the box.
            e.Handled = !(char.IsLetter(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == ' ');
        }
        private void txt_FromName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsLetter(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == ' ');
        }
        private void txt_FromName_Validated(object sender, EventArgs e)
        {
            SameShipperTabCheck();
        }
        private void txt_FromAdd_Validated(object sender, EventArgs e)
        {
            SameShipperTabCheck();
        }
        private void btnCoupon_Click(object sender, EventArgs e)
        {
         
            new frmLeopardInfo(cmb_ship_type.SelectedValue.ToString()).ShowDialog(this);
        }
        public void CalculateAllValue()
        {
            try
            {
                // With declared value above the insurance minimum, the amount is the rounded
                // insurance share plus fix rate, extra (VAS), MTD and fuel. Example: declared
                // 10000 at 2% gives 200, plus 300 + 50 + 0 + 20 = 570.00. Otherwise txt_Rate
                // replaces the insurance share and fix rate. Math.Round uses banker's rounding. A
                // non-numeric field throws, which shows the message and leaves txt_Amount
                // unchanged.
                if (double.Parse(txt_DValue.Text) > comFunction.Insurance.Min_Declared_Value)
                    txt_Amount.Text = (Math.Round((Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100) + Convert.ToDouble(txt_FixRate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString("N2");
                else
                    txt_Amount.Text = (double.Parse(txt_Rate.Text) + double.Parse(txt_Extra.Text) + double.Parse(txt_Mtd_Amount.Text) + double.Parse(txt_fuel_impact.Text)).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void CalculateCompaign()
        {
            // The discount is always computed from txt_Rate and stored in compaigndiscountAmount,
            // but it is subtracted only when the campaign product matches the selected ship type.
            // Example: 10% of rate 500 takes 50 off 570.00, giving 520.00. It subtracts from
            // whatever txt_Amount holds, so each call takes the discount off again.
            compaigndiscountAmount = compaigndiscountPercent / 100 * Convert.ToDouble(txt_Rate.Text);
            if (compaignProductID == Convert.ToInt32(cmb_ship_type.SelectedValue))
            {
                txt_Amount.Text = (Convert.ToDouble(txt_Amount.Text) - compaigndiscountAmount).ToString("N2");
            }
        }
        #endregion

        #region VAS
        /// <summary>
        /// Picking a VAS fills txtVasAmount with the minimum price for the route tier and decides
        /// whether the user may raise it.
        /// </summary>
        private void cmb_vas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VASHelper v_help = new VASHelper();
                List<VAS> All_vas = v_help.getAllVas();
                CityHelper c_help = new CityHelper();
                List<City> cities = c_help.getAllClients(true);
                // Index -1 occurs when the selection is cleared, for example after a row is added,
                // and then nothing is filled.
                if (cmb_vas.SelectedIndex > -1)
                {
                    int vas_id = Convert.ToInt32(cmb_vas.SelectedValue.ToString());

                    string vasname = All_vas.Where(vaso => vaso.Id == vas_id).Select(vaso => vaso.Vas_Code).FirstOrDefault();

                    VAS vas = All_vas.Where(vasr => vasr.Id == vas_id).FirstOrDefault();

                    // The shipper's zone name comes from a chain of lookups: find the origin city
                    // in lc, take its ezone_id, then find that zone in listZones. If no zone is
                    // found the name is null.
                    String shipperzonename = listZones.Where(z => z.Ezone_id == Convert.ToInt32(lc.Where(exp => exp.Id == Convert.ToInt32(comFunction.Origin_city_id)).Select(exp => exp.ezone_id).FirstOrDefault())).Select(l => l.EzoneName).FirstOrDefault();

                    // The city ids 1202 and 486 are treated as one local pair. When the selected
                    // city and comFunction.d_city_id are both in that pair, either way round, the
                    // local price applies (the else branch). Example: selected 486 with d_city_id
                    // 1202 gives LocalVas.
                    if (!(Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 486) || !(Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202))
                    {
                        // Outside the pair, the tiers are checked in order. The same city gets the
                        // local price, a matching zone name gets the same-zone price, and anything
                        // else, including a null zone name, gets the different-zone price.
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            txtVasAmount.Text = vas.LocalVas.ToString();
                        }
                        else if (comFunction.zone == shipperzonename)
                        {
                            txtVasAmount.Text = vas.SameZoneVas.ToString();
                        }
                        else if (comFunction.zone != shipperzonename)
                        {
                            txtVasAmount.Text = vas.DifferentZoneVas.ToString();
                        }
                    }
                    else
                    {
                        txtVasAmount.Text = vas.LocalVas.ToString();
                    }
                    // Only a VAS whose code is "Y" lets the user type an amount. Other codes keep
                    // the box locked to the tier price.
                    if (vasname=="Y")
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
        private void btnAddVas_Click(object sender, EventArgs e)
        {
            try
            {
                VASHelper v_help = new VASHelper();
                List<VAS> All_vas = v_help.getAllVas();
                CityHelper c_help = new CityHelper();
                List<City> cities = c_help.getAllClients(true);
                String shipperzonename = listZones.Where(z => z.Ezone_id == Convert.ToInt32(lc.Where(exp => exp.Id == Convert.ToInt32(comFunction.Origin_city_id)).Select(exp => exp.ezone_id).FirstOrDefault())).Select(l => l.EzoneName).FirstOrDefault();
                if (cmb_vas.SelectedIndex > -1)
                {


                    // Blocking the new-row placeholder keeps every grid row a real VAS row. The
                    // loops here and in the other methods read Cells[0].Value and Cells[3].Value
                    // of every row.
                    dg_vas.AllowUserToAddRows = false;

                    int vas_id = Convert.ToInt32(cmb_vas.SelectedValue.ToString());

                    string vasname = All_vas.Where(vaso => vaso.Id == vas_id).Select(vaso => vaso.Vas_Code).FirstOrDefault();

                    VAS vas = All_vas.Where(vasr => vasr.Id == vas_id).FirstOrDefault();

                    DateTime OpsDate = DateTime.Now;
                    // ExpiryDate must be exactly yyyy-MM-dd, or ParseExact throws and the catch
                    // shows the message. Only the dates are compared, so a VAS expiring today can
                    // still be added.
                    DateTime ExpDate = DateTime.ParseExact(vas.ExpiryDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    if (OpsDate.Date > ExpDate.Date)
                    {
                        MessageBox.Show("This VAS is expired.");
                        cmb_vas.Focus();
                        return;
                    }

                    // Duplicates are detected by the id in column 0, so each VAS can appear at
                    // most once.
                    foreach (DataGridViewRow row in dg_vas.Rows)
                    {
                        if (Convert.ToInt32(row.Cells[0].Value.ToString()) == vas.Id)
                        {
                            MessageBox.Show("VAS already added");
                            cmb_vas.Focus();
                            return;
                        }
                    }

                    // Only an empty box is rejected here. For a "Y" VAS, non-integer text, such as
                    // "12.5" or spaces, fails in Convert.ToInt32 below and is shown by the catch.
                    if (txtVasAmount.Text == "")
                    {
                        MessageBox.Show("Please enter VAS amount.");
                        txtVasAmount.Select();
                        txtVasAmount.Focus();
                        return;
                    }

                    int total_vas = 0;

                    if (vasname == "Y")
                    {
                        total_vas = dg_vas.Rows.Count;

                        // The minimum check follows the same tiers as
                        // cmb_vas_SelectedIndexChanged. An amount equal to the tier price passes.
                        // Example: with LocalVas 100, typing 99 is refused and 100 is accepted.
                        if (((Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 486) && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202)) || Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < vas.LocalVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + vas.LocalVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();
                                return;
                            }
                        }
                        else
                        {
                            if (comFunction.zone == shipperzonename)
                            {
                                if (Convert.ToInt32(txtVasAmount.Text) < vas.SameZoneVas)
                                {
                                    MessageBox.Show("VAS amount should be greater than " + vas.SameZoneVas);
                                    txtVasAmount.Select();
                                    txtVasAmount.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToInt32(txtVasAmount.Text) < vas.DifferentZoneVas)
                                {
                                    MessageBox.Show("VAS amount should be greater than " + vas.DifferentZoneVas);
                                    txtVasAmount.Select();
                                    txtVasAmount.Focus();
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        total_vas = dg_vas.Rows.Count;
                    }

                    // The column order (id, title, code, amount) is what AddVasBookingDetail,
                    // CalculateTotalVas and dg_vas_CellContentClick read by index.
                    dg_vas.Rows.Add(vas.Id, vas.Title, vas.Vas_Code, txtVasAmount.Text);

                    // Charge weight is the larger of actual and volumetric weight. Example: 2 and
                    // 3.5 give 3.5. If the text changes, TextChanged runs ClearMtd, which unticks
                    // MTD and zeroes txt_Mtd_Amount.
                    if (Convert.ToDouble(txt_Weight.Text) > Convert.ToDouble(txt_VWeight.Text))
                        txt_ChargeWeight.Text = txt_Weight.Text;
                    else
                        txt_ChargeWeight.Text = txt_VWeight.Text;

                    // Calls the charge-weight Validating handler directly, so that step runs now
                    // rather than waiting for a focus change.
                    txt_ChargeWeight_Validating(txt_ChargeWeight, new CancelEventArgs(true));
                    // Clearing the selection raises cmb_vas_SelectedIndexChanged with index -1,
                    // which that handler skips.
                    cmb_vas.SelectedIndex = -1;
                    txtVasAmount.Text = "";
                    ValidatePrices();

                }
                // Focus moves on whether or not a VAS was added. SRDP products go to the sender
                // mobile field, the rest to the consignee contact check box.
                if (cmb_ship_type.Text.Contains("SRDP")) 
                    txt_FromMob.Focus();
                else
                    chk_cons_contact.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds one VasBooking per grid row for saving. It returns an empty list when the grid
        /// has no rows and null when a conversion fails, so callers must handle both.
        /// </summary>
        public List<VasBooking> AddVasBookingDetail()
        {
            try
            {
                List<VasBooking> lvasbooking = new List<VasBooking>();
                if (dg_vas.Rows.Count > 0)
                {
                    VASHelper vashelper = new VASHelper();
                    foreach (DataGridViewRow row in dg_vas.Rows)
                    {
                        VasBooking vasBooking = new VasBooking();
                        vasBooking.Vas_Id = Convert.ToInt32(row.Cells[0].Value.ToString());
                        vasBooking.Vas_Code = row.Cells[2].Value.ToString();
                        // The consignment number is the destination city code followed by the CN
                        // text with dashes removed. Example: "XY" and "123-456" give "XY123456".
                        vasBooking.CN_Number = comFunction.d_City_code + txt_cnno.Text.Replace("-", "");
                        vasBooking.Vas_Amount = Convert.ToInt32(row.Cells[3].Value.ToString());
                        lvasbooking.Add(vasBooking);
                    }

                }
                return lvasbooking;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Rebuilds txt_Extra from the grid by summing the amount column as integers. Example: rows
        /// of 100 and 250 give "350.00", and an empty grid gives "0.00". The value is overwritten
        /// rather than added to.
        /// </summary>
        public void CalculateTotalVas(int net_amount)
        {
            try
            {
                int totalvasrs = 0;

                foreach (DataGridViewRow Row in dg_vas.Rows)
                {
                    dg_vas.Columns[0].Visible = false;

                    String vasid = Row.Cells[0].Value.ToString();
                    String vasname = Row.Cells[1].Value.ToString();
                    String vascode = Row.Cells[2].Value.ToString();
                    Int32 rs = Convert.ToInt32(Row.Cells[3].Value.ToString());

                    totalvasrs = totalvasrs + rs;
                }

                txt_Extra.Text = Convert.ToDouble(totalvasrs).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clicks on any cell arrive here, but only a button-column cell in a real row (index 0 or
        /// more) removes a VAS. ValidatePrices runs after every click.
        /// </summary>
        private void dg_vas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                var senderGrid = (DataGridView)sender;
                if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    {
                        int vasid = Convert.ToInt32(senderGrid.CurrentRow.Cells[0].Value);
                        int m_vas_amount = Convert.ToInt32(senderGrid.CurrentRow.Cells[3].Value);
                        // Both totals are converted to int before subtracting. Convert.ToInt32
                        // rounds a double, so any fractional part of txt_Extra or txt_Amount is
                        // dropped.
                        int punjab_vas = Convert.ToInt32(Convert.ToDouble(txt_Extra.Text));
                        int netamount = Convert.ToInt32(Convert.ToDouble(txt_Amount.Text));
                        // The removed amount comes off both the VAS total and the net amount.
                        // Example: extra 350.00 and amount 1070.00, removing 100, give 250.00 and
                        // 970.00.
                        int Total_vas = (punjab_vas) - (m_vas_amount);
                        int net = netamount - m_vas_amount;
                        txt_Extra.Text = Convert.ToDouble(Total_vas).ToString("N2");
                        txt_Amount.Text = Convert.ToDouble(net).ToString("N2");
                        dg_vas.Rows.RemoveAt(e.RowIndex);
                    }
                }
                ValidatePrices();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        private void btnDiscount_Click(object sender, EventArgs e)
        {
            // This form hides while the discount form runs modally with a reference to it. Once
            // ShowDialog returns, this form closes.
            this.Hide();
            frmDiscount frm = new frmDiscount(this);
            frm.FormClosed += new FormClosedEventHandler(ChildForm_FormClosed);
            frm.ShowDialog(); 
            frm.BringToFront();
            this.Close();
        }

        private void txt_FromCnic_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into Tab to move to the next control. SuppressKeyPress stops the
            // Enter key from also reaching the box.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromCnic_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through. Other characters are
            // marked handled.
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_FromNtn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromNtn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_FlyerNo_Enter(object sender, EventArgs e)
        {
        }
        private void txt_FlyerNo_Leave(object sender, EventArgs e)
        {
        }

        private void cmb_vas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }
        private void txtVasAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Item_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (sender as TextBox);
            if (!string.IsNullOrWhiteSpace(txt.Text))
            {
                if (txt.Text.Length < 3)
                {
                    txt.Focus();
                    System.Windows.Forms.MessageBox.Show("Goods description required, minimum 3 characters");
                    e.Cancel = true;
                }
                else
                {
                    // The confirmation offers only OK and its result is not used, so any
                    // description of three or more characters passes validation.
                    DialogResult result = MessageBox.Show("Have you really performed security check?", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Goods Description Required");
                e.Cancel = true;
            }
        }

        private void txt_Mobto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Phto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void chkSame_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void chkInsured_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void CheckBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FlyerNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FlyerNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // For ALL IN ONE products the serial may hold letters and digits. For every other
            // product only digits and control keys are accepted.
            if (cmb_ship_type.Text.Contains("ALL IN ONE"))
            {
                if (!(char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_FlyerNo_Validating(object sender, CancelEventArgs e)
        {

            {
                // The number is required only when the ship type text contains one of the four
                // markers. The first match decides the message, and other products may leave the
                // box empty.
                if (cmb_ship_type.Text.Contains("SRDP") && string.IsNullOrEmpty(txt_FlyerNo.Text)) //Checking form number if product is SRDP
                {
                    txt_FlyerNo.Focus();
                    MessageBox.Show("Please enter SRDP form number");
                    e.Cancel = true;
                }
                else if (cmb_ship_type.Text.Contains("FLYER") && string.IsNullOrEmpty(txt_FlyerNo.Text)) //Checking flyer number if product is flyer
                {
                    txt_FlyerNo.Focus();
                    MessageBox.Show("Please enter flyer number");
                    e.Cancel = true;
                }
                else if (cmb_ship_type.Text.Contains("ALL IN ONE") && string.IsNullOrEmpty(txt_FlyerNo.Text)) //Checking Serial number if product is All In One
                {
                    txt_FlyerNo.Focus();
                    MessageBox.Show("Please enter Serial number");
                    e.Cancel = true;
                }
                else if (cmb_ship_type.Text.Contains("TICKET") && string.IsNullOrEmpty(txt_FlyerNo.Text)) //Checking ticket number if product is ticket
                {
                    txt_FlyerNo.Focus();
                    MessageBox.Show("Please enter ticket number");
                    e.Cancel = true;
                }

            }
        }

        public void CalculateMtdRates()
        {
            try
            {
                // Rates are computed only after an MTD slot has been chosen, meaning Mtd_Id is
                // positive and Mtd_Date is set. Otherwise the MTD state and amount are reset to
                // zero.
                if (Mtd_Id > 0 && !string.IsNullOrEmpty(Mtd_Date))
                {
                    MtdHelper mth = new MtdHelper();
                    MT_Rate_List = mth.getMtdRates();
                    // Only rates with Status 1 are kept, and the rate matching the selection in
                    // ddlistMtdRates is used.
                    MT_Rate_List = MT_Rate_List.Where(r => r.Status == 1).ToList();
                    MtdRates MTR = MT_Rate_List.Where(r => r.Id == Convert.ToInt32(ddlistMtdRates.SelectedValue)).FirstOrDefault();
                    String shipperzonename = listZones.Where(z => z.Ezone_id == Convert.ToInt32(lc.Where(exp => exp.Id == Convert.ToInt32(comFunction.Origin_city_id)).Select(exp => exp.ezone_id).FirstOrDefault())).Select(l => l.EzoneName).FirstOrDefault();
                    if (MTR != null)
                    {
                        // The tiers are the same as for VAS but without the 1202/486 pairing: same
                        // city gives the local rate, a matching zone gives the same-zone rate, and
                        // otherwise the different-zone rate. If no rate matches, Mt_Rate keeps its
                        // previous value and that is what gets written.
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            Mt_Rate = MTR.Local_Rate;
                        }
                        else if (comFunction.zone == shipperzonename)
                        {
                            Mt_Rate = MTR.Same_Zone_Rate;
                        }
                        else if (comFunction.zone != shipperzonename)

                        {
                            Mt_Rate = MTR.Diff_Zone_Rate;
                        }
                    }
                    txt_Mtd_Amount.Text = Mt_Rate.ToString();
                }
                else
                {
                    Mtd_Id = 0;
                    Mtd_Date = "";
                    txt_Mtd_Amount.Text = "0";
                }
            }
            catch (Exception ex)
            {
                // Any failure is passed to the caller instead of being shown here.
                throw ex;
            }
        }
        /// <summary>
        /// Resets the MTD choice every time it runs, then shows the MTD box only when the
        /// destination city is in listMtdCities and the ship type value is neither 3 nor 38.
        /// </summary>
        public void ClearMtd()
        {
            //To check if city is mtd enabled for that particular city
            var mtdc=  listMtdCities.Where(mtdobj => mtdobj.CityId.ToString() == cmb_City.SelectedValue.ToString()).FirstOrDefault();
            // Unticking a ticked box raises chkMtd_CheckStateChanged, whose unticked branch
            // repeats the reset and re-runs the charge-weight validation.
            chkMtd.Checked = false;
            Mtd_Id = 0;
            Mtd_Date = "";
            txt_Mtd_Amount.Text = "0";


            //cmb_ship_type.SelectedValue is being converted to short here because value is boxed to string by default so converting type to short
            if (mtdc != null && (Convert.ToInt16(cmb_ship_type.SelectedValue) != 3)
               && (Convert.ToInt16(cmb_ship_type.SelectedValue) != 38))
            {
                chkMtd.Visible = true;
            }
            else
            {
                chkMtd.Visible = false;
            }
        }
        private void txt_ChargeWeight_TextChanged(object sender, EventArgs e)
        {
            ClearMtd();
        }

        /// <summary>
        /// Ticking the box needs a positive charge weight and a destination. It then opens
        /// frmMtdTime modally for the selected city.
        /// </summary>
        private void chkMtd_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkMtd.Checked == true)
                {
                    if (Convert.ToDouble(txt_ChargeWeight.Text) <= 0)
                    {
                        MessageBox.Show("Please enter weight before adding mera time delivery.");
                        return;
                        
                    }
                    if (cmb_City.SelectedIndex > -1)
                    {
                        frmMtdTime frm = new frmMtdTime("SALE", cmb_City.SelectedValue.ToString());
                        frm.ShowDialog(this);
                    }
                    else
                    {
                        MessageBox.Show("Please select destination before proceeding.");
                        cmb_City.Focus();
                    }
                    // If no slot was chosen in the dialog, Mtd_Id stays at 0 or below and the box
                    // is unticked. That re-enters this handler on the unticked branch, which
                    // clears the MTD values.
                    if (Mtd_Id <= 0)
                        chkMtd.Checked = false;
                }
                else
                {
                    Mtd_Id = 0;
                    Mtd_Date = "";
                    txt_Mtd_Amount.Text = "0";
                }
                // Runs in both branches, so the charge-weight validation picks up the new MTD
                // state.
                txt_ChargeWeight_Validating(txt_ChargeWeight, new CancelEventArgs(true));
            }
            catch (Exception)
            {
                // Any exception here, including non-numeric charge weight, shows this single
                // message.
                MessageBox.Show("Please update VAS!");
            }
        }

        private void rdoInsure_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void rdoInsure_Validating(object sender, CancelEventArgs e) //Validating option of insurance if not selected then generate message
        {
            // One of the three insurance options must be chosen. e.Cancel is not set; the handler
            // shows the message and moves focus to rdoNI instead.
            if(!rdoNI.Checked && (!rdoPI.Checked && !rdoCI.Checked))
            {
                MessageBox.Show("Please select insurance type");
                rdoNI.Focus();
            }
        }
    }

}
