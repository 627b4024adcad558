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
                lblTotal.Text = ReportGrid.Show(dgvReport, GlobalVariables.ListToDataTable(new DRAVARIOExportHelper().getIntShipments()), "Pieces", "Weight");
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
