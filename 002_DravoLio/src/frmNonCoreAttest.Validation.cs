/*
 * Validates and resets a WinForms booking form for non-core attestation shipments, and works out
 * product and value-added-service amounts. ValidateForm walks the input controls in a fixed order
 * and stops at the first failure. It focuses that control, shows a message and returns false. Some
 * checks depend on the selected vendor, shipment type or control visibility. clearForm rebinds the
 * vendor list and resets every field, while clearForm2 keeps the vendor and resets fields by
 * vendor. Several handlers detach and reattach their own event before setting a control, so that
 * programmatic changes do not run the recalculation handlers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Microsoft.VisualBasic;

namespace DravoLio
{
    public partial class frmNonCoreAttest : Form
    {
        /// <summary>
        /// Vendor id whose bookings cannot be added until remarks are entered;
        /// txt_remarks_TextChanged enables or disables btn_add from it.
        /// </summary>
        private const int RemarksRequiredVendorId = 26;
        /// <summary>
        /// Two city ids that cmb_vas_SelectedIndexChanged treats as the same city when choosing the
        /// local VAS rate.
        /// </summary>
        private const int LhrCityId = 486;
        private const int LhrAltCityId = 1202;

        /// <summary>
        /// Returns true only when every check below passes, in the order written. The first failing
        /// check focuses its control, shows one message and returns false, so the user fixes one
        /// field at a time. Vendor-dependent checks cast cmb_vendor.SelectedValue to int; they run
        /// after the vendor-selected check has already passed.
        /// </summary>
        private bool ValidateForm()
        {
            // rgx matches any character other than an ASCII letter, a digit or whitespace, so a
            // single match means a special character. exp_reg also allows the hyphen and is used
            // only for the registration number.
            Regex rgx = new Regex("[^a-zA-Z0-9\\s]");
            Regex exp_reg = new Regex("[^a-zA-Z0-9\\s-]");
            try
            {

                if (!string.IsNullOrEmpty(txt_cnno.Text))
                { }
                else
                {
                    txt_cnno.Focus();
                    MessageBox.Show("Please enter CN number");
                    return false;
                }
                if (cmb_vendor.SelectedIndex > -1)
                { }
                else
                {
                    cmb_vendor.Focus();
                    MessageBox.Show("Please select Vendor");
                    return false;
                }
                if (cmb_ship_type.SelectedIndex > -1)
                { }
                else
                {
                    cmb_ship_type.Focus();
                    MessageBox.Show("Please select shipment type");
                    return false;
                }

                // The flyer number is required only when the shipment type text contains "FLYER";
                // for every other type this check passes.
                if (cmb_ship_type.Text.Contains("FLYER") ? !string.IsNullOrEmpty(txt_FlyerNo.Text) : true)
                { }
                else
                {
                    txt_FlyerNo.Focus();
                    MessageBox.Show("Please enter flyer no");
                    return false;
                }
                if (cmb_City.SelectedIndex > -1)
                { }
                else
                {
                    cmb_City.Focus();
                    MessageBox.Show("Please select Destination City");
                    return false;
                }
                // Attestation type is required only while its combo box is visible; a hidden empty
                // combo passes.
                if (string.IsNullOrEmpty(cmb_attest_type.Text) ? !cmb_attest_type.Visible : true)
                { }
                else
                {
                    cmb_attest_type.Focus();
                    MessageBox.Show("Please select attestation type");
                    return false;
                }
                // A non-blank vendor address must be at least 10 characters long, untrimmed, so
                // "Street 4" with 8 characters is rejected.
                if (!string.IsNullOrWhiteSpace(txt_vendor_adds.Text))
                {
                    if (txt_vendor_adds.Text.Length < 10)
                    {
                        cmb_ship_type.Focus();
                        MessageBox.Show("vendor address is too short.");
                        return false;
                    }
                }
                else if (rgx.IsMatch(txt_vendor_adds.Text))
                {
                    MessageBox.Show("Special characters are not allowed");
                    txt_vendor_adds.Focus();
                    return false;
                }
                else
                {
                    txt_vendor_adds.Focus();
                    MessageBox.Show("Please vendor address");
                    return false;
                }
            
                if (!string.IsNullOrEmpty(txt_shp_mobile.Text.Trim()))
                { }
                else
                {
                    txt_shp_mobile.Focus();
                    MessageBox.Show("Please enter mobile number");
                    return false;
                }
                // Information.IsNumeric comes from the VisualBasic library. "03001234567" passes,
                // but a value with a dash or space, such as "0300-1234567", fails here.
                if (!string.IsNullOrEmpty(txt_shp_mobile.Text) ? Information.IsNumeric(txt_shp_mobile.Text) : true)
                { }
                else
                {
                    txt_shp_mobile.Focus();
                    MessageBox.Show("Please Enter numeric digits in mobile no.");
                    return false;
                }
                // The length is counted on the untrimmed text and must be exactly 11, matching
                // numbers like "03001234567". The "03" default that clearForm sets is only 2
                // characters, so it fails here.
                if (txt_shp_mobile.Text.Length == 11)
                { }
                else
                {
                    txt_shp_mobile.Focus();
                    MessageBox.Show("Please Enter valid mobile number");
                    return false;
                }




                // The conditional operator binds more loosely than ||, so the whole OR chain is
                // the result when the CNIC is empty. An empty CNIC passes only for these seven
                // vendors, and a filled CNIC always passes. For example, vendor HBL with an empty
                // CNIC shows the message.
                if (string.IsNullOrEmpty(txt_shp_cnic.Text.Trim()) ? (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Attest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.CattestPk || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.NovaAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.RoyalAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Royal || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.SpeedAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Mofa : true)
                { }
                else
                {
                    txt_shp_cnic.Focus();
                    MessageBox.Show("Please enter CNIC number.");
                    return false;
                }

                // Same rule as the CNIC check, but HBL is also in the list. An empty roll number
                // is therefore accepted for HBL, while an empty CNIC is not.
                if (string.IsNullOrEmpty(txt_roll_no.Text.Trim()) ? (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Attest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.CattestPk || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.NovaAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.RoyalAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Royal || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.SpeedAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Mofa || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.HBL : true)
                { }
                else
                {
                    txt_roll_no.Focus();
                    MessageBox.Show("Please enter roll number.");
                    return false;
                }

                if (string.IsNullOrEmpty(txt_reg_no.Text.Trim()) ? (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Attest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.CattestPk || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.NovaAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.RoyalAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Royal || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.SpeedAttest || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.Mofa || (int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.HBL : true)
                { }
                else
                {
                    txt_reg_no.Focus();
                    MessageBox.Show("Please enter registration.");
                    return false;
                }
                // Runs even when the registration number is empty. An empty string has no
                // disallowed characters and passes, and "AB-123" passes because exp_reg allows the
                // hyphen.
                if (exp_reg.IsMatch(txt_reg_no.Text))
                {
                    MessageBox.Show("Special characters are not allowed");
                    txt_reg_no.Focus();
                    return false;
                }
                if (!string.IsNullOrEmpty(txt_shp_name.Text.Trim()))
                { }
                else
                {
                    txt_shp_name.Focus();
                    MessageBox.Show("Please enter name.");
                    return false;
                }
                if (rgx.IsMatch(txt_shp_name.Text))
                {
                    MessageBox.Show("Special characters are not allowed");
                    txt_shp_name.Focus();
                    return false;
                }

                if (!string.IsNullOrEmpty(txt_shp_father_name.Text.Trim()))
                { }
                else
                {
                    txt_shp_father_name.Focus();
                    MessageBox.Show("Please enter father name.");
                    return false;
                }

                if (rgx.IsMatch(txt_shp_father_name.Text))
                {
                    MessageBox.Show("Special characters are not allowed");
                    txt_shp_father_name.Focus();
                    return false;
                }

                if (!string.IsNullOrEmpty(txt_shp_adds.Text.Trim()))
                { }
                else
                {
                    txt_shp_adds.Focus();
                    MessageBox.Show("Please enter address.");
                    return false;
                }

                if (rgx.IsMatch(txt_shp_adds.Text))
                {
                    MessageBox.Show("Special characters are not allowed");
                    txt_shp_adds.Focus();
                    return false;
                }
                // The address must be longer than 25 characters (26 or more, counted untrimmed).
                // This is stricter than the 10-character minimum for the vendor address.
                if (txt_shp_adds.Text.Length > 25)
                { }
                else
                {
                    txt_shp_adds.Focus();
                    MessageBox.Show("Address is too short.");
                    return false;
                }
                if (!string.IsNullOrEmpty(cmb_adms_type.Text.Trim()))
                { }
                else
                {
                    MessageBox.Show("Please select addmission type.");
                    cmb_adms_type.Focus();
                    return false;
                }

                // Remarks are optional. When given, they may hold only letters, digits and
                // whitespace.
                if (!string.IsNullOrEmpty(txt_remarks.Text.Trim()) ? !rgx.IsMatch(txt_remarks.Text) : true)
                { }
                else
                {
                    MessageBox.Show("Special characters are not allowed");
                    txt_remarks.Focus();
                    return false;
                }
                // A product is required only while cmb_attest_prod is visible.
                if (string.IsNullOrEmpty(cmb_attest_prod.Text.Trim()) ? !cmb_attest_prod.Visible : true)
                { }
                else
                {
                    MessageBox.Show("Please enter product for attestation.");
                    cmb_attest_prod.Focus();
                    return false;
                }
                // Both amounts must be above zero; a charge of "0" fails whatever the payable
                // amount is. Convert.ToInt32 throws on empty or non-numeric text. The catch below
                // rethrows that exception, so it reaches the caller instead of showing a message.
                if (Convert.ToInt32(txt_leop_charges.Text) > 0 ? Convert.ToInt32(txt_payable_amount.Text) > 0 : false)
                { }
                else
                {
                    txt_leop_charges.Focus();
                    MessageBox.Show("please select product / rates");
                    return false;
                }
                // Mofa bookings also need an apostille country, a document count and an insurance
                // choice.
                if ((int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.Mofa)
                { }
                else
                {


                    if (!(cmb_countries_apost.SelectedIndex == -1))
                    { }
                    else
                    {
                        MessageBox.Show("Please select Apostille Country");
                        cmb_countries_apost.Focus();
                        return false;
                    }

                    // Only the exact text "0" is rejected here; on failure, focus goes to the
                    // product combo rather than the count box.
                    if (!(txt_NoDocs.Text == "0"))
                    { }
                    else
                    {
                        MessageBox.Show("Document count should be greater than 0 \n\n Please enter atleast one document");
                        cmb_prod.Focus();
                        return false;
                    }
                    // Passes when the no-insurance option is checked, or otherwise when the
                    // insurance option is checked. It fails only when neither is selected.
                    if (!rdo_Ni.Checked ? rdo_ins.Checked : true)
                    { }
                    else
                    {
                        MessageBox.Show("Please select insurance type");
                        rdo_Ni.Focus();
                        return false;

                    }
                }

                // HBL bookings must carry cheque details: number, bank and a non-empty amount that
                // is not the text "0".
                if ((int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.HBL)
                { }
                else
                {

                    if (!string.IsNullOrEmpty(txt_chq_no.Text))
                    { }
                    else
                    {
                        MessageBox.Show("Please enter cheque no");
                        txt_chq_no.Focus();
                        return false;

                    }


                    if (!(cmb_bank.SelectedIndex == -1))
                    { }
                    else
                    {
                        MessageBox.Show("Please select Bank");
                        cmb_bank.Focus();
                        return false;
                    }



                    if (!string.IsNullOrEmpty(txt_chq_amt.Text))
                    { }
                    else
                    {
                        MessageBox.Show("Please enter cheque amount");
                        txt_chq_amt.Focus();
                        return false;

                    }


                    if (!(txt_chq_amt.Text == "0"))
                    { }
                    else
                    {
                        MessageBox.Show("Cheque amount should be greater then 0");
                        txt_chq_amt.Focus();
                        return false;

                    }
                }


                return true;              
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Rebuilds the full customer number by putting the local city code in front of the typed
        /// number with dashes removed. For example, "12-345" becomes d_City_code + "12345", which
        /// is then passed to PrintCustomerRecipt. Any exception from printing is shown as a
        /// message.
        /// </summary>
        private void cmd_Reprint_Click(object sender, EventArgs e)
        {
            try
            {

                if (string.IsNullOrEmpty(txt_Reprint.Text))
                {
                    txt_Reprint.Focus();
                    MessageBox.Show("Customer # cannot be left empty.");
                }
                else
                {
                    string cn = comFunction.d_City_code + txt_Reprint.Text.Replace("-", "");
                    PrintCustomerRecipt(cn, "");
                }

            }

            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// Rejects a vendor phone only when it is non-empty and not numeric. Setting e.Cancel keeps
        /// focus in the box until the user corrects it; an empty phone is allowed.
        /// </summary>
        private void txt_ven_phone_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txt_ven_phone.Text) ? !Information.IsNumeric(txt_ven_phone.Text) : false)
            {
                MessageBox.Show("Invalid vendor phone. Please enter digits only");
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Fully resets the form for a new booking, including the vendor list. It ends by fetching
        /// a new CN, refreshing the shipment list and re-enabling btn_add.
        /// </summary>
        public void clearForm()
        {

            // The handler is detached while the data source is replaced and the index is set to
            // -1. That keeps cmb_vendor_SelectedIndexChanged from running on the intermediate
            // selections; it is reattached once the combo is empty.
            cmb_vendor.SelectedIndexChanged -= new System.EventHandler(this.cmb_vendor_SelectedIndexChanged);
            // Only vendors whose Ship_type is "O", "M" or "I" are offered.
            cmb_vendor.DataSource = listVendors.Where(x => x.Ship_type == "O" || x.Ship_type == "M" || x.Ship_type == "I").ToList();
            cmb_vendor.DisplayMember = "Vendor_Name";
            cmb_vendor.ValueMember = "Vendor_Id";
            cmb_vendor.SelectedIndex = -1;
            cmb_vendor.SelectedIndexChanged += new System.EventHandler(this.cmb_vendor_SelectedIndexChanged);
            txt_FlyerNo.Text = "";
            txt_FlyerNo.Visible = true;
            txt_ven_phone.Text = "";
            txt_vendor_adds.Text = "";
            txt_Item.Text = "";
            txt_FlyerNo.Text = "";
            // Seeds the mobile box with the "03" prefix that txt_shp_mobile_Validating requires.
            txt_shp_mobile.Text = "03";
            txt_shp_phone.Text = "";
            txt_shp_cnic.Text = "";
            txt_roll_no.Text = "";
            txt_reg_no.Text = "";
            txt_shp_name.Text = "";
            txt_shp_father_name.Text = "";
            txt_shp_adds.Text ="";
            txt_remarks.Text = "";
            label3.Text = "Remarks";
            label42.Visible = false;
            txt_class_from.Text = "";

            cmb_City.SelectedIndex = -1;

            // cmb_ship_type is not reset in this method, so this branch follows the shipment type
            // still selected from the previous booking.
            if (cmb_ship_type.Text.Contains("MOFA OTO") || cmb_ship_type.Text.Contains("MOFA OTD"))
            {
                txt_rate.Text = "25";
                // The TextChanged handler is detached around each programmatic document-count
                // change, so txt_NoDocs_TextChanged does not run during the reset.
                txt_NoDocs.TextChanged -= new EventHandler(this.txt_NoDocs_TextChanged);
                txt_NoDocs.Text = "1";
                txt_NoDocs.TextChanged += new EventHandler(this.txt_NoDocs_TextChanged);

                // When the document grid is shown, the rate goes back to 0 and the document and
                // insurance inputs are reset. This overwrites the rate of 25 set just above.
                if (bg_docs.Visible)
                {
                    txt_rate.Text = "0";
                    txt_NoDocs.TextChanged -= new EventHandler(this.txt_NoDocs_TextChanged);
                    txt_NoDocs.Text = "1";
                    txt_NoDocs.TextChanged += new EventHandler(this.txt_NoDocs_TextChanged);
                    txt_dec_amt.Text = "1";
                    txt_ins_percent.Text = "0";
                    rdo_Ni.Checked = true;
                    Ins_amount.Text = "0";
                    dg_docs.Rows.Clear();
                    dg_docs.Refresh();

                    cmb_countries_apost.SelectedIndex = -1;
                }

            }
            else
            {

                txt_rate.Text = "0";

            }

            // Cheque fields are reset only while they are visible. The date picker's minimum is
            // moved to now, so a past cheque date cannot be picked after a reset.
            if (txt_chq_no.Visible)
            {
                txt_chq_no.Clear();
                cmb_bank.SelectedIndex = -1;
                txt_chq_date.MinDate = DateTime.Now;
                txt_chq_date.Value = DateTime.Now;
                txt_chq_amt.Clear();
            }
            txt_payable_amount.Text = "0";
            txt_leop_charges.Text = "0";
            // Detached so that clearing the VAS selection does not run
            // cmb_vas_SelectedIndexChanged, which reads cmb_vas.SelectedValue.
            cmb_vas.SelectedIndexChanged -= new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
            cmb_vas.SelectedIndex = -1;
            cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
            cmb_vas.Text = "";
            txtVasAmount.Text = "";
            txt_Extra.Text = "0";
            dg_vas.Rows.Clear();
            dg_vas.Refresh();

            GetCn();
            refreshShipments();
            btn_add.Enabled = true;
        }

        /// <summary>
        /// Adds up the price in column 3 of every document row and writes the total to txt_rate.
        /// For example, rows priced 100 and 250 give "350". An empty or non-numeric cell throws;
        /// the message is shown and txt_rate keeps its old value.
        /// </summary>
        public void CalculateTotalProductAmt()
        {
            try
            {
                int total = 0;
                foreach (DataGridViewRow dr in dg_docs.Rows)
                {
                    dg_vas.Columns[0].Visible = false;

                    string sProductId = dr.Cells[0].Value.ToString();
                    string sProductName = dr.Cells[1].Value.ToString();
                    string sProductAmount = dr.Cells[2].Value.ToString();
                    int sPrice = Convert.ToInt32(dr.Cells[3].Value.ToString());
                    total = total + sPrice;
                }
                txt_rate.Text = total.ToString();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Resets the form after a booking but keeps the current vendor and its list. The fields
        /// reset depend on that vendor. Unlike clearForm, it does not fetch a new CN or re-enable
        /// btn_add.
        /// </summary>
        public void clearForm2()
        {
            txt_FlyerNo.Text = "";
            txt_FlyerNo.Visible = true;
            Ins_amount.Text = "0";
            txt_ven_phone.Text = "";
            txt_vendor_adds.Text = "";
            txt_Item.Text = "";
            txt_FlyerNo.Text = "";
            txt_shp_mobile.Text = "03";
            txt_shp_phone.Text = "";
            txt_shp_cnic.Text = "";
            txt_roll_no.Text = "";
            txt_reg_no.Text = "";
            txt_shp_name.Text = "";
            txt_shp_father_name.Text = "";
            txt_shp_adds.Text = "";
            txt_remarks.Text = "";
            label3.Text = "Remarks";
            label42.Visible = false;
            txt_class_from.Text = "";

            // SpeedAttest starts at a rate of 25 with one document. Mofa starts at a rate of 0
            // with zero documents and a cleared document grid. HBL only clears the cheque inputs,
            // and every other vendor only resets the rate.
            if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)NonCoreAttestedVendor.SpeedAttest)
            {
                txt_rate.Text = "25";
                txt_NoDocs.TextChanged -= new EventHandler(this.txt_NoDocs_TextChanged);
                txt_NoDocs.Text = "1";
                txt_NoDocs.TextChanged += new EventHandler(this.txt_NoDocs_TextChanged);
            }
            else if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)NonCoreAttestedVendor.Mofa)
            {
                txt_rate.Text = "0";
                txt_NoDocs.TextChanged -= new EventHandler(this.txt_NoDocs_TextChanged);
                txt_NoDocs.Text = "0";
                txt_NoDocs.TextChanged += new EventHandler(this.txt_NoDocs_TextChanged);
                txt_dec_amt.Text = "1";
                txt_ins_percent.Text = "0";
                rdo_Ni.Checked = true;
                Ins_amount.Text = "0";
                dg_docs.Rows.Clear();
                dg_docs.Refresh();

                cmb_countries_apost.SelectedIndex = -1;
                txt_prod_docs.Text = "1";

            }
            else if (Convert.ToInt32(cmb_vendor.SelectedValue) == (int)NonCoreAttestedVendor.HBL)
            {
                txt_chq_no.Clear();
                cmb_bank.SelectedIndex = -1;
                txt_chq_date.MinDate = DateTime.Now;
                txt_chq_date.Value = DateTime.Now;
                txt_chq_amt.Clear();
                txt_chq_amt.Clear();
            }
            else
            {
                txt_rate.Text = "0";
            }

            txt_payable_amount.Text = "0";
            txt_leop_charges.Text = "0";
            // Same detach-and-reattach pattern as in clearForm, so resetting the VAS combo does
            // not recalculate a VAS amount.
            cmb_vas.SelectedIndexChanged -= new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
            cmb_vas.SelectedIndex = -1;
            cmb_vas.SelectedIndexChanged += new System.EventHandler(this.cmb_vas_SelectedIndexChanged);
            cmb_vas.Text = "";
            txtVasAmount.Text = "";
            txt_Extra.Text = "0";
            dg_vas.Rows.Clear();
            dg_vas.Refresh();
            refreshShipments();

        }
        /// <summary>
        /// Shared key filter that drops any typed character outside letters, digits and whitespace,
        /// matching the rgx check in ValidateForm. (byte)Keys.Back is 8, the backspace character,
        /// so deleting still works.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            Regex rgx = new Regex("[^a-zA-Z0-9\\s]");
            if (!rgx.IsMatch(e.KeyChar.ToString()) || (e.KeyChar == (byte)Keys.Back))
            { }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The sender must be a MaskedTextBox. A number is accepted only when every mask position
        /// is filled and it starts with "03"; otherwise e.Cancel keeps focus in the box.
        /// </summary>
        private void txt_shp_mobile_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (!(sender as MaskedTextBox).MaskFull)
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
            else if (!(sender as MaskedTextBox).Text.StartsWith("03"))
            {
                MessageBox.Show("Invalid Mobile Number");
                e.Cancel = true;
            }
        }
        private void txt_shp_mobile_Validated(object sender, EventArgs e)
        {
            // The lookup is skipped when the number equals "03111111111" or the vendor is one of
            // four attestation vendors. In those cases the shipper fields stay as the user typed
            // them.
            if (!((MaskedTextBox)sender).Text.Equals("03111111111") ? (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.Attest && (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.CattestPk && (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.NovaAttest && (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.RoyalAttest : false)
            {
                // Takes the first row of dtCustomer whose mobile_from matches the entered number;
                // when none matches, no field is changed.
                DataRow dr = dtCustomer.Select("mobile_from='" + txt_shp_mobile.Text + "'").FirstOrDefault();
                if (dr != null)
                {
                    txt_shp_phone.Text = dr["ph_from"].ToString();
                    // CNIC is copied from the stored row except for Royal, SpeedAttest and Mofa.
                    // Roll and registration numbers are also skipped for HBL.
                    if ((int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.Royal && (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.SpeedAttest && (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.Mofa)
                    {
                        // "\\r\\n" in C# is the four characters backslash, r, backslash, n. These
                        // Replace calls remove that literal text from stored values, not real line
                        // breaks.
                        txt_shp_cnic.Text = dr["cnic_from"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "").ToString();
                    }

                    if ((int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.Royal && (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.SpeedAttest && (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.Mofa && (int)cmb_vendor.SelectedValue != (int)NonCoreAttestedVendor.HBL)
                    {
                        txt_roll_no.Text = dr["roll_no"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "").ToString();
                        txt_reg_no.Text = dr["reg_no"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "").ToString();
                    }

                    txt_shp_name.Text = dr["customer_name"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "").ToString();
                    txt_shp_father_name.Text = dr["customer_father_name"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "").ToString();
                    txt_shp_adds.Text = dr["add_from"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "").ToString();
                }
            }
        }

        /// <summary>
        /// Switching to automatic CN numbering locks the CN box and re-runs the form's load handler
        /// to fill the box again.
        /// </summary>
        private void rdo_auto_cn_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo_auto_cn.Checked)
            {
                txt_cnno.ReadOnly = true;
                frmAttest_Load(sender, e);

            }
        }
        /// <summary>
        /// Manual numbering unlocks the CN box and clears it for typing.
        /// </summary>
        private void rdo_man_cn_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo_man_cn.Checked)
            {
                txt_cnno.ReadOnly = false;
                txt_cnno.Text = "";
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace reach the CN box; every other key is
        /// dropped.
        /// </summary>
        private void txt_cnno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            { }

            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The shipment type text is tested for "SRDP", then "FLYER", then "TICKET", and the first
        /// match picks the message. For any of them, an empty number cancels leaving the box; other
        /// types never require it.
        /// </summary>
        private void txt_FlyerNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cmb_ship_type.Text.Contains("SRDP") ? string.IsNullOrEmpty(txt_FlyerNo.Text) : false)
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter SRDP form number");
                e.Cancel = true;
            }
            else if (cmb_ship_type.Text.Contains("FLYER") ? string.IsNullOrEmpty(txt_FlyerNo.Text) : false)
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter flyer number");
                e.Cancel = true;
            }
            else if (cmb_ship_type.Text.Contains("TICKET") ? string.IsNullOrEmpty(txt_FlyerNo.Text) : false)
            {
                txt_FlyerNo.Focus();
                MessageBox.Show("Please enter ticket number");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// For vendor 26, btn_add is enabled only while remarks are non-empty; whitespace counts as
        /// filled. For other vendors, any remarks change enables it, and with no vendor selected
        /// the button is left as it is.
        /// </summary>
        private void txt_remarks_TextChanged(object sender, EventArgs e)
        {

            if (cmb_vendor.SelectedIndex != -1)
            {
                if ((int)cmb_vendor.SelectedValue == RemarksRequiredVendorId ? txt_remarks.Text == "" : false)
                {
                    btn_add.Enabled = false;
                }
                else
                {
                    btn_add.Enabled = true;

                }

            }
        }

        /// <summary>
        /// Picks the VAS amount for the selected service from the origin city
        /// (comFunction.d_city_id) and the destination (cmb_City). It first checks for the same
        /// city, then the same zone, then a different zone. A null city selection throws; that
        /// error is caught and shown as a message.
        /// </summary>
        private void cmb_vas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VASHelper vHelper = new VASHelper();
                var veriftyType = vHelper.getAllVas();
                var cityIdChk = new CityHelper();
                var Clients = cityIdChk.getAllClients(true);

                if (cmb_vas.SelectedIndex > -1)
                {

                    int vasid = Convert.ToInt32(cmb_vas.SelectedValue.ToString());
                    // Fix_rate and the VAS row are found by Vas_Id. If the id is missing,
                    // varificationType is null and reading its rates throws into the catch below.
                    var isAttestValue = veriftyType.Where(x => x.Vas_Id == vasid).Select(x => x.Fix_rate).FirstOrDefault();
                    var varificationType = veriftyType.Where(x => x.Vas_Id == vasid).FirstOrDefault();
                    // Looks up the destination's zone in listZones by client id, so it can be
                    // compared with the origin zone in comFunction.zone.
                    var razonLocal = listZones.Where(x => x.client_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString())).Select(x => x.razon_ID).FirstOrDefault();

                    var zon = comFunction.zone;
                    // The two Lhr city ids count as one city. A destination of either id gets the
                    // local rate when the origin is either of them.
                    if ((Convert.ToInt32(cmb_City.SelectedValue.ToString()) == LhrAltCityId || Convert.ToInt32(cmb_City.SelectedValue.ToString()) == LhrCityId) ? Convert.ToInt32(comFunction.d_city_id) == LhrCityId || Convert.ToInt32(comFunction.d_city_id) == LhrAltCityId : false)
                    {
                        txtVasAmount.Text = varificationType.LocalVas.ToString();
                    }
                    else if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                    {
                        txtVasAmount.Text = varificationType.LocalVas.ToString();
                    }
                    else if (zon == razonLocal)
                    {
                        txtVasAmount.Text = varificationType.SameZoneVas.ToString();

                    }
                    else if (zon != razonLocal)
                    {
                        txtVasAmount.Text = varificationType.DifferentZoneVas.ToString();
                    }

                    // When Fix_rate is "Y" the amount stays editable; for any other value the user
                    // cannot change the computed amount.
                    if (isAttestValue == "Y")
                    {
                        txtVasAmount.Enabled = true;
                    }
                    else
                    {
                        txtVasAmount.Enabled = false;
                    }
                }

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);

            }
        }

        /// <summary>
        /// Adds up the VAS amount in column 3 of every dg_vas row and writes it to txt_Extra. For
        /// example, rows of 200 and 150 give "350". A bad cell shows the error and leaves txt_Extra
        /// unchanged.
        /// </summary>
        public void CalculateTotalVas()
        {
            try
            {
                int total = 0;
                foreach (DataGridViewRow dr in dg_vas.Rows)
                {
                    dg_vas.Columns[0].Visible = false;
                    string sVasId = dr.Cells[0].Value.ToString();
                    string sVasName = dr.Cells[1].Value.ToString();
                    string sVasType = dr.Cells[2].Value.ToString();
                    int sVasAmount = Convert.ToInt32(dr.Cells[3].Value.ToString());
                    total = total + sVasAmount;
                }
                txt_Extra.Text = total.ToString();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
    }
}
