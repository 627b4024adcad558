/*
 * Runs a one-time upload of four kinds of pending international records to a web API, then marks
 * each batch as synced in the local database. The load handler starts a timer, and its single tick
 * does all the work. The tick sends shipments, then DRAVARIO responses, then discount bookings,
 * then invoices, each through the generic DataUpload method. Each batch is flagged as synced only
 * after the server accepts it. The count, progress and status controls from the designer file are
 * updated along the way, and a failed batch is flagged but does not stop the later ones.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using eDAL;
using DAL;
using eDAL.IntExport;
using System.Linq;
using Newtonsoft.Json;
using System.Security.Cryptography;
namespace DravoLio
{
    public partial class frmUploadIntl : Form
    {
        public frmUploadIntl()
        {

            InitializeComponent();
        }
        /// <summary>
        /// Shipments set the row count label and the 50% mark. Only a run in which no non-empty
        /// batch failed reaches 100%.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the upload from running again on the next interval while this
            // tick is still working.
            Timer1.Stop();
            var URI = "";
            bool uploadFailed = false;
            lblCount.Text = "0";
            pbDown.Minimum = 0;
            pbDown.Maximum = 100;
            try
            {
                DRAVARIOExportHelper dravaRioExportHelper = new DRAVARIOExportHelper();
                DiscountCreditHelper discountCreditHelper = new DiscountCreditHelper();
                URI = "http://www.shiphub.example:8080/api/IntlShipment/";
                List<Intl_Shipment> shipments = dravaRioExportHelper.getIntShipments();
                // When there are no pending shipments, the count label stays "0" and the group box
                // stays hidden unless a later batch fails.
                if (shipments.Count > 0)
                {
                    lblCount.Text = shipments.Count.ToString();
                    gr_data_upload.Visible = true;
                    if (DataUpload(URI, shipments))
                    {
                        var cnNumbers = shipments.Select(x => x.cn_number).ToList();
                        // Builds a quoted, comma-separated list for the helper. Embedded quotes
                        // are doubled, so ["A1","O'B"] becomes 'A1','O''B'.
                        var applyRepOrigin = String.Format("'{0}'", String.Join("','", cnNumbers.Select(c => c.Replace("'", "''"))));
                        // The progress bar moves to 50% only if the sync flag update succeeds. A
                        // failed update leaves the bar alone and does not count as an upload
                        // failure.
                        if (dravaRioExportHelper.UpdateIntlShipmentSyncStatus(applyRepOrigin))
                        {
                            pbDown.Value = 50;
                            lblPer.Text = "50%";
                        }
                    }
                    else
                    {
                        lblCount.Text = shipments.Count.ToString();
                        lblStatus.Text = "Failed uploading international shipments.";
                        uploadFailed = true;

                    }
                }
                URI = "http://www.shiphub.example:8080/api/DRAVARIO/";
                List<DRAVARIO_Response> responses = dravaRioExportHelper.getDRAVARIORespones();
                if (responses.Count > 0)
                {
                    if (DataUpload(URI, responses))
                    {
                        // Each accepted response is marked synced separately, by its CN and AWB
                        // pair, instead of through one joined list.
                        for (int i = 0, Count = responses.Count; i <= responses.Count - 1; i++)
                            dravaRioExportHelper.UpdateSyncDRAVARIO(responses[i].CN_Number, responses[i].AWB_No);
                    }
                    else
                    {
                        lblStatus.Text = "Failed uploading DRAVARIO response.";
                        uploadFailed = true;
                    }
                }
                URI = "http://www.shiphub.example:8082/api/CreditDiscount/";
                List<IntlDiscountBooking> discountBookings = discountCreditHelper.getIntlDiscountBooking();
                if (discountBookings.Count > 0)
                {
                    // Every booking is given the Express_Id from comFunction before sending, so
                    // the server receives it with each row.
                    foreach (var item in discountBookings)
                    {
                        item.Express_Id = comFunction.Express_Id.ToString();
                    }
                    if (DataUpload(URI, discountBookings))
                    {
                        var cnNumbers = discountBookings.Select(x => x.CN_Number).ToList();
                        var applyRepOrigin = String.Format("'{0}'", String.Join("','", cnNumbers.Select(c => c.Replace("'", "''"))));
                        // The result of the sync flag update is ignored here, unlike the shipment
                        // section.
                        discountCreditHelper.UpdateSyncStatus(applyRepOrigin);
                    }
                    else
                    {
                        lblStatus.Text = "Failed uploading international discount booking.";
                        uploadFailed = true;
                    }
                }
                URI = "http://www.shiphub.example:8080/api/IntlInvoice/";
                List<eDAL.IntExport.Intl_Invoice> intInvoices = dravaRioExportHelper.getIntInvoices();
                if (intInvoices.Count > 0)
                {
                    if (DataUpload(URI, intInvoices))
                    {
                        var cnNumbers = intInvoices.Select(x => x.CN).ToList();
                        // Same quoting as for shipments, but built from the invoice CN values.
                        var applyRepOrigin = String.Format("'{0}'", String.Join("','", cnNumbers.Select(c => c.Replace("'", "''"))));
                        dravaRioExportHelper.UpdateInvoiceSyncStatus(applyRepOrigin);
                    }
                    else
                    {
                        lblStatus.Text = "Failed uploading invoice data.";
                        uploadFailed = true;
                    }
                }
                // The all-empty check uses the lists as fetched; the success text is shown only
                // when no section's upload failed, so an earlier failure message is kept.
                if (shipments.Count == 0 && responses.Count == 0 && discountBookings.Count == 0 && intInvoices.Count == 0)
                {
                    lblStatus.Text = "Data is already uploaded.";
                    gr_data_upload.Visible = false;
                }
                else if (!uploadFailed)
                {
                    lblStatus.Text = "Data uploaded successfully.";
                    pbDown.Value = 100;
                    lblPer.Text = "100%";
                }
                // This also runs when the status text is already set, so the timer stays off after
                // one pass. The catch path leaves it stopped too, through the Stop call above.
                Timer1.Enabled = false;
            }
            catch (Exception ex)
            {
                // Exceptions from the helpers reach this handler and end the run with a message
                // box. Upload errors do not, because DataUpload logs them and returns false
                // instead.
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Enabling the timer delays the upload until after the form has loaded and can show its
        /// progress.
        /// </summary>
        private void frmUploadIntl_Load(object sender, EventArgs e)
        {
            Timer1.Enabled = true;
        }
        /// <summary>
        /// Posts the whole list as one indented JSON array and returns true only when the server
        /// answers OK and its reply has Success set. An empty list counts as success without
        /// sending anything.
        /// </summary>
        private bool DataUpload<T>(string URI, List<T> getList)
        {

            var resp = URI;
            bool sucess = false;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(resp));
            IntlResponse response = null;
            try
            {
                req.Method = "POST";        // Post method
                req.ContentType = "text/json";     // content type
                req.Accept = "text/json";
                StringBuilder postdata = new StringBuilder();
                var inventryHeader = getList;
                // A request object already exists at this point, but returning here means it is
                // never sent.
                if (inventryHeader.Count == 0)
                {
                    return true;
                }
                var jsonOrder = Newtonsoft.Json.JsonConvert.SerializeObject(inventryHeader, Formatting.Indented);
                postdata.Append(jsonOrder);
                // The JSON is encoded as UTF-8 so that ContentLength counts bytes, not characters.
                var data = Encoding.UTF8.GetBytes(postdata.ToString());

                //Set the ContentLength property of the Http Web Request
                //It should be equal to the length of the POST data string.
                req.ContentLength = data.Length;

                //Opening a stream causes the request to be sent and
                //this statement establishes a connection/stream to write the POST data
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                using (HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse())
                {
                    String name = "";

                    // Error statuses make GetResponse throw, which the catch below logs. Any other
                    // non-OK success status skips the body and falls through to false.
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                        {


                            name = streamReader.ReadToEnd();
                            streamReader.Close();
                            response = JsonConvert.DeserializeObject<IntlResponse>(name);
                            // The server decides the result through the Success field of the
                            // reply, not through the HTTP status alone.
                            if (response.Success)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {

                // The exception is logged instead of rethrown, so the caller sees only a false
                // result.
                ErrorLogger.LogError(ex);
            }
            finally
            {
                req = null;
            }
            // This line is reached only after a logged exception or a non-OK status, so the result
            // is false.
            return sucess;
        }
    }
    /// <summary>
    /// Shape of the JSON reply to uploads. Only Success is read by DataUpload.
    /// </summary>
    public class IntlResponse
    {
        public bool Success
        {
            get;
            set;
        }
        public string Response
        {
            get;
            set;
        }
    }
}
