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
    /// <summary>
    /// J9: frmMain's NorroBex Booking item opens FrmNorroBexs; a gift of a category's products with a
    /// same-day VAS (allowed before noon by the central ServerTime) is saved and its slip printed.
    /// </summary>
    [Collection("db")]
    public class NorroBexTests
    {
        static DataTable Query(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        static T C<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);

        /// <summary>The session a login sets and the local rows Update NorroBex / Update VAS and a CN book leave.</summary>
        static void Seed()
        {
            comFunction.d_city_id = "1"; comFunction.d_city = "KARACHI"; comFunction.d_City_code = "KH"; comFunction.d_Province = "S";
            comFunction.U_Id = "1"; comFunction.U_Name = "tester"; comFunction.user_employee_no = 9001; comFunction.Express_Id = 101;
            SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, "delete from city where city_id = 1; insert into city (City_id, City_name, country_id, parent_id, province_id, date_created, date_modified, user_id, olZone_id, codzone_id, lzone_id, is_delete, city_short_code, mcity_id, zone, province, Gw_City_id) values (1,'KARACHI',1,0,2,'2024-01-01','2024-01-01',1,0,0,1,0,'KH',0,'S','S',1)");
            SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, "delete from Province; insert into Province (Province_Id, Province_Name, Province_Short_Name, Province_Code) values (2,'SINDH','SD','S')");
            new GstHelper().UpdateProvinceGst(new List<GstProvince> { new GstProvince { Province = "S", Gst = 13, Effect_From = "2024-01-01", Effect_To = "2030-12-31" } });
            new VASHelper().UpdateVas(new[] { (17, "SAME DAY DELIVERY", "GSSD", 300), (19, "SUNDAY/HOLIDAY DELIVERY", "GSHD", 250) }.Select(v => new VAS
            { Id = v.Item1, Vas_Type = "NORROBEX", Title = v.Item2, Vas_Code = v.Item3, LocalVas = v.Item4, SameZoneVas = v.Item4, DifferentZoneVas = v.Item4, ExpiryDate = "2030-12-31", isEditable = "0", IsNorroBex = 1, Calculation_Type = "FIXED", Rate_Type = "AMOUNT" }).ToList());
            new ProductNorroBexHelper().SaveNorroBexProductListwithCitiesIDandProductID(new List<Product> { new Product { VariantId = 9001, ProductId = 901, CategoryId = 1, CategoryName = "CAKES",
                GW_City_Id = "1", CityName = "KARACHI", CountryId = 1, Sku = "CK-1", ProductName = "Chocolate Cake", UnitPrice = 2500, Grams = 1000, ProductMinDeliveryDays = 1, Vendor = "Sample Bakers" } });
            new CategoryHelper().SaveCategoryList(new List<Category> { new Category { Id = 1, Name = "CAKES" } });
            foreach (var table in new[] { "booking_info", "NorroBexBookingDetails", "Vas_Booking_Detail", "Mtd_Booking_Detail" })
                SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, "delete from " + table + " where cn_number like 'KH0000090%'");
            foreach (var cn in new[] { "KH000009001", "KH000009002" })
                new BookingHelper().InsertBooking(new Booking { CN_NUMBER = cn, Status = "CB", LUT = 1, Book_Type_Code = "CASH", User_Id = "1", Station_Id = "1", Express_Id = 101 });
        }

        /// <summary>
        /// Opens the form through frmMain's menu item and runs the steps on a timer (a step returning
        /// false is tried again); message boxes are read and closed. Returns their texts.
        /// </summary>
        static List<string> Run(params Func<Form, bool>[] steps)
        {
            var msgs = new List<string>();
            int next = 0;
            var closer = new Timer { Interval = 100 };   // a step's message box is modal: closed by its own timer
            closer.Tick += (s, e) =>
            {
                var forms = Application.OpenForms.Cast<Form>().ToList();
                foreach (var box in forms.Where(f => f.GetType().Name == "MessageBoxForm"))
                {
                    msgs.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(box))).Trim());
                    box.Close();
                }
                foreach (var confirm in forms.OfType<FrmConfirmationMessage>()) { msgs.Add("confirm"); confirm.btnCancel.PerformClick(); }
            };
            var driver = new Timer { Interval = 300 };
            driver.Tick += (s, e) =>
            {
                var frm = Application.OpenForms.OfType<FrmNorroBexs>().FirstOrDefault();
                if (frm == null || Application.OpenForms.Count > 1) return;
                if (next == steps.Length)
                {
                    C<TextBox>(frm, "txt_cons_mob").Text = "03001234567";   // Mono validates hidden fields on Close too
                    C<TextBox>(frm, "txt_FromAdd").Text = "Flat 4, Tower 5, Sample Road, Karachi";
                    frm.Close();
                }
                else if (steps[next](frm)) next++;
            };
            closer.Start();
            driver.Start();
            var main = new frmMain();
            ((ToolStripMenuItem)typeof(frmMain).GetField("norrobexsBookingToolStripMenuItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
            closer.Dispose();
            driver.Dispose();
            main.Dispose();
            return msgs;
        }

        [Fact]
        public void Gift_booking_is_saved_and_its_slip_printed()
        {
            Seed();
            if (Directory.Exists(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder))
                Directory.Delete(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder, true);
            string cnOnForm = null;
            var msgs = Run(
                f => { cnOnForm = C<TextBox>(f, "txt_cnno").Text; C<ComboBox>(f, "cmb_City").SelectedValue = "1"; return true; },
                f => { C<ComboBox>(f, "cmb_vas").SelectedValue = 17; C<Button>(f, "btnAddVas").PerformClick(); return true; },
                f => { C<ComboBox>(f, "cmb_Category").SelectedValue = 1; return true; },
                f =>
                {
                    var products = C<ComboBox>(f, "cmb_Products");
                    products.SelectedValue = 9001L;
                    f.GetType().GetMethod("cmb_Products_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { products, new System.ComponentModel.CancelEventArgs() });
                    C<TextBox>(f, "txtQty").Text = "2";
                    C<Button>(f, "btnProdutAdd").PerformClick();
                    return true;
                },
                f =>
                {
                    C<MaskedTextBox>(f, "txt_Mobto").Text = "03001234567"; C<TextBox>(f, "txt_ToName").Text = "Sample Receiver";
                    C<TextBox>(f, "txt_AddTo").Text = "House 1, Street 2, Block 3, Sample Town";
                    C<MaskedTextBox>(f, "txt_FromMob").Text = "03007654321"; C<TextBox>(f, "txt_FromName").Text = "Sample Sender";
                    C<TextBox>(f, "txt_FromAdd").Text = "Flat 4, Tower 5, Sample Road, Karachi";
                    C<Button>(f, "btnBook").PerformClick();
                    return true;
                },
                f => C<TextBox>(f, "txt_cnno").Text == "000-009-002");   // saved, printed, next CN fetched

            Assert.Equal("000-009-001", cnOnForm);
            Assert.Contains("confirm", msgs);
            var vas = Query("select Vas_Id, Vas_Amount from Vas_Booking_Detail where CN_Number = 'KH000009001'").Rows.Cast<DataRow>().ToList();
            bool sameDayAllowed = DateTime.Now.Hour < 12;   // the server's clock: after noon the code refuses same-day delivery
            Assert.Equal(sameDayAllowed, vas.Any(r => r["Vas_Id"].ToString() == "17"));
            if (!sameDayAllowed) Assert.Contains("Same Day Delivery is not Allowed After 12:00 PM", msgs);
            int extras = vas.Sum(r => Convert.ToInt32(r["Vas_Amount"]));
            var bk = Query("select status, dest_city_id, pcs, rate, extras, amount, gst_per from booking_info where cn_number = 'KH000009001'").Rows[0];
            Assert.Equal("RC", bk["status"].ToString());
            Assert.Equal(new[] { "1", "2", "5000", extras.ToString(), (5000 + extras).ToString(), "13" },
                new[] { bk["dest_city_id"], bk["pcs"], bk["rate"], bk["extras"], bk["amount"], bk["gst_per"] }.Select(v => Convert.ToDecimal(v).ToString("0")));
            var item = Query("select Qty, ProductNetAmount, ProductGstAmount, ServiceNetAmount, ServiceGstAmount from NorroBexBookingDetails where CN_Number = 'KH000009001'").Rows[0];
            Assert.Equal("2 4071 529 354 46", string.Join(" ", item.ItemArray));
            string slip = File.ReadAllText(Directory.GetFiles(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder, "NorroBexSlip*").Single());
            Assert.Contains("KH000009001", slip);
            Assert.Contains("CHOCOLATE CAKE - CK-1", slip);
            Assert.Equal(sameDayAllowed, slip.Contains("SAME DAY DELIVERY - GSSD (VAS)"));
        }

        [Fact]
        public void Missing_destination_and_a_booked_cn_are_refused()
        {
            Seed();
            SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, "update booking_info set status = 'RC' where cn_number = 'KH000009002'");
            bool cancelled = false;
            var msgs = Run(
                f => { C<Button>(f, "btnBook").PerformClick(); return true; },
                f =>
                {
                    var cn = C<TextBox>(f, "txt_cnno");
                    cn.Text = "000009002";
                    var e = new System.ComponentModel.CancelEventArgs();
                    f.GetType().GetMethod("txt_cnno_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { cn, e });
                    cancelled = e.Cancel;
                    cn.Text = "";
                    return true;
                });
            Assert.True(cancelled);
            Assert.Equal(new[] { "Please Select Destination", "Consignment No already Booked" }, msgs.Take(2));
            Assert.Equal(0, Query("select * from booking_info where cn_number like 'KH0000090%' and status = 'RC' and cn_number <> 'KH000009002'").Rows.Count);
        }
    }
}
