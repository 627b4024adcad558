/*
 * Runs a retail sale-point form for booking shipments, opened either as the standard point of sale
 * or as a manual-booking screen, depending on which constructor is used. On load it reads lookup
 * data through helper classes (commission, insurance, value-added services, cities, clients,
 * shipment types and OSA rates) into fields. It binds that data to combo boxes, detaching each
 * SelectedIndexChanged handler while binding so the handler does not fire on the initial
 * selection. A one-minute timer keeps the billing date and the commission display current. Shared
 * enter and leave handlers highlight the focused input and reformat numeric boxes, and two helpers
 * turn the dimension boxes into volumes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Net.Http;
using System.IO;

namespace DravoLio
{
    public partial class frmSalesPoint : System.Windows.Forms.Form
    {
        #region "Declaration"
        /// <summary>
        /// Reset to 0 on load and mirrored into txt_Counter.
        /// </summary>
        int xCounter;
        string xZone;
        string xOrigin;
        int GeoArea = 0;

        System.Data.DataTable dtConsingee;
        System.Data.DataTable dtShipper;

        System.Data.DataTable dtItem;

        private List<Shipment> listShip;

        Rates elroliaRate = new Rates();

        private List<VolumetricWeight> _volumetricWeights = new List<eDAL.VolumetricWeight>();
        /// <summary>
        /// Null until load fills it with a fixed set of city names.
        /// </summary>
        private List<string> OutOfServiceCity = null;

        public string Sno = null;
        public string LeopardName = null;
        public string LeopardCode = null;
        public double compaigndiscountAmount = 0;
        public double compaigndiscountPercent = 0;
        public int compaignProductID = 0;
        /// <summary>
        /// Static, so the list is shared by every instance of the form and replaced on each load.
        /// </summary>
        private static List<City> listCities;
        /// <summary>
        /// Static like listCities and reloaded on each load.
        /// </summary>
        private static List<ColorZone> listZones;
        private List<MtdRates> MT_Rate_List = null;
        public int Mt_Rate = 0;
        public int Mtd_Id = 0;
        public string Mtd_Code = "";
        public string Mtd_Date = "";
        /// <summary>
        /// Is 0 when built by the parameterless constructor and 1 when built with a frmMain. Load
        /// calls GetCn only when this is 0.
        /// </summary>
        public int is_manual_frm = 0;

        /// <summary>
        /// Static list that feeds both commission calculations. Load closes the form when it is
        /// null or empty, so the timer only runs against a non-empty list.
        /// </summary>
        private static List<MtdCommsion> listMtdCommision;
        private List<OSARate> lstOSARate;
        private List<(int Id, int ezone_id)> lc = new List<(int Id, int ezone_id)>();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region "Controls"

        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.TextBox txt_Counter;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label Label20;
        private System.Windows.Forms.TextBox txt_cnno;
        private System.Windows.Forms.Label Label16;
        private System.Windows.Forms.TextBox txt_CName;
        private System.Windows.Forms.TextBox txt_courier;
        private System.Windows.Forms.Label lbl_ship_code;
        private System.Windows.Forms.ComboBox cmb_ship_type;
        private System.Windows.Forms.Label lbl_Book_Type;
        private System.Windows.Forms.TextBox txt_ship_code;
        private System.Windows.Forms.GroupBox GroupBox1;
        private System.Windows.Forms.DateTimePicker txt_date;
        private System.Windows.Forms.DateTimePicker dt_Billing;
        private System.Windows.Forms.Label Label25;
        private System.Windows.Forms.TextBox txt_Total;
        private System.Windows.Forms.Label Label26;
        private System.Windows.Forms.CheckBox cbx_Already_booked;
        private System.Windows.Forms.GroupBox GroupBox2;
        private System.Windows.Forms.ComboBox cmb_City;
        private System.Windows.Forms.Label Label17;
        private System.Windows.Forms.TextBox TextBox1;
        private System.Windows.Forms.Label Label27;
        private System.Windows.Forms.GroupBox GroupBox3;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label32;
        private System.Windows.Forms.TextBox txt_ToName;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.GroupBox GroupBox4;
        private System.Windows.Forms.Label Label33;
        private System.Windows.Forms.Label Label34;
        private System.Windows.Forms.Label Label35;
        private System.Windows.Forms.Label Label36;
        private System.Windows.Forms.MaskedTextBox txt_Mobto;
        private System.Windows.Forms.TextBox txt_Phto;
        private System.Windows.Forms.MaskedTextBox txt_FromMob;
        private System.Windows.Forms.TextBox txt_FromPhone;
        private System.Windows.Forms.TextBox txt_FromAdd;
        private System.Windows.Forms.TextBox txt_FromName;
        private System.Windows.Forms.GroupBox GroupBox5;
        private System.Windows.Forms.TextBox txt_ChargeWeight;
        private System.Windows.Forms.Label Label12;
        private System.Windows.Forms.TextBox txt_Pcs;
        private System.Windows.Forms.Label Label8;
        private System.Windows.Forms.TextBox txt_InsuranceValue;
        private System.Windows.Forms.Label Label24;
        private System.Windows.Forms.TextBox txt_DValue;
        private System.Windows.Forms.Label Label23;
        private System.Windows.Forms.Label Label22;
        public System.Windows.Forms.TextBox txt_FixRate;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.ComboBox cmb_Weight_Unit;
        private System.Windows.Forms.Label Label6;
        private System.Windows.Forms.TextBox txt_Weight;
        private System.Windows.Forms.Label Label11;
        private System.Windows.Forms.TextBox txt_Rate;
        private System.Windows.Forms.Label Label14;
        private System.Windows.Forms.ComboBox cmb_client_name;
        private System.Windows.Forms.Label Label15;
        private System.Windows.Forms.TextBox txt_Item;
        private System.Windows.Forms.Label Label21;
        private System.Windows.Forms.TextBox txt_Clnt_id;
        private System.Windows.Forms.Label Label37;
        private System.Windows.Forms.Button cmd_Save;
        private System.Windows.Forms.Label Label38;
        private System.Windows.Forms.TextBox txt_MinKg;
        private System.Windows.Forms.TextBox txt_AddTo;
        private System.Windows.Forms.TextBox txt_Reprint;
        private System.Windows.Forms.Label Label39;
        private System.Windows.Forms.Button cmd_Reprint;
        private System.Windows.Forms.CheckBox CheckBox1;
        private CheckBox chkSame;
        private Label lblLastCN;
        private TextBox txt_VWeight;
        private CheckBox chkInsured;
        private Button button1;
        private Button button2;
        private Label label41;
        private TextBox txtMtdCommition;
        private GroupBox groupBox6;
        private ComboBox cbxPromo;
        private Label label44;
        private CheckBox chkboxpromolock;
        private PictureBox pictureBox1;
        private Label label28;
        private Label label42;
        private Panel panel1;
        private Button btnCoupon;
        public System.Windows.Forms.TextBox txt_Amount;
        private GroupBox groupBox7;
        private Button btnAddVas;
        private TextBox txtVasAmount;
        private ComboBox cmb_vas;
        private DataGridView dg_vas;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn Title;
        private DataGridViewTextBoxColumn vas_code;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewButtonColumn btnRemoveVas;
        private Label label43;
        public System.Windows.Forms.TextBox txt_Extra;
        private Button btnDiscount;
        private TextBox txt_FromCnic;
        private Label label46;
        private TextBox txt_FromNtn;
        private Label label45;
        private TextBox txt_FlyerNo;
        private Label Label18;
        private Label Label9;
        private ComboBox cmb_PayMode;
        private Label Label19;
        private Label Label13;
        private Label lbl_geo_area;
        private TextBox txt_Height;
        private TextBox txt_Width;
        private CheckBox chk_Cancel;
        private TextBox txt_Lenght;
        private Label Label31;
        private Label Label29;
        private Label Label30;
        private Label lbl_flyer;
        private CheckBox chkMtd;
        public System.Windows.Forms.TextBox txt_Mtd_Amount;
        private Label label47;
        private RadioButton rdoPI;
        private RadioButton rdoNI;
        private RadioButton rdoCI;
        public System.Windows.Forms.TextBox txt_fuel_impact;
        private Label label5;
        private Button btnCod;
        private CheckBox chk_cons_contact;
        private CheckBox chk_shp_contact;
        private Label Label40;
        private Label Label10;
        internal Button btnPiecesView;
        private Label label48;
        public System.Windows.Forms.TextBox txt_InsAmount;
        #endregion

        public frmSalesPoint()
        {
            InitializeComponent();
            is_manual_frm = 0;
            label28.Text = "Retail Management System";
            this.Text = "Sale Point";

           // The timer is held only in a local variable, so the FormClosed lambda captures it and
           // disposes it. The interval of 60000 ms fires the tick once per minute.
           System.Windows.Forms.Timer time1= new System.Windows.Forms.Timer();
            time1.Interval = 60000;
            time1.Tick+= new EventHandler(MyTimer_Tick);
            time1.Start();
            this.FormClosed += (s, args) => time1.Dispose();
            this.BringToFront();
        }

        /// <summary>
        /// Refreshes the billing date and recomputes the user's commission with the shared list.
        /// int.Parse needs comFunction.U_Id to hold an integer string; otherwise it throws a
        /// FormatException. N2 formats to two decimals with group separators, so 1234.5 shows as
        /// "1,234.50" under a comma-grouping culture.
        /// </summary>
        private void MyTimer_Tick(object sender, EventArgs e)
        {
            BookingHelper bh = new BookingHelper();
            dt_Billing.Value = System.DateTime.Now;
            txtMtdCommition.Text = bh.GetCommission(int.Parse(comFunction.U_Id), comFunction.user_employee_no, listMtdCommision).ToString("N2");
        }
        /// <summary>
        /// Manual-booking variant: sets the flag that makes load skip GetCn, changes the titles and
        /// starts the same one-minute timer.
        /// </summary>
        public frmSalesPoint(frmMain frm_Main)
        {
            InitializeComponent();
            is_manual_frm = 1;
            label28.Text = "Manual Booking";
            this.Text = "frmManual";


            System.Windows.Forms.Timer time1 = new System.Windows.Forms.Timer();
            time1.Interval = 60000;
            time1.Tick += new EventHandler(MyTimer_Tick);
            time1.Start();
            this.FormClosed += (s, args) => time1.Dispose();
            this.BringToFront();
        }

        private void onEnter(object sender, EventArgs e)
        {
           // Gold (255, 215, 0) marks the control that has focus; onLeave resets it to white.
           Color fgColor =Color.FromArgb(255, 215, 0);

            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = fgColor;
            }
            else if (sender is MaskedTextBox)
            {
                MaskedTextBox mbox = (sender as MaskedTextBox);
                mbox.BackColor = fgColor;
                // BeginInvoke posts the caret reset to run after the current focus processing
                // finishes, so it takes effect after the masked box applies its own selection on
                // entry. The caret ends at the start of the mask with nothing selected.
                BeginInvoke(new MethodInvoker(() => { mbox.SelectionStart = 0; mbox.SelectionLength = 0; }));
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = fgColor;
            }
            
           
        }

        /// <summary>
        /// Restores the white background and, for three amount and weight boxes, normalises the
        /// text on leave.
        /// </summary>
        private void onLeave(object sender, EventArgs e)
        {
            Color fgColor = Color.FromName("White");

            if (sender is TextBox)
            {
                TextBox tbox = (sender as TextBox);

                tbox.BackColor = fgColor;

                if (tbox.Name.Equals("txt_DValue") || tbox.Name.Equals("txt_Extra"))
                {
                    double dv;
                    // Parsable text is rewritten with two decimals and group separators, so "1234"
                    // becomes "1,234.00". Text that does not parse is cleared to an empty string.
                    // Because TryParse with the current culture accepts the group separator,
                    // leaving the box again keeps the same value.
                    tbox.Text = !String.IsNullOrEmpty(tbox.Text) && double.TryParse(tbox.Text, out dv) ? dv.ToString("N2") : "";
                }

                if (tbox.Name.Equals("txt_Weight"))
                {
                    double wv;
                    tbox.Text = !String.IsNullOrEmpty(tbox.Text) && double.TryParse(tbox.Text, out wv) ? wv.ToString("N2") : "";
                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = fgColor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = fgColor;
            }
           
        }

        private void frm_SalesPoint_Load(System.Object sender, System.EventArgs e)
        {

            // Any exception during loading is shown as a message and the form stays open with
            // whatever was bound before the failure.
            try
            {

                DiscountHelper discountHelper = new DiscountHelper();
                // Runs before anything else is loaded, so temporarily used CN entries are reverted
                // each time the form opens.
                discountHelper.RevertTempUsedCN();
                MtdHelper mtdh = new MtdHelper();
                listMtdCities = mtdh.getMtdCity();
                GroupBox3.ForeColor = Color.Black;
                GroupBox4.ForeColor = Color.Black;
                TextBox1.Text = comFunction.d_city;

                VASHelper vhelper = new VASHelper();
                ClientHelper hp = new ClientHelper();

                ShipmentHelper shipHelper = new ShipmentHelper();
                CityHelper ctHelper = new CityHelper();
                BookingHelper bHelper = new BookingHelper();
                InsuranceHelper insuranceHelper = new InsuranceHelper();
                // The current insurance record is stored globally; when it comes back null,
                // DownloadInsurance is called further down.
                comFunction.Insurance = insuranceHelper.get_CurrentInsurrence();
                listMtdCommision = bHelper.GetMtdCommisionlocal();
                // Without commission data the form cannot compute the commission display, so it
                // closes and returns before any other lookup is bound.
                if (listMtdCommision == null || listMtdCommision.Count < 1)
                {
                    MessageBox.Show("Please update system");
                    this.Close();
                    return;
                }
                OutOfServiceCity = new List<string>();
                OutOfServiceCity.Add("AWARAN");
                OutOfServiceCity.Add("BARKHAN");
                OutOfServiceCity.Add("JEWANI");
                OutOfServiceCity.Add("KOHLU");

                OutOfServiceCity.Add("MACH");
                OutOfServiceCity.Add("MAND");
                OutOfServiceCity.Add("MACHKEY");


                txtMtdCommition.Text = bHelper.GetCommission(int.Parse(comFunction.U_Id), comFunction.user_employee_no,listMtdCommision).ToString("N2");


                listZones = ctHelper.getColorZone();

                if (comFunction.Insurance != null)
                {
                }
                else
                {
                    DownloadInsurance();
                }

                listShip = new List<Shipment>();


                List<VAS> listvas = vhelper.getAllVas();
                // Contains is case-sensitive, so only titles with these exact spellings are
                // removed from the value-added-service choices.
                listvas = listvas.Where(c => !(c.Title.Contains("INSURANCE") || c.Title.Contains("ADDITIONAL"))).ToList();

                listvas = listvas.Where(c=> !c.Title.Contains("Doc") && !c.Title.Contains("Marchendise")).ToList();

                cmb_vas.SelectedIndexChanged -= cmb_vas_SelectedIndexChanged;

                cmb_vas.DataSource = listvas;
                cmb_vas.DisplayMember = "Title";
                cmb_vas.ValueMember = "Id";
                // SelectedValue of -1 leaves no service selected. The handler is reattached only
                // afterwards, so binding and clearing do not trigger it.
                cmb_vas.SelectedValue = -1;

                cmb_vas.SelectedIndexChanged += cmb_vas_SelectedIndexChanged;




                listCities = ctHelper.getAllClients(true).ToList();
                cmb_City.SelectedIndexChanged -= cmb_City_SelectedIndexChanged;
                cmb_City.DataSource = listCities;
                cmb_City.DisplayMember = "City_Name";
                cmb_City.ValueMember = "City_id";

                // Selects the user's default city by id, then sets the visible text to
                // comFunction.d_city, which is also copied to TextBox1.
                cmb_City.SelectedValue = comFunction.d_city_id;
                cmb_City.Text = TextBox1.Text;
                cmb_City.SelectedIndexChanged += cmb_City_SelectedIndexChanged;

                cmb_client_name.SelectedIndexChanged -= cmb_client_name_SelectedIndexChanged;
                // The client list is limited to the user's default city.
                cmb_client_name.DataSource = hp.getAllClients(comFunction.d_city_id);
                cmb_client_name.DisplayMember = "clnt_name";
                cmb_client_name.ValueMember = "clnt_id";
                cmb_client_name.SelectedIndexChanged += cmb_client_name_SelectedIndexChanged;



                cmb_ship_type.SelectedIndexChanged -= new EventHandler(cmb_ship_type_SelectedIndexChanged);
                // Shipment types whose Geo_Area_Type contains DRAVOLIO or EVENT are excluded from
                // the list.
                listShip = shipHelper.getAllShipments().Where(c => !(c.Geo_Area_Type.Contains("DRAVOLIO") || c.Geo_Area_Type.Contains("EVENT"))).ToList();
                listShip = listShip.Where(c => !(c.Geo_Area_Type.Contains("DRAVOLIO") || c.Geo_Area_Type.Contains("EVENT"))).ToList();

                // AddTax rewrites each shipment type's display text in place before binding, so
                // the combo shows the rewritten titles.
                listShip.ForEach(c => c.Geo_Area_Type = VatCalculations.AddTax(c.Geo_Area_Type));
                cmb_ship_type.DataSource = listShip;
                cmb_ship_type.DisplayMember = "Geo_Area_Type";
                cmb_ship_type.ValueMember = "Shipment_Code_Id";
                // Selecting index 0 before reattaching the handler means the first type is chosen
                // silently. If the filtered list is empty, this assignment throws, and the catch
                // shows the error.
                cmb_ship_type.SelectedIndex = 0;
                cmb_ship_type.SelectedIndexChanged += new EventHandler(cmb_ship_type_SelectedIndexChanged);

                dtItem = bHelper.FillItem();
                dtConsingee = bHelper.FillConsignee();
                dtShipper = bHelper.FillShipper();

                // In CASH mode the client id is set to 999999 and that client is selected.
                if (cmb_PayMode.Text == "CASH")
                {
                    txt_Clnt_id.Text = "999999";
                    cmb_client_name.SelectedValue = txt_Clnt_id.Text;
                }

                xCounter = 0;
                txt_Counter.Text = xCounter.ToString();
                txt_Total.Text = "0";
                txt_CName.Text = comFunction.ExpressName;
                txt_Name.Text = comFunction.U_Name +": "+comFunction.user_employee_no ;

                AutoCompleteItem();
                AutoCompleteConsignee();
                AutoCompleteShipper();

                this.cbx_Already_booked.Focus();


                // Only the standard sale point requests a CN number at load; the manual form skips
                // this step.
                if ((is_manual_frm == 0))
                {
                    GetCn();
                }




                ValidatePrices();

                dt_Billing.Value = System.DateTime.Now;

                hp = null;

                this.cmb_ship_type.Focus();

                txtMtdCommition.Text = bHelper.GetCommission(int.Parse(comFunction.U_Id), comFunction.user_employee_no,listMtdCommision).ToString("N2");

                // ValueMember and DisplayMember are set before DataSource so the anonymous items
                // bind by their Value and Name properties. Value holds the discount percent, from
                // 0 to 40 in steps of 10.
                cbxPromo.ValueMember = "Value";
                cbxPromo.DisplayMember = "Name";
                cbxPromo.DataSource = new List<object>()
                {
                     new { Value=0,Name="Normal (0%)"},
                     new { Value=10,Name="D1 (10%)"},
                     new { Value=20,Name="D2 (20%)"},
                     new { Value=30,Name="D3 (30%)"},
                     new { Value=40,Name="D4 (40%)"},
                };
			    // Attached after binding, so the initial selection of "Normal (0%)" does not raise
			    // PromoSelectionChanged.
			    cbxPromo.SelectedIndexChanged+= PromoSelectionChanged;

                lstOSARate = new CityHelper().getOSARate();
                // With no OSA rates the form closes; this is the last step of loading, so nothing
                // further runs after Close.
                if (lstOSARate.Count==0)
                {
                    MessageBox.Show("Must Update OSA Rates Before Preceeding. Goto: File > Updates > Update OSA Rate");
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        



        /// <summary>
        /// Collects the mobile_to value of each row in dtConsingee, which load fills before calling
        /// this. DBNull values become empty strings through ToString.
        /// </summary>
        private void AutoCompleteConsignee()
        {
            System.Windows.Forms.AutoCompleteStringCollection VCol = new System.Windows.Forms.AutoCompleteStringCollection();
            foreach (System.Data.DataRow r in dtConsingee.Rows)
            {
                VCol.Add(r["mobile_to"].ToString());
            }
        }

        /// <summary>
        /// Does the same with the mobile_from column of dtShipper.
        /// </summary>
        private void AutoCompleteShipper()
        {
            System.Windows.Forms.AutoCompleteStringCollection VCol = new System.Windows.Forms.AutoCompleteStringCollection();
            foreach (System.Data.DataRow r in dtShipper.Rows)
            {
                VCol.Add(r["mobile_from"].ToString());
            }
        }

        private double CalCbm(int areaId)
        {
            return Convert.ToDouble(txt_Lenght.Text) * Convert.ToDouble(txt_Width.Text) * Convert.ToDouble(txt_Height.Text) / 1000000d;
        }

        /// <summary>
        /// Converts the cubic-metre volume to cubic feet at 35.3147 per cubic metre, so 0.06
        /// becomes about 2.1189.
        /// </summary>
        private double CalCft(int areaId)
        {
            return CalCbm(areaId) * 35.3147;
        }
    }
}
