/*
 * Event handlers that drive the form's value-added-service (VAS) and product sections. Choosing a
 * VAS prices it by comparing the destination city and zone with the branch's own city and zone.
 * Adding a VAS checks same-day, midnight and Sunday/holiday rules against each other and against
 * rows already in dg_vas. Adding or removing a VAS clears the product grid and its totals and
 * resets the delivery date, so products are added after the VAS set is settled. Validating a city
 * fills the category list from the cached product list, picking a category loads products, and
 * adding a product appends or merges grid rows and locks the city and date.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using eDAL;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Data;


namespace DravoLio {
    public partial class FrmNorroBexs : Form {
        /// <summary>
        /// Fills the VAS amount box with the tier that matches the route. The local amount applies
        /// when destination and branch are the same city, or both are among city ids 1202 and 486.
        /// Otherwise the same-zone or different-zone amount applies, chosen by comparing the branch
        /// zone with the destination zone found below. The box is editable only when the VAS needs
        /// verification, and btnAddVas_Click then treats that amount as a minimum.
        /// </summary>
        private void cmb_vas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VASHelper vs = new VASHelper();
                var vasobj = vs.getAllVas();
                CityHelper ct = new CityHelper();
                var clients = ct.getAllClients(true);
                if (cmb_vas.SelectedIndex > -1)
                {
                    int vas = Convert.ToInt32(cmb_vas.SelectedValue.ToString());

                    // Only the exact string "Y" in IsVarifyRequired unlocks the amount box at the
                    // end of this handler.
                    var varify = vasobj.Where(x => x.Id == vas).Select(z => z.IsVarifyRequired).FirstOrDefault();

                    var vasz = vasobj.Where(x => x.Id == vas).FirstOrDefault();
                    // Finds the destination zone name. A zone whose CityId is the branch city is
                    // compared by the branch code, and other zones by their Name. The destination
                    // side is the branch code when the chosen city is the branch city, otherwise
                    // the cityName of the matching client. zo is null when no zone matches.
                    var zo = listZones.Where(x => (string)(x.CityId == comFunction.d_city_id ? comFunction.d_Branch_Code : x.Name) == (string)(cmb_City.SelectedValue.ToString() == comFunction.d_city_id ? comFunction.d_Branch_Code : clients.Where(c => c.cityId == Convert.ToInt32(cmb_City.SelectedValue.ToString())).Select(c => c.cityName).FirstOrDefault())).Select(x => x.Name).FirstOrDefault();
                    // The tests run in order, so the 1202/486 pair and the same-city case take the
                    // local amount before zones are compared. A null zo with a non-null branch
                    // zone falls to the different-zone amount.
                    if ((Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 486) && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202))
                        txtVasAmount.Text = vasz.LocalVas.ToString();
                    else if (Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        txtVasAmount.Text = vasz.LocalVas.ToString();
                    else if (comFunction.zone == zo)
                        txtVasAmount.Text = vasz.SameZoneVas.ToString();
                    else if (comFunction.zone != zo)
                        txtVasAmount.Text = vasz.DifferentZoneVas.ToString();

                    if (varify == "Y")
                        txtVasAmount.Enabled = true;
                    else
                        txtVasAmount.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // A null city selection, or no VAS with the chosen id (vasz then null), throws
                // before the box is set, so the box keeps its previous text.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// On leaving the city box, builds the category list for the chosen shipment type and city
        /// from listnorrobexprod. It keeps active products outside the VARIANTS category whose
        /// ProductCityId is the chosen city or 0. Categories are de-duplicated by Id and bound to
        /// cmb_Category only when it has no selection or no items, so an existing category choice
        /// survives re-validation.
        /// </summary>
        private void cmb_City_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
               
                if (cmb_City.SelectedIndex == -1)
                    return;
                CityHelper ct = new CityHelper();
                // Throws when no shipment type is selected, and the catch shows that as a message.
                var shptype = cmb_ship_type.SelectedValue.ToString();

                List<Product> list = listnorrobexprod.Where(x => x.ShipmentType == shptype && x.IsActive == "Y" && x.CategoryName != "VARIANTS" && (x.ProductCityId == Convert.ToInt32(cmb_City.SelectedValue.ToString()) || x.ProductCityId == 0)).ToList();

                // When no product matches, the user is told and the whole form is closed.
                if (list == null || list.Count <= 0)
                {
                    MessageBox.Show("No Category against this City!");
                    this.Close();
                }
                List<Category> li = list.Select(x => new Category()
                {
                    Id = x.CategoryId,
                    IsActive = "Y",
                    Name = x.CategoryName,

                }).ToList();

                // Grouping collapses repeats: three variants in category 5 give one entry with Id
                // 5 and the first variant's category name. IsActive is not carried into the
                // grouped items.
                li = li.GroupBy(item => item.Id, (key, group) =>
                                         new Category
                                         {
                                             Id = key,

                                             Name = group.Select(t => t.Name).FirstOrDefault()
                                         }).ToList();
                // The handler is detached while binding because setting DataSource selects the
                // first item and raises SelectedIndexChanged. That would call
                // DownloadProductUsingAPI for a category the user never picked before
                // SelectedIndex is set back to -1.
                if (cmb_Category.SelectedIndex == -1)
                {
                    cmb_Category.SelectedIndexChanged -= new EventHandler(cmb_Category_SelectedIndexChanged);
                    cmb_Category.DisplayMember = "Name";
                    cmb_Category.ValueMember = "Id";
                    cmb_Category.DataSource = li;
                    cmb_Category.SelectedIndex = -1;

                    cmb_Category.SelectedIndexChanged += new EventHandler(cmb_Category_SelectedIndexChanged);
                }
                else if (cmb_Category.Items.Count <= 0)
                {
                    cmb_Category.DisplayMember = "Name";
                    cmb_Category.ValueMember = "Id";
                    cmb_Category.DataSource = li;
                    cmb_Category.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the typed consignment number with the booking helper. Only a number found with
        /// status "CB" is accepted and reformatted. A number found with any other status, or not
        /// found at all, cancels validation and keeps focus in the box.
        /// </summary>
        private void txt_cnno_Validating(object sender, CancelEventArgs e)
        {
            System.Data.DataTable dt = null;
            BookingHelper bk = new BookingHelper();


            if (string.IsNullOrEmpty(txt_cnno.Text.Trim()))
                return;

            // The key is the branch city code followed by the digits: "12-345" loses its dash to
            // "12345", is padded to "000012345", and the city code is prefixed.
            dt = bk.Check_CN_Exist(comFunction.d_City_code + txt_cnno.Text.Replace("-", "").PadLeft(9, '0'), comFunction.d_city_id);

            if (dt.Rows.Count > 0)
            {
                // Any status other than "CB" counts as already booked.
                if (dt.Rows[0]["status"].ToString() != "CB")
                {
                    MessageBox.Show("Consignment No already Booked");
                    e.Cancel = true;
                    txt_cnno.Select();

                }
                else
                {
                    // For "000012345", a dash goes at index 3 and then at index 7 (counted after
                    // the first dash), giving "000-012-345".
                    string txt = txt_cnno.Text.Replace("-", "").PadLeft(9, '0');
                    txt = txt.Insert(3, "-").Insert(7, "-");
                    string val = txt;
                    txt_cnno.Text = val;
                }
            }
            else
            {
                // This compares the raw box text, so only an entry of exactly nine zeros gets the
                // range message; every other unknown number gets the invalid-number message.
                if (txt_cnno.Text == "000000000")
                {
                    MessageBox.Show("Please issue/download new consignment range.");
                    e.Cancel = true;
                }
                else
                {
                    MessageBox.Show("Please enter a valid Consignment No");
                    e.Cancel = true;
                    txt_cnno.Select();
                }

            }

        }

        /// <summary>
        /// Adds the selected VAS to dg_vas after a chain of rules, each of which shows a message,
        /// refocuses and returns without changing anything. Same-day delivery (id 17) needs a
        /// server time on today's date before noon. Midnight delivery (id 20) is limited to four
        /// destination city ids, and the Sunday/holiday VAS (id 19) to a Sunday or holiday date.
        /// Duplicates and same-day combined with Sunday or midnight are then refused, and editable
        /// amounts must meet the tier minimum. Finally the row is added, the product grid and
        /// totals are cleared, and the delivery date is reset.
        /// </summary>
        private void btnAddVas_Click(object sender, EventArgs e)
        {

            try
            {
                
                VASHelper vs = new VASHelper();

                var vasobj = vs.getAllVas();
                CityHelper ct = new CityHelper();
                var clients = ct.getAllClients(true);
                // Uses the same zone lookup as cmb_vas_SelectedIndexChanged. It runs before the
                // VAS selection check, so a null city selection can throw here even when no VAS is
                // chosen.
                var zon = listZones.Where(x => (string)(x.CityId == comFunction.d_city_id ? comFunction.d_Branch_Code : x.Name) == (string)(cmb_City.SelectedValue.ToString() == comFunction.d_city_id ? comFunction.d_Branch_Code : clients.Where(c => c.cityId == Convert.ToInt32(cmb_City.SelectedValue.ToString())).Select(c => c.cityName).FirstOrDefault())).Select(x => x.Name).FirstOrDefault();
                if (cmb_vas.SelectedIndex > -1)
                {

                    // Turning off the new-row placeholder keeps the loop below to real rows; a
                    // placeholder's null cells would throw on ToString.
                    dg_vas.AllowUserToAddRows = false;
                    int vas = Convert.ToInt32(cmb_vas.SelectedValue.ToString());
                    string vastt = ((VAS)cmb_vas.SelectedItem).Title;
                    string vascode = ((VAS)cmb_vas.SelectedItem).Vas_Code;

                    var dd_ = txt_mtd_date.Value;
                    var dateMtd = dd_.ToString("yyyy-MM-dd");
                    var dday_ = txt_mtd_date.Value;
                    var dayOfWeekmtd = dday_.DayOfWeek.ToString();
                    // cc is the IsHoliday result for the delivery date formatted as yyyy-MM-dd;
                    // among the rules here, only the Sunday/holiday one reads it.
                    var cc = mh.IsHoliday(dateMtd);
                    // Each special rule needs both the id and the title or code to match, so id 17
                    // with a different title skips the same-day checks.
                    if (vas == 17)
                    {
                        if (vastt == "SAME DAY DELIVERY")
                        {
                            progressBarGetApi.Visible = true;

                            BookingHelper bkh = new BookingHelper();
                            // The progress bar is shown only around this server call, and the
                            // catch hides it again if the call throws.
                            var serDate = bkh.getLeopardsServerDateTime();
                            progressBarGetApi.Visible = false;
                            if (string.IsNullOrEmpty(serDate))
                            {
                                MessageBox.Show("Please check your internet for same day service!");
                                return;
                            }

                            // The server time must fall on the local machine's date, compared as
                            // dd-MM-yyyy strings. The "PM" test then refuses same-day whenever the
                            // returned text carries an afternoon PM marker.
                            DateTime serdate = Convert.ToDateTime(serDate);
                            var serverdate = serdate.ToString("dd-MM-yyyy");
                            if (serverdate != DateTime.Now.ToString("dd-MM-yyyy"))
                            {
                                MessageBox.Show("Your System Date is incorrect");
                                cmb_vas.Focus();
                                return;

                            }
                            else if (serDate.Contains("PM"))
                            {
                                MessageBox.Show("Same Day Delivery is not Allowed After 12:00 PM");
                                cmb_vas.Focus();
                                return;
                            }
                        }
                    }
                    if (vas == 20)
                    {
                        if (vastt == "MIDNIGHT DELIVERY")
                        {
                            if (cmb_City.SelectedValue != null)
                            {
                                // The four listed city ids fall through to break; any other
                                // destination id stops the add.
                                switch (Convert.ToInt32(cmb_City.SelectedValue))
                                {
                                    case 789:
                                    case 592:
                                    case 486:
                                    case 1202:
                                        break;
                                    default:
                                        MessageBox.Show("Mid Night Delivery Only allowed in LHR | ISB | RWP | KHI ");
                                        cmb_vas.Focus();
                                        return;
                                }

                            }
                        }
                    }
                    if (vas == 19)
                    {
                        if (vascode == "GSHD")
                        {
                            // Allowed when the delivery date is a Sunday or a holiday; for
                            // example, a Monday that is not a holiday is refused.
                            // DayOfWeek.ToString gives the English enum name whatever the culture.
                            if (dayOfWeekmtd != "Sunday" && cc == false)
                            {
                                MessageBox.Show("SUNDAY/HOLIDAY VAS only allowed on sunday or holiday delivery");
                                cmb_vas.Focus();
                                return;
                            }
                        }
                    }


                    // vsobj carries the verification flag that decides below whether the typed
                    // amount must meet a minimum.
                    var vsobj = vasobj.Where(x => x.Id == vas).Select(z => z.IsVarifyRequired).FirstOrDefault();
                    var vasType = vasobj.Where(x => x.Id == vas).Select(z => z.VasType).FirstOrDefault();
                    var vasz = vasobj.Where(x => x.Id == vas).FirstOrDefault();
                    DateTime dtt = DateTime.Now;
                    // Column 0 holds the VAS id and column 2 the VAS code, matching the order of
                    // dg_vas.Rows.Add below. A repeated id is refused, and a GSSD row blocks ids
                    // 19 and 20. An existing 19 or 20 row blocks id 17, so the pairing is refused
                    // in either order when the same-day row carries code GSSD.
                    foreach (DataGridViewRow dgv in dg_vas.Rows)
                    {
                        int vid = Convert.ToInt32(dgv.Cells[0].Value.ToString());
                        if (Convert.ToInt32(dgv.Cells[0].Value.ToString()) == vasz.Id)
                        {
                            MessageBox.Show("VAS already added");
                            cmb_vas.Focus();
                            return;

                        }
                        else if (Convert.ToString(dgv.Cells[2].Value.ToString()) == "GSSD")
                        {
                            if (vasz.Id == 19 || vasz.Id == 20)
                            {
                                MessageBox.Show("Same Day delivery exist so you can't add Sunday And midnight Delivery");
                                cmb_vas.Focus();
                                return;
                            }
                        }
                        if (vid == 19 || vid == 20)
                        {
                            if (vasz.Id == 17)
                            {
                                MessageBox.Show("Same Day delivery is not allowed with sunday and midnight");
                                cmb_vas.Focus();
                                return;
                            }
                        }

                    }

                    // Only an empty box is refused here. Non-numeric text reaches Convert.ToInt32
                    // below when the amount is checked, and the catch shows the error.
                    if (txtVasAmount.Text == "")
                    {
                        MessageBox.Show("Please enter VAS amount.");
                        txtVasAmount.Select();
                        txtVasAmount.Focus();

                        return;

                    }
                    int cn = 0;
                    // Only verifiable amounts, the ones the user could edit, are checked against
                    // the tier minimum, chosen in the same order as when the box was filled. With
                    // a same-zone minimum of 150, 120 is refused and 150 accepted, since the test
                    // is strictly less than.
                    if (vsobj == "Y")
                    {
                        cn = dg_vas.Rows.Count;
                        if (((Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 1202 || Convert.ToInt32(cmb_City.SelectedValue.ToString()) == 486) && (Convert.ToInt32(comFunction.d_city_id) == 486 || Convert.ToInt32(comFunction.d_city_id) == 1202)) || Convert.ToInt32(comFunction.d_city_id) == Convert.ToInt32(cmb_City.SelectedValue.ToString()))
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < vasz.LocalVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + vasz.LocalVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();

                                return;

                            }
                        }
                        else if (comFunction.zone == zon)
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < vasz.SameZoneVas)
                            {

                                MessageBox.Show("VAS amount should be greater than " + vasz.SameZoneVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();

                                return;

                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(txtVasAmount.Text) < vasz.DifferentZoneVas)
                            {
                                MessageBox.Show("VAS amount should be greater than " + vasz.DifferentZoneVas);
                                txtVasAmount.Select();
                                txtVasAmount.Focus();

                                return;

                            }
                        }


                    }
                    else
                    {
                        cn = dg_vas.Rows.Count;
                    }



                    // SameDayDelivery is a form-level flag. It is set here when a GSSD VAS is
                    // added and cleared in dg_vas_CellContentClick when that row is removed.
                    // btnProdutAdd_Click reads it to date product rows today.
                    if (vasz.Vas_Code == "GSSD")
                    {
                        SameDayDelivery = true;
                    }
                    if (SameDayDelivery)
                        if (dg_Products.Rows.Count > 0)
                        {
                            AutoChangeDateInProductGrid();
                        }

                    // Cells are id, title, code and amount text, the column order that the
                    // duplicate check above and the removal handler read by index.
                    dg_vas.Rows.Add(vasz.Id, vasz.Title, vasz.Vas_Code, txtVasAmount.Text);
                    // A positive result together with a deliveryVasFound of zero resets the time-slot
                    // section. In every other case the time-slot checkbox is hidden.
                    int vasCount = CheckDeliveryAndOtherExistinVAS();

                    if (vasCount > 0 && this.deliveryVasFound == 0)
                    {
                        ClearMtd();
                        chkMtd.Checked = false;
                    }
                    else
                    {
                        chkMtd.Checked = false;
                        chkMtd.Visible = false;
                    }
                    // Product totals and rows are cleared after every VAS addition, so products
                    // must be re-added, and the city is unlocked for a new choice.
                    txtTotalProductAmountWithLeopardsService.Text = "0";
                    txtProductsAmount.Text = "0";
                    txtProductNetAmount.Text = "0";
                    txtProductGst.Text = "0";
                    txtLeopardsService.Text = "0";
                    txtLeopardsGst.Text = "0";
                    dg_Products.Rows.Clear();
                    dg_Products.Refresh();
                    cmb_City.Enabled = true;
                    // Same-day fixes the date to today and locks the picker; otherwise the
                    // earliest and default date is tomorrow. MinDate is set before Value because
                    // setting today's Value first would throw ArgumentOutOfRangeException while
                    // the old minimum is tomorrow.
                    if (SameDayDelivery)
                    {
                        txt_mtd_date.MinDate = DateTime.Now.Date;
                        txt_mtd_date.Value = DateTime.Now.Date;
                        txt_mtd_date.Enabled = false;
                    }
                    else
                    {
                        DateTime dt = DateTime.Today;
                        DateTime tomorrow = dt.AddDays(1);
                        txt_mtd_date.MinDate = tomorrow;
                        txt_mtd_date.Value = tomorrow;
                        txt_mtd_date.Enabled = true;
                    }
                    cmb_vas.SelectedIndex = -1;
                    txtVasAmount.Text = "";
                    CalculateTotalVas();
                    CalculateVASGst();

                }
                // Focus moves on whether or not a VAS was added: a shipment type whose text
                // contains SRDP goes to txt_FromMob, any other to the category list.
                if (cmb_ship_type.Text.Contains("SRDP"))
                {
                    txt_FromMob.Focus();
                }
                else
                {

                    cmb_Category.Focus();
                }
            }
            catch (Exception ex)
            {
                // Hides the progress bar in case the server date call threw while it was shown.
                progressBarGetApi.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Handles the remove button in dg_vas. The row's price is subtracted from the VAS total in
        /// txt_Extra, and the price and product amount from the grand total in txt_Amount. The row
        /// is then removed, and the time-slot section, product grid and delivery date are reset as
        /// after an addition. Removing the GSSD row clears SameDayDelivery, which reopens the date
        /// picker from tomorrow.
        /// </summary>
        private void dg_vas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var senderGrid = (DataGridView)sender;

                if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {

                    var vId = Convert.ToInt32(senderGrid.CurrentRow.Cells[0].Value);
                    int price = Convert.ToInt32(senderGrid.CurrentRow.Cells[3].Value);
                    // The N2 texts are parsed as double and then rounded to int, halves to even,
                    // so "1,250.50" becomes 1250 under a culture using comma grouping.
                    int vasAmount = Convert.ToInt32(Convert.ToDouble(txt_Extra.Text));
                    int prodAmount = Convert.ToInt32(Convert.ToDouble(txtTotalProductAmountWithLeopardsService.Text));
                    int amt = Convert.ToInt32(Convert.ToDouble(txt_Amount.Text));
                    int mtdAmt = Convert.ToInt32(Convert.ToDouble(txt_Mtd_Amount.Text));
                    // Example: txt_Extra 500.00, removed price 200, txt_Amount 1,700.00 and
                    // product amount 1,000 give a VAS total of 300.00 and a grand total of 1700 -
                    // 200 - 1000 = 500.00. The product share comes off because the product grid is
                    // cleared below.
                    int vasToal = vasAmount - price;
                    int total = amt - price - prodAmount;
                    txt_Extra.Text = Convert.ToDouble(vasToal).ToString("N2");
                    txt_Amount.Text = Convert.ToDouble(total).ToString("N2");
                    // Column 2 holds the VAS code; only removing the GSSD row ends same-day mode.
                    var name = Convert.ToString(senderGrid.CurrentRow.Cells[2].Value);
                    if (name == "GSSD")
                        SameDayDelivery = false;

                    dg_vas.Rows.RemoveAt(e.RowIndex);

                    var vasCount = CheckDeliveryAndOtherExistinVAS();
                    // Unlike the add handler, the else branch here also hides cmb_mtd_time.
                    if (vasCount > 0 && this.deliveryVasFound == 0)
                    {
                        ClearMtd();
                        chkMtd.Checked = false;
                    }
                    else
                    {
                        chkMtd.Visible = false;
                        chkMtd.Checked = false;
                        cmb_mtd_time.Visible = false;

                    }
                    // With the grid empty, the time-slot section is cleared whatever the result
                    // above.
                    if (dg_vas.Rows.Count == 0)
                    {
                        ClearMtd();
                        chkMtd.Checked = false;
                    }
                    // Only the GST is recalculated here; the VAS total was already adjusted by the
                    // subtraction above.
                    CalculateVASGst();
                    txtTotalProductAmountWithLeopardsService.Text = "0";
                    txtProductsAmount.Text = "0";
                    txtProductNetAmount.Text = "0";
                    txtProductGst.Text = "0";
                    txtLeopardsService.Text = "0";
                    txtLeopardsGst.Text = "0";
                    dg_Products.Rows.Clear();
                    dg_Products.Refresh();
                    cmb_City.Enabled = true;
                    if (SameDayDelivery)
                    {
                        txt_mtd_date.MinDate = DateTime.Now.Date;
                        txt_mtd_date.Value = DateTime.Now.Date;
                        txt_mtd_date.Enabled = false;
                    }
                    else
                    {
                        DateTime dt = DateTime.Today;
                        DateTime tomorrow = dt.AddDays(1);
                        txt_mtd_date.MinDate = tomorrow;
                        txt_mtd_date.Value = tomorrow;
                        txt_mtd_date.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Blank text passes. Typed text that matches no list item leaves SelectedIndex at -1 and
        /// keeps focus in the box.
        /// </summary>
        private void cmb_ship_type_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(cmb_ship_type.Text))
                return;

            if (cmb_ship_type.SelectedIndex == -1)
            {
                e.Cancel = true;
            }
        }



        /// <summary>
        /// Adds the chosen product variant to dg_Products, or, if the user agrees, adds the typed
        /// quantity to an existing row with the same category and variant. With a Sunday/holiday
        /// VAS present, the delivery date must be a Sunday or holiday. A new row is dated today
        /// when same-day is on and the product's ProductMinDeliveryDays is 1, otherwise with the
        /// picker date. The date picker is then locked, the city stays locked while rows exist, and
        /// totals and GST are recalculated.
        /// </summary>
        private void btnProdutAdd_Click(object sender, EventArgs e)
        {

            try
            {

                var date_ = txt_mtd_date.Value;
                bool cc = mh.IsHoliday(date_.ToString("yyyy-MM-dd"));

                if (SundayDeliveryExistInVAS())
                {
                    var date = txt_mtd_date.Value;
                    var dayName = date.DayOfWeek.ToString();

                    if (dayName != "Sunday" && cc == false)
                    {
                        MessageBox.Show("Only Sunday or Holiday Delivery is Allowed");
                        txt_mtd_date.Focus();
                        return;
                    }
                }


                if (!string.IsNullOrEmpty(txtQty.Text))
                {
                    if (cmb_Products.SelectedIndex > -1)
                    {
                        long prod_varn_id = Convert.ToInt64(cmb_Products.SelectedValue.ToString());
                        // productobj is null when the selected variant is missing from the cached
                        // list, and the property reads below then throw into the catch.
                        var productobj = listnorrobexprod.Where(x => x.VariantId == prod_varn_id).FirstOrDefault();

                        // Price times quantity: price 250 and qty 3 give 750. Non-integer text in
                        // either box throws and is reported by the catch.
                        int amt = Convert.ToInt32(txtProductPrice.Text) * Convert.ToInt32(txtQty.Text);
                        bool flagAddMore = false;
                        dg_Products.AllowUserToAddRows = false;
                        foreach (DataGridViewRow dgv in dg_Products.Rows)
                        {
                            // Rows match on column 0 (category id) and column 1 (variant id). Yes
                            // replaces quantity and amount with combined values at the current
                            // price: an existing 2 plus 3 at price 250 gives 5 and 1250. No
                            // abandons the whole add.
                            if (((Convert.ToInt32(dgv.Cells[0].Value.ToString())) == (productobj.CategoryId)) && ((Convert.ToInt64(dgv.Cells[1].Value.ToString())) == productobj.VariantId))
                            {
                                var result = MessageBox.Show("Are you want to add more Qty in Products", "Products", MessageBoxButtons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    int qty = Convert.ToInt32(dgv.Cells[4].Value);
                                    int totalqty = Convert.ToInt32(txtQty.Text) + qty;
                                    int totalamount = Convert.ToInt32(txtProductPrice.Text) * totalqty;
                                    dgv.Cells[4].Value = "";
                                    dgv.Cells[5].Value = "";
                                    dgv.Cells[4].Value = totalqty;
                                    dgv.Cells[5].Value = totalamount;
                                    flagAddMore = true;
                                }
                                else if (result == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                        if (!flagAddMore)
                        {
                            // The row's delivery date goes into column 6 as yyyy-MM-dd text.
                            if (SameDayDelivery && productobj.ProductMinDeliveryDays == 1)
                            {
                                dg_Products.Rows.Add(productobj.CategoryId, productobj.VariantId, productobj.ProductName, txtProductPrice.Text, txtQty.Text, amt, Microsoft.VisualBasic.Strings.Format(DateTime.Now, "yyyy-MM-dd"), productobj.CategoryName, productobj.Sku, productobj.ProductMinDeliveryDays);
                            }
                            else
                            {
                                dg_Products.Rows.Add(productobj.CategoryId, productobj.VariantId, productobj.ProductName, txtProductPrice.Text, txtQty.Text, amt, Microsoft.VisualBasic.Strings.Format(txt_mtd_date.Value, "yyyy-MM-dd"), productobj.CategoryName, productobj.Sku, productobj.ProductMinDeliveryDays);

                            }
                            txt_mtd_date.Enabled = false;
                        }
                        flagAddMore = false;

                        // The city can be changed again only once the product grid is empty.
                        if (dg_Products.Rows.Count == 0)
                        {
                            cmb_City.Enabled = true;
                        }
                        else
                        {
                            cmb_City.Enabled = false;
                        }
                        cmb_Products.SelectedIndex = -1;
                        txtProductPrice.Text = "";
                        // Quantity returns to 1 for the next product.
                        txtQty.Text = "1";
                        CalculateTotalProductAmount();
                        CalculateGstProductAndLeopardsService();
                    }
                    else
                    {
                        MessageBox.Show("Please Select the Required Product");
                        cmb_Products.Focus();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please Enter Qty");
                    txtQty.Select();
                    txtQty.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Runs only for a non-null selection; cmb_City_Validating detaches this handler while
        /// binding so the binding itself triggers no download.
        /// </summary>
        private void cmb_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_Category.SelectedValue != null)
                DownloadProductUsingAPI();


        }
    }
}
