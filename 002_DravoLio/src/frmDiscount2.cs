/*
 * Runs the discount booking form: on load it fills the service, discount, city and shipment-type
 * combo boxes from helper classes, caches lookup lists and item, consignee and shipper tables in
 * form fields, and works out the first charge weight, rate and amount. Each combo's selection
 * handler is detached while its data source is bound, so binding does not run selection logic
 * before the form is ready. Changing the shipment type clears the discount, reloads the shipment
 * weight, may fetch the next consignment number through GetCn, and presets the volumetric weight
 * before rerunning the weight handler. GetCn picks a ticket series from the shipment type and city
 * and formats the number. CalculateInsuranceAmmount adds an insurance charge to the rate, extra
 * and fuel impact. onEnter and onLeave highlight the focused control and tidy some numeric fields
 * on leave.
 */
#region Using

using eDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.VisualBasic;

#endregion  Using

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        /// <summary>
        /// The order of steps matters: the lookup lists and combos are filled first because GetCn
        /// and the charge weight validation later read the shipment type and city selections. Any
        /// exception stops the remaining steps and only its message is shown.
        /// </summary>
        private void frmDiscount_Load(object sender, EventArgs e)
        {
            try
            {
                // TextBox1 keeps the user's own city name; GetCn compares the selected city text
                // against it to choose local cash tickets.
                TextBox1.Text = comFunction.d_city.ToString();
                ClientHelper cHelper = new ClientHelper();
                ShipmentHelper sHelper = new ShipmentHelper();
                CityHelper cityHelper = new CityHelper();
                BookingHelper blHelper = new BookingHelper();
                DiscountHelper dc = new DiscountHelper();
                listDiscountBooking = new List<Booking>();
                listNts = new List<NTS>();
                listZones = new List<ColorZone>();
                listZones = cityHelper.getColorZone();
                // The fixed list of city names is rebuilt on every load and kept in a form field.
                OutOfServiceCity = new List<string>();
                OutOfServiceCity.Add("AWARAN");
                OutOfServiceCity.Add("BARKHAN");
                OutOfServiceCity.Add("HARNAI");
                OutOfServiceCity.Add("JEWANI");
                OutOfServiceCity.Add("KOHLU");
                OutOfServiceCity.Add("MACH");
                OutOfServiceCity.Add("MAND");
                OutOfServiceCity.Add("MACHKEY");
                var vasHelper = new VASHelper();
                var vasList = vasHelper.getAllVas();
                var mtdHelper = new MtdHelper();
                listMtdCities = mtdHelper.getMtdCity();
                // Services with Id 13 and 26 are dropped before binding, so they cannot be chosen
                // in cmb_vas.
                vasList = vasList.Where(p => p.Id != 13).ToList();
                vasList = vasList.Where(p => p.Id != 26).ToList();
                // Setting DataSource and SelectedValue would raise SelectedIndexChanged, so the
                // handler is detached first and attached again afterwards; a value of -1 leaves no
                // service selected unless some item has that Id.
                cmb_vas.SelectedIndexChanged -= cmb_vas_SelectedIndexChanged;
                cmb_vas.DataSource = vasList;
                cmb_vas.DisplayMember = "Title";
                cmb_vas.ValueMember = "Id";
                cmb_vas.SelectedValue = -1;
                cmb_vas.SelectedIndexChanged += cmb_vas_SelectedIndexChanged;
                dt_Disc_Billing.Value = DateTime.Now;
                listDiscount = dc.getCashDiscount();
                listDynamicDiscount = dc.getDynamicTariffDiscounts();
                listNts = dc.getNts();
                var discountlist = listDiscount.Select(p => p).OrderBy(p => p.Discount_Title).ToList();
                // Dynamic tariff discounts are copied into Discount objects with only code,
                // transit type, title and Id, so both kinds can share one list and one combo.
                var dynamicDiscountlist = listDynamicDiscount.Select(p => new Discount
                {
                    Discount_Code = p.Discount_Code,
                    Discount_Transit_type = p.Discount_Transit_type,
                    Discount_Title = p.Discount_Title,
                    Id = p.Id
                }).OrderBy(p => p.Discount_Title).ToList();
                discountlist.AddRange(dynamicDiscountlist);
                lst_distace_slabs = blHelper.getDistanceSlabs();
                // Grouping by title and keeping the first item removes duplicate titles. Cash
                // discounts come first in discountlist, so a cash discount wins over a dynamic one
                // with the same title: cash titles appear sorted, followed by the sorted
                // dynamic-only titles.
                var combinedTariffList = discountlist.GroupBy(p => p.Discount_Title).Select(p => p.First()).ToList();
                cmbDiscount.SelectedIndexChanged -= cmbDiscount_SelectedIndexChanged;
                cmbDiscount.DataSource = combinedTariffList;
                cmbDiscount.DisplayMember = "Discount_Title";
                cmbDiscount.ValueMember = "Discount_Code";
                cmbDiscount.SelectedIndex = -1;
                cmbDiscount.SelectedIndexChanged += cmbDiscount_SelectedIndexChanged;
                listCities = cityHelper.getAllClients(true);
                cmb_Disc_City.SelectedIndexChanged -= cmb_Disc_City_SelectedIndexChanged;
                cmb_Disc_City.DataSource = listCities;
                cmb_Disc_City.DisplayMember = "City_Name";
                cmb_Disc_City.ValueMember = "City_id";
                // The user's city is selected by id and its text is then forced to TextBox1, while
                // the handler is detached so no city change logic runs.
                cmb_Disc_City.SelectedValue = comFunction.d_city_id;
                cmb_Disc_City.Text = TextBox1.Text;
                cmb_Disc_City.SelectedIndexChanged += cmb_Disc_City_SelectedIndexChanged;
                listShip = new List<Shipment>();
                cmb_Disc_ship_type.SelectedIndexChanged -= cmb_Disc_ship_type_SelectedIndexChanged;
                // Shipment types flagged Is_Only_For_TypeM and the one with code VD are excluded
                // from the choices.
                listShip = sHelper.getAllShipments().Where(t => t.Is_Only_For_TypeM != true).ToList();
                listShip = listShip.Where(t => t.Shipment_Code != "VD").ToList();
                // Doc plus types get a new display text, for example a Geo_Area_Type of X becomes
                // "ON BOARD ARRIVAL - X" and a null one becomes "ON BOARD". The objects in
                // listShip are changed in place, so the new text stays wherever they are used.
                listShip.ForEach(p =>
                {
                    if (p.Is_Doc_Plus == true)
                    {
                        p.Geo_Area_Type = String.Concat("ON BOARD", p.Geo_Area_Type != null ? " ARRIVAL - " + p.Geo_Area_Type : "");
                    }
                });
                cmb_Disc_ship_type.DataSource = listShip;
                cmb_Disc_ship_type.DisplayMember = "Geo_Area_Type";
                cmb_Disc_ship_type.ValueMember = "Shipment_Code_Id";
                // The first type is selected while its handler is still detached, so no discount
                // is cleared here; GetCn below reads this selection.
                cmb_Disc_ship_type.SelectedIndex = 0;
                cmb_Disc_ship_type.SelectedIndexChanged += cmb_Disc_ship_type_SelectedIndexChanged;
                dtItem = blHelper.FillItem();
                dtConsingee = blHelper.FillConsignee();
                dtShipper = blHelper.FillShipper();
                // The cmb_Disc_ship_type handler fetches a consignment number only while
                // txt_Disc_Counter is 0 or less, which is the state set here.
                xCounter = 0;
                txt_Disc_Counter.Text = xCounter.ToString();
                txt_Total.Text = "0";
                txt_Disc_CName.Text = comFunction.ExpressName;
                txt_Disc_Name.Text = comFunction.U_Name + ": " + comFunction.user_employee_no;
                AutoCompleteItem();
                AutoCompleteConsignee();

                // The charge weight is the larger of actual and volumetric weight, times 1000,
                // written without decimals and with group separators. Example: weight 1.5 and
                // volumetric 0.25 gives 1500, shown as "1,500".
                if (Convert.ToDouble(txt_Disc_Weight.Text) > Convert.ToDouble(txt_Disc_VWeight.Text))
                {
                    double x = (txt_Disc_Weight.Text == "" ? 0 : Convert.ToDouble(txt_Disc_Weight.Text) * 1000);
                    txt_Disc_ChargeWeight.Text = (txt_Disc_Weight.Text == "" ? "0" : x.ToString("N0"));
                }
                else
                {
                    double x = (txt_Disc_VWeight.Text == "" ? 0 : Convert.ToDouble(txt_Disc_VWeight.Text) * 1000);
                    txt_Disc_ChargeWeight.Text = (txt_Disc_VWeight.Text == "" ? "0" : x.ToString("N0"));
                }

                // A consignment number is fetched automatically only when Is_Manual_Form is 0;
                // otherwise focus goes to txt_Disc_cnno below so the number can be typed.
                if (Is_Manual_Form == 0)
                {
                    GetCn();
                }

                // The validating handler is called directly with a CancelEventArgs whose Cancel
                // starts as true, to recompute from the charge weight; the rate it leaves in
                // txt_Rate is used next.
                txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
                // An empty rate counts as 0, and subtotal and amount both start equal to the rate
                // with two decimals, for example 350 becomes "350.00".
                double x1 = (!string.IsNullOrEmpty(txt_Rate.Text) ? double.Parse(txt_Rate.Text) : 0);

                txt_SubTotal.Text = x1.ToString("N2");
                txt_Amount.Text = x1.ToString("N2");
                if (Is_Manual_Form == 0)
                {
                    cmbDiscount.Focus();
                }
                else
                {
                    txt_Disc_cnno.Focus();
                }
                lbl_pcs.Visible = false;
                total_pcs_txt.Visible = false;
                this.BringToFront();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Gives the focused TextBox or ComboBox a gold background, RGB 255, 215, 0; other control
        /// types keep their colour.
        /// </summary>
        private void onEnter(object sender, EventArgs e)
        {
            Color mycolor = Color.FromArgb(255, 215, 0);

            if (sender is TextBox)
            {
                (sender as TextBox).BackColor = mycolor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = mycolor;
            }
        }

        /// <summary>
        /// Restores a white background and tidies some fields by control name. A MaskedTextBox is
        /// set to white here although onEnter never colours it.
        /// </summary>
        private void onLeave(object sender, EventArgs e)
        {
            Color mycolor = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox textBox = sender as TextBox;
                textBox.BackColor = mycolor;
                // A declared value such as "1499.6" becomes "1500".
                if (textBox.Name.Equals("txt_Disc_DValue"))
                {
                    // The declared value is normalised to a whole number. Empty text becomes "0",
                    // and text that is not a number is left as typed.
                    double dv;
                    if (string.IsNullOrEmpty(textBox.Text)) textBox.Text = "0";
                    else if (double.TryParse(textBox.Text, out dv)) textBox.Text = Convert.ToInt32(dv).ToString();
                }
                if (textBox.Name.Equals("txt_Extra"))
                {
                    // txt_Extra is rounded and grouped, so "1234.6" becomes "1,235" and empty
                    // becomes "0"; text that is not a number throws a FormatException that nothing
                    // here catches.
                    textBox.Text = (!string.IsNullOrEmpty(textBox.Text)) ? Convert.ToDouble(textBox.Text).ToString("N0") : "0";
                }
                if (textBox.Name.Equals("txt_Disc_Weight"))
                {
                    // The weight is written with three decimals, so "1.5" becomes "1.500" and
                    // empty becomes "0".
                    textBox.Text = (!string.IsNullOrEmpty(textBox.Text)) ? Convert.ToDouble(textBox.Text).ToString("N3") : "0";
                }
            }
            else if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).BackColor = mycolor;
            }
            else if (sender is ComboBox)
            {
                (sender as ComboBox).BackColor = mycolor;
            }
        }

        /// <summary>
        /// Builds suggestions for txt_Disc_Item from the item column of every dtItem row, so dtItem
        /// must be loaded before this runs.
        /// </summary>
        private void AutoCompleteItem()
        {
            AutoCompleteStringCollection items = new AutoCompleteStringCollection();
            foreach (DataRow row in dtItem.Rows)
            {
                items.Add(row["item"].ToString());
            }
            txt_Disc_Item.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txt_Disc_Item.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txt_Disc_Item.AutoCompleteCustomSource = items;
        }

        /// <summary>
        /// Builds a suggestion collection from the mobile_to column of each dtConsingee row;
        /// dtConsingee must be loaded before this runs.
        /// </summary>
        private void AutoCompleteConsignee()
        {
            AutoCompleteStringCollection items = new AutoCompleteStringCollection();
            foreach (DataRow row in dtConsingee.Rows)
            {
                items.Add(row["mobile_to"].ToString());
            }
        }

        /// <summary>
        /// Picks a ticket series from the selected shipment type id. The first id group uses
        /// ECONOMY and falls back to DETAIN. Ids 3 and 38 use OVERLAND. The third group uses LOCAL
        /// CASH, falling back to CASH, when the selected city text equals the user's city, and CASH
        /// otherwise. Any other id leaves MaxCn empty and goes straight to the dialog. Returns true
        /// when a number was placed in txt_Disc_cnno.
        /// </summary>
        public bool GetCn()
        {
            BookingHelper blHelper = new BookingHelper();
            string MaxCn = "";
            if ((Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 2) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 33) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 39) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 42) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 43) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 57)
                || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 58) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 59) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 60))
            {
                // GetMaxCN is called a second time to assign the value once the first call showed
                // it is not empty.
                MaxCn = (string.IsNullOrEmpty(blHelper.GetMaxCN("ECONOMY")) ? "" : blHelper.GetMaxCN("ECONOMY"));
                if (MaxCn == "")
                {
                    MaxCn = (string.IsNullOrEmpty(blHelper.GetMaxCN("DETAIN")) ? "" : blHelper.GetMaxCN("DETAIN"));
                }
            }
            else if ((Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 3) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 38))
            {
                MaxCn = (string.IsNullOrEmpty(blHelper.GetMaxCN("OVERLAND")) ? "" : blHelper.GetMaxCN("OVERLAND"));
            }
            else if ((Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 17) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 20) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 21)
                || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 22) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 23) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 24) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 25) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 27)
                || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 28) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 32) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 35) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 40) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 41) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 48) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 49)
                || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 52) || (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 53))
            {
                if ((cmb_Disc_City.Text == TextBox1.Text))
                {
                    //Local Cash Tickets
                    MaxCn = (string.IsNullOrEmpty(blHelper.GetMaxCN("LOCAL CASH")) ? "" : blHelper.GetMaxCN("LOCAL CASH"));
                    if (MaxCn == "")
                    {
                        MaxCn = (string.IsNullOrEmpty(blHelper.GetMaxCN("CASH")) ? "" : blHelper.GetMaxCN("CASH"));
                    }
                }
                else
                {
                    MaxCn = (string.IsNullOrEmpty(blHelper.GetMaxCN("CASH")) ? "" : blHelper.GetMaxCN("CASH"));
                }

            }

            if (!string.IsNullOrEmpty(MaxCn))
            {
                // Dashes are inserted after the third and, counting the first dash, the seventh
                // character: "1234567890" becomes "123-4567890" and then "123-456-7890". Text
                // shorter than six characters makes the second Insert throw
                // ArgumentOutOfRangeException.
                txt_Disc_cnno.Text = MaxCn.Insert(3, "-").Insert(7, "-");
                return true;
            }
            else
            {
                txt_Disc_cnno.Text = "";
                // When no number is available a dialog asks what to do; Yes opens frmDownload
                // modally and then runs GetCn again, which can show the dialog again while no
                // number is found.
                using (frmCNsEndedDialogueBox frmC = new frmCNsEndedDialogueBox())
                {
                    var result = frmC.ShowDialog();

                    if (result == DialogResult.Yes)
                    {
                        frmDownload frmD = new frmDownload();
                        frmD.ShowDialog();
                        GetCn();
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Checks the declared value first, then computes the insurance charge from the percentage
        /// in txt_InsuranceValue and sets the amount to insurance plus rate, extra and fuel impact.
        /// A 2 percent rate has a minimum of 50 below a declared value of 2500, and any other
        /// non-zero rate has a minimum of 50 below 5000. Example: 1 percent on 4000 gives 50, while
        /// 2 percent on 10000 gives 200.
        /// </summary>
        private void CalculateInsuranceAmmount()
        {
            double insuranceAmount;
            double Dvalue;
            if (!Information.IsNumeric(txt_Disc_DValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                txt_Disc_DValue.Focus();
            }
            else if (Convert.ToDouble(txt_Disc_DValue.Text) <= 0)
            {
                MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_Disc_DValue.Focus();
            }
            else
            {
                insuranceAmount = Convert.ToDouble(txt_InsuranceValue.Text);
                Dvalue = Convert.ToDouble(txt_Disc_DValue.Text);
                if (insuranceAmount != 0)
                {
                    if (insuranceAmount == 2)
                    {
                        if (Dvalue < 2500)
                        {
                            txt_Amount.Text = ((50) + Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                            txt_InsuranceAmount.Text = ((50)).ToString("N2");
                        }
                        else
                        {
                            // Math.Round rounds halves to the nearest even number, so 2 percent of
                            // 3125, which is 62.5, becomes 62.
                            txt_Amount.Text = ((Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100)) + Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                            txt_InsuranceAmount.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100)).ToString("N2");
                        }
                    }
                    else
                    {
                        if (Dvalue < 5000)
                        {
                            txt_Amount.Text = (50 + Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                            txt_InsuranceAmount.Text = (50).ToString("N2");
                        }
                        else
                        {
                            txt_Amount.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100) + Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                            txt_InsuranceAmount.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100)).ToString("N2");
                        }
                    }
                    // For discount titles containing any of these MANGO texts, the amount is
                    // recomputed from the plain percentage with no minimum of 50, and the
                    // insurance box shows 30 per piece instead, for example 90.00 for 3 pieces.
                    // The piece count is kept in the pcs_count field.
                    if (cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY"))
                    {
                        pcs_count = Convert.ToInt32(txt_Disc_Pcs.Text);
                        txt_Amount.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100) + Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                        txt_InsuranceAmount.Text = (30 * pcs_count).ToString("N2");
                    }
                }
                else
                {
                    // With a rate of 0 the percentage charge comes to 0, so the amount is just
                    // rate plus extra plus fuel impact and the insurance box shows 0.00.
                    txt_Amount.Text =( Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100) + Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
                    txt_InsuranceAmount.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100)).ToString("N2");

                }

            }
        }

        /// <summary>
        /// Handles a new shipment type by clearing the discount first and then refreshing weight,
        /// consignment number and volumetric weight for that type.
        /// </summary>
        private void cmb_Disc_ship_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Clear_Discount();
                if (cmb_Disc_ship_type.SelectedValue != null)
                {
                    fillShipmentWeight();
                    // A new consignment number is fetched only while the counter is 0 or less and
                    // the form is not in manual mode.
                    if (Convert.ToInt32(txt_Disc_Counter.Text) <= 0)
                    {
                        if (Is_Manual_Form == 0)
                        {
                            GetCn();
                        }
                    }
                    // If the chosen discount title contains GOLOOTLO, its code is cleared and
                    // focused so it is entered again for the new type.
                    if (cmbDiscount.Text.Contains("GOLOOTLO"))
                    {
                        txt_Disc_Code.Text = "";
                        txt_Disc_Code.Focus();
                    }
                    // Presets the volumetric weight from the shipment type id; an id not listed
                    // here gets 0.25.
                    if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 21) { txt_Disc_VWeight.Text = "1"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 22) { txt_Disc_VWeight.Text = "2"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 23) { txt_Disc_VWeight.Text = "5"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 24) { txt_Disc_VWeight.Text = "10"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 32) { txt_Disc_VWeight.Text = "15"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 25) { txt_Disc_VWeight.Text = "25"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 2) { txt_Disc_VWeight.Text = "5"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 42) { txt_Disc_VWeight.Text = "10"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 33) { txt_Disc_VWeight.Text = "25"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 39) { txt_Disc_VWeight.Text = "5"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 43) { txt_Disc_VWeight.Text = "10"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 38) { txt_Disc_VWeight.Text = "10"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 3) { txt_Disc_VWeight.Text = "10"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 17) { txt_Disc_VWeight.Text = "0.25"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 20) { txt_Disc_VWeight.Text = "0.25"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 48) { txt_Disc_VWeight.Text = "0.25"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 49) { txt_Disc_VWeight.Text = "0.25"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 52) { txt_Disc_VWeight.Text = "3"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 53) { txt_Disc_VWeight.Text = "20"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 57) { txt_Disc_VWeight.Text = "15"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 58) { txt_Disc_VWeight.Text = "20"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 59) { txt_Disc_VWeight.Text = "50"; }
                    else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 60) { txt_Disc_VWeight.Text = "100"; }
                    else { txt_Disc_VWeight.Text = "0.25"; }
                    // Changing the volumetric text does not run the weight box's TextChanged
                    // handler, so it is called directly to recompute the values that depend on
                    // both weights.
                    txt_Disc_Weight_TextChanged_1(txt_Disc_Weight, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above stops the rest of them and only its message is
                // shown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
