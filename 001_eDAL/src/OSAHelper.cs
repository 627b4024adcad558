/*
 * Replaces the contents of osa_rate_detail with the given OSARate list inside one transaction. The
 * table is truncated first, and then each item is inserted through a single reused parameterized
 * command. Any exception rolls back both the truncate and the inserts, and it is then rethrown to
 * the caller. The boolean result reflects only the affected-row count of the last statement run,
 * so for an empty list it depends on the truncate alone.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data.SqlClient;


namespace eDAL
{
    public class OSAHelper
    {

        public bool UpdateOSARates(List<OSARate> lst)
        {
            SqlConnection cnn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cnn.CreateCommand();
            SqlTransaction tran = null;
            // This value is overwritten by every statement, so it ends up holding the count from
            // the last one.
            int returnValue = 0;
            try
            {
                cnn.Open();
                tran = cnn.BeginTransaction();
                cmd.Transaction = tran;
                // The table is emptied before any insert, inside one transaction with the inserts.
                cmd.CommandText = "Truncate table osa_rate_detail;";
                returnValue = cmd.ExecuteNonQuery();
                int? geoArea;
                decimal? addRate;
                decimal? addWeight;
                foreach (OSARate ppr in lst)
                {
                    // A missing geo area, additional rate or additional weight becomes 0, while
                    // low_weight, heigh_weight and osa_rate stay null and are sent as NULL.
                    geoArea = ppr.geo_area_id ?? 0;
                    addRate = ppr.osa_add_rate ?? 0;
                    addWeight = ppr.osa_add_weight ?? 0;

                    cmd.CommandText = "insert into osa_rate_detail(osa_rate_id,payment_id,geo_area_id,low_weight,heigh_weight,osa_rate,osa_add_rate,osa_add_weight) values(@osa_rate_id,@payment_id,@geo_area_id,@low_weight,@heigh_weight,@osa_rate,@osa_add_rate,@osa_add_weight)";
                    cmd.Parameters.Clear();
                    // osa_rate_id and payment_id are plain ints, so an unset value goes to the
                    // database as 0, never as NULL.
                    cmd.Parameters.AddWithValue("@osa_rate_id", (object)ppr.osa_rate_id ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@payment_id", (object)ppr.payment_id ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@geo_area_id", (object)geoArea ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@low_weight", (object)ppr.low_weight ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@heigh_weight", (object)ppr.heigh_weight ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@osa_rate", (object)ppr.osa_rate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@osa_add_rate", (object)addRate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@osa_add_weight", (object)addWeight ?? DBNull.Value);
                    returnValue = cmd.ExecuteNonQuery();
                }
                tran.Commit();
                cnn.Close();
                // For example, when the last insert affects 1 row, the method returns true.
                if (returnValue > 0) { return true; } else { return false; }
            }
            catch (Exception ex)
            {
                // tran is null if Open or BeginTransaction failed, and Connection becomes null
                // once the transaction is committed, so a failure in Close after Commit skips the
                // rollback.
                if (tran != null && tran.Connection != null)
                {
                    tran.Rollback();
                }
                cnn.Close();
                throw ex;
            }
        }
    }
}
