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
    /// <summary>J3: frmSalesPoint's Discount button opens frmDiscount; Add queues the consignment, Save &amp; Print saves it and prints DiscountSlip.</summary>
    [Collection("db")]
    public class DiscountBookingTests
    {
        static void X(string sql) => SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, sql);
        static DataTable Q(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, a);

        public DiscountBookingTests()
        {
            foreach (var t in new[] { "city", "shipment_codes", "shipment_weight_ranges", "discount", "client_rate", "client_rate_details", "geo_area", "Province_Gst", "zone_color", "Discount_Booking_Detail" })
                X("delete from " + t);
            X("delete from booking_info where cn_number like 'KH4%'");
            X(@"insert into city (City_id, City_name, country_id, parent_id, province_id, date_created, date_modified, user_id, olZone_id, codzone_id, lzone_id, is_delete, city_short_code, mcity_id, zone, province, zone_name)
                values (1,'KARACHI',1,1,1,getdate(),getdate(),1,1,1,1,0,'KH',1,'S','S','SOUTH'), (2,'LAHORE',1,2,2,getdate(),getdate(),1,2,2,2,0,'LH',2,'C','P','CENTRAL')");
            X("insert into shipment_codes (shipment_code_id, shipment_type, code, geo_area_type, local_rates_apply, min_kg) values (27,'CASH','BOX','BOX',0,0)");
            X("insert into shipment_weight_ranges values (1,27,0,500)");
            X(@"insert into discount (Id, Client_Id, Shipment_Type_Id, Weight_Range_Id, Discount_Code, Discount_Title, Min_Value, Max_Value, Discount_Type, Discount_Local, Discount_Same_Zone, Discount_Diff_Zone, City_Id, Lut, Is_Deleted, Discount_Calculation)
                values (1,'999999',27,1,'WT50','WEIGHT SAVER','0','100000','AMOUNT',50,40,30,0,1,0,'WEIGHT'), (2,'999999',27,1,'GOL10','GOLOOTLO DISCOUNT','0','100000','RATE',10,10,10,0,1,0,'CUPON')");
            X("update client set city_id = 1 where clnt_id = '999999'");   // the shipped cash client, in the city of its rates
            X("insert into client_rate (client_id, shipment_code_id, min_kg, city_id) values ('999999',27,0,1)");
            X("insert into client_rate_details select client_rate_id, 1, 250, 5, 1 from client_rate");
            X("insert into geo_area values (5,'T','TOWN','Y')");
            X("insert into Province_Gst (province, gst) values ('S', 16)");
            X("insert into booking_info (CN_NUMBER, book_type_code, status, lut) values ('KH400000001','CASH','CB',1), ('KH400000002','CASH','CB',1)");
            comFunction.d_city_id = "1"; comFunction.d_city = "KARACHI"; comFunction.d_City_code = "KH"; comFunction.d_Province = "S"; comFunction.zone = "S";
            comFunction.Express_Id = 101; comFunction.U_Name = "clerk"; comFunction.U_Id = "7"; comFunction.user_employee_no = 1001; comFunction.user_city_id = 1;
        }

        /// <summary>Opens frmDiscount as frmSalesPoint does, lets drive fill and press it, closes every message box; returns their texts.</summary>
        static List<string> Run(Action<frmDiscount> drive)
        {
            var msgs = new List<string>();
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is frmDiscount)).ToList())
                {
                    msgs.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                    f.Close();
                }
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
            closer.Start(); driver.Start();
            using (var sp = new frmSalesPoint()) Call(sp, "btnDiscount_Click", null, EventArgs.Empty);
            closer.Dispose(); driver.Dispose(); frm?.Dispose();
            return msgs;
        }

        static void Fill(frmDiscount f, string consigneeAddress)
        {
            var cmb = F<ComboBox>(f, "cmbDiscount");
            cmb.SelectedIndex = cmb.FindStringExact("WEIGHT SAVER");
            F<ComboBox>(f, "cmb_Disc_City").SelectedValue = 2;
            F<MaskedTextBox>(f, "txt_Disc_Clnt_id").Text = "999999";
            F<TextBox>(f, "txt_Disc_Weight").Text = "0.4";
            F<TextBox>(f, "txt_Disc_ChargeWeight").Text = "400";
            F<TextBox>(f, "txt_Disc_ToName").Text = "Ali Raza";
            F<TextBox>(f, "txt_Disc_AddTo").Text = consigneeAddress;
            F<MaskedTextBox>(f, "txt_Disc_Mobto").Text = "03001234567";
            F<TextBox>(f, "txt_Disc_FromName").Text = "Sana Khan";
            F<TextBox>(f, "txt_Disc_FromAdd").Text = "Flat 3, Block B, Clifton, Karachi 75600";
            F<TextBox>(f, "txt_Disc_Item").Text = "DOCUMENTS";
            F<TextBox>(f, "txt_Disc_DValue").Text = "1000";
            F<RadioButton>(f, "rdoNI").Checked = true;
            Call(f, "cmb_Disc_City_Validating", null, new System.ComponentModel.CancelEventArgs());
            Call(f, "btn_Disc_Add_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void Discount_booking_is_saved_with_its_discount_row_and_prints_the_slip()
        {
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            var before = Directory.Exists(printed) ? Directory.GetFiles(printed) : new string[0];
            string rate = null, counter = null;
            var msgs = Run(f =>
            {
                Fill(f, "House 12, Street 4, Gulberg III, Lahore");
                rate = F<TextBox>(f, "txt_Rate").Text; counter = F<TextBox>(f, "txt_Disc_Counter").Text;
                Call(f, "cmd_Disc_Save_Click", null, EventArgs.Empty);
            });
            Assert.Equal("250.00", rate);
            Assert.Equal("1", counter);
            Assert.Contains(msgs, m => m.Contains("Data Inserted Successfully"));
            var bk = Q("select name_to, amount from booking_info where cn_number='KH400000001' and status='RC'").Rows[0];
            Assert.Equal("Ali Raza", bk["name_to"]);
            Assert.Equal(220m, Convert.ToDecimal(bk["amount"]));
            var disc = Q("select Discount_Code, Discount_Amount from Discount_Booking_Detail where cn_number='KH400000001'").Rows[0];
            Assert.Equal("WT50", disc["Discount_Code"]);
            Assert.Equal(30m, Convert.ToDecimal(disc["Discount_Amount"]));
            string slip = File.ReadAllText(Directory.GetFiles(printed, "DiscountSlip_*").Except(before).Single());
            Assert.Contains("KH400000001", slip);
            Assert.Contains("WEIGHT SAVER", slip);
        }

        [Fact]
        public void A_short_consignee_address_is_refused_and_nothing_is_queued()
        {
            int counter = -1;
            var msgs = Run(f => { Fill(f, "Gulberg, Lahore"); counter = int.Parse(F<TextBox>(f, "txt_Disc_Counter").Text); });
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
                F<TextBox>(f, "txt_Disc_Code").Text = "GL0002";
                Call(f, "txt_Disc_Code_Validating", null, new System.ComponentModel.CancelEventArgs());
                F<TextBox>(f, "txt_Disc_Code").Text = "GL0001";
                Call(f, "txt_Disc_Code_Validating", null, new System.ComponentModel.CancelEventArgs());
                type = F<string>(f, "GolootloDiscType");
            });
            Assert.Contains(msgs, m => m.Contains("Cupon has already been used."));
            Assert.Equal("GOL10", type);
        }
    }
}
