/*
 * Prints discount booking slips and resets the discount booking form between shipments. Both print
 * methods load rows for the given CN list through DiscountHelper.PrintDiscountBooking and add
 * sales-tax text from GstHelper for comFunction.d_Province. They write a QR code to a temp PNG,
 * pass its path to a Crystal report, print to comFunction.DefaultPrinterName, and delete the file
 * in finally. Clear_Control resets per-shipment fields while keeping shipper details, and
 * Form_Clear resets the whole form and its counters. txt_Disc_Code_Validating checks coupon and
 * GoLootlo codes against the server and against codes already entered in listDiscountBooking.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http.Headers;
using eDAL;
using eDAL.Reports;
using System.Security.Cryptography;
using ZXing.QrCode;
using ZXing.Common;
using ZXing;
using System.Drawing.Printing;
using System.IO;
using static System.Net.Mime.MediaTypeNames;
using System.Drawing.Imaging;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        /// <summary>
        /// Prints the discount receipt for the CNs in cn_lst. The ArgumentException for an empty
        /// result is not caught here, because only SqlException is handled, so it reaches the
        /// caller after the finally block has run.
        /// </summary>
        public void PrintDiscountReceipt(string cn_lst)
        {
            DiscountSlip rpt = new DiscountSlip();
            DataTable dt = new DataTable();
            DiscountHelper hp = new DiscountHelper();
            // Starts as an empty string so the File.Exists check in finally is false if a failure
            // happens before a temp file is created.
            var picUrl = "";
            try
            {
                dt = hp.PrintDiscountBooking(cn_lst);
                if (dt.Rows.Count == 0)
                {
                    throw new System.ArgumentException("No CN found.CN has not been booked.");
                }

                var gstHelper = new GstHelper();
                var Provinces = gstHelper.GetGstByProvince(comFunction.d_Province);
                Int32 gstPer = Provinces.Gst;
                // Sums gst over every row and rounds it; the Field<int> call throws if the
                // column is not an int or a value is null.
                Double gstAmount = Math.Round(Convert.ToDouble(dt.AsEnumerable().Sum(x => x.Field<int>("gst"))));
                Double gst = Math.Round(Convert.ToDouble(dt.Rows[0]["gst"]));

                // Clears ReadOnly on every column so the loop below can overwrite gst_val and
                // province; writing to a read-only column throws ReadOnlyException.
                foreach (DataColumn item1 in dt.Columns)
                {
                    item1.ReadOnly = false;
                }

                dt.Columns.Add("sales_tax", typeof(string));

                if (dt.Rows.Count > 0)
                {
                    // Every row gets the same gst_val text, built from the summed gstAmount. With
                    // gstPer 16 and row gst values 10 and 15, each row gets "16%       25.00".
                    foreach (DataRow item in dt.Rows)
                    {
                        item["sales_tax"] = Provinces.Province_Short_Name + " Sales Tax";
                        item["gst_val"] = gstPer + "%       " + gstAmount.ToString("N2").ToString();
                        item["province"] = comFunction.d_Province;
                    }
                }
                // Commits the edits so all rows are in the Unchanged state before they go to the
                // report.
                dt.AcceptChanges();
                // GetTempFileName creates an empty .tmp file and returns its path. The PNG is
                // written over that file, so the path keeps its .tmp extension.
                picUrl = System.IO.Path.GetTempFileName();
                DataRow dataRow = dt.Rows[0];
                string combinedText = "";
                // QR payload is "{Express_Id}-{user_employee_no}-{Trans_Id}", taking Trans_Id from
                // the first row only. Express 5, employee 1234 and Trans_Id 987 give "5-1234-987".
                combinedText += string.Format("{0}-{1}-{2}",
                    comFunction.Express_Id,
                    comFunction.user_employee_no,
                    dataRow["Trans_Id"].ToString());
                ZXing.BarcodeWriter writer = null;
                writer = new ZXing.BarcodeWriter();
                writer.Format = ZXing.BarcodeFormat.QR_CODE;
                writer.Options = new EncodingOptions
                {
                    Height = 300,
                    Width = 300,
                    Margin = 0,
                };

                // The bitmap is disposed right after saving, so the report reads the image from
                // disk, not from memory.
                using (var qrBitmap = writer.Write(combinedText))
                {
                    qrBitmap.Save(picUrl, ImageFormat.Png);
                }

                // Wraps the temp path in single quotes so the report formula gets it as a string
                // literal.
                rpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + picUrl + "'";
                rpt.SetDataSource(dt);
                PrinterSettings pp = new PrinterSettings();
                pp.PrinterName = comFunction.DefaultPrinterName;
                rpt.PrintOptions.PrinterName = pp.PrinterName;
                // One copy, collated, with start and end pages of 0, which prints every page.
                rpt.PrintToPrinter(1, true, 0, 0);
            }
            catch (SqlException ex)
            {
                // When ErrorCode equals 1062, shows the CN from txt_Disc_cnno with the local city
                // code. Any other SQL error shows its own message.
                if (ex.ErrorCode == 1062)
                {
                    MessageBox.Show("CN_Number: " + txt_Disc_cnno.Text + " Already booked from :" + comFunction.d_City_code);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                // Closes and disposes the report even when printing fails. The temp file is
                // deleted afterwards, and a failed delete is ignored so it cannot replace the
                // original exception.
                rpt.Close();
                rpt.Dispose();
                if (System.IO.File.Exists(picUrl))
                {
                    try
                    {
                        System.IO.File.Delete(picUrl);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Prints the customer slip for cn_lst. Unlike the receipt, it shows fuel impact and builds
        /// its QR code from the tracking number rather than a transaction id.
        /// </summary>
        private void PrintDiscountAwb(string cn_lst)
        {
            var picUrl = "";
            // Stays null until construction succeeds, which is why finally checks for null before
            // closing.
            NewCustomerSlipGst rpt = null;
            try
            {
                rpt = new NewCustomerSlipGst();
                DataTable dt = new DataTable();
                DiscountHelper hp = new DiscountHelper();

                dt = hp.PrintDiscountBooking(cn_lst);
                if (dt.Rows.Count == 0)
                {
                    throw new System.ArgumentException("No CN found.CN has not been booked.");
                }
                // A zero discount only triggers an informational message; the slip is still
                // printed.
                if (Convert.ToInt32(dt.Rows[0]["discount"]) == 0)
                {
                    MessageBox.Show("Shipment is booked without any discount.");
                }
                var gstHelper = new GstHelper();
                var Provinces = gstHelper.GetGstByProvince(comFunction.d_Province);
                Int32 gstPer = Provinces.Gst;
                Double gst = Math.Round(Convert.ToDouble(dt.Rows[0]["gst"]));

                dt.Columns.Add("sales_tax", typeof(string));
                dt.Columns.Add("fuel_impact", typeof(string));

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow item in dt.Rows)
                    {
                        item["sales_tax"] = Provinces.Province_Short_Name + " Sales Tax";
                        item["province"] = comFunction.d_Province;
                        // Copies fuel_amount into the added fuel_impact column on every row.
                        item["fuel_impact"] = item["fuel_amount"];
                    }
                }
                dt.AcceptChanges();
                picUrl = System.IO.Path.GetTempFileName();


                string combinedText = "";
                // Pads "Tracking#" to 15 characters and strips apostrophes from cn_lst. A cn_lst
                // of "'123'" gives "Tracking#       : 123".
                combinedText += string.Format("{0} : {1}",
                "Tracking#".PadRight(15),
                cn_lst.Replace("'", ""));
                ZXing.BarcodeWriter writer = null;
                writer = new ZXing.BarcodeWriter();
                writer.Format = ZXing.BarcodeFormat.QR_CODE;
                writer.Options = new EncodingOptions
                {
                    Height = 300,
                    Width = 300,
                    Margin = 0,
                };

                using (var qrBitmap = writer.Write(combinedText))
                {
                    qrBitmap.Save(picUrl, ImageFormat.Png);
                }

                rpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + picUrl + "'";
                rpt.SetDataSource(dt);
                PrinterSettings pp = new PrinterSettings();
                pp.PrinterName = comFunction.DefaultPrinterName;
                rpt.PrintOptions.PrinterName = pp.PrinterName;
                rpt.PrintToPrinter(1, true, 0, 0);
                // Reprint box is cleared only after a successful print, because an exception skips
                // this line.
                txt_Reprint.Text = "";
            }
            catch (SqlException ex)
            {
                if (ex.ErrorCode == 1062)
                {
                    MessageBox.Show("CN_Number: " + txt_Disc_cnno.Text + " Already booked from :" + comFunction.d_City_code);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                if (rpt != null)
                {
                    rpt.Close();
                    rpt.Dispose();
                }
                if (System.IO.File.Exists(picUrl))
                {
                    try
                    {
                        System.IO.File.Delete(picUrl);
                    }
                    catch { }
                }
            }
        }

        private void txt_DiscAmount_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the total from listDiscountBooking rather than from the edited text, so
            // an empty list shows "0.00".
            txt_TotalDiscount.Text = listDiscountBooking.Sum(x => x.Discount_Amount).ToString("N2");
        }

        private void txt_Disc_Code_TextChanged(object sender, EventArgs e)
        {

        }

        public void Clear_Discount()
        {
            lbl_disc_rate.Visible = false;
            txt_SubTotal.Text = txt_Rate.Text;
            txt_Amount.Text = Math.Round((Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text))).ToString("N2");
            txt_Disc_Code.Text = "";
            txt_Disc_Code.Enabled = false;
            txt_Disc_Type.Text = "";
            txt_Disc_Rate.Text = "0";
            txt_disc_fuel_impact.Text = "0";
            txt_Disc_Amount.Text = "0";
            txt_Total.Text = "0";
            txt_Disc_TotalWeight.Text = "0";
            ClearMtd();
            txt_InsuranceAmount.Text = "0";

        }

        /// <summary>
        /// Resets per-shipment fields for the next entry in the same booking. Shipper details stay,
        /// and once xCounter is positive they are locked.
        /// </summary>
        public void Clear_Control()
        {
            txt_Disc_Item.Text = "";
            txt_FlyerNo.Text = "";
            if (Is_Manual_Form == 1)
            {
                // On manual forms the CN advances by one and is left-padded to 9 digits, so
                // "000000123" becomes "000000124". Non-numeric text makes Convert.ToInt32 throw.
                txt_Disc_cnno.Text = Convert.ToString(Convert.ToInt32(txt_Disc_cnno.Text.ToString().Trim()) + 1).PadLeft(9, '0');
            }
            // TESTING SERVICE keeps the consignee fields, and the two MANGO HUB types also keep
            // the consignee address.
            if (cmbDiscount.Text != "TESTING SERVICE")
            {
                txt_Disc_ToName.Clear();
                if (!cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") && !cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB"))
                {

                    txt_Disc_AddTo.Clear();
                }

                txt_Disc_Phto.Clear();
                txt_Disc_Mobto.Text = "03";
                chk_cons_contact.Checked = false;

                // The shipper contact checkbox is unchecked only when xCounter is below 1.
                if (xCounter < 1)
                {
                    chk_shp_contact.Checked = false;
                }
                lbl_disc_rate.Visible = false;
            }
            else
            {
                cmbNts.Enabled = true;
            }
            txt_Disc_Pcs.Text = "1";
            txt_Disc_VWeight.Text = "0";
            txt_Disc_DValue.Text = "1";
            txt_Rate.Text = "0";
            txt_Disc_Type.Text = "";
            lbl_Disc_Rate_Percent.Visible = false;
            txt_Disc_Rate.Text = "0";
            txt_Disc_Amount.Text = "0";
            txt_SubTotal.Text = "0";
            txt_Amount.Text = "0";
            compaigndiscountAmount = 0;
            txt_Cupon_Code.Text = "";
            txt_Disc_Code.Text = "";
            txt_Disc_Weight.Text = "0.25";
            cmbNts.SelectedValue = -1;
            cmbNts.Text = "";
            txt_InsuranceValue.Text = "0";
            txt_InsuranceAmount.Text = "0";
            chkMtd.Enabled = true;
            chkMtd.Checked = false;
            fillShipmentWeight();
            // Sets a default volumetric weight from the shipment type id, for example 22 gives "2"
            // and 53 gives "20". Ids not listed keep the "0" set above, and a null SelectedValue
            // converts to 0, which matches none.
            if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 21)
            {
                txt_Disc_VWeight.Text = "1";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 22)
            {
                txt_Disc_VWeight.Text = "2";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 23)
            {
                txt_Disc_VWeight.Text = "5";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 24)
            {
                txt_Disc_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 32)
            {
                txt_Disc_VWeight.Text = "15";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 25)
            {
                txt_Disc_VWeight.Text = "25";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 2)
            {
                txt_Disc_VWeight.Text = "5";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 42)
            {
                txt_Disc_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 33)
            {
                txt_Disc_VWeight.Text = "25";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 39)
            {
                txt_Disc_VWeight.Text = "5";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 43)
            {
                txt_Disc_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 38)
            {
                txt_Disc_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 3)
            {
                txt_Disc_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 52)
            {
                txt_Disc_VWeight.Text = "3";
            }
            else if (Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 53)
            {
                txt_Disc_VWeight.Text = "20";
            }

            // When xCounter is positive, discount type, shipper fields and shipment type are
            // locked so later entries keep the first entry's values.
            if (xCounter > 0)
            {
                cmbDiscount.Enabled = false;
                txt_Disc_FromMob.Enabled = false;
                txt_Disc_FromPhone.Enabled = false;
                txt_Disc_FromName.Enabled = false;
                txt_Disc_FromAdd.Enabled = false;
                txt_FromCnic.Enabled = false;
                txt_FromNtn.Enabled = false;
                chk_shp_contact.Enabled = false;
                cmb_Disc_ship_type.Enabled = false;
            }
            else
            {
                cmbDiscount.Enabled = true;
                txt_Disc_FromMob.Enabled = true;
                txt_Disc_FromPhone.Enabled = true;
                txt_Disc_FromName.Enabled = true;
                txt_Disc_FromAdd.Enabled = true;
                txt_FromCnic.Enabled = true;
                txt_FromNtn.Enabled = true;
                cmb_Disc_ship_type.Enabled = true;
            }
            dg_vas.Rows.Clear();
            dg_vas.Refresh();
            txt_disc_fuel_impact.Text = "0";
            // Calls the charge-weight Validating handler directly, as if focus were leaving that
            // box, with an event args whose Cancel starts as true.
            txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
            // CUPON and TESTING SERVICE start entry at cmbNts; TESTING SERVICE also locks the
            // consignee fields and city.
            if (cmbDiscount.Text == "CUPON")
            {
                lbl_disc_rate.Visible = false;
                cmbNts.Focus();
            }
            else if (cmbDiscount.Text == "TESTING SERVICE")
            {
                txt_Disc_Mobto.Enabled = false;
                txt_Disc_Phto.Enabled = false;
                txt_Disc_ToName.Enabled = false;
                txt_Disc_AddTo.Enabled = false;
                cmb_Disc_City.Enabled = false;
                cmbNts.Focus();
            }
            else
            {
                txt_Disc_Mobto.Enabled = true;
                txt_Disc_Phto.Enabled = true;
                txt_Disc_ToName.Enabled = true;
                txt_Disc_AddTo.Enabled = true;
                cmb_Disc_City.Enabled = true;
                cmb_Disc_ship_type.Focus();
            }
            Mtd_Id = 0;
            Mt_Rate = 0;
            chkMtd.Enabled = true;
            chkMtd.Checked = false;

            GolootloDiscType = "";
            rdoNI.Checked = true;

            // The first and fourth substrings already cover the HUB and BULK names, so any text
            // containing "MANGO OLE SPL KHI" or "MANGO OLE SPL LHE" enters this block.
            if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI")
                || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")
                || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK")
                || cmbDiscount.Text.Contains("MANGO OLE SPL LHE")
                || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB")
                || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
            {
                if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")
                || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB"))
                {
                    txt_Disc_AddTo.Enabled = false;
                }
                cmb_Disc_City.Enabled = false;
            }
            // Runs last, so when cmb_vas can take focus it overrides the earlier Focus calls in
            // this method.
            cmb_vas.Focus();
        }

        /// <summary>
        /// Fully resets the form for a new booking, including the booking list, counters, shipper
        /// fields and MTD state.
        /// </summary>
        private void Form_Clear()
        {
            listDiscountBooking.Clear();
            cmbDiscount.Enabled = true;
            // Detaches the handler while SelectedIndex is set to -1 so the reset does not run
            // discount-selection logic, then reattaches it.
            this.cmbDiscount.SelectedIndexChanged -= new System.EventHandler(this.cmbDiscount_SelectedIndexChanged);
            this.cmbDiscount.SelectedIndex = -1;
            this.cmbDiscount.SelectedIndexChanged += new System.EventHandler(this.cmbDiscount_SelectedIndexChanged);

            txt_Disc_Code.Text = "";
            txt_Cupon_Code.Text = "";
            txt_FlyerNo.Text = "";
            txt_FlyerNo.Enabled = false;
            // Detaches cmbNts_SelectedIndexChanged for the same reason while cmbNts is cleared.
            this.cmbNts.SelectedIndexChanged -= new System.EventHandler(this.cmbNts_SelectedIndexChanged);
            this.cmbNts.SelectedIndex = -1;
            this.cmbNts.SelectedIndexChanged += new System.EventHandler(this.cmbNts_SelectedIndexChanged);

            cmbDiscount.Enabled = true;
            txt_Disc_FromMob.Enabled = true;
            txt_Disc_FromPhone.Enabled = true;
            txt_Disc_FromName.Enabled = true;
            txt_Disc_FromAdd.Enabled = true;

            txt_Disc_FromName.Clear();
            txt_Disc_FromAdd.Clear();
            txt_Disc_FromPhone.Clear();
            txt_FromCnic.Clear();
            txt_FromNtn.Clear();
            txt_Disc_FromMob.Text = "03";
            chk_cons_contact.Checked = false;
            chk_shp_contact.Checked = false;
            chk_shp_contact.Enabled = true;

            txt_Disc_ToName.Clear();
            txt_Disc_AddTo.Clear();
            txt_Disc_Phto.Clear();
            txt_Disc_Mobto.Text = "03";
            txt_Disc_Pcs.Text = "1";
            txt_Disc_VWeight.Text = "0";
            txt_Disc_DValue.Text = "1";
            txt_Rate.Text = "0";
            txt_Disc_Type.Text = "";
            lbl_Disc_Rate_Percent.Visible = false;
            txt_Disc_Rate.Text = "0";
            txt_Disc_Amount.Text = "0";
            txt_SubTotal.Text = "0";
            txt_Amount.Text = "0";
            compaigndiscountAmount = 0;
            txt_Disc_Item.Clear();
            txt_Disc_Weight.Text = "0.25";
            // Formats 250 with N0, which gives "250"; group separators would appear only from
            // 1,000 upward.
            txt_Disc_ChargeWeight.Text = 250.ToString("N0");
            Sno = null;
            LeopardName = null;
            LeopardCode = null;
            compaigndiscountAmount = 0;
            compaigndiscountPercent = 0;
            xCounter = 0;
            // Reads the counter before it is reset to "0" further down, so the city is copied from
            // TextBox1 only when the old counter was 0 or less. Empty text makes Convert.ToInt32
            // throw.
            if (Convert.ToInt32(txt_Disc_Counter.Text) <= 0)
            {
                cmb_Disc_City.Text = TextBox1.Text;
            }
            if (Is_Manual_Form == 0)
            {
                cmbDiscount.Focus();
            }
            else
            {
                txt_Disc_cnno.Focus();
            }
            txt_Disc_Counter.Text = "0";
            txt_Disc_TotalWeight.Text = "0";
            txt_Total.Text = "0";
            total_pcs_txt.Text = "0";
            total_pcs = 0;
            un_saved_pcs = 0;
            pcs_count = 0;
            bulk_pcs = 0;
            // Follows the earlier "0", so txt_Amount ends up empty.
            txt_Amount.Text = "";
            txt_Disc_Mobto.Enabled = true;
            txt_Disc_Phto.Enabled = true;
            txt_Disc_ToName.Enabled = true;
            txt_Disc_AddTo.Enabled = true;
            cmb_Disc_City.Enabled = true;
            lbl_disc_rate.Visible = false;
            Mtd_Id = 0;
            Mtd_Date = "";
            Mt_Rate = 0;
            chkMtd.Enabled = true;
            chkMtd.Checked = false;
            txt_Mtd_Amount.Text = "0";
            cmb_Disc_ship_type.Enabled = true;
        }

        /// <summary>
        /// Checks the entered discount code when focus leaves the box. Nothing is checked when no
        /// discount type is selected or the code is empty.
        /// </summary>
        private void txt_Disc_Code_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                DiscountHelper hp = new DiscountHelper();
                if (cmbDiscount.SelectedValue != null)
                {
                    if (cmbDiscount.Text.ToLower() == "cupon" && txt_Disc_Code.Text != "")
                    {
                        // For CUPON, the server lookup comes first. An empty result means not
                        // found, and a match in listDiscountBooking means the code is already in
                        // this booking.
                        var string1 = hp.ValidateCuponNo(txt_Disc_Code.Text);
                        Booking discount = null;
                        if (listDiscountBooking != null)
                        {
                            discount = listDiscountBooking.Count <= 0 ? null : listDiscountBooking.Where(p => p.Cupon_Code == txt_Disc_Code.Text).FirstOrDefault();
                        }
                        if (string.IsNullOrEmpty(string1))
                        {
                            MessageBox.Show("Cupon no not found");
                            txt_Disc_Code.Select();
                            txt_Disc_Code.Focus();
                        }
                        else if (discount != null)
                        {
                            MessageBox.Show("Cupon is already used.");
                            txt_Disc_Code.Select();
                            txt_Disc_Code.Focus();
                        }
                        else
                        {
                            // Setting txt_Cupon_Code raises its TextChanged, which calls
                            // findDiscountCode.
                            txt_Cupon_Code.Text = string1;
                        }
                    } else if (cmbDiscount.Text.Contains("GOLOOTLO") && txt_Disc_Code.Text != "")
                    {
                        GolootloDiscType = "";
                        Booking discount = null;
                        if (listDiscountBooking != null)
                        {
                            // Rejects a code already in the booking before asking the server, and
                            // cancels validation so focus stays in the box.
                            discount = listDiscountBooking.Count <= 0 ? null : listDiscountBooking.Where(p => p.Cupon_Code == txt_Disc_Code.Text).FirstOrDefault();
                            if (discount != null)
                            {
                                e.Cancel = true;
                                MessageBox.Show("Cupon is already entered.", "ALREADY ENTERED!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                txt_Disc_Code.Select();
                                txt_Disc_Code.Focus();
                                e.Cancel = true;
                                return;
                            }
                        }
                        var lootloCupon = hp.CheckGoLootloByCuponNo(txt_Disc_Code.Text);
                        if (lootloCupon == null)
                        {
                            e.Cancel = true;
                            MessageBox.Show("GoLootlo cupon not found.", "INVALID CODE!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txt_Disc_Code.Select();
                            txt_Disc_Code.Focus();
                            return;
                        } else if(lootloCupon.Is_Used > 0){
                            e.Cancel = true;
                            MessageBox.Show("Cupon has already been used.", "NOT AVAILABLE!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txt_Disc_Code.Select();
                            txt_Disc_Code.Focus();
                            e.Cancel = true;
                            return;
                        }  
                        else
                        {
                            // GolootloDiscType is set before the type checks below, so it keeps
                            // the coupon code even when a mismatch message returns early.
                            GolootloDiscType = lootloCupon.Cupon_Code;
                            if (cmbDiscount.Text == "GOLOOTLO MTD DISCOUNT")
                            {
                                // MTD discount accepts neither GLFLY nor GLMFA; those need
                                // GOLOOTLO DISCOUNT, and GLMTD needs the MTD type.
                                if (lootloCupon.Cupon_Code == "GLFLY" || lootloCupon.Cupon_Code == "GLMFA")
                                {
                                    MessageBox.Show("Please select GOLOOTLO DISCOUNT for this cupon.", "INVALID CODE!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    txt_Disc_Code.Select();
                                    txt_Disc_Code.Focus();
                                    return;
                                } else
                                {
                                    cmb_Disc_City.Focus();
                                }
                            } else if(cmbDiscount.Text == "GOLOOTLO DISCOUNT")
                            {
                                if (lootloCupon.Cupon_Code == "GLMTD")
                                {
                                    MessageBox.Show("Please select GOLOOTLO MTD DISCOUNT for this cupon.", "INVALID CODE!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    txt_Disc_Code.Select();
                                    txt_Disc_Code.Focus();
                                    return;
                                }else if (cmb_Disc_ship_type.SelectedIndex > -1)
                                {
                                    // Cast throws InvalidCastException unless SelectedValue holds
                                    // an int; the catch below then shows the message.
                                    var id = (int)cmb_Disc_ship_type.SelectedValue;
                                    // GLFLY is valid only for shipment type 20, and GLMFA only for
                                    // 27 or 28. A valid code with a selected type leaves focus
                                    // where it is; focus moves to the city only when no type is
                                    // selected.
                                    if (lootloCupon.Cupon_Code == "GLFLY" && id != 20)
                                    {
                                        MessageBox.Show("This cupon cannot be applied on " + cmb_Disc_ship_type.Text, "INVALID CODE!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        txt_Disc_Code.Select();
                                        txt_Disc_Code.Focus();
                                        return;
                                    } else if (lootloCupon.Cupon_Code == "GLMFA" && (id != 27 && id != 28))
                                    {
                                        MessageBox.Show("This cupon cannot be applied on " + cmb_Disc_ship_type.Text, "INVALID CODE!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        txt_Disc_Code.Select();
                                        txt_Disc_Code.Focus();
                                        return;
                                    }
                                } else
                                {
                                    cmb_Disc_City.Focus();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including helper or database errors, is shown and focus returns to
                // the code box without cancelling validation.
                MessageBox.Show(ex.Message);
                txt_Disc_Code.Select();
                txt_Disc_Code.Focus();
            }
        }


        private void txt_Cupon_Code_TextChanged(object sender, EventArgs e)
        {
            // Ignores empty text, so the resets that clear txt_Cupon_Code do not trigger a
            // discount lookup.
            if (txt_Cupon_Code.Text != "")
            {
                findDiscountCode();
            }
        }

        /// <summary>
        /// Empty input passes. Otherwise Information.IsNumeric accepts any text VB can read as a
        /// number, so signs and decimal points pass as well as digits. Setting Cancel keeps focus
        /// in the box.
        /// </summary>
        private void txt_Disc_Phto_Validating(object sender, CancelEventArgs e)
        {
            if (txt_Disc_Phto.Text != "")
            {
                if (!(Information.IsNumeric(txt_Disc_Phto.Text)))
                {
                    MessageBox.Show("Please Enter Number only");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same rule as the consignee phone, applied to the shipper phone.
        /// </summary>
        private void txt_Disc_FromPhone_Validating(object sender, CancelEventArgs e)
        {
            if (txt_Disc_FromPhone.Text != "")
            {
                if (!(Information.IsNumeric(txt_Disc_FromPhone.Text)))
                {
                    MessageBox.Show("Please Enter Number only");
                    e.Cancel = true;
                }
            }
        }

        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return are the same value in WinForms, so this reduces to an
            // Enter check. It marks the key handled and moves focus to the next control in tab
            // order, wrapping at the end.
            if (e.KeyCode == Keys.Enter && e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }
    }
}
