/*
 * Drives the COD booking form: it checks input as the user types and leaves fields, validates a
 * whole booking, and prints receipts and airway bills. Each print path fetches a DataTable of
 * booking rows from a CODHelper, uses ZXing to draw QR or Code 128 images from the first row into
 * temp files, and passes those file paths to a report through its picUrl formula fields before
 * printing to comFunction.DefaultPrinterName. The form's own fields link the steps: after a
 * receipt is printed, cmd_Save_Click resets the shipper fields and takes a new trans_id for the
 * next booking. The three insurance radio buttons share one rule that sets the insurance value
 * from comFunction.Insurance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DravoLio;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using eDAL;
using eDAL.Reports;
using ZXing;

namespace DravoLio
{
    public partial class frmCod : Form
    {
        /// <summary>
        /// Pressing Enter sends a Tab instead, so focus moves to the next control in tab order.
        /// </summary>
        private void rdoCI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                // Suppressing the key press stops the Enter itself from reaching the radio button
                // or raising KeyPress after the Tab has been sent.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure: it shows a message,
        /// moves focus to the control the user should fix, and returns false. It returns true only
        /// when every check passes. The integer checks at the end use Convert.ToInt32, so empty or
        /// decimal text such as "12.5" in the rate, COD amount or total box throws a
        /// FormatException, which the catch passes on to the caller.
        /// </summary>
        private bool ValidateForm()
        {
            try
            {
                if (string.IsNullOrEmpty(this.cmb_City.Text.Trim()))
                {
                    MessageBox.Show("Please select Destination City");
                    cmb_City.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cmb_ship_type.Text.Trim()))
                {
                    MessageBox.Show("Please select Shipment type");
                    cmb_ship_type.Focus();
                    return false;
                }

                if (dg_item.RowCount == 0)
                {
                    MessageBox.Show("Please enter item");
                    txt_item_title.Focus();
                    return false;
                }

                // MaskFull is true only once every required position of the mobile mask is filled,
                // so a part-typed number fails here before the prefix check runs.
                if (!txt_Mobto.MaskFull)
                {
                    MessageBox.Show("Invalid Mobile Number");
                    txt_Mobto.Focus();
                    return false;
                }

                if (!txt_Mobto.Text.StartsWith("03"))
                {
                    MessageBox.Show("Invalid Mobile Number");
                    txt_Mobto.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txt_ToName.Text.Trim()))
                {
                    MessageBox.Show("Please enter consignee name.");
                    txt_ToName.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txt_AddTo.Text.Trim()))
                {
                    MessageBox.Show("Please enter consignee address.");
                    txt_AddTo.Focus();
                    return false;
                }

                // Text of 25 characters or fewer is rejected, so 26 characters is the shortest
                // address accepted; the length counts untrimmed text, so leading and trailing
                // spaces count.
                if (txt_AddTo.Text.Length <= 25)
                {
                    MessageBox.Show("Minimum Consignee Address Required 25 length");
                    txt_AddTo.Focus();
                    return false;
                }

                // Empty or whitespace-only instructions fail with "Required". Otherwise the
                // untrimmed length must be at least 3, so " a " (length 3) passes and "ab" fails.
                if (!string.IsNullOrWhiteSpace(txt_sp_instruction.Text))
                {
                    if (!(txt_sp_instruction.Text.Length >= 3))
                    {
                        MessageBox.Show("Special Instructions required, minimum 3 charecters");
                        txt_sp_instruction.Focus();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Special Instructions Required");
                    txt_sp_instruction.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txt_shipperId.Text.Trim()))
                {
                    MessageBox.Show("Please enter shipper id.");
                    txt_shipperId.Focus();
                    return false;
                }

                // A missing shipper name or address sends focus to the shipper id box, not to the
                // name or address box.
                if (string.IsNullOrEmpty(this.txt_FromName.Text.Trim()))
                {
                    MessageBox.Show("Please enter shipper Name.");
                    txt_shipperId.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txt_FromAdd.Text.Trim()))
                {
                    MessageBox.Show("Please enter shipper address.");
                    txt_shipperId.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txt_Pcs.Text.Trim()))
                {
                    MessageBox.Show("Please enter no of pieces");
                    txt_Pcs.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txt_Weight.Text.Trim()))
                {
                    MessageBox.Show("Please enter Weight in grams");
                    txt_Weight.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txt_decl_val.Text.Trim()))
                {
                    MessageBox.Show("Please enter declared value.");
                    txt_decl_val.Focus();
                    return false;
                }

                // Only whole numbers pass here; the rate must be above zero, and a value like "0"
                // fails with focus sent to the weight box.
                if (Convert.ToInt32(this.txt_Rate.Text) <= 0)
                {
                    txt_Weight.Focus();
                    MessageBox.Show("Rates cannot be 0");
                    return false;
                }

                if ((Convert.ToInt32(this.txt_cod_amount.Text) <= 0))
                {
                    MessageBox.Show("COD Amount cannot be 0!");
                    txt_item_title.Focus();
                    return false;
                }

                if ((Convert.ToInt32(this.txt_Amount.Text) <= 0))
                {
                    MessageBox.Show("Total Charges cannot be 0!");
                    txt_Weight.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints the receipt for the current trans_id first, then clears the shipper and item
        /// fields for the next booking. Because printing comes first, a failed print skips all of
        /// the reset: the form keeps its data and the same trans_id, and the catch shows a message.
        /// </summary>
        private void cmd_Save_Click(object sender, EventArgs e)
        {
            try
            {
                PrintCODReceipt(trans_id.ToString(), comFunction.user_employee_no.ToString());
                this.txt_shipperId.Enabled = true;
                this.txt_FromMob.Enabled = true;
                this.txt_FromBrand.Enabled = true;
                this.btnCreateShipper.Enabled = true;
                // The chained assignment sets the shipper id and shipper mobile backgrounds to
                // white, while the brand box gets WhiteSmoke.
                this.txt_shipperId.BackColor = this.txt_FromMob.BackColor = Color.White;
                this.txt_FromBrand.BackColor = Color.WhiteSmoke;
                this.txt_Counter.Text = "0"; this.txt_Total.Text = "0"; txt_shipperId.Text = "";
                // The shipper mobile box is refilled with "03", the prefix the consignee mobile
                // check also requires.
                this.txt_FromMob.Text = "03"; txt_FromBrand.Text = ""; txt_FromCnic.Text = ""; txt_FromEmail.Text = "";
                this.txt_FromName.Text = ""; this.txt_FromAdd.Text = ""; this.FormClear();
                // A new transaction id is taken only after FormClear, so the next booking starts
                // with empty fields and a fresh id.
                this.trans_id= ch.getTransId();
                // cmb_City_Validating is detached while focus moves to the city box and attached
                // again right after, so that handler does not run during this focus change.
                this.cmb_City.Validating -= new System.ComponentModel.CancelEventHandler(this.cmb_City_Validating);
                this.cmb_City.Focus();
                this.cmb_City.Validating += new System.ComponentModel.CancelEventHandler(this.cmb_City_Validating);
                BookingHelper bk = new BookingHelper();

            }
            catch (Exception)
            {
                MessageBox.Show("Please Add shipment before saving!");
            }
        }

        /// <summary>
        /// Prints the booking receipt for a transaction and employee. It throws ArgumentException
        /// when the query returns no rows, and lets that and any SqlException reach the caller. The
        /// QR image lives in a temp file only until printing ends; the finally block deletes it on
        /// both success and failure.
        /// </summary>
        public void PrintCODReceipt(String trns_id, String emp_id)
        {
            CodRecipt cpt = new CodRecipt();
            DataTable dt2 = new DataTable();
            CODHelper ch = new CODHelper();
            string tempFileName = "";
            try
            {
                // Only the first row supplies the QR payload, but the whole table becomes the
                // report's data source.
                dt2 = ch.PrintCODBookingReceipt(trns_id, emp_id);
                if (dt2.Rows.Count == 0) { throw new ArgumentException("No CN found.CN has not been booked."); }
                dt2.AcceptChanges();
                // Path.GetTempFileName creates an empty file and returns its path; the bitmap
                // below is saved over it.
                tempFileName = Path.GetTempFileName();
                DataRow dr = dt2.Rows[0];
                // generate a barcode
                string s = "";
                // The QR payload is built as Express_Id-employee-Trans_Id and rendered into the
                // file at tempFileName, which the report's picUrl formula points at.
                s += string.Format("{0}-{1}-{2}", comFunction.Express_Id, comFunction.user_employee_no, dr["Trans_Id"].ToString());

                // A 300 by 300 QR code with no margin.
                var barcodeWriter = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new ZXing.Common.EncodingOptions
                    {
                        Height = 300,
                        Width = 300,
                        Margin = 0
                    }
                };

                using (var bitmap = barcodeWriter.Write(s))
                    bitmap.Save(tempFileName);

                // The path is wrapped in single quotes so the report formula gets it as a string
                // literal.
                cpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + tempFileName + "'";
                cpt.SetDataSource(dt2);
                PrinterSettings PS = new PrinterSettings();
                PS.PrinterName = comFunction.DefaultPrinterName;
                cpt.PrintOptions.PrinterName = PS.PrinterName;
                // One collated copy; start and end page 0 print all pages of the report.
                cpt.PrintToPrinter(1, true, 0, 0);
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
            finally
            {
                // Deleting the temp file can fail, for example while another process still holds
                // it open; that error is ignored so that it does not hide the outcome of the
                // print.
                if (File.Exists(tempFileName))
                {
                    try
                    {
                        File.Delete(tempFileName);
                    }
                    catch
                    {

                        // ignored
                    }
                }
            }
        }

        /// <summary>
        /// All three insurance buttons share this check: if none is checked, it shows a message and
        /// moves focus to the "none" button. It does not set e.Cancel, so validation itself does
        /// not block the focus change.
        /// </summary>
        private void rdoNI_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(rdoNI.Checked || rdoPI.Checked || rdoCI.Checked))
            {
                MessageBox.Show("Please select insurance type");
                rdoNI.Focus();
            }
        }

        /// <summary>
        /// When one radio button in a group becomes checked, CheckedChanged fires for both the
        /// button that turns off and the one that turns on. This handler and its two twins read all
        /// three buttons rather than the sender, so the last one to run always writes the value of
        /// whichever button is now checked: 0 for none, or the partial or complete amount from
        /// comFunction.Insurance.
        /// </summary>
        private void rdoNI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNI.Checked)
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
            if (!(rdoNI.Checked || rdoPI.Checked || rdoCI.Checked))
            {
                MessageBox.Show("Please select insurance type");
                rdoNI.Focus();
            }
        }

        private void rdoCI_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(rdoNI.Checked || rdoPI.Checked || rdoCI.Checked))
            {
                MessageBox.Show("Please select insurance type");
                rdoNI.Focus();
            }
        }

        /// <summary>
        /// Same logic as rdoNI_CheckedChanged; the result depends on which button is checked, not
        /// on which one raised the event.
        /// </summary>
        private void rdoPI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNI.Checked)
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
        /// Same logic as rdoNI_CheckedChanged; the result depends on which button is checked, not
        /// on which one raised the event.
        /// </summary>
        private void rdoCI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNI.Checked)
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
        /// Setting e.Cancel keeps focus in the box until the text passes the Visual Basic IsNumeric
        /// test.
        /// </summary>
        private void txt_InsuranceValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Microsoft.VisualBasic.Information.IsNumeric(txt_InsuranceValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reprints a receipt from text of the form "first-second". With "12-345", result is
        /// ["12","345"], and PrintCODReceipt gets "345" as the transaction id and "12" as the
        /// employee id. RemoveEmptyEntries makes "12-" split into one part, so it falls to the
        /// invalid-id message. Text like "1.5-3" gets past the key filter, but int.Parse then
        /// throws, and the catch shows that exception's message, as it does for the "No CN found"
        /// error from PrintCODReceipt.
        /// </summary>
        private void cmd_Reprint_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                String temp_Bulb = "";
                String temp_shiper_id = "";
                string shipper = this.txt_Reprint.Text.ToString();
                String[] result = shipper.Split(
                           new char[] { '-' },
                                  StringSplitOptions.RemoveEmptyEntries);
                if (result.Length == 2)
                {
                    temp_shiper_id = result[0];
                    temp_Bulb = result[1];
                    // Both parts must parse as integers and both must be non-zero; "0-345" is
                    // rejected.
                    if (int.Parse(temp_shiper_id) != 0 && int.Parse(temp_Bulb) != 0)
                    {
                        PrintCODReceipt(temp_Bulb, temp_shiper_id);
                        this.txt_Reprint.Text = "";
                        // The form is cleared only after a print that did not throw.
                        this.FormClear();
                    }
                    else
                    {
                        MessageBox.Show("Please enter valid Reciept ID!");
                    }
                }
                else
                {
                    MessageBox.Show("Please enter valid Reciept ID!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reprints airway bills for every CN that GetCODCnByTranId returns for the typed text. For
        /// each CN it fetches that CN's rows, builds three images from the first row into their own
        /// temp files, and prints one copy. An empty result for any CN throws ArgumentException,
        /// which ends the loop, so CNs later in the list are not printed. SqlExceptions are caught
        /// with no message, and other exception types leave the handler.
        /// </summary>
        private void btn_Print_Awb_Click(object sender, EventArgs e)
        {
            string mySQLConnection = "";
            string imagePath = "";
            string htmlPath = "";
            string trackingLogoPath = "";
            try
            {
                string cns = this.txt_reprint_awb.Text.ToString();
                if (cns != "")
                {
                    DataTable dt = new DataTable();
                    CODHelper ch = new CODHelper();
                    List<string> dt_cns = ch.GetCODCnByTranId(cns, "");
                    if (dt_cns != null && dt_cns.Count > 0)
                    {
                        foreach (string cn in dt_cns)
                        {
                            // The CN is wrapped in single quotes before it is passed to
                            // PrintCODBookingAWB; for CN 123 the string sent is '123'.
                            mySQLConnection = string.Format("'{0}'", cn);
                            // fetching CN data
                            dt = ch.PrintCODBookingAWB(mySQLConnection);

                            CodAWBRecipt cpt = new CodAWBRecipt();

                            CODHelper ch2 = new CODHelper();


                            if (dt.Rows.Count == 0) { throw new ArgumentException("No CN found.CN has not been booked."); }
                            dt.AcceptChanges();

                            // temporary logo path
                            imagePath = Path.GetTempFileName();
                            trackingLogoPath = Path.GetTempFileName();
                            htmlPath = Path.GetTempFileName();

                            // generating QR code
                            DataRow dr = dt.Rows[0];
                            string barCodeText = "";
                            // "Tracking#" is 9 characters, so PadRight(15) adds 6 spaces; CN 123
                            // gives the QR text "Tracking#      : 123".
                            barCodeText += string.Format("{0} : {1}", "Tracking#".PadRight(15), dr["CN_NUMBER"].ToString());
                            var barcodeWriter = new BarcodeWriter
                            {
                                Format = BarcodeFormat.QR_CODE,
                                Options = new ZXing.Common.EncodingOptions
                                {
                                    Height = 300,
                                    Width = 300,
                                    Margin = 0
                                }
                            };

                            using (var bitmap = barcodeWriter.Write(barCodeText))
                                bitmap.Save(imagePath);
                            cpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + imagePath + "'";

                            // generating barcode and piping it to report
                            dr = dt.Rows[0];
                            string barCodeText2 = "";                         
                            barCodeText2 += string.Format("{0}", dr["CN_NUMBER"].ToString());

                            // A 200 by 100 Code 128 barcode of the CN alone, upper-cased before
                            // encoding.
                            var barcodeWriter2 = new BarcodeWriter
                            {
                                Format = BarcodeFormat.CODE_128,
                                Options = new ZXing.Common.EncodingOptions
                                {
                                    Height = 100,
                                    Width = 200                               
                                }
                            };

                            using (var bitmap = barcodeWriter2.Write(barCodeText2.ToUpper()))
                                bitmap.Save(trackingLogoPath);
                            cpt.DataDefinition.FormulaFields["picUrl1"].Text = "'" + trackingLogoPath + "'";

                            dr = dt.Rows[0];
                            string barCodeText3 = "";
                            // The third image is a 100 by 100 Code 128 barcode of the COD_Amount
                            // value as text.
                            barCodeText3 += string.Format("{0}", dr["COD_Amount"].ToString());

                            var barcodeWriter3 = new BarcodeWriter
                            {
                                Format = BarcodeFormat.CODE_128,
                                Options = new ZXing.Common.EncodingOptions
                                {
                                    Height = 100,
                                    Width = 100
                                }
                            };

                            using (var bitmap = barcodeWriter3.Write(barCodeText3.ToUpper()))
                                bitmap.Save(htmlPath);
                            cpt.DataDefinition.FormulaFields["picUrl2"].Text = "'" + htmlPath + "'";

                            cpt.SetDataSource(dt);
                            PrinterSettings PS = new PrinterSettings();
                            PS.PrinterName = comFunction.DefaultPrinterName;
                            cpt.PrintOptions.PrinterName = PS.PrinterName;
                            cpt.PrintToPrinter(1, true, 0, 0);

                            // The box is cleared after each CN that prints, so it is already empty
                            // once the first bill has printed.
                            this.txt_reprint_awb.Text = "";
                        }
            
                     
                    }
                    else
                    {

                        MessageBox.Show("CN not found..!");
                    }


                }
                else
                {
                    // This runs only when the box was empty.
                    if (cns.Length < 9)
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
            finally
            {
            }
        }

        /// <summary>
        /// Prints the airway bill for one CN using PrintSingleCODBookingAWB, which receives the CN
        /// without the quotes the multi-CN path adds. The images, formula fields and print call
        /// match one loop pass of btn_Print_Awb_Click. An empty result throws ArgumentException,
        /// which is not caught here and reaches the caller; SqlExceptions are swallowed with no
        /// message.
        /// </summary>
        private void PrintAWBCOD(string cn)
        {
            try
            {
                string imagePath = "";
                string htmlPath = "";
                string trackingLogoPath = "";

                if (cn != "")
                {
                    // fetching CN data
                    DataTable dt = new DataTable();
                    CODHelper ch = new CODHelper();
                    dt = ch.PrintSingleCODBookingAWB(cn);
                    CodAWBRecipt cpt = new CodAWBRecipt();

                    CODHelper ch2 = new CODHelper();


                    if (dt.Rows.Count == 0) { throw new ArgumentException("No CN found.CN has not been booked."); }
                    dt.AcceptChanges();

                    // temporary logo path
                    imagePath = Path.GetTempFileName();
                    trackingLogoPath = Path.GetTempFileName();
                    htmlPath = Path.GetTempFileName();

                    // generating QR code
                    DataRow dr = dt.Rows[0];
                    string barCodeText = "";
                    barCodeText += string.Format("{0} : {1}", "Tracking#".PadRight(15), dr["CN_NUMBER"].ToString());
                    var barcodeWriter = new BarcodeWriter
                    {
                        Format = BarcodeFormat.QR_CODE,
                        Options = new ZXing.Common.EncodingOptions
                        {
                            Height = 300,
                            Width = 300,
                            Margin = 0
                        }
                    };

                    using (var bitmap = barcodeWriter.Write(barCodeText))
                        bitmap.Save(imagePath);
                    cpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + imagePath + "'";

                    // generating barcode and piping it to report
                    dr = dt.Rows[0];
                    string barCodeText2 = "";
                    barCodeText2 += string.Format("{0}", dr["CN_NUMBER"].ToString());

                    var barcodeWriter2 = new BarcodeWriter
                    {
                        Format = BarcodeFormat.CODE_128,
                        Options = new ZXing.Common.EncodingOptions
                        {
                            Height = 100,
                            Width = 200
                        }
                    };

                    using (var bitmap = barcodeWriter2.Write(barCodeText2.ToUpper()))
                        bitmap.Save(trackingLogoPath);
                    cpt.DataDefinition.FormulaFields["picUrl1"].Text = "'" + trackingLogoPath + "'";

                    dr = dt.Rows[0];
                    string barCodeText3 = "";
                    barCodeText3 += string.Format("{0}", dr["COD_Amount"].ToString());

                    var barcodeWriter3 = new BarcodeWriter
                    {
                        Format = BarcodeFormat.CODE_128,
                        Options = new ZXing.Common.EncodingOptions
                        {
                            Height = 100,
                            Width = 100
                        }
                    };

                    using (var bitmap = barcodeWriter3.Write(barCodeText3.ToUpper()))
                        bitmap.Save(htmlPath);
                    cpt.DataDefinition.FormulaFields["picUrl2"].Text = "'" + htmlPath + "'";

                    cpt.SetDataSource(dt);
                    // PS.PrinterName is filled from comFunction.DefaultPrinterName, but it is not
                    // copied to cpt.PrintOptions here, so the report's own printer setting is the
                    // one used.
                    PrinterSettings PS = new PrinterSettings();
                    PS.PrinterName = comFunction.DefaultPrinterName;
                    cpt.PrintToPrinter(1, true, 0, 0);
                }
                else
                {
                    if (cn.Length < 9)
                    {
                        MessageBox.Show("Please enter valid cn");
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Lets through only control characters, digits, '.' and '-', which cover the
        /// "first-second" reprint format. The dash check reads the current text, so even a dash
        /// that is selected and about to be replaced blocks a new one.
        /// </summary>
        private void txt_Reprint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !(e.KeyChar == '-') && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // only allow one dash
            if ((e.KeyChar == '-') && ((sender as TextBox).Text.IndexOf('-') > -1))
            {
                e.Handled = true;
            }
        }

        private void txt_item_title_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows letters, digits, space and backspace (char 8). Every other control character,
            // including Ctrl+V and Ctrl+C, is rejected too.
            if (!(char.IsDigit(e.KeyChar) || char.IsLetter(e.KeyChar) || (e.KeyChar == 8)) && !(e.KeyChar == ' '))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Serves more than one box and tells them apart by control name. Digits, control keys and
        /// '.' pass the general filter. Only txt_Weight blocks a second dot, and txt_Pcs blocks
        /// every dot, so pieces stay whole numbers.
        /// </summary>
        private void txt_Numeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((sender as TextBox).Name.Equals("txt_Weight"))
            {
                if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                {
                    // A second dot typed when the weight text begins with a dot replaces the whole
                    // text with "0."; for example ".5" becomes "0.", and the typed dot is
                    // discarded.
                    if (txt_Weight.Text.IndexOf('.') == 0)
                    {
                        txt_Weight.Text = "0.";
                    }
                    e.Handled = true;
                }
            }

            // allow number and decimal point
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            if ((sender as TextBox).Name.Equals("txt_Pcs"))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// TryParse has already shown the text is a valid int, so Convert.ToInt32 cannot throw
        /// here. "0" and "-3" reach that branch and are rejected as not greater than zero.
        /// </summary>
        private void txt_Pcs_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            int pcs;
            if (!int.TryParse(txt_Pcs.Text, out pcs))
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
        /// Decimal is used for the comparison, so a charge weight like "0.5" passes while "0" and
        /// "0.0" do not.
        /// </summary>
        private void txt_ChargeWeight_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Microsoft.VisualBasic.Information.IsNumeric(txt_ChargeWeight.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
            else if (Convert.ToDecimal(txt_ChargeWeight.Text) <= 0)
            {
                MessageBox.Show("Value should be greater than zero");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rule as the charge weight, but compared as a double, so any positive amount such as
        /// "0.01" passes.
        /// </summary>
        private void txt_Extra_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Microsoft.VisualBasic.Information.IsNumeric(txt_Extra.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
            else if (Convert.ToDouble(txt_Extra.Text) <= 0)
            {
                MessageBox.Show("Value should be greater than zero");
                e.Cancel = true;
            }
        }

        private void txt_Reprint_Validating(object sender, CancelEventArgs e)
        {
            if (txt_Reprint.Text.Contains('-') || txt_Reprint.Text.Length > 9)
            {
            }
        }

        /// <summary>
        /// Standard form disposal: the components container is disposed only on an explicit Dispose
        /// (disposing is true), and base.Dispose then releases the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
