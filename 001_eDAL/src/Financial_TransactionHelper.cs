/*
 * Writes one Financial_Transaction row per call, binding each model property to the parameter of
 * the same name through Dapper.
 */
using System.Data.SqlClient;
using Dapper;

namespace eDAL
{
    public class Financial_TransactionHelper
    {
        public bool Add(Financial_Transaction t)
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                // True when the insert affected a row; a database error surfaces as an exception,
                // not as false.
                return conn.Execute(@"INSERT INTO Financial_Transaction (Account_Id, Franchise_Id, Express_Id, Description, Credit_Amount, Source, Book_Code, Voucher_No, Transaction_Type, R_Date, A_Status)
                    VALUES (@Account_Id, @Franchise_Id, @Express_Id, @Description, @Credit_Amount, @Source, @Book_Code, @Voucher_No, @Transaction_Type, @R_Date, @A_Status)", t) > 0;
            }
        }
    }
}
