/*
 * Drives the COD retail booking form and its discount form end to end through frmMain's menu,
 * reaching private control fields and handlers by reflection. Open first runs frmMain's update
 * jobs and CN download and sets the session statics. It then starts a WinForms timer that finds
 * the modal form once it is visible, passes it to the test's action and cancels it. Discount
 * repeats that timer pattern one level deeper, for the dialog that the COD form's discount button
 * opens. Each test asserts on the message texts returned by SyncTests.Answering, on rows read
 * through Dapper, and on the files newly written under the printed folder. Dispose deletes the CB
 * and UD bookings after every test.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dapper;
using eDAL;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>
    /// frmMain's COD Retail menu opens frmCodElroliaCn; the shipper comes from the merchant
    /// getShipperDetails endpoint, Book COD books the CN on the COD booking service and saves it, Save &amp;
    /// Print prints CodRecipt; its Discount button opens frmCodElroliaCnDiscount (Add, Save &amp; Print,
    /// CodDiscountSlip). The COD booking service (comFunction.codGetApiUrl) is the central stand-in's. Cities,
    /// tariff, COD cities and the COD discount scheme come from frmMain's Updates, the COD books from frmDownload.
    /// </summary>
    [Collection("db")]
    public class CodRetailTests : IDisposable
    {
        /// <summary>
        /// Covers private and public instance members, so designer control fields and private event
        /// handlers can both be reached.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Opens a connection for each query. Single throws unless exactly one row comes back, so
        /// every lookup also checks that the row is unique. Dapper's dynamic row, cast to a
        /// dictionary, keeps the columns in select order, which the joined-string asserts rely on.
        /// </summary>
        static IDictionary<string, object> Row(string sql) { using (var c = new SqlConnection(GlobalVariables.connString)) return c.Query(sql).Cast<IDictionary<string, object>>().Single(); }
        /// <summary>
        /// Returns the first column of the single row as a string; Convert.ToString turns a null
        /// into an empty string.
        /// </summary>
        static string V(string sql) => Convert.ToString(Row(sql).Values.First());
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        /// <summary>
        /// An exception thrown inside the handler surfaces wrapped in TargetInvocationException,
        /// which is why the weight test unwraps InnerException.
        /// </summary>
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, All).Invoke(o, a);
        /// <summary>
        /// Keeps the message loop running for up to 400 × 25 ms, about ten seconds, until done is
        /// true. It returns quietly on timeout and leaves the failure to the asserts that follow.
        /// </summary>
        static void Pump(Func<bool> done) { for (int i = 0; i < 400 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }
        /// <summary>
        /// Printing writes files here. Tests take a snapshot of the folder first and use Except to
        /// find only the files their own run added.
        /// </summary>
        static readonly string Printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");

        /// <summary>The domestic books the Download brought go again (tests of other jobs still take the books they insert).</summary>
        public void Dispose() { using (var c = new SqlConnection(GlobalVariables.connString)) c.Execute("delete from booking_info where status in ('CB','UD')"); }

        /// <summary>Runs frmMain's Updates and Download, then opens the COD retail form from its menu with a clerk's session; drive fills and presses it.</summary>
        static List<string> Open(Action<frmCodElroliaCn> drive)
        {
            var main = SyncTests.Main();
            // Each job is invoked by name inside Answering, so any message box a job raises is
            // answered instead of blocking the test.
            SyncTests.Answering(() => { foreach (var job in new[] { "UpdateCity", "UpdateSystem", "UpdateRates", "UpdateCOD", "UpdateDiscount" }) Call(main, job); });
            // Brings the CN books from which the form's consignment number box is filled.
            SyncTests.Download(main);
            comFunction.d_Province = "S"; comFunction.zone = "S"; comFunction.U_Name = "clerk";   // as the login in KARACHI sets them
            // The menu handler shows the form as a dialog and does not return until it closes. A
            // timer ticking on the same UI thread inside that modal loop is therefore the only way
            // to reach the form.
            var driver = new System.Windows.Forms.Timer { Interval = 200 };
            frmCodElroliaCn f = null;
            driver.Tick += (s, e) =>
            {
                // The Visible filter waits until the dialog is actually shown; until then the tick
                // just returns and tries again.
                f = Application.OpenForms.OfType<frmCodElroliaCn>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopped before drive runs, because drive may pump messages (Pump, PerformClick)
                // and would otherwise re-enter this tick.
                driver.Stop();
                drive(f);
                // Setting DialogResult closes the dialog and lets the menu call return. It is
                // skipped when the form is already disposed, since drive may have closed it.
                if (!f.IsDisposed) f.DialogResult = DialogResult.Cancel;
            };
            // The timer starts inside Answering, so message boxes shown while drive runs are
            // answered and collected too.
            var msgs = SyncTests.Answering(() => { driver.Start(); Call(main, "cODRetailLCSCNToolStripMenuItem_Click", null, EventArgs.Empty); });
            // Everything created here is disposed before the next test opens a fresh main form.
            driver.Dispose(); f?.Dispose(); main.Dispose();
            return msgs;
        }

        /// <summary>
        /// Types a shipper mobile, then raises the mobile's Validated handler and the shipper id's
        /// Validating handler, in the order a user leaving those boxes would. The first test then
        /// expects shipper id 70001 stored for this number.
        /// </summary>
        static void Shipper(Form f, string mobileField)
        {
            // mobileField names both the masked box and the prefix of its Validated handler, so
            // one helper serves txt_FromMob and txt_Disc_FromMob.
            F<MaskedTextBox>(f, mobileField).Text = "03001234567";
            Call(f, mobileField + "_Validated", f, EventArgs.Empty);
            Call(f, "txt_shipperId_Validating", f, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Queues one item with the same field names on both forms. Tests add 100 and then 1500,
        /// expect the "greater than 100" message, and find 1500 stored as the COD amount.
        /// </summary>
        static void Item(Form f, string amount)
        {
            F<TextBox>(f, "txt_item_title").Text = "Shoes";
            F<TextBox>(f, "txt_item_amount").Text = amount;
            F<Button>(f, "btnAddItem").PerformClick();
        }

        /// <summary>Opens frmCodElroliaCnDiscount through frmCodElroliaCn's discount button, runs the steps on it, then closes it (the messages shown are returned).</summary>
        static List<string> Discount(Action<frmCodElroliaCnDiscount> steps) => Open(f =>
        {
            // Runs inside Open's drive action, so this second timer ticks inside the discount
            // dialog's own modal loop.
            frmCodElroliaCnDiscount d = null;
            var t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                d = Application.OpenForms.OfType<frmCodElroliaCnDiscount>().FirstOrDefault(x => x.Visible);
                if (d == null) return;
                t.Stop();
                steps(d);
                // Closing the discount dialog lets btndiscount's PerformClick return, after which
                // Open cancels the COD form.
                d.DialogResult = DialogResult.Cancel;
            };
            t.Start();
            F<Button>(f, "btndiscount").PerformClick();
            t.Dispose(); d?.Dispose();
        });

        [Fact]
        public void Retail_COD_booking_is_booked_on_the_COD_service_saved_and_its_receipt_printed()
        {
            // Files already in the folder are excluded later, so only this run's receipt is
            // matched.
            var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
            string total = null, cn = null;
            var msgs = Open(f =>
            {
                // Value "2" is the destination city id, asserted later as Dest_Id 2.
                F<ComboBox>(f, "cmb_City").SelectedValue = "2";
                Shipper(f, "txt_FromMob");
                Item(f, "100");
                Item(f, "1500");
                F<CheckBox>(f, "chk_cons_contact").Checked = true;
                F<MaskedTextBox>(f, "txt_Mobto").Text = "03211234567";
                F<TextBox>(f, "txt_ToName").Text = "Sara Iqbal";
                F<TextBox>(f, "txt_AddTo").Text = "House 12, Street 5, Gulberg III, Lahore";
                // Dashes are removed and KH is prefixed, e.g. a box showing 123-456-789 gives
                // KH123456789, the key used in every table and on the booking service.
                cn = "KH" + F<TextBox>(f, "cn_Numbertext").Text.Replace("-", "");
                F<Button>(f, "btn_Disc_Add").PerformClick();
                // Waits, for up to about ten seconds, until the counter shows one queued booking
                // before reading the total.
                Pump(() => F<TextBox>(f, "txt_Counter").Text == "1");
                total = F<TextBox>(f, "txt_Total").Text;
                F<Button>(f, "cmd_Save").PerformClick();
            });
            Assert.Contains(msgs, m => m.Contains("COD Amount should be greater than 100"));
            Assert.Equal("250", total);
            Assert.Equal("70001", V("select shipper_id from cod_shipper where shipper_mobile = '03001234567'"));
            // A GET on the booking service URL plus "/" plus the CN must echo the CN back.
            Assert.Contains(cn, new WebClient().DownloadString(comFunction.codGetApiUrl + "/" + cn));   // booked on the COD service (central stand-in)
            var bk = Row($"select Status, Cod_Amount, Leopard_Total_Charges, Name_To, Dest_Id from cod_booking_detail where cn_number = '{cn}'");
            // Values come in select order: status, COD amount, charges, consignee name,
            // destination id.
            Assert.Equal("RC|1500|250|Sara Iqbal|2", string.Join("|", bk.Values));
            Assert.Equal("Shoes", V($"select Item_Title from cod_items where cn_number = '{cn}'"));
            // Single requires exactly one new CodRecipt file.
            Assert.Contains(cn, File.ReadAllText(Directory.GetFiles(Printed, "CodRecipt_*").Except(before).Single()));
        }

        [Fact]
        public void Retail_COD_weight_box_left_blank_asks_for_the_weight()
        {
            Exception thrown = null;
            var msgs = Open(f =>
            {
                F<ComboBox>(f, "cmb_City").SelectedValue = "2";
                F<TextBox>(f, "txt_Weight").Text = "";
                // The handler's exception is caught and kept rather than failing here, so the
                // assert can report it as null.
                try { Call(f, "txt_Weight_Validating", f, new System.ComponentModel.CancelEventArgs()); } catch (TargetInvocationException e) { thrown = e.InnerException; }
            });
            Assert.Null(thrown);
            Assert.Contains(msgs, m => m.Contains("Weight must be entered between 0.25kg to 100kg"));
        }

        [Fact]
        public void Retail_COD_shipper_without_a_contact_person_leaves_the_name_to_type()
        {
            System.Drawing.Color name = System.Drawing.Color.Empty;
            var msgs = Open(f =>
            {
                // This number differs from the known shipper's only in its last digit.
                F<MaskedTextBox>(f, "txt_FromMob").Text = "03001234568";
                Call(f, "txt_FromMob_Validated", f, EventArgs.Empty);
                // The name box's back colour is the visible sign of what the handler did; the test
                // expects Gold.
                name = F<TextBox>(f, "txt_FromName").BackColor;
            });
            Assert.DoesNotContain(msgs, m => m.Contains("Object reference"));
            Assert.Equal(System.Drawing.Color.Gold, name);
        }

        [Fact]
        public void Discount_booking_offers_the_schemes_cities_and_services_and_saves_two_CNs_with_the_discount()
        {
            var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
            string loaded = null, cities = null, services = null;
            var cns = new List<string>(); var discounts = new List<string>();
            var msgs = Discount(d =>
            {
                // Evaluated twice: before and after a scheme is chosen, showing the scheme
                // narrowing the cities from three to two.
                Func<string> names = () => string.Join(",", F<ComboBox>(d, "cmb_Disc_City").Items.Cast<CODCity>().Select(c => c.name));
                loaded = names();
                F<ComboBox>(d, "cmbDiscount").SelectedIndex = 0;
                cities = names();
                services = string.Join(",", F<ComboBox>(d, "cmb_Disc_ship_type").Items.Cast<Shipment>().Select(c => c.Shipment_Code_Id));
                // 17 is the OVERNIGHT service in the asserted service list.
                F<ComboBox>(d, "cmb_Disc_ship_type").SelectedValue = 17;
                Shipper(d, "txt_Disc_FromMob");
                Item(d, "100");
                Item(d, "1500");   // the item stays for the next consignment
                // "2" then "1", LAHORE then KARACHI; the shipper and items stay filled, and only
                // the consignee is retyped for each CN.
                foreach (var city in new[] { "2", "1" })
                {
                    F<ComboBox>(d, "cmb_Disc_City").SelectedValue = city;
                    F<MaskedTextBox>(d, "txt_Disc_Mobto").Text = "03211234567";
                    F<TextBox>(d, "txt_Disc_ToName").Text = "Sara Iqbal";
                    F<TextBox>(d, "txt_Disc_AddTo").Text = "House 12, Street 5, Gulberg III, Lahore";
                    // The charge-weight handler reprices the consignment, and the discount box is
                    // read right after it.
                    Call(d, "txt_Disc_ChargeWeight_Validating_1", d, new System.ComponentModel.CancelEventArgs());
                    // LAHORE 250 × 5% = 12.5 shows 12.00 and KARACHI 150 × 5% = 7.5 shows 8.00,
                    // the halves going to the even neighbour.
                    discounts.Add(F<TextBox>(d, "txt_Disc_Amount").Text);
                    cns.Add("KH" + F<TextBox>(d, "txt_Disc_cnno").Text.Replace("-", ""));
                    F<Button>(d, "btn_Disc_Add").PerformClick();
                }
                F<Button>(d, "cmd_Disc_Save").PerformClick();
                // Save prints asynchronously to this wait, so it pumps until a new CodDiscountSlip
                // file appears.
                Pump(() => Directory.Exists(Printed) && Directory.GetFiles(Printed, "CodDiscountSlip_*").Except(before).Any());
            });
            Assert.Equal("KARACHI,LAHORE,ISLAMABAD", loaded);   // the COD cities open as destinations
            Assert.Equal("KARACHI,LAHORE", cities);             // the scheme's
            Assert.Equal("17,2", services);                     // OVERNIGHT, and DETAIN by the id LAHORE shares
            Assert.Contains(msgs, m => m.Contains("COD Amount should be greater than 100"));
            Assert.Contains(msgs, m => m.Contains("Data Inserted Successfully"));
            Assert.Equal(new[] { "12.00", "8.00" }, discounts);   // 5% of LAHORE's 250 and KARACHI's 150, rounded to even
            var slip = File.ReadAllText(Directory.GetFiles(Printed, "CodDiscountSlip_*").Except(before).Single());
            Assert.Contains("COD cash 5%", slip);
            // Pairs each CN, in booking order, with its expected stored discount: 12 and 8.
            foreach (var (cn, disc) in cns.Zip(new[] { "12", "8" }, (c, x) => (c, x)))
            {
                Assert.Equal($"RC|{disc}|1500", string.Join("|", Row($"select Status, Discount, Cod_Amount from cod_booking_detail where cn_number = '{cn}'").Values));
                Assert.Equal($"COD cash 5%|{disc}", string.Join("|", Row($"select Discount_Code, Discount_Amount from cod_discount_booking_detail where cn_number = '{cn}'").Values));
                Assert.Contains(cn, slip);
            }
        }

        [Fact]
        public void Discount_booking_on_a_flat_scheme_takes_it_again_for_each_kg_of_an_overnight_over_1_kg()
        {
            var cns = new List<string>();
            var msgs = Discount(d =>
            {
                // The discount scheme is chosen by index, and index 1 is the flat 20 scheme.
                F<ComboBox>(d, "cmbDiscount").SelectedIndex = 1;   // COD flat 20
                Shipper(d, "txt_Disc_FromMob");
                Item(d, "1500");
                // OVERNIGHT 2 kg: 20 for the first kg plus 20 × 1 for the kg over it gives 40.
                // DETAIN 0.5 kg takes the flat 20 once.
                foreach (var (type, kg) in new[] { (17, "2"), (2, "0.5") })   // pricing the DETAIN reprices the queued bookings
                {
                    F<ComboBox>(d, "cmb_Disc_ship_type").SelectedValue = type;
                    F<ComboBox>(d, "cmb_Disc_City").SelectedValue = "2";
                    F<MaskedTextBox>(d, "txt_Disc_Mobto").Text = "03211234567";
                    F<TextBox>(d, "txt_Disc_ToName").Text = "Sara Iqbal";
                    F<TextBox>(d, "txt_Disc_AddTo").Text = "House 12, Street 5, Gulberg III, Lahore";
                    F<TextBox>(d, "txt_Disc_Weight").Text = kg;
                    Call(d, "txt_Disc_Weight_Validating", d, new System.ComponentModel.CancelEventArgs());
                    cns.Add("KH" + F<TextBox>(d, "txt_Disc_cnno").Text.Replace("-", ""));
                    F<Button>(d, "btn_Disc_Add").PerformClick();
                }
                F<Button>(d, "cmd_Disc_Save").PerformClick();
                // Waits until both CNs have exactly one cod_booking_detail row.
                Pump(() => cns.All(cn => V($"select count(*) from cod_booking_detail where cn_number = '{cn}'") == "1"));
            });
            Assert.Contains(msgs, m => m.Contains("Data Inserted Successfully"));
            Assert.Equal(new[] { "40", "20" }, cns.Select(cn => V($"select Discount from cod_booking_detail where cn_number = '{cn}'")));   // 2 kg: 20 and 20 for the kg over 1
        }
    }
}
