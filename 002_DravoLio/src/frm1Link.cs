/*
 * Runs the bill inquiry and payment screen. On load it refreshes the local provider and service
 * tables, then binds the service list with nothing selected. An inquiry first writes a log row to
 * get its id, posts JSON to the wrapper service, writes the reply back to that row, and keeps a
 * successful reply in bill. A payment needs that stored bill: it writes a payment row, posts the
 * payment with the row id, then records the outcome. ClearBill drops the stored bill and disables
 * payment whenever a new inquiry starts, the service changes or a payment succeeds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using eDAL;
using Newtonsoft.Json;

namespace DravoLio
{
    /// <summary>
    /// Utility bill inquiry and payment over 1Link: the services come from head office
    /// (_1LinkHelper.getAllFinServices), every inquiry and payment is logged in the local
    /// 1link_wrap_inquiry_log / bb_transaction tables and completed with the network's reply,
    /// which the courier's 1Link wrapper service returns.
    /// </summary>
    public partial class frm1Link : Form
    {
        private const string InquiryUrl = "http://courier-hub.example:8082/api/1LinkWrapper/BillInquiry";
        private const string PaymentUrl = "http://courier-hub.example:8082/api/1LinkWrapper/BillPayment";
        /// <summary>
        /// One static client shared by every instance of the form; each call below blocks on
        /// .Result until the service replies.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        protected readonly _1LinkHelper clsHelper = new _1LinkHelper();
        /// <summary>
        /// Last inquiry reply with response code "00", or null when no payable bill is held; the
        /// payment request takes its STAN, amounts and dates from here.
        /// </summary>
        private UtilityBillInquiry bill;

        public frm1Link()
        {
            InitializeComponent();
        }

        protected virtual List<FinServices> LoadServices() => clsHelper.getAllFinServices();

        private void frm1Link_Load(object sender, EventArgs e)
        {
            try
            {
                // local copies of the providers and services, which hold the commission rates
                clsHelper.update1LinkServiceProviders();
                clsHelper.update1LinkServiceMaster();
                clsHelper.update1LinkServiceDetail();
                // SelectedIndex is set to -1 after binding, so Service stays null until the user
                // picks a row.
                cmb_service.DataSource = LoadServices();
                cmb_service.DisplayMember = "fsp_service_name";
                cmb_service.ValueMember = "fsp_service_id";
                cmb_service.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Null while nothing is selected; NewTransaction dereferences it, so callers check it
        /// first.
        /// </summary>
        private FinServices Service => cmb_service.SelectedItem as FinServices;

        /// <summary>
        /// The bill fields come out null for an inquiry, because btn_inquiry_Click calls ClearBill
        /// before building the record.
        /// </summary>
        private ServiceTransaction NewTransaction(string requestType) => new ServiceTransaction
        {
            fsp_id = Service.fsp_id,
            service_code = Service.service_code,
            company_code = Service.company_code,
            consumer_no = txt_consumer_no.Text.Trim(),
            customer_cell_no = txt_mobile.Text.Trim(),
            customer_name = bill?.CustomerName,
            bill_status = bill?.BillStatus,
            billing_month = bill?.BillingMonth,
            due_date = bill?.DueDate,
            AmountWithinDueDate = bill?.AmountWithinDueDate,
            AmountAfterDueDate = bill?.AmountAfterDueDate,
            stan = bill?.STAN,
            RequestType = requestType,
            City_Id = comFunction.d_city_id,
            express_id = comFunction.Express_Id.ToString(),
            booking_staff_code = comFunction.user_employee_no.ToString(),
            customer_cnic = txt_cnic.Text.Trim(),
            customer_address = "",
            remarks = ""
        };

        /// <summary>
        /// The out parameters write straight into the caller's variables, so request is set even if
        /// the post throws. response is set before the status check, so a non-success reply still
        /// leaves its body there. If PostAsync itself fails, response stays null and the callers
        /// log ex.Message instead.
        /// </summary>
        private static T Post<T>(string url, object body, out string request, out string response)
        {
            request = JsonConvert.SerializeObject(body);
            using (HttpResponseMessage r = client.PostAsync(url, new StringContent(request, Encoding.UTF8, "application/json")).Result)
            {
                response = r.Content.ReadAsStringAsync().Result;
                if (!r.IsSuccessStatusCode)
                    throw new HttpRequestException("The service answered " + (int)r.StatusCode + ".");
                return JsonConvert.DeserializeObject<T>(response);
            }
        }

        private void btn_inquiry_Click(object sender, EventArgs e)
        {
            // Cleared first, so a failed or rejected inquiry never leaves an earlier bill payable.
            ClearBill();
            if (Service == null)
            {
                MessageBox.Show("Please select service.");
                cmb_service.Focus();
                return;
            }
            if (txt_consumer_no.Text.Trim() == "")
            {
                MessageBox.Show("Please enter consumer number.");
                txt_consumer_no.Focus();
                return;
            }
            // Exactly 11 characters, all digits: "12345678901" passes, while "1234567890" or
            // "1234-567890" is rejected.
            if (txt_mobile.Text.Trim().Length != 11 || !txt_mobile.Text.Trim().All(char.IsDigit))
            {
                MessageBox.Show("Please enter 11 digit customer mobile number.");
                txt_mobile.Focus();
                return;
            }
            ServiceTransaction st = NewTransaction("INQUIRY");
            string request = null, response = null;
            // Stays 0 until the log row is saved; the catch block updates the log only when it is
            // positive.
            int logId = 0;
            try
            {
                // The log row is written before the network call, so an attempt is recorded even
                // when the call fails.
                logId = clsHelper.save1LinkBillInquiryLog(st);
                UtilityBillInquiry reply = Post<UtilityBillInquiry>(InquiryUrl, new UtilityBillInquiry
                {
                    CompanyCode = st.company_code, ConsumerNo = st.consumer_no, ServiceId = Service.fsp_service_id, customerCell = st.customer_cell_no,
                    cityId = st.City_Id, staffCode = st.booking_staff_code, stuffCode = st.booking_staff_code, staffName = comFunction.U_Name,
                    expressId = st.express_id, expressName = comFunction.ExpressName
                }, out request, out response);
                st.Response_Code = reply.ResponseCode;
                st.stan = reply.STAN;
                st.RRN = reply.RRN;
                st.customer_name = reply.CustomerName;
                st.bill_status = reply.BillStatus;
                st.billing_month = reply.BillingMonth;
                st.due_date = reply.DueDate;
                st.AmountWithinDueDate = reply.AmountWithinDueDate;
                st.AmountAfterDueDate = reply.AmountAfterDueDate;
                st.remarks = reply.ResponseDetail;
                st.API_req = request;
                st.API_resp = response;
                // The log is updated with the reply whatever its response code, before the code is
                // checked.
                clsHelper.update1linkBillInquiryStatus(st, logId);
                // Any code other than "00" shows the service's detail and returns with bill still
                // null, so payment stays disabled.
                if (reply.ResponseCode != "00")
                {
                    MessageBox.Show(string.IsNullOrEmpty(reply.ResponseDetail) ? "Bill not found." : reply.ResponseDetail);
                    return;
                }
                bill = reply;
                txt_customer_name.Text = reply.CustomerName;
                txt_billing_month.Text = reply.BillingMonth;
                txt_due_date.Text = reply.DueDate;
                txt_amount_within.Text = reply.AmountWithinDueDate;
                txt_amount_after.Text = reply.AmountAfterDueDate;
                // "P" and "U" are shown as words; any other status code is shown as received.
                txt_bill_status.Text = reply.BillStatus == "P" ? "PAID" : reply.BillStatus == "U" ? "UNPAID" : reply.BillStatus;
                DateTime due;
                // DueDate is read as yyyyMMdd. Up to and including the due day, or when the date
                // cannot be parsed, the within-due amount is payable; after it, the after-due
                // amount.
                bool inTime = !DateTime.TryParseExact(reply.DueDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out due) || DateTime.Today <= due;
                txt_payable.Text = inTime ? reply.AmountWithinDueDate : reply.AmountAfterDueDate;
                // Only an unpaid bill enables payment; any other status keeps the bill on screen
                // but leaves the button disabled.
                if (reply.BillStatus == "U")
                    btn_pay.Enabled = true;
                else
                    MessageBox.Show("This bill is not payable (status " + txt_bill_status.Text + ").");
            }
            catch (Exception ex)
            {
                // Without a saved log row there is nothing to update, so only the message is
                // shown.
                if (logId > 0)
                {
                    st.API_req = request;
                    clsHelper.update1linkBillInquiryError(st, response ?? ex.Message, logId);
                }
                MessageBox.Show(ex.Message);
            }
        }

        private void btn_pay_Click(object sender, EventArgs e)
        {
            double amount;
            // The payable text must parse, in the current culture, to a positive number: "" or "0"
            // is rejected, as is any text when no bill is held.
            if (bill == null || !double.TryParse(txt_payable.Text, out amount) || amount <= 0)
            {
                MessageBox.Show("Please inquire the bill first.");
                return;
            }
            // N0 rounds to whole units for the prompt only; the amount sent is the unrounded
            // txt_payable text.
            if (MessageBox.Show("Receive Rs. " + amount.ToString("N0") + " for " + txt_customer_name.Text + "?", "Bill Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            ServiceTransaction st = NewTransaction("PAYMENT");
            string request = null, response = null;
            // Stays 0 until the payment row is saved; the catch block updates that row only when
            // it is positive.
            int transId = 0;
            try
            {
                // Index 0 is stored as the charges and index 1 as the partner amount, both worked
                // out from the company code and the payable text.
                string[] charges = clsHelper.getElroliaChargesAndPartnerAmt(Service.company_code, txt_payable.Text);
                st.ReceivedAmount = txt_payable.Text;
                st.ELROLIA_Charges = charges[0];
                st.PartnerCommission = charges[0];
                st.PartnerAmount = charges[1];
                st.GST = "0";
                // The new row id is kept on the record and also sent to the service as Lpd_Ref_Id.
                st.lpd_ref_id = transId = clsHelper.save1LinkPayBillDetail(st);
                // Bill details come from the stored inquiry reply rather than the text boxes; only
                // ReceivedAmount comes from txt_payable.
                UtilityBillPayment reply = Post<UtilityBillPayment>(PaymentUrl, new UtilityBillPayment
                {
                    FspId = st.fsp_id.ToString(), STAN = bill.STAN, ServiceCode = st.service_code, CompanyCode = st.company_code, ConsumerNo = st.consumer_no,
                    CustomerName = bill.CustomerName, BillStatus = bill.BillStatus, BillingMonth = bill.BillingMonth, DueDate = bill.DueDate,
                    AmountWithinDueDate = bill.AmountWithinDueDate, AmountAfterDueDate = bill.AmountAfterDueDate, ReceivedAmount = st.ReceivedAmount,
                    CustomerCell = st.customer_cell_no, CityId = st.City_Id, StaffCode = st.booking_staff_code, StaffName = comFunction.U_Name,
                    ExpressId = st.express_id, ExpressName = comFunction.ExpressName, ServiceId = Service.fsp_service_id, Lpd_Ref_Id = transId.ToString(),
                    PartnerAmount = st.PartnerAmount, ELROLIA_Charges = st.ELROLIA_Charges, GST = st.GST
                }, out request, out response);
                st.Response_Code = reply.ResponseCode;
                st.stan = reply.STAN;
                st.RRN = reply.RRN;
                st.AuthID = reply.AuthID;
                // The local status is "Paid" for response code "00" and "Failed" for any other
                // code.
                st.bill_status = reply.ResponseCode == "00" ? "Paid" : "Failed";
                st.remarks = reply.ResponseDetail;
                st.API_req = request;
                st.API_resp = response;
                clsHelper.update1linkBillpaymentStatus(st, transId);
                // On success the consumer number and bill are cleared, so paying again needs a new
                // inquiry. On failure the bill is kept and the button stays enabled for a retry.
                if (reply.ResponseCode == "00")
                {
                    MessageBox.Show("Bill paid. Auth ID " + reply.AuthID + ", charges Rs. " + st.ELROLIA_Charges);
                    txt_consumer_no.Text = "";
                    ClearBill();
                }
                else
                {
                    MessageBox.Show(string.IsNullOrEmpty(reply.ResponseDetail) ? "Payment failed." : reply.ResponseDetail);
                }
            }
            catch (Exception ex)
            {
                // Same rule as the inquiry: the row is updated only if it was saved, with the raw
                // response or else the exception message.
                if (transId > 0)
                {
                    st.API_req = request;
                    clsHelper.update1linkBillPaymentError(st, response ?? ex.Message, transId);
                }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Nulling bill and disabling the pay button together keep btn_pay_Click from running on
        /// stale data.
        /// </summary>
        private void ClearBill()
        {
            bill = null;
            btn_pay.Enabled = false;
            foreach (TextBox t in new[] { txt_customer_name, txt_billing_month, txt_due_date, txt_amount_within, txt_amount_after, txt_bill_status, txt_payable })
                t.Text = "";
        }

        /// <summary>
        /// A bill from one service must not be paid under another, so any change of selection drops
        /// it.
        /// </summary>
        private void cmb_service_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearBill();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
