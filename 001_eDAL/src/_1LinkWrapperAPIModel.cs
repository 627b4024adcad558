/*
 * Carries one bill inquiry or payment record as plain properties, with no validation. Amounts,
 * dates, status codes and ids are all kept as strings, so nothing is parsed or checked here, and
 * callers must convert them before any arithmetic or date comparison. Trans_Id is the only numeric
 * field, and CNNumber is derived from it.
 */
namespace eDAL
{
    public class _1LinkWrapperAPIModel
    {
        public string lpd_ref_id { set; get; }
        public string fsp_id { set; get; }
        public string service_code { set; get; }
        public string company_code { set; get; }

        public string Response_Code { set; get; }
        public string stan { set; get; }
        public string consumer_no { set; get; }
        public string customer_name { set; get; }
        public string customer_cell_no { set; get; }
        public string bill_status { set; get; }
        public string billing_month { set; get; }
        public string due_date { set; get; }
        /// <summary>
        /// These amounts are strings, so summing or comparing them needs parsing by the caller
        /// first.
        /// </summary>
        public string AmountWithinDueDate { set; get; }
        public string AmountAfterDueDate { set; get; }
        public string RRN { set; get; }
        public string AuthID { set; get; }
        public string RequestType { set; get; }
        public string ReceivedAmount { set; get; }
        public string PaymentStatus { set; get; }
        public string PartnerAmount { set; get; }
        public string PartnerCommission { set; get; }
        public string ELROLIA_Charges { set; get; }
        public string GST { set; get; }
        public string City_Id { set; get; }
        public string express_id { set; get; }
        public string booking_staff_code { set; get; }
        public string CreatedDate { set; get; }
        public string customer_cnic { set; get; }
        public string customer_address { set; get; }
        public string UpdatedDate { set; get; }
        public string UpdatedBy { set; get; }
        public string api_response { set; get; }
        public string Activity { set; get; }
        public string Sync { set; get; }
        public int Trans_Id { set; get; }
        /// <summary>
        /// CNNumber has no setter and is recomputed on every read from Trans_Id. For example,
        /// Trans_Id 4521 gives "4521", and an unset Trans_Id gives "0".
        /// </summary>
        public string CNNumber => Trans_Id.ToString();
        public string api_req { set; get; }
        public string remarks { get; set; }
    }
}
