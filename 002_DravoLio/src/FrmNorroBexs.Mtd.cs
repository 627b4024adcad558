/*
 * Runs the event logic of a shipment-entry form. It removes product rows and recomputes the amount
 * boxes, loads product prices and categories, and fills the SMS text. It also toggles the MTD
 * option and its fixed charge, validates the address, consignee mobile and delivery date, and
 * switches between domestic and international product lists. Amounts live in text boxes formatted
 * "N2", so each handler parses the current values, computes, and writes formatted text back. The
 * date picker enables or disables the MTD checkbox, the checkbox shows the time combo, and the
 * combo sets the MTD amount and calls CalculateMTDInGross. Fields such as mh, is_intl and the
 * product lists are shared across the partial class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using eDAL;
using DravoLio;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;

namespace DravoLio
{
    public partial class FrmNorroBexs : Form 
    {
        #region Regext
        /// <summary>
        /// Undoes one product line when its grid button is clicked: subtracts the row from the
        /// amount boxes, removes it, then resets or recomputes the GST and service fields.
        /// </summary>
        private void dg_Products_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var grid = (DataGridView)sender;
                // Only button columns on data rows act; header clicks have RowIndex -1.
                if (grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
    
                    // Cell 4 holds the item count and cell 5 the row amount, which includes 200
                    // per item of service charge. For count 2, amount 1500 and products total
                    // 5000, the products total becomes 5000 - (1500 - 400) = 3900, and the service
                    // amount drops by 400.
                    int DeleteProduccount = Convert.ToInt32(grid.CurrentRow.Cells[4].Value);
                    int DeleteProduceAmount = Convert.ToInt32(grid.CurrentRow.Cells[5].Value);
                    // The boxes hold "N2" text such as "1,234.00", so it is parsed as double
                    // first; Convert.ToInt32 then rounds to the nearest integer, with halves going
                    // to even.
                    int ExitingProductAmount = Convert.ToInt32( Convert.ToDouble(txtProductsAmount.Text));
                    int ExitingNorroBexAmount = Convert.ToInt32(Convert.ToDouble(txt_Amount.Text));
                    int NewProductAmount = ExitingProductAmount - (DeleteProduceAmount - DeleteProduccount * 200);
                    LeopardsServiceAmount = LeopardsServiceAmount - DeleteProduccount*200;
                    int NewNorroBexAmount = ExitingNorroBexAmount - DeleteProduceAmount;
                    txtProductsAmount.Text = Convert.ToDouble(NewProductAmount).ToString("N2");
                    // The displayed total leaves out the extra and MTD amounts, so both boxes must
                    // hold numbers or this line throws.
                    txtTotalProductAmountWithLeopardsService.Text = Convert.ToDouble(NewNorroBexAmount-Convert.ToDouble(txt_Extra.Text)-Convert.ToDouble(txt_Mtd_Amount.Text)).ToString("N2");
                    txt_Amount.Text= Convert.ToDouble(NewNorroBexAmount).ToString("N2");
                    txtQty.Text = "1";
                    txtProductPrice.Text = "";
                    dg_Products.Rows.RemoveAt(e.RowIndex);
                    // With no lines left, the city can be changed again and the GST and service
                    // boxes start from zero; otherwise the city stays locked and GST is
                    // recalculated from the remaining rows.
                    if (dg_Products.Rows.Count == 0)
                    {
                        cmb_City.Enabled = true;
                        txtProductNetAmount.Text = "0";
                        txtProductGst.Text = "0";
                        txtLeopardsService.Text = "0";
                        txtLeopardsGst.Text = "0";
                        txt_mtd_date.Enabled = true;
                    }
                    else
                    {
                        cmb_City.Enabled = false;
                        CalculateGstProductAndLeopardsService();
                    }
                   
                }

            }
            catch (Exception ex)
            {
                // Steps already done before an exception stay applied. The row is removed only if
                // every earlier line succeeded.
                MessageBox.Show(ex.Message);
            }
        }

       
       
        private void cmb_Products_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Refreshes the products of the selected category. The list is cleared and downloaded
        /// again only when UpdatedSelectedCategory returns true.
        /// </summary>
        private void picDownloadProducts_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmb_Category.SelectedValue != null)
                {
                    var iSelectedValue = Convert.ToInt32(cmb_Category.SelectedValue);
                    if (UpdatedSelectedCategory(iSelectedValue) == true)
                    {
                        cmb_Category.Focus();
                        cmb_Category.SelectedValue = iSelectedValue;
                        // Detaching the data source leaves the product combo empty until
                        // DownloadProductUsingAPI fills it again.
                        cmb_Products.DataSource = null;
                        DownloadProductUsingAPI();
                        MessageBox.Show("Successfully Updated");
                    }

                }
                else
                {
                    MessageBox.Show("Please Select the Category");
                    cmb_Category.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Passes true as the second argument to PrintSlip, then clears the box for the next entry.
        /// </summary>
        private void cmd_Reprint_Click(object sender, EventArgs e)
        {
            PrintSlip(txt_Reprint.Text, true);
            txt_Reprint.Text = "";
            txt_Reprint.Focus();

        }

        #endregion

        private void cmb_Msg_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Smsv;
            try
            {
                if (cmb_Msg.SelectedIndex > -1)
                {
                    // FirstOrDefault gives null when no message matches, and assigning null to a
                    // TextBox's Text shows an empty box.
                    Smsv = listNorroBexSms.Where(GetPredicatSms).Select(GetMesgeText).FirstOrDefault();
                    txtMsg.Text = Smsv;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region MTD
        /// <summary>
        /// Any chosen time sets the fixed MTD charge of 400.0. Clearing the selection sets it to 0,
        /// and the gross is recalculated either way.
        /// </summary>
        private void cmb_mtd_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool IsMTD=false;

            try
            {
                if (cmb_mtd_time.SelectedIndex > -1)
                {
                    txt_Mtd_Amount.Text = "400.0";
                    IsMTD = true;
                    
                }
                else
                {
                    txt_Mtd_Amount.Text = "0";
                    cmb_mtd_time.SelectedIndex = -1;
                    IsMTD = false;
                }
                CalculateMTDInGross(IsMTD); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checking only shows the time combo; the charge is applied once a time is picked.
        /// Unchecking zeroes the charge and hides the combo.
        /// </summary>
        private void chkMtd_CheckStateChanged(object sender, EventArgs e)
        {
            bool IsMTD = false;
            try
            {
                if (chkMtd.Checked == true)
                {
                    cmb_mtd_time.Visible = true;
                    cmb_mtd_time.Focus();
                }
                else
                {
                    txt_Mtd_Amount.Text = "0";
                    // Changing the index can raise the combo's SelectedIndexChanged handler, which
                    // also recalculates with false.
                    cmb_mtd_time.SelectedIndex = -1;
                    cmb_mtd_time.Visible = false;
                    chkMtd.Checked = false;
                    CalculateMTDInGross(IsMTD);
                    IsMTD = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Resets all MTD controls. The checkbox is shown only when a city is selected and that
        /// city appears in the MTD destination list, which is fetched again on each call.
        /// </summary>
        public void ClearMtd()
        {
            chkMtd.Checked = false;
            txt_Mtd_Amount.Text = "0";
            cmb_mtd_time.SelectedIndex = -1;
            MtdHelper mtdHelper = new MtdHelper();
            List<MtdCity> listMtdCity = mtdHelper.getMtdDestForNorroBex();
            if(cmb_City.SelectedIndex > -1)
            {
                bool city = listMtdCity.Any(GetPredicatMtdCity);
                if (city)
                {
                    chkMtd.Checked = false;
                    chkMtd.Visible = true;
                }
                else
                {
                    chkMtd.Checked = false;
                    chkMtd.Visible = false;
                    cmb_mtd_time.SelectedIndex = -1;
                    cmb_mtd_time.Visible = false;
                }
            }
            else
            {
                chkMtd.Checked = false;
                chkMtd.Visible = false;
                cmb_mtd_time.SelectedIndex = -1;
                cmb_mtd_time.Visible = false;
            }
        }

        /// <summary>
        /// Fills the price from the product whose VariantId matches the selected value. If none
        /// matches, prod is null and the resulting exception appears as a message.
        /// </summary>
        private void cmb_Products_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (cmb_Products.SelectedIndex > -1)
                {
                    
                    var product = Convert.ToInt64(cmb_Products.SelectedValue.ToString());
                    var prod = listnorrobexprod.Where(p => p.VariantId == product).FirstOrDefault();
                    txtProductPrice.Text = Convert.ToString(prod.Price);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }


        private void cmb_Category_Validating(object sender, CancelEventArgs e)
        {
        }

        
        /// <summary>
        /// Blank or whitespace-only input and input under 25 characters both cancel validation,
        /// keeping focus in the box. The length count includes spaces.
        /// </summary>
        private void txt_FromAdd_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
           
            if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
                if (textBox.Text.Length < 25)
                {
                    MessageBox.Show("Minimum Address length 25 Required");
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("Address Required");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the form, then rebinds the category and product combos to the list for the chosen
        /// mode. Domestic uses only products whose IsActive string is "True"; international uses
        /// its own list.
        /// </summary>
        private void rdoButton_CheckChanged(object sender, EventArgs e)
        {
            From_Clear();
            List<Product> prodList=null;
            if (rdoDom.Checked == true)
            {
                prodList = listnorrobexprod.Where(p => p.IsActive == "True").ToList();
                groupBox7.Enabled = true;
                is_intl = false;
                txt_Mobto.Visible = true;
                txt_cons_mob.Visible = false;
                txt_cons_mob.Text = "";
            }
            if(rdoIntl.Checked == true)
            {
                prodList = listnorrobexprodIntl;
                groupBox7.Enabled = false;
                is_intl = true;
                txt_Mobto.Visible = false;
                // International mode hides this box and sets it to a fixed "03".
                txt_Mobto.Text = "03";
                txt_cons_mob.Visible = true;
            }
            // Both combos are detached before ComboloadDestination runs. If neither radio is
            // checked, prodList stays null.
            cmb_Category.DataSource = null;
            cmb_Products.DataSource = null;           
            ComboloadDestination(prodList);
        }
        
        /// <summary>
        /// Checks the chosen delivery date. It decides whether MTD may be offered and adds or
        /// removes the consignee SMS service line to match.
        /// </summary>
        private void txt_mtd_date_ValueChanged(object sender, EventArgs e)
        {

            VASHelper vh = new VASHelper();
            List<VAS> listVas = vh.getAllVas();

            bool isMtdHoliday = mh.IsHoliday(txt_mtd_date.Value.ToString("yyyy-MM-dd"));
            string day = txt_mtd_date.Value.DayOfWeek.ToString();

            // The message is shown, but the Sunday date stays in the picker;
            // txt_mtd_date_Validating then blocks leaving the control.
            if (is_intl && day == "Sunday")
            {
                MessageBox.Show("Sunday Delivery not allowed for International Gifwift.");
                txt_mtd_date.Focus();
            }
            else
            {
                bool IsSms = false;
                for (int i = 0; i < dg_vas.Rows.Count; i++)
                {
                    if (dg_vas.Rows[i].Cells[0].Value.ToString().Equals("19"))    //SMS to Consignee
                    {
                        IsSms = true;
                    }
                }

                int holidaycount = 0;
                // The window runs from tomorrow through two days later, three days in all. Each
                // Sunday or holiday in it pushes the last MTD-eligible date one day further.
                DateTime baseTodayDate = System.DateTime.Now.Date.AddDays(1);
                DateTime after7Days = baseTodayDate.AddDays(2);


                List<DateTime> dates = new List<DateTime>();

                for (DateTime date = baseTodayDate; date <= after7Days; date = date.AddDays(1))
                    dates.Add(date);

                foreach (var loopdate in dates)
                {
                    if (loopdate.DayOfWeek.ToString() == "Sunday")
                    {
                        holidaycount = holidaycount + 1;
                    }
                    else
                    {
                        if (mh.IsHoliday(loopdate.ToString("yyyy-MM-dd")))
                        {
                            holidaycount = holidaycount + 1;
                        }
                    }
                }
                // Example: on a Friday the window is Saturday to Monday. Sunday counts once, so
                // the limit is Saturday + 3 = Tuesday, if Monday is not a holiday.
                var selectdate = baseTodayDate.Date.AddDays(2 + holidaycount);

                // No MTD on a Sunday or holiday delivery date. Domestic consignments get the SMS
                // service line instead, added only when the grid lacks it.
                if (isMtdHoliday || day == "Sunday")
                {
                    chkMtd.Enabled = false;
                    chkMtd.Checked = false;
                    cmb_mtd_time.SelectedIndex = -1;

                    if (!is_intl)
                    {
                        if (!IsSms)
                        {
                            var vas = listVas.Where(v => v.Id == 19).FirstOrDefault();
                            dg_vas.Rows.Add(19, vas.Title, vas.Vas_Code, vas.LocalVas);

                            // Replaces column 4 of the new row with a read-only, greyed text cell,
                            // so this automatic line cannot be edited there.
                            DataGridViewCell cell =
                            dg_vas[4, dg_vas.Rows.Count - 1] =
                            new DataGridViewTextBoxCell();
                            cell.ReadOnly = true;
                            cell.Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                            // Totals and GST are recomputed after the row changes so the amount
                            // boxes stay in step with the grid.
                            CalculateTotalVas();
                            CalculateVASGst();
                        }
                    }
                }
                else
                {
                    DateTime Disdate = txt_mtd_date.Value.Date;
                    // MTD is allowed only for dates after today and no later than the computed
                    // limit.
                    if (Disdate > System.DateTime.Now.Date && Disdate <= selectdate)
                    {
                        chkMtd.Enabled = true;
                    }
                    else
                    {
                        chkMtd.Enabled = false;
                        chkMtd.Checked = false;
                        cmb_mtd_time.SelectedIndex = -1;
                    }

                    // On a working date, the first SMS service row found is removed. The loop
                    // stops there because removal shifts the later indices.
                    for (int i = 0; i < dg_vas.Rows.Count; i++)
                    {
                        if (dg_vas.Rows[i].Cells[0].Value.ToString().Equals("19"))    //SMS to Consignee
                        {
                            dg_vas.Rows[i].ReadOnly = false;
                            dg_vas.Rows.RemoveAt(i);
                            CalculateTotalVas();
                            CalculateVASGst();
                            break;
                        }
                    }
                }
            }
        }

        #region KeyDown 

        /// <summary>
        /// Enter moves focus to the next control instead of being handled as a key press.
        /// </summary>
        private void rdoDom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void rdoIntl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }
        #endregion

        private void txt_cons_mob_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as backspace reach the box.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) || (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_cons_mob_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }

        private void txt_cons_mob_Validated(object sender, EventArgs e)
        {
            // For any number except "03111111111", the consignee's phone, name and address are
            // filled from dtConsingee.
            if (!((TextBox)sender).Text.Equals("03111111111"))
            {
                // Single quotes are doubled so the typed number cannot break the DataTable.Select
                // filter string.
                var ConsigneeInfo = dtConsingee.Select("mobile_to='" + txt_cons_mob.Text.Replace("'", "''") + "'").FirstOrDefault();
                if (ConsigneeInfo != null)
                {
                    txt_Phto.Text = ConsigneeInfo["ph_to"].ToString();
                    // The patterns are literal backslash-r-backslash-n text, not line-break
                    // characters, so only that stored text is stripped.
                    txt_ToName.Text = ConsigneeInfo["Name_to"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                    txt_AddTo.Text = ConsigneeInfo["add_to"].ToString().Replace("\\r\\n", "").Replace("\\n\\r", "");
                }
            }
        }

        /// <summary>
        /// Empty or whitespace-only input cancels validation, so focus cannot leave the box.
        /// </summary>
        private void txt_cons_mob_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
               
               
            }
            else
            {
                MessageBox.Show("Consignee contact required");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Cancelling keeps focus on the picker until an international consignment has a non-Sunday
        /// date.
        /// </summary>
        private void txt_mtd_date_Validating(object sender, CancelEventArgs e)
        {
            bool isMtdHoliday = mh.IsHoliday(txt_mtd_date.Value.ToString("yyyy-MM-dd"));
            string day = txt_mtd_date.Value.DayOfWeek.ToString();
            if (is_intl && day == "Sunday")
            {
                MessageBox.Show("Sunday Delivery not allowed for Internationl Gifwift.");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
