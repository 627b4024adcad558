/*
 * Prints discount and COD airway-bill slips through Crystal Reports, and colours and reformats the
 * form's input boxes as focus moves between them. PrintDiscountAwb loads booking rows for a quoted
 * CN list, adds tax and fuel columns, and renders a QR image to a temp file. It hands that file's
 * path to the report as a formula, prints to comFunction.DefaultPrinterName, then deletes the
 * file. The two AWB click handlers resolve the transaction typed into txt_Reprint to its CNs and
 * print one receipt per CN, carrying a QR code and two CODE_39 barcodes. Enter handlers paint a
 * control gold, and Leave handlers paint it white and normalise three named number boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using DAL;
using System.Drawing.Printing;
using eDAL.Reports;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using ZXing;
using ZXing.Common;
using System.Net.Mail;
using System.Diagnostics.Eventing.Reader;
using System.Resources;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : System.Windows.Forms.Form
    {
        /// <summary>
        /// cn_lst arrives as a quoted, comma-separated list, as cmd_Reprint_Click builds it. Only
        /// SqlException is caught here, so the ArgumentException for an empty result reaches the
        /// caller after the finally block has cleaned up.
        /// </summary>
        private void PrintDiscountAwb(string cn_lst)
        {
            // Starts as "" so the File.Exists check in finally is false if an exception occurs
            // before a temp file has been created.
            string barcodePath = "";
            // Declared outside the try so finally can close and dispose it; it stays null only if
            // the report constructor itself fails.
            eDAL.Reports.NewCustomerSlipGst reportDocument = null;
            try
            {
                reportDocument = new eDAL.Reports.NewCustomerSlipGst();
                var dtprint = new DataTable();
                var donlineBI = new DiscountHelper();
                dtprint = donlineBI.PrintCodDiscountBooking(cn_lst);

                // An empty result aborts before any column is added or any file is written.
                if (dtprint.Rows.Count == 0)
                    throw new ArgumentException("No CN found.CN has not been booked.");

                // Only the first row's discount is checked. A zero discount shows a notice, but
                // printing still goes ahead.
                if (Convert.ToInt32(dtprint.Rows[0]["discount"]) == 0)
                {
                    MessageBox.Show("Shipment is booked without any discount.");
                }

                // The tax rate is chosen by the session province held in comFunction.d_Province.
                // Its short name feeds the printed tax label below.
                var gstHelper = new GstHelper();
                var gst = gstHelper.GetGstByProvince(comFunction.d_Province);
                var sales_tax = gst.Gst;

                // These columns are added to the table the helper returned, so that table must not
                // already contain columns with these names.
                dtprint.Columns.Add("sales_tax", typeof(string));
                dtprint.Columns.Add("fuel_impact", typeof(string));

                if (dtprint.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtprint.Rows)
                    {
                        // Every row gets the same label, the province short name followed by "
                        // Sales Tax". The province column is overwritten with the session
                        // province, and fuel_impact copies fuel_amount.
                        dr["sales_tax"] = gst.Province_Short_Name + " Sales Tax";
                        dr["province"] = comFunction.d_Province;
                        dr["fuel_impact"] = dr["fuel_amount"];
                    }
                }
                // Commits the added values so the rows are in the Unchanged state before they are
                // bound to the report.
                dtprint.AcceptChanges();

                // GetTempFileName creates an empty file and returns its path. Save below
                // overwrites that file with the image.
                barcodePath = System.IO.Path.GetTempFileName();
                string barcodeData = "";
                // "Tracking#" is 9 characters, so PadRight(15) appends 6 spaces before " : ". The
                // quotes are stripped from the list, so "'A1','B2'" becomes "A1,B2" in the QR
                // text.
                barcodeData += string.Format("{0} : {1}", "Tracking#".PadRight(15), cn_lst.Replace("'", ""));

                // A 300 by 300 pixel QR code with no quiet-zone margin.
                BarcodeWriter writer = new BarcodeWriter
                {
                    Format = BarcodeFormat.QR_CODE,
                    Options = new EncodingOptions
                    {
                        Height = 300,
                        Width = 300,
                        Margin = 0
                    }
                };

                // The bitmap is disposed straight after saving, but the file on disk remains for
                // the report to read.
                using (var bmp = writer.Write(barcodeData))
                {
                    bmp.Save(barcodePath);
                }

                // The path is wrapped in single quotes so the report formula holds it as a string
                // literal. The file must still exist when PrintToPrinter runs, which is why it is
                // deleted only in finally.
                reportDocument.DataDefinition.FormulaFields["picUrl"].Text = string.Concat("'", barcodePath, "'");

                // The data source is bound after the formula field is set, and before printing.
                reportDocument.SetDataSource(dtprint);
                PrinterSettings printerSettings = new PrinterSettings();
                printerSettings.PrinterName = comFunction.DefaultPrinterName;
                reportDocument.PrintOptions.PrinterName = printerSettings.PrinterName;
                // Prints one collated copy; start and end page 0 print every page.
                reportDocument.PrintToPrinter(1, true, 0, 0);

                // The reprint box is cleared only after a successful print.
                txt_Reprint.Text = "";
            }
            catch (SqlException ex)
            {
                // For error code 1062, the message names the CN in txt_Disc_cnno and the session
                // city code, not cn_lst. Any other SqlException shows its own message.
                if (ex.ErrorCode == 1062) //duplicate entry   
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
                // Closing and disposing here releases the report whether printing succeeded or
                // threw.
                if (reportDocument != null)
                {
                    reportDocument.Close();
                    reportDocument.Dispose();
                }
                // A failed delete is swallowed, so cleanup cannot replace an exception that is
                // already propagating.
                if (File.Exists(barcodePath))
                {
                    try
                    {
                        File.Delete(barcodePath);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Prefixes the typed transaction id with comFunction.d_City_code and looks up its CNs. It
        /// then passes them, all at once as one quoted list, to PrintDiscountReceipt.
        /// </summary>
        private void cmd_Reprint_Click(object sender, EventArgs e)
        {
            string tran_id = txt_Reprint.Text;
            if (tran_id != "")
            {
                var bookingController = new DiscountHelper();
                List<string> cns = bookingController.GetCodDiscountCnByTranId(comFunction.d_City_code + tran_id);

                if (cns != null && cns.Count > 0)
                {
                    // Join plus the outer format turn ["A1","B2"] into "'A1','B2'". Each CN sits
                    // in single quotes, with commas between them.
                    String cn_lst = string.Format("'{0}'", string.Join("','", cns.Select(no => no)));
                    PrintDiscountReceipt(cn_lst);
                    txt_Reprint.Text = "";
                }
                else
                {
                    // A null or empty lookup result leaves txt_Reprint untouched so the user can
                    // correct it.
                    MessageBox.Show("CN not found..!");
                    return;
                }
            }
            else
            {
                // In this branch tran_id is empty, so its length is 0 and the message is shown.
                if (tran_id.Length < 9)
                {
                    MessageBox.Show("Please enter valid cn");
                    txt_Reprint.Focus();
                    return;
                }
                else
                {
                    txt_Reprint.Focus();
                }
            }
        }

        /// <summary>
        /// Prints one COD airway-bill receipt per CN of the city-prefixed transaction, each as a
        /// separate print job. The method has no try block, so any exception leaves the loop and
        /// goes to the caller.
        /// </summary>
        private void cmd_Reprint_Awb_Click(object sender, EventArgs e)
        {
            // These values are declared once and reassigned on every loop iteration.
            string cn_lst = "";
            string barcodePath = "";
            string barcodePath1 = "";
            string barcodePath2 = "";
            string tran_id = txt_Reprint.Text;
            if (tran_id != "")
            {
                var dt = new DataTable();
                var donlineBol = new CODHelper();

                var bookingController = new DiscountHelper();
                List<string> cns = bookingController.GetCodDiscountCnByTranId(comFunction.d_City_code + tran_id);

                if (cns != null && cns.Count > 0)
                {
                    foreach (string cn_no in cns)
                    {
                        // Each CN is quoted on its own, so the AWB query receives a single-element
                        // list such as "'A1'".
                        cn_lst = string.Format("'{0}'", cn_no);

                        dt = donlineBol.PrintCODBookingAWB(cn_lst);

                        var codAwbRecipt = new CodAWBRecipt();
                        var printcodBI = new CODHelper();

                        // Throwing here stops the loop, and any CNs already printed stay printed.
                        if (dt.Rows.Count == 0)
                            throw new ArgumentException("No CN found.CN has not been booked.");

                        dt.AcceptChanges();

                        // Three temp files are made per CN: one for the QR code, one for the CN
                        // barcode and one for the COD amount barcode.
                        barcodePath = System.IO.Path.GetTempFileName();
                        barcodePath1 = System.IO.Path.GetTempFileName();
                        barcodePath2 = System.IO.Path.GetTempFileName();

                        // Only the first returned row supplies the barcode data.
                        var datarow = dt.Rows[0];
                        string QData = "";
                        // Gives the same QR text layout as PrintDiscountAwb, e.g. "Tracking#" plus
                        // six spaces, then " : " and the CN number.
                        QData += string.Format("{0} : {1}", "Tracking#".PadRight(15), datarow["CN_NUMBER"].ToString());

                        var QRWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.QR_CODE,
                            Options = new EncodingOptions
                            {
                                Height = 300,
                                Width = 300,
                                Margin = 0
                            }
                        };

                        using (var bmp = QRWriter.Write(QData))
                        {
                            bmp.Save(barcodePath);
                        }
                        // Each image path reaches its own report formula field (picUrl, picUrl1,
                        // picUrl2) as a quoted string literal.
                        codAwbRecipt.DataDefinition.FormulaFields["picUrl"].Text = string.Concat("'", barcodePath, "'");

                        datarow = dt.Rows[0];
                        string CNData = "";
                        CNData += string.Format("{0}", datarow["CN_NUMBER"].ToString());


                        // Code 39 has no lowercase letters, which is why the content is
                        // upper-cased before encoding.
                        var CNWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.CODE_39,
                            Options = new EncodingOptions
                            {
                                Height = 100,
                                Width = 200
                            }
                        };

                        using (var bmp = CNWriter.Write(CNData.ToUpper()))
                        {
                            bmp.Save(barcodePath1);
                        }
                        codAwbRecipt.DataDefinition.FormulaFields["picUrl1"].Text = string.Concat("'", barcodePath1, "'");

                        // COD Amount
                        var datarow1 = dt.Rows[0];
                        string CodAmountData = "";
                        // The amount is encoded exactly as ToString renders it for the current
                        // culture, e.g. a decimal 1500.50 becomes "1500.50".
                        CodAmountData += string.Format("{0}", datarow1["COD_Amount"].ToString());

                        // A narrower 100 pixel width than the CN barcode, at the same 100 pixel
                        // height.
                        var CodAmountWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.CODE_39,
                            Options = new EncodingOptions
                            {
                                Height = 100,
                                Width = 100
                            }
                        };

                        using (var bmp = CodAmountWriter.Write(CodAmountData.ToUpper()))
                        {
                            bmp.Save(barcodePath2);
                        }
                        codAwbRecipt.DataDefinition.FormulaFields["picUrl2"].Text = string.Concat("'", barcodePath2, "'");

                        // The data source is bound only after all three formula fields are set.
                        codAwbRecipt.SetDataSource(dt);

                        PrinterSettings printerSettings = new PrinterSettings();
                        printerSettings.PrinterName = comFunction.DefaultPrinterName;
                        codAwbRecipt.PrintOptions.PrinterName = printerSettings.PrinterName;
                        // Printing, closing and disposing happen inside the loop, so each CN gets
                        // its own report instance.
                        codAwbRecipt.PrintToPrinter(1, true, 0, 0);
                        codAwbRecipt.Close();
                        codAwbRecipt.Dispose();

                        txt_Reprint.Text = "";
                    }
                }
                else
                {
                    MessageBox.Show("CN not found..!");
                    return;
                }
            }
            else
            {
                if (tran_id.Length < 9)
                {
                    MessageBox.Show("Please enter valid cn");
                    txt_Reprint.Focus();
                    return;
                }
                else
                {
                    txt_Reprint.Focus();
                }
            }
        }

        /// <summary>
        /// Works like cmd_Reprint_Awb_Click, but looks up CNs through CODHelper.GetCODCnByTranId.
        /// It passes the raw text with no city prefix, plus an empty second argument.
        /// </summary>
        private void btn_Print_Awb_Click(object sender, EventArgs e)
        {
            string cn_lst = "";
            string barcodePath = "";
            string barcodePath1 = "";
            string barcodePath2 = "";
            // Only SqlException is caught. The ArgumentException for an unbooked CN, and any
            // barcode or report error, go to the caller.
            try
            {
                string tran_id = txt_Reprint.Text.ToString();
                if (tran_id != "")
                {
                    DataTable dt = new DataTable();
                    var donlineBol = new CODHelper();

                    List<string> cns = donlineBol.GetCODCnByTranId(tran_id, "");

                    if (cns != null && cns.Count > 0)
                    {
                        foreach (string cn_no in cns)
                        {
                            // Quotes a single CN so the AWB query receives a one-element list.
                            cn_lst = string.Format("'{0}'", cn_no);

                            dt = donlineBol.PrintCODBookingAWB(cn_lst);

                            var codAwbRecipt = new CodAWBRecipt();
                            var printcodBI = new CODHelper();

                            // An unbooked CN stops the whole run, and earlier CNs in the same
                            // transaction have already printed.
                            if (dt.Rows.Count == 0)
                                throw new ArgumentException("No CN found.CN has not been booked.");

                            dt.AcceptChanges();

                            // A fresh set of three temp files is created for every CN.
                            barcodePath = System.IO.Path.GetTempFileName();
                            barcodePath1 = System.IO.Path.GetTempFileName();
                            barcodePath2 = System.IO.Path.GetTempFileName();

                            var dr = dt.Rows[0];
                            string QData = "";
                            QData += string.Format("{0} : {1}", "Tracking#".PadRight(15), dr["CN_NUMBER"].ToString());

                            var QRWriter = new BarcodeWriter
                            {
                                Format = BarcodeFormat.QR_CODE,
                                Options = new EncodingOptions
                                {
                                    Height = 300,
                                    Width = 300,
                                    Margin = 0
                                }
                            };

                            using (var bmp = QRWriter.Write(QData))
                            {
                                bmp.Save(barcodePath);
                            }
                            // The report reads the QR image from this path when it prints.
                            codAwbRecipt.DataDefinition.FormulaFields["picUrl"].Text = string.Concat("'", barcodePath, "'");

                            dr = dt.Rows[0];
                            string CNData = "";
                            CNData += string.Format("{0}", dr["CN_NUMBER"].ToString());


                            var CNWriter = new BarcodeWriter
                            {
                                Format = BarcodeFormat.CODE_39,
                                Options = new EncodingOptions
                                {
                                    Height = 100,
                                    Width = 200
                                }
                            };

                            // The text is upper-cased because Code 39 encodes only uppercase
                            // letters, digits and a few symbols.
                            using (var bmp = CNWriter.Write(CNData.ToUpper()))
                            {
                                bmp.Save(barcodePath1);
                            }
                            codAwbRecipt.DataDefinition.FormulaFields["picUrl1"].Text = string.Concat("'", barcodePath1, "'");

                            // COD Amount
                            var dr1 = dt.Rows[0];
                            string CodAmountData = "";
                            // The COD amount is taken from the first row's COD_Amount column, in
                            // its default string form.
                            CodAmountData += string.Format("{0}", dr1["COD_Amount"].ToString());

                            var CodAmountWriter = new BarcodeWriter
                            {
                                Format = BarcodeFormat.CODE_39,
                                Options = new EncodingOptions
                                {
                                    Height = 100,
                                    Width = 100
                                }
                            };

                            using (var bmp = CodAmountWriter.Write(CodAmountData.ToUpper()))
                            {
                                bmp.Save(barcodePath2);
                            }
                            // The third image, the COD amount barcode, is bound through picUrl2.
                            codAwbRecipt.DataDefinition.FormulaFields["picUrl2"].Text = string.Concat("'", barcodePath2, "'");

                            codAwbRecipt.SetDataSource(dt);

                            PrinterSettings printerSettings = new PrinterSettings();
                            printerSettings.PrinterName = comFunction.DefaultPrinterName;
                            codAwbRecipt.PrintOptions.PrinterName = printerSettings.PrinterName;
                            // Prints one collated copy, every page, to the default printer name.
                            codAwbRecipt.PrintToPrinter(1, true, 0, 0);
                            codAwbRecipt.Close();
                            codAwbRecipt.Dispose();

                            // The reprint box is cleared after each CN prints.
                            txt_Reprint.Text = "";
                        }
                    }
                    else
                    {
                        MessageBox.Show("CN not found..!");
                        return;
                    }
                }
                else
                {
                    // In this branch tran_id is empty, so the length test is true and the message
                    // is shown.
                    if (tran_id.Length < 9)
                    {
                        MessageBox.Show("Please enter valid cn");
                        txt_Reprint.Focus();
                        return;
                    }
                    else
                    {
                        txt_Reprint.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Enter is marked handled. Focus moves to cmd_Reprint only when exactly 9 characters are
        /// typed, and the button itself is not clicked here.
        /// </summary>
        private void txt_Reprint_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter share the same value, so this test matches the Enter key
            // only.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                e.Handled = true;

                if (txt_Reprint.Text != "")
                {
                    if (txt_Reprint.Text.Length == 9)
                    {
                        cmd_Reprint.Focus();
                    }
                }

            }
        }

        /// <summary>
        /// Highlights a focused TextBox or ComboBox in gold (255, 215, 0). A MaskedTextBox is not a
        /// TextBox subclass, so it stays uncoloured here.
        /// </summary>
        private void txt_Disc_Pcs_Enter(object sender, EventArgs e)
        {
            Color highlight = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
                (sender as TextBox).BackColor = highlight;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = highlight;
        }

        /// <summary>
        /// Resets the colour to white, then chooses a format by control name, so the one handler
        /// can serve any box. Empty text becomes "0", and non-numeric or blank-but-spaced text
        /// makes Convert throw FormatException.
        /// </summary>
        private void txt_Disc_Pcs_Leave(object sender, EventArgs e)
        {
            Color normal = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = normal;
                // Convert.ToInt32 accepts whole numbers only, so "12" stays "12" but "12.5"
                // throws.
                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                // N0 rounds to a whole number with group separators, e.g. "1234.6" becomes "1,235"
                // under an en-US culture.
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                // N3 fixes three decimals, e.g. "2.5" becomes "2.500".
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
                (sender as MaskedTextBox).BackColor = normal;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = normal;
        }

        /// <summary>
        /// Has the same name-driven logic as txt_Disc_Pcs_Leave, so its result depends only on
        /// which control raised the event.
        /// </summary>
        private void txt_Disc_Weight_Leave(object sender, EventArgs e)
        {
            Color normal = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = normal;
                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
                (sender as MaskedTextBox).BackColor = normal;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = normal;
        }

        /// <summary>
        /// Applies the same gold highlight as the other Enter handlers.
        /// </summary>
        private void txt_Disc_Weight_Enter(object sender, EventArgs e)
        {
            Color highlight = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
                (sender as TextBox).BackColor = highlight;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = highlight;
        }

        /// <summary>
        /// Applies the same gold highlight as the other Enter handlers.
        /// </summary>
        private void txt_Disc_DValue_Enter(object sender, EventArgs e)
        {
            Color highlight = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
                (sender as TextBox).BackColor = highlight;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = highlight;
        }

        /// <summary>
        /// Differs from the other Leave handlers only for txt_Disc_DValue, which uses a parse that
        /// does not throw and rounds instead.
        /// </summary>
        private void txt_Disc_DValue_Leave(object sender, EventArgs e)
        {
            Color normal = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = normal;
                decimal dValue;
                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = decimal.TryParse(txt.Text, out dValue) ? Math.Round(dValue).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
                (sender as MaskedTextBox).BackColor = normal;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = normal;
        }

        /// <summary>
        /// Applies the same gold highlight as the other Enter handlers.
        /// </summary>
        private void txt_Disc_Phto_Enter(object sender, EventArgs e)
        {
            Color highlight = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
                (sender as TextBox).BackColor = highlight;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = highlight;
        }

        /// <summary>
        /// Has the same name-driven formatting as txt_Disc_Pcs_Leave, including FormatException on
        /// non-numeric input.
        /// </summary>
        private void txt_Disc_Phto_Leave(object sender, EventArgs e)
        {
            Color normal = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = normal;
                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
                (sender as MaskedTextBox).BackColor = normal;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = normal;
        }

        /// <summary>
        /// Has the same name-driven formatting as txt_Disc_Pcs_Leave. For a box with any other
        /// name, it only resets the colour.
        /// </summary>
        private void txt_Disc_ToName_Leave(object sender, EventArgs e)
        {
            Color normal = Color.FromName("White");
            if (sender is TextBox)
            {
                TextBox txt = sender as TextBox;
                txt.BackColor = normal;
                if (txt.Name.Equals("txt_Disc_DValue"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToInt32(txt.Text).ToString() : "0";
                if (txt.Name.Equals("txt_Extra"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N0") : "0";
                if (txt.Name.Equals("txt_Disc_Weight"))
                    txt.Text = !string.IsNullOrEmpty(txt.Text) ? Convert.ToDouble(txt.Text).ToString("N3") : "0";
            }
            else if (sender is MaskedTextBox)
                (sender as MaskedTextBox).BackColor = normal;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = normal;
        }

        /// <summary>
        /// Applies the same gold highlight as the other Enter handlers.
        /// </summary>
        private void txt_Disc_ToName_Enter(object sender, EventArgs e)
        {
            Color highlight = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
                (sender as TextBox).BackColor = highlight;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = highlight;
        }

        /// <summary>
        /// Applies the same gold highlight as the other Enter handlers.
        /// </summary>
        private void txt_Disc_AddTo_Enter(object sender, EventArgs e)
        {
            Color highlight = Color.FromArgb(255, 215, 0);
            if (sender is TextBox)
                (sender as TextBox).BackColor = highlight;
            else if (sender is ComboBox)
                (sender as ComboBox).BackColor = highlight;
        }
    }
}
