/*
 * Searching by CN loads one claim into the shared refund field, fills the read-only claim boxes,
 * pre-fills the payee boxes from the shipper, and enables Pay only for an unpaid claim. Pay checks
 * that same field's OTP, expiry and payee lengths, saves, reloads the claim by CN to print the
 * receipt, then resets the form. ClearRefund runs at the start of every search and after every
 * successful payment, so Pay stays disabled until a new search succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eDAL;
using eDAL.Reports;

namespace DravoLio
{
    /// <summary>
    /// Pays out an MTD refund that head office approved (downloaded into Mtd_Refund): the claim is
    /// found by CN, the customer's OTP and the claim's expiry are checked, and the payout is saved
    /// (MtdHelper.SaveMtdRefund) and its receipt printed.
    /// </summary>
    public partial class frmMtdRefund : Form
    {
        private readonly MtdHelper clsMtd = new MtdHelper();
        /// <summary>
        /// Claim from the last successful search, or null; Pay writes the payee details onto it
        /// before saving.
        /// </summary>
        private Booking refund;

        public frmMtdRefund()
        {
            InitializeComponent();
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means a blank CN, a failed lookup or an exception leaves no
                // earlier claim for Pay to act on.
                ClearRefund();
                if (txt_cn.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter CN number.");
                    txt_cn.Focus();
                    return;
                }
                refund = clsMtd.getRefundByCN(txt_cn.Text.Trim().ToUpper());
                if (refund == null)
                {
                    MessageBox.Show("No MTD refund found against this CN.");
                    return;
                }
                txt_origin.Text = refund.Origin;
                txt_destination.Text = refund.Destination;
                txt_shipper.Text = refund.Name_from;
                txt_shipper_mobile.Text = refund.Mobile_From;
                // "0.##" drops trailing zeros: 1500.50 shows as 1500.5 and 1500 as 1500.
                txt_amount.Text = refund.Mtd_Amount.ToString("0.##");
                txt_expiry.Text = Expiry(refund).ToString("dd-MMM-yyyy HH:mm");
                txt_payee_name.Text = refund.Name_from;
                txt_payee_mobile.Text = refund.Mobile_From;
                txt_payee_cnic.Text = refund.Cnic_From;
                // A paid claim is still shown, but Pay stays disabled because ClearRefund turned
                // it off.
                if (refund.Is_Paid == 1)
                    MessageBox.Show("This refund is already paid.");
                else
                    btn_pay.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Takes the date part of Expire_Date and adds Expire_Time: "14:30" adds 14h30m, and an
        /// unparseable time counts as midnight. An unparseable Expire_Date throws, and the caller's
        /// catch shows the message.
        /// </summary>
        private static DateTime Expiry(Booking bk)
        {
            TimeSpan time;
            return DateTime.Parse(bk.Expire_Date).Date + (TimeSpan.TryParse(bk.Expire_Time, out time) ? time : TimeSpan.Zero);
        }

        private void btn_pay_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops a second payment if the button is clicked again on an already loaded
                // record.
                if (refund == null || refund.Is_Paid == 1)
                    return;
                // The claim's OTP must match the trimmed input exactly, including case.
                if (txt_otp.Text.Trim() != refund.Otp_Code)
                {
                    MessageBox.Show("Invalid OTP code.");
                    txt_otp.Focus();
                    return;
                }
                // Expiry is checked at payment time, so a claim that expires while the form is
                // open is refused.
                if (Expiry(refund) < DateTime.Now)
                {
                    MessageBox.Show("This refund has expired.");
                    return;
                }
                // Only the lengths are checked, so letters pass as long as the counts are right.
                if (txt_payee_name.Text.Trim() == "" || txt_payee_mobile.Text.Trim().Length != 11 || txt_payee_cnic.Text.Trim().Length != 13)
                {
                    MessageBox.Show("Please enter payee name, 11 digit mobile and 13 digit CNIC.");
                    txt_payee_name.Focus();
                    return;
                }
                refund.Payee_Name = txt_payee_name.Text.Trim();
                refund.Payee_Mobile = txt_payee_mobile.Text.Trim();
                refund.Payee_Cnic = txt_payee_cnic.Text.Trim();
                refund.User_Id = comFunction.U_Id;
                if (!clsMtd.SaveMtdRefund(refund))
                {
                    MessageBox.Show("Refund not saved.");
                    return;
                }
                // Reloading by CN makes the receipt show the record as the database now holds it.
                PrintReceipt(clsMtd.getRefundByCN(refund.CN_NUMBER));
                MessageBox.Show("Refund paid: Rs. " + refund.Mtd_Amount.ToString("N0"));
                txt_cn.Text = "";
                ClearRefund();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PrintReceipt(Booking paid)
        {
            MtdRefundRecipt report = new MtdRefundRecipt();
            report.SetDataSource(new List<Booking> { paid });
            // Single quotes make the report read each value as a string literal.
            report.DataDefinition.FormulaFields["ec_name"].Text = "'" + comFunction.ExpressName + "'";
            report.DataDefinition.FormulaFields["user_name"].Text = "'" + comFunction.U_Name + "'";
            report.PrintOptions.PrinterName = comFunction.DefaultPrinterName;
            // Prints one collated copy; start and end page 0 print the whole report.
            report.PrintToPrinter(1, true, 0, 0);
        }

        private void ClearRefund()
        {
            refund = null;
            btn_pay.Enabled = false;
            // txt_cn is left out so a search keeps the typed CN; a successful payment clears it
            // separately.
            foreach (TextBox t in new[] { txt_origin, txt_destination, txt_shipper, txt_shipper_mobile, txt_amount, txt_expiry, txt_otp, txt_payee_name, txt_payee_mobile, txt_payee_cnic })
                t.Text = "";
        }

        private void txt_cn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_search.PerformClick();
                // Suppressing the key press keeps Enter from also reaching the text box.
                e.SuppressKeyPress = true;
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
