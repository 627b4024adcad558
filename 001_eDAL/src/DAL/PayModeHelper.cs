/*
 * Reads and rewrites the payment_modes table, opening a fresh connection from
 * GlobalVariables.connString on each call. getPaymentModes returns the rows whose Lut is greater
 * than the argument, converting each column into a new PayMode. UpdatePaymentModes empties the
 * table and then inserts the list items one by one with a single reused parameterized command. The
 * truncate and the inserts run as separate statements with no transaction, so an exception partway
 * through leaves only the rows inserted up to that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using eDAL;

namespace DAL
{
    public class PayModeHelper
    {
        public List<PayMode> getPaymentModes(long lut)
        {
            SqlConnection cnn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cnn.CreateCommand();
            try
            {
                cnn.Open();
                // The comparison is strict: with lut 500, a row with Lut 500 is skipped and a row
                // with 501 is returned.
                cmd.CommandText = "select * from payment_modes WHERE Lut > " + lut + " ";
                SqlDataReader reader = cmd.ExecuteReader();
                List<PayMode> PaymentModesList = new List<PayMode>();
                while (reader.Read())
                {
                    PayMode PaymentMode = new PayMode();
                    // Each value goes through ToString before conversion, so a NULL column becomes
                    // an empty string and the Convert call throws FormatException.
                    PaymentMode.Id = Convert.ToInt32(reader["Id"].ToString());
                    PaymentMode.Payment_Type = reader["Payment_Type"].ToString();
                    PaymentMode.Short_Payment_Type = reader["Short_Payment_Type"].ToString();
                    PaymentMode.Mode_Type = reader["Mode_Type"].ToString();
                    // Convert.ToInt16 limits Is_Deleted to -32768..32767 before the result is
                    // widened into the int property.
                    PaymentMode.Is_Deleted = Convert.ToInt16(reader["Is_Deleted"].ToString());
                    PaymentMode.Lut = Convert.ToInt64(reader["Lut"].ToString());
                    PaymentModesList.Add(PaymentMode);
                }
                cnn.Close();
                return PaymentModesList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdatePaymentModes(List<PayMode> lst)
        {
            SqlConnection cnn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cnn.CreateCommand();
            try
            {
                cnn.Open();
                // Every existing row is removed first, so after the loop the table holds exactly
                // the items in lst.
                cmd.CommandText = "Truncate table Payment_Modes";
                cmd.ExecuteNonQuery();
                foreach (PayMode p in lst)
                {

                    cmd.CommandText = @"Insert INTO Payment_Modes  
                    (Id, Payment_Type, Short_Payment_Type, Lut, Mode_Type) Values  (@Id, @Payment_Type, @Short_Payment_Type, @Lut, @Mode_Type ) ";
                    // The command is reused across items, so without this clear each pass would
                    // add a second set of the same parameter names.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Id", p.Id);
                    // A null string is stored as an empty string rather than as a database NULL.
                    cmd.Parameters.AddWithValue("@Payment_Type", p.Payment_Type ?? "");
                    cmd.Parameters.AddWithValue("@Short_Payment_Type", p.Short_Payment_Type ?? "");
                    cmd.Parameters.AddWithValue("@Lut", p.Lut);
                    cmd.Parameters.AddWithValue("@Mode_Type", p.Mode_Type ?? "");

                    cmd.ExecuteNonQuery();

                }
                cnn.Close();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
