/*
 * Downloads reference data from a remote HTTP API into local tables and connects many menu items
 * to forms, installer links and an updater. UpdateVas, UpdateDiscount, UpdateNorroBex and
 * UpdateNonCore share one pattern: create a WebService, download one typed list per endpoint, and
 * pass each list to an eDAL or DAL helper that writes it locally, reporting results in message
 * boxes. The discount, NorroBex and non-core menu items pass these methods to frmLoader as
 * delegates and show it modally. DownloadRefund reads its JSON by hand and drives the shared
 * frmProg progress bar. Several requests send a 'lut' value read from what is already stored
 * locally, so those local reads come before the downloads, and every update method catches and
 * shows its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DAL;
using eDAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CrystalDecisions.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml.Linq;

namespace DravoLio
{
public partial class frmMain : Form
    {

        /// <summary>
        /// Creates the VAS table if needed, then downloads VAS, fuel surcharge, IntOSA and four MTD
        /// lists. Each MTD list is saved as soon as it arrives, while the three VAS lists are saved
        /// together at the end. An exception stops the remaining steps and is shown in a message
        /// box, and saves made earlier in the method are not undone here.
        /// </summary>
        public void UpdateVas()
        {
            try
            {
                eDAL.VASHelper vasHelper = new eDAL.VASHelper();
                eDAL.MtdHelper mtdHelper = new MtdHelper();
                WebService webServ = new WebService();
                string url = "";

              // The table check runs before any download, so when CreateVASTable returns false
              // nothing is fetched or written and the method returns after the notice.
              bool isCreated =  VASHelper.CreateVASTable();
              if (isCreated == false)
              {
                  MessageBox.Show("Value Added Services not found.");
                  return;
              }

                List<VAS> vasList = new List<VAS>();

                url = "http://shipping.example:8082/api/vas/getvas";//url for vas services

                // DownloadVas is generic over the element type. The same WebService instance
                // serves every endpoint in this method, and url is reassigned before each call.
                vasList = webServ.DownloadVas<VAS>(url);

                List<FuelSurcharge> FuelSur = new List<FuelSurcharge>();

                url = "http://shipping.example:8082/api/vas/GetFeulSurchageInt?a=1";//url for fuel surchardge international

                FuelSur = webServ.DownloadVas<FuelSurcharge>(url);

                List<IntOSA> intOSA = new List<IntOSA>();

                url = "http://shipping.example:8082/api/vas/GetIntOSA?a=1&n=1";


                intOSA = webServ.DownloadVas<IntOSA>(url);


                //downloding mtd

                List<Mtd> mtdList = new List<Mtd>();

                url = "http://shipping.example:8082/api/mtd?b=0&a=0";

                mtdList = webServ.DownloadVas<Mtd>(url);

                  // Time slots are written before the rates and city lists are downloaded, so a
                  // later download error leaves them stored while the VAS tables keep their old
                  // contents.
                  bool mtdResponse=   mtdHelper.AddMtdTimeSlots(mtdList);

                List<MtdRates> mtdrates = new List<MtdRates>();

                url = "http://shipping.example:8082/api/mtd?lut=0&a=0&b=0";

                mtdrates = webServ.DownloadVas<MtdRates>(url);

                bool mtdRateResponse = mtdHelper.AddMtdRates(mtdrates);

                //Downloading MTD City

                List<MtdCity> mtdCies = new List<MtdCity>();

                // The origin part of the query is built from comFunction.d_city_id at call time.
                // The second city request below uses origin_id=0 plus c=0 and is saved through
                // AddMtdCityNorrobex instead.
                url = "http://shipping.example:8082/api/mtd?origin_id="+comFunction.d_city_id+"&lut=0&a=0&b=0";

                mtdCies = webServ.DownloadVas<MtdCity>(url);

                bool mtdCityResponse = mtdHelper.AddMtdCity(mtdCies);

                List<MtdCity> mtdCitiesNorroBex = new List<MtdCity>();

                url = "http://shipping.example:8082/api/mtd?origin_id=0&lut=0&a=0&b=0&c=0";

                mtdCitiesNorroBex = webServ.DownloadVas<MtdCity>(url);

                bool mtdCityResponseNorroBex = mtdHelper.AddMtdCityNorrobex(mtdCitiesNorroBex);

                // Save Value Added Service in DB
                bool resVas = vasHelper.UpdateVas(vasList);
                bool resFuelSurcharge = vasHelper.UpdateFeulSurcharge(FuelSur);
                bool resIntOSA = vasHelper.UpdateIntOSA(intOSA);
                // Only resVas decides which message appears. The fuel surcharge and IntOSA saves
                // above do not produce a notice of their own.
                if (resVas)
                {
                    // DefaultDesktopOnly shows the box on the active desktop rather than as a
                    // child of this form.
                    MessageBox.Show("Successfully Updated VAS.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                else
                {
                    MessageBox.Show("Error occured..!\n\nFailed Updating VAS.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured..!\n\n" + ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

            }
        }

        /// <summary>
        /// Opens the VAS report modelessly with Show, so the main form stays usable. Each click
        /// creates a new instance.
        /// </summary>
        private void vASReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmVasReport frm = new frmVasReport();

            frm.StartPosition = FormStartPosition.CenterParent;

            frm.WindowState = FormWindowState.Normal;

            frm.Show();




        }
        /// <summary>
        /// Hands UpdateDiscount to frmLoader and blocks on ShowDialog, so "Done...!" appears only
        /// after the loader closes. UpdateDiscount catches its own exceptions, so this catch only
        /// sees errors raised outside that method's try block.
        /// </summary>
        private void updateCashDiscountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (DravoLio.frmLoader q = new frmLoader(UpdateDiscount))
                {
                    q.ShowDialog(this);
                }
                System.Windows.Forms.MessageBox.Show("Done...!");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Refreshes NTS, cash, credit, distance, COD and dynamic-tariff discounts. Cash and credit
        /// requests carry the highest lut stored locally, while distance and COD send lut=0; cash
        /// and COD also send comFunction.Express_Id. The lists are then saved in the order
        /// distance, cash, credit, COD. A full run shows three or four message boxes, because a
        /// successful distance save shows none.
        /// </summary>
        public void UpdateDiscount()
        {
            try
            {
                eDAL.DiscountHelper discountHelper = new DiscountHelper();
                DAL.DiscountCreditHelper creditDiscountHelper=new DiscountCreditHelper();
                WebService webServ = new WebService();
                string url = "";

              // The static CreateDiscountTable is checked first. When it returns false, the method
              // stops before reading any lut or contacting the server.
              bool isCreated =  DiscountHelper.CreateDiscountTable();
              if (isCreated == false)
              {
                  MessageBox.Show("Cash discount table not found.");
                  return;
              }

              // getMaxLutDiscount reads the highest lut among stored cash discounts and feeds the
              // cash request below. For example, a stored maximum of 1500 builds "?lut=1500&exp="
              // followed by the Express_Id.
              long lut = discountHelper.getMaxLutDiscount();
                if (lut == 0)
                {
                    lut = 0;
                }

               // Credit discounts keep their own lut from the DAL credit helper, separate from the
               // cash lut, and send it with a fixed a=0.
               long lutCredit  = creditDiscountHelper.getMaxLutCreditDiscount();

               if (lutCredit == 0)
               {
                   lutCredit = 0;
               }
                List<NTS> NTSList = new List<NTS>();

                url = "http://shipping.example:8082/api/nts";

                // NTS rows are written straight away, before any discount list is fetched.
                NTSList = webServ.DataDownload<NTS>(url);

                discountHelper.UpdateNts(NTSList);

                List<Discount> discList = new List<Discount>();

                url = "http://shipping.example:8082/api/discount?lut=" + lut+"&exp="+comFunction.Express_Id;

                discList = webServ.DataDownload<Discount>(url);

                List<DiscountCredit> discListCredit = new List<DiscountCredit>();

                url = "http://shipping.example:8082/api/CreditDiscount?lut=" + lutCredit + "&a=0";

                discListCredit = webServ.DataDownload<DiscountCredit>(url);

                // distance discount
                eDAL.DiscountHelper distDHelper = new eDAL.DiscountHelper();
                List<DistanceDiscount> distDiscList = new List<DistanceDiscount>();
                 url = "http://shipping.example:8082/api/DiscountDistance?lut=0&origin_id=0";
                // Distance discounts always send lut=0 and origin_id=0. Unlike the cash and credit
                // requests, this one does not depend on locally stored data.
                distDiscList = webServ.DataDownload<DistanceDiscount>(url);
                
                // COD discount

                List<Discount> codDiscList = new List<Discount>();
                url = "http://shipping.example:8082/api/CodDiscount?lut=0&exp="+comFunction.Express_Id;

                codDiscList = webServ.DataDownload<Discount>(url);

                // Dynamic-tariff discounts are fetched by the helper itself for
                // comFunction.Express_Id rather than through WebService. They are written only
                // when at least one row comes back.
                var res =distDHelper.DownloadDynamicTariffDiscounts(DravoLio.comFunction.Express_Id);

                if (res.Count > 0)
                { distDHelper.UpdateDynamicTariffDiscounts(res); }

                // A null or empty distance list shows an informational box. A non-empty list that
                // saves successfully shows no message at all.
                if (distDiscList != null && distDiscList.Count > 0)
                {
                    bool response = distDHelper.UpdateDistDiscount(distDiscList);
                    if (!response)
                    {
                        MessageBox.Show("Error occured..!\n\nFailed updating distance discount.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    MessageBox.Show("Distance discounts are already updated.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                // Save Discount in DB
                if (discList != null && discList.Count > 0)
                {
                    // Cash discounts follow a shared rule: a non-empty list is saved and reported
                    // as success or failure, and a null or empty list is reported as already up to
                    // date.
                    bool response = discountHelper.UpdateDiscount(discList);
                    if (response == true)
                    {
                        MessageBox.Show("Successfully updated cash discount.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else
                    {
                        MessageBox.Show("Error occured..!\n\nFailed updating cash discount.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    MessageBox.Show("Cash discounts are already updated.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                // Update Credit Discounts
                if (discListCredit != null && discListCredit.Count > 0)
                {
                    // Credit discounts are saved through the DAL helper, not the eDAL helper used
                    // for cash, distance and COD.
                    bool response = creditDiscountHelper.UpdateCreditDiscount(discListCredit);
                    if (response == true)
                    {
                        MessageBox.Show("Successfully updated credit discount.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else
                    {
                        MessageBox.Show("Error occured..!\n\nFailed updating credit discount.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    MessageBox.Show("Credit discounts are already updated.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                }

                // Update COD Discount
                if (codDiscList != null && codDiscList.Count > 0)
                {
                    // COD discounts reuse the Discount type but are written by UpdateCodDiscount
                    // rather than UpdateDiscount.
                    bool response = discountHelper.UpdateCodDiscount(codDiscList);
                    if (response == true)
                    {
                        MessageBox.Show("Successfully updated cod cash discount.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else
                    {
                        MessageBox.Show("Error occured..!\n\nFailed updating cash discount.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    MessageBox.Show("COD Cash discounts are already updated.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                
                
                
                
               }
            catch (Exception ex)
            {
                // Any exception lands here, including one thrown after some lists were already
                // saved. Earlier saves stay in place and only the exception text is shown.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Refreshes NorroBex data in four steps: the SMS list, products with city and product IDs,
        /// categories, then international cities. A failed SMS save only shows a warning and the
        /// method continues. Products, categories and cities are saved only when their download
        /// returned at least one row. "NorroBex Updated" appears whenever no exception was thrown.
        /// </summary>
        public void UpdateNorroBex()
        {
            try
            {
                WebService webServ = new WebService();
                string url = "";
               

                eDAL.ProductNorroBexHelper pgwh = new ProductNorroBexHelper();
                List<NorroBexSms> gftList = new List<NorroBexSms>();
                url = "http://shipping.example:8082/api/norrobex";
                    // The SMS list goes to UpdateNorroBexSms without a count check, unlike the
                    // lists below, so an empty download still reaches the helper.
                    gftList = webServ.DataDownload<NorroBexSms>(url);
                    
                    bool Resresponse = pgwh.UpdateNorroBexSms(gftList);
                   
                    if (Resresponse == false)
                    {
                        MessageBox.Show("Error occured..!\n\nFailed Updating NorroBexSMS.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                


                // NorroBex/ProductListwithCitiesIDandProductID Productlist
                
                ProductNorroBexHelper ProductWiftHelper = new ProductNorroBexHelper();
                    List<Product> ProductList = new List<Product>();

                    DataTable ProductDT = new DataTable();
                    
                    url = "http://www.shipping.example:8082/api/norrobex?a=0&lut=0";
                    
                   // Products are read with the dedicated DataDownloadNorroBexProducts method
                   // rather than the generic DataDownload.
                   ProductList = webServ.DataDownloadNorroBexProducts<Product>(url);
                    if (ProductList.Count > 0)
                    {
                     
                      ProductWiftHelper.SaveNorroBexProductListwithCitiesIDandProductID(ProductList);

                    }

                   





                //-Categories Product listing-
                CategoryHelper CategoryWiftHelper = new CategoryHelper();
                    List<Category> CategoryList = new List<Category>();

                    url = "http://www.shipping.example:8082/api/norrobex?lut=0";

                    // Categories come from DataDownloadCategoriesAndProduct and are written only
                    // when the list is non-empty.
                    CategoryList = webServ.DataDownloadCategoriesAndProduct<Category>(url);
                    if (CategoryList.Count > 0)
                    {
                        CategoryWiftHelper.SaveCategoryList(CategoryList);
                    }

                // Downloading NorroBex Cities from server
                List<eDAL.City> getcites = ProductWiftHelper.DownloadIntlNorrobexCites();
                // International cities are downloaded by the helper itself rather than through
                // WebService, then saved only if any came back.
                if (getcites.Count > 0)
                {
                    ProductWiftHelper.SaveNorrobexIntlCites(getcites);
                }
                    // Shown after all four steps, whether or not the SMS warning appeared.
                    MessageBox.Show("NorroBex Updated");


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same loader pattern as the discount update: UpdateNonCore runs through
        /// frmLoader, and "Done...!" follows once the dialog closes.
        /// </summary>
        private void updateNonCoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                    using (frmLoader q = new frmLoader(UpdateNonCore))
                    {
                        q.ShowDialog(this);
                    }
                    MessageBox.Show("Done...!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Updates non-core vendors, products, documents, product documents and rates, then
        /// apostille countries. Vendors, products and rates each send the highest lut stored for
        /// their table; for example, a product maximum of 42 builds "?lut=42&amp;a=0&amp;b=0". Both
        /// document lists always send lut=0. The closing message appears whenever no exception
        /// occurs, whatever the individual saves return.
        /// </summary>
        public void UpdateNonCore()
        {
            try
            {
                eDAL.NonCoreHelper noncoreHelper = new NonCoreHelper();
               
                WebService webServ = new WebService();
                string url = "";
                // All three luts are read before any download, so every request is built from the
                // table state at the start of the run.
                long lut = noncoreHelper.getMaxLutNonCoreVendor();
                if (lut == 0)
                {
                    lut = 0;
                }
                long lutProduct= noncoreHelper.getMaxLutNonCoreProduct();
                if (lutProduct == 0)
                {
                    lutProduct = 0;
                }
                long lutRate= noncoreHelper.getMaxLutNonCoreRate();
                if (lutRate == 0)
                {
                    lutRate = 0;
                }
                List<NonCoreVendor> vendorList = new List<NonCoreVendor>();
                url = "http://shipping.example:8082/api/noncore?lut=" + lut + "&a=0";
                vendorList = webServ.DataDownload<NonCoreVendor>(url);
                bool response = noncoreHelper.UpdateVendors(vendorList);

                List<NonCoreProduct> productList = new List<NonCoreProduct>();
                // Vendors and products share the noncore endpoint and differ only in the query
                // string: lut and a for vendors, lut, a and b for products.
                url = "http://shipping.example:8082/api/noncore?lut=" + lutProduct+ "&a=0&b=0";
                productList = webServ.DataDownload<NonCoreProduct>(url);
                bool response2 = noncoreHelper.UpdateProducts(productList);

               
                List<NonCoreDocs> doclist = new List<NonCoreDocs>();
                url = "http://shipping.example:8082/api/ServiceAttest?lut=0";
                doclist = webServ.DataDownload<NonCoreDocs>(url);
                // Moves the shared frmProg progress bar to 60 once the document list is
                // downloaded. No other step in this method touches the bar.
                frmProg.progressBar1.Value = 60;
                response = noncoreHelper.UpdateNoncoreDocs(doclist);

                List<NonCoreDocs> productDocs = new List<NonCoreDocs>();
                url = "http://shipping.example:8082/api/ServiceAttest?lut=0&a=0";
                productDocs = webServ.DataDownload<NonCoreDocs>(url);
                response2 = noncoreHelper.UpdateProductDocs(productDocs);

                List<NonCoreRates> rateList = new List<NonCoreRates>();
                // Rates use the ServiceAttest endpoint with the rate lut plus a and b. The two
                // document calls to the same endpoint send lut=0 and lut=0&a=0.
                url = "http://shipping.example:8082/api/ServiceAttest?lut="+ lutRate+ "&a=0&b=0";
                rateList = webServ.DataDownload<NonCoreRates>(url);
                bool response3 = noncoreHelper.UpdateNoncoreRates(rateList);

                eDAL.BookingHelper booking = new BookingHelper();
                // BookingHelper fetches the apostille countries itself, and they are written back
                // only when a non-null, non-empty list returns.
                List<eDAL.MofaApostilleCountries> apos = booking.GetApostilleCountries();
                if (apos != null && apos.Count > 0)
                {
                    booking.UpdateApostilleCountries(apos);
                }
                MessageBox.Show("Noncore & Service Attest updated.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Opens the discount report modelessly, creating a new instance on every click.
        /// </summary>
        private void discountReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDiscountReport frm = new frmDiscountReport();

            frm.StartPosition = FormStartPosition.CenterParent;

            frm.WindowState = FormWindowState.Normal;

            frm.Show();
        }
        /// <summary>
        /// Calls the static AddDummyCupon and reports its boolean result. No WebService call is
        /// made here.
        /// </summary>
        private void downloadCuponsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool response = eDAL.DiscountHelper.AddDummyCupon();

            if (response == true)
            {
                MessageBox.Show("Cupon dowloaded successfully.");
            }
            else
            {
                MessageBox.Show("FAILED..!\n\nCupon download failed.");
            }


        }

        /// <summary>
        /// Reads the running assembly's file version, then looks for AppUpdate.exe in the startup
        /// folder and starts it if present. The process then ends with exit code 0 in both cases,
        /// after the missing-file message is dismissed. Building the Version throws if FileVersion
        /// is null or malformed; that exception is shown and the application keeps running.
        /// </summary>
        private void updateApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                WebService webServ = new WebService();
                string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                bool filefound = false;

                FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);

                Version CurrentAppVersion = new Version(info.FileVersion);

                // Files are listed from Application.StartupPath, the same folder Process.Start
                // uses below. The name test uses ==, so it is case-sensitive and "appupdate.exe"
                // would not match.
                string[] files = System.IO.Directory.GetFiles(Application.StartupPath);

                foreach (string item in files)
                {
                    string path1 = System.IO.Path.GetFileName(item);
                    string destinationPath = System.IO.Directory.GetCurrentDirectory()+"\\AppUpdate.exe";

                    if (Path.GetFileName(item) == "AppUpdate.exe")
                    {
                        filefound = true;
                    }
                }

                if (filefound)
                {
                    Process.Start(Application.StartupPath + "\\AppUpdate.exe");
                }
                else
                {
                    MessageBox.Show("AppUpdate.exe is missing.\n\nPlease contact support team.");
                }
                
                // Runs after either branch, so the application closes even when the updater was
                // not found.
                Environment.Exit(0);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Passes a fixed download link to Process.Start, which on this framework opens it through
        /// the shell in the default browser. Failures, such as having no handler for the link, are
        /// shown in a message box.
        /// </summary>
        private void dotNetFramework45ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://download.microsoft.com/download/1/6/7/167F0D79-9317-48AE-AEDB-17120579F8E2/NDP451-KB2858728-x86-x64-AllOS-ENU.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Uses the same shell-open pattern as the installer item above, with a different fixed
        /// link.
        /// </summary>
        private void cRRuntime130232bitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://origin.softwaredownloads.sap.com/public/file/0020000002112622019");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same shell-open pattern with another fixed link.
        /// </summary>
        private void cR130264BitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://origin.softwaredownloads.sap.com/public/file/0020000002112602019");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same shell-open pattern for the 32-bit database setup link.
        /// </summary>
        private void db32bitSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://download.microsoft.com/download/8/D/D/8DD7BDBA-CEF7-4D8E-8C16-D9F69527F909/ENU/x86/SqlLocaLDB.MSI");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same shell-open pattern for the 64-bit database setup link.
        /// </summary>
        private void db64bitSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://download.microsoft.com/download/8/D/D/8DD7BDBA-CEF7-4D8E-8C16-D9F69527F909/ENU/x64/SqlLocalDB.MSI");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void internationalBookingDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally without an owner, so this handler blocks until the upload form closes.
            frmUploadIntl FRM = new frmUploadIntl();
            FRM.ShowDialog();
        }

        private void clearBooksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks the main form until the verification dialog closes.
            frmAdminVerification frm = new frmAdminVerification();
            frm.ShowDialog();
        }

        private void nonCourBookingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmNonCoreBooking frm = new frmNonCoreBooking();
            frm.ShowDialog();
        }

        private void nonCoreDataUploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUploadNonCore frm = new frmUploadNonCore();
            frm.ShowDialog();
        }

        private void manualBookingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // frmSalesPoint receives this main form instance through its constructor and is shown
            // modally.
            frmSalesPoint frm = new frmSalesPoint(this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Switches the shared frmProg bar to marquee style, shows it and checks connectivity
        /// before calling DownloadRefund. frmMtdRefund opens after DownloadRefund returns even when
        /// the download failed, because DownloadRefund reports its own errors and returns normally.
        /// </summary>
        private void mtdRefundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProg.progressBar1.Style = ProgressBarStyle.Marquee;
            frmProg.progressBar1.MarqueeAnimationSpeed = 50;
            frmProg.Show();
            // The reachability test is a blocking ping on the UI thread, so the progress form
            // stays up until a reply or timeout.
            if (IsPingReachable())
            {
                DownloadRefund();
                frmProg.Hide();
                frmMtdRefund frm = new frmMtdRefund();
                frm.ShowDialog();
            }
            else
            {
                frmProg.Hide();
                MessageBox.Show("Please connect to an internet before proceeding.", "Internet Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Returns true only for a successful echo reply from the public host. A timeout or any
        /// other status gives false, and any exception, such as a failed name lookup, is also
        /// turned into false.
        /// </summary>
        private static bool IsPingReachable()
        {
            try
            {
                return new Ping().Send("www.google.com").Status == IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Requests MTD refunds for comFunction.Express_Id, sending the highest stored lut. It
        /// parses the body as a JSON array, converts each element to MtdRefund, updates frmProg as
        /// it goes, and saves through MtdHelper when the list is non-empty. On error it hides
        /// frmProg and shows the message instead of rethrowing.
        /// </summary>
        public void DownloadRefund()
        {
            try
            {
                eDAL.MtdHelper genMtdHelper = new MtdHelper();
                List<MtdRefund> mtdRefundList = new List<MtdRefund>();
                long lut = genMtdHelper.getMaxLUT();

                string url = "http://www.shipping.example:8082/api/MtdRefund?express_id=" + comFunction.Express_Id + "&lut=" + lut+"&a=0&b=0&c=0";


                // Uses a raw HttpWebRequest rather than WebService. The call is a GET whose
                // ContentType and Accept are both set to text/json.
                HttpWebRequest request = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                request.Method = "GET";
                request.ContentType = "text/json";
                request.Accept = "text/json";

                StringBuilder output = new StringBuilder();
                // GetResponse throws a WebException for error statuses, and the catch below
                // handles it. A non-200 status that does not throw skips parsing, so nothing is
                // saved.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;


                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (StreamReader oReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        char[] cbuffer = new char[4097];
                        // Reads up to 4096 characters per pass. Read returns 0 at the end of the
                        // stream, which ends the loop with the whole body in output.
                        int byteRead = oReader.Read(cbuffer, 0, 4096);

                        while (byteRead > 0)
                        {
                            String boutput = new String(cbuffer, 0, byteRead);
                            output.Append(boutput);

                            byteRead = oReader.Read(cbuffer, 0, 4096);
                        }
                        // JArray.Parse throws if the body is not a JSON array, for example an
                        // object or an empty body, and that exception reaches the catch below.
                        JArray o = JArray.Parse(output.ToString());
                        int percent = 1;
                        int itemCount = o.Count;
                        frmProg.progressBar1.Maximum = 100;
                        foreach (var item in o)
                        {
                            MtdRefund newRefund = new MtdRefund();
                            mtdRefundList.Add(JsonConvert.DeserializeObject<MtdRefund>(item.ToString()));
                            if (percent > 99)
                            {
                                percent = 99;
                            }
                            frmProg.progressBar1.Value = percent;
                            // Computes an integer percentage of items processed. With 4 items,
                            // percent runs 1 to 4 and gives 25, 50, 75 and 100. An empty array
                            // never enters the loop, so itemCount 0 is never divided by.
                            var calPercentage = ((percent * 100) / itemCount);
                            var prog = calPercentage <= 100 ? calPercentage : 100;
                            frmProg.progressBar1.Value = prog;
                            percent++;
                            // DoEvents lets the progress bar repaint, since this loop runs on the
                            // UI thread.
                            Application.DoEvents();
                        }
                        // An empty array writes nothing, and the bar is set to 100 only after
                        // DownloadMtdRefund returns.
                        if (mtdRefundList.Count > 0)
                        {
                            genMtdHelper.DownloadMtdRefund(mtdRefundList);
                            frmProg.progressBar1.Value = 100;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Hides the progress form here, so the caller's later Hide has no further visible
                // effect.
                frmProg.Hide();
                MessageBox.Show(ex.Message);
            }
            





        }

        private void norrobexsBookingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FrmNorroBexs is shown modally and blocks the main form until closed.
            FrmNorroBexs FRM = new FrmNorroBexs();

            FRM.ShowDialog();
        }

        private void updateNorroBexProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            

        }


        private void attestationBookingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The attestation booking form is shown modally without an owner.
            frmNonCoreAttest FRM = new frmNonCoreAttest();
            FRM.ShowDialog();
        }

        private void MenuStrip_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void noncoreReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmNoncoreReport FRM = new FrmNoncoreReport();

            // Skips opening when any MDI child is already an FrmNoncoreReport, so only one such
            // report window is shown at a time. Otherwise the new form becomes an MDI child of
            // this form.
            if (MdiChildren.Any(f => f is FrmNoncoreReport))
            {
                // Form is already open
            }
            else
            {
                FRM.MdiParent = this;
                FRM.StartPosition = FormStartPosition.CenterParent;

                FRM.WindowState = FormWindowState.Normal;

                FRM.Show();
            }

        }

        private void updateNorroBexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            try
            {
                // Uses the same loader pattern as the other updates, but no completion message
                // follows because UpdateNorroBex shows its own.
                using (DravoLio.frmLoader q = new frmLoader(UpdateNorroBex))
                {
                    q.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void cODBookingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the COD form after its modal dialog closes.
                using (frmCod frm = new frmCod())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cODShipperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the COD shipper form modally. Errors from constructing or showing it are
                // reported in a message box.
                frmCodShipper codShipperObj = new frmCodShipper();
                codShipperObj.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
