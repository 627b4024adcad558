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
    /// <summary>J7: Intl menu -> frmShipmentsList -> FrmIntl (with frmIntlInvoice) saves and prints; J8: test menu -> frmShipmentsListOnline.</summary>
    [Collection("db")]
    public class IntlBookingTests
    {
        const BindingFlags BF = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static void X(string sql) => SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, sql);
        static DataTable Q(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BF).GetValue(o);
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, BF).Invoke(o, a);
        static void V(object o, string name) => Call(o, name, o, new System.ComponentModel.CancelEventArgs());
        static string Printed => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");

        public IntlBookingTests()
        {
            foreach (var t in new[] { "country_dravario", "ShippingCountries", "country", "products", "payment_modes", "currency", "dollar_rates", "shipment_codes",
                                      "shipment_weight_ranges", "geo_area", "client_rate", "client_rate_details", "additional_kg_rates", "Province", "Province_Gst", "Insurance",
                                      "invoice_type", "export_type", "intl_shipmentdetail", "intl_invoice", "intl_invoice_items", "VolWeight", "DRAVARIO_Response" })
                X("delete from " + t);
            X("delete from booking_info where cn_number like '770%'");
            X("insert into country_dravario (country_code, country_name, HasZipCode, country_id, country_zone) values ('PK','PAKISTAN','N',1,'LOCAL'), ('GB','UNITED KINGDOM','N',2,'ZONE 3')");
            X("insert into ShippingCountries values ('GB','ALL','ALL')");
            X("insert into country (country_code, country_name, state, city_name, city_code, short_zip, zip_long) values ('GB','UNITED KINGDOM','','LONDON','LON','',''), ('PK','PAKISTAN','SINDH','KARACHI','KHI','74000','74000')");
            X("insert into products values (6,'NON DOCUMENTS'), (7,'DOCUMENTS')");
            X("insert into payment_modes (Id, Payment_Type, Short_Payment_Type, Mode_Type, Lut, Is_Deleted) values (1,'CASH','CASH','CASH',1,0)");
            X("insert into currency values (1,'PKR'), (2,'USD')");
            X("insert into dollar_rates values (EOMONTH(GETDATE()), 280.25)");
            X("update client set city_id = 1 where clnt_id = '999999'");   // the shipped cash client, in the city of its rates
            X("insert into shipment_codes (shipment_code_id, shipment_type, code) values (6,'NON DOCUMENTS','ND'), (7,'DOCUMENTS','D')");
            X("insert into shipment_weight_ranges values (1,6,0,5000), (2,7,0,2000)");
            X("insert into geo_area values (3,'Z3','ZONE 3','Y')");
            X("insert into client_rate (client_id, shipment_code_id, min_kg, city_id) values ('999999',6,0,1)");
            X("insert into client_rate_details select client_rate_id, 1, 30, 3, 1 from client_rate");
            X("insert into additional_kg_rates select client_rate_id, 5, 3, 1 from client_rate");
            X("insert into Province (Province_Id, Province_Name, Province_Short_Name, Province_Code, Lut, Is_Deleted) values (1,'SINDH','SST','S',1,0)");
            X("insert into Province_Gst (Province, GST, Effect_From, Effect_To) values ('S',13,'2020-01-01','2099-12-31')");
            X("insert into Insurance (min_declared_value, insurance_per, start_effect_date, end_effect_date, lut, partial_insurance, complete_insurance) values (2500,1,'2020-01-01','2099-12-31',1,1,2)");
            X("insert into invoice_type values (1,'PROFORMA')");
            X("insert into export_type values (1,'PERMANENT')");
            X("insert into booking_info (CN_NUMBER, book_type_code, status, station_id) values ('77000000011','CASH','CB',1)");
            comFunction.d_city = "KARACHI"; comFunction.d_city_id = "1"; comFunction.d_City_code = "KHI"; comFunction.d_Province = "S";
            comFunction.Express_Id = 101; comFunction.ExpressName = "KHI"; comFunction.U_Name = "clerk"; comFunction.U_Id = "7"; comFunction.user_employee_no = 1001;
            comFunction.DefaultPrinterName = new System.Drawing.Printing.PrinterSettings().PrinterName;
        }

        /// <summary>Opens the Intl list as frmMain's menu does, presses Create and lets drive work FrmIntl (and frmIntlInvoice); returns the message-box texts.</summary>
        static List<string> Run(Action<FrmIntl> drive, Action<frmIntlInvoice> invoice = null, Action<frmShipmentsList> after = null)
        {
            var msgs = new List<string>();
            bool done = false;
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (f is frmIntlInvoice inv) { invoice(inv); }
                    else if (f is FrmIntl intl && !done) { done = true; t.Interval = 400; BeginInvoke(intl, () => { drive(intl); intl.Close(); }); }
                    else if (f.GetType().Name == "MessageBoxForm") { msgs.Add((string)f.GetType().GetField("msgbox_text", BF).GetValue(f)); f.Close(); }
            };
            t.Start();
            BookingHelper.UpdateInternationTable();
            using (var list = new frmShipmentsList(comFunction.d_city, comFunction.d_city_id, comFunction.d_City_code, comFunction.Express_Id.ToString(), comFunction.ExpressName, comFunction.U_Name, comFunction.U_Id, comFunction.zone_id))
            {
                list.Show();
                Call(list, "btnCreate_Click", list, EventArgs.Empty);
                after?.Invoke(list);
                foreach (Form owned in list.OwnedForms) DisposeOwned(owned);   // FrmIntl and its frmIntlInvoice: left to finalizers they fail at unload
            }
            t.Dispose();
            return msgs;
        }

        static void BeginInvoke(Control c, Action a) => c.BeginInvoke(a);

        static void DisposeOwned(Form f) { foreach (Form o in f.OwnedForms) DisposeOwned(o); f.Dispose(); }

        static void Fill(FrmIntl f)
        {
            F<ComboBox>(f, "ddlReceiverCountryName").SelectedValue = "GB";
            F<TextBox>(f, "txt_Reference").Text = "77000000011";
            F<TextBox>(f, "txtShipperTele").Text = "0213456789";
            F<TextBox>(f, "txtShipperCompany").Text = "Sample Sender"; F<TextBox>(f, "txtShipperName").Text = "Ali";
            F<TextBox>(f, "txtShipperAddress1").Text = "2 Sample Road"; F<MaskedTextBox>(f, "txtCnic").Text = "4210112345671";
            F<TextBox>(f, "txtReceiverCompany").Text = "Sample Ltd"; F<TextBox>(f, "txtReceiverAttention").Text = "John";
            F<TextBox>(f, "txtReceiverAddress1").Text = "1 Sample Street"; F<TextBox>(f, "ddlReceiverCityName").Text = "LONDON"; V(f, "ddlReceiverCityName_Validating");
            F<TextBox>(f, "txtReceiverTele").Text = "4420000000";
            F<ComboBox>(f, "cmb_Product").SelectedValue = 6;
            F<TextBox>(f, "txt_Contents").Text = "GARMENTS"; F<TextBox>(f, "txt_Weight").Text = "1.5"; V(f, "txt_Weight_Validating");
            F<TextBox>(f, "txt_ShipValue").Text = "5000"; F<RadioButton>(f, "rdoNI").Checked = true; V(f, "txt_ShipValue_Validating");
        }

        static void Invoice(frmIntlInvoice inv)
        {
            F<ComboBox>(inv, "cmbInvoiceType").Text = "PROFORMA";
            F<TextBox>(inv, "txtDescription").Text = "Cotton shirts"; F<TextBox>(inv, "txtPackages").Text = "1"; F<TextBox>(inv, "txtQuantity").Text = "4";
            F<TextBox>(inv, "txtUnitValue").Text = "12.5"; F<TextBox>(inv, "txtNetWeight").Text = "1.2"; F<TextBox>(inv, "txtGrossWeight").Text = "1.5";
            F<Button>(inv, "btnAddItem").PerformClick(); F<Button>(inv, "btnOk").PerformClick();
        }

        [Fact]
        public void Intl_shipment_with_proforma_invoice_is_saved_and_its_slip_printed()
        {
            var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
            var msgs = Run(f => { Fill(f); F<Button>(f, "btn_Customs").PerformClick(); F<Button>(f, "btnSave").PerformClick(); }, Invoice);
            Assert.Contains("Record Saved Successfully", msgs);
            var shp = Q("select [S.no], product, weight, AmountPkr, rcv_country from intl_shipmentdetail where cn_number='77000000011'").Rows.Cast<DataRow>().Single();
            Assert.Equal("NON DOCUMENTS", shp["product"]);
            Assert.Equal(30m, Convert.ToDecimal(shp["AmountPkr"]));
            Assert.Equal(50m, Convert.ToDecimal(Q("select Item_SubTotal from intl_invoice_items where CN='77000000011'").Rows[0][0]));
            Assert.Equal("RC", Q("select status from booking_info where cn_number='77000000011'").Rows[0][0]);
            using (var list = new frmShipmentsList("KARACHI", "1", "KHI", "101", "KHI", "clerk", "7", "1"))
            {
                list.Show(); Application.DoEvents();
                var g = F<DataGridView>(list, "gridShipments"); g.Rows[0].Selected = true;
                Call(list, "printCustomerSlipToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Assert.Contains("77000000011", File.ReadAllText(Directory.GetFiles(Printed, "CustomerSlipIntlQr_*").Except(before).Single()));
        }

        [Fact]
        public void Awb_fetched_from_the_list_is_stored()
        {
            var msgs = Run(f => { Fill(f); F<Button>(f, "btn_Customs").PerformClick(); F<Button>(f, "btnSave").PerformClick(); }, Invoice, list =>
            {
                X("update intl_shipmentdetail set ShipService='DRAVARIO'");   // bookings made here are LEOPARDS, which need no AWB
                Call(list, "btnRefresh_Click", null, EventArgs.Empty); Application.DoEvents();
                F<DataGridView>(list, "gridShipments").Rows[0].Selected = true;
                Call(list, "getAWBToolStripMenuItem_Click", null, EventArgs.Empty);
            });
            Assert.Contains("Successfully downloaded AWB", msgs);
            Assert.NotEqual("", Q("select awb_no from DRAVARIO_Response where cn_number='77000000011'").Rows[0][0].ToString());
        }

        [Fact]
        public void Missing_shipper_company_is_refused_and_nothing_is_saved()
        {
            var msgs = Run(f => { Fill(f); F<TextBox>(f, "txtShipperCompany").Text = ""; F<Button>(f, "btnSave").PerformClick(); });
            Assert.Contains("Shipper Company is required", msgs);
            Assert.Equal(0, Q("select count(*) from intl_shipmentdetail").Rows[0][0]);
        }

        [Fact]
        public void Online_list_shows_the_central_shipments_and_voids_one()
        {
            using (var online = new frmShipmentsListOnline("KARACHI", "1", "KHI", "101", "KHI", "clerk", "7", "1"))
            {
                online.Show(); Application.DoEvents();
                var g = F<DataGridView>(online, "gridShipments");
                Assert.Contains("12000000001", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cn_number"].Value.ToString()));
                g.Rows[0].Selected = true;
                Call(online, "markAsVOIDToolStripMenuItem_Click", null, EventArgs.Empty); Application.DoEvents();
                Assert.Equal("1", g.Rows[0].Cells["IsVoid"].Value.ToString());
            }
        }
    }
}
