/*
 * Reads and rewrites GST data in SQL Server through ADO.NET. Each method opens its own connection
 * from GlobalVariables.connString inside a using block, so the connection is disposed when the
 * method ends. UpdateProvinceGst replaces the whole Province_Gst table from a list of GstProvince
 * rows in one transaction. The read methods fill a single GstProvince, or a list of Province
 * objects, from query results. No state is kept between calls, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace eDAL
{
    public class GstHelper
    {
        /// <summary>
        /// Replaces every row of Province_Gst with the given list. It returns true only if the last
        /// statement run reported affected rows; the truncate and all inserts commit or roll back
        /// together.
        /// </summary>
        public System.Boolean UpdateProvinceGst(List<GstProvince> grids)
        {
            using (SqlConnection connection = new SqlConnection(GlobalVariables.connString))
            {
                SqlCommand command = connection.CreateCommand();
                int result = 0;
                connection.Open();               
                // The transaction starts before the truncate, so a failure on any insert also
                // restores the rows the truncate removed.
                SqlTransaction transaction = connection.BeginTransaction();

                // Must assign both transaction object and connection
                // to Command object for a pending local transaction
                command.Transaction = transaction;
                try
                {
                    command.CommandText = "truncate table Province_Gst";
                    result = command.ExecuteNonQuery();

                    // With an empty list result keeps the truncate's count, the truncate is
                    // rolled back, and the method returns false.
                    foreach (var gridrow in grids)
                    {
                        command.CommandText =
        @" INSERT into Province_Gst (Province, Gst, Effect_From, Effect_To) " +
        " values(@Province, @Gst, @Effect_From, @Effect_To);";
                        // Null Province, Effect_From and Effect_To values are replaced by empty
                        // strings before being bound, so those columns receive "" rather than
                        // NULL.
                        command.Parameters.AddWithValue("@Province", gridrow.Province ?? string.Empty);
                        command.Parameters.AddWithValue("@Gst", gridrow.Gst);
                        command.Parameters.AddWithValue("@Effect_From", gridrow.Effect_From ?? string.Empty);
                        command.Parameters.AddWithValue("@Effect_To", gridrow.Effect_To ?? string.Empty);

                        // result is overwritten on each pass, so only the last insert's count
                        // decides the outcome. For example, with three rows that each insert 1,
                        // result ends at 1 and the transaction commits.
                        result = command.ExecuteNonQuery();

                        // Parameters are cleared because the same command is reused; without this,
                        // the next AddWithValue would add a second @Province, @Gst and so on, and
                        // SQL Server rejects duplicate parameter names.
                        command.Parameters.Clear();

                    }
                    if (result > 0)
                    { transaction.Commit(); connection.Close(); return true; }
                    else { transaction.Rollback(); connection.Close(); return false; }
                }
                catch (Exception ex)
                {
                    // Any exception undoes the truncate and every insert made so far, then the
                    // exception is rethrown to the caller.
                    transaction.Rollback();
                    connection.Close();
                    throw ex;
                }


            }


        }
        /// <summary>
        /// Looks up the parent of the given city, not the city itself: the subquery finds the
        /// city's parent_id, and the outer query returns that parent's row.
        /// </summary>
        public GstProvince GetProvinceByCityId(int city_id)
        {
            using (SqlConnection connection = new SqlConnection(GlobalVariables.connString))
            {
                SqlCommand command = connection.CreateCommand();
                try
                {
                    connection.Open();
                    // Because city_id is an int, the concatenated SQL holds only a number. If the
                    // subquery yields more than one distinct parent_id, SQL Server raises an error
                    // on the = comparison.
                    command.CommandText =
                    @"select city_id,city_name,city_short_code,zone_name, province 
                from city where city_id=(select distinct parent_id from city where city_id = " + city_id + ");";
                    SqlDataReader reader = command.ExecuteReader();
                    GstProvince gst = new GstProvince();
                    // Each row read overwrites the previous one, so the last row wins. If no row
                    // comes back, the method returns a GstProvince with City_Id 0 and null
                    // strings.
                    while (reader.Read())
                    {
                        // Convert.ToInt16 throws OverflowException for a city_id above 32767.
                        gst.City_Id = Convert.ToInt16(reader["city_id"]);
                        gst.City_Name = reader["city_name"].ToString();
                        gst.Province = reader["province"].ToString();
                    }

                    return gst;
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }
        /// <summary>
        /// Reads every row of Province_Gst but returns only the last row's values. Province is
        /// never set here, and an empty table gives Gst 0 with null dates.
        /// </summary>
        public GstProvince GetGst()
        {
            using (SqlConnection connection = new SqlConnection(GlobalVariables.connString))
            {
                SqlCommand command = connection.CreateCommand();
                try
                {
                    connection.Open();
                    command.CommandText =
                    @"select * from Province_Gst;";
                    SqlDataReader reader = command.ExecuteReader();
                    GstProvince gst = new GstProvince();
                    while (reader.Read())
                    {
                        gst.Gst = Convert.ToInt16(reader["gst"]);
                        gst.Effect_From = reader["Effect_From"].ToString();
                        gst.Effect_To = reader["Effect_To"].ToString();
                    }

                    return gst;
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }
        /// <summary>
        /// Finds the GST for one province and adds its short name from Province through a LEFT
        /// JOIN. A null prv is sent as an empty string, and when nothing matches the result has Gst
        /// 0.
        /// </summary>
        public GstProvince GetGstByProvince(string prv)
        {
            using (SqlConnection connection = new SqlConnection(GlobalVariables.connString))
            {
                SqlCommand command = connection.CreateCommand();
                try
                {
                    connection.Open();
                    command.CommandText =
                    @"select g.*,p.province_short_name from Province_Gst g LEFT JOIN Province p on g.province=p.province_code where province = @prv;";
                    command.Parameters.AddWithValue("@prv", prv ?? string.Empty);
                    SqlDataReader reader = command.ExecuteReader();
                    GstProvince gst = new GstProvince();
                    while (reader.Read())
                    {
                        gst.Gst = Convert.ToInt16(reader["gst"]);
                        // When no Province row matches, the LEFT JOIN yields NULL, and ToString
                        // turns that into an empty string rather than null.
                        gst.Province_Short_Name = reader["province_short_name"].ToString();
                    }

                    return gst;
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }
        /// <summary>
        /// Builds one Province per row of the Province table. DBNull columns become empty strings
        /// through ToString, and an empty table returns an empty list, never null.
        /// </summary>
        public List<Province> GetAllProvince()
        {
            using (SqlConnection connection = new SqlConnection(GlobalVariables.connString))
            {
                SqlCommand command = connection.CreateCommand();
                try
                {
                    connection.Open();
                    command.CommandText =
                    @"select * from Province;";
                    SqlDataReader reader = command.ExecuteReader();
                    List<Province> provinces = new List<Province>();
                    while (reader.Read())
                    {
                        Province province = new Province();
                        province.Province_Id = reader["Province_Id"].ToString();
                        province.Province_Code = reader["Province_Code"].ToString();
                        province.Province_Short_Name = reader["Province_Short_Name"].ToString();
                        province.Province_Name = reader["Province_Name"].ToString();
                        province.Province_Address = reader["Province_Address"].ToString();
                        provinces.Add(province);
                    }

                    return provinces;
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }
    }
}
