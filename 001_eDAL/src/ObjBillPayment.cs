/*
 * Carries one bill payment's details as settable string properties with no logic. Amounts, dates
 * and ids are all kept as text, so any parsing or checking falls to the code that uses this class.
 */
namespace eDAL
{
    public class ObjBillPayment
    {
        public string FspId { get; set; }
        public string STAN { get; set; }
        public string ServiceCode { get; set; }
        public string CompanyCode { get; set; }
        public string ConsumerNo { get; set; }
        public string CustomerName { get; set; }
        public string BillStatus { get; set; }
        public string BillingMonth { get; set; }
        public string DueDate { get; set; }
        /// <summary>
        /// The two due-date amounts are separate strings. Nothing here picks one based on DueDate
        /// or checks that ReceivedAmount matches either of them.
        /// </summary>
        public string AmountWithinDueDate { get; set; }
        public string AmountAfterDueDate { get; set; }
        public string ReceivedAmount { get; set; }
        public string CustomerCell { get; set; }
        public string CityId { get; set; }
        public string StaffCode { get; set; }
        public string StaffName { get; set; }
        public string ExpressId { get; set; }
        public string ExpressName { get; set; }
        public string ServiceId { get; set; }
        public string lut { get; set; }

        public string PartnerAmount { get; set; }
        public string ELROLIA_Charges { get; set; }
        public string GST { get; set; }
    }
}
