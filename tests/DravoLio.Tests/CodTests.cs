/*
 * Books a cash-on-delivery consignment end to end by driving frmCod through reflection. Seed loads
 * reference data and a shipper. Book opens the form from frmMain's menu and fills it from a timer
 * once it shows, and each test's callback presses the buttons under test. Seed sets the static
 * Shipper field that Book reads, so a Seed must exist before Book runs. Rows are written under
 * express id 505 so that Seed.Dispose can delete them. Results are checked in the database and in
 * files written to the printed folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dapper;
using eDAL;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>
    /// frmMain's COD Booking opens frmCod; the shipper comes from the local cod_shipper table, Book posts
    /// the packet to the COD web service (central stand-in), saves it with its items, drops it off and shows
    /// frmConfirmBooking; Save &amp; Print prints CodRecipt, Print AWB CodAWBRecipt. Data: the Seed below (OVERNIGHT 17 from KARACHI).
    /// </summary>
    [Collection("db")]
    public class CodTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Runs one scalar query on the local database through Dapper. Convert.ToString turns the
        /// result into text so callers can compare it with string literals.
        /// </summary>
        static string V(string sql) { using (var c = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString)) return Convert.ToString(c.ExecuteScalar(sql)); }
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, All).Invoke(o, a);
        /// <summary>
        /// Keeps the message loop running while waiting, for at most 400 rounds of 25 ms, about ten
        /// seconds. It then returns whether or not done became true.
        /// </summary>
        static void Pump(Func<bool> done) { for (int i = 0; i < 400 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }
        static readonly string Printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");

        /// <summary>frmMain's Updates (cities, system, rates with the distance tariff, COD) and a shipper made through frmCodShipper, as a user's run leaves them.</summary>
        sealed class Seed : IDisposable
        {
            public Seed()
            {
                using (var main = SyncTests.Main())
                    SyncTests.Answering(() => { foreach (var job in new[] { "UpdateCity", "UpdateSystem", "UpdateRates", "UpdateCOD" }) Call(main, job); });
                // The shipper is created only when no row with this mobile number exists yet, so
                // Seeds made by both tests reuse the same row.
                if (V("select count(*) from cod_shipper where shipper_mobile = '03001234566'") == "0")
                    CodAfterSalesTests.Open<frmCodShipper>("cODShipperToolStripMenuItem_Click", f =>
                    {
                        foreach (var (field, text) in new[] { ("txt_Name", "Shop"), ("txt_Brand", "Shop"), ("txt_Mobile", "03001234566"), ("txt_Address", "Shop 1, Saddar Market Road, Karachi") }) F<Control>(f, field).Text = text;
                        F<ComboBox>(f, "cmb_City").SelectedIndex = 0;
                        F<Button>(f, "btnSave").PerformClick();
                        // Waits until the shipper form is no longer visible, so the saved row can
                        // be read back below.
                        Pump(() => !f.Visible);
                    });
                Shipper = V("select shipper_id from cod_shipper where shipper_mobile = '03001234566'");
            }
            /// <summary>
            /// Removes only the booking and item rows under express id 505, the id Book sets. The
            /// shipper and the downloaded data stay.
            /// </summary>
            public void Dispose() => V("delete from cod_booking_detail where express_id = 505; delete from cod_items where express_id = 505");
        }
        static string Shipper;

        /// <summary>Opens frmCod from frmMain's menu with a clerk's session, fills a booking to city and lets drive press on.</summary>
        static List<string> Book(string city, Action<frmCod> drive)
        {
            var main = SyncTests.Main();
            // These are the session values the form reads. Express_Id 505 ties the saved rows to
            // Seed.Dispose.
            comFunction.Express_Id = 505; comFunction.d_Province = "S"; comFunction.U_Name = "clerk";
            var driver = new System.Windows.Forms.Timer { Interval = 200 };
            driver.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmCod>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                driver.Stop();
                F<ComboBox>(f, "cmb_City").SelectedValue = city;
                F<ComboBox>(f, "cmb_ship_type").SelectedValue = 17;
                F<TextBox>(f, "txt_shipperId").Text = Shipper;
                F<MaskedTextBox>(f, "txt_FromMob").Text = "03001234566";
                // No focus change happens in the test, so the shipper lookup here, and the weight
                // handler below, run only because their Validating handlers are invoked directly.
                Call(f, "txt_shipperId_Validating", f, new System.ComponentModel.CancelEventArgs());
                F<TextBox>(f, "txt_item_title").Text = "Shoes";
                F<TextBox>(f, "txt_item_amount").Text = "1500";
                F<Button>(f, "btnAddItem").PerformClick();
                F<TextBox>(f, "txt_Weight").Text = "0.5";
                Call(f, "txt_Weight_Validating", f, new System.ComponentModel.CancelEventArgs());
                F<MaskedTextBox>(f, "txt_Mobto").Text = "03211234567";
                F<TextBox>(f, "txt_ToName").Text = "Ali Raza";
                F<TextBox>(f, "txt_AddTo").Text = "House 12, Street 5, Gulberg III, Lahore";
                F<TextBox>(f, "txt_sp_instruction").Text = "Call first";
                drive(f);
                // Cancelling and closing the form lets the menu handler return, and with it the
                // Answering call below.
                f.DialogResult = DialogResult.Cancel;
                f.Close();
            };
            // The timer is started before the menu click, because the form is filled from its
            // ticks once the handler has shown it.
            var msgs = SyncTests.Answering(() => { driver.Start(); Call(main, "cODBookingToolStripMenuItem1_Click", null, EventArgs.Empty); });
            driver.Dispose(); main.Dispose();
            return msgs;
        }

        [Fact]
        public void COD_booking_is_booked_saved_dropped_off_and_its_receipt_and_airway_bill_printed()
        {
            using (new Seed())
            {
                // Remembers the files already in the printed folder, so the checks below pick out
                // the single receipt and the single airway bill this booking adds.
                var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
                string rate = null, cn = null;
                var msgs = Book("2", f =>
                {
                    rate = F<TextBox>(f, "txt_Rate").Text;
                    var confirm = new System.Windows.Forms.Timer { Interval = 200 };
                    // Booking pops up the confirmation form. This timer reads the CN number from
                    // it and closes it so booking can continue.
                    confirm.Tick += (s, e) => { foreach (var c in Application.OpenForms.OfType<frmConfirmBooking>().ToList()) { cn = F<Label>(c, "lblCN").Text; c.Close(); } };
                    confirm.Start();
                    F<Button>(f, "btn_Disc_Add").PerformClick();
                    // Waits until the CN has been captured and the form's counter reads 1, giving
                    // up after Pump's limit.
                    Pump(() => cn != null && F<TextBox>(f, "txt_Counter").Text == "1");
                    confirm.Dispose();
                    F<Button>(f, "cmd_Save").PerformClick();
                    F<TextBox>(f, "txt_reprint_awb").Text = cn;
                    F<Button>(f, "btn_Print_Awb").PerformClick();
                });
                Assert.True(cn != null, string.Join(" / ", msgs));
                // 250 is the charge the form works out for 0.5 kg OVERNIGHT to city 2 from the
                // seeded tariff. It comes back in the total charges column below.
                Assert.Equal("250", rate);
                // The concatenated row holds status RC, COD amount 1500 from the added item,
                // charges 250, the consignee name and destination city 2.
                Assert.Equal("RC|1500|250|Ali Raza|2", V($"select concat(Status, '|', Cod_Amount, '|', Leopard_Total_Charges, '|', Name_To, '|', Dest_Id) from cod_booking_detail where cn_number = '{cn}'"));
                Assert.Equal("Shoes", V($"select Item_Title from cod_items where cn_number = '{cn}'"));
                Assert.Contains(cn, File.ReadAllText(Directory.GetFiles(Printed, "CodRecipt_*").Except(before).Single()));
                Assert.Contains(cn, File.ReadAllText(Directory.GetFiles(Printed, "CodAWBRecipt_*").Except(before).Single()));
            }
        }

        [Fact]
        public void COD_booking_with_a_short_consignee_address_is_refused()
        {
            using (new Seed())
            {
                var msgs = Book("2", f =>
                {
                    // "Gulberg, Lahore" has 15 characters, below the 25 named in the refusal
                    // message. The address Book fills in is longer.
                    F<TextBox>(f, "txt_AddTo").Text = "Gulberg, Lahore";
                    F<Button>(f, "btn_Disc_Add").PerformClick();
                });
                Assert.Contains(msgs, m => m.Contains("Minimum Consignee Address Required 25 length"));
                // The count is zero only because the other test's Seed.Dispose removed its rows
                // under express id 505.
                Assert.Equal("0", V("select count(*) from cod_booking_detail where Name_To = 'Ali Raza'"));
            }
        }
    }
}
