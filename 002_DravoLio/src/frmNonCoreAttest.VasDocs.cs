/*
 * Event handlers on the non-core attestation form that keep two grids, one of value-added services
 * (VAS) and one of documents, together with the charge totals derived from them. Adding a VAS
 * checks its expiry date and rejects duplicates. When the VAS's StatusPop is "Y", it also enforces
 * a minimum amount chosen by comparing the destination with comFunction's city and zone, then
 * appends a row and calls CalculateTotalVas. Adding a document appends a row, raises txt_NoDocs
 * and recomputes rates, and removing either kind of row subtracts its amount from txt_Extra or
 * txt_rate. The text boxes txt_leop_charges, txt_Extra, txt_rate and Ins_amount act as state
 * shared between handlers, and the payable amount is rebuilt from them. AddVasBookingDetail turns
 * the VAS grid into booking records for a consignment number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using eDAL;
using MySql.Data.MySqlClient;
using CrystalDecisions.Shared;

namespace DravoLio
{
    public partial class frmNonCoreAttest : Form
    {
        /// <summary>
        /// Runs its checks in order and returns with a message at the first one that fails; only
        /// when every check passes does it add a grid row, clear the inputs and call
        /// CalculateTotalVas. Any exception is caught and shown as a message box.
        /// </summary>
        private void btnAddVas_Click(object sender, EventArgs e)
        {
            try
            {
                eDAL.VASHelper objHelper = new eDAL.VASHelper();
                // The full VAS list is fetched on every click; both the StatusPop flag and the VAS
                // object below are looked up in it by the combo box's selected id.
                var allVas = objHelper.getAllVas();

                var citiesList = new eDAL.CityHelper().getAllClients(true);
                // This is the zone code of the selected destination city, taken from the loaded zone
                // list. It is null if the city has no zone entry.
                string currentZone = listZones.Where(x => x.City_Id == System.Convert.ToInt16(cmb_City.SelectedValue))
                                               .Select(x => x.Color_Zone).FirstOrDefault();

                // Only the date part of this moment is compared with the expiry date.
                DateTime currentTime = DateTime.Now;

                if (cmb_vas.SelectedIndex > -1)
                {
                    // With the placeholder row turned off, every row the duplicate scan reads has
                    // a value in cell 0.
                    dg_vas.AllowUserToAddRows = false;

                    // A StatusPop of "Y" switches on the minimum-amount checks further down, and
                    // any other value, or null when no VAS matches, skips them.
                    string expDate = allVas.Where(x => x.Id == System.Convert.ToInt32(cmb_vas.SelectedValue.ToString()))
                                           .Select(x => x.StatusPop).FirstOrDefault();

                    // If no VAS has the selected id, vas is null and the next line throws; the
                    // catch then shows the error.
                    eDAL.VAS vas = allVas
                                   .Where(x => x.Id == System.Convert.ToInt32(cmb_vas.SelectedValue))
                                   .FirstOrDefault();

                    // ExpiryDate must be a string exactly in yyyy-MM-dd form, and any other format
                    // throws FormatException, which is caught below.
                    DateTime expiryDate = DateTime.ParseExact(vas.ExpiryDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);

                    // The test is strictly greater-than on dates, so a VAS expiring today is still
                    // accepted and one that expired yesterday is refused.
                    if (currentTime.Date > expiryDate.Date)
                    {
                        MessageBox.Show("This VAS is expired.");
                        cmb_vas.Focus();
                        return;
                    }
                    

                    // Column 0 holds the VAS id, so each VAS can appear in the grid at most once.
                    foreach (DataGridViewRow row in dg_vas.Rows)
                    {
                           if (Convert.ToInt32(row.Cells[0].Value.ToString()) == vas.Id)
                            {
                                MessageBox.Show("VAS already added");
                                cmb_vas.Focus();
                                return;
                            }
                    }

                    // An empty amount is refused before any numeric conversion is attempted.
                    if (txtVasAmount.Text == "")
                    {
                        MessageBox.Show("Please enter VAS amount.");
                        txtVasAmount.Select(); txtVasAmount.Focus();
                        return;
                    }

                    int cityCounter = 0;
                    // The minimum is picked in order: LocalVas when the destination is
                    // comFunction.d_city_id, SameZoneVas when comFunction.zone equals the
                    // destination's zone, otherwise DifferentZoneVas. For example, with LocalVas
                    // 50 and a local destination, 40 is refused and 50 is accepted, because the
                    // test is strictly less-than.
                    if (expDate == "Y")
                    {
                        cityCounter = dg_vas.Rows.Count;
                    
                        if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < vas.LocalVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + vas.LocalVas.ToString());
                                txtVasAmount.Select(); txtVasAmount.Focus();
                                return;
                            }
                        }
                        else if (comFunction.zone == currentZone)
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < vas.SameZoneVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + vas.SameZoneVas.ToString());
                                txtVasAmount.Select(); txtVasAmount.Focus();
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < vas.DifferentZoneVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + vas.DifferentZoneVas.ToString());
                                txtVasAmount.Select(); txtVasAmount.Focus();
                                return;
                            }
                        }
                    }
                    else
                    {
                        cityCounter = dg_vas.Rows.Count;
                    }

                    // Column order is id, title, code, amount. AddVasBookingDetail and
                    // dg_vas_CellContentClick read cells 0, 2 and 3 by these positions.
                    dg_vas.Rows.Add(vas.Id, vas.Title, vas.Vas_Code, txtVasAmount.Text);

                    // The selection and the amount are cleared for the next VAS before
                    // CalculateTotalVas is called.
                    cmb_vas.SelectedIndex = -1;
                    txtVasAmount.Text = "";
                    CalculateTotalVas();
                    
                }
                // Focus moves to txt_shp_mobile whether or not a VAS was added.
                txt_shp_mobile.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A click on the button column of the VAS grid takes that row's amount out of txt_Extra,
        /// rebuilds the payable amount and removes the row. Header clicks have RowIndex -1 and are
        /// ignored.
        /// </summary>
        private void dg_vas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dg = (DataGridView)sender;

                if (dg.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    int selectedProductId = Convert.ToInt32(dg.CurrentRow.Cells[0].Value);
                    int selectedProductAmt = Convert.ToInt32(dg.CurrentRow.Cells[3].Value);
                    // txt_Extra may hold a decimal, so it is parsed as double and then rounded to
                    // int. For example, Extra 150 with a row amount of 50 leaves 100.
                    int vasExtra = Convert.ToInt32(Convert.ToDouble(txt_Extra.Text));
                    int payableAmount = Convert.ToInt32(Convert.ToDouble(txt_payable_amount.Text));

                    int newExtra = vasExtra - selectedProductAmt;
                    txt_Extra.Text = Convert.ToInt32(newExtra).ToString();

                    // For vendor ids 29 and 31, Ins_amount is included in the payable total, and
                    // for other vendors it is left out.
                    if ((int)cmb_vendor.SelectedValue == 29 || (int)cmb_vendor.SelectedValue == 31)
                    {
                        int amount_payable = Convert.ToInt32(txt_leop_charges.Text.ToString()) + Convert.ToInt32(txt_Extra.Text.ToString()) + Convert.ToInt32(txt_rate.Text) + Convert.ToInt32(Ins_amount.Text);
                        txt_payable_amount.Text = Convert.ToInt32(amount_payable).ToString();
                    }
                    else
                    {
                        int amount_payable = Convert.ToInt32(txt_leop_charges.Text.ToString()) + Convert.ToInt32(txt_Extra.Text.ToString()) + Convert.ToInt32(txt_rate.Text);
                        txt_payable_amount.Text = Convert.ToInt32(amount_payable).ToString();
                    }

                    // The row is removed last, after its cells have been read through CurrentRow.
                    dg_vas.Rows.RemoveAt(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_amt_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The payable amount is rebuilt as the rounded sum of extra, rate, charges and Ins_amount,
        /// with no vendor check. For example, 100 + 250 + 30.5 + 20 = 400.5, which Math.Round turns
        /// into 400 because midpoints go to the even number.
        /// </summary>
        private void txt_Extra_TextChanged(object sender, EventArgs e)
        {
            var total_charges_apost = Math.Round((Convert.ToDouble(txt_Extra.Text)
                + Convert.ToDouble(txt_rate.Text)
                + Convert.ToDouble(txt_leop_charges.Text)
                + Convert.ToInt32(Ins_amount.Text)));
            txt_payable_amount.Text = total_charges_apost.ToString();
        }

        /// <summary>
        /// Builds one VasBooking per VAS grid row, each tagged with the consignment number cn. It
        /// returns an empty list when the grid is empty, and returns null after showing the error
        /// when a cell fails to convert, so callers must handle both.
        /// </summary>
        public List<eDAL.VasBooking> AddVasBookingDetail(String cn)
        {
            try
            {
                var vasBookingList = new List<eDAL.VasBooking>();

                if (dg_vas.Rows.Count > 0)
                {
                    eDAL.VASHelper objHelper = new eDAL.VASHelper();

                    // The new-row placeholder is skipped, so every row read here carries an id, a
                    // code and an amount.
                    foreach (DataGridViewRow r in dg_vas.Rows)
                    {
                        // The new-row placeholder is skipped, because its cells have no values to
                        // convert.
                        if (r.IsNewRow) continue;
                        var vasBookingObj = new eDAL.VasBooking();
                        vasBookingObj.Vas_Id = System.Convert.ToInt32(r.Cells[0].Value.ToString());
                        vasBookingObj.Vas_Code = r.Cells[2].Value.ToString();
                        vasBookingObj.CN_Number = cn;
                        vasBookingObj.Vas_Amount = System.Convert.ToInt32(r.Cells[3].Value.ToString());

                        vasBookingList.Add(vasBookingObj);
                    }
                }
                return vasBookingList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sets the percentage to 0 when rdo_Ni is checked and to 2.5 when rdo_ins is checked, and
        /// changes nothing when neither is checked.
        /// </summary>
        private void rdo_ins_CheckedChanged(object sender, EventArgs e)
        {
            if(rdo_Ni.Checked)
            {
                txt_ins_percent.Text = "0";
            }
            else if(rdo_ins.Checked)
            {
                txt_ins_percent.Text = "2.5";
            }
        }

        /// <summary>
        /// Any exception from calculateInsuranceAmount is shown as a message instead of leaving the
        /// handler.
        /// </summary>
        private void txt_ins_percent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calculateInsuranceAmount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Non-numeric text cancels validation and keeps focus in the box. A value of zero or less
        /// only shows a message and does not cancel.
        /// </summary>
        private void txt_dec_amt_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_dec_amt.Text.ToString()))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
            else
            {
                if (Convert.ToDouble(txt_dec_amt.Text) <= 0)
                {
                    MessageBox.Show("Declare value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txt_dec_amt.Focus();
                }
            }
        }

        /// <summary>
        /// Enter is turned into a Tab keystroke so entry moves to the next control, and suppressing
        /// the key keeps Enter from reaching the box. The other KeyDown handlers below work the
        /// same way.
        /// </summary>
        private void txt_dec_amt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// For vendor 31 only, the document amount is charges times count, and a blank count or
        /// charge gives 0. For example, charges 40 and count 3 give 120. Conversion errors are
        /// swallowed, and txt_amt is not written.
        /// </summary>
        private void txt_prod_docs_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ((int)cmb_vendor.SelectedValue == 31)
                {
                    double amt = string.IsNullOrEmpty(txt_prod_docs.Text) ? 0 :
                                 (string.IsNullOrEmpty(txt_charges.Text)   ? 0 :
                                 (Convert.ToDouble(txt_charges.Text) * Convert.ToInt32(txt_prod_docs.Text)));

                    txt_amt.Text = amt.ToString();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Adds the selected product as a document row, then refreshes the totals in this order:
        /// product total, payable amount, document count, then CalculateNoncoreRates.
        /// </summary>
        private void btnAddDocs_Click(object sender, EventArgs e)
        {
            if (cmb_prod.SelectedIndex > -1)
            {
                dg_docs.AllowUserToAddRows = false;
                int id = System.Convert.ToInt32(cmb_prod.SelectedValue);
                // The product is looked up by the combo box's id in the attestProducts list.
                eDAL.NonCoreProduct product = attestProducts.Where(x => x.Product_Id == id).FirstOrDefault();

                // Cell 0 holds the product id, so a product already in the grid is refused.
                foreach (DataGridViewRow r in dg_docs.Rows)
                {
                    if (System.Convert.ToInt32(r.Cells[0].Value.ToString()) == product.Product_Id)
                    {
                        MessageBox.Show("This Document already added");
                        cmb_prod.Focus();
                        return;
                    }
                }
                // Column order is id, name, count, amount; dg_docs_CellContentClick reads cells 2
                // and 3 back by these positions.
                dg_docs.Rows.Add(product.Product_Id, product.Product_Name, txt_prod_docs.Text, txt_amt.Text);

                CalculateTotalProductAmt();

                int totalCharges = System.Convert.ToInt32(txt_leop_charges.Text) + System.Convert.ToInt32(txt_rate.Text) + System.Convert.ToInt32(txt_Extra.Text) + System.Convert.ToInt32(Ins_amount.Text);
                txt_payable_amount.Text = totalCharges.ToString();

                // The count typed for this document is added to the running total; for example, a
                // total of 2 plus 3 gives 5. A blank count sets the total to 0.
                var nodocs = (!string.IsNullOrEmpty(txt_prod_docs.Text.Trim())) ? System.Convert.ToInt32(txt_prod_docs.Text) + System.Convert.ToInt32(txt_NoDocs.Text) : 0;
                txt_NoDocs.Text = nodocs.ToString();

                CalculateNoncoreRates();

                cmb_prod.SelectedIndex = -1;
                txt_charges.Text = "";
                txt_amt.Text = "";
                // The handler is detached while the count is reset to 1, so the reset does not
                // recompute txt_amt, which was just cleared.
                txt_prod_docs.TextChanged -= this.txt_prod_docs_TextChanged;
                txt_prod_docs.Text = "1";
                txt_prod_docs.TextChanged += this.txt_prod_docs_TextChanged;
            }

            txt_dec_amt.Focus();
        }

        /// <summary>
        /// Removing a document subtracts its amount from txt_rate and its count from txt_NoDocs
        /// before the row goes. For example, rate 300 with a row amount of 120 leaves 180, and
        /// count 5 with a row count of 2 leaves 3. Only vendor 31 gets the payable amount rebuilt
        /// here.
        /// </summary>
        private void dg_docs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dg = (DataGridView)sender;

                if (dg.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    int selectedProductId = Convert.ToInt32(dg.CurrentRow.Cells[0].Value);
                    int selectedProductAmt = Convert.ToInt32(dg.CurrentRow.Cells[3].Value);
                    int totalAmount = Convert.ToInt32(Convert.ToDouble(txt_rate.Text));
                    int payableAmount = Convert.ToInt32(Convert.ToDouble(txt_payable_amount.Text));

                    int newAmount = totalAmount - selectedProductAmt;
                    txt_rate.Text = Convert.ToInt32(newAmount).ToString();

                    int docCount = Convert.ToInt32(txt_NoDocs.Text);
                    int selectedProductCount = Convert.ToInt32(dg.CurrentRow.Cells[2].Value);
                    int newDocCount = docCount - selectedProductCount;
                    txt_NoDocs.Text = Convert.ToInt32(newDocCount).ToString();

                    if ((int)cmb_vendor.SelectedValue == 31)
                    {
                        int amount_payable = Convert.ToInt32(txt_leop_charges.Text.ToString()) + Convert.ToInt32(txt_Extra.Text.ToString()) + Convert.ToInt32(txt_rate.Text) + Convert.ToInt32(Ins_amount.Text);
                        txt_payable_amount.Text = Convert.ToInt32(amount_payable).ToString();
                    }

                    dg_docs.Rows.RemoveAt(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void comboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void cmb_prod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_prod_docs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void btnAddDocs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void rdo_Ni_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void rdo_ins_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Non-numeric text cancels validation. A count of zero or less only shows a message and
        /// moves focus to txt_NoDocs.
        /// </summary>
        private void txt_prod_docs_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_prod_docs.Text.ToString()))
            {
                MessageBox.Show("Please Enter Number");
                e.Cancel = true;
            }
            else
            {
                if (Convert.ToInt32(txt_prod_docs.Text) <= 0)
                {
                    MessageBox.Show("Value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txt_NoDocs.Focus();
                }
            }
        }

        /// <summary>
        /// An empty product choice is reported only while no document has been added. Validation is
        /// not cancelled, so focus can still leave.
        /// </summary>
        private void cmb_prod_Validating(object sender, CancelEventArgs e)
        {
            if (cmb_prod.SelectedIndex == -1)
            {
                if (dg_docs.Rows.Count == 0)
                {
                    MessageBox.Show("Please Select Document");
                    cmb_prod.Focus();
                }
            }
        }

        private void dg_docs_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Changes to the declared value recompute the insurance amount, and any exception is
        /// ignored here.
        /// </summary>
        private void txt_dec_amt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calculateInsuranceAmount();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leaving the apostille country box with nothing selected cancels validation, which holds
        /// focus there until a country is chosen.
        /// </summary>
        private void cmb_countries_apost_Validating(object sender, CancelEventArgs e)
        {
            if (cmb_countries_apost.SelectedIndex == -1)
            {
                Interaction.MsgBox("Please select Apostille country");
                e.Cancel = true;
            }
        }

        private void txtVasAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Only control keys and digits are accepted, so typed VAS amounts stay whole numbers, as
        /// btnAddVas_Click parses them with Convert.ToInt32.
        /// </summary>
        private void txtVasAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void groupBoxVas_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A service type must be chosen first; without one, a message is shown and nothing is
        /// recalculated. For the SpeedAttest vendor the rate is the count times 25, so 4 documents
        /// give 100, and CalculateNoncoreRates then runs for every vendor.
        /// </summary>
        private void txt_NoDocs_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmb_ship_type.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select service type");
                    cmb_ship_type.Focus();
                    return;
                }
                else if ((int)cmb_vendor.SelectedValue == (int)NonCoreAttestedVendor.SpeedAttest)
                {
                    double amt = (!string.IsNullOrEmpty(txt_NoDocs.Text)) ? Convert.ToDouble(txt_NoDocs.Text) * 25 : 0;
                    txt_rate.Text = amt.ToString();
                }
                CalculateNoncoreRates();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_NoDocs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Non-numeric text cancels validation, while a count of zero or less only warns and
        /// refocuses this box.
        /// </summary>
        private void txt_NoDocs_Validating(object sender, CancelEventArgs e)
        {
            if (!Information.IsNumeric(txt_NoDocs.Text.ToString()))
            {
                MessageBox.Show("Please Enter Number");
                e.Cancel = true;
            }
            else
            {
                if (Convert.ToInt32(txt_NoDocs.Text) <= 0)
                {
                    MessageBox.Show("Value should be greater than 0", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txt_NoDocs.Focus();
                }
            }
        }

        /// <summary>
        /// Only digits and control keys are accepted, which matches the integer parsing in
        /// txt_NoDocs_Validating.
        /// </summary>
        private void txt_NoDocs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txt_chq_no_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void cmb_bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_chq_date_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_chq_amt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Only digits and control keys pass, so typed cheque amounts are whole numbers.
        /// </summary>
        private void txt_chq_amt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txt_chq_amt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cheque numbers take digits and control keys only.
        /// </summary>
        private void txt_chq_no_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The designer's component container is released only when disposing from code, and then
        /// Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
