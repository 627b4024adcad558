/*
 * Reads and writes rows of the users table, and updates the client table, through ADO.NET using
 * the connection string in GlobalVariables.connString. Each method opens its own SqlConnection,
 * runs one command and closes the connection before returning. No connection or state is shared
 * between calls, so they can be made in any order. Write methods return true only when the
 * database reports at least one affected row, and database errors are rethrown to the caller.
 */
namespace eDAL
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    public class UserHelper
    {
        /// <summary>
        /// Loads every users row into Users objects in reader order, so an empty table gives an
        /// empty list, not null.
        /// </summary>
        public List<Users> getUsers()
        {
            SqlConnection sqlCon = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = sqlCon.CreateCommand();
            string sqlQuery = "";
            {
                try
                {
                    sqlCon.Open();
                    // A CommandTimeout of 0 lets the query run with no time limit.
                    sqlCmd.CommandTimeout = 0;
                    sqlQuery = "select * from users ";
                    sqlCmd.CommandText = sqlQuery;

                    SqlDataReader reader = sqlCmd.ExecuteReader();
                    List<Users> bList = new List<Users>();

                    while (reader.Read())
                    {
                        Users book = new Users();
                        // Convert.ToInt32, ToInt16 and ToBoolean throw on a database NULL, so a
                        // NULL in any of these columns makes the whole call fail. The ToString
                        // reads, by contrast, turn NULL into an empty string.
                        book.User_Id = Convert.ToInt32(reader["user_id"]);
                        book.User_Type = Convert.ToInt16(reader["User_Type"]);
                        book.User_Name = reader["User_name"].ToString();
                        book.User_Email = reader["User_Email"].ToString();
                        book.User_Password = reader["User_Password"].ToString();
                        book.User_Employee_No = Convert.ToInt32(reader["User_Employee_no"]);
                        book.Inactive = Convert.ToBoolean(reader["Inactive"]);
                        book.Is_Login = Convert.ToBoolean(reader["Is_Login"]);
                        book.Is_Delete = Convert.ToBoolean(reader["Is_Delete"]);
                        // City_Id and Date_Created are read as text through ToString rather than
                        // converted to numbers or dates.
                        book.City_Id = reader["City_Id"].ToString();
                        book.Express_Id = Convert.ToInt16(reader["Express_Id"]);
                        book.Date_Created = reader["Date_Created"].ToString();

                        bList.Add(book);
                    }
                    sqlCon.Close();
                    return bList;
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }

        /// <summary>
        /// Inserts the user if no row has this User_Id, otherwise updates it, in one MERGE
        /// statement, and returns true when a row was written.
        /// </summary>
        public bool SaveUser(Users bk)
        {
            SqlConnection sqlCon = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = sqlCon.CreateCommand();
            int rowsAffected = 0;
            {
                try
                {
                    sqlCon.Open();

                    // The bool is turned into 1 or 0 before being sent as @inactive.
                    int inactive = bk.Inactive == true ? 1 : 0;
                    // The update branch changes only name, email, employee number, password,
                    // inactive and the two express columns. User_type, city_id, express_id,
                    // dml_user_id and the dates keep their stored values and are used only on
                    // insert, where @dateCreated fills both date_created and date_modified.
                    sqlCmd.CommandText = "MERGE into  users a USING (select @userId as User_Id) b on (a.User_id=b.User_id) "
                        + " WHEN MATCHED THEN  UPDATE SET a.user_name= @userName,a.user_email=@userEmail,a.User_Employee_No="
                        + "@employeeNo,a.user_password=@password, a.inactive = @inactive"
                        + ",  a.express_name = @expressName, a.express_type_id = @expressTypeId "
                        + " WHEN NOT MATCHED THEN  insert (user_id, user_type, user_name, user_email, user_employee_no, user_password, dml_user_id, "
                        + " date_created,date_modified,city_id, express_id, inactive, express_name, express_type_id) "
                        + " values(@userId,@userType,@userName,@userEmail,@employeeNo,@password"
                        + ",@dmlUserId,@dateCreated,@dateCreated,@cityId,@expressId,@inactive,@expressName,@expressTypeId); ";
                    sqlCmd.Parameters.AddWithValue("@userId", bk.User_Id);
                    sqlCmd.Parameters.AddWithValue("@userType", bk.User_Type);
                    // Null strings are sent as empty strings, so a null name, email, password,
                    // date or city is stored as "" rather than NULL.
                    sqlCmd.Parameters.AddWithValue("@userName", bk.User_Name ?? "");
                    sqlCmd.Parameters.AddWithValue("@userEmail", bk.User_Email ?? "");
                    sqlCmd.Parameters.AddWithValue("@employeeNo", bk.User_Employee_No);
                    sqlCmd.Parameters.AddWithValue("@password", bk.User_Password ?? "");
                    sqlCmd.Parameters.AddWithValue("@inactive", inactive);
                    // The cast to object lets ?? combine Express_Name or Express_Type_Id with a
                    // string fallback, so a null value is sent as an empty string.
                    sqlCmd.Parameters.AddWithValue("@expressName", (object)bk.Express_Name ?? "");
                    sqlCmd.Parameters.AddWithValue("@expressTypeId", (object)bk.Express_Type_Id ?? "");
                    sqlCmd.Parameters.AddWithValue("@dmlUserId", bk.Dml_User_Id);
                    sqlCmd.Parameters.AddWithValue("@dateCreated", bk.Date_Created ?? "");
                    sqlCmd.Parameters.AddWithValue("@cityId", bk.City_Id ?? "");
                    sqlCmd.Parameters.AddWithValue("@expressId", bk.Express_Id);
                    // A MERGE that inserts or updates one row reports 1 here, giving true, while 0
                    // gives false.
                    rowsAffected = sqlCmd.ExecuteNonQuery();
                    sqlCon.Close();
                    if (rowsAffected <= 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }

                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }

        /// <summary>
        /// Removes every users row. On an already empty table rowsAffected is 0, so it returns
        /// false even though nothing failed.
        /// </summary>
        public bool DeleteAllUsers()
        {
            SqlConnection sqlCon = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = sqlCon.CreateCommand();
            int rowsAffected = 0;

            {
                try
                {
                    sqlCon.Open();

                    sqlCmd.CommandText = "delete from users";
                    rowsAffected = sqlCmd.ExecuteNonQuery();
                    sqlCon.Close();
                    if (rowsAffected <= 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }

        /// <summary>
        /// Removes users whose express_id differs from Express, keeping only the users of that one
        /// express id, and returns false when no row matched.
        /// </summary>
        public bool DeleteUsers(int City, int Express)
        {
            SqlConnection sqlCon = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = sqlCon.CreateCommand();
            int rowsAffected = 0;

            {
                try
                {
                    sqlCon.Open();

                    sqlCmd.CommandText = "delete from users where  express_id != @express";
                    sqlCmd.Parameters.AddWithValue("@express", Express);
                    rowsAffected = sqlCmd.ExecuteNonQuery();
                    sqlCon.Close();
                    if (rowsAffected <= 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }

        /// <summary>
        /// The update has no WHERE clause, so every client row gets both city_id and recovery_city
        /// set to City. True means at least one client row exists.
        /// </summary>
        public bool UpdateClientCity(int City)
        {
            SqlConnection sqlCon = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = sqlCon.CreateCommand();
            int rowsAffected = 0;

            {
                try
                {
                    sqlCon.Open();

                    sqlCmd.CommandText = "update client set city_id=@city,recovery_city=@city;";
                    sqlCmd.Parameters.AddWithValue("@city", City);
                    rowsAffected = sqlCmd.ExecuteNonQuery();
                    sqlCon.Close();
                    if (rowsAffected <= 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }
    }
}
