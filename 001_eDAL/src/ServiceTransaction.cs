/*
 * Holds one service transaction record as plain get/set properties over private fields, with no
 * validation, conversion or behaviour of its own. Only lpd_ref_id and fsp_id are ints. Every other
 * value, including amounts, dates, the GST and the city id, is a string that callers must parse
 * before doing arithmetic or comparisons. Unset strings read back as null and the two ints as 0.
 */
using System.Data.SqlClient;

namespace eDAL
{
    /// <summary>
    /// fsp_id is an int here, while FinanceServiceLimit stores it as a string, so matching records
    /// across the two classes needs a conversion for fsp_id. express_id is a string in both
    /// classes.
    /// </summary>
    public class ServiceTransaction
    {
        private int _lpd_ref_id;
        private int _fsp_id;
        private string _service_code;
        private string _company_code;
        private string _Response_Code;
        private string _stan;
        private string _consumer_no;
        private string _customer_name;
        private string _customer_cell_no;
        private string _bill_status;
        /// <summary>
        /// billing_month and due_date are kept as the text given; nothing here checks their format
        /// or their order.
        /// </summary>
        private string _billing_month;
        private string _due_date;
        /// <summary>
        /// The amount fields, PartnerCommission, ELROLIA_Charges and GST are text. Joining "100"
        /// and "50" as strings gives "10050", not 150, so convert them before doing arithmetic.
        /// </summary>
        private string _AmountWithinDueDate;
        private string _AmountAfterDueDate;
        private string _RRN;
        private string _AuthID;
        private string _RequestType;
        private string _ReceivedAmount;
        private string _PaymentStatus;
        private string _PartnerAmount;
        private string _PartnerCommission;
        private string _ELROLIA_Charges;
        private string _GST;
        /// <summary>
        /// City_Id is a string here but an int in GstProvince, so using it with
        /// GstHelper.GetProvinceByCityId requires int parsing, which fails on empty or non-numeric
        /// text.
        /// </summary>
        private string _City_Id;
        private string _express_id;
        private string _booking_staff_code;
        private string _CreatedDate;
        /// <summary>
        /// customer_cnic, customer_cell_no and customer_address are stored exactly as set, with no
        /// format or length check.
        /// </summary>
        private string _customer_cnic;
        private string _customer_address;
        private string _remarks;
        /// <summary>
        /// API_resp and API_req are free strings with no length limit in this class.
        /// </summary>
        private string _API_resp;
        private string _API_req;

        /// <summary>
        /// lpd_ref_id is 0 until set, so a stored 0 cannot be told apart from an unset id.
        /// </summary>
        public int lpd_ref_id
        {
            get { return _lpd_ref_id; }
            set { _lpd_ref_id = value; }
        }
        public int fsp_id
        {
            get { return _fsp_id; }
            set { _fsp_id = value; }
        }
        public string service_code
        {
            get { return _service_code; }
            set { _service_code = value; }
        }
        public string company_code
        {
            get { return _company_code; }
            set { _company_code = value; }
        }
        public string Response_Code
        {
            get { return _Response_Code; }
            set { _Response_Code = value; }
        }
        public string stan
        {
            get { return _stan; }
            set { _stan = value; }
        }
        public string consumer_no
        {
            get { return _consumer_no; }
            set { _consumer_no = value; }
        }
        public string customer_name
        {
            get { return _customer_name; }
            set { _customer_name = value; }
        }
        public string customer_cell_no
        {
            get { return _customer_cell_no; }
            set { _customer_cell_no = value; }
        }
        public string bill_status
        {
            get { return _bill_status; }
            set { _bill_status = value; }
        }
        public string billing_month
        {
            get { return _billing_month; }
            set { _billing_month = value; }
        }
        public string due_date
        {
            get { return _due_date; }
            set { _due_date = value; }
        }
        public string AmountWithinDueDate
        {
            get { return _AmountWithinDueDate; }
            set { _AmountWithinDueDate = value; }
        }
        public string AmountAfterDueDate
        {
            get { return _AmountAfterDueDate; }
            set { _AmountAfterDueDate = value; }
        }
        public string RRN
        {
            get { return _RRN; }
            set { _RRN = value; }
        }
        public string AuthID
        {
            get { return _AuthID; }
            set { _AuthID = value; }
        }
        public string RequestType
        {
            get { return _RequestType; }
            set { _RequestType = value; }
        }
        public string ReceivedAmount
        {
            get { return _ReceivedAmount; }
            set { _ReceivedAmount = value; }
        }
        public string PaymentStatus
        {
            get { return _PaymentStatus; }
            set { _PaymentStatus = value; }
        }
        public string PartnerAmount
        {
            get { return _PartnerAmount; }
            set { _PartnerAmount = value; }
        }
        public string PartnerCommission
        {
            get { return _PartnerCommission; }
            set { _PartnerCommission = value; }
        }
        public string ELROLIA_Charges
        {
            get { return _ELROLIA_Charges; }
            set { _ELROLIA_Charges = value; }
        }
        public string GST
        {
            get { return _GST; }
            set { _GST = value; }
        }
        public string City_Id
        {
            get { return _City_Id; }
            set { _City_Id = value; }
        }
        public string express_id
        {
            get { return _express_id; }
            set { _express_id = value; }
        }
        public string booking_staff_code
        {
            get { return _booking_staff_code; }
            set { _booking_staff_code = value; }
        }
        public string CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }
        public string customer_cnic
        {
            get { return _customer_cnic; }
            set { _customer_cnic = value; }
        }
        public string customer_address
        {
            get { return _customer_address; }
            set { _customer_address = value; }
        }
        public string remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        public string API_resp
        {
            get { return _API_resp; }
            set { _API_resp = value; }
        }
        public string API_req
        {
            get { return _API_req; }
            set { _API_req = value; }
        }
    }
}
