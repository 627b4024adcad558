/*
 * Runs the Windows Forms screen for booking a COD consignment at a discounted rate, either with a
 * system-issued consignment number or a manually typed one. The constructor that takes the
 * sales-point form decides the mode. CodDiscount_Load then wires validation handlers, loads
 * cities, discounts, value-added services, shipment types and lookup tables through the helper
 * classes, and fills the combo boxes from them. It sets defaults from the shared comFunction
 * profile values, derives the initial charge weight, runs the charge-weight validation once so the
 * amounts start consistent, and moves focus according to the mode. Any exception during loading is
 * shown in a message box rather than closing the form.
 */
using eDAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using ZXing;
using Newtonsoft.Json;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : Form
    {
        /// <summary>
        /// These lookup lists are static, so every open instance of this form shares them, and each
        /// load replaces them for all instances.
        /// </summary>
        static List<City> listCities;
        static List<Shipment> listShip;
        static List<Discount> listDiscount;
        static List<NTS> listNts;
        /// <summary>
        /// Tables returned by the booking helper during load; they back the item and consignee
        /// autocomplete that is set up right after they are filled.
        /// </summary>
        DataTable dtConsingee, dtCodShipper, dtItem;
        static List<ColorZone> listZones;
        static List<CodDiscountBooking> lst;
        static List<COD_Items> lstitems;
        /// <summary>
        /// Reset to zero on every load and shown in txt_Disc_Counter, so a fresh form always starts
        /// its counter display at 0.
        /// </summary>
        int xCounter;
        private Label lblll;
        private Label label28;
        private PictureBox pictureBox1;
        private TextBox txt_Disc_Name;
        private Label Label10;
        private GroupBox GroupBox5;
        private Label lbl_pcs;
        private TextBox total_pcs_txt;
        public TextBox txt_Extra;
        private Label label24;
        public TextBox txt_Mtd_Amount;
        private Label label47;
        public TextBox txt_InsuranceAmount;
        private Label label31;
        public TextBox txt_SubTotal;
        private Label label30;
        public TextBox txt_disc_fuel_impact;
        private Label label43;
        private Button lbl_disc_rate;
        private Button cmd_Reprint_Awb;
        private Button cmd_Reprint;
        private Label Label18;
        private MaskedTextBox txt_Disc_Clnt_id;
        private TextBox txt_Reprint;
        private ComboBox cmb_PayMode;
        private Label Label39;
        private Label lbl_Disc_Rate_Percent;
        internal Button btnDiscPiecesView;
        private TextBox txt_Disc_VWeight;
        private Label Label22;
        private TextBox txt_Disc_ChargeWeight;
        private Label Label12;
        private Label label13;
        private Label Label26;
        private TextBox txt_Disc_TotalWeight;
        private TextBox txt_TotalDiscount;
        private ComboBox cmb_Weight_Unit;
        private TextBox txt_Total;
        private Label Label7;
        private TextBox txt_Disc_Counter;
        private Button cmd_Disc_Save;
        public TextBox txt_Disc_Type;
        private Label label9;
        public TextBox txt_Disc_Rate;
        private Label lbl_disc;
        private TextBox txt_Disc_Amount;
        private Label Label5;
        private Label Label6;
        private TextBox txt_Rate;
        private Label Label14;
        private GroupBox GroupBox2;
        private RadioButton rdoCI;
        private RadioButton rdoPI;
        private RadioButton rdoNI;
        private CheckBox chkMtd;
        private TextBox txt_InsuranceValue;
        private Label label29;
        private CheckBox chkInsured;
        private GroupBox groupBox7;
        private DataGridView dg_vas;
        private Button btnAddVas;
        private TextBox txtVasAmount;
        private ComboBox cmb_vas;
        private TextBox txt_FlyerNo;
        private TextBox lblLastCN;
        private TextBox txt_Disc_Weight;
        private Button btn_Disc_Add;
        private Label Label11;
        private Label Label8;
        private TextBox txt_Disc_Pcs;
        private GroupBox GroupBox4;
        private TextBox txt_FromCnic;
        private Label label46;
        private MaskedTextBox txt_Disc_FromMob;
        private TextBox txt_Disc_FromPhone;
        private Label Label33;
        private Label Label34;
        private TextBox txt_Disc_FromName;
        private Label Label35;
        private Label Label36;
        private Label Label40;
        private GroupBox GroupBox3;
        private MaskedTextBox txt_Disc_Mobto;
        private TextBox txt_Disc_AddTo;
        private TextBox txt_Disc_Phto;
        private Label Label2;
        private Label Label32;
        private TextBox txt_Disc_ToName;
        private Label Label4;
        private Label Label3;
        private TextBox txt_Disc_Code;
        private Label lbl_flyer;
        private Label lblDiscountType;
        private ComboBox cmbNts;
        private ComboBox cmbDiscount;
        private Label lblDiscount;
        private ComboBox cmb_Disc_City;
        private Label Label17;
        private TextBox txt_Disc_cnno;
        private Label Label20;
        private Label lbl_ship_code;
        private ComboBox cmb_Disc_ship_type;
        private TextBox txt_Disc_DValue;
        private Label Label23;
        private Panel panel1;
        private TextBox txt_Disc_CName;
        private Label Label16;
        private Label Label25;
        private DateTimePicker dt_Disc_Billing;
        private TextBox TextBox1;
        private Label Label27;
        private TextBox txt_Cupon_Code;
        private GroupBox groupBox8;
        private Label label57;
        private TextBox txt_item_title;
        private DataGridView dg_item;
        private Button btnAddItem;
        private TextBox txt_item_amount;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn Title;
        private DataGridViewTextBoxColumn vas_code;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewButtonColumn btnRemoveVas;
        private TextBox txt_cod_amount;
        private Label label1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private Label label15;
        private TextBox txt_sp_instruction;
        private Label label37;
        private TextBox txt_FromEmail;
        private TextBox txt_shipperId;
        private Label label38;
        private TextBox txt_FromBrand;
        private Label label41;
        private Button btnCreateShipper;
        public TextBox txt_Amount;
        private Button button2;
        private TextBox txt_Disc_FromAdd;
        private Label label19;
        private Label label21;
        private Label label42;
        private Label label44;
        private Label label51;
        private Label label45;
        private Label label48;
        private Label label49;
        private Label label50;
        private CheckBox chk_cons_contact;
        private long cnSequenceNo;
        /// <summary>
        /// Owning sales-point form; only the overloaded constructor sets it, and its is_manual_frm
        /// flag picks the booking mode.
        /// </summary>
        private frmSalesPoint frm_sale_point = null;
        Rates elroliaRate = new Rates();
        public int pcs_count = 1;
        public int Mt_Rate = 0;
        public int Mtd_Id = 0;
        public string Mtd_Date = "";
        List<MtdRates> MT_Rate_List = null;
        public string AldaviaDiscType = "";
        int GeoArea = 0;
        public int bulk_pcs = 0;
        public int total_pcs = 0;
        /// <summary>
        /// 0 means the consignment number is generated by GetCn on load; 1 means the user types it
        /// into txt_Disc_cnno.
        /// </summary>
        public int Is_Manual_Form = 0;
        public string LeopardName = null;
        public string LeopardCode = null;
        private List<VolumetricWeight> _volumetricWeights = new List<VolumetricWeight>();
        public double compaigndiscountAmount = 0;
        public string Sno = null;
        public string Mtd_Code = "";
        /// <summary>
        /// Filled on load with a fixed list of eight destination names.
        /// </summary>
        List<string> OutOfServiceCity = null;
        public int un_saved_pcs = 0;
        public double compaigndiscountPercent = 0;
        public List<CODCity> listCodCities = null;
        /// <summary>
        /// Created on load and used to fetch listCodCities, which drives both the city combo and
        /// the early exit when nothing has been downloaded.
        /// </summary>
        private CODHelper ch = null;
        public bool overnight_cn_avail = true;
        public bool detain_cn_avail = true;
        private IContainer components = null;

        public frmCodElroliaCnDiscount()
        {
            // The parameterless constructor leaves frm_sale_point null and Is_Manual_Form at 0, so
            // load treats the form as automatic numbering.
            InitializeComponent();
            
        }

        public frmCodElroliaCnDiscount(frmSalesPoint _frmSalePoint)
        {
            InitializeComponent();
            frm_sale_point = _frmSalePoint;
            // Reading is_manual_frm here means _frmSalePoint must not be null when this
            // constructor is used.
            if (frm_sale_point.is_manual_frm == 0)
            {
                Is_Manual_Form = 0;
                // In automatic mode the number box is disabled and read-only because GetCn fills
                // it during load.
                txt_Disc_cnno.Enabled = false;
                txt_Disc_cnno.ReadOnly = true;
                label28.Text = "Discount Booking";
                this.Text = "Discount Booking";
            }
            else
            {
                Is_Manual_Form = 1;
                txt_Disc_cnno.Enabled = true;
                txt_Disc_cnno.ReadOnly = false;
                // Manual mode clears the number box so the user starts from an empty entry, and
                // load later puts focus on it.
                txt_Disc_cnno.Text = "";
                label28.Text = "Manual Discount Booking";
                this.Text = "Manual Discount Booking";
            }
        }

        private void CodDiscount_Load(object sender, EventArgs e)
        {
            try
            {
                #region ddl-autocomplete
                // Both controls share onLostFocus, which runs after each one passes validation.
                this.txt_Disc_Amount.Validated +=new EventHandler(onLostFocus);
                this.cmb_PayMode.Validated+=new EventHandler(onLostFocus);                
                // Two handlers are attached to the charge-weight box; WinForms raises them in
                // subscription order, so txt_Disc_ChargeWeight_Validating_1 runs before
                // txt_weight_Validating.
                txt_Disc_ChargeWeight.Validating += new System.ComponentModel.CancelEventHandler(txt_Disc_ChargeWeight_Validating_1);
                txt_TotalDiscount.Validating += new System.ComponentModel.CancelEventHandler(txt_TotalDiscount_Validating_1);
                txt_Disc_ChargeWeight.Validating += new System.ComponentModel.CancelEventHandler(txt_weight_Validating);
                txt_Disc_TotalWeight.Validating += new System.ComponentModel.CancelEventHandler(txt_weight_Validating);
                txt_Disc_VWeight.Validating += new System.ComponentModel.CancelEventHandler(txt_weight_Validating);
                txt_Disc_Weight.Validating += new System.ComponentModel.CancelEventHandler(txt_weight_Validating);
                comFunction.AutoCompleteAll(this);
                // The default city name from the profile is held in TextBox1 so it can be copied
                // into the city combo's text once the combo is bound.
                TextBox1.Text = comFunction.d_city;
                #endregion
                #region objects
                ClientHelper objClient = new ClientHelper();
                ShipmentHelper objShip = new ShipmentHelper();
                CityHelper objCity = new CityHelper();
                BookingHelper objBk = new BookingHelper();
                DiscountHelper objDis = new DiscountHelper();
                // New lists are created before the helper calls so the shared statics never keep
                // entries from an earlier instance.
                lst = new List<CodDiscountBooking>();
                listNts = new List<NTS>();
                listZones = new List<ColorZone>();
                cmbDiscount.Select();
                ch = new CODHelper();
                // The COD city list fetched here is checked further down; if it is empty, loading
                // stops after the discount combo is filled.
                listCodCities = ch.getCODCities();
                // The amount and flyer fields start hidden, so they stay out of the first view of
                // the booking.
                txt_Mtd_Amount.Visible = false;
                label47.Visible = false;
                txt_FlyerNo.Visible = false;
                lbl_flyer.Visible = false;
                listZones = objCity.getColorZone();
                OutOfServiceCity = new List<string>();
                OutOfServiceCity.Add("AWARAN");
                OutOfServiceCity.Add("BARKHAN");
                OutOfServiceCity.Add("HARNAI");
                OutOfServiceCity.Add("JEWANI");
                OutOfServiceCity.Add("KOHLU");
                OutOfServiceCity.Add("MACH");
                OutOfServiceCity.Add("MAND");
                OutOfServiceCity.Add("MACHKEY");
                #endregion
                #region VAS autocomplete
                VASHelper Vh = new VASHelper();
                var listVas = Vh.getAllVas();
                // Only services flagged Is_Cod == 1 are offered on this screen.
                listVas = listVas.Where(op => op.Is_Cod == 1).ToList();
                // When comFunction.cmb_check_vas is 0 every COD service stays; otherwise only
                // services whose Vas_type equals it remain, for example a value of 2 keeps only
                // type-2 services.
                listVas = listVas.Where(op => comFunction.cmb_check_vas == 0 || comFunction.cmb_check_vas == op.Vas_type).ToList();
                MtdHelper mh = new MtdHelper();
                listMtdCities = mh.getMtdCity();
                // The handler is detached while the data source is bound, because binding raises
                // SelectedIndexChanged; it is reattached once the selection has been cleared.
                cmb_vas.SelectedIndexChanged -= new System.EventHandler(this.cmb_vas_SelectedIndexChanged_1);
                cmb_vas.DataSource = listVas;//biding datasource and dispalymember
                cmb_vas.DisplayMember = "Title";
                cmb_vas.ValueMember = "Id";
                // Setting SelectedValue to -1 matches no Id, so the combo opens with nothing
                // selected.
                cmb_vas.SelectedValue = -1;//biding null at the moment
                cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged_1);
                #endregion
                #region DDlAutocomplete
                dt_Disc_Billing.Value = DateTime.Now;
                listDiscount = objDis.getCodCashDiscount();
                listNts = objDis.getNts();

                var newDiscount = from d in listDiscount
                                  select d;
                // Sorts by title, then keeps the first discount of each title, so duplicate titles
                // appear once, in alphabetical order, and the combo's value is that first entry's
                // Discount_Code. For example, two rows titled "Staff" with codes A and B show a
                // single "Staff" entry whose value is A.
                var query = from d in newDiscount
                            orderby d.Discount_Title
                            group d by d.Discount_Title into g
                            select g.FirstOrDefault<Discount>();

                var x = query.ToList<Discount>();

                cmbDiscount.SelectedIndexChanged -= new EventHandler(cmbDiscount_SelectedIndexChanged);
                cmbDiscount.DataSource = x;
                cmbDiscount.DisplayMember = "Discount_Title";
                cmbDiscount.ValueMember = "Discount_Code";
                // Index -1 leaves no discount chosen until the user picks one, and the handler is
                // only reattached afterwards, so the cleared selection does not trigger it.
                cmbDiscount.SelectedIndex = -1;
                cmbDiscount.SelectedIndexChanged += new EventHandler(cmbDiscount_SelectedIndexChanged);


                // An empty COD city list shows a message and returns, skipping shipment types,
                // lookup tables, defaults, the consignment number and the initial calculation.
                if (listCodCities.Count <= 0)
                {
                    MessageBox.Show("Cities not downloaded.Kindly update COD!");
                    return;
                }
                else
                {                    
                    // Only cities whose connote_code is "Y" are listed, and GroupBy on name keeps
                    // the first city of each name, so duplicate names do not appear twice.
                    var m = listCodCities.Where(op => op.connote_code == "Y");
                    var ms = m.ToList();
                    var ouput = ms.GroupBy(op => op.name).Select(op => op.First()).ToList();

                    cmb_Disc_City.SelectedIndexChanged -= new EventHandler(cmb_Disc_City_SelectedIndexChanged);
                    cmb_Disc_City.DataSource = ouput;
                    cmb_Disc_City.DisplayMember = "name";
                    cmb_Disc_City.ValueMember = "id";
                    // The value is set first and the text second, so the displayed text ends up as
                    // the profile's default city name even when d_city_id matches no listed id.
                    cmb_Disc_City.SelectedValue = comFunction.d_city_id;
                    cmb_Disc_City.Text = TextBox1.Text;
                    cmb_Disc_City.SelectedIndexChanged += new EventHandler(cmb_Disc_City_SelectedIndexChanged);
                }
                

                //shipment type
                listShip = new List<Shipment>();

                cmb_Disc_ship_type.SelectedIndexChanged -= new EventHandler(cmb_Disc_ship_type_SelectedIndexChanged);
                var record = objShip.getAllShipments();
                // Shipments with Booking_Type 1 are removed before binding.
                listShip = record.Where(op => op.Booking_Type != 1).ToList();//masking admin
                // A zero cmb_check_shiptype keeps all remaining types; otherwise integer division
                // picks the Shipment_Type_Id to exclude, for example 4 or 5 both give 2, so type 2
                // is removed.
                listShip = listShip.Where(op => comFunction.cmb_check_shiptype == 0 || comFunction.cmb_check_shiptype / 2 != op.Shipment_Type_Id).ToList();

                cmb_Disc_ship_type.DataSource = listShip;
                cmb_Disc_ship_type.DisplayMember = "Geo_Area_Type";
                cmb_Disc_ship_type.ValueMember = "Shipment_Code_Id";
                // Index 0 preselects the first shipment type while the handler is detached, so no
                // change logic runs for this default.
                cmb_Disc_ship_type.SelectedIndex = 0;
                cmb_Disc_ship_type.SelectedIndexChanged += new EventHandler(cmb_Disc_ship_type_SelectedIndexChanged);


                //fill datatable
                #endregion
                dtItem = objBk.FillItem();
                // These tables are filled before AutoCompleteItem and AutoCompleteConsignee are
                // called further down.
                dtConsingee = objBk.FillConsignee();
                dtCodShipper = objBk.FillShipper();

                //fill from user profile
                xCounter = 0;
                // The running total starts as "0" alongside the counter, and the sender name and
                // user label come from the logged-in profile.
                txt_Disc_Counter.Text = xCounter.ToString();
                txt_Total.Text = "0";
                txt_Disc_CName.Text = comFunction.ExpressName;
                txt_Disc_Name.Text = comFunction.U_Name + ": " + comFunction.user_employee_no;
                AutoCompleteItem();
                AutoCompleteConsignee();
                // Charge weight is the larger of actual and volumetric weight, multiplied by 1000
                // and formatted without decimals; for example, weight 1.5 and volumetric 0.8 give
                // 1500, shown as "1,500" under an English culture.
                if (Convert.ToDouble(txt_Disc_Weight.Text) > Convert.ToDouble(txt_Disc_VWeight.Text))
                {
                    double charge_weight = txt_Disc_Weight.Text == "" ? 0 : Convert.ToDouble(txt_Disc_Weight.Text) * 1000;

                    // An empty weight box gives "0" instead of a computed value.
                    txt_Disc_ChargeWeight.Text = txt_Disc_Weight.Text == "" ? "0" : charge_weight.ToString("N0");
                }

                else
                {
                    double charge_weight = txt_Disc_VWeight.Text == "" ? 0 : Convert.ToDouble(txt_Disc_VWeight.Text) * 1000;

                    txt_Disc_ChargeWeight.Text = txt_Disc_VWeight.Text == "" ? "0" : charge_weight.ToString("N0");
                }

                // A consignment number is fetched here only in automatic mode; manual mode relies
                // on the number the user types.
                if (Is_Manual_Form == 0)
                {
                    GetCn();
                }

                //Intially called for calculations
                txt_Disc_ChargeWeight_Validating_1(this.txt_Disc_ChargeWeight, new System.ComponentModel.CancelEventArgs(true));

                //default Focus
                double rate = string.IsNullOrEmpty(txt_Rate.Text) ? 0d : double.Parse(txt_Rate.Text);
                // The parsed rate, or 0 when txt_Rate is empty, becomes both subtotal and amount
                // with two decimals, for example 250 becomes "250.00".
                txt_SubTotal.Text = rate.ToString("N2");
                txt_Amount.Text = rate.ToString("N2");
                // Automatic mode starts the user on the discount choice, and manual mode starts on
                // the consignment number box.
                if (Is_Manual_Form == 0)
                {
                    cmbDiscount.Focus();
                }
                else
                {
                    txt_Disc_cnno.Focus();
                }
                // The piece-count label and box start hidden.
                lbl_pcs.Visible = false;
                total_pcs_txt.Visible = false;

                // Brings the form in front of the sales-point window once loading finishes.
                this.BringToFront();
            }
            catch (Exception ex)
            {
                // Any load failure is reported by its message, and every step after the failing
                // one is skipped.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
