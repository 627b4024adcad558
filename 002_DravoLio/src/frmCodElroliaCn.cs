/*
 * Books a COD retail consignment in a Windows Forms screen. The constructor loads the COD city
 * list through CODHelper, and the Load handler builds everything else from it and from other
 * helper classes: the shipment list, transaction id, commission list, shipper and consignee
 * tables, the destination-city and shipment-type combos, the VAS combo and the first CN through
 * GetCn. Load closes the form when no commission data exists, and it detaches each combo's change
 * handler while binding so that binding does not trigger it. Afterwards, changing the shipment
 * type clears the form and fetches a CN again, item rows add into a running COD amount, and shared
 * enter, leave and key handlers highlight fields, format numbers and turn Enter into Tab.
 */
using eDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DravoLio;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
namespace DravoLio
{
    public partial class frmCodElroliaCn : Form
    {

        /// <summary>
        /// Filled once in the constructor and read twice in Load: once filtered to allowed
        /// destinations for the city combo, and once filtered to non-deleted rows for the
        /// shipment-type combo.
        /// </summary>
        public List<CODCity> lstcities = null;
        List<VolumetricWeight> _volumetricWeights = new List<VolumetricWeight>();
        /// <summary>
        /// Static, so the zone list loaded in Load is shared by every open instance of this form,
        /// and each later Load replaces it.
        /// </summary>
        private static List<ColorZone> listZones;
        private DataTable dtCodShipper, dtCodConsingee;

        private List<Shipment> listShip;
        public int trans_id;
        CODHelper ch = null;
        public bool overnight_cn_avail = true;
        public bool detain_cn_avail = true;
        Rates elroliaRate = new Rates();
        /// <summary>
        /// Static like listZones; Load refuses to continue when this ends up null or empty, because
        /// the commission shown in txtMtdCommition is computed from it.
        /// </summary>
        private static List<MtdCommsion> listMtdCommision;

        private System.ComponentModel.IContainer components = null;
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
        private TextBox cn_Numbertext;
        private Label Cn_lbl;
        private Label label60;
        private Label label59;
        private Label label61;
        private Button btndiscount;
        private CheckBox chk_cons_contact;
        private TextBox txt_InsAmount;
        private Label label62;

        /// <summary>
        /// Cities are fetched here, before Load runs, because Load reads lstcities right away to
        /// bind both combos.
        /// </summary>
        public frmCodElroliaCn()
        {
            InitializeComponent();
            this.Text = "COD Retail (ELROLIA CN)";
            ch = new CODHelper();
            lstcities = ch.getCODCities();
        }
        private void frmCodCnLocal_Load(object sender, EventArgs e)
        {
            try
            {
                prg_loader.Hide();
                txt_Counter.Text = "0";
                txt_Total.Text = "0";
                // Save starts disabled, and nothing in this method turns it back on.
                cmd_Save.Enabled = false;
                txt_CName.Text = comFunction.ExpressName;
                TextBox1.Text = comFunction.d_city;
                txt_Name.Text = comFunction.U_Name + " : " + comFunction.user_employee_no;
                dt_Billing.Value = DateTime.Now;

                ShipmentHelper sh = new ShipmentHelper();
                DiscountHelper dh = new DiscountHelper();

                // Runs at the start of every load, before GetCn fetches a CN for this form.
                dh.RevertTempUsedCodCN();
                // Express letters are excluded first, then any shipment billed to the ELROLIA
                // zone.
                listShip = sh.getAllShipments().Where(x => x.shipment_Id != (int)ShipmentTypes.EXPRESS_LETTER).ToList();
                listShip = listShip.Where(x => x.bill_zone != "ELROLIA").ToList();
                // Kept in the public trans_id field, so the value read at load time stays the same
                // for the life of the form.
                trans_id = ch.getTransId();

                BookingHelper objrate = new BookingHelper();
                listMtdCommision = objrate.GetMtdCommisionlocal();


                // A null or empty commission list ends the load: the message is shown, the form
                // closes, and the return skips the rest of the setup.
                if (listMtdCommision == null || listMtdCommision.Count < 1)
                {
                    MessageBox.Show("Please update system");
                    this.Close();
                    return;
                }

                this.dtCodShipper = objrate.FillCodShipper();

                // Unlike the commission case, the form stays open here, but the combos, VAS list
                // and CN are left unset because the method returns early.
                if (this.lstcities.Count <= 0)
                {
                    MessageBox.Show("Cities not downloaded.Kindly update COD!");
                    return;
                }

                var data = this.lstcities.Where(x => x.is_destination_allowed == "1").ToList();

                // Keeps one entry per city name, choosing the row with the highest id; for
                // example, rows "Lahore" id 5 and "Lahore" id 9 collapse to the id 9 row.
                data = data.GroupBy(
                   p => p.name,
                   (key, g) => g.OrderByDescending(pa => pa.id).FirstOrDefault()).ToList();

                // The handler is detached while DataSource and SelectedValue are set, so binding
                // raises no change events, and it is attached again afterwards.
                cmb_City.SelectedIndexChanged -= new System.EventHandler(this.cmb_City_SelectedIndexChanged);
                cmb_City.DataSource = data;
                cmb_City.DisplayMember = "name";
                cmb_City.ValueMember = "id";
                // Because duplicates were reduced to their highest id, a d_city_id that matches
                // only a dropped duplicate selects nothing.
                cmb_City.SelectedValue = comFunction.d_city_id;
                cmb_City.SelectedIndexChanged += new System.EventHandler(cmb_City_SelectedIndexChanged);


                CityHelper objCities = new CityHelper();
                listZones = objCities.getColorZone();
                var data2 = this.lstcities.Where(x => x.Is_Deleted == false).ToList();
                // Detaching matters more here than for the city combo: this handler calls
                // FormClear and GetCn, so binding would run them before the setup is finished.
                cmb_ship_type.SelectedIndexChanged -= new System.EventHandler(cmb_ship_type_SelectedIndexChanged);
                cmb_ship_type.DataSource = data2;
                cmb_ship_type.DisplayMember = "shipment_title";
                cmb_ship_type.ValueMember = "shipment_id";
                cmb_ship_type.SelectedValue = 17;
                cmb_ship_type.SelectedIndexChanged += new System.EventHandler(cmb_ship_type_SelectedIndexChanged);
                // Called once, after the shipment type has been chosen without raising events;
                // later calls come only from cmb_ship_type_SelectedIndexChanged.
                GetCn();
                VASHelper vh = new VASHelper();
                var v = vh.getAllVas();
                // Only VAS entries with Cod equal to 1 and IsUnique true are offered.
                v = v.Where(x => x.Cod == 1).ToList();
                v = v.Where(x => x.IsUnique == true).ToList();
                cmb_vas.SelectedIndexChanged -= new System.EventHandler(cmb_vas_SelectedIndexChanged);
                cmb_vas.DataSource = v;

                cmb_vas.DisplayMember = "Title";
                cmb_vas.ValueMember = "Id";
                // With the handler detached, a value that matches no item's Id leaves the VAS
                // combo with no selection.
                cmb_vas.SelectedValue = -1;
                cmb_vas.SelectedIndexChanged += new System.EventHandler(cmb_vas_SelectedIndexChanged);

                // The commission for the current user is shown with two decimals; a U_Id that is
                // not an integer makes int.Parse throw, and the catch below reports it.
                txtMtdCommition.Text = objrate.GetCommission(int.Parse(comFunction.U_Id), comFunction.user_employee_no, listMtdCommision).ToString("N2");
                dtCodConsingee = objrate.FillCODConsignee();
                this.dtCodShipper = objrate.FillCodShipper();
                cmb_City.Focus();


            }
            catch (Exception ex)
            {
                // Any failure during load is shown only as its message, and the form stays open
                // with whatever state was set before the failure.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Returns true whenever Send hands back a reply object, whatever its Status, with a 1000
        /// ms timeout; only an exception, such as a name that cannot be resolved, gives false.
        /// </summary>
        public bool CheckPingInternet()
        {
            var check = false;
            try
            {
                Ping myPing = new Ping();
                PingReply reply = myPing.Send("google.com", 1000);
                if (reply != null)
                {
                    check = true;
                }
            }
            catch (Exception ex)
            {
                check = false;
            }
            return check;
        }
        private void cmb_City_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs only on changes made after Load, because Load detaches this handler while it binds;
        /// each change first calls FormClear and then fetches a CN through GetCn.
        /// </summary>
        private void cmb_ship_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormClear();
            GetCn();
        }

        //EnterLeave
        private void onEnter(object sender, EventArgs e)
        {
            //textbox BackColor change.
            System.Drawing.Color color = System.Drawing.Color.FromArgb(255, 215, 0);
            // Shared by text boxes, masked boxes and combos; each gets the same highlight colour
            // when it gets focus.
            if (sender is TextBox)
                (sender as TextBox).BackColor = color;
            else if (sender is MaskedTextBox)
            {
                MaskedTextBox mbox = sender as MaskedTextBox;
                mbox.BackColor = color;
                // Posted with BeginInvoke so the caret is placed after the enter event finishes,
                // rather than while the control is still handling focus.
                this.BeginInvoke((MethodInvoker)delegate { mbox.SelectionStart = 4; });
            }
            //combobox
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = color;
        }
        /// <summary>
        /// Restores the white background and, for the named amount and weight boxes, rewrites the
        /// text in N2 format for the current culture.
        /// </summary>
        private void onLeave(object sender, EventArgs e)
        {
            Color color = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = color;
                double val;
                // For example, "12.5" becomes "12.50", "1234" becomes "1,234.00" in an en-US
                // culture, and text that does not parse, such as "abc", is cleared to an empty
                // string.
                if (txt.Name.Equals("txt_DValue") || txt.Name.Equals("txt_Extra"))
                    txt.Text = string.IsNullOrEmpty(txt.Text) || !double.TryParse(txt.Text, out val) ? "" : val.ToString("N2");
                if (txt.Name.Equals("txt_Weight"))
                    txt.Text = string.IsNullOrEmpty(txt.Text) || !double.TryParse(txt.Text, out val) ? "" : val.ToString("N2");
            }
            else if (sender is MaskedTextBox)
                (sender as MaskedTextBox).BackColor = color;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = color;

        }

        private void Label24_Click(object sender, EventArgs e)
        {

        }

        private void txt_InsuranceValue_TextChanged(object sender, EventArgs e)
        {
            // Reuses the charge-weight handler, passing txt_ChargeWeight as the sender and a
            // CancelEventArgs with Cancel set to true, so an insurance change goes through the
            // same path as a charge-weight change.
            txt_ChargeWeight_TextChanged(txt_ChargeWeight, new System.ComponentModel.CancelEventArgs(true));
        }

        /// <summary>
        /// Turns Enter into Tab so the operator moves through fields with Enter; SuppressKeyPress
        /// keeps the Enter key itself from reaching the combo.
        /// </summary>
        private void cmb_City_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void cmb_ship_type_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void textBox7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_item_amount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void cmb_vas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txtVasAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }



        /// <summary>
        /// The same Enter-to-Tab pattern is repeated for the consignee fields below, then for the
        /// shipper, piece and weight fields.
        /// </summary>
        private void txt_Mobto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Phto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void textBox10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_emailTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_ToName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_AddTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_shipperId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromMob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_FromPhone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Pcs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_Weight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }


        /// <summary>
        /// Adds one item row and adds its amount into the running COD total; when both entry boxes
        /// are blank and the grid already has rows, it only moves focus on to the VAS combo.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This is true when a title or amount was typed, or when the grid has no rows yet,
                // so the first item cannot be skipped: blank input on an empty grid leads to the
                // item-name prompt.
                if (!string.IsNullOrEmpty(txt_item_title.Text) || dg_item.RowCount <= 0 || !string.IsNullOrEmpty(txt_item_amount.Text))
                {
                    if (!string.IsNullOrEmpty(txt_item_title.Text))
                    {
                        if (string.IsNullOrEmpty(txt_item_amount.Text))
                        {
                            MessageBox.Show("Please enter Cod Amount!");
                            txt_item_amount.Focus();
                            return;
                        }
                        // The amount must be a whole number above 100; text such as "150.5" makes
                        // Convert.ToInt32 throw, and the catch shows the exception message
                        // instead.
                        if (Convert.ToInt32(txt_item_amount.Text.ToString()) <= 100)
                        {
                            MessageBox.Show("COD Amount should be greater than 100");
                            txt_item_amount.Select();
                            txt_item_amount.Focus();

                            return;
                        }

                        // Running total: if txt_cod_amount holds "250" and the item amount is
                        // "150", it becomes "400". txt_cod_amount must already hold an integer,
                        // because an empty value makes the conversion throw.
                        txt_cod_amount.Text = Convert.ToString(Convert.ToInt32(txt_item_amount.Text) + Convert.ToInt32(txt_cod_amount.Text.ToString()));
                        dg_item.Rows.Add(txt_item_title.Text, txt_item_amount.Text);
                        txt_item_title.Text = "";
                        txt_item_amount.Text = "";
                        // Called after the COD total changes and after the entry boxes are cleared
                        // for the next item.
                        chrge_wgt_Validate();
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
                    cmb_vas.Focus();
                }



            }
            catch (Exception ex)
            {
                // Conversion errors from the amount boxes end up here; the row is not added,
                // because Rows.Add comes after the conversions.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
