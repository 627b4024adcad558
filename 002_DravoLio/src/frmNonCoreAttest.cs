/*
 * Runs a Windows Forms screen for booking attestation consignments, which draws its lookup data
 * from the DAL and eDAL helper classes. The constructor loads vendors, cities, products, rates,
 * apostille countries and banks into mostly static lists. The Load handler then binds these lists
 * to combo boxes, fills the insurance percentage (downloading fresh insurance records when none is
 * held) and sets the starting selections. Around each binding it detaches and reattaches the
 * combo's SelectedIndexChanged handler so that setting the data does not run it. Shared focus
 * handlers tint the active control, and Enter in a text box moves on like Tab.
 */
using DAL;
using eDAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DravoLio
{
        public partial class frmNonCoreAttest : System.Windows.Forms.Form
        {
            /// <summary>
            /// Field initialisers run before this body, so clsHelper and clsCity already exist when
            /// the lists below are loaded.
            /// </summary>
            public frmNonCoreAttest()
            {
                // A local helper is used only to fetch the bank list at the end of the
                // constructor.
                BankHelper clsBank = new DAL.BankHelper();
                //
                // The Me.InitializeComponent call is required for Windows Forms designer support.
                //
                InitializeComponent();  
              
                // Most of these lists are static, so each new instance of the form reloads them
                // and replaces what every other instance sees.
                listVendors = clsHelper.getAllNonCoreVendors();
                listCities = clsCity.getAllClients(true);
                listDocs = new List<NonCoreDocs>();
                // listProducts keeps only products with Prod_Id up to 20. attestProducts, loaded
                // below from the same call, keeps every product.
                listProducts = clsHelper.getAllNonCoreProducts().Where(x => x.Prod_Id <= 20).ToList();

                listNonCoreRates = clsHelper.getNonCoreRates();
                attestProducts = clsHelper.getAllNonCoreProducts();
                listApostilleCountries = clsHelper.getAllApostilleCountries();
                listBanks = clsBank.getRmsBanks();
            }

            /// <summary>
            /// Consignee table filled in frmAttest_Load from FillServiceAttestConsignee.
            /// </summary>
            private DataTable dtCustomer;
            /// <summary>
            /// Reset to 0 each time the form loads.
            /// </summary>
            private int xCounter = 0;
            private static List<NonCoreProduct> attestProducts;
            private static List<MofaApostilleCountries> listApostilleCountries;
            private static List<NonCoreProduct> listProducts;
            private static List<NonCoreVendor> listVendors;
            /// <summary>
            /// Public and starts empty; other code can read or fill it directly.
            /// </summary>
            public List<NonCoreDocs> listDocs;
            private int GeoArea = 0;
            private static List<City> listCities;
            private List<Shipment> listShip;
            private static List<ColorZone> listZones;
            private static List<NonCoreRates> listNonCoreRates;
            private static List<DAL.Banks> listBanks;
            private NonCoreHelper clsHelper = new NonCoreHelper();
            private CityHelper clsCity = new CityHelper();
            /// <summary>
            /// Stays null until frmAttest_Load builds the list of city names.
            /// </summary>
            private List<string> OutOfServiceCity = null;
            /// <summary>
            /// Public list of integers; it is created empty with the form.
            /// </summary>
            public List<int> checkk_lst = new List<int>();
            private MtdHelper clsMtd = new MtdHelper();
            private VASHelper clsVas = new VASHelper();
            private System.ComponentModel.IContainer components = null;

            private TextBox txt_Name;
            private Label Label10;
            private PictureBox pictureBox1;
            private Label label28;
            private Panel panel1;
            private TextBox txt_CName;
            private Label Label16;
            private Label Label25;
            private DateTimePicker dt_Billing;
            private TextBox TextBox1;
            private Label Label27;
            private Label label22;
            private Button btn_add;
            private ComboBox cmb_vendor;
            private ComboBox cmb_attest_type;
            private Label label2;
            private Label label1;
            private GroupBox GroupBox3;
            private Label label20;
            private Label label19;
            private MaskedTextBox txt_shp_mobile;
            private TextBox txt_shp_phone;
            private Label label3;
            private Label Label32;
            private TextBox txt_remarks;
            private TextBox txt_shp_name;
            private Label Label4;
            private Label label5;
            private Label label6;
            private Label label7;
            private TextBox txt_shp_father_name;
            private TextBox txt_shp_cnic;
            private Label label46;
            private TextBox txt_roll_no;
            private Label label45;
            private Label label8;
            private Label label9;
            private TextBox txt_reg_no;
            private Label label12;
            private Label label11;
            private Label label13;
            private TextBox txt_vendor_adds;
            private Label label14;
            private TextBox txt_shp_adds;
            private GroupBox groupBox1;
            private Label cmb_adms_system;
            private ComboBox cmb_adms_type;
            private Label label15;
            private Label label17;
            private ComboBox cmb_smester;
            private Label label23;
            private ComboBox cmb_attest_prod;
            private Label label18;
            private Label label21;
            private Label label24;
            private TextBox txt_doc_name;
            private Label label29;
            public TextBox txt_leop_charges;
            private Label label26;
            public TextBox txt_payable_amount;
            private GroupBox groupBox4;
            private TextBox txt_FlyerNo;
            private Label lblLastCN;
            private TextBox txt_Item;
            private Label label30;
            private Label lbl_flyer;
            private Label Label40;
            private ComboBox cmb_City;
            private Label label31;
            private TextBox txt_cnno;
            private Label label34;
            private Label lbl_ship_code;
            private ComboBox cmb_ship_type;
            private Label label35;
            private TextBox txt_InsuranceValue;
            private Label label36;
            private Label label37;
            private TextBox txt_Pcs;
            private Label label38;
            private TextBox txt_Weight;
            private Label label39;
            public TextBox txt_rate;
            private Label label33;
            private Button cmd_Reprint;
            private TextBox txt_Reprint;
            private TextBox txt_ven_phone;
            private Label label41;
            private RadioButton rdo_auto_cn;
            private RadioButton rdo_man_cn;
            private TextBox txt_class_from;
            private Label lbl_class_from;
            private Label label42;
            private GroupBox groupBoxVas;
            private ComboBox cmb_vas;
            private DataGridView dg_vas;
            private DataGridViewTextBoxColumn Id;
            private DataGridViewTextBoxColumn Title;
            private DataGridViewTextBoxColumn Vas_Code;
            private DataGridViewTextBoxColumn amount;
            private DataGridViewButtonColumn btnRemoveVas;
            private Button btnAddVas;
            private TextBox txtVasAmount;
            public TextBox txt_Extra;
            private Label label43;
            private TextBox txt_NoDocs;
            private GroupBox bg_docs;
            private DataGridView dg_docs;
            private Label label48;
            private Label label47;
            private Label label44;
            private TextBox txt_prod_docs;
            private TextBox txt_charges;
            private Button btnAddDocs;
            private TextBox txt_amt;
            private ComboBox cmb_prod;
            private RadioButton rdo_ins;
            private RadioButton rdo_Ni;
            public TextBox txt_dec_amt;
            public TextBox Ins_amount;
            public TextBox txt_ins_percent;
            private Label lbl_dec;
            private Label lbl_ins_percent;
            private Label lbl_ins;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
            private DataGridViewButtonColumn dataGridViewButtonColumn1;
            private Label lbl_coutries;
            private ComboBox cmb_countries_apost;
            private Label lbl_st;
            private Label lbl_chq;
            private TextBox txt_chq_no;
            private DateTimePicker txt_chq_date;
            private Label lbl_bank;
            private ComboBox cmb_bank;
            private Label lbl_date;
            private Label lbl_clt;
            private Label lbl_chqAmt;
            private TextBox txt_chq_amt;
            
        #region All
        

        #region Document

        private bool isRequiredDoc;

        /// <summary>
        /// Plain read and write access to isRequiredDoc, with no checks or side effects.
        /// </summary>
        public bool Is_Required_Doc
        {
            get
            {
                return isRequiredDoc;
            }
            set
            {
                isRequiredDoc = value;
            }
        }

        #endregion

        #endregion

        #region Properties

        #endregion

        #region Command Buttons

      

        #endregion

        #region Events

        #region "Form Events"

        /// <summary>
        /// Does all the setup that needs the designer controls, in order, inside one try block; any
        /// exception is shown in a message box and the remaining steps are skipped.
        /// </summary>
        private void frmAttest_Load(object sender, System.EventArgs e)
        {
            try
            {
                TextBox1.Text = comFunction.d_city;
                // MinDate is set to now, so the billing date cannot be picked earlier than the
                // moment the form loaded.
                dt_Billing.MinDate = DateTime.Now;
                dt_Billing.Value = DateTime.Now;
                dtCustomer = clsHelper.FillServiceAttestConsignee();
                cmb_vendor.Enabled = true;
                txt_Name.Text = comFunction.U_Name;
                rdo_auto_cn.Checked = true;
                OutOfServiceCity = new List<string>();
                OutOfServiceCity.Add("AWARAN");
                OutOfServiceCity.Add("BARKHAN");
                OutOfServiceCity.Add("HARNAI");
                OutOfServiceCity.Add("JEWANI");
                OutOfServiceCity.Add("KOHLU");
                OutOfServiceCity.Add("MACH");
                OutOfServiceCity.Add("MAND");
                OutOfServiceCity.Add("MACHKEY");

                // listZones is static, so this also refreshes the zones for any other open
                // instance.
                listZones = clsCity.getColorZone();

                // Insurance rates are downloaded only when no insurance record is already held in
                // comFunction.Insurance. When one is held, txt_InsuranceValue is filled from it.
                if (!((comFunction.Insurance == null)))
                {
                    txt_InsuranceValue.Text = comFunction.Insurance.Insurance_Per.ToString();
                }
                else
                {

                    // DownloadInsurance catches its own exceptions, so a failed download does not
                    // stop the rest of this setup.
                    DownloadInsurance();
                }

                listShip = new List<Shipment>();
                List<eDAL.VAS> vas = clsVas.getAllVas();
                // Distinct product ids from the rate list; e.g. rates for products 1, 1 and 3 give
                // [1, 3].
                List<int> lst_shps = listNonCoreRates.Select(p => p.Prod_Id).Distinct().ToList();
                // The handler is detached here and reattached only after DataSource and
                // SelectedIndex are set. Without this, binding and selecting the first row would
                // run the handler mid-setup.
                this.cmb_ship_type.SelectedIndexChanged -= this.cmb_ship_type_SelectedIndexChanged;
                // The first filter keeps shipments whose code is 1, 2 or 3. The second keeps codes
                // below 5 or equal to 99, applied to what the first filter left.
                this.listShip = clsShipment.getAllShipments().Where(x => x.Shipment_Code_Id.Equals(3) || x.Shipment_Code_Id.Equals(1) || x.Shipment_Code_Id.Equals(2)).ToList();
                listShip = listShip.Where(x =>  ((x.Shipment_Code_Id < 5) ||  (x.Shipment_Code_Id == 99))).ToList();
                // Only entries with code 4, 6 or 7 get a new Geo_Area_Type; all others keep the
                // label they were loaded with, which is what the combo shows.
                listShip.ForEach(xz =>
                {
                    if (xz.Shipment_Code_Id == 4)
                        xz.Geo_Area_Type = "Origin Based";
                    else if (xz.Shipment_Code_Id == 6)
                        xz.Geo_Area_Type = "Origin + 500 Rs";
                    else if (xz.Shipment_Code_Id == 7)
                        xz.Geo_Area_Type = "City Based";
                });
                cmb_ship_type.DataSource = listShip;
                cmb_ship_type.DisplayMember = "Geo_Area_Type";
                cmb_ship_type.ValueMember = "Shipment_Code_Id";
                // Selects the first shipment type while the handler is still detached.
                cmb_ship_type.SelectedIndex = 0;

                this.cmb_ship_type.SelectedIndexChanged += this.cmb_ship_type_SelectedIndexChanged;
                // The city list is fetched again here, replacing the copy loaded in the
                // constructor.
                listCities = clsCity.getAllClients(true);
                this.cmb_City.SelectedIndexChanged -= this.cmb_City_SelectedIndexChanged;
                cmb_City.DataSource = listCities;
                cmb_City.DisplayMember = "City_Name";
                cmb_City.ValueMember = "City_id";
                // The city is chosen first by id and then by the text held in TextBox1, which came
                // from comFunction.d_city. The text assignment runs last, so it decides what the
                // combo finally shows.
                cmb_City.SelectedValue = comFunction.d_city_id;
                cmb_City.Text = TextBox1.Text;
                this.cmb_City.SelectedIndexChanged += this.cmb_City_SelectedIndexChanged;

                listMtdCities = clsMtd.getMtdCity();

                this.cmb_vendor.SelectedIndexChanged -= this.cmb_vendor_SelectedIndexChanged;
                // Only vendors with Vendor_Id 1 or 2 (ids up to 2) are offered.
                cmb_vendor.DataSource = listVendors.Where(x => x.Vendor_Id <= 2).ToList();
                cmb_vendor.DisplayMember = "Vendor_Name";
                cmb_vendor.ValueMember = "Vendor_Id";
                // Index -1 leaves no vendor selected, so the user must pick one; the handler is
                // still detached, so clearing the choice triggers nothing.
                cmb_vendor.SelectedIndex = -1;
                this.cmb_vendor.SelectedIndexChanged += this.cmb_vendor_SelectedIndexChanged;

                // VAS options are cut to Id up to 8 and then to Shp_Code up to 4. An item needs
                // both, e.g. Id 5 with Shp_Code 6 is dropped.
                vas = vas.Where(x => x.Id <= 8).ToList();
                vas = vas.Where(x => x.Shp_Code <= 4).ToList();
                this.cmb_vas.SelectedIndexChanged -= this.cmb_vas_SelectedIndexChanged;
                cmb_vas.DataSource = vas;
                cmb_vas.DisplayMember = "Title";
                cmb_vas.ValueMember = "Id";
                cmb_vas.SelectedValue = -1;
                this.cmb_vas.SelectedIndexChanged += this.cmb_vas_SelectedIndexChanged;
                // Key and value are the same text. The combo binds to the KeyValuePair list,
                // showing Value and returning Key, so SelectedValue is "ONE WAY" or "TWO WAY".
                Dictionary<string, string> dict = new Dictionary<string, string>();

                dict.Add("ONE WAY", "ONE WAY");
                dict.Add("TWO WAY", "TWO WAY");


                this.cmb_attest_type.SelectedIndexChanged -= this.cmb_attest_type_SelectedIndexChanged;
                this.cmb_attest_type.DataSource = dict.ToList();
                this.cmb_attest_type.DisplayMember = "Value";
                this.cmb_attest_type.ValueMember = "Key";
                this.cmb_attest_type.SelectedValue = "ONE WAY";
                this.cmb_attest_type.SelectedIndexChanged += this.cmb_attest_type_SelectedIndexChanged;
                xCounter = 0;
                txt_CName.Text = comFunction.ExpressName;
                // Overwrites the name set earlier in this method, adding the employee number after
                // a colon.
                txt_Name.Text = comFunction.U_Name + ": " + comFunction.user_employee_no;
                // GetCn and ClearProductSelection run after all combos are bound and their
                // handlers reattached.
                GetCn();
                ClearProductSelection();
                dt_Billing.Value = DateTime.Now;

                // Both calls move focus; the second runs last, so the auto consignment-number
                // radio button ends up focused.
                cmb_ship_type.Focus();
                rdo_auto_cn.Focus();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Refreshes the local insurance records and then reloads the current one into
        /// comFunction.Insurance. Errors are caught here and shown in a message box, so the caller
        /// carries on either way.
        /// </summary>
        private void DownloadInsurance()
        {
            try
            {
                //-------------------------Insurance Calculation--------------------
                WebService myWS = new WebService();
                eDAL.InsuranceHelper clsInv = new eDAL.InsuranceHelper();
                List<eDAL.Insurance> lstData = new List<eDAL.Insurance>();
                // The highest LUT already stored is passed as the query value.
                string URL = "http://api.courier.example:8082/api/Insurance?lut=" + clsInv.getMaxLUT();
                lstData = myWS.DataDownload<eDAL.Insurance>(URL);

                // Each downloaded record is passed to UpdateInsurance one at a time, in the order
                // the service returned them. An empty download changes nothing locally.
                for (int j = 0; j <= lstData.Count - 1; j++)
                {
                    clsInv.UpdateInsurance(lstData[j]);
                }
                // The current record is read back from local storage after the updates, not taken
                // from the downloaded list.
                comFunction.Insurance = clsInv.get_CurrentInsurrence();

                // If no current record exists even after the download, txt_InsuranceValue keeps
                // whatever text it already had.
                if (!((comFunction.Insurance == null)))
                {
                    txt_InsuranceValue.Text = comFunction.Insurance.Insurance_Per.ToString();
                }
            }

            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }


        #endregion

        #region "Text box Events"

        /// <summary>
        /// Shared Enter handler: gives a TextBox, MaskedTextBox or ComboBox a gold (255, 215, 0)
        /// background; other control types are left unchanged.
        /// </summary>
        private void onEnter(object sender, System.EventArgs e)
        {
            {
                System.Drawing.Color someColor = System.Drawing.Color.FromArgb(255, 215, 0);
                if (sender is System.Windows.Forms.TextBox)
                {
                    (sender as System.Windows.Forms.TextBox).BackColor = someColor;
                }
                else if (sender is System.Windows.Forms.MaskedTextBox)
                {
                    MaskedTextBox mbox = sender as MaskedTextBox;
                    mbox.BackColor = someColor;

                    // BeginInvoke queues the select-all to run after the current enter processing
                    // ends. A selection set immediately could be replaced by the caret placement
                    // that follows focus.
                    this.BeginInvoke((MethodInvoker)delegate ()
                    {
                        mbox.SelectionStart = 0;
                        mbox.SelectionLength = mbox.Text.Length;
                    });

                }
                else if (sender is System.Windows.Forms.ComboBox)
                {
                    (sender as System.Windows.Forms.ComboBox).BackColor = someColor;
                }

            }
        }
        /// <summary>
        /// Shared Leave handler that resets the three control types to white. A text box named
        /// txt_quantity also has its text normalised.
        /// </summary>
        private void onLeave(object sender, System.EventArgs e)
        {

            {
                System.Drawing.Color someColor = System.Drawing.Color.FromName("White");

                if (sender is System.Windows.Forms.TextBox)
                {
                    TextBox txt = sender as System.Windows.Forms.TextBox;
                    txt.BackColor = someColor;
                    if (txt.Name.Equals("txt_quantity"))
                    {
                        // Empty text becomes "1"; other text is parsed as an integer and written
                        // back, e.g. "007" becomes "7".
                        txt.Text = !(string.IsNullOrEmpty(txt.Text)) ? Convert.ToInt32(txt.Text).ToString() : "1";
                    }

                }

                else if (sender is System.Windows.Forms.MaskedTextBox)
                {
                    (sender as System.Windows.Forms.MaskedTextBox).BackColor = someColor;
                }
                else if (sender is System.Windows.Forms.ComboBox)
                {
                    (sender as System.Windows.Forms.ComboBox).BackColor = someColor;
                }

            }
        }

        #endregion

        #region "Control Events"

        /// <summary>
        /// Lets the Enter key move through the form like Tab for any control wired to this handler.
        /// </summary>
        private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
                // Suppressing the key press stops the Enter from also reaching the control, so it
                // does not add a newline or act as an Enter press.
                e.SuppressKeyPress = true;
            }
        }

        #endregion

        #region "Sub Routines"

        #region "Shipment"

        #endregion

        #endregion

        #region "Control Events"

        #endregion

        #region "Form Events"

        #endregion

        #endregion


    }
}
