/*
 * Runs the NorroBex gift booking form from start to finish. The constructor loads the product
 * lists, SMS templates, colour zones, MTD times and the consignee table, then binds each combo. It
 * detaches each combo's handler while binding and reattaches it afterwards. Choosing a city fills
 * the categories, and choosing a category then fills the products. The amount methods rebuild the
 * product, VAS-tax and gross boxes from the two grids and text boxes. GetCn and PrintSlip handle
 * the CN number and the printed slip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public partial class FrmNorroBexs : Form
    {
        /// <summary>
        /// Province tax percentage, refreshed on each CalculateVASGst call; for example 17 means
        /// 17%.
        /// </summary>
        private double gst_per = 0;
        /// <summary>
        /// Service share of the product total, set by CalculateTotalProductAmount as total quantity
        /// times 200.
        /// </summary>
        private double LeopardsServiceAmount = 0;
        /// <summary>
        /// Picks the list that cmb_City_SelectedIndexChanged filters: the international list when
        /// true, the local one otherwise.
        /// </summary>
        private bool is_intl = false;
        private bool SameDayDelivery = false;
        /// <summary>
        /// A 0/1 flag that every CheckDeliveryAndOtherExistinVAS call resets and recomputes from
        /// the VAS grid.
        /// </summary>
        private int deliveryVasFound = 0;
        private MtdHelper mh = new MtdHelper();
        private DataTable dtConsingee;
        private List<Product> listnorrobexprod;
        private List<Product> listnorrobexprodIntl;
        private List<NorroBexSms> listNorroBexSms;
        /// <summary>
        /// Static, so all instances of the form share it; each new form reloads it.
        /// </summary>
        private static List<ColorZone> listZones;

        public FrmNorroBexs()
        {
            InitializeComponent();
            try
            {
                ProductNorroBexHelper productHelper = new ProductNorroBexHelper();
                // Only the local list passes through GetSelectedVFPNorroBex; the international
                // list is kept as loaded.
                listnorrobexprod = productHelper.getAllProducts().Where(GetSelectedVFPNorroBex).ToList();
                listnorrobexprodIntl = productHelper.getAllProductsIntl();
                listNorroBexSms = productHelper.getSms();
                listZones = new CityHelper().getColorZone();
                // Yields one entry per GetMtdId key, built by GetMtd from that key's group.
                listMtds = mh.getMtdTimesForNorroBex().Where(GetPredicatMtd).GroupBy(GetMtdId, GetMtd).ToList();
                dtConsingee = new BookingHelper().FillConsignee();

                cmb_ship_type.DataSource = new ShipmentHelper().getAllShipments();
                cmb_ship_type.DisplayMember = "Geo_Area_Type";
                cmb_ship_type.ValueMember = "Shipment_Code_Id";

                // The handler is detached so that binding and clearing the selection do not fire
                // it against half-set data.
                cmb_vas.SelectedIndexChanged -= cmb_vas_SelectedIndexChanged;
                cmb_vas.DataSource = new VASHelper().getAllVas().Where(GetPredicatVas).ToList();
                cmb_vas.DisplayMember = "Title";
                cmb_vas.ValueMember = "Id";
                cmb_vas.SelectedIndex = -1;
                cmb_vas.SelectedIndexChanged += cmb_vas_SelectedIndexChanged;

                // Unlike the city and VAS combos, this combo and the message combo keep their
                // first item selected after binding.
                cmb_mtd_time.SelectedIndexChanged -= cmb_mtd_time_SelectedIndexChanged;
                cmb_mtd_time.DataSource = listMtds;
                cmb_mtd_time.DisplayMember = "Delivery_Time";
                cmb_mtd_time.ValueMember = "Id";
                cmb_mtd_time.SelectedIndexChanged += cmb_mtd_time_SelectedIndexChanged;

                cmb_Msg.SelectedIndexChanged -= cmb_Msg_SelectedIndexChanged;
                cmb_Msg.DataSource = listNorroBexSms;
                cmb_Msg.DisplayMember = "Message_Name";
                cmb_Msg.ValueMember = "Message_Id";
                cmb_Msg.SelectedIndexChanged += cmb_Msg_SelectedIndexChanged;

                // From_Clear and GetCn run only after the destination combo is bound.
                ComboloadDestination(listnorrobexprod);
                From_Clear();
                GetCn();
            }
            catch (Exception ex)
            {
                // Any failure is only shown as a message, so the form still opens with whatever
                // was bound before the exception.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// One destination per product city: the value is the product city id, the text its name.
        /// </summary>
        private void ComboloadDestination(List<Product> prodList)
        {
            cmb_City.SelectedIndexChanged -= cmb_City_SelectedIndexChanged;
            // One entry per GetPadleftString key, produced by GetProduct and sorted by CityName.
            cmb_City.DataSource = prodList.GroupBy(GetPadleftString, GetProduct).OrderBy(p => p.CityName).ToList();
            cmb_City.DisplayMember = "CityName";
            cmb_City.ValueMember = "GW_City_Id";
            cmb_City.SelectedIndex = -1;
            cmb_City.SelectedIndexChanged += cmb_City_SelectedIndexChanged;
        }

        /// <summary>
        /// The categories of the category table that have products in the chosen city.
        /// </summary>
        private void cmb_City_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no city selected, the category and product combos are left untouched.
                if (cmb_City.SelectedIndex == -1)
                    return;
                List<Product> cityProducts = (is_intl ? listnorrobexprodIntl : listnorrobexprod).Where(GetPredicat3).ToList();
                // Keeps only categories that have at least one product in cityProducts, in the
                // order of the category table; the list may be empty.
                List<Category> categories = new CategoryHelper().getCategory().Where(c => cityProducts.Any(p => p.CategoryId == c.Id)).ToList();
                cmb_Category.SelectedIndexChanged -= cmb_Category_SelectedIndexChanged;
                cmb_Category.DataSource = categories;
                cmb_Category.DisplayMember = "Name";
                cmb_Category.ValueMember = "Id";
                cmb_Category.SelectedIndex = -1;
                cmb_Category.SelectedIndexChanged += cmb_Category_SelectedIndexChanged;
                // Products and MTD depend on the city, so they are cleared until a category is
                // chosen again.
                cmb_Products.DataSource = null;
                ClearMtd();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the products of the chosen city and category. When the category holds no product
        /// locally, the product list is downloaded again first.
        /// </summary>
        private void DownloadProductUsingAPI()
        {
            try
            {
                // A null selection converts to 0.
                int categoryId = Convert.ToInt32(cmb_Category.SelectedValue);
                ProductNorroBexHelper productHelper = new ProductNorroBexHelper();
                // After a download, both in-memory lists are reloaded so later city changes see
                // the new data; an empty download leaves them as they were.
                if (CheckProductZero(categoryId))
                {
                    List<Product> list = new WebService().DataDownloadNorroBexProducts<Product>("http://www.shipping.example:8082/api/norrobex?a=0&lut=0");
                    if (list.Count > 0)
                    {
                        productHelper.SaveNorroBexProductListwithCitiesIDandProductID(list);
                        listnorrobexprod = productHelper.getAllProducts().Where(GetSelectedVFPNorroBex).ToList();
                        listnorrobexprodIntl = productHelper.getAllProductsIntl();
                    }
                }
                // Products are read through the helper by city and category, not from the
                // in-memory lists, and each passes through GetProductName before binding.
                List<Product> products = productHelper.getProductNorroBexList(Convert.ToInt32(cmb_City.SelectedValue), categoryId);
                products.ForEach(GetProductName);
                cmb_Products.DataSource = products;
                cmb_Products.DisplayMember = "ProductName";
                cmb_Products.ValueMember = "VariantId";
                cmb_Products.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Column 5 holds price times quantity, the price carrying 200 of service per unit; the
        /// product amount is that total less the service.
        /// </summary>
        public void CalculateTotalProductAmount()
        {
            // For example, rows with quantities 2 and 1 and column-5 values 2400 and 1500 give
            // total 3900, service 600 and products 3300. An empty grid gives zeros. txt_Extra and
            // txt_Mtd_Amount must hold numbers.
            double total = 0, qty = 0;
            foreach (DataGridViewRow row in dg_Products.Rows)
            {
                total += Convert.ToDouble(row.Cells[5].Value);
                qty += Convert.ToDouble(row.Cells[4].Value);
            }
            LeopardsServiceAmount = qty * 200;
            txtProductsAmount.Text = (total - LeopardsServiceAmount).ToString("N2");
            txtTotalProductAmountWithLeopardsService.Text = total.ToString("N2");
            // The gross here always includes the MTD amount, whereas CalculateMTDInGross(false)
            // leaves it out.
            txt_Amount.Text = (total + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text)).ToString("N2");
        }

        /// <summary>
        /// Splits the VAS total into net and tax at the province rate, as the products are split.
        /// </summary>
        public void CalculateVASGst()
        {
            try
            {
                gst_per = new GstHelper().GetGstByProvince(comFunction.d_Province).Gst;
                // Gross-to-net divisor; with 17% it is 1.17, so an extra of 1170 gives net 1000
                // and tax 170, both rounded to whole units.
                double dblgst = (gst_per / 100) + 1;
                double vasNet = Math.Round(Convert.ToDouble(txt_Extra.Text) / dblgst);
                txtVasNet.Text = vasNet.ToString("N2");
                txtVasGst.Text = (Math.Round(Convert.ToDouble(txt_Extra.Text)) - vasNet).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the gross from the displayed with-service total, so CalculateTotalProductAmount
        /// must have filled that box first; the MTD amount is added only when IsMTD is true.
        /// </summary>
        public void CalculateMTDInGross(bool IsMTD)
        {
            double mtd = IsMTD ? Convert.ToDouble(txt_Mtd_Amount.Text) : 0;
            txt_Amount.Text = (Convert.ToDouble(txtTotalProductAmountWithLeopardsService.Text) + Convert.ToDouble(txt_Extra.Text) + mtd).ToString("N2");
        }

        /// <summary>
        /// Returns the number of VAS rows; deliveryVasFound is set to 1 when one of them is a delivery service
        /// (same day 17, Sunday 19, midnight 20), which rules out timed delivery.
        /// </summary>
        private int CheckDeliveryAndOtherExistinVAS()
        {
            deliveryVasFound = 0;
            foreach (DataGridViewRow row in dg_vas.Rows)
            {
                // Column 0 holds the VAS id.
                int id = Convert.ToInt32(row.Cells[0].Value);
                if (id == 17 || id == 19 || id == 20)
                    deliveryVasFound = 1;
            }
            return dg_vas.Rows.Count;
        }

        /// <summary>
        /// A gift booking is a cash booking (client 999999): its CN is the next of the CASH series.
        /// </summary>
        public void GetCn()
        {
            BookingHelper bh = new BookingHelper();
            txt_cnno.Text = "";
            // The CASH maximum is formatted by inserting dashes, so "123456789" becomes
            // "123-456-789". It needs at least six characters for the second insert, and
            // exceptions are not caught here.
            this.txt_cnno.Text = string.IsNullOrEmpty(bh.GetMaxCN("CASH")) ? "" : bh.GetMaxCN("CASH").Insert(3, "-").Insert(7, "-");
        }

        /// <summary>
        /// Prints the NorroBex slip of a CN given without the city code; a reprint marks it printed.
        /// </summary>
        public void PrintSlip(string cn, bool isReprint)
        {
            try
            {
                // A blank or whitespace-only CN stops here with a message.
                if (string.IsNullOrEmpty(cn.Trim()))
                {
                    MessageBox.Show("CN cannot be left empty.");
                    return;
                }
                // Dashes are removed and the number is left-padded to 9 digits before the city
                // code is prefixed; for example, "45" becomes the city code followed by
                // "000000045". Longer input is not cut.
                string cn_no = comFunction.d_City_code + cn.Replace("-", "").Trim().PadLeft(9, '0');
                PrintNorroBexReceipt(cn_no);
                // The print status is updated only on reprint and only after printing succeeds; if
                // printing throws, the status stays as it was.
                if (isReprint)
                    new BookingHelper().UpdatePrintStatus(cn_no);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
