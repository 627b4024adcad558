/*
 * A read-only confirmation dialog that is filled entirely in its constructor. It shows the
 * tracking number, one grid row per COD item followed by one row per VAS entry, and a line with
 * the net, GST and total charges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Shows a booked COD consignment: its CN, items, VAS and charges.
    /// </summary>
    public partial class frmConfirmBooking : Form
    {
        public string user_id;

        public frmConfirmBooking(ExpressInfo expressInfo, CNDetail cn, List<VasBooking> vas, List<COD_Items> items, int totalCharges, int gstAmount, int netCharges)
        {
            InitializeComponent();
            lblCN.Text = cn.track;
            // A null item or VAS list is read as empty, so the grid may show only one kind of row,
            // or none.
            foreach (COD_Items i in items ?? new List<COD_Items>())
                dgDetail.Rows.Add("Item", i.Item_Title, i.Item_Amount);
            foreach (VasBooking v in vas ?? new List<VasBooking>())
                dgDetail.Rows.Add("VAS", v.Vas_Code, v.Vas_Amount);
            lblCharges.Text = string.Format("Net: {0}   GST: {1}   Total: {2}", netCharges, gstAmount, totalCharges);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
