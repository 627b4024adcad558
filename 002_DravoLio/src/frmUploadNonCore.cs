/*
 * Uploads pending non-core bookings in one pass and marks them as synced. The load handler shows
 * the progress group and starts a timer. The first tick stops the timer, fetches pending bookings,
 * posts them through DataUpload, and then flags the sent ids through NonCoreHelper. Labels and the
 * progress bar report the count and the outcome. A failed upload and a failed sync flag update
 * both end in the same failure message.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using eDAL;
using System.Linq;
using Newtonsoft.Json;
namespace DravoLio
{
    public partial class frmUploadNonCore : Form
    {
        public frmUploadNonCore()
        {

            InitializeComponent();
        }
        /// <summary>
        /// The group box is shown here and hidden again by the tick if nothing is pending.
        /// </summary>
        private void frmUploadNonCore_Load(object sender, EventArgs e)
        {
            Timer1.Enabled = true;
            gr_data_upload.Visible = true;
        }
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the upload run once per form load, whatever the timer interval
            // is.
            Timer1.Stop();
            lblCount.Text = "0";
            try
            {
                var URI = "";
                URI = "http://shiphub.example:8082/api/NonCore/";
                NonCoreHelper nonCoreHelper = new NonCoreHelper();
                List<NonCoreBooking> nonCoreBookings = nonCoreHelper.getPendingNonCoreBooking();
                if (nonCoreBookings.Count > 0)
                {
                    int count = nonCoreBookings.Count;
                    if (DataUpload(URI, nonCoreBookings))
                    {
                        // Ids are joined with commas and no quotes, so ids 3, 7 and 12 become
                        // "3,7,12".
                        var ids = nonCoreBookings.Select(x => x.Id).ToList();
                        string applyRepOrigin = String.Format("{0}", string.Join(",", ids.Select(i => i)));
                        var isUpdated = nonCoreHelper.UpdateNonCoreSyncStatus(applyRepOrigin);
                        // Success is reported only when the rows are both accepted by the server
                        // and flagged locally.
                        if (isUpdated)
                        {
                            lblCount.Text = count.ToString();
                            lblStatus.Text = "Data uploaded successfully...!";
                            pbDown.Value = 100;
                            lblPer.Text = "100 %";
                        }
                        else
                        {
                            lblCount.Text = count.ToString();
                            lblStatus.Text = "Failed...!";
                            MessageBox.Show("Failed uploading non core booking.");
                        }
                    }
                    else
                    {
                        // Reached when DataUpload returns false, which includes errors it has
                        // already logged.
                        lblCount.Text = count.ToString();
                        lblStatus.Text = "Failed...!";
                        MessageBox.Show("Failed uploading non core booking.");
                    }

                }
                else
                {
                    lblStatus.Text = "Data is already uploaded...!";
                    gr_data_upload.Visible = false;
                }

                // This keeps the timer disabled after a normal pass. An exception leaves it
                // stopped through the earlier Stop call.
                Timer1.Enabled = false;
            }
            catch (Exception ex)
            {
                // Exceptions from the helper or the UI end the run with their message.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Posts the list as one indented JSON array. It succeeds only on an OK response whose body
        /// has status 1, and an empty list returns true without a request.
        /// </summary>
        private bool DataUpload<T>(string URI, List<T> getList)
        {

            var resp = URI;
            bool sucess = false;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(resp));
            StatusResponse response = null;
            try
            {

                req.Method = "POST";
                req.ContentType = "text/json";
                req.Accept = "text/json";
                StringBuilder postdata = new StringBuilder();
                var inventryHeader = getList;
                if (inventryHeader.Count == 0)
                {
                    return true;
                }
                var jsonOrder = Newtonsoft.Json.JsonConvert.SerializeObject(inventryHeader, Formatting.Indented);
                postdata.Append(jsonOrder);
                var data = Encoding.UTF8.GetBytes(postdata.ToString());
                // ContentLength must be set before the request stream is opened, and it uses the
                // UTF-8 byte count.
                req.ContentLength = data.Length;
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse())
                {
                    string name = "";
                    // Error statuses throw from GetResponse and are logged below. Other success
                    // codes fall through to false.
                    if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                        {
                            name = streamReader.ReadToEnd();
                            streamReader.Close();
                            response = JsonConvert.DeserializeObject<StatusResponse>(name);
                            if (response.status == 1)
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

                // Logged and swallowed, so the caller only sees false.
                ErrorLogger.LogError(ex);
            }
            finally
            {
                req = null;
            }
            return sucess;
        }
    }
}
