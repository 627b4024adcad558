/*
 * Pushes locally stored records to remote web APIs one category at a time: bookings, manual
 * bookings, discounts, COD data, 1Link logs, NorroBex gifts, VAS, MTD, non-core, drop-off, PRAL,
 * complaint tickets, SMS logs and international shipments. Each section follows the same pattern:
 * a helper from eDAL returns pending rows, a generic upload method posts the whole list, and only
 * when it returns true are the rows' keys passed back to a helper method that marks them as
 * synced. MTD claim payments are different: they are posted one record at a time with
 * HttpWebRequest, and each record is marked using the voucher number from its own response. The
 * sections run in a fixed order inside one try block, so an exception in any section skips every
 * section after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using eDAL;
using Newtonsoft.Json;
using System.Net.Http;

namespace DravoLio
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs every upload section in sequence. The body contains no await, so it runs to the end
        /// on the calling thread before the call returns. The async void signature means no caller
        /// can observe failures, so errors are handled by the catch at the bottom, which logs them
        /// and shows them in a message box.
        /// </summary>
        private async void UploadOnDemand()
        {
            // A single outer try covers all sections. An exception such as a database or network
            // error in one section stops all sections that follow it for this run, while rows
            // already marked as synced stay marked.
            try
            {
                string url = "";

                #region =======================================================================Booking=======================================================
                url = "http://www.courier-hub.example:8080/api/Booking";
                BookingHelper booking = new BookingHelper();

                // Loads all bookings once and then splits them in memory by review status, so both
                // booking sections below work from the same snapshot.
                var totalBook = booking.getAllBooks();
                
                // Bookings whose status is exactly "Reviewed" go to the Booking endpoint. The
                // comparison is ordinal and case-sensitive.
                var list = totalBook.Where(w => w.Review_Status == "Reviewed").ToList();
                // Bookings whose status is exactly "Review Pending" go to the ManualBooking
                // endpoint further down. A booking with any other status is not uploaded by either
                // section.
                var listReviewPending = totalBook.Where(w => w.Review_Status == "Review Pending").ToList();

                if (list.Count > 0)
                {
                    // Sync flags are written only after DataUpload reports success, so a failed
                    // upload leaves these bookings unmarked.
                    if (DataUpload<Booking>(url, list))
                    {
                        string strCns = "";
                        int i = 1, count = list.Count;
                       
                        // Builds a quoted, comma-separated CN list for the update call. For
                        // example, CNs A1 and B2 produce "'A1','B2'," after the loop, and the
                        // Remove below trims this to "'A1','B2'". A null CN contributes '' to the
                        // list.
                        for (i = 0; i <= list.Count - 1; i++)
                        {
                            strCns = strCns + "'" + list[i].CN_NUMBER + "',";
                        }
                        if (strCns.Length > 0)
                        {
                            // Drops the trailing comma added by the last loop pass, so the list
                            // passed to UpdateSyncStatus ends with a quote.
                            strCns = strCns.Remove(strCns.Length - 1);
                            booking.UpdateSyncStatus(strCns);
                            i += 1;
                            // DoEvents processes the window messages currently queued, which lets
                            // the form respond during this long synchronous run.
                            Application.DoEvents();
                        }
                    }
                }
                #endregion =======================================================================Booking End=======================================================

                #region =======================================================================Manual Booking=======================================================

                // The pending-review bookings split off above are posted here, and on success they
                // are marked through a separate update method.
                url = "http://courier-hub.example:8082/api/ManualBooking/";
                if (listReviewPending.Count > 0)
                {
                    if (DataUpload<Booking>(url, listReviewPending))
                    {
                        var times = listReviewPending.Select(w => w.CN_NUMBER).ToList();
                        // Produces the same quoted list as the loop above, but in a single
                        // expression. Joining with "','" and wrapping the result in single quotes
                        // turns A1 and B2 into "'A1','B2'", so no trailing comma needs trimming.
                        // The list is never empty here, because this code runs only inside the
                        // Count > 0 check.
                        var strCns = $"'{string.Join("','", times.Select(w => w))}'";
                        booking.UpdateManualBookingSyncStatus(strCns);
                    }
                }

                #endregion =======================================================================Manual Booking End=======================================================

                #region =======================================================================Discount=======================================================
                url = "http://courier-hub.example:8082/api/discount/";

                DiscountHelper discountMngr = new DiscountHelper();
                // Only discounts that the helper reports as pending are uploaded. On success they
                // are marked by CN_Number.
                var discounts = discountMngr.getPendingDiscountBooking();
                if (discounts.Count > 0)
                {
                    if (DataUpload<Discount>(url, discounts))
                    {
                        var times = discounts.Select(w => w.CN_Number).ToList();
                        var strCns = $"'{string.Join("','", times.Select(w => w))}'";
                        discountMngr.UpdateDiscountBookingSyncStatus(strCns);
                    }
                }

                #endregion =======================================================================Discount End=======================================================

                #region =======================================================================COD Discount=======================================================
                url = "http://courier-hub.example:8082/api/CodDiscount";

                // This CODHelper instance serves only the COD discount section. The COD CN, items
                // and shipper sections use a second instance created further down.
                CODHelper codhelperobj = new CODHelper();
                #region ===============================COD Discount======================
                // COD discounts reuse the Discount model and are keyed by CN_Number, like the
                // plain discounts above, but they go to a different endpoint and use a different
                // update method.
                var discount = codhelperobj.getPendingCodDiscountBooking();
                if (discount.Count > 0)
                {
                    if (DataUpload<Discount>(url, discount))
                    {
                        var times = discount.Select(w => w.CN_Number).ToList();
                        var strCns = $"'{string.Join("','", times.Select(w => w))}'";
                        codhelperobj.UpdateCodDiscountBookingSyncStatus(strCns);
                    }
                }
                #endregion
                #endregion =======================================================================COD Discount=======================================================

                #region =======================================================================COD CN=======================================================
                url = "http://www.courier-hub.example:8082/api/CodWithCN";

                // This helper instance is shared by the COD CN, COD items and COD shipper
                // sections, which run in that order.
                CODHelper codhelper = new CODHelper();
                #region ===============================COD CN======================
                // And here I'm getting all records which not synchronized yet.
                var cod_list = codhelper.getAllCodWithCNBooks();

                // Condition to check count
                if (cod_list.Count > 0)
                {
                    // COD-with-CN records are keyed by track_number rather than by a CN field.
                    if (DataUpload<CodDataUpload>(url, cod_list))
                    {
                        // Defining string variable to save all CNs for update sync status to 1.
                        string strCns = "";
                        int i = 1, count = cod_list.Count;

                        // Making CNs as a list.
                        for (i = 0; i <= cod_list.Count - 1; i++)
                        {
                            // Builds the same quoted, trailing-comma list as the booking section
                            // and trims it in the same way, using track_number values.
                            strCns = strCns + "'" + cod_list[i].track_number + "',";
                        }

                        if (strCns.Length > 0)
                        {
                            strCns = strCns.Remove(strCns.Length - 1);
                            codhelper.UpdateSyncStatus(strCns);
                            i += 1;
                            Application.DoEvents();
                        }
                    }
                }
                #endregion =====================================================
                url = "http://www.courier-hub.example:8082/api/CodItems";
                #region ===============================COD Items=====================

                // COD item rows are sent as one list and then marked by CN_Number. Several items
                // that share a CN produce repeated entries in the list.
                var items_list = codhelper.getAllItems();

                if (items_list.Count > 0)
                {
                    if (DataUpload<COD_Items>(url, items_list))
                    {
                        string strCns = "";
                        int count = items_list.Count;
                        for (int i = 0; i <= items_list.Count - 1; i++)
                        {
                            strCns = strCns + "'" + items_list[i].CN_Number + "',";
                        }
                        if (strCns.Length > 0)
                        {
                            strCns = strCns.Remove(strCns.Length - 1);
                            // UpdateCodItemsSyncStatus receives the trimmed quoted list, for
                            // example "'A1','A1','B2'" for two items on A1 and one on B2.
                            codhelper.UpdateCodItemsSyncStatus(strCns);
                            Application.DoEvents();
                        }
                    }
                }
                #endregion ==================================================

                url = "http://courier-hub.example:8082/api/CodShipper";
                #region ===============================COD Shipper=========================
                // Shippers are fetched for the current Express_Id from comFunction and keyed by
                // shipment_id when they are marked.
                var Cod_shippers = codhelper.getAllShippers(comFunction.Express_Id);
                if (Cod_shippers.Count > 0)
                {
                    if (DataUpload<CODShipper>(url, Cod_shippers))
                    {
                        string strCns = "";
                        int count = Cod_shippers.Count;
                        for (int i = 0; i <= Cod_shippers.Count - 1; i++)
                        {
                            // Uses shipment_id values, quoted and comma-separated with the
                            // trailing comma removed below, as the identifier list for
                            // UpdateCodShippersSyncStatus.
                            strCns = strCns + "'" + Cod_shippers[i].shipment_id + "',";
                        }
                        if (strCns.Length > 0)
                        {
                            strCns = strCns.Remove(strCns.Length - 1);
                            codhelper.UpdateCodShippersSyncStatus(strCns);
                            Application.DoEvents();
                        }
                    }
                }
                #endregion ===========================================================
                #endregion =================================COD CN End ============================================


                #region ===========================================================================1LINK LOGS================================================
                url = "http://courier-hub.example:8082/api/OneLinkTransLog";
                // One _1LinkHelper serves both 1Link sections. Transaction logs are sent first,
                // then inquiry logs, and each goes to its own endpoint with its own update method.
                _1LinkHelper _1linkobj = new _1LinkHelper();
                List<_1LinkWrapperAPIModel> _1linklist = new List<_1LinkWrapperAPIModel>();
                _1linklist = _1linkobj.Upload1linkLogs();

                if (_1linklist.Count > 0)
                {
                    if (DataUpload<_1LinkWrapperAPIModel>(url, _1linklist))
                    {
                        var names = _1linklist.Select(x => x.Trans_Id).ToList();
                        var strCns = $"'{string.Join("','", names.Select(x => x))}'";
                        // The transaction log rows are marked by Trans_Id, using a quoted list
                        // such as "'T1','T2'".
                        _1linkobj.update1linkBillTranSync(strCns);
                    }
                }

                url = "http://courier-hub.example:8082/api/OneLinkInquiry";
                var _1LinkInquirylist = new List<_1LinkWrapperAPIModel>();
                // Inquiry logs share the _1LinkWrapperAPIModel type and the Trans_Id key, but they
                // are marked through update1linkBillInquirySync.
                _1LinkInquirylist = _1linkobj.Upload1LinkInquiryLogs();

                if (_1LinkInquirylist.Count > 0)
                {
                    if (DataUpload<_1LinkWrapperAPIModel>(url, _1LinkInquirylist))
                    {
                        var names = _1LinkInquirylist.Select(x => x.Trans_Id).ToList();
                        var strCns = $"'{string.Join("','", names.Select(x => x))}'";
                        _1linkobj.update1linkBillInquirySync(strCns);
                    }
                }

                #endregion

                url = "http://courier-hub.example:8082/api/NorroBex";

                // The NorroBex section fetches pending gift bookings, uploads them, and marks them
                // by CN_Number with UpdateGiftBookingSyncStatus.
                ProductNorroBexHelper ProdOjb = new ProductNorroBexHelper();
                #region ===============================NorroBex======================
                // And here I'm getting all records which not synchronized yet.
                var giftlist = ProdOjb.GetNorrobexPendingList();

                // Condition to check count
                if (giftlist.Count > 0)
                {
                    if (DataUpload<ProductListUploadData>(url, giftlist))
                    {
                        var times = giftlist.Select(w => w.CN_Number).ToList();
                        var strCns = $"'{string.Join("','", times.Select(w => w))}'";
                        ProdOjb.UpdateGiftBookingSyncStatus(strCns);
                    }
                }
                #endregion =====================================================


                #region =======================================================================VAS Booking=======================================================

                url = "http://courier-hub.example:8082/api/VasDetail/";
                // VAS bookings follow the common pattern: fetch pending rows, upload, and on
                // success mark them with a quoted CN_Number list.
                VASHelper VAS = new VASHelper();

                var  vasbooking = VAS.getPendingVasBooking();

                if (vasbooking.Count > 0)
                {
                    if (DataUpload<VasBooking>(url, vasbooking))
                    {
                        var times = vasbooking.Select(w => w.CN_Number).ToList();
                        var strCns = $"'{string.Join("','", times.Select(w => w))}'";
                        VAS.UpdateVasSyncStatus(strCns);
                    }
                }

                #endregion =======================================================================VAS Booking End=======================================================

                #region =======================================================================MTD Booking=======================================================

                url = "http://courier-hub.example:8082/api/Mtd/";
                MtdHelper mtdhelper = new MtdHelper();

                var mtdbooking = mtdhelper.getPendingMtdBooking();
                // Replaces a null, empty or whitespace-only Received_By with "SELF" before upload.
                // The Select sets the field on the existing objects, and ToList forces this to run
                // right away. For example, a row with Received_By "  " is sent as "SELF", while a
                // row with "Ali" is sent unchanged.
                mtdbooking = mtdbooking.Select(w => { w.Received_By = string.IsNullOrWhiteSpace(w.Received_By) ? "SELF" : w.Received_By; return w; }).ToList();
                if (mtdbooking.Count > 0)
                {
                    if (DataUpload<MtdBooking>(url, mtdbooking))
                    {
                        var times = mtdbooking.Select(w => w.CN_Number).ToList();
                        var strCns = $"'{string.Join("','", times.Select(w => w))}'";
                        // Uses the same quoted CN_Number list shape as the other sections, for
                        // example "'M1','M2'".
                        mtdhelper.UpdateMtdSyncStatus(strCns);
                    }
                }

                // MTD claim payments are not batched. Each pending refund is posted on its own to
                // the claims endpoint, and only records whose response reports success are
                // updated.
                url = "https://claims-portal.example/CLM/api/MTDAPI/MTD_Claim_Payment";
                int Emp_No = comFunction.user_employee_no;
                // The pending claims are selected for the current user's employee number from
                // comFunction.
                List<MtdRefundApi> RefundApiList = mtdhelper.getPendingClaimApi(Emp_No);
                MtdClaimResponse responseobj = null;
                if (RefundApiList.Count > 0)
                {
                    foreach (MtdRefundApi refupdapi in RefundApiList)
                    {
                        // Each claim has its own try block, so a failure on one record is logged
                        // and the loop moves on to the next record, which the outer catch would
                        // not allow.
                        try
                        {
                        // Each iteration builds a new request, because an HttpWebRequest can be
                        // sent only once.
                        var request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                        MtdClaimResponse responseobj1 = null;
                        // Method type
                        request.Method = "POST";

                        // Content type
                        request.ContentType = "text/json";
                        // Both the request body and the expected response are labelled text/json.
                        // The response body is still parsed as JSON below whatever content type
                        // the server returns.
                        request.Accept = "text/json";

                        var sb = new StringBuilder();
                        // Serializes the refund record with indentation. The bytes below are the
                        // UTF-8 encoding of this text.
                        sb.Append(JsonConvert.SerializeObject(refupdapi, Formatting.Indented));

                        // Send the JSON as the POST body
                        byte[] data = Encoding.UTF8.GetBytes(sb.ToString());
                        // ContentLength is set to the byte count, not the character count. The two
                        // differ when the JSON holds non-ASCII characters.
                        request.ContentLength = data.Length;
                        using (var stream = request.GetRequestStream())
                        {
                            stream.Write(data, 0, data.Length);
                        }

                        var sb1 = new StringBuilder();

                        // Get the response
                        var response = (HttpWebResponse)request.GetResponse();
                        string strResponse = "";
                        // With HttpWebRequest, an error status such as 404 or 500 makes
                        // GetResponse throw a WebException, which the inner catch logs. Any other
                        // status that is not 200 falls through with responseobj1 still null, so
                        // the record is not updated.
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            var responseStream = new StreamReader(response.GetResponseStream());
                            strResponse = responseStream.ReadToEnd();
                            responseStream.Dispose();

                            // The response body is expected to deserialize into MtdClaimResponse,
                            // which carries the Result flag and a VoucherNumber.
                            responseobj1 = JsonConvert.DeserializeObject<MtdClaimResponse>(strResponse);
                            if (responseobj1.Result)
                                responseobj = responseobj1;
                        }
                        // A record counts as paid only when a 200 response parsed successfully and
                        // its Result is true. In that case its CNNO is stored along with the
                        // returned VoucherNumber.
                        if (responseobj1 != null && responseobj1.Result)
                        {
                            mtdhelper.UpdateRefundClaimApiStatus(refupdapi.CNNO, responseobj1.VoucherNumber);
                            //update status
                        }
                        }
                        catch (Exception refEx)
                        {
                            // Logs the error and continues with the next claim. The record stays
                            // pending, so the helper's pending-claim query can return it again on
                            // a later run.
                            ErrorLogger.LogError(refEx);
                        }
                    }
                }
                // Pending MTD refunds are uploaded as Booking objects and marked by CN_NUMBER
                // through UpdateMtdRefundSyncStatus.
                url = "http://courier-hub.example:8082/api/MtdRefund/";
                var mtdbooking_rs = mtdhelper.getPendingRefundBooking();

                if (mtdbooking_rs.Count > 0)
                {
                    if (DataUpload<Booking>(url, mtdbooking_rs))
                    {
                        var times = mtdbooking_rs.Select(w => w.CN_NUMBER).ToList();
                        var strCns = $"'{string.Join("','", times.Select(w => w))}'";
                        mtdhelper.UpdateMtdRefundSyncStatus(strCns);
                    }
                }

                #endregion =======================================================================MTD Booking End=======================================================

                #region ==================================================NON CORE UPLOAD HANDLING==========================
                url = "http://courier-hub.example:8082/api/ServiceAttest/";
                NonCoreHelper ncObj = new NonCoreHelper();

                // Service-attest bookings are marked one CN at a time after the batch upload, with
                // one update call per row.
                List<NonCoreBooking> serviceAttest = ncObj.getPendingServiceAttestBooking();

                if (serviceAttest.Count > 0)
                {
                    if (DataUpload<NonCoreBooking>(url, serviceAttest))
                    {
                        var times = serviceAttest.Select(x => x.CN_Number).ToList();
                        // Each UpdateServiceAttestSyncStatus call receives a bare CN_Number
                        // without quotes, unlike the joined lists used elsewhere in this method.
                        foreach (var time in times)
                        {
                            ncObj.UpdateServiceAttestSyncStatus(time);
                        }
                    }
                }
                url = "http://courier-hub.example:8082/api/NonCoreBookingDetail/";
                // Attest product details follow the same pattern: upload as a batch, then mark
                // each CN_Number with its own update call.
                List<NonCoreBooking> ncBk = ncObj.getPendingAttestProductsDetail();

                if (ncBk.Count > 0)
                {
                    if (DataUpload<NonCoreBooking>(url, ncBk))
                    {
                        var names = ncBk.Select(w => w.CN_Number).ToList();
                        foreach (var time in names)
                        {
                            ncObj.UpdateAttestProductsDetailStatus(time);
                        }
                    }
                }
                url = "http://courier-hub.example:8082/api/NonCore/";
                List<NonCoreBooking> nonCoreBookings = ncObj.getPendingNonCoreBooking();
                if (nonCoreBookings.Count > 0)
                {
                    if (DataUpload<NonCoreBooking>(url, nonCoreBookings))
                    {
                        var numbers = nonCoreBookings.Select(w => w.Id).ToList();
                        // Non-core bookings are marked by Id rather than CN. The Ids are joined
                        // without quotes, so Ids 5 and 7 become "5,7".
                        string CN_id = $"{string.Join(",", numbers.Select(w => w))}";
                        bool result = ncObj.UpdateNonCoreSyncStatus(CN_id);
                    }
                }
                #endregion ==========================================================END NON CORE UPLOAD HANDLING=======

                #region ==================================================DROP OFF UPLOAD HANDLING==========================
                url = "http://courier-hub.example:8082/api/CODDropOff/";
                DropOffHelper doObj = new DropOffHelper();
                // Drop-off records that are not yet synced are uploaded and then marked by their
                // id values, joined without quotes in the same way.
                List<DropCNDetailsResponseData> dropOffs = doObj.getDropOffNotSynced();

                if (dropOffs.Count > 0)
                {
                    if (DataUpload<DropCNDetailsResponseData>(url, dropOffs))
                    {
                        var numbers = dropOffs.Select(w => w.id).ToList();
                        string DropOff_Ids = $"{string.Join(",", numbers.Select(w => w))}";
                        bool result = doObj.UpdateDropOffSyncStatus(DropOff_Ids);
                    }
                }
                #endregion ==========================================================END DROP OFF UPLOAD HANDLING=======

                #region ==================================================PRAL UPLOAD HANDLING==========================
                url = "http://courier-hub.example:8082/api/Pral/";
                PralHelper prObj = new PralHelper();
                // PRAL bookings are uploaded as a batch and then marked one CN_Number at a time.
                List<PralBooking> pralBooking = prObj.getPendingPralBooking();

                if (pralBooking.Count > 0)
                {
                    if (DataUpload<PralBooking>(url, pralBooking))
                    {
                        var numbers = pralBooking.Select(w => w.CN_Number).ToList();
                        string Trip_No = $"{string.Join(",", numbers.Select(w => w))}";
                        foreach (var num in numbers)
                        {
                            prObj.UpdatePralBookingSyncStatus(num);
                        }
                    }
                }
                url = "http://courier-hub.example:8082/api/PralItems/";
                // Items are read through prObj, but their sync flags are written through this
                // second PralHelper instance, pralitmObj.
                PralHelper pralitmObj = new PralHelper();
                List<PralItem> pralBookingItem = prObj.getPendingPralBookingItems();

                if (pralBookingItem.Count > 0)
                {
                    if (DataUpload<PralItem>(url, pralBookingItem))
                    {
                        // PRAL items are keyed by ItemCode. Each code gets its own
                        // UpdatePralItemSyncStatus call.
                        var numbers = pralBookingItem.Select(w => w.ItemCode).ToList();
                        string Pral_Item_ID = $"{string.Join(",", numbers.Select(w => w))}";
                        foreach (var num in numbers)
                        {
                            pralitmObj.UpdatePralItemSyncStatus(num);
                        }
                    }
                }

                #endregion ==========================================================END PRAL UPLOAD HANDLING=======

                #region =========================================TICKETS UPLOAD API=============================
                url = "http://courier-hub.example:8082/api/ComplaintTicket";
                ComplaintTicketsHelper ct = new ComplaintTicketsHelper();
                // The Express_Id read here is reused by the SMS log section below.
                int ExpressID = comFunction.Express_Id;
                List<TicketsLogModel> TicketsLogs = ct.GetTicketsLogs(ExpressID);
                // Unlike most other sections, the ticket and SMS sections also check for a null
                // list, so a null result from the helper skips the section instead of throwing.
                if (TicketsLogs !=null && TicketsLogs.Count > 0)
                {
                    if (DataUpload<TicketsLogModel>(url, TicketsLogs))
                    {
                        var numbers = TicketsLogs.Select(w => w.Id).ToList();
                        // Ticket log Ids are joined without quotes, for example "12,15", and
                        // passed to UpdateTicketsSync in a single call.
                        string LogId = $"{string.Join(",", numbers.Select(w => w))}";
                        ct.UpdateTicketsSync(LogId);
                    }
                }
                #endregion====================== END TICKETS UPLOAD API==========================================

                #region =========================================SMS LOG UPLOAD API=============================
                url = "http://courier-hub.example:8082/api/smslog";
                SmsHelper sms = new SmsHelper();
                List<SmsLogUploadModel> SmsLogs = sms.getSmsLogs(ExpressID);
                if (SmsLogs != null && SmsLogs.Count > 0)
                {
                    if (DataUpload<SmsLogUploadModel>(url, SmsLogs))
                    {
                        // SMS logs are marked by smslogid in one call, using an unquoted
                        // comma-separated list.
                        var numbers = SmsLogs.Select(w => w.smslogid).ToList();
                        string smslogid = $"{string.Join(",", numbers.Select(w => w))}";
                        sms.UpdateSMSlogsSync(smslogid);
                    }
                }
                #endregion====================== END SMS LOG UPLOAD API==========================================

                #region ==============================================================INTL SHIPMENT 2.0 =====================================================
                // DRAVARIO Export Module
                eDAL.IntExport.DRAVARIOExportHelper dbo = new eDAL.IntExport.DRAVARIOExportHelper();

                url = "http://www.courier-hub.example:8080/api/IntlShipment/";
                #region ===============================Shipment & Shipment Volumetric=================
                // International shipments are uploaded with Intl_DataUplpad instead of DataUpload,
                // and each one is marked in two places after success.
                List<eDAL.IntExport.Intl_Shipment> Shipments = dbo.getIntShipments();
                if (Shipments.Count > 0)
                {
                    // Stamps each shipment with the current user's U_Id as a string before upload.
                    // This changes the objects held in the Shipments list.
                    foreach (eDAL.IntExport.Intl_Shipment shipment in Shipments)
                    {
                        shipment.User_Id = comFunction.U_Id.ToString();
                    }

                    if (Intl_DataUplpad<eDAL.IntExport.Intl_Shipment>(url, Shipments))
                    {
                        string strCns = "";
                        int count = Shipments.Count;
                        for (int i = 0; i <= Shipments.Count - 1; i++)
                        {
                            // Each shipment's CN is marked twice, once with the
                            // "intl_shipmentdetail" argument and once with "VolWeight". For two
                            // shipments this makes four update calls.
                            dbo.UpdateSyncStatus("intl_shipmentdetail", Shipments[i].cn_number);
                            dbo.UpdateSyncStatus("VolWeight", Shipments[i].cn_number);
                        }
                    }
                }
                #endregion =======================================================================
                url = "http://www.courier-hub.example:8080/api/IntlInvoice/";
                #region ===============================Shipment invoice=======================
                // Invoices are uploaded through the same international method and marked by CN
                // using the one-argument UpdateSyncStatus overload.
                List<eDAL.IntExport.Intl_Invoice> Invoices = dbo.getIntInvoices();
                if (Invoices.Count > 0)
                {
                    if (Intl_DataUplpad<eDAL.IntExport.Intl_Invoice>(url, Invoices))
                    {
                        string strCns = "";
                        int count = Invoices.Count;
                        for (int i = 0; i <= Invoices.Count - 1; i++)
                        {
                            dbo.UpdateSyncStatus(Invoices[i].CN);
                        }
                    }
                }
                #endregion =======================================================================
                #endregion ==========================INTL SHIPMENT 2.0 EMD =====================================================
            }
            catch (Exception ex)
            {
                // Logs the exception and shows its message to the user. Sections that finished
                // before the failure keep their sync flags, and the sections after it are left for
                // a later run.
                ErrorLogger.LogError(ex);
                MessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }
    }//Class frmMain End

}//NameSpace DravoLio End
