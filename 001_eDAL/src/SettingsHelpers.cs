/*
 * Reads and writes the app_settings table: getSettings maps its rows into a Settings object, and
 * UpdateSetting resets the loadUsers flag.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace eDAL
{
    public class SettingsHelpers
    {
        public Settings getSettings()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = @"select * from app_settings";
                SqlDataReader reader = command.ExecuteReader();
                Settings set = new Settings();
                // Every row overwrites both values, so the last row read wins, and an empty table
                // yields a Settings with both values 0. A value outside the Int16 range throws
                // OverflowException.
                while (reader.Read())
                {
                    set.LoadUsers = Convert.ToInt16(reader["loadusers"]);
                    set.LoadGst = Convert.ToInt16(reader["load_gst"]);
                }
                return set;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block disposes the command and the connection on both the return
                // path and the rethrow path.
                command.Dispose();
                connection.Dispose();
            }
        }
        public bool UpdateSetting(Settings st)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                // The statement sets loadUsers to 0 on every row and reads nothing from st; the
                // method returns true whenever no exception is thrown.
                command.CommandText = @"update app_settings set loadUsers=0";
                command.ExecuteNonQuery();
                connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

}
