/*
 * Holds the state and handlers for a COD discount booking form. Changing the shipment type clears
 * the discount, loads that type's weight, takes a new CN when the counter is zero or less on a
 * non-manual form, clears the MTD offer when a city is chosen, and then runs the weight validation
 * again. The numeric validators cancel the event when the text is not a number. Cod_Save returns
 * the transaction id only when the batch save reports success. Express_Shipment_Booking_WithWeb
 * looks up the typed CN under the city code.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using eDAL;

namespace DravoLio
{
    public partial class frmCodElroliaCnDiscount
    {
        /// <summary>
        /// One shared instance, used for the CN lookup in Express_Shipment_Booking_WithWeb.
        /// </summary>
        private CODBookingHelper bookingHelper = new CODBookingHelper();
        private string GolootloDiscType = "";
        private long ky;
        /// <summary>
        /// Set once, when the form instance is created, and not refreshed after that.
        /// </summary>
        private DateTime dt_current = DateTime.Now;
        private string Print_Date, Cn_Series_Type;
        private double compaign_rate_percent, Disc_Amount;
        private int Discount_Id, Emp_Route_Id, d_area_code_id;
        /// <summary>
        /// Both start at midnight of the day the form was created.
        /// </summary>
        private DateTime from = DateTime.Today, to = DateTime.Today;
        private bool IsSaveSuccessful;

        /// <summary>
        /// A new shipment type resets the discount, takes its default weight, a CN from its pool
        /// (before the first CN of a batch) and the MTD offer, then reprices.
        /// </summary>
        private void cmb_Disc_ship_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception from these chained steps is shown to the user instead of escaping the
            // event handler.
            try
            {
                // Runs before the null check, so clearing the selection still resets the discount.
                Clear_Discount();
                if (cmb_Disc_ship_type.SelectedValue == null)
                    return;
                fillShipmentWeight();
                // The counter text must parse as an integer, or the catch below reports it; for
                // example "0" on a non-manual form fetches a CN, while "3" does not.
                if (Convert.ToInt32(txt_Disc_Counter.Text) <= 0 && Is_Manual_Form == 0)
                    GetCn();
                if (cmb_Disc_City.SelectedValue != null)
                    ClearMtd();
                // Calls the weight validator directly with a new CancelEventArgs, so any Cancel it
                // sets is ignored here.
                txt_Disc_Weight_Validating(txt_Disc_Weight, new CancelEventArgs());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void onLostFocus(object sender, EventArgs e)
        {
            txt_Disc_ChargeWeight_Validating_1(txt_Disc_ChargeWeight, new CancelEventArgs());
        }

        private void txt_TotalDiscount_Validating_1(object sender, CancelEventArgs e)
        {
            // Passes the same sender through, so the numeric check runs on the text of whichever
            // box raised the event.
            txt_weight_Validating(sender, e);
        }

        private void txt_weight_Validating(object sender, CancelEventArgs e)
        {
            // Setting e.Cancel keeps focus in the box; for example "12.5" passes and "abc" is
            // rejected.
            if (!Information.IsNumeric(((TextBox)sender).Text))
            {
                MessageBox.Show("Please Enter Number only");
                e.Cancel = true;
            }
        }

        /// <summary>Add()'s main save: the batch, under the transaction id it returns (0 when not saved).</summary>
        private async Task<int> Cod_Save(decimal amount)
        {
            CODHelper helper = new CODHelper();
            // The id is read before the save and returned only when SaveCodDiscountBooking reports
            // true.
            int transId = helper.getTransId();
            return await helper.SaveCodDiscountBooking(lst, pos_id) ? transId : 0;
        }

        private void Disc_Insert_Detail(string cn, int counter, int octroi, int freight, int cnDetailId)
        {
            // The record is built from the current discount combo text, the type text box and the
            // Disc_Amount field.
            new DiscountHelper().AddDiscountBookingDetail(new Discount { CN_Number = cn, Discount_Code = cmbDiscount.Text, Discount_Type = txt_Disc_Type.Text, Discount_Amount = Disc_Amount });
        }

        /// <summary>The series (OVERNIGHT / DETAIN) the CN in the box was downloaded under.</summary>
        private string Express_Shipment_Booking_WithWeb()
        {
            // Dashes are removed and the city code is put in front, so "123-456" is looked up as
            // the city code followed by "123456".
            DataTable dt = bookingHelper.Check_CN_Exist(comFunction.d_City_code + txt_Disc_cnno.Text.Replace("-", ""), comFunction.d_city_id);
            // Takes the first matching row's Shipment_Type, or "" when the CN is not found.
            return dt.Rows.Count > 0 ? dt.Rows[0]["Shipment_Type"].ToString() : "";
        }
    }
}
