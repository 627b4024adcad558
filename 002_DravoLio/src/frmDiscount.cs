/*
 * Holds the state of a discount booking window: data tables for consignee, shipper and item,
 * lookup lists for shipments, discounts, rates, cities and zones, campaign and MTD values, the
 * form's controls and piece counters. Several lists are static, so every open instance of the form
 * shares them. Of the two constructors, the one taking the sales point form reads its
 * is_manual_frm flag. It then decides whether the consignment number box is typed by the user or
 * left locked, and titles the window to match.
 */
using eDAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        private int xCounter;

        private string xZone;
        private string xOrigin;
        /// <summary>
        /// Stays null when the parameterless constructor is used; only the constructor taking a
        /// sales point form assigns it.
        /// </summary>
        private frmSalesPoint frm_sale_point = null;

        int GeoArea = 0;

        #region Datatable
        System.Data.DataTable dtConsingee;
        System.Data.DataTable dtShipper;
        System.Data.DataTable dtItem;
        #endregion

        #region Grid and List
        /// <summary>
        /// Static, so its contents are shared across all frmDiscount instances and outlive any one
        /// window. Unlike the lists below, which start empty, this list and listDiscountBooking
        /// start as null until something assigns them.
        /// </summary>
        private static List<Shipment> listShip;
        private static List<Discount> listDiscount = new List<Discount>();
        private static List<DynamicDiscountModel> listDynamicDiscount = new List<DynamicDiscountModel>();
        private Rates elroliaRate = new Rates();
        List<VolumetricWeight> _volumetricWeights = new List<VolumetricWeight>();
        private static List<City> listCities = new List<City>();
        public List<DistanceSlabsModel> lst_distace_slabs = new List<DistanceSlabsModel>();
        private static List<NTS> listNts = new List<NTS>();
        private static List<Booking> listDiscountBooking;
        private static List<ColorZone> listZones = new List<ColorZone>();
        /// <summary>
        /// Null until assigned, so it has no entries to check against until then.
        /// </summary>
        List<string> OutOfServiceCity = null;
        #endregion

        #region Global Variables
        /// <summary>
        /// These fields are public, so code outside the form can read or set them directly.
        /// </summary>
        public string Sno = null;
        public string LeopardName = null;
        public string LeopardCode = null;
        /// <summary>
        /// Campaign discount amount, percent and product ID all start at zero, so no campaign
        /// discount applies until they are set.
        /// </summary>
        public double compaigndiscountAmount = 0;
        public double compaigndiscountPercent = 0;
        public int compaignProductID = 0;
        /// <summary>
        /// Starts as null rather than an empty list.
        /// </summary>
        List<MtdRates> MT_Rate_List = null;
        public int Mt_Rate = 0;
        public int Mtd_Id = 0;
        public string Mtd_Code = "";
        public string Mtd_Date = "";
        public string GolootloDiscType = "";

        /// <summary>
        /// Set to 0 or 1 by the constructor that takes the sales point form; the parameterless
        /// constructor leaves it at 0.
        /// </summary>
        public int Is_Manual_Form = 0;
        #endregion

        #region Controls


        private Panel panel1;
        private TextBox txt_Disc_Name;
        private TextBox txt_Disc_CName;
        private Label Label10;
        private Label Label16;
        private Label Label25;
        private DateTimePicker dt_Disc_Billing;
        private TextBox txt_Disc_cnno;
        private GroupBox GroupBox2;
        private GroupBox GroupBox4;
        private MaskedTextBox txt_Disc_FromMob;
        private TextBox txt_Disc_FromPhone;
        private TextBox txt_Disc_FromAdd;
        private Label Label33;
        private Label Label34;
        private TextBox txt_Disc_FromName;
        private Label Label35;
        private Label Label36;
        private TextBox txt_Disc_Item;
        private Label Label21;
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
        private TextBox TextBox1;
        private Label Label27;
        private ComboBox cmb_Disc_City;
        private Label Label17;
        private Label Label20;
        private Label lbl_ship_code;
        private ComboBox cmb_Disc_ship_type;
        private Label lblDiscountType;
        private GroupBox GroupBox5;
        private ComboBox cmb_Weight_Unit;
        private Button cmd_Disc_Save;
        private TextBox txt_Disc_DValue;
        private Label Label23;
        /// <summary>
        /// Declared public, unlike most controls here, so other classes can reach this text box
        /// directly; txt_Amount, txt_Disc_Type and the fuel, subtotal, insurance, MTD and extra
        /// boxes are public too.
        /// </summary>
        public TextBox txt_Disc_Rate;
        private Label lbl_disc;
        private TextBox txt_Disc_Amount;
        private Label Label5;
        public TextBox txt_Amount;
        private Label Label6;
        private TextBox txt_Rate;
        private Label Label14;
        private Label Label7;
        private TextBox txt_Disc_Counter;
        private Label Label26;
        private TextBox txt_Total;
        private TextBox txt_Disc_ChargeWeight;
        private Label Label12;
        private Label Label18;
        private System.Windows.Forms.ComboBox cmb_PayMode;
        private Button btn_Disc_Add;
        private System.Windows.Forms.Label label13;
        private TextBox txt_Disc_TotalWeight;
        private System.Windows.Forms.MaskedTextBox txt_Disc_Clnt_id;
        private ComboBox cmbNts;
        internal Button btnDiscPiecesView;
        private TextBox txt_Disc_VWeight;
        private System.Windows.Forms.Label Label22;
        public System.Windows.Forms.TextBox txt_Disc_Type;
        private Label label9;
        private Label lbl_Disc_Rate_Percent;
        private TextBox txt_Disc_Weight;
        private System.Windows.Forms.Label Label11;
        private Label Label8;
        private TextBox txt_Disc_Pcs;
        private TextBox txt_Disc_Code;
        private ComboBox cmbDiscount;
        private Label lblDiscount;
        private TextBox lblLastCN;
        private Label label15;
        private TextBox txt_TotalDiscount;
        private System.Windows.Forms.TextBox txt_Cupon_Code;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button cmd_Reprint;
        private System.Windows.Forms.TextBox txt_Reprint;
        private System.Windows.Forms.Label Label39;
        private System.Windows.Forms.Button cmd_Reprint_Awb;
        private TextBox txt_FlyerNo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_FromCnic;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txt_FromNtn;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.DataGridView dg_vas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn vas_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewButtonColumn btnRemoveVas;
        private System.Windows.Forms.Button btnAddVas;
        private System.Windows.Forms.TextBox txtVasAmount;
        private System.Windows.Forms.ComboBox cmb_vas;
        private System.Windows.Forms.Label lblll;
        private System.Windows.Forms.Label lbl_flyer;
        private System.Windows.Forms.Button lbl_disc_rate;
        public TextBox txt_disc_fuel_impact;
        private Label label43;
        private System.Windows.Forms.TextBox txt_InsuranceValue;
        private Label label29;
        public TextBox txt_SubTotal;
        private Label label30;
        private System.Windows.Forms.CheckBox chkInsured;
        public TextBox txt_InsuranceAmount;
        private Label label31;
        private CheckBox chkMtd;
        public TextBox txt_Mtd_Amount;
        public TextBox txt_Extra;
        private Label label24;
        private Label lbl_pcs;
        private TextBox total_pcs_txt;
        private Button btn_dn_cn;
        private System.Windows.Forms.CheckBox chk_cons_contact;
        private System.Windows.Forms.CheckBox chk_shp_contact;
        private Label label47;
        private RadioButton rdoCI;
        private RadioButton rdoPI;
        private RadioButton rdoNI;
        private RadioButton Rdo_Insured;
        #endregion
        /// <summary>
        /// Piece count starts at 1, while the total, bulk and unsaved piece counters start at 0.
        /// </summary>
        public int pcs_count = 1;

        public int total_pcs = 0;
        public int bulk_pcs = 0;
        public int un_saved_pcs = 0;

        /// <summary>
        /// The tariff type starts as "N" until it is changed.
        /// </summary>
        public string tariff_type = "N";

        /// <summary>
        /// Null in the code shown here; any designer components would be held in this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls. The sales point form is left null, Is_Manual_Form stays 0, and
        /// the consignment number box keeps whatever state InitializeComponent gives it.
        /// </summary>
        public frmDiscount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The argument must not be null, because its is_manual_frm flag is read right after the
        /// controls are built.
        /// </summary>
        public frmDiscount(frmSalesPoint _frmSalePoint)
        {
            InitializeComponent();
            frm_sale_point = _frmSalePoint;
            // Only 0 selects normal booking; any other value falls to the manual branch.
            if (frm_sale_point.is_manual_frm == 0)
            {
                Is_Manual_Form = 0;
                // Disabling and making the box read-only together keeps the user from typing a
                // consignment number in normal booking.
                txt_Disc_cnno.Enabled = false;
                txt_Disc_cnno.ReadOnly = true;
                // The heading label and the window caption are set to the same text, so both show
                // the booking mode.
                label28.Text = "Discount Booking";
                this.Text = "Discount Booking";
            }
            else
            {
                Is_Manual_Form = 1;
                // In manual mode the user types the consignment number, so the box is both enabled
                // and made writable.
                txt_Disc_cnno.Enabled = true;
                txt_Disc_cnno.ReadOnly = false;
                // Clearing the box makes manual entry start from an empty number.
                txt_Disc_cnno.Text = "";
                label28.Text = "Manual Discount Booking";
                this.Text = "Manual Discount Booking";
            }
        }
    }

}
