/*
 * Downloads the international city list from a web service and stores it locally when the update
 * button is clicked. The click handler fetches the list, deletes the local country rows for every
 * country code in it, and then hands the whole list to CityHelper for insertion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Downloads the international (DRAVARIO) cities from the central service into the local table.
    /// </summary>
    public partial class FrmIntlCityUpdate : Form
    {
        public FrmIntlCityUpdate()
        {
            InitializeComponent();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                List<DRAVARIOCity> cities = new WebService().DataDownload<DRAVARIOCity>("http://www.courier.example:8080/api/City?a=0&b=0&c=0");
                // An empty or null download returns before any delete, so the existing local data
                // stays as it was.
                if (cities == null || cities.Count == 0)
                {
                    MessageBox.Show("No international cities received.");
                    return;
                }
                // Distinct means each country code is deleted only once. Countries missing from
                // the download keep their rows.
                foreach (string code in cities.Select(c => c.Country_Code).Distinct())
                    SqlHelper.ExecuteNonQuery(GlobalVariables.connString, CommandType.Text, "delete from country where country_code = @code", new SqlParameter("@code", code));
                new CityHelper().AddNewCityDRAVARIO(cities);
                lblStatus.Text = cities.Count + " cities updated.";
                MessageBox.Show("International cities updated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early return and exceptions.
                Cursor = Cursors.Default;
            }
        }
    }
}
