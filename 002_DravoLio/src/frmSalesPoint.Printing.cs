/*
 * Resets the booking form, checks typed input, recalculates price and insurance totals, and prints
 * customer slips for booked consignments. Figures live in text boxes as text, so handlers parse
 * them on each change and write totals back to txt_Amount, txt_FixRate and txt_InsAmount. Key-down
 * handlers turn Enter into Tab so entry moves from field to field, and Validating handlers cancel
 * the focus change on bad numbers. Slip printing goes through PrintSlip, which loads the booking
 * row, reshapes its tax, insurance and value-added-service figures, adds a QR image through a temp
 * file and prints a Crystal report.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using eDAL;
using eDAL.Reports;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace DravoLio
{
    public partial class frmSalesPoint : Form
    {
        /// <summary>
        /// Returns the form to a blank booking after a consignment, keeping shipper details when
        /// chkSame is ticked and ending with a volumetric weight preset that depends on the
        /// selected shipment type.
        /// </summary>
        private void From_Clear()
        {
            // With chkSame ticked the shipper fields stay filled, so repeated bookings from one
            // shipper need only the consignee typed again.
            if (!chkSame.Checked)
            {
                txt_FromName.Clear();
                txt_FromAdd.Clear();
                txt_FromPhone.Clear();
                // Mobile boxes restart with the prefix "03" rather than empty, so the user types
                // only the rest of the number.
                txt_FromMob.Text = "03";
                txt_FromCnic.Clear();
                txt_FromNtn.Clear();
            }
            txt_FlyerNo.Text = "";
            // The flyer number box is hidden for ship type 20; the direct (int) cast needs
            // SelectedValue to hold a boxed int.
            if ((int)cmb_ship_type.SelectedValue == 20)
            {
                txt_FlyerNo.Visible = false;
            }
            txt_ToName.Clear();
            txt_AddTo.Clear();
            txt_Phto.Clear();
            txt_Mobto.Text = "03";
            chk_cons_contact.Checked = false;
            chk_shp_contact.Checked = false;
            // Defaults for a new booking: one piece, 0.25 weight, declared value 1 and all charges
            // zero, so the amount handlers parse numbers and not empty text.
            txt_Pcs.Text = "1";
            txt_Weight.Text = "0.25";
            txt_VWeight.Text = "0";
            txt_DValue.Text = "1";
            txt_Rate.Text = "0";
            txt_FixRate.Text = "0";
            txt_Extra.Text = "0";
            txt_Amount.Text = "0";
            compaigndiscountAmount = 0;
            txt_Height.Text = "0";
            txt_Lenght.Text = "0";
            txt_Width.Text = "0";
            txt_Item.Clear();
            // Clears the per-booking lookup values so the next consignment does not carry them
            // over.
            Sno = null;            
            LeopardName = null;
            LeopardCode = null;
            compaigndiscountAmount = 0;
            compaigndiscountPercent = 0;
            // The destination city goes back to whatever TextBox1 holds.
            cmb_City.Text = TextBox1.Text;
            txt_cnno.Focus();
            cmb_vas.SelectedIndex = -1;
            txtVasAmount.Text = "";
            // Removes value-added-service rows left from the previous booking.
            dg_vas.Rows.Clear();
            dg_vas.Refresh();
            txt_Extra.Text = "0";
            Mtd_Id = 0;
            Mtd_Date = "";
            Mt_Rate = 0;
            chkMtd.Enabled = true;
            chkMtd.Checked = false;
            rdoNI.Checked = true;
            txt_Mtd_Amount.Text = "0";
            // refreshShipments runs before the presets below, which read
            // cmb_ship_type.SelectedValue after it returns.
            refreshShipments();
            // Each listed ship type id gets a preset volumetric weight; for example type 23 sets
            // "5" and type 60 sets "100". Types not listed keep the "0" set earlier in this
            // method.
            if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 21)
            {
                txt_VWeight.Text = "1";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 22)
            {
                txt_VWeight.Text = "2";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 23)
            {
                txt_VWeight.Text = "5";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 24)
            {
                txt_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 32)
            {
                txt_VWeight.Text = "15";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 25)
            {
                txt_VWeight.Text = "25";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 2)
            {
                txt_VWeight.Text = "5";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 42)
            {
                txt_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 33)
            {
                txt_VWeight.Text = "25";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 39)
            {
                txt_VWeight.Text = "5";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 43)
            {
                txt_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 3)
            {
                txt_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 52)
            {
                txt_VWeight.Text = "3";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 53)
            {
                txt_VWeight.Text = "20";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 57)
            {
                txt_VWeight.Text = "15";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 58)
            {
                txt_VWeight.Text = "20";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 59)
            {
                txt_VWeight.Text = "50";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 60)
            {
                txt_VWeight.Text = "100";
            }
        }

        /// <summary>
        /// Enter acts as Tab here; suppressing the key press keeps the Enter from also reaching the
        /// address box.
        /// </summary>
        private void txt_AddTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Selecting all text on focus lets a new percentage overwrite the old one.
        /// </summary>
        private void txt_InsuranceValue_GotFocus(object sender, EventArgs e)
        {
            txt_InsuranceValue.SelectAll();
        }

        private void txt_InsuranceValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Any change to the insurance percentage reruns the charge-weight validation, with a
        /// CancelEventArgs whose Cancel starts true, so the totals follow the new percentage.
        /// </summary>
        private void txt_InsuranceValue_TextChanged(object sender, EventArgs e)
        {            
            try
            {
                txt_ChargeWeight_Validating(txt_ChargeWeight, new CancelEventArgs(true));
            }
            catch (Exception ex)
            {
                // Errors from the recalculation, such as text that does not parse, are shown
                // instead of escaping the event.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Sets txt_Amount to insurance plus fixed rate, extra, MTD amount and fuel impact, and
        /// shows the insurance alone in txt_InsAmount, after checking the declared value is a
        /// positive number.
        /// </summary>
        private void CalculateInsuranceAmmount()
        {
            double insuranceAmount;
            if (!Information.IsNumeric(txt_DValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                txt_DValue.Focus();
            }
            else if (Convert.ToDouble(txt_DValue.Text) <= 0.0)
            {
                MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_DValue.Focus();
            }
            else
            {
                double InsurPercent = Convert.ToDouble(txt_InsuranceValue.Text);
                double decValue = Convert.ToDouble(txt_DValue.Text);
                insuranceAmount = 0.0;
                // A zero percentage falls to the final branch, where the rounded product is zero,
                // so no insurance is charged.
                if (InsurPercent != 0.0)
                {
                    // At 2% a flat 50 applies below a declared value of 2500; from 2500 up it is
                    // the rounded percentage, e.g. 10000 × 2 / 100 = 200.
                    if (InsurPercent == 2.0)
                    {
                        if (decValue < 2500.0)
                        {
                            txt_Amount.Text = (50.0 + Convert.ToDouble(txt_FixRate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString("N2");
                            insuranceAmount = 50.0;
                        }
                        else
                        {
                            txt_Amount.Text = (Math.Round(Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(txt_FixRate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString("N2");
                            insuranceAmount = Math.Round(Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100.0);
                        }
                    }
                    else if (decValue < 5000.0)
                    {
                        txt_Amount.Text = (50.0 + Convert.ToDouble(txt_FixRate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString("N2");
                        insuranceAmount = 50.0;
                    }
                    else
                    {
                        txt_Amount.Text = (Math.Round(Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(txt_FixRate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString("N2");
                        insuranceAmount = Math.Round(Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100.0);
                    }
                }
                else
                {
                    txt_Amount.Text = (Math.Round(Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100.0) + Convert.ToDouble(txt_FixRate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString("N2");
                    insuranceAmount = Math.Round(Convert.ToDouble(txt_DValue.Text) * Convert.ToDouble(txt_InsuranceValue.Text) / 100.0);
                }
                // Format "0" shows the insurance as a whole number, while txt_Amount uses "N2"
                // with two decimals and group separators.
                txt_InsAmount.Text = insuranceAmount.ToString("0");
            }
        }

        private void txt_ChargeWeight_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints a slip from the number in txt_cnno, left-padded with zeros to nine digits after
        /// the city code, so "123" becomes city code + "000000123".
        /// </summary>
        private void Print_Recipt(string CN)
        {
            CustomerSlipDomOld2 R = new CustomerSlipDomOld2();
            DataTable dt = new DataTable();
            BookingHelper BH = new BookingHelper();
            dt = BH.PrintReport(comFunction.d_City_code + txt_cnno.Text.PadLeft(9, '0'));
            R.SetDataSource(dt);
            R.PrintToPrinter(1, true, 0, 0);
        }

        /// <summary>
        /// Rejects a missing, out-of-service or (for service type "3") non-overland city, makes
        /// sure listZones holds a zone for the chosen city, then reruns price validation.
        /// </summary>
        private void cmb_City_Validating1(object sender, CancelEventArgs e)
        {
            try
            {
                if (cmb_City.SelectedIndex == -1)
                {
                    Interaction.MsgBox("Please select city", MsgBoxStyle.OkOnly, null);
                    e.Cancel = true;
                    return;
                }
                CityHelper ch = new CityHelper();
                string ServiceType = cmb_ship_type.SelectedValue.ToString();


                // OutOfServiceCity is matched on the displayed city text, not its id.
                string Err = OutOfServiceCity.Where(x => x == cmb_City.Text).FirstOrDefault();
                if (Err != null)
                {
                    Interaction.MsgBox("This is OutOfService Area Please Select Valid City", MsgBoxStyle.OkOnly, null);
                    // No return follows this cancel or the overland one, so the zone lookup and
                    // ValidatePrices still run.
                    e.Cancel = true;
                }

                if (ServiceType == "3" && !ch.IsOverlandCity(cmb_City.SelectedValue.ToString()))
                {
                    Interaction.MsgBox("Overland Service is not Available in " + cmb_City.Text, MsgBoxStyle.OkOnly, null);
                    e.Cancel = true;
                }

                var filter = listZones.Where(x => x.City_Id == (int)cmb_City.SelectedValue).ToList();
                // A city with no zone of its own borrows its parent city's colour zone; the zone's
                // City_Id is set to this city before adding, so the next validation finds it
                // directly.
                if (!listZones.Any(x => x.City_Id == (int)cmb_City.SelectedValue))
                {
                    var city = ch.getParentId((int)cmb_City.SelectedValue);
                    var zone = ch.getColorZoneByParentId(city.Parent_Id);
                    if (zone != null)
                    {
                        zone.City_Id = city.CITY_ID;
                        listZones.Add(zone);
                    }
                }

                // Prices are rechecked after the zone list may have grown, since ValidatePrices
                // runs after the lookup.
                ValidatePrices();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmb_client_name_Validating(object sender, CancelEventArgs e)
        {
            if (cmb_client_name.SelectedIndex == -1)
            {
                Interaction.MsgBox("Please select Client Name", MsgBoxStyle.OkOnly, null);
                e.Cancel = true;

            }
        }

        /// <summary>
        /// Prints the slip for a dashed or plain CN (dashes removed, city code prefixed) and clears
        /// the reprint box; returns false after showing a message when a SqlException is raised.
        /// </summary>
        private bool PrintCustomerSlip(string CN,int rate,int discountamout)
        {
            try
            {
                PrintSlip(comFunction.d_City_code + CN.Replace("-", ""));
                txt_Reprint.Text = "";
                return true;

            }
            catch (SqlException ex)
            {
                // Error code 1062 is reported as the CN already being booked from this city; any
                // other SQL error shows its own message.
                if (ex.ErrorCode == 1062)
                {
                    MessageBox.Show("CN_Number: " + txt_cnno.Text.Replace("-", "") + " Already booked from :" + comFunction.d_City_code);
                    return false;
                }
                else
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Prepares the customer slip of a booked CN (full number, city code included) and prints
        /// it; the booking form and Print CN both print through it.
        /// </summary>
        internal static void PrintSlip(string CN)
        {
            // Starts empty so the finally block can tell whether a temp file was created:
            // File.Exists on an empty path returns false.
            string filePath=string.Empty;
            try
            {
                NewCustomerSlipGst R = new NewCustomerSlipGst();
                CustomerSlipDomOld2 oR = new CustomerSlipDomOld2();
                DataTable dt = new DataTable();
                BookingHelper BH = new BookingHelper();
                dt = BH.PrintReport(CN);
                // Refuses to print when the CN has no booking row or the booking carries a
                // discount (Is_Discount 1 or Discount above 0); these ArgumentExceptions reach the
                // caller.
                if (dt.Rows.Count == 0)
                {
                    throw new System.ArgumentException("No CN found.CN has not been booked.");
                }
                if (Convert.ToInt32(dt.Rows[0]["Is_Discount"]) == 1 || Convert.ToInt32(dt.Rows[0]["Discount"]) > 0)
                {
                    throw new System.ArgumentException("Shipment is booked in discount form.");
                }
                GstHelper g = new GstHelper();
                GstProvince p = g.GetGstByProvince(comFunction.d_Province);
                int gst = p.Gst;
                // The stored gst is rounded to whole units before it is shown and subtracted
                // below.
                double dblGst = Math.Round(Convert.ToDouble(dt.Rows[0]["gst"].ToString()));
                // Shipment type "36" shows "0" in the GST field; other types show the province
                // rate and the amount, e.g. "17%       180.00" (spaces as in the format).
                if (dt.Rows[0]["shipment_type_id"].ToString() == "36")
                {
                    dt.Rows[0]["gst_val"] = "0";
                }
                else
                {
                    dt.Rows[0]["gst_val"] = gst + "%       " + dblGst.ToString("N2");
                }
                // The slip's data gets a sales-tax caption from the province short name plus "
                // Sales Tax"; Columns.Add throws if PrintReport already returned that column.
                dt.Columns.Add("sales_tax", typeof(string));
                dt.Rows[0]["sales_tax"] = p.Province_Short_Name + " Sales Tax";
                dt.Rows[0]["province"] = comFunction.d_Province;
                dt.Rows[0]["Province_Address"] = comFunction.d_Province_Address;
                // Insurance is the rounded percentage of the declared value, e.g. Insurance_value
                // 2 on dec_value 10000 gives "2%       200.00".
                double dblInsuranceValue = Math.Round((Convert.ToDouble(dt.Rows[0]["Insurance_value"].ToString()) / 100) * Convert.ToDouble(dt.Rows[0]["dec_value"].ToString()));
                dt.Rows[0]["Insurance"] = Convert.ToInt32(dt.Rows[0]["Insurance_value"]) + "%       " + dblInsuranceValue.ToString("N2");
                // The stored amount includes GST: for amount 1180 and gst 180 the slip shows
                // amount 1000 and payable 1180.00.
                double dblAmount = Convert.ToDouble(dt.Rows[0]["amount"].ToString()) - dblGst;
                dt.Rows[0]["amount"] = Math.Round(dblAmount);
                double dblPayableAmount = Math.Round(Convert.ToDouble(dt.Rows[0]["amount"]) + dblGst);
                dt.Rows[0]["payable_amount"] = dblPayableAmount.ToString("N2");

                DataTable dtVas = new DataTable();
                dtVas = BH.GetShipmentVasCode(CN);
                dt.Columns.Add("fuel_impact", typeof(string));
                StringBuilder sb = new StringBuilder();
                int i = 0;
                // Joins every VAS code with ", ", which leaves a trailing separator (e.g. "A, B,
                // "); if more than one FUEL row exists, the last one sets fuel_impact.
                foreach (DataRow dr in dtVas.Rows)
                {
                    sb.Append(dr["vas_disc_code"].ToString() + ", ");
                    if (dr["vas_type"].ToString() == "FUEL") 
                    {
                        dt.Rows[0]["fuel_impact"] = dr["vas_amount"];
                    }
                    i = i + 1;
                }
                dt.Rows[0]["vas_disc_code"] = sb.ToString();

                // AcceptChanges commits the edited row before the report reads the table.
                dt.AcceptChanges();
                // GetTempFileName creates an empty file, and the QR image is saved over it; the
                // finally block deletes it after printing.
                filePath = Path.GetTempFileName();
                var dr1 = dt.Rows[0];
                string writer = "";
                // The QR text lists tracking number, date, destination, weight, pieces, shipment
                // and consignee; the tracking number drops the first two characters of CN_NUMBER,
                // and the labels are padded to uneven widths.
                writer += $"{"Tracking#".PadRight(15)} : {dr1["CN_NUMBER"].ToString().Substring(2)}";
                writer += $"\n{"Date".PadRight(16)} : {Convert.ToDateTime(dr1["Book_date"]).ToString("dd-MMM-yyyy") + " " + dr1["Book_Time"]}";
                writer += $"\n{"Destination".PadRight(16)} : {dr1["Destination"]}";
                writer += $"\n{"Weight".PadRight(15)} : {Math.Round(Convert.ToDecimal(dr1["Weight"]),3) + " KG"}";
                writer += $"\n{"Pieces".PadRight(16)} : {dr1["pcs"]}";
                writer += $"\n{"Shipment".PadRight(13)} : {dr1["shipment_type"]}";
                // Removes "\n\r" sequences from the consignee name so they do not break the QR
                // text layout.
                writer += $"\n{"Consignee".PadRight(13)} : {dr1["name_to"].ToString().Replace("\n\r","")}";
                writer += $"\n{"Tracking".PadRight(13)} : {"http://quarivo.com/pk/" }";
                // A 300×300 QR code with no margin holds the summary text.
                BarcodeWriter bw = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new EncodingOptions
                    {
                        Height = 300,
                        Width = 300,
                        Margin = 0
                    }
                };

                var barcode = bw.Write(writer);
                // The bitmap is disposed once saved, so the report opens the image file, not a
                // live bitmap.
                using (barcode)
                    barcode.Save(filePath);

                // UseNewSlipFormat picks NewCustomerSlipGst (collated) over CustomerSlipDomOld2
                // (not collated); both get one copy and the image path as a quoted literal in
                // formula field "picUrl".
                if (comFunction.UseNewSlipFormat)
                {
                    R.DataDefinition.FormulaFields["picUrl"].Text = "'" + filePath + "'";
                    R.SetDataSource(dt);
                    // prn is set up here but only R.PrintOptions.PrinterName is passed to the
                    // report.
                    PrinterSettings prn = new PrinterSettings();
                    prn.PrinterName = comFunction.DefaultPrinterName;
                    R.PrintOptions.PrinterName = comFunction.DefaultPrinterName;
                    R.PrintToPrinter(1, true, 0, 0);
                }
                else
                {
                    oR.DataDefinition.FormulaFields["picUrl"].Text = "'" + filePath + "'";
                    oR.SetDataSource(dt);
                    oR.PrintOptions.PrinterName = comFunction.DefaultPrinterName;
                    // The old slip format prints to the configured default printer. The new
                    // format sets the same printer name on its report.
                    oR.PrintToPrinter(1, false, 0, 0);
                }
            }
            finally 
            {
                // Deletion runs whether printing succeeded or threw, and a failed delete is
                // ignored so it cannot hide the print error.
                if (File.Exists(filePath))
                {
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch{}
                }
            }

        }

        /// <summary>
        /// Reprints the slip for the typed CN and then marks it printed; an ArgumentException from
        /// PrintSlip (not booked, or discounted) skips the status update and is shown by the catch.
        /// </summary>
        private void cmd_Reprint_Click(object sender, EventArgs e)
        {

            string CN = txt_Reprint.Text.Trim();
            BookingHelper BH = new BookingHelper();
            try
            {
                // The check reads the raw text, so a box holding only spaces passes and CN becomes
                // an empty string.
                if (string.IsNullOrEmpty(txt_Reprint.Text))
                {
                    txt_Reprint.Focus();
                    MessageBox.Show("CN cannot be left empty.");
                    return;
                }
                // The bool result is not checked, so after a SqlException message the print status
                // update still runs.
                PrintCustomerSlip(CN,0,0);
              // The full CN is wrapped in single quotes with inner quotes doubled, e.g. CN "12-34"
              // becomes "'" + city code + "1234'".
              var cn= "'" + (comFunction.d_City_code + CN.Replace("-", "")).Replace("'", "''") + "'";
                BH.UpdatePrintStatus(cn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Enter moves focus to the reprint button, so a second Enter presses it.
        /// </summary>
        private void txt_Reprint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmd_Reprint.Focus();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Applies the promo percentage to the typed rate for txt_FixRate, e.g. rate 500 with promo
        /// 10 gives 450.00, then rebuilds txt_Amount and runs CalculateCompaign.
        /// </summary>
        private void txt_Rate_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                TextBox TB = sender as TextBox;
                
                int discount = Convert.ToInt32(cbxPromo.SelectedValue);
                // An empty box counts as 0; text that does not parse throws and is shown by the
                // catch.
                double amount = !string.IsNullOrEmpty(TB.Text) ? double.Parse(TB.Text) : 0;

                txt_FixRate.Text = (amount - (amount / 100 * discount)).ToString("N2");

                // Empty fields are set to "0" before the parses below, which would throw on empty
                // text.
                if (string.IsNullOrEmpty(txt_InsuranceValue.Text))
                {
                    txt_InsuranceValue.Text = "0";

                }
                if (string.IsNullOrEmpty(txt_DValue.Text))
                {
                    txt_DValue.Text = "0";

                }
                if (string.IsNullOrEmpty(txt_Extra.Text))
                {
                    txt_Extra.Text = "0";

                }
                if (string.IsNullOrEmpty(txt_Rate.Text))
                {
                    // Setting txt_Rate.Text raises this handler again, this time with "0".
                    txt_Rate.Text = "0";
                    txt_Rate.SelectAll();
                }
                // Insurance is added only above the configured minimum declared value, e.g. rate
                // 500 + declared 10000 at 2% gives 700.00 with other charges zero; txt_Amount uses
                // txt_Rate, not the discounted txt_FixRate.
                if (double.Parse(txt_DValue.Text) > comFunction.Insurance.Min_Declared_Value)
                {
                    txt_Amount.Text = (double.Parse(txt_Rate.Text) + double.Parse(txt_Extra.Text) + double.Parse(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text) + Math.Round(double.Parse(txt_DValue.Text) * double.Parse(txt_InsuranceValue.Text) / 100d)).ToString("N2");
                }
                else
                {
                    txt_Amount.Text = (Convert.ToDouble(txt_Rate.Text) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString("N2");
                }
                CalculateCompaign();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_DValue_GotFocus(object sender, EventArgs e)
        {
            txt_DValue.SelectAll();
        }

        /// <summary>
        /// Enter acts as Tab, and the suppressed key press keeps it out of the box.
        /// </summary>
        private void txt_DValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }
        private void txt_Pcs_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pieces must be numeric and above zero; Convert.ToInt32 still throws on text that
        /// IsNumeric accepts but is not a whole number.
        /// </summary>
        private void txt_Pcs_Validating1(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_Pcs.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
            else if (Convert.ToInt32(txt_Pcs.Text) <= 0)
            {
                MessageBox.Show("Value should be greater than zero");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Length, width and height each only need to be numeric, so zero and negative values pass.
        /// </summary>
        private void txt_Lenght_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_Lenght.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }

        private void txt_Width_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_Width.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }

        private void txt_Height_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_Height.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A non-numeric declared value cancels leaving the box; a zero or negative one only shows
        /// a message and refocuses, without cancelling.
        /// </summary>
        private void txt_DValue_Validating(object sender, CancelEventArgs e)
        {
            DialogResult message;
            if (!Information.IsNumeric(txt_DValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
            else if (Convert.ToDouble(txt_DValue.Text) <= 0.0)
            {
                MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_DValue.Focus();
            }
            else
            {
                // A valid value reruns the totals through the insurance handler, then asks the
                // user to confirm the declared value with the shipper; the dialog has only an OK
                // button.
                txt_InsuranceValue_TextChanged(txt_InsuranceValue, new CancelEventArgs(true));
                message = MessageBox.Show("Have you confirmed from shipper regarding the actual declared value?", "Confirmation"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Blocks leaving the box until the insurance percentage is numeric.
        /// </summary>
        private void txt_InsuranceValue_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_InsuranceValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }
    }
}
