namespace DravoLio
{
    using CrystalDecisions.Shared;
    using eDAL;
    using eDAL.Reports;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmIntl : Form
    {
        private async void btnSave_Click(object sender, EventArgs e)
        {
            IntlBooking intlBooking = new IntlBooking();
            SmsHelper smsHelper = new SmsHelper();
            BookingHelper bookingHelper = new BookingHelper();
            SqlTransaction transaction = null;
            btnSave.Enabled = false;
            Cancel.Enabled = false;
            pbLoading.Show();
            ControlBox = false;
            try
            {
                try
                {
                    lblStatus.Text = "Validating Inputs...";
                    SqlConnection connection = CommonHelpers.GetConnection();
                    ValidateForm(connection);
                    using (connection)
                    {
                        intlBooking.Awb_No = "";
                        intlBooking.Contenst = txt_Contents.Text;
                        intlBooking.Currency_Code = cmb_CurrencyCode.Text;
                        int pieces;
                        if (int.TryParse(txt_Pieces.Text, out pieces))
                        {
                            if (!(pieces > 0))
                            {
                                txt_Pieces.Focus();
                                MessageBox.Show("Pieces should be greater than 0");
                                return;
                            }
                            intlBooking.Pieces = pieces;
                        }
                        else
                        {
                            txt_Pieces.Focus();
                            throw new ArgumentException("Enter a valid value");
                        }
                        intlBooking.Product = cmb_Product.Text;
                        intlBooking.Rcv_Address1 = txtReceiverAddress1.Text;
                        intlBooking.Rcv_Address2 = txtReceiverAddress2.Text;
                        intlBooking.Rcv_Address3 = txtReciverAddress3.Text;
                        intlBooking.Rcv_Attention = txtReceiverAttention.Text;
                        intlBooking.Rcv_City = ddlReceiverCityName.Text;
                        intlBooking.Rcv_City_Code = ddlReceiverCityCode.Text;
                        intlBooking.Rcv_Company = txtReceiverCompany.Text;
                        intlBooking.Rcv_Country = ddlReceiverCountryName.Text;
                        int countryId = GetCountryIDbyCountryCode(ddlReciverCountryCode.Text);
                        if (countryId != 0)
                        {
                            intlBooking.Rcv_Country_Id = countryId;
                        }
                        intlBooking.Rcv_Country_Code = ddlReciverCountryCode.Text;
                        intlBooking.Rcv_Emali = txtReceiverEmail.Text;
                        intlBooking.Rcv_Id = "";
                        intlBooking.Rcv_Mobile = txtReceiverMobileNo.Text;
                        intlBooking.Rcv_State = ddlReceiverState.Text;
                        intlBooking.Rcv_Telephone = txtReceiverTele.Text;
                        intlBooking.Rcv_Zip_Code = txtReceiverZipCode.Text;
                        intlBooking.cn_number = txt_Reference.Text;
                        intlBooking.Ship_Id = "";
                        intlBooking.Shp_Address1 = txtShipperAddress1.Text;
                        intlBooking.Shp_Address2 = txtShipperAddress2.Text;
                        intlBooking.Shp_Address3 = txtShipperAddress3.Text;
                        intlBooking.Shp_Name = txtShipperName.Text;
                        intlBooking.Shp_City = txtShipperCityName.Text;
                        intlBooking.Shp_City_Code = ddlShipperCityCode.Text;
                        intlBooking.Shp_Company = txtShipperCompany.Text;
                        intlBooking.Shp_Country = ddlShipperCountryName.Text;
                        intlBooking.Shp_Country_Code = ddlShipperCountryCode.Text;
                        intlBooking.Shp_Emali = txtShipperEmail.Text;
                        intlBooking.Shp_Mobile = txtShipperMobileNo.Text;
                        intlBooking.Shp_State = ddlShipperState.Text;
                        intlBooking.Shp_Telephone = txtShipperTele.Text;
                        intlBooking.Shp_Zip_Code = txtShipperZipCode.Text;
                        intlBooking.ShipService = _shpService;
                        intlBooking.Cour_Id = comFunction.user_employee_no.ToString();
                        intlBooking.Cour_Name = comFunction.U_Name.ToString();
                        intlBooking.CNIC = txtCnic.Text.Replace("-", "");
                        intlBooking.Ntn_No = txt_ntn_no.Text;
                        intlBooking.VolumetricWeight = VolumetricWeights;
                        decimal volWeight;
                        if (decimal.TryParse(txt_VolWeight.Text, out volWeight))
                        {
                            if (volWeight > 0m)
                            {
                                if (VolumetricWeights.Sum(v => v.Weight) > 0d)
                                {
                                    intlBooking.Vol_Weight = (decimal)VolumetricWeights.Sum(v => v.Weight);
                                }
                                else
                                {
                                    intlBooking.Vol_Weight = volWeight;
                                }
                            }
                        }
                        else
                        {
                            intlBooking.Vol_Weight = 0m;
                        }
                        decimal rate;
                        if (decimal.TryParse(((Control)txt_intl_leop_rate).Text, out rate))
                        {
                            intlBooking.Rate = double.Parse(((Control)txt_intl_leop_rate).Text);
                        }
                        else
                        {
                            intlBooking.Rate = 0d;
                        }
                        decimal amountPkr;
                        if (decimal.TryParse(((Control)txtPk).Text, out amountPkr))
                        {
                            intlBooking.AmountPkr = decimal.Parse(((Control)txtPk).Text);
                        }
                        else
                        {
                            intlBooking.AmountPkr = 0m;
                        }
                        decimal weight;
                        if (decimal.TryParse(txt_Weight.Text, out weight))
                        {
                            intlBooking.Weight = weight;
                        }
                        else
                        {
                            txt_Weight.Focus();
                            throw new ArgumentException("Enter a valid value");
                        }
                        intlBooking.Shipment_Date = dt_ShipmentDate.Value.ToString("yyyy/MM/dd");
                        if (Invoice != null && Invoice.ItemList != null && Invoice.ItemList.Count > 0)
                        {
                            float customValue = Invoice.ItemList.Sum(item => item.Item_SubTotal);
                            intlBooking.Custom_Value = decimal.Parse(customValue.ToString());
                        }
                        else
                        {
                            intlBooking.Custom_Value = 0m;
                        }
                        intlBooking.Shipment_Value = decimal.Parse(((Control)txt_ShipValue).Text);
                        intlBooking.Is_Sync = 0;
                        int insuranceValue;
                        if (int.TryParse(txt_InsuranceValue.Text, out insuranceValue))
                        {
                            intlBooking.Insurance_Value = insuranceValue;
                            intlBooking.InsuredAmount = decimal.Parse(((Control)txtInsuredAmount).Text);
                        }
                        else
                        {
                            intlBooking.InsuredAmount = 0m;
                            intlBooking.Insurance_Value = 0;
                        }
                        double discount;
                        if (double.TryParse(((Control)txt_Intl_Disc).Text, out discount))
                        {
                            intlBooking.Discount_Amount = double.Parse(((Control)txt_Intl_Disc).Text);
                        }
                        else
                        {
                            intlBooking.Discount_Amount = 0d;
                        }
                        if ((int)cmbPayMode.SelectedValue > 1)
                        {
                            intlBooking.Payment_Mode_Id = Convert.ToInt16(cmbPayMode.SelectedValue.ToString());
                            intlBooking.Bank_Id = cmbBank.SelectedValue.ToString();
                            intlBooking.Card_No = txtCardNo.Text;
                            intlBooking.Card_Type = cmbCardType.SelectedValue.ToString();
                            intlBooking.Card_Expiry = Microsoft.VisualBasic.Strings.Format(dtCardExpiry.Value, "yyyy-MM-dd");
                            intlBooking.Rate = Convert.ToDouble(rate);
                            intlBooking.Discount_Amount = discount;
                        }
                        else
                        {
                            intlBooking.Payment_Mode_Id = 1;
                            intlBooking.Bank_Id = "";
                            intlBooking.Card_No = "";
                        }
                        intlBooking.Merchant_Id = "";
                        intlBooking.Terminal_Id = "";
                        intlBooking.RRN = "";
                        intlBooking.Auth_No = "";
                        intlBooking.Entry_Type = "";
                        intlBooking.Approval_Id = "";
                        intlBooking.Payment_Processor = "";
                        intlBooking.Vas = 0d;
                        intlBooking.Vas = double.Parse(txtOSAamount.Text);
                        intlBooking.Ntn_No = txt_ntn_no.Text.ToString();
                        GstHelper gstHelper = new GstHelper();
                        GstProvince gstProvince = gstHelper.GetGstByProvince(comFunction.d_Province);
                        int gst = gstProvince.Gst;
                        double gstFactor = gst / 100d + 1d;
                        double netAmount = Math.Round(Convert.ToDouble(intlBooking.AmountPkr) / gstFactor);
                        double gstAmount = Math.Round(Convert.ToDouble(intlBooking.AmountPkr)) - netAmount;
                        intlBooking.Gst_Per = gstProvince.Gst;
                        intlBooking.Gst_Amount = Math.Round(gstAmount);
                        intlBooking.Net_Amount = Math.Round(netAmount);
                        double grossAmount;
                        if (double.TryParse(((Control)txtPk).Text, out grossAmount))
                        {
                            intlBooking.Gross_Amount = double.Parse(((Control)txtPk).Text);
                        }
                        else
                        {
                            intlBooking.Gross_Amount = 0d;
                        }
                        transaction = connection.BeginTransaction();
                        bool isInvoiceProduct = cmb_Product.SelectedValue != null
                            && (Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 6
                                || Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 47);
                        if (InsertMode)
                        {
                            if (isInvoiceProduct)
                            {
                                Invoice.CN = txt_Reference.Text.Trim();
                                if (Invoice.ItemList != null && Invoice.ItemList.Count > 0)
                                {
                                    CommonHelpers.UpdateIntlInvoice(Invoice, transaction);
                                }
                                _sno = CommonHelpers.InsertIntlShipment(intlBooking, transaction);
                                UpdateBookingInfo(intlBooking, transaction);
                            }
                            else
                            {
                                _sno = CommonHelpers.InsertIntlShipment(intlBooking, transaction);
                                CommonHelpers.DeleteInvoices(txt_Reference.Text.Trim(), transaction);
                                UpdateBookingInfo(intlBooking, transaction);
                            }
                        }
                        else
                        {
                            if (isInvoiceProduct)
                            {
                                Invoice.CN = txt_Reference.Text.Trim();
                                CommonHelpers.EditIntlInvoice(Invoice, transaction);
                                CommonHelpers.UpdateShipment(intlBooking, _sno, transaction);
                                UpdateBookingInfo(intlBooking, transaction);
                            }
                            else
                            {
                                CommonHelpers.UpdateShipment(intlBooking, _sno, transaction);
                                CommonHelpers.DeleteInvoices(txt_Reference.Text.Trim(), transaction);
                                UpdateBookingInfo(intlBooking, transaction);
                            }
                        }
                        lblStatus.Text = "Saving to Local Database...";
                        transaction.Commit();
                        string snoQuery = "SELECT TOP 1 ish.[S.no] FROM dbo.intl_shipmentdetail AS ish\r\n                        WHERE ish.cn_number=@cn \r\n                        ORDER BY ish.[S.no] desc";
                        SqlParameter[] snoParameters = new SqlParameter[1];
                        snoParameters[0] = new SqlParameter("@cn", txt_Reference.Text.Trim());
                        _sno = ((object)SqlHelper.ExecuteScalar(connection, CommandType.Text, snoQuery, snoParameters)).ToString();
                        if (_shpService == LeopardsServiceType && comFunction.AutoFetchAwbOnSave)
                        {
                            transaction = connection.BeginTransaction();
                            DataSet reportData = CommonHelpers.FetchPerformaReport(_sno, txt_Reference.Text.Trim());
                            if (reportData != null)
                            {
                                Directory.CreateDirectory("AWB");
                                if (reportData.Tables["details"] != null && reportData.Tables["details"].Rows.Count > 0)
                                {
                                    NewPerformaInvoice report = new NewPerformaInvoice();
                                    report.SetDataSource(reportData);
                                    report.ExportToDisk(ExportFormatType.PortableDocFormat, "AWB\\performa.pdf");
                                    Process.Start("AWB\\performa.pdf");
                                    printCustomeSlip(txt_Reference.Text, _sno);
                                }
                            }
                        }
                    }

                    lblStatus.Text = "";
                    txtCnPrint.Text = txt_Reference.Text;

                    if (txtOSAamount.Text != "0.00" && txtOSAamount.Text != "0")
                    {
                        int vasId = 42;
                        string vasCode = "OSA01";
                        float osaAmount = float.Parse(txtOSAamount.Text.ToString());
                        int vasAmount = (int)Math.Round((double)osaAmount);
                        string vasQuery = "MERGE INTO Vas_Booking_Detail a USING (select @CN_Number as CN_Number, @Vas_Id AS Vas_Id) b ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)  WHEN MATCHED THEN  UPDATE SET Vas_Id = @Vas_Id, Vas_Code = @Vas_Code, Vas_Amount =ISNULL(@Vas_Amount,0), Sync = 0, activity = @Activity WHEN NOT MATCHED THEN  INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount, Activity)  values(@CN_Upper,@Vas_Id,@Vas_Code,ISNULL(@Vas_Amount,0),@Activity);";
                        SqlConnection vasConnection = new SqlConnection(GlobalVariables.connString);
                        SqlCommand vasCommand = new SqlCommand(vasQuery, vasConnection);
                        vasCommand.Parameters.AddWithValue("@CN_Number", intlBooking.cn_number);
                        vasCommand.Parameters.AddWithValue("@CN_Upper", intlBooking.cn_number.ToString().ToUpper());
                        vasCommand.Parameters.AddWithValue("@Vas_Id", vasId);
                        vasCommand.Parameters.AddWithValue("@Vas_Code", vasCode);
                        vasCommand.Parameters.AddWithValue("@Vas_Amount", vasAmount);
                        vasCommand.Parameters.AddWithValue("@Activity", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        vasConnection.Open();
                        vasCommand.ExecuteNonQuery();
                        vasConnection.Close();
                    }
                    MessageBox.Show(string.Format("Record Saved Successfully"));

                    string cnNumber = txt_Reference.Text;
                    string slipUrl = string.Concat("https://www.courier.example/online-slip?cn=", cnNumber, "&mob=", txtShipperMobileNo.Text);
                    string[] messageParts = new string[8];
                    messageParts[0] = "CN ";
                    messageParts[1] = cnNumber;
                    messageParts[2] = " booked on ";
                    messageParts[3] = DateTime.Now.ToString("dd/MM/yy");
                    messageParts[4] = " in Rs.";
                    messageParts[5] = ((Control)txtPk).Text;
                    messageParts[6] = ", For Slip ";
                    messageParts[7] = slipUrl;
                    string message = string.Format(string.Concat(messageParts));
                    SmsLogModel smsModel = new SmsLogModel();
                    smsModel.MobileNo = txtShipperMobileNo.Text;
                    smsModel.Message = message;
                    smsModel.ConsignmentNumber = txt_Reference.Text;
                    smsModel.Source = "Intl Retail Booking";
                    smsModel.Origin = comFunction.d_city;
                    smsModel.Destination = ddlReceiverCityName.Text;
                    smsModel.Consignee = txtReceiverAttention.Text;
                    smsModel.PCS = int.Parse(txt_Pieces.Text);
                    smsModel.Weight = decimal.Parse(txt_Weight.Text);
                    smsModel.BookingDate = DateTime.Now;
                    smsModel.SendingDateTime = DateTime.Now;
                    smsModel.ShipperOrClient = txtShipperName.Text;
                    smsModel.Host = "Its";
                    smsModel.SMSType = "Booking";
                    smsModel.UserName = "<SMS_USERNAME>";
                    smsModel.Password = "<SMS_PASSWORD>";

                    bool smsSent = await smsHelper.SendSmsWithLogging(smsModel, "International", comFunction.Express_Id);

                    ResetControls();
                    using (SqlConnection nextCnConnection = CommonHelpers.GetConnection())
                    {
                        txt_Reference.Text = CommonHelpers.GetNextCn(nextCnConnection, "INTERNATIONAL");
                    }
                    txtShipperTele.Focus();
                }
                catch (ArgumentException ex)
                {
                    if (transaction != null && transaction.Connection != null && transaction.Connection.State == ConnectionState.Open)
                    {
                        try
                        {
                            transaction.Rollback();
                        }
                        catch
                        {
                        }
                    }
                    MessageBox.Show(ex.Message);
                    ErrorLogger.LogError(ex);
                }
                catch (Exception ex)
                {
                    if (transaction != null && transaction.Connection != null && transaction.Connection.State == ConnectionState.Open)
                    {
                        transaction.Rollback();
                    }
                    MessageBox.Show(ex.Message);
                    ErrorLogger.LogError(ex);
                }
            }
            finally
            {
                btnSave.Enabled = true;
                Cancel.Enabled = true;
                lblStatus.Text = "";
                pbLoading.Hide();
                ControlBox = true;
            }
        }
    }
}
