/*
 * Writes an Express record into the DravoLio table with one MERGE inside a transaction, updating
 * the row with the same Express_Id or inserting a new one.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using eDAL;

namespace eDAL
{
    public class ExpressHelper
    {

        /// <summary>
        /// Upserts one DravoLio row keyed by Express_Id inside a transaction. Returns false
        /// and rolls back if no row is affected, and rethrows after a rollback on error.
        /// </summary>
        public bool AddDravoLioDetails(Express model)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);

            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction trans;

            int result = 0;

            conn.Open();
            trans = conn.BeginTransaction();
            try
            {
                cmd.Transaction = trans;

                // Express_Type_Id is written to the Express_Code column. On update, an empty name
                // becomes NULL through NULLIF, while on insert the same empty name is stored as an
                // empty string.
                cmd.CommandText = "MERGE INTO DravoLio a USING (select @expressId as Express_Id) b ON (a.Express_Id=b.Express_Id) "
                    + " WHEN MATCHED THEN "
                    + " UPDATE SET Express_Code = NULLIF(@expressCode,0), Express_Name = NULLIF(@expressName,'') " + "WHEN NOT MATCHED THEN" + " INSERT (Express_id, Express_Code, Express_name) " + " values(@expressId, @expressCode, @expressName);";
                cmd.Parameters.AddWithValue("@expressId", model.Express_Id.ToString());
                cmd.Parameters.AddWithValue("@expressCode", model.Express_Type_Id ?? "");
                cmd.Parameters.AddWithValue("@expressName", model.Express_Name ?? "");

                result = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                // A MERGE that touches one row reports 1, so a result of 0 means nothing was
                // written and the transaction is rolled back.
                if (result > 0)
                {
                    trans.Commit();
                    conn.Close();
                }
                else
                {
                    trans.Rollback();
                    conn.Close();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The rollback runs before the rethrow so the transaction does not stay open on
                // the connection.
                trans.Rollback();
                conn.Close();
                throw ex;
            }
        }

    }
}
