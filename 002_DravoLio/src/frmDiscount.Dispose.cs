using eDAL;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.VisualBasic;
using System.Net.NetworkInformation;

namespace DravoLio
{
	public partial class frmDiscount : Form
	{
		// Key Down on Chk_shpCont , if key return, it will move to next control
		private void chk_shp_contact_KeyDown(object sender, KeyEventArgs e)
		{
			KeyEventArgs _with1 = e;
			if (_with1.KeyCode == Keys.Return) {
				// SendKeys queues a Tab so focus moves to the next control in tab order, the same
				// as pressing Tab.
				SendKeys.Send("{Tab}");
				// let key down event handling!
				_with1.SuppressKeyPress = true;
			}
		}
		// Key Down on Rdo_Ins, if key return, it will move to next control
		private void Rdo_Insured_KeyDown(object sender, KeyEventArgs e)
		{
			KeyEventArgs _with2 = e;
			if (_with2.KeyCode == Keys.Return) {
				SendKeys.Send("{Tab}");
				// let key down event handling!
				_with2.SuppressKeyPress = true;
			}
		}
		
		// Rdo Ins on Checked change
		private void Rdo_Insured_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		// Chk Mtd on Checked change
		private void chkMtd_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void cmb_Disc_ship_type_Validating(object sender, CancelEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Only release managed components on an explicit Dispose, not from the finalizer.
			if (disposing && components != null) {
				components.Dispose();
			}
			// Always call the base so the form's own handles are freed.
			base.Dispose(disposing);
		}
	}
}
