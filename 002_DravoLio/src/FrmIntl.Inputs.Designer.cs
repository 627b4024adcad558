using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using eDAL;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DravoLio
{
	public partial class FrmIntl : System.Windows.Forms.Form
	{

		#region INTL CUSTOM CODE

		private void BindStateCombo(string countryCode, System.Data.SqlClient.SqlConnection con)
		{
			eDAL.CommonHelpers.SetComboDataSource(this.ddlReceiverState, eDAL.CommonHelpers.GetStatesInCountry(con, countryCode), "State", "State");
			this.ddlReceiverState.Text = "";
			this.ddlReceiverState.SelectedIndex = -1;
		}

		#endregion


		private void Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void txtCnic_Leave(object sender, EventArgs e)
		{
		}
		private void txtCnic_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
		}
		private void txtCnic_Validating_1(object sender, CancelEventArgs e)
		{


			string strPhoneNumber = txtCnic.Text;
			if (txtCnic.Text.Trim() != "_____-_______-_") {

				if (!Regex.IsMatch(strPhoneNumber, "^[0-9+]{5}-[0-9+]{7}-[0-9]{1}$")) {
					txtCnic.Clear();
					e.Cancel = false;

				}
			}

		}


		private void txt_ShipValue_Validating(object sender, CancelEventArgs e)
		{
			try {
				if (Convert.ToDouble(txt_ShipValue.Text) <= 0) {
					MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
					txt_ShipValue.Focus();
				}
				if (cmb_Product.SelectedValue != null) {
					if ((Invoice != null && Invoice.ItemList != null && Invoice.ItemList.Count > 0) && (Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 6 || Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 47)) {
						this.txt_CustomValue.Text = Invoice.ItemList.Sum(x => x.Unit_Value).ToString();
					}

				}


				if (rdoPI.Checked || rdoCI.Checked) {
					if (comFunction.Insurance == null) {
						MessageBox.Show("Please download insurance.");
					}
					else if (rdoPI.Checked) {
						this.txt_InsuranceValue.Text = comFunction.Insurance.Partial_Insurance.ToString();
					}
					else if (rdoCI.Checked) {
						this.txt_InsuranceValue.Text = comFunction.Insurance.Complete_Insurance.ToString();
					}
				}
				else {
					this.txt_InsuranceValue.Text = "0";
					this.txtInsuredAmount.Text = "0";
				}
				this.txtPk.Text = Rate(this.ddlReceiverCountryName.SelectedValue.ToString()).ToString("0.00");
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}
		private void txt_VolWeight_KeyPress(object sender, KeyPressEventArgs e)
		{
			try {
				if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) && e.KeyChar != '.') {
					e.Handled = true;
				}

				// only allow one decimal point
				if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1) {
					if (txt_VolWeight.Text.IndexOf('.') == 0) {
						txt_VolWeight.Text = "0.";
					}
					e.Handled = true;
				}
				if (Regex.IsMatch(this.txt_VolWeight.Text, "\\.\\d")) {
					if (e.KeyChar != 8) {
						e.Handled = true;
					}
				}
			}
			catch {
			}
		}
		private void txt_ShipValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			try {
				// only allow one decimal point
				if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1) {
					if (this.txt_ShipValue.Text.IndexOf('.') == 0) {
						txt_ShipValue.Text = "0.";
					}
					e.Handled = true;
				}
				if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || char.IsPunctuation(e.KeyChar))) {
					e.Handled = true;
				}
			}
			catch {
			}
		}
		private void frm_Intl_Load_1(object sender, EventArgs e)
		{
			txtShipperTele.Focus();
		}

		private void txt_ShipValue_Leave(object sender, EventArgs e)
		{
		
		}

		private void txtShipperCompany_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtShipperName.Text))
				this.txtShipperName.Text = this.txtShipperCompany.Text;
		}

		private void txtReceiverCompany_Leave(object sender, EventArgs e)
		{
			if(string.IsNullOrEmpty(this.txtReceiverAttention.Text))
				this.txtReceiverAttention.Text = this.txtReceiverCompany.Text;
		}

		private void label66_Click(object sender, EventArgs e)
		{

		}


		private void txtPk_Leave(object sender, EventArgs e)
		{
		}

		private void txtPk_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
				{
					e.Handled = true;  // Suppress the character
				}


				// only allow one decimal point
				if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
				{
					if (txtPk.Text.IndexOf('.') == 0)
					{
						txtPk.Text = "0.";
					}
					e.Handled = true;
				}

				if (Regex.IsMatch(this.txtPk.Text, "\\.\\d"))
				{
					if (e.KeyChar != 8)
					{
						e.Handled = true;
					}
				}
			}
			catch
			{
			}
		}


		private void btnPiecesView_Click(object sender, EventArgs e)
		{
			frmVolWeight frmVolWeight = null;
			if (this._volumetricWeights.Count == 0)
				frmVolWeight = new frmVolWeight(_volumetricWeights, false,"INTL");
			else
				frmVolWeight = new frmVolWeight(_volumetricWeights, false,"INTL");

			frmVolWeight.ShowDialog(this);

			if (_volumetricWeights.Sum(x => x.Weight) > 0)
			{
				this.txt_Pieces.Text = this._volumetricWeights.Count.ToString();
				this.txt_VolWeight.Text = _volumetricWeights.Sum(x => x.Weight).ToString("0.00");
			}
		}

		private void btnTotalVolWeightView_Click(object sender, EventArgs e)
		{
			frmVolWeight frmVolWeight = new frmVolWeight(_volumetricWeights, true,"INTL");
			frmVolWeight.ShowDialog(this);

			if (_volumetricWeights.Sum(x => x.Weight) > 0)
			{
				this.txt_Pieces.Text = this._volumetricWeights.Count.ToString();
				this.txt_VolWeight.Text = _volumetricWeights.Sum(x => x.Weight).ToString("0.00");
			}
		}

		public List<VolumetricWeight> VolumetricWeights
		{
			get{ return _volumetricWeights; }
			set
			{
				_volumetricWeights = value;
				this.txt_VolWeight.Text = _volumetricWeights.Sum(x => x.Weight).ToString("0.00");
				this.txt_Pieces.Text = this._volumetricWeights.Count.ToString();
			}
		}

		private void txt_Pieces_Validating(object sender, CancelEventArgs e)
		{
			if (_volumetricWeights.Sum(x => x.Weight) > 0)
			{
				this.txt_Pieces.Text = this._volumetricWeights.Count.ToString();
				this.txt_VolWeight.Text = _volumetricWeights.Sum(x => x.Weight).ToString("0.00");
			}
			CalcOSA();
		}

		private void txt_Pieces_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch
			{
			}
		}

		private void txt_VolWeight_Leave(object sender, EventArgs e)
		{
			TextBox ctrl = (TextBox)sender;
			double num;

			if (string.IsNullOrEmpty(ctrl.Text))
				ctrl.Text = "0.0";
			if (double.TryParse(ctrl.Text.Trim(), out num) == false)
				ctrl.Text = "0.0";
		}

		private void cmb_Product_Validating(object sender, CancelEventArgs e)
		{

		}

		private void ValidteDravarioRoutes()
		{
			if (_shpService == "DRAVARIO")
			{

	        
				if (cmb_Product.SelectedValue != null && (Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 6 || Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 47))
				{
					if (!comFunction.IsHeadOffice)
					{
						if (_nonDocAmount == "NIL")
						{
							cmb_Product.Focus();
							throw new ArgumentException(string.Format("DRAVARIO/ELROLIA does not ship Non Doc to {0}", this.ddlReceiverCountryName.Text));
						}
						if (_nonDocAmount != "ALL")
						{
							string[] amounts = _nonDocAmount.Split(("-").ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
							if (amounts.Length > 0)
							{
								double lower = double.Parse(amounts[0]);
								double upper = double.Parse(amounts[1]);
								double weight = double.Parse(this.txt_Weight.Text);
								if (! (weight >= lower && weight <= upper))
								{
										throw new ArgumentException(string.Format("Weight is out of range.Defined range is {0} (Kg)", this._nonDocAmount));
								}
							}

						}
					}
					this.btn_Customs.Visible = true;
				}
				else
				{
					if (!comFunction.IsHeadOffice)
					{
						if (_docAmount == "NIL")
						{
							cmb_Product.Focus();
							throw new ArgumentException(string.Format("DRAVARIO/ELROLIA does not ship Doc to {0}", this.ddlReceiverCountryName.Text));
						}
						if (_docAmount != "ALL")
						{
							string[] amounts = _docAmount.Split(("-").ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
							if (amounts.Length > 0)
							{
								double lower = double.Parse(amounts[0]);
								double upper = double.Parse(amounts[1]);
								double weight = double.Parse(this.txt_Weight.Text);
								if (!(weight >= lower && weight <= upper))
								{
									throw new ArgumentException(string.Format("Weight is out of range.Defined range is {0} (Kg)", this._docAmount));
								}
							}
						}
					}
					this.btn_Customs.Visible = false;
				}
			}
		}

		private void txtPk_Validating(object sender, CancelEventArgs e)
		{
		    try
		    {
		        if (!comFunction.IsHeadOffice && !string.IsNullOrEmpty(this.txtPk.Text))
		        {
		            if(_pkRates.Amount * this._dollarDate >= Convert.ToDecimal(this.txtPk.Text))
		                MessageBox.Show("Please enter valid rate");
		        }
		    }
		    catch (Exception ex)
		    {
		        MessageBox.Show(ex.Message);
		    }
		}

		private void txtPk_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void txt_Weight_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				if (Information.IsNumeric(txt_Weight.Text) == false)
				{
					MessageBox.Show("Please Enter Number only");
					e.Cancel = true;
					return;
				}
				else if (Convert.ToDouble(txt_Weight.Text) <= 0)
				{
					MessageBox.Show("Value should be greater than zero");
					e.Cancel = true;
					return;
				}

				double weigth = Convert.ToDouble(txt_Weight.Text.ToString());
				int conweigth = Convert.ToInt32(weigth * 1000);
				if (cmb_Product.SelectedValue != null && Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 34 && conweigth > 1000)
				{
					MessageBox.Show("Weight must not be greater than 1000 Grams");
					txt_Weight.SelectAll();
					e.Cancel = true;
				}
				else if (cmb_Product.SelectedValue != null && Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 7 && conweigth > 2000)
				{
					MessageBox.Show("Dox Weight must not be greater than 2 kg");
					txt_Weight.SelectAll();
					e.Cancel = true;
				}

				if (cmb_Product.SelectedValue != null && Convert.ToInt16(cmb_Product.SelectedValue.ToString()) == 7 && conweigth > 2000)
				{
					MessageBox.Show("Dox Weight must not be greater than 2 kg");
					txt_Weight.SelectAll();
					e.Cancel = true;
				}
				else
				{
					try
					{
						this.txtPk.Text = Rate(this.ddlReceiverCountryName.SelectedValue.ToString()).ToString("0.00");
					}
					catch (Exception ex)
					{
						this.txtPk.Text = "0.00";
					}
					
				}


			
				CalcOSA();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				e.Cancel = true;
			}
		}

		private void btnViewZipFormates_Click(object sender, EventArgs e)
		{
			try
			{
				frmZipFormates frmZipFormates = new frmZipFormates(this.ddlReceiverCountryName.SelectedValue.ToString());
				frmZipFormates.ShowDialog(this);
			}
			catch (Exception ex)
			{

				MessageBox.Show(ex.Message);
			}

		}

		private void ddlZipFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (_dtZipCodes != null)
				{
					if (_dtZipCodes.Rows.Count > 0 && this.ddlZipFormat.SelectedItem != null)
					{

						DataRow[] rows = this._dtZipCodes.Select(string.Format("postal_format='{0}'", ((DataRowView)this.ddlZipFormat.SelectedItem).Row.ItemArray[0].ToString()));
						if (rows.Length > 0)
						{
							this.ddlZipFormat.Tag = rows[0].ItemArray[2].ToString();
						}
					}
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void txtReceiverZipCode_TextChanged(object sender, EventArgs e)
		{
			_isZipValid = false;
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			try
			{
				bool syncFlag;
				bool voidFlag;
				 var LastCnService=eDAL.CommonHelpers.GetLastCnShipService();

				if (LastCnService != LeopardsServiceType)
				{
					syncFlag = eDAL.CommonHelpers.IsLastDRAVARIOCnSync();
					voidFlag = eDAL.CommonHelpers.IsLastDravarioCnVoid();
				}
				else
				{
					syncFlag = eDAL.CommonHelpers.IsLastELROLIACnSync();
					voidFlag = eDAL.CommonHelpers.IsLastCNCnVoid();
				}
			

				if (voidFlag)
				{
					MessageBox.Show("Current records has been marked VOID.You cannot print this record.");
					return;
				}

				if (LastCnService != LeopardsServiceType)
				{
					{
						DataSet ds = eDAL.CommonHelpers.ExportLastCnPerformaReportDRAVARIO();
						if (ds != null)
						{
							Directory.CreateDirectory("AWB");
							if (ds.Tables["details"] != null && ds.Tables["details"].Rows.Count > 0)
							{
								eDAL.Reports.NewPerformaInvoice rpt = new eDAL.Reports.NewPerformaInvoice();
								rpt.SetDataSource(ds);
								rpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, "AWB\\performa.pdf");
								System.Diagnostics.Process.Start("AWB\\performa.pdf");
							}

							MessageBox.Show("Exported Successfully");
						}
					}
				}
				else
				{
					DataSet ds = eDAL.CommonHelpers.ExportLastCnPerformaReportELROLIA();
					if (ds != null)
					{
						Directory.CreateDirectory("AWB");
						if (ds.Tables["details"] != null && ds.Tables["details"].Rows.Count>0)
						{
							eDAL.Reports.NewPerformaInvoice rpt = new eDAL.Reports.NewPerformaInvoice();
							rpt.SetDataSource(ds);
							rpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, "AWB\\performa.pdf");
							System.Diagnostics.Process.Start("AWB\\performa.pdf");
						}
						MessageBox.Show("Selected shipment is using ELROLIA service, No need for AWB.");
					}
						else
						{
							MessageBox.Show("No records found.Performa invoice will be printed if shipment in Non-Doc");
						}

					
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

		}

		private void btnSinglePrint_Click(object sender, EventArgs e)
		{
			try
			{

				if (!string.IsNullOrWhiteSpace(this.txtCnPrint.Text.Trim()))
				{
					DataTable dt = eDAL.CommonHelpers.GetCnInformation(this.txtCnPrint.Text.Trim());
					if (dt != null)
					{
						if (dt.Rows.Count > 0)
						{
							DataRow dr = dt.Rows[0];
							string cn = this.txtCnPrint.Text;
							string sno = dr["sno"].ToString();
							bool voidFlag = dr["IsVoid"].ToString() == "1" ? true : false;

							if (voidFlag)
							{
								this.txtCnPrint.Focus();
								MessageBox.Show("Current records has been marked VOID.You cannot print this record.");
								return;
							}

							if (dr["ShipService"].ToString() == "DRAVARIO")
							{
								if (dr["is_sync"].ToString() == Boolean.TrueString)
								{
									eDAL.CommonHelpers.ExportReport(sno, cn);

									DataSet ds = eDAL.CommonHelpers.FetchPerformaReport(sno, cn);
									if (ds != null)
									{
										if (ds.Tables["details"] != null && ds.Tables["details"].Rows.Count > 0)
										{
											eDAL.Reports.PerformaRpt rpt = new eDAL.Reports.PerformaRpt();
											rpt.SetDataSource(ds);
											rpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, "AWB\\performa.pdf");
											System.Diagnostics.Process.Start("AWB\\performa.pdf");
										}
									}
									MessageBox.Show("Exported Successfully");

								}
								else
								{
									this.txtCnPrint.Focus();
									MessageBox.Show("AWB is not generated for selected consignment.");
								}

							}
							else
							{
								DataSet ds = eDAL.CommonHelpers.FetchPerformaReport(sno, cn);
								if (ds != null)
								{
									if (ds.Tables["details"] != null && ds.Tables["details"].Rows.Count > 0)
									{
										eDAL.Reports.PerformaRpt rpt = new eDAL.Reports.PerformaRpt();
										rpt.SetDataSource(ds);
										rpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, "AWB\\performa.pdf");
										System.Diagnostics.Process.Start("AWB\\performa.pdf");
										MessageBox.Show("Exported Successfully");
									}
								}
								else
								{
									MessageBox.Show("No records found.Performa invoice will be printed if shipment in Non-Doc");
								}

							}

						}
						else
						{
							this.txtCnPrint.Focus();
							MessageBox.Show("No data found.");
						}
					}
					else
					{
						this.txtCnPrint.Focus();
						MessageBox.Show("No data found.");
					}
				}
				else
				{
					this.txtCnPrint.Focus();
					MessageBox.Show("Cn Number cannot be left empty");
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);


			}
		}

		private void txtReceiverTele_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtReceiverMobileNo.Text))
				this.txtReceiverMobileNo.Text = this.txtReceiverTele.Text;
		}

		private void txt_VolWeight_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.txtPk.Text = Rate(this.ddlReceiverCountryName.SelectedValue.ToString()).ToString("0.00");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void ddlShipperCountryName_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrEmpty(this.ddlShipperCountryName.Text))
			{
				MessageBox.Show("Please select country");
				e.Cancel = true;
			}
		}

		private void txt_ntn_no_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode ==Keys.Return)
			{
				Control ctrl = sender as Control;
				if (ctrl != null && ctrl.Name == "txt_ntn_no")
				{
					SendKeys.Send("^{Tab}");
				}
				else
				{
					SendKeys.Send("{Tab}");
				}
		
				e.SuppressKeyPress = true;
				
			}
		}

		private void txt_ntn_no_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.' || e.KeyChar == '\''))
			{
				e.Handled = true;  // Suppress the character
			}

		}

		private void txtShipperTele_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.' || e.KeyChar == '\''))
			{
				e.Handled = true;  // Suppress the character
			}
		}

		private void txtShipperMobileNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
			{
				e.Handled = true;  // Suppress the character
			}
		}

		private void txtReceiverTele_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
			{
				e.Handled = true;  // Suppress the character
			}
		}

		private void txtReceiverMobileNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
			{
				e.Handled = true;  // Suppress the character
			}
		}
	}
}
