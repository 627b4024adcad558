/*
 * Prices a discount booking on this form and rebinds its city, shipment-type and NTS lists when
 * the discount scheme changes. Choosing a scheme calls From_Clear and Clear_Discount, collects the
 * shipment types that scheme allows and passes them to FilterShipmentTypes. For the KHI and LHE
 * MANGO OLE names, it then locks the destination through Filter_Dest_Cities. Leaving the city box
 * runs city checks and then reruns the charge-weight handler. That handler fills a RateParam from
 * the form and shared lists, calls ClientRateCalculate.RateCalculator, keeps the result in
 * elroliaRate and GeoArea, and then runs the insurance, MTD, discount-code and VAS steps in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
	public partial class frmDiscount : Form
	{
		/// <summary>
		/// Setting Cancel stops focus from leaving the box until a discount, shipment type and city
		/// are chosen and a weight is typed. Each early return skips pricing entirely.
		/// </summary>
		private void txt_Disc_ChargeWeight_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			RateParam rateParam = new RateParam();
			ClientRateCalculate objRateCalculate = new ClientRateCalculate();
			try
			{
				// A counter of "0" zeroes the four money boxes first. The checks and pricing below
				// still run and may overwrite them.
				if (txt_Disc_Counter.Text == "0")
				{
					txt_SubTotal.Text = "0";
					txt_Amount.Text = "0";
					txt_Rate.Text = "0";
					txt_Disc_Rate.Text = "0";
				}
				
				if (cmbDiscount.SelectedIndex < 0)
				{
					cmbDiscount.Focus();
					eventArgs.Cancel = true;
					return;
				}
				if (cmb_Disc_ship_type.SelectedIndex < 0)
				{
					cmb_Disc_ship_type.Focus();
					eventArgs.Cancel = true;
					return;
				}
				if (cmb_Disc_City.SelectedIndex < 0)
				{
					cmb_Disc_City.Focus();
					eventArgs.Cancel = true;
					return;
				}
				
				if (txt_Disc_ChargeWeight.Text.Length <= 0)
				{
					txt_Disc_Weight.Focus();
					eventArgs.Cancel = true;
					return;
				}
				rateParam.ClientId = txt_Disc_Clnt_id.Text;
				rateParam.Destination = cmb_Disc_City.SelectedValue.ToString();
				// The local-rate flag comes from the listShip entry whose id equals the selected
				// shipment type.
				rateParam.LocalRateApply = listShip.Where(x => x.Shipment_Code_Id == (int)cmb_Disc_ship_type.SelectedValue).FirstOrDefault().Local_Rates_Apply;
				rateParam.PayMode = cmb_PayMode.Text;
				rateParam.Shipment = Convert.ToInt16(cmb_Disc_ship_type.SelectedValue);
				// Station is the logged-in city id held by comFunction.
				rateParam.Station = comFunction.d_city_id;
				
				// For the MANGO names listed, weight is fixed at 10000 and the typed weight is
				// ignored. Contains matches substrings, so any scheme name containing one of these
				// texts qualifies.
				if (cmbDiscount.Text.Contains("MANGO BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK")
					|| cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE")
					|| cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB")
					|| cmbDiscount.Text.Contains("MANGO OVERLAND") || cmbDiscount.Text.Contains("MANGO ECONOMY"))
				{
					rateParam.Weight = Convert.ToDecimal(10000);
				}
				else
				{
					// Non-numeric text throws here and ends in the catch, which only shows the
					// message.
					rateParam.Weight = Convert.ToDecimal(txt_Disc_ChargeWeight.Text);
				}
				rateParam.Extra = 0;
				rateParam.Discount_Type = cmbDiscount.Text;

	            var db = new CityHelper();
	            var CitiesByOverland = db.getOverlandZone(comFunction.login_city_zone);
	            // Takes the first city name in the login zone's overland list whose shipment type
	            // matches the selection.
	            var originCity = CitiesByOverland.Where(x => x.shipmentTypeID == (int)cmb_Disc_ship_type.SelectedValue).Select(x => x.City_Name).FirstOrDefault();

	            // The dynamic-discount list and distance slabs are attached only for the three
	            // market SPL schemes with shipment type 17. Otherwise they stay unset on the new
	            // RateParam.
	            if (cmbDiscount.Text.Contains("JODIA BAZAR SPL") || cmbDiscount.Text.Contains("BADAMI BAGH SPL") || cmbDiscount.Text.Contains("OPTICAL MARKET SPL"))
	            {
	                if (rateParam.Shipment == 17)
	                {
	                    rateParam.lst_dyn_disc = listDynamicDiscount;
	                    rateParam.lst_dist_slabs = this.lst_distace_slabs;
	                }
	            }

	            elroliaRate = objRateCalculate.RateCalculator(rateParam);
				
				// A zero or negative rate leaves SubTotal, Amount and GeoArea as they were, or as
				// zeroed above.
				if (elroliaRate.Rate > 0)
				{
					// For the MANGO schemes, the amount is multiplied by pcs_count. For example,
					// 350 with 4 pieces shows "1,400.00" in a culture using comma grouping. Other
					// schemes show the amount unchanged.
					if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") 
						|| cmbDiscount.Text == "MANGO BULK" || cmbDiscount.Text == "MANGO OVERLAND"
						|| cmbDiscount.Text == "MANGO ECONOMY" || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK")
						|| cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB")
						|| cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
					{
						txt_Rate.Text = (elroliaRate.Amount * pcs_count).ToString("N2");
					}
					else
					{
						txt_Rate.Text = elroliaRate.Amount.ToString("N2");	
					}
					
					// Subtotal is the rounded insurance (declared value × insurance percent ÷ 100)
					// plus the discount rate, extra, MTD amount and fuel impact. Example: a value
					// of 1250 at 1.5% gives 18.75, which Math.Round makes 19; with rate 300, extra
					// 0, MTD 50 and fuel 20, the result is 389.00.
					txt_SubTotal.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) *
						Convert.ToDouble(txt_InsuranceValue.Text) / 100) + Convert.ToDouble(txt_Disc_Rate.Text) +
						Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
							
					// Amount starts as the same sum as the subtotal.
					txt_Amount.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) *
						Convert.ToDouble(txt_InsuranceValue.Text) / 100) + Convert.ToDouble(txt_Disc_Rate.Text) +
						Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_Mtd_Amount.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");


					GeoArea = elroliaRate.Geo_Area;
				}
				// This runs even when no rate was found. With rdoNI checked, Amount is rebuilt
				// from txt_Rate instead of txt_Disc_Rate and leaves out the MTD amount. The
				// insurance box then gets the rounded insurance part alone.
				if (rdoNI.Checked)
				{
					txt_Amount.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) *
						Convert.ToDouble(txt_InsuranceValue.Text) / 100) + Convert.ToDouble(txt_Rate.Text) +
						Convert.ToDouble(txt_Extra.Text) + Convert.ToDouble(txt_disc_fuel_impact.Text)).ToString("N2");
					txt_InsuranceAmount.Text = (Math.Round(Convert.ToDouble(txt_Disc_DValue.Text) *
						Convert.ToDouble(txt_InsuranceValue.Text) / 100)).ToString("N2");
				}
				else
				{
					CalculateInsuranceAmmount();
				}
				CalculateMtdRates();
				findDiscountCode();
				// Amount is parsed back from its N2 text. Convert.ToInt32 rounds to the nearest
				// whole number and sends ties to even, so 389.50 passes 390 and 388.50 passes 388.
				CalculateTotalVas(Convert.ToInt32(Convert.ToDouble(txt_Amount.Text)));
			}
			catch (Exception ex)
			{
				// Any failure is only shown, and boxes already written before it keep their new
				// values.
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Checks the destination in order: shipment type chosen, city chosen, name not out of
		/// service, and id present in listCities. Each failure shows a message and cancels the
		/// focus change.
		/// </summary>
		private void cmb_Disc_City_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try
			{
                if (cmb_Disc_ship_type.SelectedIndex == -1)
				{
					MessageBox.Show("Please select shipment type.");
					cmb_Disc_ship_type.Focus();
					eventArgs.Cancel = true;
					return;
				}
                if (cmb_Disc_City.SelectedIndex == -1)
				{
					MessageBox.Show("Please select city.");
					eventArgs.Cancel = true;
					return;
				}
				var objCityHelper = new CityHelper();
				var CityString = cmb_Disc_City.Text;
				// The selected city's name is refused when it is one of the out-of-service names.
				var OutOfServiceCityName = OutOfServiceCity.Where(m => CityString == m).FirstOrDefault();
				// The match is exact and case-sensitive on the displayed text.
				if (OutOfServiceCityName != null)
				{
					MessageBox.Show("This is OutOfService Area Please Select Valid City");
					cmb_Disc_City.Focus();
					eventArgs.Cancel = true;
					return;
				}
                if (listCities.Any(c => c.City_Id == (int)cmb_Disc_City.SelectedValue) == false)
				{
					MessageBox.Show("Desctination is not valid");
					cmb_Disc_City.Focus();
					eventArgs.Cancel = true;
					return;
				}
                // When listZones has no entry for this city, the colour zone of its parent city is
                // fetched and added under the selected city's id, so later lookups find it
                // directly. A null zone adds nothing.
                if (listZones.Any(c => c.City_Id == (int)cmb_Disc_City.SelectedValue) == false)
				{
					City objCity = objCityHelper.getParentId((int)cmb_Disc_City.SelectedValue);
					ColorZone objZone = (ColorZone)objCityHelper.getColorZoneByParentId(objCity.Parent_Id);
					if (objZone != null)
					{
						objZone.City_Id = objCity.CITY_ID;
						listZones.Add(objZone);
					}
				}
				
				// Reprices after a valid city. A fresh CancelEventArgs is passed, so any Cancel
				// the weight handler sets is discarded and does not hold focus in the city box.
				txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new System.ComponentModel.CancelEventArgs(true));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

        /// <summary>
        /// my_list stays empty when no scheme is selected, so FilterShipmentTypes then binds an
        /// empty shipment list.
        /// </summary>
        private void cmbDiscount_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            var my_list = new List<int>();

            try
            {
                From_Clear();
                Clear_Discount();
                if (cmbDiscount.SelectedValue != null)
                {
                    var disc = (Discount)cmbDiscount.SelectedItem;
                    tariff_type = disc.tariff_type;

                    // Tariff type "D" reads shipment types from listDynamicDiscount, and any other
                    // type reads from listDiscount. Distinct drops repeats, so rows with 4, 4 and
                    // 7 give 4 and 7.
                    if (tariff_type == "D")
                    {
                        var shipIds = listDynamicDiscount.Where(d => d.Discount_Code == cmbDiscount.SelectedValue.ToString()).Select(d => d.ShipmentType).Distinct().ToList();
                        my_list.AddRange(shipIds);
                    }
                    else
                    {
                        var shipIds = listDiscount.Where(d => d.Discount_Code == cmbDiscount.SelectedValue.ToString()).Select(d => d.Shipment_Type).Distinct().ToList();
                        my_list.AddRange(shipIds);
                    }

                    // The handler is detached while the data source and text are reset, so
                    // rebinding does not run city logic, and it is reattached right after.
                    cmb_Disc_City.SelectedIndexChanged -= cmb_Disc_City_SelectedIndexChanged;
                    cmb_Disc_City.DataSource = listCities;
                    cmb_Disc_City.DisplayMember = "City_Name";
                    cmb_Disc_City.ValueMember = "City_id";
                    cmb_Disc_City.Text = TextBox1.Text;
                    cmb_Disc_City.SelectedIndexChanged += cmb_Disc_City_SelectedIndexChanged;
                    cmb_Disc_City.Enabled = true;
                    txt_Disc_AddTo.Enabled = true;

                    List<Discount> nts_discount = null;
                    // MANGO schemes hide the discount-rate fields, rdoPI and rdoCI, and show the
                    // pieces count and Rdo_Insured. Every other scheme gets the reverse.
                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")
                        || cmbDiscount.Text == "MANGO BULK" || cmbDiscount.Text == "MANGO OVERLAND"
                        || cmbDiscount.Text == "MANGO ECONOMY" || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK")
                        || cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB")
                        || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
                    {
                        txt_Disc_Rate.Visible = false;
                        lbl_disc.Visible = false;
                        txt_Disc_Rate.Visible = false;
                        lbl_Disc_Rate_Percent.Visible = false;

                        lbl_pcs.Visible = true;
                        total_pcs_txt.Visible = true;
                        Rdo_Insured.Visible = true;

                        rdoPI.Visible = false;
                        rdoCI.Visible = false;

                    }
                    else
                    {
                        lbl_pcs.Visible = false;
                        total_pcs_txt.Visible = false;
                        Rdo_Insured.Visible = false;

                        rdoPI.Visible = true;
                        rdoCI.Visible = true;

                    }

                    // Only "TESTING SERVICE" locks the consignee fields and builds nts_discount as
                    // code and name copies for that code. Every other scheme resets the consignee
                    // fields, sets the mobile to "03" and leaves nts_discount null.
                    if (cmbDiscount.Text == "TESTING SERVICE")
                    {
                        txt_Disc_Mobto.Enabled = false;
                        txt_Disc_Phto.Enabled = false;
                        txt_Disc_ToName.Enabled = false;
                        txt_Disc_AddTo.Enabled = false;
                        cmb_Disc_City.Enabled = false;
                        nts_discount = listDiscount.Where(d => d.Discount_Code == cmbDiscount.SelectedValue.ToString()).Select(d =>
                                new Discount
                                {
                                    Discount_Code = d.Discount_Code,
                                    Discount_Name = d.Discount_Name
                                }).ToList();
                    }
                    else
                    {
                        txt_Disc_Mobto.Text = "03";
                        txt_Disc_Phto.Text = "";
                        txt_Disc_ToName.Text = "";
                        txt_Disc_AddTo.Text = "";

                        txt_Disc_Mobto.Enabled = true;
                        txt_Disc_Phto.Enabled = true;
                        txt_Disc_ToName.Enabled = true;
                        txt_Disc_AddTo.Enabled = true;
                        cmb_Disc_City.Enabled = true;
                    }
                    // A non-null list swaps the code text box for cmbNts, bound with SelectedIndex
                    // -1. Its handler is detached meanwhile, so no NTS is loaded until one is
                    // picked.
                    if (nts_discount != null)
                    {
                        cmbNts.SelectedIndexChanged -= cmbNts_SelectedIndexChanged;
                        cmbNts.DataSource = nts_discount;
                        cmbNts.DisplayMember = "Discount_Code";
                        cmbNts.ValueMember = "Discount_Code";
                        cmbNts.SelectedIndex = -1;
                        cmbNts.SelectedIndexChanged += cmbNts_SelectedIndexChanged;
                        txt_Disc_Code.Text = "";
                        txt_Disc_Code.Visible = false;
                        cmbNts.Visible = true;
                        cmbNts.Enabled = true;
                    }
                    else
                    {
                        cmbNts.Visible = false;
                        txt_Disc_Code.Text = "";
                        txt_Disc_Code.Visible = true;
                    }

                }
                // This runs whether or not a scheme is selected.
                FilterShipmentTypes(my_list);

				// KHI OLE schemes lock the destination to city id 592 and LHE ones to city id 789.
				// The HUB variants also lock the address to the self-collection text.
				if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI BULK"))
	            {
                    List<int> city_ids = new List<int>();
                    city_ids.Add(592);
                    this.cmb_Disc_City.Enabled = false;
                    Filter_Dest_Cities(city_ids);
                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                    {
                        txt_Disc_AddTo.Enabled = false;
                        txt_Disc_AddTo.Text = "..........SELF COLLECTION..........";
                    }
                }
                else if (cmbDiscount.Text.Contains("MANGO OLE SPL LHE") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB") || cmbDiscount.Text.Contains("MANGO OLE SPL LHE BULK"))
                {
                    List<int> city_ids = new List<int>();
                    city_ids.Add(789);
                    this.cmb_Disc_City.Enabled = false;
                    Filter_Dest_Cities(city_ids);
                    if (cmbDiscount.Text.Contains("MANGO OLE SPL LHE HUB"))
                    {
                        txt_Disc_AddTo.Enabled = false;
                        txt_Disc_AddTo.Text = "..........SELF COLLECTION..........";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Binds the shipment-type combo to the listShip entries whose ids are in shp_ids, keeping
        /// listShip order, after clearing is_visable and is_selected on every entry. A single match
        /// is preselected; otherwise SelectedValue is set to -1. The change handler is detached
        /// while rebinding and then called once.
        /// </summary>
        public void FilterShipmentTypes(List<int> shp_ids)
        {

            List<Shipment> New_list;
            listShip.ForEach(d => d.is_visable = false);
            listShip.ForEach(d => d.is_selected = false);
            New_list = listShip.Where(d => shp_ids.Contains(d.Shipment_Code_Id)).ToList();

            this.cmb_Disc_ship_type.SelectedIndexChanged -= cmb_Disc_ship_type_SelectedIndexChanged;

            this.cmb_Disc_ship_type.DataSource = New_list;
            this.cmb_Disc_ship_type.DisplayMember = "Geo_Area_Type";
            this.cmb_Disc_ship_type.ValueMember = "Shipment_Code_Id";
            this.cmb_Disc_ship_type.SelectedValue = New_list.Count != 1 ? -1 : New_list[0].Shipment_Code_Id;

            this.cmb_Disc_ship_type.SelectedIndexChanged += cmb_Disc_ship_type_SelectedIndexChanged;

            // The flyer box is enabled and keeps its text only when the single match is id 20.
            // Otherwise it is disabled and cleared.
            this.txt_FlyerNo.Enabled = New_list.Count == 1 && New_list[0].Shipment_Code_Id == 20 ? true : false;
            this.txt_FlyerNo.Text = New_list.Count == 1 && New_list[0].Shipment_Code_Id == 20 ? this.txt_FlyerNo.Text : "";
            cmb_Disc_ship_type_SelectedIndexChanged(cmb_Disc_ship_type, new EventArgs());
        }

        /// <summary>
        /// Restricts the city combo to the listCities entries whose ids are in city_ids. The change
        /// handler is detached while rebinding and then invoked once directly.
        /// </summary>
        public void Filter_Dest_Cities(List<int> city_ids)
        {
            List<City> New_list = new List<City>();
            New_list = listCities.Where(d => city_ids.Contains(d.City_Id)).ToList();
            this.cmb_Disc_City.SelectedIndexChanged -= cmb_Disc_City_SelectedIndexChanged;
            this.cmb_Disc_City.DataSource = New_list;
            this.cmb_Disc_City.DisplayMember = "City_Name";
            this.cmb_Disc_City.ValueMember = "City_Id";
            this.cmb_Disc_City.SelectedIndexChanged += cmb_Disc_City_SelectedIndexChanged;
            cmb_Disc_City_SelectedIndexChanged(cmb_Disc_City, new EventArgs());
        }
		/// <summary>
		/// Fills the consignee from the listNts entry whose code equals the chosen value and sets
		/// the city by converting Nts_City to an int. An empty mobile falls back to the fixed
		/// placeholder number. With no selection, all four consignee boxes are blanked.
		/// </summary>
		private void cmbNts_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			NTS nts;
			try
			{
				if (cmbNts.SelectedValue != null)
				{
				    nts = listNts.Where(d => d.Nts_Code == cmbNts.SelectedValue.ToString()).FirstOrDefault();
					cmb_Disc_City.SelectedValue = Convert.ToInt32(nts.Nts_City);
					txt_Disc_ToName.Text = nts.Nts_Name;
					txt_Disc_Mobto.Text = string.IsNullOrEmpty(nts.Nts_Mobile)? "0311-1111111" : nts.Nts_Mobile;
					txt_Disc_Phto.Text = nts.Nts_Phone;
					txt_Disc_AddTo.Text = nts.Nts_Address;
				}
				else
				{
					txt_Disc_ToName.Text = "";
					txt_Disc_Mobto.Text = "";
					txt_Disc_Phto.Text = "";
					txt_Disc_AddTo.Text = "";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
