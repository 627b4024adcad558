namespace DravoLio
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using eDAL;

    public partial class FrmIntl : Form
    {

        private void AutoCompleteConsignee()
        {
            AutoCompleteStringCollection numbarclt = new AutoCompleteStringCollection();
            foreach (DataRow dr in dtConsingee.Rows)
            {
                numbarclt.Add(dr["mobile_to"].ToString());
            }
        }

        private void txtShipperMobileNo_Validated(object sender, EventArgs e)
        {
            if (!((TextBox)sender).Text.Equals("03111111111"))
            {
                var rows = dtShipper.Select("shp_mobile='" + txtShipperMobileNo.Text.Replace("'", "''") + "'");
                DataRow dr = rows.FirstOrDefault();
                if (dr != null)
                {
                    txtShipperTele.Text = dr["shp_telephone"].ToString();
                    txtShipperCompany.Text = dr["shp_company"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtShipperName.Text = dr["shp_name"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtShipperAddress1.Text = dr["shp_address1"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtShipperAddress2.Text = dr["shp_address2"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtShipperAddress3.Text = dr["shp_address3"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtShipperEmail.Text = dr["shp_email"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtCnic.Text = dr["CNIC"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txt_ntn_no.Text = dr["Ntn_no"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                }
            }
        }

        private void txtReceiverMobileNo_Validated(object sender, EventArgs e)
        {
            if (!((TextBox)sender).Text.Equals("03111111111"))
            {
                var rows = dtConsingee.Select("rcv_mobile='" + txtReceiverMobileNo.Text.Replace("'", "''") + "'");
                DataRow dr = rows.FirstOrDefault();
                if (dr != null)
                {
                    txtReceiverTele.Text = dr["rcv_telephone"].ToString();
                    txtReceiverCompany.Text = dr["rcv_company"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtReceiverAttention.Text = dr["rcv_attention"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtReceiverAddress1.Text = dr["rcv_address1"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtReceiverAddress2.Text = dr["rcv_address2"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtReciverAddress3.Text = dr["rcv_address3"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txtReceiverEmail.Text = dr["rcv_email"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                }
            }
        }

        private void cmbPayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPk.Text = this.Rate(this.ddlReceiverCountryName.SelectedValue.ToString()).ToString("0.00");
            if (cmbPayMode.SelectedIndex > -1)
            {
                if ((int)cmbPayMode.SelectedValue > 1)
                {
                    cmbBank.Enabled = true;
                    txtCardNo.Enabled = true;
                    cmbCardType.Enabled = true;
                    dtCardExpiry.Enabled = true;
                }
                else
                {
                    cmbBank.Enabled = false;
                    txtCardNo.Enabled = false;
                    cmbCardType.Enabled = false;
                    dtCardExpiry.Enabled = false;
                }
            }

        }

        public decimal ApplyCreditDiscount(int wgt, decimal galdenix_rate)
        {
            try
            {
                var Crt = new eDAL.ClientRateHelper();
                var dc = new DAL.DiscountCreditHelper();
                int paymentmode = (int)cmbPayMode.SelectedValue;
                string Country = ddlReceiverCountryName.SelectedIndex > -1 ? ddlReceiverCountryName.SelectedValue.ToString() : "";
                string CountryId = Crt.get_CountryId(Country);
                if (CountryId == "")
                    return 0;
                int CnId = Convert.ToInt16(CountryId);
                int pr_id = cmb_Product.SelectedIndex > -1 ? Convert.ToInt16(cmb_Product.SelectedValue.ToString()) : 0;
                var dt = eDAL.CommonHelpers.FindWeightRangeId(pr_id, wgt, eDAL.CommonHelpers.GetConnection());
                int wgtId = dt.Rows.Count > 0 ? Convert.ToInt16(dt.Rows[0]["Id"].ToString()) : 0;
                int unit = wgt <= 25000 ? 0 : 1;
                var creditDiscount = dc.getCreditDiscount(pr_id, CountryId, wgtId, unit);
                decimal DisLC = Convert.ToDecimal(creditDiscount.Discount_Local * Convert.ToDouble(this._dollarDate));
                txt_Intl_Disc.Text = DisLC.ToString("0");
                txt_intl_galdenix_rate.Text = galdenix_rate.ToString("0.00");
                return DisLC;
            }
            catch (System.Exception ex)

            {
                throw ex;
            }
        }

        private void cmbCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void cmbBank_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtCardNo_Validating(object sender, CancelEventArgs e)
        {
        }

        private void credit_Validating(object sender, CancelEventArgs e)
        {
            if (cmbPayMode.SelectedIndex > -1)
            {
                ComboBox cb = sender as ComboBox;
                var mb = sender as MaskedTextBox;

                if (cb != null)
                {
                    if (cb.Name == cmbBank.Name)
                    {
                        if ((int)cmbPayMode.SelectedValue > 1)
                        {
                            if (cmbBank.SelectedIndex == -1)
                            {
                                MessageBox.Show("Please select bank");
                                cmbBank.Focus();
                                e.Cancel = false;
                            }
                        }
                    }

                    if (cb.Name == cmbCardType.Name)
                    {
                        if ((int)cmbPayMode.SelectedValue > 1)
                        {
                            if (cmbCardType.SelectedIndex == -1)
                            {
                                MessageBox.Show("Please select card type");
                                cmbCardType.Focus();
                                e.Cancel = false;
                            }
                        }
                    }
                }

                if (mb != null)
                {
                    if (mb.Name == txtCardNo.Name)
                    {
                        string cardNo = txtCardNo.Text;
                        if ((int)cmbPayMode.SelectedValue > 1 && txtCardNo.Text.Trim() == "_____******____")
                        {
                            MessageBox.Show("Please enter card number.");
                            e.Cancel = false;
                            txtCardNo.Focus();
                        }
                        else if (!System.Text.RegularExpressions.Regex.IsMatch(cardNo, "^[0-9+]{5}\\*{6}[0-9]{4}$") || txtCardNo.Text.Trim() == "00000******0000" || txtCardNo.Text.Trim().Contains('_'))
                        {
                            MessageBox.Show("Please enter valid card number.");
                            e.Cancel = false;
                            txtCardNo.Focus();
                        }
                    }
                }
            }
        }

        private void maskedTextBox_Enter(object sender, EventArgs e)
        {
            MaskedTextBox tb = sender as MaskedTextBox;
            if (tb != null)
            {
                BeginInvoke(
                    (MethodInvoker)(() => tb.SelectAll())
                    );
            }
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void chkInsured_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void chkInsured_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void DownloadInsurance()
        {
            try
            {
                WebService _w = new WebService();
                eDAL.InsuranceHelper ch = new eDAL.InsuranceHelper();
                System.Collections.Generic.List<eDAL.Insurance> ins = new System.Collections.Generic.List<eDAL.Insurance>();
                var Url = "http://www.parcel-rates.example:8082/api/Insurance?lut=" + ch.getMaxLUT() + "";

                ins = _w.DataDownload<eDAL.Insurance>(Url);

                for (int i = 0; i <= ins.Count - 1; i++)
                {
                    ch.UpdateInsurance(ins[i]);
                }

                comFunction.Insurance = ch.get_CurrentInsurrence();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_InsuranceValue_TextChanged(object sender, EventArgs e)
        {
        }

        private void chkInsured_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmb_CurrencyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txt_ShipValue.Text != "")
            {
                if (Convert.ToDouble(txt_ShipValue.Text) > 0)
                {
                    txt_ShipValue_Validating(txt_ShipValue, new CancelEventArgs(true));
                }
            }
        }

        private void txt_Contents_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\'')
                {
                    e.Handled = true;
                }
            }
            catch { }
        }

        private void txtShipperTele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtShipperMobileNo.Text))
            {
                this.txtShipperMobileNo.Text = this.txtShipperTele.Text;
            }
        }

        private void tbp_Receiver_Click(object sender, EventArgs e)
        {

        }

        private void rdoInsure_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void rdoInsure_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rb = sender as RadioButton;
                if (rb != null)
                {
                    if (rb.Checked)
                    {
                        txt_ShipValue_Validating(txt_ShipValue, new CancelEventArgs(true));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void rdoInsure_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (!((this.rdoNI.Checked || this.rdoPI.Checked) || this.rdoCI.Checked))
                {
                    MessageBox.Show("Please select insurance type");
                    rdoNI.Focus();
                }
                else if (comFunction.Insurance == null)
                {
                    MessageBox.Show("Please update system to download insurance.");
                    return;
                }
                var wei = Convert.ToDouble(txt_Weight.Text.ToString());
                var gWei = Convert.ToInt32(wei * 1000);
                if (cmb_Product.SelectedIndex > -1)
                {
                    if (Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 34)
                    {
                        if (gWei > 1000)
                        {
                            MessageBox.Show("Weight must not be greater than 1000 grams");
                            txt_Weight.SelectAll();
                            txt_Weight.Focus();
                            return;
                        }
                    }
                    if (Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 7)
                    {
                        if (gWei > 2000)
                        {
                            MessageBox.Show("Dox Weight must not be greater than 2 kg");
                            txt_Weight.SelectAll();
                            txt_Weight.Focus();
                            return;
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show(exception1.Message);
            }
        }

        private void txtOSAamount_Validating(object sender, CancelEventArgs e)
        {
        }

        private void CalcOSA()
        {

            eDAL.GstHelper gs = new eDAL.GstHelper();
            eDAL.GstProvince g= gs.GetGstByProvince(comFunction.d_Province);
            int gst=g.Gst;
            float weight = float.Parse(this.txt_Weight.Text) > float.Parse(this.txt_VolWeight.Text) ? float.Parse(this.txt_Weight.Text) : float.Parse(this.txt_VolWeight.Text);
            txtOSAamount.Text = (eDAL.CommonHelpers.getOSA(this.txtReceiverZipCode.Text, this.ddlReceiverCityName.Text, this.ddlReciverCountryCode.Text, weight,gst)*dolar_rate).ToString("0.00");

        }

    }
}
