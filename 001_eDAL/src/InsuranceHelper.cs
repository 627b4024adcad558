/*
 * Stores and loads insurance settings in the SQL Server Insurance table. UpdateInsurance upserts a
 * record keyed on its start date, getMaxLUT returns the highest LUT, and get_CurrentInsurrence
 * returns the record in force now. If reading fails with an error that mentions the table, it
 * calls CreateTable. CreateTable checks TableExits before creating the table, so a first read on a
 * fresh database returns null and creates the table for later calls.
 */
using System;
using System.Data.SqlClient;

namespace eDAL
{
    public class InsuranceHelper
    {
         
        /// <summary>
        /// Matches on the start date only. An existing row with that date has every other column
        /// overwritten; otherwise a new row is inserted. The primary key that CreateTable puts on
        /// start_effect_date keeps one row per date.
        /// </summary>
        public void UpdateInsurance(Insurance c)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            try
            {
                conn.Open();
                comm.CommandText = "MERGE INTO Insurance a USING (select @start_effect_date as start_date) b " +
                                    "ON (a.Start_Effect_Date=b.start_date)  " +
                                    "WHEN MATCHED THEN  " +
                                    "UPDATE SET Insurance_Per = @insurance_per" +
                                    ",Min_Declared_Value = @min_declared_value" +
                                    ",Partial_Insurance = @Partial_Insurance" +
                                    ",Complete_Insurance = @Complete_Insurance" +
                                    ",LUT = @lut" +
                                    ",End_Effect_Date = @end_effect_date " +
                                        "WHEN NOT MATCHED THEN  " +
                                        "insert " +
                                        "(min_declared_value, insurance_per, Partial_Insurance,Complete_Insurance, start_effect_date, end_effect_date, lut) " +
                                        "VALUES" +
                                        "(@min_declared_value, @insurance_per,@Partial_Insurance, @Complete_Insurance, @start_effect_date, @end_effect_date,@lut" +
                                        ");";
                comm.Parameters.AddWithValue("@min_declared_value", c.Min_Declared_Value);
                comm.Parameters.AddWithValue("@insurance_per", c.Insurance_Per);
                comm.Parameters.AddWithValue("@Partial_Insurance", c.Partial_Insurance);
                comm.Parameters.AddWithValue("@Complete_Insurance", c.Complete_Insurance);
                // Dates are sent as MM-dd-yyyy text for SQL Server to convert, so any time of day
                // is dropped before the match.
                comm.Parameters.AddWithValue("@start_effect_date", string.Format("{0:MM-dd-yyyy}", c.Start_Effect_Date));
                comm.Parameters.AddWithValue("@end_effect_date", string.Format("{0:MM-dd-yyyy}", c.End_Effect_Date));
                comm.Parameters.AddWithValue("@lut", c.LUT);

                // The affected-row count is ignored, so failures only show up as exceptions.
                comm.ExecuteNonQuery();
                conn.Close();

            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Int64 getMaxLUT()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            // ISNULL turns the MAX of an empty table into 0, so the query always yields one row
            // and an empty table returns 0.
            comm.CommandText = "select ISNULL(MAX(lut), 0) from Insurance";
            SqlDataReader reader = comm.ExecuteReader();
            Int64 lut = 0;
            while (reader.Read())
            {
                // Converts to Int64 to match the result type.
                lut = Convert.ToInt64(reader[0]);
            }
            reader.Close();
            conn.Close();
            return lut;
        }

        public Insurance get_CurrentInsurrence()
        {
            SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            try
            {
                conn.Open();
                // Selects rows whose start and end dates enclose the current server time.
                comm.CommandText = "select * from Insurance where format(getdate()," +
                                        "'yyyy-MM-dd HH:mm:ss') between start_effect_date and end_effect_date";
                SqlDataReader reader = comm.ExecuteReader();
                Insurance c = new Insurance();
                // When several rows match, the last one read wins. When none match, the returned
                // object keeps all-zero values. Only the four amount columns are copied, so the
                // dates and LUT stay at their defaults.
                while (reader.Read())
                {
                    // Convert.ToInt16 throws for values outside the Int16 range. That exception
                    // lands in the catch below, and the method returns null.
                    c.Insurance_Per = Convert.ToInt16(reader["insurance_per"]);
                    c.Partial_Insurance = Convert.ToInt16(reader["Partial_Insurance"]);
                    c.Complete_Insurance = Convert.ToInt16(reader["Complete_Insurance"]);
                    c.Min_Declared_Value = Convert.ToInt32(reader["Min_Declared_Value"]);
                }
                reader.Close();
                return c;
            }
            catch (Exception ex)
            {
                // An error whose message names the table, such as a missing Insurance table,
                // triggers CreateTable. Null is returned in both cases.
                if (ex.Message.Contains("Insurance"))
                {
                    CreateTable("Insurance");
                }
                return null;
            }
            finally
            {
                // Runs on every path, including the returns inside try and catch.
                conn.Close();
            }
        }
        /// <summary>
        /// Used to create Insurance Table if dont exists
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public bool CreateTable(string TableName)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            try
            {
                // TableName only drives this check; the statement below always creates
                // dbo.Insurance. The method returns true when it created the table and false when
                // the table already existed.
                if (!TableExits(TableName))
                {
                    conn.Open();
                    // This primary key on start_effect_date is the column UpdateInsurance's MERGE
                    // matches on.
                    comm.CommandText = "CREATE TABLE [dbo].[Insurance] " +
                                            "([min_declared_value] BIGINT NOT NULL," +

                                            "[insurance_per]  INT NOT NULL, " +
                                            "[Partial_Insurance]  INT NOT NULL, " +
                                            "[Complete_Insurance]  INT NOT NULL, " +
                                            "[start_effect_date]  DATE   NOT NULL, " +
                                            "[end_effect_date]    DATE   NOT NULL, " +
                                            "[lut] BIGINT NOT NULL,  " +

                                            "CONSTRAINT [PK_Table] PRIMARY KEY CLUSTERED ([start_effect_date] ASC));";
                    comm.ExecuteReader();
                    conn.Close();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks if table exists in data base or not
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public bool TableExits(string TableName)
        {
            try
            {
                SqlConnection conn = new SqlConnection(GlobalVariables.connString);
                // IF EXISTS reduces the lookup to a single 1 or 0, which ExecuteScalar reads from
                // the first row.
                string strSQL = @"IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES 
                       WHERE TABLE_NAME=@TableName) SELECT 1 ELSE SELECT 0";
                conn.Open();
                SqlCommand comm = new SqlCommand(strSQL, conn);
                // A null name is sent as an empty string.
                comm.Parameters.AddWithValue("@TableName", TableName ?? string.Empty);
                int result = System.Convert.ToInt32(comm.ExecuteScalar());
                conn.Close();
                if (result == 1)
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
    }
}
