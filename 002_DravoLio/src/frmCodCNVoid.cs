/*
 * Looks up a consignment and voids it through VoidCNHelper. A search stores the looked-up number
 * in foundCN only when the first returned row's Status is not "CL". The void button works only
 * after such a search and a reason pick, then passes the stored number, reason and detail text to
 * CancelCODCN. Pressing Enter in the CN box runs the search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Finds a COD consignment in cod_booking_detail and voids it (status CL) with a reason.
    /// </summary>
    public partial class frmCodCNVoid : Form
    {
        /// <summary>
        /// An empty string means no voidable CN has been found yet; btnVoid_Click checks this
        /// before calling the helper.
        /// </summary>
        private string foundCN = "";

        public frmCodCNVoid()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so a failed or blank search leaves nothing for the void button to
                // act on.
                foundCN = "";
                dg_detail.DataSource = null;
                if (txt_CN.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter CN");
                    txt_CN.Focus();
                    return;
                }
                List<CodDataUpload> list = new VoidCNHelper().getByCODCN(txt_CN.Text.Trim());
                if (list.Count == 0)
                {
                    MessageBox.Show("CN not found..!");
                    return;
                }
                dg_detail.DataSource = list;
                // Only the first returned row's status decides whether the CN is already void.
                if (list[0].Status == "CL")
                {
                    MessageBox.Show("CN is already void");
                    return;
                }
                // The value kept is the row's track_number, not the typed text.
                foundCN = list[0].track_number;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnVoid_Click(object sender, EventArgs e)
        {
            if (foundCN == "")
            {
                MessageBox.Show("Please search a booked CN first");
                txt_CN.Focus();
                return;
            }
            if (cmb_Reason.SelectedIndex < 0)
            {
                MessageBox.Show("Please select reason");
                cmb_Reason.Focus();
                return;
            }
            try
            {
                if (new VoidCNHelper().CancelCODCN(foundCN, cmb_Reason.Text, txt_Detail.Text))
                {
                    MessageBox.Show("CN " + foundCN + " voided successfully");
                    // Clearing foundCN forces a new search before another void.
                    foundCN = "";
                    txt_CN.Text = txt_Detail.Text = "";
                    dg_detail.DataSource = null;
                }
                else
                {
                    MessageBox.Show("CN could not be voided");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txt_CN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.PerformClick();
                // Stops the Enter key from also reaching the text box after the search runs.
                e.SuppressKeyPress = true;
            }
        }
    }
}
