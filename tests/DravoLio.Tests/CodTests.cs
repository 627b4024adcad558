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
    /// J4: frmMain's COD Booking opens frmCod; the shipper comes from the local cod_shipper table, Book posts
    /// the packet to the COD web service (central stand-in), saves it with its items, drops it off and shows
    /// frmConfirmBooking; Save &amp; Print prints CodRecipt, Print AWB CodAWBRecipt. Tariff: the Seed below (OVERNIGHT 17, 1 -> 28).
    /// </summary>
    [Collection("db")]
    public class CodTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static string V(string sql) { using (var c = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString)) return Convert.ToString(c.ExecuteScalar(sql)); }
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, All).Invoke(o, a);
        static void Pump(Func<bool> done) { for (int i = 0; i < 400 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }
        static readonly string Printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");

        /// <summary>The tariff these tests book on, inserted (it was CodRetailTests' seed; J5 now gets its data through frmMain's Updates).</summary>
        sealed class Seed : IDisposable
        {
            static void X(string sql) => V(sql);
            public Seed()
            {
                foreach (var t in new[] { "shipment_codes", "mtd_commision", "zone_color", "Province_Gst", "distance_tariff_zone_matrix_new", "distance_tariff_junction_matrix", "distance_tariff_rate_matrix_new",
                                          "city", "client_rate", "client_rate_details", "shipment_weight_ranges", "geo_area" })
                    X("delete from " + t);
                X("delete from cod_booking_detail where express_id = 505; delete from cod_items where express_id = 505; delete from cod_shipper where shipper_id = 70001");
                new CODHelper().AddCODCity(new List<CODCity> {
                    new CODCity { id = "1", name = "KARACHI", shipment_type = new List<string> { "OVERNIGHT" }, allow_as_origin = true, allow_as_destination = true },
                    new CODCity { id = "28", name = "LAHORE", shipment_type = new List<string> { "OVERNIGHT" }, allow_as_origin = true, allow_as_destination = true } });
                X("insert into shipment_codes (shipment_code_id, shipment_type, code, geo_area_type, local_rates_apply, min_kg) values (17,'OVERNIGHT','ON','OVERNIGHT CZ',0,0), (28,'OVERNIGHT T','OT','OVERNIGHT T',0,0)");
                X("insert into mtd_commision (Id, Shipment_type_id, Commision, Min_value, Max_value, City_id, Is_deleted) values (1, 17, '1', 0, 100000, 1, 0)");
                X("insert into zone_color (shipment_type_id, city_id, client_id, is_delete, color_zone) values (17, 1, '999999', 0, 'A'), (17, 28, '999999', 0, 'B')");
                X("insert into Province_Gst (province, gst) values ('S', 16)");
                X("insert into distance_tariff_zone_matrix_new (Id, orgn_city_id, dstn_city_id, product_code, service_code, rating_zone) values (1, 1, 28, 'G', 'O', 'Z3')");
                X("insert into distance_tariff_junction_matrix (Division_code, Product_Code, Service_Code, Service_Category, Shipment_Code_ID) values ('D1', 'G', 'O', 'SC', 17)");
                X("insert into distance_tariff_rate_matrix_new (Id, Division_code, product_code, service_code, service_category_code, rating_zone, from_weight, to_weight, tarrif_rate, add_weight, add_charges) values (1, 'D1', 'G', 'O', 'SC', 'Z3', 0, 0.5, 250, 0.5, 100)");
                X("insert into city (City_id, City_name, parent_id, is_delete, city_short_code, province) values (1, 'KARACHI', 1, 0, 'KH', 'S'), (28, 'LAHORE', 28, 0, 'LH', 'P')");
                X("update client set city_id = 1 where clnt_id = '999999'");   // the shipped cash client, in the city of its rates
                X("insert into client_rate (Client_Rate_Id, client_id, shipment_code_id, min_kg, city_id) values (1, '999999', 28, 0, 1)");
                X("insert into shipment_weight_ranges values (1, 28, 0, 1000)");
                X("insert into client_rate_details values (1, 1, 300, 5, 1)");
                X("insert into geo_area values (5, 'T', 'OVERNIGHT T', 'Y')");
            }
            public void Dispose() => X("delete from cod_booking_detail where express_id = 505; delete from cod_items where express_id = 505; delete from cod_shipper where shipper_id = 70001");
        }

        /// <summary>Opens frmCod from frmMain's menu with a clerk's session, fills a booking to city and lets drive press on.</summary>
        static List<string> Book(string city, Action<frmCod> drive)
        {
            V("insert into cod_shipper (Shipper_id, shipper_name, shipper_mobile, shipper_brand_name, shipper_email, shipper_cnic, shipper_address, activity) values (70001, 'Shop', '03001234567', 'Shop', '', '', 'Shop 1, Saddar, Karachi', getdate())");
            var main = SyncTests.Main();
            comFunction.Express_Id = 505; comFunction.d_Province = "S"; comFunction.U_Name = "clerk";
            var driver = new System.Windows.Forms.Timer { Interval = 200 };
            driver.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmCod>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                driver.Stop();
                F<ComboBox>(f, "cmb_City").SelectedValue = city;
                F<ComboBox>(f, "cmb_ship_type").SelectedValue = 17;
                F<TextBox>(f, "txt_shipperId").Text = "70001";
                F<MaskedTextBox>(f, "txt_FromMob").Text = "03001234567";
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
                f.DialogResult = DialogResult.Cancel;
                f.Close();
            };
            var msgs = SyncTests.Answering(() => { driver.Start(); Call(main, "cODBookingToolStripMenuItem1_Click", null, EventArgs.Empty); });
            driver.Dispose(); main.Dispose();
            return msgs;
        }

        [Fact]
        public void COD_booking_is_booked_saved_dropped_off_and_its_receipt_and_airway_bill_printed()
        {
            using (new Seed())
            {
                var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
                string rate = null, cn = null;
                var msgs = Book("28", f =>
                {
                    rate = F<TextBox>(f, "txt_Rate").Text;
                    var confirm = new System.Windows.Forms.Timer { Interval = 200 };
                    confirm.Tick += (s, e) => { foreach (var c in Application.OpenForms.OfType<frmConfirmBooking>().ToList()) { cn = F<Label>(c, "lblCN").Text; c.Close(); } };
                    confirm.Start();
                    F<Button>(f, "btn_Disc_Add").PerformClick();
                    Pump(() => cn != null && F<TextBox>(f, "txt_Counter").Text == "1");
                    confirm.Dispose();
                    F<Button>(f, "cmd_Save").PerformClick();
                    F<TextBox>(f, "txt_reprint_awb").Text = cn;
                    F<Button>(f, "btn_Print_Awb").PerformClick();
                });
                Assert.True(cn != null, string.Join(" / ", msgs));
                Assert.Equal("250", rate);
                Assert.Equal("RC|1500|250|Ali Raza|28", V($"select concat(Status, '|', Cod_Amount, '|', Leopard_Total_Charges, '|', Name_To, '|', Dest_Id) from cod_booking_detail where cn_number = '{cn}'"));
                Assert.Equal("Shoes", V($"select Item_Title from cod_items where cn_number = '{cn}'"));
                Assert.Contains(cn, File.ReadAllText(Directory.GetFiles(Printed, "CodRecipt_*").Except(before).Single()));
                Assert.Contains(cn, File.ReadAllText(Directory.GetFiles(Printed, "CodAWBRecipt_*").Except(before).Single()));
            }
        }

        [Fact]
        public void COD_booking_with_a_short_consignee_address_or_to_a_city_with_no_tariff_is_refused()
        {
            using (new Seed())
            {
                var msgs = Book("1", f =>   // no tariff from KARACHI to KARACHI
                {
                    F<TextBox>(f, "txt_AddTo").Text = "Gulberg, Lahore";
                    F<Button>(f, "btn_Disc_Add").PerformClick();
                    F<TextBox>(f, "txt_AddTo").Text = "House 12, Street 5, Gulberg III, Lahore";
                    F<Button>(f, "btn_Disc_Add").PerformClick();
                });
                Assert.Contains(msgs, m => m.Contains("Minimum Consignee Address Required 25 length"));
                Assert.Contains(msgs, m => m.Contains("Rates cannot be 0"));
                Assert.Equal("0", V("select count(*) from cod_booking_detail where Name_To = 'Ali Raza'"));
            }
        }
    }
}
