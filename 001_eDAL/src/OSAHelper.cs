using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data.SqlClient;


namespace eDAL
{
    /// <summary>
    /// Replaces the whole locally stored overseas rate table with the given list.
    /// </summary>
    public class OSAHelper
    {

        public bool UpdateOSARates(List<OSARate> lst)
        {
            SqlConnection cnn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cnn.CreateCommand();
            int returnValue = 0;
            try
            {
                cnn.Open();
                // The table is emptied before any insert, so a failure partway leaves it partial
                // or empty.
                cmd.CommandText = "Truncate table osa_rate_detail;";
                returnValue = cmd.ExecuteNonQuery();
                int? geoArea;
                decimal? addRate;
                decimal? addWeight;
                foreach (OSARate ppr in lst)
                {
                    // Missing area, additional rate and additional weight are stored as 0 rather
                    // than NULL.
                    geoArea = ppr.geo_area_id ?? 0;
                    addRate = ppr.osa_add_rate ?? 0;
                    addWeight = ppr.osa_add_weight ?? 0;

                    cmd.CommandText = "insert into osa_rate_detail(osa_rate_id,payment_id,geo_area_id,low_weight,heigh_weight,osa_rate,osa_add_rate,osa_add_weight) values(" + ppr.osa_rate_id + "," + ppr.payment_id + "," + geoArea + "," + ppr.low_weight + "," + ppr.heigh_weight + "," + ppr.osa_rate + "," + addRate + "," + addWeight + ")";
                    returnValue = cmd.ExecuteNonQuery();
                }
                cnn.Close();
                // Reflects only the last statement run; an empty list returns false even though
                // the table was truncated.
                if (returnValue > 0) { return true; } else { return false; }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
