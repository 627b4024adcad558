/*
 * Combines a bill payment's request and reply in one object of string properties with no logic. It
 * has every property of ObjBillPayment under the same names, plus token, Lpd_Ref_Id and a reply
 * block.
 */
namespace eDAL
{
    public class UtilityBillPayment
    {
        public string token { get; set; }
        public string FspId { get; set; }
        public string STAN { get; set; }
        public string ServiceCode { get; set; }
        public string CompanyCode { get; set; }
        public string ConsumerNo { get; set; }
        public string CustomerName { get; set; }
        public string BillStatus { get; set; }
        public string BillingMonth { get; set; }
        public string DueDate { get; set; }
        public string AmountWithinDueDate { get; set; }
        public string AmountAfterDueDate { get; set; }
        public string ReceivedAmount { get; set; }
        /// <summary>
        /// UtilityBillInquiry starts its cell, city, staff and express property names in lower
        /// case, while these are capitalised, so the two classes do not share those names exactly.
        /// </summary>
        public string CustomerCell { get; set; }
        public string CityId { get; set; }
        public string StaffCode { get; set; }
        public string StaffName { get; set; }
        public string ExpressId { get; set; }
        public string ExpressName { get; set; }
        public string ServiceId { get; set; }
        public string lut { get; set; }
        public string Lpd_Ref_Id { get; set; }
        public string ResponseCode { get; set; }
        public string ClientID { get; set; }
        public string ChannelID { get; set; }
        /// <summary>
        /// UtilityBillInquiry's response block has matching fields but no AuthID, so this field
        /// exists only here.
        /// </summary>
        public string AuthID { get; set; }
        public string RRN { get; set; }
        public string ResponseDetail { get; set; }
        public string Reserved1 { get; set; }
        public string Reserved2 { get; set; }

        public string PartnerAmount { get; set; }
        public string ELROLIA_Charges { get; set; }
        public string GST { get; set; }
    }
  
}
