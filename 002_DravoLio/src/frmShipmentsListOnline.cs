/*
 * Shows the last six months of international shipments from the online MySQL database in a
 * read-only grid, where the user can filter, refresh and print them. GetData runs the shipment
 * query and a CN count on a fresh connection. It then posts a UI update that binds the new table's
 * DefaultView (kept in dv) to the grid and fills the record and count labels. Load, the refresh
 * button, a 60-second timer and several actions all go through GetData, and each call replaces dv,
 * so a search filter lasts only until the next reload. Context-menu actions read the selected
 * row's serial and CN and hand them to eDAL helpers that build Crystal Reports, which are exported
 * to PDF or sent to a printer.
 */
using eDAL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data;
using System.Diagnostics;
using eDAL.Reports;
using CrystalDecisions.CrystalReports;
using MySql.Data.MySqlClient;

namespace DravoLio
{
    public partial class frmShipmentsListOnline : Form
    {
        /// <summary>
        /// Holds the view currently bound to the grid; GetData swaps in a new one on each load, and
        /// the search box and refresh button set RowFilter on whichever view is current.
        /// </summary>
        private DataView dv = new DataView();
        public frmShipmentsListOnline(string City, string CityID, string CityCode, string Express_Id, string ExpressName, string UserName, string UserId, string ZoneID)
        {
            InitializeComponent();

            // These values are copied onto the shared DravoLioInfo members, so the last form
            // opened sets them for the whole program.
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
                // Index 0 is the first entry in the company list, which the designer sets as
                // "DRAVARIO".
                ddlCompanies.SelectedIndex = 0;
                GetData();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the status-bar record count in step with the filter by copying the visible rows
        /// into a new table and counting them; for example, filtering to CNs starting "12" shows
        /// only the number of matching rows.
        /// </summary>
        private void dv_ListChanged(object sender, ListChangedEventArgs e)
        {
            lblTotalRecords.Text = dv.ToTable().Rows.Count + "";
        }

        /// <summary>
        /// Does the database work synchronously on the calling thread and defers only the binding;
        /// every caller shown runs on the UI thread, including the WinForms timer.
        /// </summary>
        public void GetData()
        {
            using (var _connection = eDAL.MySqlHelper.GetConnection(eDAL.GlobalVariables.IntlOnlineServerconnString))
            {
                // Only rows whose shipment_date falls within six months before today's date are
                // loaded; the column aliases match the DataPropertyName of each designer column,
                // so renaming one breaks that column's binding.
                string sql = @"
SELECT shipDet.sno ,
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
FROM intl_shipmentdetail AS shipDet WHERE shipDet.shipment_date>=adddate(curdate(),interval -6 month)";

                DataTable dtShipments = new DataTable();
                dtShipments = eDAL.MySqlHelper.ExecuteDataset(_connection, CommandType.Text, sql).Tables[0];
                // The second label is filled from this count of cn_number values over the same
                // six-month window, not from the row count.
                object pendingShipment = eDAL.MySqlHelper.ExecuteScalar(_connection, CommandType.Text, "SELECT DISTINCT COUNT(shp.cn_number) FROM intl_shipmentdetail AS shp WHERE shp.shipment_date>=adddate(curdate(),interval -6 month);");
                // BeginInvoke queues the binding to run after the current handler returns, so an
                // exception thrown inside this lambda is not caught by the try/catch of whichever
                // method called GetData.
                gridShipments.BeginInvoke(new Action(() =>
                {
                    dv = dtShipments.DefaultView;
                    // Removing before adding keeps at most one ListChanged subscription on the
                    // view.
                    dv.ListChanged -= new ListChangedEventHandler(dv_ListChanged);
                    dv.ListChanged += new ListChangedEventHandler(dv_ListChanged);
                    // Binding a new view drops any RowFilter that was set on the previous one, so
                    // a periodic reload clears the user's search.
                    gridShipments.DataSource = dv;
                    lblTotalRecords.Text = dtShipments.Rows.Count.ToString();
                    if (pendingShipment != null && pendingShipment != DBNull.Value)
                    {
                        lblTodayShips.Text = pendingShipment.ToString();
                    }
                    else
                    {
                        lblTodayShips.Text = "0";
                    }
                }));
            }

        }

        /// <summary>
        /// Opens FrmIntl modally for the selected company, then reruns the Load handler, which
        /// resets the company list to its first entry and reloads the grid.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {

            try
            {

                FrmIntl frm = new FrmIntl(ddlCompanies.Text);
                frm.ShowDialog(this);
                frmShipmentsList_Load(null, null);


            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A double-click on any cell only reloads the whole list; it does not open the clicked
        /// shipment.
        /// </summary>
        private void gridShipments_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GetData();

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter acts on the first selected row; if none is selected, SelectedRows[0] throws and
        /// the message box shows the error, and suppressing the key press stops the grid from
        /// moving to the next row.
        /// </summary>
        private void gridShipments_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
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
        /// Relies on the designer's fixed column order: cell 0 is the Sno column (sno) and cell 3
        /// is the AWB column (awb_no), whose value is used as the CN key for the VolWeight lookup.
        /// </summary>
        private void FetchAWB_Data(int rowIndex)
        {
            string sno = gridShipments.Rows[rowIndex].Cells[0].Value.ToString();
            string cn_number = gridShipments.Rows[rowIndex].Cells[3].Value.ToString();
            DataTable dtAWB = new DataTable();
            DataTable dtVol = new DataTable();
            using (var _connection = eDAL.MySqlHelper.GetConnection(eDAL.GlobalVariables.IntlOnlineServerconnString))
            {
                dtAWB = eDAL.MySqlHelper.ExecuteDataset(_connection, CommandType.Text, "SELECT  * FROM intl_shipmentdetail WHERE sno=@sno", new MySqlParameter("@sno", sno)).Tables[0];
                dtVol = eDAL.MySqlHelper.ExecuteDataset(_connection, CommandType.Text, "SELECT volWt.Sno ,volWt.Length ,volWt.Width ,volWt.Height ,volWt.VolWeight FROM VolWeight AS volWt WHERE volWt.CN=@cn", new MySqlParameter("@cn", cn_number)).Tables[0];
                // When the serial matches, an IntlBooking and an Intl_InvoiceOnline are built from
                // the first row and the volume rows while the connection is still open; it is
                // closed explicitly here and disposed again when the using block ends.
                if (dtAWB.Rows.Count >= 1)
                {
                    IntlBooking awb = new IntlBooking(dtAWB.Rows[0], dtVol);
                    Intl_InvoiceOnline invoice = new Intl_InvoiceOnline(awb.cn_number, _connection);
                    _connection.Close();
                }
                else
                {
                    MessageBox.Show("No data found,Please try again later.");
                }
            }
        }

        /// <summary>
        /// Runs the same lookup as the Enter key, then reloads the grid.
        /// </summary>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FetchAWB_Data(gridShipments.SelectedRows[0].Index);
                GetData();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Right-click moves the selection to the row under the cursor so context-menu items act on
        /// that row; on a header or empty area HitTest returns row -1, Rows[-1] throws, and the
        /// empty catch leaves the selection cleared.
        /// </summary>
        private void gridShipments_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hitTest = gridShipments.HitTest(e.X, e.Y);

                    gridShipments.ClearSelection();
                    gridShipments.Rows[hitTest.RowIndex].Selected = true;
                }
            }

            catch { }
        }

        private void printAWBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string IsSync = gridShipments.Rows[gridShipments.SelectedRows[0].Index].Cells["is_sync"].Value.ToString();
                string ShipService = gridShipments.Rows[gridShipments.SelectedRows[0].Index].Cells["ShipService"].Value.ToString();
                string isVoid = gridShipments.Rows[gridShipments.SelectedRows[0].Index].Cells["isVoid"].Value.ToString();
                // The void flag is compared as text, so only a value whose string form is exactly
                // "1" blocks printing.
                if (isVoid == "1")
                {
                    MessageBox.Show("Current records has been marked VOID.You cannot print this record.");
                }
                else
                {
                    // Service values other than the literal checked here first go through
                    // ExportOnlineReport, and they always end with the success message, whether or
                    // not a proforma was produced.
                    if (ShipService != "LEOPARDS")
                    {
                        eDAL.CommonHelpers.ExportOnlineReport(gridShipments.SelectedRows[0].Cells[0].Value.ToString(),
                            gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString());

                        DataSet ds = eDAL.CommonHelpers.FetchPerformaOnlineReport(gridShipments.SelectedRows[0].Cells[0].Value.ToString(), gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString());
                        if (ds != null)
                        {
                            if (ds.Tables["details"] != null && ds.Tables["details"].Rows.Count > 0)
                            {
                                eDAL.Reports.PerformaRpt rptDoc = new eDAL.Reports.PerformaRpt();
                                rptDoc.SetDataSource(ds);

                                // The PDF goes to a fixed relative path under the current working
                                // directory, so each print overwrites the previous file before it
                                // is opened with the system's default handler.
                                rptDoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, @"AWB\performa.pdf");

                                System.Diagnostics.Process.Start(@"AWB\performa.pdf");

                            }
                        }
                        MessageBox.Show("Exported Successfully");
                    }

                    else

                    {
                        // For the matching service, the proforma step is the only output, and the
                        // message below appears only when the helper returns no data set at all.
                        DataSet ds = eDAL.CommonHelpers.FetchPerformaOnlineReport(gridShipments.SelectedRows[0].Cells[0].Value.ToString(), gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString());
                        if (ds != null)
                        {
                            if (ds.Tables["details"] != null && ds.Tables["details"].Rows.Count > 0)
                            {
                                PerformaRpt rptDoc = new PerformaRpt();
                                rptDoc.SetDataSource(ds);

                                rptDoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, @"AWB\performa.pdf");

                                System.Diagnostics.Process.Start(@"AWB\performa.pdf");

                            }
                        }
                        else
                        {
                            MessageBox.Show("No records found.Performa invoice will be printed if shipment in Non-Doc");
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void getAWBToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the search box and the filter on the current view before GetData binds a fresh,
        /// unfiltered view.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                txtSearch.Clear();
                dv.RowFilter = null;
                GetData();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter filters to CNs that start with the trimmed text, with single quotes doubled; for
        /// example " 12'3 " becomes "cn_number like '12''3*'". An empty box clears the filter
        /// instead.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(txtSearch.Text))
                {
                    dv.RowFilter = string.Format("cn_number like '{0}*'", txtSearch.Text.Trim().Replace("'", "''"));

                    gridShipments.DataSource = dv;
                }
                else
                {
                    dv.RowFilter = "";
                    gridShipments.DataSource = dv;
                }

                e.SuppressKeyPress = true;
            }
        }


        /// <summary>
        /// Ctrl+N goes straight to the default handling, and Ctrl+R clicks Refresh and is consumed.
        /// Ctrl+Shift+Alt+D opens DeleteAllShipments modally and then still falls through to the
        /// default handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.N))
            {
                return base.ProcessCmdKey(ref msg, keyData);

            }

            else if (keyData == (Keys.Control | Keys.R))
            {
                btnRefresh.PerformClick();
                return true;

            }
            else if (keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.D3))
            {
                MessageBox.Show("You're Awesome,You found it !!");
                return true;
            }

            else if (keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.D))
            {
                DeleteAllShipments deleteFrm = new DeleteAllShipments();
                deleteFrm.ShowDialog();

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets the void flag for the selected row, matched on both its serial (cell 0) and its CN,
        /// then reloads so the row is repainted by CellFormatting.
        /// </summary>
        private void markAsVOIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var _connection = eDAL.MySqlHelper.GetConnection(eDAL.GlobalVariables.IntlOnlineServerconnString))
                {
                    string sql = "UPDATE dbo.intl_shipmentdetail SET IsVoid=1 WHERE [S.no]=@SNO AND cn_number=@cn_number";
                    eDAL.MySqlHelper.ExecuteNonQuery(_connection, CommandType.Text, sql, new MySqlParameter("@SNO", gridShipments.SelectedRows[0].Cells[0].Value.ToString()),
                        new MySqlParameter("@cn_number", gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString()));
                    GetData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs for every cell as it is drawn and colors the whole row red when its IsVoid value
        /// reads "1"; this handler never changes the color of other rows.
        /// </summary>
        private void gridShipments_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gridShipments.Rows[e.RowIndex].Cells["IsVoid"].Value.ToString() == "1")
            {
                gridShipments.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
            }
        }

        private void printCustomerSlipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string picPath = "";
            try
            {
                string cn_number = gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString();
                // The slip data comes from the helper as a one-row table; when
                // CommonHelpers.IsElroliaShipment returns true for this CN, the row's awb_no is
                // replaced with its CN_NUMBER.
                DataSet dsCn = eDAL.CommonHelpers.ExportCustomerSlipOnline(gridShipments.SelectedRows[0].Cells[0].Value.ToString(), cn_number);

                if (CommonHelpers.IsElroliaShipment(gridShipments.SelectedRows[0].Cells["cn_number"].Value.ToString()))
                {
                    dsCn.Tables[0].Rows[0]["awb_no"] = dsCn.Tables[0].Rows[0]["CN_NUMBER"];
                }
                DataTable dtpath = dsCn.Tables[0];
                if (dtpath.Rows.Count == 0)
                    throw new ArgumentException("CN data not found.");

                // The GST rate comes from comFunction.d_Province, while the GST amount comes from
                // the row itself.
                GstHelper gstObj = new GstHelper();
                GstProvince province = gstObj.GetGstByProvince(comFunction.d_Province);
                int gstVal = province.Gst;
                // Tax figures are rounded to whole units; for example amount 1160 with gst_amount
                // 160.4 gives gstAmount 160, basic charges 1000 written back to amount, and
                // payable 1160, formatted with N2.
                double gstAmount = Math.Round(Convert.ToDouble(dtpath.Rows[0]["gst_amount"]));
                dtpath.Rows[0]["gst_val"] = gstVal + "%       " + gstAmount.ToString("N2");
                // sales_tax is added to the table here, while gst_val, province, payable_amount
                // and user_name must already exist in the helper's table or the assignments throw.
                dtpath.Columns.Add("sales_tax", typeof(string));
                dtpath.Rows[0]["sales_tax"] = province.Province_Short_Name + " Sales Tax";
                dtpath.Rows[0]["province"] = comFunction.d_Province;
                double Basic_Charges = Convert.ToDouble(dtpath.Rows[0]["amount"]) - gstAmount;
                dtpath.Rows[0]["amount"] = Math.Round(Basic_Charges);
                double payable_amount = Math.Round(Convert.ToDouble(dtpath.Rows[0]["amount"]) + gstAmount);
                dtpath.Rows[0]["payable_amount"] = payable_amount.ToString("N2");
                dtpath.Rows[0]["user_name"] = comFunction.U_Name;
                CustomerSlipIntlQr rptDoc = new CustomerSlipIntlQr();

                string tmpFileName = System.IO.Path.GetTempFileName();
                DataRow drOrig = dtpath.Rows[0];
                var qrText = "";

                // Each QR line pads its label to a fixed width before " : "; the widths differ per
                // label (15, 16 or 13).
                qrText += string.Format("{0} : {1}", "CN#".PadRight(15), drOrig["CN_NUMBER"]);
                qrText += string.Format("\n{0} : {1}", "Date".PadRight(16), drOrig["Book_date"] + " " + drOrig["Book_Time"]);
                qrText += string.Format("\n{0} : {1}", "Origin".PadRight(16), drOrig["Origin"]);
                qrText += string.Format("\n{0} : {1}", "Weight".PadRight(15), drOrig["Weight"] + " KG");
                qrText += string.Format("\n{0} : {1}", "Pieces".PadRight(16), drOrig["pcs"]);
                qrText += string.Format("\n{0} : {1}", "Shipment".PadRight(13), drOrig["shipment_type_id"]);
                // The tracking line drops the first two characters of the CN, so a CN shorter than
                // two characters throws here and no slip is printed.
                qrText += string.Format("\n{0} : {1}", "Tracking".PadRight(13), string.Format("http://tracking.example/CheckTraking.aspx?RBLSelectedValue=1&CnNumber={0}&IsFromDotCom=True", drOrig["CN_NUMBER"].ToString().Substring(2)));
                var options = new ZXing.Common.EncodingOptions
                {
                    Height = 300,
                    Width = 300,
                    Margin = 0
                };
                var qr = new ZXing.BarcodeWriter
                {
                    Format = ZXing.BarcodeFormat.QR_CODE,
                    Options = options
                };
                // The 300x300 QR bitmap is written over the temp file created above, and that path
                // is passed to the report's picUrl formula as a quoted string.
                using (var bitmap = qr.Write(qrText))
                    bitmap.Save(tmpFileName);

                rptDoc.DataDefinition.FormulaFields["picUrl"].Text = "'" + tmpFileName + "'";
                rptDoc.SetDataSource(dtpath);

                System.Drawing.Printing.PrinterSettings _printerSettings = new System.Drawing.Printing.PrinterSettings();
                // Prints to comFunction.DefaultPrinterName with default page settings.
                _printerSettings.PrinterName = comFunction.DefaultPrinterName;
                //for printing directly to the printer without print dialog box
                rptDoc.PrintToPrinter(_printerSettings, new System.Drawing.Printing.PageSettings(), false);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (System.IO.File.Exists(picPath))
                    try
                    {
                        System.IO.File.Delete(picPath);
                    }
                    catch { }

            }
        }

        /// <summary>
        /// Disabling the timer during the reload and re-enabling it afterwards restarts the
        /// countdown, so the next refresh comes 60 seconds after this one finishes; errors are
        /// swallowed, so a failed refresh shows no message.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                timer.Enabled = false;
                GetData();
            }
            catch { }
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

        /// <summary>
        /// Returns the window from the maximized state set in the designer to normal as it closes.
        /// </summary>
        private void frmShipmentsList_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }
    }
}
