/*
 * Runs the COD booking screen's field checks, keyboard filters, insurance choice and printing of
 * receipts and AWB labels. Saving prints the receipt through PrintCODReceipt, then resets the
 * shipper fields, takes a new transaction id from the shared helper `ch` and recomputes the
 * commission total. Reprinting a receipt splits an "employee-transaction" entry and feeds the same
 * print method. Both AWB paths render a QR code and two Code 128 barcodes into temp image files.
 * Each file's path is handed to a Crystal Reports formula field before the report is bound to its
 * DataTable and sent to `comFunction.DefaultPrinterName`.
 */
using System;
using System.IO;
using System.Data;
using Newtonsoft.Json;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using Microsoft.VisualBasic;

using eDAL;
using ZXing;
using ZXing.Common;
using CrystalDecisions.CrystalReports.Engine;
using eDAL.Reports;

namespace DravoLio
{
    public partial class frmCodElroliaCn : Form
    {

        /// <summary>
        /// A numeric, positive declared value reruns the charge-weight handler so dependent amounts
        /// are recomputed; an empty or non-numeric value sets e.Cancel, which keeps focus in the
        /// box.
        /// </summary>
        private void txt_decl_val_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Information.IsNumeric already rejects an empty string, so the explicit "" comparison
            // adds no extra case.
            if (!(Information.IsNumeric(this.txt_decl_val.Text) && this.txt_decl_val.Text != ""))
            {
                MessageBox.Show("Please enter valid value!");
                e.Cancel = true;
            }
            else if (Convert.ToDouble(this.txt_decl_val.Text) <= 0)
            {
                // Here e.Cancel stays false; the value is only flagged and focus is requested
                // back, so leaving the box is not blocked the way it is for non-numeric text.
                MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txt_decl_val.Focus();
            }
            else
                txt_ChargeWeight_TextChanged(txt_ChargeWeight, new System.ComponentModel.CancelEventArgs(true));
        }

        /// <summary>
        /// Clicking a row's button in the VAS grid removes that service and takes its rate out of
        /// the totals. Example: Extra 150 and a row rate of 50 give Extra 100; with Rate 400 and
        /// fuel impact 20, Amount becomes 400 + 20 + 100 = 520.
        /// </summary>
        private void dg_vas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dg = (DataGridView)sender;
                if (dg.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    int p_id = Convert.ToInt32(dg.CurrentRow.Cells[0].Value);
                    // Column 3 carries the row's rate. It must convert to an int, or the catch
                    // below shows the conversion error and nothing is removed.
                    int total_rate = Convert.ToInt32(dg.CurrentRow.Cells[3].Value);

                    // Going through double lets text such as "150.00" be read, and Convert.ToInt32
                    // then rounds to the nearest integer, with halves going to the even neighbour,
                    // so "150.5" becomes 150.
                    int vas_amnt_tot = Convert.ToInt32(Convert.ToDouble(txt_Extra.Text));
                    int vas_tot_amount = Convert.ToInt32(Convert.ToDouble(txt_Amount.Text));

                    int vas_rem_amnt = vas_amnt_tot - total_rate;
                    int vas_rem_tot_amount = vas_tot_amount - total_rate;
                    txt_Extra.Text = Convert.ToString(vas_rem_amnt);
                    // Amount is rebuilt from the three components rather than decremented, so it
                    // stays equal to Rate + fuel impact + Extra. Each part must be integer text
                    // here, or a FormatException is shown.
                    int am = Convert.ToInt32(txt_Rate.Text.ToString()) + Convert.ToInt32(txt_fuel_impact.Text.ToString()) + Convert.ToInt32(txt_Extra.Text.ToString());
                    txt_Amount.Text = Convert.ToString(am);
                    // The row is removed only after the totals are updated, so a conversion
                    // failure leaves both the grid and the totals unchanged.
                    dg_vas.Rows.RemoveAt(e.RowIndex);

                }

                // Runs for every content click, including clicks outside the button column, so the
                // charge-weight check is reapplied either way.
                chrge_wgt_Validate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Enter is turned into a Tab keystroke so the operator can move through the insurance
        /// options with the keyboard. Suppressing the key press stops the Enter from also reaching
        /// the radio button.
        /// </summary>
        private void rdoNI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void rdoPI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void rdoCI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Checks run in a fixed order. The first failure shows its message, moves focus to the
        /// related control and returns false, so only one problem is reported per call.
        /// </summary>
        private bool ValidateForm()
        {
            try
            {
                if (string.IsNullOrEmpty(cmb_City.Text.Trim()))
                {
                    MessageBox.Show("Please select Destination City");
                    this.cmb_City.Focus();
                    return false;
                }
                else if (string.IsNullOrEmpty(cmb_ship_type.Text.Trim()))
                {
                    MessageBox.Show("Please select Shipment type");
                    this.cmb_ship_type.Focus();
                    return false;

                }
                else if (dg_item.RowCount == 0)
                {
                    MessageBox.Show("Please enter item");
                    this.txt_item_title.Focus();
                    return false;

                }
                else if (txt_Mobto.Enabled)
                    if (!txt_Mobto.MaskFull)
                    {
                        MessageBox.Show("Invalid Mobile Number");
                        this.txt_Mobto.Focus();
                        return false;
                    }
                    else if (!txt_Mobto.Text.StartsWith("03"))
                    {
                        MessageBox.Show("Invalid Mobile Number");
                        this.txt_Mobto.Focus();
                        return false;

                    }
                // A separate if chain starts here, so it is reached only when the mobile checks
                // pass or are skipped.
                if (string.IsNullOrEmpty(txt_ToName.Text.Trim()))
                {
                    MessageBox.Show("Please enter consignee name.");
                    this.txt_ToName.Focus();
                    return false;

                }
                else if (string.IsNullOrEmpty(txt_AddTo.Text.Trim()))
                {
                    MessageBox.Show("Please enter consignee address.");
                    this.txt_AddTo.Focus();
                    return false;

                }
                else if (txt_AddTo.Text.Length <= 25)
                {
                    MessageBox.Show("Minimum Consignee Address Required 25 length");
                    this.txt_AddTo.Focus();
                    return false;

                }
                if (string.IsNullOrEmpty(txt_shipperId.Text.Trim()))
                {
                    MessageBox.Show("Please enter shipper id.");
                    this.txt_shipperId.Focus();
                    return false;

                }
                else if (string.IsNullOrEmpty(txt_FromName.Text.Trim()))
                {
                    // All missing shipper details send focus to the shipper id box, not to the
                    // empty field itself.
                    MessageBox.Show("Please enter shipper Name.");
                    this.txt_shipperId.Focus();
                    return false;

                }
                else if (string.IsNullOrEmpty(txt_FromCnic.Text.Trim()))
                {
                    MessageBox.Show("Please enter shipper CNIC.");
                    this.txt_shipperId.Focus();
                    return false;

                }
                else if (string.IsNullOrEmpty(txt_FromAdd.Text.Trim()))
                {
                    MessageBox.Show("Please enter shipper address.");
                    this.txt_shipperId.Focus();
                    return false;

                }
                else if (string.IsNullOrEmpty(txt_Pcs.Text.Trim()))
                {
                    MessageBox.Show("Please enter no of pieces");
                    this.txt_Pcs.Focus();
                    return false;

                }
                else if (string.IsNullOrEmpty(txt_Weight.Text.Trim()))
                {
                    MessageBox.Show("Please enter Weight in grams");
                    this.txt_Weight.Focus();
                    return false;

                }
                else if (txt_decl_val.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter declared value.");
                    this.txt_decl_val.Focus();
                    return false;

                }
                else if (Convert.ToInt32(txt_Rate.Text) <= 0)
                {
                    this.txt_Weight.Focus();
                    MessageBox.Show("Rate not found...!\n\n Please Update Rate");
                    return false;
                }
                else if (Convert.ToInt32(txt_cod_amount.Text) <= 0)
                {
                    MessageBox.Show("COD Amount cannot be 0!");
                    this.txt_item_title.Focus();
                    return false;

                }
                else if (Convert.ToInt32(txt_Amount.Text) <= 0)
                {
                    MessageBox.Show("Rate not found...!\n\n Please Update Rate");
                    this.txt_Weight.Focus();
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Any exception from printing or the reset steps, including the empty-result
        /// ArgumentException, ends in the same "add shipment" message, and the form is not reset.
        /// </summary>
        private void cmd_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing comes first, so the fields are cleared and a new transaction id is
                // issued only after the receipt for the current trans_id has printed.
                this.PrintCODReceipt(trans_id.ToString(), comFunction.user_employee_no.ToString());
                this.txt_shipperId.Enabled = true;
                this.txt_FromMob.Enabled = true;
                this.txt_FromBrand.Enabled = true;
                this.btnCreateShipper.Enabled = true;
                this.txt_shipperId.BackColor = this.txt_FromMob.BackColor = Color.White;
                this.txt_FromBrand.BackColor = Color.WhiteSmoke;

                this.txt_Counter.Text = "0";
                this.txt_Total.Text = "0";
                this.txt_shipperId.Text = "";
                this.txt_FromMob.Text = "03";
                this.txt_FromBrand.Text = "";
                this.txt_FromCnic.Text = "";
                this.txt_FromEmail.Text = "";
                this.txt_FromName.Text = "";
                this.txt_FromAdd.Text = "";
                FormClear();
                // A new transaction id is taken from the helper, so the next booking does not
                // reuse the printed one.
                this.trans_id = this.ch.getTransId();
                // The city Validating handler is unsubscribed while focus moves to the city box
                // and is subscribed again right after. Any Validating raised on cmb_City during
                // that Focus call therefore does not run it.
                this.cmb_City.Validating -= new System.ComponentModel.CancelEventHandler(this.cmb_City_Validating);
                this.cmb_City.Focus();

                this.cmb_City.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_City_Validating);
                BookingHelper bkh = new BookingHelper();
                // The commission total is recalculated for the logged-in user after each save and
                // shown with two decimals, for example 1234.5 as "1,234.50" under a comma-grouping
                // culture.
                txtMtdCommition.Text = bkh.GetCommission(int.Parse(comFunction.U_Id), comFunction.user_employee_no, listMtdCommision).ToString("N2");
            }
            catch (Exception)
            {
                MessageBox.Show("Please Add shipment before saving!");
            }
        }

        /// <summary>
        /// Prints the booking receipt for the given transaction and employee. Exceptions,
        /// including SqlException and the empty-result ArgumentException, reach the caller.
        /// </summary>
        public void PrintCODReceipt(string trns_id, string emp_id)
        {
            CodRecipt objRpt = new CodRecipt();
            DataTable dt = new DataTable();
            CODHelper ch = new CODHelper();

            string url = "";
            try
            {
                // The helper returns the booking rows. The report is bound to the whole table,
                // while the QR payload below uses only the first row.
                dt = ch.PrintCODBookingReceipt(trns_id, emp_id);
                if (dt.Rows.Count == 0)
                    throw new ArgumentException("No CN found.CN has not been booked.");
                dt.AcceptChanges();
                // GetTempFileName creates an empty file and returns its path, and the QR bitmap is
                // then saved over it. Declaring url before the try lets the finally block delete
                // it.
                url = Path.GetTempFileName();
                DataRow dr = dt.Rows[0];
                string QRCodeString = "";
                // The QR payload is "Express_Id-employee-Trans_Id", for example 7, 1023 and 55
                // give "7-1023-55".
                QRCodeString = QRCodeString + string.Format("{0}-{1}-{2}", comFunction.Express_Id, comFunction.user_employee_no, dr["Trans_Id"].ToString());

                var writer = new BarcodeWriter();
                writer.Format = ZXing.BarcodeFormat.QR_CODE;
                writer.Options = new EncodingOptions { Height = 300, Width = 300, Margin = 0 };
                var qr = writer;
                using (var result = qr.Write(QRCodeString))
                {
                    result.Save(url);
                }

                // The formula field receives the image path as a quoted string literal, which the
                // report uses to locate the picture.
                objRpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + url + "'";
                objRpt.SetDataSource(dt);
                PrinterSettings settings = new PrinterSettings();
                settings.PrinterName = comFunction.DefaultPrinterName;
                objRpt.PrintOptions.PrinterName = settings.PrinterName;
                // One copy, collated; start and end page 0 print every page.
                objRpt.PrintToPrinter(1, true, 0, 0);
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
            finally
            {
                // The temp image is removed whether printing succeeds or fails, and a delete error
                // is ignored so it cannot replace the original exception.
                if (File.Exists(url))
                {
                    try
                    {
                        File.Delete(url);
                    }
                    catch { }
                }
            }

        }


        /// <summary>
        /// All three insurance Validating handlers behave the same. With no option checked they
        /// show a message and move focus to "no insurance" without cancelling, so focus still
        /// leaves the control.
        /// </summary>
        private void rdoNI_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(this.rdoNI.Checked || this.rdoPI.Checked || this.rdoCI.Checked))
            {
                MessageBox.Show("Please select insurance type");
                this.rdoNI.Focus();
            }
        }

        /// <summary>
        /// The three CheckedChanged handlers share this body and read all three buttons rather than
        /// the sender. The result therefore depends only on which button is checked when a handler
        /// runs: none gives "0", partial and complete give the configured values.
        /// </summary>
        private void rdoNI_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdoNI.Checked)
            {
                this.txt_InsuranceValue.Text = "0";
            }
            else if (rdoPI.Checked)
            {
                this.txt_InsuranceValue.Text = comFunction.Insurance.Partial_Insurance.ToString();
            }
            else if (rdoCI.Checked)
            {
                this.txt_InsuranceValue.Text = comFunction.Insurance.Complete_Insurance.ToString();
            }
        }

        private void rdoPI_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(this.rdoNI.Checked || this.rdoPI.Checked || this.rdoCI.Checked))
            {
                MessageBox.Show("Please select insurance type");
                this.rdoNI.Focus();
            }
        }

        private void rdoCI_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(this.rdoNI.Checked || this.rdoPI.Checked || this.rdoCI.Checked))
            {
                MessageBox.Show("Please select insurance type");
                this.rdoNI.Focus();
            }
        }

        private void rdoPI_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdoNI.Checked)
            {
                this.txt_InsuranceValue.Text = "0";
            }
            else if (rdoPI.Checked)
            {
                this.txt_InsuranceValue.Text = comFunction.Insurance.Partial_Insurance.ToString();
            }
            else if (rdoCI.Checked)
            {
                this.txt_InsuranceValue.Text = comFunction.Insurance.Complete_Insurance.ToString();
            }
        }

        private void rdoCI_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdoNI.Checked)
            {
                this.txt_InsuranceValue.Text = "0";
            }
            else if (rdoPI.Checked)
            {
                this.txt_InsuranceValue.Text = comFunction.Insurance.Partial_Insurance.ToString();
            }
            else if (rdoCI.Checked)
            {
                this.txt_InsuranceValue.Text = comFunction.Insurance.Complete_Insurance.ToString();
            }
        }

        /// <summary>
        /// Information.IsNumeric rejects empty text, so clearing the box also cancels validation
        /// and keeps focus there.
        /// </summary>
        private void txt_InsuranceValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Information.IsNumeric(this.txt_InsuranceValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A receipt id is entered as "employee-transaction", for example "1023-55" gives empId
        /// "1023" and trnId "55". These are passed to PrintCODReceipt in its (transaction,
        /// employee) order.
        /// </summary>
        private void cmd_Reprint_Click(object sender, EventArgs e)
        {
            try
            {
                string trnId = "";
                string empId = "";

                string reciept = txt_Reprint.Text.ToString();

                string[] recp;

                // RemoveEmptyEntries drops empty parts, so "1023-" or "-55" yield one part and
                // fail the two-part check.
                recp = reciept.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                if (recp.Length == 2)
                {
                    empId = recp[0];
                    trnId = recp[1];
                    // int.Parse throws on text such as "10.5", which the key filter allows. The
                    // catch then shows the parse error, and a zero in either part is rejected with
                    // the invalid-id message.
                    if (int.Parse(empId) != 0 && int.Parse(trnId) != 0)
                    {
                        this.PrintCODReceipt(trnId, empId);
                        this.txt_Reprint.Text = "";
                        // The form is cleared only after a successful print; a failed print leaves
                        // the entered id in place for another try.
                        FormClear();
                    }
                    else
                    {
                        MessageBox.Show("Please enter valid Reciept ID!");
                    }
                }
                else
                    MessageBox.Show("Please enter valid Reciept ID!");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The entry is looked up as a transaction id, and one AWB label is printed for each CN the
        /// helper returns, each with its own report instance and three temp images.
        /// </summary>
        private void btn_Print_Awb_Click(object sender, EventArgs e)
        {
            string trnId = "";
            string trnId1 = "";
            string trnId2 = "";
            try
            {
                string trans_Id = txt_reprint_awb.Text.ToString();
                if (trans_Id != "")
                {
                    DataTable dt = new DataTable();
                    CODHelper ch = new CODHelper();

                    List<string> list = ch.GetCODCnByTranId(trans_Id, "");
                    if (list != null && list.Count > 0)
                    {
                        foreach (var item in list)
                        {
                            // Each CN is wrapped in single quotes before being passed to the AWB
                            // query helper.
                            string tid = string.Format("'{0}'", item);
                            dt = ch.PrintCODBookingAWB(tid);
                            CodAWBRecipt objRpt = new CodAWBRecipt();
                            CODHelper c = new CODHelper();
                            // An empty result for any CN throws, which stops the remaining labels.
                            // The ArgumentException message is shown to the user.
                            if (dt.Rows.Count == 0)
                                throw new ArgumentException("No CN found.CN has not been booked.");
                            dt.AcceptChanges();
                            trnId = System.IO.Path.GetTempFileName();
                            trnId1 = System.IO.Path.GetTempFileName();
                            trnId2 = System.IO.Path.GetTempFileName();

                            DataRow dr = dt.Rows[0];
                            string QRCodeString = "";
                            // PadRight(15) pads "Tracking#" with six spaces, so the QR text reads
                            // "Tracking#" plus six spaces, then " : " and the CN number.
                            QRCodeString = QRCodeString + string.Format("{0} : {1}", "Tracking#".PadRight(15), dr["CN_NUMBER"].ToString());

                            var writer = new BarcodeWriter();
                            writer.Format = ZXing.BarcodeFormat.QR_CODE;
                            writer.Options = new EncodingOptions
                            {
                                Height = 300,
                                Width = 300,
                                Margin = 0
                            };
                            var qr = writer;

                            using (var result = qr.Write(QRCodeString))
                            {
                                result.Save(trnId);
                            }


                            objRpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + trnId + "'";




                            // The second image is a 200 by 100 Code 128 barcode of the CN number,
                            // shown through the picUrl1 formula field.
                            var writer1 = new BarcodeWriter();
                            writer1.Format = ZXing.BarcodeFormat.CODE_128;
                            writer1.Options = new EncodingOptions
                            {
                                Height = 100,
                                Width = 200,
                            };
                            string barCodeString = "";
                            dr = dt.Rows[0];
                            barCodeString = barCodeString + string.Format("{0}", dr["CN_NUMBER"].ToString());
                            var qr1 = writer1;
                            // ToUpper means any lowercase letters in a CN are encoded as capitals
                            // in the barcode.
                            using (var result1 = qr1.Write(barCodeString.ToUpper()))
                            {
                                result1.Save(trnId1);
                            }

                            objRpt.DataDefinition.FormulaFields["picUrl1"].Text = "'" + trnId1 + "'";





                            // The third image is a 100 by 100 Code 128 barcode of the COD amount's
                            // text form, shown through picUrl2.
                            var writer2 = new BarcodeWriter();
                            writer2.Format = ZXing.BarcodeFormat.CODE_128;
                            writer2.Options = new EncodingOptions
                            {
                                Height = 100,
                                Width = 100,
                            };
                            string barCodeString1 = "";
                            dr = dt.Rows[0];
                            barCodeString1 = barCodeString1 + string.Format("{0}", dr["COD_Amount"].ToString());
                            var qr2 = writer2;
                            using (var result2 = qr2.Write(barCodeString1.ToUpper()))
                            {
                                result2.Save(trnId2);
                            }

                            objRpt.DataDefinition.FormulaFields["picUrl2"].Text = "'" + trnId2 + "'";




                            objRpt.SetDataSource(dt);
                            PrinterSettings settings = new PrinterSettings();
                            settings.PrinterName = comFunction.DefaultPrinterName;
                            objRpt.PrintOptions.PrinterName = settings.PrinterName;
                            objRpt.PrintToPrinter(1, true, 0, 0);
                            // The box is cleared inside the loop, but the CN list was fetched
                            // beforehand, so later labels in the same run still print.
                            txt_reprint_awb.Text = "";
                        }

                    }
                    else
                    {
                        // A transaction with no CNs prints nothing and shows this message.
                        MessageBox.Show("CN not found..!");
                    }
                }
                else
                {
                    if (trans_Id.Length < 9)
                    {
                        MessageBox.Show("Please enter valid cn");
                        txt_Reprint.Focus();
                    }
                    else
                    {
                        txt_Reprint.Focus();
                    }
                }

            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Prints the AWB label for one CN, which is passed unquoted to the single-CN query, using
        /// the same three images and formula fields as the batch path. The temp-path variables here
        /// hold file paths, not ids.
        /// </summary>
        private void PrintAWBCOD(string cn)
        {
            string trnId = "";
            string empId = "";
            string amountId = "";
            try
            {
                if (cn != "")
                {
                    DataTable dt = new DataTable();
                    CODHelper ch = new CODHelper();

                    dt = ch.PrintSingleCODBookingAWB(cn);
                    CodAWBRecipt objRpt = new CodAWBRecipt();
                    CODHelper c = new CODHelper();
                    // Only SqlException is caught below, so this empty-result ArgumentException
                    // reaches the caller of PrintAWBCOD.
                    if (dt.Rows.Count == 0)
                        throw new ArgumentException("No CN found.CN has not been booked.");
                    dt.AcceptChanges();
                    trnId = System.IO.Path.GetTempFileName();
                    empId = System.IO.Path.GetTempFileName();
                    amountId = System.IO.Path.GetTempFileName();


                    DataRow dr = dt.Rows[0];
                    string QRCodeString = "";
                    QRCodeString = QRCodeString + string.Format("{0} : {1}", "Tracking#".PadRight(15), dr["CN_NUMBER"].ToString());

                    var writer = new BarcodeWriter();
                    writer.Format = ZXing.BarcodeFormat.QR_CODE;
                    writer.Options = new EncodingOptions
                    {
                        Height = 300,
                        Width = 300,
                        Margin = 0
                    };
                    var qr = writer;

                    using (var result = qr.Write(QRCodeString))
                    {
                        result.Save(trnId);
                    }


                    objRpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + trnId + "'";




                    var writer1 = new BarcodeWriter();
                    writer1.Format = ZXing.BarcodeFormat.CODE_128;
                    writer1.Options = new EncodingOptions
                    {
                        Height = 100,
                        Width = 200,
                    };
                    string barCodeString = "";
                    dr = dt.Rows[0];
                    barCodeString = barCodeString + string.Format("{0}", dr["CN_NUMBER"].ToString());
                    var qr1 = writer1;
                    using (var result1 = qr1.Write(barCodeString.ToUpper()))
                    {
                        result1.Save(empId);
                    }

                    objRpt.DataDefinition.FormulaFields["picUrl1"].Text = "'" + empId + "'";

                    var writer2 = new BarcodeWriter();
                    writer2.Format = ZXing.BarcodeFormat.CODE_128;
                    writer2.Options = new EncodingOptions
                    {
                        Height = 100,
                        Width = 100,
                    };
                    string barCodeString1 = "";
                    dr = dt.Rows[0];
                    barCodeString1 = barCodeString1 + string.Format("{0}", dr["COD_Amount"].ToString());
                    var qr2 = writer2;
                    using (var result2 = qr2.Write(barCodeString1.ToUpper()))
                    {
                        result2.Save(amountId);
                    }

                    objRpt.DataDefinition.FormulaFields["picUrl2"].Text = "'" + amountId + "'";
                    objRpt.SetDataSource(dt);
                    PrinterSettings settings = new PrinterSettings();
                    settings.PrinterName = comFunction.DefaultPrinterName;
                    // One collated copy of every page goes to the printer.
                    objRpt.PrintToPrinter(1, true, 0, 0);

                }
                else
                    if (cn.Length < 9)
                    {
                        MessageBox.Show("Please enter valid cn");
                    }
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
        }

        /// <summary>
        /// Allows digits, '-', '.' and control keys such as backspace. A second '-' is blocked once
        /// the text contains one, so a typed receipt id keeps the single separator that
        /// cmd_Reprint_Click expects.
        /// </summary>
        private void txt_Reprint_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || e.KeyChar == '-' || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Letters, digits, backspace (char 8) and space are accepted; punctuation such as '-' or
        /// ',' and other control characters, including Enter, are discarded.
        /// </summary>
        private void txt_item_title_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsLetter(e.KeyChar) || (e.KeyChar == 8 || e.KeyChar == ' '))
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Shared filter for numeric boxes, branching on the sender's Name. Each rule only ever
        /// sets e.Handled to true, so a key rejected by any rule stays rejected.
        /// </summary>
        private void txt_Numeric_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((sender as TextBox).Name.Equals("txt_Weight"))
            {
                // In the weight box a second '.' is discarded. If the existing text starts with
                // '.', for example ".5", the text is first replaced with "0.".
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    if ((this.txt_Weight.Text.IndexOf('.') == 0))
                    {
                        this.txt_Weight.Text = "0.";
                    }
                    e.Handled = true;
                }
            }

            // Only control keys, digits and '.' get through; the single-dot rule above applies
            // only to the weight box.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            if ((sender as TextBox).Name.Equals("txt_Pcs"))
            {
                // The pieces count must be a whole number, so '.' is always rejected there.
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
        }

      
    }
}
