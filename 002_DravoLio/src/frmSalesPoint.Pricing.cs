/*
 * Prices a booking on the sales point form and checks the entries made on it. When the charge
 * weight is validated, the handler looks up an out-of-service-area surcharge in lstOSARate and
 * writes it into the VAS grid. It then builds a RateParam from the form fields, passes it to
 * ClientRateCalculate, and fills in the rate, amount, insurance and VAS totals. Changing the
 * destination city clears MTD values, may fetch a new consignment number through GetCn, reprices
 * through ValidatePrices, and adds or removes the surcharge row. The other handlers check names,
 * mobiles and addresses, fill party details from cached tables, and manage volumetric pieces, tab
 * order and dialogs. elroliaRate, GeoArea, _volumetricWeights and lstOSARate are form state shared
 * by these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using eDAL;
using Microsoft.VisualBasic;

namespace DravoLio
{
    public partial class frmSalesPoint : Form
    {   
        /// <summary>
        /// ValidatePrices and txt_VWeight_Validating also call this directly with a fresh
        /// CancelEventArgs. It never sets Cancel, so every error is reported only as a message box.
        /// </summary>
        private void txt_ChargeWeight_Validating(object sender, CancelEventArgs e)
        {
            decimal? osaRate;
            osaRate = 0;
            // Commas are stripped so grouped input such as "1,250" parses as 1250. Empty or
            // non-numeric text is shown as a message and the handler returns.
            float weight;
            try
            {
                weight = float.Parse(txt_ChargeWeight.Text.Replace(",", "").ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // The surcharge lookup and grid update run only once the rate list exists. Otherwise
            // the grid is left as it is.
            if (lstOSARate != null) {

                try
                {
                    // The surcharge is the Rate2015 of the first entry whose Weight equals the
                    // parsed weight exactly. A weight that falls between table entries finds no
                    // match and gets the default value.
                    osaRate = lstOSARate
                            .Where(c => c.Weight == weight)
                            .Select(c => c.Rate2015)
                            .FirstOrDefault();

                    // Above 50000 the table is ignored and a flat 1500 applies. For example, 60000
                    // gives 1500, while 50000 still uses the lookup.
                    osaRate = weight > 50000
                        ? 1500M
                        : osaRate;

                }
                catch
                {
                    // Any failure in the lookup falls back to a zero surcharge, so repricing
                    // continues.
                    osaRate = 0;
                }

                // Each row whose first cell is "42" gets the surcharge in column 3. These are the
                // "OUT OF SERVICE STATION" rows added by cmb_City_SelectedIndexChanged. If no such
                // row exists, the grid is unchanged.
                for (int i = 0; i < dg_vas.Rows.Count; i++)
                {
                    if (dg_vas.Rows[i].Cells[0].Value.ToString().Equals("42"))
                    {
                        dg_vas.Rows[i].Cells[3].Value = Convert.ToInt32(osaRate);
                    }
                }
            }

            // Everything from here on sits in one try. A failed conversion on any field shows its
            // message and leaves the later fields as they were.
            RateParam arg = new RateParam();
            ClientRateCalculate ce = new ClientRateCalculate();
            try{
                arg.ClientId = txt_Clnt_id.Text;
                arg.Destination = cmb_City.SelectedValue.ToString();
                // The local-rate flag comes from the first listShip entry that
                // IsSelectedShipmentType accepts.
                arg.LocalRateApply = listShip.Where(IsSelectedShipmentType).FirstOrDefault().Local_Rates_Apply;
                arg.MinKg = Convert.ToInt16(txt_MinKg.Text);
                arg.PayMode = cmb_PayMode.Text;
                arg.Shipment = Convert.ToInt16(cmb_ship_type.SelectedValue);
                arg.Station = comFunction.d_city_id;
                arg.Weight = Convert.ToDecimal(txt_ChargeWeight.Text);
                arg.Extra = 0;
                // A piece count is sent only when some listShip entry matches
                // IsSelectedPieceRatedType; otherwise Pcs is zero.
                var isLeGood = listShip.Where(IsSelectedPieceRatedType).ToList();
                if (isLeGood.Count() > 0)
                {
                    arg.Pcs = Convert.ToInt32(txt_Pcs.Text);
                }
                else
                {
                    arg.Pcs = 0;
                }

                // The result is kept in the form field elroliaRate, so its Amount and Geo_Area
                // remain available after this handler returns.
                elroliaRate = ce.RateCalculator(arg);
                // A rate of zero or less skips all amount updates. CalculateTotalVas below still
                // runs on whatever txt_Amount holds, such as the "0" that ValidatePrices writes
                // first.
                if (elroliaRate.Rate > 0)
                {

                    decimal InsuranceAmount = 0;
                    decimal Extra = 0;
                    decimal VasAmount = 0;
                    if (!string.IsNullOrEmpty(txt_InsuranceValue.Text) &&
                      !string.IsNullOrEmpty(txt_DValue.Text))
                    {
                        // Insurance applies only when both boxes have text and the declared value
                        // is strictly above the configured minimum. A value equal to the minimum
                        // gives zero.
                        if (Convert.ToDecimal(txt_DValue.Text) > comFunction.Insurance.Min_Declared_Value)
                        {
                            // The percentage times the declared value is rounded to a whole
                            // number, then divided by 100. For 2 and 1234.56, that is 2469.12,
                            // which rounds to 2469 and gives 24.69. The percentage is parsed as
                            // Int16, so "2.5" throws into the outer catch.
                            InsuranceAmount =
                                Convert.ToDecimal(Math.Round(Convert.ToInt16(txt_InsuranceValue.Text) *
                                    Convert.ToDecimal(txt_DValue.Text)) / 100);

                        }
                    }

                    if (!string.IsNullOrEmpty(txt_Extra.Text))
                    {
                        // An empty extra box leaves Extra at zero.
                        Extra = Convert.ToDecimal(txt_Extra.Text);
                    }

                    // When the checkbox is set, the VAS amount comes from CalCbm or CalCft for the
                    // returned geo area, chosen by rdo_CBM, and stays zero without a geo area.
                    // Otherwise the typed VAS amount is used, and text that does not parse counts
                    // as zero.
                    if (chk_Cbm.Checked)
                    {
                        if (elroliaRate.Geo_Area != null)
                        {
                            VasAmount = rdo_CBM.Checked
                               ? Convert.ToDecimal(CalCbm(elroliaRate.Geo_Area))
                               : Convert.ToDecimal(CalCft(elroliaRate.Geo_Area));
                        }

                    }
                    else
                    {
                        try
                        {
                            VasAmount = Convert.ToDecimal(txt_VasAmount.Text);
                        }
                        catch (Exception ex)
                        {
                            VasAmount = 0;
                        }
                        
                    }

                    // This runs before the total below is built. That total reads txt_Mtd_Amount
                    // and txt_fuel_impact as they stand at that moment.
                    CalculateMtdRates();

                    // The displayed rate is the calculator's Amount formatted to two decimal
                    // places.
                    txt_Rate.Text = elroliaRate.Amount.ToString("N2");
                    if (rdoNI.Checked == true)
                    {
                        // The total is rounded insurance plus fix rate, extra, MTD amount and fuel
                        // impact. For example, value 10000 at 2 gives 200; 200 + 500 + 0 + 0 + 50
                        // = 750.00. Insurance and extra come from the amounts computed above; the
                        // other fields must parse, and an empty one throws into the catch below.
                        txt_Amount.Text = (Convert.ToDouble(InsuranceAmount) + Convert.ToDouble(txt_FixRate.Text) + Convert.ToDouble(Extra) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString("N2");
                        txt_InsAmount.Text = "0";
                    }
                    else
                    {
                        // When rdoNI is not chosen, txt_Amount and the insurance box are left to
                        // CalculateInsuranceAmmount instead of the sum above.
                        CalculateInsuranceAmmount();
                    }
                    CalculateCompaign();
                    // GeoArea keeps the geo area of the last rate that was above zero. A later
                    // failed or zero rate does not clear it.
                    GeoArea = elroliaRate.Geo_Area;
                }
                // The total passed on is txt_Amount converted to int, which rounds to the nearest
                // whole number with halves going to the even neighbour. For example, 750.50 gives
                // 750 and 751.50 gives 752.
                CalculateTotalVas(Convert.ToInt32(Convert.ToDouble(txt_Amount.Text)));
            }
            catch(Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
    /// <summary>
    /// Both transfer screens open modally, so the sales form waits until they close.
    /// </summary>
    private void Button1_Click(object sender, EventArgs e)
        {
            frmDownload frm = new frmDownload();
            frm.ShowDialog();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            frmUpload frm = new frmUpload();
            frm.ShowDialog();
        }

        /// <summary>
        /// The receiver name must be non-blank and at least three characters long, counting spaces.
        /// "Al" or "   " cancels and keeps focus, while "Ali" or " Al" passes.
        /// </summary>
        private void txt_ToName_Validating(object sender, CancelEventArgs e)
        {
           
            TextBox txtbox = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(txtbox.Text)) 
            { 
                if (!(txtbox.Text.Length >= 3))
                {
                    MessageBox.Show("Name Required");
                    e.Cancel = true;
                }            
            }
            else
            {
                MessageBox.Show("Name Required");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This applies the same three-character rule and message to the shipper name.
        /// </summary>
        private void txt_FromName_Validating(object sender, CancelEventArgs e)
        {
            TextBox txtbox = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(txtbox.Text))
            {
                if (!(txtbox.Text.Length >= 3))
                {
                    MessageBox.Show("Name Required");
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("Name Required");
                e.Cancel = true;
            }
        }

        private void txt_cnno_TextChanged(object sender, EventArgs e)
        {

        }

        private void txt_Extra_TextChanged(object sender, EventArgs e)
        {

        }

        private void txt_Clnt_id_TextChanged(object sender, EventArgs e)
        {

        }

        private void frm_SalesPoint_FormClosing(object sender, FormClosingEventArgs e)
        {
            txt_cnno.CausesValidation = false;
            txt_Clnt_id.CausesValidation = false;
        }

        /// <summary>
        /// The order of steps matters. MTD values are cleared first, and a new number is fetched
        /// only when is_manual_frm is 0. ValidatePrices then reprices for the new city before the
        /// VAS handler and the surcharge row are refreshed.
        /// </summary>
        private void cmb_City_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ClearMtd();
                
                if (is_manual_frm == 0)
                {
                    GetCn();
                }
                ValidatePrices();

                cmb_vas_SelectedIndexChanged(cmb_vas, new CancelEventArgs(true));

                // A positive result from checkSOACity leads to the surcharge row being added
                // below. Zero or less only removes it.
                var soaCity = (new eDAL.CityHelper()).checkSOACity(cmb_City.SelectedValue.ToString());
                ClientRateCalculate ce = new ClientRateCalculate();
                RateParam arg = new RateParam();
                arg.Shipment = int.Parse(cmb_ship_type.SelectedValue.ToString());
                // ShipmentsToServiceCodes fills the RateParam from the shipment type alone. A
                // distance-tariff shipment forces soaCity to 0, so it never gets the surcharge
                // row.
                arg = ce.ShipmentsToServiceCodes(arg);

                if (arg.Is_distance_tariff)
                {
                    soaCity = 0;
                }

                if (soaCity > 0)
                {
                    // Any existing row with code 42 is taken out before a new one is appended at
                    // the end of the grid.
                    for (int i = 0; i < dg_vas.Rows.Count; i++)
                    {
                        if (dg_vas.Rows[i].Cells[0].Value.ToString().Equals("42"))
                        {
                            dg_vas.Rows[i].ReadOnly = false;
                            dg_vas.Rows.RemoveAt(i);
                        }
                    }
                    decimal? osaRate;

                    osaRate = 0;
                    // Here a weight that does not parse, or a missing rate list, goes to the catch
                    // below after the old row has already been removed.
                    float weight = float.Parse(txt_ChargeWeight.Text.Replace(",", "").ToString());

                    osaRate = lstOSARate
                                .Where(c => c.Weight == weight)
                                .Select(c => c.Rate2015)
                                .FirstOrDefault();

                    // This uses the same 50000 threshold and flat 1500 as
                    // txt_ChargeWeight_Validating.
                    osaRate = weight > 50000
                        ? 1500M
                        : osaRate;

                    // The new row holds code 42, its label, service code OSA01 and the surcharge
                    // as a whole number. Column 4 is then replaced with a plain text cell that is
                    // made read-only and painted in the control colour.
                    dg_vas.Rows.Add(42, "OUT OF SERVICE STATION", "OSA01", Convert.ToInt32(osaRate));
                    dg_vas[4, dg_vas.Rows.Count - 1] = new DataGridViewTextBoxCell();
                    var cell = dg_vas[4, dg_vas.Rows.Count - 1];
                    cell.ReadOnly = true;
                    cell.Style.BackColor = Color.FromKnownColor(KnownColor.Control);


                }
                else
                {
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
            catch(Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills txt_cnno from the number series that matches the shipment type. It is cleared
        /// first, so an unlisted type leaves it empty.
        /// </summary>
        public void GetCn()
        {
            BookingHelper bh = new BookingHelper();
            txt_cnno.Text = "";
            // SelectedValue must be a boxed int, or these casts throw. This first group reads
            // ECONOMY and falls back to DETAIN; 3 and 38 read OVERLAND; the third group reads
            // LOCAL CASH, then CASH, when the city text equals TextBox1, and CASH otherwise.
            if ((int)cmb_ship_type.SelectedValue == 2 || (int)cmb_ship_type.SelectedValue == 33 || (int)cmb_ship_type.SelectedValue == 39 || (int)cmb_ship_type.SelectedValue == 42 || (int)cmb_ship_type.SelectedValue == 43 || (int)cmb_ship_type.SelectedValue == 57 || (int)cmb_ship_type.SelectedValue == 58 || (int)cmb_ship_type.SelectedValue == 59 || (int)cmb_ship_type.SelectedValue == 60)
            {
                // GetMaxCN is called once to test for empty and again to format. Dashes go after
                // the third and sixth characters: "1234567890" becomes "123-4567890" and then
                // "123-456-7890". Values shorter than six characters make the second Insert throw.
                this.txt_cnno.Text = string.IsNullOrEmpty(bh.GetMaxCN("ECONOMY")) ? "" : bh.GetMaxCN("ECONOMY").Insert(3, "-").Insert(7, "-");
                if (txt_cnno.Text == "")
                {
                    this.txt_cnno.Text = string.IsNullOrEmpty(bh.GetMaxCN("DETAIN")) ? "" : bh.GetMaxCN("DETAIN").Insert(3, "-").Insert(7, "-");
                }
            }
            else if ((int)cmb_ship_type.SelectedValue == 3 || (int)cmb_ship_type.SelectedValue == 38)
            {
                this.txt_cnno.Text = string.IsNullOrEmpty(bh.GetMaxCN("OVERLAND")) ? "" : bh.GetMaxCN("OVERLAND").Insert(3, "-").Insert(7, "-");
            }
            else if ((int)cmb_ship_type.SelectedValue == 17 || (int)cmb_ship_type.SelectedValue == 20 || (int)cmb_ship_type.SelectedValue == 21 || (int)cmb_ship_type.SelectedValue == 22 || (int)cmb_ship_type.SelectedValue == 23 || (int)cmb_ship_type.SelectedValue == 24 || (int)cmb_ship_type.SelectedValue == 25 || (int)cmb_ship_type.SelectedValue == 27 || (int)cmb_ship_type.SelectedValue == 28 || (int)cmb_ship_type.SelectedValue == 32 || (int)cmb_ship_type.SelectedValue == 35 || (int)cmb_ship_type.SelectedValue == 36 || (int)cmb_ship_type.SelectedValue == 37 || (int)cmb_ship_type.SelectedValue == 40 || (int)cmb_ship_type.SelectedValue == 41 || (int)cmb_ship_type.SelectedValue == 48 || (int)cmb_ship_type.SelectedValue == 49 || (int)cmb_ship_type.SelectedValue == 52 || (int)cmb_ship_type.SelectedValue == 53)
            {
                if (cmb_City.Text == TextBox1.Text)
                {
                    this.txt_cnno.Text = string.IsNullOrEmpty(bh.GetMaxCN("LOCAL CASH")) ? "" : bh.GetMaxCN("LOCAL CASH").Insert(3, "-").Insert(7, "-");
                    if (txt_cnno.Text == "")
                    {
                        this.txt_cnno.Text = string.IsNullOrEmpty(bh.GetMaxCN("CASH")) ? "" : bh.GetMaxCN("CASH").Insert(3, "-").Insert(7, "-");
                    }
                }
                else
                {
                    this.txt_cnno.Text = string.IsNullOrEmpty(bh.GetMaxCN("CASH")) ? "" : bh.GetMaxCN("CASH").Insert(3, "-").Insert(7, "-");
                }

            }
        }

        /// <summary>
        /// Repricing runs only with a city selected. Amount, rate and fix rate are zeroed first,
        /// then the client, weight and charge-weight handlers are replayed in that order, so
        /// charge-weight pricing runs last.
        /// </summary>
        public void ValidatePrices()
        {
            if (cmb_City.SelectedValue != null)
            {
                txt_Amount.Text = "0";
                txt_Rate.Text = "0";
                txt_FixRate.Text = "0";
                txt_Clnt_id_Validating(txt_Clnt_id, new CancelEventArgs(true));
                txt_Weight_TextChanged(txt_Weight, EventArgs.Empty);
                txt_ChargeWeight_Validating(txt_ChargeWeight, new CancelEventArgs(true));
            }
        }

        private void txt_ToName_KeyDown(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// On entry the pieces box turns gold (255, 215, 0) and its text is selected, so typing
        /// replaces it.
        /// </summary>
        private void txt_Pcs_Enter(object sender, EventArgs e)
        {
            Color myRgbColor = Color.FromArgb(255, 215, 0);

            if (sender is TextBox)
            {
                //gets the object control's instance and change back color
                (sender as TextBox).BackColor = myRgbColor;
            }

            txt_Pcs.SelectAll();
        }

        /// <summary>
        /// On entry the weight box gets the same gold highlight and select-all as the pieces box.
        /// </summary>
        private void txt_Weight_Enter_1(object sender, EventArgs e)
        {
            Color myRgbColor = Color.FromArgb(255, 215, 0);

            if (sender is TextBox)
            {
                //gets the object control's instance and change back color
                (sender as TextBox).BackColor = myRgbColor;
            }
            txt_Weight.SelectAll();
        }

        private void txt_Amount_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txt_Rate_Enter(object sender, EventArgs e)
        {
            txt_Rate.SelectAll();
        }

        private void txt_FromName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Focus stays in the receiver mobile box until its mask is complete, with no message
        /// shown.
        /// </summary>
        private void txt_Mobto_Validating(object sender, CancelEventArgs e)
        {
            if (!(sender as MaskedTextBox).MaskFull)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A shipper mobile must fill the mask and start with "03". Either failure shows the same
        /// message and keeps focus.
        /// </summary>
        private void txt_FromMob_Validating(object sender, CancelEventArgs e)
        {
            if (!(sender as MaskedTextBox).MaskFull)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
            else
            {
                if (!(sender as MaskedTextBox).Text.StartsWith("03"))
                {
                    MessageBox.Show("Invalid Mobile Number");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The list is handed to the dialog and read again after it closes. Pieces and volumetric
        /// weight refresh only when the actual weights sum above zero. For example, VolWeights of
        /// 3.5 and 4.25 show 2 pieces and 7.75.
        /// </summary>
        private void btnPiecesView_Click(object sender, EventArgs e)
        {
            txt_VWeight.Focus();
            frmVolWeight newfrm = null;
            if (_volumetricWeights.Count == 0)
            {
                newfrm = new frmVolWeight(_volumetricWeights,false,"SALE");
            }
            else
            {
                newfrm = new frmVolWeight(_volumetricWeights,false, "SALE");
            }
            newfrm.ShowDialog(this);
            if (_volumetricWeights.Sum(c => c.ActWeight) > 0)
            {
                txt_Pcs.Text = _volumetricWeights.Count.ToString();
                txt_VWeight.Text = _volumetricWeights.Sum(c => c.VolWeight).ToString("N2");
            }
        }

        /// <summary>
        /// Setting the list replaces it and immediately rewrites the piece count and the volumetric
        /// weight total.
        /// </summary>
        public List<VolumetricWeight> VolumetricWeights
        {
            get
            {
                return _volumetricWeights;
            }

            set
            {
                _volumetricWeights = value;
                txt_Pcs.Text = _volumetricWeights.Count.ToString();
                txt_VWeight.Text = _volumetricWeights.Sum(c => c.VolWeight).ToString("N2");
            }

        }

        /// <summary>
        /// Enter moves focus on as Tab would, and the key itself is suppressed so no character or
        /// beep reaches the box.
        /// </summary>
        private void txt_VWeight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Focus stays in the receiver phone box until its mask is complete, without a message.
        /// </summary>
        private void txt_Phto_Validating(object sender, CancelEventArgs e)
        {

            MaskedTextBox txtbox = sender as MaskedTextBox;
            if (!(txtbox.MaskFull))
            {
                e.Cancel = true;
            }            
        }

        private void txt_FromPhone_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The shipper phone follows the same silent full-mask rule.
        /// </summary>
        private void txt_FromPhone_Validating(object sender, CancelEventArgs e)
        {

            MaskedTextBox txtbox = sender as MaskedTextBox;
            if (!(txtbox.MaskFull))
            {
                e.Cancel = true;
            }  
        }

        /// <summary>
        /// Leaving the volumetric weight box reprices through the charge-weight handler.
        /// </summary>
        private void txt_VWeight_Validating(object sender, CancelEventArgs e)
        {
            txt_ChargeWeight_Validating(txt_ChargeWeight, new CancelEventArgs(true));
        }

        /// <summary>
        /// Fetches insurance records newer than the stored getMaxLUT value and applies each through
        /// UpdateInsurance in list order. It then reloads the current record into
        /// comFunction.Insurance, whose Min_Declared_Value the pricing handler reads. The
        /// percentage box is filled only when a current record exists.
        /// </summary>
        private void DownloadInsurance()
        {
            try
            {
                WebService web = new WebService();
                InsuranceHelper ibhelper = new InsuranceHelper();
                List<Insurance> InsurecaneList = new List<Insurance>();

                String url = "http://api.courier.example:8082/api/Insurance?lut=" + ibhelper.getMaxLUT();
                InsurecaneList = web.DataDownload<Insurance>(url);

                for (int i = 0; i <= InsurecaneList.Count - 1; i++)
                {
                    ibhelper.UpdateInsurance(InsurecaneList[i]);
                }
                comFunction.Insurance = ibhelper.get_CurrentInsurrence();
                if (comFunction.Insurance != null)
                {
                    txt_InsuranceValue.Text = comFunction.Insurance.Insurance_Per.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkInsured_CheckStateChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            frmSalesPointYellowBox newfrm = new frmSalesPointYellowBox();
            newfrm.ShowDialog();
        }

        /// <summary>
        /// The form and the volumetric list are cleared, a new number is fetched only for the
        /// automatic form, and city selection is re-enabled.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            From_Clear();
            _volumetricWeights.Clear();
            if (is_manual_frm == 0)
            {
                GetCn();
            }
            if (!cmb_City.Enabled)
            {
                cmb_City.Enabled = true;
            }
        }

        /// <summary>
        /// With "same" checked, the shipper fields drop out of the tab order only when mobile, name
        /// and address all have text. Any blank one keeps all six as tab stops. Unchecking restores
        /// them all.
        /// </summary>
        public void SameShipperTabCheck()
        {
            var isSame = chkSame;
            if (isSame.Checked)
            {
                var mobFrm = txt_FromMob;
                var phoneFrm = txt_FromPhone;
                var nameFrm = txt_FromName;
                var addFrm = txt_FromAdd;
                var cbxFrm = cbxPromo;
                var promolockFrm = chkboxpromolock;

                var isEmpty = string.IsNullOrWhiteSpace(txt_FromMob.Text) ||
                    string.IsNullOrWhiteSpace(txt_FromName.Text)
                    || string.IsNullOrWhiteSpace(txt_FromAdd.Text);
                var stop = isEmpty;

                promolockFrm.TabStop = stop;
                cbxFrm.TabStop = stop;
                addFrm.TabStop = stop;
                nameFrm.TabStop = stop;
                phoneFrm.TabStop = stop;
                mobFrm.TabStop = stop;


            }
            else
            {
                txt_FromMob.TabStop = true;
                txt_FromPhone.TabStop = true;
                txt_FromName.TabStop = true;
                txt_FromAdd.TabStop = true;
                cbxPromo.TabStop = true;
                chkboxpromolock.TabStop = true;
            }
        }

        /// <summary>
        /// The promo controls follow the checkbox. Their selection is reset to 0 and the lock is
        /// cleared. The current rate is copied into the fix rate with two decimals before the tab
        /// order is updated.
        /// </summary>
        private void chkSame_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            cbxPromo.Enabled = checkbox.Checked;
            cbxPromo.SelectedValue = 0;

            chkboxpromolock.Enabled = checkbox.Checked;
            chkboxpromolock.Checked = false;

            txt_FixRate.Text = Convert.ToDouble(txt_Rate.Text).ToString("N2");
            SameShipperTabCheck();



        }

        private void txt_Counter_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// One handler serves several boxes. Only control keys, digits and dots pass; txt_Weight
        /// refuses a second dot and txt_Pcs refuses any dot.
        /// </summary>
        private void txtKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((sender as TextBox).Name.Equals("txt_Weight"))
            {
                if (e.KeyChar == '.')
                {
                    if ((sender as TextBox).Text.IndexOf('.') > -1)
                    {
                        // When the existing text starts with a dot, a second dot rewrites the box
                        // to "0.". For example, ".5" followed by "." becomes "0.".
                        if (txt_Weight.Text.IndexOf('.') == 0)
                        {
                            txt_Weight.Text = "0.";
                        }
                        e.Handled = true;
                    }
                }
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if ((sender as TextBox).Name.Equals("txt_Pcs"))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
        }

        private void txtKeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// This applies the same full-mask and "03" prefix check to the receiver mobile, with a
        /// message.
        /// </summary>
        private void txt_Mobto_Validating_1(object sender, CancelEventArgs e)
        {
            if (!(sender as MaskedTextBox).MaskFull)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
            else
            {
                if (!(sender as MaskedTextBox).Text.StartsWith("03"))
                {
                    MessageBox.Show("Invalid Mobile Number");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The lookup is skipped when the text equals the fixed literal. Quotes are doubled for the
        /// DataTable filter, and the first match fills phone, name, address, CNIC and NTN. The
        /// replaced strings are literal backslash sequences, not line breaks.
        /// </summary>
        private void txt_FromMob_Validated(object sender, EventArgs e)
        {
            if (!((sender as MaskedTextBox).Text.Equals("03111111111")))
            {
                var data = dtShipper.Select("mobile_from='"+ txt_FromMob.Text.Replace("'", "''")+"'").FirstOrDefault();
                if (data != null)
                {
                    txt_FromPhone.Text = data["ph_from"].ToString();
                    txt_FromName.Text = data["Name_from"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txt_FromAdd.Text = data["add_from"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txt_FromCnic.Text = data["cnic_from"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txt_FromNtn.Text = data["ntn_from"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", ""); 
                }
            }
            // The tab order is rechecked whether or not a match was found, since the lookup may
            // have filled the shipper fields.
            SameShipperTabCheck();
        }

        private void txt_Mobto_Validated(object sender, EventArgs e)
        {
            // The consignee lookup is also skipped when the shipment type text contains MOFA or
            // SRDP. The first matching row fills phone, name and address.
            if (!((sender as MaskedTextBox).Text.Equals("03111111111")) && !cmb_ship_type.Text.Contains("MOFA") && !cmb_ship_type.Text.Contains("SRDP"))
            {
                var data = dtConsingee.Select("mobile_to='" + txt_Mobto.Text.Replace("'", "''") + "'").FirstOrDefault();
                if (data != null)
                {
                    txt_Phto.Text = data["ph_to"].ToString();
                    txt_ToName.Text = data["Name_to"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txt_AddTo.Text = data["add_to"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                }
            }
        }

        private void Label39_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reprint is enabled only while the box has text.
        /// </summary>
        private void txt_Reprint_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text.Length > 0)
            {
                cmd_Reprint.Enabled = true;
            }
            else {
                cmd_Reprint.Enabled = false;
            }
        }
 
        /// <summary>
        /// Only control keys and digits reach the receiver phone box.
        /// </summary>
        private void txt_Phto_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) || e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The shipper phone box accepts the same keys as the receiver phone box.
        /// </summary>
        private void txt_FromPhone_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) || e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The address must be longer than 25 characters, so 25 is rejected and 26 passes. A blank
        /// address gets its own message. Both cases cancel and keep focus.
        /// </summary>
        private void txt_AddTo_Validating(object sender, CancelEventArgs e)
        {
            TextBox txtbox = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(txtbox.Text))
            {
                if (!(txtbox.Text.Length > 25))
                {
                    MessageBox.Show("Minimum Consignee Address Required 25 length");
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("Consignee Address Required");
                e.Cancel = true;
            }
        }

       
    }
}
