/*
 * Drives the sale point form through frmMain's Booking and Manual Booking handlers and checks
 * pricing, saved rows, printed slips, reprints and tracking. It reaches the form's private
 * controls and handlers by reflection. Run brings in cities, system settings, rates, VAS and OSA
 * rates and downloads the CN books. It then sets the session globals and invokes the private menu
 * handler. While the form is open, a closer timer records and closes every other visible form,
 * answering frmDialogueBox with Yes, and a driver timer hands the form once to the test's action.
 * Fill enters a complete consignment, validating each priced field by invoking its handler. Save
 * presses save and waits for the form to reset.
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
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>frmMain's Booking and Manual Booking items open frmSalesPoint; it prices from the tariff frmMain's Updates bring, saves and prints.</summary>
    [Collection("db")]
    public class SalesPointTests
    {
        static void X(string sql) => SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, sql);
        static DataTable Q(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        /// <summary>
        /// Public fields are included too, and any object works, not just a form; a missing name
        /// fails with a NullReferenceException.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        /// <summary>
        /// Invokes the named Validating handler with the named control and a fresh CancelEventArgs,
        /// and returns true unless the handler set Cancel.
        /// </summary>
        internal static bool Valid(Form f, string handler, string control)
        {
            var e = new CancelEventArgs();
            f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { F<Control>(f, control), e });
            return !e.Cancel;
        }

        /// <summary>
        /// xUnit builds a new instance for each fact, so this cleanup runs before every test.
        /// </summary>
        public SalesPointTests()
        {
            // All rows of both tables are removed, so lookups by CN find only rows this test
            // wrote.
            foreach (var t in new[] { "Vas_Booking_Detail", "VolWeight" })
                X("delete from " + t);
            // Bookings in the KH4 series are cleared so the manual tests can reuse the numbers
            // 400000009 and 400000011.
            X("delete from booking_info where cn_number like 'KH4%'");
        }

        /// <summary>Runs frmMain's Updates and the CN books' download, opens the sale point through frmMain's menu item, lets drive fill and press it (message boxes closed, slip dialog answered Yes), returns the message texts.</summary>
        internal static List<string> Run(string menuItem, Action<frmSalesPoint> drive)
        {
            var main = SyncTests.Main();
            // The messages raised by the update jobs are collected here.
            var updated = SyncTests.Answering(() => { foreach (var job in new[] { "UpdateCity", "UpdateSystem", "UpdateRates", "UpdateVas", "updateOSARates" }) main.GetType().GetMethod(job).Invoke(main, null); });
            // The update fails the test if any message says "not found" or contains "rror", which
            // matches both "Error" and "error".
            Assert.DoesNotContain(updated, m => m.Contains("not found") || m.Contains("rror"));
            SyncTests.Download(main);
            comFunction.d_City_code = "KH"; comFunction.d_Province = "S"; comFunction.zone = "S"; comFunction.Origin_city_id = "1"; comFunction.U_Name = "clerk";
            var msgs = new List<string>();
            frmSalesPoint sp = null;
            // Every visible form other than the sale point is handled, including message boxes and
            // dialogs.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is frmSalesPoint)).ToList())
                {
                    // Setting DialogResult on a modal dialog closes it with that answer; the
                    // dialog's text is not recorded.
                    if (f is frmDialogueBox) { f.DialogResult = DialogResult.Yes; continue; }
                    // The text is joined from the form's private string fields and is not trimmed,
                    // so callers match it with Contains.
                    msgs.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                    f.Close();
                }
            };
            var driver = new Timer { Interval = 300 };
            driver.Tick += (s, e) =>
            {
                // Only a visible sale point counts, since the form may exist before it is shown.
                sp = Application.OpenForms.OfType<frmSalesPoint>().FirstOrDefault(f => f.Visible);
                if (sp == null) return;
                // The timer is stopped before the test's action runs, because Save pumps messages
                // with DoEvents and a second tick would otherwise start the action again.
                driver.Stop();
                // Focus is put on the CN box and messages are pumped, so the form's focus events
                // have run before the action starts.
                F<Control>(sp, "txt_cnno").Focus();
                Application.DoEvents();
                drive(sp);
                // Validation is switched off on the direct child controls, so no Validating
                // handler can hold the form open when it is closed.
                foreach (Control c in sp.Controls) c.CausesValidation = false;
                // Setting DialogResult closes the modal sale point and lets the menu handler
                // return.
                sp.DialogResult = DialogResult.Cancel;
            };
            closer.Start(); driver.Start();
            // The private handler is called with a null sender and blocks until the sale point
            // closes.
            main.GetType().GetMethod(menuItem, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
            // sp stays null if the sale point never became visible.
            closer.Dispose(); driver.Dispose(); sp?.Dispose(); main.Dispose();
            return msgs;
        }

        /// <summary>
        /// The destination defaults to city 2; 0.5 kg and a declared value of 10000 are entered,
        /// and the tests expect an insurance charge of 300 on that value.
        /// </summary>
        internal static void Fill(frmSalesPoint f, string consigneeAddress, int city = 2)
        {
            F<ComboBox>(f, "cmb_City").SelectedValue = city;
            // Each priced field is validated right after it is set, because setting text from code
            // does not raise Validating.
            Valid(f, "cmb_City_Validating1", "cmb_City");
            F<TextBox>(f, "txt_Weight").Text = "0.5";
            Valid(f, "txt_Weight_Validating", "txt_Weight");
            F<MaskedTextBox>(f, "txt_Mobto").Text = "03001234567";
            F<TextBox>(f, "txt_ToName").Text = "Ali Raza";
            F<TextBox>(f, "txt_AddTo").Text = consigneeAddress;
            F<MaskedTextBox>(f, "txt_FromMob").Text = "03211234567";
            F<TextBox>(f, "txt_FromName").Text = "Bilal Ahmed";
            F<TextBox>(f, "txt_FromAdd").Text = "Shop 5, Saddar Market Road, Karachi";
            F<TextBox>(f, "txt_Item").Text = "Books and papers";
            F<RadioButton>(f, "rdoCI").Checked = true;
            F<TextBox>(f, "txt_DValue").Text = "10000";
            Valid(f, "txt_DValue_Validating", "txt_DValue");
        }

        internal static void Save(frmSalesPoint f)
        {
            F<Button>(f, "cmd_Save").PerformClick();
            // The helper waits up to 150 × 100 ms, that is 15 s, for the weight box to show 0.25,
            // which the tests take as the form having reset after saving. On timeout it simply
            // returns and leaves the outcome to the asserts.
            for (int i = 0; i < 150 && F<TextBox>(f, "txt_Weight").Text != "0.25"; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
        }

        [Fact]
        public void Booking_prices_from_the_rate_tables_saves_VAS_and_pieces_and_prints_the_slip()
        {
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            // Slips already in the folder are noted, so Except leaves only those printed by this
            // test.
            var before = Directory.Exists(printed) ? Directory.GetFiles(printed) : new string[0];
            string cn = null, priced = null;
            var others = new List<string>();
            Run("BookingToolStripMenuItem_Click", f =>
            {
                Fill(f, "House 12, Street 4, Model Town Lahore");
                cn = "KH" + F<TextBox>(f, "txt_cnno").Text.Replace("-", "");
                // VAS 1 is added; the saved row's code is checked further down.
                F<ComboBox>(f, "cmb_vas").SelectedValue = 1;
                F<Button>(f, "btnAddVas").PerformClick();
                // One 30 × 20 × 10 piece is entered with an actual weight of 0.5; validating the
                // volumetric box applies it to the price.
                f.VolumetricWeights = new List<VolumetricWeight> { new VolumetricWeight(30, 20, 10) { ActWeight = 0.5 } };
                Valid(f, "txt_VWeight_Validating", "txt_VWeight");
                // The four price boxes are read before saving, because saving resets the form.
                priced = F<TextBox>(f, "txt_Rate").Text + " " + F<TextBox>(f, "txt_InsAmount").Text + " " + F<TextBox>(f, "txt_Extra").Text + " " + F<TextBox>(f, "txt_Amount").Text;
                Save(f);
                // Two more bookings on the same form are sent to cities 1 and 3 with a Karachi
                // address.
                foreach (int city in new[] { 1, 3 })
                {
                    Fill(f, "House 12, Street 4, Clifton Block 5, Karachi", city);
                    others.Add("KH" + F<TextBox>(f, "txt_cnno").Text.Replace("-", ""));
                    Save(f);
                }
            });
            Assert.Matches("^KH1000000[0-9][0-9]$", cn);
            Assert.Equal("340.00 300 100.00 740.00", priced);   // OVERNIGHT 17 to LAHORE, 1.5 kg volumetric: distance tariff 340 a piece, insurance 3% of 10000, VAS 100
            var bk = Q($"select status, is_manual, amount, gst, net_amount, dim_weight, name_to from booking_info where cn_number='{cn}'").Rows[0];
            Assert.Equal("RC", bk["status"]);
            Assert.Equal(0, Convert.ToInt32(bk["is_manual"]));
            // The stored GST is taken out of the amount: 740 − 85 = 655 net. The 1.5 kg volumetric
            // weight is stored as 1500.
            Assert.Equal(new[] { 740m, 85m, 655m, 1500m }, new[] { bk["amount"], bk["gst"], bk["net_amount"], bk["dim_weight"] }.Select(Convert.ToDecimal));
            Assert.Equal("FRG", Q($"select vas_code from Vas_Booking_Detail where cn_number='{cn}'").Rows[0][0]);
            Assert.Equal(1.5, Convert.ToDouble(Q($"select VolWeight from VolWeight where cn='{cn}'").Rows[0][0]));
            // Exactly one new slip must contain the CN.
            string slip = Directory.GetFiles(printed).Except(before).Select(File.ReadAllText).Single(t => t.Contains(cn));
            Assert.Contains("LAHORE", slip);
            // KARACHI on the local series, ISLAMABAD on the next cash number: 0.5 kg at 150 / 250, insurance 300
            Assert.Matches("^KH2000000[0-9][0-9]$", others[0]);
            // The city 3 booking takes the CASH number right after the first booking's number.
            Assert.Equal(long.Parse(cn.Substring(2)) + 1, long.Parse(others[1].Substring(2)));
            // Each amount is 0.5 kg freight plus 300 insurance: 150 + 300 = 450 for city 1, and
            // 250 + 300 = 550 for city 3.
            Assert.Equal(new[] { "1 450.00", "3 550.00" }, others.Select(o => string.Join(" ", Q($"select dest_city_id, amount from booking_info where status = 'RC' and cn_number = '{o}'").Rows[0].ItemArray)));
        }

        [Fact]
        public void Each_dimension_entry_of_a_booking_keeps_its_own_row()
        {
            string cn = null;
            Run("BookingToolStripMenuItem_Click", f =>
            {
                Fill(f, "House 12, Street 4, Model Town Lahore");
                cn = "KH" + F<TextBox>(f, "txt_cnno").Text.Replace("-", "");
                f.VolumetricWeights = new List<VolumetricWeight> { new VolumetricWeight(30, 20, 10) { ActWeight = 0.5 }, new VolumetricWeight(40, 30, 20) { ActWeight = 0.5 } };
                Valid(f, "txt_VWeight_Validating", "txt_VWeight");
                Save(f);
            });
            // Ordered by Sno, the two pieces come back as two rows with lengths 30 then 40.
            Assert.Equal(new[] { 30, 40 }, Q($"select Length from VolWeight where cn='{cn}' order by Sno").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
        }

        [Fact]
        public void Print_CN_reprints_the_booked_slip_with_its_GST_and_payable_amount()
        {
            // The slip text is read as tab-separated lines: the line holding a gst_val column is
            // the header and the next line holds the values. A slip without that header makes the
            // index −1 and the lookup throws.
            Func<string, string[]> values = slip =>
            {
                var lines = slip.Split('\n');
                int h = Array.FindIndex(lines, l => l.Contains("\tgst_val\t"));
                var cols = lines[h].Split('\t').ToList(); var row = lines[h + 1].Split('\t');
                return new[] { row[cols.IndexOf("gst_val")], row[cols.IndexOf("payable_amount")] };
            };
            string cn = null;
            // Printed collects the slips printed while the booking runs, and Single requires
            // exactly one.
            string booked = ReportsTests.Printed(() => Run("BookingToolStripMenuItem_Click", f => { Fill(f, "House 12, Street 4, Model Town Lahore"); cn = "KH" + F<TextBox>(f, "txt_cnno").Text.Replace("-", ""); Save(f); })).Single();
            string[] reprint = null;
            // Print AWB finds the booked CN and prints it again; the reprint's slips are collected
            // the same way.
            ReportsTests.Menu<FrmAwbPrint>("printAWBToolStripMenuItem", f =>
            {
                F<TextBox>(f, "txtCN").Text = cn;
                F<Button>(f, "btnShow").PerformClick();
                reprint = ReportsTests.Printed(() => F<Button>(f, "btnPrint").PerformClick());
            });
            // The booked slip shows 13% GST of 63.00 and a payable of 550.00, which is the city 2
            // price of 250 + 300.
            Assert.Equal(new[] { "13%       63.00", "550.00" }, values(booked));
            Assert.Equal(values(booked), values(reprint.Single()));
        }

        [Fact]
        public void Tracking_shows_a_manual_booking_the_program_made_and_uploaded()
        {
            Run("manualBookingToolStripMenuItem_Click", f =>
            {
                F<TextBox>(f, "txt_cnno").Text = "400000011";
                Valid(f, "txt_cnno_Validating_1", "txt_cnno");
                Fill(f, "House 12, Street 4, Model Town Lahore");
                Save(f);
            });
            // The manual booking reaches the tracking view only after the upload.
            SyncTests.Upload();
            string shown = null;
            ReportsTests.Menu<frmTracking>("onlineTrackingToolStripMenuItem", f =>
            {
                // Tracking takes the full key with the KH prefix, while the manual form took the
                // bare digits.
                F<TextBox>(f, "txt_cnno").Text = "KH400000011";
                shown = ReportsTests.Viewed(() => F<Button>(f, "cmd_Track").PerformClick());
            });
            Assert.Contains("Shipment booked for", shown);
        }

        [Fact]
        public void Manual_booking_saves_the_typed_consignment_as_manual()
        {
            string title = null;
            bool valid = false;
            Run("manualBookingToolStripMenuItem_Click", f =>
            {
                // The window title is read to tell the manual form from the ordinary booking form.
                title = f.Text;
                F<TextBox>(f, "txt_cnno").Text = "400000009";
                valid = Valid(f, "txt_cnno_Validating_1", "txt_cnno");
                Fill(f, "House 12, Street 4, Model Town Lahore");
                Save(f);
            });
            Assert.Equal("frmManual", title);
            Assert.True(valid);
            var bk = Q("select status, is_manual, book_type_code, rate, amount from booking_info where cn_number='KH400000009'").Rows[0];
            // A manual booking is saved as RC with is_manual 1 under the CASH book type.
            Assert.Equal(new object[] { "RC", 1, "CASH" }, new[] { bk["status"], Convert.ToInt32(bk["is_manual"]), bk["book_type_code"] });
            // The price works out as for any city 2 booking: a rate of 250 plus 300 insurance
            // gives an amount of 550.
            Assert.Equal(new[] { 250m, 550m }, new[] { bk["rate"], bk["amount"] }.Select(Convert.ToDecimal));
        }

        [Fact]
        public void A_short_consignee_address_is_refused_and_nothing_is_saved()
        {
            string cn = null;
            // Save is clicked directly rather than through Save, because no reset is expected
            // after a refusal.
            var msgs = Run("BookingToolStripMenuItem_Click", f => { Fill(f, "Model Town, Lahore"); cn = "KH" + F<TextBox>(f, "txt_cnno").Text.Replace("-", ""); F<Button>(f, "cmd_Save").PerformClick(); });
            Assert.Contains(msgs, m => m.Contains("Minimum Consignee Address Required 25 length"));
            // The CN's row keeps status CB and never becomes RC, so nothing was booked.
            Assert.Equal("CB", Q($"select status from booking_info where cn_number='{cn}'").Rows[0][0]);
        }

        [Fact]
        public void Manual_booking_refuses_a_short_number_and_one_issued_online()
        {
            var valid = new List<bool>();
            var msgs = Run("manualBookingToolStripMenuItem_Click", f =>
            {
                // A number too short to be a CN, and the latest CASH number downloaded from the
                // online books.
                foreach (var cn in new[] { "40000", new BookingHelper().GetMaxCN("CASH") })
                {
                    F<TextBox>(f, "txt_cnno").Text = cn;
                    valid.Add(Valid(f, "txt_cnno_Validating_1", "txt_cnno"));
                }
            });
            // The manual form's CN validation refuses both numbers.
            Assert.Equal(new[] { false, false }, valid);
            Assert.Contains(msgs, m => m.Contains("Please enter valid Consignemnt no."));
            Assert.Contains(msgs, m => m.Contains("Please use domestic booking form. Consignemnt is issued online."));
        }
    }
}
