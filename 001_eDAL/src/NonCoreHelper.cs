/*
 * Reads and writes the local SQL Server tables for non-core products, vendors, rates, documents
 * and bookings, along with the attest bookings tied to consignment numbers, and also reads one
 * vendor list from a MySQL server. Most public methods create their own connection from the shared
 * connection string, run their statements and return lists, tables, numbers or a success flag, so
 * no state is carried between calls. Reference data comes in through the Update methods, which
 * either merge row by row or replace a whole table, and the getMaxLut methods report the highest
 * lut stored per table. Bookings are written with sync at 0, picked up by the getPending methods
 * while their flag is still 0, and marked 1 by the matching Update...Status methods.
 */
using Dapper;
using System.Linq;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;

namespace eDAL
{
    /// <summary>
    /// Holds no fields. The two private static helpers add SqlParameters to a command the caller
    /// owns, and each data method creates its own connection and command, so an instance carries
    /// nothing from one call to the next.
    /// </summary>
    public class NonCoreHelper
    {
        // adds a parameter, empty text for null values
        private static void AddParam(SqlCommand cmd, string name, object value)
        {
            // SqlParameter infers the SQL type from the runtime value, so an int, double or long
            // goes out typed, while null becomes the string '' rather than DBNull. A null property
            // is therefore stored as empty text, which is why the product merge wraps its dates in
            // NULLIF(...,'') to turn them back into NULL.
            cmd.Parameters.Add(new SqlParameter(name, value ?? ""));
        }

        // adds one parameter per entry of a comma separated list, returns the parameter names for an IN clause
        private static string AddListParams(SqlCommand cmd, string prefix, string list)
        {
            // A null list is treated like an empty one. Split then yields a single empty part, so
            // the IN clause gets one parameter holding ''. For the input "'12', 15" the parts are
            // "'12'" and " 15".
            string[] parts = (list ?? "").Split(',');
            List<string> names = new List<string>();
            for (int i = 0; i < parts.Length; i++)
            {
                string name = prefix + i;
                // Spaces are trimmed first and single quotes second, so the example binds @id0 =
                // "12" and @id1 = "15". The values stay strings, and SQL Server converts them when
                // it compares them with a numeric Id column.
                cmd.Parameters.Add(new SqlParameter(name, parts[i].Trim().Trim('\'')));
                names.Add(name);
            }
            // For the example this returns "@id0,@id1", ready to go inside the caller's IN
            // parentheses. The prefix keeps these names apart from any other parameter on the same
            // command.
            return string.Join(",", names);
        }

        // test connection
        public static void NonCoreScript()
        {
            // Success only shows that a connection with the shared string could be opened and
            // closed. On failure the connection is closed and the exception is passed to the
            // caller.
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd=con.CreateCommand();
            try
            {
                int h = 0;
                con.Open();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                throw ex;
            }
        }

        // get NonCore Products
        public List<NonCoreProduct> getAllNonCoreProducts()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // The inner join drops any product whose vendor_id has no matching vendor row, so
                // such products never appear in the returned list.
                cmd.CommandText = "select v.vendor_name,p.* from NonCore_Products p\r\n"+
                "INNER JOIN NonCore_Vendors v on p.vendor_id = v.vendor_id";

                SqlDataReader reader = cmd.ExecuteReader();
                List<NonCoreProduct> result = new List<NonCoreProduct>();
                while (reader.Read())
                {
                    NonCoreProduct item = new NonCoreProduct();

                    // Numeric columns go through ToString and then Convert, so a NULL in any of
                    // them becomes "" and Convert throws FormatException. Only Start_Date and
                    // End_Date below are checked for DBNull.
                    item.Product_Id = Convert.ToInt32(reader["Product_Id"].ToString());
                    item.Product_Code = reader["Product_Code"].ToString();
                    item.Product_Name = reader["Product_Name"].ToString();
                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Vendor_Name = reader["Vendor_Name"].ToString();
                    item.Booking_Type = reader["Booking_Type"].ToString();
                    item.Unit_Price = Convert.ToDouble(reader["Unit_Price"].ToString());
                    item.Is_Price_Edit = Convert.ToInt32(reader["Is_Price_Edit"].ToString());
                    item.Is_Cheque_Allowed = Convert.ToInt32(reader["Is_Cheque_Allowed"].ToString());
                    item.Tax_Rate1 = Convert.ToDouble(reader["Tax_Rate1"].ToString());
                    item.Tax_Rate2 = Convert.ToDouble(reader["Tax_Rate2"].ToString());
                    item.Tax_Rate3 = Convert.ToDouble(reader["Tax_Rate3"].ToString());
                    item.Leopard_Share_Type = reader["Leopard_Share_Type"].ToString();
                    item.Leopard_Share_Rate = Convert.ToDouble(reader["Leopard_Share_Rate"].ToString());
                    item.Staff_Incentive = Convert.ToDouble(reader["Staff_Incentive"].ToString());
                    // Dates are turned into yyyy-MM-dd text and any time part is dropped. A NULL
                    // date becomes "", which UpdateProducts accepts back because its NULLIF turns
                    // "" into NULL again.
                    item.Start_Date = reader["Start_Date"] != DBNull.Value ? Convert.ToDateTime(reader["Start_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.End_Date = reader["End_Date"] != DBNull.Value ? Convert.ToDateTime(reader["End_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.NC_Type = reader["NC_Type"].ToString();
                    
                    
                    result.Add(item);
                }
                con.Close();
                // Returns an empty list when the join yields no rows.
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // get NonCore Vendors
        public List<NonCoreVendor> getAllNonCoreVendors()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Reads every vendor row, including rows with Is_Deleted set, whereas the MySQL
                // reader below filters on is_deleted = 0.
                cmd.CommandText = "select * from NonCore_vendors";

                SqlDataReader reader = cmd.ExecuteReader();
                List<NonCoreVendor> result = new List<NonCoreVendor>();
                while (reader.Read())
                {
                    NonCoreVendor item = new NonCoreVendor();

                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Vendor_Name = reader["Vendor_Name"].ToString();
                    item.Vendor_Address = reader["Vendor_Address"].ToString();
                    item.Vendor_Mobile = reader["Vendor_Mobile"].ToString();
                    item.Vendor_Phone = reader["Vendor_Phone"].ToString();
                    item.Vendor_Code = reader["Vendor_Code"].ToString();
                    // The City_Id column is kept as text in Vendor_City_Id, and UpdateVendors
                    // writes that field back into City_Id.
                    item.Vendor_City_Id = reader["City_Id"].ToString();
                    item.Booking_Type = reader["Booking_Type"].ToString();
                    item.Is_Deleted = Convert.ToInt32(reader["Is_Deleted"]);
                    
                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // get NonCore Vendors online
        public List<NonCoreVendor> getAllNonCoreVendorsonline()
        {

            // Reads from a MySQL server through its own connection string instead of the local SQL
            // Server database. Only rows with is_deleted = 0 are selected, so every returned
            // vendor carries Is_Deleted 0.
            MySqlConnection con = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            MySqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                cmd.CommandText = "select * from elrolia.rms_NonCore_vendors where is_deleted=0";

                MySqlDataReader reader = cmd.ExecuteReader();
                List<NonCoreVendor> result = new List<NonCoreVendor>();
                while (reader.Read())
                {
                    NonCoreVendor item = new NonCoreVendor();

                    // The field mapping matches getAllNonCoreVendors, so both lists have the same
                    // shape. Industry_Type and Lut are not set here, so they keep their defaults.
                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Vendor_Name = reader["Vendor_Name"].ToString();
                    item.Vendor_Address = reader["Vendor_Address"].ToString();
                    item.Vendor_Mobile = reader["Vendor_Mobile"].ToString();
                    item.Vendor_Phone = reader["Vendor_Phone"].ToString();
                    item.Vendor_Code = reader["Vendor_Code"].ToString();
                    item.Vendor_City_Id = reader["City_Id"].ToString();
                    item.Booking_Type= reader["Booking_Type"].ToString();
                    item.Is_Deleted = Convert.ToInt32(reader["Is_Deleted"]);
                    
                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        // get NonCore Item Docs
        public List<NonCoreDocs> getAllNonCoreDocs(int prod_id)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Each row is a document linked to the given product id through the item-doc
                // table. Doc_Id and Is_Required must be non-null for the integer conversions below
                // to succeed.
                cmd.CommandText = "select * from NonCore_Item_Docs a\r\n" +
                "Left join NonCore_Products p on a.Prod_Id = p.Product_Id\r\n"+
                "Left join NonCore_Docs d on a.Doc_Id = d.Doc_Id\r\n" +
                "where a.Prod_Id = "+ prod_id +" ";


                SqlDataReader reader = cmd.ExecuteReader();
                List<NonCoreDocs> result = new List<NonCoreDocs>();
                while (reader.Read())
                {
                    NonCoreDocs item = new NonCoreDocs();

                    item.Doc_Id = Convert.ToInt32(reader["Doc_Id"].ToString());
                    item.Doc_Name = reader["Doc_Name"].ToString();
                    item.Is_Required = Convert.ToInt32(reader["Is_Required"].ToString());

                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // save booking
        public bool SaveBooking(List<NonCoreBooking> lst)
        {
            // Inserts every booking in the list as a NonCore_Booking row under one new Trans_Id,
            // inside a single transaction, so the batch is committed or rolled back as a whole.
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand(); SqlTransaction sqlTranc = null;
            // Milliseconds from 1970-01-01 to the local clock, taken once per call and written as
            // lut on every row of the batch. For example, 1970-01-02 00:00:01 gives 86,401,000.
            long cn_no = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            int result = 0;
            int trans_id = 0;
         
            try
            {
                con.Open();
                // The next Trans_Id is the highest existing one plus one. On an empty table isnull
                // turns the NULL max into 0, so the first batch gets 1. The id is read before the
                // transaction begins, and all items in the list share it.
                cmd.CommandText = "SELECT isnull(max(trans_id),0) as Trans_Id from NonCore_Booking;";
                trans_id = Convert.ToInt32(cmd.ExecuteScalar());
                trans_id++;

               
                // The transaction starts after the id query, which is why the command is enlisted
                // with it inside the loop before each insert.
                sqlTranc = con.BeginTransaction();
                foreach (NonCoreBooking item in lst)
                {
                    cmd.Transaction = sqlTranc;
                    // The same command is reused for every item, so its parameters are cleared
                    // first. Otherwise every name would be added again on each pass.
                    cmd.Parameters.Clear();
                    AddParam(cmd, "@Trans_Id", trans_id);
                    AddParam(cmd, "@Sale_Date", item.Booking_Date);
                    AddParam(cmd, "@Sale_Time", item.Booking_Time);
                    AddParam(cmd, "@Express_Id", item.Express_Id);
                    AddParam(cmd, "@Express_Name", item.Express_Name);
                    AddParam(cmd, "@Cour_Id", item.Cour_Id);
                    AddParam(cmd, "@Cour_Name", item.Cour_Name);
                    AddParam(cmd, "@Vendor_Id", item.Vendor_Id);
                    AddParam(cmd, "@Product_Id", item.Product_Id);
                    AddParam(cmd, "@Customer_Mobile", item.Customer_Mobile);
                    AddParam(cmd, "@Customer_Phone", item.Customer_Phone);
                    AddParam(cmd, "@Customer_Name", item.Customer_Name);
                    AddParam(cmd, "@Customer_Add1", item.Customer_Add1);
                    AddParam(cmd, "@Customer_Add2", item.Customer_Add2);
                    AddParam(cmd, "@Customer_Add3", item.Customer_Add3);
                    AddParam(cmd, "@Leopards_Share_Type", item.Leopards_Share_Type);
                    AddParam(cmd, "@Leopards_Share_Rate", item.Leopard_Rate);
                    AddParam(cmd, "@Leopards_Share_Amount", item.Leopards_Share_Amount);
                    AddParam(cmd, "@Payment_Type", item.Payment_Type);
                    AddParam(cmd, "@Tax1", item.Tax1);
                    AddParam(cmd, "@Tax2", item.Tax2);
                    AddParam(cmd, "@Tax3", item.Tax3);
                    AddParam(cmd, "@Cheque_No", item.Cheque_No);
                    AddParam(cmd, "@Cheque_Bank", item.Cheque_Bank);
                    AddParam(cmd, "@Cheque_Date", item.Cheque_Date);
                    AddParam(cmd, "@Sale_Price", item.Sale_Price);
                    AddParam(cmd, "@Quantity", item.Quantity);
                    AddParam(cmd, "@Gross_Amount", item.Gross_Amount);
                    AddParam(cmd, "@City_Id", item.City_Id);
                    // Single quotes are removed from the remarks text before it is bound. Remarks
                    // must not be null, because Replace is called on it directly.
                    AddParam(cmd, "@Remarks", item.Remarks.Replace("'", ""));
                    AddParam(cmd, "@Status", item.Status);
                    AddParam(cmd, "@User_Id", item.User_Id);
                    AddParam(cmd, "@Lut", cn_no);
                    // An empty or null cheque date selects the insert that leaves Cheque_Bank and
                    // Cheque_Date out of the column list. Both parameters are still bound by
                    // AddParam; the command simply does not reference them.
                    if (string.IsNullOrEmpty(item.Cheque_Date))
                    {
                        cmd.CommandText = @"INSERT INTO [dbo].[NonCore_Booking] 
                        ([Trans_Id], [Sale_Date], [Sale_Time], [Express_Id], [Express_Name], [Cour_Id], [Cour_Name], [Vendor_Id], [Product_Id], [Customer_Mobile],[Customer_Phone],[Customer_Name], [Customer_Add1], [Customer_Add2], [Customer_Add3], [Leopards_Share_Type], [Leopards_Share_Rate], [Leopards_Share_Amount], [Payment_Type], [Tax1], [Tax2], [Tax3], [Cheque_No], [Sale_Price], [Quantity], [Gross_Amount], [City_Id], [Remarks], [Status], [Is_Deleted], [user_id], [sync], [lut]) 
                        VALUES 
                        (@Trans_Id, @Sale_Date, @Sale_Time, @Express_Id, @Express_Name, @Cour_Id, @Cour_Name, @Vendor_Id, @Product_Id, @Customer_Mobile, @Customer_Phone, @Customer_Name, @Customer_Add1, @Customer_Add2, @Customer_Add3, @Leopards_Share_Type, @Leopards_Share_Rate, @Leopards_Share_Amount, @Payment_Type, @Tax1, @Tax2, @Tax3, @Cheque_No, @Sale_Price, @Quantity, @Gross_Amount, @City_Id, @Remarks, @Status, 0, @User_Id, 0, @Lut)";
                    }
                    else
                    {
                        cmd.CommandText = @"INSERT INTO [dbo].[NonCore_Booking] 
                        ([Trans_Id], [Sale_Date], [Sale_Time], [Express_Id], [Express_Name], [Cour_Id], [Cour_Name], [Vendor_Id], [Product_Id], [Customer_Mobile],[Customer_Phone],[Customer_Name], [Customer_Add1], [Customer_Add2], [Customer_Add3], [Leopards_Share_Type], [Leopards_Share_Rate], [Leopards_Share_Amount], [Payment_Type], [Tax1], [Tax2], [Tax3], [Cheque_No], [Cheque_Bank], [Cheque_Date], [Sale_Price], [Quantity], [Gross_Amount], [City_Id], [Remarks], [Status], [Is_Deleted], [user_id], [sync], [lut]) 
                        VALUES 
                        (@Trans_Id, @Sale_Date, @Sale_Time, @Express_Id, @Express_Name, @Cour_Id, @Cour_Name, @Vendor_Id, @Product_Id, @Customer_Mobile, @Customer_Phone, @Customer_Name, @Customer_Add1, @Customer_Add2, @Customer_Add3, @Leopards_Share_Type, @Leopards_Share_Rate, @Leopards_Share_Amount, @Payment_Type, @Tax1, @Tax2, @Tax3, @Cheque_No, @Cheque_Bank, @Cheque_Date, @Sale_Price, @Quantity, @Gross_Amount, @City_Id, @Remarks, @Status, 0, @User_Id, 0, @Lut)";
                    }
                    // result keeps only the affected count of the most recent insert. Is_Deleted
                    // and sync are written as 0 by the SQL text itself, not by parameters.
                    result = cmd.ExecuteNonQuery();
                }
              
                // The commit decision rests on that last count. An empty list leaves result at 0,
                // so the empty transaction is rolled back and false is returned. A failing insert
                // throws and goes to the catch instead.
                if (!(result > 0))
                {
                    sqlTranc.Rollback();
                    con.Close();
                    return false;
                }
                else
                {
                    sqlTranc.Commit();
                    con.Close();
                    return true;
                }
              
            }
            catch (Exception ex)
            {
                // A failed insert rolls the batch back and closes the connection before the
                // error goes on to the caller.
                sqlTranc?.Rollback();
                con.Close();
                throw ex;
            }
        }

        // get Pending NonCore Booking for sync
        public List<NonCoreBooking> getPendingNonCoreBooking()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Lists every booking with sync = 0. Product and vendor names come through left
                // joins via the product, so a booking whose product row is missing still appears,
                // with empty names and booking type.
                cmd.CommandText = "select v.Vendor_Name, p.Product_Name,p.Booking_Type, b.* \r\n"+
                                "from NonCore_Booking  b\r\n" +
                                "LEFT JOIN NonCore_Products p on b.Product_Id = p.Product_Id\r\n" +
                                "LEFT JOIN NonCore_Vendors v on p.Vendor_Id = v.Vendor_Id \r\n" +
                                "where b.sync = 0";

                SqlDataReader reader = cmd.ExecuteReader();
                List<NonCoreBooking> result = new List<NonCoreBooking>();
                while (reader.Read())
                {
                    NonCoreBooking item = new NonCoreBooking();

                    item.Id = Convert.ToInt32(reader["Id"].ToString());
                    item.Trans_Id = Convert.ToInt32(reader["Trans_Id"].ToString());
                    // Booking_Date/Booking_Time and Sale_Date/Sale_Time are filled from the same
                    // two columns, so both pairs hold equal values.
                    item.Booking_Date = DBNull.Value != reader["Sale_Date"] ? Convert.ToDateTime(reader["Sale_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Booking_Time = reader["Sale_Time"].ToString();
                    item.Sale_Date = DBNull.Value != reader["Sale_Date"] ? Convert.ToDateTime(reader["Sale_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Sale_Time = reader["Sale_Time"].ToString();
                    item.Express_Id = Convert.ToInt32(reader["Express_Id"].ToString());
                    item.Express_Name = reader["Express_Name"].ToString();
                    item.Cour_Id = Convert.ToInt32(reader["Cour_Id"].ToString());
                    item.Cour_Name = reader["Cour_Name"].ToString();
                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Vendor_Name = reader["Vendor_Name"].ToString();
                    item.Product_Id = Convert.ToInt32(reader["Product_Id"].ToString());
                    item.Product_Name = reader["Product_Name"].ToString();
                    item.Customer_Mobile = reader["Customer_Mobile"].ToString();
                    item.Customer_Phone = reader["Customer_Phone"].ToString();
                    item.Customer_Name = reader["Customer_Name"].ToString();
                    item.Customer_Add1 = reader["Customer_Add1"].ToString();
                    item.Customer_Add2 = reader["Customer_Add2"].ToString();
                    item.Customer_Add3 = reader["Customer_Add3"].ToString();
                    item.Tax1 = Convert.ToDouble(reader["Tax1"].ToString());
                    item.Tax2 = Convert.ToDouble(reader["Tax2"].ToString());
                    item.Tax3 = Convert.ToDouble(reader["Tax3"].ToString());
                    item.Booking_Type = reader["Booking_Type"].ToString();
                    item.Cheque_No = reader["Cheque_No"].ToString();
                    item.Cheque_Bank = reader["Cheque_Bank"].ToString();
                    item.Cheque_Date = DBNull.Value != reader["Cheque_Date"] ? Convert.ToDateTime(reader["Cheque_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Sale_Price = Convert.ToDouble(reader["Sale_Price"].ToString());
                    item.Quantity = Convert.ToInt32(reader["Quantity"].ToString());
                    item.Gross_Amount = Convert.ToDouble(reader["Gross_Amount"].ToString());
                    item.City_Id = reader["City_Id"].ToString();
                    item.Remarks = reader["Remarks"].ToString();
                    item.Status = reader["Status"].ToString();
                    item.Is_Deleted = Convert.ToInt32(reader["Is_Deleted"].ToString());
                    item.User_Id = Convert.ToInt32(reader["User_Id"].ToString());
                    item.Sync = Convert.ToInt32(reader["Sync"].ToString());
                    // Lut, the milliseconds value written when the booking was saved, is read back
                    // as a long.
                    item.Lut = Convert.ToInt64(reader["Lut"].ToString());
                    item.Leopards_Share_Rate = Convert.ToDouble(reader["Leopards_Share_Rate"].ToString());
                    item.Leopards_Share_Type = reader["Leopards_Share_Type"].ToString();
                    item.Leopards_Share_Amount = Convert.ToInt32(reader["Leopards_Share_Amount"].ToString());
                    item.Payment_Type = reader["Payment_Type"].ToString();
                    
                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // update sync status of noncore Booking
        public bool UpdateNonCoreSyncStatus(string cn_lst)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // The id list is expanded into one parameter per entry by AddListParams. For
                // example, "7,9" gives "where Id in (@id0,@id1)".
                cmd.CommandText = "update noncore_booking set Sync=1 where Id in (" + AddListParams(cmd, "@id", cn_lst) + ");";
                int result = cmd.ExecuteNonQuery();
                con.Close();
                // Returns true whatever the affected count, even 0 when no id matched. Only an
                // exception gives false, and the exception itself is dropped.
                return true;
            }
            catch (Exception)
            {
                con.Close();
                return false;
            }
        }

        // get max lut vendor
        public long getMaxLutNonCoreVendor()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                
                con.Open();
                // ISNULL turns the MAX over an empty table into 0, so the query returns exactly
                // one row and the loop runs once. The value is the highest lut among vendor rows,
                // which UpdateVendors fills from each incoming item's Lut.
                cmd.CommandText = "select ISNULL(MAX(lut), 0) from NonCore_Vendors";
                SqlDataReader reader = cmd.ExecuteReader();
                long max_cn = 0;
                while (reader.Read())
                {
                    max_cn = Convert.ToInt64(reader[0]);
                }
                con.Close();
                return max_cn;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        // get max lut product
        public long getMaxLutNonCoreProduct()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                
                con.Open();
                // Same single-row pattern for products. An empty table gives 0; otherwise the
                // result is the highest lut written by UpdateProducts.
                cmd.CommandText = "select ISNULL(MAX(lut), 0) from NonCore_Products";
                SqlDataReader reader = cmd.ExecuteReader();
                long max_cn = 0;
                while (reader.Read())
                {
                    max_cn = Convert.ToInt64(reader[0]);
                }
                con.Close();
                return max_cn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // get max lut rate
        public long getMaxLutNonCoreRate()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Same single-row pattern for rates. The table is refilled by UpdateNoncoreRates,
                // so this reflects the largest lut of the last full load.
                cmd.CommandText = "select ISNULL(MAX(lut), 0) from NonCore_Rates";
                SqlDataReader reader = cmd.ExecuteReader();
                long max_cn = 0;
                while (reader.Read())
                {
                    max_cn = Convert.ToInt64(reader[0]);
                }
                con.Close();
                return max_cn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // update vendors
        public bool UpdateVendors(List<NonCoreVendor> lst)
        {
            // Applies a list of vendor changes with one statement per item and no transaction, so
            // items handled before a failure stay written.
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();

            int result = 0;
            long cn_no = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            try
            {
                con.Open();
                foreach (NonCoreVendor item in lst)
                {
                    //if deleted then (1)
                    if (item.Is_Deleted == 1)
                    {
                        // An item flagged Is_Deleted = 1 removes the vendor row by id. The command
                        // carries no parameters at this point, because each merge clears them
                        // after it runs.
                        cmd.CommandText = "Delete from NonCore_Vendors where vendor_id = " + item.Vendor_Id + " ";
                        result = cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        DateTime test = DateTime.Now;
                        // MERGE keys on Vendor_Id alone. An existing row is overwritten with the
                        // incoming fields and a missing one is inserted; both paths set Sync = 1
                        // and LUT to the item's own Lut.
                        cmd.CommandText = "MERGE INTO NonCore_Vendors a USING (select @Vendor_Id as Vendor_Id) b ON (a.Vendor_Id=b.Vendor_Id )" +
                        " WHEN MATCHED THEN " +
                        " UPDATE SET Vendor_Name = @Vendor_Name," +
                        "Vendor_Code = @Vendor_Code," +
                        "City_Id = @City_Id," +
                        "Vendor_Mobile = @Vendor_Mobile," +
                        "Vendor_Phone = @Vendor_Phone," +
                        "Vendor_Address = @Vendor_Address," +
                        "Booking_Type = @Booking_Type, "+
                        "Industry_Type = @Industry_Type, "+
                        " Sync = 1, LUT = @Lut" +
                        " WHEN NOT MATCHED THEN " +
                        " INSERT (Vendor_Id,Vendor_Name,Vendor_Code,City_Id,Vendor_Mobile,Vendor_Phone,Vendor_Address,Booking_Type, Industry_Type, Sync, lut) " +
                        " values(@Vendor_Id, @Vendor_Name, @Vendor_Code, @City_Id, @Vendor_Mobile, @Vendor_Phone, @Vendor_Address, @Booking_Type, @Industry_Type, 1, @Lut);";
                        AddParam(cmd, "@Vendor_Id", item.Vendor_Id);
                        AddParam(cmd, "@Vendor_Name", item.Vendor_Name);
                        AddParam(cmd, "@Vendor_Code", item.Vendor_Code);
                        AddParam(cmd, "@City_Id", item.Vendor_City_Id);
                        AddParam(cmd, "@Vendor_Mobile", item.Vendor_Mobile);
                        AddParam(cmd, "@Vendor_Phone", item.Vendor_Phone);
                        AddParam(cmd, "@Vendor_Address", item.Vendor_Address);
                        AddParam(cmd, "@Booking_Type", item.Booking_Type);
                        AddParam(cmd, "@Industry_Type", item.Industry_Type);
                        AddParam(cmd, "@Lut", item.Lut);


                        result = cmd.ExecuteNonQuery();
                        // Clearing after execution leaves the command empty for the next item,
                        // whether that item is a delete or a merge.
                        cmd.Parameters.Clear();
                    }

                }
                con.Close();
                // The flag reflects only the last item. An empty list returns false, and so does a
                // list whose last delete matched no row, even if earlier items changed rows.
                if (!(result > 0))
                {

                    return false;
                }
                else
                {

                    return true;
                }


            }

            catch (Exception ex)
            {

                throw ex;
            }
        }

        // update Products
        public bool UpdateProducts(List<NonCoreProduct> lst)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();

            int result = 0;
            long cn_no = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            try
            {
                con.Open();
                foreach (NonCoreProduct item in lst)
                {
                    //if deleted then (1)
                    if (item.Is_Deleted == 1)
                    {
                        cmd.CommandText = "Delete from NonCore_Products where product_id = " + item.Product_Id + " ";
                        result = cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        DateTime test = DateTime.Now;
                        // The merge matches on Product_Id and Vendor_Id together. So incoming
                        // product 5 under vendor 3, when the table holds product 5 under vendor 2,
                        // finds no match and inserts a second row with Product_Id 5. Inserted
                        // products get sync 0, whereas inserted vendors get 1.
                        cmd.CommandText = "MERGE INTO NonCore_Products a USING (select @Product_Id as Product_Id, @Vendor_Id AS Vendor_Id) b ON (a.Product_Id=b.Product_Id and a.Vendor_Id = b.Vendor_Id)" +
                        " WHEN MATCHED THEN " +
                        " UPDATE SET Product_Code = @Product_Code" +
                        ",Product_Name = @Product_Name" +
                        ",Vendor_Id = @Vendor_Id" + 
                        ",Booking_Type = @Booking_Type" + 
                        ",Unit_Price = @Unit_Price" + 
                        ",Is_Price_Edit = @Is_Price_Edit" + 
                        ", Is_Cheque_Allowed = @Is_Cheque_Allowed" +
                        ",Tax_Rate1 = @Tax_Rate1" +
                        ",Tax_Rate2=@Tax_Rate2" +
                        ",Tax_Rate3=@Tax_Rate3" + 
                        ",Leopard_Share_Type = @Leopard_Share_Type" +
                        ",Leopard_Share_Rate = @Leopard_Share_Rate "+
                        ", Staff_Incentive = @Staff_Incentive, Start_Date = NULLIF(@Start_Date,''), End_Date = NULLIF(@End_Date,''), NC_Type = @NC_Type, LUT = @Lut" +
                        " WHEN NOT MATCHED THEN " +
                        " INSERT (Product_Id, Product_Code, Product_Name, Vendor_Id, Booking_Type, Unit_Price, Is_Price_Edit, Is_Cheque_Allowed, Tax_Rate1, Tax_Rate2, Tax_Rate3, Leopard_Share_Type, Leopard_Share_Rate, Staff_Incentive, Start_Date, End_Date,NC_Type, sync, lut) " +
                        " values (@Product_Id, @Product_Code, @Product_Name, @Vendor_Id, @Booking_Type, @Unit_Price, @Is_Price_Edit, @Is_Cheque_Allowed, @Tax_Rate1, @Tax_Rate2, @Tax_Rate3" +
                        ", @Leopard_Share_Type, @Leopard_Share_Rate, @Staff_Incentive, NULLIF(@Start_Date,''), NULLIF(@End_Date,''), @NC_Type, 0, @Lut);";
                        AddParam(cmd, "@Product_Id", item.Product_Id);
                        AddParam(cmd, "@Vendor_Id", item.Vendor_Id);
                        AddParam(cmd, "@Product_Code", item.Product_Code);
                        AddParam(cmd, "@Product_Name", item.Product_Name);
                        AddParam(cmd, "@Booking_Type", item.Booking_Type);
                        AddParam(cmd, "@Unit_Price", item.Unit_Price);
                        AddParam(cmd, "@Is_Price_Edit", item.Is_Price_Edit);
                        AddParam(cmd, "@Is_Cheque_Allowed", item.Is_Cheque_Allowed);
                        AddParam(cmd, "@Tax_Rate1", item.Tax_Rate1);
                        AddParam(cmd, "@Tax_Rate2", item.Tax_Rate2);
                        AddParam(cmd, "@Tax_Rate3", item.Tax_Rate3);
                        AddParam(cmd, "@Leopard_Share_Type", item.Leopard_Share_Type);
                        AddParam(cmd, "@Leopard_Share_Rate", item.Leopard_Share_Rate);
                        AddParam(cmd, "@Staff_Incentive", item.Staff_Incentive);
                        // A null date was turned into "" by AddParam, and NULLIF in the SQL turns
                        // "" into NULL. A product without a start or end date therefore stores
                        // NULL, not an empty string.
                        AddParam(cmd, "@Start_Date", item.Start_Date);
                        AddParam(cmd, "@End_Date", item.End_Date);
                        AddParam(cmd, "@NC_Type", item.NC_Type);
                        AddParam(cmd, "@Lut", item.Lut);


                        result = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }

                }
                con.Close();
                // As with vendors, only the last item's affected count decides the result, and an
                // empty list returns false.
                if (!(result > 0))
                {

                    return false;
                }
                else
                {

                    return true;
                }


            }

            catch (Exception ex)
            {

                throw ex;
            }
        }

        // get Pending NonCore Booking for SMS
        public List<NonCoreBooking> getPendingSMSNonCore()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Picks bookings whose Is_SMS_Send is 0 and whose sale_date lies at most 24 hour
                // boundaries before now, oldest first. DATEDIFF(hh) counts boundaries crossed, so
                // a sale at 10:00 yesterday checked at 09:30 today gives 23 and is included, while
                // one at 08:00 yesterday gives 25 and is left out.
                cmd.CommandText = "select v.Vendor_Name, p.Product_Name,p.Booking_Type, b.* \r\n" +
                                "from NonCore_Booking b \r\n" +
                                "LEFT JOIN NonCore_Products p on b.Product_Id = p.Product_Id \r\n" +
                                "LEFT JOIN NonCore_Vendors v on p.Vendor_Id = v.Vendor_Id \r\n" +
                                "where b.Is_SMS_Send = 0 and DateDiff(hh, b.sale_date,GETDATE())<=24 \r\n" +
                                "Order by b.sale_date";

                SqlDataReader reader = cmd.ExecuteReader();
                List<NonCoreBooking> result = new List<NonCoreBooking>();
                while (reader.Read())
                {
                    NonCoreBooking item = new NonCoreBooking();

                    // Unlike the sync reader, this one does not read the share type, share rate,
                    // share amount or Payment_Type, so those fields keep their defaults in the
                    // returned items.
                    item.Id = Convert.ToInt32(reader["Id"].ToString());
                    item.Trans_Id = Convert.ToInt32(reader["Trans_Id"].ToString());
                    item.Booking_Date = DBNull.Value != reader["Sale_Date"] ? Convert.ToDateTime(reader["Sale_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Booking_Time = reader["Sale_Time"].ToString();
                    item.Sale_Date = DBNull.Value != reader["Sale_Date"] ? Convert.ToDateTime(reader["Sale_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Sale_Time = reader["Sale_Time"].ToString();
                    item.Express_Id = Convert.ToInt32(reader["Express_Id"].ToString());
                    item.Express_Name = reader["Express_Name"].ToString();
                    item.Cour_Id = Convert.ToInt32(reader["Cour_Id"].ToString());
                    item.Cour_Name = reader["Cour_Name"].ToString();
                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Vendor_Name = reader["Vendor_Name"].ToString();
                    item.Product_Id = Convert.ToInt32(reader["Product_Id"].ToString());
                    item.Product_Name = reader["Product_Name"].ToString();
                    item.Customer_Mobile = reader["Customer_Mobile"].ToString();
                    item.Customer_Phone = reader["Customer_Phone"].ToString();
                    item.Customer_Name = reader["Customer_Name"].ToString();
                    item.Customer_Add1 = reader["Customer_Add1"].ToString();
                    item.Customer_Add2 = reader["Customer_Add2"].ToString();
                    item.Customer_Add3 = reader["Customer_Add3"].ToString();
                    item.Tax1 = Convert.ToDouble(reader["Tax1"].ToString());
                    item.Tax2 = Convert.ToDouble(reader["Tax2"].ToString());
                    item.Tax3 = Convert.ToDouble(reader["Tax3"].ToString());
                    item.Booking_Type = reader["Booking_Type"].ToString();
                    item.Cheque_No = reader["Cheque_No"].ToString();
                    item.Cheque_Bank = reader["Cheque_Bank"].ToString();
                    item.Cheque_Date = DBNull.Value != reader["Cheque_Date"] ? Convert.ToDateTime(reader["Cheque_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Sale_Price = Convert.ToDouble(reader["Sale_Price"].ToString());
                    item.Quantity = Convert.ToInt32(reader["Quantity"].ToString());
                    item.Gross_Amount = Convert.ToDouble(reader["Gross_Amount"].ToString());
                    item.City_Id = reader["City_Id"].ToString();
                    item.Remarks = reader["Remarks"].ToString();
                    item.Status = reader["Status"].ToString();
                    item.Is_Deleted = Convert.ToInt32(reader["Is_Deleted"].ToString());
                    item.User_Id = Convert.ToInt32(reader["User_Id"].ToString());
                    item.Sync = Convert.ToInt32(reader["Sync"].ToString());
                    item.Lut = Convert.ToInt64(reader["Lut"].ToString());
                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // update sms status of NonCore Booking
        public bool UpdateNonCoreSMSStatus(string cn_lst)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Uses the same id expansion as the sync update but sets Is_SMS_Send. It returns
                // true even when no id matched, and false only when the statement throws.
                cmd.CommandText = "update noncore_booking set Is_SMS_Send=1 where Id in (" + AddListParams(cmd, "@id", cn_lst) + ");";
                int result = cmd.ExecuteNonQuery();
                con.Close();
                return true;
            }
            catch (Exception)
            {
                con.Close();
                return false;
            }
        }

        // print NonCore Report
        public List<NonCoreBooking> PrintNonCoreReport(string cust_no, string date)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Finds the bookings on one sale date where the given number matches either the
                // mobile or the phone, newest transaction first. Because Id is among the grouped
                // columns, each group holds a single booking, so count(Id) is 1 on every row and
                // is not read.
                cmd.CommandText = @"
select 
count (Id), Id, b.Trans_Id,p.Vendor_Id,v.Vendor_Name, b.Product_Id,p.Product_Name, p.Booking_Type,  
Sale_Date, Sale_Time, b.Express_Id, b.Express_Name, Cour_Id, Cour_Name, Customer_Mobile, 
Customer_Phone, Customer_Name, Customer_Add1, Customer_Add2, Customer_Add3, Tax1, Tax2, Tax3, 
Cheque_No, Cheque_Bank, Cheque_Date, Sale_Price, Quantity, Gross_Amount, b.City_Id, Remarks, Status,b.User_Id,
concat(b.customer_add1,' ',b.customer_add2, ' ', b.customer_add3) as customer_address, u.user_name
from NonCore_Booking b
LEFT JOIN NonCore_Products p on b.Product_Id = p.Product_Id 
LEFT JOIN NonCore_Vendors v on p.Vendor_Id = v.Vendor_Id
LEFT JOIN users u on b.User_Id = u.user_id 
WHERE Sale_Date = @DATE and (Customer_Mobile = @CUST_NO or Customer_Phone = @CUST_NO) 
group by Id, b.Trans_Id,p.Vendor_Id,v.Vendor_Name, b.Product_Id,p.Product_Name, p.Booking_Type, 
Sale_Date,Sale_Time, b.Express_Id, b.Express_Name, Cour_Id, Cour_Name, b.Vendor_Id, b.Product_Id, 
Customer_Mobile, Customer_Phone, Customer_Name, Customer_Add1, Customer_Add2, Customer_Add3, 
Tax1, Tax2, Tax3, Cheque_No, Cheque_Bank, Cheque_Date, Sale_Price, Quantity, Gross_Amount, 
b.City_Id, Remarks, Status,concat(b.customer_add1,' ',b.customer_add2, ' ', b.customer_add3), u.user_name,b.User_Id
order by trans_id desc, b.Vendor_Id, b.Product_Id";

                // Both values are bound as strings. @CUST_NO appears twice in the SQL, but one
                // parameter serves both places.
                cmd.Parameters.Add(new SqlParameter("@DATE", date));
                cmd.Parameters.Add(new SqlParameter("@CUST_NO", cust_no));
                SqlDataReader reader = cmd.ExecuteReader();
                // Clearing after ExecuteReader does not affect the running query, whose parameters
                // were already sent with it.
                cmd.Parameters.Clear();

                List<NonCoreBooking> result = new List<NonCoreBooking>();
               
                while (reader.Read())
                {
                    NonCoreBooking item = new NonCoreBooking();

                    item.Id = Convert.ToInt32(reader["Id"].ToString());
                    item.Trans_Id = Convert.ToInt32(reader["Trans_Id"].ToString());
                    item.Booking_Date = DBNull.Value != reader["Sale_Date"] ? Convert.ToDateTime(reader["Sale_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Booking_Time = reader["Sale_Time"].ToString();
                    item.Sale_Date = DBNull.Value != reader["Sale_Date"] ? Convert.ToDateTime(reader["Sale_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Sale_Time = reader["Sale_Time"].ToString();
                    item.Express_Id = Convert.ToInt32(reader["Express_Id"].ToString());
                    item.Express_Name = reader["Express_Name"].ToString();
                    item.Cour_Id = Convert.ToInt32(reader["Cour_Id"].ToString());
                    item.Cour_Name = reader["Cour_Name"].ToString();
                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Vendor_Name = reader["Vendor_Name"].ToString();
                    item.Product_Id = Convert.ToInt32(reader["Product_Id"].ToString());
                    item.Product_Name = reader["Product_Name"].ToString();
                    item.Customer_Mobile = reader["Customer_Mobile"].ToString();
                    item.Customer_Phone = reader["Customer_Phone"].ToString();
                    item.Customer_Name = reader["Customer_Name"].ToString();
                    item.Customer_Add1 = reader["Customer_Add1"].ToString();
                    item.Customer_Add2 = reader["Customer_Add2"].ToString();
                    item.Customer_Add3 = reader["Customer_Add3"].ToString();
                    item.Tax1 = Convert.ToDouble(reader["Tax1"].ToString());
                    item.Tax2 = Convert.ToDouble(reader["Tax2"].ToString());
                    item.Tax3 = Convert.ToDouble(reader["Tax3"].ToString());
                    item.Booking_Type = reader["Booking_Type"].ToString();
                    item.Cheque_No = reader["Cheque_No"].ToString();
                    item.Cheque_Bank = reader["Cheque_Bank"].ToString();
                    item.Cheque_Date = DBNull.Value != reader["Cheque_Date"] ? Convert.ToDateTime(reader["Cheque_Date"].ToString()).ToString("yyyy-MM-dd") : "";

                    // Payment type is derived here rather than read from the row. Booking type
                    // GOODS gives payment GOODS and price 0. Any other type gives CHEQUE when a
                    // cheque number is stored and CASH otherwise; for example, a non-GOODS row
                    // with Cheque_No "4711" becomes CHEQUE and keeps its stored sale price.
                    if (reader["Booking_Type"].ToString().Equals("GOODS"))
                    {
                        item.Payment_Type = "GOODS";
                        item.Sale_Price = 0;
                    }
                    else
                    {
                        if(!string.IsNullOrEmpty(item.Cheque_No))
                        {
                            item.Payment_Type = "CHEQUE";
                        }
                        else
                        {
                            item.Payment_Type = "CASH";
                        }
                        item.Sale_Price = Convert.ToDouble(reader["Sale_Price"].ToString());

                    }

                    item.Quantity = Convert.ToInt32(reader["Quantity"].ToString());
                    item.Gross_Amount = Convert.ToDouble(reader["Gross_Amount"].ToString());
                    item.City_Id = reader["City_Id"].ToString();
                    item.Remarks = reader["Remarks"].ToString();
                    item.Status = reader["Status"].ToString();
                    item.User_Id = Convert.ToInt32(reader["User_Id"].ToString());
                    // customer_address is the SQL concat of the three address lines with single
                    // spaces between them. For example, "House 4", "Street 2" and "" give "House 4
                    // Street 2 " with a trailing space.
                    item.Customer_Address = reader["customer_address"].ToString();
                    item.User_Name = reader["User_Name"].ToString();
                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // get customer info
        public DataTable FillCutomer()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            con.Open();

            // Returns the contact fields of bookings that have a sale date and a non-empty mobile,
            // newest first by date and then time. Rows are not deduplicated, so a repeat customer
            // appears once per booking.
            cmd.CommandText = @"
SELECT sale_date,sale_time,customer_name,customer_mobile, customer_phone, customer_add1, customer_add2, customer_add3
FROM NonCore_Booking 
where sale_date is not null and sale_date != '' and customer_mobile <> '' 
order by sale_date desc, sale_time desc;";
            SqlDataReader reader = cmd.ExecuteReader();
            DataTable dt = new DataTable("Consignee");
            // DataTable.Load consumes the whole reader, so the table named Consignee is complete
            // before the connection closes.
            dt.Load(reader);
            con.Close();
            return dt;
        }
        //ATTEST  Consigne FIll
        public DataTable FillServiceAttestConsignee()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            con.Open();

            // The inner join returns only CNs present in both booking_info and the attest table,
            // ordered by newest book date and time. Columns without a table prefix, such as
            // Roll_No, must exist in only one of the two tables, or SQL Server rejects the query.
            cmd.CommandText = @"SELECT  b.CN_NUMBER,b.mobile_From, b.ph_From,b.mobile_To,b.ph_To, s.Customer_Name, s.Customer_Father_Name, b.add_From,Roll_No, Reg_No, Cnic_From   
            FROM booking_info b
            INNER join Service_Attest_Booking s on b.CN_NUMBER  = s.CN_NUMBER 
            where b.Book_date is not null and b.Book_date != '' 
            order by b.Book_date desc, b.Book_Time desc;";
            SqlDataReader reader = cmd.ExecuteReader();
            DataTable dt = new DataTable("Consignee");
            dt.Load(reader);
            con.Close();
            return dt;
        }

        // get NonCore Rates
        public List<NonCoreRates> getNonCoreRates()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                cmd.CommandText = "select * from NonCore_Rates ";

                SqlDataReader reader = cmd.ExecuteReader();
                List<NonCoreRates> result = new List<NonCoreRates>();
                while (reader.Read())
                {
                    NonCoreRates item = new NonCoreRates();

                    // Every column except Product_Id and City_Id must be non-null for these
                    // conversions. Those two map NULL to 0 instead.
                    item.NC_Rate_Id = Convert.ToInt32(reader["NC_Rate_Id"].ToString());
                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Shipment_Type_Id = Convert.ToInt32(reader["Shipment_Type_Id"].ToString());
                    item.Local_Rate = Convert.ToInt32(reader["Local_Rate"].ToString());
                    item.Same_Zone_Rate = Convert.ToInt32(reader["Same_Zone_Rate"].ToString());
                    item.Diff_Zone_Rate = Convert.ToInt32(reader["Diff_Zone_Rate"].ToString());
                    item.Calculation_Type = reader["Calculation_Type"].ToString();
                    item.Is_Two_Way = Convert.ToInt32(reader["Is_Two_Way"].ToString());
                    item.Min_Value = Convert.ToInt32(reader["Min_Value"].ToString());
                    item.Max_Value = Convert.ToInt32(reader["Max_Value"].ToString());
                    item.Is_AddKg = Convert.ToInt32(reader["Is_AddKg"].ToString());
                    item.Product_Id = reader["Product_Id"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Product_Id"]);
                    item.City_Id = reader["City_Id"] == DBNull.Value ? 0 : Convert.ToInt32(reader["City_Id"]);
                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // SAVE Service_Attest_Booking
        public bool SaveAttestBooking(NonCoreBooking item, List<VasBooking> vasList)
        {
           
            // Writes one attest booking as several statements in one transaction: the booking_info
            // row for the CN (inserted or updated), its value-added services, a
            // Service_Attest_Booking row and, for some vendors, a NonCore_Booking row.
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand(); SqlTransaction sqlTranc;
            long cn_no = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            int result = 0;
            int trans_id = 0;
            con.Open();
            // Trans_Id is one more than the highest Id in NonCore_Booking, read before the
            // transaction begins. It is stored back on the item so that the attest row and the
            // booking row below share it.
            cmd.CommandText = "SELECT isnull(max(id),0) as Trans_Id from NonCore_Booking;";
            trans_id = Convert.ToInt32(cmd.ExecuteScalar());
            trans_id++;
            item.Trans_Id = trans_id;
            sqlTranc = con.BeginTransaction();
            try
            {
                cmd.Parameters.Clear();
                AddParam(cmd, "@CN_Number", item.CN_Number);
                AddParam(cmd, "@Book_date", item.Booking_Date);
                AddParam(cmd, "@Book_Time", item.Booking_Time);
                AddParam(cmd, "@Cour_Id", item.Cour_Id);
                AddParam(cmd, "@Cour_Name", item.Cour_Name);
                // Single quotes, double quotes and semicolons are replaced by spaces in these
                // free-text fields. The fields must be non-null; otherwise the
                // NullReferenceException reaches the catch and the transaction is rolled back.
                AddParam(cmd, "@Name_To", item.Vendor_Name.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                AddParam(cmd, "@Add_To", item.Vendor_Address.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                AddParam(cmd, "@Ph_To", item.Vendor_Phone);
                AddParam(cmd, "@Mobile_To", item.Vendor_Mobile);
                AddParam(cmd, "@Name_From", item.Customer_Name.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                AddParam(cmd, "@Add_From", item.Customer_Address.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                AddParam(cmd, "@Ph_From", item.Customer_Phone);
                AddParam(cmd, "@Mobile_From", item.Customer_Mobile);
                AddParam(cmd, "@Item", item.Product_Name.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                AddParam(cmd, "@Dec_Value", item.Dec_Value);
                AddParam(cmd, "@Insurance_Value", item.Insurance_Value);
                AddParam(cmd, "@Weight", item.Weight);
                AddParam(cmd, "@Pcs", item.PCS);
                AddParam(cmd, "@Rate", item.Leopard_Rate);
                AddParam(cmd, "@Client_Id", item.Vendor_Id);
                AddParam(cmd, "@Shipment_Type_Id", item.Shipment_Type_Id);
                AddParam(cmd, "@Area_Id", item.Area_Id);
                AddParam(cmd, "@Dest_City_Id", item.Dest_City_Id);
                AddParam(cmd, "@User_Id", item.User_Id);
                AddParam(cmd, "@Station_Id", item.Station_Id);
                AddParam(cmd, "@City_Id", item.City_Id);
                AddParam(cmd, "@Status", item.Status);
                AddParam(cmd, "@Lut", cn_no);
                AddParam(cmd, "@Express_Id", item.Express_Id);
                AddParam(cmd, "@Express_Name", item.Express_Name);
                AddParam(cmd, "@Flyer_No", item.Flyer_No.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                AddParam(cmd, "@Account_No", item.Account_No);
                AddParam(cmd, "@Cnic_From", item.Cnic_From);
                AddParam(cmd, "@Ntn_From", item.Ntn_From);
                AddParam(cmd, "@Gst", item.Gst_Amount);
                AddParam(cmd, "@Remarks", item.Remarks);
                AddParam(cmd, "@Net_Amount", item.Net_Amount);
                AddParam(cmd, "@Insurance_Amount", item.Insurance_Amount);
                AddParam(cmd, "@Gst_Per", item.Gst_Per);
                AddParam(cmd, "@Is_Manual", item.Is_Manual);
                // Is_Manual = 1 inserts a new booking_info row with book type CASH, extras 0,
                // amount and gross both equal to the rate, status RC, and the booking date reused
                // as Issue_Date.
                if (item.Is_Manual == 1)
                {
                    cmd.Transaction = sqlTranc;
                    cmd.CommandText = @"INSERT INTO booking_info 
                    (CN_NUMBER, book_type_code, Book_date, Book_Time, cour_id, cour_name, name_to, add_To, ph_To, mobile_To, name_from, add_From, ph_From, mobile_From, Item, dec_value, insurance_value, weight, pcs, rate, extras, amount, client_id, shipment_type_id, area_id, dest_city_id, user_id, station_id, sync, status, lut, express_id, express_name, flyer_no, account_no, is_manual, Cnic_From, Ntn_From, Gst, Issue_Date, Remarks, Net_Amount, Gross_Amount, Insurance_Amount, Gst_Per) 
                    VALUES 
                    (@CN_Number, 'CASH', @Book_date, @Book_Time, @Cour_Id, @Cour_Name, @Name_To, @Add_To, @Ph_To, @Ph_To, @Name_From, @Add_From, @Ph_From, @Mobile_From, @Item, @Dec_Value, @Insurance_Value, @Weight, @Pcs, @Rate,  0 , @Rate, @Client_Id, @Shipment_Type_Id, @Area_Id, @Dest_City_Id, @User_Id, @Station_Id, 0, 'RC', @Lut, @Express_Id, @Express_Name, @Flyer_No, @Account_No, 1 , @Cnic_From, @Ntn_From, @Gst, @Book_date, @Remarks, @Net_Amount, @Rate, @Insurance_Amount, @Gst_Per)";
                    result = cmd.ExecuteNonQuery();
                }
                else // non-manual booking, update the existing cn
                {
                    cmd.Transaction = sqlTranc;
                    // Otherwise the existing row with this CN is overwritten, unless its status is
                    // DL. client_id becomes '999999' and station_id takes the city id. If no row
                    // matches, result is 0, but the later steps still run and overwrite it.
                    cmd.CommandText = "update booking_info set Book_date=@Book_date, Book_Time=@Book_Time,Cour_id=@Cour_Id,Cour_name=@Cour_Name,name_to=@Name_To, add_To=@Add_To,ph_To=@Ph_To, mobile_To=@Mobile_To,name_from=@Name_From, add_From=@Add_From,ph_From=@Ph_From, mobile_From=@Mobile_From, Item=@Item, dec_value=@Dec_Value,insurance_value=@Insurance_Value,weight=@Weight,rate=@Rate,extras=0,amount=@Rate,client_id='999999',user_id=@User_Id,station_id=@City_Id,shipment_type_id=@Shipment_Type_Id,area_id=@Area_Id,dest_city_id=@Dest_City_Id,status=@Status,Pcs= @Pcs,sync=0 ,Flyer_No=@Flyer_No,account_no=@Account_No,cnic_from=@Cnic_From,ntn_from=@Ntn_From, gst_per = @Gst_Per,gst = @Gst,insurance_amount = @Insurance_Amount,is_manual = @Is_Manual, remarks = @Remarks,Net_Amount = @Net_Amount,Gross_Amount = @Rate  where cn_number=@CN_Number and status!='DL';";
                    result = cmd.ExecuteNonQuery();
                }
                // A null or empty list skips this block. Each entry is merged on CN and Vas_Id,
                // and every entry in one call gets the same Activity timestamp from dtime.
                if (vasList != null)
                {
                    DateTime dtime = DateTime.Now;
                    if (vasList.Count > 0)
                    {
                        foreach (VasBooking item_new in vasList)
                        {
                            cmd.Transaction = sqlTranc;
                            cmd.Parameters.Clear();
                            cmd.CommandText = "MERGE INTO Vas_Booking_Detail a USING (select @Vas_CN_Number as CN_Number, @Vas_Id AS Vas_Id)" +
                            " b ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id) " +
                            " WHEN MATCHED THEN " +
                            " UPDATE SET Vas_Id = NULLIF(@Vas_Id,0), Vas_Code = NULLIF(@Vas_Code,''), Vas_Amount =ISNULL(@Vas_Amount,0), Sync = 0, Activity = @Activity "+
                            " WHEN NOT MATCHED THEN " +
                            " INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount, Activity) "+
                            " values(@Vas_CN_Upper, @Vas_Id, @Vas_Code, ISNULL(@Vas_Amount,0), @Activity);";
                            AddParam(cmd, "@Vas_CN_Number", item_new.CN_Number);
                            AddParam(cmd, "@Vas_Id", item_new.Vas_Id);
                            AddParam(cmd, "@Vas_Code", item_new.Vas_Code);
                            AddParam(cmd, "@Vas_Amount", item_new.Vas_Amount);
                            AddParam(cmd, "@Activity", dtime.ToString("yyyy-MM-dd HH:mm:ss"));
                            // New rows store the CN in upper case, so "ab12" is inserted as
                            // "AB12", while the match in the USING clause uses the CN exactly as
                            // given.
                            AddParam(cmd, "@Vas_CN_Upper", item_new.CN_Number.ToString().ToUpper());
                            result = cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }
              

                // The command stays enlisted in the same transaction for the attest insert and the
                // booking insert that follow.
                cmd.Transaction = sqlTranc;
                //insert into service attest booking
                if (string.IsNullOrEmpty(item.Cheque_Date))
                {
                    // Without a cheque date, the attest row leaves out Cheque_No, Cheque_Bank and
                    // Cheque_Date. Its Quantity column is filled from the item's PCS.
                    cmd.Parameters.Clear();
                    AddParam(cmd, "@CN_Number", item.CN_Number);
                    AddParam(cmd, "@Trans_Id", item.Trans_Id);
                    AddParam(cmd, "@Book_Date", item.Booking_Date);
                    AddParam(cmd, "@Book_Time", item.Booking_Time);
                    AddParam(cmd, "@Express_Id", item.Express_Id);
                    AddParam(cmd, "@Vendor_Id", item.Vendor_Id);
                    AddParam(cmd, "@Product_Id", item.Product_Id);
                    AddParam(cmd, "@Customer_Name", item.Customer_Name);
                    AddParam(cmd, "@Customer_Father_Name", item.Customer_Father_Name);
                    AddParam(cmd, "@Roll_No", item.Roll_No);
                    AddParam(cmd, "@Reg_No", item.Reg_No);
                    AddParam(cmd, "@Addmission_Type", item.Addmission_Type);
                    AddParam(cmd, "@Unit_Price", item.Unit_Price);
                    AddParam(cmd, "@Quantity", item.PCS);
                    AddParam(cmd, "@Leopard_Rate", item.Leopard_Rate);
                    AddParam(cmd, "@Gross_Amount", item.Gross_Amount);
                    AddParam(cmd, "@City_Id", item.City_Id);
                    AddParam(cmd, "@Dest_City_Id", item.Dest_City_Id);
                    AddParam(cmd, "@Remarks", item.Remarks);
                    AddParam(cmd, "@Is_Two_Way", item.Is_Two_Way);
                    AddParam(cmd, "@User_Id", item.User_Id);
                    AddParam(cmd, "@Lut", cn_no);
                    AddParam(cmd, "@Nic_Number", item.Cnic_From);
                    AddParam(cmd, "@Class", item.class_from);
                    AddParam(cmd, "@Vas", item.Vas);
                    if (item.Vendor_Id == 23)
                    {
                        cmd.CommandText = @"INSERT INTO [Service_Attest_Booking] 
                        (CN_NUMBER, Trans_Id, Booking_Type, Book_Date, Book_Time, Express_Id, Vendor_Id, Product_Id, Customer_Name, Customer_Father_Name, Roll_No, Reg_No, Addmission_Type, Unit_Price, Quantity, Leopard_Rate, Gross_Amount, City_Id, Dest_City_Id, Remarks, Is_Two_Way, Is_Deleted, user_id, sync, lut,nic_number,class,Vas) 
                        VALUES 
                        (@CN_Number, @Trans_Id, 'ATTEST', @Book_Date, @Book_Time, @Express_Id, @Vendor_Id, @Product_Id, @Customer_Name, @Customer_Father_Name, @Roll_No, @Reg_No, @Addmission_Type, @Unit_Price, @Quantity, @Leopard_Rate, @Gross_Amount, @City_Id, @Dest_City_Id, @Remarks, @Is_Two_Way, 0, @User_Id, 0, @Lut, @Nic_Number, @Class, @Vas)";
                    }
                    else
                    {
                        cmd.CommandText = @"INSERT INTO [Service_Attest_Booking] 
                        (CN_NUMBER, Trans_Id, Booking_Type, Book_Date, Book_Time, Express_Id, Vendor_Id, Product_Id, Customer_Name, Customer_Father_Name, Roll_No, Reg_No, Addmission_Type, Unit_Price, Quantity, Leopard_Rate, Gross_Amount, City_Id, Dest_City_Id, Remarks, Is_Two_Way, Is_Deleted, user_id, sync, lut,nic_number,class,Vas) 
                        VALUES 
                        (@CN_Number, @Trans_Id, 'ATTEST', @Book_Date, @Book_Time, @Express_Id, @Vendor_Id, @Product_Id, @Customer_Name, @Customer_Father_Name, @Roll_No, @Reg_No, @Addmission_Type, @Unit_Price, @Quantity, @Leopard_Rate, @Gross_Amount, @City_Id, @Dest_City_Id, @Remarks, @Is_Two_Way, 0, @User_Id, 0, @Lut, @Nic_Number, @Class, @Vas)";
                    }
                }
                else
                {
                    // A cheque booking gets the same attest row with its cheque number, bank and
                    // date, which the attest upload reads back.
                    cmd.Parameters.Clear();
                    AddParam(cmd, "@CN_Number", item.CN_Number);
                    AddParam(cmd, "@Trans_Id", item.Trans_Id);
                    AddParam(cmd, "@Book_Date", item.Booking_Date);
                    AddParam(cmd, "@Book_Time", item.Booking_Time);
                    AddParam(cmd, "@Express_Id", item.Express_Id);
                    AddParam(cmd, "@Vendor_Id", item.Vendor_Id);
                    AddParam(cmd, "@Product_Id", item.Product_Id);
                    AddParam(cmd, "@Customer_Name", item.Customer_Name);
                    AddParam(cmd, "@Customer_Father_Name", item.Customer_Father_Name);
                    AddParam(cmd, "@Roll_No", item.Roll_No);
                    AddParam(cmd, "@Reg_No", item.Reg_No);
                    AddParam(cmd, "@Addmission_Type", item.Addmission_Type);
                    AddParam(cmd, "@Cheque_No", item.Cheque_No);
                    AddParam(cmd, "@Cheque_Bank", item.Cheque_Bank);
                    AddParam(cmd, "@Cheque_Date", item.Cheque_Date);
                    AddParam(cmd, "@Unit_Price", item.Unit_Price);
                    AddParam(cmd, "@Quantity", item.PCS);
                    AddParam(cmd, "@Leopard_Rate", item.Leopard_Rate);
                    AddParam(cmd, "@Gross_Amount", item.Gross_Amount);
                    AddParam(cmd, "@City_Id", item.City_Id);
                    AddParam(cmd, "@Dest_City_Id", item.Dest_City_Id);
                    AddParam(cmd, "@Remarks", item.Remarks);
                    AddParam(cmd, "@Is_Two_Way", item.Is_Two_Way);
                    AddParam(cmd, "@User_Id", item.User_Id);
                    AddParam(cmd, "@Lut", cn_no);
                    AddParam(cmd, "@Nic_Number", item.Cnic_From);
                    AddParam(cmd, "@Class", item.class_from);
                    AddParam(cmd, "@Vas", item.Vas);
                    cmd.CommandText = @"INSERT INTO [Service_Attest_Booking] 
                        (CN_NUMBER, Trans_Id, Booking_Type, Book_Date, Book_Time, Express_Id, Vendor_Id, Product_Id, Customer_Name, Customer_Father_Name, Roll_No, Reg_No, Addmission_Type, Cheque_No, Cheque_Bank, Cheque_Date, Unit_Price, Quantity, Leopard_Rate, Gross_Amount, City_Id, Dest_City_Id, Remarks, Is_Two_Way, Is_Deleted, user_id, sync, lut,nic_number,class,Vas) 
                        VALUES 
                        (@CN_Number, @Trans_Id, 'ATTEST', @Book_Date, @Book_Time, @Express_Id, @Vendor_Id, @Product_Id, @Customer_Name, @Customer_Father_Name, @Roll_No, @Reg_No, @Addmission_Type, @Cheque_No, @Cheque_Bank, @Cheque_Date, @Unit_Price, @Quantity, @Leopard_Rate, @Gross_Amount, @City_Id, @Dest_City_Id, @Remarks, @Is_Two_Way, 0, @User_Id, 0, @Lut, @Nic_Number, @Class, @Vas)";
                }

                // Runs the attest insert that one of the branches above set.
                result = cmd.ExecuteNonQuery();

                //insert into noncore booking
                cmd.Parameters.Clear();
                // The NonCore_Booking row reuses the Trans_Id, sale fields and lut of this call.
                // The price, quantity and gross values come from whichever vendor branch below
                // runs.
                AddParam(cmd, "@Trans_Id", item.Trans_Id);
                AddParam(cmd, "@Sale_Date", item.Booking_Date);
                AddParam(cmd, "@Sale_Time", item.Booking_Time);
                AddParam(cmd, "@Express_Id", item.Express_Id);
                AddParam(cmd, "@Express_Name", item.Express_Name);
                AddParam(cmd, "@Cour_Id", item.Cour_Id);
                AddParam(cmd, "@Cour_Name", item.Cour_Name);
                AddParam(cmd, "@Vendor_Id", item.Vendor_Id);
                AddParam(cmd, "@Product_Id", item.Product_Id);
                AddParam(cmd, "@Customer_Mobile", item.Customer_Mobile);
                AddParam(cmd, "@Customer_Phone", item.Customer_Phone);
                AddParam(cmd, "@Customer_Name", item.Customer_Name);
                AddParam(cmd, "@Customer_Add1", item.Customer_Add1);
                AddParam(cmd, "@Customer_Add2", item.Customer_Add2);
                AddParam(cmd, "@Customer_Add3", item.Customer_Add3);
                AddParam(cmd, "@Leopards_Share_Type", item.Leopards_Share_Type);
                AddParam(cmd, "@Tax1", item.Tax1);
                AddParam(cmd, "@Tax2", item.Tax2);
                AddParam(cmd, "@Tax3", item.Tax3);
                AddParam(cmd, "@Cheque_No", item.Cheque_No);
                AddParam(cmd, "@Share_Rate", item.Leopards_Share_Rate);
                AddParam(cmd, "@Quantity", item.PCS);
                AddParam(cmd, "@City_Id", item.City_Id);
                AddParam(cmd, "@Remarks", item.Remarks);
                AddParam(cmd, "@Status", item.Status);
                AddParam(cmd, "@User_Id", item.User_Id);
                AddParam(cmd, "@Lut", cn_no);

                // Vendor 23 gets fixed literals whatever the item holds: share rate and amount
                // '0', payment CASH, sale price '100', quantity '1' and gross '100'.
                if (item.Vendor_Id == 23)
                {
                    cmd.CommandText = @"INSERT INTO [dbo].[NonCore_Booking] 
                        ([Trans_Id], [Sale_Date], [Sale_Time], [Express_Id], [Express_Name], [Cour_Id], [Cour_Name], [Vendor_Id], [Product_Id], [Customer_Mobile],[Customer_Phone],[Customer_Name], [Customer_Add1], [Customer_Add2], [Customer_Add3], [Leopards_Share_Type], [Leopards_Share_Rate], [Leopards_Share_Amount], [Payment_Type], [Tax1], [Tax2], [Tax3], [Cheque_No], [Sale_Price], [Quantity], [Gross_Amount], [City_Id], [Remarks], [Status], [Is_Deleted], [user_id], [sync], [lut]) 
                        VALUES 
                        (@Trans_Id, @Sale_Date, @Sale_Time, @Express_Id, @Express_Name, @Cour_Id, @Cour_Name, @Vendor_Id, @Product_Id, @Customer_Mobile, @Customer_Phone, @Customer_Name, @Customer_Add1, @Customer_Add2, @Customer_Add3, @Leopards_Share_Type, '0', '0', 'CASH', @Tax1, @Tax2, @Tax3, @Cheque_No, '100', '1', '100', @City_Id, @Remarks, @Status, 0, @User_Id, 0, @Lut)";
                    result = cmd.ExecuteNonQuery();
                }

                // Vendors 25, 26 and 29 use the item's share rate as both sale price and gross
                // amount, with quantity taken from PCS. Any other vendor gets no NonCore_Booking
                // row, and result then holds the attest insert's count.
                if(item.Vendor_Id == 25 || item.Vendor_Id == 26 || item.Vendor_Id == 29)
                {
                    cmd.CommandText = @"INSERT INTO [dbo].[NonCore_Booking] 
                        ([Trans_Id], [Sale_Date], [Sale_Time], [Express_Id], [Express_Name], [Cour_Id], [Cour_Name], [Vendor_Id], [Product_Id], [Customer_Mobile],[Customer_Phone],[Customer_Name], [Customer_Add1], [Customer_Add2], [Customer_Add3], [Leopards_Share_Type], [Leopards_Share_Rate], [Leopards_Share_Amount], [Payment_Type], [Tax1], [Tax2], [Tax3], [Cheque_No], [Sale_Price], [Quantity], [Gross_Amount], [City_Id], [Remarks], [Status], [Is_Deleted], [user_id], [sync], [lut]) 
                        VALUES 
                        (@Trans_Id, @Sale_Date, @Sale_Time, @Express_Id, @Express_Name, @Cour_Id, @Cour_Name, @Vendor_Id, @Product_Id, @Customer_Mobile, @Customer_Phone, @Customer_Name, @Customer_Add1, @Customer_Add2, @Customer_Add3, @Leopards_Share_Type, '0', '0', 'CASH', @Tax1, @Tax2, @Tax3, @Cheque_No, @Share_Rate, @Quantity, @Share_Rate, @City_Id, @Remarks, @Status, 0, @User_Id, 0, @Lut)";
                    result = cmd.ExecuteNonQuery();
                }

                // The commit depends only on the last statement's count, so an earlier zero-row
                // update of booking_info does not by itself stop the commit.
                if (!(result > 0))
                {
                    sqlTranc.Rollback();
                    con.Close();
                    return false;
                }
                else
                {
                    sqlTranc.Commit();
                    con.Close();
                    return true;
                }

            }
            catch (Exception ex)
            {
                sqlTranc.Rollback();
                con.Close();
                throw ex;
            }
        }

        // print Service Attest
        public List<NonCoreBooking> PrintServiceAttestReport(string cn_number, string date)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Joins the attest rows of one CN to its booking_info row, its product, the vendor
                // via that product, and the booking user. The customer's contact details and
                // address are taken from booking_info's from-side columns.
                cmd.CommandText = @"
                select v.Vendor_Name,v.Vendor_Address, p.Product_Name, s.* , b.*,u.user_name 
                from Service_Attest_Booking s
                LEFT JOIN booking_info b on s.CN_NUMBER = b.cn_number 
                LEFT JOIN NonCore_Products p on s.Product_Id = p.Product_Id 
                LEFT JOIN NonCore_Vendors v on p.Vendor_Id = v.Vendor_Id
                LEFT JOIN users u on b.User_Id = u.user_id 
                WHERE s.cn_number = @cn order by s.Vendor_Id, s.Product_Id;";


                cmd.Parameters.Add(new SqlParameter("@DATE", date));
                cmd.Parameters.Add(new SqlParameter("@cn", cn_number));
                SqlDataReader reader = cmd.ExecuteReader();
                cmd.Parameters.Clear();
                List<NonCoreBooking> result = new List<NonCoreBooking>();
                while (reader.Read())
                {

                    NonCoreBooking item = new NonCoreBooking();
                    item.CN_Number= reader["CN_Number"].ToString();
                    item.Trans_Id = Convert.ToInt32(reader["Trans_Id"].ToString());
                    item.Booking_Date = DBNull.Value != reader["Book_date"] ? Convert.ToDateTime(reader["Book_date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Booking_Time = reader["Book_Time"].ToString();
                    item.Express_Id = Convert.ToInt32(reader["Express_Id"].ToString());
                    item.Express_Name = reader["Express_Name"].ToString();
                    item.Cour_Id = Convert.ToInt32(reader["Cour_Id"].ToString());
                    item.Cour_Name = reader["Cour_Name"].ToString();
                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Vendor_Name = reader["Vendor_Name"].ToString();
                    item.Product_Id = Convert.ToInt32(reader["Product_Id"].ToString());
                    item.Product_Name = reader["Product_Name"].ToString();
                    item.Customer_Mobile = reader["mobile_from"].ToString();
                    item.Customer_Phone = reader["ph_from"].ToString();
                    item.Customer_Name = reader["Customer_Name"].ToString();
                    item.Customer_Father_Name = reader["Customer_father_Name"].ToString();
                    item.Booking_Type = reader["Booking_Type"].ToString();
                    item.Unit_Price = Convert.ToDouble(reader["Unit_Price"].ToString());
                    // PCS is read from the booking_info column and Quantity from the attest row.
                    item.PCS = Convert.ToInt32(reader["PCS"].ToString());
                    item.Quantity = Convert.ToInt32(reader["Quantity"].ToString());
                    item.Leopard_Rate = Convert.ToDouble(reader["Leopard_Rate"].ToString());
                    item.Gross_Amount = Convert.ToDouble(reader["Gross_Amount"].ToString());
                    item.City_Id = reader["City_Id"].ToString();
                    item.Remarks = reader["Remarks"].ToString();
                    item.User_Id = Convert.ToInt32(reader["User_Id"].ToString());
                    item.Customer_Address = reader["add_from"].ToString();
                    item.User_Id = Convert.ToInt32(reader["user_Id"].ToString());
                    item.User_Name = reader["user_name"].ToString();
                    item.Express_Id = Convert.ToInt32(reader["Express_Id"].ToString());
                    item.Express_Name = reader["Express_Name"].ToString();
                    item.Cour_Id = Convert.ToInt32(reader["Cour_Id"].ToString());
                    item.Cnic_From = reader["nic_number"].ToString();
                    item.Roll_No = reader["Roll_No"].ToString();
                    item.Reg_No = reader["Reg_No"].ToString();
                    item.class_from = reader["class"].ToString();
                    item.Vendor_Address= reader["Vendor_Address"].ToString();
                    item.Vas = Convert.ToInt32(reader["Vas"].ToString());
                    // amount_withoutVas subtracts the stored Vas amount from the gross; for
                    // example, 1500 - 200 = 1300.
                    item.amount_withoutVas = item.Gross_Amount - item.Vas; 
                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // update noncore docs
        public bool UpdateNoncoreDocs(List<NonCoreDocs> lst)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();

            int result = 0;
            long cn_no = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            try
            {
                con.Open();
                foreach (NonCoreDocs item in lst)
                {
                    
                    
                        DateTime test = DateTime.Now;
                        // Merges each document on Doc_Id, updating name, lut and Is_Required when
                        // the row exists and inserting otherwise. As in the other update methods,
                        // the returned flag reflects only the last item.
                        cmd.CommandText = "MERGE INTO NonCore_Docs a USING (select @Doc_Id as Doc_Id) b ON (a.Doc_Id=b.Doc_Id)" +
                        " WHEN MATCHED THEN " +
                        " UPDATE SET Doc_Name = @Doc_Name, LUT = @Lut, Is_Required = @Is_Required" +
                        " WHEN NOT MATCHED THEN " +
                        " INSERT (Doc_Id, Doc_Name, lut, Is_Required) " +
                        " values (Doc_Id, @Doc_Name, @Lut, @Is_Required);";
                        AddParam(cmd, "@Doc_Id", item.Doc_Id);
                        AddParam(cmd, "@Doc_Name", item.Doc_Name);
                        AddParam(cmd, "@Lut", item.Lut);
                        AddParam(cmd, "@Is_Required", item.Is_Required);


                        result = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    

                }
                con.Close();
                if (!(result > 0))
                {

                    return false;
                }
                else
                {

                    return true;
                }


            }

            catch (Exception ex)
            {

                throw ex;
            }
        }

        // update product docs
        public bool UpdateProductDocs(List<NonCoreDocs> lst)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();

            int result = 0;
            try
            {
                con.Open();
                // An empty list leaves the table untouched and returns false. A non-empty list is
                // a full replacement: the table is truncated and then every link is inserted.
                if(lst.Count >0)
                {
                    // TRUNCATE runs outside any transaction, so if an insert fails, the table
                    // keeps only the links inserted before the failure.
                    cmd.CommandText = "Truncate table Noncore_Item_Docs;";
                    result = cmd.ExecuteNonQuery();
                    foreach (NonCoreDocs item in lst)
                    {
                        DateTime test = DateTime.Now;
                        cmd.CommandText = "INSERT into Noncore_Item_Docs(Doc_Id, Prod_Id, lut) "+
                        " values (@Doc_Id, @Prod_Id, @Lut);";
                        AddParam(cmd, "@Doc_Id", item.Doc_Id);
                        AddParam(cmd, "@Prod_Id", item.Prod_Id);
                        AddParam(cmd, "@Lut", item.Lut);

                        result = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                    }
                }
                else
                {
                    result = 0;
                }
                con.Close();

                // ExecuteNonQuery returns -1 for the TRUNCATE, but the first insert overwrites
                // that value, so true means the last insert added its row.
                if (!(result > 0))
                {

                    return false;
                }
                else
                {

                    return true;
                }

            }

            catch (Exception ex)
            {

                throw ex;
            }
        }

        // update noncore rates
        public bool UpdateNoncoreRates(List<NonCoreRates> lst)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();

            int result = 0;
            try
            {
                con.Open();
                if (lst.Count > 0)
                {
                    // Rates follow the same full-replacement pattern as product documents: an
                    // empty list changes nothing and returns false, and a non-empty list truncates
                    // the table and inserts every rate.
                    cmd.CommandText = "Truncate table Noncore_Rates;";
                    result = cmd.ExecuteNonQuery();
                    foreach (NonCoreRates item in lst)
                    {
                        DateTime test = DateTime.Now;
                        cmd.CommandText = "INSERT into Noncore_Rates (NC_Rate_Id, Vendor_Id,Shipment_Type_Id,Weight_Range_Id, Min_Value, Max_Value, Local_Rate, Same_Zone_Rate, Diff_Zone_Rate, Calculation_Type, Is_Two_Way, Is_AddKg, lut, Product_Id, City_Id) " +
                        " values (@NC_Rate_Id, @Vendor_Id, @Shipment_Type_Id, @Weight_Range_Id, @Min_Value, @Max_Value, @Local_Rate, @Same_Zone_Rate, @Diff_Zone_Rate, @Calculation_Type, @Is_Two_Way, @Is_AddKg, @Lut, @Product_Id, @City_Id);";
                        AddParam(cmd, "@Product_Id", item.Product_Id);
                        AddParam(cmd, "@City_Id", item.City_Id);
                        AddParam(cmd, "@NC_Rate_Id", item.NC_Rate_Id);
                        AddParam(cmd, "@Vendor_Id", item.Vendor_Id);
                        AddParam(cmd, "@Shipment_Type_Id", item.Shipment_Type_Id);
                        AddParam(cmd, "@Weight_Range_Id", item.Weight_Range_Id);
                        AddParam(cmd, "@Min_Value", item.Min_Value);
                        AddParam(cmd, "@Max_Value", item.Max_Value);
                        AddParam(cmd, "@Local_Rate", item.Local_Rate);
                        AddParam(cmd, "@Same_Zone_Rate", item.Same_Zone_Rate);
                        AddParam(cmd, "@Diff_Zone_Rate", item.Diff_Zone_Rate);
                        AddParam(cmd, "@Calculation_Type", item.Calculation_Type);
                        AddParam(cmd, "@Is_Two_Way", item.Is_Two_Way);
                        AddParam(cmd, "@Is_AddKg", item.Is_AddKg);
                        AddParam(cmd, "@Lut", item.Lut);

                        result = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();

                    }
                }
                else
                {
                    result = 0;
                }
                con.Close();

                if (!(result > 0))
                {

                    return false;
                }
                else
                {

                    return true;
                }

            }

            catch (Exception ex)
            {

                throw ex;
            }
        }

        // get Pending Service attest Booking for sync
        public List<NonCoreBooking> getPendingServiceAttestBooking()
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Lists attest rows with sync = 0, with product and vendor names added through
                // left joins via the product.
                cmd.CommandText = "select v.Vendor_Name, p.Product_Name,p.Booking_Type, b.* \r\n" +
                                "from Service_Attest_Booking  b\r\n" +
                                "LEFT JOIN NonCore_Products p on b.Product_Id = p.Product_Id\r\n" +
                                "LEFT JOIN NonCore_Vendors v on p.Vendor_Id = v.Vendor_Id \r\n" +
                                "where b.sync = 0";

                SqlDataReader reader = cmd.ExecuteReader();
                List<NonCoreBooking> result = new List<NonCoreBooking>();
                while (reader.Read())
                {
                    NonCoreBooking item = new NonCoreBooking();
                    
                    item.CN_Number = reader["CN_Number"].ToString();
                    item.Trans_Id = Convert.ToInt32(reader["Trans_Id"].ToString());
                    item.Booking_Type = reader["Booking_Type"].ToString();
                    item.Booking_Date = DBNull.Value != reader["Book_date"] ? Convert.ToDateTime(reader["Book_date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Booking_Time = reader["Book_Time"].ToString();
                    item.Express_Id = Convert.ToInt32(reader["Express_Id"].ToString());
                    item.Vendor_Id = Convert.ToInt32(reader["Vendor_Id"].ToString());
                    item.Product_Id = Convert.ToInt32(reader["Product_Id"].ToString());
                    item.Customer_Name = reader["Customer_Name"].ToString();
                    item.Customer_Father_Name = reader["Customer_father_Name"].ToString();
                    item.Roll_No = reader["Roll_No"].ToString();
                    item.Reg_No = reader["Reg_No"].ToString();
                    item.Addmission_Type = reader["Addmission_Type"].ToString();
                    item.Cheque_No = reader["Cheque_No"].ToString();
                    item.Cheque_Bank = reader["Cheque_Bank"].ToString();
                    item.Cheque_Date = DBNull.Value != reader["Cheque_Date"] ? Convert.ToDateTime(reader["Cheque_Date"].ToString()).ToString("yyyy-MM-dd") : "";
                    item.Unit_Price = Convert.ToDouble(reader["Unit_Price"].ToString());
                    // PCS and Quantity both take the attest row's Quantity, which
                    // SaveAttestBooking filled from PCS.
                    item.PCS = Convert.ToInt32(reader["Quantity"].ToString());
                    item.Quantity = Convert.ToInt32(reader["Quantity"].ToString());
                    item.Leopard_Rate = Convert.ToDouble(reader["Leopard_Rate"].ToString());
                    item.Gross_Amount = Convert.ToDouble(reader["Gross_Amount"].ToString());
                    item.City_Id = reader["City_Id"].ToString();
                    item.Dest_City_Id = Convert.ToInt32(reader["Dest_City_Id"].ToString());
                    item.Remarks = reader["Remarks"].ToString();
                    item.Is_Two_Way = Convert.ToInt32(reader["Is_Two_Way"].ToString());
                    item.User_Id = Convert.ToInt32(reader["User_Id"].ToString());
                    item.User_Id = Convert.ToInt32(reader["user_Id"].ToString());
                    item.Cnic_From = reader["nic_number"].ToString();
                    item.class_from = reader["class"].ToString();
                    // Vas is read as a whole number, and PrintServiceAttestReport subtracts it
                    // from the gross amount.
                    item.Vas= Convert.ToInt32(reader["Vas"].ToString());
                    
                    
                    result.Add(item);
                }
                con.Close();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        // update sms status of service attest booking
        public bool UpdateServiceAttestSmsStatus(string cn)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // One @cn parameter serves both updates, which run one after the other without a
                // transaction. The method returns true even when neither table had the CN, and
                // false only when a statement throws.
                cmd.Parameters.Add(new SqlParameter("@cn", (object)cn ?? ""));
                cmd.CommandText = "update service_attest_booking set Is_SmS_Send = 1 where CN_NUMBER = @cn;";
                int result = cmd.ExecuteNonQuery();
                cmd.CommandText = "update booking_info set Is_Sms_Send = 1 where CN_NUMBER = @cn;";
                int res1 = cmd.ExecuteNonQuery();
                con.Close();
                return true;
            }
            catch (Exception)
            {
                con.Close();
                return false;
            }
        }

        // update sync status of service attest
        public bool UpdateServiceAttestSyncStatus(string cn_lst)
        {
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // Marks the attest rows whose cn_number equals the argument; a null argument is
                // bound as ''. A failure closes the connection and returns false.
                cmd.CommandText = "update service_attest_booking set Sync=1 where cn_number = @cn;";
                cmd.Parameters.Add(new SqlParameter("@cn", (object)cn_lst ?? ""));
                int result = cmd.ExecuteNonQuery();
                con.Close();
                return true;
            }
            catch (Exception)
            {
                con.Close();
                return false;
            }
        }
    
        // attested products of the service attest bookings whose detail is not uploaded yet
        public List<NonCoreBooking> getPendingAttestProductsDetail()
        {
            // Dapper opens the closed connection for the query, closes it again, and maps each
            // column to the NonCoreBooking property of the same name. That is why columns are
            // aliased, for example nic_number as Cnic_From and Quantity read a second time as PCS.
            // Here the vendor is joined on the booking's own Vendor_Id, not through the product.
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.Query<NonCoreBooking>(@"select b.CN_NUMBER as CN_Number, b.Trans_Id, b.Booking_Type, b.Express_Id, b.Vendor_Id, b.Product_Id, v.Vendor_Name, p.Product_Name,
                    b.Unit_Price, b.Quantity, b.Quantity as PCS, b.Leopard_Rate, b.Gross_Amount, b.City_Id, b.Remarks, b.nic_number as Cnic_From
                    from Service_Attest_Booking b LEFT JOIN NonCore_Products p on b.Product_Id = p.Product_Id LEFT JOIN NonCore_Vendors v on b.Vendor_Id = v.Vendor_Id
                    where b.Detail_Sync = 0 and b.Is_Deleted = 0").ToList();
        }

        public bool UpdateAttestProductsDetailStatus(string cn)
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.Execute("update Service_Attest_Booking set Detail_Sync = 1 where CN_NUMBER = @cn;", new { cn }) > 0;
        }

        /// <summary>
        /// Returns the id and country_name rows ordered by name, mapped by Dapper onto
        /// MofaApostilleCountries by column name.
        /// </summary>
        public List<MofaApostilleCountries> getAllApostilleCountries()
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.Query<MofaApostilleCountries>("select id, country_name from Mofa_Apostille_Countries order by country_name;").ToList();
        }

        // campus blocks for an attestation service; the local database keeps no block list, so nothing is blocked
        public bool BlockAutoCn(string city_id, string semester, string vendor_id, string attest_type) => false;
        public bool BlockAutoCn(int adms_type, string city_id, string semester, int attest_type, string vendor_id) => false;

        // FCS/RCS tracking flags belong to a tracking system this program has no address for
        public void UpdateTrakingFCSRCS(string cn) => throw new NotSupportedException("No tracking service is configured.");
    }
}
