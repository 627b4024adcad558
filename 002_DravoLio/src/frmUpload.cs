/*
 * Pushes locally pending records to several HTTP endpoints in one pass, then marks the uploaded
 * rows as synced so the next pass does not send them again. Loading the form starts a timer, and
 * its single tick runs every section in a fixed order on the UI thread. Most sections fetch
 * pending rows from a helper, post them with DataUpload, and on success pass their keys to the
 * helper's sync-status update. The MTD claim section instead posts each record on its own and
 * reads a voucher back. Per-section flags and list counts then decide the final status text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using eDAL;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using System.Net;

namespace DravoLio
{
	/// <summary>
	/// Designer-built form. Its controls and timer are created in InitializeComponent, which the
	/// constructor calls.
	/// </summary>
	[DesignerGenerated()]
	public class frmUpload : Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created with a 500 ms interval. It is enabled only in frmUpload_Load, so the upload pass
		/// runs once for each load of the form.
		/// </summary>
		private System.Windows.Forms.Timer Timer1;
		internal Label lblStatus;
		/// <summary>
		/// Holds the row count, the progress bar and the percent label. Sections toggle its
		/// visibility while they upload, and the final status check hides it when nothing was
		/// pending.
		/// </summary>
		private GroupBox gr_data_upload;
		internal Label lblCount;
		internal Label lblPer;
		internal Label lblRows;
		/// <summary>
		/// Its Maximum is reset to each section's row count before Value is set, so it only
		/// reflects the latest section that reported progress.
		/// </summary>
		internal ProgressBar pbDown;

		private void Button1_Click(object sender, EventArgs e)
		{
		}

		private void Timer1_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first so that no second tick can fire while this long, blocking
			// pass is running. Application.DoEvents inside the pass would otherwise let a new tick
			// start a second run.
			Timer1.Stop();
			lblCount.Text = "0";
			try
			{
				string URI = "";

				URI = "http://www.parcelhub.example:8080/api/Booking";

				bool isuploadOnlineBook = true;
				bool isuploadManBook = true;
				bool isuploadDiscBook = true;

				bool isuploadCodBook = true;
				bool isuploadCodItemsBook = true;
				bool isuploadCodShipperBook = true;

				bool isuploadGiftBook = true;

				bool isuploadVasBook = true;

				bool isuploadMt3Book = true;

				bool isuploadPralBook = true;

				BookingHelper @__book = new BookingHelper();
				List<Booking> __Books = __book.getAllBooks();
				// Rows are split on IsManual. Rows with 0 and rows with 1 go to different
				// endpoints, and a row with any other value goes to neither list.
				List<Booking> __OnlyBooks = __Books.Where(x => x.IsManual == 0).ToList();
				List<Booking> __ManualBooks = __Books.Where(x => x.IsManual == 1).ToList();
				if (__OnlyBooks.Count > 0)
				{
					gr_data_upload.Visible = true;
					if (this.DataUpload(URI, __OnlyBooks))
					{
						string bookingnumbersArray = "";

						int mainloopcnt = 1;
						int totalcnt = __OnlyBooks.Count;
						pbDown.Maximum = totalcnt;

						// Builds a quoted, comma-separated key list. For CNs A1 and B2 it gives
						// "'A1','B2',", and the trailing comma is removed below to leave
						// "'A1','B2'".
						for (mainloopcnt = 0; mainloopcnt <= __OnlyBooks.Count - 1; mainloopcnt++)
						{
							bookingnumbersArray += "'" + __OnlyBooks[mainloopcnt].CN_NUMBER + "',";
						}

						if (bookingnumbersArray.Length > 0)
						{
							bookingnumbersArray = bookingnumbersArray.Remove(bookingnumbersArray.Length - 1);
							__book.UpdateSyncStatus(bookingnumbersArray);

							// When the loop ends, mainloopcnt equals the row count. With 4 rows
							// this sets the bar to 4 of 4, shows "100 %", increments the counter
							// to 5 and displays 4.
							pbDown.Value = mainloopcnt;
							lblPer.Text = (Math.Round((mainloopcnt * 100) / (double)totalcnt)).ToString() + " %";
							mainloopcnt = mainloopcnt + 1;
							lblCount.Text = (mainloopcnt - 1).ToString();
							Application.DoEvents();
							lblStatus.Text = "Online data uploaded...";
						}
					}
					else
					{
						isuploadOnlineBook = false;
						// On failure the label shows how many rows were pending, and the rows stay
						// unsynced so a later run sends them again.
						lblCount.Text = __OnlyBooks.Count.ToString();
						lblStatus.Text = "Online data uploading failed...";
					}



				}

				URI = "http://parcelhub.example:8082/api/ManualBooking/";

				if (__ManualBooks.Count > 0)
				{
					if (this.DataUpload(URI, __ManualBooks))
					{
						List<string> cns = __ManualBooks.Select(x => x.CN_NUMBER).ToList();
						// Wraps each key in single quotes and doubles any quote inside it. For
						// O'Neil and X1 the result is 'O''Neil','X1', which the helper uses as its
						// key list.
						string str_cns = string.Format("'{0}'", string.Join("','", cns.Select(i => i.Replace("'", "''"))));

						__book.UpdateManualBookingSyncStatus(str_cns);
					}
					else
					{
						isuploadManBook = false;
						lblStatus.Text = "Manual data uploading failed...";
						MessageBox.Show("Failed uploading manual booking.");
					}

				}

				//Discount API...

				URI = "http://parcelhub.example:8082/api/discount/";

				// Discount rows are fetched only after both booking sections have finished. Their
				// count also feeds the final "already uploaded" check.
				DiscountHelper @__dh = new DiscountHelper();
				List<Discount> __Discount = @__dh.getPendingDiscountBooking();

				if (__Discount.Count > 0)
				{
					if (this.DataUpload(URI, __Discount))
					{
						List<string> cns = __Discount.Select(x => x.CN_Number).ToList();
						string str_cns = string.Format("'{0}'", string.Join("','", cns.Select(i => i.Replace("'", "''"))));

						__dh.UpdateDiscountBookingSyncStatus(str_cns);
					}
					else
					{
						isuploadDiscBook = false;
						lblStatus.Text = "Discount data uploading failed...";
						MessageBox.Show("Failed uploading discount booking.");
					}

				}
				//Uploadind COD API...
				URI = "http://www.parcelhub.example:8082/api/CodWithCN";
				CODHelper @__code = new CODHelper();
				// COD rows are keyed by track_number rather than a CN number when they are marked
				// as synced.
				List<CodDataUpload> __Cod = @__code.getAllCodWithCNBooks();

				if (__Cod.Count > 0)
				{
					if (this.DataUpload(URI, __Cod))
					{
						string trackingnumbersArray = "";
						int mainloopcnt = 1;
						int totalcnt = __Cod.Count;

						for (mainloopcnt = 0; mainloopcnt <= __Cod.Count - 1; mainloopcnt++)
						{
							trackingnumbersArray += "'" + __Cod[mainloopcnt].track_number + "',";
						}

						if (trackingnumbersArray.Length > 0)
						{
							trackingnumbersArray = trackingnumbersArray.Remove(trackingnumbersArray.Length - 1);
							__code.UpdateSyncStatus(trackingnumbersArray);

							mainloopcnt = mainloopcnt + 1;
							Application.DoEvents();
							lblStatus.Text = "Cod data uploaded...";
						}

					}
					else
					{
						isuploadCodBook = false;
						lblCount.Text = __Cod.Count.ToString();
						lblStatus.Text = "Cod data uploading failed...";
						MessageBox.Show("Failed uploading COD booking.");
					}
				}

				URI = "http://www.parcelhub.example:8082/api/CodItems";
				List<COD_Items> __CodItems = __code.getAllItems();
				
				if (__CodItems.Count > 0)
				{
					gr_data_upload.Visible = true;
					if (this.DataUpload(URI, __CodItems))
					{
						string trackingnumbersArray = "";

						int mainloopcnt = 1;
						int totalcnt = __CodItems.Count;
						// Resets the progress bar range to this section's row count before the
						// same 100 % update that the online-booking section performs.
						pbDown.Maximum = totalcnt;
						for (mainloopcnt = 0; mainloopcnt <= __CodItems.Count - 1; mainloopcnt++)
						{
							trackingnumbersArray += "'" + __CodItems[mainloopcnt].CN_Number + "',";
						}

						if (trackingnumbersArray.Length > 0)
						{
							trackingnumbersArray = trackingnumbersArray.Remove(trackingnumbersArray.Length - 1);
							__code.UpdateCodItemsSyncStatus(trackingnumbersArray);

							pbDown.Value = mainloopcnt;
							lblPer.Text = (Math.Round((mainloopcnt * 100) / (double)totalcnt)).ToString() + " %";
							mainloopcnt = mainloopcnt + 1;
							lblCount.Text = (mainloopcnt - 1).ToString();
							Application.DoEvents();

							lblStatus.Text = "Cod Items data uploaded...";
						}

					}
					else
					{
						isuploadCodItemsBook = false;
						lblCount.Text = __CodItems.Count.ToString();
						lblStatus.Text = "Cod Items data uploading failed...";
						MessageBox.Show("Failed uploading COD items data");
					}
				}


				URI = "http://parcelhub.example:8082/api/CodDiscount";

				// Uses a separate CODHelper instance for the COD discount query and its status
				// update.
				CODHelper @__codDiscount = new CODHelper();
				List<Discount> __CodDiscount = @__codDiscount.getPendingCodDiscountBooking();
			

				if (__CodDiscount.Count > 0)
				{
					if (this.DataUpload(URI, __CodDiscount))
					{
						List<string> cns = __CodDiscount.Select(x => x.CN_Number).ToList();
						string str_cns = string.Format("'{0}'", string.Join("','", cns.Select(i => i.Replace("'", "''"))));

						__codDiscount.UpdateCodDiscountBookingSyncStatus(str_cns);
					}
					else
					{
					}

				}

				URI = "http://parcelhub.example:8082/api/CodShipper";
				// Shippers are filtered by the current Express_Id and marked as synced by
				// shipment_id.
				List<CODShipper> __CodShipper = __code.getAllShippers(comFunction.Express_Id);

				if (__CodShipper.Count > 0)
				{

					gr_data_upload.Visible = true;
					if (this.DataUpload(URI, __CodShipper))
					{
						string trackingnumbersArray = "";

						int mainloopcnt = 1;
						int totalcnt = __CodShipper.Count;
						pbDown.Maximum = totalcnt;
						for (mainloopcnt = 0; mainloopcnt <= __CodShipper.Count - 1; mainloopcnt++)
						{
							trackingnumbersArray += "'" + __CodShipper[mainloopcnt].shipment_id + "',";
						}

						if (trackingnumbersArray.Length > 0)
						{
							trackingnumbersArray = trackingnumbersArray.Remove(trackingnumbersArray.Length - 1);
							__code.UpdateCodShippersSyncStatus(trackingnumbersArray);

							pbDown.Value = mainloopcnt;
							lblPer.Text = (Math.Round((mainloopcnt * 100) / (double)totalcnt)).ToString() + " %";
							mainloopcnt = mainloopcnt + 1;
							lblCount.Text = (mainloopcnt - 1).ToString();
							Application.DoEvents();

							lblStatus.Text = "Cod Shippers data uploaded...";
						}

					}
					else
					{
						isuploadCodShipperBook = false;
						lblCount.Text = __CodShipper.Count.ToString();
						lblStatus.Text = "Cod Shippers data uploading failed...";
						MessageBox.Show("Failed uploading COD shippers data.");
					}
				}

				//NorroBex Upload     

				URI = "http://parcelhub.example:8082/api/NorroBex";

				ProductNorroBexHelper prG = new ProductNorroBexHelper();
				// The sync update for this product list is done through the helper's gift-booking
				// method.
				List<ProductListUploadData> prdLstDatas = prG.GetNorrobexPendingList();
				if (prdLstDatas.Count > 0)
				{
					if (this.DataUpload(URI, prdLstDatas))
					{
						List<string> cns = prdLstDatas.Select(x => x.CN_Number).ToList();
						string str_cns = string.Format("'{0}'", string.Join("','", cns.Select(i => i.Replace("'", "''"))));

						prG.UpdateGiftBookingSyncStatus(str_cns);
					}
					else
					{
						isuploadGiftBook = false;
						lblStatus.Text = "NorroBex Product data uploading failed...";
						MessageBox.Show("Failed uploading NorroBex booking.");
					}
				}

				//VAS Upload...

				URI = "http://parcelhub.example:8082/api/VasDetail/";

				VASHelper @__vas = new VASHelper();
				List<VasBooking> __vasBooking = @__vas.getPendingVasBooking();

				if (__vasBooking.Count > 0)
				{
					if (this.DataUpload(URI, __vasBooking))
					{
						List<string> cns = __vasBooking.Select(x => x.CN_Number).ToList();
						string str_cns = string.Format("'{0}'", string.Join("','", cns.Select(i => i.Replace("'", "''"))));

						__vas.UpdateVasSyncStatus(str_cns);
					}
					else
					{
						isuploadVasBook = false;
						lblStatus.Text = "Vas data uploading failed...";
						MessageBox.Show("Failed uploading vas booking.");
					}

				}


				URI = "http://parcelhub.example:8082/api/Mtd/";

				MtdHelper @__mtd = new MtdHelper();
				List<MtdBooking> _mtdBooking = @__mtd.getPendingMtdBooking();

				if (_mtdBooking.Count > 0)
				{

					if (this.DataUpload(URI, _mtdBooking))
					{

						List<string> cns = _mtdBooking.Select(x => x.CN_Number).ToList();
						string str_cns = string.Format("'{0}'", string.Join("','", cns.Select(i => i.Replace("'", "''"))));

						@__mtd.UpdateMtdSyncStatus(str_cns);


					}
					else
					{
						isuploadMt3Book = false;
						lblStatus.Text = "MTD data uploading failed...";
						MessageBox.Show("Failed uploading MTD booking.");


					}

				}

			


				// Claims are posted one at a time, and each claim is marked as settled with the
				// voucher number the server returns for it.
				URI = "https://parcelweb.example/portal/api/MTDAPI/MTD_Claim_Payment";

				int userid = comFunction.user_employee_no;
				// Pending claims are looked up for the employee number of the signed-in user.
				List<MtdRefundApi> _getClaimApi = @__mtd.getPendingClaimApi(userid);

				MtdClaimResponse _evResponse = null;
				if (_getClaimApi.Count > 0)
				{

					foreach (MtdRefundApi refund in _getClaimApi)
					{
						// Each claim gets a new request object, because an HttpWebRequest can only
						// be sent once.
						HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(URI));

						MtdClaimResponse evResponseRev = null;

						request.Method = "POST";
						request.ContentType = "text/json";
						request.Accept = "text/json";
						StringBuilder postParams = new StringBuilder();
						postParams.Append(JsonConvert.SerializeObject(refund, Newtonsoft.Json.Formatting.Indented));

						byte[] postBytes = Encoding.UTF8.GetBytes(postParams.ToString());

						// ContentLength has to be set before GetRequestStream is called, and it
						// must match the bytes written exactly.
						request.ContentLength = postBytes.Length;
						using (Stream requestStream = request.GetRequestStream())
							requestStream.Write(postBytes, 0, postBytes.Length);


						StringBuilder stringBuil = new StringBuilder();
						// GetResponse throws a WebException on HTTP error status codes. That jumps
						// to the outer catch and skips every section after this one.
						HttpWebResponse hyt = (HttpWebResponse)request.GetResponse();
						string responseBody = "";

						if (hyt.StatusCode == HttpStatusCode.OK)
						{
							StreamReader sr = new StreamReader(hyt.GetResponseStream());
							responseBody = sr.ReadToEnd();
							sr.Dispose();
							evResponseRev = JsonConvert.DeserializeObject<MtdClaimResponse>(responseBody);

							if (evResponseRev.Result)
							{
								_evResponse = evResponseRev;
							}
						}
						// The local claim is updated only when the server answered OK and its
						// Result flag is true. Otherwise the claim stays pending for the next run.
						if (evResponseRev != null && evResponseRev.Result)
						{
							@__mtd.UpdateRefundClaimApiStatus(refund.CNNO, evResponseRev.VoucherNumber);
						}
					}

				}




				URI = "http://parcelhub.example:8082/api/MtdRefund/";


				// This list is fetched but not uploaded here. Its count is used only in the final
				// "already uploaded" check.
				List<Booking> _refndbookings = @__mtd.getPendingRefundBooking();

				if (_refndbookings.Count > 0)
				{

				}




				//Nonecore upload...

				URI = "http://parcelhub.example:8082/api/ServiceAttest/";

				NonCoreHelper @__noncore = new NonCoreHelper();
				List<NonCoreBooking> __serviceattest = @__noncore.getPendingServiceAttestBooking();

				if (__serviceattest.Count > 0)
				{
					if (this.DataUpload(URI, __serviceattest))
					{
						List<string> cns = __serviceattest.Select(x => x.CN_Number).ToList();
						// Service-attest rows are marked as synced one CN at a time rather than
						// with a single joined list.
						string str_cns = string.Format("{0}", string.Join(",", cns.Select(i => i)));

						foreach (string sn in cns)
						{
							@__noncore.UpdateServiceAttestSyncStatus(sn);
						}
					}
					else
					{
						MessageBox.Show("Failed uploading service attest booking.");
					}

				}

				URI = "http://parcelhub.example:8082/api/NonCore/";

				List<NonCoreBooking> __noncorebooking = @__noncore.getPendingNonCoreBooking();

				if (__noncorebooking.Count > 0)
				{
					if (this.DataUpload(URI, __noncorebooking))
					{
						List<int> cns = __noncorebooking.Select(x => x.Id).ToList();
						// Ids are integers, so they are joined without quotes. For ids 3, 7 and 12
						// the list is 3,7,12.
						string str_cns = string.Format("{0}", string.Join(",", cns.Select(i => i)));

						bool isUpdate = @__noncore.UpdateNonCoreSyncStatus(str_cns);

					}
					else
					{

					}

				}
				// Pral Upload
				URI = "http://parcelhub.example:8082/api/Pral/";

				PralHelper pr = new PralHelper();
				List<PralBooking> preatl = pr.getPendingPralBooking();

				if (preatl.Count > 0)
				{
					if (this.DataUpload(URI, preatl))
					{
						List<string> cns = preatl.Select(x => x.CN_Number).ToList();
						// Pral bookings and Pral items share the isuploadPralBook flag, so a
						// failure in either section clears it.
						string str_cns = string.Format("{0}", string.Join(",", cns.Select(i => i)));

						foreach (string sn in cns)
						{
							pr.UpdatePralBookingSyncStatus(sn);
						}
					}
					else
					{
						isuploadPralBook = false;
					}
				}


				URI = "http://parcelhub.example:8082/api/PralItems/";

				PralHelper pr2 = new PralHelper();
				List<PralItem> preatlItm = pr2.getPendingPralBookingItems();

				if (preatlItm.Count > 0)
				{
					if (this.DataUpload(URI, preatlItm))
					{
						List<string> cns = preatlItm.Select(x => x.ItemCode).ToList();
						string str_cns = string.Format("{0}", string.Join(",", cns.Select(i => i)));

						foreach (string sn in cns)
						{
							pr2.UpdatePralItemSyncStatus(sn);
						}
					}
					else
					{
						isuploadPralBook = false;
					}
				}

				URI = "http://parcelhub.example:8082/api/OneLinkTransLog";

				_1LinkHelper __1link = new _1LinkHelper();
				List<_1LinkWrapperAPIModel> Oneliknkdata = new List<_1LinkWrapperAPIModel>();

				Oneliknkdata=__1link.Upload1linkLogs();
				
				if (Oneliknkdata.Count > 0)
				{
					
					if (this.DataUpload(URI, Oneliknkdata))
					{
						// 1Link rows are keyed by Trans_Id converted to text, then quoted the same
						// way as the CN lists.
						List<string> cns = Oneliknkdata.Select(x => x.Trans_Id.ToString()).ToList();
						string str_cns = string.Format("'{0}'", string.Join("','", cns.Select(i => i.Replace("'", "''"))));

						__1link.update1linkBillTranSync(str_cns);
						
					}
					else
					{
						
					}
				}
				else
				{

				}

				URI = "http://parcelhub.example:8082/api/OneLinkInquiry";

				List<_1LinkWrapperAPIModel> Oneliknkinquirydata = new List<_1LinkWrapperAPIModel>();

				Oneliknkinquirydata = __1link.Upload1LinkInquiryLogs();

				if (Oneliknkinquirydata.Count > 0)
				{

					if (this.DataUpload(URI, Oneliknkinquirydata))
					{
						List<string> cns = Oneliknkinquirydata.Select(x => x.Trans_Id.ToString()).ToList();

						string str_cns = string.Format("'{0}'", string.Join("','", cns.Select(i => i.Replace("'", "''"))));

						__1link.update1linkBillInquirySync(str_cns);

					}
					else
					{

					}
				}
				else
				{

				}

				// Uses the non-short-circuit & operator, so every count is evaluated. The message
				// is shown only when every list named here was empty.
				if ((__Books.Count == 0) & (__Discount.Count == 0) & (__vasBooking.Count == 0) & (_refndbookings.Count == 0) & (_mtdBooking.Count == 0) & (preatl.Count == 0) & (preatlItm.Count == 0) & (prdLstDatas.Count == 0) & (__Cod.Count == 0) & (__CodItems.Count == 0) & (__CodShipper.Count == 0))
				{
					lblStatus.Text = "Data is already uploaded.";
					gr_data_upload.Visible = false;

				}
				else if ((isuploadOnlineBook == true) & (isuploadManBook == true) & (isuploadVasBook == true) & (isuploadDiscBook == true) & (isuploadGiftBook == true) & (isuploadMt3Book == true) & (isuploadCodBook == true) & (isuploadCodItemsBook == true) & (isuploadCodShipperBook == true))
				{
					lblStatus.Text = "Data uploaded successfully.";
					gr_data_upload.Visible = true;
				}
				// The timer was already stopped at the start of the tick. Nothing re-enables it
				// apart from frmUpload_Load.
				Timer1.Enabled = false;
			}
			catch (Exception ex)
			{
				// Any exception in the pass, such as an HTTP error from the claim requests, ends
				// the run at that point and shows only its message.
				MessageBox.Show(ex.Message);
			}
		}

		private void frmUpload_Load(object sender, EventArgs e)
		{
			// Starting the timer here means the first tick fires about 500 ms after load, once the
			// form has had a chance to show.
			Timer1.Enabled = true;
		}

		private void frmUpload_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		public frmUpload()
		{
			InitializeComponent();
		}

		private void lblPer_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Serializes the whole list as one indented JSON array and posts it as UTF-8. It returns
		/// true when the list is empty, or when the server answers 200 OK with a JSON body whose
		/// status is 1. It returns false when any exception occurs, after logging it, and also for
		/// any other status or reply.
		/// </summary>
		private bool DataUpload<T>(string URI, List<T> getList)
		{
			string _URI = URI;
			bool _isupload = false;
			HttpWebRequest httpRequest = (HttpWebRequest)HttpWebRequest.Create(new Uri(_URI));

			StatusResponse evResponse = null;

			try
			{


				httpRequest.Method = "POST";
				httpRequest.ContentType = "text/json";
				httpRequest.Accept = "text/json";
				StringBuilder postParams = new StringBuilder();

				List<T> evBooks = getList;

				// An empty list counts as a success without sending anything, so callers' sync
				// updates never run for an empty send.
				if (evBooks.Count == 0)
				{
					return true;
				}
				else
				{
					postParams.Append(JsonConvert.SerializeObject(evBooks, Newtonsoft.Json.Formatting.Indented));
				}

				byte[] postBytes = Encoding.UTF8.GetBytes(postParams.ToString());

				// The length has to be set before the request stream is opened. Disposing the
				// stream in the using block finishes the request body before GetResponse is
				// called.
				httpRequest.ContentLength = postBytes.Length;
				using (Stream requestStream = httpRequest.GetRequestStream())
					requestStream.Write(postBytes, 0, postBytes.Length);

				StringBuilder stringBuil = new StringBuilder();
				// HTTP error codes throw here instead of returning a response, so they end up in
				// the catch block and the method reports failure.
				HttpWebResponse hyt = (HttpWebResponse)httpRequest.GetResponse();
				string responseBody = "";
				if (hyt.StatusCode == HttpStatusCode.OK)
				{
					StreamReader sr = new StreamReader(hyt.GetResponseStream());
					responseBody = sr.ReadToEnd();
					sr.Dispose();
					// The reply is expected to be JSON that maps onto StatusResponse. A body that
					// does not parse throws, and the call is treated as a failed upload.
					evResponse = JsonConvert.DeserializeObject<StatusResponse>(responseBody);
					if (evResponse.status == 1)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{

				// Failures are logged rather than shown. The caller decides whether to show a
				// message box, so some sections fail without any visible notice.
				eDAL.ErrorLogger.LogError(ex);
			}
			finally
			{
				httpRequest = null;
			}

			return _isupload;

		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// The finally block ensures base.Dispose runs even if disposing the component
			// container throws.
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Creates the timer under the components container, so Dispose releases it along with the
		/// form. This is also where Timer1_Tick, frmUpload_Load and frmUpload_FormClosing are
		/// attached as event handlers.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblStatus = new Label();
			this.gr_data_upload = new GroupBox();
			this.lblCount = new Label();
			this.lblPer = new Label();
			this.lblRows = new Label();
			this.pbDown = new ProgressBar();
			this.gr_data_upload.SuspendLayout();
			this.SuspendLayout();
			// 
			// Timer1
			// 
			this.Timer1.Interval = 500;
			this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblStatus.Location = new Point(6, 17);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size(401, 57);
			this.lblStatus.TabIndex = 4;
			this.lblStatus.Text = "Uploading pending data....";
			this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gr_data_upload
			// 
			this.gr_data_upload.Controls.Add(this.lblCount);
			this.gr_data_upload.Controls.Add(this.lblPer);
			this.gr_data_upload.Controls.Add(this.lblRows);
			this.gr_data_upload.Controls.Add(this.pbDown);
			this.gr_data_upload.Location = new Point(6, 77);
			this.gr_data_upload.Name = "gr_data_upload";
			this.gr_data_upload.Size = new Size(401, 90);
			this.gr_data_upload.TabIndex = 5;
			this.gr_data_upload.TabStop = false;
			// 
			// lblCount
			// 
			this.lblCount.AutoSize = true;
			this.lblCount.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblCount.Location = new Point(155, 17);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new Size(16, 16);
			this.lblCount.TabIndex = 7;
			this.lblCount.Text = "0";
			// 
			// lblPer
			// 
			this.lblPer.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblPer.Location = new Point(6, 69);
			this.lblPer.Name = "lblPer";
			this.lblPer.Size = new Size(389, 18);
			this.lblPer.TabIndex = 6;
			this.lblPer.Text = "0";
			this.lblPer.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblRows
			// 
			this.lblRows.AutoSize = true;
			this.lblRows.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblRows.Location = new Point(3, 17);
			this.lblRows.Name = "lblRows";
			this.lblRows.Size = new Size(149, 16);
			this.lblRows.TabIndex = 5;
			this.lblRows.Text = "Total Rows Upload :";
			// 
			// pbDown
			// 
			this.pbDown.Location = new Point(6, 39);
			this.pbDown.Name = "pbDown";
			this.pbDown.Size = new Size(389, 23);
			this.pbDown.TabIndex = 4;
			// 
			// frmUpload
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(415, 176);
			this.Controls.Add(this.gr_data_upload);
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpload";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "frmUpload";
			this.FormClosing += new FormClosingEventHandler(this.frmUpload_FormClosing);
			this.Load += new EventHandler(this.frmUpload_Load);
			this.gr_data_upload.ResumeLayout(false);
			this.gr_data_upload.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
