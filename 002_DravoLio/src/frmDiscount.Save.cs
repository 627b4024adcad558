/*
 * Saves the discount form's booking list and reports the result. When Is_Manual_Form is 0 it uses
 * SaveBookingAsync, otherwise saveBookings. On success it clears the form and prints a receipt for
 * the saved consignment numbers. Helpers reset the booking text fields and choose between the
 * typed consignment number and a fallback.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        private double distance = 0;

        private void clearBookingControls()
        {
            txt_Disc_Comments.Text = "";
            txt_Disc_DelieveryInst.Text = "";
            txt_Disc_NtsCode.Text = "";
            // The insurance amount resets to "0" instead of empty.
            txt_ins_amnt.Text = "0";
        }

        private string fillCnno(string lastCn)
        {
            // Uses the typed number when GetCn() is true, otherwise lastCn.
            return GetCn() ? txt_Disc_cnno.Text : lastCn;
        }

        private async void cmd_Disc_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving needs a selected discount, a non-null list and a positive counter;
                // non-numeric counter text throws and is caught below.
                if (cmbDiscount.SelectedIndex > -1 && listDiscountBooking != null && Convert.ToInt32(txt_Disc_Counter.Text) > 0)
                {
                    BookingHelper bookingHelper = new BookingHelper();
                    bool saved = Is_Manual_Form == 0 ? await bookingHelper.SaveBookingAsync(listDiscountBooking, 0) : await bookingHelper.saveBookings(listDiscountBooking, 0);
                    if (saved)
                    {
                        // For example, CN numbers A1 and B2 give 'A1','B2', which is passed to
                        // PrintDiscountReceipt.
                        string cnIn = string.Format("'{0}'", string.Join("','", listDiscountBooking.Select(x => x.CN_NUMBER)));
                        Form_Clear();
                        MessageBox.Show("Data Inserted Successfully");
                        PrintDiscountReceipt(cnIn);
                    }
                    else
                    {
                        MessageBox.Show("Error occured..!");
                    }
                }
                else
                {
                    MessageBox.Show("Please add consignment before save & print.");
                    btn_Disc_Add.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
