/*
 * Handlers on the COD booking form that keep the charge fields in step with what the operator
 * enters: value-added services (VAS) in dg_vas, weights, insurance and the rate request.
 * chrge_wgt_Validate is the main recompute step. It runs after a VAS is added, when the weight box
 * is validated, when the volumetric weight changes and after an item row is clicked, and it then
 * calls calcRate and either the insurance calculation or the no-insurance total. A shipper lookup
 * by mobile number saves the returned shipper locally and fills the shipper fields, and falls back
 * to the local shipper table when the call throws. The city and service-type validators clear the
 * form and make sure listZones holds a colour zone for the chosen city, which btnAddVas_Click
 * later reads to pick a VAS minimum.
 */
using eDAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.VisualBasic;

namespace DravoLio
{
    public partial class frmCodElroliaCn : Form
    {
        /// <summary>
        /// Adds the VAS picked in cmb_vas to dg_vas. It checks in order that the VAS has not
        /// expired, is not already in the grid and has an amount, and where the VAS has a minimum,
        /// that the amount meets it. It then recomputes the charge weight and the totals.
        /// </summary>
        private void btnAddVas_Click(object sender, EventArgs e)
        {
            try
            {

                VASHelper _vh = new VASHelper();
                List<VAS> vasList = _vh.getAllVas();

                CityHelper ch = new CityHelper();
                List<City> cities = ch.getAllClients(true);
                // Destination zone for the selected city, as cached in listZones by the city and
                // service-type validators; it is null if no zone was cached.
                string zone = listZones.Where(x => x.City_Id.ToString() == Convert.ToString(cmb_City.SelectedValue)).Select(x => x.Color_Zone).FirstOrDefault();
                if (cmb_vas.SelectedIndex > -1)
                {
                    // The grid's blank new-row placeholder has null cells, so it must be hidden
                    // before the duplicate loop calls r.Cells[0].Value.ToString() on every row.
                    dg_vas.AllowUserToAddRows = false;
                    int vas = Convert.ToInt32(cmb_vas.SelectedValue.ToString());
                    // ReplaceRate "Y" marks a VAS whose entered amount must meet a minimum that
                    // depends on the route.
                    string va = vasList.Where(x => x.Id == vas).Select(x => x.ReplaceRate).FirstOrDefault();
                    VAS v = vasList.Where(x => x.Id == vas).FirstOrDefault();

                    //Expiry Validation
                    DateTime dtNow = DateTime.Now;
                    // The expiry string must be exactly yyyy-MM-dd or ParseExact throws into the
                    // catch below. Only dates are compared, so a VAS stays usable through its
                    // expiry day.
                    DateTime dtExp = DateTime.ParseExact(v.ExpiryDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    if (dtNow.Date > dtExp.Date)
                    {
                        MessageBox.Show("This VAS is expired.");
                        cmb_vas.Focus();
                        return;
                    }

                    // Column 0 holds the VAS Id, so the same VAS cannot be added twice.
                    foreach (DataGridViewRow r in dg_vas.Rows)
                    {
                        if (Convert.ToInt32(r.Cells[0].Value.ToString()) == v.Id)
                        {
                            MessageBox.Show("VAS already added");
                            cmb_vas.Focus();
                            return;
                        }
                    }

                    if (txtVasAmount.Text == "")
                    {
                        MessageBox.Show("Please enter VAS amount.");
                        txtVasAmount.Select();
                        txtVasAmount.Focus();
                        return;
                    }

                    int rCount = 0;
                    if (va == "Y")
                    {
                        rCount = dg_vas.Rows.Count;
                        // Picks the minimum by route. LocalVas applies when origin and destination
                        // are the same city, or when both are among city ids 1202 and 486.
                        // SameZoneVas applies when the origin zone equals the destination zone,
                        // and DifferentZoneVas applies otherwise. An amount equal to the minimum
                        // passes; for example, with LocalVas 100, an amount of 80 is refused and
                        // 100 is accepted.
                        if (((Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 486) && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202)) || Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < v.LocalVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + v.LocalVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();
                                return;
                            }
                        }
                        else if (comFunction.zone == zone)
                        {
                            //Same Zone
                            if (Convert.ToInt32(txtVasAmount.Text) < v.SameZoneVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + v.SameZoneVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();
                                return;
                            }

                        }
                        else //Diff Zone
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < v.DifferentZoneVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + v.DifferentZoneVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();
                                return;
                            }
                        }
                    }
                    else { rCount = dg_vas.Rows.Count; }

                    DataGridViewRowCollection rows = dg_vas.Rows;
                    // Row layout is Id, Title, Vas_Code, amount text; the duplicate check above
                    // relies on Id being in column 0.
                    rows.Add(new object[] { v.Id, v.Title, v.Vas_Code, txtVasAmount.Text });

                    // Charge weight is the larger of actual and volumetric weight.
                    // chrge_wgt_Validate below overwrites it in grams.
                    if (Convert.ToDouble(txt_Weight.Text) > Convert.ToDouble(txt_VWeight.Text))
                    {
                        txt_ChargeWeight.Text = txt_Weight.Text;
                    }
                    else
                    {
                        txt_ChargeWeight.Text = txt_VWeight.Text;
                    }

                    // Resets the picker before the totals are recomputed.
                    cmb_vas.SelectedIndex = -1;
                    txtVasAmount.Text = "";
                    CalculateTotalVas();
                    chrge_wgt_Validate();
                }
                // Focus moves on even when no VAS was selected, so the button also works as a way
                // to skip ahead.
                if (cmb_ship_type.Text.Contains("SRDP"))
                {
                    txt_FromMob.Focus();
                }
                else chk_cons_contact.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the grand total into txt_Amount and the insurance part into txt_InsAmount.
        /// txt_InsuranceValue is the insurance percentage. The charge is round(declared × percent /
        /// 100), but a flat 50 is used below a threshold: 2500 when the percentage is 2, and 5000
        /// for any other non-zero percentage. At both thresholds the percentage also gives 50 (2%
        /// of 2500, 1% of 5000), so the charge has no jump there. Example: declared 10000 at 2%
        /// gives 200, so the total is 200 + rate + extra + fuel.
        /// </summary>
        private void CalculateInsuranceAmmount()
        {
            double amt = Convert.ToDouble(txt_InsuranceValue.Text);
            double insr_charges = 0;
            if (!(Information.IsNumeric(txt_decl_val.Text)))
            {
                MessageBox.Show("Please Enter Number only");
                txt_decl_val.Focus();
                return;
            }
            // A declared value of zero or less stops here, before any amount is written.
            if (Convert.ToDouble(txt_decl_val.Text) <= 0)
            {
                MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_decl_val.Focus();
                return;
            }
            double val = Convert.ToDouble(txt_decl_val.Text);
            if (amt != 0)
            {
                // Example: declared 1000 at 2% falls below 2500, so the charge is the flat 50
                // instead of 20.
                if (amt == 2)
                {
                    if (val < 2500)
                    {
                        txt_Amount.Text = ((50 + Convert.ToDouble(txt_Rate.Text)) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString();
                        insr_charges = 50;
                    }
                    else
                    {
                        // Math.Round rounds halves to even, so 2% of 3125 (62.5) becomes 62.
                        txt_Amount.Text = (((Math.Round(((Convert.ToDouble(txt_decl_val.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100))) + Convert.ToDouble(txt_Rate.Text)) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString();
                        insr_charges = (Math.Round(((Convert.ToDouble(txt_decl_val.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100)));
                    }
                }
                else
                {
                    // Example: declared 3000 at 1% gives the flat 50 instead of 30.
                    if (val < 5000)
                    {
                        txt_Amount.Text = ((50 + Convert.ToDouble(txt_Rate.Text)) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString();
                        insr_charges = 50;
                    }
                    else
                    {
                        txt_Amount.Text = (((Math.Round(((Convert.ToDouble(txt_decl_val.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100))) + Convert.ToDouble(txt_Rate.Text)) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString();
                        insr_charges = (Math.Round(((Convert.ToDouble(txt_decl_val.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100)));
                    }
                }
            }
            else { txt_Amount.Text = (((Math.Round(((Convert.ToDouble(txt_decl_val.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100))) + Convert.ToDouble(txt_Rate.Text)) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString(); insr_charges = (Math.Round(((Convert.ToDouble(txt_decl_val.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100))); }

            // Shown with no decimals.
            txt_InsAmount.Text = insr_charges.ToString("0");
        }

        /// <summary>
        /// A shipper id with no name means the lookup gave no contact person, so the name box is
        /// opened for typing.
        /// </summary>
        private void txt_shipperId_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txt_shipperId.Text) && string.IsNullOrEmpty(txt_FromName.Text))
            {
                txt_FromName.Enabled = true;
                txt_FromName.ReadOnly = false;
                txt_FromName.Focus();
            }
        }

        /// <summary>
        /// If the remote lookup throws, the error is shown and the shipper id is taken from a local
        /// row whose shipper_mobile equals the typed number. The id is left unchanged when no row
        /// matches.
        /// </summary>
        private void txt_FromMob_Validated(object sender, EventArgs e)
        {
            try
            {
                GetShipperByMobile(txt_FromMob.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                // Reloads dtCodShipper before searching it so that shippers saved by an earlier
                // lookup are included.
                dtCodShipper = ch.FillCodShipper();
                var row = dtCodShipper.AsEnumerable().Where(p => p.Field<string>("shipper_mobile").ToString() == txt_FromMob.Text.ToString()).FirstOrDefault();

                if (row != null)
                {
                    txt_shipperId.Text = row.Field<int>("shipper_Id").ToString();
                }
            }
        }

        /// <summary>
        /// Recomputes on leaving the weight box; e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void txt_Weight_Validating(object sender, CancelEventArgs e)
        {
            CalculateTotalVas();
            chrge_wgt_Validate();
        }

        /// <summary>
        /// Sets a fixed volumetric weight for the listed service type values and leaves it as typed
        /// for any other. It then derives the charge weight in grams, checks it and the COD amount,
        /// requests a rate and recomputes the total. Setting txt_VWeight.Text here can raise
        /// txt_VWeight_TextChanged, which calls this method again.
        /// </summary>
        void chrge_wgt_Validate()
        {
            if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 21)
            {
                txt_VWeight.Text = "1";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 22)
            {
                txt_VWeight.Text = "2";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 23)
            {
                txt_VWeight.Text = "5";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 24)
            {
                txt_VWeight.Text = "10";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 32)
            {
                txt_VWeight.Text = "15";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 25)
            {
                txt_VWeight.Text = "25";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 2)
            {
                txt_VWeight.Text = "5";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 52)
            {
                txt_VWeight.Text = "3";
            }
            else if (Convert.ToInt32(cmb_ship_type.SelectedValue) == 53)
            {
                txt_VWeight.Text = "20";
            }
            // The weight box is left blank when its text is not a number (see onLeave); it then
            // counts as 0, so the range check below asks for the weight.
            double wgt;
            double.TryParse(txt_Weight.Text, out wgt);
            // Larger of the two weights, times 1000. Example: weight 3 with volumetric 2 gives
            // 3000; weight 0.5 with volumetric 1 gives 1000.
            txt_ChargeWeight.Text = (wgt > Convert.ToDouble(txt_VWeight.Text)) ? Convert.ToString(wgt * 1000) : Convert.ToString(Convert.ToDouble(txt_VWeight.Text) * 1000);

            double cw = Double.Parse(txt_ChargeWeight.Text);
            // The accepted range is above 0 up to 100000, i.e. up to 100 kg once multiplied by
            // 1000.
            if (cw <= 0 || cw > 100000)
            {
                MessageBox.Show("Weight must be entered between 0.25kg to 100kg");
                txt_Weight.Focus();
                return;
            }

            // A COD amount of "0" means no item has been added, so no rate is requested.
            if (txt_item_amount.Text == "0")
            {
                MessageBox.Show("Kindly add Cod Item. Cod Amound cannot be 0.");
                txt_item_title.Focus();
                return;
            }

            calcRate();
            // Without insurance the total is built the same way, but the insurance field shows 0.
            if (rdoNI.Checked == true)
            {
                txt_Amount.Text = (((Math.Round(((Convert.ToDouble(txt_decl_val.Text) * Convert.ToDouble(txt_InsuranceValue.Text)) / 100))) + Convert.ToDouble(txt_Rate.Text)) + Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_fuel_impact.Text)).ToString();
                txt_InsAmount.Text = "0";
            }
            else
                CalculateInsuranceAmmount();
        }

        /// <summary>
        /// Builds the rate request from the COD amount, the charge weight in grams, the service
        /// type text and the origin and destination city ids, then passes it to the rate-calculator
        /// call. Errors are shown and leave the fields as they were.
        /// </summary>
        private void calcRate()
        {
            try
            {
                // With no destination selected no request is made.
                if (cmb_City.SelectedIndex > -1)
                {
                    ApiCodRate cr = new ApiCodRate();
                    cr.api_key = "YOUR_API_KEY";
                    cr.api_password = "YOUR_API_PASSWORD";
                    cr.cod_amount = txt_cod_amount.Text.ToString();
                    cr.packet_weight = txt_ChargeWeight.Text.ToString();
                    cr.shipment_type = cmb_ship_type.Text;
                    cr.origin_city = comFunction.d_city_id;
                    cr.destination_city = cmb_City.SelectedValue.ToString();
                    LeopardsCodRateCalculator(cr);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Looks up a shipper by phone through a JSON GET request. On status 1 it saves the shipper
        /// locally, refreshes dtCodShipper, fills txt_shipperId and locks or opens the name box. On
        /// any other status it clears the sender fields and shows the service's error. A non-OK
        /// HTTP status does nothing beyond hiding the loader. Exceptions hide the loader and are
        /// rethrown to txt_FromMob_Validated.
        /// </summary>
        private void GetShipperByMobile(string ship_mob)
        {
            prg_loader.Value = 50;
            prg_loader.Show();
            CODHelper ch = new CODHelper();
            string sUrl = "https://merchantapi.quarivo.com/api/getShipperDetails/format/json/?api_key=YOUR_API_KEY&api_password=YOUR_API_PASSWORD&request_param=shipment_phone&request_value=" + ship_mob;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(sUrl));
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "text/json";
                httpWebRequest.Accept = "text/json";

                StringBuilder output = new StringBuilder();
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    using (var sr = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        // Reads the body in chunks of up to 4096 characters until Read returns 0.
                        char[] buff = new char[4097];
                        int rdLen = sr.Read(buff, 0, 4096);
                        while (rdLen > 0)
                        {
                            string outputData = new string(buff, 0, rdLen);
                            output.Append(outputData);
                            rdLen = sr.Read(buff, 0, 4096);
                        }

                        var objResponse = JObject.Parse(output.ToString());
                        int page = 1;

                        int count = objResponse.Count;
                        CODShipperIdResponse rsp = JsonConvert.DeserializeObject<CODShipperIdResponse>(objResponse.ToString());
                        // Only status 1 counts as found; rsp.data is read only in this branch.
                        if (rsp.status == 1)
                        {
                            CODShipper cs = new CODShipper();
                            cs.bank_id = rsp.data.bank_id;
                            cs.bank_account_title = rsp.data.bank_account_title;
                            cs.bank_account_iban_no = rsp.data.bank_account_iban_no;
                            cs.bank_account_no = rsp.data.bank_account_no;
                            cs.cnic = rsp.data.cnic;
                            cs.shipment_phone = rsp.data.shipment_phone;
                            cs.shipment_name = rsp.data.shipment_name_eng;
                            cs.shipment_id = rsp.data.shipment_id.ToString();
                            cs.shipment_email = rsp.data.shipment_email;
                            cs.shipment_address = rsp.data.shipment_address;
                            cs.shipment_contact_person = rsp.data.shipment_contact_person;
                            cs.city_id = rsp.data.shipper_city_id;
                            // Saves the shipper under the current express id and user id, with the
                            // shipper's own city.
                            ch.addnewcustomer(cs, comFunction.Express_Id, Convert.ToInt32(comFunction.U_Id.ToString()), Convert.ToInt32(cs.city_id));

                            BookingHelper bh = new BookingHelper();
                            // Refreshed so that the fallback in txt_FromMob_Validated can find
                            // this shipper later.
                            dtCodShipper = bh.FillCodShipper();
                            txt_shipperId.Text = rsp.data.shipment_id.ToString();
                            // With a contact person on record the name box is locked; without one
                            // it is cleared and highlighted in gold for manual entry.
                            if (!(rsp.data.shipment_contact_person == null) && !(rsp.data.shipment_contact_person.ToString().Equals("")))
                            {
                                txt_FromName.Enabled = false;
                                txt_FromName.ReadOnly = true;
                                txt_FromName.BackColor = Color.WhiteSmoke;
                            }
                            else
                            {
                                txt_FromName.Text = "";
                                txt_FromName.Enabled = true;
                                txt_FromName.ReadOnly = false;
                                txt_FromName.BackColor= Color.Gold;
                            }


                        }
                        else
                        {
                            prg_loader.Value = 100;
                            prg_loader.Hide();
                            // The mobile box goes back to the "03" prefix so the operator can type
                            // a new number.
                            txt_FromMob.Text = "03";
                            txt_FromName.Text = "";
                            txt_FromAdd.Text = "";
                            txt_FromCnic.Text = "";
                            txt_FromEmail.Text = "";
                            txt_shipperId.Text = "";
                            MessageBox.Show(rsp.error);
                            btnCreateShipper.Focus();
                            return;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Hides the loader before rethrowing, because the normal hide at the end is
                // skipped.
                prg_loader.Value = 100;
                prg_loader.Hide();
                throw ex;
            }
            prg_loader.Value = 100;
            prg_loader.Hide();
        }

        /// <summary>
        /// Any change to the volumetric weight, including the change made inside
        /// chrge_wgt_Validate, triggers a full recompute.
        /// </summary>
        private void txt_VWeight_TextChanged(object sender, EventArgs e)
        {
            chrge_wgt_Validate();
        }

        /// <summary>
        /// The delete button on an item row takes that item's cost off the COD amount and removes
        /// the row. Any other cell click in the grid only recomputes.
        /// </summary>
        private void dg_item_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    // Column 1 holds the item cost. Example: COD 1500 with an item of 400 leaves
                    // 1100.
                    int actualCost = Convert.ToInt32(dgv.CurrentRow.Cells[1].Value);
                    int whole_price = Convert.ToInt32(Convert.ToDouble(txt_cod_amount.Text));
                    int final_cost = whole_price - actualCost;
                    txt_cod_amount.Text = Convert.ToDouble(final_cost).ToString();
                    dg_item.Rows.RemoveAt(e.RowIndex);
                }
                // Runs for every content click, so the weight and COD checks can show their
                // messages even when nothing was removed.
                chrge_wgt_Validate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Requires a destination, clears the form for the new choice and makes sure listZones has
        /// a zone for the city. The fuel impact is then reset to 0.
        /// </summary>
        private void cmb_City_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (cmb_City.SelectedIndex < 0)
                {
                    MessageBox.Show("Select Destination City!");
                    cmb_City.Focus();
                    return;
                }
                else
                {
                    // Clearing happens on every successful validation, even if the city did not
                    // change.
                    FormClear();
                }
                var cityHelper = new CityHelper();

                // A city with no cached zone inherits its parent city's colour zone. The zone
                // object is re-tagged with this city's id before caching so later lookups by
                // City_Id find it. If the parent has no zone, nothing is cached and
                // btnAddVas_Click treats the route as a different zone unless it is local.
                List<ColorZone> _listColorZone = listZones.Where(x => x.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString())).ToList();
                if (!_listColorZone.Any())
                {
                    City _objCity = cityHelper.getParentId(Convert.ToInt32(cmb_City.SelectedValue.ToString()));
                    ColorZone _objColorZone = cityHelper.getColorZoneByParentId(_objCity.Parent_Id);
                    if (_objColorZone != null)
                    {
                        _objColorZone.City_Id = _objCity.CITY_ID;
                        listZones.Add(_objColorZone);
                    }

                }

                txt_fuel_impact.Text = "0";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same sequence as cmb_City_Validating, triggered by the service type. It also refreshes
        /// the zone cache for the currently selected city.
        /// </summary>
        private void cmb_ship_type_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (cmb_ship_type.SelectedIndex < 0)
                {
                    MessageBox.Show("Select Service Type!");
                    cmb_ship_type.Focus();
                    return;
                }
                else
                {
                    FormClear();
                }
                var cityHelper = new CityHelper();

                // Reads cmb_City.SelectedValue without checking it, so with no city selected the
                // conversion throws and the message box shows the error.
                List<ColorZone> _listColorZone = listZones.Where(x => x.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString())).ToList();
                if (!_listColorZone.Any())
                {
                    City _objCity = cityHelper.getParentId(Convert.ToInt32(cmb_City.SelectedValue.ToString()));
                    ColorZone _objColorZone = cityHelper.getColorZoneByParentId(_objCity.Parent_Id);
                    if (_objColorZone != null)
                    {
                        _objColorZone.City_Id = _objCity.CITY_ID;
                        listZones.Add(_objColorZone);
                    }
                }

                txt_fuel_impact.Text = "0";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
