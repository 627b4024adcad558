/*
 * Provides database access for discounts, COD discounts, coupons, NTS records, distance and
 * dynamic tariff discounts, and the discounts applied to bookings. Most of it runs against the SQL
 * Server database in GlobalVariables.connString. Sync-style methods replace a whole table from a
 * supplied list, clearing it first and then inserting or merging row by row. Read methods map rows
 * into model objects, or into DataTables for reports and printing. Booking helpers move CNs
 * between status CB and UD and record applied discounts with Sync 0 until
 * UpdateDiscountBookingSyncStatus sets Sync 1. One method writes coupon usage to a MySQL server,
 * and two others call HTTP services.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using Newtonsoft.Json;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;
using MySql.Data.MySqlClient;

namespace eDAL
{
    /// <summary>
    /// Declares no fields, so each method builds and opens its own connection and calls share state
    /// only through the tables. Most methods catch an exception and throw it again unchanged, so
    /// callers see the database or conversion error itself. On a database that lacks Discount,
    /// Discount_Booking_Detail or Discount_Cupon, CreateDiscountTable must run before the methods
    /// that use those tables.
    /// </summary>
    public class DiscountHelper
    {

        /// <summary>
        /// Creates Discount, Discount_Booking_Detail and Discount_Cupon in that order. Each CREATE
        /// is guarded by an IF NOT EXISTS check against sysobjects, so repeated calls do nothing to
        /// tables that already exist. Column changes made in these scripts therefore reach only
        /// databases where the table was missing. Returns true once all three batches have run, and
        /// closes the connection before rethrowing any failure.
        /// </summary>
        public static bool CreateDiscountTable()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // The sysobjects check matches on the name alone, so any existing object named
                // Discount, of whatever type, skips the CREATE. Sync, Lut and Is_Deleted default
                // to 0, and rows inserted without those columns receive that value.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Discount') 
                   BEGIN
                        CREATE TABLE [dbo].[Discount] (
                             [Id]                 INT            NULL,
                             [Client_Id]          NVARCHAR (6)   NULL,
                             [Shipment_Type_Id]   INT            NULL,
                             [Weight_Range_Id]    INT            NULL,
                             [Discount_Code]      NVARCHAR (50)  NULL,
                             [Discount_Title]     NVARCHAR (50)  NULL,
                             [Discount_Detail]    NVARCHAR (MAX) NULL,
                             [Min_Value]          NVARCHAR (50)  NULL,
                             [Max_Value]          NVARCHAR (50)  NULL,
                             [Discount_Type]      NVARCHAR (50)  NULL,
                             [Discount_Local]     INT            NULL,
                             [Discount_Same_Zone] INT            NULL,
                             [Discount_Diff_Zone] INT            NULL,
                             [Effect_From]        DATE           NULL,
                             [Effect_To]          DATE           NULL,
                             [Expiry_Date]        DATE           NULL,
                             [Region]             NVARCHAR (5)   NULL,
                             [City_Id]            INT            NULL,
                             [Sync]               TINYINT        DEFAULT ((0)) NULL,
                             [Lut]                NUMERIC (18)   DEFAULT ((0)) NULL,
                             [Is_Deleted]         TINYINT        DEFAULT ((0)) NOT NULL,
                             [Discount_Calculation]      NVARCHAR (50)  NULL
                          );
                    END;";

                // If this batch throws, the next two tables are not attempted, and any table
                // created up to that point stays in place.
                var result1 = cmd.ExecuteNonQuery();

                // Trans_Id and Sync default to 0 here. A row inserted without them is therefore
                // listed by getPendingDiscountBooking as unsynced, and GetDiscountCnByTranId
                // treats it as belonging to no transaction.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Discount_Booking_Detail') 
                   BEGIN
                       CREATE TABLE [dbo].[Discount_Booking_Detail]
                        (
                        	[CN_Number]       NVARCHAR (11) NOT NULL,
                            [Discount_Code]   NVARCHAR (50) NULL,
                            [Discount_Type]   NVARCHAR (50) NULL,
                            [Discount_Amount] NUMERIC (18)  NULL,
                            [Trans_Id]        BIGINT        DEFAULT ((0)) NOT NULL,
                            [Activity]        DATETIME      NULL,
                            [Sync]            TINYINT       DEFAULT ((0)) NOT NULL,
                            [Lut]             NUMERIC (18)  NULL,
                        	);
                    END;";

                var result2 = cmd.ExecuteNonQuery();

                // Cupon_No is the primary key, so each coupon number can exist only once.
                // NCHAR(10) pads shorter numbers with trailing spaces. Is_Used defaults to 0,
                // which is the state ValidateCuponNo requires before it accepts a coupon.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Discount_Cupon') 
                   BEGIN
                       CREATE TABLE [dbo].[Discount_Cupon]
                       (
                        [Cupon_Code] NVARCHAR(10) NULL,                         
                        [Cupon_No] NCHAR(10) NOT NULL,                   
                        [CN_Number] NVARCHAR(11) NULL, 
                        [Is_Used]    TINYINT       DEFAULT ((0)) NOT NULL,
                        [Sync] TINYINT DEFAULT ((0)) NOT NULL,
                        [Lut] NUMERIC NULL, 
                        CONSTRAINT [PK_Discount_Cupon] PRIMARY KEY ([Cupon_No])
                       );
                    END;";

                var result4 = cmd.ExecuteNonQuery();
                conn.Close();
                return true;

            }
            catch (Exception ex)
            {
                conn.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the largest Lut in Discount. ISNULL turns the NULL that MAX yields over an empty
        /// table into 0, so the single row read is never DBNull and Convert.ToInt64 always gets a
        /// number. With rows whose Lut values are 5 and 12, the method returns 12.
        /// </summary>
        public long getMaxLutDiscount()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select ISNULL(MAX(lut), 0) from Discount";
                SqlDataReader reader = cmd.ExecuteReader();
                long lut = 0;
                while (reader.Read())
                {
                    lut = Convert.ToInt64(reader[0]);
                }
                return lut;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Rebuilds the Discount table from lst. It truncates the table, then upserts every entry
        /// whose Is_Deleted is 0 and skips the rest. All commands share one connection with no
        /// transaction, so an exception part-way leaves the table truncated with only the earlier
        /// entries written. The boolean reflects only the last command run, and ExecuteNonQuery
        /// reports -1 for TRUNCATE. An empty list, or one holding only deleted entries, therefore
        /// returns false.
        /// </summary>
        public bool UpdateDiscount(List<Discount> lst)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            int result = 0;
            long ts = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            try
            {
                conn.Open();
                // Truncating before the loop means the MERGE always starts from an empty table, so
                // rows that are not in lst do not survive the call.
                cmd.CommandText = "Truncate table Discount;";
                result = cmd.ExecuteNonQuery();
                foreach (var discount in lst)
                {
                    var now = DateTime.Now;
                    if (discount.Is_Deleted == 0)
                    {
                        // Because the table was just emptied, the MATCHED branch runs only when
                        // lst holds two undeleted entries with the same Id, Discount_Code and
                        // Is_AddKg. The later entry then overwrites the earlier one, except for
                        // Client_Id, which the UPDATE list does not set. The UPDATE forces Sync to
                        // 1, while the INSERT leaves Sync to the column default.
                        cmd.CommandText = "MERGE INTO Discount a USING (select @Id as Id," +
                                               "@Discount_Code AS Discount_Code," +
                                               "@Is_AddKg AS Is_AddKg) b " +
                                           "ON (a.Id=b.Id and a.Discount_Code = b.Discount_Code and a.Is_AddkG = b.Is_AddKg) " +
                                           " WHEN MATCHED THEN " +
                                               " UPDATE SET Shipment_Type_Id = @Shipment_Type_Id," +
                                               "Weight_Range_Id = @Weight_Range_Id," +
                                               "Discount_Code = @Discount_Code," +
                                               "Discount_Title = @Discount_Title," +
                                               "Discount_Detail = @Discount_Detail," +
                                               "Min_Value = @Min_Value, " +
                                               "Max_Value = @Max_Value," +
                                               "Discount_Type = @Discount_Type," +
                                               "Discount_Local=@Discount_Local," +
                                               "Discount_Same_Zone=@Discount_Same_Zone," +
                                               "Discount_Diff_Zone=@Discount_Diff_Zone," +
                                               "Effect_From = NULLIF(@Effect_From,'')," +
                                               "Effect_To = NULLIF(@Effect_To,'')," +
                                               "Expiry_Date =NULLIF(@Expiry_Date,'')," +
                                               "Region=@Region," +
                                               "City_Id=@City_Id," +
                                               "Sync = 1," +
                                               "LUT = @Lut," +
                                               "is_Deleted=0," +
                                               "discount_calculation=@Discount_Calculation," +
                                               "is_AddKg = @Is_AddKg  " +

                                           "WHEN NOT MATCHED THEN " +
                                               "INSERT (Id, " +
                                               "client_id, " +
                                               "shipment_type_id, " +
                                               "weight_range_id, " +
                                               "discount_code, " +
                                               "discount_title, " +
                                               "discount_detail, " +
                                               "min_value, " +
                                               "max_value, " +
                                               "discount_type, " +
                                               "discount_local, " +
                                               "discount_same_zone, " +
                                               "discount_diff_zone, " +
                                               "effect_from, " +
                                               "effect_to, " +
                                               "expiry_date, " +
                                               "region, " +
                                               "city_id, " +
                                               "lut, " +
                                               "is_deleted, " +
                                               "discount_calculation, " +
                                               "is_AddKg) " +

                                                       " values(@Id," +
                                                       "@Client_Id," +
                                                       "@Shipment_Type_Id," +
                                                       "@Weight_Range_Id," +
                                                       "@Discount_Code," +
                                                       "@Discount_Title," +
                                                       "@Discount_Detail," +
                                                       "@Min_Value," +
                                                       "@Max_Value," +
                                                       "@Discount_Type," +
                                                       "@Discount_Local," +
                                                       "@Discount_Same_Zone," +
                                                       "@Discount_Diff_Zone, " +
                                                       "NULLIF(@Effect_From,''), " +
                                                       "NULLIF(@Effect_To,''), " +
                                                       "NULLIF(@Expiry_Date,''), " +
                                                       "@Region," +
                                                       "@City_Id," +
                                                       "@Lut," +
                                                       "0," +
                                                       "@Discount_Calculation," +
                                                       "@Is_AddKg);";
                        cmd.Parameters.AddWithValue("@Id", discount.Id);
                        // Null strings are sent as '' because a C# null passed to AddWithValue
                        // counts as an unsupplied parameter and fails the command. As a result,
                        // missing text values are stored as '' rather than NULL.
                        cmd.Parameters.AddWithValue("@Client_Id", discount.Client_Id ?? "");
                        cmd.Parameters.AddWithValue("@Shipment_Type_Id", discount.Shipment_Type_Id);
                        cmd.Parameters.AddWithValue("@Weight_Range_Id", discount.Weight_Range_Id);
                        cmd.Parameters.AddWithValue("@Discount_Code", discount.Discount_Code ?? "");
                        cmd.Parameters.AddWithValue("@Discount_Title", discount.Discount_Title ?? "");
                        cmd.Parameters.AddWithValue("@Discount_Detail", discount.Discount_Detail ?? "");
                        cmd.Parameters.AddWithValue("@Min_Value", discount.Min_Value ?? "");
                        cmd.Parameters.AddWithValue("@Max_Value", discount.Max_Value ?? "");
                        cmd.Parameters.AddWithValue("@Discount_Type", discount.Discount_Type ?? "");
                        cmd.Parameters.AddWithValue("@Discount_Local", discount.Discount_Local);
                        cmd.Parameters.AddWithValue("@Discount_Same_Zone", discount.Discount_Same_Zone);
                        cmd.Parameters.AddWithValue("@Discount_Diff_Zone", discount.Discount_Diff_Zone);
                        // Null dates are sent as '', and the SQL wraps them in NULLIF(@x,''). A
                        // missing Effect_From, Effect_To or Expiry_Date is therefore stored as
                        // NULL rather than converted from an empty string.
                        cmd.Parameters.AddWithValue("@Effect_From", discount.Effect_From ?? "");
                        cmd.Parameters.AddWithValue("@Effect_To", discount.Effect_To ?? "");
                        cmd.Parameters.AddWithValue("@Expiry_Date", discount.Expiry_Date ?? "");
                        cmd.Parameters.AddWithValue("@Region", discount.Region ?? "");
                        cmd.Parameters.AddWithValue("@City_Id", discount.City_Id);
                        cmd.Parameters.AddWithValue("@Lut", discount.Lut);
                        cmd.Parameters.AddWithValue("@Discount_Calculation", discount.Discount_Calculation ?? "");
                        cmd.Parameters.AddWithValue("@Is_AddKg", discount.Is_AddKg);
                        // Each MERGE touches one row, so result becomes 1 after every undeleted
                        // entry, and the final value decides the return.
                        result = cmd.ExecuteNonQuery();
                        // The same SqlCommand is reused for every entry. Without clearing, the
                        // next AddWithValue would add a second @Id, and the server would reject
                        // the duplicate parameter declarations.
                        cmd.Parameters.Clear();
                    }
                }

                conn.Close();
                if (result > 0)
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
        /// <summary>
        /// Runs the same truncate-then-MERGE sequence as UpdateDiscount, against Cod_Discount, with
        /// identical columns, parameters, skip rule and return rule. The two methods share no code,
        /// so a change to one statement does not carry over to the other.
        /// </summary>
        public bool UpdateCodDiscount(List<Discount> lst)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            int result = 0;
            long ts = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            try
            {
                conn.Open();
                // Cod_Discount is emptied first. With an empty list the method returns false,
                // because the truncate's -1 is the last result.
                cmd.CommandText = "Truncate table Cod_Discount;";
                result = cmd.ExecuteNonQuery();
                foreach (var discount in lst)
                {
                    var now = DateTime.Now;
                    if (discount.Is_Deleted == 0)
                    {
                        cmd.CommandText = "MERGE INTO Cod_Discount a USING (select @Id as Id," +
                                               "@Discount_Code AS Discount_Code," +
                                               "@Is_AddKg AS Is_AddKg) b " +
                                           "ON (a.Id=b.Id and a.Discount_Code = b.Discount_Code and a.Is_AddkG = b.Is_AddKg) " +
                                           " WHEN MATCHED THEN " +
                                               " UPDATE SET Shipment_Type_Id = @Shipment_Type_Id," +
                                               "Weight_Range_Id = @Weight_Range_Id," +
                                               "Discount_Code = @Discount_Code," +
                                               "Discount_Title = @Discount_Title," +
                                               "Discount_Detail = @Discount_Detail," +
                                               "Min_Value = @Min_Value, " +
                                               "Max_Value = @Max_Value," +
                                               "Discount_Type = @Discount_Type," +
                                               "Discount_Local=@Discount_Local," +
                                               "Discount_Same_Zone=@Discount_Same_Zone," +
                                               "Discount_Diff_Zone=@Discount_Diff_Zone," +
                                               "Effect_From = NULLIF(@Effect_From,'')," +
                                               "Effect_To = NULLIF(@Effect_To,'')," +
                                               "Expiry_Date =NULLIF(@Expiry_Date,'')," +
                                               "Region=@Region," +
                                               "City_Id=@City_Id," +
                                               "Sync = 1," +
                                               "LUT = @Lut," +
                                               "is_Deleted=0," +
                                               "discount_calculation=@Discount_Calculation," +
                                               "is_AddKg = @Is_AddKg  " +

                                           "WHEN NOT MATCHED THEN " +
                                               "INSERT (Id, " +
                                               "client_id, " +
                                               "shipment_type_id, " +
                                               "weight_range_id, " +
                                               "discount_code, " +
                                               "discount_title, " +
                                               "discount_detail, " +
                                               "min_value, " +
                                               "max_value, " +
                                               "discount_type, " +
                                               "discount_local, " +
                                               "discount_same_zone, " +
                                               "discount_diff_zone, " +
                                               "effect_from, " +
                                               "effect_to, " +
                                               "expiry_date, " +
                                               "region, " +
                                               "city_id, " +
                                               "lut, " +
                                               "is_deleted, " +
                                               "discount_calculation, " +
                                               "is_AddKg) " +

                                                       " values(@Id," +
                                                       "@Client_Id," +
                                                       "@Shipment_Type_Id," +
                                                       "@Weight_Range_Id," +
                                                       "@Discount_Code," +
                                                       "@Discount_Title," +
                                                       "@Discount_Detail," +
                                                       "@Min_Value," +
                                                       "@Max_Value," +
                                                       "@Discount_Type," +
                                                       "@Discount_Local," +
                                                       "@Discount_Same_Zone," +
                                                       "@Discount_Diff_Zone, " +
                                                       "NULLIF(@Effect_From,''), " +
                                                       "NULLIF(@Effect_To,''), " +
                                                       "NULLIF(@Expiry_Date,''), " +
                                                       "@Region," +
                                                       "@City_Id," +
                                                       "@Lut," +
                                                       "0," +
                                                       "@Discount_Calculation," +
                                                       "@Is_AddKg);";
                        cmd.Parameters.AddWithValue("@Id", discount.Id);
                        cmd.Parameters.AddWithValue("@Client_Id", discount.Client_Id ?? "");
                        cmd.Parameters.AddWithValue("@Shipment_Type_Id", discount.Shipment_Type_Id);
                        cmd.Parameters.AddWithValue("@Weight_Range_Id", discount.Weight_Range_Id);
                        cmd.Parameters.AddWithValue("@Discount_Code", discount.Discount_Code ?? "");
                        cmd.Parameters.AddWithValue("@Discount_Title", discount.Discount_Title ?? "");
                        cmd.Parameters.AddWithValue("@Discount_Detail", discount.Discount_Detail ?? "");
                        cmd.Parameters.AddWithValue("@Min_Value", discount.Min_Value ?? "");
                        cmd.Parameters.AddWithValue("@Max_Value", discount.Max_Value ?? "");
                        cmd.Parameters.AddWithValue("@Discount_Type", discount.Discount_Type ?? "");
                        cmd.Parameters.AddWithValue("@Discount_Local", discount.Discount_Local);
                        cmd.Parameters.AddWithValue("@Discount_Same_Zone", discount.Discount_Same_Zone);
                        cmd.Parameters.AddWithValue("@Discount_Diff_Zone", discount.Discount_Diff_Zone);
                        cmd.Parameters.AddWithValue("@Effect_From", discount.Effect_From ?? "");
                        cmd.Parameters.AddWithValue("@Effect_To", discount.Effect_To ?? "");
                        cmd.Parameters.AddWithValue("@Expiry_Date", discount.Expiry_Date ?? "");
                        cmd.Parameters.AddWithValue("@Region", discount.Region ?? "");
                        cmd.Parameters.AddWithValue("@City_Id", discount.City_Id);
                        cmd.Parameters.AddWithValue("@Lut", discount.Lut);
                        cmd.Parameters.AddWithValue("@Discount_Calculation", discount.Discount_Calculation ?? "");
                        cmd.Parameters.AddWithValue("@Is_AddKg", discount.Is_AddKg);
                        result = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }

                conn.Close();
                if (result > 0)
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

        /// <summary>
        /// Replaces the contents of ExpressDiscount with one row per entry of lst. It uses DELETE
        /// rather than TRUNCATE, and DELETE reports how many rows it removed. With an empty list,
        /// the method therefore returns true if the table previously held rows and false if it was
        /// already empty. All inserted rows get the same lut.
        /// </summary>
        public bool UpdateExpressDiscount(List<ExpressDiscount> lst)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            int result = 0;
            // ts is the number of milliseconds between the local clock reading and the epoch
            // DateTime built here, with no time-zone adjustment; one second past that moment gives
            // 1000. Every row inserted below uses this one value as its lut.
            long ts = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            try
            {
                conn.Open();
                cmd.CommandText = "DELETE FROM ExpressDiscount;";
                result = cmd.ExecuteNonQuery();
                foreach (var discount in lst)
                {
                    var now = DateTime.Now;
                    // The three field values are concatenated into the SQL text through their
                    // ToString results rather than bound as parameters. When they are integers
                    // such as City_Id 5, Express_Id 2 and Discount_Id 9, and ts is 1000, the
                    // statement ends in values(5,2,9,1000).
                    cmd.CommandText = "INSERT INTO ExpressDiscount " +
                                       " (City_Id, " +
                                       "Express_Id, " +
                                       "Discount_Id, " +
                                       "lut) " +

                                       " values(" + discount.City_Id + "," +
                                       "" + discount.Express_Id + "," +
                                       "" + discount.Discount_Id + "," +
                                       "" + ts + ");";
                    result = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }

                conn.Close();
                if (result > 0)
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
        /// <summary>
        /// Returns one Discount per distinct Discount_Title among rows with is_deleted 0, with only
        /// Discount_Title filled in. Titles shared by many codes appear once. A NULL title comes
        /// back as '' through ToString on DBNull. There is no ORDER BY, so the order is whatever
        /// the server returns.
        /// </summary>
        public List<Discount> getDiscountsTitles()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT distinct Discount_Title FROM Discount WHERE is_deleted = 0 group by Discount_Title";
                SqlDataReader reader = cmd.ExecuteReader();
                List<Discount> lst = new List<Discount>();
                while (reader.Read())
                {
                    Discount discount = new Discount();
                    discount.Discount_Title = reader["Discount_Title"].ToString();
                    lst.Add(discount);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads every undeleted Discount row, joined to its weight range and ordered by title then
        /// code, and copies each column onto a Discount. Integer columns are parsed from their
        /// ToString text with Convert.ToInt32 or ToInt64. A NULL in Id, Shipment_Type_Id,
        /// Weight_Range_Id, the three zone columns, City_Id, Lut or is_AddKg therefore yields ''
        /// and throws FormatException, which reaches the caller.
        /// </summary>
        public List<Discount> getCashDiscount()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // The LEFT JOIN keeps discounts whose Weight_Range_Id matches no
                // shipment_weight_ranges row. For those rows, low_weight and high_weight come back
                // as NULL.
                cmd.CommandText = "select d.*, w.low_weight, w.high_weight from discount d\r\n                Left Join shipment_weight_ranges w on d.Weight_Range_Id = w.ship_weight_range_id\r\n                WHERE d.is_deleted = 0 \r\n                order by d.discount_title, d.discount_code";

                SqlDataReader reader = cmd.ExecuteReader();
                List<Discount> lst = new List<Discount>();
                while (reader.Read())
                {
                    Discount discount = new Discount();
                    discount.Id = Convert.ToInt32(reader["Id"].ToString());
                    discount.Client_Id = reader["Client_Id"].ToString();
                    discount.Shipment_Type_Id = Convert.ToInt32(reader["Shipment_Type_Id"].ToString());
                    discount.Weight_Range_Id = Convert.ToInt32(reader["Weight_Range_Id"].ToString());
                    // A missing weight range maps both bounds to 0 instead of throwing. A range
                    // row with low_weight 1 and high_weight 5 gives Min_Weight 1 and Max_Weight 5.
                    discount.Min_Weight = (DBNull.Value != reader["low_weight"]) ? Convert.ToInt32(reader["low_weight"].ToString()) : 0;
                    discount.Max_Weight = (DBNull.Value != reader["high_weight"]) ? Convert.ToInt32(reader["high_weight"].ToString()) : 0;
                    discount.Discount_Code = reader["Discount_Code"].ToString();
                    discount.Discount_Title = reader["Discount_Title"].ToString();
                    discount.Discount_Detail = reader["Discount_Detail"].ToString();
                    discount.Min_Value = reader["Min_Value"].ToString();
                    discount.Max_Value = reader["Max_Value"].ToString();
                    discount.Discount_Type = reader["Discount_Type"].ToString();
                    discount.Discount_Local = Convert.ToInt32(reader["Discount_Local"].ToString());
                    discount.Discount_Same_Zone = Convert.ToInt32(reader["Discount_Same_Zone"].ToString());
                    discount.Discount_Diff_Zone = Convert.ToInt32(reader["Discount_Diff_Zone"].ToString());

                    // A date property is set only when its column is not NULL, and otherwise keeps
                    // its default. The value is turned to text, parsed back with the current
                    // culture and written as yyyy-MM-dd. Lookups such as Effect_from and is_AddKg
                    // succeed despite the case differences because SqlDataReader falls back to a
                    // case-insensitive name match.
                    if (reader["Effect_from"] != DBNull.Value)
                    {
                        DateTime oDate = Convert.ToDateTime(reader["Effect_from"].ToString());
                        discount.Effect_From = oDate.ToString("yyyy-MM-dd");
                    }
                    if (reader["Effect_To"] != DBNull.Value)
                    {
                        DateTime oDate = Convert.ToDateTime(reader["Effect_To"].ToString());
                        discount.Effect_To = oDate.ToString("yyyy-MM-dd");
                    }
                    if (reader["expiry_date"] != DBNull.Value)
                    {
                        DateTime oDate = Convert.ToDateTime(reader["expiry_date"].ToString());
                        discount.Expiry_Date = oDate.ToString("yyyy-MM-dd");
                    }


                    discount.Region = reader["Region"].ToString();
                    discount.City_Id = Convert.ToInt32(reader["City_Id"].ToString());
                    discount.Lut = Convert.ToInt64(reader["Lut"].ToString());
                    discount.Discount_Calculation = reader["Discount_Calculation"].ToString();
                    discount.Is_AddKg = Convert.ToInt32(reader["is_AddKg"].ToString());
                    lst.Add(discount);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same row mapping, join, filter, ordering and NULL behaviour as
        /// getCashDiscount, but reads from Cod_Discount instead of Discount.
        /// </summary>
        public List<Discount> getCodCashDiscount()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select d.*, w.low_weight, w.high_weight from Cod_Discount d\r\n                Left Join shipment_weight_ranges w on d.Weight_Range_Id = w.ship_weight_range_id\r\n                WHERE d.is_deleted = 0 \r\n                order by d.discount_title, d.discount_code";

                SqlDataReader reader = cmd.ExecuteReader();
                List<Discount> lst = new List<Discount>();
                while (reader.Read())
                {
                    Discount discount = new Discount();
                    discount.Id = Convert.ToInt32(reader["Id"].ToString());
                    discount.Client_Id = reader["Client_Id"].ToString();
                    discount.Shipment_Type_Id = Convert.ToInt32(reader["Shipment_Type_Id"].ToString());
                    discount.Weight_Range_Id = Convert.ToInt32(reader["Weight_Range_Id"].ToString());
                    discount.Min_Weight = (DBNull.Value != reader["low_weight"]) ? Convert.ToInt32(reader["low_weight"].ToString()) : 0;
                    discount.Max_Weight = (DBNull.Value != reader["high_weight"]) ? Convert.ToInt32(reader["high_weight"].ToString()) : 0;
                    discount.Discount_Code = reader["Discount_Code"].ToString();
                    discount.Discount_Title = reader["Discount_Title"].ToString();
                    discount.Discount_Detail = reader["Discount_Detail"].ToString();
                    discount.Min_Value = reader["Min_Value"].ToString();
                    discount.Max_Value = reader["Max_Value"].ToString();
                    discount.Discount_Type = reader["Discount_Type"].ToString();
                    discount.Discount_Local = Convert.ToInt32(reader["Discount_Local"].ToString());
                    discount.Discount_Same_Zone = Convert.ToInt32(reader["Discount_Same_Zone"].ToString());
                    discount.Discount_Diff_Zone = Convert.ToInt32(reader["Discount_Diff_Zone"].ToString());

                    if (reader["Effect_from"] != DBNull.Value)
                    {
                        DateTime oDate = Convert.ToDateTime(reader["Effect_from"].ToString());
                        discount.Effect_From = oDate.ToString("yyyy-MM-dd");
                    }
                    if (reader["Effect_To"] != DBNull.Value)
                    {
                        DateTime oDate = Convert.ToDateTime(reader["Effect_To"].ToString());
                        discount.Effect_To = oDate.ToString("yyyy-MM-dd");
                    }
                    if (reader["expiry_date"] != DBNull.Value)
                    {
                        DateTime oDate = Convert.ToDateTime(reader["expiry_date"].ToString());
                        discount.Expiry_Date = oDate.ToString("yyyy-MM-dd");
                    }


                    discount.Region = reader["Region"].ToString();
                    discount.City_Id = Convert.ToInt32(reader["City_Id"].ToString());
                    discount.Lut = Convert.ToInt64(reader["Lut"].ToString());
                    discount.Discount_Calculation = reader["Discount_Calculation"].ToString();
                    discount.Is_AddKg = Convert.ToInt32(reader["is_AddKg"].ToString());
                    lst.Add(discount);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns title, code and detail for every Discount row, ordered by title then code, with
        /// all other properties left at their defaults. Unlike getCashDiscount it has no is_deleted
        /// filter, so rows of any Is_Deleted value are included.
        /// </summary>
        public List<Discount> getAllDiscountCodes()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select Discount_Title, Discount_Code, Discount_Detail from Discount order by Discount_Title, Discount_Code; ";
                SqlDataReader reader = cmd.ExecuteReader();
                List<Discount> lst = new List<Discount>();
                while (reader.Read())
                {
                    Discount discount = new Discount();
                    discount.Discount_Code = reader["Discount_Code"].ToString();
                    discount.Discount_Title = reader["Discount_Title"].ToString();
                    discount.Discount_Detail = reader["Discount_Detail"].ToString();
                    lst.Add(discount);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one Discount for each Discount row whose code equals nts_code, and a null
        /// argument is searched as ''. Each result carries the row's Discount_Detail text in its
        /// Discount_Code property, with every other property at its default. If no row matches, the
        /// list is empty.
        /// </summary>
        public List<Discount> getDiscountDetailByCode(string nts_code)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT Discount_Detail from Discount WHERE Discount_Code = @nts_code ";
                cmd.Parameters.AddWithValue("@nts_code", nts_code ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                List<Discount> lst = new List<Discount>();
                while (reader.Read())
                {
                    Discount discount = new Discount();
                    discount.Discount_Code = reader["Discount_Detail"].ToString();
                    lst.Add(discount);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Moves one cod_booking_detail row, keyed by cn, from status CB to UD. Because the WHERE
        /// requires CB, the first call for a CB row returns true, while a repeat call or an unknown
        /// cn matches nothing and returns false. RevertTempUsedCodCN moves every UD row back to CB.
        /// </summary>
        public bool TempUsedCodCN(string cn)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();

            int result = 0;
            try
            {
                conn.Open();
                cmd.CommandText = @"UPDATE  cod_booking_detail  SET STATUS = 'UD'
                WHERE  status  = 'CB' AND cn_number = @cn ";
                cmd.Parameters.AddWithValue("@cn", cn ?? "");
                result = cmd.ExecuteNonQuery();
                if (result > 0)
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

        /// <summary>
        /// Inserts one Discount_Booking_Detail row for the model inside a transaction. It commits
        /// when the insert reports a row and rolls back otherwise. The connection is opened and the
        /// transaction begun before the try, so a failure there propagates without the rollback
        /// path. Trans_Id, Sync and Activity are not supplied, so the row gets Trans_Id 0 and Sync
        /// 0 from the defaults and a NULL Activity.
        /// </summary>
        public bool AddDiscountBookingDetail(Discount model)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            SqlTransaction tran;
            int result = 0;
            long ts = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            conn.Open();
            tran = conn.BeginTransaction();
            try
            {
                cmd.Transaction = tran;

                cmd.CommandText = "INSERT INTO Discount_Booking_Detail " +
                    "(CN_Number,Discount_Code,Discount_Type, Discount_Amount) " +
                    "VALUES " +
                    "(@CN_Number,@Discount_Code,@Discount_Type, @Discount_Amount) ";
                // The CN is stored upper-cased, so 'ab123' is written as 'AB123'. A null CN_Number
                // throws NullReferenceException here, and the catch turns it into a rollback and
                // rethrow. Discount_Code and Discount_Type get no '' fallback, so a null in either
                // fails the command and follows the same path.
                cmd.Parameters.AddWithValue("@CN_Number", model.CN_Number.ToUpper());
                cmd.Parameters.AddWithValue("@Discount_Code", model.Discount_Code);
                cmd.Parameters.AddWithValue("@Discount_Type", model.Discount_Type);
                cmd.Parameters.AddWithValue("@Discount_Amount", model.Discount_Amount);
                result = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                if (result <= 0)
                {
                    tran.Rollback();
                    conn.Close();
                    return false;
                }
                else
                {
                    tran.Commit();
                    return true;
                }


            }
            catch (Exception ex)
            {
                tran.Rollback();
                conn.Close();
                throw ex;
            }



        }
        /// <summary>
        /// Returns characters 3 to 11 of the CN when booking_info holds it with status CB, and ''
        /// when no such row exists. With cn 'AB123456789' the result is '123456789'. A stored CN
        /// shorter than 11 characters makes Substring throw ArgumentOutOfRangeException, and this
        /// method has no catch of its own.
        /// </summary>
        public string GetNextCN(string cn)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = "select (cn_number) from booking_info where status='CB' and cn_number =@cn;";
            cmd.Parameters.AddWithValue("@cn", cn);
            SqlDataReader rd = cmd.ExecuteReader();
            string cn_no = "";
            while (rd.Read())
            {
                // The method returns on the first row read. A NULL cn_number gives '' instead of
                // calling Substring.
                cn_no = rd[0] != DBNull.Value ? rd[0].ToString().Substring(2, 9) : "";
                return cn_no;
            }
            return cn_no;
        }
        /// <summary>
        /// Finds the Trans_Id recorded for cn_no in the discount booking detail table and returns
        /// every CN that shares it, the given CN included. When the CN has several rows, TOP(1)
        /// without ORDER BY takes whichever row the server returns first.
        /// </summary>
        public List<string> GetDiscountCnByTranId(string cn_no)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            int trans_id = 0;
            List<string> cns = new List<string>();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT top(1) trans_id from DISCOUNT_BOOKING_DETAIL where cn_number  = @cn_no; ";
                cmd.Parameters.AddWithValue("@cn_no", cn_no ?? "");
                // ExecuteScalar gives null when no row matches, and Convert.ToInt32(null) is 0, so
                // an unknown CN returns an empty list. Rows still at the default Trans_Id 0 take
                // the same path. The column is BIGINT, so a Trans_Id above int.MaxValue throws
                // OverflowException.
                trans_id = Convert.ToInt32(cmd.ExecuteScalar());
                if (trans_id > 0)
                {
                    // trans_id is an int at this point, so concatenation inserts only a numeric
                    // literal. The @cn_no parameter stays attached to the command, and this
                    // statement does not reference it.
                    cmd.CommandText = "select cn_number from discount_booking_detail where trans_id = " + trans_id + ";";
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        var cns_no = dr["cn_number"].ToString();
                        cns.Add(cns_no);
                    }
                }
                conn.Close();
                return cns;

            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
        /// <summary>
        /// Performs the same two-step Trans_Id lookup as GetDiscountCnByTranId against the COD
        /// discount booking detail table, with the same empty-list and overflow behaviour.
        /// </summary>
        public List<string> GetCodDiscountCnByTranId(string cn_no)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            int trans_id = 0;
            List<string> cns = new List<string>();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT top(1) trans_id from Cod_discount_BOOKING_DETAIL where cn_number  = @cn_no; ";
                cmd.Parameters.AddWithValue("@cn_no", cn_no ?? "");
                trans_id = Convert.ToInt32(cmd.ExecuteScalar());
                if (trans_id > 0)
                {
                    cmd.CommandText = "select cn_number from Cod_discount_booking_detail where trans_id = " + trans_id + ";";
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        var cns_no = dr["cn_number"].ToString();
                        cns.Add(cns_no);
                    }
                }
                conn.Close();
                return cns;

            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
        /// <summary>
        /// Returns booking_info rows with status RC and Book_date between from and to, inclusive at
        /// both ends, in a DataTable named DiscountReport. Each row is joined to discount usage,
        /// the discount title, the user name and the destination city name. The from and to strings
        /// are bound as parameters and compared with Book_date by the server, so an unconvertible
        /// value fails the query.
        /// </summary>
        public DataTable DiscountReport(string from, string to)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();

            try
            {
                conn.Open();

                // Every join is LEFT. A booking without a discount appears once with NULL discount
                // columns, and a booking with two discount rows appears twice. A code held by
                // several Discount rows, for example with different Id or Is_AddKg, multiplies
                // that booking's rows again.
                cmd.CommandText = @"SELECT  b.*,d.Discount_Title, db.Discount_Code as vas_disc_code,db.Discount_Amount,b.dest_city_id,c.City_name as Destination,u.user_name
FROM    booking_info   b
LEFT JOIN Discount_Booking_Detail db on b.CN_NUMBER = db.CN_Number
LEFT JOIN Discount d on db.Discount_Code = d.Discount_Code
LEFT JOIN users u on b.user_id = u.user_id  
LEFT JOIN  city c on b.dest_city_id = c.City_id
WHERE   status  in ('RC') AND Book_date between @from and @to";
                cmd.Parameters.AddWithValue("@from", from);
                cmd.Parameters.AddWithValue("@to", to);

                SqlDataReader dr = cmd.ExecuteReader();
                DataTable dtDiscountReport = new DataTable("DiscountReport");
                dtDiscountReport.Load(dr);
                conn.Close();
                return dtDiscountReport;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds the print table for the RC bookings whose CNs appear in cn_lst, a comma-separated
        /// string that AddCnListParameters turns into bound parameters. Each row combines the
        /// booking with its discounts, VAS codes, user, shipment type, origin and destination
        /// cities, timing data and the VAS row aliased Fuel_Amount.
        /// </summary>
        public DataTable PrintDiscountBooking(string cn_lst)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();

            try
            {
                conn.Open();

                // Each STUFF(... FOR XML PATH('')) joins the booking's codes with commas and then
                // removes the leading comma: codes A and B give ',A,B' and then 'A,B'. The TYPE
                // and .value step returns plain text with XML entities unescaped. The correlated
                // Discount_Code list holds every code on the booking, while vas_disc_code holds
                // the code of the row's own join.
                cmd.CommandText = @"SELECT distinct b.*,d.Discount_Title, db.Discount_Code  as vas_disc_code, fl.Vas_Amount as Fuel_Amount,o.city_name as Origin,
                STUFF((
                          SELECT ',' + vb.Vas_Code FROM Vas_Booking_Detail vb
                          WHERE b.CN_NUMBER = vb.CN_Number
                          FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 1, '') as Vas_Code,
                STUFF((
                          SELECT ',' + db.Discount_Code FROM Discount_Booking_Detail db
                          WHERE b.CN_NUMBER = db.CN_Number
                          FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 1, '') as Discount_Code,
                db.Trans_Id, db.Discount_Amount,c.City_name as Destination,u.user_name, s.shipment_type,
                c.province, iif(b.insurance_value > 0, CONCAT(Insurance_value,'%       ' ,Insurance_amount),'') as Insurance,  CONVERT(NVARCHAR (30) ,'') as gst_val, b.amount as payable_amount,             
                mt.Id as Mtd_Time_Id, mt.Mtd_Code,mt.Delivery_Time,FORMAT (mb.Mtd_Date,'dd-MM-yyyy') as Mtd_Date,     
                CONVERT(VARBINARY ,null)  pic 
                FROM    booking_info   b
                LEFT JOIN Discount_Booking_Detail db on b.CN_NUMBER = db.CN_Number
                LEFT JOIN Discount d on db.Discount_Code = d.Discount_Code
                LEFT JOIN users u on b.user_id = u.user_id  
                LEFT JOIN  shipment_codes s on b.shipment_type_id = s.shipment_code_id
                LEFT JOIN  city c on b.dest_city_id = c.City_id
                INNER JOIN city o on b.station_id=o.city_id
                LEFT JOIN Mtd_Booking_Detail mb on b.CN_NUMBER = mb.cn_number
			   LEFT JOIN Mtd_Times mt on mb.Mtd_Time_Id = mt.Id
			  LEFt JOIN Vas_Booking_Detail fl on b.cn_number = fl.cn_number and fl.Vas_Id in (21,22,23,24,25,26,27,28)
                WHERE   status  in ('RC') AND b.cn_number in (" + AddCnListParameters(cmd, cn_lst) + ")";

                // DISTINCT removes only rows whose columns are all equal, so a booking with two
                // discount rows still yields one row per code. The INNER JOIN to the origin city
                // drops any booking whose station_id matches no city.
                SqlDataReader dr = cmd.ExecuteReader();
                // The Insurance column reads, for example, '2%       150' when insurance_value is
                // 2 and Insurance_amount is 150, and '' when insurance_value is 0 or less. gst_val
                // is an empty text column and pic is a NULL binary column, so the table carries
                // both names.
                DataTable dtDiscountReport = new DataTable("DiscountReport");
                dtDiscountReport.Load(dr);
                conn.Close();
                return dtDiscountReport;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Produces a print table of the same shape as PrintDiscountBooking, but reads
        /// Cod_Booking_detail and the COD discount tables. After loading, it renames several
        /// columns and appends an empty dim_Weight column.
        /// </summary>
        public DataTable PrintCodDiscountBooking(string cn_lst)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();

            try
            {
                conn.Open();

                // Here the origin and destination cities come from origin_Id and dest_id, and
                // payable_amount is taken from the total-charges column of Cod_Booking_detail.
                cmd.CommandText = @"SELECT distinct b.*,d.Discount_Title, db.Discount_Code  as vas_disc_code, fl.Vas_Amount as Fuel_Amount,o.city_name as Origin,
                                STUFF((
                                          SELECT ',' + vb.Vas_Code FROM Vas_Booking_Detail vb
                                          WHERE b.CN_NUMBER = vb.CN_Number
                                          FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 1, '') as Vas_Code,
                                STUFF((
                                          SELECT ',' + db.Discount_Code FROM Cod_Discount_Booking_Detail db
                                          WHERE b.CN_NUMBER = db.CN_Number
                                          FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 1, '') as Discount_Code,
                                db.Trans_Id, db.Discount_Amount,c.City_name as Destination,u.user_name, s.shipment_type,
                                c.province, iif(b.Ins_Amount > 0, CONCAT(Ins_Amount,'%       ' ,Ins_Amount),'') as Insurance,  CONVERT(NVARCHAR (30) ,'') as gst_val, b.Leopard_Total_Charges as payable_amount,             
                                mt.Id as Mtd_Time_Id, mt.Mtd_Code,mt.Delivery_Time,FORMAT (mb.Mtd_Date,'dd-MM-yyyy') as Mtd_Date,     
                                CONVERT(VARBINARY ,null)  pic 
                                FROM   Cod_Booking_detail   b
                                LEFT JOIN Cod_Discount_Booking_Detail db on b.CN_NUMBER = db.CN_Number
                                LEFT JOIN Cod_Discount d on db.Discount_Code = d.Discount_Code
                                LEFT JOIN users u on b.user_id = u.user_id  
                                LEFT JOIN  shipment_codes s on b.shipment_type_id = s.shipment_code_id
                                LEFT JOIN  city c on b.dest_id = c.City_id
                                INNER JOIN city o on b.origin_Id=o.city_id
                                LEFT JOIN Mtd_Booking_Detail mb on b.CN_NUMBER = mb.cn_number
                			   LEFT JOIN Mtd_Times mt on mb.Mtd_Time_Id = mt.Id
                			  LEFt JOIN Vas_Booking_Detail fl on b.cn_number = fl.cn_number and fl.Vas_Id in (21,22,23,24,25,26,27,28)
                                WHERE   status  in ('RC') AND b.cn_number in (" + AddCnListParameters(cmd, cn_lst) + ")";
                SqlDataReader dr = cmd.ExecuteReader();

                DataTable dtDiscountReport = new DataTable("DiscountReport");
                dtDiscountReport.Load(dr);

                // Renames go through the Columns indexer, which returns null for a name that is
                // absent. If the loaded table lacks any of these columns, the ColumnName access
                // throws NullReferenceException and the call fails. After this step, the
                // total-charges source column is Gross_Amount and its payable_amount copy is
                // Amount.
                dtDiscountReport.Columns["Leopard_Net_Charges"].ColumnName = "Net_Amount";
                dtDiscountReport.Columns["Leopard_Total_Charges"].ColumnName = "Gross_Amount";
                dtDiscountReport.Columns["payable_amount"].ColumnName = "Amount";
                dtDiscountReport.Columns["Ins_Value"].ColumnName = "Insurance_value";
                dtDiscountReport.Columns["Ins_Amount"].ColumnName = "Insurance_Amount";
                dtDiscountReport.Columns["vas"].ColumnName = "extras";
                dtDiscountReport.Columns["Height"].ColumnName = "Hight";
                dtDiscountReport.Columns["Weight"].ColumnName = "weight";
                // dim_Weight is added after the load, so every row holds DBNull in it until a
                // caller assigns a value.
                DataColumn dimColumn = new DataColumn("dim_Weight", typeof(int));
                dtDiscountReport.Columns.Add(dimColumn);
                conn.Close();
                return dtDiscountReport;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the Cupon_Code of the unused Discount_Cupon row whose Cupon_No equals the
        /// argument. It returns '' when the number is unknown or its is_used is not 0. SQL Server
        /// ignores trailing spaces in = comparisons, so 'CP000001' matches the space-padded
        /// NCHAR(10) value stored by AddDummyCupon.
        /// </summary>
        public string ValidateCuponNo(string cupon)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = @"select d.Discount_Title,dc.* from discount_cupon dc
                Left Join discount d on d.discount_code = dc.cupon_code
                WHERE dc.is_used = 0 and dc.cupon_no = @cupon;";
                // A null argument is searched as '', which matches nothing unless a row has a
                // blank Cupon_No.
                cmd.Parameters.AddWithValue("@cupon", cupon ?? "");

                SqlDataReader reader = cmd.ExecuteReader();
                var code = "";
                while (reader.Read())
                {
                    // The LEFT JOIN can return several rows for one coupon when Discount holds
                    // several rows with that code. They all carry the same cupon_code, so the
                    // first is taken and the loop stops.
                    code = reader["cupon_code"].ToString();
                    break;
                }
                conn.Close();
                return code;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns every Discount_Booking_Detail row still at Sync 0, which is the default for rows
        /// from AddDiscountBookingDetail, until UpdateDiscountBookingSyncStatus sets them to 1.
        /// Discount_Amount (NUMERIC) and Trans_Id (BIGINT) are parsed into ints. A NULL amount
        /// therefore throws FormatException, and a value beyond int range throws OverflowException.
        /// </summary>
        public List<Discount> getPendingDiscountBooking()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select * from Discount_Booking_Detail where sync = 0";
                SqlDataReader reader = cmd.ExecuteReader();
                List<Discount> lst = new List<Discount>();
                while (reader.Read())
                {
                    Discount discount = new Discount();
                    discount.CN_Number = reader["CN_Number"].ToString();
                    discount.Discount_Type = reader["Discount_Type"].ToString();
                    discount.Discount_Code = reader["Discount_Code"].ToString();
                    discount.Discount_Amount = Convert.ToInt32(reader["Discount_Amount"].ToString());
                    discount.Trans_Id = Convert.ToInt32(reader["Trans_Id"].ToString());
                    // For a SQL NULL the reader indexer returns DBNull.Value, not null, so the
                    // inner conditional is what turns a NULL Activity into ''. A stored value is
                    // written as yyyy-MM-dd HH:mm:ss.
                    if (reader["Activity"] != null)
                    {
                        discount.Activity = (reader["Activity"] != DBNull.Value) ? Convert.ToDateTime(reader["Activity"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
                    }
                    lst.Add(discount);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sets Sync to 1 on every discount_booking_detail row whose CN appears in the
        /// comma-separated cn_lst, which removes those rows from getPendingDiscountBooking. It
        /// returns true whenever the command runs, even if no row matched. There is no catch, so a
        /// database error reaches the caller directly.
        /// </summary>
        public bool UpdateDiscountBookingSyncStatus(string cn_lst)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = "update discount_booking_detail set Sync=1 where cn_number in (" + AddCnListParameters(cmd, cn_lst) + ");";
            var result = cmd.ExecuteNonQuery();
            return true;

        }

        private static string AddCnListParameters(SqlCommand cmd, string cn_lst)
        {
            var names = new List<string>();
            // A null or empty list still splits into one empty item. That produces a single
            // parameter with value '', so the IN list is never empty and matches only a blank CN.
            // Empty items between commas become '' parameters in the same way. SQL Server accepts
            // at most 2100 parameters per command, which limits how many CNs one call can carry.
            foreach (var item in (cn_lst ?? "").Split(','))
            {
                var value = item.Trim();
                // The prefix test ignores case, so n'AB1' is treated like N'AB1'. Substring(1)
                // removes only the N, and the Trim that follows strips the quotes: N'AB1' becomes
                // 'AB1' and then AB1.
                if (value.StartsWith("N'", StringComparison.OrdinalIgnoreCase))
                {
                    value = value.Substring(1);
                }
                value = value.Trim('\'').Trim();
                // Names are numbered from the count already added in this call, starting at
                // @cn_item0, so each name within one call is distinct.
                var name = "@cn_item" + names.Count;
                cmd.Parameters.AddWithValue(name, value);
                names.Add(name);
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Empties Discount_Cupon and refills it with a fixed set of coupons in one batch inside a
        /// transaction: fifty numbers under code CP1 and fifty under CP2. All have no CN and get
        /// Is_Used 0 from the default, so ValidateCuponNo accepts each of them. It commits and
        /// returns true when the batch reports affected rows, and rolls back otherwise. An error,
        /// such as a missing table, rolls back and is rethrown.
        /// </summary>
        public static bool AddDummyCupon()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            SqlTransaction tran;
            int result = 0;
            long ts = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            conn.Open();
            tran = conn.BeginTransaction();
            try
            {
                cmd.Transaction = tran;

                // TRUNCATE runs inside the transaction, so a rollback restores the previous
                // coupons as well as undoing the inserts. Each Cupon_No literal is padded with
                // spaces to ten characters to match NCHAR(10), and every value is distinct, as the
                // primary key requires.
                cmd.CommandText = @"
                TRUNCATE TABLE [dbo].[Discount_Cupon];
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000001  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000002  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000003  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000004  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000005  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000006  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000007  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000008  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000009  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000010  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000011  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000012  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000013  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000014  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000015  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000016  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000017  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000018  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000019  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000020  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000021  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000022  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000023  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000024  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000025  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000026  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000027  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000028  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000029  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000030  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000031  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000032  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000033  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000034  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000035  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000036  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000037  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000038  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000039  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000040  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000041  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000042  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000043  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000044  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000045  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000046  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000047  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000048  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000049  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP1', N'CP000050  ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00001   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00002   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00003   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00004   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00005   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00006   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00007   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00008   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00009   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00010   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00011   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00012   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00013   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00014   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00015   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00016   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00017   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00018   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00019   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00020   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00021   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00022   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00023   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00024   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00025   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00026   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00027   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00028   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00029   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00030   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00031   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00032   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00033   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00034   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00035   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00036   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00037   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00038   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00039   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00040   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00041   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00042   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00043   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00044   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00045   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00046   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00047   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00048   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00049   ', NULL)
                INSERT INTO [dbo].[Discount_Cupon] ([Cupon_Code], [Cupon_No], [CN_Number]) VALUES (N'CP2', N'XY00050   ', NULL)
                ";

                // ExecuteNonQuery runs the whole multi-statement batch. Its positive count when
                // the inserts take effect selects the commit branch.
                result = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                if (result <= 0)
                {
                    tran.Rollback();
                    conn.Close();
                    return false;
                }
                else
                {
                    tran.Commit();
                    return true;
                }
            }
            catch (Exception ex)
            {
                tran.Rollback();
                conn.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Returns every booking_info row at status UD to CB. This undoes all TempUsedCN marks at
        /// once, not only those made by one caller. It returns true when at least one row changed
        /// and false when none was at UD.
        /// </summary>
        public bool RevertTempUsedCN()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();

            int result = 0;
            try
            {
                conn.Open();
                cmd.CommandText = @"UPDATE  booking_info   SET STATUS = 'CB'
                WHERE  status  = 'UD'";
                result = cmd.ExecuteNonQuery();
                if (result > 0)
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

        /// <summary>
        /// Applies the same bulk UD-to-CB reset as RevertTempUsedCN to cod_booking_detail, undoing
        /// every TempUsedCodCN mark.
        /// </summary>
        public bool RevertTempUsedCodCN()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();

            int result = 0;
            try
            {
                conn.Open();
                cmd.CommandText = @"UPDATE  cod_booking_detail   SET STATUS = 'CB'
                WHERE  status  = 'UD'";
                result = cmd.ExecuteNonQuery();
                if (result > 0)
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

        /// <summary>
        /// Marks one booking_info row, keyed by cn, as UD if it is currently CB; a null cn is
        /// searched as ''. The WHERE requires CB, so the first call for a CN returns true and later
        /// calls return false until RevertTempUsedCN moves it back. The return value therefore says
        /// whether this call made the change. GetNextCN reads only CB rows, so it no longer finds a
        /// CN marked here.
        /// </summary>
        public bool TempUsedCN(string cn)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();

            int result = 0;
            try
            {
                conn.Open();
                cmd.CommandText = @"UPDATE  booking_info  SET STATUS = 'UD'
                WHERE  status  = 'CB' AND cn_number = @cn ";
                cmd.Parameters.AddWithValue("@cn", cn ?? "");
                result = cmd.ExecuteNonQuery();
                if (result > 0)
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

        /// <summary>
        /// Rebuilds the Nts table from the entries of lst whose Is_Deleted is 0, inserting one row
        /// per entry on a reused command. It returns true only when the last insert added a row.
        /// With an empty list, or only deleted entries, the last result is the truncate's -1, so it
        /// returns false even though the table has been emptied.
        /// </summary>
        public bool UpdateNts(List<NTS> lst)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            int result = 0;
            long ts = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            try
            {
                conn.Open();
                cmd.CommandText = "Truncate table Nts;";
                result = cmd.ExecuteNonQuery();
                foreach (var nts in lst)
                {
                    var now = DateTime.Now;
                    if (nts.Is_Deleted == 0)
                    {
                        cmd.CommandText = @"INSERT INTO Nts
                        (Nts_Id, Nts_Name, Nts_Code, Nts_Address, Nts_Mobile, Nts_Phone, Nts_Cnic, Nts_Ntn, Nts_City, Nts_Email, Lut)
                        VALUES
                        (@Nts_Id, @Nts_Name, @Nts_Code, @Nts_Address, @Nts_Mobile, @Nts_Phone, @Nts_Cnic, @Nts_Ntn, @Nts_City, @Nts_Email , @Lut )";
                        cmd.Parameters.AddWithValue("@Nts_Id", nts.Nts_Id);
                        cmd.Parameters.AddWithValue("@Nts_Name", nts.Nts_Name ?? "");
                        cmd.Parameters.AddWithValue("@Nts_Code", nts.Nts_Code ?? "");
                        cmd.Parameters.AddWithValue("@Nts_Address", nts.Nts_Address ?? "");
                        cmd.Parameters.AddWithValue("@Nts_Mobile", nts.Nts_Mobile ?? "");
                        cmd.Parameters.AddWithValue("@Nts_Phone", nts.Nts_Phone ?? "");
                        cmd.Parameters.AddWithValue("@Nts_Cnic", nts.Nts_Cnic ?? "");
                        cmd.Parameters.AddWithValue("@Nts_Ntn", nts.Nts_Ntn ?? "");
                        cmd.Parameters.AddWithValue("@Nts_City", nts.Nts_City ?? "");
                        cmd.Parameters.AddWithValue("@Nts_Email", (object)nts.Nts_Email ?? "");
                        cmd.Parameters.AddWithValue("@Lut", nts.Lut);

                        // Every INSERT here adds one row, so result is 1 after each undeleted
                        // entry. The parameters are cleared next so the following entry can bind
                        // the same names again.
                        result = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }

                conn.Close();
                if (result > 0)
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

        /// <summary>
        /// Reads every Nts row into NTS objects. Nts_Id is parsed as an int and Lut as a double, so
        /// a NULL in either becomes '' and throws FormatException. There is no ORDER BY, so rows
        /// come back in server order.
        /// </summary>
        public List<NTS> getNts()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select * from nts";
                SqlDataReader reader = cmd.ExecuteReader();
                List<NTS> lst = new List<NTS>();
                while (reader.Read())
                {
                    NTS nts = new NTS();
                    nts.Nts_Id = Convert.ToInt32(reader["nts_id"].ToString());
                    nts.Nts_Code = reader["Nts_Code"].ToString();
                    nts.Nts_Name = reader["Nts_Name"].ToString();
                    nts.Nts_Address = reader["Nts_Address"].ToString();
                    nts.Nts_Mobile = reader["Nts_Mobile"].ToString();
                    nts.Nts_Phone = reader["Nts_Phone"].ToString();
                    nts.Nts_Cnic = reader["Nts_Cnic"].ToString();
                    nts.Nts_Ntn = reader["Nts_Ntn"].ToString();
                    nts.Nts_City = reader["Nts_City"].ToString();
                    nts.Lut = Convert.ToDouble(reader["Lut"].ToString());
                    lst.Add(nts);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Queries a remote HTTP service about one coupon with a GET whose query string carries
        /// cupon_no exactly as given. It reads the whole body as UTF-8 and deserializes it as one
        /// DiscountCupon. It returns null when the body deserializes to null, for example an empty
        /// body or the JSON literal null. A non-success status makes GetResponse throw
        /// WebException, which is rethrown.
        /// </summary>
        public DiscountCupon CheckGoLootloByCuponNo(string cupon_no)
        {
            string uri = "http://api.courier.example:8082/api/Golootlo?Cupon_no=" + cupon_no;
            DiscountCupon discountCupon = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(uri));

                request.Method = "GET";
                request.ContentType = "application/json";
                // The using blocks dispose the response and its stream once the body has been
                // read, on both the return and the throw paths.
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream strReader = response.GetResponseStream())
                    {
                        StreamReader objReader = new StreamReader(strReader, Encoding.UTF8);
                        string responseBody = objReader.ReadToEnd();
                        DiscountCupon discount = JsonConvert.DeserializeObject<DiscountCupon>(responseBody);
                        if(discount!=null)
                        {
                            discountCupon = new DiscountCupon();
                            discountCupon = discount;
                        }
                    }
                }
                return discountCupon;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks coupons as used on a separate MySQL server. For each booking, the row with its
        /// Cupon_No and the cupon_type fixed in the SQL gets is_used 1, the booking's CN and one
        /// shared activity timestamp. All updates run in one transaction, and whether it commits
        /// depends only on the last update.
        /// </summary>
        public bool UpdateGoLootloCupon(List<Booking> lst)
        {
            var conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            var cmd = conn.CreateCommand();
            int result = 0;
            // One timestamp string is taken from the local clock, formatted yyyy-MM-dd HH:mm:ss,
            // before the loop, so every coupon updated in this call gets the same activity value.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            conn.Open();
            MySqlTransaction tran = conn.BeginTransaction();
            try
            {
                foreach (var booking in lst)
                {
                    // Assigning the transaction on each pass keeps every update inside the one
                    // transaction begun above.
                    cmd.Transaction = tran;
                    cmd.CommandText = "update elrolia.rms_discount_cupons set is_used = 1, cn_number = @cn_number, activity = @activity where cupon_no = @cupon_no and cupon_type = 'GOLOOTLO' ";
                    // A null CN or coupon number is sent as ''. A '' coupon number matches only a
                    // row whose cupon_no is itself ''.
                    cmd.Parameters.AddWithValue("@cn_number", (object)booking.CN_NUMBER ?? "");
                    cmd.Parameters.AddWithValue("@activity", now);
                    cmd.Parameters.AddWithValue("@cupon_no", (object)booking.Cupon_No ?? "");
                    result = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                // result is overwritten on each pass. With three bookings where the first two
                // match and the third matches nothing, result is 0 and all three updates are
                // rolled back. An empty list also gives 0 and returns false. If the last booking
                // matches, earlier bookings that matched nothing do not block the commit.
                if (result >= 1)
                {
                    tran.Commit();
                    conn.Close();
                    conn.Dispose();
                    // ClearPool discards the pooled connections for this connection string, so
                    // later opens create fresh connections to the MySQL server.
                    MySqlConnection.ClearPool(conn);
                    return true;
                }
                else
                {
                    tran.Rollback();
                    conn.Close();
                    MySqlConnection.ClearPool(conn);
                    return false;
                }
            }
            catch (Exception ex)
            {
                tran.Rollback();
                conn.Dispose();
                MySqlConnection.ClearPool(conn);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up a distance_discount row for shipment type ship_id. The origin and destination
        /// cities' zone_name values must equal the row's origin_zone and dest_zone. A
        /// shipment_weight_ranges row for the same shipment type must have 500 between its
        /// low_weight and high_weight. Returns the first matching row as a DistanceDiscount, or
        /// null when none matches.
        /// </summary>
        public DistanceDiscount getDistanceDiscount(int Origin_Id, int Dest_Id, int ship_id)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // The three ids are ints, so concatenation puts only numeric literals into the
                // SQL. Weight ranges are joined on shipment type alone, not on the row's
                // Weight_Range_Id, so one discount row can appear once per qualifying range. With
                // no ORDER BY, the server decides which row comes first.
                cmd.CommandText = @"select a.* from distance_discount a,shipment_weight_ranges b,city org,city dest
                where a.shipment_type_id=b.shipment_code_id  and a.shipment_type_id= " + ship_id + "  and org.city_id=" + Origin_Id + " and origin_zone=org.zone_name and dest.city_id=" + Dest_Id + " and dest_zone=dest.zone_name  and 500 between low_weight and high_weight";


                SqlDataReader reader = cmd.ExecuteReader();
                List<DistanceDiscount> lst = new List<DistanceDiscount>();
                DistanceDiscount discount = null;
                while (reader.Read())
                {
                    discount = new DistanceDiscount();
                    // Id is filled from the Id column.
                    discount.Id = Convert.ToInt32(reader["Id"].ToString());
                    discount.Shipment_Type_Id = Convert.ToInt32(reader["Shipment_Type_Id"].ToString());
                    discount.Weight_Range_Id = Convert.ToInt32(reader["Weight_Range_Id"].ToString());
                    discount.Origin_Zone = reader["Origin_Zone"].ToString();
                    discount.Dest_Zone = reader["Dest_Zone"].ToString();
                    // Min_Value and Max_Value are parsed as Int64, while the distance type and
                    // both rates stay as text. The method returns on the first row read.
                    discount.Min_Value = Convert.ToInt64(reader["Min_Value"].ToString());
                    discount.Max_Value = Convert.ToInt64(reader["Max_Value"].ToString());
                    discount.Distance_Type = reader["Distance_Type"].ToString();
                    discount.Actual_Rate = reader["Actual_Rate"].ToString();
                    discount.Discounted_Rate = reader["Discounted_Rate"].ToString();

                    return discount;
                }
                conn.Close();
                return null;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Returns the highest Lut in Distance_Discount, or 0 for an empty table, because ISNULL
        /// replaces the NULL that MAX yields over no rows.
        /// </summary>
        public long getMaxLutDistanceDiscount()
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select ISNULL(MAX(lut), 0) from Distance_Discount";
                SqlDataReader reader = cmd.ExecuteReader();
                long lut = 0;
                while (reader.Read())
                {
                    lut = Convert.ToInt64(reader[0]);
                }
                return lut;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Empties Distance_Discount and inserts every entry of lst with no deleted-flag filter,
        /// binding all fifteen columns as parameters on one reused command. It returns true only if
        /// the final insert added a row. An empty list leaves the table empty and returns false,
        /// because TRUNCATE reports -1.
        /// </summary>
        public bool UpdateDistDiscount(List<DistanceDiscount> lst)
        {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            int result = 0;
            long ts = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
            try
            {
                conn.Open();
                cmd.CommandText = "Truncate table Distance_Discount;";
                result = cmd.ExecuteNonQuery();
                foreach (var discount in lst)
                {
                    var now = DateTime.Now;
                    cmd.CommandText = "INSERT INTO Distance_Discount" +
                                       "(Id, Shipment_Type_Id, Weight_Range_Id, Origin_Zone, Dest_Zone, Min_Value, Max_Value, Distance_Type, Actual_Rate, Discounted_Rate, Add_Wgt_Slab, Add_Local_Value,add_same_Zone_Value, Add_Diff_Zone_Value, Lut)" +
                                       "VALUES" +
                                       "(@Id, @Shipment_Type_Id, @Weight_Range_Id, @Origin_Zone, @Dest_Zone, @Min_Value, @Max_Value, @Distance_Type, @Actual_Rate, @Discounted_Rate ,@Add_Wgt_Slab ,@Add_Local_Value ,@Add_Same_Zone_Value ,@Add_Diff_Zone_Value , @Lut )";
                    cmd.Parameters.AddWithValue("@Id", discount.Id);
                    cmd.Parameters.AddWithValue("@Shipment_Type_Id", discount.Shipment_Type_Id);
                    cmd.Parameters.AddWithValue("@Weight_Range_Id", discount.Weight_Range_Id);
                    cmd.Parameters.AddWithValue("@Origin_Zone", discount.Origin_Zone ?? "");
                    cmd.Parameters.AddWithValue("@Dest_Zone", discount.Dest_Zone ?? "");
                    cmd.Parameters.AddWithValue("@Min_Value", discount.Min_Value);
                    cmd.Parameters.AddWithValue("@Max_Value", discount.Max_Value);
                    cmd.Parameters.AddWithValue("@Distance_Type", discount.Distance_Type ?? "");
                    cmd.Parameters.AddWithValue("@Actual_Rate", discount.Actual_Rate ?? "");
                    cmd.Parameters.AddWithValue("@Discounted_Rate", discount.Discounted_Rate ?? "");
                    // Casting to object lets ?? apply whatever the property's type. A null value
                    // is sent as '' instead of failing as an unsupplied parameter, and a non-null
                    // value is sent unchanged.
                    cmd.Parameters.AddWithValue("@Add_Wgt_Slab", (object)discount.Add_Wgt_Slab ?? "");
                    cmd.Parameters.AddWithValue("@Add_Local_Value", (object)discount.Add_Local_Value ?? "");
                    cmd.Parameters.AddWithValue("@Add_Same_Zone_Value", (object)discount.Add_Same_Zone_Value ?? "");
                    cmd.Parameters.AddWithValue("@Add_Diff_Zone_Value", (object)discount.Add_Diff_Zone_Value ?? "");
                    cmd.Parameters.AddWithValue("@Lut", (object)discount.Lut ?? "");
                    result = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }

                conn.Close();
                if (result > 0)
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

        /// <summary>
        /// Fetches the dynamic tariff discounts for one express id through WebService.DataDownload,
        /// with the id appended to the query string. Nothing is written to the database here.
        /// </summary>
        public List<DynamicDiscountModel> DownloadDynamicTariffDiscounts(int expressId) =>
            new WebService().DataDownload<DynamicDiscountModel>("http://shipping.example:8082/api/DynamicTariff?exp=" + expressId);

        public void UpdateDynamicTariffDiscounts(List<DynamicDiscountModel> list)
        {
            // The using block disposes the connection on every path, including when Execute
            // throws.
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                conn.Open();
                conn.Execute("delete from Dynamic_Tariff_Discount;");
                conn.Execute(@"insert into Dynamic_Tariff_Discount (Id, ClientId, ShipmentTypeId, DiscountCode, DiscountTitle, DiscountDetail, MinValue, [MaxValue], DiscountType, DistanceFrom, DistanceTo,
                                   RatingZone, WeightFrom, WeightTo, ExpressId, DiscountedRate, EffectFrom, EffectTo, ExpiryDate, CityId, Lut, IsDeleted, DiscountCalculation, IsAddKg, ExpressName, DistanceSlab)
                               values (@Id, @ClientId, @ShipmentTypeId, @DiscountCode, @DiscountTitle, @DiscountDetail, @MinValue, @MaxValue, @DiscountType, @DistanceFrom, @DistanceTo,
                                   @RatingZone, @WeightFrom, @WeightTo, @ExpressId, @DiscountedRate, @EffectFrom, @EffectTo, @ExpiryDate, @CityId, @Lut, @IsDeleted, @DiscountCalculation, @IsAddKg, @ExpressName, @DistanceSlab);", list);
            }
        }

        /// <summary>
        /// Reads the undeleted Dynamic_Tariff_Discount rows ordered by title. Each column comes
        /// back under its own name, plus the aliases Discount_Code, Discount_Title,
        /// Discount_Calculation, range and shp_type, so Dapper fills any property that matches
        /// either name. ShipmentTypeId is cast to INT for shp_type, and Dapper ignores columns that
        /// match no property.
        /// </summary>
        public List<DynamicDiscountModel> getDynamicTariffDiscounts()
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                return conn.Query<DynamicDiscountModel>(@"select *, DiscountCode as Discount_Code, DiscountTitle as Discount_Title, DiscountCalculation as Discount_Calculation,
                    DistanceSlab as [range], CAST(ShipmentTypeId AS INT) as shp_type from Dynamic_Tariff_Discount where IsDeleted = 0 order by DiscountTitle;").ToList();
        }
    }
}
