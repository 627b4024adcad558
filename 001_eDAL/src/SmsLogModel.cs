/*
 * Plain data holder of auto-properties with no logic of its own, grouping the message, sender,
 * credentials, response and shipment fields of one logged message; System is imported only for
 * DateTime.
 */
using System;

namespace eDAL
{
    public class SmsLogModel
    {
        public int SmsApiUserId { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public string Application { get; set; }
        public string Password { get; set; }
        public string MobileNo { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Not nullable, so an unset SendingDateTime or BookingDate reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime SendingDateTime { get; set; }
        public string Response { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Nullable, so a record without an error number stays distinct from one whose error number
        /// is 0, unlike PCS and Weight, which default to 0.
        /// </summary>
        public int? ErrorNo { get; set; }
        public string Status { get; set; }
        public string StatusMessage { get; set; }
        public string MessageId { get; set; }
        public string Sender { get; set; }
        public string ConsignmentNumber { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string Source { get; set; }
        public string Segment { get; set; }
        public string SMSReceiverType { get; set; }
        public string SMSType { get; set; }
        public DateTime BookingDate { get; set; }
        public int PCS { get; set; }
        public decimal Weight { get; set; }
        public string ShipperOrClient { get; set; }
        public string Consignee { get; set; }
        public string PODStatus { get; set; }
        public string Receivedby { get; set; }
        public string Relation { get; set; }
        public string Reason { get; set; }
        public string Host { get; set; }
    }
}
