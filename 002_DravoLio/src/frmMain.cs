/*
 * Main window of a desktop booking client: on load it gates the session on licence expiry, a
 * configured city id and an express login, then copies saved settings into the static comFunction
 * state that other code reads. Menu handlers open dialogs or run update routines inside a modal
 * frmLoader; those routines download reference data over HTTP and hand each list to an eDAL helper
 * that stores it locally. Two generic methods POST a list as JSON and turn the server's reply into
 * a bool. Timers start background workers: TimerWork re-arms itself every two minutes and reaches
 * the UI thread through ReportProgress, while logtimer sends a location log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data;
using eDAL;
using System.Reflection;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Threading;
using System.Timers;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace DravoLio
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Filled at the end of frm_Main_Load and read by LogBgWorker_DoWork; stays null until
        /// then, or if no interface reports a physical address.
        /// </summary>
        private string MacAddress;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BookingToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.Timer TimerWork;
        private System.Windows.Forms.ToolStripMenuItem UpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem IntlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDefaultPrinterToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker bgWorkerAWB;
        public System.Windows.Forms.Timer timerAWB;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadConsignmentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hAWBReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printAWBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manifestReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineShipmentExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleReportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.Timer timerAlert;
        private System.ComponentModel.BackgroundWorker bgAlert;
        private System.Windows.Forms.ToolStripMenuItem refreshUsersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem internationalSaleShipmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cODBookingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dravaRioCityUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem voidCnMenu;
        private System.Windows.Forms.ToolStripMenuItem vASReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem discountReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadCuponsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateSystemToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateCityToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateRatesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateDollarRateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateVASToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateCashDiscountToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CRToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dotNetFramework45ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem localDBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cRRuntime130232bitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cR130264BitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bitSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem db64bitSetupToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem domestingBookingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem internationalBookingDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearBooksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nonCourBookingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nonCoreDataUploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateNonCoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualBookingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mtdRefundToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem norrobexsBookingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attestationBookingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noncoreReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateNorroBexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cODToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cODBookingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cODShipperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateCODToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem voidCODCNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineTrackingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem financialServicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hBLKonnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cODSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dayEndAccountsReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dayEndOperationsReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dayEndToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dropOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateOSARateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem internaionalCitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cODToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateApplicationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cODReturnToolStripMenuItem;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblVerTag;
        private System.Windows.Forms.ToolStripMenuItem cODRetailLCSCNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearCODBooksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lFSTicketsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem complaintTicketToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewTicketsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineTrackingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dayEndMenifestToolStripMenuItem;

        /// <summary>
        /// Opens the sales point form modally, so the main window waits until it closes.
        /// </summary>
        private void BookingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesPoint frmSale = new frmSalesPoint();
            frmSale.ShowDialog();
        }

        /// <summary>
        /// The order matters: city id and express login are checked before settings are applied,
        /// and either gate can close the form and return before the later steps run.
        /// </summary>
        private async void frm_Main_Load(object sender, EventArgs e)
        {
            // The expiry dialog is only shown; whatever happens in it, loading continues with the
            // next check.
            if (AppLic.AppExpired())
            {
                frmAppExpiry APEx = new frmAppExpiry();
                APEx.ShowDialog();
            }
            // An empty city id means none is configured; the value is checked again after the
            // dialog, so closing it without setting an id closes the main form.
            if (comFunction.d_city_id.Length == 0)
            {
                frmCityID frmLogin = new frmCityID();
                frmLogin.ShowDialog();

                if (comFunction.d_city_id.Length == 0)
                {
                    Close();
                    return;
                }
            }

            // A failed connection test only warns; the form still loads so local work can
            // continue.
            if (!webservice.TestConnection())
            {
                MessageBox.Show("Please Check Network Connection To Connect to Northwind !");

            }

            // CodeBase is a file URI, and AbsolutePath keeps percent-escapes, so a space in the
            // folder shows as %20 in the tooltip.
            string exeFile = (new System.Uri(Assembly.GetEntryAssembly().CodeBase)).AbsolutePath;
            
            toolTip.SetToolTip(lblVer, exeFile);
            // Environment.Version is the runtime version, while lblVer below shows the executing
            // assembly's own version.
            lblVerTag.Text = "FrameWork: v" + Environment.Version.ToString();
            lblVer.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // -1 marks no express login; as with the city id, a login dialog that leaves it at -1
            // closes the main form.
            if (comFunction.Express_Id == -1)
            {
                frmExpressLogin frmLogin = new frmExpressLogin();
                frmLogin.ShowDialog();
                if (comFunction.Express_Id == -1)
                {
                    Close();
                    return;
                }
            }

            // When no saved settings exist, a default AppSetting supplies the values, so each
            // comFunction field below always gets assigned.
            AppSetting setting = AppSetting.GetSettings() ?? new AppSetting();
            comFunction.DefaultPrinterName = setting.DefaultPrinter;
            comFunction.IsHeadOffice = setting.IsHeadOffice;
            comFunction.UseNewSlipFormat = setting.UseNewSlipFormat;
            comFunction.AutoFetchAwbOnSave = setting.AutoFetchAwbOnSave;
            comFunction.AutoFetchAWB = setting.AutoFetchAWB;
            comFunction.AtuoFetchAWBDuration = setting.AtuoFetchAWBDuration;
            // Windows Forms timers reject an Interval below 1, so a zero duration in the settings
            // throws here and the MAC address below is never read.
            timerAWB.Interval = comFunction.AtuoFetchAWBDuration;
            // Interfaces with no hardware address, such as loopback, yield an empty string and are
            // skipped; the first non-empty one is kept, e.g. 001A2B3C4D5E without separators.
            MacAddress = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(a => a.Length > 0);
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
        /// </summary>
        System.Timers.Timer logtimer;
        private BackgroundWorker logBgWorker;
        private LogHelper loghelper = new LogHelper();
        /// <summary>
        /// The IsBusy check drops a tick while the previous log send is still running, so sends
        /// never overlap.
        /// </summary>
        private void Logtimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (logBgWorker.IsBusy == false)
            {
                logBgWorker.RunWorkerAsync();
            }
        }

        private void LogBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// int.Parse throws on a non-numeric city id, and that exception, like any from the log
        /// call, is caught and discarded. Wait blocks this worker thread until the send finishes,
        /// keeping IsBusy true for the whole send.
        /// </summary>
        private void LogBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string cityId = comFunction.d_city_id;
                loghelper.Log(new LogModel()
                {
                    LocationId = int.Parse(cityId),
                    MacAddress = MacAddress,
                    ExpressID = comFunction.Express_Id
                }).Wait();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads comFunction.IsHeadOffice, which frm_Main_Load fills from settings, so it must run
        /// after that copy to act on the saved value; for head office nothing is changed.
        /// </summary>
        private void HideAdminsForms()
        {
            if (comFunction.IsHeadOffice == false)
            {
                hAWBReportToolStripMenuItem.Visible = false;
                onlineShipmentExportToolStripMenuItem.Visible = false;
            }

        }

        /// <summary>
        /// POSTs the list as JSON and returns true only when the server answers 200 with a body
        /// whose status is 1. Any other answer gives false, and any exception is logged and also
        /// gives false. An empty list returns true at once, before any bytes are sent.
        /// </summary>
        private bool DataUpload<T>(string URI, List<T> getList)
        {
            string _URI = URI;
            bool _status = false;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(_URI));
            StatusResponse _Response = null;
            try
            {
                webRequest.Method = "POST";
                webRequest.ContentType = "text/json";
                webRequest.Accept = "text/json";
                var dtPayload = new StringBuilder();
                var tData = getList;
                // An empty list counts as success so callers with nothing pending don't report an
                // error.
                if (tData.Count == 0)
                {
                    return true;
                }
                // Serializes the whole list as one indented JSON array; three items become a
                // single array with three objects.
                dtPayload.Append(JsonConvert.SerializeObject(tData, Newtonsoft.Json.Formatting.Indented));
                var bytes = Encoding.UTF8.GetBytes(dtPayload.ToString());

                // ContentLength must equal the UTF-8 byte count written below, not the character
                // count, or the request body is cut short or the write throws.
                webRequest.ContentLength = bytes.Length;
                using (var writeStream = webRequest.GetRequestStream())
                {
                    writeStream.Write(bytes, 0, bytes.Length);
                }

                StringBuilder sb = new StringBuilder();
                // GetResponse throws a WebException for error status codes, so those cases go to
                // the catch and return false.
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                string _resEBookingResp = "";


                if (webResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    StreamReader reader = new StreamReader(webResponse.GetResponseStream());
                    _resEBookingResp = reader.ReadToEnd();
                    reader.Dispose();
                    // If the body deserializes to null, reading status throws, the exception is
                    // logged and the method returns false.
                    _Response = JsonConvert.DeserializeObject<StatusResponse>(_resEBookingResp);
                    if (_Response.status == 1)
                    {
                        return true;
                    }
                }
                webResponse = null;
            }
            catch (System.Exception ex)
            {
                ErrorLogger.LogError(ex);
            }
            finally { webRequest = null; }
            return _status;
        }

        /// <summary>
        /// Same POST flow as DataUpload, but success is read from the Success flag of an
        /// IntlResponse. Empty list returns true, a failed request or exception returns false, and
        /// only a 200 reply with Success true sets the result.
        /// </summary>
        private bool Intl_DataUplpad<T>(string URI, List<T> getList)
        {
            string _URI = URI;
            bool _status = false;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(_URI));
            IntlResponse _Response = null;
            try
            {
                webRequest.Method = "POST";
                webRequest.ContentType = "text/json";
                webRequest.Accept = "text/json";

                var bookingArray = new StringBuilder();
                var dravarioExport = new eDAL.IntExport.DRAVARIOExportHelper();

                var tBooking = getList;
                if (tBooking.Count == 0)
                {
                    return true;
                }

                bookingArray.Append(JsonConvert.SerializeObject(tBooking, Newtonsoft.Json.Formatting.Indented));
                var bytes = Encoding.UTF8.GetBytes(bookingArray.ToString());
                webRequest.ContentLength = bytes.Length;
                using (var writeStream = webRequest.GetRequestStream())
                {
                    writeStream.Write(bytes, 0, bytes.Length);
                }

                StringBuilder sb = new StringBuilder();
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                int count = 4096;
                string _resEBookingResp = "";


                if (webResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    StreamReader reader = new StreamReader(webResponse.GetResponseStream());
                    _resEBookingResp = reader.ReadToEnd();
                    reader.Dispose();
                    _Response = JsonConvert.DeserializeObject<IntlResponse>(_resEBookingResp);
                    // _status starts false, so it changes only when the server reports Success.
                    if (_Response.Success == true)
                    {
                        _status = _Response.Success;
                    }
                }
                webResponse = null;
            }
            catch (System.Exception ex)
            {
                eDAL.ErrorLogger.LogError(ex);
            }
            finally { webRequest = null; }
            return _status;
        }

        /// <summary>
        /// The timer is disabled while the tick runs and re-enabled afterwards, which restarts the
        /// countdown. After the first tick the interval is fixed at 120000 ms (two minutes),
        /// whatever it started at.
        /// </summary>
        private void TimerWork_Tick(object sender, EventArgs e)
        {
            TimerWork.Enabled = false;
            // A tick that finds the worker still busy starts no new run; the timer is re-armed
            // anyway.
            if (bgWorker.IsBusy == false)
            {
                bgWorker.RunWorkerAsync();
            }

            TimerWork.Interval = 120000;
            TimerWork.Enabled = true;
        }

        /// <summary>
        /// Runs on a pool thread but does no upload itself: ReportProgress posts to the context
        /// captured when the worker started, so the upload runs on the UI thread. This needs
        /// WorkerReportsProgress enabled on bgWorker, or ReportProgress throws and the exception is
        /// logged here.
        /// </summary>
        private async void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // ReportProgress only posts the call, so DoWork ends soon after and IsBusy
                    // clears while the upload may still be running on the UI thread.
                    bgWorker.ReportProgress(0);
                }).Wait();

            }
            catch (System.AggregateException ex)
            {
                ErrorLogger.LogError(ex);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread, so UploadOnDemand can touch controls but also blocks the window
        /// while it works.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            UploadOnDemand();
        }

        private void SaleReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void UpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// frmLoader receives UpdateCity as a delegate and is shown modally with this form as
        /// owner. UpdateCity catches its own exceptions, so the success message appears whenever
        /// the loader closes without throwing.
        /// </summary>
        private void UpdateCityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmLoader loader = new frmLoader(UpdateCity))
                {
                    loader.ShowDialog(this);
                }

                MessageBox.Show("City Updated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Downloads the dollar rate list and stores only its first element. An empty list makes
        /// dollarRates[0] throw, and that exception, like any other, goes back to the caller;
        /// otherwise the result is true.
        /// </summary>
        private bool UpdateDollarRate()
        {
            DollarRateHelper dbHelper = new DollarRateHelper();
            WebService webSer = new WebService();
            List<DollarRates> dollarRates = new List<DollarRates>();

            try
            {
                var url = "http://www.courier.example:8080/api/DollarRate";
                dollarRates = webSer.DataDownload<DollarRates>(url);
                dbHelper.InsertDollarRate(dollarRates[0]);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Refreshes the local city data in a fixed sequence: city LUT and max LUT, full city list,
        /// deletions, colour zones, countries, overland zones, provinces, then NorroBex ids. Any
        /// exception stops the remaining steps and is shown in a message box; steps already written
        /// stay in place.
        /// </summary>
        public void UpdateCity()
        {
            CityHelper helper = new CityHelper();
            WebService webSer = new WebService();
            City city = new City();

            try
            {
                #region Cities
                // AddCityLUT runs before getMaxLUT, so the max LUT is read after this step.
                helper.AddCityLUT();
                long lastMaxLUT = helper.getMaxLUT();
                if (lastMaxLUT == 0)
                {
                    lastMaxLUT = 0;
                }
                List<City> cityData = new List<City>();
                string Url = "http://www.courier.example:8080/api/City?Lut=0";
                // Lut=0 asks for the full city list rather than changes since the last LUT.
                cityData = webSer.DataDownload<City>(Url);

                // The list is staged through TempCityTable first; AddNewCity runs only when that
                // call reports zero or fewer rows.
                if (helper.TempCityTable(cityData) <= 0)
                {
                    helper.AddNewCity(cityData);
                }

                //for delete city
                List<CityforDelete> cityForDelete = new List<CityforDelete>();
                Url = "http://courier.example:8082/api/City";
                cityForDelete = webSer.DataDownload<CityforDelete>(Url);
                // Deletions are applied after additions, so a city in both lists ends up removed.
                helper.DeleteCities(cityForDelete);

                List<ColorZone> zone = new List<ColorZone>();
                // Colour zones are requested by the max LUT read above, appended as the last path
                // segment; a max LUT of 1500 ends the path in /1500.
                Url = "http://www.courier.example:8080/api/City/" + lastMaxLUT.ToString();
                zone = webSer.DataDownload<ColorZone>(Url);
                helper.UpdateColorZone(zone);

                List<DRAVARIOCountry> dravarioCON = new List<DRAVARIOCountry>();
                Url = "http://www.courier.example:8080/api/City?a=0&b=0";
                dravarioCON = webSer.DataDownload<DRAVARIOCountry>(Url);
                helper.UpdateDRAVARIOCountry(dravarioCON);
                #endregion Cities

                //Update OverlandZone
                #region Overland Zones
                long overlandZoneMaxLut = helper.getOverlandZoneMaxLUT();

                List<OverlandZone> nZone = new List<OverlandZone>();
                Url = "http://courier.example:8085/api/OverlandZone?LUT=0";
                // The request uses LUT=0, so the full overland zone list is downloaded each time.
                nZone = webSer.DataDownload<OverlandZone>(Url);
                helper.UpdateNewOverlandZones(nZone);

                List<Province> province = new List<Province>();
                Url = "http://www.courier.example:8080/api/gst?p=0";
                province = webSer.DataDownload<Province>(Url);
                helper.AddNewProvince(province);
                #endregion Overland Zones




                #region For Updating NorroBexID in City table
                CityHelper cityHelper = new CityHelper();
                List<City> cities = new List<City>();
                var dtCities = new DataTable();
                Url = "http://courier.example:8082/api/norrobexcity";
                cities = webSer.DataDownload<City>(Url);
                dtCities = GlobalVariables.ListToDataTable(cities);
                // City NorroBex ids are updated only when the download returned at least one city;
                // an empty list leaves the table unchanged.
                if (cities.Count > 0)
                {
                    cityHelper.UpdateCityListWithNorroBexIDs(cities);
                }

                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Refreshes COD data in order: banks, cities, return clients, drop-off noncore clients,
        /// then drop-off CN ranges. The first exception shows its message and skips the later
        /// steps, while earlier writes stay.
        /// </summary>
        public void UpdateCOD()
        {
            CODHelper helper = new CODHelper();
            WebService webSer = new WebService();
            try
            {
                ApiCODBanks banks = new ApiCODBanks();
                List<ApiCODBanks> bnk = new List<ApiCODBanks>();
                var url = "https://merchantapi.courier.example/api/getBankList/format/json?api_key=YOUR_API_KEY&api_password=YOUR_API_PASSWORD";
                bnk = webSer.CODDataDownload<ApiCODBanks>(url);
                if (bnk.Count > 0)
                {
                    // Each response wrapper carries a status; only wrappers with status 1 have
                    // their nested bank list stored, the rest are skipped.
                    foreach (var item in bnk)
                    {
                        if (item.status == 1) { helper.AddCODBanks(item.bank_list); }
                    }
                }

                ApiCODCity city = new ApiCODCity();
                List<ApiCODCity> cit = new List<ApiCODCity>();
                url = "https://merchantapi.courier.example/api/getAllCities/format/json?api_key=YOUR_API_KEY&api_password=YOUR_API_PASSWORD";
                cit = webSer.CODDataDownload<ApiCODCity>(url);
                if (cit.Count > 0)
                {
                    // Same rule as banks: only city lists from wrappers with status 1 are stored.
                    foreach (var item in cit)
                    {
                        if (item.status == 1) { helper.AddCODCity(item.city_list); }
                    }
                }

                CODReturnHelper rHelper = new CODReturnHelper();
                List<CODReturnClient> rClient = new List<CODReturnClient>();
                url = "http://courier.example:8082/api/codreturnclient";
                rClient = webSer.DataDownload<CODReturnClient>(url);
                rHelper.AddReturnClients(rClient);

                DropOffHelper hlpr = new DropOffHelper();
                List<CODReturnClient> dpcl = new List<CODReturnClient>();
                // Drop-off noncore clients come from the local DropOffHelper, not from a download,
                // and are passed straight back to AddDropoffNoncoreClients.
                dpcl = hlpr.GetDropoffNoncoreClients();
                hlpr.AddDropoffNoncoreClients(dpcl);

                List<DropOffCnRanges> ranges = new List<DropOffCnRanges>();
                url = "http://courier.example:8082/api/dropoffcnranges";
                ranges = webSer.DataDownload<DropOffCnRanges>(url);
                hlpr.AddDropoffCnRanges(ranges);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs UpdateRates inside the modal loader. Unlike the city update there is no success
        /// message; only an exception that reaches this handler is reported, with a fixed prefix
        /// before its message.
        /// </summary>
        private void UpdateRatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmLoader loader = new frmLoader(UpdateRates))
                {
                    loader.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured..!\n\n" + ex.Message);
            }
        }
    }
}
