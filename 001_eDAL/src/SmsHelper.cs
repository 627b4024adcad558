/*
 * Sends SMS requests as JSON to the central server, and reads and marks local sms_log rows for
 * upload. Every send goes through Post, which returns success, the JSON sent and the reply or
 * error text instead of throwing on network failure. SendSmsWithLogging passes all three to
 * BookingHelper for logging, and the upload side reads unsynced rows with getSmsLogs and later
 * flags them with UpdateSMSlogsSync.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Dapper;
using Newtonsoft.Json;

namespace eDAL
{
    /// <summary>A row of the local sms_log table, as uploaded to the central server (/api/smslog).</summary>
    public class SmsLogUploadModel
    {
        public int smslogid { get; set; }
        public int Express_Id { get; set; }
        public string Mobile_No { get; set; }
        public string CN_Number { get; set; }
        public string Booking_Screen { get; set; }
        public string Sms_Template { get; set; }
        public string Sms_Log { get; set; }
        public int Sms_Sent { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Resp_msg { get; set; }
    }

    /// <summary>A slip SMS request for the attestation desk.</summary>
    public class SMS_Req
    {
        public string sms_type { get; set; }
        public string cnno { get; set; }
        public string customer_name { get; set; }
        public string customer_number { get; set; }
        public string sender_number { get; set; }
        public string url { get; set; }
        public string sms_text { get; set; }
    }

    /// <summary>
    /// Sends SMS through the central server's SMS service (JSON POST; success is HTTP 2xx) and keeps
    /// the local sms_log that the background upload sends on.
    /// </summary>
    public class SmsHelper
    {
        private const string SmsUrl = "http://courier-hub.example:8082/api/Sms";
        private const string SmsUrlV2 = "http://courier-hub.example:8082/api/Sms/v2";
        /// <summary>
        /// Static, so every SmsHelper and every send share one client and its pooled connections
        /// instead of opening new ones per message.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Item1 is true only for a 2xx status; Item2 is the JSON sent; Item3 is the reply body, or
        /// the exception message when the request itself fails. Serialization runs outside the try,
        /// so its exceptions still reach the caller.
        /// </summary>
        private static async Task<Tuple<bool, string, string>> Post(string url, object body)
        {
            string json = JsonConvert.SerializeObject(body);
            try
            {
                using (HttpResponseMessage response = await client.PostAsync(url, new StringContent(json, System.Text.Encoding.UTF8, "application/json")).ConfigureAwait(false))
                    return Tuple.Create(response.IsSuccessStatusCode, json, await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
            catch (Exception ex)
            {
                return Tuple.Create(false, json, ex.Message);
            }
        }

        public async Task<bool> SendSms(SmsLogModel model)
        {
            return (await Post(SmsUrl, model)).Item1;
        }

        /// <summary>Sends, then logs the attempt in sms_log and marks the booking's SMS as sent (BookingHelper.UpdateSMSStatusNew).</summary>
        public async Task<bool> SendSmsWithLogging(SmsLogModel model, string bookingScreen, int expressId)
        {
            // The attempt is logged whether or not it succeeded, together with the request JSON
            // and the reply text.
            var result = await Post(SmsUrl, model);
            new BookingHelper().UpdateSMSStatusNew(model.ConsignmentNumber, result.Item1, bookingScreen, model, result.Item2, expressId, result.Item3);
            return result.Item1;
        }

        public bool SendSMSviaApi_v2(SMS_Req request, int staffId)
        {
            // This blocks on the task; Post's awaits use ConfigureAwait(false), so their
            // continuations do not need the thread that is blocked here.
            return Post(SmsUrlV2 + "?staff_id=" + staffId, request).Result.Item1;
        }

        public List<SmsLogUploadModel> getSmsLogs(int expressId)
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.Query<SmsLogUploadModel>(
                    @"SELECT Id AS smslogid, Express_Id, Mobile_No, CN_Number, Booking_Screen, Sms_Template, Sms_Log, Sms_Sent, Created_Date, Resp_msg
                      FROM sms_log WHERE Sync = 0 AND Express_Id = @Express_Id", new { Express_Id = expressId }).ToList();
        }

        /// <summary>Marks the uploaded rows (comma-separated ids) as synced.</summary>
        public void UpdateSMSlogsSync(string ids)
        {
            // For example, "3, 7,,9" gives 3, 7 and 9, and null gives no ids; any entry that is
            // not a whole number makes Convert.ToInt32 throw before the update runs.
            int[] idList = (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToInt32(x.Trim())).ToArray();
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                con.Execute("UPDATE sms_log SET Sync = 1 WHERE Id IN @ids", new { ids = idList });
        }
    }
}
