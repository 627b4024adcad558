/*
 * Backs a form that collects a consignment's products, value-added services (VAS), MTD choice and
 * shipper and consignee details. It splits amounts into net and GST parts, validates the entries,
 * turns grid rows into Product and VasBooking lists keyed by one CN number, and prints a slip with
 * a QR code. The GST rate lives in the shared field gst_per: CalculateGstProductAndLeopardsService
 * loads it for comFunction.d_Province, CalculateLeopardsGstTax and CalculteProduct_NET_Gst read
 * it, and From_Clear sets it to 0, which makes their divisor 1 until it is loaded again.
 * CalculteProduct_NET_Gst also sets LeopardsServiceAmount to 200, which the first method splits on
 * its next call. Most methods catch exceptions and show the message instead of passing them on.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using eDAL;
using eDAL.Reports;
using Microsoft.VisualBasic;
using CrystalDecisions.Windows.Forms;
using Control = System.Windows.Forms.Control;
using Font = System.Drawing.Font;
using IWin32Window = System.Windows.Forms.IWin32Window;
using System.Data.SqlClient;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

#endregion

namespace DravoLio
{
    public partial class FrmNorroBexs : Form
    {
        #region Methods

        /// <summary>
        /// Splits both txtProductsAmount and LeopardsServiceAmount into a net part and a tax part
        /// using the divisor 1 + rate/100. The net part is rounded to a whole number and the tax is
        /// the rounded gross minus it, so the two always add back to the rounded gross: with a
        /// divisor of 1.16, 1160 gives 1000 net and 160 tax. A non-numeric amount or a failed
        /// lookup ends in a message box, and the boxes not yet written keep their old text.
        /// </summary>
        public void CalculateGstProductAndLeopardsService()
        {
            try
            {
                eDAL.GstHelper obj = new eDAL.GstHelper();
                var province = obj.GetGstByProvince(comFunction.d_Province);
                // The province rate is fetched on every call and kept in gst_per, form state that
                // CalculateLeopardsGstTax and CalculteProduct_NET_Gst read, so this method has to
                // run first for them to use the province rate.
                gst_per = province.Gst;
                double dblgstpro = (gst_per / 100) + 1;
                double  productamountwithoutgst = Math.Round(Convert.ToDouble(txtProductsAmount.Text) / dblgstpro);
                double productnettax = (Math.Round(Convert.ToDouble(txtProductsAmount.Text))) - productamountwithoutgst;
                txtProductNetAmount.Text = productamountwithoutgst.ToString("N2");
                txtProductGst.Text = productnettax.ToString("N2");

                double dblgstleo = (gst_per / 100) + 1;
                // LeopardsServiceAmount is not read from a text box here; it holds whatever was
                // last assigned to the field, and CalculteProduct_NET_Gst assigns 200.
                double leopardservicewithogst = Math.Round(Convert.ToDouble(LeopardsServiceAmount) / dblgstleo);
                double leopardsservicetax = (Math.Round(Convert.ToDouble(LeopardsServiceAmount))) - leopardservicewithogst;
                txtLeopardsService.Text = leopardservicewithogst.ToString("N2");
                txtLeopardsGst.Text = leopardsservicetax.ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //For Services
        public void CalculateLeopardsGstTax()
        {
            try
            {
                // Here the divisor is built from gst_per, so the result depends on the
                // province rate held in that field.
                double dblgst = (gst_per / 100) + 1;
                // Only the product amount is split here, with the same rounding as the first
                // method; the service and service GST boxes keep their text.
                double productamountwithoutgst = Math.Round(Convert.ToDouble(txtProductsAmount.Text) / dblgst);
                double productnettax = (Math.Round(Convert.ToDouble(txtProductsAmount.Text))) - productamountwithoutgst;
                txtProductNetAmount.Text = productamountwithoutgst.ToString("N2");
                txtProductGst.Text = productnettax.ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Adds up the whole-number amounts in column 3 of the VAS grid, shows that sum in
        /// txt_Extra and puts the bill in txt_Amount as the product-with-service total plus the MTD
        /// amount plus the VAS sum. Example: a total of 1500, MTD of 100 and VAS rows of 50 and 30
        /// give 80 as extra and 1680 as the amount, both formatted N2.
        /// </summary>
        public void CalculateTotalVas()
        {
            try
            {
                var tf = 0;
                foreach (DataGridViewRow row in dg_vas.Rows)
                {
                    // Column 0 is hidden inside the loop, so with an empty grid it is not touched
                    // and the sum stays 0, making the bill just product total plus MTD.
                    dg_vas.Columns[0].Visible = false;
                    // A null cell in columns 0 to 3 throws at ToString, so txt_Extra and
                    // txt_Amount keep their previous text and only the message is shown.
                    var vas_id = row.Cells[0].Value.ToString();
                    var vas_name = row.Cells[1].Value.ToString();
                    var vas_code = row.Cells[2].Value.ToString();
                    // Convert.ToInt32 needs a whole-number string; a cell value such as "50.5"
                    // throws.
                    int vas_amt = Convert.ToInt32(row.Cells[3].Value.ToString());
                    tf = tf + vas_amt;
                }
                txt_Extra.Text = Convert.ToDouble(tf).ToString("N2");
                var billamt = Convert.ToDouble(txtTotalProductAmountWithLeopardsService.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(tf);
                txt_Amount.Text = Convert.ToDouble(billamt).ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets the tab stops of the five shipper controls from chkSame. Unchecked, all five are
        /// tab stops. Checked, they become tab stops only while the shipper mobile, name or address
        /// is blank, so Tab skips a shipper block that is already filled in.
        /// </summary>
        public void SameShipperTabCheck()
        {
            try
            {
                if (chkSame.Checked == false)
                {
                    txt_FromMob.TabStop = true;
                    txt_FromPhone.TabStop = true;
                    txt_FromName.TabStop = true;
                    txt_FromAdd.TabStop = true;
                    chkboxpromolock.TabStop = true;
                }
                else
                {
                    txt_FromMob.TabStop = (string.IsNullOrWhiteSpace(@txt_FromMob.Text) || string.IsNullOrWhiteSpace(@txt_FromName.Text) || string.IsNullOrWhiteSpace(@txt_FromAdd.Text));
                    // The chain copies one value down, so all five controls always end with the
                    // same TabStop value.
                    txt_FromPhone.TabStop = txt_FromMob.TabStop;
                    txt_FromName.TabStop = txt_FromPhone.TabStop;
                    txt_FromAdd.TabStop = txt_FromName.TabStop;
                    chkboxpromolock.TabStop = txt_FromAdd.TabStop;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region dt NorroBex Update Products against selected category

        /// <summary>
        /// Despite its name, this deletes every NorroBexProducts row for the category. The id is
        /// joined straight into the SQL text, which only works because it is an int. The result is
        /// whatever InserRecord reports, and false if an exception is caught.
        /// </summary>
        private bool UpdatedSelectedCategory(int CategoryID)
        {
            bool result = false;
            string qry;

            try
            {

                qry = "delete from NorroBexProducts where CategoryId=" + CategoryID;
                result = GlobalVariables.InserRecord(qry);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Returns false only when the first NorroBexProducts row for the category has a ProductID
        /// above 0; an empty result, a null table, a ProductID of 0 or below, or a caught exception
        /// (such as a null ProductID failing to convert) all give true.
        /// </summary>
        private bool CheckProductZero(int CategoryID)
        {
            bool result = true;
            string qry;
            try
            {
                // The int id is joined into the SQL text, and TOP 1 limits the check to a single
                // row.
                qry = "Select top 1*  from NorroBexProducts where CategoryId=" + CategoryID;
                DataTable dt = new DataTable();

                // The empty table made above is replaced by the query result, which can be null;
                // the null test covers that case.
                dt = GlobalVariables.GetDataTableByQry(qry);
                if (dt != null && dt.Rows.Count > 0)
                {
                    var Id = Convert.ToInt64(dt.Rows[0]["ProductID"].ToString());
                    if (Id > 0)
                    {
                        //cat procdts found
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return result;
        }

        #endregion


        /// <summary>
        /// Checks fields in a fixed order and stops at the first problem, showing a message and
        /// moving focus to that field, so the user fixes one field at a time. Returns true only
        /// when every check passes; an exception raised during the checks goes to the caller
        /// instead of being shown here.
        /// </summary>
        private bool ValidateForm()
        {
            try
            {
                if (string.IsNullOrEmpty(txt_cnno.Text.Trim()))
                {
                    txt_cnno.Focus();
                    MessageBox.Show("Please enter a valid Consignment No.");
                    return false;
                }
                // Destination and category are checked by their Text, not by whether an item is
                // selected in the list.
                if (string.IsNullOrEmpty(cmb_City.Text.Trim()))
                {
                    MessageBox.Show("Please Select Destination");
                    cmb_City.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cmb_Category.Text.Trim()))
                {
                    MessageBox.Show("Please Select Category");
                    cmb_Category.Focus();
                    return false;
                }
                if (dg_Products.Rows.Count == 0)
                {
                    MessageBox.Show("Please add the Product in Grid");
                    cmb_Products.Focus();
                    return false;

                }
                // is_intl decides which consignee mobile box is required: txt_cons_mob must be
                // non-blank, while txt_Mobto only fails when it still holds the "03" prefix that
                // From_Clear writes.
                if (is_intl)
                {
                    if (string.IsNullOrEmpty(txt_cons_mob.Text.Trim()))
                    {
                        txt_cons_mob.Focus();
                        MessageBox.Show("Please enter consignee Mobile Number.");
                        return false;
                    }
                }
                else
                {
                    if (txt_Mobto.Text.Trim() == "03")
                    {
                        txt_Mobto.Focus();
                        MessageBox.Show("Please enter consignee Mobile Number.");
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(txt_ToName.Text.Trim()))
                {
                    txt_ToName.Focus();
                    MessageBox.Show("Please enter consignee name.");
                    return false;
                }

                //check minimum characters length
                
                if (!(txt_ToName.Text.Length >= 3))
                {
                    // The length test counts the untrimmed text, so surrounding spaces count
                    // toward the 3 characters, while the emptiness test above trims.
                    txt_ToName.Focus();
                    MessageBox.Show("Minimum 3 Characters Required");
                    return false;
                }
                
                if (string.IsNullOrEmpty(txt_AddTo.Text.Trim()))
                {
                    txt_AddTo.Focus();
                    MessageBox.Show("Please enter consignee address.");
                    return false;
                }
                // The address length is also counted untrimmed: 24 letters plus a trailing space
                // reach the 25-character minimum.
                if (!(txt_AddTo.Text.Length >= 25))
                {
                    txt_AddTo.Focus();
                    MessageBox.Show("Minimum Address length 25 Required");
                    return false;
                }


                //Shipper controls
                if (txt_FromMob.Text.Trim() == "03")
                {
                    // As with the consignee, a shipper mobile left at the "03" prefix counts as
                    // empty; any other text, including a short one, passes.
                    txt_FromMob.Focus();
                    MessageBox.Show("Please enter Shipper Mobile Number.");
                    return false;
                }
                if (string.IsNullOrEmpty(txt_FromName.Text.Trim()))
                {
                    MessageBox.Show("Please enter shipper name.");
                    txt_FromName.Focus();
                    return false;
                }
                // Only the exact text "0", the value From_Clear writes, is rejected by this
                // comparison.
                if (txtTotalProductAmountWithLeopardsService.Text.Trim() == "0")
                {
                    txtTotalProductAmountWithLeopardsService.Focus();
                    MessageBox.Show("Please enter Product Amount.");
                    return false;
                }

                //MTD
                if (chkMtd.Checked) //true
                {
                    // With MTD ticked a time slot must be chosen in cmb_mtd_time; SelectedValue is
                    // null while nothing is selected.
                    if (cmb_mtd_time.SelectedValue == null)
                    {
                        MessageBox.Show("If not apply MTD then Please Unchceck MTD");
                        chkMtd.Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        #endregion

        #region AddVasBookingDetail

        /// <summary>
        /// Turns each VAS grid row into a VasBooking with the id from column 0, the code from
        /// column 2 and the amount from column 3. Returns an empty list for an empty grid and null
        /// after an error, so callers receive either.
        /// </summary>
        public List<VasBooking> AddVasBookingDetail()
        {
            try
            {
                //Vas Amounrt 
                List<VasBooking> PlBooking = new List<VasBooking>();
                if (dg_vas.Rows.Count > 0)
                {
                    VASHelper vh = new VASHelper();
                    foreach (DataGridViewRow dgb in dg_vas.Rows)
                    {
                        // The CN number is the city code followed by the entered CN with every '-'
                        // removed, so "12-345" becomes d_City_code + "12345";
                        // AddProductBookingDetail builds it the same way, which keeps VAS and
                        // product records on one key.
                        var vasbokobj = new VasBooking
                        {
                            Vas_Id = Convert.ToInt32(dgb.Cells[0].Value.ToString()),
                            Vas_Code = dgb.Cells[2].Value.ToString(),
                            CN_Number = (comFunction.d_City_code) + this.txt_cnno.Text.Replace("-", ""),
                            Vas_Amount = Convert.ToInt32(dgb.Cells[3].Value.ToString()),
                        };
                        PlBooking.Add(vasbokobj);
                    }
                }
                return PlBooking;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        #endregion

        #region AddProductBookingDetail
        /// <summary>
        /// Builds one Product per grid row. ProductId, Vendor and Weight come from listnorrobexprod
        /// by variant. If the variant is missing there, they fall back to defaults (ProductId
        /// becomes 0). Returns null after an error.
        /// </summary>
        public List<Product> AddProductBookingDetail()
        {
            try
            {
                //Product detail
                List<Product> PlProBooking = new List<Product>();
                if (dg_Products.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dgb in dg_Products.Rows)
                    {
                        var p = new Product();
                        p.CN_Number = (comFunction.d_City_code) + this.txt_cnno.Text.Replace("-", "");
                        p.CategoryId = Convert.ToInt32(dgb.Cells[0].Value.ToString());
                        p.VariantId = Convert.ToInt64(dgb.Cells[1].Value.ToString());
                        // Each of the three lookups scans listnorrobexprod separately; if several
                        // entries share the variant, the first one in list order supplies the
                        // value.
                        p.ProductId = Convert.ToInt64(listnorrobexprod.Where(x => x.VariantId == p.VariantId).Select(x => x.ProductId).FirstOrDefault());
                        p.Vendor = listnorrobexprod.Where(x => x.VariantId == p.VariantId).Select(x => x.Vendor).FirstOrDefault();
                        p.ProductName = dgb.Cells[2].Value.ToString();
                        // Unit price, quantity and gross amount must be whole-number strings, or
                        // Convert.ToInt32 throws and the whole method returns null.
                        p.UnitPrice = Convert.ToInt32(dgb.Cells[3].Value.ToString());
                        p.ProdQty = Convert.ToInt32(dgb.Cells[4].Value.ToString());
                        p.GrossAmount = Convert.ToInt32(dgb.Cells[5].Value.ToString());
                        p.Weight = listnorrobexprod.Where(x => x.VariantId == p.VariantId).Select(x => x.Weight).FirstOrDefault();
                        p.CategoryName = dgb.Cells["CategoryName"].Value.ToString();
                        p.Sku = dgb.Cells["SkuCode"].Value.ToString();
                        // These three cells are read by column name while the others are read by
                        // index, so both the names and the column order of dg_Products matter.
                        p.ProductMinDeliveryDays = Convert.ToInt32(dgb.Cells["MinDeliveryDays"].Value.ToString());
                        p.Express_Id = comFunction.Express_Id;

                        // The split uses this row's gross amount and quantity with the current
                        // gst_per, and sets LeopardsServiceAmount to 200 as a side effect. Each of
                        // the four parts is rounded to a whole number with Math.Round, which
                        // rounds halves to even, so 2.5 becomes 2.
                        var ProductServiceWithSalesTax = CalculteProduct_NET_Gst(p.GrossAmount, p.ProdQty).ToList();
                        if (ProductServiceWithSalesTax.Count > 0 && ProductServiceWithSalesTax != null)
                        {
                            p.ProductNetAmount = Math.Round(Convert.ToDouble(ProductServiceWithSalesTax.Select(x => x.ProductNetAmount).FirstOrDefault()));
                            p.ProductGstAmount = Math.Round(Convert.ToDouble(ProductServiceWithSalesTax.Select(x => x.ProductGstAmount).FirstOrDefault()));
                            p.ProductServiceNetAmount = Math.Round(Convert.ToDouble(ProductServiceWithSalesTax.Select(x => x.ProductServiceNetAmount).FirstOrDefault()));
                            p.ProductServiceGstAmount = Math.Round(Convert.ToDouble(ProductServiceWithSalesTax.Select(x => x.ProductServiceGstAmount).FirstOrDefault()));

                        }
                        // Column 6 holds the delivery date text, which AutoChangeDateInProductGrid
                        // can overwrite with today's date.
                        p.Delivery_Date = dgb.Cells[6].Value.ToString();

                        // LUT is the milliseconds from 1970-01-01 to the local clock time, since
                        // DateTime.Now is local and the epoch value carries no time zone.
                        TimeSpan t = DateTime.Now - new DateTime(1970, 1, 1);
                        long LutDateTime = (long)t.TotalMilliseconds;
                        p.LUT = LutDateTime;
                        PlProBooking.Add(p);
                    }
                }
                return PlProBooking;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Splits a row's gross amount into product and service parts: the service is a fixed 200
        /// per unit, and each part is divided by 1 + gst_per/100 to get the net, with GST as the
        /// remainder. Example with a divisor of 1.16, gross 2600 and quantity 2: the service of 400
        /// gives 344.83 net and 55.17 GST, and the remaining 2200 gives 1896.55 net and 303.45 GST.
        /// Values are not rounded here; the list holds one entry, or none if the try block throws.
        /// </summary>
        public List<AmountList> CalculteProduct_NET_Gst(double GrossAmountProduct, double Qty)
        {
            List<AmountList> lstKey = new List<AmountList>();
            AmountList obj = new AmountList();

            try
            {
                LeopardsServiceAmount = 200;
                // The service share is removed before any tax split, so GrossAmountProduct now
                // holds only the product part; a gross below 200 per unit makes that part
                // negative.
                GrossAmountProduct = GrossAmountProduct- (LeopardsServiceAmount * (Qty));
                double dblgst = (gst_per / 100) + 1;
                double ProductAmountWithOutGst = GrossAmountProduct / dblgst;

                double ProductGstAmount = GrossAmountProduct - ProductAmountWithOutGst;
                double ProductServiceWithoutGST = ((LeopardsServiceAmount * Qty) / dblgst);
                double ProductServiceGstAmount = (LeopardsServiceAmount*Qty) - ProductServiceWithoutGST;

                obj.ProductNetAmount = ProductAmountWithOutGst;
                obj.ProductGstAmount = ProductGstAmount;
                obj.ProductServiceNetAmount = ProductServiceWithoutGST;
                obj.ProductServiceGstAmount = ProductServiceGstAmount;

                lstKey.Add(obj);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return lstKey;
        }
        #endregion

        #region ClearField

        /// <summary>
        /// Resets the form for the next entry: clears both grids and the inputs, puts "03" back in
        /// both mobile boxes, zeroes the amount boxes and gst_per, and unticks and hides the MTD
        /// choices.
        /// </summary>
        private void From_Clear()
        {
            gst_per = 0;
            txtProductPrice.Text = "";
            txtQty.Text = "1";
            dg_Products.Rows.Clear()
                ;
            dg_Products.Refresh();
            cmb_vas.SelectedIndex = -1;
            dg_vas.Rows.Clear();
            dg_vas.Refresh();
            txtVasAmount.Clear();
            txt_Mobto.Text = "03";
            txt_Phto.Clear();
            txt_ToName.Clear();
            txt_AddTo.Clear();
            txt_FromMob.Text = "03";
            txt_cons_mob.Text = "";
            txt_FromPhone.Clear();
            txt_FromCnic.Clear();
            txt_FromNtn.Clear();
            txt_FromName.Clear();
            txt_FromAdd.Clear();
            txtProductsAmount.Text = "0";
            txtProductNetAmount.Text = "0";
            txtProductGst.Text = "0";
            txtLeopardsService.Text = "0";
            txtLeopardsGst.Text = "0";
            txtVasNet.Text = "0";
            txtVasGst.Text = "0";
            txtTotalProductAmountWithLeopardsService.Text = "0";
            txt_Extra.Text = "0";
            txt_Amount.Text = "0";
            var tomorroeday = DateTime.Today;
            var tomorrow = tomorroeday.AddDays(1);
            // Today is excluded: the earliest MTD date the picker allows is tomorrow, and the
            // picker starts on it.
            txt_mtd_date.MinDate = tomorrow;
            txt_mtd_date.Value = tomorrow;
            cmb_City.Enabled = true;
            txt_Mtd_Amount.Text = "0";
            cmb_mtd_time.SelectedIndex = -1;
            chkMtd.Checked = false;
            txtRemarks.Text = "";
            txt_mtd_date.Enabled = true;
            ClearMtd();
            cmb_mtd_time.Visible = false;
            cmb_Msg.SelectedIndex = -1;
            txtMsg.Text = "";
            // Each combo's SelectedIndexChanged handler is detached while its index goes to -1 and
            // attached again right after, so clearing does not run the product, category or city
            // selection logic.
            cmb_Products.SelectedIndexChanged -= cmb_Products_SelectedIndexChanged;
            cmb_Products.SelectedIndex = -1;
            cmb_Products.SelectedIndexChanged += cmb_Products_SelectedIndexChanged;
            cmb_Category.SelectedIndexChanged -= cmb_Category_SelectedIndexChanged;
            cmb_Category.SelectedIndex = -1;
            cmb_Category.SelectedIndexChanged += cmb_Category_SelectedIndexChanged;
            cmb_City.SelectedIndexChanged -= cmb_City_SelectedIndexChanged;
            cmb_City.SelectedIndex = -1;
            cmb_City.SelectedIndexChanged += cmb_City_SelectedIndexChanged;
        }
        #endregion

        #region Print NorroBex Lable



        /// <summary>
        /// Prints one slip for the booking returned for cn_lst. It loads the booking rows, appends
        /// a row per VAS of the first row's CN, labels every row with the provincial sales tax and
        /// total GST, writes a QR code of the CN number to a temp file, points the report's picUrl
        /// formula at it and prints to comFunction.DefaultPrinterName. Only SqlException is caught
        /// here; other errors reach the caller, and the temp file is deleted, if it exists,
        /// whatever happens.
        /// </summary>
        public void PrintNorroBexReceipt(string cn_lst)
        {
            NorroBexSlip slipReport = new NorroBexSlip();
            DataTable dt = new DataTable();
            ProductNorroBexHelper productHelper = new ProductNorroBexHelper();
            string tempFilePath = "";
            try
            {
                // cn_lst is passed straight to PrintNorroBexBooking; VAS rows are looked up only
                // for the CN of the first returned row.
                dt = productHelper.PrintNorroBexBooking(cn_lst);
                var cn_no = dt.Rows[0]["Cn_Number"].ToString();
                VASHelper vasHelper = new VASHelper();
                DataTable dtv = new DataTable();
                dtv = vasHelper.GetVasDetail(cn_no);
                foreach (DataRow dtivas in dtv.Rows)
                {
                    // Each VAS becomes an extra slip line with quantity 1, unit and gross price
                    // equal to the VAS amount, a name of title, " - ", code and " (VAS)", tax
                    // fields of 0, and header values copied from the first booking row.
                    var newRow = dt.NewRow();
                    newRow["CN_Number"] = dtivas["CN_Number"].ToString();
                    newRow["Discount"] = 0;
                    newRow["Is_Manual"] = 0;
                    newRow["Express_Id"] = dt.Rows[0]["express_Id"];
                    newRow["Rate"] = dt.Rows[0]["Rate"];
                    newRow["Extras"] = dt.Rows[0]["Extras"];
                    newRow["cour_name"] = dt.Rows[0]["cour_name"];
                    newRow["gst"] = 0;
                    newRow["pcs"] = dt.Rows[0]["pcs"];
                    newRow["Mtd_Amount"] = dt.Rows[0]["Mtd_Amount"];
                    newRow["Net_Amount"] = dt.Rows[0]["Net_Amount"];
                    newRow["Gross_Amount"] = dt.Rows[0]["Gross_Amount"];
                    newRow["Payable_Amount"] = dt.Rows[0]["Payable_Amount"];
                    newRow["Amount"] = dt.Rows[0]["Amount"];
                    newRow["Insurance_Amount"] = 0;
                    newRow["Gst_per"] = 0;
                    newRow["Is_Discount"] = 0;
                    newRow["Is_Sms_send"] = 0;
                    newRow["Insurance"] = 0;
                    newRow["gst_val"] = 0;
                    newRow["Qty"] = 1;
                    newRow["ProductName"] = dtivas["Title"].ToString()+" - "+dtivas["Vas_Code1"].ToString()+" (VAS)";
                    newRow["UnitPrice"] = Convert.ToDouble(dtivas["Vas_Amount"].ToString());
                    newRow["ProductGrossAmount"] = Convert.ToDouble(dtivas["Vas_Amount"].ToString());
                    newRow["Is_Print"] = 0;
                    dt.Rows.Add(newRow);
                }

                if (dt.Rows.Count == 0)
                {
                    throw new ArgumentException("No CN found.CN has not been booked.");
                }

                // getting sales tax detail
                GstHelper gstHelper = new GstHelper();
                var province = gstHelper.GetGstByProvince(comFunction.d_Province);
                int gstper = province.Gst;
                // Sums the int column Gst over all rows; DataTable resolves "gst" and "Gst" to one
                // column when only one of them exists, so the appended VAS rows add 0. A null Gst
                // value makes Field<int> throw.
                double gstvaldb = Math.Round(Convert.ToDouble(dt.AsEnumerable().Sum(o => o.Field<int>("Gst"))));
                double gst = Math.Round(Convert.ToDouble(dt.Rows[0]["gst"]));
                // Clearing ReadOnly on every column lets the loop below write gst_val and province
                // into rows that were already loaded.
                foreach (DataColumn col in dt.Columns) col.ReadOnly = false;
                dt.Columns.Add("sales_tax", typeof(string));

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        row["sales_tax"] = province.Province_Short_Name + " Sales Tax";
                        // Every row gets the same text, the rate, a percent sign, seven spaces and
                        // the total: a rate of 16 and a sum of 320 give "16%       320.00".
                        row["gst_val"] = gstper + "%       " + gstvaldb.ToString("N2");
                        row["province"] = comFunction.d_Province;
                    }
                }
                dt.AcceptChanges();

                tempFilePath = System.IO.Path.GetTempFileName();
                DataRow row1 = dt.Rows[0];


                // The text to generate a barcode for
                string text = "";
                text = text + String.Format("{0}", row1["Cn_Number"].ToString());
                // The QR code encodes only the CN number of the first row, at 300 by 300 pixels
                // with no margin.
                var impl = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE, Options = new ZXing.Common.EncodingOptions { Height = 300, Width = 300, Margin = 0 } };

                // generate BarCode
                using (var image = impl.Write(text))
                {
                    // Save the image
                    image.Save(tempFilePath);
                }
                // The path is wrapped in single quotes so the formula text is a string literal
                // holding the image path.
                slipReport.DataDefinition.FormulaFields["picUrl"].Text = "'" + tempFilePath + "'";
                slipReport.SetDataSource(dt);
                // The printer name from the settings object is applied to the report before
                // PrintToPrinter runs.
                PrinterSettings Printer = new PrinterSettings();
                Printer.PrinterName = comFunction.DefaultPrinterName;
                slipReport.PrintOptions.PrinterName = Printer.PrinterName;
                // One collated copy is printed, with 0 and 0 passed as the page bounds.
                slipReport.PrintToPrinter(1, true, 0, 0);
            }
            catch (SqlException ex)
            {
                // A SqlException whose ErrorCode is 1062 shows an already-booked message with the
                // entered CN and the city code; any other SqlException shows its own message.
                if (ex.ErrorCode == 1062)
                {
                    MessageBox.Show("CN_Number: " + txt_cnno.Text + " Already booked from :" + comFunction.d_City_code);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                // The QR image is removed after printing or after a failure; a failed delete is
                // ignored so it does not replace the print result or the exception being handled.
                if (File.Exists(tempFilePath))
                {
                    try
                    {
                        File.Delete(tempFilePath);
                    }
                    catch
                    {
                    }
                }
            }
        }

        #endregion

        #region Sunday delivery VAS check

        /// <summary>
        /// Returns true as soon as a VAS row's vas_code cell equals "GSHD" exactly, case included;
        /// it returns false for an empty grid, for no match, or after an exception such as a null
        /// cell.
        /// </summary>
        private bool SundayDeliveryExistInVAS()
        {
            bool result = false;
            try
            {
                foreach (DataGridViewRow row in dg_vas.Rows)
                {
                    string str_chk_vas = row.Cells["vas_code"].Value.ToString();
                    if (str_chk_vas == "GSHD")
                    {
                        bool val = true;
                        result = val;
                        return val;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return result;
        }
        #endregion

        #region Auto change date

        /// <summary>
        /// Overwrites column 6 of every product row, the delivery date that AddProductBookingDetail
        /// stores, with today's date formatted yyyy-MM-dd. Returns true when at least one row was
        /// changed, and false for an empty grid or after an error.
        /// </summary>
        private bool AutoChangeDateInProductGrid()
        {
            bool result = false;
            try
            {
                foreach (DataGridViewRow row in dg_Products.Rows)
                {
                    row.Cells[6].Value = Strings.Format(DateTime.Now, "yyyy-MM-dd");
                    result = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return result;
        }
        #endregion
    }
}
