/*
 * Books cash-on-delivery shipments from a Windows form. On load it checks that the network
 * answers, then fills the destination combo from the COD city list, keeping only rows with
 * is_destination_allowed "1" and one row per name, and fills the VAS combo. Choosing a city
 * rebinds the service-type combo to every row with that city name. The shipment_id of the chosen
 * service drives chrge_wgt_Validate, which works out volumetric weight, charge weight in grams,
 * the tariff rate and the amount. btnAddItem adds COD items to a running COD amount and reruns
 * that calculation. bookCod posts a finished booking, saves it and updates the session counter and
 * total; the focus handlers colour the active field, and Enter moves to the next one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using ZXing;
using System.Threading.Tasks;

namespace DravoLio
{
    public partial class frmCod : Form
    {
        /// <summary>
        /// Holds every row returned by getCODCities, loaded in the constructor before Load runs. A
        /// city name can appear on several rows, one per service, so the load step and the city
        /// handler filter this list rather than binding it directly.
        /// </summary>
        public List<CODCity> lstcities = null;
        List<VolumetricWeight> _volumetricWeights = new List<VolumetricWeight>();
        /// <summary>
        /// Static, so it is shared by every open frmCod; each load replaces it with a fresh
        /// getColorZone result.
        /// </summary>
        private static List<ColorZone> listZones;
        CODHelper ch = null;
        private DataTable dtCodShipper;
        private List<Shipment> listShip;
        /// <summary>
        /// Read once on load and passed to SaveCODBooking for every booking made while this form
        /// stays open.
        /// </summary>
        public int trans_id;

        private IContainer components = null;
        private Button btnAddVas;
        private TextBox txtVasAmount;
        private DataGridView dg_vas;
        private Label label28;
        private Label Label10;
        private GroupBox groupBox7;
        private TextBox txt_Name;
        private PictureBox pictureBox1;
        private Panel panel1;
        private TextBox txt_CName;
        private Label Label16;
        private Label Label25;
        private DateTimePicker dt_Billing;
        private TextBox TextBox1;
        private Label Label27;
        private Button button1;
        private Label Label37;
        private GroupBox GroupBox5;
        private Button btn_Disc_Add;
        private TextBox txt_cod_amount;
        private Label label46;
        public TextBox txt_fuel_impact;
        private Label label5;
        private RadioButton rdoCI;
        private RadioButton rdoPI;
        private RadioButton rdoNI;
        private CheckBox chkSame;
        private CheckBox chk_Cancel;
        private Label lbl_geo_area;
        private Label Label18;
        private Label label42;
        private TextBox txt_Pcs;
        private ComboBox cmb_PayMode;
        private Label Label9;
        private Label Label8;
        private ComboBox cmb_Weight_Unit;
        private Label Label19;
        private TextBox txt_Weight;
        private Label Label13;
        private Label Label11;
        private TextBox txt_Height;
        private TextBox txt_Width;
        private Button button2;
        private TextBox txt_Lenght;
        private CheckBox chkInsured;
        private Label Label31;
        internal Button btnPiecesView;
        private Label Label29;
        private Label Label30;
        private Button cmd_Reprint;
        private TextBox txt_Reprint;
        private Button cmd_Save;
        private TextBox txt_ChargeWeight;
        private Label Label12;
        private TextBox txt_InsuranceValue;
        private Label Label24;
        private TextBox txt_VWeight;
        private Label Label22;
        public TextBox txt_Extra;
        public TextBox txt_Amount;
        private Label label43;
        private Label Label6;
        private TextBox txt_Rate;
        private Label Label14;
        private TextBox txt_courier;
        private GroupBox GroupBox2;
        private GroupBox groupBox8;
        private TextBox txt_item_title;
        private DataGridView dg_item;
        private Button btnAddItem;
        private TextBox txt_item_amount;
        private TextBox txt_FlyerNo;
        private GroupBox GroupBox4;
        private Label label45;
        private TextBox txt_FromEmail;
        private TextBox txt_FromCnic;
        private Label label21;
        private Button btnCreateShipper;
        private TextBox txt_shipperId;
        private Label label20;
        private MaskedTextBox txt_FromMob;
        private TextBox txt_FromBrand;
        private TextBox txt_FromAdd;
        private Label Label33;
        private Label Label34;
        private TextBox txt_FromName;
        private Label Label35;
        private Label Label36;
        private Label lbl_flyer;
        private Label Label40;
        private GroupBox GroupBox3;
        private MaskedTextBox txt_Mobto;
        private TextBox txt_AddTo;
        private TextBox txt_Phto;
        private Label Label2;
        private Label Label32;
        private TextBox txt_ToName;
        private Label Label4;
        private Label Label3;
        private ComboBox cmb_City;
        private Label Label17;
        private Label lbl_ship_code;
        private ComboBox cmb_ship_type;
        private Label Label7;
        private Label label41;
        private TextBox txt_Counter;
        private TextBox txtMtdCommition;
        private Label Label26;
        private TextBox txt_Total;
        private ComboBox cmb_vas;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn Title;
        private DataGridViewTextBoxColumn Vas_Code;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewButtonColumn btnRemoveVas;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private TextBox txt_decl_val;
        private Label label15;
        private Label label23;
        private TextBox txt_sp_instruction;
        private ProgressBar prg_loader;
        private TextBox lblLastCN;
        private TextBox txt_reprint_awb;
        private Button btn_Print_Awb;
        private Label label39;
        private Label label44;
        private Label label47;
        private Label label38;
        private Label label1;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label53;
        private Label label52;
        private Label label56;
        private Label label55;
        private Label label54;
        private Label label57;
        private Label label58;
        private Label label51;
        
        public frmCod()
        {
            InitializeComponent();
            ch = new CODHelper();

            // Loaded here rather than in Load so that frmCod_Load can already check its count and
            // bind from it.
            lstcities = ch.getCODCities();
        }

        private void frmCod_Load(object sender, EventArgs e)
        {
            try
            {
                // Only a null reply or an exception counts as offline; in that case the user is
                // told and Close is requested.
                var hasInternet = CheckPingInternet();
                if(!hasInternet)
                {
                    MessageBox.Show("Your Internet is not working!\nPlease check your internet connection.");
                    this.Close();
                    
                }

                prg_loader.Hide();
                txt_Counter.Text = "0";
                txt_Total.Text = "0";
                // Save stays disabled until bookCod completes a booking, which enables it.
                cmd_Save.Enabled = false;
                txt_CName.Text = comFunction.ExpressName;
                TextBox1.Text = comFunction.d_city;
                txt_Name.Text = comFunction.U_Name + " : " + comFunction.user_employee_no;
                dt_Billing.Value = DateTime.Now;

                trans_id = ch.getTransId();

                BookingHelper bh = new BookingHelper();
                dtCodShipper = bh.FillCodShipper();

                // With no cities the method stops before binding, so the city, service and VAS
                // combos stay empty.
                if (lstcities.Count <= 0)
                {
                    MessageBox.Show("Cities not downloaded.Kindly update COD!");
                    return;
                }

                // A city offered once per service would be listed several times; grouping by name
                // keeps only the first row. For example, two rows for the same city with services
                // 21 and 22 give one combo entry, and the services are recovered later by name.
                var citylist = lstcities.Where(c => c.is_destination_allowed == "1").ToList();
                citylist = citylist.GroupBy(v => v.name, (key, g) => g.First()).ToList();

                // The handler is detached during binding so that setting DataSource and
                // SelectedIndex = -1 doesn't rebind the service combo; it is attached again
                // afterwards so that user picks do.
                cmb_City.SelectedIndexChanged -= new System.EventHandler(this.cmb_City_SelectedIndexChanged);

                cmb_City.DataSource = citylist;
                cmb_City.DisplayMember = "Name";
                cmb_City.ValueMember = "id";
                // Starting with no selection forces an explicit choice, which cmb_City_Validating
                // checks.
                cmb_City.SelectedIndex = -1;

                cmb_City.SelectedIndexChanged += new System.EventHandler(this.cmb_City_SelectedIndexChanged);


                CityHelper obj_lhs = new CityHelper();
                listZones = obj_lhs.getColorZone();

                listShip = new List<Shipment>();

                VASHelper vh = new VASHelper();
                List<VAS> vasList = vh.getAllVas();
                // Keeps only VAS whose Id text starts with '1' and has exactly three characters:
                // 105 passes, while 15 and 205 are dropped.
                vasList = vasList.Where(v => v.Id.ToString()[0] == '1').ToList();
                vasList = vasList.Where(v => v.Id.ToString().Length == 3).ToList();
                // Detached for the same reason as the city combo, so binding and clearing the
                // selection don't trigger the VAS handler.
                cmb_vas.SelectedIndexChanged -= new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
                cmb_vas.DataSource = vasList;
                cmb_vas.DisplayMember = "Title";
                cmb_vas.ValueMember = "Id";
                cmb_vas.SelectedValue = -1;
                cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged);

                cmb_City.Focus();
            }
            catch (Exception ex)
            {
                // Any failure during loading is only reported, and the form stays open with
                // whatever was bound before the error.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends one ping with a 1000 ms timeout and returns true whenever Send returns a reply
        /// object; the reply's Status is not examined. An exception, for example when the host name
        /// can't be resolved, gives false.
        /// </summary>
        public bool CheckPingInternet()
        {
            bool pingable = false;

            try
            {
                Ping pinger = new Ping();                
                PingReply reply = pinger.Send("google.com", 1000);
                if (reply != null)
                {
                    pingable = true;
                }
            }
            catch (Exception)
            {
                pingable = false;
            }
            return pingable;
        }

        private void cmb_City_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 is the "nothing selected" state, which binding in Load sets, so no rebinding
            // happens then.
            if (cmb_City.SelectedIndex > -1)
            {
                // Matches on the displayed name, so every service row for that city becomes one
                // entry; shipment_id, as ValueMember, is the value chrge_wgt_Validate switches on.
                var locations = lstcities.Where(c => c.name == cmb_City.Text).ToList();

                cmb_ship_type.SelectedIndexChanged -= new System.EventHandler(this.cmb_ship_type_SelectedIndexChanged);
                cmb_ship_type.DataSource = locations;
                cmb_ship_type.DisplayMember = "shipment_title";
                cmb_ship_type.ValueMember = "shipment_id";
                cmb_ship_type.SelectedIndexChanged += new System.EventHandler(this.cmb_ship_type_SelectedIndexChanged);


            }
        }

        private void cmb_ship_type_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared Enter handler that paints the focused TextBox, MaskedTextBox or ComboBox gold
        /// (255, 215, 0); onLeave restores white.
        /// </summary>
        private void onEnter(object sender, EventArgs e)
        {
            Color col = Color.FromArgb(255, 215, 0);

            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = col;
            }
            else if (sender is MaskedTextBox)
            {
                var mbox = sender as MaskedTextBox;
                mbox.BackColor = col;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = col;
            }
        }

        private void onLeave(object sender, EventArgs e)
        {
            // Shared Leave handler; besides resetting the colour it normalises some numeric text
            // boxes on exit.
            Color col = Color.FromName("White");

            if (sender is TextBox)
            {
                var tbox = sender as TextBox;

                tbox.BackColor = col;

                double num;
                // Valid numbers are rewritten with two decimals and group separators: "1500"
                // becomes "1,500.00" in a culture that groups with commas. Text that isn't a
                // number is left as typed, and empty text stays empty.
                if (tbox.Name.Equals("txt_DValue") || tbox.Name.Equals("txt_Extra"))
                {
                    tbox.Text = (!string.IsNullOrEmpty(tbox.Text)) ? (double.TryParse(tbox.Text, out num) ? num.ToString("N2") : tbox.Text) : "";
                }
                if (tbox.Name.Equals("txt_Weight"))
                {
                    tbox.Text = (!string.IsNullOrEmpty(tbox.Text)) ? (double.TryParse(tbox.Text, out num) ? num.ToString("N2") : tbox.Text) : "";
                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = col;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = col;
            }
        }


        private void Label24_Click(object sender, EventArgs e)
        {

        }


        private void txt_InsuranceValue_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the amount only when all five fields parse; if any is blank or not a
            // number, txt_Amount keeps its previous value.
            double decl, ins, rate, extra, fuel;
            if (!double.TryParse(txt_decl_val.Text, out decl) || !double.TryParse(txt_InsuranceValue.Text, out ins)
                || !double.TryParse(txt_Rate.Text, out rate) || !double.TryParse(txt_Extra.Text, out extra)
                || !double.TryParse(txt_fuel_impact.Text, out fuel))
            {
                return;
            }
            // The insurance share is rounded to whole units before the charges are added. Example:
            // declared 5000 at 2 % gives 100; with rate 250, extra 0 and fuel 30 the amount is
            // 380. Math.Round rounds halves to even, so 2.5 becomes 2.
            double amt = Math.Round(decl * ins / 100) + rate + extra + fuel;
            txt_Amount.Text = amt.ToString();
        }

        /// <summary>
        /// Enter acts as Tab so the operator can key through the form; SuppressKeyPress stops the
        /// Enter key reaching the control itself. Each KeyDown handler below follows this same
        /// pattern.
        /// </summary>
        private void cmb_City_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return )
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

      
        private void cmb_ship_type_KeyDown(object sender, KeyEventArgs e)
        {
           
           
                if (e.KeyCode == Keys.Return )
                {
                    SendKeys.Send("{Tab}");

                    e.SuppressKeyPress = true;
                }
            
        }
        private void textBox7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return )
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }
        private void txt_item_amount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return )
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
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
            if (e.KeyCode == Keys.Return )
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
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

        private void textBox10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_emailTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_ToName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_AddTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_shipperId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromMob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromPhone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_Pcs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        private void txt_Weight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Adds one COD item, or moves on to VAS entry when the operator presses it with empty
        /// title and amount after at least one item has been added.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txt_item_title.Text))
                {
                    // An empty title is only accepted when rows already exist and no amount was
                    // typed; that is read as finishing item entry.
                    if (dg_item.RowCount > 0 && string.IsNullOrEmpty(txt_item_amount.Text))
                    {
                        cmb_vas.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Please enter Item Name!");
                        txt_item_title.Focus();
                        return;
                    }
                }
                else 
                {
                    if (string.IsNullOrEmpty(txt_item_amount.Text))
                    {
                        MessageBox.Show("Please enter Cod Amount!");
                        txt_item_amount.Focus();
                        return;
                    }
                    // Convert.ToInt32 throws on non-integer text such as "150.5"; the catch shows
                    // the message and no row is added. Amounts of 100 or less are refused, so the
                    // smallest accepted amount is 101.
                    if (Convert.ToInt32(txt_item_amount.Text.ToString()) <= 100)
                    {
                        MessageBox.Show("COD Amount should be greater than 100");
                        txt_item_amount.Select();
                        txt_item_amount.Focus();
                        return;
                    }

                    // Keeps a running total: items of 500 and then 300 leave txt_cod_amount at
                    // 800. It must already hold an integer, or the addition throws before the row
                    // is added.
                    txt_cod_amount.Text = Convert.ToString(Convert.ToInt32(txt_item_amount.Text) + Convert.ToInt32(txt_cod_amount.Text.ToString()));
                    dg_item.Rows.Add(txt_item_title.Text, txt_item_amount.Text);
                    txt_item_title.Text = "";
                    txt_item_amount.Text = "";
                    // Reruns the weight and rate calculation once the item is in, so the amount
                    // reflects current inputs before VAS entry.
                    chrge_wgt_Validate();
                    cmb_vas.Focus();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



            private bool isLoading;
        private List<VAS> VasList;
        private List<VasBooking> VasBookingList = new List<VasBooking>();

        /// <summary>
        /// Posts the booking to the COD web service; on status 1 saves it with its items and VAS
        /// and drops the CN off, as createCODShipment does. track stays empty on failure.
        /// </summary>
        private async Task<CNDetail> bookCod(ApiCODBooking bk)
        {
            CNDetail cn = new CNDetail();
            using (HttpClient client = new HttpClient())
            {
                // The booking is sent as indented UTF-8 JSON; the response body is read back into
                // the same ApiCODBooking type.
                var content = new StringContent(JsonConvert.SerializeObject(bk, Formatting.Indented), System.Text.Encoding.UTF8, "application/json");
                var response = await client.PostAsync("http://new.courier-cod.example/webservice/bookPacket/format/json/", content);
                var result = JsonConvert.DeserializeObject<ApiCODBooking>(await response.Content.ReadAsStringAsync());
                // A missing body or any status other than 1 ends here, and the returned CNDetail
                // keeps an empty track.
                if (result == null || result.status != 1)
                {
                    MessageBox.Show("Shipment Booking Failed!\nTry Again.");
                    return cn;
                }
                // The tracking number and slip link from the response are copied into bk before
                // saving, so the saved booking, its items and its VAS rows share that number.
                bk.track_number = result.track_number;
                bk.slip_link = result.slip_link;
                // AddItems and AddVasBookingDetail run as arguments, before SaveCODBooking itself.
                // If the save reports false, drop-off, the counters and the Save button are left
                // untouched.
                if (!ch.SaveCODBooking(trans_id, bk, comFunction.U_Name, AddItems(bk.track_number), AddVasBookingDetail(bk.track_number)))
                {
                    MessageBox.Show("Failed");
                    return cn;
                }
                // Shipper_Id is concatenated with "" to pass it as a string; only the one new
                // tracking number is dropped off.
                new CODBookingHelper().DropOffCNs(new[] { bk.track_number }, comFunction.U_Id, comFunction.U_Name, bk.Shipper_Id + "", "999991");
                lblLastCN.Text = bk.track_number;
                cmd_Save.Enabled = true;
                // Session tallies: each booking adds one to the counter and its
                // Leopard_Total_Charges to the total, so a total of 0 and charges of 350 give 350.
                // Both boxes must hold integers, as Load sets them to "0".
                txt_Counter.Text = (Convert.ToInt32(txt_Counter.Text) + 1).ToString();
                txt_Total.Text = (Convert.ToInt32(txt_Total.Text) + bk.Leopard_Total_Charges).ToString();
                cn.track = bk.track_number;
            }
            return cn;
        }

        /// <summary>
        /// Binds a fixed two-entry list, Shipper with value 0 and Receiver with value 1, and
        /// selects the entry whose value equals toBePaid.
        /// </summary>
        private void BindTCS(int cityId, string type, int toBePaid)
        {
            cmb_shipperToBePaid.DataSource = new[] { new { Text = "Shipper", Value = 0 }, new { Text = "Receiver", Value = 1 } };
            cmb_shipperToBePaid.DisplayMember = "Text";
            cmb_shipperToBePaid.ValueMember = "Value";
            cmb_shipperToBePaid.SelectedValue = toBePaid;
        }

        /// <summary>
        /// frmCod's form of frmCodElroliaCn.chrge_wgt_Validate: fixed weights per COD service,
        /// charge weight in grams, then the tariff rate for the pieces (as the twin rates the services
        /// it lists) and the total with insurance.
        /// </summary>
        private void chrge_wgt_Validate()
        {
            // Maps the service id to a fixed volumetric weight in kg; ids not listed keep whatever
            // txt_VWeight holds. Writing a new value raises txt_VWeight_TextChanged, which calls
            // this method again. The nested call writes the same text, which raises no further
            // TextChanged, so the nesting is only one level deep.
            switch (Convert.ToInt32(cmb_ship_type.SelectedValue))
            {
                case 21: txt_VWeight.Text = "1"; break;
                case 22: txt_VWeight.Text = "2"; break;
                case 23: txt_VWeight.Text = "5"; break;
                case 24: txt_VWeight.Text = "10"; break;
                case 32: txt_VWeight.Text = "15"; break;
                case 25: txt_VWeight.Text = "25"; break;
                case 2: txt_VWeight.Text = "5"; break;
                case 52: txt_VWeight.Text = "3"; break;
                case 53: txt_VWeight.Text = "20"; break;
            }
            // Charge weight is the larger of actual and volumetric weight, in grams. Example:
            // actual 0.5 kg with service 22 (volumetric 2) gives 2000.
            double weight = Convert.ToDouble(txt_Weight.Text), vweight = Convert.ToDouble(txt_VWeight.Text);
            txt_ChargeWeight.Text = Convert.ToString(Math.Max(weight, vweight) * 1000);

            double cw = Double.Parse(txt_ChargeWeight.Text);
            // Accepts charge weights above 0 and up to 100000 grams.
            if (cw <= 0 || cw > 100000)
            {
                MessageBox.Show("Weight must be entered between 0.25kg to 100kg");
                txt_Weight.Focus();
                return;
            }
            if (txt_item_amount.Text == "0")
            {
                MessageBox.Show("Kindly add Cod Item. Cod Amound cannot be 0.");
                txt_item_title.Focus();
                return;
            }
            // Without a city or service the rate lookup is skipped, and the rate and amount keep
            // their previous values.
            if (cmb_City.SelectedIndex < 0 || cmb_ship_type.SelectedValue == null)
                return;
            try
            {
                // The rate is requested for the destination city id, service id, counter station,
                // pay mode, charge weight in grams and pieces. Parse failures here, such as blank
                // pieces, are caught below.
                Rates rate = new ClientRateCalculate().RateCalculator(new RateParam
                {
                    ClientId = "999999",
                    Destination = cmb_City.SelectedValue.ToString(),
                    PayMode = cmb_PayMode.Text,
                    Shipment = Convert.ToInt16(cmb_ship_type.SelectedValue),
                    Station = comFunction.d_city_id,
                    Weight = Convert.ToDecimal(txt_ChargeWeight.Text),
                    Pcs = Convert.ToInt32(txt_Pcs.Text)
                });
                // A non-positive Rate keeps the previous txt_Rate text, so the amount below is
                // built from the old rate.
                if (rate.Rate > 0)
                    txt_Rate.Text = Convert.ToDouble(rate.Amount).ToString();
                txt_Amount.Text = (Math.Round(Convert.ToDouble(txt_decl_val.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100) + Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_Weight_Validating(object sender, CancelEventArgs e)
        {
            // VAS totals are recalculated before the rate, so the rate step runs on current VAS
            // figures.
            CalculateTotalVas();
            chrge_wgt_Validate();
        }

        /// <summary>
        /// Also fires when chrge_wgt_Validate writes the volumetric weight itself, which triggers
        /// one nested recalculation.
        /// </summary>
        private void txt_VWeight_TextChanged(object sender, EventArgs e)
        {
            chrge_wgt_Validate();
        }

        private void cmb_City_SelectedValueChanged(object sender, EventArgs e)
        {
            // Forwards to the index handler, so the service list is rebound whichever of the two
            // events the combo raises.
            cmb_City_SelectedIndexChanged(sender, e);
        }

        private void cmb_City_Validating(object sender, CancelEventArgs e)
        {
            // With no city chosen the user is warned and focus is requested back; the form is not
            // cleared.
            if (cmb_City.SelectedIndex < 0)
            {
                MessageBox.Show("Select Destination City!");
                cmb_City.Focus();
                return;
            }
            // Leaving the city combo with a city chosen clears the entry fields through FormClear
            // and resets fuel impact to 0, so figures from a previous destination aren't carried
            // over.
            FormClear();
            txt_fuel_impact.Text = "0";
        }

        private void cmb_ship_type_Validating(object sender, CancelEventArgs e)
        {
            if (cmb_ship_type.SelectedIndex < 0)
            {
                MessageBox.Show("Select Service Type!");
                cmb_ship_type.Focus();
                return;
            }
            // Clears in the same way as the city check, so a change of service starts from empty
            // figures and fuel impact 0.
            FormClear();
            txt_fuel_impact.Text = "0";
        }
    }
}
