/*
 * Wraps SqlCommand execution in three result shapes (a filled DataSet, an affected-row count and a
 * single scalar), each for a caller's connection, a caller's transaction or a connection string.
 * Prepare builds every command and opens the connection if needed; the connection-string forms
 * create and dispose their own connection around the connection form. Parameters are detached
 * after each run so the caller can reuse them.
 */
using System.Data;
using System.Data.SqlClient;

namespace eDAL
{
    /// <summary>Runs one command on the caller's connection or transaction (or a connection string) and returns its result.</summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Opens a closed caller connection and leaves it open afterwards; null entries in
        /// commandParameters are skipped rather than added.
        /// </summary>
        private static SqlCommand Prepare(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            SqlCommand cmd = new SqlCommand(commandText, connection, transaction) { CommandType = commandType };
            if (commandParameters != null)
                foreach (SqlParameter p in commandParameters)
                    if (p != null) cmd.Parameters.Add(p);
            return cmd;
        }

        private static DataSet Fill(SqlCommand cmd)
        {
            DataSet ds = new DataSet();
            using (SqlDataAdapter da = new SqlDataAdapter(cmd)) da.Fill(ds);
            // A SqlParameter can belong to only one command's collection at a time, so clearing
            // lets the same objects be passed to a later call.
            cmd.Parameters.Clear();
            return ds;
        }

        public static DataSet ExecuteDataset(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
            => Fill(Prepare(connection, null, commandType, commandText, commandParameters));

        /// <summary>
        /// The transaction must still be active, because after commit or rollback its Connection is
        /// null.
        /// </summary>
        public static DataSet ExecuteDataset(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
            => Fill(Prepare(transaction.Connection, transaction, commandType, commandText, commandParameters));

        /// <summary>
        /// The DataSet is disconnected, so it stays usable after the using block closes this
        /// connection.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
                return ExecuteDataset(connection, commandType, commandText, commandParameters);
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = Prepare(connection, null, commandType, commandText, commandParameters);
            // Returns the rows affected as reported by the server, or -1 for statements that
            // affect no rows, such as DDL.
            int n = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return n;
        }

        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = Prepare(transaction.Connection, transaction, commandType, commandText, commandParameters);
            int n = cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            return n;
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            // Prepare opens this new connection, and disposing it closes the connection once the
            // count is returned.
            using (SqlConnection connection = new SqlConnection(connectionString))
                return ExecuteNonQuery(connection, commandType, commandText, commandParameters);
        }

        public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = Prepare(connection, null, commandType, commandText, commandParameters);
            // Returns the first column of the first row; the result is null when there are no rows
            // and DBNull.Value when that cell is SQL NULL.
            object o = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return o;
        }

        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = Prepare(transaction.Connection, transaction, commandType, commandText, commandParameters);
            object o = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return o;
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
                return ExecuteScalar(connection, commandType, commandText, commandParameters);
        }
    }
}
