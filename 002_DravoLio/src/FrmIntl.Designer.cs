using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
namespace DravoLio
{
    public partial class FrmIntl : Form
    {
        private void ClearCombAndTextBx()
        {
            txtShipperZipCode.Text = "";
            ddlShipperCityCode.SelectedIndex = -1;
            ddlShipperCityCode.SelectedItem = null;
            ddlShipperCityCode.Text = "";
            txtShipperCityName.Text = "";
        }

        private void txtShipperCityName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                using (SqlConnection con = eDAL.CommonHelpers.GetConnection())
                {

                    if (!string.IsNullOrEmpty(txtShipperCityName.Text.Trim()) == true)
                    {
                        _dtCityShip = eDAL.CommonHelpers.GetCitiesByCountry(con, ddlShipperCountryCode.Text);
                        if (_dtCityShip.Rows.Count > 0)
                        {
                            DataRow[] rows;
                            rows = _dtCityShip.Select(string.Format("city_name='{0}'", txtShipperCityName.Text.Trim()));
                            if (rows.Length <= 0)
                            {
                                MessageBox.Show("Please enter a valid city");
                                e.Cancel = true;
                            }
                            else if (rows.Length == 1)
                            {
                                ddlShipperCityCode.Text = rows[0]["city_code"].ToString();
                                txtShipperZipCode.Text = rows[0]["short_zip"].ToString();
                                ddlShipperState.Text = rows[0]["state"].ToString();
                                txtShipperEmail.Focus();
                            }
                            else
                            {
                                DataRow[] sel = _dtCityShip.Select(string.Format("city_code='{0}'  and short_zip='{1}' and city_name='{2}'", ddlShipperCityCode.Text, txtShipperZipCode.Text, txtShipperCityName.Text.Trim()), null);
                                if (sel.Length > 0 && !string.IsNullOrEmpty(ddlShipperCityCode.Text))
                                {
                                    txtShipperEmail.Focus();
                                }
                                else
                                {
                                    //City Popup
                                    frmCityDlg frmCity = new frmCityDlg(RemoveColumns((rows.CopyToDataTable())), true);
                                    frmCity.ShowDialog(this);
                                    txtShipperEmail.Focus();


                                }

                            }

                            if (txtShipperZipCode.Enabled == false)
                            {
                                txtShipperEmail.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please enter a valid city");
                            ClearCombAndTextBx();
                            e.Cancel = true;
                        }
                    }
                    else
                        ClearCombAndTextBx();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtShipperZipCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                using (SqlConnection con = eDAL.CommonHelpers.GetConnection())
                {
                    if (!string.IsNullOrEmpty(txtShipperZipCode.Text.Trim()) == true)
                    {
                        if (_dtCityShip.Rows.Count > 0)
                        {
                            DataRow[] rows;
                            rows = _dtCityShip.Select(string.Format("short_zip='{0}'", txtShipperZipCode.Text));
                            if (rows.Length == 0)
                            {
                                MessageBox.Show("Please enter a valid zip");
                                e.Cancel = true;
                            }
                            else if (rows.Length == 1)
                            {
                                txtShipperCityName.Text = rows[0]["city_name"].ToString();
                                ddlShipperCityCode.Text = rows[0]["city_code"].ToString();
                                ddlShipperState.Text = rows[0]["state"].ToString();
                            }
                        }
                        else
                        {
                            _dtCityShip = eDAL.CommonHelpers.GetCitiesByZipCode(con, ddlShipperCountryCode.Text, txtShipperZipCode.Text);
                            if (_dtCityShip.Rows.Count > 0)
                            {
                                if (_dtCityShip.Rows.Count > 1)
                                {
                                    txtShipperEmail.Focus();
                                }
                                else
                                {
                                    txtShipperCityName.Text = _dtCityShip.Rows[0]["city_name"].ToString();
                                    ddlShipperCityCode.Text = _dtCityShip.Rows[0]["city_code"].ToString();
                                    ddlShipperState.Text = _dtCityShip.Rows[0]["state"].ToString();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please enter a valid zip");
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                        ClearCombAndTextBx();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private int GetCountryIDbyCountryCode(string CountryCode)
        {
            int i = 0;
            string qry;
            DataTable dt = new DataTable();
            int returnvl;


            try
            {

                qry = "Select * from country_dravario where country_code='" + (CountryCode ?? "").Replace("'", "''") + "' ";

                dt = eDAL.CommonHelpers.GetDataTableByQry(qry);

                if (dt != null && dt.Rows.Count > 0)
                {
                    i = Convert.ToInt32(dt.Rows[0]["country_Id"].ToString());
                }
            }
            catch (Exception ex)
            {
                i = 0;
                MessageBox.Show(ex.Message);
            }
            returnvl = i;
            return returnvl;
        }

        private void printCustomeSlip(string cn, string sno)
        {
            string path = "";
            try
            {
                DataSet ds = eDAL.CommonHelpers.ExportCustomerSlip(sno, cn);
                if (eDAL.CommonHelpers.IsElroliaShipment(cn))
                    ds.Tables[0].Rows[0]["awb_no"] = ds.Tables[0].Rows[0]["CN_NUMBER"];
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    throw new ArgumentException("CN data not found.");
                }
                //prepping gst values
                var gstHelper = new eDAL.GstHelper();
                eDAL.GstProvince gstProvince = gstHelper.GetGstByProvince(comFunction.d_Province);
                int gst = gstProvince.Gst;
                double Stax = Math.Round(Conversions.ToDouble(dt.Rows[0]["gst_amount"]));
                dt.Rows[0]["gst_val"] = Conversions.ToInteger(gst).ToString() + "%       " + Stax.ToString("N2");
                dt.Columns.Add("sales_tax", typeof(string));
                dt.Rows[0]["sales_tax"] = gstProvince.Province_Short_Name + " Sales Tax";
                dt.Rows[0]["province"] = comFunction.d_Province;
                double total = Conversions.ToDouble(dt.Rows[0]["amount"]) - Stax;
                dt.Rows[0]["amount"] = Math.Round(total);
                double payableAmount = Math.Round(Conversions.ToDouble(dt.Rows[0]["amount"]) + Stax);
                dt.Rows[0]["payable_amount"] = payableAmount.ToString("N2");
                dt.Rows[0]["user_name"] = comFunction.U_Name;

                eDAL.Reports.CustomerSlipIntlQr rpt = new eDAL.Reports.CustomerSlipIntlQr();

                path = System.IO.Path.GetTempFileName();

                DataRow r = dt.Rows[0];
                string qr = "";
                qr += string.Format("{0} : {1}", "CN#".PadRight(15), r["CN_NUMBER"]);
                qr += string.Format("\n{0} : {1}{2}", "Date".PadRight(16), r["Book_date"], " " + r["Book_Time"]);
                qr += string.Format("\n{0} : {1}", "Origin".PadRight(16), r["Origin"]);
                qr += string.Format("\n{0} : {1}", "Weight".PadRight(15), r["Weight"] + " KG");
                qr += string.Format("\n{0} : {1}", "Pieces".PadRight(16), r["pcs"]);
                qr += string.Format("\n{0} : {1}", "Shipment".PadRight(13), r["shipment_type_id"]);
                qr += string.Format("\n{0} : {1}", "Tracking".PadRight(13), string.Format("http://courier.example/pk"));


                var barcodeWriter = new ZXing.BarcodeWriter();
                barcodeWriter.Format = ZXing.BarcodeFormat.QR_CODE;
                barcodeWriter.Options = new ZXing.Common.EncodingOptions()
                {
                    Height = 300,
                    Width = 300,
                    Margin = 0
                };
                var generator = barcodeWriter;
                var barcodeBitmap = generator.Write(qr);
                using (barcodeBitmap)
                {
                    barcodeBitmap.Save(path);
                }

                rpt.DataDefinition.FormulaFields["picUrl"].Text = "\'" + path + "\'";

                rpt.SetDataSource(dt);
                PrinterSettings ps = new PrinterSettings();
                ps.PrinterName = comFunction.DefaultPrinterName;
                rpt.PrintToPrinter(ps, new System.Drawing.Printing.PageSettings(), false);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (System.IO.File.Exists(path))
                {
                    try
                    {
                        System.IO.File.Delete(path);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void UpdateBookingInfo(eDAL.IntlBooking clsBooking, System.Data.SqlClient.SqlTransaction transaction)
        {
            var sql = @"UPDATE booking_info
        SET 
        book_type_code = 'CASH'
       ,Book_date = @Book_date
      ,Book_Time =@Book_Time
      ,cour_id = @cour_id
      ,cour_name = @cour_name
      ,name_to =@name_to
      ,add_To = @add_To
      ,ph_To = @ph_To
      ,mobile_To =@mobile_To
      ,name_from = @name_from
      ,add_From = @add_From
      ,ph_From = @ph_From
      ,mobile_From =@mobile_From                  
      ,user_id = @user_id
      ,station_id = @station_id
      ,pcs=@pcs
      ,sync =0
      ,client_id = @client_id
      ,weight = @weight
      ,dim_Weight =@dim_Weight
      ,Hight = @Hight
      ,width = @width
      ,length = @length
,status='RC'
,amount=@amount
,dec_value=@dec_value
,insurance_value=@insurance_value
,insurance_amount=@InsuredAmount
,area_id=@geoArea
,item=@item
,shipment_type_id=@shipment_type_id

,is_manual=0
,cnic_from=@cnic_from
,ntn_from=@ntn_from
,gst=@gst_amount
,net_amount = @net_amount
,gross_amount = @gross_amount
,gst_per = @gst_per
,Discount = @disc_amount
,Rate = @rate
,is_sms_send=0
,dest_city_id=@dest_city_id
,extras=@extras

 WHERE CN_NUMBER=@CN_NUMBER";
            var parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@CN_NUMBER", clsBooking.cn_number));
            parameters.Add(new SqlParameter("@Book_date", DateTime.Now.Date));
            parameters.Add(new SqlParameter("@Book_Time", DateTime.Now.TimeOfDay));
            parameters.Add(new SqlParameter("@cour_id", clsBooking.Cour_Id));
            parameters.Add(new SqlParameter("@cour_name", clsBooking.Cour_Name));
            parameters.Add(new SqlParameter("@name_to", clsBooking.Rcv_Attention));
            parameters.Add(new SqlParameter("@add_To", clsBooking.Rcv_Address1));
            parameters.Add(new SqlParameter("@ph_To", clsBooking.Rcv_Telephone));
            parameters.Add(new SqlParameter("@mobile_To", clsBooking.Rcv_Mobile));
            parameters.Add(new SqlParameter("@name_from", clsBooking.Shp_Name));
            parameters.Add(new SqlParameter("@add_From", clsBooking.Shp_Address1));
            parameters.Add(new SqlParameter("@ph_From", clsBooking.Shp_Telephone));
            parameters.Add(new SqlParameter("@mobile_From", clsBooking.Shp_Mobile));
            parameters.Add(new SqlParameter("@Item", clsBooking.Product));
            parameters.Add(new SqlParameter("@user_id", DravoLioInfo.UserId));
            parameters.Add(new SqlParameter("@station_id", DravoLioInfo.CityID));
            parameters.Add(new SqlParameter("@shipment_type_id", cmb_Product.SelectedValue == null ? 7 : Conversions.ToShort(cmb_Product.SelectedValue.ToString())));
            parameters.Add(new SqlParameter("@pcs", clsBooking.Pieces));
            parameters.Add(new SqlParameter("@client_id", "999999"));
            parameters.Add(new SqlParameter("@weight", clsBooking.Weight * 1000));
            parameters.Add(new SqlParameter("@dim_Weight", clsBooking.VolumetricWeight.Count > 0 ? clsBooking.VolumetricWeight.ToList().Sum(x => (double?)x.Weight) * 1000 : Conversions.ToDouble(clsBooking.Vol_Weight)));
            parameters.Add(new SqlParameter("@Hight", clsBooking.VolumetricWeight.Count > 0 ? clsBooking.VolumetricWeight[0].Height : 0));
            parameters.Add(new SqlParameter("@width", clsBooking.VolumetricWeight.Count > 0 ? clsBooking.VolumetricWeight[0].Width : 0));
            parameters.Add(new SqlParameter("@length", clsBooking.VolumetricWeight.Count > 0 ? clsBooking.VolumetricWeight[0].Length : 0));
            parameters.Add(new SqlParameter("@dec_value", clsBooking.Shipment_Value));
            parameters.Add(new SqlParameter("@insurance_value", clsBooking.Insurance_Value));
            parameters.Add(new SqlParameter("@InsuredAmount", clsBooking.InsuredAmount));
            parameters.Add(new SqlParameter("@amount", clsBooking.AmountPkr));
            parameters.Add(new SqlParameter("@geoArea", GeoArea));
            parameters.Add(new SqlParameter("@is_manual", SqlDbType.BigInt));
            parameters.Add(new SqlParameter("@cnic_from", clsBooking.CNIC));
            parameters.Add(new SqlParameter("@ntn_from", clsBooking.Ntn_No));
            parameters.Add(new SqlParameter("@gst_per", clsBooking.Gst_Per));
            parameters.Add(new SqlParameter("@gst_amount", clsBooking.Gst_Amount));
            parameters.Add(new SqlParameter("@net_amount", clsBooking.Net_Amount));
            parameters.Add(new SqlParameter("@gross_amount", clsBooking.Gross_Amount));
            parameters.Add(new SqlParameter("@disc_amount", clsBooking.Discount_Amount));
            parameters.Add(new SqlParameter("@rate", clsBooking.Rate));
            parameters.Add(new SqlParameter("@is_sms_send", 1));
            parameters.Add(new SqlParameter("@dest_city_id", clsBooking.Rcv_Country_Id));
            parameters.Add(new SqlParameter("@extras", clsBooking.Vas));

            int returnValue;
            returnValue = eDAL.SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql, parameters.ToArray());
        }

        private void ValidateForm(System.Data.SqlClient.SqlConnection connection)
        {
            var clientRateHelper = new eDAL.ClientRateHelper();
            var dollarRate = clientRateHelper.get_DollarRate();
            if (dollarRate <= 0)
            {
                throw new ArgumentException("Please update dollar rate of current month.");
            }
            if (cmbPayMode.SelectedValue == null)
            {
                throw new ArgumentException("Payment mode cannot be empty. Please update system before proceeding.");
            }
            if (string.IsNullOrEmpty(txt_Reference.Text) == true)
            {
                txt_Reference.Focus();
                throw new ArgumentException("Reference field is required");
            }
            if (!rdoNI.Checked && !rdoPI.Checked && !rdoCI.Checked)
            {
                rdoNI.Focus();
                throw new ArgumentException("Please select insurance type");
            }
            if (InsertMode == true)
            {
                if (comFunction.IsHeadOffice == false && eDAL.CommonHelpers.IsCnBooked(connection, txt_Reference.Text.Trim(), DravoLioInfo.CityID))
                {
                    txt_Reference.Focus();
                    throw new ArgumentException("CN Number has been booked already.");
                }
                if (comFunction.IsHeadOffice == false && !eDAL.CommonHelpers.IsCnExists(connection, txt_Reference.Text.Trim()))
                {
                    txt_Reference.Focus();
                    throw new ArgumentException("CN Number does not exists in database.");
                }
            }
            if (eDAL.CommonHelpers.IsCnIntlBooked(connection, txt_Reference.Text.Trim()) == true)
            {
                txt_Reference.Focus();
                throw new ArgumentException("Cn Number has been booked already.");
            }
            if (string.IsNullOrEmpty(txtShipperCompany.Text) == true)
            {
                txtShipperCompany.Focus();
                throw new ArgumentException("Shipper Company is required");
            }
            if (string.IsNullOrEmpty(txtShipperName.Text) == true)
            {
                txtShipperName.Focus();
                throw new ArgumentException("Shipper Name is required");
            }
            if (string.IsNullOrEmpty(txtShipperAddress1.Text) == true)
            {
                txtShipperAddress1.Focus();
                throw new ArgumentException("Shipper Address field is required");
            }
            if (string.IsNullOrEmpty(txtShipperTele.Text) == true)
            {
                txtShipperTele.Focus();
                throw new ArgumentException("Shipper telephone is required");
            }
            if (txtCnic.Text.Trim() == "_____-_______-_")
            {
                txtCnic.Focus();
                throw new ArgumentException("Shipper CNIC is required.");
            }
            if (string.IsNullOrEmpty(txtReceiverCompany.Text) == true)
            {
                txtReceiverCompany.Focus();
                throw new ArgumentException("Receiver Company is required");
            }
            if (string.IsNullOrEmpty(txtReceiverAttention.Text) == true)
            {
                txtReceiverAttention.Focus();
                throw new ArgumentException("Receiver Attention field is required");
            }
            if (string.IsNullOrEmpty(txtReceiverAddress1.Text) == true)
            {
                txtReceiverAddress1.Focus();
                throw new ArgumentException("Receiver Address field is required");
            }
            if (ddlZipFormat.Enabled)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(txtReceiverZipCode.Text.Trim(), ddlZipFormat.SelectedValue.ToString()))
                {
                    _isZipValid = false;
                    txtReceiverZipCode.Focus();
                    throw new ArgumentException("Zip Code should be in selected pattern.");
                }
            }
            if (string.IsNullOrEmpty(txtReceiverTele.Text) == true)
            {
                txtReceiverTele.Focus();
                throw new ArgumentException("Receiver Telephone field is required");
            }
            if (string.IsNullOrEmpty(txt_Weight.Text) == true)
            {
                txt_Weight.Focus();
                throw new ArgumentException("Weight field is required");
            }
            ValidteDravarioRoutes();
            if (string.IsNullOrEmpty(txt_Contents.Text) == true)
            {
                txt_Contents.Focus();
                throw new ArgumentException("Content field is required");
            }
            if (string.IsNullOrEmpty(txt_Pieces.Text) == true)
            {
                txt_Pieces.Focus();
                throw new ArgumentException("Pieces field is required");
            }
            if (string.IsNullOrEmpty(txt_ShipValue.Text) == true)
            {
                txt_ShipValue.Focus();
                throw new ArgumentException("Declared value cannot be left empty.");
            }
            decimal outvl;
            if (!decimal.TryParse(txt_ShipValue.Text, out outvl))
            {
                txt_ShipValue.Focus();
                throw new ArgumentException("Enter a valid value.");
            }
            if (outvl <= 0)
            {
                txt_ShipValue.Focus();
                throw new ArgumentException("Declared value should be greater than 0.");
            }
            if (!decimal.TryParse(txt_intl_leop_rate.Text, out outvl))
            {
                txt_intl_leop_rate.Focus();
                throw new ArgumentException("Enter a valid value.");
            }
            if (outvl <= 0)
            {
                txt_intl_leop_rate.Focus();
                throw new ArgumentException("Syvifen rate should be greater than 0.");
            }
            if (!decimal.TryParse(txtPk.Text, out outvl))
            {
                txtPk.Focus();
                throw new ArgumentException("Enter a valid value.");
            }
            if (outvl <= 0)
            {
                txtPk.Focus();
                throw new ArgumentException("Amount should be greater than 0.");
            }
            if (txtCnic.Text.Trim() == "_____-_______-_")
            {
                txtCnic.Focus();
                throw new ArgumentException("CNIC cannot be left empty.");
            }
            if (Conversions.ToShort(cmb_Product.SelectedValue.ToString()) == 6 | Conversions.ToShort(cmb_Product.SelectedValue.ToString()) == 47)
            {
                if (Invoice.ItemList == null || Invoice.ItemList.Count == 0)
                {
                    btn_Customs.Focus();
                    throw new ArgumentException("Proforma invoice required for Non Docs.");
                }
            }
        }

        private void cmb_Product_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            double Weight;
            int weight_;

            if (cmb_Product.SelectedIndex > -1)
            {
                if (cmb_Product.SelectedValue != null && Conversions.ToShort(cmb_Product.SelectedValue.ToString()) == 34)
                {
                    txt_VolWeight.Enabled = false;
                    btnPiecesView.Enabled = false;
                    btn_Customs.Visible = false;
                    cmb_CurrencyCode.SelectedValue = "PKR";
                }
                else if (cmb_Product.SelectedValue != null && (Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 6 || Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 47))
                {
                    txt_VolWeight.Enabled = true;
                    btnPiecesView.Enabled = true;
                    btn_Customs.Visible = true;
                    cmb_CurrencyCode.SelectedValue = "PKR";
                    if (!(comFunction.IsHeadOffice | _nonDocAmount != "NIL"))
                    {
                        cmb_Product.Focus();
                        MessageBox.Show(string.Format(" DRAVARIO/ELROLIA does not ship Non Doc to {0}", ddlReceiverCountryName.Text));
                        return;
                    }
                    lblCnic.Show();
                }
                else
                {
                    txt_VolWeight.Enabled = true;
                    btnPiecesView.Enabled = true;
                    btn_Customs.Visible = false;
                    cmb_CurrencyCode.SelectedValue = "PKR";
                    if (!(comFunction.IsHeadOffice | _docAmount != "NIL"))
                    {
                        cmb_Product.Focus();
                        MessageBox.Show(string.Format(" DRAVARIO/ELROLIA does not ship Doc to {0}", ddlReceiverCountryName.Text));
                        return;
                    }
                    lblCnic.Hide();
                }
            }

            try
            {
                Weight = Conversions.ToDouble(txt_Weight.Text.ToString());
                weight_ = Conversions.ToInteger(Weight * 1000d);
                if (cmb_Product.SelectedIndex > -1)
                {
                    var v = cmb_Product.SelectedValue.ToString();
                    if (Conversions.ToInteger(v) == 34 && weight_ > 1000)
                    {
                        MessageBox.Show("Weight must not be greater than 1000 grams");
                        txt_Weight.SelectAll();
                        txt_Weight.Focus();
                        return;
                    }
                    else if (Conversions.ToInteger(v) == 7 && weight_ > 2000)
                    {
                        MessageBox.Show("Dox Weight must not be greater than 2 kg");
                        txt_Weight.SelectAll();
                        txt_Weight.Focus();
                        return;
                    }
                    else
                    {
                        try
                        {
                            txtPk.Text = Rate(ddlReceiverCountryName.SelectedValue.ToString()).ToString("0.00");
                        }
                        catch
                        {
                            txtPk.Text = "0.00";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
