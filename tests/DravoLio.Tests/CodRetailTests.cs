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
    /// J5: frmMain's COD Retail menu opens frmCodElroliaCn; the shipper comes from the merchant
    /// getShipperDetails endpoint, Book COD books the CN on the COD booking service and saves it, Save &amp;
    /// Print prints CodRecipt; its Discount button opens frmCodElroliaCnDiscount (Add, Save &amp; Print,
    /// CodDiscountSlip). The COD booking service (comFunction.codGetApiUrl) is the central stand-in's.
    /// </summary>
    [Collection("db")]
    public class CodRetailTests : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static void X(string sql, object p = null) { using (var c = new SqlConnection(GlobalVariables.connString)) c.Execute(sql, p); }
        static IDictionary<string, object> Row(string sql) { using (var c = new SqlConnection(GlobalVariables.connString)) return c.Query(sql).Cast<IDictionary<string, object>>().Single(); }
        static string V(string sql) => Convert.ToString(Row(sql).Values.First());
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, All).Invoke(o, a);
        static void Pump(Func<bool> done) { for (int i = 0; i < 400 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }
        static readonly string Printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
        public CodRetailTests()
        {
            foreach (var t in new[] { "shipment_codes", "mtd_commision", "zone_color", "Province_Gst", "distance_tariff_zone_matrix_new", "distance_tariff_junction_matrix", "distance_tariff_rate_matrix_new",
                                      "cod_discount", "city", "client_rate", "client_rate_details", "shipment_weight_ranges", "geo_area" })
                X("delete from " + t);
            X("delete from cod_booking_detail where express_id = 505; delete from cod_items where express_id = 505; delete from cod_discount_booking_detail where cn_number like 'KH5%'; delete from cod_shipper where shipper_id = 70001");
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
            X("insert into cod_booking_detail (CN_Number, Trans_Id, Express_Id, Status, Shipment_Type) values ('KH500000001', 0, 505, 'CB', 'OVERNIGHT'), ('KH500000002', 0, 505, 'CB', 'OVERNIGHT')");
            X(@"insert into cod_discount (Id, Client_Id, Shipment_Type_Id, Weight_Range_Id, Discount_Code, Discount_Title, Min_Value, Max_Value, Discount_Type, Discount_Local, Discount_Same_Zone, Discount_Diff_Zone, Region, City_Id, Lut, Is_Deleted, Discount_Calculation, Is_AddKg)
                values (1, '999999', 28, 1, 'COD RETAIL 10', 'COD RETAIL 10', '0', '100000', 'RATE', 10, 10, 10, '', 28, 1, 0, 'WEIGHT', 0)");
            X("insert into city (City_id, City_name, parent_id, is_delete, city_short_code, province) values (1, 'KARACHI', 1, 0, 'KH', 'S'), (28, 'LAHORE', 28, 0, 'LH', 'P')");
            X("update client set city_id = 1 where clnt_id = '999999'");   // the shipped cash client, in the city of its rates
            X("insert into client_rate (Client_Rate_Id, client_id, shipment_code_id, min_kg, city_id) values (1, '999999', 28, 0, 1)");
            X("insert into shipment_weight_ranges values (1, 28, 0, 1000)");
            X("insert into client_rate_details values (1, 1, 300, 5, 1)");
            X("insert into geo_area values (5, 'T', 'OVERNIGHT T', 'Y')");
        }

        public void Dispose() => X("delete from cod_booking_detail where express_id = 505; delete from cod_items where express_id = 505; delete from cod_discount_booking_detail where cn_number like 'KH5%'; delete from sms_log where cn_number like 'KH5%'; delete from cod_shipper where shipper_id = 70001");

        /// <summary>Opens the COD retail form from frmMain's menu with a clerk's session; drive fills and presses it.</summary>
        static List<string> Open(Action<frmCodElroliaCn> drive)
        {
            var main = SyncTests.Main();
            comFunction.Express_Id = 505; comFunction.d_city_id = "1"; comFunction.d_city = "KARACHI"; comFunction.d_City_code = "KH"; comFunction.d_Province = "S";
            comFunction.U_Id = "7"; comFunction.U_Name = "clerk"; comFunction.user_employee_no = 345; comFunction.zone = "A"; comFunction.login_city_id = "1";
            var driver = new System.Windows.Forms.Timer { Interval = 200 };
            frmCodElroliaCn f = null;
            driver.Tick += (s, e) =>
            {
                f = Application.OpenForms.OfType<frmCodElroliaCn>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                driver.Stop();
                drive(f);
                if (!f.IsDisposed) f.DialogResult = DialogResult.Cancel;
            };
            var msgs = SyncTests.Answering(() => { driver.Start(); Call(main, "cODRetailLCSCNToolStripMenuItem_Click", null, EventArgs.Empty); });
            driver.Dispose(); f?.Dispose(); main.Dispose();
            return msgs;
        }

        static void Shipper(Form f, string mobileField)
        {
            F<MaskedTextBox>(f, mobileField).Text = "03001234567";
            Call(f, mobileField + "_Validated", f, EventArgs.Empty);
            Call(f, "txt_shipperId_Validating", f, new System.ComponentModel.CancelEventArgs());
        }

        static void Item(Form f, string amount)
        {
            F<TextBox>(f, "txt_item_title").Text = "Shoes";
            F<TextBox>(f, "txt_item_amount").Text = amount;
            F<Button>(f, "btnAddItem").PerformClick();
        }

        [Fact]
        public void Retail_COD_booking_is_booked_on_the_COD_service_saved_and_its_receipt_printed()
        {
            var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
            string total = null;
            Open(f =>
            {
                F<ComboBox>(f, "cmb_City").SelectedValue = "28";
                Shipper(f, "txt_FromMob");
                Item(f, "1500");
                F<CheckBox>(f, "chk_cons_contact").Checked = true;
                F<MaskedTextBox>(f, "txt_Mobto").Text = "03211234567";
                F<TextBox>(f, "txt_ToName").Text = "Ali Raza";
                F<TextBox>(f, "txt_AddTo").Text = "House 12, Street 5, Gulberg III, Lahore";
                F<Button>(f, "btn_Disc_Add").PerformClick();
                Pump(() => F<TextBox>(f, "txt_Counter").Text == "1");
                total = F<TextBox>(f, "txt_Total").Text;
                F<Button>(f, "cmd_Save").PerformClick();
            });
            Assert.Equal("250", total);
            Assert.Equal("70001", V("select shipper_id from cod_shipper where shipper_mobile = '03001234567'"));
            Assert.Contains("KH500000001", new WebClient().DownloadString(comFunction.codGetApiUrl + "/KH500000001"));   // booked on the COD service (central stand-in)
            var bk = Row("select Status, Cod_Amount, Leopard_Total_Charges, Gst_Amount, Name_To, Dest_Id from cod_booking_detail where cn_number = 'KH500000001'");
            Assert.Equal("RC|1500|250|34|Ali Raza|28", string.Join("|", bk.Values));
            Assert.Equal("Shoes", V("select Item_Title from cod_items where cn_number = 'KH500000001'"));
            Assert.Contains("KH500000001", File.ReadAllText(Directory.GetFiles(Printed, "CodRecipt_*").Except(before).Single()));
        }

        [Fact]
        public void Discount_booking_from_the_retail_form_saves_the_discount_and_prints_the_slip()
        {
            var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
            string disc = null;
            frmCodElroliaCnDiscount d = null;
            var msgs = Open(f =>
            {
                var t = new System.Windows.Forms.Timer { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    d = Application.OpenForms.OfType<frmCodElroliaCnDiscount>().FirstOrDefault(x => x.Visible);
                    if (d == null) return;
                    t.Stop();
                    F<ComboBox>(d, "cmbDiscount").SelectedIndex = 0;
                    F<ComboBox>(d, "cmb_Disc_City").SelectedIndex = 0;
                    Shipper(d, "txt_Disc_FromMob");
                    F<MaskedTextBox>(d, "txt_Disc_Mobto").Text = "03211234567";
                    F<TextBox>(d, "txt_Disc_ToName").Text = "Ali Raza";
                    F<TextBox>(d, "txt_Disc_AddTo").Text = "House 12, Street 5, Gulberg III, Lahore";
                    Item(d, "1500");
                    Call(d, "txt_Disc_ChargeWeight_Validating_1", d, new System.ComponentModel.CancelEventArgs());
                    disc = F<TextBox>(d, "txt_Disc_Amount").Text;
                    F<Button>(d, "btn_Disc_Add").PerformClick();
                    F<Button>(d, "cmd_Disc_Save").PerformClick();
                    Pump(() => Directory.Exists(Printed) && Directory.GetFiles(Printed, "CodDiscountSlip_*").Except(before).Any());
                    d.DialogResult = DialogResult.Cancel;
                };
                t.Start();
                F<Button>(f, "btndiscount").PerformClick();
                t.Dispose(); d?.Dispose();
            });
            Assert.Equal("30.00", disc);
            Assert.Contains(msgs, m => m.Contains("Data Inserted Successfully"));
            var bk = Row("select Status, Discount, Leopard_Total_Charges from cod_booking_detail where cn_number = 'KH500000001'");
            Assert.Equal("RC|30|300", string.Join("|", bk.Values));
            Assert.Equal(30m, Convert.ToDecimal(V("select Discount_Amount from cod_discount_booking_detail where cn_number = 'KH500000001'")));
            Assert.Contains("KH500000001", File.ReadAllText(Directory.GetFiles(Printed, "CodDiscountSlip_*").Except(before).Single()));
        }

        [Fact]
        public void A_COD_amount_of_100_is_refused_and_no_item_is_added()
        {
            int rows = -1; string cod = null;
            var msgs = Open(f => { Item(f, "100"); rows = F<DataGridView>(f, "dg_item").Rows.Count; cod = F<TextBox>(f, "txt_cod_amount").Text; });
            Assert.Contains(msgs, m => m.Contains("COD Amount should be greater than 100"));
            Assert.Equal(0, rows);
            Assert.Equal("0", cod);
        }
    }
}
