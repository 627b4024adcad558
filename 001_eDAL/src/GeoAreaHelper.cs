/*
 * Upserts downloaded areas into geo_area one at a time, over one open connection with one reused
 * command.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace eDAL
{
    public class GeoAreaHelper
    {
        /// <summary>
        /// Inserts or updates each downloaded area in geo_area by its id.
        /// </summary>
        public bool UpdateGeoArea(List<GeoArea> areas)
        {
            int res = 0;
            using (SqlConnection connection = new SqlConnection(GlobalVariables.connString))
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();
                // The MERGE is keyed on geo_area_id: a known id has its code, name and zone flag
                // updated, and a new id is inserted.
                cmd.CommandText = @"MERGE INTO geo_area a USING (select @geo_area_id as geo_area_id) b ON (a.geo_area_id = b.geo_area_id) WHEN MATCHED THEN UPDATE SET area_code = @area_code, area_name = @area_name, is_zone = @is_zone WHEN NOT MATCHED THEN INSERT (geo_area_id, area_code, area_name, is_zone) values(@geo_area_id, @area_code, @area_name, @is_zone);";
                // A null list is treated as empty.
                foreach (GeoArea g in areas ?? new List<GeoArea>())
                {
                    // Clearing the parameters each pass lets the same command run again with the
                    // next area's values.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@geo_area_id", g.Geo_Area_Id);
                    // Null text is stored as "".
                    cmd.Parameters.AddWithValue("@area_code", g.Area_Code ?? "");
                    cmd.Parameters.AddWithValue("@area_name", g.Area_Name ?? "");
                    cmd.Parameters.AddWithValue("@is_zone", g.Is_Zone ?? "");
                    res += cmd.ExecuteNonQuery();
                }
            }
            // Two areas affecting one row each give res 2 and true; an empty or null list gives 0
            // and false.
            return res > 0;
        }
    }
}
