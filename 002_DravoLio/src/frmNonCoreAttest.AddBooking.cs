/*
 * Collects and validates an attestation booking on a Windows form, prices it, saves it and prints
 * the customer slip. Combo-box events run in a chain: vendor and attestation type unlock the
 * admission type, which loads the "Forward" products, and choosing a product opens a document
 * dialog and fills the rates. Validating handlers keep focus on a combo whose typed text matches
 * no item, and on the consignment box until the number passes its checks. btn_add_Click runs the
 * booking checks in order, builds a NonCoreBooking, saves it on a background task and then runs
 * the follow-up steps. The steps are partner calls, tracking, SMS and slip printing, and
 * PrintCustomerRecipt fills the report from the saved record.
 */
using eDAL;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class frmNonCoreAttest : Form
    {
        private void cmb_bank_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Puts the payable total in txt_payable_amount and the insurance in Ins_amount. The total
        /// is charges + rate + extra, plus insurance when rdo_ins is checked. For example, declared
        /// 10000 at 2 percent gives insurance 200, so charges 300, rate 500 and extra 0 give 1000.
        /// Convert.ToInt32 on the charge boxes throws FormatException if any holds non-integer
        /// text.
        /// </summary>
        private void calculateInsuranceAmount()
        {
            // Both boxes must be numeric before any Convert call, so bad input shows a message and
            // does not throw.
            if (!Information.IsNumeric(txt_dec_amt.Text) || !Information.IsNumeric(txt_ins_percent.Text))
            {
                MessageBox.Show("Please Enter Number only");
                txt_dec_amt.Focus();
                return;
            }
            double InsPercent = Convert.ToDouble(txt_ins_percent.Text);
            double dec_amt = Convert.ToDouble(txt_dec_amt.Text);
            // A zero or negative declared value stops here, so no insurance is charged on nothing.
            if (Convert.ToDouble(txt_dec_amt.Text) <= 0.0)
            {
                MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txt_dec_amt.Focus();
                return;
            }
            double ins = 0.0;
            int Total;
            if (rdo_ins.Checked)
            {
                // Math.Round uses banker's rounding by default, so 12.5 becomes 12 and 13.5
                // becomes 14.
                ins = Math.Round(Convert.ToDouble(txt_dec_amt.Text) * Convert.ToDouble(txt_ins_percent.Text) / 100.0);
                Total = Convert.ToInt32(txt_leop_charges.Text) + Convert.ToInt32(txt_rate.Text) + Convert.ToInt32(txt_Extra.Text) + Convert.ToInt32(ins);
                txt_payable_amount.Text = Total.ToString();
            }
            else
            {
                Total = Convert.ToInt32(txt_leop_charges.Text) + Convert.ToInt32(txt_rate.Text) + Convert.ToInt32(txt_Extra.Text);
                txt_payable_amount.Text = Total.ToString();
            }
            // The "0" format prints the whole number, and 0 when insurance is off.
            Ins_amount.Text = ins.ToString("0");
        }

        private void cmb_countries_apost_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmb_prod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks the product up in the full non-core list by the combo's selected value, and
            // takes the first match or null.
            NonCoreProduct prodDetail = (from prod in clsHelper.getAllNonCoreProducts()
                where prod.Product_Id == Convert.ToInt32(cmb_prod.SelectedValue)
                select prod).FirstOrDefault();
            if (cmb_prod.SelectedIndex > -1)
            {
                // Only warns here, and execution continues into the price calculation.
                if (cmb_ship_type.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select Vendor and Shipment type");
                    cmb_vendor.Focus();
                }
                // The line amount is unit price times document count. For example, 500 × 3 gives
                // 1500.
                int price = Convert.ToInt32(prodDetail.Unit_Price);
                // The quantity is 0 when txt_prod_docs is empty.
                int qty = string.IsNullOrEmpty(txt_prod_docs.Text) ? 0 : Convert.ToInt32(txt_prod_docs.Text);
                txt_charges.Text = price.ToString();
                int amt = price * qty;
                txt_amt.Text = amt.ToString();
            }
        }

        private void cmb_vendor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void cmb_vendor_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Keeps focus on the combo while its text is empty or matches no item.
        /// </summary>
        private void cmb_attest_type_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(cmb_attest_type.Text) || cmb_attest_type.SelectedIndex == -1)
            {
                e.Cancel = true;
                return;
            }
            // Clears any chosen product so it is re-picked for the new type. This raises the
            // product handler when a product was selected.
            cmb_attest_prod.SelectedIndex = -1;
        }

        /// <summary>
        /// Admission type stays disabled until an attestation type is chosen, which enforces the
        /// order of selection.
        /// </summary>
        private void cmb_attest_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmb_attest_type.Text))
                cmb_adms_type.Enabled = true;
            else
                cmb_adms_type.Enabled = false;
        }

        /// <summary>
        /// Needs a vendor and an attestation type. It then binds only the products whose name
        /// contains "Forward" to the product combo.
        /// </summary>
        private void cmb_adms_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmb_vendor.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select vendor.");
                    cmb_vendor.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmb_attest_type.Text))
                {
                    MessageBox.Show("Please select attest type.");
                    cmb_attest_type.Focus();
                    return;
                }
                if (!string.IsNullOrEmpty(cmb_attest_type.Text) && !string.IsNullOrEmpty(cmb_adms_type.Text))
                {
                    cmb_attest_prod.Enabled = true;
                    var productlist = listProducts.ToList();
                    var products = productlist.Where(x => x.Product_Name.Contains("Forward")).ToList();

                    if (productlist != null)
                    {
                        // The product handler is detached while the data source is rebound.
                        // Otherwise binding and the -1 reset would fire it, opening the document
                        // dialog or showing "select Product".
                        cmb_attest_prod.SelectedIndexChanged -= cmb_attest_prod_SelectedIndexChanged;
                        cmb_attest_prod.DataSource = products;
                        cmb_attest_prod.DisplayMember = "Product_Name";
                        cmb_attest_prod.ValueMember = "Product_Id";
                        cmb_attest_prod.SelectedValue = -1;
                        cmb_attest_prod.SelectedIndexChanged += cmb_attest_prod_SelectedIndexChanged;
                    }
                    else
                        MessageBox.Show("No product found");
                }

                // Runs for both branches and for neither, so any previous product choice is
                // dropped whenever admission type changes.
                ClearProductSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmb_smester_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks vendor, attestation type and admission type, then opens the document dialog for
        /// the chosen product and fills item and rate fields. Any exception, including from Single
        /// below, is shown as a message.
        /// </summary>
        private void cmb_attest_prod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmb_vendor.SelectedIndex == -1)
                {
                    MessageBox.Show("select Vendor");
                    cmb_vendor.Focus();
                    return;
                }
                if (cmb_attest_type.SelectedIndex == -1)
                {
                    MessageBox.Show("select Attestation Type");
                    cmb_attest_type.Focus();
                    return;
                }
                // Admission type is demanded only for the vendor values listed, and other vendors
                // may leave it empty.
                if (cmb_adms_type.SelectedIndex == -1 &&
                    (Convert.ToInt32(cmb_vendor.SelectedValue) == 11 ||
                    Convert.ToInt32(cmb_vendor.SelectedValue) == 12 ||
                    Convert.ToInt32(cmb_vendor.SelectedValue) == 13 ||
                    Convert.ToInt32(cmb_vendor.SelectedValue) == 16 ||
                    Convert.ToInt32(cmb_vendor.SelectedValue) == 23 ||
                    Convert.ToInt32(cmb_vendor.SelectedValue) == 25 ||
                    Convert.ToInt32(cmb_vendor.SelectedValue) == 26)
                )
                {
                    MessageBox.Show("select Admission Type");
                    cmb_adms_type.Focus();
                    return;
                }

                if (cmb_attest_prod.SelectedIndex > -1)
                {
                    var supId = Convert.ToInt32(cmb_vendor.SelectedValue);
                    string type_id = cmb_attest_type.SelectedValue.ToString();
                    var prodId = Convert.ToInt32(cmb_attest_prod.SelectedValue);
                    frmNonCoreDocs frm = new frmNonCoreDocs(prodId, Convert.ToInt32(cmb_vendor.SelectedValue));
                    // The dialog is modal, so Is_Required_Doc is read only after the user closes
                    // it.
                    frm.ShowDialog(this);

                    NonCoreProduct prod_detail = null;
                    // Prices are filled only when documents were confirmed and both ids are
                    // positive. Otherwise the else branch resets the fields.
                    if (Is_Required_Doc && supId > 0 && prodId > 0)
                    {
                        prod_detail = GetProductById(prodId);
                        txt_Item.Text = prod_detail.Product_Name.ToString();
                        txt_doc_name.Text = prod_detail.Product_Name.ToString();
                        if ((int)cmb_vendor.SelectedValue == 23)
                        {
                            var productlist = listProducts.ToList();
                            var products = productlist.Where(x => x.Product_Name.Contains("Pak Embassy")).ToList();
                            // Single throws unless exactly one matching product has a unit price
                            // at or above the threshold. The message then comes from the catch
                            // below.
                            double totalexpress = products.Single(x => x.Unit_Price >= 2000).Unit_Price;
                            txt_rate.Text = totalexpress.ToString();
                        }
                        else if ((int)cmb_vendor.SelectedValue == 25)
                        {
                            var productlist = listProducts.ToList();
                            var products = productlist.Where(x => x.Product_Name.Contains("University of Punjab")).ToList();
                            double totalexpress = products.Single(x => x.Unit_Price >= 1200).Unit_Price;
                            txt_rate.Text = totalexpress.ToString();
                        }
                        CalculateNoncoreRates();
                    }
                    else
                    {
                        txt_Item.Text = "";
                        txt_doc_name.Text = "";
                        txt_rate.Text = "0";
                        txt_leop_charges.Text = "0";
                        txt_payable_amount.Text = "0";
                        // The handler is detached so clearing the selection does not re-enter this
                        // method and show "select Product".
                        cmb_attest_prod.SelectedIndexChanged -= cmb_attest_prod_SelectedIndexChanged;
                        cmb_attest_prod.SelectedIndex = -1;
                        cmb_attest_prod.SelectedIndexChanged += cmb_attest_prod_SelectedIndexChanged;
                    }
                }
                else if (cmb_attest_prod.SelectedIndex <= -1)
                {
                    MessageBox.Show("select Product");
                    cmb_attest_prod.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// An empty product combo may lose focus, but text that matches no item may not.
        /// </summary>
        private void cmb_attest_prod_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(cmb_attest_prod.Text))
            {
                return;
            }
            if (cmb_attest_prod.SelectedIndex == -1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks, builds and saves a booking, then runs the follow-up steps. The checks run in
        /// order and any one of them can return early with a message.
        /// </summary>
        private async void btn_add_Click(object sender, EventArgs e)
        {
            // Hours 8 through 20 pass, so 20:45 is accepted and 21:00 is refused.
            if (DateTime.Now.Hour < 8 || DateTime.Now.Hour > 20)
            {
                MessageBox.Show("Please try again after 8 AM -  8 PM", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Two BlockAutoCn overloads run: the first checks the attestation service for city,
            // semester and vendor, and the second checks the admission type.
            if (clsHelper.BlockAutoCn(cmb_City.SelectedValue.ToString(), cmb_smester.SelectedValue.ToString(), cmb_vendor.SelectedValue.ToString(), cmb_attest_type.SelectedValue.ToString()))
            {
                MessageBox.Show("This Attestation Service is not available for this Campus ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (clsHelper.BlockAutoCn(Convert.ToInt32(cmb_adms_type.SelectedValue), cmb_City.SelectedValue.ToString(), cmb_smester.SelectedValue.ToString(), Convert.ToInt32(cmb_attest_type.SelectedValue.ToString()), cmb_vendor.SelectedValue.ToString()))
            {
                MessageBox.Show("This Admission type is not available for this Campus ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            } 


            CityHelper ObjHelper = new CityHelper();
            string vendor_id = cmb_vendor.SelectedValue.ToString();
            string message = "";
            // The credit check runs only when the global flag is true and the chosen city's
            // closing id differs from comFunction.pcs_id.
            if (Global.Check_Credit_Limit != null && Global.Check_Credit_Limit == true)
            {

                int cty_scrty_id = Convert.ToInt32(ObjHelper.getScurityClosingIdbyCityID(Convert.ToInt16(cmb_City.SelectedValue)));

                if (cty_scrty_id != Convert.ToInt32(comFunction.pcs_id))
                {
                    expenceHelper ObjexpenceHelper = new expenceHelper();
                    double used_credit_balance = Convert.ToDouble(ObjexpenceHelper.getCustCreditBalance(Convert.ToInt32(cmb_vendor.SelectedValue), cty_scrty_id).Item1);
                    // Item1 of the balance tuple must cover the payable amount. For example, a
                    // balance of 5000 against a payable of 6000 stops the booking.
                    if (used_credit_balance < Convert.ToDouble(txt_payable_amount.Text))
                    {
                        var credit_limit = Convert.ToDouble(ObjexpenceHelper.getCustCreditBalance(Convert.ToInt32(cmb_vendor.SelectedValue), cty_scrty_id).Item1);
                        MessageBox.Show(cmb_vendor.Text + "," + cmb_City.Text + " exceed credit limit " + String.Format("{0:n0}", credit_limit), "Credit Limit Exceed", MessageBoxButtons.OK);
                        return;
                    }

                }

            }


            decimal Total_Amount = Convert.ToDecimal(txt_payable_amount.Text);
            // prodList is a deferred query, so each enumeration re-reads the grid. Rows with an
            // empty first cell are skipped, and the cells map as 0 = id, 1 = name, 2 = count, 3 =
            // rate, 4 = amount.
            var prodList = from DataGridViewRow r in dg_docs.Rows
                           where r.Cells[0].Value != null
                           select new
                           {
                               Name = r.Cells[1].Value,
                               Value = r.Cells[0].Value,
                               DocsQty = r.Cells[2].Value,
                               DocsRate = r.Cells[3].Value,
                               Amount = r.Cells[4].Value,
                           };

            // Most text fields take fixed placeholder values. The real data comes from the form,
            // the session values in comFunction, and the properties set after the initializer.
            NonCoreBooking objBooking = new NonCoreBooking
            {
                Attested_Name = "",
                Attested_Rank = "",
                Organization = "",
                Attested_Contact = "",
                Attested_Email = "",
                Attested_Address = "",
                From_Name = "DUMMY",
                From_Address = "DUMMY",
                To_Name = "DUMMY",
                To_Address = "DUMMY",
                Employee_Id = Convert.ToInt32(comFunction.U_Id),
                Branch_Id = Convert.ToInt32(comFunction.Station_Id),
                Gross_Amount = (double)Total_Amount,
                Pbag_No = "DUMMY",
                Sap_Concat = "DUMMY",
                Sender_Concod = "DUMMY",
                Remarks = prodList.ToList().Select(x => $"{x.Name},").ToString(),
                Order_No = "DUMMY",
                Flyer_No = "",
                Region_Concod = "DUMMY",

                Concod = txt_cnno.Text.Replace("-", ""),
                Project_Concod = "DUMMY",
                //Locations
                Origin_Location = GetCityIdFromOTHCategory(comFunction.d_city_id),
                Destination_Location = GetCityIdFromOTHCategory(Convert.ToInt32(cmb_City.SelectedValue)),


                //Booking Details
                Booking_Type = "NON-COD",
                Product_Id = Convert.ToInt32(cmb_attest_prod.SelectedValue),
                Weight = 0,
                Actual_Weight = "0",
                Vas = 0,
                Vendor_Id = Convert.ToInt32(cmb_vendor.SelectedValue),

                Service_Type_Id = Convert.ToInt16(cmb_ship_type.SelectedValue),
                Services_Concod = cmb_ship_type.SelectedValue.ToString(),

                Rider_Id = -1,
                Payment_Mode = "1",
                Consignee_Concod = "",
                from_type = "nc",


                strEblNo = "",
                Booking_Time = System.DateTime.Now.ToString("HH:mm:ss"),
                Chk_id = "notchecked",
                Pieces = Convert.ToInt32(1),
                UserType = comFunction.user_type,

                //LEOPS Charges
                Shipment_Type = 1,
                Shipping_Method = 5002,
                Quantity = 1,
                Freight_Charges = Convert.ToDouble(txt_rate.Text),
                Galdenix_Charges = Convert.ToDouble(txt_leop_charges.Text),
                Insurance_Charges = Convert.ToDouble(Ins_amount.Text),
                st_charges = Convert.ToDouble(txt_Extra.Text),

            };

            // Joins the document names with commas and no trailing separator. For example, names A
            // and B give "A,B".
            int i = 0;
            var req_Items = "";
            foreach (var i_prod in prodList)
            {
                if (i > 0)
                    req_Items += "," + i_prod.Name;
                else
                    req_Items += i_prod.Name;
                i++;
            }

            // Replaces the Remarks value set in the initializer.
            objBooking.Remarks = req_Items.ToText();
            objBooking.strIDCardNo = "";
            objBooking.IsNonCOD = 0;

            objBooking.ShipFlyerId = 0;

            objBooking.Bank_No = "";
            objBooking.strVasDc = "";
            objBooking.Latitude = "";
            objBooking.Longitude = "";
            objBooking.iszero_tariff = 0;
            objBooking.qrCode = "";
            objBooking.IsFcs = false;
            objBooking.IsRcs = false;
            objBooking.IsNonCOD = 0;
            objBooking.temperature = 0;
            objBooking.bn_psid = "";


            objBooking.s_type = Convert.ToString(cmb_adms_type.SelectedValue);
            objBooking.course_id = Convert.ToInt32(cmb_attest_type.SelectedValue);
            objBooking.Semester = cmb_smester.Text;



            objBooking.strWeight_Time = "Normal";
            objBooking.se_id = 0;
            objBooking.strWeight_Unit = "kg";
            objBooking.destination = cmb_City.Text;
            objBooking.origin = comFunction.station_nm;
            //ADDED FOR NEW SLIP CHANGES 
            objBooking.VendorName = cmb_vendor.SelectedItem.ToString();

            NonCore_COD nco = new NonCore_COD();
            objBooking.ServiceName = nco.GetServiceName(Convert.ToInt32(cmb_ship_type.SelectedValue));


            objBooking.Quantity = 1;
            objBooking.Rate_City_Id = Convert.ToInt32(comFunction.d_city_id);
            objBooking.IsHub = "NO";
            objBooking.Comission_Form_Num = "NA";
            objBooking.Origin_Region = Convert.ToInt32(comFunction.d_region_org_id);
            objBooking.Destination_Region = Convert.ToInt32(cmb_City.SelectedValue);
            objBooking.Service_Region = Convert.ToInt32(cmb_City.SelectedValue);
            objBooking.Origin_Rate_Id = comFunction.rate_id;
            objBooking.Origin_Rate_Matrix_Id = Convert.ToInt32(comFunction.d_RateMatrix_Org_id);
            objBooking.Destination_Rate_Id = 0;
            objBooking.Destination_Rate_Matrix_Id = 0;
            objBooking.Vendor_Type = "N";
            objBooking.Booking_Status = "BD";
            objBooking.IS_IRREGULAR = "N";
            DateTime DateField;

            string strDate = "";
            // With DispatchTime on, the booking date comes from the first activity row for this
            // consignment. Otherwise it comes from the station's account daily date.
            if (comFunction.DispatchTime == true)
            {
                strDate = comFunction.GetActivityByCn(objBooking.Concod).Tables[0].Rows[0]["activity_date"].ToString();
                DateField = Convert.ToDateTime(strDate);
            }

            else

                DateField = Convert.ToDateTime(GetAccountDailyDate(Convert.ToInt32(comFunction.Station_Id), DateTime.Now));

            // Stored as yyyy-MM-dd, whichever source supplied the date.
            objBooking.Booking_Date = DateField.ToString("yyyy-MM-dd");
            
            string Concod = objBooking.Concod;
            // A consignment in the configured active list is saved as "BK" with an activity date,
            // and others keep "BD".
            var activeCnNo = AppSettingSingltone.Instance.appSettings.ActiveCnNos.Where(x => x.CnNo == Concod).FirstOrDefault();
            if (activeCnNo != null)
            {
                objBooking.Booking_Status = "BK";
                objBooking.Activity_Date = Convert.ToDateTime(DateField);
            }

            // Only the digits of each number are compared, so dashes don't matter. For example,
            // the range 100000000–100000999 accepts 100000500, and both ends count as inside.
            var ExistingCN = Convert.ToInt64(objBooking.Concod.GetDigits());
            var Start_CN = Convert.ToInt64(comFunction.Start_CN.GetDigits());
            var End_CN = Convert.ToInt64(comFunction.End_CN.GetDigits());

            if (!(ExistingCN >= Start_CN && ExistingCN <= End_CN))
            {
                MessageBox.Show("You don't have any Consignment assigned\nor\n This consignment not assigned to your City.");
                return;
            }

            // Both buttons stay disabled while the save and follow-up awaits run, and the finally
            // block turns them back on even after an exception.
            btn_add.Enabled = false;
            btn_print_customer.Enabled = false;
            try
            {
            // The save runs off the UI thread. Item1 greater than 0 means the booking was stored,
            // and 0 or less shows "service is not available".
            var ss = await Task.Run(() => SaveAttestionBooking(Total_Amount, vendor_id, prodList, objBooking));

            
            if (ss.Item1 > 0)
            {
                NonCore_COD cod = new NonCore_COD();
                // QR generation is started and not awaited, so the flow continues at once and its
                // result or exception is not observed here.
                Task.Run(() => cod.GenerateSystemGeneratedGivenDateQRCode(objBooking.Concod, $"{DateField:dd-MMM-yyyy hh:mm tt}", objBooking.Vendor_Id,objBooking.ServiceName));
                if (cmb_vendor.SelectedValue.ToString() == "26")
                {
                    bool pickupDone = false;
                    bool bookingDone = false;
                    bool arrivedDone = false;
                    int pickupTries = 0, bookingTries = 0, arrivedTries = 0;
                    // The partner calls run in order: pickup, then booking, then arrived. Each loop
                    // repeats its call until the JSON result parses as success, at most three times,
                    // and the next stage starts after that, so a failing partner service cannot
                    // keep the buttons disabled.
                    do
                    {
                        var org = await Task.Run(() => IntComFunction.CallOfficePickup(objBooking.Concod, DateField.ToString("dd-MMM-yyyy HH:mm"), objBooking.From_Name, objBooking.Vendor_Id, objBooking.Chk_id, objBooking.Branch_Id, objBooking.Product_Id, objBooking.Concod));
                        var jds = Newtonsoft.Json.JsonConvert.SerializeObject(org);
                        pickupDone = JsonStrings.ApiPickupResult(jds);
                        if (pickupDone == true || ++pickupTries == 3)
                            break;
                    } while (pickupDone == false);

                    do
                    {
                        var org = await Task.Run(() => IntComFunction.CallBookApi(objBooking.Concod, DateField.ToString("dd-MMM-yyyy HH:mm"), objBooking.From_Name, "DUMMY", "DUMMY", objBooking.Vendor_Id, objBooking.Chk_id));
                        var jds = Newtonsoft.Json.JsonConvert.SerializeObject(org);
                        bookingDone = JsonStrings.ApiBookingResult(jds);
                        if (bookingDone == true || ++bookingTries == 3)
                            break;
                    } while (bookingDone == false);

                    do
                    {
                        var org = await Task.Run(() => IntComFunction.CallArrivedApi(objBooking.Concod, DateField.ToString("dd-MMM-yyyy HH:mm"), "", "", "", objBooking.Vendor_Id, objBooking.Chk_id));
                        var jds = Newtonsoft.Json.JsonConvert.SerializeObject(org);
                        arrivedDone = JsonStrings.ApiArrivedResult(jds);
                        if (arrivedDone == true || ++arrivedTries == 3)
                            break;

                    } while (arrivedDone == false);
                }

                // Creates the consignment on tracking only for this shipment type and city. Any
                // failure is swallowed so it cannot undo a saved booking.
                if (cmb_ship_type.Text == "Flyer" && cmb_City.Text == "Faisal Abad")
                {
                    try
                    {
                        var res = await Task.Run(() => getCnAttributes().CreateCnOnTrakinng(objBooking.strWeight_Unit, objBooking.Weight.ToString(), objBooking.Destination_Region.ToString(), objBooking.Service_Type_Id.ToString()));
                        if (res)
                        {
                            clsHelper.UpdateTrakingFCSRCS(objBooking.Concod);

                        }
                    }
                    catch { }
                }

                // The SMS, the success message and printing need documents confirmed, a product in
                // cmb_prod and grid rows. The booking is already saved when the else message
                // appears.
                if (Is_Required_Doc && cmb_prod.SelectedIndex > -1 && dg_docs.RowCount > 0)
                {
                    attestProducts.Clear();
                    attestProducts = null;
                    NonCore_COD obCod = new NonCore_COD();
                    DataTable dt = obCod.getNonCORProductInformation(Convert.ToInt32(objBooking.Product_Id));
                    var sms_Text = "";
                    // The slip text comes from the first product row, and no SMS or text message
                    // is sent when the product has no row.
                    if (dt.Rows.Count > 0)
                    {
                        sms_Text = dt.Rows[0].Field<string>("SMS_SLIP_TEXT");
                        SMS_Req sms_Request = new SMS_Req
                        {
                            sms_type = "slip",
                            cnno = txt_cnno.Text.Trim(),
                            customer_name = txt_To_Name.Text,
                            customer_number = txt_To_Contact.Text,
                            sender_number = txt_From_Contact.Text,
                            url = txt_cnno.Text.Trim(),
                            sms_text = sms_Text
                        };


                        var SmsApi = new SmsHelper();
                        await Task.Run(() => SmsApi.SendSMSviaApi_v2(sms_Request, Convert.ToInt32(comFunction.staff_id)));
                        new WatsApp().SendTextMsg(txt_To_Contact.Text, txt_cnno.Text.Trim()); 
                    }
                    MessageBox.Show($"Booking Sucessfully Saved against {objBooking.ServiceName}", "Booking", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Printing goes through the print button's click handler.
                    btn_print_customer.PerformClick();
                }
                else
                    MessageBox.Show("Please Select or add required inputs/docs");
            }
            else
            {
                MessageBox.Show("Sorry service is not available.");
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                btn_add.Enabled = true;
                btn_print_customer.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the saved booking by consignment and date, fills the slip's formula fields and
        /// prints one copy per consignment group. Only SqlException is caught here, so the "No
        /// record found" exception reaches the caller.
        /// </summary>
        private void PrintCustomerRecipt(string CN, string date)
        {
            string Path = "";
            try
            {
                NonCoreHelper objNonCoreHelper = new NonCoreHelper();
                var report = new eDAL.Reports.ServiceAttestReport();
                List<NonCoreBooking> list = objNonCoreHelper.PrintServiceAttestReport(CN, date);
                if (list == null || list.Count == 0)
                {
                    throw new ArgumentException("No record found.");
                }
                // Reformats the date of the first record for display, as dd-MMM-yyyy.
                list[0].Booking_Date = Convert.ToDateTime(list[0].Booking_Date).ToString("dd-MMM-yyyy");
                listDocs = clsHelper.getAllNonCoreDocs(list[0].Product_Id);
                // Remarks is split on commas and matched against document ids as strings. For
                // example, "4,7" selects the documents with ids 4 and 7, joined with ",\n-" so
                // each one starts a new dashed line.
                List<string> lst_selcted_docs = list[0].Remarks.Split(',').ToList();
                List<string> SelectedDocs = listDocs.Where(x => lst_selcted_docs.Contains(x.Attestation_Product_Id.ToString())).Select(x => x.Document_name).ToList();
                list[0].Selected_Docs = string.Join(",\n-", SelectedDocs);
                var dtprodList = list.GroupBy(x => x.Consignment_No).Distinct().ToList();
                foreach (var EachCN in dtprodList)
                {
                    // GetTempFileName creates an empty temp file and returns its path, which is
                    // passed to the report as picUrl. The finally block removes it.
                    Path = System.IO.Path.GetTempFileName();
                    // Nothing is printed unless the new slip format flag is on.
                    if (comFunction.UseNewSlipFormat == true)
                    {
                        var totalExpense = double.Parse(list[0].Gross_Amount.ToString()) - double.Parse(list[0].Vas.ToString());
                        // Each value is wrapped in single quotes so the report formula reads it as
                        // a string literal.
                        report.DataDefinition.FormulaFields["picUrl"].Text = "'" + Path + "'";

                        report.SetDataSource(EachCN);

                        report.DataDefinition.FormulaFields["ec_name"].Text = "'" + comFunction.ExpressName + "'";
                        report.DataDefinition.FormulaFields["bookingCode"].Text = "'" + comFunction.U_Id + "'";
                        report.DataDefinition.FormulaFields["cnic"].Text = "'" + list[0].Cnic_From + "'";
                        report.DataDefinition.FormulaFields["seatnumber"].Text = "'" + list[0].Roll_No + "'";
                        report.DataDefinition.FormulaFields["Reg_Year"].Text = "'" + list[0].Reg_No + "'";
                        report.DataDefinition.FormulaFields["class"].Text = "'" + list[0].class_from + "'";

                        report.DataDefinition.FormulaFields["uniAddress"].Text = "'" + list[0].Vendor_Address + "'";

                        var settings = new System.Drawing.Printing.PrinterSettings();
                        settings.PrinterName = comFunction.DefaultPrinterName;
                        report.PrintOptions.PrinterName = comFunction.DefaultPrinterName;
                        // Prints one collated copy, and the page range 0, 0 prints all pages.
                        report.PrintToPrinter(1, true, 0, 0);
                    }


                }
            }
            catch (SqlException sqex)
            {
                if (sqex.ErrorCode == 1062)
                {
                    MessageBox.Show(sqex.Message);
                }
                else
                {
                    MessageBox.Show(sqex.Message);
                }
            }
            finally
            {
                // Delete failures are ignored, so a locked temp file doesn't replace the original
                // outcome.
                if (File.Exists(Path))
                    try
                    {
                        File.Delete(Path);
                    }
                    catch
                    {
                    }
            }
        }

        /// <summary>
        /// Builds one productdetail per grid row, taking the id from cell 0, the document count
        /// from cell 2 and the sale price from cell 3. The unit price is looked up among the
        /// "Forward" products. Any error shows a message and returns null instead of a list.
        /// </summary>
        public List<productdetail> AddproductBookingDetail(string cn)
        {
            try
            {
                var pdetail = new List<productdetail>();
                List<NonCoreProduct> products = attestProducts.Where(x => x.Product_Name.Contains("Forward")).ToList();
                if (dg_docs.Rows.Count > 0)
                {
                    VASHelper objhelper = new VASHelper();
                    foreach (DataGridViewRow dr in dg_docs.Rows)
                    {
                        var dbitem = new productdetail();
                        dbitem.product_id = Convert.ToInt32(dr.Cells[0].Value.ToString());
                        dbitem.sale_price = Convert.ToInt32(dr.Cells[3].Value.ToString());
                        dbitem.DocsNo = Convert.ToInt32(dr.Cells[2].Value.ToString());
                        // FirstOrDefault on doubles gives 0 when the row's product is not among
                        // the "Forward" products.
                        dbitem.unit_price = products.Where(x => x.Product_Id == dbitem.product_id).Select(x => Convert.ToDouble(x.Unit_Price)).FirstOrDefault();
                        pdetail.Add(dbitem);
                    }
                }
                return pdetail;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns null when listProducts has no product with that id.
        /// </summary>
        public NonCoreProduct GetProductById(int prodid)
        {
            return listProducts.Where(x => x.Product_Id == prodid).FirstOrDefault();
        }

        /// <summary>
        /// Checks manually entered consignment numbers only. The number is looked up first, and
        /// when it is unknown the format and non-COD rules are checked.
        /// </summary>
        private void txt_cnno_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!rdo_man_cn.Checked) { return; }


            DataTable checkOnlineConsgList = null;
            var ObjBookingHelper = new BookingHelper();
            if (string.IsNullOrEmpty(txt_cnno.Text.Trim()))
            {
                return;
            }
            // Empty input was let through above, and non-numeric input keeps focus here.
            if (!Information.IsNumeric(txt_cnno.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }

            // The number is stripped of dashes and left-padded to 9 digits before the city code is
            // prefixed. For example, "12345" becomes the city code followed by "000012345".
            checkOnlineConsgList = ObjBookingHelper.Check_CN_Exist(comFunction.d_City_code + txt_cnno.Text.Replace("-", "").PadLeft(9, '0'), comFunction.d_city_id);

            if (checkOnlineConsgList.Rows.Count > 0)
            {
                // A found row with status "CB" means the number was issued online, and any other
                // status means it is already booked. Either case keeps focus.
                if (checkOnlineConsgList.Rows[0]["status"].ToString() == "CB")
                {
                    MessageBox.Show("Consignemnt is issued online. Please check Online CN ");

                    e.Cancel = true;

                    txt_cnno.Select();
                }
                else
                {
                    if (checkOnlineConsgList.Rows[0]["status"].ToString() != "CB")
                    {
                        MessageBox.Show("Consignment No already Booked");
                        e.Cancel = true;

                        txt_cnno.Select();
                    }
                    else
                    {
                        string value = txt_cnno.Text.Replace("-", "").PadLeft(9, '0');
                        value = value.Insert(3, "-").Insert(7, "-");
                        string str = value;
                        txt_cnno.Text = str;
                    }
                }
            }
            else
            {
                // An unknown number must be exactly 9 characters as typed and not all zeros, or
                // focus stays.
                if (string.IsNullOrEmpty(txt_cnno.Text) || txt_cnno.Text.Length != 9 || txt_cnno.Text == "000000000" || txt_cnno.Text == "000-000-000")
                {
                    MessageBox.Show("Please enter valid consignment number.");
                    e.Cancel = true;
                    txt_cnno.Select();
                    return;
                }
                if (txt_cnno.Text.Length == 9 && !ObjBookingHelper.ValidateNonCodCN(txt_cnno.Text))
                {
                    MessageBox.Show("Please Enter Non COD CN for Booking");
                    e.Cancel = true;
                    txt_cnno.Select();
                }
            }
        }

        /// <summary>
        /// Enter acts as Tab, so focus moves on and the Validating checks run. SuppressKeyPress
        /// keeps the Enter key from reaching the box.
        /// </summary>
        private void txt_cnno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Next)
            {
            }
        }

        /// <summary>
        /// Rates are recalculated on every shipment type change. Errors are shown, not thrown.
        /// </summary>
        private void cmb_ship_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CalculateNoncoreRates();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The flyer-number box is cleared on every call and is shown only when the shipment type
        /// text contains "FLYER CZ".
        /// </summary>
        public void refreshShipments()
        {
            if (cmb_ship_type.Text.Contains("FLYER CZ"))
            {
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Visible = true;
                lbl_flyer.Text = "Flyer #";
            }
            else
            {
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Visible = false;
                lbl_flyer.Text = "Flyer #";
            }
        }

        /// <summary>
        /// An empty combo passes, and text that matches no item keeps focus. A valid choice
        /// refreshes the flyer box, fetches a consignment in auto mode and clears the product
        /// choice.
        /// </summary>
        private void cmb_ship_type_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(cmb_ship_type.Text))
            {
                return;
            }
            if (cmb_ship_type.SelectedIndex == -1)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                refreshShipments();
                if (rdo_auto_cn.Checked)
                {
                    GetCn();
                }

                ClearProductSelection();
            }
        }

        /// <summary>
        /// Empty semester text passes, and typed text that matches no item keeps focus.
        /// </summary>
        private void cmb_smester_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(cmb_smester.Text))
            {
                return;
            }
            if (cmb_smester.SelectedIndex == -1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rule for admission type: empty passes, and unmatched text keeps focus.
        /// </summary>
        private void cmb_adms_type_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(cmb_adms_type.Text))
            {
                return;
            }
            if (cmb_adms_type.SelectedIndex == -1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Enter moves focus to the next control, as in the consignment box.
        /// </summary>
        private void cmb_ship_type_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Keeps focus until a city is chosen that is neither in OutOfServiceCity nor, for shipment
        /// type value "3", missing overland service. Both later checks can show a message on one
        /// pass.
        /// </summary>
        private void cmb_City_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cmb_City.SelectedIndex == -1)
            {
                Interaction.MsgBox("Please select city", MsgBoxStyle.OkOnly, null);
                e.Cancel = true;
                return;
            }

            CityHelper ObjHelper = new CityHelper();
            string sst_type = Convert.ToString(cmb_ship_type.SelectedValue);

            // The selected city's name is refused when it is one of the out-of-service names.
            string outOfSer = OutOfServiceCity.Where(g => g == cmb_City.Text).FirstOrDefault();
            if (outOfSer != null)
            {
                Interaction.MsgBox("This is OutOfService Area Please Select Valid City", MsgBoxStyle.OkOnly, null);
                e.Cancel = true;
            }
            // IsOverlandCity is consulted only for shipment type value "3".
            if ((sst_type == "3") && (ObjHelper.IsOverlandCity(cmb_City.SelectedValue.ToString()) == false))
            {
                Interaction.MsgBox("Overland Service is not Available in " + cmb_City.Text, MsgBoxStyle.OkOnly, null);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Recalculates rates for the listed vendor values, then fetches a consignment in auto mode
        /// and clears the product choice.
        /// </summary>
        private void cmb_City_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The single | evaluates all three casts. An unset or non-int SelectedValue
                // throws, and the empty catch below swallows it, skipping the later steps.
                if ((int)cmb_vendor.SelectedValue == 29 | (int)cmb_vendor.SelectedValue == 31 | (int)cmb_vendor.SelectedValue == 32)
                {
                    CalculateNoncoreRates();
                }

                if (rdo_auto_cn.Checked)
                {
                    GetCn();
                }

                ClearProductSelection();
            }
            catch
            {
            }
        }
    }
}
