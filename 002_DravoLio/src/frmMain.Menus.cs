/*
 * Menu handlers of the main form: most open a dialog modally, and the update items run a routine
 * inside frmLoader. frmLoader rethrows the routine's exception from ShowDialog, so each handler's
 * catch shows it and the success message is skipped. UpdateApplicationNew updates the program in
 * place. It downloads a ZIP, extracts it into the express folder and moves the files it replaces
 * into backup_dir. It then copies the new files into the start folder, launches the executable
 * again and exits. Dispose releases the designer components before the base form.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Data.OleDb;
using Newtonsoft.Json;
using eDAL;
using System.Net;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DravoLio
{
    public partial class frmMain : Form
    {
        #region Components

        #endregion
        private void updateCODToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // If UpdateCOD throws, ShowDialog rethrows the exception here, so "COD Updated!"
                // appears only after a run without errors.
                using (frmLoader frm = new frmLoader(UpdateCOD))
                {
                    frm.ShowDialog(this);
                }
                MessageBox.Show("COD Updated!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void voidCODCNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmCodCNVoid frm = new frmCodCNVoid();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void onlineTrackingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmTracking frm = new frmTracking();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void hBLKonnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmHBL frm = new frmHBL();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void cODSaleReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmCODSaleReport frm = new frmCODSaleReport();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void dayEndAccountsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmDayEndAccountsReport frm = new frmDayEndAccountsReport();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void dayEndOperationsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmDayEndOpperationReport frm = new frmDayEndOpperationReport();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void dayEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmDayEndNonCore frm = new frmDayEndNonCore();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void linkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frm1Link frm = new frm1Link();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void dropOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmDropOff frm = new frmDropOff();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

            try
            {
                frmOneLinkReport frm = new frmOneLinkReport();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }



        }
        private void updateOSARateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the COD update: a failure inside updateOSARates reaches the
                // catch instead of the success message.
                using (frmLoader frm = new frmLoader(updateOSARates))
                {
                    frm.ShowDialog(this);
                }
                MessageBox.Show("OSA Rates Updated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Downloads the OSA rate list from the rates service and passes it to
        /// OSAHelper.UpdateOSARates. Any download or update exception propagates to the caller,
        /// which is frmLoader here.
        /// </summary>
        public void updateOSARates()
        {
            List<OSARate> osarateList = new List<OSARate>();
            var url = "http://rates.example:8082/api/osarates";
            OSAHelper osaHelper = new OSAHelper();
            WebService ws = new WebService();
            osarateList = ws.DataDownload<OSARate>(url);
            bool urlFound = osaHelper.UpdateOSARates(osarateList);
            frmProg.progressBar1.Value = 20;
            // This runs on the UI thread because frmLoader invokes its action through BeginInvoke.
            // DoEvents lets the window repaint after the progress change.
            Application.DoEvents();
        }
        private void internaionalCitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmUploadExcel frm = new FrmUploadExcel();
            frm.ShowDialog();
        }
        private void updateApplicationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // UpdateApplicationNew catches its own exceptions and exits the application on
            // failure, so frmLoader never has an error to rethrow here.
            using (frmLoader frm = new frmLoader(UpdateApplicationNew))
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Order matters: download, prepare the folders, extract, back up the current files, copy
        /// the new files, then restart. Each step relies on the previous one having finished.
        /// </summary>
        public void UpdateApplicationNew()
        {

            try
            {
                BookingHelper bookingHelper = new BookingHelper();
                List<eDAL.UpdateModel> allUpdateURLs = bookingHelper.getAllAppUpdateUrls();
                // Chooses, from all update records, the one for this station's city. Its
                // rms_app_link is the address the package is downloaded from.
                UpdateModel update = bookingHelper.getCityWiseUpdateURL(comFunction.d_city_id, allUpdateURLs);
                string url = update.rms_app_link;
                var webReq = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                webReq.Method = "GET";
                webReq.ContentType = "text/xml";
                bool isZip = false;
                string fileName = "";
                using (HttpWebResponse webResponse = (HttpWebResponse)webReq.GetResponse())
                {
                    // Any status other than OK skips the whole update, and the loader simply
                    // closes.
                    if (webResponse != null && webResponse.StatusCode.ToString() == "OK")
                    {
                        var headers = webResponse.Headers;
                        using (Stream inputStream = webResponse.GetResponseStream())
                        {
                            long totalSize = webResponse.ContentLength;
                            int bufferSize = 1024 * 4;

                            // The body is written to express.zip in the start folder only when the
                            // response content type contains "ZIP", checked case-insensitively.
                            if (webResponse.ContentType.ToUpper().Contains("ZIP"))
                            {
                                isZip = true;
                                fileName = Application.StartupPath + @"\" + "express.zip";
                                using (FileStream fileStream = File.Create(fileName))
                                {
                                    byte[] buffer = new byte[bufferSize];

                                    // Current position of bytes downloaded
                                    int bytesSize = 1;
                                    long downloadedBytes = 0;
                                    // Perform loop to download file in chunks
                                    while ((bytesSize = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        downloadedBytes += bytesSize;

                                        if (bytesSize > 0)
                                        {
                                            fileStream.Write(buffer, 0, bytesSize);
                                            // The download runs on the UI thread, so DoEvents
                                            // between chunks keeps the loader window responsive.
                                            Application.DoEvents();
                                        }
                                    }
                                    Application.DoEvents();
                                    fileStream.Close();
                                    inputStream.Close();
                                }
                            }
                        }
                        // express receives the extracted files and backup_dir receives the files
                        // they replace. Each folder is emptied of its top-level files, or created
                        // if missing, so files from an earlier run do not mix in.
                        DirectoryInfo dInfo = new DirectoryInfo(Application.StartupPath + @"\" + "express");
                        DirectoryInfo dInf = new DirectoryInfo(Application.StartupPath + @"\" + "backup_dir");
                        if (dInfo.Exists)
                        {
                            foreach (FileInfo file in dInfo.GetFiles())
                            {
                                file.Delete();
                            }
                        }
                        if (!dInfo.Exists)
                        {
                            dInfo.Create();
                        }
                        if (dInf.Exists)
                        {
                            foreach (FileInfo file in dInf.GetFiles())
                            {
                                file.Delete(); 
                            }
                        }
                        if (!dInf.Exists)
                        {
                            dInf.Create();
                        }
                        // The file list is taken from express after extraction, and it drives both
                        // loops below. Only top-level files are listed, so subfolders in the
                        // package are not copied.
                        Unzip unzip = new Unzip(fileName);
                        unzip.ExtractToDirectory(dInfo.FullName);
                        FileInfo[] Files = dInfo.GetFiles();
                        TimeSpan timeSpn = TimeSpan.FromSeconds(2);
                        foreach (FileInfo file in Files)
                        {

                            string dest = (Application.StartupPath + @"\" + file.Name);
                            if (File.Exists(dest))
                            {
                                File.Move(dest, dInf + @"\" + file.Name);
                            }
                        }
                        // The copy overwrites, so a new file replaces any file still present in
                        // the start folder, and files with new names are added beside the existing
                        // ones.
                        foreach (FileInfo file in Files)
                        {
                            string dest = (Application.StartupPath + @"\" + file.Name);
                            File.Copy(file.FullName, dest, true);
                        }
                        // A new instance is started from the updated files before this one exits.
                        // Without the exit, the old and new instances would run together.
                        System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "DravoLio.exe"));
                        Application.Exit();
                    }
                }
            }
            catch (Exception ex)
            {
                // A WebException gets a connection message, and any other error shows its own
                // text. Every failure ends the application, including one after the folders or
                // files have been changed.
                MessageBox.Show(this, ex is WebException ? "Please check your Internet Connection!" : ex.Message, "App Update Failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }
        private void cODReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCODReturn frm = new frmCODReturn();
            frm.ShowDialog();
        }
        private void cODRetailLCSCNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCodElroliaCn frm = new frmCodElroliaCn();
            frm.ShowDialog();

        }
        private void clearCODBooksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BookingHelper bookingHelper = new BookingHelper();
                // All pending COD books are removed at once, with no confirmation step. The
                // success message appears only if the call does not throw.
                bookingHelper.DeleteAllPendingCODBooks();

                MessageBox.Show("Pending COD books Cleared successfully");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void viewTicketsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmViewComplaintTickets frm = new frmViewComplaintTickets();
            frm.ShowDialog();
        }
        private void complaintTicketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmComplaints frm = new frmComplaints();
            frm.ShowDialog();
        }
        private void onlineTrackingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmTracking frm = new frmTracking();
            frm.ShowDialog();
        }
        private void dayEndMenifestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDayEndMenifest frm = new frmDayEndMenifest();
            frm.ShowDialog();
        }
        #region Disposing
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when disposing is true. The finally block
            // makes sure base.Dispose runs even if that throws.
            try
            {
                if (disposing)
                {
                    if ((components != null))
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
