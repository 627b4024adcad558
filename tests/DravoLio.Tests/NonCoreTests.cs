/*
 * Drives frmMain's non-courier features through their forms as a clerk would, then checks the
 * rows, printed reports and message texts they leave. Run is the core helper: it opens a form from
 * a menu handler, drives it from one timer once it shows, and answers message boxes and the
 * documents dialog from a second timer. It returns the message texts it saw. The constructor sets
 * a Karachi counter session in comFunction and clears earlier rows, and Dispose deletes what the
 * tests wrote. The static FirstDocUnticked lets Attest tell Run's documents handler to leave one
 * document out.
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
using MySql.Data.MySqlClient;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>From frmMain's menu items: attestation and non-core bookings, MTD refund, void CN, 1Link/HBL Konnect, 1Link report.</summary>
    [Collection("db")]
    public class NonCoreTests : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Walks up the base types, because GetField on a derived type does not return private
        /// fields declared in a base class, such as frm1Link's fields seen through frmHBL. A name
        /// found on no type yields default(T) instead of throwing.
        /// </summary>
        static T F<T>(object o, string name) { for (var t = o.GetType(); t != null; t = t.BaseType) { var f = t.GetField(name, All); if (f != null) return (T)f.GetValue(o); } return default(T); }
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, All).Invoke(o, a);
        static void X(string sql) => SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, sql);
        static DataTable Q(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        /// <summary>
        /// Writes to the central MySQL database named by TeldefenServerconnString, not to the local
        /// SQL Server database.
        /// </summary>
        static void Central(string sql) { using (var c = new MySqlConnection(GlobalVariables.TeldefenServerconnString)) { c.Open(); new MySqlCommand(sql, c).ExecuteNonQuery(); } }

        public NonCoreTests()
        {
            // xUnit builds a new instance for each test, so these deletes and session values are
            // reset before every test in this class.
            X("delete from booking_info where cn_number like 'KH55%'; delete from Service_Attest_Booking; delete from NonCore_Booking;");
            comFunction.d_city_id = "1"; comFunction.d_city = "KARACHI"; comFunction.d_City_code = "KH"; comFunction.d_Province = "S"; comFunction.zone = "A";
            comFunction.U_Id = "7"; comFunction.U_Name = "tester"; comFunction.user_employee_no = 7007; comFunction.Express_Id = 101; comFunction.ExpressName = "KHI Express Centre";
            comFunction.UseNewSlipFormat = true;
        }

        /// <summary>The rows these jobs made would otherwise wait for the next upload of other tests.</summary>
        public void Dispose() => X("delete from Service_Attest_Booking; delete from NonCore_Booking; delete from Mtd_Refund; delete from bb_transaction; delete from [1link_wrap_inquiry_log]; delete from booking_info where cn_number like 'KH55%' or cn_number like 'KH77%'");

        static frmMain Main()
        {
            var main = new frmMain();
            // Disables frmMain's timers so their background work does not run while a test drives
            // the form.
            foreach (var t in new[] { "TimerWork", "timerAWB", "timerAlert" }) F<Timer>(main, t).Enabled = false;
            F<System.Timers.Timer>(main, "logtimer").Enabled = false;
            return main;
        }

        /// <summary>
        /// Shared by Attest and by Run's documents handler. While it is set, one document is left
        /// unticked and Attest does not wait for a saved row.
        /// </summary>
        static bool FirstDocUnticked;

        /// <summary>
        /// Busy-waits with DoEvents and gives up after 15 seconds even if done never becomes true.
        /// </summary>
        static void Pump(Func<bool> done) { var sw = Stopwatch.StartNew(); while (!done() && sw.ElapsedMilliseconds < 15000) Application.DoEvents(); }

        /// <summary>Runs open (a menu handler showing T modally), drives T once it shows, then hides it (Mono validates every control on close).
        /// Message boxes are answered Yes/OK and collected; the documents dialog gets all documents ticked (the first left out while FirstDocUnticked: then cancelled).</summary>
        static List<string> Run<T>(Action<frmMain> open, Action<T> drive) where T : Form
        {
            var msgs = new List<string>();
            T shown = null;
            bool inDocs = false;
            using (var closer = new Timer { Interval = 100 })
            using (var driver = new Timer { Interval = 300 })
            {
                // On each 100 ms tick, every visible message box has its string fields gathered as
                // its text. Its Yes button is pressed, or its first button if it has no Yes.
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            msgs.Add(string.Join(" ", f.GetType().GetFields(All).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                            var b = f.Controls.OfType<Button>();
                            (b.FirstOrDefault(x => x.DialogResult == DialogResult.Yes) ?? b.First()).PerformClick();
                        }
                        else if (f is frmNonCoreDocs d && !inDocs)
                        {
                            // inDocs stops later ticks from handling the same dialog again before
                            // the queued clicks below have run.
                            inDocs = true;
                            var l = F<CheckedListBox>(d, "chkDocs");
                            // Ticks every document, except index 0 while FirstDocUnticked is set.
                            for (int i = 0; i < l.Items.Count; i++) l.SetItemChecked(i, !(FirstDocUnticked && i == 0));
                            // BeginInvoke queues the clicks to run after this tick. If OK leaves
                            // the dialog visible, the documents were refused and Cancel closes it.
                            d.BeginInvoke((Action)(() => { F<Button>(d, "btnOk").PerformClick(); if (d.Visible) F<Button>(d, "btnCancel").PerformClick(); inDocs = false; }));
                        }
                };
                driver.Tick += (s, e) =>
                {
                    // Polls every 300 ms until the form is visible, then stops the timer so drive
                    // runs only once.
                    shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (shown == null) return;
                    driver.Stop();
                    // Hiding the form in finally ends its modal loop even when drive throws, so
                    // open returns and the test does not hang.
                    try { drive(shown); } finally { shown.Hide(); }
                };
                closer.Start(); driver.Start();
                // open blocks here while the form is shown modally. Both timers tick on the UI
                // thread through that modal message loop.
                using (var main = Main()) open(main);
            }
            // The driven form is disposed only after the timers are gone. shown stays null if the
            // form never appeared.
            shown?.Dispose();
            return msgs;
        }

        /// <summary>
        /// Reads the newest file whose name starts with the report name in the report engine's
        /// print folder. Last throws when there is no such file.
        /// </summary>
        static string LastPrinted(string report) =>
            File.ReadAllText(new DirectoryInfo(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder).GetFiles(report + "*").OrderBy(x => x.LastWriteTime).Last().FullName);

        static void Attest(frmNonCoreAttest f, string name, string roll)
        {
            F<ComboBox>(f, "cmb_vendor").SelectedValue = 1;
            // The ship type's Validating handler is called directly because no focus change takes
            // place.
            Call(f, "cmb_ship_type_Validating", F<ComboBox>(f, "cmb_ship_type"), new System.ComponentModel.CancelEventArgs());
            F<ComboBox>(f, "cmb_attest_type").SelectedValue = "TWO WAY";
            F<ComboBox>(f, "cmb_adms_type").SelectedValue = "ANNUAL";
            F<ComboBox>(f, "cmb_attest_prod").SelectedValue = 1;
            F<MaskedTextBox>(f, "txt_shp_mobile").Text = "03001234567";
            F<TextBox>(f, "txt_shp_cnic").Text = "4210112345671";
            F<TextBox>(f, "txt_roll_no").Text = roll;
            F<TextBox>(f, "txt_reg_no").Text = "REG-55";
            F<TextBox>(f, "txt_shp_name").Text = name;
            F<TextBox>(f, "txt_shp_father_name").Text = "Raza Khan";
            F<TextBox>(f, "txt_shp_adds").Text = "House 12 Street 4 Gulshan Block 7 Karachi";
            // The CN number is captured before adding, so the wait below can compare it with the
            // form's last-booked label.
            var cn = F<TextBox>(f, "txt_cnno").Text;
            F<Button>(f, "btn_add").PerformClick();
            // Waits for the booking to appear as the last CN and for its SMS flag to read 1. This
            // is skipped when a document is left out, since that booking must be refused.
            if (!FirstDocUnticked) Pump(() => F<Label>(f, "lblLastCN").Text == cn && Q("select Is_Sms_Send from Service_Attest_Booking where Customer_Name = '" + name + "'").Rows.Cast<DataRow>().Any(r => r[0].ToString() == "1"));
        }

        [Fact]
        public void Attestation_bookings_are_saved_printed_and_messaged_only_with_their_required_documents()
        {
            // Fills the local tables from the central server first: cities, system data, users and
            // non-core data, then the download.
            using (var main = SyncTests.Main()) { SyncTests.Answering(() => { foreach (var job in new[] { "UpdateCity", "UpdateSystem", "RefreshUsers", "UpdateNonCore" }) Call(main, job); }); SyncTests.Download(main); }
            comFunction.zone = "S";   // KARACHI's zone, as the city choice sets it
            var msgs = Run<frmNonCoreAttest>(m => Call(m, "attestationBookingToolStripMenuItem_Click", null, EventArgs.Empty), f => Attest(f, "Ali Raza", "R 1111"));
            // The second run books twice in one form: first with a document missing, which must be
            // refused, then with all documents.
            msgs.AddRange(Run<frmNonCoreAttest>(m => Call(m, "attestationBookingToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                FirstDocUnticked = true;
                Attest(f, "Omar Farooq", "R 3333");
                FirstDocUnticked = false;
                Attest(f, "Sara Ahmed", "R 2222");
            }));
            Assert.Contains(msgs, m => m.Contains("Please select all required documents."));
            var rows = Q(@"select b.CN_NUMBER, b.status, b.gross_amount, s.Customer_Name, s.Product_Id, s.Is_Two_Way, s.Is_Sms_Send, b.Is_Sms_Send from booking_info b join Service_Attest_Booking s on s.CN_NUMBER = b.CN_NUMBER order by b.CN_NUMBER").Rows;
            // Only the two complete bookings join to attestation rows. The CN column is skipped
            // here and matched below, and decimals are formatted with no fraction so the gross
            // amount reads 300.
            Assert.Equal(new[] { "RC 300 Ali Raza 1 1 1 1", "RC 300 Sara Ahmed 1 1 1 1" },
                rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Skip(1).Select(v => v is decimal d ? d.ToString("0") : v.ToString()))));
            Assert.All(rows.Cast<DataRow>(), r => Assert.Matches("^KH7000000[0-9][0-9]$", r[0].ToString()));   // the downloaded OVERLAND book, for the rate's OVERLAND service
            // The last printed report belongs to the last booking, the one with roll number R
            // 2222.
            Assert.Contains("seatnumber = 'R 2222'", LastPrinted("ServiceAttestReport"));
        }

        [Fact]
        public void NonCore_sale_is_saved_as_one_transaction()
        {
            // Reseeds vendor 3 and its product 8 so this test does not depend on downloaded data.
            X(@"delete from NonCore_Vendors where Vendor_Id = 3; insert into NonCore_Vendors (Vendor_Id, Vendor_Name, Vendor_Address, Vendor_Mobile, City_Id, Booking_Type) values (3,'Sample Utility Company','Power House','03000000004','1','NONCORE')");
            X(@"delete from NonCore_Products where Product_Id = 8; insert into NonCore_Products (Product_Id, Product_Name, Vendor_Id, Booking_Type, Unit_Price, Is_Cheque_Allowed, Tax_Rate1, Leopard_Share_Type, Leopard_Share_Rate, NC_Type)
                values (8,'Prepaid Voucher',3,'NONCORE',500,1,16,'FIXED',20,'NONCORE')");
            var msgs = Run<frmNonCoreBooking>(m => Call(m, "nonCourBookingToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                // Saving before any product is added must raise the refusal asserted below.
                F<Button>(f, "btn_save").PerformClick();
                F<ComboBox>(f, "cmb_vendor").SelectedValue = 3;
                F<ComboBox>(f, "cmb_product").SelectedValue = 8;
                F<TextBox>(f, "txt_qty").Text = "2";
                F<Button>(f, "btn_add").PerformClick();
                F<TextBox>(f, "txt_mobile").Text = "03331234567";
                F<TextBox>(f, "txt_name").Text = "Sara Ahmed";
                F<Button>(f, "btn_save").PerformClick();
            });
            Assert.Contains(msgs, m => m.Contains("Please add at least one product."));
            var row = Q("select Quantity, Sale_Price, Tax1, Gross_Amount, Leopards_Share_Amount, Payment_Type, Status, Customer_Name from NonCore_Booking").Rows.Cast<DataRow>().Single();
            // The expected figures fit the seeded product. The tax of 160 is 16% of 2 × 500, the
            // gross of 1160 is 1000 plus that tax, and 40 is the fixed share of 20 per unit times
            // 2.
            Assert.Equal("2 500 160 1160 40 CASH RC Sara Ahmed", string.Join(" ", row.ItemArray.Select(v => v is decimal d ? d.ToString("0") : v.ToString())));
        }

        [Fact]
        public void Mtd_refund_is_downloaded_checked_and_paid()
        {
            // The constructor does not clear this table, so it is emptied here before the
            // download.
            X("delete from Mtd_Refund");
            var msgs = Run<frmMtdRefund>(m =>
            {
                m.DownloadRefund();   // what the menu item does once its internet check passes
                // The downloaded refund for 11000000001 must carry the OTP that is entered at
                // payment below.
                Assert.Equal("482915", Q("select Otp_Code from Mtd_Refund where CN_Number = '11000000001'").Rows[0][0]);
                // Shown modally from the open callback, so Run's driver can find the form and fill
                // it in.
                new frmMtdRefund().ShowDialog();
            }, f =>
            {
                // First 11000000002 must be refused as expired, then 11000000001 with a wrong OTP.
                // The correct OTP and the payee details then pay it.
                F<TextBox>(f, "txt_cn").Text = "11000000002";
                F<Button>(f, "btn_search").PerformClick();
                F<TextBox>(f, "txt_otp").Text = "731664";
                F<Button>(f, "btn_pay").PerformClick();
                F<TextBox>(f, "txt_cn").Text = "11000000001";
                F<Button>(f, "btn_search").PerformClick();
                F<TextBox>(f, "txt_otp").Text = "000000";
                F<Button>(f, "btn_pay").PerformClick();
                F<TextBox>(f, "txt_otp").Text = "482915";
                F<TextBox>(f, "txt_payee_name").Text = "Sample Payee";
                F<TextBox>(f, "txt_payee_mobile").Text = "03000000001";
                F<TextBox>(f, "txt_payee_cnic").Text = "4210100000001";
                F<Button>(f, "btn_pay").PerformClick();
            });
            foreach (var m in new[] { "This refund has expired.", "Invalid OTP code.", "Refund paid: Rs. 300" })
                Assert.Contains(msgs, x => x.Contains(m));
            // Is_Paid reads 1, and Refund_By reads 7, the U_Id set in the constructor.
            Assert.Equal("1 7", string.Join(" ", Q("select Is_Paid, Refund_By from Mtd_Refund where CN_Number = '11000000001'").Rows[0].ItemArray));
            Assert.Contains("MtdRefundRecipt", LastPrinted("MtdRefundRecipt"));
        }

        [Fact]
        public void Consignment_is_voided_with_its_reason()
        {
            // Reasons is reduced to one VOID reason, so index 0 in the reason combo below selects
            // it.
            X("delete from Reasons; insert into Reasons values (1,'WRONG ENTRY','VOID')");
            X(@"delete from booking_info where CN_NUMBER = 'KH770000001'; insert into booking_info (CN_NUMBER, book_type_code, Book_date, Book_Time, name_from, name_to, dec_value, insurance_value, Hight, width, length, dim_Weight, weight, pcs, rate, extras, amount,
                shipment_type_id, area_id, dest_city_id, user_id, station_id, status, Express_Id, discount, gst, Net_Amount, Gross_Amount, is_manual) values ('KH770000001','CASH','2026-01-10','10:00','Ali','Bilal',0,0,0,0,0,0,1,1,250,0,250,1,1,2,7,1,'RC',101,0,29,221,250,0)");
            var msgs = Run<frmCnVoid>(m => Call(m, "voidCnMenu_Click", null, EventArgs.Empty), f =>
            {
                // The dashed number without a city prefix must still find KH770000001, since the
                // session's city code is KH.
                F<TextBox>(f, "txt_cn").Text = "770-000-001";
                F<Button>(f, "btn_search").PerformClick();
                // Voiding before a reason is chosen must raise the refusal asserted below.
                F<Button>(f, "btn_void").PerformClick();
                F<ComboBox>(f, "cmb_reason").SelectedIndex = 0;
                F<TextBox>(f, "txt_detail").Text = "typed twice";
                F<Button>(f, "btn_void").PerformClick();
            });
            Assert.Contains(msgs, m => m.Contains("Please select reason."));
            // Expects status CL, sync 0, and a remark made of the reason name, a tilde and the
            // typed detail.
            Assert.Equal("CL 0 WRONG ENTRY ~ typed twice", string.Join(" ", Q("select status, sync, Remarks from booking_info where CN_NUMBER = 'KH770000001'").Rows[0].ItemArray));
        }

        static List<string> PayBill<T>(string menu, string service, string consumer) where T : frm1Link =>
            Run<T>(m => Call(m, menu, null, EventArgs.Empty), f =>
            {
                var svc = F<ComboBox>(f, "cmb_service");
                // Selects the service by its name among the combo's FinServices items. A name that
                // is not found gives index -1, which clears the selection.
                svc.SelectedIndex = svc.Items.Cast<FinServices>().ToList().FindIndex(x => x.fsp_service_name == service);
                F<TextBox>(f, "txt_mobile").Text = "03001234567";
                // An unknown consumer number is tried first and must give the not-found message.
                // The real number is then inquired and paid.
                F<TextBox>(f, "txt_consumer_no").Text = "0400000000000";
                F<Button>(f, "btn_inquiry").PerformClick();
                F<TextBox>(f, "txt_consumer_no").Text = consumer;
                F<Button>(f, "btn_inquiry").PerformClick();
                F<Button>(f, "btn_pay").PerformClick();
            });

        /// <summary>A 1Link and two HBL Konnect bills paid at their counters (after an unknown consumer number) are logged under the
        /// transaction's id and listed, with their amounts, in the 1Link report of the days.</summary>
        [Fact]
        public void Bills_paid_at_1Link_and_HBL_Konnect_are_listed_in_the_1Link_report()
        {
            X("delete from bb_transaction");
            // Resets the three bills on the central server so they can be paid again on every run.
            Central("update central.onelink_bill set bill_status = 'U' where consumer_no in ('0400012345678', '5550001111', '5550002222')");
            var msgs = PayBill<frm1Link>("linkToolStripMenuItem_Click", "Sample Electric Bill", "0400012345678");
            msgs.AddRange(PayBill<frmHBL>("hBLKonnectToolStripMenuItem_Click", "Sample Internet Bill", "5550001111"));
            msgs.AddRange(PayBill<frmHBL>("hBLKonnectToolStripMenuItem_Click", "Sample Internet Bill", "5550002222"));
            Assert.Contains(msgs, m => m.Contains("Consumer number not found"));
            Assert.Equal(3, msgs.Count(m => m.Contains("Bill paid.")));
            // Rows where lpd_ref_id equals trans_id are the payments themselves, ordered by
            // transaction id.
            var paid = Q("select lpd_ref_id, fsp_id, company_code, ReceivedAmount, PaymentStatus, PartnerAmount, ELROLIA_Charges, Response_Code from bb_transaction where lpd_ref_id = trans_id order by trans_id").Rows.Cast<DataRow>().ToList();
            // After the id column, each row shows service id, company code and amounts. The
            // received amount is the partner amount plus charges, for example 2450 = 2440 + 10 and
            // 1500 = 1485 + 15.
            Assert.Equal(new[] { "100 SEC 2450 Paid 2440 10 00", "200 HKNET 3000 Paid 2985 15 00", "200 HKNET 1500 Paid 1485 15 00" }, paid.Select(r => string.Join(" ", r.ItemArray.Skip(1))));
            var listed = new List<string>();
            msgs = Run<frmOneLinkReport>(m => Call(m, "toolStripMenuItem1_Click", null, EventArgs.Empty), f =>
            {
                // A from-date after today must be refused. The second Show uses yesterday, so
                // today's payments fall inside the range.
                F<DateTimePicker>(f, "dt_from").Value = DateTime.Today.AddDays(1);
                F<Button>(f, "btn_show").PerformClick();
                F<DateTimePicker>(f, "dt_from").Value = DateTime.Today.AddDays(-1);
                F<Button>(f, "btn_show").PerformClick();
                listed.AddRange(F<DataGridView>(f, "dg_report").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["trans_id"].Value + " " + r.Cells["gross_amount"].Value));
            });
            Assert.Contains(msgs, m => m.Contains("From date should not be after To date."));
            // Each payment's id and received amount, columns 0 and 3, must appear among the
            // report's trans_id and gross_amount pairs. The report may list more rows.
            Assert.Subset(new HashSet<string>(listed), new HashSet<string>(paid.Select(r => r[0] + " " + r[3])));
        }
    }
}
