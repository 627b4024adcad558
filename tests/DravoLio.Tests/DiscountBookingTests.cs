/*
 * Tests for the discount booking form, reached through frmMain's Booking item and the sales point
 * form's Discount button. The constructor empties the discount table, then runs frmMain's update
 * jobs, coupon download and CN book download, so each test starts from freshly downloaded data.
 * Run chains three UI-thread timers. One opens frmDiscount from the visible sales point and then
 * cancels the sales point. One passes the discount form to the test and cancels it. One closes
 * every other visible form and records its text. Fill, Valid and Shown type a consignment and read
 * back the priced fields, which tests compare with saved rows and the printed slip.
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
    /// <summary>frmMain's Booking item opens frmSalesPoint, its Discount button frmDiscount; Add queues consignments, Save &amp; Print saves them and prints DiscountSlip.
    /// City, cash client, rates, discounts, coupons and CN books come from frmMain's Updates, Download Cupons and frmDownload.</summary>
    [Collection("db")]
    public class DiscountBookingTests
    {
        /// <summary>
        /// Returns the first table of the dataset SqlHelper fills for the query.
        /// </summary>
        static DataTable Q(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, a);
        /// <summary>
        /// Runs a Validating handler with a null sender. The Cancel flag the handler may set is not
        /// read, so a refused value shows only through messages and fields.
        /// </summary>
        static void Valid(Form f, string handler) => Call(f, handler, null, new System.ComponentModel.CancelEventArgs());

        public DiscountBookingTests()
        {
            // Emptied before UpdateDiscount, so the table holds only the schemes that the update
            // brings.
            SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, "delete from discount");
            using (var main = SyncTests.Main())
            {
                SyncTests.Answering(() =>
                {
                    foreach (var job in new[] { "UpdateCity", "UpdateSystem", "UpdateRates", "UpdateVas", "updateOSARates", "UpdateDiscount" }) Call(main, job);
                    Call(main, "downloadCuponsToolStripMenuItem_Click", null, EventArgs.Empty);
                });
                SyncTests.Download(main);
            }
        }

        /// <summary>Opens frmDiscount through frmMain's Booking item and frmSalesPoint's Discount button, lets drive fill and press it, closes every message box; returns their texts.</summary>
        static List<string> Run(Action<frmDiscount> drive)
        {
            var main = SyncTests.Main();
            comFunction.d_Province = "S"; comFunction.zone = "S"; comFunction.U_Name = "clerk"; comFunction.user_city_id = 1;
            var msgs = new List<string>();
            // Ticks more often than the other two timers, so message boxes are closed promptly
            // while those timers wait.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing one while enumerating
                // OpenForms would change the collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is frmDiscount || f is frmSalesPoint || f is frmDownload)).ToList())
                {
                    // The text is built by joining, with spaces, every non-public instance string
                    // field of the message form.
                    msgs.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))).Trim());
                    f.Close();
                }
            };
            var opener = new Timer { Interval = 300 };
            opener.Tick += (s, e) =>
            {
                var sp = Application.OpenForms.OfType<frmSalesPoint>().FirstOrDefault(f => f.Visible);
                if (sp == null) return;
                opener.Stop();
                // Called from inside the tick; the sales point is cancelled only once this call
                // returns.
                Call(sp, "btnDiscount_Click", null, EventArgs.Empty);
                sp.DialogResult = DialogResult.Cancel;
            };
            var driver = new Timer { Interval = 300 };
            frmDiscount frm = null;
            driver.Tick += (s, e) =>
            {
                frm = Application.OpenForms.OfType<frmDiscount>().FirstOrDefault(f => f.Visible);
                if (frm == null) return;
                driver.Stop();
                drive(frm);
                frm.DialogResult = DialogResult.Cancel;
            };
            // All timers must run before the menu click, because that call does not return until
            // the forms are closed.
            closer.Start(); opener.Start(); driver.Start();
            Call(main, "BookingToolStripMenuItem_Click", null, EventArgs.Empty);
            closer.Dispose(); opener.Dispose(); driver.Dispose(); frm?.Dispose(); main.Dispose();
            return msgs;
        }

        static void Fill(frmDiscount f, string scheme, string consigneeAddress)
        {
            // Changes the scheme only when the combo shows another one. FindStringExact returns -1
            // for an unknown name, which clears the selection.
            var cmb = F<ComboBox>(f, "cmbDiscount");
            if (cmb.Text != scheme) cmb.SelectedIndex = cmb.FindStringExact(scheme);
            // City 2 with 10 kg is priced at 1,380.00 in the asserts.
            F<ComboBox>(f, "cmb_Disc_City").SelectedValue = 2;
            F<TextBox>(f, "txt_Disc_Weight").Text = "10";
            F<TextBox>(f, "txt_Disc_ToName").Text = "Ali Raza";
            F<TextBox>(f, "txt_Disc_AddTo").Text = consigneeAddress;
            F<MaskedTextBox>(f, "txt_Disc_Mobto").Text = "03001234567";
            F<MaskedTextBox>(f, "txt_Disc_FromMob").Text = "03211234567";
            F<TextBox>(f, "txt_Disc_FromName").Text = "Sana Khan";
            F<TextBox>(f, "txt_Disc_FromAdd").Text = "Flat 3, Block B, Clifton, Karachi 75600";
            F<TextBox>(f, "txt_Disc_Item").Text = "DOCUMENTS";
            F<TextBox>(f, "txt_Disc_DValue").Text = "1000";
            F<RadioButton>(f, "rdoNI").Checked = true;
            // The city's Validating handler runs last, after weight and values are typed. The rate
            // is read right after Fill, so this call leaves the form priced.
            Valid(f, "cmb_Disc_City_Validating");
        }

        /// <summary>Rate, discount code, type and amount, and payable amount as the form shows them.</summary>
        static string Shown(frmDiscount f) => string.Join(" ", new[] { "txt_Rate", "txt_Disc_Code", "txt_Disc_Type", "txt_Disc_Amount", "txt_Amount" }.Select(n => F<TextBox>(f, n).Text));

        [Fact]
        public void Two_consignments_of_one_discount_booking_get_the_central_discount_saved_and_printed()
        {
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            var before = Directory.Exists(printed) ? Directory.GetFiles(printed) : new string[0];
            var shown = new List<string>();
            var cns = new List<string>();
            var msgs = Run(f =>
            {
                foreach (var address in new[] { "House 12, Street 4, Gulberg III, Lahore", "Flat 7, Block C, Model Town, Lahore" })
                {
                    Fill(f, "WEIGHT SAVER", address);
                    shown.Add(Shown(f));
                    // The CN is read before Add, while the box still shows this consignment's
                    // number.
                    cns.Add("KH" + F<TextBox>(f, "txt_Disc_cnno").Text.Replace("-", ""));
                    Call(f, "btn_Disc_Add_Click", null, EventArgs.Empty);
                }
                // Counter, total and total discount after both Adds: 2, 2 × 1,350 and 2 × 30.
                shown.Add(F<TextBox>(f, "txt_Disc_Counter").Text + " " + F<TextBox>(f, "txt_Total").Text + " " + F<TextBox>(f, "txt_TotalDiscount").Text);
                Call(f, "cmd_Disc_Save_Click", null, EventArgs.Empty);
            });
            // 10 kg OVERLAND to LAHORE: 300 + 9 kg x 120; WEIGHT SAVER's other-zone 30 off (60 for the two); GST 13% inclusive: 1350 - 1195
            Assert.Equal(new[] { "1,380.00 WT50 AMOUNT 30 1,350.00", "1,380.00 WT50 AMOUNT 30 1,350.00", "2 2,700.00 60.00" }, shown);
            Assert.Equal("Data Inserted Successfully", msgs.First());   // nothing shown before it: no error between the Adds
            // Joins each saved booking to its discount row, keeps status RC for these CNs and
            // orders by CN so rows line up with the list.
            var saved = Q("select b.cn_number, b.amount, b.gst, d.Discount_Code, d.Discount_Type, d.Discount_Amount from booking_info b join Discount_Booking_Detail d on d.CN_Number = b.cn_number where b.status = 'RC' and b.cn_number in ('" + string.Join("','", cns) + "') order by 1");
            Assert.Equal(cns.Select(cn => cn + " 1350.00 155 WT50 AMOUNT 30"), saved.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            string slip = File.ReadAllText(Directory.GetFiles(printed, "DiscountSlip_*").Except(before).Single());
            // The slip is tab-separated with one line per CN, and each line must start with its
            // CN.
            Assert.All(cns, cn => Assert.Contains(slip.Split('\n'), l => l.StartsWith(cn + "\t") && l.Contains("WEIGHT SAVER\tWT50") && l.Contains("\t30\tLAHORE") && l.Contains("13%       310.00")));
        }

        [Fact]
        public void A_downloaded_coupon_is_applied_and_an_unknown_one_refused()
        {
            string shown = null;
            var msgs = Run(f =>
            {
                Fill(f, "CUPON", "House 12, Street 4, Gulberg III, Lahore");
                // The unknown coupon is tried first, so its refusal is the first message and the
                // known coupon's discount is what stays shown.
                foreach (var cupon in new[] { "CP999999", "CP000001" })
                {
                    F<TextBox>(f, "txt_Disc_Code").Text = cupon;
                    Valid(f, "txt_Disc_Code_Validating");
                }
                shown = Shown(f);
            });
            Assert.Equal("Cupon no not found", msgs.First());
            // 1,380 × 10% = 138, so 1,380 − 138 = 1,242 payable.
            Assert.Equal("1,380.00 CP1 RATE 138.00 1,242.00", shown);   // CP000001 is a CP1 coupon: 10% off
        }

        [Fact]
        public void Each_of_two_coupon_consignments_keeps_its_coupon_discount()
        {
            var shown = new List<string>();
            Run(f =>
            {
                foreach (var c in new[] { "CP000001", "CP000002" })
                {
                    // The form is refilled for each consignment, since each needs its own coupon
                    // validated.
                    Fill(f, "CUPON", "House 12, Street 4, Gulberg III, Lahore");
                    F<TextBox>(f, "txt_Disc_Code").Text = c;
                    Valid(f, "txt_Disc_Code_Validating");
                    shown.Add(Shown(f));
                    Call(f, "btn_Disc_Add_Click", null, EventArgs.Empty);
                }
                shown.Add(F<TextBox>(f, "txt_Disc_Counter").Text + " " + F<TextBox>(f, "txt_Total").Text + " " + F<TextBox>(f, "txt_TotalDiscount").Text);
            });
            // The totals add both consignments: 2 × 1,242 = 2,484 payable and 2 × 138 = 276
            // discount.
            Assert.Equal(new[] { "1,380.00 CP1 RATE 138.00 1,242.00", "1,380.00 CP1 RATE 138.00 1,242.00", "2 2,484.00 276.00" }, shown);
        }

        [Fact]
        public void The_forms_download_button_brings_a_consignment_number_again()
        {
            string cn = null;
            Run(f =>
            {
                // Emptied first, so a number in the box afterwards can only have come from the
                // button.
                F<TextBox>(f, "txt_Disc_cnno").Text = "";
                SyncTests.Download(() => Call(f, "btn_downCn_Click", null, EventArgs.Empty));
                cn = F<TextBox>(f, "txt_Disc_cnno").Text;
            });
            Assert.Matches("^[0-9]{3}-[0-9]{3}-[0-9]{3}$", cn);
        }

        [Fact]
        public void A_short_consignee_address_is_refused_and_nothing_is_queued()
        {
            int counter = -1;
            // "Gulberg, Lahore" has 15 characters, under the 25-character minimum, so Add refuses
            // it and the counter stays 0.
            var msgs = Run(f => { Fill(f, "WEIGHT SAVER", "Gulberg, Lahore"); Call(f, "btn_Disc_Add_Click", null, EventArgs.Empty); counter = int.Parse(F<TextBox>(f, "txt_Disc_Counter").Text); });
            Assert.Contains(msgs, m => m.Contains("Minimum Consignee Address Required 25 length"));
            Assert.Equal(0, counter);
        }

        [Fact]
        public void A_used_Golootlo_coupon_is_refused_through_the_coupon_service()
        {
            string type = null;
            var msgs = Run(f =>
            {
                var cmb = F<ComboBox>(f, "cmbDiscount");
                cmb.SelectedIndex = cmb.FindStringExact("GOLOOTLO DISCOUNT");
                // The used coupon is tried first, then a valid one, whose type the form keeps in a
                // private string field.
                foreach (var cupon in new[] { "GL0002", "GL0001" })
                {
                    F<TextBox>(f, "txt_Disc_Code").Text = cupon;
                    Valid(f, "txt_Disc_Code_Validating");
                }
                type = F<string>(f, "GolootloDiscType");
            });
            Assert.Contains(msgs, m => m.Contains("Cupon has already been used."));
            Assert.Equal("GOL10", type);
        }
    }
}
