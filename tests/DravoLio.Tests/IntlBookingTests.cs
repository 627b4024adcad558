/*
 * Tests for international booking through frmShipmentsList and the FrmIntl it opens, plus
 * frmShipmentsListOnline. The Updated fixture, built once for the class, writes a one-row city CSV
 * to the temp folder. It then runs frmMain's city, system and rate updates, its dollar-rate,
 * international-city and city-import dialogs, and the CN book download. Run shows frmMain with its
 * Load handler detached, clicks the International item, and lets one timer route every visible
 * form: invoices to the invoice action, each new booking form once to drive, and message boxes to
 * the returned list. Fill, Invoice and Save type a booking as a clerk would; the tests check the
 * saved rows, printed slips and exported proforma.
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
    /// <summary>
    /// frmMain's International item -> frmShipmentsList -> Create -> FrmIntl (with frmIntlInvoice), on the data frmMain's
    /// updates bring (cities, system, rates, dollar rate, DravaRio cities, a city CSV the user imports, the CN books); and frmShipmentsListOnline.
    /// </summary>
    [Collection("db")]
    public class IntlBookingTests : IClassFixture<IntlBookingTests.Updated>
    {
        const BindingFlags BF = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static DataTable Q(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BF).GetValue(o);
        static void Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, BF).Invoke(o, a);
        /// <summary>
        /// Runs a Validating handler with the form itself as sender.
        /// </summary>
        static void V(object o, string name) => Call(o, name, o, new System.ComponentModel.CancelEventArgs());
        /// <summary>
        /// A property, so the path is built on each use.
        /// </summary>
        static string Printed => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");

        /// <summary>What a branch does before its first international booking, through frmMain's own jobs and dialogs.</summary>
        public class Updated
        {
            public Updated()
            {
                string csv = Path.Combine(Path.GetTempPath(), "dravolio-intl", "intlcities.csv");
                Directory.CreateDirectory(Path.GetDirectoryName(csv));
                // A header line and a single KARACHI row are all the import receives.
                File.WriteAllText(csv, "country_code,country_name,state_code,state,city_name,city_code,short_zip,zip_long,osa_type\nPK,PAKISTAN,SD,SINDH,KARACHI,KHI,74000,75999,0\n");
                using (var main = SyncTests.Main())
                {
                    SyncTests.Answering(() => { main.UpdateCity(); main.UpdateSystem(); main.UpdateRates(); });
                    // Each dialog opens from its menu item; act presses its update button and
                    // Dialog then closes it.
                    Dialog<frmDollarRate>(main, "updateDollarRateToolStripMenuItem_Click", f => F<Button>(f, "btnUpdate").PerformClick());
                    Dialog<FrmIntlCityUpdate>(main, "dravaRioCityUpdateToolStripMenuItem_Click", f => F<Button>(f, "btnUpdate").PerformClick());
                    Dialog<FrmUploadExcel>(main, "internaionalCitiesToolStripMenuItem_Click", f =>
                    {
                        using (var chooser = new Timer { Interval = 200 })
                        {
                            chooser.Tick += (s, e) =>   // the open-file dialog: the file typed into its name box, then Open (again on the next tick while it stays open)
                            {
                                // The file dialog is found by its type name and its accept button;
                                // its file-name box is the editable drop-down combo.
                                var d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.AcceptButton != null && x.GetType().Name == "DialogForm");
                                var name = d?.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                                if (name == null) return;
                                name.Text = csv;
                                ((Button)d.AcceptButton).PerformClick();
                            };
                            chooser.Start();
                            // button1 opens the file dialog; the timer ends when the using block
                            // disposes it, after the import returns.
                            F<Button>(f, "button1").PerformClick();
                        }
                    });
                    SyncTests.Download(main);
                }
            }

            /// <summary>
            /// Shows a dialog through frmMain's menu handler. A timer finds the dialog once it is
            /// visible, stops, runs act and closes it, which lets the menu call return.
            /// </summary>
            static void Dialog<T>(frmMain main, string item, Action<T> act) where T : Form
            {
                using (var t = new Timer { Interval = 200 })
                {
                    t.Tick += (s, e) =>
                    {
                        var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                        if (f == null) return;
                        t.Stop(); act(f); f.Close();
                    };
                    SyncTests.Answering(() => { t.Start(); Call(main, item, null, EventArgs.Empty); });
                }
            }
        }

        /// <summary>
        /// Taking the fixture makes xUnit build it before the first test; the statics here are
        /// reset for each test.
        /// </summary>
        public IntlBookingTests(Updated updated)
        {
            comFunction.d_Province = "S"; comFunction.U_Name = "tester";
            comFunction.AutoFetchAwbOnSave = new AppSetting().AutoFetchAwbOnSave;   // as frmMain's load applies the default settings
            // The printer name comes from PrinterSettings' default.
            comFunction.DefaultPrinterName = new System.Drawing.Printing.PrinterSettings().PrinterName;
        }

        /// <summary>
        /// frmMain's International item opens the list; open works it (Create, or a row's context-menu item), drive works the FrmIntl
        /// that opens (frmIntlInvoice through invoice) and closes it. Returns the message-box texts.
        /// </summary>
        static List<string> Run(Action<frmShipmentsList> open, Action<FrmIntl> drive = null, Action<frmIntlInvoice> invoice = null)
        {
            var msgs = new List<string>();
            using (var main = SyncTests.Main())
            using (var t = new Timer { Interval = 200 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                        if (f is frmIntlInvoice inv) { t.Stop(); invoice(inv); t.Start(); }
                        else if (f is FrmIntl intl && intl.Tag == null) { intl.Tag = "driven"; intl.BeginInvoke(new Action(() => { drive(intl); intl.Close(); })); }
                        else if (f.GetType().Name == "MessageBoxForm") { msgs.Add((string)f.GetType().GetField("msgbox_text", BF).GetValue(f)); f.Close(); }
                };
                t.Start();
                main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "frm_Main_Load");   // behind the licence check and login
                main.Show();
                F<ToolStripMenuItem>(main, "IntlToolStripMenuItem").PerformClick();
                // The item opens the list as an MDI child, and Single requires exactly one.
                var list = main.MdiChildren.OfType<frmShipmentsList>().Single();
                // Lets pending window messages run before open works the list.
                Application.DoEvents();
                open(list);
                foreach (Form owned in list.OwnedForms) DisposeOwned(owned);   // FrmIntl and its frmIntlInvoice: left to finalizers they fail at unload
                list.Dispose();
            }
            return msgs;
        }

        /// <summary>
        /// Calls the Create handler with the list as sender, which opens a new booking form.
        /// </summary>
        static void Create(frmShipmentsList list) => Call(list, "btnCreate_Click", list, EventArgs.Empty);

        /// <summary>Presses Save and waits until the save (its SMS included) has finished.</summary>
        static void Save(FrmIntl f)
        {
            F<Button>(f, "btnSave").PerformClick();
            // Waits up to 100 × 50 ms, five seconds, while the button stays disabled. If it is
            // enabled again before the first check, the wait ends at once.
            for (int i = 0; i < 100 && !F<Button>(f, "btnSave").Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        /// <summary>
        /// Disposes depth first, owned forms before their owner.
        /// </summary>
        static void DisposeOwned(Form f) { foreach (Form o in f.OwnedForms) DisposeOwned(o); f.Dispose(); }

        /// <summary>Selects the list row of the CN and runs the context-menu item.</summary>
        static void Row(frmShipmentsList list, string cn, string item)
        {
            // Refreshing first shows a CN saved in an earlier Run.
            Call(list, "btnRefresh_Click", null, EventArgs.Empty); Application.DoEvents();
            var g = F<DataGridView>(list, "gridShipments");
            g.ClearSelection();
            // Single requires exactly one grid row with this CN; selecting it is what the
            // context-menu handler acts on.
            g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["cn_number"].Value.ToString() == cn).Selected = true;
            Call(list, item, null, EventArgs.Empty);
        }

        /// <summary>Fills a booking as the clerk types it on the CN the form offers (the downloaded INTERNATIONAL book's next): shipper, consignee, product and weight.</summary>
        static string Fill(FrmIntl f, string country, string zip, int product, string weight)
        {
            // The offered reference must be KH5000000 followed by two digits before anything is
            // typed.
            Assert.Matches("^KH5000000[0-9][0-9]$", F<TextBox>(f, "txt_Reference").Text);
            F<TextBox>(f, "txtShipperTele").Text = "0213456789";
            F<TextBox>(f, "txtShipperCompany").Text = "Sample Traders"; F<TextBox>(f, "txtShipperName").Text = "Ali Raza";
            F<TextBox>(f, "txtShipperAddress1").Text = "Shop 5, Saddar Market Road"; F<MaskedTextBox>(f, "txtCnic").Text = "4210112345671";
            F<TextBox>(f, "txtShipperCityName").Text = "KARACHI"; V(f, "txtShipperCityName_Validating");
            F<ComboBox>(f, "ddlReceiverCountryName").SelectedValue = country;
            F<TextBox>(f, "txtReceiverCompany").Text = "Sample Imports"; F<TextBox>(f, "txtReceiverAttention").Text = "John Smith";
            F<TextBox>(f, "txtReceiverAddress1").Text = "1 Sample Street";
            // No receiver city is typed; the zip's Validating handler sets it, giving NEW YORK for
            // 10001 and LONDON for E16AN in the asserts.
            F<TextBox>(f, "txtReceiverZipCode").Text = zip; V(f, "txtReceiverZipCode_Validating");
            F<TextBox>(f, "txtReceiverTele").Text = "4420000000";
            F<ComboBox>(f, "cmb_Product").SelectedValue = product;
            // Tests use product 7 for documents and 6 for parcels; only 7 gets LETTERS as
            // contents.
            F<TextBox>(f, "txt_Contents").Text = product == 7 ? "LETTERS" : "GARMENTS";
            F<TextBox>(f, "txt_Weight").Text = weight; V(f, "txt_Weight_Validating");
            F<TextBox>(f, "txt_ShipValue").Text = "5000"; F<RadioButton>(f, "rdoNI").Checked = true; V(f, "txt_ShipValue_Validating");
            // Returns the reference, which the tests use as the CN in every table.
            return F<TextBox>(f, "txt_Reference").Text;
        }

        static void Invoice(frmIntlInvoice inv)
        {
            F<ComboBox>(inv, "cmbInvoiceType").SelectedIndex = 0; F<ComboBox>(inv, "cmbExportType").SelectedIndex = 0;
            // 4 × 12.5 = 50 and 2 × 15 = 30, the 80 the first test sums from intl_invoice_items.
            foreach (var (item, qty, value) in new[] { ("Cotton shirts", "4", "12.5"), ("Leather belts", "2", "15") })
            {
                F<TextBox>(inv, "txtDescription").Text = item; F<TextBox>(inv, "txtPackages").Text = "1"; F<TextBox>(inv, "txtQuantity").Text = qty;
                F<TextBox>(inv, "txtUnitValue").Text = value; F<TextBox>(inv, "txtNetWeight").Text = "0.6"; F<TextBox>(inv, "txtGrossWeight").Text = "0.7";
                F<Button>(inv, "btnAddItem").PerformClick();
            }
            F<Button>(inv, "btnOk").PerformClick();
        }

        /// <summary>
        /// Single requires exactly one shipment row for the CN.
        /// </summary>
        static DataRow Shipment(string cn) => Q($"select AmountPkr, rcv_city, rcv_zip_code, IsVoid, shp_mobile, shp_email, rcv_email from intl_shipmentdetail where cn_number='{cn}'").Rows.Cast<DataRow>().Single();

        [Fact]
        public void Parcel_to_New_York_with_a_two_item_invoice_is_priced_saved_printed_and_edited_from_the_list()
        {
            var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
            // One second earlier, so a proforma written in the same second as the start still
            // counts as new.
            var started = DateTime.Now.AddSeconds(-1);
            string cn = null;
            Run(Create, f =>
            {
                cn = Fill(f, "US", "10001", 6, "1.5");
                F<TextBox>(f, "txtShipperMobileNo").Text = "03001234567"; F<TextBox>(f, "txtShipperEmail").Text = "ali@example.com";
                F<TextBox>(f, "txtReceiverMobileNo").Text = "4420000001"; F<TextBox>(f, "txtReceiverEmail").Text = "john@example.com";
                // The customs button opens frmIntlInvoice, which Run passes to Invoice before
                // Save.
                F<Button>(f, "btn_Customs").PerformClick(); Save(f);
            }, Invoice);
            var shp = Shipment(cn);
            Assert.Equal(("NEW YORK", "10001", 10000m), (shp["rcv_city"], shp["rcv_zip_code"], Convert.ToDecimal(shp["AmountPkr"])));   // 7000 to zone E + 2 x 1500 per further 500 g
            Assert.Equal(80m, Convert.ToDecimal(Q($"select sum(Item_SubTotal) from intl_invoice_items where CN='{cn}'").Rows[0][0]));
            Assert.Equal("PROFORMA", Q($"select Custom_Invoice_Type from intl_invoice where CN='{cn}'").Rows[0][0]);
            Assert.Equal("RC", Q($"select status from booking_info where cn_number='{cn}'").Rows[0][0]);
            var performa = new FileInfo(Path.Combine("AWB", "performa.pdf"));   // exported by the save (its opening is a known limit here, README)
            Assert.True(performa.LastWriteTime >= started);
            Assert.Contains("Leather belts", File.ReadAllText(performa.FullName));

            // The second Run prints the customer slip, then opens the same CN for update.
            Run(list => { Row(list, cn, "printCustomerSlipToolStripMenuItem_Click"); Row(list, cn, "updateToolStripMenuItem_Click"); },
                f =>
                {
                    Call(f, "txtReceiverMobileNo_Validated", F<TextBox>(f, "txtReceiverMobileNo"), EventArgs.Empty);   // the consignee's mobile, known from the first save
                    // At 2 kg: 7000 for the first 500 g plus 3 × 1500 for each further 500 g gives
                    // 11500.
                    F<RadioButton>(f, "rdoNI").Checked = true; F<TextBox>(f, "txt_Weight").Text = "2"; V(f, "txt_Weight_Validating"); Save(f);
                });
            Assert.Contains(Directory.GetFiles(Printed, "CustomerSlipIntlQr_*").Except(before), p => File.ReadAllText(p).Contains(cn));
            shp = Shipment(cn);
            Assert.Equal((11500m, "03001234567", "ali@example.com", "john@example.com"), (Convert.ToDecimal(shp["AmountPkr"]), shp["shp_mobile"], shp["shp_email"], shp["rcv_email"]));
            Assert.Equal(new object[] { "Cotton shirts", "Leather belts" }, Q($"select Description from intl_invoice_items where CN='{cn}' order by Description").Rows.Cast<DataRow>().Select(r => r[0]));   // both items kept by the edit
        }

        [Fact]
        public void Document_to_London_is_priced_by_the_dollar_rate_saved_its_slip_printed_and_voided_from_the_list()
        {
            var before = Directory.Exists(Printed) ? Directory.GetFiles(Printed) : new string[0];
            string cn = null;
            var msgs = Run(Create, f => { cn = Fill(f, "GB", "E16AN", 7, "0.5"); Save(f); });
            Assert.Contains("Record Saved Successfully", msgs);
            var shp = Shipment(cn);
            Assert.Equal(("LONDON", "E16AN", 6165.50m), (shp["rcv_city"], shp["rcv_zip_code"], Convert.ToDecimal(shp["AmountPkr"])));   // 22 dollars to zone D at 280.25
            // A document saves no invoice.
            Assert.Equal(0, Q($"select count(*) from intl_invoice where CN='{cn}'").Rows[0][0]);

            // Prints the slip, then voids the CN through the list's context menu.
            Run(list => { Row(list, cn, "printCustomerSlipToolStripMenuItem_Click"); Row(list, cn, "markAsVOIDToolStripMenuItem_Click"); });
            // The slip line shows the destination and then the origin, tab-separated.
            Assert.Contains("LONDON\tKARACHI", File.ReadAllText(Directory.GetFiles(Printed, "CustomerSlipIntlQr_*").Except(before).Single()));
            Assert.Equal("1", Shipment(cn)["IsVoid"].ToString());
        }

        [Fact]
        public void Booking_without_consignee_address_is_refused_and_nothing_is_saved()
        {
            string cn = null;
            // The address is cleared after Fill, so only that one required field is missing.
            var msgs = Run(Create, f => { cn = Fill(f, "GB", "E16AN", 7, "0.5"); F<TextBox>(f, "txtReceiverAddress1").Text = ""; Save(f); });
            Assert.Contains("Receiver Address field is required", msgs);
            Assert.Equal(0, Q($"select count(*) from intl_shipmentdetail where cn_number='{cn}'").Rows[0][0]);
        }

        [Fact]
        public void Awb_fetched_from_the_list_is_stored()
        {
            string cn = null;
            var msgs = Run(Create, f => { cn = Fill(f, "GB", "E16AN", 7, "0.5"); Save(f); });
            SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, $"update intl_shipmentdetail set ShipService='DRAVARIO' where cn_number='{cn}'");   // bookings made here are LEOPARDS, which need no AWB
            // The second Run's messages replace the first's, so the assert sees only the AWB
            // fetch.
            msgs = Run(list => Row(list, cn, "getAWBToolStripMenuItem_Click"));
            Assert.Contains("Successfully downloaded AWB", msgs);
            Assert.NotEqual("", Q($"select awb_no from DRAVARIO_Response where cn_number='{cn}'").Rows[0][0].ToString());
        }

        [Fact]
        public void Online_list_shows_the_central_shipments_and_voids_one()
        {
            using (var online = new frmShipmentsListOnline("KARACHI", "1", "KHI", "101", "KHI", "clerk", "7", "1"))
            {
                online.Show(); Application.DoEvents();
                var g = F<DataGridView>(online, "gridShipments");
                // The grid must list CN 12000000001 from the central shipments.
                Assert.Contains("12000000001", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cn_number"].Value.ToString()));
                g.Rows[0].Selected = true;
                // Answering returns the texts of message boxes shown, and updating the first row
                // must show none.
                Assert.Empty(SyncTests.Answering(() => Call(online, "updateToolStripMenuItem_Click", null, EventArgs.Empty)));
                Call(online, "markAsVOIDToolStripMenuItem_Click", null, EventArgs.Empty); Application.DoEvents();
                Assert.Equal("1", g.Rows[0].Cells["IsVoid"].Value.ToString());
            }
        }
    }
}
