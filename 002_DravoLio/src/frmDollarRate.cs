/*
 * Shows the stored dollar rate for today when the form loads. Update downloads rates from the web
 * service, stores the first one through DollarRateHelper, and shows its rate and month. Load
 * failures are logged and leave a dash; update failures appear in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public partial class frmDollarRate : Form
    {
        public frmDollarRate()
        {
            InitializeComponent();
        }

        private void frmDollarRate_Load(object sender, EventArgs e)
        {
            try
            {
                lblRate.Text = new DollarRateHelper().getDollarRate(DateTime.Now).Rate.ToString("N2");
            }
            catch (Exception ex)
            {
                lblRate.Text = "-";
                ErrorLogger.LogError(ex);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                List<DollarRates> rates = new WebService().DataDownload<DollarRates>("http://www.courier.example:8080/api/DollarRate");
                // A null or empty download stops here, leaving the stored rate and the labels
                // untouched.
                if (rates == null || rates.Count == 0)
                {
                    MessageBox.Show("No dollar rate received.");
                    return;
                }
                // Only the first downloaded rate is used. The labels change only after the insert
                // succeeds.
                new DollarRateHelper().InsertDollarRate(rates[0]);
                lblRate.Text = rates[0].Rate.ToString("N2");
                lblMonth.Text = rates[0].RMonth;
                MessageBox.Show("Dollar Rate Updated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
