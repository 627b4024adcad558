/*
 * Event handlers for the sales point form. The insurance radio buttons write a fixed insurance
 * value into the insurance box. Enter on the checkboxes moves focus onward, and the contact
 * checkboxes clear and disable, or re-enable, their number boxes. One button hands control to
 * another form modally and closes this one afterwards.
 */
using System;
using System.Windows.Forms;

namespace DravoLio
{
	public partial class frmSalesPoint : System.Windows.Forms.Form
	{
		private void rdoInsure_CheckedChanged(object sender, EventArgs e)
		{
			// If none of the three buttons is checked, the text box keeps its previous value.
			if (this.rdoNI.Checked == true)
			{
				txt_InsuranceValue.Text = "0";
			}
			else if (this.rdoPI.Checked == true)
			{
				txt_InsuranceValue.Text = comFunction.Insurance.Partial_Insurance.ToString();
			}
			else if (this.rdoCI.Checked == true)
			{
				txt_InsuranceValue.Text = comFunction.Insurance.Complete_Insurance.ToString();
			}
		}

		private void chkMtd_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.txt_DValue.Focus();
				// SuppressKeyPress also marks the key handled, so the Enter goes no further.
				e.SuppressKeyPress = true;
			}
		}

		private void btnCod_Click(object sender, EventArgs e)
		{
			try
			{
				this.Hide();
				frmCodElroliaCn frm = new frmCodElroliaCn();
				frm.FormClosed += new FormClosedEventHandler(delegate (object o, FormClosedEventArgs fe)
				{

				});
				// ShowDialog blocks until the other form closes, so this form closes only after
				// that.
				frm.ShowDialog();
				frm.BringToFront();
				this.Close();
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message);
			}
		}

		private void txt_cnno_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsControl(e.KeyChar)
				&& !Char.IsDigit(e.KeyChar)
				&& e.KeyChar != '.')
			{
				e.Handled = true;
			}
			// The first test lets '.' through, but this one blocks it, so only digits and control
			// keys reach the box.
			if (e.KeyChar == '.')
			{
				e.Handled = true;
			}
		}

		private void chk_shp_contact_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chk_shp_contact.Checked)
			{
				this.txt_FromMob.Text = "";
				this.txt_FromPhone.Text = "";
				this.txt_FromMob.Enabled = false;
				this.txt_FromPhone.Enabled = false;

			}
			else
			{
				this.txt_FromMob.Enabled = true;
				this.txt_FromPhone.Enabled = true;
				// On re-enabling, txt_FromMob is pre-filled with "03" while txt_FromPhone stays
				// empty.
				this.txt_FromMob.Text = "03";
			}
		}

		private void chk_shp_contact_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Sending Tab moves focus to the next control in tab order.
				SendKeys.Send("{Tab}");

				e.SuppressKeyPress = true;
			}
		}

		private void chk_cons_contact_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{Tab}");

				e.SuppressKeyPress = true;
			}
		}

		private void chk_cons_contact_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chk_cons_contact.Checked)
			{
				this.txt_Mobto.Text = "";
				this.txt_Phto.Text = "";
				this.txt_Mobto.Enabled = false;
				this.txt_Phto.Enabled = false;

			}
			else
			{
				this.txt_Mobto.Enabled = true;
				this.txt_Phto.Enabled = true;
				this.txt_Mobto.Text = "03";
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				// Runs in finally, so the base form is disposed even if components.Dispose throws.
				base.Dispose(disposing);
			}
		}
	}
}
