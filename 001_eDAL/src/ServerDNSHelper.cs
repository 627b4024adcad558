/*
 * Keeps one local address per city in the server_dns table, on the database named by
 * GlobalVariables.connString. CreateTable asks TableExits first and builds the table only when
 * that check finds no table of the given name. AddNewDNS then writes or replaces a city's address,
 * and getServerDNS reads it back. Each method opens its own connection, runs one statement and
 * closes it, and any exception is rethrown to the caller.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace eDAL
{
    public class ServerDNSHelper
    {
        /// <summary>
        /// Returns false without running any SQL when TableExits reports the name present.
        /// Otherwise it creates server_dns with CITY_ID as clustered primary key, so the table
        /// holds at most one row per city, and returns true.
        /// </summary>
        public bool CreateTable(string TableName)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                
                    if (TableExits(TableName) == false)
                    {

                        connection.Open();
                        command.CommandText = @"CREATE TABLE [dbo].[server_dns] ([CITY_ID]   int NOT NULL,[dns_local_live] varchar(20) NOT NULL, PRIMARY KEY CLUSTERED ([CITY_ID] ASC));";
                        command.ExecuteReader();
                        connection.Close();
                        return true;


                    }
                    else
                        return false;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }
        public bool TableExits(string TableName)
        {
            try
            {
                SqlConnection connection = new SqlConnection(GlobalVariables.connString);
                string sqlCheck = @"IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES 
                       WHERE TABLE_NAME=@tableName) SELECT 1 ELSE SELECT 0";
                connection.Open();
                SqlCommand command = new SqlCommand(sqlCheck, connection);
                // A null name is sent as an empty string, so the check still runs and reports
                // false.
                command.Parameters.AddWithValue("@tableName", (object)TableName ?? "");
                // The query yields 1 or 0, so the result is true only when INFORMATION_SCHEMA
                // lists a table with this name in the connected database.
                Int32 result = Convert.ToInt32(command.ExecuteScalar());
                connection.Close();
                if (result == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        public void AddNewDNS(ServerDNS dns)
        {

            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                    connection.Open();
                    // The match uses the city alone, so a new address for a city that already
                    // has a row goes to the UPDATE branch and replaces the stored address.
                    command.CommandText = @"MERGE INTO server_dns a USING (select @city as City_Id,@dns_local_live AS dns_local_live) b ON (a.CITY_ID=b.City_Id)  WHEN MATCHED THEN  UPDATE SET dns_local_live= @dns_local_live WHEN NOT MATCHED THEN  insert (City_id,dns_local_live) VALUES(@city,@dns_local_live);";
                    command.Parameters.AddWithValue("@city", dns.Station_Id);
                    command.Parameters.AddWithValue("@dns_local_live", dns.DNS_Local_Live);

                    command.ExecuteNonQuery();

                    connection.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            


        }
        public string getServerDNS(int City)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                // City is an int, so its decimal text goes straight into the SQL; with CITY_ID as
                // primary key at most one row comes back.
                command.CommandText = @"select * from server_dns where city_id=" + City;
                SqlDataReader reader = command.ExecuteReader();
                string str = "";
                // Each row overwrites str, so the last row wins; when the city has no row the
                // method returns an empty string.
                while (reader.Read())
                {
                    str = reader["dns_local_live"].ToString();
                }
                connection.Close();
                return str;
            }
            catch (Exception ex) {
                throw ex;
            }
        }
    }
}
