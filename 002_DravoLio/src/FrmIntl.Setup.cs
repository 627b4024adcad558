/*
 * Drives the international booking form: it fills its lookup combos from the database, keeps the
 * receiver country, code, city, state and zip fields in step, prices a shipment, checks input,
 * resets the form and handles keyboard shortcuts. The edit constructor calls LoadData before
 * SetDataForUpdate so the combos have data sources when a saved booking's text is copied into
 * them. A change of receiver country reloads that country's cities, states, zip formats and
 * document amounts over one connection, and leaving the country combos cross-syncs name and code
 * and then reprices through Rate. Rate reads the weight, product, pay mode and insurance controls
 * and also writes the rate, discount and insured-amount boxes as it goes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public partial class FrmIntl
    {
        #region button event

        /// <summary>
        /// Opens the invoice dialog modally on the shared Invoice object, then for products 6 and
        /// 47 fills the custom value from the invoice items once the dialog closes.
        /// </summary>
        private void btn_Customs_Click(object sender, EventArgs e)
        {
            try
            {
                frmIntlInvoice frm = null;
                frm = new frmIntlInvoice(Invoice)
                      {
                          Owner = this
                      };

                frm.ShowDialog();

                // A null SelectedValue means no product is chosen, so the custom value is left as
                // it is.
                var isProduct = (cmb_Product.SelectedValue != null);
                if (isProduct)
                    if ((Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 6 ||
                         Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 47) && (Invoice != null && Invoice.ItemList != null && Invoice.ItemList.Count>0))

                    {
                        // Custom value is the sum of all item subtotals, e.g. items of 1200 and
                        // 800 give "2000".
                        txt_CustomValue.Text = Invoice.ItemList.Sum(c => c.Item_SubTotal).ToString();
                    }
            }
            catch (Exception ex)
            {
                // Any failure, including a product value that will not convert to Int16, is shown
                // to the user instead of being thrown.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region field, property, constructor,
        
        /// <summary>
        /// Rate and insurance state filled in by the receiver country handler and by Rate.
        /// </summary>
        decimal dolar_rate = 0;
        /// <summary>
        /// Set from the Geo_Area of the last rate result in Rate.
        /// </summary>
        int GeoArea = 0;
        DataTable _dtCountry = new DataTable();
        DataTable _dtCityShip = new DataTable();
        /// <summary>
        /// Receiver cities, reloaded whenever the receiver country changes.
        /// </summary>
        DataTable _dtCityRec = new DataTable();
        /// <summary>
        /// Shipping service name shown in the title and label; ResetControls compares it with
        /// "DRAVARIO" to pick the theme.
        /// </summary>
        string _shpService = "";

        /// <summary>
        /// Result of the last IntRateCalculator call, read and adjusted by Rate.
        /// </summary>
        Rates _pkRates = new Rates();
        
        List<VolumetricWeight> _volumetricWeights = new List<VolumetricWeight>();

        /// <summary>
        /// doc rates amount 
        /// </summary>
        string _docAmount = "";
        /// <summary>
        /// Filled from the second column of the receiver country's rate row, or blank when the
        /// country has no row.
        /// </summary>
        string _nonDocAmount = "";

        /// <summary>
        /// Kept from the edit constructor and cleared by ResetControls.
        /// </summary>
        string _sno = "";
        Intl_Invoice _invoic = new Intl_Invoice();

        /// <summary>
        /// Insert-mode constructor: stores the service name, puts it in the title and label, and
        /// flags the form as a new booking.
        /// </summary>
        public FrmIntl(string shpService)
        {
            InitializeComponent();
            _shpService = shpService;
            InsertMode = true;
            Text = Text + string.Format(" (Using {0})", _shpService);
            lblShippingVia.Text = _shpService;
        }

        /// <summary>
        /// Edit-mode constructor; LoadData must run before SetDataForUpdate so the combo text set
        /// from the booking can match bound items.
        /// </summary>
        public FrmIntl(IntlBooking booking, string sno,Intl_Invoice invoice)
        {
            _sno = sno;
            InitializeComponent();
            LoadData();
            // Set before the booking is copied in, marking that the lookup data is already bound.
            _hasLoaded = true;
            SetDataForUpdate(booking);
            Invoice = invoice;
            InsertMode = false;

            // A booking with Is_Sync equal to 1 can no longer be saved or have its reference
            // changed; any other value keeps both editable.
            if (booking.Is_Sync==1)
            {
                btnSave.Enabled = false;
                txt_Reference.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
                txt_Reference.Enabled = true;
            }
            // Volumetric weights are only replaced when the booking carries them; otherwise the
            // form's current list stays.
            if (booking.VolumetricWeight != null)
            {
                VolumetricWeights = booking.VolumetricWeight;
            }
            Text = Text + string.Format(" (Using {0})", booking.ShipService);
            _shpService = booking.ShipService;
            lblShippingVia.Text = _shpService;
        }
        #endregion
        
        /// <summary>
        /// Refreshes everything that depends on the receiver country and clears the OSA amount to
        /// "0.00" first, so Rate does not add a charge left over from the previous country.
        /// </summary>
        private void ddlReceiverCountryName_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtOSAamount.Text = "0.00";
            try
            {
                using (SqlConnection connection = CommonHelpers.GetConnection())
                {
                    // Cities, document amounts, autocomplete, states and zip formats are all
                    // loaded over this one connection, which is disposed when the block ends.
                    _dtCityRec = CommonHelpers.GetCitiesByCountry(connection,
                                                                  ddlReceiverCountryName.SelectedValue.ToString());
                    DataRow drr = CommonHelpers.GetDocAmount(connection, ddlReceiverCountryName.SelectedValue.ToString());
                    if (drr != null)
                    {
                        // The rate row holds the document amount in its first column and the
                        // non-document amount in its second.
                        _docAmount = drr[0].ToString();
                        _nonDocAmount = drr[1].ToString();
                    }
                    else
                    {
                        _docAmount = "";
                        _nonDocAmount = "";
                    }
                    RecCityAutoComplte(ddlReceiverCountryName.SelectedValue.ToString(), connection);
                    BindStateCombo(ddlReceiverCountryName.SelectedValue.ToString(), connection);
                    ddlReceiverState.Enabled = true;

                    BindDdlZipCodes(connection);
                    // Both branches clear the zip, city name and city code; they differ only in
                    // whether zip entry, the format list and the postal code label are available.
                    if (ddlReceiverCountryName.SelectedItem != null)
                    {
                        var drv = (DataRowView) ddlReceiverCountryName.SelectedItem;
                        // Only an exact "Y" in HasZipCode turns zip entry on; any other value or
                        // an empty one turns it off.
                        if (drv["HasZipCode"].ToString() == "Y")
                        {
                            txtReceiverZipCode.Text = "";
                            txtReceiverZipCode.Enabled = true;
                            ddlReceiverCityName.Text = "";
                            ddlReceiverCityCode.Text = "";
                            ddlReceiverCityCode.SelectedItem = null;
                            btnViewZipFormates.Enabled = true;
                            lblPostalCode.Show();
                            ddlZipFormat.Enabled = true;
                        }
                        else
                        {
                            txtReceiverZipCode.Text = "";
                            txtReceiverZipCode.Enabled = false;
                            ddlReceiverCityName.Text = "";
                            ddlReceiverCityCode.Text = "";
                            ddlReceiverCityCode.SelectedItem = null;
                            btnViewZipFormates.Enabled = false;
                            lblPostalCode.Hide();
                            ddlZipFormat.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        

        /// <summary>
        /// Binds the zip format combo for the selected receiver country, showing postal_format with
        /// Pattern as the value; with no table or no rows the combo is emptied and its Tag is
        /// cleared.
        /// </summary>
        private void BindDdlZipCodes(SqlConnection connection)
        {            
            _dtZipCodes = CommonHelpers.GetZipCodes(connection, ddlReceiverCountryName.SelectedValue.ToString());
            if (_dtZipCodes != null)
            {
                if (_dtZipCodes.Rows.Count > 0)
                {
                    CommonHelpers.SetComboDataSource(ddlZipFormat, _dtZipCodes, "postal_format", "Pattern");
                    ddlZipFormat.SelectedIndex = 0;
                    // The Tag keeps the first row's third column, which goes with the first format
                    // selected just above.
                    ddlZipFormat.Tag = _dtZipCodes.Rows[0][2].ToString();
                }
                else
                {
                    ddlZipFormat.DataSource = null;
                    ddlZipFormat.Items.Clear();
                    ddlZipFormat.SelectedIndex = -1;
                    ddlZipFormat.Tag = null;
                }
            }
            else
            {
                _dtZipCodes = null;
                ddlZipFormat.DataSource = null;
                ddlZipFormat.Items.Clear();
                ddlZipFormat.SelectedIndex = -1;
                ddlZipFormat.Tag = null;
            }
        }

        /// <summary>
        /// When the code combo loses focus, a typed code that matches a row selects that country in
        /// the name combo; an unmatched code is put back to the name combo's value.
        /// </summary>
        private void ddlReciverCountryCode_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                var dt = (DataTable)ddlReciverCountryCode.DataSource;
                
                if (dt != null)
                {
                    // Single quotes are doubled so a typed quote cannot break the filter;
                    // DataTable string comparisons ignore case by default, so the lowercased text
                    // still matches upper-case codes.
                    DataRow[] drs = dt.Select(string.Format("country_code='{0}'", ddlReciverCountryCode.Text.Trim().ToLower().Replace("'", "''")));
                    if (drs == null)
                    {
                        // The name combo's ValueMember is country_code, so its SelectedValue is
                        // the country code to show here.
                        ddlReciverCountryCode.Text = ddlReceiverCountryName.SelectedValue.ToString();
                    }
                    else
                    {
                        if (drs.Count() == 0)
                            ddlReciverCountryCode.Text = ddlReceiverCountryName.SelectedValue.ToString();
                        else
                            ddlReceiverCountryName.SelectedValue = ddlReciverCountryCode.Text;
                    }

                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prices the shipment for a destination code and returns the total; it also fills the rate
        /// and discount boxes as side effects. It returns 0 when the code maps to no country id.
        /// </summary>
        private decimal Rate(string countryCode)
        {
            try
            {
                ClientRateCalculate r = new ClientRateCalculate();
                RateParam rateParam = new RateParam();
                ClientRateHelper client = new ClientRateHelper();
                string country = client.get_CountryId(countryCode);
                if (country == "")
                    return 0;
                
                // The dollar rate is read before any conversion below, since both the carrier
                // amount and a foreign ship value are multiplied by it.
                this._dollarDate = client.get_DollarRate();
                rateParam.ClientId = "999999";
                rateParam.Destination = country;
                rateParam.LocalRateApply = 0;
                rateParam.PayMode = this.cmbPayMode.Text;
                rateParam.IsInsured = chkInsured.Checked;
                rateParam.Station = DravoLioInfo.CityID;
                double result;
                // Unparsable weights are replaced on screen with defaults of 0.5 and 0, and the
                // Convert calls below read those values.
                if (!double.TryParse(txt_Weight.Text, out result))
                    txt_Weight.Text = "0.5";
                if (!double.TryParse(txt_VolWeight.Text, out result))
                    txt_VolWeight.Text = "0";
                // The larger of actual and volumetric weight is charged, scaled by 1000; e.g.
                // weight 0.5 and vol weight 0.2 give 500.
                if (Convert.ToDecimal(txt_Weight.Text) >= Convert.ToDecimal(txt_VolWeight.Text))
                    rateParam.Weight = Convert.ToDecimal(txt_Weight.Text) * 1000M;
                else
                    rateParam.Weight = Convert.ToDecimal(txt_VolWeight.Text) * 1000M;
 
                // A weight above 2000 on product 7 is priced as product 6; e.g. product 7 at 3 kg
                // is 3000, which becomes shipment 6. With no product selected, 7 is used.
                if (cmb_Product.SelectedValue != null && cmb_Product.SelectedIndex > -1)
                     rateParam.Shipment = rateParam.Weight <= 2000M || Convert.ToInt16(cmb_Product.SelectedValue) != 7   ? Convert.ToInt16(cmb_Product.SelectedValue) : 6;
                else
                    rateParam.Shipment = 7;

                _pkRates = r.IntRateCalculator(rateParam);

                // Kept for use elsewhere in the form after the rate call.
                GeoArea = _pkRates.Geo_Area;



                decimal insurance = 0;
                // Insurance is charged only when one of the two insurance radio buttons is
                // checked; otherwise it stays 0.
                if ((rdoPI.Checked || rdoCI.Checked))
                {

                    // Ship value is compared in PKR, so any other currency is multiplied by the
                    // dollar rate first.
                    var intlShipValue = ((cmb_CurrencyCode.Text == "PKR")
                                            ? Convert.ToDecimal(txt_ShipValue.Text)
                                            : Convert.ToDecimal(txt_ShipValue.Text) * Convert.ToDecimal(_dollarDate));
                    decimal shipValueComparer = intlShipValue;
                    if (rdoCI.Checked)
                    {
                        // A flat 50 below 2500, otherwise the percentage in txt_InsuranceValue;
                        // e.g. 10000 at 2 gives 200.
                        if (shipValueComparer < 2500)
                            insurance = 50;
                        else
                            insurance = Convert.ToDecimal(txt_InsuranceValue.Text) / 100 * shipValueComparer;
                    }
                    else if (rdoPI.Checked)
                    {
                        // Same rule with a 5000 threshold; e.g. 4000 gives 50 and 8000 at 1.5
                        // gives 120.
                        if (shipValueComparer < 5000)
                            insurance = 50;
                        else

                            insurance = Convert.ToDecimal(txt_InsuranceValue.Text) / 100 * shipValueComparer;

                    }
                    txtInsuredAmount.Text = insurance.ToString("0");
                }
                else
                {
                    // Without insurance, shipment 6 returns the carrier amount plus OSA as it is,
                    // with no dollar conversion and no credit discount.
                    if (rateParam.Shipment == 6)
                    {
                        txt_Intl_Disc.Text = "0";
                        txt_intl_leop_rate.Text = _pkRates.Amount.ToString("0.00");
                        // The OSA amount is added into _pkRates.Amount itself, so the stored
                        // result already includes it.
                        _pkRates.Amount = _pkRates.Amount + decimal.Parse(txtOSAamount.Text);
                        return _pkRates.Amount + insurance;
                    }
                }
                decimal txtUsdRate = _pkRates.Amount;
                decimal txtKgsRate = _pkRates.Amount * _dollarDate;
                // e.g. amount 20, dollar rate 280 and insurance 0 give 5600 before any discount or
                // OSA.
                decimal rate = (_pkRates.Amount * _dollarDate) + insurance;

                // Pay mode ids above 1 get a credit discount worked out from the charged weight
                // and the converted rate; mode 1 shows a zero discount and the undiscounted rate.
                if ((int)cmbPayMode.SelectedValue > 1)
                {
                    int weight = Convert.ToInt32(rateParam.Weight);
                    var discount = ApplyCreditDiscount(weight, txtKgsRate);
                    rate = rate - discount;
                }
                else
                {
                    txt_Intl_Disc.Text = "0";
                    txt_intl_leop_rate.Text = (_pkRates.Amount * _dollarDate).ToString("0.00");
                }
                // The OSA amount is added last, after the discount, so it is never discounted.
                rate = rate + decimal.Parse(txtOSAamount.Text);
                return rate;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When the name combo loses focus, it cross-syncs with the code combo the same way, then
        /// reprices into txtPk.
        /// </summary>
        private void ddlReceiverCountryName_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                DataTable dt = (DataTable)ddlReceiverCountryName.DataSource;
                
                if (dt != null)
                {
                    DataRow[] drs = dt.Select(string.Format("country_name='{0}'", ddlReceiverCountryName.Text.Trim().ToLower().Replace("'", "''")));
                    if (drs == null)
                    {
                        // The code combo's ValueMember is country_name, so its SelectedValue gives
                        // the country name to put back.
                        ddlReceiverCountryName.Text = ddlReciverCountryCode.SelectedValue.ToString();
                    }
                    else
                    {
                        if (drs.Count() == 0)
                            ddlReceiverCountryName.Text = ddlReciverCountryCode.SelectedValue.ToString();
                        else
                            ddlReciverCountryCode.SelectedValue = ddlReceiverCountryName.Text;
                    }

                    try
                    {
                        // A pricing failure of any kind shows "0.00" rather than a message box.
                        txtPk.Text = Rate(ddlReciverCountryCode.Text).ToString("0.00");
                    }
                    catch (Exception)
                    {
                        txtPk.Text = "0.00";
                      
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Binds every lookup combo and the next CN number over one connection. Handlers are
        /// detached while DataSource and defaults are set, so binding does not fire them.
        /// </summary>
        private void LoadData()
        {
            using (SqlConnection connection = CommonHelpers.GetConnection())
            {

                if(_shpService != LeopardsServiceType)
                {
                    _dtCountry = CommonHelpers.GetCountries(connection);
                }

                else
                {
                    _dtCountry = CommonHelpers. GetCountries(connection);
                }

                // The two country combos are bound crosswise: the name combo's value is the code,
                // and the code combo's value is the name, which the Validating handlers rely on.
                CommonHelpers.SetComboDataSource(ddlReceiverCountryName, _dtCountry, "country_name", "country_code");
                CommonHelpers.SetComboDataSource(ddlReciverCountryCode, _dtCountry, "country_code", "country_name");
                ddlReciverCountryCode.SelectedIndex = 0;
                ddlReceiverCountryName.SelectedIndex = 0;

                // At this point _dtCityRec has not yet been loaded for the selected country, so
                // this list holds whatever the table contained before.
                List<string> receiverCities = _dtCityRec.AsEnumerable()
                    .Select(row => row.Field<string>("city_name"))
                    .Distinct().ToList();
                CommonHelpers.SetComboDataSource(ddlReceiverCityCode, receiverCities, "city_code", "");
                ddlReceiverCityCode.Enabled = false;
                ddlReceiverCityCode.SelectedIndex = -1;

                CommonHelpers.SetComboDataSource(cmb_CurrencyCode, CommonHelpers.FillCurrencies(connection),"Currency_cd","Currency_cd");
                cmb_CurrencyCode.SelectedValue = "PKR";

                DataTable dt = new DataTable();
                dt = CommonHelpers.GetCountries(connection);

                CommonHelpers.SetComboDataSource(ddlShipperCountryName, dt, "country_name", "country_code");
                // The shipper side defaults to country PK, and its cities are loaded for PK.
                ddlShipperCountryName.SelectedValue = "PK";
                _dtCityShip = CommonHelpers.GetCitiesByCountry(connection, "PK");

                CommonHelpers.SetComboDataSource(ddlShipperCountryCode, dt, "country_code", "country_name");
                IEnumerable<string> shipCities = _dtCityShip.AsEnumerable()
                    .Select(row => row.Field<string>("city_name"))
                    .Distinct();
                CommonHelpers.SetComboDataSource(ddlShipperCityCode, shipCities.ToList(), "city_code", "");
               
                ddlShipperCityCode.Enabled = false;
                ddlShipperCityCode.SelectedIndex = -1;

                // Receiver cities are loaded for the country selected above at index 0.
                _dtCityRec = CommonHelpers.GetCitiesByCountry(connection, ddlReceiverCountryName.SelectedValue.ToString());

                DataTable dtmode = CommonHelpers.FillPaymentMode(connection);

                cmbPayMode.SelectedIndexChanged -= cmbPayMode_SelectedIndexChanged;
                cmbPayMode.DataSource = dtmode;
                cmbPayMode.DisplayMember = "Payment_Type";
                cmbPayMode.ValueMember = "Id";
                // Pay mode id 1 is the default, which Rate treats as the no-discount case.
                cmbPayMode.SelectedValue = 1;
                cmbPayMode.SelectedIndexChanged += cmbPayMode_SelectedIndexChanged;

                cmbCardType.SelectedIndexChanged -= cmbCardType_SelectedIndexChanged;
                cmbCardType.DisplayMember = "Text";
                cmbCardType.ValueMember = "Value";

                var data = new[]
                           {
                               new {Text = "SWIPE CARD", Value = "SWIPE"},
                               new {Text = "CHIP CARD", Value = "CHIP"},
                           };
                cmbCardType.DataSource = data;
                cmbCardType.SelectedValue = "SWIPE";
                cmbCardType.SelectedIndexChanged += cmbCardType_SelectedIndexChanged;

                DataTable dtBank = CommonHelpers.FillBanks(connection);
                cmbBank.SelectedIndexChanged -= cmbBank_SelectedIndexChanged;
                cmbBank.DataSource = dtBank;
                cmbBank.DisplayMember = "Bank_Name";
                cmbBank.ValueMember = "Bank_Id";
                cmbBank.SelectedIndex = -1;

                cmbBank.SelectedIndexChanged += cmbBank_SelectedIndexChanged;

                DataTable dtProduct = CommonHelpers.FillProduct(connection);
                cmb_Product.SelectedIndexChanged -= cmb_Product_SelectedIndexChanged;
                cmb_Product.DataSource = dtProduct;
                cmb_Product.DisplayMember = "Product_name";
                cmb_Product.ValueMember = "Product_id";
                // Product 7 is the default, the same value Rate falls back to when nothing is
                // selected.
                cmb_Product.SelectedValue = 7;

                cmb_Product.SelectedIndexChanged += cmb_Product_SelectedIndexChanged;
 
                //Shipper city
                ShipCityAutoComplte(connection);

                //Receiver City
                RecCityAutoComplte(ddlReceiverCountryName.SelectedValue.ToString(), connection);
                BindStateCombo(ddlReceiverCountryName.SelectedValue.ToString(), connection);
                ddlReceiverState.SelectedIndex = -1;
                BindDdlZipCodes(connection);
                // A new consignment number is taken from the "INTERNATIONAL" sequence.
                txt_Reference.Text = CommonHelpers.GetNextCn(connection, "INTERNATIONAL");
            }
        }

        /// <summary>
        /// Copies a saved booking into the form's controls; amounts are shown with two decimals and
        /// weight with one.
        /// </summary>
        private void SetDataForUpdate(IntlBooking booking)
        {
            txt_Contents.Text = booking.Contenst;
            cmb_CurrencyCode.Text = booking.Currency_Code;
            txt_Pieces.Text = booking.Pieces.ToString();
            // Combo boxes are set through Text, so a value only selects an item when it matches
            // the text of a bound entry.
            cmb_Product.Text = booking.Product;
            txtReceiverAddress1.Text = booking.Rcv_Address1;
            txtReceiverAddress2.Text = booking.Rcv_Address2;
            txtReciverAddress3.Text = booking.Rcv_Address3;
            txtReceiverAttention.Text = booking.Rcv_Attention;
            ddlReceiverCountryName.Text = booking.Rcv_Country;
            ddlReciverCountryCode.Text = booking.Rcv_Country_Code;
            ddlReceiverCityName.Text = booking.Rcv_City;
            ddlReceiverCityCode.Text = booking.Rcv_City_Code;
            txtReceiverZipCode.Text = booking.Rcv_Zip_Code;
            txtReceiverCompany.Text = booking.Rcv_Company;
            txtReceiverEmail.Text = booking.Rcv_Emali;
            txtReceiverMobileNo.Text = booking.Rcv_Mobile;
            ddlReceiverState.Text = booking.Rcv_State;
            txtReceiverTele.Text = booking.Rcv_Telephone;
            txt_Reference.Text = booking.cn_number;
            txtShipperAddress1.Text = booking.Shp_Address1;
            txtShipperAddress2.Text = booking.Shp_Address2;
            txtShipperAddress3.Text = booking.Shp_Address3;
            txtShipperName.Text = booking.Shp_Name;
            txtShipperCompany.Text = booking.Shp_Company;
            ddlShipperCountryName.Text = booking.Shp_Country;
            ddlShipperCountryCode.Text = booking.Shp_Country_Code;
            txtShipperCityName.Text = booking.Shp_City;
            ddlShipperCityCode.Text = booking.Shp_City_Code;
            txtShipperEmail.Text = booking.Shp_Emali;
            txtShipperMobileNo.Text = booking.Shp_Mobile;
            ddlShipperState.Text = booking.Shp_State;
            txtShipperTele.Text = booking.Shp_Telephone;
            txtShipperZipCode.Text = booking.Shp_Zip_Code;
            txt_Reference.Text = booking.cn_number;
            txt_VolWeight.Text = booking.Vol_Weight.ToString();
            txt_Weight.Text = booking.Weight.ToString("0.0");
            dt_ShipmentDate.Value = Convert.ToDateTime(booking.Shipment_Date);
            txt_ShipValue.Text = booking.Shipment_Value.ToString("0.00");
            txtCnic.Text = booking.CNIC;
            txtPk.Text = booking.AmountPkr.ToString("0.00");
            txtInsuredAmount.Text = booking.InsuredAmount.ToString("0.00");
            txt_CustomValue.Text = booking.Custom_Value.ToString("0.00");

        }

        #region validations

        /// <summary>
        /// Accepts control keys, digits and punctuation, so the decimal point passes, and blocks
        /// letters and other characters.
        /// </summary>
        private void txt_Weight_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !char.IsPunctuation(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// An email is checked only when the box is not empty; an invalid one keeps focus in the
        /// box through e.Cancel.
        /// </summary>
        private void txt_ShpEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtShipperEmail.Text))
                {
                    bool valid = CommonHelpers.ValidateEmail(txtShipperEmail.Text);
                    if (!valid)
                    {
                        MessageBox.Show("Enter valid email address");
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same rule for the receiver email: empty passes, and an invalid address cancels the focus
        /// change.
        /// </summary>
        private void txt_RecEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtReceiverEmail.Text))
                {
                    bool valid = CommonHelpers.ValidateEmail(txtReceiverEmail.Text);
                    if (!valid)
                    {
                        MessageBox.Show("Enter valid email address");
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Reset Control
        /// <summary>
        /// Returns the form to insert mode with a new invoice and default weights. DRAVARIO bookings get
        /// a firebrick theme; other services get a light yellow label.
        /// </summary>
        private void ResetControls()
        {
            txt_Weight.Text = "0.5";
            InsertMode = true;
            txt_Reference.Enabled = true;
            txtCnic.Clear();
            _sno = "";
            chkInsured.Checked = false;
            Invoice = new Intl_Invoice();
            // Both tab controls are cleared through Reset, which skips the country and currency
            // combos so they keep their selection.
            Reset(tabShipment);
            Reset(tabShipperConsig);
            // Pay mode goes back to 1, matching the default set in LoadData.
            cmbPayMode.SelectedValue = 1;
            cmbBank.SelectedIndex = -1;
            txtCardNo.Clear();
            cmbCardType.SelectedValue = 1;

            if (_shpService == "DRAVARIO")
            {
                this.BackColor = Color.Firebrick;

                lblShippingVia.ForeColor = Color.White;
                lblShippingVia.BackColor = Color.Firebrick;
                lblShippingVia.Text = _shpService;
            }
            else
            {
                lblShippingVia.ForeColor = Color.Black;
                lblShippingVia.BackColor = Color.LightYellow;
                lblShippingVia.Text = _shpService;
            }
        }

        /// <summary>
        /// Clears only the controls placed directly on each tab page; controls inside nested
        /// containers are not visited. Errors are swallowed so one control cannot stop the reset.
        /// </summary>
        private void Reset(TabControl tbShipment)
        {
            try
            {
                foreach (TabPage tabPage in tbShipment.TabPages)
                {
                    foreach (Control c in tabPage.Controls)
                    {
                        if (c is TextBox)
                        {
                            // Weight, volume weight and OSA get fixed defaults instead of being
                            // blanked, so the numeric parsing elsewhere has a value to read.
                            if (c.Name == "txt_Weight")
                                c.Text = "0.5";
                            else if (c.Name == "txt_VolWeight")
                                c.Text = "0";
                            else if (c.Name == "txtOSAamount")
                                c.Text = "0.0";
                            else
                                c.ResetText();
                        }
                        else if (c is ComboBox)
                        {
                            try
                            {
                                ComboBox cb = (ComboBox) c;
                                // Country and currency combos are skipped entirely, so both
                                // parties keep their chosen country and the currency stays.
                                if (cb.Name == "ddlShipperCountryName"
                                    || cb.Name == "ddlShipperCountryCode"
                                    || cb.Name == "ddlReceiverCountryName"
                                    || cb.Name == "ddlReciverCountryCode"
                                    || cb.Name=="cmb_CurrencyCode")
                                    continue;
                                else if (cb.Name.ToLower().Contains("zip")
                                         || cb.Name == "ddlShipperState"
                                         || cb.Name == "ddlReceiverState"
                                         || cb.Name == "ddlShipperCityCode"
                                         || cb.Name == "ddlReceiverCityCode")
                                {
                                    // Zip, state and city code combos are left with no selection;
                                    // any other combo goes back to its first item.
                                    cb.Text = "";
                                    cb.SelectedIndex = -1;
                                }
                                else
                                {
                                    cb.Text = "";
                                    cb.SelectedIndex = 0;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Shortcuts: Ctrl+S saves, Ctrl+P prints, and Ctrl+Shift+R draws a new CN from the "CASH"
        /// sequence, but only in insert mode. Returning true marks the key as handled; any other
        /// key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == (Keys)((int)Keys.Control | (int)Keys.S))
                {
                    btnSave.PerformClick();
                    return true;
                }
                else if (keyData == (Keys)((int)(Keys.Control | Keys.Shift | Keys.R)))
                {
                    if (InsertMode)
                    {
                        txt_Reference.Text = CommonHelpers.GetNextCn("CASH");
                        return true;
                    }
                }
                else if (keyData == (Keys)((int)Keys.Control | (int)Keys.P))
                {
                    btnPrint.PerformClick();
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return base.ProcessCmdKey(ref  msg, keyData);
        }

        /// <summary>
        /// Both pieces and weight changes recompute the volumetric weight.
        /// </summary>
        private void txt_Pieces_TextChanged(object sender, EventArgs e)
        {
            CalculateVolWeight();
        }

        private void txt_Weight_TextChanged(object sender, EventArgs e)
        {
            CalculateVolWeight();
        }

        /// <summary>
        /// Volumetric weight is pieces times weight divided by 5000, shown with one decimal; e.g.
        /// 10 pieces at 500 gives 1.0. Failures are swallowed.
        /// </summary>
        private void CalculateVolWeight()
        {
            try
            {
                double pieces;
                if (!double.TryParse(txt_Pieces.Text, out pieces))
                    txt_Pieces.Text = "1";
                double kgs;
                if (!double.TryParse(txt_Weight.Text, out kgs))
                    txt_Weight.Text = "0.5";

                txt_VolWeight.Text = ((pieces * kgs * 1.0) / 5000).ToString("0.0");
            }
            catch
            { 
            }
        }

        /// <summary>
        /// A non-empty receiver state must match a row's state column in the bound table, or focus
        /// stays in the combo; an empty entry or an unbound combo passes.
        /// </summary>
        private void cmb_RecState_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                var ds = ddlReceiverState.DataSource;
                if (ds != null)
                {
                    if (!string.IsNullOrEmpty(ddlReceiverState.Text))
                    {
                        DataTable dt = (DataTable) ds;
                        if (dt.Rows.Count > 0)
                        {
                            var drs = dt.Select(string.Format("state='{0}'",ddlReceiverState.Text.Trim().Replace("'", "''")));
                            if (drs == null || drs.Count() == 0)
                            {
                                MessageBox.Show("Enter a valid state");
                                e.Cancel = true;
                                
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
        }
    }
}
