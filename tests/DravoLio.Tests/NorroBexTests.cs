/*
 * Drives the NorroBex booking form end to end through frmMain's menu item, then checks the
 * database rows and the slip file it leaves behind. It reaches the form's private controls and
 * handlers by reflection. Seed runs frmMain's update jobs and the CN download, then sets the
 * session globals the form reads. Run starts two WinForms timers before clicking the menu item,
 * because the click only returns once the form closes. One timer records and closes message boxes
 * and cancels confirmations; the other runs the test's steps one per tick and finally closes the
 * form. Both facts call Seed before Run and read the results back through Query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eDAL;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>
    /// frmMain's NorroBex Booking item opens FrmNorroBexs; a gift of a category's products with a
    /// same-day VAS (allowed before noon by the central ServerTime) is saved and its slip printed.
    /// </summary>
    [Collection("db")]
    public class NorroBexTests
    {
        /// <summary>
        /// Runs the SQL on the program's connection string and returns only the first table;
        /// callers build the SQL by pasting the CN text in.
        /// </summary>
        static DataTable Query(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        /// <summary>
        /// An unknown field name makes GetField return null, so the call fails with a
        /// NullReferenceException rather than returning a default.
        /// </summary>
        static T C<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);

        /// <summary>The session a login sets; frmMain's Updates (cities, system, VAS, NorroBex) and the CN books' download.</summary>
        static void Seed()
        {
            // The main window is needed only to run the update jobs and the download, and it is
            // disposed before the booking test opens its own.
            using (var main = SyncTests.Main())
            {
                // Each job is a public frmMain method looked up by name and invoked with no
                // arguments, in the listed order, with the whole loop wrapped in
                // SyncTests.Answering.
                SyncTests.Answering(() => { foreach (var job in new[] { "UpdateCity", "UpdateSystem", "UpdateVas", "UpdateNorroBex" }) typeof(frmMain).GetMethod(job).Invoke(main, null); });
                SyncTests.Download(main);
            }
            // These are set after the main window is gone, so they are the session values the
            // booking form sees when Run opens it.
            comFunction.d_Province = "S"; comFunction.U_Name = "tester";
        }

        /// <summary>
        /// Opens the form through frmMain's menu item and runs the steps on a timer (a step returning
        /// false is tried again); message boxes are read and closed. Returns their texts.
        /// </summary>
        static List<string> Run(params Func<Form, bool>[] steps)
        {
            var msgs = new List<string>();
            int next = 0;
            var closer = new Timer { Interval = 100 };   // a step's message box is modal: closed by its own timer
            closer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because closing a box while
                // enumerating Application.OpenForms would change the collection.
                var forms = Application.OpenForms.Cast<Form>().ToList();
                // Message boxes are matched by type name, and their text is rebuilt by joining
                // every private string field, so the recorded text may carry more than the
                // caption.
                foreach (var box in forms.Where(f => f.GetType().Name == "MessageBoxForm"))
                {
                    msgs.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(box))).Trim());
                    box.Close();
                }
                // A confirmation is recorded as the word "confirm" and answered with Cancel; the
                // gift test asserts this word appears.
                foreach (var confirm in forms.OfType<FrmConfirmationMessage>()) { msgs.Add("confirm"); confirm.btnCancel.PerformClick(); }
            };
            var driver = new Timer { Interval = 300 };
            driver.Tick += (s, e) =>
            {
                var frm = Application.OpenForms.OfType<FrmNorroBexs>().FirstOrDefault();
                // A step runs only when the NorroBex form is the sole open form, so nothing acts
                // while a box raised by the previous step is still up.
                if (frm == null || Application.OpenForms.Count > 1) return;
                // After the last step, fields the form checks on Close are refilled and the form
                // is closed, which ends the menu click and lets Run return.
                if (next == steps.Length)
                {
                    C<TextBox>(frm, "txt_cons_mob").Text = "03001234567";   // Mono validates hidden fields on Close too
                    C<TextBox>(frm, "txt_FromAdd").Text = "Flat 4, Tower 5, Sample Road, Karachi";
                    frm.Close();
                }
                else if (steps[next](frm)) next++;
            };
            // Both timers must run before the click, since the click blocks until the form is
            // closed.
            closer.Start();
            driver.Start();
            // frmMain is never shown; only its menu item is used to open the booking form.
            var main = new frmMain();
            ((ToolStripMenuItem)typeof(frmMain).GetField("norrobexsBookingToolStripMenuItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
            // The timers are disposed only after the form has closed, so none tick afterwards.
            closer.Dispose();
            driver.Dispose();
            main.Dispose();
            return msgs;
        }

        [Fact]
        public void Gift_booking_is_saved_and_its_slip_printed()
        {
            // Each fact seeds on its own, so the result does not depend on which fact ran first.
            Seed();
            // The print folder is emptied so that exactly one NorroBexSlip file exists later, as
            // the Single call requires.
            if (Directory.Exists(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder))
                Directory.Delete(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder, true);
            // The first step records the CN shown on opening; the last step waits until the box
            // shows a different one.
            string cnOnForm = null;
            var msgs = Run(
                f => { cnOnForm = C<TextBox>(f, "txt_cnno").Text; C<ComboBox>(f, "cmb_City").SelectedValue = "1"; return true; },
                f => { C<ComboBox>(f, "cmb_vas").SelectedValue = 17; C<Button>(f, "btnAddVas").PerformClick(); return true; },
                f => { C<ComboBox>(f, "cmb_Category").SelectedValue = 1; return true; },
                f =>
                {
                    var products = C<ComboBox>(f, "cmb_Products");
                    products.SelectedValue = 9001L;
                    // Setting SelectedValue from code does not move focus, so the Validating
                    // handler is invoked directly for the product to be taken up before it is
                    // added.
                    f.GetType().GetMethod("cmb_Products_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { products, new System.ComponentModel.CancelEventArgs() });
                    C<TextBox>(f, "txtQty").Text = "2";
                    C<Button>(f, "btnProdutAdd").PerformClick();
                    return true;
                },
                f =>
                {
                    // Receiver and sender details are filled in before Book is pressed.
                    C<MaskedTextBox>(f, "txt_Mobto").Text = "03001234567"; C<TextBox>(f, "txt_ToName").Text = "Sample Receiver";
                    C<TextBox>(f, "txt_AddTo").Text = "House 1, Street 2, Block 3, Sample Town";
                    C<MaskedTextBox>(f, "txt_FromMob").Text = "03007654321"; C<TextBox>(f, "txt_FromName").Text = "Sample Sender";
                    C<TextBox>(f, "txt_FromAdd").Text = "Flat 4, Tower 5, Sample Road, Karachi";
                    C<Button>(f, "btnBook").PerformClick();
                    return true;
                },
                f => C<TextBox>(f, "txt_cnno").Text != cnOnForm);   // saved, printed, next CN fetched

            // The CN the form showed must come from the downloaded series 100-000-0xx.
            Assert.Matches("^100-000-0[0-9][0-9]$", cnOnForm);   // the downloaded CASH book
            // The database key is "KH" plus the digits without dashes; for example, "100-000-012"
            // becomes "KH100000012".
            string cn = "KH" + cnOnForm.Replace("-", "");
            // Booking raised a confirmation, which the closer timer cancelled.
            Assert.Contains("confirm", msgs);
            var vas = Query("select Vas_Id, Vas_Amount from Vas_Booking_Detail where CN_Number = '" + cn + "'").Rows.Cast<DataRow>().ToList();
            bool sameDayAllowed = DateTime.Now.Hour < 12;   // the server's clock: after noon the code refuses same-day delivery
            // A VAS row with id 17 exists exactly when the booking ran before noon.
            Assert.Equal(sameDayAllowed, vas.Any(r => r["Vas_Id"].ToString() == "17"));
            if (!sameDayAllowed) Assert.Contains("Same Day Delivery is not Allowed After 12:00 PM", msgs);
            // The sum of all saved VAS amounts is the extras figure the booking row must carry;
            // with no VAS rows it is 0.
            int extras = vas.Sum(r => Convert.ToInt32(r["Vas_Amount"]));
            var bk = Query("select status, dest_city_id, pcs, rate, extras, amount, gst_per from booking_info where cn_number = '" + cn + "'").Rows[0];
            Assert.Equal("RC", bk["status"].ToString());
            // Every value is compared as a whole number, so with extras 0 the expected amount is
            // "5000", and with extras 100 it is "5100".
            Assert.Equal(new[] { "1", "2", "5000", extras.ToString(), (5000 + extras).ToString(), "13" },
                new[] { bk["dest_city_id"], bk["pcs"], bk["rate"], bk["extras"], bk["amount"], bk["gst_per"] }.Select(v => Convert.ToDecimal(v).ToString("0")));
            var item = Query("select Qty, ProductNetAmount, ProductGstAmount, ServiceNetAmount, ServiceGstAmount from NorroBexBookingDetails where CN_Number = '" + cn + "'").Rows[0];
            // The detail row's columns are joined in the selected order: the quantity 2 followed
            // by the product and service net and GST amounts.
            Assert.Equal("2 4071 529 354 46", string.Join(" ", item.ItemArray));
            // Single fails if the booking printed no slip or more than one.
            string slip = File.ReadAllText(Directory.GetFiles(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder, "NorroBexSlip*").Single());
            Assert.Contains(cn, slip);
            Assert.Contains("CHOCOLATE CAKE - CK-1", slip);
            // The same-day VAS line appears on the slip only when the VAS row was saved.
            Assert.Equal(sameDayAllowed, slip.Contains("SAME DAY DELIVERY - GSSD (VAS)"));
        }

        [Fact]
        public void Missing_destination_and_a_booked_cn_are_refused()
        {
            // Seeding brings in the CN book that the booked CN is taken from.
            Seed();
            string booked = new BookingHelper().GetMaxCN("CASH");   // a downloaded CN, booked (RC) as a booking leaves it
            // Marks that CN as RC in booking_info, the status a completed booking leaves.
            SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, "update booking_info set status = 'RC' where cn_number = 'KH" + booked + "'");
            // The number of RC rows is noted so the test can show the refused attempts saved
            // nothing.
            int rc = Query("select * from booking_info where status = 'RC'").Rows.Count;
            bool cancelled = false;
            var msgs = Run(
                f => { C<Button>(f, "btnBook").PerformClick(); return true; },
                f =>
                {
                    var cn = C<TextBox>(f, "txt_cnno");
                    cn.Text = booked;
                    var e = new System.ComponentModel.CancelEventArgs();
                    // The handler is invoked directly, and its CancelEventArgs shows whether the
                    // form refused the number.
                    f.GetType().GetMethod("txt_cnno_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { cn, e });
                    cancelled = e.Cancel;
                    cn.Text = "";
                    return true;
                });
            // The form's CN validation refused the number that was already booked.
            Assert.True(cancelled);
            // Pressing Book with no city chosen gives the first message, and the booked CN gives
            // the second.
            Assert.Equal(new[] { "Please Select Destination", "Consignment No already Booked" }, msgs.Take(2));
            // No booking was saved by either attempt.
            Assert.Equal(rc, Query("select * from booking_info where status = 'RC'").Rows.Count);
        }
    }
}
