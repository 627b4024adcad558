using System;
using System.Windows.Forms;
using eDAL;
using eDAL.IntExport;

namespace DravoLio
{
    /// <summary>
    /// Offline international: the international shipments booked here that are not uploaded yet.
    /// </summary>
    public partial class OnlineIntlShipments : Form
    {
        public OnlineIntlShipments()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                var dt = GlobalVariables.ListToDataTable(new DRAVARIOExportHelper().getIntShipments());
                // A shipment's volumetric weights are a list of objects, not a value: no column.
                dt.Columns.Remove("VolumetricWeight");
                lblTotal.Text = ReportGrid.Show(dgvReport, dt, "Pieces", "Weight");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ReportGrid.Print(dgvReport, Text, DateTime.Today.ToString("dd/MM/yyyy"), lblTotal.Text);
        }
    }
}
