/*
 * Lets the user pick a booking city from the local city table. On OK, that city's id, name, short
 * code, province and two zone values are copied into comFunction for later forms to read. Load
 * fills the drop-down from the database. OK validates the selection, copies it and closes. Cancel
 * closes and leaves comFunction as it was.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Chooses the booking city from the local city table and keeps it in comFunction.
    /// </summary>
    public partial class frmCityID : Form
    {
        public frmCityID()
        {
            InitializeComponent();
        }

        private void frmCityID_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                // Only rows with is_delete = 0 are loaded, ordered by name. The extra columns are
                // fetched so OK can read them from the selected row without another query.
                using (SqlDataAdapter da = new SqlDataAdapter("select city_id, city_name, city_short_code, province, zone, overland_zone from city where is_delete = 0 order by city_name", GlobalVariables.connString))
                    da.Fill(dt);
                // Display and value members are set before DataSource, so the list shows names as
                // soon as it is bound.
                cmbCity.DisplayMember = "city_name";
                cmbCity.ValueMember = "city_id";
                cmbCity.DataSource = dt;
            }
            catch (Exception ex)
            {
                // If loading fails, the list stays empty and OK then reports that no city is
                // selected.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With a DataTable as source, each item is a DataRowView. It is null when nothing is
            // selected or the list is empty.
            DataRowView row = cmbCity.SelectedItem as DataRowView;
            if (row == null)
            {
                MessageBox.Show("Please select a city.");
                return;
            }
            // DBNull values become empty strings through ToString.
            comFunction.d_city_id = row["city_id"].ToString();
            comFunction.d_city = row["city_name"].ToString();
            comFunction.d_City_code = row["city_short_code"].ToString();
            comFunction.d_Province = row["province"].ToString();
            comFunction.zone = row["zone"].ToString();
            comFunction.login_city_zone = row["overland_zone"].ToString();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here leaves any earlier city values in comFunction unchanged.
            Close();
        }
    }
}
