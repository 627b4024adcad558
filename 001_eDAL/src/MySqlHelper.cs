/*
 * Runs commands against a MySQL server over a connection the caller supplies. GetConnection hands
 * back an already open connection, and each Execute method builds its command through Prepare,
 * then fills a DataSet, reads a scalar or runs a non-query. None of these methods closes the
 * connection, so the caller owns it and must dispose it.
 */
using System.Data;
using MySql.Data.MySqlClient;

namespace eDAL
{
    /// <summary>Commands on the central MySQL server: an open connection from a connection string, then one command on it.</summary>
    public static class MySqlHelper
    {
        /// <summary>
        /// Opening here means a bad connection string or an unreachable server fails at this call
        /// rather than at the first command.
        /// </summary>
        public static MySqlConnection GetConnection(string connectionString)
        {
            MySqlConnection connection = new MySqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static MySqlCommand Prepare(MySqlConnection connection, CommandType commandType, string commandText, MySqlParameter[] commandParameters)
        {
            // Reopens a connection that is not open, so a caller may pass one it closed earlier.
            if (connection.State != ConnectionState.Open) connection.Open();
            MySqlCommand cmd = new MySqlCommand(commandText, connection) { CommandType = commandType };
            // Calling without parameters passes an empty params array, so AddRange simply adds
            // nothing; the null check covers an explicit null.
            if (commandParameters != null) cmd.Parameters.AddRange(commandParameters);
            return cmd;
        }

        public static DataSet ExecuteDataset(MySqlConnection connection, CommandType commandType, string commandText, params MySqlParameter[] commandParameters)
        {
            DataSet ds = new DataSet();
            // Fill puts every result set of the command into its own table of the DataSet, and the
            // adapter is disposed once it has filled.
            using (MySqlDataAdapter da = new MySqlDataAdapter(Prepare(connection, commandType, commandText, commandParameters))) da.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Returns the first column of the first row, as object.
        /// </summary>
        public static object ExecuteScalar(MySqlConnection connection, CommandType commandType, string commandText, params MySqlParameter[] commandParameters)
            => Prepare(connection, commandType, commandText, commandParameters).ExecuteScalar();

        /// <summary>
        /// Returns the count of rows affected.
        /// </summary>
        public static int ExecuteNonQuery(MySqlConnection connection, CommandType commandType, string commandText, params MySqlParameter[] commandParameters)
            => Prepare(connection, commandType, commandText, commandParameters).ExecuteNonQuery();
    }
}
