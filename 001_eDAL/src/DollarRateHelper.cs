/*
 * Saves and reads dollar rates per month, with each month stored under its last day.
 * InsertDollarRate writes through the SQL Server connection string using a MERGE, so saving the
 * same month twice replaces its rate instead of adding a row. getDollarRate reads from the billing
 * server through MySQL and returns a DollarRates whose Rate comes from the matching row.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace eDAL
{
    public class DollarRateHelper
    {
        public bool InsertDollarRate(DollarRates bk)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            Int32 RowAffected = 0;
            try
            {
                conn.Open();
                // Both sides of the match pass through eomonth, so any day of a month maps to that
                // month's last day; the 10th and the 28th of one month update the same row.
                comm.CommandText = "MERGE INTO Dollar_Rates a USING (select eomonth(@RMonth) as ratemonth) b ON (a.ratemonth=b.ratemonth)  " +
                                    "WHEN MATCHED THEN  " +
                                    "UPDATE SET rate = @Rate" +
                                        " WHEN NOT MATCHED THEN  " +
                                        "INSERT (ratemonth, rate)  " +
                                        "values(eomonth(@RMonth),@Rate);";
                comm.Parameters.AddWithValue("@RMonth", bk.RMonth ?? string.Empty);
                comm.Parameters.AddWithValue("@Rate", bk.Rate);

                // An update or an insert each count as one affected row, so true means the rate
                // was stored.
                RowAffected = comm.ExecuteNonQuery();
                conn.Close();
                if (RowAffected > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DollarRates getDollarRate(DateTime bDate)

        {
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(GlobalVariables.BillingServerconnString);
            MySql.Data.MySqlClient.MySqlCommand comm = conn.CreateCommand();

            conn.Open();
            // last_day moves the given date to its month end to match how rows are stored. With no
            // row, Rate keeps its default of 0; with several rows, the last one read wins. RMonth
            // is never filled here.
            comm.CommandText = "select * from Dollar_rates where ratemonth=last_day(@ratemonth);";
            comm.Parameters.AddWithValue("@ratemonth", string.Format("{0:yyyy-MM-dd}", bDate));
            MySql.Data.MySqlClient.MySqlDataReader reader = comm.ExecuteReader();
            DollarRates dt = new DollarRates();
            while (reader.Read())
            {
                dt.Rate =Convert.ToDecimal( reader["rate"].ToString());
            }
            conn.Close();
            return dt;
        }
    }
}
