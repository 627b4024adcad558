/*
 * These xUnit tests drive the application's WinForms forms through reflection to check data
 * exchange between the local SQL database and a central MySQL database. Scalar and Exec work on
 * the local database, while Central opens its own connection to the central one. Main builds a
 * logged-in frmMain, and Answering runs an action while a UI timer closes and records each message
 * box it raises. Each test seeds rows, invokes one private job or handler, then checks local sync
 * flags or central rows. The shared "db" collection makes xUnit run these tests one after another
 * against the same databases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eDAL;
using MySql.Data.MySqlClient;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>Data exchange with the central stand-in through frmMain's own jobs, with a logged-in session.</summary>
    [Collection("db")]
    public class SyncTests
    {
        /// <summary>
        /// Instance members of both visibilities, so the helpers can reach private controls and
        /// handlers; an unknown name makes GetField or GetMethod return null and the helper then
        /// throws.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static object Field(object o, string name) => o.GetType().GetField(name, All).GetValue(o);
        static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);
        /// <summary>
        /// Convert.ToString turns a count into text such as "0", so assertions compare strings; a
        /// null or DBNull result becomes "".
        /// </summary>
        static string Scalar(string sql) => Convert.ToString(SqlHelper.ExecuteScalar(GlobalVariables.connString, CommandType.Text, sql));
        static void Exec(string sql) => SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, sql);

        /// <summary>
        /// Each call opens and disposes a fresh MySQL connection; for an UPDATE, ExecuteScalar
        /// yields null and Convert.ToInt64 turns that into 0, so the same helper serves statements
        /// that return nothing.
        /// </summary>
        static long Central(string sql)
        {
            using (var c = new MySqlConnection(GlobalVariables.TeldefenServerconnString))
            {
                c.Open();
                return Convert.ToInt64(new MySqlCommand(sql, c).ExecuteScalar());
            }
        }

        /// <summary>frmMain as a login leaves it (its timers stopped, so only the job under test runs).</summary>
        internal static frmMain Main()
        {
            // The session globals are set before the form is built; express centre 101 matches the
            // express_id that the seeded bookings and the COD check use.
            comFunction.d_city_id = "1"; comFunction.d_city = "KARACHI"; comFunction.d_City_code = "KH";
            comFunction.Express_Id = 101; comFunction.ExpressName = "KHI Express Centre"; comFunction.U_Id = "1"; comFunction.user_employee_no = 9001;
            var main = new frmMain();
            // The three named timers are WinForms timers, while logtimer is a System.Timers.Timer,
            // which is why it needs its own cast.
            foreach (var t in new[] { "TimerWork", "timerAWB", "timerAlert" }) ((Timer)Field(main, t)).Enabled = false;
            ((System.Timers.Timer)Field(main, "logtimer")).Enabled = false;
            return main;
        }

        /// <summary>Runs the action, closing (and collecting) the message boxes it shows.</summary>
        internal static List<string> Answering(Action action)
        {
            var texts = new List<string>();
            // A WinForms timer ticks only while this thread pumps messages, which a modal message
            // box does; that lets the tick close a box that is blocking action.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The matches are copied with ToList first, because closing a form changes
                    // Application.OpenForms during enumeration.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // The text is every string field of the box joined with spaces, so callers
                        // match it with Contains rather than equality.
                        texts.Add(string.Join(" ", f.GetType().GetFields(All).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        f.Close();
                    }
                };
                timer.Start();
                // The action runs synchronously; once the timer is disposed, boxes shown
                // afterwards are no longer answered.
                action();
            }
            return texts;
        }

        /// <summary>
        /// Any row with the same CN is deleted first so reruns don't collide; the new row has sync
        /// = 0, so it is pending. manual fills is_manual and express fills express_id.
        /// </summary>
        static void Booking(string cn, int manual, int express)
        {
            Exec($"delete from booking_info where cn_number = '{cn}'");
            Exec($@"insert into booking_info (CN_NUMBER, book_type_code, Book_date, Book_Time, cour_id, cour_name, name_to, add_To, mobile_To, name_from, add_From, mobile_From, Item, dec_value,
                insurance_value, Hight, width, length, dim_Weight, weight, pcs, rate, extras, amount, client_id, shipment_type_id, area_id, dest_city_id, user_id, station_id, sync, status, lut,
                express_id, express_name, is_manual, discount, gst, net_amount, gross_amount, is_print, insurance_amount) values ('{cn}', 'ON', '2025-01-15', '12:00', 1, 'tester', 'Receiver',
                'Lahore', '03001234567', 'Sender', 'Karachi', '03007654321', 'DOCUMENTS', 100, 0, 1, 1, 1, 0.5, 0.5, 1, 250, 0, 250, '999999', 1, 3, 2, 1, 1, 0, 'RC', 1, {express},
                'KHI Express Centre', {manual}, 0, 32, 218, 250, 1, 0)");
        }

        /// <summary>
        /// Timer1_Tick is called directly, so the upload runs once without waiting for the form's
        /// timer, and the result is read from the status label.
        /// </summary>
        internal static string Upload()
        {
            using (var form = new frmUpload())
            {
                Answering(() => Call(form, "Timer1_Tick", null, EventArgs.Empty));
                return ((Label)Field(form, "lblStatus")).Text;
            }
        }

        [Fact]
        public void Upload_consignments_posts_pending_rows_and_marks_them_synced()
        {
            // Marking every existing booking as synced leaves the seeded rows as the only pending
            // ones.
            Exec("update booking_info set sync = 1");
            Booking("71000000001", 0, 101);
            Booking("71000000002", 1, 101);
            Exec("delete from Discount_Booking_Detail where CN_Number = '71000000001'");
            Exec("insert into Discount_Booking_Detail (CN_Number, Discount_Code, Discount_Type, Discount_Amount, Trans_Id, Activity, Sync, Lut) values ('71000000001', 'D10', 'CASH', 25, 1, getdate(), 0, 1)");

            Assert.Equal("Data uploaded successfully.", Upload());
            // The prefix '7100000000%' covers both seeded CNs.
            Assert.Equal("0", Scalar("select count(*) from booking_info where cn_number like '7100000000%' and sync = 0"));
            Assert.Equal("1", Scalar("select sync from Discount_Booking_Detail where CN_Number = '71000000001'"));
            // An ordinary booking is checked in ul_booking, and the is_manual = 1 one in
            // ul_manual_booking on the next line.
            Assert.True(Central("select count(*) from central.ul_booking where k = '71000000001'") > 0);
            Assert.True(Central("select count(*) from central.ul_manual_booking where k = '71000000002'") > 0);
        }

        [Fact]
        public void Upload_answered_with_a_failure_status_leaves_the_rows_unsynced()
        {
            Exec("update booking_info set sync = 1");
            Booking("71000000009", 0, 999);   // an express centre the central data lacks: the server answers status 0

            Assert.Equal("Online data uploading failed...", Upload());
            Assert.Equal("0", Scalar("select sync from booking_info where cn_number = '71000000009'"));
            // The row is reset to synced so it does not stay pending and get picked up by later
            // upload tests.
            Exec("update booking_info set sync = 1 where cn_number = '71000000009'");
        }

        [Fact]
        public void Background_worker_uploads_pending_data_on_its_progress_report()
        {
            Exec("delete from Discount_Booking_Detail where CN_Number = '71000000021'");
            // Both the discount row and the attestation row are seeded with sync 0 so the worker
            // finds pending data in each table.
            Exec("insert into Discount_Booking_Detail (CN_Number, Discount_Code, Discount_Type, Discount_Amount, Trans_Id, Activity, Sync, Lut) values ('71000000021', 'D10', 'CASH', 25, 1, getdate(), 0, 1)");
            Exec("delete from Service_Attest_Booking where CN_NUMBER = '71000000022'");
            Exec(@"insert into Service_Attest_Booking (CN_NUMBER, Trans_Id, Booking_Type, Book_Date, Book_Time, Express_Id, Vendor_Id, Product_Id, Customer_Name, Unit_Price, Quantity, Leopard_Rate,
                Gross_Amount, City_Id, Dest_City_Id, user_id, sync, Vas) values ('71000000022', 1, 'ATTEST', '2025-01-15', '12:00', 101, 1, 1, 'Customer', 500, 1, 200, 700, '1', '2', '1', 0, 0)");
            using (var main = Main())
            {
                // Creating frmMain's controls gives this thread a WinForms synchronization
                // context, so the worker's progress and completion events come back here and only
                // run while messages are pumped.
                var worker = (BackgroundWorker)Field(main, "bgWorker");
                var done = false;
                worker.RunWorkerCompleted += (s, e) => done = true;
                Answering(() =>
                {
                    worker.RunWorkerAsync();
                    // The loop pumps messages for at most 600 × 50 ms, about 30 seconds, and stops
                    // early once RunWorkerCompleted sets done; a timeout still falls through to
                    // the assertions.
                    for (int i = 0; i < 600 && !done; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                });
            }
            Assert.Equal("1", Scalar("select Sync from Discount_Booking_Detail where CN_Number = '71000000021'"));
            Assert.Equal("1", Scalar("select sync from Service_Attest_Booking where CN_NUMBER = '71000000022'"));
            // Besides sync, the attestation row's Detail_Sync must also be set.
            Assert.Equal("1", Scalar("select Detail_Sync from Service_Attest_Booking where CN_NUMBER = '71000000022'"));
        }

        [Fact]
        public void Update_jobs_fill_the_local_tables_and_a_second_run_updates_them()
        {
            string[] tables = { "city", "province", "zone_color", "shipment_codes", "Reasons", "Mtd_Commision", "users", "cod_city", "Dynamic_Tariff_Discount" };
            // The counts become one string such as "12,4,7", so the two runs can be compared in a
            // single assertion.
            Func<string> counts = () => string.Join(",", tables.Select(t => Scalar("select count(*) from " + t)));
            string first = null;
            // The second run must leave the same counts, so a repeated update changes rows instead
            // of adding duplicates.
            for (int run = 0; run < 2; run++)
                using (var main = Main())
                {
                    var said = Answering(() => { foreach (var job in new[] { "UpdateCity", "UpdateSystem", "RefreshUsers", "UpdateCOD", "UpdateDiscount" }) Call(main, job); });
                    Assert.Contains(said, m => m.Contains("System Updated"));
                    // "rror" matches both "Error" and "error".
                    Assert.DoesNotContain(said, m => m.Contains("rror"));
                    if (first == null) first = counts(); else Assert.Equal(first, counts());
                }
            // This is an exact element match, so any table whose count is "0" (that is, left
            // empty) fails the test.
            Assert.DoesNotContain("0", first.Split(','));
            Assert.Equal("1", Scalar("select count(*) from users where user_name = 'tester'"));
            var dynamic = new DiscountHelper().getDynamicTariffDiscounts().Single(d => d.Id == 1);
            // The tuple compares range, shipment type and discount code of the dynamic discount
            // with Id 1 in one assertion.
            Assert.Equal(("C", 2, "DYN-C"), (dynamic.range, dynamic.shp_type, dynamic.Discount_Code));
        }

        /// <summary>frmMain's Update menu item opens frmDownload; its Download button brings the branch's consignment books (the messages shown are returned).</summary>
        internal static List<string> Download(frmMain main) => Download(() => Call(main, "UpdateToolStripMenuItem_Click_1", null, EventArgs.Empty));

        /// <summary>Presses Download on the frmDownload that open shows.</summary>
        internal static List<string> Download(Action open)
        {
            // Polling every 200 ms finds the first visible frmDownload; the timer stops before
            // pressing the button, so the button is pressed only once.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmDownload>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    timer.Stop();
                    Call(f, "btnDownload_Click", null, EventArgs.Empty);
                };
                // Starting this timer inside Answering lets both timers tick while open shows the
                // form, and the download's message boxes are closed and returned.
                return Answering(() => { timer.Start(); open(); });
            }
        }

        [Fact]
        public void Download_brings_the_express_centres_consignment_books_and_a_withdrawn_one_goes()
        {
            using (var main = Main())
                Assert.Contains("Download completed.", string.Join("|", Download(main)));
            // Local CNs are stored without the city prefix shown centrally, so 'KH' is prepended
            // when addressing central.cn_book.
            string cash = new BookingHelper().GetMaxCN("CASH");
            Assert.Matches("^1000000[0-9][0-9]$", cash);
            Assert.Matches("^8000000[0-9][0-9]$", new BookingHelper().GetMaxCN("DETAIN"));
            // The download must not bring rows with the 'LH' prefix.
            Assert.Equal("0", Scalar("select count(*) from booking_info where cn_number like 'LH%'"));
            Assert.Matches("^9100000[0-9][0-9]$", new CODBookingHelper().GetMaxCodCN("DETAIN", 101));
            Assert.Equal("0", Scalar("select count(*) from cod_booking_detail where cn_number in ('KH900000099', 'LH900000001')"));

            // The highest cash book is marked 'DL' centrally, so the next download must remove it
            // locally.
            Central($"update central.cn_book set Status = 'DL', LUT = 9999 where CN_NUMBER = 'KH{cash}'");
            try
            {
                using (var main = Main()) Download(main);
                Assert.Equal("0", Scalar($"select count(*) from booking_info where cn_number = 'KH{cash}'"));
                // For example, if cash was 100000050, after the withdrawal GetMaxCN must report
                // 100000051.
                Assert.Equal(long.Parse(cash) + 1, long.Parse(new BookingHelper().GetMaxCN("CASH")));
            }
            finally { Central($"update central.cn_book set Status = 'CB', LUT = 0 where CN_NUMBER = 'KH{cash}'"); }
        }

        [Fact]
        public void Dollar_rate_is_updated_and_shown_by_its_form()
        {
            string shown = null;
            using (var main = Main())
            using (var timer = new Timer { Interval = 100 })
            {
                // The rate is fetched first; the menu click then opens frmDollarRate, whose label
                // the timer reads before closing the form.
                Call(main, "UpdateDollarRate");
                timer.Tick += (s, e) => { var f = Application.OpenForms.OfType<frmDollarRate>().FirstOrDefault(x => x.Visible); if (f != null) { shown = ((Label)Field(f, "lblRate")).Text; f.Close(); } };
                timer.Start();
                Call(main, "updateDollarRateToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            // The rate row is keyed by the last day of the current month.
            Assert.Equal("280.25", Scalar("select rate from Dollar_Rates where ratemonth = eomonth(getdate())"));
            Assert.Equal("280.25", shown);
        }

        [Fact]
        public void Settings_are_saved_to_setting_json_and_applied_to_the_session_and_the_AWB_timer()
        {
            // A fresh temporary working directory is used because setting.json is looked up
            // relative to the current directory.
            string dir = Directory.GetCurrentDirectory(), tmp = Path.Combine(Path.GetTempPath(), "dravolio-settings-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            Directory.SetCurrentDirectory(tmp);
            try
            {
                using (var main = Main())
                using (var form = new frmAppSettings { Owner = main })
                {
                    Action save = () => Call(form, "btnUsePrinter_Click", null, EventArgs.Empty);
                    // With no printer selected, saving only warns and writes no file.
                    Assert.Contains(Answering(save), m => m.Contains("Please select a printer."));
                    Assert.False(File.Exists("setting.json"));

                    var printers = (ListBox)Field(form, "listBox1");
                    printers.Items.Add("Slip Printer");
                    printers.SelectedIndex = 0;
                    ((TextBox)Field(form, "txtSeconds")).Text = "30";
                    Assert.Contains(Answering(save), m => m.Contains("Settings saved successfully"));
                    Assert.Equal("Slip Printer", AppSetting.GetSettings().DefaultPrinter);
                    Assert.Equal(("Slip Printer", 30000), (comFunction.DefaultPrinterName, comFunction.AtuoFetchAWBDuration));
                    Assert.Equal(30000, main.timerAWB.Interval);
                }
            }
            finally
            {
                // The original directory is restored before deletion, since Windows cannot delete
                // a directory that is still the current one.
                Directory.SetCurrentDirectory(dir);
                Directory.Delete(tmp, true);
            }
        }
    }
}
