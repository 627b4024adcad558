/*
 * Checks the weight and declared-value boxes on the discount form and works out the charge weight
 * shown in txt_Disc_ChargeWeight. Each handler cancels the Validating event when the text is not
 * numeric. After a successful check, each one calls txt_Disc_ChargeWeight_Validating so the charge
 * weight is rechecked whenever either input changes.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using eDAL;
using Microsoft.VisualBasic;
using System.ComponentModel;
using ZXing;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        private void txt_Disc_Weight_Validating(object sender, CancelEventArgs e)
        {
            double dbkWeight, dbvWeight;

            if (!Information.IsNumeric(txt_Disc_Weight.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }

            if (System.Convert.ToDouble(txt_Disc_Weight.Text) <= 0)
            {
                MessageBox.Show("Value should be greater than zero");
                e.Cancel = true;
                return;
            }

            // For "MOFA" ship types the weight is rounded up to a whole document count. For
            // example, 2.3 gives "3 Documents" and a charge weight of "3.00".
            if (cmb_Disc_ship_type.Text.Contains("MOFA"))
            {
                txt_Disc_Item.Text = (Math.Ceiling(System.Convert.ToDouble(txt_Disc_Weight.Text))).ToString() + " Documents";
                txt_Disc_ChargeWeight.Text = (Math.Ceiling(System.Convert.ToDouble(txt_Disc_Weight.Text))).ToString("N2");
            }
            else
            {
                // The larger of actual and volumetric weight is used, times 1000, with no
                // decimals. A non-numeric volumetric weight falls back to the actual weight, and
                // equal weights take the volumetric branch. For example, 1.5 against 1.2 gives
                // "1,500".
                if (!Information.IsNumeric(txt_Disc_VWeight.Text) || System.Convert.ToDouble(txt_Disc_Weight.Text) > System.Convert.ToDouble(txt_Disc_VWeight.Text))
                {
                    dbkWeight = ((txt_Disc_Weight.Text != "") ? (double.Parse(txt_Disc_Weight.Text) * 1000) : 0);
                    txt_Disc_ChargeWeight.Text = ((txt_Disc_Weight.Text != "") ? dbkWeight.ToString("N0") : "0");
                }
                else
                {
                    dbvWeight = ((txt_Disc_VWeight.Text != "") ? (double.Parse(txt_Disc_VWeight.Text) * 1000) : 0);
                    txt_Disc_ChargeWeight.Text = ((txt_Disc_VWeight.Text != "") ? dbvWeight.ToString("N0") : "0");
                }
            }

            // Trigger charge weight validation
            txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
        }

        private void txt_Disc_DValue_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_Disc_DValue.Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
                return;
            }

            decimal DeclaredVal = 0;
            decimal.TryParse(txt_Disc_DValue.Text, out DeclaredVal);

            // If TryParse fails, DeclaredVal stays 0. For a non-positive value, e.Cancel is not
            // set, so focus can still leave after the message.
            if (DeclaredVal <= 0)
            {
                MessageBox.Show("Declared value must be greater than 0");
                txt_Disc_DValue.Focus();
            }
            else
            {
                txt_Disc_ChargeWeight_Validating(txt_Disc_ChargeWeight, new CancelEventArgs(true));
            }
        }
    }
}
