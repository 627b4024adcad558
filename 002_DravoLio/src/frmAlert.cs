using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Shows the alerts the central service sent for this express centre.
    /// </summary>
    public partial class frmAlert : Form
    {
        public frmAlert(List<Alert> alerts)
        {
            InitializeComponent();
            txtAlerts.Lines = alerts.Select(a => (string.IsNullOrEmpty(a.Alert_Type) ? "" : a.Alert_Type + ": ") + a.Alert_Text).ToArray();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
