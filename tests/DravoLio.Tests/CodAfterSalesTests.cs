/*
 * Drives frmMain's COD after-sales menu handlers through reflection, fills the private controls of
 * each form they open and presses its buttons, then checks the message texts SyncTests.Answering
 * collects and the rows left in the local SQL Server tables, the central MySQL tables or on the
 * merchant service. Open builds a main form with SyncTests.Main, runs UpdateCity and UpdateCOD
 * first, and polls with a WinForms timer for the visible form while the menu handler runs. Each
 * test deletes the rows it uses before starting, and most delete them again at the end.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dapper;
using eDAL;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>
    /// COD after-sales from frmMain's menu: COD shipper (merchant addShipper), COD return, drop-off (COD
    /// service DropOffCns), void COD CN and clear pending COD books, on the local tables and the central stand-in.
    /// </summary>
    [Collection("db")]
    public class CodAfterSalesTests
    {
        /// <summary>
        /// Covers private and public instance members, so F can reach the designer-made control
        /// fields of a form.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static void X(string sql, object p = null) { using (var c = new SqlConnection(GlobalVariables.connString)) c.Execute(sql, p); }
        /// <summary>
        /// Flattens every column of every row into one pipe-joined string, so "RETURN|70001|Ali
        /// Raza|N" is one row of four columns, and an empty result gives "".
        /// </summary>
        static string V(string sql) { using (var c = new SqlConnection(GlobalVariables.connString)) return string.Join("|", c.Query(sql).Cast<IDictionary<string, object>>().SelectMany(r => r.Values)); }
        static long Central(string sql) { using (var c = new MySql.Data.MySqlClient.MySqlConnection(GlobalVariables.TeldefenServerconnString)) return c.ExecuteScalar<long>(sql); }
        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt control name fails here with a
        /// NullReferenceException.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        /// <summary>
        /// The arguments alternate field name and text; an odd count throws
        /// IndexOutOfRangeException on the last name.
        /// </summary>
        static void Set(Form f, params string[] fieldValues) { for (int i = 0; i < fieldValues.Length; i += 2) F<Control>(f, fieldValues[i]).Text = fieldValues[i + 1]; }

        /// <summary>Opens the form T from frmMain's menu handler with a session (the COD data updated first); drive fills and presses it.</summary>
        internal static List<string> Open<T>(string menu, Action<T> drive) where T : Form
        {
            var main = SyncTests.Main();
            // Runs inside Answering so that any message these jobs show is answered, and the city
            // and COD lists are filled before the form opens.
            SyncTests.Answering(() => { foreach (var job in new[] { "UpdateCity", "UpdateCOD" }) main.GetType().GetMethod(job, All).Invoke(main, null); });
            comFunction.U_Name = "tester";
            var driver = new System.Windows.Forms.Timer { Interval = 200 };
            T f = null;
            driver.Tick += (s, e) =>
            {
                // Picks the first visible form of type T; until one appears the tick returns and
                // the timer keeps polling every 200 ms.
                f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopped before drive runs, so a slow drive is not entered again by later ticks
                // and the form is driven only once.
                driver.Stop();
                drive(f);
                // If drive left the form open, setting DialogResult closes it so the menu handler
                // can return.
                if (!f.IsDisposed) f.DialogResult = DialogResult.Cancel;
            };
            var msgs = SyncTests.Answering(() => { driver.Start(); typeof(frmMain).GetMethod(menu, All).Invoke(main, new object[] { null, EventArgs.Empty }); });
            // f stays null if the form never became visible.
            driver.Dispose(); f?.Dispose(); main.Dispose();
            return msgs;
        }

        static void Packet(Form f, string cn)
        {
            F<ComboBox>(f, "cmb_Client").SelectedValue = 70001L;
            F<ComboBox>(f, "cmb_City").SelectedIndex = 0;
            // The shipper and consignee details are fixed; only txt_CN changes between tests.
            Set(f, "txt_CN", cn, "txt_ShipperId", "70001", "txt_ShipperName", "Sample Online Store", "txt_ShipperPhone", "03001234567", "txt_ShipperAddress", "Shop 4, Saddar, Karachi",
                "txt_ConsigneeName", "Ali Raza", "txt_ConsigneePhone", "03211234567", "txt_ConsigneeAddress", "House 12, Gulberg III, Lahore", "txt_CodAmount", "1500", "txt_Pcs", "1", "txt_Weight", "0.5");
            F<Button>(f, "btnSave").PerformClick();
        }

        [Fact]
        public void COD_shipper_is_created_on_the_merchant_service_and_kept_locally()
        {
            // Clears any shipper with this mobile locally and centrally, so the run starts with no
            // shipper for it.
            X("delete from cod_shipper where shipper_mobile = '03009998887'");
            Central("delete from central.cod_shipper where shipment_phone = '03009998887'");
            var msgs = Open<frmCodShipper>("cODShipperToolStripMenuItem_Click", f =>
            {
                Set(f, "txt_Name", "Bilal Ahmed", "txt_Brand", "Bilal Shoes", "txt_Mobile", "03009998887", "txt_Address", "Shop 9, Tariq Road, PECHS, Karachi");
                F<ComboBox>(f, "cmb_City").SelectedIndex = 0;
                F<Button>(f, "btnSave").PerformClick();
                // Pumps messages for up to 200 × 25 ms = 5 s while the form stays visible, giving
                // the save time to finish.
                for (int i = 0; i < 200 && f.Visible; i++) { Application.DoEvents(); Thread.Sleep(25); }
            });
            Assert.Contains(msgs, m => m.Contains("Shipper Created!"));
            var id = V("select shipper_id from cod_shipper where shipper_mobile = '03009998887'");
            // The shipper_id kept locally must match the shipment_id the merchant service reports
            // for the same phone.
            Assert.Contains("\"shipment_id\":\"" + id + "\"", new WebClient().DownloadString("https://merchantapi.courier.example/api/getShipperDetails/format/json/?api_key=YOUR_API_KEY&api_password=YOUR_API_PASSWORD&request_param=shipment_phone&request_value=03009998887"));
            X("delete from cod_shipper where shipper_mobile = '03009998887'");
        }

        [Fact]
        public void COD_return_is_kept_as_a_RETURN_row_and_the_same_CN_is_refused_again()
        {
            X("delete from cod_booking_dropship where booked_packet_cn = '60200000011'");
            // The same CN is saved twice: the first save is kept, the second must be refused,
            // leaving one row.
            var msgs = Open<frmCODReturn>("cODReturnToolStripMenuItem_Click", f => { Packet(f, "60200000011"); Packet(f, "60200000011"); });
            Assert.Contains(msgs, m => m.Contains("CN 60200000011 saved"));
            Assert.Contains(msgs, m => m.Contains("CN 60200000011 already entered"));
            // One row is expected, with isLive N.
            Assert.Equal("RETURN|70001|Ali Raza|N", V("select screen_type, client_id, consignment_name_eng, isLive from cod_booking_dropship where booked_packet_cn = '60200000011'"));
        }

        [Fact]
        public void Drop_off_posts_the_CN_to_the_COD_service_and_keeps_a_FORWARD_row()
        {
            var wc = new WebClient();
            // Books a packet on the COD service first, so its track_number is a CN the service
            // knows.
            var cn = (string)Newtonsoft.Json.Linq.JObject.Parse(wc.UploadString("http://new.courier-cod.example/webservice/bookPacket/format/json/",
                "{\"api_key\":\"YOUR_API_KEY\",\"api_password\":\"YOUR_API_PASSWORD\",\"consignment_name_eng\":\"Ali Raza\",\"consignment_phone\":\"03211234567\",\"consignment_address\":\"Lahore\",\"destination_city\":\"28\"}"))["track_number"];
            var msgs = Open<frmDropOff>("dropOffToolStripMenuItem_Click", f => Packet(f, cn));
            Assert.Contains(msgs, m => m.Contains("CN " + cn + " saved"));
            Assert.Equal("FORWARD|70001|N", V($"select screen_type, client_id, isLive from cod_booking_dropship where booked_packet_cn = '{cn}'"));
            // Exactly one drop-off body in the central table must quote the CN.
            Assert.Equal(1, Central($"select count(*) from central.ul_dropoff where body like '%\"{cn}\"%'"));
            Assert.Contains("POST https://cod-api.example/admin_api/DropOffCns", System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../run/central.log")));   // its API key goes over TLS
        }

        [Fact]
        public void Drop_off_of_a_CN_the_COD_service_never_booked_is_refused_and_not_kept()
        {
            // This CN was never booked on the COD service.
            var msgs = Open<frmDropOff>("dropOffToolStripMenuItem_Click", f => Packet(f, "60100000099"));
            Assert.Contains(msgs, m => m.Contains("CN 60100000099 is not a booked COD packet"));
            // "" means no row was kept for the refused CN.
            Assert.Equal("", V("select id from cod_booking_dropship where booked_packet_cn = '60100000099'"));
        }

        [Fact]
        public void Void_COD_CN_marks_it_cancelled_with_the_reason_and_a_second_search_says_it_is_void()
        {
            X("delete from cod_booking_detail where cn_number = 'KH600000001'");
            // Seeded as a booked CN with status RC and Sync 1, so the void changes both.
            X(@"insert into cod_booking_detail (CN_Number, Trans_Id, Express_Id, Status, Shipment_Type, Book_Date, Book_Time, Cour_Id, Name_To, Mobile_To, Add_To, Weight, Pcs,
                Leopard_Total_Charges, Leopard_Net_Charges, Gst_Amount, Cod_Amount, Sync) values ('KH600000001', 1, 606, 'RC', 'OVERNIGHT', '2025-01-15', '12:00', 1, 'Ali Raza', '03211234567', 'Lahore', 1, 1, 250, 216, 34, 1500, 1)");
            var msgs = Open<frmCodCNVoid>("voidCODCNToolStripMenuItem_Click", f =>
            {
                F<TextBox>(f, "txt_CN").Text = "KH600000001";
                F<Button>(f, "btnSearch").PerformClick();
                // Index 1 is the reason that the final assert expects as "Customer Request".
                F<ComboBox>(f, "cmb_Reason").SelectedIndex = 1;
                F<TextBox>(f, "txt_Detail").Text = "asked at counter";
                F<Button>(f, "btnVoid").PerformClick();
                // Searching again after the void must report that the CN is already void.
                F<TextBox>(f, "txt_CN").Text = "KH600000001";
                F<Button>(f, "btnSearch").PerformClick();
            });
            Assert.Contains(msgs, m => m.Contains("CN KH600000001 voided successfully"));
            Assert.Contains(msgs, m => m.Contains("CN is already void"));
            // Status becomes CL, Sync is reset to 0, and Remarks join the reason and the detail
            // with " ~ ".
            Assert.Equal("CL|0|Customer Request ~ asked at counter", V("select Status, Sync, Remarks from cod_booking_detail where cn_number = 'KH600000001'"));
            X("delete from cod_booking_detail where cn_number = 'KH600000001'");
        }

        [Fact]
        public void Clear_COD_books_deletes_the_pending_books_only()
        {
            X("delete from cod_booking_detail where express_id = 607");
            // Three books under express_id 607: Trans_Id 0 with CB, Trans_Id 0 with UD, Trans_Id 1
            // with RC.
            X("insert into cod_booking_detail (CN_Number, Trans_Id, Express_Id, Status) values ('KH600000011', 0, 607, 'CB'), ('KH600000012', 0, 607, 'UD'), ('KH600000013', 1, 607, 'RC')");
            var main = SyncTests.Main();
            // Called directly without Open, because no form has to be driven.
            var msgs = SyncTests.Answering(() => typeof(frmMain).GetMethod("clearCODBooksToolStripMenuItem_Click", All).Invoke(main, new object[] { null, EventArgs.Empty }));
            main.Dispose();
            Assert.Contains(msgs, m => m.Contains("Pending COD books Cleared successfully"));
            // Only KH600000013 (Trans_Id 1, status RC) must remain.
            Assert.Equal("KH600000013", V("select CN_Number from cod_booking_detail where express_id = 607"));
            X("delete from cod_booking_detail where express_id = 607");
        }
    }
}
