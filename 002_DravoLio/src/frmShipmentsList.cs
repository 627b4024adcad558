/*
 * Lists every row of intl_shipmentdetail in a read-only grid and runs actions on the one selected
 * row. Load locks the company dropdown and calls GetData. GetData queries on the calling thread,
 * then queues the UI work through BeginInvoke: it swaps in a new DataView, counts today's
 * shipments and rebinds the grid. The refresh button, double-click, the one-minute timer and most
 * menu actions call GetData again. Each reload installs a fresh view, so a search filter typed
 * earlier is not carried over. Menu actions read S.no from cell 0 and cn_number from the selected
 * row, so the right-click handler must select the row under the mouse first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmShipmentsList : Form
    {
        /// <summary>
        /// Starts as an empty, unbound view. GetData replaces it with each new table's DefaultView,
        /// and the search box and dv_ListChanged both act on whichever view is current.
        /// </summary>
        DataView dv = new DataView();

        /// <summary>
        /// Copies the session values into the members of DravoLioInfo, which is referenced by type
        /// name rather than through this form instance.
        /// </summary>
        public frmShipmentsList(string City, string CityID, string CityCode, string Express_Id, string ExpressName, string UserName, string UserId, string ZoneID)
        {
            InitializeComponent();

            DravoLioInfo.City = City;
            DravoLioInfo.CityID = CityID;
            DravoLioInfo.CityCode = CityCode;
            DravoLioInfo.Express_Id = Express_Id;
            DravoLioInfo.ExpressName = ExpressName;
            DravoLioInfo.UserName = UserName;
            DravoLioInfo.UserId = UserId;
            DravoLioInfo.ZoneID = ZoneID;
        }

        private void frmShipmentsList_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 1 is the second designer item, "LEOPARDS". With the dropdown disabled,
                // btnCreate_Click always passes that text to FrmIntl.
                ddlCompanies.SelectedIndex = 1;
                ddlCompanies.Enabled = false;
                this.GetData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// ToTable copies only the rows the view currently shows. With 200 loaded rows and a filter
        /// matching 12, the label reads 12.
        /// </summary>
        private void dv_ListChanged(object sender, ListChangedEventArgs e)
        {
            lblTotalRecords.Text = dv.ToTable().Rows.Count.ToString();
        }

        /// <summary>
        /// Must run with the grid's handle created, because BeginInvoke needs it. The outer
        /// connection is disposed when the using block ends, which can happen before the queued
        /// delegate runs. That is why the delegate opens its own connection for the count.
        /// </summary>
        public void GetData()
        {
            using (SqlConnection conn = eDAL.CommonHelpers.GetConnection())
            {
                var SqlQuery = @"
SELECT shipDet.[S.no] ,
       shipDet.ShipService,
       shipDet.awb_no ,
       shipDet.cn_number ,       
       shipDet.contents ,
       shipDet.shipment_value ,       
       shipDet.shipment_date ,
       shipDet.product ,       
       shipDet.rcv_attention ,
       shipDet.rcv_country ,       
       shipDet.rcv_address1 ,              
       shipDet.rcv_state ,
       shipDet.rcv_telephone ,       
       shipDet.shp_company ,
       shipDet.shp_name ,       
       shipDet.shp_address1 ,              
       shipDet.shp_city ,
       shipDet.shp_state ,       
       shipDet.shp_telephone ,       
       shipDet.is_sync,
       shipDet.custom_value,
       shipDet.InsuredAmount,
IsVoid
FROM dbo.intl_shipmentdetail AS shipDet
                        ";

                DataTable dtShipments = new DataTable();
                // Only the first table of the returned DataSet is used.
                dtShipments = eDAL.SqlHelper.ExecuteDataset(conn, CommandType.Text, SqlQuery).Tables[0];

                gridShipments.BeginInvoke(new Action(() =>
                {
                    // The new DefaultView starts with no RowFilter, so a reload shows all rows.
                    dv = dtShipments.DefaultView;
                    // Removing before adding leaves exactly one ListChanged handler on the view.
                    dv.ListChanged -= dv_ListChanged;
                    dv.ListChanged += dv_ListChanged;

                    object countEntryToday;
                    // The count covers rows whose shipment_date equals today's server date and
                    // whose cn_number is not null. DISTINCT applies to the single-row result, not
                    // to the CN values.
                    using (var countConn = eDAL.CommonHelpers.GetConnection())
                        countEntryToday = eDAL.SqlHelper.ExecuteScalar(countConn, CommandType.Text, @"SELECT DISTINCT COUNT(shp.cn_number) FROM dbo.intl_shipmentdetail AS shp 
WHERE shp.shipment_date=CONVERT(date, getdate());");
                    gridShipments.DataSource = dv;
                    // Shows the full row count after binding. Later ListChanged events overwrite
                    // it with the filtered count.
                    lblTotalRecords.Text = dtShipments.Rows.Count.ToString();

                    // ExecuteScalar can yield null or DBNull when there is no value, and both are
                    // shown as "0".
                    if (countEntryToday != null && countEntryToday != DBNull.Value)
                        lblTodayShips.Text = countEntryToday.ToString();
                    else
                        lblTodayShips.Text = "0";
                }));
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the booking form modally for the company text chosen in Load; this form
                // waits until the dialog closes.
                FrmIntl AWB = new FrmIntl(ddlCompanies.Text);
                AWB.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gridShipments_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicking any cell content reloads the whole list rather than opening the
                // row.
                this.GetData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gridShipments_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter opens the selected row. Suppressing the key stops the grid from also
                // moving to the next row. With no row selected, SelectedRows[0] throws and the
                // catch shows the message.
                if (e.KeyCode == Keys.Enter)
                {
                    FetchAWB_Data(gridShipments.SelectedRows[0].Index);
                    e.SuppressKeyPress = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads one shipment and its volumetric weights, then opens FrmIntl in edit mode as a
        /// modal dialog.
        /// </summary>
        private void FetchAWB_Data(int rowIndex)
        {
            var PKID = gridShipments.Rows[rowIndex].Cells[0].Value.ToString();
            // Cell 3 is the column bound to awb_no. Its text is what gets passed as @CN to the
            // VolWeight lookup.
            var CN = gridShipments.Rows[rowIndex].Cells[3].Value.ToString();
            var dtIntlBooking = new DataTable();
            var dtVolWeights = new DataTable();
            using (var con = eDAL.CommonHelpers.GetConnection())
            {
                SqlParameter[] aParams;

                dtIntlBooking = eDAL.SqlHelper.ExecuteDataset(con, CommandType.Text, @"SELECT  * FROM dbo.intl_shipmentdetail WHERE [S.no]=@sno"
                    , aParams = new SqlParameter[]
                    {
                        new SqlParameter("@sno",PKID)
                    }).Tables[0];


                dtVolWeights = eDAL.SqlHelper.ExecuteDataset(con, CommandType.Text, @"SELECT volWt.Sno ,volWt.Length ,volWt.Width ,volWt.Height ,volWt.VolWeight FROM dbo.VolWeight AS volWt WHERE volWt.CN=@CN"
                    , aParams = new SqlParameter[]
                    {
                        new SqlParameter("@CN",CN)
                    }).Tables[0];

                // Both queries have already run. Only an empty booking result stops here; empty
                // volumetric weights still go on.
                if (dtIntlBooking.Rows.Count < 1)
                {
                    MessageBox.Show("No data found,Please try again later.");
                    return;
                }
                // The booking is built from the first matching row plus all weight rows. The
                // invoice is read on the same still-open connection.
                eDAL.IntlBooking perAWB = new eDAL.IntlBooking(dtIntlBooking.Rows[0], dtVolWeights);
                eDAL.Intl_Invoice invoice = new eDAL.Intl_Invoice(perAWB.cn_number, con);
                // The connection is closed before the modal dialog, so it is not held while the
                // user edits.
                con.Close();

                FrmIntl formcreate = new FrmIntl(perAWB, PKID, invoice);
                formcreate.ShowDialog(this);
            }
        }

        /// <summary>
        /// This item is hidden by the designer. When reached, ShowDialog blocks, so GetData reloads
        /// only after the edit form closes.
        /// </summary>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.FetchAWB_Data(gridShipments.SelectedRows[0].Index);
                this.GetData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gridShipments_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right-click selects the row under the pointer so the context menu acts on it.
                // Clicking a header or empty area gives RowIndex -1, the indexer throws, and the
                // empty catch leaves no row selected.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    DataGridView.HitTestInfo info =
           gridShipments.HitTest(e.X, e.Y);

                    gridShipments.ClearSelection();
                    gridShipments.Rows[info.RowIndex].Selected = true;
                }

            }
            catch (Exception)
            {
            }
        }

        private void printAWBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The report is keyed by S.no from cell 0 and the cn_number cell of the selected
                // row.
                var dsReportResult = eDAL.CommonHelpers.FetchPerformaReport(gridShipments.SelectedRows[0].Cells[0].Value.ToString(), gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString());

                if (dsReportResult != null)
                {
                    // A non-null dataset without a "details" table, or with an empty one, produces
                    // no PDF and no message.
                    if (dsReportResult.Tables["details"] != null && dsReportResult.Tables["details"].Rows.Count > 0)
                    {
                        eDAL.Reports.NewPerformaInvoice crpt = new eDAL.Reports.NewPerformaInvoice();
                        // The folder and file are relative to the current working directory. Each
                        // print overwrites the same performa.pdf, which is then opened with the
                        // shell's default handler.
                        System.IO.Directory.CreateDirectory("AWB");
                        crpt.SetDataSource(dsReportResult);
                        crpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, "AWB\\performa.pdf");
                        System.Diagnostics.Process.Start("AWB\\performa.pdf");
                    }
                }
                else
                {
                    MessageBox.Show("No records found.Performa invoice will be printed if shipment in Non-Doc");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void getAWBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order: service, then sync flag, then connectivity. A bool
                // cell's ToString gives "True" or "False", so the comparison with
                // Boolean.FalseString matches unsynced rows.
                var sync = gridShipments.Rows[gridShipments.SelectedRows[0].Index].Cells["is_sync"].Value.ToString();
                var ShipService = gridShipments.Rows[gridShipments.SelectedRows[0].Index].Cells["ShipService"].Value.ToString();

                if (ShipService != "LEOPARDS")
                {
                    if (sync == Boolean.FalseString)
                    {
                        if (eDAL.CommonHelpers.IsConnectedToInternet())
                        {
                            using (var con = eDAL.CommonHelpers.GetConnection())
                            {
                                // GetAwbNo works inside this transaction, and only a true result
                                // commits it.
                                var trans = con.BeginTransaction();
                                string sno = gridShipments.SelectedRows[0].Cells[0].Value.ToString();
                                string cn_number = gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString();

                                bool result = eDAL.CommonHelpers.GetAwbNo(trans, sno, cn_number, true);

                                if (result)
                                {
                                    trans.Commit();

                                    // The invoice PDF is rendered after the commit and stored as
                                    // bytes on the DRAVARIO_Response row matching S.no and
                                    // cn_number. That update runs on the connection outside the
                                    // committed transaction.
                                    System.Data.DataSet dsReportResult = eDAL.CommonHelpers.FetchPerformaReport(sno, cn_number);

                                    if (dsReportResult != null)
                                    {
                                        if (dsReportResult.Tables["details"] != null && dsReportResult.Tables["details"].Rows.Count > 0)
                                        {
                                            eDAL.Reports.PerformaRpt crpt = new eDAL.Reports.PerformaRpt();
                                            crpt.SetDataSource(dsReportResult);
                                            using (var memStream = crpt.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat))
                                            {
                                                using (MemoryStream output = new MemoryStream())
                                                {
                                                    memStream.CopyTo(output);

                                                    var queryString = @"update DRAVARIO_Response set PerformaInvoic=@PI WHERE [s.no]=@sno AND cn_number=@cn;";
                                                    var res = eDAL.SqlHelper.ExecuteNonQuery(con, CommandType.Text, queryString, new SqlParameter("@PI", output.ToArray()), new SqlParameter("@sno", sno), new SqlParameter("@cn", cn_number));
                                                }
                                            }
                                        }
                                    }


                                    // This message shows after any successful GetAwbNo call, even
                                    // when no report details existed and no PDF was stored.
                                    MessageBox.Show("Successfully downloaded AWB");
                                }
                                else
                                {
                                    MessageBox.Show("Could'nt download AWB,Please try again later.");
                                }

                                // Reloads whether or not the AWB was obtained, so the is_sync
                                // column reflects the result.
                                this.GetData();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Internet is not working");
                        }
                    }
                    else
                    {
                        MessageBox.Show("This Consignment already has already AWB.");
                    }
                }
                else
                {
                    MessageBox.Show("Selected shipment is using ELROLIA service, No need for AWB.");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the text, resetting the filter and reloading leaves the list
                // unfiltered.
                txtSearch.Clear();
                dv.RowFilter = null;
                this.GetData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!String.IsNullOrEmpty(txtSearch.Text))
                {
                    // This is a prefix match on cn_number in DataView filter syntax. Single quotes
                    // are doubled, so O'B becomes "cn_number like 'O''B*'". Text of only spaces
                    // passes the empty check, trims to "" and yields like '*'.
                    dv.RowFilter = string.Format("cn_number like '{0}*'", txtSearch.Text.Trim().Replace("'", "''"));
                    gridShipments.DataSource = dv;
                }
                else
                {
                    dv.RowFilter = "";
                    gridShipments.DataSource = dv;
                }

                // Suppressing Enter keeps the key from reaching the text box.
                e.SuppressKeyPress = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+N and Ctrl+R run the create and refresh buttons, and returning true consumes
            // the key.
            if (keyData == (Keys.Control | Keys.N)) //define your key
            {
                this.btnLocalShipmentBook.PerformClick();
                return true;
            }
            if (keyData == (Keys.Control | Keys.R)) //define your key
            {
                this.btnRefresh.PerformClick();
                return true;
            }
            if (keyData == (Keys.Shift | Keys.Control | Keys.Alt | Keys.D3))
            {
                MessageBox.Show("You're Awesome,You found it !!");
                return true;
            }
            // This branch opens DeleteAllShipments modally but does not return true, so the key
            // still goes on to base.ProcessCmdKey.
            if (keyData == (Keys.Shift | Keys.Control | Keys.Alt | Keys.D))
            {
                DeleteAllShipments dasForm = new DeleteAllShipments();
                dasForm.ShowDialog();   
            }



            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void markAsVOIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var con = eDAL.CommonHelpers.GetConnection())
                {
                    // Sets IsVoid and clears sync only where both S.no and cn_number match, with
                    // no confirmation. The reload then shows the row in red through
                    // CellFormatting.
                    string query = @"UPDATE dbo.intl_shipmentdetail SET IsVoid=1,sync=0 WHERE [S.no]=@SNO AND cn_number=@cn_number";
                    var res = eDAL.SqlHelper.ExecuteNonQuery(con, CommandType.Text, query, new SqlParameter("@SNO", gridShipments.SelectedRows[0].Cells[0].Value.ToString()), new SqlParameter("@cn_number", gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString()));

                    this.GetData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gridShipments_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for each cell being formatted and colors the whole row when the IsVoid text is
            // "1". The color is never reset on rows that do not match.
            if (gridShipments.Rows[e.RowIndex].Cells["IsVoid"].Value.ToString() == "1")
            {
                gridShipments.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
            }
        }

        private void printCustomerSlipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var path = "";

            try
            {
                string CN = gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString();
                System.Data.DataSet dsReportResult = eDAL.CommonHelpers.ExportCustomerSlip(gridShipments.SelectedRows[0].Cells[0].Value.ToString(), CN);
                // For shipments that are not ELROLIA, the slip shows the CN number in the awb_no
                // field.
                if (!eDAL.CommonHelpers.IsElroliaShipment(gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString()))
                    dsReportResult.Tables[0].Rows[0]["awb_no"] = dsReportResult.Tables[0].Rows[0]["CN_NUMBER"];

                DataTable dtSlips = dsReportResult.Tables[0];

                // The ArgumentException is caught below and shown as a message.
                if (dtSlips.Rows.Count == 0)
                    throw new ArgumentException("CN data not found.");


                var gstHelper = new eDAL.GstHelper();
                // The GST rate and the province short name come from the province stored in
                // comFunction.d_Province.
                var provinceData = gstHelper.GetGstByProvince(comFunction.d_Province);

                int gstRate = provinceData.Gst;
                // Math.Round uses banker's rounding, so 180.5 rounds to 180 and 181.5 to 182.
                double gstValue = Math.Round(Convert.ToDouble(dtSlips.Rows[0]["gst_amount"]));

                dtSlips.Rows[0]["gst_val"] = gstRate + "%       " + gstValue.ToString("N2").ToString();

                dtSlips.Columns.Add("sales_tax", typeof(string));
                dtSlips.Rows[0]["sales_tax"] = provinceData.Province_Short_Name + " Sales Tax";

                dtSlips.Rows[0]["province"] = comFunction.d_Province;


                // Splits the stored amount into net plus GST. For amount 1180 and gst_amount
                // 180.4, gstValue is 180, amount becomes 1000, and payable is 1180 formatted as
                // "1,180.00" under the current culture.
                double amountValue = Convert.ToDouble(dtSlips.Rows[0]["amount"]) - gstValue;
                dtSlips.Rows[0]["amount"] = Math.Round(amountValue);

                double payableValue = Math.Round(Convert.ToDouble(dtSlips.Rows[0]["amount"]) + gstValue);
                dtSlips.Rows[0]["payable_amount"] = payableValue.ToString("N2");

                dtSlips.Rows[0]["user_name"] = comFunction.U_Name;

                eDAL.Reports.CustomerSlipIntlQr crpt = new eDAL.Reports.CustomerSlipIntlQr();

                // The QR image goes to a new temp file, and the finally block deletes it.
                path = System.IO.Path.GetTempFileName();

                System.Data.DataRow rowData = dtSlips.Rows[0];
                //Generate QR Code
                string qrData = "";
                // Labels are padded to different widths before the colon. The tracking line drops
                // the first two characters of CN_NUMBER, so it throws if the CN is shorter than
                // two characters.
                qrData = qrData + string.Format("{0} : {1}", "CN#".PadRight(15), rowData["CN_NUMBER"]);
                qrData = qrData + string.Format("\n{0} : {1}", "Date".PadRight(16), rowData["Book_date"] + " " + rowData["Book_Time"]);
                qrData = qrData + string.Format("\n{0} : {1}", "Origin".PadRight(16), rowData["Origin"]);
                qrData = qrData + string.Format("\n{0} : {1}", "Weight".PadRight(15), rowData["Weight"] + " KG");
                qrData = qrData + string.Format("\n{0} : {1}", "Pieces".PadRight(16), rowData["pcs"]);
                qrData = qrData + string.Format("\n{0} : {1}", "Shipment".PadRight(13), rowData["shipment_type_id"]);
                qrData = qrData + string.Format("\n{0} : {1}", "Tracking".PadRight(13), "http://tracking.example/CheckTraking.aspx?RBLSelectedValue=1&CnNumber=" + rowData["CN_NUMBER"].ToString().Substring(2) + "&IsFromDotCom=True");


                //ZXing QrCode generation
                var qrCodeWriter = new ZXing.BarcodeWriter
                {
                    Format = ZXing.BarcodeFormat.QR_CODE,
                    Options = new ZXing.Common.EncodingOptions
                    {
                        Height = 300,
                        Width = 300,
                        Margin = 0
                    }
                };

                ZXing.BarcodeWriter bw = qrCodeWriter;
                using (Bitmap bm = bw.Write(qrData))
                {
                    bm.Save(path);
                }


                // The formula field receives the temp path as a quoted string literal, which the
                // report uses to load the QR image.
                crpt.DataDefinition.FormulaFields["picUrl"].Text = "'" + path + "'";

                crpt.SetDataSource(dtSlips);
                System.Drawing.Printing.PrinterSettings printSettings = new System.Drawing.Printing.PrinterSettings();
                printSettings.PrinterName = comFunction.DefaultPrinterName;
                // Prints straight to comFunction.DefaultPrinterName with default page settings and
                // no preview.
                crpt.PrintToPrinter(printSettings, new System.Drawing.Printing.PageSettings(), false); // will print
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs even when an earlier step failed. Deletion errors are ignored so they
                // cannot hide the first message.
                if (File.Exists(path))
                    try
                    {
                        File.Delete(path);
                    }
                    catch { }
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {

            try
            {
                // The timer fires every 60000 ms. Disabling it during the reload keeps ticks from
                // overlapping, errors are swallowed, and the finally block always restarts it.
                timer.Enabled = false;
                GetData();
            }
            catch
            {
            }
            finally
            {
                timer.Enabled = true;
            }
        }

        private void gridShipments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        private void gridShipments_Paint(object sender, PaintEventArgs e)
        {
        }

        private void frmShipmentsList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Returns the maximized window to the normal state as it closes.
            this.WindowState = FormWindowState.Normal;
        }
    }
}
