/*
 * Drives the main window's report, tracking, complaint and day-end forms against one day of seeded
 * bookings and checks what each form says, shows and prints. The constructor empties the
 * booking-related tables and seeds cities, a user, three bookings (one with status CL), VAS and
 * discount details, a COD booking, three non-core sales, an international shipment with its label,
 * a refund and two clients; Dispose empties the tables again. Each test opens a form through Menu,
 * which clicks a menu item, waits on a timer for the form, drives it, then closes it and returns
 * the messages shown. Printed and Viewed turn a print or preview into text for the assertions. The
 * "db" collection keeps these tests from running in parallel with others on the shared database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eDAL;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>From frmMain's menu items: tracking, complaint tickets, day-end and report forms, on one day's bookings.</summary>
    [Collection("db")]
    public class ReportsTests : IDisposable
    {
        /// <summary>
        /// Instance fields of any visibility, so F can reach the private control fields of a form.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Reads a field by name through reflection and casts it; an unknown name makes GetField
        /// return null, so the GetValue call throws NullReferenceException.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        /// <summary>
        /// X runs a statement and discards any result; Q returns the first table of a query. Both
        /// use the program's own connection string.
        /// </summary>
        static void X(string sql) => SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, sql);
        static DataTable Q(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        /// <summary>
        /// Rows in these tables are wiped before and after each test; reference tables such as city
        /// and users are instead reset row by row in the constructor.
        /// </summary>
        static readonly string[] Tables = { "booking_info", "Cod_Booking_Detail", "NonCore_Booking", "VAS_Booking_Detail", "Discount_Booking_Detail", "intl_shipmentdetail", "DRAVARIO_Response", "Mtd_Refund", "Complaint_Tickets" };
        /// <summary>
        /// Every seeded row carries Day; Empty is ten days earlier and has no rows, so it drives
        /// the "nothing found" cases.
        /// </summary>
        static readonly DateTime Day = DateTime.Today, Empty = DateTime.Today.AddDays(-10);

        /// <summary>
        /// xUnit builds a new instance for each test, so this seeding runs before every test.
        /// </summary>
        public ReportsTests()
        {
            // Wiping first keeps rows left by an earlier failed run from inflating the counts and
            // totals asserted below.
            foreach (var t in Tables) X("delete from " + t);
            string d = Day.ToString("yyyy-MM-dd");
            // City 1 is the user's city and city 2 every booking's destination, which gives the
            // origin-to-destination pair the tracking view shows.
            X("delete from city; insert into city (City_id, City_name, province) values (1, 'KARACHI', 'S'), (2, 'LAHORE', 'P')");
            // Express id 101 is repeated on the seeded rows and is the id the complaint log lookup
            // is queried with.
            X("delete from users where user_id = 1; insert into users (user_id, user_name, express_id, city_id) values (1, 'tester', 101, 1)");
            X("delete from shipment_codes; insert into shipment_codes (shipment_code_id, shipment_type, code, geo_area_type, local_rates_apply, min_kg) values (1, 'OVERNIGHT', 'ON', 'OVERNIGHT', 1, 0)");
            // Two RC bookings of 300 and 450 give the 750.00 seen in several reports, while the CL
            // booking's 200 is left out of it. Weights 500 and 1000 print as 0.5 and 1 in the
            // manifest. The 45 discount on the second booking matches its discount detail row.
            X($@"insert into booking_info (CN_NUMBER, Book_date, Book_Time, name_to, add_To, mobile_To, name_from, add_From, mobile_From, Item, weight, pcs, rate, amount, Gross_Amount, shipment_type_id, dest_city_id, user_id, station_id, sync, status, Express_Id, flyer_no, Mtd_Amount, Insurance_Amount, Discount, Is_Discount)
                values ('11000000001', '{d}', '10:00', 'Ali Raza', 'Gulberg Lahore', '03001234567', 'Sara Khan', 'Clifton Karachi', '03217654321', 'DOCUMENTS', 500, 1, 300, 300, 300, 1, 2, 1, 1, 0, 'RC', 101, '', 0, 0, 0, 0),
                ('11000000002', '{d}', '11:00', 'Bilal', 'Model Town Lahore', '03001112223', 'Hina', 'PECHS Karachi', '03211112223', 'PARCEL', 1000, 2, 450, 450, 450, 1, 2, 1, 1, 0, 'RC', 101, '', 0, 0, 45, 1),
                ('11000000003', '{d}', '12:00', 'Void Person', 'Lahore', '03000000000', 'Voider', 'Karachi', '03210000000', 'PARCEL', 700, 1, 200, 200, 200, 1, 2, 1, 1, 0, 'CL', 101, '', 0, 0, 0, 0)");
            // Deleting by id before inserting lets the fixed id 901 be reused on every run.
            X("delete from VAS where Id = 901; insert into VAS (Id, Shipment_Type_Id, Title, Vas_Code) values (901, 1, 'Fragile Handling', 'FRG')");
            // This 50 is the VAS report total, and the VAS title appears on the manifest.
            X("insert into VAS_Booking_Detail (Id, CN_Number, Vas_Id, Vas_Code, Vas_Amount, sync, Activity) values (1, '11000000001', 901, 'FRG', 50, 0, getdate())");
            X("delete from Discount where Discount_Code = 'RPT10'; insert into Discount (Id, Discount_Code, Discount_Title) values (901, 'RPT10', 'Ten percent')");
            X("insert into Discount_Booking_Detail (CN_Number, Discount_Code, Discount_Type, Discount_Amount, Activity, Sync) values ('11000000002', 'RPT10', 'PERCENT', 45, getdate(), 0)");
            // A COD booking in its own CN range with charges of 250, which show up as the Retail
            // COD line in the day-end reports.
            X($@"insert into Cod_Booking_Detail (CN_Number, Trans_Id, Express_Id, Cour_Name, Book_Date, Book_Time, Shipper_Id, Name_To, Pcs, Weight, Origin_Id, Dest_Id, Status, Shipment_Type, shipment_type_id, Rate, Cod_Amount, Leopard_Total_Charges, name_from, Sync)
                values ('11500000001', 1, 101, 'tester', '{d}', '13:00', '7', 'Cod Buyer', 1, 500, 1, 2, 'RC', 'OVERNIGHT', 1, 250, 2000, 250, 'Cod Shipper', 0)");
            X("delete from NonCore_Vendors where Vendor_Id = 901; insert into NonCore_Vendors (Vendor_Id, Vendor_Name) values (901, 'Vendor A'); delete from NonCore_Products where Product_Id = 901; insert into NonCore_Products (Product_Id, Product_Name, Vendor_Id) values (901, 'Product A', 901)");
            // One sale per payment type, so each of the three non-core day-end reports gets
            // exactly one row. Quantities 2+1+1 give 4 and amounts 600+1000+0 give 1600, the
            // non-core report totals.
            X($@"insert into NonCore_Booking (Id, Sale_Date, Express_Id, Vendor_Id, Product_Id, Customer_Name, Cheque_No, Cheque_Bank, Quantity, Gross_Amount, City_Id, Remarks, Status, Is_Deleted, sync, Payment_Type)
                values (1, '{d}', 101, 901, 901, 'Cash Buyer', '', '', 2, 600, '1', 'cash sale', 'RC', 0, 0, 'CASH'), (2, '{d}', 101, 901, 901, 'Cheque Buyer', 'CHQ-1001', 'HBL', 1, 1000, '1', 'cheque sale', 'RC', 0, 0, 'CHEQUE'),
                (3, '{d}', 101, 901, 901, 'Goods Buyer', '', '', 1, 0, '1', 'Rice bag', 'RC', 0, 0, 'GOODS')");
            // One piece of 2.5 weight, which is the total expected from both the international
            // sale report and the manifest report.
            X($@"insert into intl_shipmentdetail (awb_no, cn_number, pieces, weight, vol_weight, shipment_value, shipment_date, product, rcv_company, rcv_country, shp_name, shp_city, shp_mobile, is_sync, IsVoid, AmountPkr, InsuredAmount, sync, custom_value)
                values ('AWB777001', 'EX11000000009', 1, 2.5, 2, 100, '{d}', 'DOX', 'Gulf Co', 'UNITED ARAB EMIRATES', 'Sara Khan', 'KARACHI', '03217654321', 0, 0, 5000, 0, 0, 100)");
            // The label row is copied from intl_shipmentdetail so its serial and AWB match the
            // shipment. output_file holds base64 text that the HAWB print is expected to write
            // back out as the label file.
            X("insert into DRAVARIO_Response ([s.no], cn_number, awb_no, output_file, sync) select [S.no], cn_number, awb_no, '" + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 label")) + "', 0 from intl_shipmentdetail");
            // A paid refund of 100 on the first booking, seen as the MTD Refund line of the
            // operations report.
            X($"insert into Mtd_Refund (CN_Number, Express_Id, Mtd_Amount, Otp_Code, Create_Date, Create_Time, Expire_Date, Expire_Time, Is_Paid, Refund_Date, Sync) values ('11000000001', 101, 100, 'x', '{d}', '10:00', '{d}', '23:00', 1, '{d}', 0)");
            // One active client marked logistic and one closed one; C999 is left absent so the
            // status form has a not-found case.
            X("delete from client where clnt_id in ('C001', 'C002'); insert into client (clnt_id, clnt_name, clnt_status_code, city_id, logistic) values ('C001', 'Acme Traders', 'ACTIVE', 1, 1), ('C002', 'Old Co', 'CLOSED', 1, 0)");
            // These are static, so they are set here for every test; the user name is one the
            // skipped login would otherwise supply.
            comFunction.U_Name = "tester"; comFunction.DefaultPrinterName = null;
        }

        /// <summary>
        /// Removes the seeded rows so later test classes see empty booking tables.
        /// </summary>
        public void Dispose() { foreach (var t in Tables) X("delete from " + t); }

        /// <summary>
        /// Spins the message loop until the condition holds or 15 seconds pass; a timeout returns
        /// quietly, so a form that never opens fails on later assertions instead of hanging the
        /// run.
        /// </summary>
        static void Pump(Func<bool> done) { var sw = Stopwatch.StartNew(); while (!done() && sw.ElapsedMilliseconds < 15000) Application.DoEvents(); }

        /// <summary>Clicks frmMain's menu item (behind the login: its start flow is not run), drives the form it opens, closes it; returns the messages shown.</summary>
        internal static List<string> Menu<T>(string item, Action<T> drive) where T : Form
        {
            // Set in the timer's finally block and polled by Pump to end the wait.
            bool driven = false;
            using (var main = SyncTests.Main())
            using (var driver = new Timer { Interval = 300 })
            {
                // The load handler is private, so it is rebuilt by name as a delegate on this
                // window; delegate equality compares target and method, which lets -= remove the
                // handler attached in the form.
                main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "frm_Main_Load");
                main.Show();
                // The timer is started before the click, so it can still tick if the click opens
                // the form modally and blocks until that form closes.
                driver.Tick += (s, e) =>
                {
                    // Only a visible form of the type counts, which skips hidden or disposed ones
                    // from earlier tests.
                    var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    // Stopping first means a slow drive is not entered again by the next tick.
                    driver.Stop();
                    // Hiding and disposing the form in finally ends its display even when drive
                    // throws, and setting driven lets Pump return.
                    try { drive(f); } finally { f.Hide(); f.Dispose(); driven = true; }
                };
                // Answering returns the messages shown during the call. The order matters: the
                // timer starts, the menu is clicked, then the loop is pumped until the form has
                // been driven.
                return SyncTests.Answering(() => { driver.Start(); F<ToolStripMenuItem>(main, item).PerformClick(); Pump(() => driven); });
            }
        }

        internal static string[] Printed(Action print)
        {
            // The file names in the print folder are listed before printing so that only the files
            // this print adds are returned.
            var dir = new DirectoryInfo(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder);
            var before = dir.Exists ? dir.GetFiles().Select(x => x.Name).ToList() : new List<string>();
            print();
            dir.Refresh();
            // New files are sorted by ordinal name, and each becomes its prefix before the first
            // underscore, a newline, then its text. For example, a file named DayendNoncoreCash_…
            // yields "DayendNoncoreCash\n…". Files are compared by name only, so an existing file
            // that is overwritten is not returned.
            return dir.GetFiles().Where(x => !before.Contains(x.Name)).OrderBy(x => x.Name, StringComparer.Ordinal).Select(x => x.Name.Split('_')[0] + "\n" + File.ReadAllText(x.FullName)).ToArray();
        }

        internal static string Viewed(Action view)
        {
            view();
            // The preview is the last frmView opened; Last throws if view opened none. The viewer
            // is closed and disposed, and the text it displayed is returned.
            using (var v = Application.OpenForms.OfType<frmView>().Last()) { v.Close(); return v.CrystalReportViewer1.ShownText; }
        }

        [Fact]
        public void Tracking_shows_the_history_and_booking_of_a_CN()
        {
            string shown = null;
            var said = Menu<frmTracking>("onlineTrackingToolStripMenuItem", f =>
            {
                // A four-digit CN is rejected with a message before any lookup.
                F<TextBox>(f, "txt_cnno").Text = "1100";
                F<Button>(f, "cmd_Track").PerformClick();
                F<TextBox>(f, "txt_cnno").Text = "11000000001";
                shown = Viewed(() => F<Button>(f, "cmd_Track").PerformClick());
            });
            Assert.Contains(said, m => m.Contains("Please enter a valid Consignment No"));
            foreach (var s in new[] { "Arrived at destination", "Delivered", "KARACHI\tLAHORE", "Sara Khan", "OVERNIGHT" }) Assert.Contains(s, shown);
            // The log path climbs five directories from the test output folder to the run folder.
            Assert.Contains("GET https://tracking.example/api/trackops?cn=11000000001", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../run/central.log")));   // its Basic credentials go over TLS
        }

        [Fact]
        public void Complaint_ticket_is_raised_for_a_booked_CN_listed_and_queued_for_upload()
        {
            // UpdateSystem fills the complaint lookup tables that the counts below check, in the
            // order the table names are listed.
            using (var main = SyncTests.Main()) SyncTests.Answering(main.UpdateSystem);
            Assert.Equal("3 4 3 3", string.Join(" ", new[] { "Complaint_Nature_Types", "Complaint_Issue_types", "Complaint_Service_Types", "Complaint_Priority" }.Select(t => Q("select count(*) from " + t).Rows[0][0])));
            var said = Menu<frmComplaints>("complaintTicketToolStripMenuItem", f =>
            {
                // Each click pairs with one expected message: an unknown CN, saving before a
                // fetch, saving without complainant details, then a full save.
                F<TextBox>(f, "txtCN").Text = "11099999999";
                F<Button>(f, "btnFetch").PerformClick();
                F<Button>(f, "btnSave").PerformClick();
                F<TextBox>(f, "txtCN").Text = "11000000001";
                F<Button>(f, "btnFetch").PerformClick();
                F<Button>(f, "btnSave").PerformClick();
                F<ComboBox>(f, "cmbNature").SelectedValue = 1;
                F<ComboBox>(f, "cmbPriority").SelectedValue = 3;
                F<TextBox>(f, "txtName").Text = "Ali Raza";
                F<TextBox>(f, "txtContact").Text = "03001234567";
                F<TextBox>(f, "txtContent").Text = "Not delivered yet";
                F<Button>(f, "btnSave").PerformClick();
            });
            foreach (var m in new[] { "No booking found for this CN", "Please fetch the CN first", "Please enter complainant name and contact", "saved" }) Assert.Contains(said, x => x.Contains(m));
            // Origin 1 and destination 2 come from the booking, and Sync 0 marks the ticket as
            // still to upload.
            Assert.Equal("11000000001 1 2 Ali Raza 1 3 0 101", string.Join(" ", Q("select CN_Number, Origin_Id, Destination_Id, Complainant_Name, Issue_Nature, Priority, Sync, Express_id from Complaint_Tickets").Rows[0].ItemArray));
            string detail = null;
            Menu<frmViewComplaintTickets>("viewTicketsToolStripMenuItem", f =>
            {
                F<Button>(f, "btnShow").PerformClick();
                Assert.Equal(1, F<DataGridView>(f, "dgvTickets").Rows.Count);
                detail = F<TextBox>(f, "txtDetail").Text;
            });
            Assert.Contains("Not delivered yet", detail);
            // Priority value 3 chosen above is shown as HIGH.
            Assert.Contains("Priority: HIGH", detail);
            var helper = new ComplaintTicketsHelper();
            // Pending uploads for express id 101; after marking this one synced, the same query
            // returns nothing.
            var pending = helper.GetTicketsLogs(101);
            Assert.Contains("\"ComplaintName\":\"Ali Raza\"", pending.Single().Request_Body);
            helper.UpdateTicketsSync(pending[0].Id.ToString());
            Assert.Empty(helper.GetTicketsLogs(101));
        }

        [Fact]
        public void Day_end_manifest_prints_and_previews_the_days_bookings()
        {
            string[] printed = null; string shown = null, none = null;
            Menu<frmDayEndMenifest>("dayEndMenifestToolStripMenuItem", f =>
            {
                F<DateTimePicker>(f, "dtTo").Value = Day;
                printed = Printed(() => F<Button>(f, "button1").PerformClick());
                shown = Viewed(() => F<Button>(f, "cmd_Reprint").PerformClick());
            });
            // The form is opened again with the empty day to get a preview with no rows.
            Menu<frmDayEndMenifest>("dayEndMenifestToolStripMenuItem", f => { F<DateTimePicker>(f, "dtTo").Value = Empty; none = Viewed(() => F<Button>(f, "cmd_Reprint").PerformClick()); });
            // Each value must appear in both the printed file and the preview; the CL booking is
            // marked (VOID).
            foreach (var s in new[] { "11000000001\t1\t0.5", "11000000002\t2\t1", "11000000003\t0", "(VOID)", "11500000001", "Fragile Handling" }) { Assert.Contains(s, printed.Single()); Assert.Contains(s, shown); }
            // Every seeded CN starts with this prefix, so no booking may appear for the empty day.
            Assert.DoesNotContain("1100000000", none);
        }

        [Fact]
        public void Day_end_accounts_print_four_reports()
        {
            string[] printed = null;
            Menu<frmDayEndAccountsReport>("dayEndAccountsReportToolStripMenuItem", f => { F<DateTimePicker>(f, "dtTo").Value = Day; printed = Printed(() => F<Button>(f, "cmd_Reprint").PerformClick()); });
            // Ordinal sorting gives this order: "DayE" sorts before "Daye" because uppercase E is
            // below lowercase e, and the lowercase "voidshipreport" comes last.
            Assert.Equal(new[] { "DayEndReportAccounts", "DayendNoncoreCash", "DayendNoncoreCheque", "voidshipreport" }, printed.Select(p => p.Split('\n')[0]));
            Assert.Contains("OTHERS\t000000001\t0003\t3\t2\t3\t750.00", printed[0]);
            Assert.Contains("Retail COD\t1\t1\t1\t250", printed[0]);
            Assert.Contains("11000000003\tOTHERS\tVOID", printed[3]);
        }

        [Fact]
        public void Day_end_operations_and_non_core_reports()
        {
            string[] printed = null; string shown = null;
            Menu<frmDayEndOpperationReport>("dayEndOperationsReportToolStripMenuItem", f =>
            {
                F<DateTimePicker>(f, "dtTo").Value = Day;
                printed = Printed(() => F<Button>(f, "cmd_Print").PerformClick());
                shown = Viewed(() => F<Button>(f, "cmd_View").PerformClick());
            });
            foreach (var s in new[] { "750.00", "Retail COD\t1\t1\t1\t250", "MTD Refund\t\t\t1\t1\t1\t100.00", "11000000003\tOTHERS\tVOID" }) { Assert.Contains(s, printed.Single()); Assert.Contains(s, shown); }
            // The non-core day end prints one report per payment type, in ordinal name order.
            Menu<frmDayEndNonCore>("dayEndToolStripMenuItem", f => { F<DateTimePicker>(f, "dtTo").Value = Day; printed = Printed(() => F<Button>(f, "cmd_Print").PerformClick()); });
            Assert.Equal(new[] { "DayendNoncoreCash", "DayendNoncoreCheque", "DayendNoncoreGoods" }, printed.Select(p => p.Split('\n')[0]));
            Assert.Contains("Vendor A\tProduct A\t1\t600.00", printed[0]);
            Assert.Contains("CHQ-1001\t1000.00", printed[1]);
            // The cash sale's 600.00 must stay out of the cheque report, which shows the reports
            // are split by payment type.
            Assert.DoesNotContain("600.00", printed[1]);
            Assert.Contains("Product A | Rice bag", printed[2]);
        }

        [Theory]
        [InlineData("vASReportToolStripMenuItem", typeof(frmVasReport), "Records: 3   Vas_Amount: 50.00", "Fragile Handling")]
        [InlineData("discountReportToolStripMenuItem", typeof(frmDiscountReport), "Records: 2   Discount_Amount: 45.00", "Ten percent")]
        [InlineData("noncoreReportToolStripMenuItem", typeof(FrmNoncoreReport), "Records: 3   Quantity: 4.00   Gross_Amount: 1,600.00", "Cheque Buyer")]
        [InlineData("cODSaleReportToolStripMenuItem", typeof(frmCODSaleReport), "Records: 1   Cod_Amount: 2,000.00   amount: 250.00", "11500000001")]
        [InlineData("saleReportToolStripMenuItem1", typeof(frmIntlSalesReport), "Records: 1   pieces: 1.00   weight: 2.50", "AWB777001")]
        [InlineData("internationalSaleShipmentToolStripMenuItem", typeof(frmInternationSaleReport), "Records: 3   pcs: 3.00   weight: 1,500.00   amount: 750.00", "11000000002")]
        [InlineData("manifestReportToolStripMenuItem", typeof(FrmManifest), "Records: 1   pieces: 1.00   weight: 2.50", "UNITED ARAB EMIRATES")]
        public void Report_shows_and_prints_the_days_rows_with_totals_and_none_on_an_empty_day(string item, Type form, string totals, string row)
        {
            // The form type arrives as a Type from InlineData, so DateReport is closed over it
            // with MakeGenericMethod and invoked through reflection.
            var run = typeof(ReportsTests).GetMethod(nameof(DateReport), BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(form);
            var r = (Tuple<List<string>, string, string, string>)run.Invoke(null, new object[] { item });
            Assert.Contains(r.Item1, m => m.Contains("From date must not be after To date"));
            Assert.Contains(r.Item1, m => m.Contains("Nothing to print. Press Show first."));
            Assert.Equal(totals, r.Item2);
            Assert.Contains(row, r.Item3);
            Assert.Contains("totals = '" + totals + "'", r.Item3);
            // The added space makes the prefix check exact, so "Records: 0" matches but a count
            // such as "Records: 03" would not.
            Assert.StartsWith("Records: 0 ", r.Item4 + " ");
        }

        static Tuple<List<string>, string, string, string> DateReport<T>(string item) where T : Form
        {
            string totals = null, printed = null, none = null;
            var said = Menu<T>(item, f =>
            {
                Action show = () => F<Button>(f, "btnShow").PerformClick();
                // A From date after the To date triggers the date message, and printing before any
                // valid Show triggers the "Nothing to print" message.
                F<DateTimePicker>(f, "dtFrom").Value = Day.AddDays(1); F<DateTimePicker>(f, "dtTo").Value = Day;
                show();
                F<Button>(f, "btnPrint").PerformClick();
                F<DateTimePicker>(f, "dtFrom").Value = Day;
                show();
                totals = F<Label>(f, "lblTotal").Text;
                // Exactly one file is expected; its text must carry both the row and the totals
                // label shown on the form.
                printed = Printed(() => F<Button>(f, "btnPrint").PerformClick()).Single();
                // The chained assignment sets both pickers to the empty day.
                F<DateTimePicker>(f, "dtFrom").Value = F<DateTimePicker>(f, "dtTo").Value = Empty;
                show();
                none = F<Label>(f, "lblTotal").Text;
            });
            return Tuple.Create(said, totals, printed, none);
        }

        [Fact]
        public void CN_and_client_reports()
        {
            string hawb = null, pending = null; var status = new List<string>();
            var said = Menu<FrmAwbPrint>("printAWBToolStripMenuItem", f =>
            {
                F<TextBox>(f, "txtCN").Text = "1100";
                F<Button>(f, "btnShow").PerformClick();
            });
            Assert.Contains(said, m => m.Contains("Please enter a valid Consignment No"));
            Menu<FrmHawbReport>("hAWBReportToolStripMenuItem", f =>
            {
                F<TextBox>(f, "txtCN").Text = "EX11000000009";
                F<Button>(f, "btnShow").PerformClick();
                // The second and third columns of the first row are expected to hold the CN and
                // then the AWB.
                hawb = string.Join(" ", ((DataTable)F<DataGridView>(f, "dgvReport").DataSource).Rows[0].ItemArray.Skip(1).Take(2));
                F<Button>(f, "btnPrint").PerformClick();
            });
            Assert.Equal("EX11000000009 AWB777001", hawb);
            // Either spelling of the label path is accepted, so the check works whether or not the
            // backslash name exists on the current file system.
            Assert.Equal("%PDF-1.4 label", File.ReadAllText(File.Exists(@"AWB\DRAVARIO_AWB.pdf") ? @"AWB\DRAVARIO_AWB.pdf" : Path.Combine("AWB", "DRAVARIO_AWB.pdf")));
            // Only the seeded international shipment is pending, so the totals are one piece of
            // 2.5.
            Menu<OnlineIntlShipments>("onlineShipmentExportToolStripMenuItem", f => { F<Button>(f, "btnShow").PerformClick(); pending = F<Label>(f, "lblTotal").Text; });
            Assert.Equal("Records: 1   Pieces: 1.00   Weight: 2.50", pending);
            said = Menu<frmClientStatus>("clientStatusToolStripMenuItem", f =>
            {
                // The first click has an empty id and produces the "Please enter Client ID"
                // message. The loop then checks an active client, a closed client and a missing
                // client.
                F<Button>(f, "btnCheck").PerformClick();
                foreach (var id in new[] { "C001", "C002", "C999" }) { F<TextBox>(f, "txtClientId").Text = id; F<Button>(f, "btnCheck").PerformClick(); status.Add(F<Label>(f, "lblStatus").Text); }
            });
            Assert.Contains(said, m => m.Contains("Please enter Client ID"));
            Assert.Equal(new[] { "ACTIVE: Acme Traders (Logistic)", "Client is not active", "Client not found" }, status);
        }
    }
}
