/*
 * A Windows Forms booking screen for international shipments that keeps the shipper and receiver
 * address fields in step with city, state and zip lookups. The receiver city is resolved either
 * from the typed city name, through the cached table _dtCityRec, or from the zip code, through
 * database queries in eDAL.CommonHelpers. When more than one row matches, the user picks one in
 * frmCityDlg. Both city paths and the F4 key handlers pass their tables through RemoveColumns
 * first. The Load handler fills the rate, insurance and party data and calls LoadData once,
 * guarded by _hasLoaded. The Enter and Tab key handlers move focus between fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using eDAL;

namespace DravoLio
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmIntl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing field for InsertMode. In this code it is only read and written through that
        /// property.
        /// </summary>
        private bool _insertMode;

        /// <summary>
        /// Leopard's Service Type
        /// </summary>
        private const string LeopardsServiceType = "LEOPARDS";

        /// <summary>
        /// Indicates if insert is enabled
        /// </summary>
        /// <value><c>true</c> if [insert mode]; otherwise, <c>false</c>.</value>
        public bool InsertMode { get { return _insertMode; } set { _insertMode = value; } }

        /// <summary>
        /// Indicates if domestic zip code is valid.
        /// </summary>
        private bool _isZipValid;

        /// <summary>
        /// Gets / Sets the invoice
        /// </summary>
        /// <value>The invoic.</value>
        public Intl_Invoice Invoice
        {
            // Invoice hands the stored _invoic reference straight back, and the setter below
            // stores whatever reference it is given.
            get { return _invoic; }
            set { _invoic = value; }
        }

        /// <summary>
        /// Gets / Sets dollar date
        /// </summary>
        private decimal _dollarDate;

        /// <summary>
        /// Consignee and shipper tables are refilled from IntlBooking on every Load event.
        /// LoadData, by contrast, runs only while _hasLoaded is false.
        /// </summary>
        private DataTable dtConsingee;
        private DataTable dtShipper;
        private DataTable dtBanks;
        private DataTable dtPayModes;
        /// <summary>
        /// Checked in frm_Intl_Load: LoadData is called only while this flag is false.
        /// </summary>
        private bool _hasLoaded;
        private string _msgresult;
        private DataTable _dtZipCodes;

        /// <summary>
        /// Designer container for components. The controls below are the form's designer-created
        /// fields.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TabControl tabShipperConsig;
        internal System.Windows.Forms.TabPage tbp_Shipper;
        internal System.Windows.Forms.TabPage tbp_Receiver;
        internal System.Windows.Forms.ComboBox ddlReceiverState;
        internal System.Windows.Forms.TextBox txtReceiverZipCode;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtReceiverMobileNo;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.TextBox txtReceiverTele;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.ComboBox ddlReceiverCityCode;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label9;
        /// <summary>
        /// Despite its prefix, this receiver city-name control is a TextBox. The key handler casts
        /// the sender to TextBox and compares its Name against this field, and the validation code
        /// reads and writes its Text.
        /// </summary>
        internal System.Windows.Forms.TextBox ddlReceiverCityName;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox txtReciverAddress3;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox txtReceiverAddress2;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox txtReceiverAddress1;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ComboBox ddlReciverCountryCode;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.ComboBox ddlReceiverCountryName;
        internal System.Windows.Forms.TextBox txtReceiverAttention;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtReceiverCompany;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.TabControl tabShipment;
        internal System.Windows.Forms.TabPage tbp_Shipment;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.TextBox txt_Weight;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.Label Label34;
        internal System.Windows.Forms.TextBox txt_VolWeight;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.ComboBox cmb_CurrencyCode;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label Label37;
        internal System.Windows.Forms.TextBox txt_Reference;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.DateTimePicker dt_ShipmentDate;
        internal System.Windows.Forms.ComboBox cmb_Product;
        internal System.Windows.Forms.Label Label38;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.TextBox txtShipperCityName;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.TextBox txtShipperAddress3;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.TextBox txtShipperAddress2;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.TextBox txtShipperAddress1;
        internal System.Windows.Forms.Label Label39;
        internal System.Windows.Forms.ComboBox ddlShipperCountryCode;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.ComboBox ddlShipperCountryName;
        internal System.Windows.Forms.TextBox txtShipperName;
        internal System.Windows.Forms.Label Label43;
        internal System.Windows.Forms.TextBox txtShipperCompany;
        internal System.Windows.Forms.Label Label44;
        internal System.Windows.Forms.TextBox txtShipperEmail;
        internal System.Windows.Forms.ComboBox ddlShipperState;
        internal System.Windows.Forms.TextBox txtShipperZipCode;
        internal System.Windows.Forms.Label Label45;
        internal System.Windows.Forms.TextBox txtShipperMobileNo;
        internal System.Windows.Forms.Label Label46;
        internal System.Windows.Forms.TextBox txtShipperTele;
        internal System.Windows.Forms.Label Label47;
        internal System.Windows.Forms.Label Label48;
        internal System.Windows.Forms.ComboBox ddlShipperCityCode;
        internal System.Windows.Forms.Label Label49;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Button btn_Customs;
        internal System.Windows.Forms.Button Cancel;
        internal System.Windows.Forms.Label label51;
        internal System.Windows.Forms.Label label50;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label53;
        internal System.Windows.Forms.Label label59;
        internal System.Windows.Forms.Label lblPostalCode;
        internal System.Windows.Forms.Label label57;
        internal System.Windows.Forms.Label label56;
        internal System.Windows.Forms.Label label55;
        internal System.Windows.Forms.Label label54;
        internal System.Windows.Forms.Label label52;
        internal System.Windows.Forms.Label label61;
        internal System.Windows.Forms.Label label60;
        internal System.Windows.Forms.Label label62;
        /// <summary>
        /// Numeric input box from eDAL that holds the shipment value.
        /// </summary>
        internal eDAL.NumericTextBox txt_ShipValue;
        internal System.Windows.Forms.Label label63;
        internal System.Windows.Forms.Label label64;
        internal System.Windows.Forms.Label label65;
        private System.Windows.Forms.MaskedTextBox txtCnic;
        internal System.Windows.Forms.TextBox txtReceiverEmail;
        internal System.Windows.Forms.Label label66;
        /// <summary>
        /// Receives the Rate result for the receiver country, formatted to two decimals, at the end
        /// of a receiver city-name validation.
        /// </summary>
        internal eDAL.NumericTextBox txtPk;
        internal System.Windows.Forms.Label lblCnic;
        internal System.Windows.Forms.Button btnTotalVolWeightView;
        internal System.Windows.Forms.Button btnPiecesView;
        public System.Windows.Forms.TextBox txt_Pieces;
        private eDAL.NumericTextBox txtInsuredAmount1;
        internal System.Windows.Forms.Label label69;
        internal System.Windows.Forms.Button btnViewZipFormates;
        internal System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Zip format selector used by txtReceiverZipCode_Validating. Its Text length is the
        /// required zip length, its SelectedValue is the regular expression the zip must match, and
        /// its Tag is parsed as the number of leading zip characters used for the city lookup.
        /// </summary>
        internal System.Windows.Forms.ComboBox ddlZipFormat;
        internal System.Windows.Forms.Label label58;
        internal System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.TextBox txtCnPrint;
        internal System.Windows.Forms.Button btnSinglePrint;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.Label label68;
        internal eDAL.NumericTextBox txtInsuredAmount;
        internal System.Windows.Forms.Label label70;
        internal System.Windows.Forms.TextBox txt_ntn_no;
        internal System.Windows.Forms.Label label71;
        internal System.Windows.Forms.Label label72;
        internal System.Windows.Forms.ComboBox cmbPayMode;
        internal System.Windows.Forms.Label label73;
        internal System.Windows.Forms.ComboBox cmbBank;
        internal System.Windows.Forms.Label label74;
        internal System.Windows.Forms.Label label75;
        internal System.Windows.Forms.ComboBox cmbCardType;
        internal System.Windows.Forms.Label label76;
        internal System.Windows.Forms.DateTimePicker dtCardExpiry;
        private System.Windows.Forms.TextBox lblShippingVia;
        private System.Windows.Forms.TextBox txt_Contents;
        internal System.Windows.Forms.Label label77;
        internal eDAL.NumericTextBox txt_Intl_Disc;
        internal System.Windows.Forms.Label label78;
        internal eDAL.NumericTextBox txt_intl_leop_rate;
        private System.Windows.Forms.MaskedTextBox txtCardNo;
        internal System.Windows.Forms.Label label79;
        private System.Windows.Forms.CheckBox chkInsured;
        private System.Windows.Forms.TextBox txt_InsuranceValue;
        private System.Windows.Forms.Label label67;
        internal eDAL.NumericTextBox txt_CustomValue;
        internal System.Windows.Forms.Label label80;
        private System.Windows.Forms.RadioButton rdoCI;
        private System.Windows.Forms.RadioButton rdoPI;
        private System.Windows.Forms.RadioButton rdoNI;
        private System.Windows.Forms.TextBox txtOSAamount;
        private System.Windows.Forms.Label label81;

        /// <summary>
        /// Destination City Initialize
        /// </summary>
        public string ReceiverCity
        {
            // Write-only: it puts the given city name straight into the receiver city-name box,
            // with no lookup or validation.
            set
            {
                ddlReceiverCityName.Text = value;
            }
        }
        /// <summary>
        /// Destination State Initialize
        /// </summary>
        public string ReceiverState
        {
            set
            {
                ddlReceiverState.Text = value;
            }
        }
        /// <summary>
        /// Destination City's zip code Initialize
        /// </summary>
        public string ReceiverCityZipCode
        {
            // Writes the same value into both the receiver city-code combo and the zip box, so a
            // caller sets both with one assignment.
            set
            {
                ddlReceiverCityCode.Text = value;
                // A null or empty value leaves the zip box holding an empty string.
                if (!string.IsNullOrEmpty(value))
                {
                    txtReceiverZipCode.Text = value;
                }
                else
                {
                    txtReceiverZipCode.Text = "";
                }
            }
        }
        /// <summary>
        /// Destination City Initialize
        /// </summary>
        public string ReceiverCityCode
        {
            set
            {
                // Sets only the city-code combo's text. Unlike ReceiverCityZipCode, it leaves the
                // zip box untouched.
                ddlReceiverCityCode.Text = value;
            }
        }
        /// <summary>
        /// Shipper's city Initialize
        /// </summary>
        public string ShipperCity
        {
            set
            {
                txtShipperCityName.Text = value;
            }
        }
        /// <summary>
        /// Shipper's state Initialize
        /// </summary>
        public string ShipperState
        {
            set
            {
                ddlShipperState.Text = value;
            }
        }
        /// <summary>
        /// Shipper's zip code Initialize
        /// </summary>
        public string ShipperCityZipCode
        {
            // Mirrors ReceiverCityZipCode for the shipper side. The value goes into
            // ddlShipperCityCode and, when non-empty, into txtShipperZipCode; otherwise the zip
            // box is set to an empty string.
            set
            {
                ddlShipperCityCode.Text = value;
                if (!string.IsNullOrEmpty(value))
                {
                    txtShipperZipCode.Text = value;
                }
                else
                {
                    txtShipperZipCode.Text = "";
                }
            }
        }
        /// <summary>
        /// Shipper's city Initialize
        /// </summary>
        public string ShipperCityCode
        {
            set
            {
                ddlShipperCityCode.Text = value;
            }
        }

        /// <summary>
        /// Shared Enter handler. Only TextBox senders get selected; MaskedTextBox and ComboBox
        /// senders match their branches but nothing is done for them.
        /// </summary>
        private void onEnter(System.Object sender, System.EventArgs e)
        {
            System.Drawing.Color Backcolor = System.Drawing.Color.FromArgb(255, 215, 0);

            if (sender is System.Windows.Forms.TextBox)
            {
                (sender as System.Windows.Forms.TextBox).Select();
            }
            else if (sender is System.Windows.Forms.MaskedTextBox)
            {
            }
            else if (sender is System.Windows.Forms.ComboBox)
            {
            }
        }
        /// <summary>
        /// KeyDown handler for the receiver fields. F4 in the receiver city-name box opens the city
        /// picker or re-runs validation, and Enter in any attached control is turned into Tab so
        /// the user moves forward with the Enter key.
        /// </summary>
        private void cmb_RecId_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                System.Windows.Forms.TextBox txt = sender as System.Windows.Forms.TextBox;

                if (txt != null)
                {
                    System.Windows.Forms.TextBox txtBox = txt;
                    if (txtBox.Name == ddlReceiverCityName.Name)
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.F4)
                        {
                            if (string.IsNullOrEmpty(txtBox.Text))
                            {
                                // The picker gets a copy of _dtCityRec, so RemoveColumns strips
                                // columns from the copy and the cached table keeps state_code,
                                // country_code and HasZipCode.
                                frmCityDlg cityDlg = new frmCityDlg(RemoveColumns(_dtCityRec.Copy()), false);
                                cityDlg.ShowDialog(this);
                                // If the city-code box is still empty once the dialog closes, the
                                // typed name is cleared too, so no name is left without a code.
                                if (string.IsNullOrEmpty(ddlReceiverCityCode.Text))
                                {
                                    ddlReceiverCityName.Text = "";
                                }
                            }
                            else
                            {
                                // With text already typed, F4 runs the same validation as leaving
                                // the box. The Cancel flag of this argument object is not read
                                // afterwards, so a failed validation does not stop the focus move
                                // below.
                                System.ComponentModel.CancelEventArgs ece = new System.ComponentModel.CancelEventArgs(true);
                                ddlReceiverCityName_Validating(txt, ece);
                            }
                            // Focus skips ahead to the receiver email when a zip is already
                            // present or the zip box is disabled. Otherwise focus stays for the
                            // zip to be entered.
                            if (!string.IsNullOrEmpty(txtReceiverZipCode.Text) || !txtReceiverZipCode.Enabled)
                            {
                                txtReceiverEmail.Focus();
                            }
                        }
                    }
                }
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    System.Windows.Forms.Control ctrl = sender as System.Windows.Forms.Control;
                    // From the receiver email box, two Tabs are sent, so the control that follows
                    // it in tab order is skipped.
                    if (ctrl != null && ctrl.Name == "txtReceiverEmail")
                    {
                        System.Windows.Forms.SendKeys.Send("{Tab}{Tab}");
                    }
                    else
                    {
                        System.Windows.Forms.SendKeys.Send("{Tab}");
                    }
                    // Suppressing the key press stops the Enter from reaching the focused control
                    // after it has been turned into Tab.
                    e.SuppressKeyPress = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Shipper-side counterpart of cmb_RecId_KeyDown. F4 in the shipper city box always opens
        /// the picker on a copy of _dtCityShip, whatever text is typed, and passes true where the
        /// receiver passes false.
        /// </summary>
        private void cmb_ShpId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var ctr = sender as TextBox;
                if (ctr != null)
                {
                    var txtBox = ctr;
                    if (txtBox.Name == txtShipperCityName.Name)
                    {
                        if (e.KeyCode == Keys.F4)
                        {
                            var cityDlg = new frmCityDlg(RemoveColumns(_dtCityShip.Copy()), true);
                            cityDlg.ShowDialog(this);
                            if (!string.IsNullOrEmpty(txtShipperZipCode.Text) || !txtShipperZipCode.Enabled)
                            {
                                txtShipperEmail.Focus();
                            }
                        }
                    }
                }
                if (e.KeyCode == Keys.Return)
                {
                    var ctrl = sender as Control;
                    // Enter in txtCnic sends Ctrl+Tab instead of a plain Tab. Every other control
                    // is selected and then sent a single Tab.
                    if (ctrl != null && ctrl.Name == "txtCnic")
                    {
                        SendKeys.Send("^{Tab}");
                    }
                    else
                    {
                        ctrl.Select();
                        SendKeys.Send("{Tab}");
                    }
                    e.SuppressKeyPress = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Load handler. It reads the dollar rate and current insurance, fills the consignee and
        /// shipper tables, calls LoadData on first load, then copies the account value into the
        /// eDAL static and colours the form by service.
        /// </summary>
        private void frm_Intl_Load(Object sender, System.EventArgs e)
        {
            var obj = new IntlBooking();
            var booking = new BookingHelper();
            var service = new eDAL.InsuranceHelper();
            var objRateCls = new eDAL.ClientRateHelper();
            try
            {

                // A rate of zero or less only raises a warning. Loading continues and the form
                // stays open.
                dolar_rate = objRateCls.get_DollarRate();
                if (dolar_rate <= 0)
                {
                    MessageBox.Show("Please update dollar rate before booking shipment.");
                }
                comFunction.Insurance = service.get_CurrentInsurrence();
                dtConsingee = obj.FillCosignee();
                dtShipper = obj.FillShipper();
                if (!_hasLoaded)
                {
                    this.LoadData();
                }
                // Copies the account from comFunction into the static eDAL.CommonHelpers field, so
                // later eDAL calls can use it.
                eDAL.CommonHelpers._DRAVARIOAccount = comFunction.DRAVARIOAccount;

                // Only the exact string "DRAVARIO" turns the form background and the shipping-via
                // box Firebrick with white text. Any other service value gets black text on light
                // yellow and leaves the form background unchanged.
                if (_shpService == "DRAVARIO")
                {
                    this.BackColor = Color.Firebrick;
                    lblShippingVia.ForeColor = Color.White;
                    lblShippingVia.BackColor = Color.Firebrick;
                }
                else
                {
                    lblShippingVia.ForeColor = Color.Black;
                    lblShippingVia.BackColor = Color.LightYellow;
                }
                // A pay-mode combo with no selected value after loading only produces a warning;
                // the form still opens.
                if (cmbPayMode.SelectedValue == null)
                {
                    MessageBox.Show("Please update system before proceeding.");
                }
                // Focus is placed on the shipper phone box and a Tab is queued, so the cursor
                // lands on the control after it in tab order.
                txtShipperTele.Focus();
                SendKeys.Send("{Tab}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills the shipper city box's suggestion list with every city_name that GetCityNames
        /// returns for the fixed country code "PK". The connection comes from the caller and is not
        /// disposed here.
        /// </summary>
        public void ShipCityAutoComplte(SqlConnection con)
        {
            txtShipperCityName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtShipperCityName.AutoCompleteSource = AutoCompleteSource.CustomSource;

            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            DataTable dtbl = new DataTable();
            dtbl = eDAL.CommonHelpers.GetCityNames(con, "PK");
            // The loop runs from 0 to Count - 1 inclusive. An empty result adds nothing, and the
            // box gets an empty suggestion list.
            for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
            {
                col.Add(dtbl.Rows[i]["city_name"].ToString());
            }

            txtShipperCityName.AutoCompleteCustomSource = col;
        }

        /// <summary>
        /// Same as ShipCityAutoComplte, but for the receiver city box and for the country code the
        /// caller passes in. Each call replaces the previous suggestion list.
        /// </summary>
        public void RecCityAutoComplte(string countryCode, SqlConnection con)
        {
            ddlReceiverCityName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ddlReceiverCityName.AutoCompleteSource = AutoCompleteSource.CustomSource;

            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            DataTable dtbl = new DataTable();
            dtbl = eDAL.CommonHelpers.GetCityNames(con, countryCode);

            for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
            {
                col.Add(dtbl.Rows[i]["city_name"].ToString());
            }

            ddlReceiverCityName.AutoCompleteCustomSource = col;
        }

        private void cmb_RecCountry_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // When Tab is pressed with exactly two characters typed, the text is treated as a
            // country code. Typing "us" assigns "US" to SelectedValue. Longer or shorter text is
            // left to the combo's normal handling.
            if (e.KeyCode == Keys.Tab & ddlReceiverCountryName.Text.Length == 2)
            {

                ddlReceiverCountryName.SelectedValue = ddlReceiverCountryName.Text.ToUpper();
            }
        }

        /// <summary>
        /// Resets every receiver city-derived field. State is re-enabled so it can be typed by
        /// hand. Called when the city name or the zip box is left empty.
        /// </summary>
        private void ClearRecCombosNTxts()
        {
            ddlReceiverCityName.Text = "";
            txtReceiverZipCode.Text = "";
            ddlReceiverCityCode.SelectedIndex = -1;
            ddlReceiverCityCode.SelectedItem = null;
            ddlReceiverState.Enabled = true;
            ddlReceiverState.Text = "";
            ddlReceiverState.SelectedIndex = -1;
            // The city-code text is cleared last, after its selection and the state fields have
            // been reset.
            ddlReceiverCityCode.Text = "";
        }


        /// <summary>
        /// Resolves the typed receiver city name against _dtCityRec. One match fills the city code,
        /// short zip and state directly. Several matches are first narrowed with a database lookup
        /// and then, if still ambiguous, handed to the picker. No match, or an empty cache, shows a
        /// message and cancels so focus stays in the box.
        /// </summary>
        private void ddlReceiverCityName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(ddlReceiverCityName.Text.Trim()))
                {
                    if (_dtCityRec.Rows.Count > 0)
                    {
                        // Single quotes are doubled for the DataTable filter, so a name like St.
                        // John's becomes the filter city_name='St. John''s' and still matches
                        // exactly.
                        DataRow[] dr = _dtCityRec.Select(string.Format("city_name='{0}'", ddlReceiverCityName.Text.Trim().Replace("'", "''")));
                        if (dr.Length > 0)
                        {
                            if (dr.Length == 1)
                            {
                                // With exactly one matching row, FirstOrDefault returns that row,
                                // and each field is read from it.
                                ddlReceiverCityCode.Text = dr.FirstOrDefault().Field<string>("city_code");

                                txtReceiverZipCode.Text = dr.FirstOrDefault().Field<string>("short_zip");
                                ddlReceiverState.Text = dr.FirstOrDefault().Field<string>("state");
                                // An empty state in the row leaves the state box editable. A
                                // non-empty state is locked so it cannot be changed away from the
                                // matched city.
                                if (string.IsNullOrEmpty(dr.FirstOrDefault().Field<string>("state")))
                                {
                                    ddlReceiverState.Enabled = true;
                                }
                                else
                                {
                                    ddlReceiverState.Enabled = false;
                                }
                                txtReceiverEmail.Focus();
                            }
                            else
                            {
                                // The connection is disposed in the finally block even when the
                                // lookup throws. The exception then reaches the outer catch and is
                                // shown as a message.
                                var con = eDAL.CommonHelpers.GetConnection();
                                DataRow[] drs;
                                try
                                {
                                    // The narrowing query uses whatever is currently in the
                                    // country code, city code, state and zip boxes, together with
                                    // the trimmed name. Values left from an earlier selection
                                    // therefore take part in the match.
                                    drs = eDAL.CommonHelpers.GetReceiverCityValues(con, ddlReciverCountryCode.Text, ddlReceiverCityCode.Text, ddlReceiverCityName.Text.Trim(), ddlReceiverState.Text.Trim(), txtReceiverZipCode.Text);
                                }
                                finally
                                {
                                    if (con != null) { con.Dispose(); }
                                }

                                if (drs != null && drs.Length == 1)
                                {
                                    ddlReceiverCityCode.Text = drs[0]["city_code"].ToString();
                                    txtReceiverZipCode.Text = drs[0]["short_zip"].ToString();
                                    ddlReceiverState.Text = drs[0]["state"].ToString();
                                    if (string.IsNullOrEmpty(drs[0]["state"].ToString()))
                                    {
                                        ddlReceiverState.Enabled = true;
                                    }
                                    else
                                    {
                                        ddlReceiverState.Enabled = false;
                                    }
                                    txtReceiverEmail.Focus();
                                }
                                else
                                {
                                    // When the database lookup does not give exactly one row, the
                                    // picker shows the local rows that matched the name, not the
                                    // database rows.
                                    frmCityDlg selP = new frmCityDlg(RemoveColumns(dr.CopyToDataTable()), false);
                                    selP.ShowDialog(this);
                                    if (string.IsNullOrEmpty(ddlReceiverCityCode.Text))
                                    {
                                        ddlReceiverCityName.Text = "";
                                        ddlReceiverState.Enabled = true;
                                    }
                                    else
                                    {
                                        ddlReceiverState.Enabled = false;
                                        txtReceiverEmail.Focus();
                                    }
                                }
                            }

                            // CalcOSA runs after any successful match, whether it came from one
                            // row, the database or the picker. It is skipped on the no-match path.
                            CalcOSA();
                        }
                        else
                        {
                            MessageBox.Show("Please enter a valid city");
                            e.Cancel = true;
                        }
                        // A disabled zip box means there is nothing to type there, so focus moves
                        // on to the email.
                        if (!txtReceiverZipCode.Enabled)
                        {
                            txtReceiverEmail.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please enter a valid city");
                        e.Cancel = true;
                    }
                }
                else
                {
                    // An empty name clears all receiver city fields and returns early, so txtPk is
                    // not recalculated.
                    ClearRecCombosNTxts();
                    return;
                }

                // The rate for the receiver country code is recalculated for every non-empty name,
                // even when validation was cancelled. A rate of 12.5 shows as 12.50.
                txtPk.Text = Rate(ddlReciverCountryCode.Text).ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checks the receiver zip against the selected format, then resolves city, code and state
        /// from the zip. It uses the cached city table when it has rows, and otherwise queries
        /// cities by zip and replaces that cache.
        /// </summary>
        private void txtReceiverZipCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtReceiverZipCode.Text.Trim()))
                {

                    // The length is checked first. With a format text of ten characters, a
                    // nine-character zip is rejected before the regular expression is tried.
                    if (txtReceiverZipCode.Text.Trim().Length != ddlZipFormat.Text.Length)
                    {
                        _isZipValid = false;
                        MessageBox.Show(string.Format("Zip Code should has length of {0} .", ddlZipFormat.Text.Length));
                        e.Cancel = true;
                        return;
                    }
                    if (!System.Text.RegularExpressions.Regex.IsMatch(txtReceiverZipCode.Text.Trim(), ddlZipFormat.SelectedValue.ToString()))
                    {
                        _isZipValid = false;
                        MessageBox.Show("Zip Code should be in selected pattern.");
                        e.Cancel = true;
                        return;
                    }
                    // _isZipValid becomes true only after both the length check and the pattern
                    // check pass.
                    _isZipValid = true;
                    // The Tag is parsed as the number of leading zip characters used for lookups.
                    // If it is not a number, int.Parse throws into the outer catch, which shows
                    // the message without cancelling.
                    var _zipLength = int.Parse(ddlZipFormat.Tag.ToString());
                    if (_isZipValid)
                    {
                        var con = eDAL.CommonHelpers.GetConnection();
                        try
                        {
                            if (_dtCityRec.Rows.Count > 0)
                            {
                                // Only the first _zipLength characters are sent. With a Tag of 5,
                                // the typed zip 12345-6789 is looked up as 12345.
                                DataRow[] dr = eDAL.CommonHelpers.GetReceiverCityValues(con, ddlReciverCountryCode.Text, txtReceiverZipCode.Text.Trim().Substring(0, _zipLength));
                                // No city for the zip prefix cancels validation, so focus stays in
                                // the zip box.
                                if (dr.Length == 0)
                                {
                                    MessageBox.Show("Please enter valid zip");

                                    e.Cancel = true;
                                }
                                else if (dr.Length == 1)
                                {
                                    // A single row fills the city code, state and city name. The
                                    // state box is locked only when the row carries a state.
                                    ddlReceiverCityCode.Text = dr[0]["city_code"].ToString();
                                    if (string.IsNullOrEmpty(dr[0]["state"].ToString()))
                                    {
                                        ddlReceiverState.Enabled = true;
                                        ddlReceiverState.Text = dr[0]["state"].ToString();
                                    }
                                    else
                                    {
                                        ddlReceiverState.Enabled = false;
                                        ddlReceiverState.Text = dr[0]["state"].ToString();
                                    }
                                    ddlReceiverCityName.Text = dr[0]["city_name"].ToString();
                                    _isZipValid = true;
                                    txtReceiverEmail.Focus();
                                }
                                else
                                {

                                    // With several rows, the state box stays editable only if the
                                    // rows disagree on state. When they all share one state, it is
                                    // locked.
                                    if (dr.Select(m => m.Field<string>("state")).Distinct().Count() > 1)
                                    {
                                        ddlReceiverState.Enabled = true;
                                    }
                                    else
                                    {
                                        ddlReceiverState.Enabled = false;
                                    }

                                    // The full typed zip is saved before the picker opens. After
                                    // an OK, any characters past _zipLength are appended to
                                    // whatever the zip box then holds. With a Tag of 5 and
                                    // 12345-6789 typed, -6789 is appended.
                                    var strZip = txtReceiverZipCode.Text.Trim();
                                    frmCityDlg selP = new frmCityDlg(RemoveColumns(dr.CopyToDataTable()), false);
                                    DialogResult result = selP.ShowDialog(this);
                                    if (result == DialogResult.OK)
                                    {
                                        if (_zipLength < strZip.Length)
                                        {
                                            txtReceiverZipCode.Text += strZip.Substring(_zipLength);
                                        }
                                    }
                                    // The zip is marked valid and focus moves on whether the
                                    // picker was confirmed or dismissed.
                                    _isZipValid = true;
                                    txtReceiverEmail.Focus();
                                }
                            }
                            else
                            {
                                // With an empty cache, the cities for this zip prefix become the
                                // new _dtCityRec. Later city-name validations then match against
                                // this narrower table.
                                _dtCityRec = eDAL.CommonHelpers.GetCitiesByZipCode(con, ddlReciverCountryCode.Text, txtReceiverZipCode.Text.Substring(0, _zipLength));
                                if (_dtCityRec.Rows.Count > 0)
                                {
                                    _isZipValid = true;
                                    // Several cities for the prefix leave the name, code and state
                                    // fields unfilled and just move focus on. Exactly one city
                                    // fills all three.
                                    if (_dtCityRec.Rows.Count > 1)
                                    {
                                        txtReceiverEmail.Focus();
                                    }
                                    else
                                    {

                                        ddlReceiverCityName.Text = _dtCityRec.Rows[0]["city_name"].ToString();
                                        ddlReceiverCityCode.Text = _dtCityRec.Rows[0]["city_code"].ToString();
                                        if (string.IsNullOrEmpty(_dtCityRec.Rows[0]["state"].ToString()))
                                        {
                                            ddlReceiverState.Enabled = true;
                                            ddlReceiverState.Text = _dtCityRec.Rows[0]["state"].ToString();
                                        }
                                        else
                                        {
                                            ddlReceiverState.Enabled = false;
                                            ddlReceiverState.Text = _dtCityRec.Rows[0]["state"].ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid zip");
                                    e.Cancel = true;
                                }
                            }
                        }
                        finally
                        {
                            // Disposed in finally, so the connection is released on every path
                            // through the lookup, including exceptions and cancelled validation.
                            if (con != null) { con.Dispose(); }
                        }


                    }
                }
                else
                {
                    // An empty zip marks the zip invalid and clears every receiver city field, the
                    // same as an empty city name.
                    _isZipValid = false;
                    ClearRecCombosNTxts();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Removes the state_code, country_code and HasZipCode columns from the table.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        public DataTable RemoveColumns(DataTable dataTable)
        {
            // Each column is removed only if present, so tables lacking any of the three pass
            // through unchanged. The same table instance is changed and returned, which is why
            // callers pass in copies made with Copy or CopyToDataTable.
            if (dataTable.Columns["state_code"] != null)
            {
                dataTable.Columns.Remove(dataTable.Columns["state_code"]);
            }
            if (dataTable.Columns["country_code"] != null)
            {
                dataTable.Columns.Remove(dataTable.Columns["country_code"]);
            }
            if (dataTable.Columns["HasZipCode"] != null)
            {
                dataTable.Columns.Remove(dataTable.Columns["HasZipCode"]);
            }
            return dataTable;
        }
    }
}
