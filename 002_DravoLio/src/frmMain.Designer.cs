using eDAL;

namespace DravoLio
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDefaultPrinterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadConsignmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internationalBookingDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonCoreDataUploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearBooksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.domestingBookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualBookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonCourBookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.norrobexsBookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attestationBookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mtdRefundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voidCnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.IntlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cODBookingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cODBookingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cODShipperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cODRetailLCSCNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cODReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dropOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voidCODCNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCODBooksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financialServicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hBLKonnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hAWBReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printAWBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manifestReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineShipmentExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.internationalSaleShipmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vASReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discountReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noncoreReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cODToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cODSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayEndMenifestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayEndAccountsReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayEndOperationsReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateSystemToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateCityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateRatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateDollarRateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateVASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateCashDiscountToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadCuponsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateNonCoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateNorroBexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateCODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateOSARateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.dravaRioCityUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internaionalCitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateApplicationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dotNetFramework45ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CRToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cRRuntime130232bitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cR130264BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.localDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.db64bitSetupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lFSTicketsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.complaintTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTicketsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineTrackingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineTrackingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TimerWork = new System.Windows.Forms.Timer(this.components);
            this.timerAWB = new System.Windows.Forms.Timer(this.components);
            this.timerAlert = new System.Windows.Forms.Timer(this.components);
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerAWB = new System.ComponentModel.BackgroundWorker();
            this.bgAlert = new System.ComponentModel.BackgroundWorker();
            this.logBgWorker = new System.ComponentModel.BackgroundWorker();
            this.logtimer = new System.Timers.Timer();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblVerTag = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.webservice = new WebService();
            this.loghelper = new LogHelper();
            this.MenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logtimer)).BeginInit();
            this.SuspendLayout();
            // 
            // MenuStrip
            // 
            this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.BookingToolStripMenuItem,
            this.domestingBookingToolStripMenuItem,
            this.IntlToolStripMenuItem,
            this.cODToolStripMenuItem,
            this.financialServicesToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.updatesToolStripMenuItem,
            this.downloadsToolStripMenuItem,
            this.lFSTicketsToolStripMenuItem,
            this.onlineTrackingToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.Size = new System.Drawing.Size(1024, 24);
            this.MenuStrip.TabIndex = 0;
            this.MenuStrip.Text = "MenuStrip";
            this.MenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuStrip_ItemClicked_1);
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printerToolStripMenuItem,
            this.uploadConsignmentsToolStripMenuItem,
            this.internationalBookingDataToolStripMenuItem,
            this.nonCoreDataUploadToolStripMenuItem,
            this.clearBooksToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Text = "&File";
            // 
            // printerToolStripMenuItem
            // 
            this.printerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setDefaultPrinterToolStripMenuItem});
            this.printerToolStripMenuItem.Name = "printerToolStripMenuItem";
            this.printerToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.printerToolStripMenuItem.Text = "Printer";
            // 
            // setDefaultPrinterToolStripMenuItem
            // 
            this.setDefaultPrinterToolStripMenuItem.Name = "setDefaultPrinterToolStripMenuItem";
            this.setDefaultPrinterToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.setDefaultPrinterToolStripMenuItem.Text = "Settings";
            this.setDefaultPrinterToolStripMenuItem.Click += new System.EventHandler(this.setDefaultPrinterToolStripMenuItem_Click);
            // 
            // uploadConsignmentsToolStripMenuItem
            // 
            this.uploadConsignmentsToolStripMenuItem.Name = "uploadConsignmentsToolStripMenuItem";
            this.uploadConsignmentsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.uploadConsignmentsToolStripMenuItem.Text = "Upload Consignments";
            this.uploadConsignmentsToolStripMenuItem.Click += new System.EventHandler(this.uploadConsignmentsToolStripMenuItem_Click);
            // 
            // internationalBookingDataToolStripMenuItem
            // 
            this.internationalBookingDataToolStripMenuItem.Name = "internationalBookingDataToolStripMenuItem";
            this.internationalBookingDataToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.internationalBookingDataToolStripMenuItem.Text = "Upload International Booking Data";
            this.internationalBookingDataToolStripMenuItem.Click += new System.EventHandler(this.internationalBookingDataToolStripMenuItem_Click);
            // 
            // nonCoreDataUploadToolStripMenuItem
            // 
            this.nonCoreDataUploadToolStripMenuItem.Name = "nonCoreDataUploadToolStripMenuItem";
            this.nonCoreDataUploadToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.nonCoreDataUploadToolStripMenuItem.Text = "Upload Non-Core Data";
            this.nonCoreDataUploadToolStripMenuItem.Click += new System.EventHandler(this.nonCoreDataUploadToolStripMenuItem_Click);
            // 
            // clearBooksToolStripMenuItem
            // 
            this.clearBooksToolStripMenuItem.Name = "clearBooksToolStripMenuItem";
            this.clearBooksToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.clearBooksToolStripMenuItem.Text = "Clear Books";
            this.clearBooksToolStripMenuItem.Click += new System.EventHandler(this.clearBooksToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // BookingToolStripMenuItem
            // 
            this.BookingToolStripMenuItem.Name = "BookingToolStripMenuItem";
            this.BookingToolStripMenuItem.Text = "&Booking";
            this.BookingToolStripMenuItem.Click += new System.EventHandler(this.BookingToolStripMenuItem_Click);
            // 
            // domestingBookingToolStripMenuItem
            // 
            this.domestingBookingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualBookingToolStripMenuItem,
            this.nonCourBookingToolStripMenuItem,
            this.norrobexsBookingToolStripMenuItem,
            this.attestationBookingToolStripMenuItem,
            this.mtdRefundToolStripMenuItem,
            this.voidCnMenu});
            this.domestingBookingToolStripMenuItem.Name = "domestingBookingToolStripMenuItem";
            this.domestingBookingToolStripMenuItem.Text = "Domestic Booking";
            // 
            // manualBookingToolStripMenuItem
            // 
            this.manualBookingToolStripMenuItem.Name = "manualBookingToolStripMenuItem";
            this.manualBookingToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.manualBookingToolStripMenuItem.Text = "Manual Booking";
            this.manualBookingToolStripMenuItem.Click += new System.EventHandler(this.manualBookingToolStripMenuItem_Click);
            // 
            // nonCourBookingToolStripMenuItem
            // 
            this.nonCourBookingToolStripMenuItem.Name = "nonCourBookingToolStripMenuItem";
            this.nonCourBookingToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.nonCourBookingToolStripMenuItem.Text = "Non-Core Booking";
            this.nonCourBookingToolStripMenuItem.Click += new System.EventHandler(this.nonCourBookingToolStripMenuItem_Click);
            // 
            // norrobexsBookingToolStripMenuItem
            // 
            this.norrobexsBookingToolStripMenuItem.Name = "norrobexsBookingToolStripMenuItem";
            this.norrobexsBookingToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.norrobexsBookingToolStripMenuItem.Text = "NorroBex Booking";
            this.norrobexsBookingToolStripMenuItem.Click += new System.EventHandler(this.norrobexsBookingToolStripMenuItem_Click);
            // 
            // attestationBookingToolStripMenuItem
            // 
            this.attestationBookingToolStripMenuItem.Name = "attestationBookingToolStripMenuItem";
            this.attestationBookingToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.attestationBookingToolStripMenuItem.Text = "Attestation Booking";
            this.attestationBookingToolStripMenuItem.Click += new System.EventHandler(this.attestationBookingToolStripMenuItem_Click);
            // 
            // mtdRefundToolStripMenuItem
            // 
            this.mtdRefundToolStripMenuItem.Name = "mtdRefundToolStripMenuItem";
            this.mtdRefundToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.mtdRefundToolStripMenuItem.Text = "MTD Refund";
            this.mtdRefundToolStripMenuItem.Click += new System.EventHandler(this.mtdRefundToolStripMenuItem_Click);
            // 
            // voidCnMenu
            // 
            this.voidCnMenu.Name = "voidCnMenu";
            this.voidCnMenu.Size = new System.Drawing.Size(260, 22);
            this.voidCnMenu.Text = "Void CN";
            this.voidCnMenu.Click += new System.EventHandler(this.voidCnMenu_Click);
            // 
            // IntlToolStripMenuItem
            // 
            this.IntlToolStripMenuItem.Name = "IntlToolStripMenuItem";
            this.IntlToolStripMenuItem.Text = "&International";
            this.IntlToolStripMenuItem.Click += new System.EventHandler(this.IntlToolStripMenuItem_Click);
            // 
            // cODToolStripMenuItem
            // 
            this.cODToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cODBookingToolStripMenuItem,
            this.cODReturnToolStripMenuItem,
            this.dropOffToolStripMenuItem,
            this.voidCODCNToolStripMenuItem,
            this.clearCODBooksToolStripMenuItem});
            this.cODToolStripMenuItem.Name = "cODToolStripMenuItem";
            this.cODToolStripMenuItem.Text = "COD";
            // 
            // cODBookingToolStripMenuItem
            // 
            this.cODBookingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cODBookingToolStripMenuItem1,
            this.cODShipperToolStripMenuItem,
            this.cODRetailLCSCNToolStripMenuItem});
            this.cODBookingToolStripMenuItem.Name = "cODBookingToolStripMenuItem";
            this.cODBookingToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cODBookingToolStripMenuItem.Text = "COD Booking";
            this.cODBookingToolStripMenuItem.Click += new System.EventHandler(this.cODBookingToolStripMenuItem_Click);
            // 
            // cODBookingToolStripMenuItem1
            // 
            this.cODBookingToolStripMenuItem1.Name = "cODBookingToolStripMenuItem1";
            this.cODBookingToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.cODBookingToolStripMenuItem1.Text = "COD Booking";
            this.cODBookingToolStripMenuItem1.Click += new System.EventHandler(this.cODBookingToolStripMenuItem1_Click);
            // 
            // cODShipperToolStripMenuItem
            // 
            this.cODShipperToolStripMenuItem.Name = "cODShipperToolStripMenuItem";
            this.cODShipperToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cODShipperToolStripMenuItem.Text = "COD Shipper";
            this.cODShipperToolStripMenuItem.Click += new System.EventHandler(this.cODShipperToolStripMenuItem_Click);
            // 
            // cODRetailLCSCNToolStripMenuItem
            // 
            this.cODRetailLCSCNToolStripMenuItem.Name = "cODRetailLCSCNToolStripMenuItem";
            this.cODRetailLCSCNToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cODRetailLCSCNToolStripMenuItem.Text = "COD Retail LCS CN";
            this.cODRetailLCSCNToolStripMenuItem.Click += new System.EventHandler(this.cODRetailLCSCNToolStripMenuItem_Click);
            // 
            // cODReturnToolStripMenuItem
            // 
            this.cODReturnToolStripMenuItem.Name = "cODReturnToolStripMenuItem";
            this.cODReturnToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cODReturnToolStripMenuItem.Text = "COD Return";
            this.cODReturnToolStripMenuItem.Click += new System.EventHandler(this.cODReturnToolStripMenuItem_Click);
            // 
            // dropOffToolStripMenuItem
            // 
            this.dropOffToolStripMenuItem.Name = "dropOffToolStripMenuItem";
            this.dropOffToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dropOffToolStripMenuItem.Text = "Drop Off";
            this.dropOffToolStripMenuItem.Click += new System.EventHandler(this.dropOffToolStripMenuItem_Click);
            // 
            // voidCODCNToolStripMenuItem
            // 
            this.voidCODCNToolStripMenuItem.Name = "voidCODCNToolStripMenuItem";
            this.voidCODCNToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.voidCODCNToolStripMenuItem.Text = "Void COD CN";
            this.voidCODCNToolStripMenuItem.Click += new System.EventHandler(this.voidCODCNToolStripMenuItem_Click);
            // 
            // clearCODBooksToolStripMenuItem
            // 
            this.clearCODBooksToolStripMenuItem.Name = "clearCODBooksToolStripMenuItem";
            this.clearCODBooksToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.clearCODBooksToolStripMenuItem.Text = "Clear COD Books";
            this.clearCODBooksToolStripMenuItem.Click += new System.EventHandler(this.clearCODBooksToolStripMenuItem_Click);
            // 
            // financialServicesToolStripMenuItem
            // 
            this.financialServicesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linkToolStripMenuItem,
            this.hBLKonnectToolStripMenuItem,
            this.toolStripMenuItem1});
            this.financialServicesToolStripMenuItem.Name = "financialServicesToolStripMenuItem";
            this.financialServicesToolStripMenuItem.Text = "Financial Services";
            // 
            // linkToolStripMenuItem
            // 
            this.linkToolStripMenuItem.Name = "linkToolStripMenuItem";
            this.linkToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.linkToolStripMenuItem.Text = "1Link";
            this.linkToolStripMenuItem.Click += new System.EventHandler(this.linkToolStripMenuItem_Click);
            // 
            // hBLKonnectToolStripMenuItem
            // 
            this.hBLKonnectToolStripMenuItem.Name = "hBLKonnectToolStripMenuItem";
            this.hBLKonnectToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.hBLKonnectToolStripMenuItem.Text = "HBL Konnect";
            this.hBLKonnectToolStripMenuItem.Click += new System.EventHandler(this.hBLKonnectToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem1.Text = "1Link Report";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hAWBReportToolStripMenuItem,
            this.printAWBToolStripMenuItem,
            this.manifestReportToolStripMenuItem,
            this.onlineShipmentExportToolStripMenuItem,
            this.testToolStripMenuItem,
            this.saleReportToolStripMenuItem1,
            this.internationalSaleShipmentToolStripMenuItem,
            this.clientStatusToolStripMenuItem,
            this.vASReportToolStripMenuItem,
            this.discountReportToolStripMenuItem,
            this.noncoreReportToolStripMenuItem,
            this.cODToolStripMenuItem1,
            this.dayEndMenifestToolStripMenuItem,
            this.dayEndAccountsReportToolStripMenuItem,
            this.dayEndOperationsReportToolStripMenuItem,
            this.dayEndToolStripMenuItem});
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Text = "&Reports";
            // 
            // hAWBReportToolStripMenuItem
            // 
            this.hAWBReportToolStripMenuItem.Name = "hAWBReportToolStripMenuItem";
            this.hAWBReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.hAWBReportToolStripMenuItem.Text = "HAWB Report";
            this.hAWBReportToolStripMenuItem.Click += new System.EventHandler(this.hAWBReportToolStripMenuItem_Click);
            // 
            // printAWBToolStripMenuItem
            // 
            this.printAWBToolStripMenuItem.Name = "printAWBToolStripMenuItem";
            this.printAWBToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.printAWBToolStripMenuItem.Text = "Print CN";
            this.printAWBToolStripMenuItem.Click += new System.EventHandler(this.printAWBToolStripMenuItem_Click);
            // 
            // manifestReportToolStripMenuItem
            // 
            this.manifestReportToolStripMenuItem.Name = "manifestReportToolStripMenuItem";
            this.manifestReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.manifestReportToolStripMenuItem.Text = "Manifest Report";
            this.manifestReportToolStripMenuItem.Click += new System.EventHandler(this.manifestReportToolStripMenuItem_Click);
            // 
            // onlineShipmentExportToolStripMenuItem
            // 
            this.onlineShipmentExportToolStripMenuItem.Name = "onlineShipmentExportToolStripMenuItem";
            this.onlineShipmentExportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.onlineShipmentExportToolStripMenuItem.Text = "Offline International";
            this.onlineShipmentExportToolStripMenuItem.Click += new System.EventHandler(this.onlineShipmentExportToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.testToolStripMenuItem.Text = "Online Client Centre";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // saleReportToolStripMenuItem1
            // 
            this.saleReportToolStripMenuItem1.Name = "saleReportToolStripMenuItem1";
            this.saleReportToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.saleReportToolStripMenuItem1.Text = "International Sales Report";
            this.saleReportToolStripMenuItem1.Click += new System.EventHandler(this.saleReportToolStripMenuItem1_Click);
            // 
            // internationalSaleShipmentToolStripMenuItem
            // 
            this.internationalSaleShipmentToolStripMenuItem.Name = "internationalSaleShipmentToolStripMenuItem";
            this.internationalSaleShipmentToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.internationalSaleShipmentToolStripMenuItem.Text = "International Sale Shipment";
            this.internationalSaleShipmentToolStripMenuItem.Click += new System.EventHandler(this.internationalSaleShipmentToolStripMenuItem_Click);
            // 
            // clientStatusToolStripMenuItem
            // 
            this.clientStatusToolStripMenuItem.Name = "clientStatusToolStripMenuItem";
            this.clientStatusToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.clientStatusToolStripMenuItem.Text = "Client Status";
            this.clientStatusToolStripMenuItem.Click += new System.EventHandler(this.clientStatusToolStripMenuItem_Click);
            // 
            // vASReportToolStripMenuItem
            // 
            this.vASReportToolStripMenuItem.Name = "vASReportToolStripMenuItem";
            this.vASReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.vASReportToolStripMenuItem.Text = "VAS Report";
            this.vASReportToolStripMenuItem.Click += new System.EventHandler(this.vASReportToolStripMenuItem_Click);
            // 
            // discountReportToolStripMenuItem
            // 
            this.discountReportToolStripMenuItem.Name = "discountReportToolStripMenuItem";
            this.discountReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.discountReportToolStripMenuItem.Text = "Discount Report";
            this.discountReportToolStripMenuItem.Click += new System.EventHandler(this.discountReportToolStripMenuItem_Click);
            // 
            // noncoreReportToolStripMenuItem
            // 
            this.noncoreReportToolStripMenuItem.Name = "noncoreReportToolStripMenuItem";
            this.noncoreReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.noncoreReportToolStripMenuItem.Text = "Non-Core Report";
            this.noncoreReportToolStripMenuItem.Click += new System.EventHandler(this.noncoreReportToolStripMenuItem_Click);
            // 
            // cODToolStripMenuItem1
            // 
            this.cODToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cODSaleReportToolStripMenuItem});
            this.cODToolStripMenuItem1.Name = "cODToolStripMenuItem1";
            this.cODToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.cODToolStripMenuItem1.Text = "COD";
            // 
            // cODSaleReportToolStripMenuItem
            // 
            this.cODSaleReportToolStripMenuItem.Name = "cODSaleReportToolStripMenuItem";
            this.cODSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cODSaleReportToolStripMenuItem.Text = "COD Sale Report";
            this.cODSaleReportToolStripMenuItem.Click += new System.EventHandler(this.cODSaleReportToolStripMenuItem_Click);
            // 
            // dayEndMenifestToolStripMenuItem
            // 
            this.dayEndMenifestToolStripMenuItem.Name = "dayEndMenifestToolStripMenuItem";
            this.dayEndMenifestToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dayEndMenifestToolStripMenuItem.Text = "Day End Manifest";
            this.dayEndMenifestToolStripMenuItem.Click += new System.EventHandler(this.dayEndMenifestToolStripMenuItem_Click);
            // 
            // dayEndAccountsReportToolStripMenuItem
            // 
            this.dayEndAccountsReportToolStripMenuItem.Name = "dayEndAccountsReportToolStripMenuItem";
            this.dayEndAccountsReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dayEndAccountsReportToolStripMenuItem.Text = "Day End Accounts Report";
            this.dayEndAccountsReportToolStripMenuItem.Click += new System.EventHandler(this.dayEndAccountsReportToolStripMenuItem_Click);
            // 
            // dayEndOperationsReportToolStripMenuItem
            // 
            this.dayEndOperationsReportToolStripMenuItem.Name = "dayEndOperationsReportToolStripMenuItem";
            this.dayEndOperationsReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dayEndOperationsReportToolStripMenuItem.Text = "Day End Operations Report";
            this.dayEndOperationsReportToolStripMenuItem.Click += new System.EventHandler(this.dayEndOperationsReportToolStripMenuItem_Click);
            // 
            // dayEndToolStripMenuItem
            // 
            this.dayEndToolStripMenuItem.Name = "dayEndToolStripMenuItem";
            this.dayEndToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dayEndToolStripMenuItem.Text = "Day End Non-Core";
            this.dayEndToolStripMenuItem.Click += new System.EventHandler(this.dayEndToolStripMenuItem_Click);
            // 
            // updatesToolStripMenuItem
            // 
            this.updatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateSystemToolStripMenuItem1,
            this.updateCityToolStripMenuItem1,
            this.updateRatesToolStripMenuItem1,
            this.updateDollarRateToolStripMenuItem1,
            this.updateVASToolStripMenuItem,
            this.updateCashDiscountToolStripMenuItem1,
            this.downloadCuponsToolStripMenuItem,
            this.updateNonCoreToolStripMenuItem,
            this.updateNorroBexToolStripMenuItem,
            this.updateCODToolStripMenuItem,
            this.updateOSARateToolStripMenuItem,
            this.refreshUsersToolStripMenuItem,
            this.toolStripMenuItem2,
            this.UpdateToolStripMenuItem,
            this.updateApplicationToolStripMenuItem,
            this.updateApplicationToolStripMenuItem1});
            this.updatesToolStripMenuItem.Name = "updatesToolStripMenuItem";
            this.updatesToolStripMenuItem.Text = "&Updates";
            // 
            // updateSystemToolStripMenuItem1
            // 
            this.updateSystemToolStripMenuItem1.Name = "updateSystemToolStripMenuItem1";
            this.updateSystemToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.updateSystemToolStripMenuItem1.Text = "Update System";
            this.updateSystemToolStripMenuItem1.Click += new System.EventHandler(this.updateSystemToolStripMenuItem_Click);
            // 
            // updateCityToolStripMenuItem1
            // 
            this.updateCityToolStripMenuItem1.Name = "updateCityToolStripMenuItem1";
            this.updateCityToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.updateCityToolStripMenuItem1.Text = "Update City";
            this.updateCityToolStripMenuItem1.Click += new System.EventHandler(this.UpdateCityToolStripMenuItem_Click);
            // 
            // updateRatesToolStripMenuItem1
            // 
            this.updateRatesToolStripMenuItem1.Name = "updateRatesToolStripMenuItem1";
            this.updateRatesToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.updateRatesToolStripMenuItem1.Text = "Update Rates";
            this.updateRatesToolStripMenuItem1.Click += new System.EventHandler(this.UpdateRatesToolStripMenuItem_Click);
            // 
            // updateDollarRateToolStripMenuItem1
            // 
            this.updateDollarRateToolStripMenuItem1.Name = "updateDollarRateToolStripMenuItem1";
            this.updateDollarRateToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.updateDollarRateToolStripMenuItem1.Text = "Update Dollar Rate";
            this.updateDollarRateToolStripMenuItem1.Click += new System.EventHandler(this.updateDollarRateToolStripMenuItem_Click);
            // 
            // updateVASToolStripMenuItem
            // 
            this.updateVASToolStripMenuItem.Name = "updateVASToolStripMenuItem";
            this.updateVASToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.updateVASToolStripMenuItem.Text = "Update VAS && MTD";
            this.updateVASToolStripMenuItem.Click += new System.EventHandler(this.vASToolStripMenuItem_Click);
            // 
            // updateCashDiscountToolStripMenuItem1
            // 
            this.updateCashDiscountToolStripMenuItem1.Name = "updateCashDiscountToolStripMenuItem1";
            this.updateCashDiscountToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.updateCashDiscountToolStripMenuItem1.Text = "Update Discounts";
            this.updateCashDiscountToolStripMenuItem1.Click += new System.EventHandler(this.updateCashDiscountToolStripMenuItem_Click);
            // 
            // downloadCuponsToolStripMenuItem
            // 
            this.downloadCuponsToolStripMenuItem.Name = "downloadCuponsToolStripMenuItem";
            this.downloadCuponsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.downloadCuponsToolStripMenuItem.Text = "Download Cupons";
            this.downloadCuponsToolStripMenuItem.Click += new System.EventHandler(this.downloadCuponsToolStripMenuItem_Click);
            // 
            // updateNonCoreToolStripMenuItem
            // 
            this.updateNonCoreToolStripMenuItem.Name = "updateNonCoreToolStripMenuItem";
            this.updateNonCoreToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.updateNonCoreToolStripMenuItem.Text = "Update Non-Core";
            this.updateNonCoreToolStripMenuItem.Click += new System.EventHandler(this.updateNonCoreToolStripMenuItem_Click);
            // 
            // updateNorroBexToolStripMenuItem
            // 
            this.updateNorroBexToolStripMenuItem.Name = "updateNorroBexToolStripMenuItem";
            this.updateNorroBexToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.updateNorroBexToolStripMenuItem.Text = "Update NorroBex";
            this.updateNorroBexToolStripMenuItem.Click += new System.EventHandler(this.updateNorroBexToolStripMenuItem_Click);
            // 
            // updateCODToolStripMenuItem
            // 
            this.updateCODToolStripMenuItem.Name = "updateCODToolStripMenuItem";
            this.updateCODToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.updateCODToolStripMenuItem.Text = "Update COD";
            this.updateCODToolStripMenuItem.Click += new System.EventHandler(this.updateCODToolStripMenuItem_Click);
            // 
            // updateOSARateToolStripMenuItem
            // 
            this.updateOSARateToolStripMenuItem.Name = "updateOSARateToolStripMenuItem";
            this.updateOSARateToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.updateOSARateToolStripMenuItem.Text = "Update OSA Rates";
            this.updateOSARateToolStripMenuItem.Click += new System.EventHandler(this.updateOSARateToolStripMenuItem_Click);
            // 
            // refreshUsersToolStripMenuItem
            // 
            this.refreshUsersToolStripMenuItem.Name = "refreshUsersToolStripMenuItem";
            this.refreshUsersToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.refreshUsersToolStripMenuItem.Text = "Refresh Users";
            this.refreshUsersToolStripMenuItem.Click += new System.EventHandler(this.refreshUsersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dravaRioCityUpdateToolStripMenuItem,
            this.internaionalCitiesToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(260, 22);
            this.toolStripMenuItem2.Text = "International Cities";
            // 
            // dravaRioCityUpdateToolStripMenuItem
            // 
            this.dravaRioCityUpdateToolStripMenuItem.Name = "dravaRioCityUpdateToolStripMenuItem";
            this.dravaRioCityUpdateToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dravaRioCityUpdateToolStripMenuItem.Text = "DravaRio City Update";
            this.dravaRioCityUpdateToolStripMenuItem.Click += new System.EventHandler(this.dravaRioCityUpdateToolStripMenuItem_Click);
            // 
            // internaionalCitiesToolStripMenuItem
            // 
            this.internaionalCitiesToolStripMenuItem.Name = "internaionalCitiesToolStripMenuItem";
            this.internaionalCitiesToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.internaionalCitiesToolStripMenuItem.Text = "Import International Cities";
            this.internaionalCitiesToolStripMenuItem.Click += new System.EventHandler(this.internaionalCitiesToolStripMenuItem_Click);
            // 
            // UpdateToolStripMenuItem
            // 
            this.UpdateToolStripMenuItem.Name = "UpdateToolStripMenuItem";
            this.UpdateToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.UpdateToolStripMenuItem.Text = "Download";
            this.UpdateToolStripMenuItem.Click += new System.EventHandler(this.UpdateToolStripMenuItem_Click_1);
            // 
            // updateApplicationToolStripMenuItem
            // 
            this.updateApplicationToolStripMenuItem.Name = "updateApplicationToolStripMenuItem";
            this.updateApplicationToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.updateApplicationToolStripMenuItem.Text = "Update Application";
            this.updateApplicationToolStripMenuItem.Click += new System.EventHandler(this.updateApplicationToolStripMenuItem_Click);
            // 
            // updateApplicationToolStripMenuItem1
            // 
            this.updateApplicationToolStripMenuItem1.Name = "updateApplicationToolStripMenuItem1";
            this.updateApplicationToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.updateApplicationToolStripMenuItem1.Text = "Update Application (Online)";
            this.updateApplicationToolStripMenuItem1.Click += new System.EventHandler(this.updateApplicationToolStripMenuItem1_Click);
            // 
            // downloadsToolStripMenuItem
            // 
            this.downloadsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dotNetFramework45ToolStripMenuItem,
            this.CRToolStripMenuItem1,
            this.localDBToolStripMenuItem});
            this.downloadsToolStripMenuItem.Name = "downloadsToolStripMenuItem";
            this.downloadsToolStripMenuItem.Text = "&Downloads";
            // 
            // dotNetFramework45ToolStripMenuItem
            // 
            this.dotNetFramework45ToolStripMenuItem.Name = "dotNetFramework45ToolStripMenuItem";
            this.dotNetFramework45ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dotNetFramework45ToolStripMenuItem.Text = ".NET Framework 4.5";
            this.dotNetFramework45ToolStripMenuItem.Click += new System.EventHandler(this.dotNetFramework45ToolStripMenuItem_Click);
            // 
            // CRToolStripMenuItem1
            // 
            this.CRToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cRRuntime130232bitToolStripMenuItem,
            this.cR130264BitToolStripMenuItem});
            this.CRToolStripMenuItem1.Name = "CRToolStripMenuItem1";
            this.CRToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.CRToolStripMenuItem1.Text = "Crystal Reports";
            // 
            // cRRuntime130232bitToolStripMenuItem
            // 
            this.cRRuntime130232bitToolStripMenuItem.Name = "cRRuntime130232bitToolStripMenuItem";
            this.cRRuntime130232bitToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cRRuntime130232bitToolStripMenuItem.Text = "CR Runtime 13.0.23 (32 bit)";
            this.cRRuntime130232bitToolStripMenuItem.Click += new System.EventHandler(this.cRRuntime130232bitToolStripMenuItem_Click);
            // 
            // cR130264BitToolStripMenuItem
            // 
            this.cR130264BitToolStripMenuItem.Name = "cR130264BitToolStripMenuItem";
            this.cR130264BitToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cR130264BitToolStripMenuItem.Text = "CR Runtime 13.0.26 (64 bit)";
            this.cR130264BitToolStripMenuItem.Click += new System.EventHandler(this.cR130264BitToolStripMenuItem_Click);
            // 
            // localDBToolStripMenuItem
            // 
            this.localDBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bitSetupToolStripMenuItem,
            this.db64bitSetupToolStripMenuItem1});
            this.localDBToolStripMenuItem.Name = "localDBToolStripMenuItem";
            this.localDBToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.localDBToolStripMenuItem.Text = "Local DB";
            // 
            // bitSetupToolStripMenuItem
            // 
            this.bitSetupToolStripMenuItem.Name = "bitSetupToolStripMenuItem";
            this.bitSetupToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.bitSetupToolStripMenuItem.Text = "32 bit Setup";
            this.bitSetupToolStripMenuItem.Click += new System.EventHandler(this.db32bitSetupToolStripMenuItem_Click);
            // 
            // db64bitSetupToolStripMenuItem1
            // 
            this.db64bitSetupToolStripMenuItem1.Name = "db64bitSetupToolStripMenuItem1";
            this.db64bitSetupToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.db64bitSetupToolStripMenuItem1.Text = "64 bit Setup";
            this.db64bitSetupToolStripMenuItem1.Click += new System.EventHandler(this.db64bitSetupToolStripMenuItem_Click);
            // 
            // lFSTicketsToolStripMenuItem
            // 
            this.lFSTicketsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.complaintTicketToolStripMenuItem,
            this.viewTicketsToolStripMenuItem,
            this.onlineTrackingToolStripMenuItem1});
            this.lFSTicketsToolStripMenuItem.Name = "lFSTicketsToolStripMenuItem";
            this.lFSTicketsToolStripMenuItem.Text = "LFS Tickets";
            // 
            // complaintTicketToolStripMenuItem
            // 
            this.complaintTicketToolStripMenuItem.Name = "complaintTicketToolStripMenuItem";
            this.complaintTicketToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.complaintTicketToolStripMenuItem.Text = "Complaint Ticket";
            this.complaintTicketToolStripMenuItem.Click += new System.EventHandler(this.complaintTicketToolStripMenuItem_Click);
            // 
            // viewTicketsToolStripMenuItem
            // 
            this.viewTicketsToolStripMenuItem.Name = "viewTicketsToolStripMenuItem";
            this.viewTicketsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.viewTicketsToolStripMenuItem.Text = "View Tickets";
            this.viewTicketsToolStripMenuItem.Click += new System.EventHandler(this.viewTicketsToolStripMenuItem_Click);
            // 
            // onlineTrackingToolStripMenuItem1
            // 
            this.onlineTrackingToolStripMenuItem1.Name = "onlineTrackingToolStripMenuItem1";
            this.onlineTrackingToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            this.onlineTrackingToolStripMenuItem1.Text = "Online Tracking";
            this.onlineTrackingToolStripMenuItem1.Click += new System.EventHandler(this.onlineTrackingToolStripMenuItem1_Click);
            // 
            // onlineTrackingToolStripMenuItem
            // 
            this.onlineTrackingToolStripMenuItem.Name = "onlineTrackingToolStripMenuItem";
            this.onlineTrackingToolStripMenuItem.Text = "Online Tracking";
            this.onlineTrackingToolStripMenuItem.Click += new System.EventHandler(this.onlineTrackingToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutUsToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&Help";
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.aboutUsToolStripMenuItem.Text = "About Us";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // TimerWork
            // 
            this.TimerWork.Enabled = true;
            this.TimerWork.Interval = 10000;
            this.TimerWork.Tick += new System.EventHandler(this.TimerWork_Tick);
            // 
            // timerAWB
            // 
            this.timerAWB.Enabled = true;
            this.timerAWB.Interval = 60000;
            this.timerAWB.Tick += new System.EventHandler(this.timerAWB_Tick);
            // 
            // timerAlert
            // 
            this.timerAlert.Enabled = true;
            this.timerAlert.Interval = 60000;
            this.timerAlert.Tick += new System.EventHandler(this.timerAlert_Tick);
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            // 
            // bgWorkerAWB
            // 
            this.bgWorkerAWB.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerAWB_DoWork);
            this.bgWorkerAWB.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerAWB_RunWorkerCompleted);
            // 
            // bgAlert
            // 
            this.bgAlert.WorkerReportsProgress = true;
            this.bgAlert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgAlert_DoWork);
            this.bgAlert.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgAlert_ProgressChanged);
            // 
            // logBgWorker
            // 
            this.logBgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LogBgWorker_DoWork);
            this.logBgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LogBgWorker_RunWorkerCompleted);
            // 
            // logtimer
            // 
            this.logtimer.Enabled = true;
            this.logtimer.Interval = 600000D;
            this.logtimer.Elapsed += new System.Timers.ElapsedEventHandler(this.Logtimer_Elapsed);
            // 
            // lblVer
            // 
            this.lblVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVer.Location = new System.Drawing.Point(884, 704);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(130, 18);
            this.lblVer.TabIndex = 2;
            this.lblVer.Text = "v";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVerTag
            // 
            this.lblVerTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVerTag.Location = new System.Drawing.Point(704, 704);
            this.lblVerTag.Name = "lblVerTag";
            this.lblVerTag.Size = new System.Drawing.Size(180, 18);
            this.lblVerTag.TabIndex = 1;
            this.lblVerTag.Text = "FrameWork:";
            this.lblVerTag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 728);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.lblVerTag);
            this.Controls.Add(this.MenuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MenuStrip;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DravoLio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frm_Main_Load);
            this.MenuStrip.ResumeLayout(false);
            this.MenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logtimer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private WebService webservice;
    }
}
