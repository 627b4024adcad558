/*
 * Replaces the contents of shipment_weight_ranges with a given list on one connection. It
 * truncates the table, then runs one MERGE per item keyed on the range id, which updates on a
 * match and inserts otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace eDAL
{
    public class WeightRangeHelper
    {
        /// <summary>
        /// The result reflects only the last statement run. For an empty list, only the TRUNCATE
        /// result counts, and the table is left empty.
        /// </summary>
        public bool UpdateShipmentWeightRanges(List<WeightRange> bks)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = connection.CreateCommand();

            int res = 0;
            try
            {

                connection.Open();

                // Because the table is emptied first, each MERGE inserts, unless two items share
                // an id; then the later item updates the row the earlier one inserted.
                cmd.CommandText = @"truncate table shipment_weight_ranges";
                res = cmd.ExecuteNonQuery();

                foreach (var bk in bks)
                {
                    // Values are concatenated into the SQL as integers, and the range id is
                    // compared as a quoted literal.
                    cmd.CommandText = @"MERGE INTO shipment_weight_ranges a USING (select '" + bk.Ship_Weight_Range_Id + "' as rangeid) b ON (a.Ship_Weight_Range_Id=b.rangeid)  WHEN MATCHED THEN  UPDATE SET shipment_code_id = " + bk.Ship_Code_Id + ", Low_Weight = " + bk.Low_Weight + ", High_Weight = " + bk.High_Weight +
                        @" WHEN NOT MATCHED THEN  INSERT (ship_weight_range_id, shipment_code_id, low_weight, high_weight) " +
                        @" values(" + bk.Ship_Weight_Range_Id + "," + bk.Ship_Code_Id + "," + bk.Low_Weight + "," + bk.High_Weight + ");";

                    res = cmd.ExecuteNonQuery();
                }
                connection.Close();

                if (res > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Errors are rethrown with no rollback, so a failure partway leaves the table
                // truncated and holding only the items merged before it.
                throw ex;
            }
        }
    }
}
