/*
 * Saves one discounted cash-on-delivery consignment from the form, then resets the form for the
 * next one. Add works out the campaign and rate-wise discounts and can first book through the web
 * service. It then awaits Cod_Save for a detail id and writes the items, detail row, reference
 * mark, an optional financial entry and the add-ons, all keyed by the city code plus the dashless
 * consignment number. Clear_Control resets the inputs and uses fillShipmentWeight and the weight
 * validators to restore default weights. GetCn fills the number box from the series chosen by ship
 * type, and may close the form when neither series is available.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using eDAL;
using ZXing;
using ZXing.Common;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount : Form
    {
        #region Save Cod Cn

        /// <summary>
        /// Being async void, Add cannot be awaited and its callers cannot catch its exceptions; the
        /// code after Cod_Save resumes on the form's synchronization context, so it can keep using
        /// controls.
        /// </summary>
        public async void Add()
        {

            // The fixed folder on drive D is created only when it is missing; string.Format with
            // no arguments returns the path unchanged.
            if (!System.IO.Directory.Exists(@"D:\CNTCKRLT\"))
            {
                string CnPath = string.Format(@"D:\CNTCKRLT\");
                System.IO.Directory.CreateDirectory(CnPath);
            }

            // hh is a 12-hour clock, and the designator from tt is upper-cased and appended after
            // the trailing space, so the stamp ends like "03:07:09 PM".
            Print_Date = dt_current.ToString("dd-MMMM-yyyy hh:mm:ss ") +
                            dt_current.ToString("tt").ToUpper();

            // Zeroed so that a consignment without a campaign percent adds no campaign amount from
            // an earlier consignment into the total sum below.
            compaigndiscountAmount = 0;

            // Turns the campaign percent into an amount and takes it off the rate. For example, a
            // rate of 500 at 10 gives 50, and the rate becomes 450. The percent stays for the
            // next consignment.
            if (compaign_rate_percent > 0)
            {
                compaigndiscountAmount = System.Convert.ToDouble(txt_Disc_Rate.Text) * compaign_rate_percent / 100;
                txt_Disc_Rate.Text = (System.Convert.ToDouble(txt_Disc_Rate.Text) - compaigndiscountAmount).ToString();
            }

            // Uses the rate after the campaign reduction, and the looked-up value is converted to
            // Int32 before multiplying, so it acts as a whole percent: a rate of 450 at 8 gives
            // 3600, which becomes 36 after the division by 100.
            var discount_amt = System.Convert.ToDouble(txt_Disc_Rate.Text) * System.Convert.ToInt32(bookingHelper.GetDiscountRateWise(Discount_Id, DravoLio.comFunction.Express_Id));

            // A zero or negative product stores 0 in both Disc_Amount and the box, so the discount
            // never goes below zero.
            if (discount_amt > 0)
            {
                discount_amt = discount_amt / 100;
                Disc_Amount = discount_amt;
                txt_Disc_Amount.Text = discount_amt.ToString();
            }
            else
            {
                Disc_Amount = 0;
                txt_Disc_Amount.Text = "0";
            }

            // This local is used for the rest of Add; AddItems and AddVasBookingDetail read
            // comFunction outside this method, not this local. PostCityInformation is called
            // before d_City_code, Franchise_Id and the status values are read below.
            var comFunction = new CommonFunction();
            comFunction.PostCityInformation();

            // Convert.ToString turns null into an empty string, so only an exact "1" turns on web
            // booking.
            string wsstate = System.Convert.ToString(comFunction.Get_Ws_Value());

            if (wsstate == "1")
            {
                // An empty or null series type stops the save before Cod_Save. By then the rate
                // box has already been reduced by the campaign amount and Disc_Amount has been
                // set.
                Cn_Series_Type = Express_Shipment_Booking_WithWeb();

                if (Cn_Series_Type == null || Cn_Series_Type == "")
                    return;
            }

            Double fuel = 0;

            // fuel stays 0 unless the domestic option is checked and the receive date lies inside
            // from and to, both ends included.
            if (opt_Disc_Dom.Checked)
            {
                if (System.Convert.ToDateTime(dtp_Disc_R_Date.Text) >= from && System.Convert.ToDateTime(dtp_Disc_R_Date.Text) <= to)
                {
                    fuel = System.Convert.ToDouble(txt_disc_fuel_impact.Text);
                }
            }

            var cn_detail_Id = 0;


            // Seven amount boxes are summed as decimal, e.g. 36 + 50 + 0 + 0 + 0 + 0 + 0 = 86. An
            // empty or non-numeric box makes Convert.ToDecimal throw, and nothing is saved.
            var amount = Convert.ToDecimal(txt_Disc_Amount.Text) + Convert.ToDecimal(compaigndiscountAmount) + Convert.ToDecimal(txtNts_Amount.Text) + Convert.ToDecimal(txt_InsuranceAmount.Text) + Convert.ToDecimal(txt_Disc_OctriAmt.Text) + Convert.ToDecimal(txt_codcharges.Text) + Convert.ToDecimal(txt_fvCoLoadAmount.Text);

            // Cod_Save takes the total and returns the detail id that the detail row and the
            // add-ons are tied to; 0 is treated as failure.
            cn_detail_Id = await Cod_Save(amount);


            // On failure the method returns before items, add-ons and clearing, so the entries
            // remain on the form for another try.
            if (cn_detail_Id == 0)
            {
                MessageBox.Show("Cn_Id does not found!");
                return;
            }
            else
            {

                // The stored consignment number is the city code plus the digits without dashes.
                // The items, detail row and add-ons must all use this same form so they match.
                // AddItems gives null after showing the error of a cell it cannot read, and the
                // saved record then goes on without items.
                System.Collections.Generic.List<eDAL.COD_Items> givenItems = AddItems(comFunction.d_City_code + txt_Disc_cnno.Text.Trim().Replace("-", ""));

                // After a successful item save, bookingHelper is replaced with a new instance, so
                // later calls start from a fresh helper. The add-on save does the same.
                if (givenItems != null && givenItems.Count > 0)
                {
                    bookingHelper.Add(givenItems);

                    bookingHelper = new CODBookingHelper();
                }

                string cnNumber = comFunction.d_City_code + Strings.Trim(txt_Disc_cnno.Text).Replace("-", "");

                // Counter, octroi and freight are parsed with Convert.ToInt32, so a box holding
                // "12.5" or an empty string throws here, after the items were already written.
                Disc_Insert_Detail(comFunction.d_City_code + Strings.Trim(txt_Disc_cnno.Text.ToString()).Replace("-", ""), Convert.ToInt32(cbo_Disc_Counter.Text), System.Convert.ToInt32(txtOctroi.Text), System.Convert.ToInt32(txtFreightAmount.Text), cn_detail_Id);
                // Marks the reference with the same prefixed, dashless number that was given to
                // the items and the detail row.
                comFunction.Mark_COD_Refference(12, "ELROLIA", cnNumber);

                // When fuel is charged for this route and area, a fixed credit of 200 is posted.
                // Its voucher number is the box text as shown, without the city code and still
                // with dashes, unlike the keys used above.
                if (comFunction.IsFuelCharged(Emp_Route_Id, d_area_code_id))
                {
                    Int32 Wt = System.Convert.ToInt32(txt_Disc_Weight.Text);
                    Int32 Cn_Detail_Id = cn_detail_Id;

                    eDAL.Financial_Transaction obj = new eDAL.Financial_Transaction();
                    eDAL.Financial_TransactionHelper helper = new eDAL.Financial_TransactionHelper();

                    obj.Account_Id = 15;
                    obj.Franchise_Id = comFunction.Franchise_Id;
                    obj.Description = "Service Exceeded";
                    obj.Credit_Amount = 200;
                    obj.Source = "S&D";
                    obj.Book_Code = 1;
                    obj.Voucher_No = txt_Disc_cnno.Text;
                    obj.Express_Id = comFunction.Express_Id;
                    obj.Transaction_Type = 11;
                    // The receive date is parsed from the picker's text with the current culture.
                    obj.R_Date = Convert.ToDateTime(dtp_Disc_R_Date.Text);
                    obj.A_Status = Convert.ToBoolean(true);
                    helper.Add(obj);
                }

                txt_Disc_Rate.Text = "0";
                txt_Disc_Amount.Text = "0";
                // Set only on this success path; the early returns leave it as it was.
                IsSaveSuccessful = true;
            }

            // Add-ons are saved only after a successful main save, since a failed save returned
            // earlier. The status update runs even when the add-on grid is empty or one of its
            // cells cannot be read (AddVasBookingDetail then shows the error and gives null).
            if (comFunction.Get_VAS_Status() == "1")
            {
                System.Collections.Generic.List<eDAL.VasBooking> vasItems = AddVasBookingDetail();


                if (vasItems != null && vasItems.Count > 0)
                {
                    bookingHelper.Add_Booking_Vas_Info_CN(vasItems, cn_detail_Id);

                    bookingHelper = new CODBookingHelper();

                }

                CODBookingHelper.Upd_DeliveryCN_Status_VAS(cn_detail_Id);
            }

            // When Is_Manual_Form is 0, the save button's click handler is invoked directly with
            // null event arguments.
            if (Is_Manual_Form == 0)
            {
                cmd_save_Click(cmd_Disc_Save, null);
            }

            // Clear_Control runs after the save; in manual mode it also advances the consignment
            // number.
            Clear_Control();

            // The save button shows only while the counter box holds a positive number; a
            // non-numeric counter throws here.
            if (Convert.ToInt32(txt_Disc_Counter.Text) > 0)
                cmd_Disc_Save.Visible = true;
            else
                cmd_Disc_Save.Visible = false;

            cmb_Disc_ship_type.Focus();
        }

        /// <summary>
        /// Makes one item per grid row, with Sr_No counting up from 1: rows ("Shirt", "1500") and
        /// ("Shoes", "2000") get 1 and 2. A null cell or an amount such as "1500.50" throws; the
        /// catch shows the message and drops the whole list.
        /// </summary>
        public List<COD_Items> AddItems(string cn)
        {
            try
            {
                System.Collections.Generic.List<eDAL.COD_Items> givenItems = new System.Collections.Generic.List<COD_Items>();

                // An empty grid returns an empty list, which Add skips just as it skips null.
                if (dg_item.Rows.Count > 0)
                {
                    Int32 srno = 1;
                    VASHelper helper = new VASHelper();

                    foreach (DataGridViewRow dg_items in dg_item.Rows)
                    {
                        COD_Items obj = new COD_Items();

                        obj.CN_Number = cn;
                        obj.Item_Title = dg_items.Cells[0].Value.ToString();
                        obj.Item_Amount = Convert.ToInt32(dg_items.Cells[1].Value.ToString());
                        obj.Sr_No = srno;
                        obj.Express_Id = comFunction.Express_Id;

                        givenItems.Add(obj);
                        srno++;
                    }

                }

                return givenItems;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The catch rethrows with throw;, which keeps the stack trace, so a failure partway leaves
        /// the form partly cleared and reaches the caller.
        /// </summary>
        public void Clear_Control()
        {
            try
            {

                txt_FlyerNo.Text = "";


                if (Is_Manual_Form == 1)
                {
                    // Manual mode takes the next number by adding one and padding to nine digits:
                    // "000123456" becomes "000123457". A dashed or empty box makes Convert.ToInt32
                    // throw.
                    txt_Disc_cnno.Text = (Convert.ToInt32(txt_Disc_cnno.Text.ToString().Trim()) + 1).ToString().PadLeft(9, '0');
                }

                // For "TESTING SERVICE" the receiver fields are kept for the next consignment and
                // only cmbNts is re-enabled. Other types clear them, and a type containing the hub
                // label also keeps the address.
                if (cmbDiscount.Text != "TESTING SERVICE")
                {
                    txt_Disc_ToName.Clear();

                    if (!cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                    {
                        txt_Disc_AddTo.Clear();
                    }

                    txt_Disc_Phto.Clear();

                    txt_sp_instruction.Clear();
                    // The mobile box is seeded with "03" rather than left empty.
                    txt_Disc_Mobto.Text = "03";

                    chk_cons_contact.Checked = false;

                    lbl_disc_rate.Visible = false;
                }
                else
                    cmbNts.Enabled = true;

                txt_Disc_Pcs.Text = "1";
                txt_Disc_VWeight.Text = "0";
                txt_Disc_DValue.Text = "1";
                txt_Rate.Text = "0";
                txt_Disc_Type.Text = "";
                lbl_Disc_Rate_Percent.Visible = false;
                txt_Disc_Rate.Text = "0";
                txt_Disc_Amount.Text = "0";
                txt_SubTotal.Text = "0";
                txt_Amount.Text = "0";

                compaigndiscountAmount = 0;
                txt_Cupon_Code.Text = "";
                txt_Disc_Code.Text = "";
                txt_Disc_Weight.Text = "0.25";

                // Setting SelectedValue to -1 and then emptying Text clears both the selection and
                // any typed text.
                cmbNts.SelectedValue = -1;
                cmbNts.Text = "";

                txt_InsuranceValue.Text = "0";
                txt_InsuranceAmount.Text = "0";
                txt_cod_amount.Text = 0.ToString();
                rdoNI.Checked = true;

                chkMtd.Enabled = true;
                chkMtd.Checked = false;

                    // The actual weight comes from the ship-type text first. The volumetric weight
                    // is then set from the ship-type value, and it stays at the "0" set above when
                    // the value is not listed.
                    fillShipmentWeight();


                
                // Convert.ToInt32 of a null SelectedValue gives 0, which matches no branch. For
                // example, value 23 sets the volumetric weight to "5" and value 24 sets it to
                // "10".
                if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 21)
                {
                    txt_Disc_VWeight.Text = "1";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 22)
                {
                    txt_Disc_VWeight.Text = "2";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 23)
                {
                    txt_Disc_VWeight.Text = "5";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 24)
                {
                    txt_Disc_VWeight.Text = "10";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 32)
                {
                    txt_Disc_VWeight.Text = "15";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 25)
                {
                    txt_Disc_VWeight.Text = "25";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 2)
                {
                    txt_Disc_VWeight.Text = "5";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 42)
                {
                    txt_Disc_VWeight.Text = "10";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 33)
                {
                    txt_Disc_VWeight.Text = "25";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 39)
                {
                    txt_Disc_VWeight.Text = "5";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 43)
                {
                    txt_Disc_VWeight.Text = "10";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 38)
                {
                    txt_Disc_VWeight.Text = "10";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 52)
                {
                    txt_Disc_VWeight.Text = "3";
                }
                else if (System.Convert.ToInt32(cmb_Disc_ship_type.SelectedValue) == 53)
                {
                    txt_Disc_VWeight.Text = "20";
                }

                // While xCounter is positive the sender fields cannot be edited. The unlocking
                // branch re-enables six of the eight controls; brand and email keep their current
                // state.
                if (xCounter > 0)
                {
                    cmbDiscount.Enabled = false;
                    txt_Disc_FromMob.Enabled = false;
                    txt_Disc_FromPhone.Enabled = false;
                    txt_Disc_FromName.Enabled = false;
                    txt_Disc_FromAdd.Enabled = false;
                    txt_FromCnic.Enabled = false;
                    txt_FromBrand.Enabled = false;
                    txt_FromEmail.Enabled = false;
                }
                else
                {
                    cmbDiscount.Enabled = true;
                    txt_Disc_FromMob.Enabled = true;
                    txt_Disc_FromPhone.Enabled = true;
                    txt_Disc_FromName.Enabled = true;
                    txt_Disc_FromAdd.Enabled = true;
                    txt_FromCnic.Enabled = true;
                }

                // Both grids are emptied so the next AddItems and AddVasBookingDetail calls read
                // only the next consignment's rows.
                dg_vas.Rows.Clear();
                dg_vas.Refresh();

                dg_item.Rows.Clear();
                dg_item.Refresh();
                txt_disc_fuel_impact.Text = "0";

                // The charge-weight validator is called directly with a CancelEventArgs that is
                // already true, not through a real validation event.
                txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new System.ComponentModel.CancelEventArgs(true));


                if (cmbDiscount.Text == "CUPON")
                {
                    lbl_disc_rate.Visible = false;
                    cmbNts.Focus();
                }
                else if (cmbDiscount.Text == "TESTING SERVICE")
                {

                    txt_Disc_Mobto.Enabled = false;
                    txt_Disc_Phto.Enabled = false;
                    txt_Disc_ToName.Enabled = false;
                    txt_Disc_AddTo.Enabled = false;

                    cmb_Disc_City.Enabled = false;

                    cmbNts.Focus();
                }
                else
                {
                    txt_Disc_Mobto.Enabled = true;
                    txt_Disc_Phto.Enabled = true;
                    txt_Disc_ToName.Enabled = true;
                    txt_Disc_AddTo.Enabled = true;
                    cmb_Disc_City.Enabled = true;
                }

                Mtd_Id = 0;
                Mt_Rate = 0;
                chkMtd.Enabled = true;
                chkMtd.Checked = false;
                GolootloDiscType = "";

                // Any text with the hub label also contains the shorter label, so both variants
                // enter; only the hub variant also locks the address.
                if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                {
                    if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB"))
                    {
                        txt_Disc_AddTo.Enabled = false;
                    }

                    cmb_Disc_City.Enabled = false;
                }


            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Reads column 0 as the add-on id, column 2 as its code and column 3 as a whole-number
        /// amount, and builds each number from the city code and the dashless box text. A null cell
        /// or a decimal amount throws; the catch shows the message and returns null.
        /// </summary>
        public List<VasBooking> AddVasBookingDetail()
        {
            try
            {
                System.Collections.Generic.List<eDAL.VasBooking> givenDetail = new System.Collections.Generic.List<VasBooking>();
                if (dg_vas.Rows.Count > 0)
                {
                    VASHelper helper = new VASHelper();
                    foreach (DataGridViewRow dg_ in dg_vas.Rows)
                    {

                        VasBooking obj = new VasBooking();

                        obj.Vas_Id = Convert.ToInt32(dg_.Cells[0].Value.ToString());
                        obj.Vas_Code = dg_.Cells[2].Value.ToString();

                        obj.CN_Number = comFunction.d_City_code + txt_Disc_cnno.Text.Replace("-", "");
                        obj.Vas_Amount = System.Convert.ToInt32(dg_.Cells[3].Value.ToString());

                        givenDetail.Add(obj);
                    }

                }

                return givenDetail;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        #endregion

        #region Data Entry

        /// <summary>
        /// The labels are tested in order and the first Contains match wins; the box sizes are
        /// checked from 25 down to 1. An empty ship type sets 0.25, clears the address except for
        /// "TESTING SERVICE", makes it editable and clears the flyer box.
        /// </summary>
        private void fillShipmentWeight()
        {
            if (!string.IsNullOrEmpty(cmb_Disc_ship_type.Text))
            {
                // This branch fixes the weight at 1, fills and locks a fixed address, selects city
                // value 486 and hides the flyer box. It then runs the weight validator so the
                // charge weight follows at once.
                if (cmb_Disc_ship_type.Text.Contains("MOFA"))
                {
                    txt_Disc_Weight.Text = "1";
                    txt_Disc_AddTo.Text = "Ministry of foreign affairs attestation Islamabad";
                    txt_Disc_ToName.Text = "";
                    txt_Disc_Mobto.Text = "03";
                    txt_Disc_Phto.Text = "";
                    txt_Disc_ToName.Enabled = true;
                    txt_Disc_Mobto.Enabled = true;
                    txt_Disc_Phto.Enabled = true;
                    txt_Disc_AddTo.Enabled = false;
                    txt_FlyerNo.Text = "";
                    txt_FlyerNo.Visible = false;
                    lbl_flyer.Text = "Flyer #";
                    cmb_Disc_City.SelectedValue = 486;
                    txt_Disc_Weight_Validating(txt_Disc_Weight, new System.ComponentModel.CancelEventArgs(true));
                }
                else if (cmb_Disc_ship_type.Text.Contains("FLYER CZ"))
                {
                    txt_Disc_Weight.Text = "0.25";
                    txt_FlyerNo.Enabled = true;
                }
                else if (cmb_Disc_ship_type.Text.Contains("ECONOMY 25") || cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 25KG"))
                {
                    txt_Disc_Weight.Text = "25";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 15KG"))
                {
                    txt_Disc_Weight.Text = "15";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 10KG"))
                {
                    txt_Disc_Weight.Text = "10";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 5KG"))
                {
                    txt_Disc_Weight.Text = "5";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 2KG"))
                {
                    txt_Disc_Weight.Text = "2";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmb_Disc_ship_type.Text.Contains("LEOPARD BOX CZ 1KG"))
                {
                    txt_Disc_Weight.Text = "1";
                    txt_FlyerNo.Enabled = false;
                }
                else if (cmbDiscount.Text == "GOLOOTLO DISCOUNT" && cmb_Disc_ship_type.SelectedIndex > -1 && (int)cmb_Disc_ship_type.SelectedValue == 17)
                {
                    txt_Disc_Weight.Text = "0.51";
                    txt_FlyerNo.Enabled = false;
                }
                else
                {
                    txt_Disc_Weight.Text = "0.25";
                    txt_FlyerNo.Enabled = false;
                }
            }
            else
            {
                txt_Disc_Weight.Text = "0.25";
                txt_Disc_AddTo.Text = cmbDiscount.Text != "TESTING SERVICE" ? "" : txt_Disc_AddTo.Text;
                txt_Disc_AddTo.ReadOnly = false;
                txt_FlyerNo.Text = "";
                txt_FlyerNo.Enabled = false;
            }
        }

        /// <summary>
        /// Rejects non-numeric or non-positive weights by cancelling. Otherwise it picks the charge
        /// weight and runs the charge-weight validator.
        /// </summary>
        private void txt_Disc_Weight_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            string v_ChargeWt;
            double x;
            double y;
            if (Information.IsNumeric(txt_Disc_Weight.Text) == false)
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
            else
            {
                v_ChargeWt = System.Convert.ToDouble(txt_Disc_Weight.Text).ToString("N3");
                if (System.Convert.ToDouble(txt_Disc_Weight.Text) <= 0)
                {
                    MessageBox.Show("Value should be greater than zero");
                    e.Cancel = true;
                }
                else
                {

                    if (cmb_Disc_ship_type.Text.Contains("MOFA"))
                    {
                        // This branch rounds up to a whole number with two decimals and does not
                        // multiply by 1000: 1.2 becomes "2.00".
                        txt_Disc_ChargeWeight.Text = System.Math.Ceiling(System.Convert.ToDouble(txt_Disc_Weight.Text)).ToString("N2");
                    }
                    else if (cmbDiscount.Text.Contains("MANGO OLE SPL KHI") || cmbDiscount.Text.Contains("MANGO OLE SPL KHI HUB")
                        || cmbDiscount.Text == "MANGO BULK")
                    {
                        // The bulk and special labels always use the actual weight times 1000,
                        // e.g. 0.25 gives "250", whatever the volumetric weight is.
                        x = txt_Disc_Weight.Text != "" ? System.Convert.ToDouble(txt_Disc_Weight.Text) * 1000 : 0;

                        txt_Disc_ChargeWeight.Text = txt_Disc_Weight.Text != "" ? x.ToString("N0") : "0";
                    }
                    else if (!Information.IsNumeric(txt_Disc_VWeight.Text) || System.Convert.ToDouble(txt_Disc_Weight.Text) > System.Convert.ToDouble(txt_Disc_VWeight.Text))
                    {
                        x = txt_Disc_Weight.Text != "" ? System.Convert.ToDouble(txt_Disc_Weight.Text) * 1000 : 0;

                        txt_Disc_ChargeWeight.Text = txt_Disc_Weight.Text != "" ? x.ToString("N0") : "0";
                    }
                    else
                    {
                        y = txt_Disc_VWeight.Text != "" ? System.Convert.ToDouble(txt_Disc_VWeight.Text) * 1000 : 0;

                        txt_Disc_ChargeWeight.Text = txt_Disc_VWeight.Text != "" ? y.ToString("N0") : "0";
                    }

                    txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new System.ComponentModel.CancelEventArgs(true));


                }
            }
        }

        #endregion

        #region Packet Cn No

        /// <summary>
        /// The first list of ship-type values uses the OVERNIGHT series and the second the DETAIN
        /// series. Any other value leaves the box empty and falls to the check at the end.
        /// </summary>
        public void GetCn()
        {
            try
            {
                int ccount = 0;

                CODBookingHelper bookingHelper = new CODBookingHelper();
                txt_Disc_cnno.Text = "";

                var codCities = listCodCities.Where(x => System.Convert.ToInt32(x.id) == System.Convert.ToInt32(cmb_Disc_City.SelectedValue)).ToList();

                // Unboxing SelectedValue as int throws when it is null or not an int. The catch
                // rethrows with throw ex, which restarts the stack trace in GetCn.
                if ((int)cmb_Disc_ship_type.SelectedValue == 17 || (int)cmb_Disc_ship_type.SelectedValue == 20 || (int)cmb_Disc_ship_type.SelectedValue == 21
                    || (int)cmb_Disc_ship_type.SelectedValue == 22 || (int)cmb_Disc_ship_type.SelectedValue == 23 || (int)cmb_Disc_ship_type.SelectedValue == 24
                    || (int)cmb_Disc_ship_type.SelectedValue == 25 || (int)cmb_Disc_ship_type.SelectedValue == 27 || (int)cmb_Disc_ship_type.SelectedValue == 28
                    || (int)cmb_Disc_ship_type.SelectedValue == 32 || (int)cmb_Disc_ship_type.SelectedValue == 35 || (int)cmb_Disc_ship_type.SelectedValue == 36
                    || (int)cmb_Disc_ship_type.SelectedValue == 37 || (int)cmb_Disc_ship_type.SelectedValue == 40 || (int)cmb_Disc_ship_type.SelectedValue == 41
                    || (int)cmb_Disc_ship_type.SelectedValue == 52 || (int)cmb_Disc_ship_type.SelectedValue == 53
                    )
                {
                    // Dashes are inserted after three and after six digits: "123456789" becomes
                    // "123-456-789" (after the first insert the second goes at index 7). A result
                    // shorter than six characters makes Insert throw.
                    txt_Disc_cnno.Text = string.IsNullOrEmpty(bookingHelper.GetMaxCodCN("OVERNIGHT", comFunction.Express_Id)) ? "" : bookingHelper.GetMaxCodCN("OVERNIGHT", comFunction.Express_Id).Insert(3, "-").Insert(7, "-");

                    // An all-zero number means no consignments have been downloaded, so Add is
                    // disabled and the series flag is cleared.
                    if (txt_Disc_cnno.Text == "000-000-000")
                    {
                        MessageBox.Show("Please download Overnight consignments!");
                        overnight_cn_avail = false;

                        btn_Disc_Add.Enabled = false;
                    }
                    else
                    {
                        btn_Disc_Add.Enabled = true;
                    }

                }
                else if ((int)cmb_Disc_ship_type.SelectedValue == 2 || (int)cmb_Disc_ship_type.SelectedValue == 33 || (int)cmb_Disc_ship_type.SelectedValue == 39
                    || (int)cmb_Disc_ship_type.SelectedValue == 42 || (int)cmb_Disc_ship_type.SelectedValue == 43
                    )
                {
                    txt_Disc_cnno.Text = string.IsNullOrEmpty(bookingHelper.GetMaxCodCN("DETAIN", comFunction.Express_Id))
                        ? "" : bookingHelper.GetMaxCodCN("DETAIN", comFunction.Express_Id).Insert(3, "-").Insert(7, "-");

                    if (txt_Disc_cnno.Text == "000-000-000")
                    {

                        MessageBox.Show("Please download Detain consignments!");
                        detain_cn_avail = false;
                        btn_Disc_Add.Enabled = false;
                    }
                    else
                    {
                        btn_Disc_Add.Enabled = true;
                    }

                }

                var ncno = string.IsNullOrEmpty(txt_Disc_cnno.Text) ? "" : txt_Disc_cnno.Text.Replace("-", "");

                // An empty or all-zero number ends the method. The form closes only when both the
                // overnight and the detain flags are false.
                if ((txt_Disc_cnno.Text == "000-000-000" || string.IsNullOrEmpty(ncno)) || ncno == "000000000")

                {
                    if (!overnight_cn_avail && !detain_cn_avail)
                    {
                        this.Close();
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion
    }
}
