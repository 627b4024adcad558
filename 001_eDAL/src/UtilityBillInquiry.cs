/*
 * Holds a bill inquiry's request fields and its reply in one object. The token and the staff and
 * express details sit above the response block. Every value, amounts included, is an unchecked
 * string.
 */
namespace eDAL
{
    public class UtilityBillInquiry
    {
        public string token { get; set; }
        public string customerCell { get; set; }

        public string cityId { get; set; }
        public string staffCode { get; set; }
        public string staffName { get; set; }
        /// <summary>
        /// stuffCode is a separate property from staffCode, and nothing in this class copies one
        /// into the other.
        /// </summary>
        public string stuffCode { get; set; }
        public string expressId { get; set; }
        public string expressName { get; set; }

        



        //Response...


        public string ResponseCode { get; set; }
        public string ClientID { get; set; }
        public string ChannelID { get; set; }
        public string STAN { get; set; }
        public string CompanyCode { get; set; }
        public string ConsumerNo { get; set; }
        public string CustomerName { get; set; }
        public string BillStatus { get; set; }
        public string BillingMonth { get; set; }
        public string DueDate { get; set; }
        public string AmountWithinDueDate { get; set; }
        public string AmountAfterDueDate { get; set; }
        public string RRN { get; set; }
        public string ResponseDetail { get; set; }
        /// <summary>
        /// Reserved1 and Reserved2 carry no meaning defined in this class.
        /// </summary>
        public string Reserved1 { get; set; }
        public string Reserved2 { get; set; }
        public string ServiceId { get; set; }



    }
}
