/*
 * Validates and books one discounted shipment entered on the form, and prints and syncs it.
 * btn_Disc_Add_Click checks the form's fields in order and stops at the first failure, focusing
 * that control. It then calls DispatchCN and recomputes the totals from listDiscountBooking. Add
 * resolves a consignment number, builds a Booking for the API and a one-item listDiscountBooking
 * for the barcode print, increments the counter and, when online, sends the booking.
 * btnDiscPiecesView_Click and the VolumetricWeights property fill the pieces and volumetric-weight
 * fields from _volumetricWeights. CalculateMtdRates fills txt_Mtd_Amount from the active MTD rate
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using System.Net.Http;
using Newtonsoft.Json;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        /// <summary>
        /// Any exception thrown inside, such as a non-numeric txt_Rate, is caught below and shown
        /// as a message, so a bad field aborts the add without a crash.
        /// </summary>
        private void btn_Disc_Add_Click(object sender, EventArgs e)
        {
            try
            {
                // Each conditional test applies only when its selector matches. When it does not
                // match, the ternary yields false and the check passes.
                if (cmbDiscount.Text.Contains("GOLOOTLO") ? string.IsNullOrEmpty(txt_Disc_Code.Text) : false) { txt_Disc_Code.Focus(); MessageBox.Show("Please enter Golootlo dicount cupon code"); return; }
                if (GolootloDiscType == "GLMTD" ? !chkMtd.Checked : false) { GolootloDiscType = "GLMTD"; MessageBox.Show("This cupon code required MTD. Please select MTD before proceeding.", "INFORMATION!", MessageBoxButtons.OK, MessageBoxIcon.Information); chkMtd.Focus(); return; }
                // The flyer, all-in-one and document-care shipment types all reuse txt_FlyerNo;
                // only the prompt text differs.
                if (cmb_Disc_ship_type.Text.Contains("FLYER") ? string.IsNullOrEmpty(txt_FlyerNo.Text) : false) { txt_FlyerNo.Focus(); MessageBox.Show("Please enter flyer number"); return; }
                if (cmb_Disc_ship_type.Text.Contains("ALL IN ONE") ? string.IsNullOrEmpty(txt_FlyerNo.Text) : false) { txt_FlyerNo.Focus(); MessageBox.Show("Please enter Serial number"); return; }
                if (cmb_Disc_ship_type.Text.Contains("Document Care") ? string.IsNullOrEmpty(txt_FlyerNo.Text) : false) { txt_FlyerNo.Focus(); MessageBox.Show("Please enter Serial number"); return; }
                // The test is true when the consignment box is empty, or when it matches the last
                // used number once dashes are removed. For example, "123-45" against a label of
                // "12345" is rejected as a reused number.
                if (!string.IsNullOrEmpty(txt_Disc_cnno.Text.Trim()) ? txt_Disc_cnno.Text.Replace("-", "") == lblLastCN.Text.Replace("-", "") : true) { txt_Disc_cnno.Focus(); MessageBox.Show("Please download / enter new consignment no."); return; }
                
                else
                    foreach (var ctrCbo in new List<ComboBox>() { this.cmbDiscount, this.cmb_Disc_ship_type, this.cmb_Disc_City })
                    {
                        // The three combos are checked in list order, so the first empty one gets
                        // focus.
                        if (string.IsNullOrEmpty(ctrCbo.Text)) { MessageBox.Show("Please enter required fields."); ctrCbo.Focus(); return; }
                        // The testing service type also needs an entry in cmbNts.
                        if (ctrCbo.Text == "TESTING SERVICE" ? cmbNts.Text == "" : false) { MessageBox.Show("Please select discount code."); ctrCbo.Focus(); return; }
                    }
                if (string.IsNullOrEmpty(txt_Disc_AddTo.Text.Trim())) { txt_Disc_AddTo.Focus(); MessageBox.Show("Please enter consignee address."); return; }
                // The test is <= 25, so an address needs at least 26 characters. Length is taken
                // on the untrimmed text, so surrounding spaces count toward it.
                if (txt_Disc_AddTo.Text.Length <= 25) { txt_Disc_AddTo.Focus(); MessageBox.Show("Minimum Consignee Address Required 25 length"); return; }

                if (string.IsNullOrEmpty(txt_Disc_FromAdd.Text.Trim())) { txt_Disc_FromAdd.Focus(); MessageBox.Show("Please enter shipper address."); return; }
                if (txt_Disc_FromAdd.Text.Length <= 25) { txt_Disc_FromAdd.Focus(); MessageBox.Show("Minimum shipper Address Required 25 length"); return; }
                foreach (var ctrTxt in new List<TextBox>() { this.txt_Disc_Item, this.txt_Disc_ToName, this.txt_Disc_FromName })
                {
                    if (string.IsNullOrEmpty(ctrTxt.Text)) { MessageBox.Show("Please enter required fields."); ctrTxt.Focus(); return; }
                }
                decimal d_value = 0;
                // A failed parse leaves d_value at 0, so text that is not a number falls into the
                // "greater than 0" rejection instead of throwing.
                decimal.TryParse(txt_Disc_DValue.Text, out d_value);
                if (d_value <= 0) { MessageBox.Show("Declared value must be greater than 0"); txt_Disc_DValue.Focus(); return; }

                // One of the four insurance radios must be chosen. Add maps them to insurance type
                // codes.
                if (!rdoNI.Checked && !rdoPI.Checked && !rdoCI.Checked && !Rdo_Insured.Checked) { MessageBox.Show("Please select insurance type"); rdoNI.Focus(); return; }

                if (Convert.ToDouble(txt_Rate.Text) <= 0) { MessageBox.Show("Rate not found...!\n\n Please Update Rate"); txt_Rate.Focus(); return; }
                // Runs the charge-weight validating handler directly with Cancel preset to true,
                // so that logic runs before dispatch even if the box never lost focus.
                txt_Disc_ChargeWeight_Validating(this.txt_Disc_ChargeWeight, new System.ComponentModel.CancelEventArgs(true));

                DispatchCN();
                // Booking weights are held in grams (Add multiplies by 1000), so the sum is
                // divided back to kilograms. Two bookings of 1200 and 1300 give 2500 / 1000, shown
                // as "2.50".
                this.txt_Disc_TotalWeight.Text = Convert.ToDouble((from bkng in listDiscountBooking select bkng.ActualWeight).Sum() / 1000).ToString("N2");
                this.txt_Total.Text = Convert.ToDouble((from bkng in listDiscountBooking select bkng.Amount).Sum()).ToString("N2");
                // Clears the piece list so the next shipment starts with no volumetric pieces.
                this._volumetricWeights.Clear();
                Clear_Control();
                // The counter is raised by Add after each printed booking. Save is shown only once
                // at least one booking exists.
                if (Convert.ToInt32(this.txt_Disc_Counter.Text) > 0)
                {
                    this.cmd_Disc_Save.Visible = true;
                }
                else
                {
                    this.cmd_Disc_Save.Visible = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// As async void, its exceptions cannot be observed by a caller, which cannot await it
        /// either. The whole body is therefore wrapped in a catch that reports errors to the user.
        /// </summary>
        public async void Add()
        {
            try
            {
                // The number typed on the form is the default. It is replaced below only by a
                // fresh download when online, or by fillCnno when offline.
                String cnNo = txt_Disc_cnno.Text;
                int remain = 0;
                // Only numbers containing "DI" go through the stock check. Others are used as
                // typed, online or offline.
                if (!string.IsNullOrEmpty(cnNo))
                    if (cnNo.Contains("DI"))
                        if (!await comFunction.checkOffline())
                        {
                            if (cnNo.Contains("MDI"))
                            {
                                // Each prefix queries the remaining stock for its own series code.
                                // A "DI" number matching none of the three prefixes leaves remain
                                // at 0, so the low-stock prompt still appears.
                                remain = new ApiHelper().getConsignmentRemain("MDI06");
                            }
                            else if (cnNo.Contains("NDI"))
                            {
                                remain = new ApiHelper().getConsignmentRemain("NDI06");
                            }
                            else if (cnNo.Contains("GDI"))
                            {
                                remain = new ApiHelper().getConsignmentRemain("GDI06"); 
                            }
                            // With 0, 1 or 2 numbers left, the user is offered a download.
                            // Choosing OK replaces cnNo with the first comma-separated field of
                            // the downloaded data; Cancel keeps the typed number.
                            if (remain >= 0 && remain <= 2)
                            {
                                var que = string.Format("Just {0} CN left you want to download new CN or continue with existing", remain);
                                DialogResult dialogResult = MessageBox.Show(que, "alert", MessageBoxButtons.OKCancel);
                                if (dialogResult == DialogResult.OK)
                                {
                                    string data = await comFunction.DownlaodConsigNo(cnNo);
                                    cnNo = data.Split(',')[0];
                                }
                            }
                        }
                        else
                            cnNo = this.fillCnno(this.lblLastCN.Text);

                string referenceNo = cnNo;
                // A visible flyer box means the shipment type needs a flyer or serial number, and
                // that number becomes the reference instead of the consignment number.
                if (txt_FlyerNo.Visible == true)
                {
                    referenceNo = txt_FlyerNo.Text;
                }
                //Generating barcode
                barcode_generator barCode = new barcode_generator();
                // The barcode is generated from cnNo after any replacement above, so it matches
                // the booking that is sent.
                barCode.generateBarcode_128a(cnNo);

                var regWeight = Convert.ToDouble(txt_Disc_TotalWeight.Text) * 1000;
                var chWeight = Convert.ToDouble(txt_Disc_ChargeWeight.Text) * 1000;
                int st_type = Convert.ToInt32(cmb_Disc_ship_type.SelectedValue);
                var chkMtdId = 0;
                var chkMtdNo = "";
                var chkMtdAmount = "";
                // MTD details are attached only when the MTD box is checked. Otherwise the id
                // stays 0 and the number and amount stay empty.
                if (chkMtd.Checked)
                {
                    chkMtdId = Mtd_Id;
                    chkMtdNo = Mtd_Date;
                    chkMtdAmount = txt_Mtd_Amount.Text;
                }
                var textDesignation = "";
                if (!string.IsNullOrEmpty(txt_Disc_NtsCode.Text))
                {
                    textDesignation = txt_Disc_NtsCode.Text;
                }
                else
                {
                    textDesignation = cmbNts.Text;
                }
                int insuranceType = 0;
                double insuranceAmount = 0;
                //Insurance Checkup
                if (Rdo_Insured.Checked)
                {
                    insuranceType = 5;
                    insuranceAmount = Convert.ToDouble(txt_ins_amnt.Text);
                }
                else
                {
                    if (rdoNI.Checked)
                        insuranceType = 4;
                    else if (rdoPI.Checked)
                        insuranceType = 3;
                    else if (rdoCI.Checked)
                        insuranceType = 2;
                    else
                        insuranceType = 1;
                }

                // City ids are padded to two digits after "PF": city 7 gives "PF07" and city 12
                // gives "PF12". The >= 10 checks below drop the extra zero.
                string origincode = "PF0" + comFunction.user_city_id.ToString();
                string destinationcode = "PF0" + cmb_Disc_City.SelectedValue;

                if (comFunction.user_city_id >= 10)
                    origincode = "PF" + comFunction.user_city_id.ToString();
                if (Convert.ToInt32(cmb_Disc_City.SelectedValue) >= 10)
                    destinationcode = "PF" + cmb_Disc_City.SelectedValue;

                // This Booking is the record sent to the API further down. Weights are converted
                // from kilograms on the form to grams.
                Booking book = new Booking()
                {
                    Consigneeaddress = txt_Disc_AddTo.Text,
                    Consigneecountryid = 189,
                    Consigneename = txt_Disc_ToName.Text.Trim(),
                    Consigneenic = "",
                    ActualWeight = Convert.ToDouble(txt_Disc_TotalWeight.Text) * 1000,
                    Cnno = cnNo,
                    Codamount = 0.0,
                    Origincode = origincode,
                    Destinationcode = destinationcode,
                    Consigneegstnumber = "0",
                    Shippercnic = "",
                    Shippereori = "",
                    Morigin = comFunction.user_city_id,
                    Mdestination = Convert.ToInt32(cmb_Disc_City.SelectedValue),
                    Shipperaddress = txt_Disc_FromAdd.Text,
                    Shippercompany = "",
                    Shippername = txt_Disc_FromName.Text.Trim(),
                    Shippercountryid = 189,
                    Shipperemail = "",
                    Shippergstnumber = "0",
                    Specialinstruction = "",
                    Deliveryinstruction = txt_Disc_DelieveryInst.Text.Trim(),
                    Tcs = 0.0,
                    Totalreceivable = Convert.ToDouble(txt_Total.Text),
                    MtdNo = chkMtdNo,
                    Mtdid = chkMtdId,
                    ReferenceNo = referenceNo,
                    ServiceType = "D",
                    ShipmentType = st_type,
                    InsuranceType = insuranceType,
                    InsuranceAmount = insuranceAmount,
                    DeclareValue = Convert.ToDouble(txt_Disc_DValue.Text),
                    BookingDate = comFunction.user_date,
                    Customertype = (cmbNts.Text != null ? txt_Disc_Code.Text.ToUpper() : ""),
                    designationid = 324,
                    BookingFor = "A"
                };
                // The price record uses the charged weight rather than the total weight. Of its
                // fields, only BaseAmount is passed to the sync call below. UserBranch is read
                // here, before the station override.
                BookingPrice bookRate = new BookingPrice()
                {
                    ActualWeight = Convert.ToDouble(txt_Disc_ChargeWeight.Text) * 1000,
                    BaseAmount = Convert.ToDouble(txt_Total.Text),
                    Cnno = cnNo,
                    DiscountedAmount = Convert.ToDouble(txt_Total.Text),
                    DiscountedId = Convert.ToInt32(0),
                    PaidAmount = Convert.ToDouble(txt_Total.Text),
                    PayableAmount = Convert.ToDouble(txt_Total.Text),
                    UserBranch = comFunction.user_branch_id
                };
                // The list is emptied so the barcode print below covers only this one booking.
                if (listDiscountBooking.Count > 0)
                {
                    listDiscountBooking.Clear();
                }

                // The print copy takes most values from book but sets its own country codes,
                // shipper city and special instruction (the comments box). It does not carry
                // pricing, MTD or insurance fields.
                listDiscountBooking.Add(
                      new Booking()
                      {
                          Consigneeaddress = book.Consigneeaddress,
                          Consigneccountrycode = "236",
                          Consigneename = book.Consigneename.ToString(),
                          ActualWeight = book.ActualWeight,
                          Cnno = book.Cnno,
                          Codamount = 0.0,
                          Consigneenic = "",
                          Origincode = book.Origincode,
                          Destinationcode = book.Destinationcode,
                          Consigneegstnumber = "0",
                          Shippercnic = "",
                          Shippereori = "",
                          Morigin = book.Morigin,
                          Mdestination = book.Mdestination,
                          Shippercellno = "",
                          Shipperaddress = book.Shipperaddress,
                          Shippercity = "D.I KHAN",
                          Shippercountrycode = "236",
                          Shippercompany = "",
                          Shippername = book.Shippername.ToString(),
                          Shippercountryid = 189,
                          Shipperemail = "",
                          Shippergstnumber = "0",
                          Specialinstruction = txt_Disc_Comments.Text.Trim(),
                          Tcs = 0,
                          Shippernic = "",
                          Totalreceivable = Convert.ToDouble(Convert.ToDouble(txt_Total.Text) + (Convert.ToDouble(txt_Total.Text) * 0) / 100),

                      }
                      );

                // Printing happens before the sync, so a label exists even if the API call below
                // fails.
                Reports cRpt = new Reports();
                cRpt.BarCodePrint("GOLOOTLO", listDiscountBooking);

                // Raising the counter here lets the next btn_Disc_Add_Click show the Save button.
                this.txt_Disc_Counter.Text = Convert.ToString((Convert.ToInt32(txt_Disc_Counter.Text) + 1));
                this.clearBookingControls();

                // API failures are handled in this inner block so their message differs from
                // general errors. Returning early skips the field resets below, leaving item,
                // weight and pieces as entered.
                try
                {
                    if (!await comFunction.checkOffline())
                    {
                        // For station 825 this overwrites the shared user_branch_id. The change
                        // persists for later bookings, though this booking's bookRate already
                        // captured the previous branch.
                        if (comFunction.StationID == 825)
                            comFunction.user_branch_id = 825;
                        // When offline this block is skipped entirely, and the booking stays
                        // printed and counted but is not sent.
                        bool isSync = await comFunction.sendcncallapi(book, bookRate.BaseAmount);
                        if (isSync == false)
                        {
                            MessageBox.Show("Please contact your IT team error in API");
                            return;
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Please contact your IT team error in API" + ex.Message);
                    return;
                }

                // The form returns to its defaults for the next shipment only after a successful
                // sync, or when offline.
                this.txt_Disc_Item.Text = "PARCEL";
                this.txt_Disc_TotalWeight.Text = "0";
                this.txt_Disc_Pcs.Text = "0";
                this.txt_Disc_VWeight.Text = "0";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens the pieces dialog on the shared _volumetricWeights list. The piece count and
        /// volumetric total are read back from that same list after the dialog closes.
        /// </summary>
        private void btnDiscPiecesView_Click(object sender, EventArgs e)
        {

            txt_Disc_VWeight.Focus();
            frmVolWeight _frmVolWeight = null;

            if (_volumetricWeights.Count == 0)
            {

                _frmVolWeight = new frmVolWeight(_volumetricWeights, false, "DISCOUNT");
            }
            else
            {
                _frmVolWeight = new frmVolWeight(_volumetricWeights, false, "DISCOUNT");
            }
            _frmVolWeight.ShowDialog(this);


            // The fields are refreshed only when the volumetric total is positive. An empty or
            // all-zero list leaves their previous text in place.
            if (_volumetricWeights.Sum(o => o.VolWeight) > 0)
            {
                this.txt_Disc_Pcs.Text = _volumetricWeights.Count.ToString();
                this.txt_Disc_VWeight.Text = _volumetricWeights.Sum(o => o.VolWeight).ToString("N2");

            }

        }
        /// <summary>
        /// Exposes the shared piece list. Assigning it also refreshes the pieces and
        /// volumetric-weight boxes, so the value must not be null because Count and Sum are read at
        /// once.
        /// </summary>
        public List<VolumetricWeight> VolumetricWeights
        {
            get
            {
                return _volumetricWeights;
            }
            set
            {
                _volumetricWeights = value;
                this.txt_Disc_Pcs.Text = _volumetricWeights.Count.ToString();
                this.txt_Disc_VWeight.Text = _volumetricWeights.Sum(o => o.VolWeight).ToString("N2");

            }
        }

        /// <summary>
        /// Fills txt_Mtd_Amount from the MTD rates, but only when Mtd_Id and Mtd_Date are both set.
        /// Otherwise it resets the MTD state to zero and empty.
        /// </summary>
        public void CalculateMtdRates()
        {
            try
            {
                if (Mtd_Id > 0 && !string.IsNullOrEmpty(Mtd_Date))
                {
                    MtdHelper mn = new MtdHelper();
                    // Fetches the rate list and keeps only entries with Status 1.
                    MT_Rate_List = mn.getMtdRates();
                    MT_Rate_List = MT_Rate_List.Where(o => o.Status == 1).ToList();
                    var Rate_obj = MT_Rate_List.Where(o => o.Weight == 1).FirstOrDefault();
                    // For the two listed discount names with shipment type 43, the 500 weight band
                    // is used. Every other case uses weight 1.
                    if (cmbDiscount.Text == "MANGO BULK" || cmbDiscount.Text == "MANGO ECONOMY" ? ((int)cmb_Disc_ship_type.SelectedValue) == 43 : false)
                        Rate_obj = MT_Rate_List.Where(o => o.Weight == 500).FirstOrDefault();
                    else
                        Rate_obj = MT_Rate_List.Where(o => o.Weight == 1).FirstOrDefault();

                    // This is the zone of the destination. It is null when the city has no zone
                    // entry, and in that case the different-zone rate applies.
                    string strzone = listZones
                                    .Where(o => o.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                                    .Select(o => o.Color_Zone).FirstOrDefault();

                    // When no matching rate exists, Mt_Rate keeps its previous value and that
                    // value is still written to txt_Mtd_Amount below.
                    if (Rate_obj != null)
                    {

                        // A destination equal to the user's city uses the local rate. Otherwise a
                        // zone match gives the same-zone rate, and any other case gives the
                        // different-zone rate.
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString()))
                        {
                            this.Mt_Rate = Rate_obj.Local_Rate;
                        }
                        else if (comFunction.zone == strzone)
                        {
                            this.Mt_Rate = Rate_obj.Same_Zone_Rate;
                        }
                        else if (comFunction.zone != strzone)
                        {
                            this.Mt_Rate = Rate_obj.Diff_Zone_Rate;

                        }
                    }

                    // In the same special case the rate is charged per piece: a rate of 200 and a
                    // pcs_count of 3 gives "600". Otherwise the amount is the single rate.
                    if (cmbDiscount.Text == "MANGO BULK" || cmbDiscount.Text == "MANGO ECONOMY" ? ((int)cmb_Disc_ship_type.SelectedValue) == 43 : false)
                        this.txt_Mtd_Amount.Text = (this.Mt_Rate * this.pcs_count).ToString();
                    else
                        this.txt_Mtd_Amount.Text = this.Mt_Rate.ToString();
                }
                else
                {
                    // Missing MTD data clears both identifiers as well as the amount, so a
                    // half-filled MTD selection is dropped.
                    Mtd_Id = 0;
                    Mtd_Date = "";
                    this.txt_Mtd_Amount.Text = "0";
                }

            }
            catch (Exception ex)
            {

                // Errors are passed on to the caller rather than shown here.
                throw ex;
            }
        }
    }
}
