/*
 * Holds the main window's menu handlers and the jobs that refresh local reference data from remote
 * web services. UpdateSystem pulls insurance, holidays, shipment types, banks, ticket categories
 * and other lookup tables into local helpers. UpdateRates depends on the allowed shipment types
 * that step stores, so rates can only be refreshed after the system update. Two timer and
 * BackgroundWorker pairs run in the background: one uploads COD bookings and marks them synced,
 * the other polls for alerts every five minutes. Most menu handlers open a child form inside this
 * MDI window, skipping it when a child with the same caption is already open.
 */
using eDAL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace DravoLio
{
  public partial class frmMain : Form
  {
    /// <summary>
    /// Rebuilds client rates for every allowed shipment type in the current city, then replaces the
    /// distance-tariff tables and distance slabs. Any exception ends the whole run at that point
    /// and shows its message. Shipments already processed keep their new rates, and the later
    /// tables are not touched.
    /// </summary>
    public void UpdateRates()
    {
      ClientRateHelper lClientRateHelper = new ClientRateHelper();
      WebService webService = new WebService();
      City city = new City();
      string url = "";
      try
      {
        // Only shipments with Allowed == 1 take part. UpdateSystem's shipment download is what
        // fills this table, which is why an empty result asks the user to update the system first.
        List<Shipment> list = new ShipmentHelper().getAllShipments().Where<Shipment>((Func<Shipment, bool>) (q => q.Allowed == 1)).ToList<Shipment>();
        bool hasShipments;
        if (list != null)
        {
          hasShipments = list.Count != 0;
        }
        else
        {
          hasShipments = false;
        }
        if (!hasShipments)
        {
          int num1 = (int) MessageBox.Show("Please update system before updating rates.");
          return;
        }
        int num2 = 0;
        List<int> intList = new List<int>();
        StringBuilder stringBuilder = new StringBuilder();
        int missingRateCount = 0;
        // Copies the shipment code ids, which become the ShipmentId values in each rate query
        // below.
        foreach (Shipment shipment in list)
          intList.Add(shipment.Shipment_Code_Id);
        int shipmentIndex = 0;
        while (shipmentIndex < intList.Count)
        {
          // The city id is left-padded with zeros to five characters, so a d_city_id of "42" is
          // sent as "00042".
          url = "http://www.parcelhub.example:8080/api/ClientRate?ClientId=999999&ShipmentId=" + (object) intList[shipmentIndex] + "&CityId=" + comFunction.d_city_id.PadLeft(5, '0');
          List<ClientRate> lList = webService.DataDownload<ClientRate>(url);
          bool ratesFound;
          if (lList != null)
          {
            ratesFound = lList.Count > 0;
          }
          else
          {
            ratesFound = false;
          }
          // A null or empty download does not stop the run. The shipment id is added to the
          // summary text and counted, so the final message can list every service that had no
          // rates.
          if (!ratesFound)
          {
            stringBuilder.Append("Shipment id " + (object) intList[shipmentIndex] + " \n");
            ++missingRateCount;
          }
          else
          {
            // Removes the existing rates for this shipment and city before the downloaded rows are
            // saved, so the new list replaces the old one. Convert.ToInt32 throws on a non-numeric
            // city id, and the outer catch then ends the run.
            bool ratesDeleted = lClientRateHelper.DeleteClientRate(intList[shipmentIndex], Convert.ToInt32(comFunction.d_city_id));
            ClientRate clientRate1 = (ClientRate) null;
            foreach (ClientRate clientRate2 in lList)
            {
              clientRate1 = clientRate2;
              lClientRateHelper.UpdateClientRate(clientRate1);
            }
          }
          ++shipmentIndex;
        }
        url = "https://portal.parcelhub.example/RMS_API/api/RMSSetup/RMSSyncReferenceCommonTable";
        // The same post model is sent three times; only TableName changes between calls. Each
        // download goes to its own update method: zone matrix, then rate matrix, then junction
        // matrix.
        DistanceTariffApiPostModel apiPostModel = new DistanceTariffApiPostModel();
        apiPostModel.CityId = comFunction.d_city_id;
        apiPostModel.AreaZone = comFunction.d_city_id;
        apiPostModel.ProductCode = "";
        apiPostModel.TableName = "lss_ref_zone_matrix";
        List<DistanceTariffApiDownloadModel.Datum> zoneMatrix = lClientRateHelper.DistanceTariffDownload(url, apiPostModel);
        lClientRateHelper.UpdateDistanceTariffZone(zoneMatrix);
        apiPostModel.TableName = "lss_ref_rate_matrix";
        List<DistanceTariffApiDownloadModel.Datum> rateMatrix = lClientRateHelper.DistanceTariffDownload(url, apiPostModel);
        lClientRateHelper.UpdateDistanceTariffRateMatrix(rateMatrix);
        apiPostModel.TableName = "lss_ref_junction_matrix";
        List<DistanceTariffApiDownloadModel.Datum> junctionMatrix = lClientRateHelper.DistanceTariffDownload(url, apiPostModel);
        lClientRateHelper.UpdateDistanceTariffJunctionMatrix(junctionMatrix);
        BookingHelper bookingHelper = new BookingHelper();
        List<DistanceSlabsModel> lDistanceSlabList = bookingHelper.downloadDistanceSlabs();
        // Slabs are written only when at least one was downloaded, so an empty download leaves the
        // stored slabs as they are.
        if (lDistanceSlabList.Count > 0)
          bookingHelper.UpdateDistanceSlabs(lDistanceSlabList);
        if (missingRateCount == 0)
        {
          int num5 = (int) MessageBox.Show("Rates are updated!");
        }
        else
        {
          // The heading is inserted at the front once all shipments are processed, so it appears
          // above the collected "Shipment id ..." lines.
          stringBuilder.Insert(0, "Done!\nSome Rates are not found against below services:\n");
          int num6 = (int) MessageBox.Show(stringBuilder.ToString());
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show("Error occured..!\n\n" + ex.Message);
      }
    }

    /// <summary>
    /// Refreshes the international table before opening the offline shipments list with the
    /// session's city, express and user values. The refresh still runs when an "Offline Client
    /// Centre" child is already open.
    /// </summary>
    private void IntlToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        BookingHelper.UpdateInternationTable();
        frmShipmentsList frmShipmentsList = new frmShipmentsList(comFunction.d_city, comFunction.d_city_id, comFunction.d_City_code, comFunction.Express_Id.ToString(), comFunction.ExpressName, comFunction.U_Name, comFunction.U_Id, comFunction.zone_id);
        if (((IEnumerable<Form>) this.MdiChildren).Any<Form>((Func<Form, bool>) (q => q.Text == "Offline Client Centre")))
          return;
        frmShipmentsList.MdiParent = (Form) this;
        frmShipmentsList.StartPosition = FormStartPosition.CenterParent;
        frmShipmentsList.WindowState = FormWindowState.Maximized;
        frmShipmentsList.Show();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// If InitializeComponent throws, the error is shown and construction continues with whatever
    /// controls were created.
    /// </summary>
    public frmMain()
    {
      try
      {
        this.InitializeComponent();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Progress form whose bar is moved by bgAlert_ProgressChanged.
    /// </summary>
    private frmProgress frmProg = new frmProgress();

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Application.Exit();
    }

    private void setDefaultPrinterToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        int num = (int) new frmAppSettings().ShowDialog((IWin32Window) this);
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Disables the timer before starting the upload worker, so ticks stop while an upload runs;
    /// bgWorkerAWB_RunWorkerCompleted turns it back on. When AutoFetchAWB is off, the timer stays
    /// enabled and each tick just returns. When the worker is already busy, the timer stays off
    /// until that run completes.
    /// </summary>
    private void timerAWB_Tick(object sender, EventArgs e)
    {
      if (!comFunction.AutoFetchAWB)
        return;
      this.timerAWB.Enabled = false;
      if (this.bgWorkerAWB.IsBusy)
        return;
      this.bgWorkerAWB.RunWorkerAsync();
    }

    /// <summary>
    /// Runs on the worker thread. It posts every COD booking from getAllBooks as one indented JSON
    /// array. When the reply is HTTP 200 with status 1, it marks all of those bookings as synced.
    /// With no bookings, nothing is sent. Errors are only logged, and the completed handler
    /// re-enables the timer either way.
    /// </summary>
    private void bgWorkerAWB_DoWork(object sender, DoWorkEventArgs e)
    {
      string url = "http://203.0.113.10:8089/api/CODExpressBooking";
      HttpWebRequest httpWebRequest1 = (HttpWebRequest) WebRequest.Create(new Uri(url));
      try
      {
        httpWebRequest1.Method = "POST";
        httpWebRequest1.ContentType = "text/json";
        httpWebRequest1.Accept = "text/json";
        StringBuilder builder1 = new StringBuilder();
        CODBookingHelper codBookingHelper = new CODBookingHelper();
        List<CODBooking> codBookingList = codBookingHelper.getAllBooks();
        if (codBookingList.Count != 0)
        {
          builder1.Append(JsonConvert.SerializeObject((object) codBookingList, Newtonsoft.Json.Formatting.Indented));
          // ContentLength is set from the UTF-8 byte count, not the character count, so non-ASCII
          // text is measured correctly.
          byte[] bytes = Encoding.UTF8.GetBytes(builder1.ToString());
          httpWebRequest1.ContentLength = (long) bytes.Length;
          using (Stream requestStream = httpWebRequest1.GetRequestStream())
            requestStream.Write(bytes, 0, bytes.Length);
          StringBuilder builder2 = new StringBuilder();
          HttpWebResponse response = (HttpWebResponse) httpWebRequest1.GetResponse();
          string str2 = "";
          if (response.StatusCode == HttpStatusCode.OK)
          {
            StreamReader streamReader = new StreamReader(response.GetResponseStream());
            string end = streamReader.ReadToEnd();
            streamReader.Dispose();
            StatusResponse statusResponse = JsonConvert.DeserializeObject<StatusResponse>(end);
            if (statusResponse.status == 1)
            {
              string cnList = "";
              int num = 1;
              int index;
              // Builds a quoted, comma-separated list of CN numbers. For bookings "A1" and "B2",
              // this gives "'A1','B2',". The Remove below drops the trailing comma, leaving
              // "'A1','B2'" for UpdateSyncStatus.
              for (index = 0; index <= codBookingList.Count - 1; ++index)
                cnList = cnList + "'" + codBookingList[index].CN_Number + "',";
              if (cnList.Length > 0)
              {
                string cnNumbers = cnList.Remove(cnList.Length - 1);
                codBookingHelper.UpdateSyncStatus(cnNumbers);
                ++index;
              }
            }
          }
          response = (HttpWebResponse) null;
        }
      }
      catch (Exception ex)
      {
        ErrorLogger.LogError(ex);
      }
    }

    /// <summary>
    /// Re-arms the upload timer whether DoWork returned normally or logged an error.
    /// </summary>
    private void bgWorkerAWB_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      this.timerAWB.Enabled = true;
    }

    /// <summary>
    /// The About form is constructed before the check, but it is shown only when no "About Us"
    /// child is open.
    /// </summary>
    private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      frmAbout frmAbout = new frmAbout();
      if (((IEnumerable<Form>) this.MdiChildren).Any<Form>((Func<Form, bool>) (q => q.Text == "About Us")))
        return;
      frmAbout.MdiParent = (Form) this;
      frmAbout.StartPosition = FormStartPosition.CenterParent;
      frmAbout.WindowState = FormWindowState.Normal;
      frmAbout.Show();
    }

    private void UpdateToolStripMenuItem_Click_1(object sender, EventArgs e)
    {
      new frmDownload().ShowDialog();
    }

    private void uploadConsignmentsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      int num = (int) new frmUpload().ShowDialog();
    }

    /// <summary>
    /// Ctrl+Shift+Alt+L opens the query executer form. Returning true marks the key as handled, so
    /// it does not reach the menu or focused control. All other keys go to the base handler.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      bool flag = keyData == (Keys.Shift | Keys.Control | Keys.Alt | Keys.L);
      bool result;
      if (flag)
      {
        frmDevelooperQueryExecuter developerQueryExecuter = new frmDevelooperQueryExecuter();
        developerQueryExecuter.Show();
        result = true;
      }
      else
        result = base.ProcessCmdKey(ref msg, keyData);
      return result;
    }

    private void MenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
    }

    /// <summary>
    /// Opens the HAWB report as a non-maximized MDI child unless a child captioned "HAWB Report"
    /// already exists. Any error is shown in a message box.
    /// </summary>
    private void hAWBReportToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        FrmHawbReport frmHawbReport = new FrmHawbReport();
        if (((IEnumerable<Form>) this.MdiChildren).Any<Form>((Func<Form, bool>) (q => q.Text == "HAWB Report")))
          return;
        frmHawbReport.MdiParent = (Form) this;
        frmHawbReport.StartPosition = FormStartPosition.CenterParent;
        frmHawbReport.WindowState = FormWindowState.Normal;
        frmHawbReport.Show();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    private void printAWBToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        FrmAwbPrint frmAwbPrint = new FrmAwbPrint();
        if (((IEnumerable<Form>) this.MdiChildren).Any<Form>((Func<Form, bool>) (q => q.Text == "Print CN")))
          return;
        frmAwbPrint.MdiParent = (Form) this;
        frmAwbPrint.StartPosition = FormStartPosition.CenterParent;
        frmAwbPrint.WindowState = FormWindowState.Normal;
        frmAwbPrint.Show();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    private void manifestReportToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        FrmManifest frmManifest = new FrmManifest();
        if (((IEnumerable<Form>) this.MdiChildren).Any<Form>((Func<Form, bool>) (q => q.Text == "Manifest Report")))
          return;
        frmManifest.MdiParent = (Form) this;
        frmManifest.StartPosition = FormStartPosition.CenterParent;
        frmManifest.WindowState = FormWindowState.Normal;
        frmManifest.Show();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    private void onlineShipmentExportToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        OnlineIntlShipments onlineIntlShipments = new OnlineIntlShipments();
        if (((IEnumerable<Form>) this.MdiChildren).Any<Form>((Func<Form, bool>) (q => q.Text == "Offline International")))
          return;
        onlineIntlShipments.MdiParent = (Form) this;
        onlineIntlShipments.StartPosition = FormStartPosition.CenterParent;
        onlineIntlShipments.WindowState = FormWindowState.Normal;
        onlineIntlShipments.Show();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Opens the dollar-rate form modally; the handler returns only after the dialog closes.
    /// </summary>
    private void updateDollarRateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      frmDollarRate frmDollarRate = new frmDollarRate();
      int num = (int) frmDollarRate.ShowDialog();
    }

    private void saleReportToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      frmIntlSalesReport frmIntlSalesReport = new frmIntlSalesReport();
      if (((IEnumerable<Form>) this.MdiChildren).Any<Form>((Func<Form, bool>) (q => q.Text == "International Sales Report")))
        return;
      frmIntlSalesReport.MdiParent = (Form) this;
      frmIntlSalesReport.StartPosition = FormStartPosition.CenterParent;
      frmIntlSalesReport.WindowState = FormWindowState.Normal;
      frmIntlSalesReport.Show();
    }

    /// <summary>
    /// Opens the online shipments list maximized, passing the same session values as the offline
    /// list. It is skipped when an "Online Client Centre" child is already open.
    /// </summary>
    private void testToolStripMenuItem_Click(object sender, EventArgs e)
    {
      frmShipmentsListOnline frmShipmentsListOnline = new frmShipmentsListOnline(comFunction.d_city, comFunction.d_city_id, comFunction.d_City_code, comFunction.Express_Id.ToString(), comFunction.ExpressName, comFunction.U_Name, comFunction.U_Id, comFunction.zone_id);
      if (((IEnumerable<Form>) this.MdiChildren).Any<Form>((Func<Form, bool>) (q => q.Text == "Online Client Centre")))
        return;
      frmShipmentsListOnline.MdiParent = (Form) this;
      frmShipmentsListOnline.StartPosition = FormStartPosition.CenterParent;
      frmShipmentsListOnline.WindowState = FormWindowState.Maximized;
      frmShipmentsListOnline.Show();
    }

    /// <summary>
    /// Runs on the alert worker thread and does nothing while Express_Id is 0. The Show call is
    /// sent to the UI thread with BeginInvoke, because DoWork itself is not on that thread.
    /// Download errors, including a null result reaching Count, are logged and not shown.
    /// </summary>
    private void bgAlert_DoWork(object sender, DoWorkEventArgs e)
    {
      if (comFunction.Express_Id == 0)
        return;
      WebService webService = new WebService();
      try
      {
        List<Alert> list = new List<Alert>();
        string lUrl = "http://www.parcelhub.example:8080/api/Alert/" + (object) comFunction.Express_Id;
        List<Alert> alertList = webService.DataDownload<Alert>(lUrl);
        if (alertList.Count <= 0)
          return;
        // Reports 50 percent, which bgAlert_ProgressChanged writes into the progress form's bar.
        this.bgAlert.ReportProgress(50);
        frmAlert frm = new frmAlert(alertList);
        this.BeginInvoke((Delegate) new Action(() => frm.Show((IWin32Window) this)));
      }
      catch (Exception ex)
      {
        ErrorLogger.LogError(ex);
      }
    }

    /// <summary>
    /// After the first tick, the interval becomes 300000 ms, which is five minutes between alert
    /// checks. A tick that finds the worker still busy skips that round and rearms the timer.
    /// </summary>
    private void timerAlert_Tick(object sender, EventArgs e)
    {
      this.timerAlert.Enabled = false;
      if (!this.bgAlert.IsBusy)
        this.bgAlert.RunWorkerAsync();
      this.timerAlert.Interval = 300000;
      this.timerAlert.Enabled = true;
    }


    /// <summary>
    /// Application.DoEvents lets the progress bar repaint while the handler is still running.
    /// </summary>
    private void bgAlert_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      this.frmProg.progressBar1.Value = e.ProgressPercentage;
      Application.DoEvents();
    }

    private void refreshUsersToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        this.RefreshUsers();
        int num = (int) MessageBox.Show("Users Updated");
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    private void clientStatusToolStripMenuItem_Click(object sender, EventArgs e)
    {
      frmClientStatus frmClientStatus = new frmClientStatus();
      int num = (int) frmClientStatus.ShowDialog();
    }

    private void internationalSaleShipmentToolStripMenuItem_Click(object sender, EventArgs e)
    {
      frmInternationSaleReport internationSaleReport = new frmInternationSaleReport();
      int num = (int) internationSaleReport.ShowDialog();
    }

    /// <summary>
    /// Replaces the local user table with the users the server reports for this city and express. A
    /// null download is treated as an empty list. Any exception is rethrown, so the menu handler
    /// shows it.
    /// </summary>
    public void RefreshUsers()
    {
      try
      {
        WebService webService = new WebService();
        UserHelper userHelper = new UserHelper();
        List<Users> lOnlineUsers = new List<Users>();
        string lUrl = "http://www.parcelhub.example:8082/api/Users?City=" + comFunction.d_city_id + "&Express=" + comFunction.Express_Id.ToString();
        List<Users> uList = (((IEnumerable<Users>) webService.DataDownload<Users>(lUrl)) ?? Enumerable.Empty<Users>()).Where<Users>((Func<Users, bool>) (u => u.U_Active == true)).ToList<Users>();
        // The local users are deleted only when at least one active user came back, so a failed or
        // empty download keeps the current logins.
        if (uList.Count > 0)
          userHelper.DeleteAllUsers();
        int num = 0;
        List<Users> _list = new List<Users>();
        // Of the active users, only those with U_Allowed set are saved. Active users without that
        // flag are therefore removed from the local table.
        List<Users> list = (((IEnumerable<Users>) uList) ?? Enumerable.Empty<Users>()).Where<Users>((Func<Users, bool>) (u => u.U_Allowed == true)).ToList<Users>();
        for (int index = 0; index <= list.Count - 1; ++index)
          userHelper.SaveUser(list[index]);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Downloads insurance records changed since the newest locally stored LUT and saves the one
    /// with the latest Start_Effect_Date. Then it reloads comFunction.Insurance from the local
    /// store, even if nothing new was downloaded. Errors are shown here and not passed on, so
    /// UpdateSystem continues after a failed insurance step.
    /// </summary>
    private void DownloadInsurance()
    {
      try
      {
        WebService webService = new WebService();
        InsuranceHelper insuranceHelper = new InsuranceHelper();
        List<Insurance> list = new List<Insurance>();
        string lUrl = "http://www.parcelhub.example:8082/api/Insurance?lut=" + (object) insuranceHelper.getMaxLUT();
        List<Insurance> source = webService.DataDownload<Insurance>(lUrl);
        if (source.Count > 0)
        {
          // Sorting descending by Start_Effect_Date makes the first element the record with the
          // latest start date. Only that record is written.
          List<Insurance> lInsurance = ((IEnumerable<Insurance>) source.OrderByDescending<Insurance, DateTime>((Func<Insurance, DateTime>) (q => q.Start_Effect_Date))).ToList<Insurance>();
          insuranceHelper.UpdateInsurance(lInsurance[0]);
        }
        comFunction.Insurance = insuranceHelper.get_CurrentInsurrence();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Refreshes each local lookup table from its service in sequence. The first exception stops
    /// all later steps and shows its message, and "System Updated" then does not appear. A failed
    /// NorroBex SMS update only shows a warning, and the run continues.
    /// </summary>
    public void UpdateSystem()
    {
      try
      {
        this.DownloadInsurance();
        WebService webService = new WebService();
        string lUrl = "";
        new MtdHelper().UpdateHolidays(webService.DataDownload<Holiday>("http://parcelhub.example:8082/api/holidays"));
        new ShipmentHelper().UpdateShipments(webService.DataDownload<Shipment>("http://www.parcelhub.example:8082/api/ShipmentType"));
        new WeightRangeHelper().UpdateShipmentWeightRanges(webService.DataDownload<WeightRange>("http://www.parcelhub.example:8080/api/ClientRate?a=0&b=0"));
        new GeoAreaHelper().UpdateGeoArea(webService.DataDownload<GeoArea>("http://www.parcelhub.example:8080/api/ClientRate"));
        new GstHelper().UpdateProvinceGst(webService.DataDownload<GstProvince>("http://www.parcelhub.example:8080/api/Gst"));
        new DAL.PayModeHelper().UpdatePaymentModes(webService.DataDownload<DAL.PayMode>("http://parcelhub.example:8082/api/PaymentMode?lut=0&a=0"));
        new DAL.BankHelper().UpdateBanks(webService.DataDownload<DAL.Banks>("http://parcelhub.example:8082/api/rmsbank?lut=0"));
        new BookingHelper().UpdateReasons(webService.DataDownload<Reasons>("http://parcelhub.example:8082/api/rms"));
        new PralHelper().UpdatePosId(webService.DataDownload<PralBooking>("http://www.parcelhub.example:8082/api/Pral?lut=0&express_id=" + (object) comFunction.Express_Id));
        ProductNorroBexHelper product = new ProductNorroBexHelper();
        List<NorroBexSms> list = webService.DataDownload<NorroBexSms>("http://parcelhub.example:8082/api/norrobex");
        if (!product.UpdateNorroBexSms(list))
        {
          // DefaultDesktopOnly shows this box on the default desktop, without an owner window.
          int num = (int) MessageBox.Show("Error occured..!\n\nFailed Updating NorroBexSMS.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
        new CODHelper().UpdateCODRanges(webService.DataDownload<CodCNRanges>("http://codranges.example:8088/api/codranges?branch_id=0&lut=0"));
        ComplaintTicketsHelper complaintTicketsHelper = new ComplaintTicketsHelper();
        // Nature types are stored first, because Issuenaturelist reads them back to drive the
        // issue-type downloads below.
        complaintTicketsHelper.UpdateNatureTypes(complaintTicketsHelper.LFSDataDownload<LFSApiResponse>("http://tickets.parcelhub.example/CODTicketAPI/api/CODTicket/GetAllNatureTypes"));
        List<Issuenature> issuenatureList = complaintTicketsHelper.Issuenaturelist();
        // The issue-type table is emptied once. Each nature's issue types are then downloaded and
        // saved in turn, so a failure partway through leaves only the natures already processed.
        complaintTicketsHelper.Trunc_Issue_Types();
        foreach (Issuenature issuenature in issuenatureList)
        {
          LFSApiResponse lfsApiResponse = new LFSApiResponse();
          lUrl = "http://tickets.parcelhub.example/CODTicketAPI/api/CODTicket/GetIssueTypes/" + (object) issuenature.value;
          LFSApiResponse lfsData = complaintTicketsHelper.LFSDataDownload<LFSApiResponse>(lUrl);
          complaintTicketsHelper.UpdateIssueTypes(issuenature.value, lfsData);
        }
        complaintTicketsHelper.UpdateComplaintServiceTypes(webService.DataDownload<DropdownDataModel>("http://parcelhub.example:8080/api/cms/?ptype=2"));
        complaintTicketsHelper.UpdateComplaintPriorityTypes(webService.DataDownload<DropdownDataModel>("http://parcelhub.example:8080/api/cms/?ptype=1"));
        BookingHelper bookingHelper = new BookingHelper();
        List<MtdCommsion> mtdCommsionList = bookingHelper.GetMtdCommision(Convert.ToInt32(comFunction.d_city_id));
        // Commission rows are written only when the lookup for this city returns at least one row.
        if (mtdCommsionList != null && mtdCommsionList.Count > 0)
          bookingHelper.UpdateMtdCommision(mtdCommsionList);
        int num1 = (int) MessageBox.Show("System Updated");
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Passes UpdateSystem to frmLoader as an Action and shows the loader modally. The using block
    /// disposes the loader after ShowDialog returns.
    /// </summary>
    private void updateSystemToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        using (frmLoader frmLoader = new frmLoader(new Action(this.UpdateSystem)))
        {
          int num = (int) frmLoader.ShowDialog((IWin32Window) this);
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }

    private void cODBookingToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void dravaRioCityUpdateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      FrmIntlCityUpdate intlCityUpdate = new FrmIntlCityUpdate();
      int num = (int) intlCityUpdate.ShowDialog();
    }

    private void voidCnMenu_Click(object sender, EventArgs e)
    {
      int num = (int) new frmCnVoid().ShowDialog();
    }

    /// <summary>
    /// Runs UpdateVas through the same loader dialog. "Done...!" is shown once ShowDialog returns,
    /// unless it throws first.
    /// </summary>
    private void vASToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        using (frmLoader frmLoader = new frmLoader(new Action(this.UpdateVas)))
        {
          int num = (int) frmLoader.ShowDialog((IWin32Window) this);
        }
        int num1 = (int) MessageBox.Show("Done...!");
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }
  }
}
