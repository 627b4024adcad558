/*
 * Rebuilds the attestation entry layout each time the vendor selection changes. The handler first
 * restores a common baseline of visible, enabled and blank controls. It then sets the remarks
 * caption for one configured vendor id. When a vendor is selected, it loads that vendor's contact
 * details and city, the shipment types the vendor has rates for in the logged-in city, and an
 * admission-type list. A chain of vendor id checks then overrides the baseline with product-based,
 * document-count, country-and-insurance or cheque-payment layouts, each binding its own combo
 * boxes. Before a data source or selection is set, the matching change handler is detached, and it
 * is reattached afterwards, so dependent handlers never run against a half-built list.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using eDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using ZXing;

namespace DravoLio
{
    public partial class frmNonCoreAttest : Form
    {
        /// <summary>
        /// Handler for cmb_vendor. It reads the form's cached lists (listVendors, listNonCoreRates,
        /// listProducts, attestProducts, listApostilleCountries, listBanks) and writes the form
        /// fields listShip and Is_Required_Doc. This method only ever sets Is_Required_Doc to true.
        /// </summary>
        private void cmb_vendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every step below runs inside this single try, so any failure ends the whole layout
            // change at the point where it occurred.
            try
            {
                // Baseline layout. Each vendor change starts by blanking the contact fields and
                // restoring default visibility and enablement, so nothing a previous vendor's
                // branch set carries over. The branches further down then override only what
                // differs for the chosen vendor.
                txt_ven_phone.Text = "";
                txt_vendor_adds.Text = "";
                txt_rate.Visible = false;
                label23.Visible = false;
                // The fee goes back to 0 so a preset from an earlier branch does not stay in the
                // box, such as the 25 that vendor 29 sets.
                txt_rate.Text = "0";
                txt_ven_phone.Enabled = true;
                txt_vendor_adds.Enabled = true;
                cmb_attest_type.Visible = true;
                label2.Visible = true;
                // Both captions are restored because vendors 29 and 31 rename label23 and label17
                // for their own fields.
                label23.Text = "Attestation Fee";
                label17.Text = "Admisn Type";
                cmb_adms_type.Visible = true;
                cmb_attest_prod.Visible = true;
                txt_Item.Visible = true;
                label21.Visible = true;
                label30.Visible = true;
                txt_NoDocs.Visible = false;
                txt_rate.Visible = false;
                label23.Visible = false;
                label18.Visible = true;
                txt_rate.Text = "0";
                txt_shp_cnic.Enabled = true;
                txt_roll_no.Enabled = true;
                txt_reg_no.Enabled = true;
                // The document, declared-value, insurance and country controls are hidden here;
                // only vendor 31's branch shows them again.
                bg_docs.Visible = false;
                txt_dec_amt.Visible = false;
                Ins_amount.Visible = false;
                rdo_ins.Visible = false;
                rdo_Ni.Visible = false;
                txt_ins_percent.Visible = false;
                lbl_dec.Visible = false;
                lbl_ins.Visible = false;
                lbl_ins_percent.Visible = false;
                txt_NoDocs.Enabled = true;
                cmb_countries_apost.Visible = false;
                lbl_coutries.Visible = false;
                lbl_st.Visible = false;
                label12.Visible = true;
                label11.Visible = true;
                label8.Visible = true;
                txt_remarks.Enabled = true;
                label42.Visible = true;
                // The cheque, bank and collection controls are hidden by default; only vendor 32's
                // branch shows them.
                txt_chq_no.Visible = false;
                txt_chq_date.Visible = false;
                cmb_bank.Visible = false;
                lbl_bank.Visible = false;
                lbl_chq.Visible = false;
                lbl_date.Visible = false;
                lbl_clt.Visible = false;
                lbl_chqAmt.Visible = false;
                txt_chq_amt.Visible = false;
                cmb_attest_type.Enabled = true;
                txt_remarks.Enabled = true;
                label42.Visible = true;
                // Convert.ToInt32 returns 0 for a null SelectedValue, so this check still runs
                // when nothing is selected. Unless RemarksRequiredVendorId is 0, that case goes
                // through the else branch.
                if (Convert.ToInt32(cmb_vendor.SelectedValue) == RemarksRequiredVendorId)
                {
                    // For this vendor the remarks box is relabelled as a reference-number field
                    // and emptied. btn_add is disabled here, and nothing in this method enables it
                    // again while this vendor stays selected.
                    label3.Text = "KuickPay No.";
                    txt_remarks.Text = "";
                    btn_add.Enabled = false;
                    label42.Visible = true;
                }
                else
                {
                    // For every other vendor the remarks caption is restored and btn_add is
                    // enabled. The txtVasAmount, cmb_vas and dg_vas entries are emptied, and
                    // txt_Extra goes back to 0.
                    label3.Text = "Remarks";
                    txt_remarks.Text = "";
                    label42.Visible = false;
                    btn_add.Enabled = true;
                    txtVasAmount.Text = "";
                    txt_Extra.Text = "0";
                    cmb_vas.SelectedIndex = -1;
                    dg_vas.Rows.Clear();
                    dg_vas.Refresh();
                }
                // SelectedIndex -1 means no vendor is chosen; that case goes to the final else,
                // which only resets the selections.
                if (cmb_vendor.SelectedIndex > -1)
                {
                    // clearForm2 runs before any of the vendor-specific values below are filled
                    // in, so those values are set after it.
                    clearForm2();

                    // Looks up the vendor in the cached listVendors by the selected id.
                    // FirstOrDefault yields null when no id matches, and reading its address then
                    // throws into the catch below.
                    eDAL.NonCoreVendor noncoreratesVendor = listVendors.Where(x => x.Vendor_ID == Convert.ToInt32(cmb_vendor.SelectedValue)).FirstOrDefault();
                    // Collects the shipment code ids that have a rate row for this vendor in the
                    // city held by BL.LogedInCity. For example, rate rows with codes 1, 3 and 8
                    // give the list [1, 3, 8].
                    List<int> lst_shps = listNonCoreRates.Where(x => x.Vendor_Id == Convert.ToInt32(cmb_vendor.SelectedValue) && x.City_Id == Convert.ToInt32(BL.LogedInCity)).Select(X => X.Shpmnt_code_Id).ToList();



                    // Detaching the handler keeps cmb_ship_type_SelectedIndexChanged from firing
                    // while the data source is replaced and the first row is selected.
                    cmb_ship_type.SelectedIndexChanged -= cmb_ship_type_SelectedIndexChanged;
                    // The candidates are shipment codes up to 5, plus code 8, narrowed to the
                    // codes in lst_shps. With lst_shps [1, 3, 8], only shipments 1, 3 and 8
                    // remain, if they exist.
                    listShip = clsShipment.getAllShipments().Where(x => x.Shipment_Code_Id <= 5 || x.Shipment_Code_Id == 8).ToList();

                    listShip = listShip.Where(x => lst_shps.Contains(x.Shipment_Code_Id)).ToList();

                    // "Own" is shown as "Over Land". This assignment changes Geo_Area_Type on the
                    // shipment objects in the list itself.
                    listShip.ForEach(x => x.Geo_Area_Type = x.Geo_Area_Type == "Own" ? "Over Land" : x.Geo_Area_Type);
                    cmb_ship_type.DataSource = listShip;
                    cmb_ship_type.DisplayMember = "Geo_Area_Type";
                    cmb_ship_type.ValueMember = "Shipment_Code_Id";
                    // Preselects the first shipment while the handler is still detached. If the
                    // vendor has no rated shipment in this city, the list is empty, setting index
                    // 0 throws ArgumentOutOfRangeException, and the catch shows the message.
                    cmb_ship_type.SelectedIndex = 0;
                    cmb_ship_type.SelectedIndexChanged += cmb_ship_type_SelectedIndexChanged;

                    // The flyer number box is shown only when the preselected first shipment's
                    // display text contains "FLYER CZ". Both paths empty the box and set the same
                    // caption.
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




                    // Contact details are prefilled from the vendor record. The mobile number is
                    // used unless it is null or empty, in which case the landline is used.
                    txt_vendor_adds.Text = noncoreratesVendor.Vendor_Address;
                    txt_ven_phone.Text = string.IsNullOrEmpty(noncoreratesVendor.Vendor_Mobile) ? noncoreratesVendor.Vendor_Phone : noncoreratesVendor.Vendor_Mobile;
                    // The city is forced to the vendor's own city and locked. The branches for
                    // vendors 23, 29 and 31 unlock it again.
                    cmb_City.SelectedValue = Convert.ToInt32(noncoreratesVendor.Vendor_City_Id);

                    cmb_City.Enabled = false;

                    // Admission-type choices. The empty key "" is the placeholder shown as
                    // "-SELECT-", and each other key equals its display text. ToList turns the
                    // pairs into KeyValuePair items, which is why the members are named "Value"
                    // and "Key".
                    Dictionary<string, string> admstype = new Dictionary<string, string>();
                    admstype.Add("", "-SELECT-");
                    admstype.Add("ANNUAL", "ANNUAL");
                    admstype.Add("SEMESTER", "SEMESTER");
                    admstype.Add("AFFILIATE", "AFFILIATE");
                    // The list is rebound with its handler detached, and the empty placeholder key
                    // is selected, so cmb_adms_type_SelectedIndexChanged does not run for this
                    // reset.
                    cmb_adms_type.SelectedIndexChanged -= cmb_adms_type_SelectedIndexChanged;
                    cmb_adms_type.DataSource = admstype.ToList();
                    cmb_adms_type.DisplayMember = "Value";
                    cmb_adms_type.ValueMember = "Key";
                    cmb_adms_type.SelectedValue = "";
                    cmb_adms_type.SelectedText = "";
                    cmb_adms_type.SelectedIndexChanged += cmb_adms_type_SelectedIndexChanged;


                    // Vendors 11, 12, 13 and 16 use a product-driven layout. Their products are
                    // filtered by vendor id and bound with nothing selected. The admission and
                    // attestation type fields are hidden, and the student identity, remarks and
                    // vendor contact fields are locked.
                    if (Convert.ToInt32(cmb_vendor.SelectedValue).Equals(11) || Convert.ToInt32(cmb_vendor.SelectedValue).Equals(12) || Convert.ToInt32(cmb_vendor.SelectedValue).Equals(13) || Convert.ToInt32(cmb_vendor.SelectedValue).Equals(16))
                    {
                        List<eDAL.NonCoreProduct> products = listProducts.ToList();
                        List<eDAL.NonCoreProduct> NonCoreProducts = products.Where(x => x.Vendor_Id == Convert.ToInt32(cmb_vendor.SelectedValue)).ToList();
                        // The null check is on the full product list, so a vendor with no products
                        // of its own still takes this path and binds an empty combo box.
                        if (products != null)
                        {
                            // cmb_attest_prod_SelectedIndexChanged is detached while binding, and
                            // SelectedIndex -1 leaves no product chosen, so the user has to pick
                            // one.
                            cmb_attest_prod.SelectedIndexChanged -= cmb_attest_prod_SelectedIndexChanged;
                            cmb_attest_prod.DataSource = NonCoreProducts;
                            cmb_attest_prod.DisplayMember = "Product_Name";
                            cmb_attest_prod.ValueMember = "Product_Id";
                            cmb_attest_prod.SelectedIndex = -1;
                            cmb_attest_prod.SelectedIndexChanged += cmb_attest_prod_SelectedIndexChanged;
                        }
                        else
                        {
                            MessageBox.Show("No product found");
                        }

                        cmb_adms_type.Visible = false;
                        label17.Visible = false;
                        label15.Visible = false;
                        cmb_attest_type.Visible = false;
                        // The hidden attestation type is set to index 0 while its handler stays
                        // attached, so cmb_attest_type_SelectedIndexChanged runs whenever the
                        // index was not already 0.
                        cmb_attest_type.SelectedIndex = 0;
                        label2.Visible = false;
                        cmb_attest_prod.Enabled = true;
                        txt_remarks.Enabled = false;
                        txt_shp_cnic.Enabled = false;
                        txt_roll_no.Enabled = false;
                        txt_reg_no.Enabled = false;
                        txt_ven_phone.Enabled = false;
                        txt_vendor_adds.Enabled = false;
                        txt_NoDocs.Visible = false;
                    }
                    else if (Convert.ToInt32(cmb_vendor.SelectedValue).Equals(23))
                    {
                        List<eDAL.NonCoreProduct> products = listProducts.ToList();
                        List<eDAL.NonCoreProduct> NonCoreProducts = products.Where(x => x.Vendor_Id == Convert.ToInt32(cmb_vendor.SelectedValue)).ToList();
                        if (products != null)
                        {
                            cmb_attest_prod.SelectedIndexChanged -= cmb_attest_prod_SelectedIndexChanged;
                            cmb_attest_prod.DataSource = NonCoreProducts;
                            cmb_attest_prod.DisplayMember = "Product_Name";
                            cmb_attest_prod.ValueMember = "Product_Id";
                            cmb_attest_prod.SelectedIndex = -1;
                            cmb_attest_prod.SelectedIndexChanged += cmb_attest_prod_SelectedIndexChanged;
                        }
                        else
                        {
                            MessageBox.Show("No product found");
                        }
                        cmb_City.Enabled = true;
                        cmb_adms_type.Visible = false;
                        label17.Visible = false;
                        label15.Visible = false;
                        cmb_attest_type.Visible = false;
                        cmb_attest_type.SelectedIndex = 0;
                        label2.Visible = false;
                        cmb_attest_prod.Enabled = true;
                        txt_remarks.Enabled = false;
                        txt_shp_cnic.Enabled = false;
                        txt_roll_no.Enabled = false;
                        txt_reg_no.Enabled = false;
                        txt_ven_phone.Enabled = false;
                        txt_vendor_adds.Enabled = true;
                        txt_rate.Visible = true;
                        label23.Visible = true;
                        label23.Text = "Attestation Fee";
                    }
                    else if (Convert.ToInt32(cmb_vendor.SelectedValue).Equals(25))
                    {
                        List<eDAL.NonCoreProduct> products = listProducts.ToList();
                        List<eDAL.NonCoreProduct> NonCoreProducts = products.Where(x => x.Vendor_Id == Convert.ToInt32(cmb_vendor.SelectedValue)).ToList();
                        if (products != null)
                        {
                            cmb_attest_prod.SelectedIndexChanged -= cmb_attest_prod_SelectedIndexChanged;
                            cmb_attest_prod.DataSource = NonCoreProducts;
                            cmb_attest_prod.DisplayMember = "Product_Name";
                            cmb_attest_prod.ValueMember = "Product_Id";
                            cmb_attest_prod.SelectedIndex = -1;
                            cmb_attest_prod.SelectedIndexChanged += cmb_attest_prod_SelectedIndexChanged;
                        }
                        else
                        {
                            MessageBox.Show("No product found");
                        }
                        cmb_City.Enabled = false;
                        cmb_adms_type.Visible = false;
                        label17.Visible = false;
                        label15.Visible = false;
                        cmb_attest_type.Visible = false;
                        cmb_attest_type.SelectedIndex = 0;
                        label2.Visible = false;
                        cmb_attest_prod.Enabled = true;
                        txt_remarks.Enabled = false;
                        txt_shp_cnic.Enabled = true;
                        txt_roll_no.Enabled = true;
                        txt_reg_no.Enabled = true;
                        txt_ven_phone.Enabled = false;
                        txt_vendor_adds.Enabled = false;
                        txt_rate.Visible = true;
                        label23.Visible = true;

                    }
                    else if (Convert.ToInt32(cmb_vendor.SelectedValue).Equals(26))
                    {
                        List<eDAL.NonCoreProduct> products = listProducts.ToList();
                        List<eDAL.NonCoreProduct> NonCoreProducts = products.Where(x => x.Vendor_Id == Convert.ToInt32(cmb_vendor.SelectedValue)).ToList();
                        if (products != null)
                        {
                            cmb_attest_prod.SelectedIndexChanged -= cmb_attest_prod_SelectedIndexChanged;
                            cmb_attest_prod.DataSource = NonCoreProducts;
                            cmb_attest_prod.DisplayMember = "Product_Name";
                            cmb_attest_prod.ValueMember = "Product_Id";
                            cmb_attest_prod.SelectedIndex = -1;
                            cmb_attest_prod.SelectedIndexChanged += cmb_attest_prod_SelectedIndexChanged;
                        }
                        else
                        {
                            MessageBox.Show("No product found");
                        }
                        cmb_City.Enabled = false;
                        cmb_adms_type.SelectedIndexChanged -= cmb_adms_type_SelectedIndexChanged;
                        cmb_adms_type.SelectedIndex = -1;
                        cmb_adms_type.SelectedValue = "";
                        cmb_adms_type.SelectedText = "";
                        cmb_adms_type.SelectedIndexChanged += cmb_adms_type_SelectedIndexChanged;
                        cmb_adms_type.Visible = false;
                        label17.Visible = false;
                        label15.Visible = false;
                        cmb_attest_type.Visible = false;
                        cmb_attest_type.SelectedIndex = 0;
                        label2.Visible = false;
                        cmb_attest_prod.Enabled = true;
                        txt_remarks.Enabled = true;
                        txt_shp_cnic.Enabled = true;
                        txt_roll_no.Enabled = true;
                        txt_reg_no.Enabled = true;
                        txt_ven_phone.Enabled = false;
                        txt_vendor_adds.Enabled = false;
                        txt_rate.Visible = true;
                        label23.Visible = true;
                    }
                    else if (Convert.ToInt32(cmb_vendor.SelectedValue).Equals(29))
                    {
                        eDAL.NonCoreVendor vendor = listVendors.Where(x => x.Vendor_ID == Convert.ToInt32(cmb_vendor.SelectedValue)).FirstOrDefault();
                        cmb_ship_type.SelectedIndexChanged -= cmb_ship_type_SelectedIndexChanged;
                        listShip = clsShipment.getAllShipments().Where(x => x.Shipment_Code_Id == 7).ToList();
                        listShip = listShip.Where(x => x.Shipment_Code_Id == 7).ToList();
                        listShip.ForEach(x => x.Geo_Area_Type = x.Geo_Area_Type == "Own" ? "Over Land" : x.Geo_Area_Type);
                        cmb_ship_type.DataSource = listShip;
                        cmb_ship_type.DisplayMember = "Geo_Area_Type";
                        cmb_ship_type.ValueMember = "Shipment_Code_Id";
                        cmb_ship_type.SelectedIndex = -1;
                        cmb_ship_type.SelectedIndexChanged += cmb_ship_type_SelectedIndexChanged;
                        // Contact details are read again from this vendor's record and locked,
                        // while the city stays editable.
                        txt_vendor_adds.Text = vendor.Vendor_Address;
                        txt_ven_phone.Text = string.IsNullOrEmpty(vendor.Vendor_Mobile) ? vendor.Vendor_Phone : vendor.Vendor_Mobile;
                        cmb_City.SelectedValue = Convert.ToInt32(vendor.Vendor_City_Id);
                        txt_ven_phone.Enabled = false;
                        txt_vendor_adds.Enabled = false;
                        cmb_attest_type.Visible = false;
                        label2.Visible = false;
                        cmb_City.Enabled = true;
                        // label23 becomes the stamp fee caption and label17 the document count
                        // caption. The product, item and admission controls are hidden.
                        label23.Text = "Stamp Fee";
                        label17.Text = "No. of Documents";
                        label17.Visible = true;
                        label15.Visible = true;
                        cmb_adms_type.Visible = false;
                        cmb_attest_prod.Visible = false;
                        txt_Item.Visible = false;
                        label21.Visible = false;
                        label30.Visible = false;
                        txt_NoDocs.Visible = true;
                        // The default count of 1 is set with TextChanged detached, so
                        // txt_NoDocs_TextChanged does not run for it. The fee is preset to 25.
                        txt_NoDocs.TextChanged -= txt_NoDocs_TextChanged;
                        txt_NoDocs.Text = "1";
                        txt_NoDocs.TextChanged += txt_NoDocs_TextChanged;
                        txt_rate.Visible = true;
                        label23.Visible = true;
                        txt_rate.Text = "25";
                        label18.Visible = false;
                        // This vendor marks documents as required, and the student identity fields
                        // and remarks end disabled.
                        Is_Required_Doc = true;
                        txt_shp_cnic.Enabled = false;
                        txt_roll_no.Enabled = false;
                        txt_reg_no.Enabled = false;
                        txt_remarks.Enabled = true;
                        label12.Visible = false;
                        label11.Visible = false;
                        label8.Visible = false;
                        txt_remarks.Enabled = false;
                        label42.Visible = false;
                    }
                    else if (Convert.ToInt32(cmb_vendor.SelectedValue).Equals(31))
                    {
                        eDAL.NonCoreVendor vendor = listVendors.Where(x => x.Vendor_ID == Convert.ToInt32(cmb_vendor.SelectedValue)).FirstOrDefault();
                        cmb_ship_type.SelectedIndexChanged -= cmb_ship_type_SelectedIndexChanged;
                        listShip = clsShipment.getAllShipments().Where(x => x.Shipment_Code_Id <= 2).ToList();
                        listShip = listShip.Where(x => x.Shipment_Code_Id == 2).ToList();
                        listShip.ForEach(x => x.Geo_Area_Type = x.Geo_Area_Type == "Own" ? "Over Land" : x.Geo_Area_Type);
                        cmb_ship_type.DataSource = listShip;
                        cmb_ship_type.DisplayMember = "Geo_Area_Type";
                        cmb_ship_type.ValueMember = "Shipment_Code_Id";
                        cmb_ship_type.SelectedIndex = -1;
                        cmb_ship_type.SelectedIndexChanged += cmb_ship_type_SelectedIndexChanged;
                        txt_vendor_adds.Text = vendor.Vendor_Address;
                        txt_ven_phone.Text = string.IsNullOrEmpty(vendor.Vendor_Mobile) ? vendor.Vendor_Phone : vendor.Vendor_Mobile;
                        cmb_City.SelectedValue = Convert.ToInt32(vendor.Vendor_City_Id);
                        txt_ven_phone.Enabled = false;
                        txt_vendor_adds.Enabled = false;
                        cmb_attest_type.Visible = false;
                        label2.Visible = false;
                        cmb_City.Enabled = true;
                        label23.Text = "Mofa Charges";
                        label17.Text = "No. of Documents";
                        label17.Visible = true;
                        label15.Visible = true;
                        cmb_adms_type.Visible = false;
                        cmb_attest_prod.Visible = false;
                        txt_Item.Visible = false;
                        label21.Visible = false;
                        label30.Visible = false;
                        txt_NoDocs.Visible = true;
                        txt_NoDocs.TextChanged -= txt_NoDocs_TextChanged;
                        txt_NoDocs.Text = "0";
                        txt_NoDocs.TextChanged += txt_NoDocs_TextChanged;
                        txt_NoDocs.Enabled = false;
                        txt_rate.Visible = true;
                        label23.Visible = true;
                        txt_rate.Text = "0";
                        label18.Visible = false;
                        Is_Required_Doc = true;
                        txt_shp_cnic.Enabled = false;
                        txt_roll_no.Enabled = false;
                        txt_reg_no.Enabled = false;
                        txt_remarks.Enabled = false;
                        bg_docs.Visible = true;
                        cmb_countries_apost.Visible = true;
                        lbl_coutries.Visible = true;
                        lbl_st.Visible = true;
                        label12.Visible = false;
                        label11.Visible = false;
                        label8.Visible = false;
                        label42.Visible = false;


                        // This vendor's products come from attestProducts and are bound to
                        // cmb_prod, while cmb_attest_prod stays hidden. Setting SelectedValue to
                        // -1 happens while cmb_prod_SelectedIndexChanged is detached.
                        List<eDAL.NonCoreProduct> cloneList = attestProducts;
                        List<eDAL.NonCoreProduct> products = cloneList.Where(x => x.Vendor_Id == Convert.ToInt32(cmb_vendor.SelectedValue)).ToList();
                        cmb_prod.SelectedIndexChanged -= cmb_prod_SelectedIndexChanged;
                        cmb_prod.DataSource = products;
                        cmb_prod.DisplayMember = "Product_Name";
                        cmb_prod.ValueMember = "Product_Id";
                        cmb_prod.SelectedValue = -1;
                        cmb_prod.SelectedIndexChanged += cmb_prod_SelectedIndexChanged;

                        // Countries are bound from listApostilleCountries, with Id as the value
                        // and Country_Name as the text, while
                        // cmb_countries_apost_SelectedIndexChanged is detached.
                        List<eDAL.MofaApostilleCountries> countries = listApostilleCountries.ToList();
                        cmb_countries_apost.SelectedIndexChanged -= cmb_countries_apost_SelectedIndexChanged;
                        cmb_countries_apost.DataSource = countries;
                        cmb_countries_apost.DisplayMember = "Country_Name";
                        cmb_countries_apost.ValueMember = "Id";
                        cmb_countries_apost.SelectedValue = -1;
                        cmb_countries_apost.SelectedIndexChanged += cmb_countries_apost_SelectedIndexChanged;

                        // The declared amount, insurance amount, percentage and the rdo_ins and
                        // rdo_Ni choice are shown, only for this vendor.
                        txt_dec_amt.Visible = true;
                        Ins_amount.Visible = true;
                        rdo_ins.Visible = true;
                        rdo_Ni.Visible = true;
                        txt_ins_percent.Visible = true;
                        lbl_dec.Visible = true;
                        lbl_ins.Visible = true;
                        lbl_ins_percent.Visible = true;
                    }
                    else if (Convert.ToInt32(cmb_vendor.SelectedValue).Equals(32))
                    {
                        eDAL.NonCoreVendor vendor = listVendors.Where(x => x.Vendor_ID == Convert.ToInt32(cmb_vendor.SelectedValue)).FirstOrDefault();
                        cmb_ship_type.SelectedIndexChanged -= cmb_ship_type_SelectedIndexChanged;
                        listShip = clsShipment.getAllShipments().Where(x => x.Shipment_Code_Id <= 2).ToList();
                        listShip = listShip.Where(x => x.Shipment_Code_Id == 2).ToList();
                        listShip.ForEach(x => x.Geo_Area_Type = x.Geo_Area_Type == "Own" ? "Over Land" : x.Geo_Area_Type);
                        cmb_ship_type.DataSource = listShip;
                        cmb_ship_type.DisplayMember = "Geo_Area_Type";
                        cmb_ship_type.ValueMember = "Shipment_Code_Id";
                        cmb_ship_type.SelectedIndex = -1;
                        cmb_ship_type.SelectedIndexChanged += cmb_ship_type_SelectedIndexChanged;
                        txt_vendor_adds.Text = vendor.Vendor_Address;
                        txt_ven_phone.Text = string.IsNullOrEmpty(vendor.Vendor_Mobile) ? vendor.Vendor_Phone : vendor.Vendor_Mobile;
                        cmb_City.SelectedValue = Convert.ToInt32(vendor.Vendor_City_Id);
                        txt_ven_phone.Enabled = false;
                        txt_vendor_adds.Enabled = false;
                        cmb_attest_type.Visible = true;
                        cmb_attest_type.SelectedIndex = 0;
                        label2.Visible = false;
                        cmb_City.Enabled = false;
                        label17.Visible = false;
                        label15.Visible = false;
                        cmb_adms_type.Visible = false;
                        cmb_attest_prod.Visible = false;
                        txt_Item.Visible = false;
                        label21.Visible = true;
                        label30.Visible = false;
                        txt_NoDocs.Visible = false;
                        txt_rate.Visible = true;
                        label23.Visible = true;
                        txt_rate.Text = "0";
                        label18.Visible = true;
                        Is_Required_Doc = true;
                        txt_shp_cnic.Enabled = true;
                        txt_roll_no.Enabled = false;
                        txt_reg_no.Enabled = false;
                        txt_remarks.Enabled = true;
                        bg_docs.Visible = false;
                        cmb_countries_apost.Visible = false;
                        lbl_coutries.Visible = false;
                        lbl_st.Visible = true;
                        label12.Visible = true;
                        label11.Visible = false;
                        label8.Visible = false;
                        label23.Visible = false;
                        txt_rate.Visible = false;
                        txt_dec_amt.Visible = false;
                        Ins_amount.Visible = false;
                        rdo_ins.Visible = false;
                        rdo_Ni.Visible = false;
                        txt_ins_percent.Visible = false;
                        lbl_dec.Visible = false;
                        lbl_ins.Visible = false;
                        lbl_ins_percent.Visible = false;
                        lbl_st.Visible = false;
                        label2.Visible = true;
                        cmb_attest_type.Enabled = false;
                        txt_remarks.Enabled = false;
                        label42.Visible = false;
                        txt_chq_no.Visible = true;
                        txt_chq_date.Visible = true;
                        cmb_bank.Visible = true;
                        lbl_bank.Visible = true;
                        lbl_chq.Visible = true;
                        lbl_date.Visible = true;
                        lbl_clt.Visible = true;
                        lbl_chqAmt.Visible = true;
                        txt_chq_amt.Visible = true;
                        txt_remarks.Enabled = false;

                        // Banks are bound from listBanks, with Bank_Id as the value, while
                        // cmb_bank_SelectedIndexChanged is detached.
                        cmb_bank.SelectedIndexChanged -= cmb_bank_SelectedIndexChanged;
                        cmb_bank.DataSource = listBanks;
                        cmb_bank.DisplayMember = "Bank_Name";
                        cmb_bank.ValueMember = "Bank_Id";
                        cmb_bank.SelectedValue = -1;
                        cmb_bank.SelectedIndexChanged += cmb_bank_SelectedIndexChanged;

                    }
                    else
                    {

                        // Every other vendor uses the general layout. The admission and
                        // attestation type fields are shown, cmb_adms_type and cmb_attest_prod are
                        // shown but disabled, and the student and contact fields are editable.
                        // Both type combo boxes are cleared with their handlers detached, and then
                        // ClearProductSelection runs.
                        cmb_adms_type.Visible = true;
                        label17.Visible = true;
                        label15.Visible = true;
                        cmb_attest_type.Visible = true;
                        label2.Visible = true;
                        txt_remarks.Enabled = true;
                        cmb_adms_type.Enabled = false;
                        cmb_attest_prod.Enabled = false;
                        txt_shp_cnic.Enabled = true;
                        txt_roll_no.Enabled = true;
                        txt_reg_no.Enabled = true;
                        txt_ven_phone.Enabled = true;
                        txt_vendor_adds.Enabled = true;
                        txt_NoDocs.Visible = false;
                        cmb_attest_type.SelectedIndexChanged -= cmb_attest_type_SelectedIndexChanged;
                        cmb_attest_type.SelectedIndex = -1;
                        cmb_attest_type.SelectedIndexChanged += cmb_attest_type_SelectedIndexChanged;
                        cmb_adms_type.SelectedIndexChanged -= cmb_adms_type_SelectedIndexChanged;
                        cmb_adms_type.SelectedIndex = -1;
                        cmb_adms_type.SelectedValue = "";
                        cmb_adms_type.SelectedText = "";
                        cmb_adms_type.SelectedIndexChanged += cmb_adms_type_SelectedIndexChanged;
                        ClearProductSelection();

                    }
                }
                else
                {
                    // No vendor is selected. The contact fields were already blanked in the
                    // baseline, so this only unlocks the city, silently clears both type combo
                    // boxes and calls ClearProductSelection.
                    cmb_City.Enabled = true;
                    cmb_attest_type.SelectedIndexChanged -= cmb_attest_type_SelectedIndexChanged;
                    cmb_attest_type.SelectedIndex = -1;
                    cmb_attest_type.SelectedIndexChanged += cmb_attest_type_SelectedIndexChanged;
                    cmb_adms_type.SelectedIndexChanged -= cmb_adms_type_SelectedIndexChanged;
                    cmb_adms_type.SelectedIndex = -1;
                    cmb_adms_type.SelectedValue = "";
                    cmb_adms_type.SelectedText = "";
                    cmb_adms_type.SelectedIndexChanged += cmb_adms_type_SelectedIndexChanged;
                    ClearProductSelection();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the whole handler shows only its message. Control changes
                // made before the failure are left in place, since nothing is rolled back.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
