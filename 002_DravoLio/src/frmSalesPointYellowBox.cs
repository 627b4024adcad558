/*
 * Shows a read-only grid of the shipment types whose Geo_Area_Type contains BOX, loaded once when
 * the form opens; the Close button or Escape dismisses it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Lists the yellow box (box) shipment types the sale point books.
    /// </summary>
    public partial class frmSalesPointYellowBox : Form
    {
        public frmSalesPointYellowBox()
        {
            InitializeComponent();
        }

        private void frmSalesPointYellowBox_Load(object sender, EventArgs e)
        {
            // Each match becomes a row of Id, Box and Min_Kg, and ToList is needed because a
            // DataGridView binds to a list, not a bare query.
            dgBoxes.DataSource = new ShipmentHelper().getAllShipments()
                .Where(c => c.Geo_Area_Type.Contains("BOX"))
                .Select(c => new { Id = c.Shipment_Code_Id, Box = c.Geo_Area_Type, c.Min_Kg }).ToList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
