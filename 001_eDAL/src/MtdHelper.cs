/*
 * Moves courier delivery-time, rate, city-mapping, holiday and refund data between callers and a
 * SQL Server database through ADO.NET. Each public method opens its own SqlConnection from
 * GlobalVariables.connString, runs its statements on a single SqlCommand, and closes the
 * connection. The class keeps no state of its own; coordination lives in database flags. The
 * download methods clear a table first and then insert rows one at a time. The refund rows move
 * through is_paid, is_upload and sync in a fixed order: save as paid, read for the claim API,
 * record the voucher, read for sync, then mark synced.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace eDAL
{
    /// <summary>
    /// Has no fields, so instances are interchangeable. Exceptions caught inside a method are
    /// rethrown to the caller rather than turned into a false result.
    /// </summary>
    public class MtdHelper
    {
        /// <summary>
        /// Replaces Mtd_Times with the given slots and returns true when the last insert wrote a
        /// row. A null or empty list skips the TRUNCATE entirely, leaves the table as it was, and
        /// returns false.
        /// </summary>
        public bool AddMtdTimeSlots(List<Mtd> lst)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            // This one command is reused for the TRUNCATE and every insert. Its CommandText is
            // overwritten and its parameters are cleared for each item.
            SqlCommand command = connection.CreateCommand();

            int result = 0;

            try
            {
                connection.Open();
                if (lst != null)
                {
                    if (lst.Count > 0)
                    {
                        // The table is cleared only after the list is known to be non-empty, so an
                        // empty download cannot wipe the existing slots. No transaction wraps
                        // these statements, so an exception part way through leaves only the rows
                        // inserted so far.
                        command.CommandText = "TRUNCATE Table Mtd_Times;";
                        result = command.ExecuteNonQuery();
                        foreach (var i in lst)
                        {
                            command.CommandText = @"INSERT INTO Mtd_Times 
                            (Id, Mtd_Type, Mtd_Code, Delivery_Time, Lut) 
                            VALUES 
                            (@Id, @Mtd_Type, @Mtd_Code, @Delivery_Time, @Lut) ";

                            command.Parameters.AddWithValue("@Id", i.Id);
                            command.Parameters.AddWithValue("@Mtd_Type", i.Mtd_Type);
                            command.Parameters.AddWithValue("@Mtd_Code", i.Mtd_Code);
                            // A null or empty Delivery_Time is stored as an empty string instead
                            // of a database null.
                            command.Parameters.AddWithValue("@Delivery_Time", !string.IsNullOrEmpty(i.Delivery_Time) ? i.Delivery_Time : "");
                            command.Parameters.AddWithValue("@Lut", i.Lut);
                            result = command.ExecuteNonQuery();
                            // The parameters must be cleared because the same command is reused.
                            // Without this, the next item would add a second @Id and the other
                            // names again alongside the old ones.
                            command.Parameters.Clear();
                        }
                    }
                }

                connection.Close();

                // result holds only the row count of the final ExecuteNonQuery. With three slots
                // each inserting one row, the last count is 1 and the method returns true.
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
        /// Replaces Mtd_Rates with the given list. Unlike AddMtdTimeSlots, the TRUNCATE runs before
        /// the list is examined. An empty list therefore leaves the table empty, and a null list
        /// throws NullReferenceException in the foreach after the table has already been cleared.
        /// </summary>
        public bool AddMtdRates(List<MtdRates> lst)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            int result = 0;
            try
            {
                connection.Open();

                command.CommandText = "TRUNCATE TABLE Mtd_Rates;";
                // With an empty list, this TRUNCATE is the only statement run, so the returned
                // flag depends on its return value alone.
                result = command.ExecuteNonQuery();
                foreach (var r in lst)
                {
                    var ts = DateTime.Now;
                    command.CommandText = "INSERT INTO Mtd_Rates " +
                        " (Id, Rate_Type, Min_Value, Max_Value, Local_Rate, Same_Zone_Rate, Diff_Zone_Rate, AddKg_Rate, Calculation_Type, Vas_Type, Lut) " +
                        " values(@Id, @Rate_Type, @Min_Value, @Max_Value, @Local_Rate, @Same_Zone_Rate, @Diff_Zone_Rate, @AddKg_Rate, @Calculation_Type, @Vas_Type, @Lut);";
                    command.Parameters.AddWithValue("@Id", r.Id);
                    // The null-coalescing pattern stores a missing string field as "" rather than
                    // null. Calculation_Type and Vas_Type below follow the same rule.
                    command.Parameters.AddWithValue("@Rate_Type", (object)r.Rate_Type ?? "");
                    command.Parameters.AddWithValue("@Min_Value", r.Min_Value);
                    command.Parameters.AddWithValue("@Max_Value", r.Max_Value);
                    command.Parameters.AddWithValue("@Local_Rate", r.Local_Rate);
                    command.Parameters.AddWithValue("@Same_Zone_Rate", r.Same_Zone_Rate);
                    command.Parameters.AddWithValue("@Diff_Zone_Rate", r.Diff_Zone_Rate);
                    command.Parameters.AddWithValue("@AddKg_Rate", r.AddKg_Rate);
                    command.Parameters.AddWithValue("@Calculation_Type", (object)r.Calculation_Type ?? "");
                    command.Parameters.AddWithValue("@Vas_Type", (object)r.Vas_Type ?? "");
                    command.Parameters.AddWithValue("@Lut", r.Lut);
                    result = command.ExecuteNonQuery();
                    // The parameters are cleared so the next item's AddWithValue calls do not pile
                    // up duplicate names on the shared command.
                    command.Parameters.Clear();
                }
                connection.Close();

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
        /// Reloads the city-to-slot mappings in Mtd_City. It returns true when the last insert
        /// wrote a row.
        /// </summary>
        public bool AddMtdCity(List<MtdCity> lst)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            int result = 0;

            try
            {
                connection.Open();
                // Only rows with a non-zero origin are removed, so Origin_Id 0 rows survive every
                // reload. Items in the list whose Origin_Id is 0 are still inserted, so they are
                // added next to the rows that were kept.
                command.CommandText = "delete from Mtd_City where origin_id !=0 ;";
                result = command.ExecuteNonQuery();
                // A null list throws here, after the delete above has already run.
                foreach (var r in lst)
                {
                    var ts = DateTime.Now;
                    command.CommandText = "INSERT INTO Mtd_City " +
                        " (Country_Id, Origin_Id, Dest_Id,Mtd_Time_Id,Mtd_Days,Lut) " +
                        " values(@Country_Id, @Origin_Id, @Dest_Id, @Mtd_Time_Id, @Mtd_Days, @Lut);";
                    command.Parameters.AddWithValue("@Country_Id", r.Country_Id);
                    command.Parameters.AddWithValue("@Origin_Id", r.Origin_Id);
                    command.Parameters.AddWithValue("@Dest_Id", r.Dest_Id);
                    command.Parameters.AddWithValue("@Mtd_Time_Id", r.Mtd_Time_Id);
                    command.Parameters.AddWithValue("@Mtd_Days", r.Mtd_Days);
                    command.Parameters.AddWithValue("@Lut", r.Lut);
                    result = command.ExecuteNonQuery();
                    command.Parameters.Clear();
                }
                connection.Close();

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
        /// Replaces only the Origin_Id 0 rows of Mtd_NorroBex_City, which are the rows
        /// getMtdDestForNorroBex reads. Rows in that table with other origins are kept.
        /// </summary>
        public bool AddMtdCityNorrobex(List<MtdCity> lst)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            int result = 0;

            try
            {
                connection.Open();
                // The delete runs even when the list is empty. Items in the list are inserted
                // whatever their Origin_Id, so an item with a non-zero origin is not removed by
                // the next reload.
                command.CommandText = "delete from Mtd_NorroBex_City where origin_id=0;";
                result = command.ExecuteNonQuery();
                foreach (var r in lst)
                {
                    var ts = DateTime.Now;
                    command.CommandText = "INSERT INTO Mtd_NorroBex_City " +
                        " (Country_Id, Origin_Id, Dest_Id,Mtd_Time_Id,Mtd_Days,Lut) " +
                        " values(@Country_Id, @Origin_Id, @Dest_Id, @Mtd_Time_Id, @Mtd_Days, @Lut);";
                    command.Parameters.AddWithValue("@Country_Id", r.Country_Id);
                    command.Parameters.AddWithValue("@Origin_Id", r.Origin_Id);
                    command.Parameters.AddWithValue("@Dest_Id", r.Dest_Id);
                    command.Parameters.AddWithValue("@Mtd_Time_Id", r.Mtd_Time_Id);
                    command.Parameters.AddWithValue("@Mtd_Days", r.Mtd_Days);
                    command.Parameters.AddWithValue("@Lut", r.Lut);
                    result = command.ExecuteNonQuery();
                    // The parameters are cleared so each insert binds only its own item's values.
                    command.Parameters.Clear();
                }
                connection.Close();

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
        /// Returns the slots mapped to one destination. Mtd_Days comes from the Mtd_City mapping
        /// row and the remaining fields come from Mtd_Times.
        /// </summary>
        public List<Mtd> getMtdTimes(String dest_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                // The inner join drops slots with no mapping for this destination. It also yields
                // one row per matching mapping, so a slot mapped from two origins to the same
                // destination appears twice.
                command.CommandText = @"select mt.Id,mc.Mtd_Time_Id,mt.Mtd_Code, mt.Mtd_Type, mt.Delivery_Time, mc.Mtd_Days  
                FROM Mtd_Times mt
                INNER JOIN Mtd_City mc on mt.Id = mc.Mtd_Time_Id and mc.Dest_Id = @Dest_Id;";
                // A null dest_id is sent as "", which matches no Dest_Id that is stored as a
                // number.
                command.Parameters.AddWithValue("@Dest_Id", (object)dest_id ?? "");

                var data = command.ExecuteReader();
                List<Mtd> lst = new List<Mtd>();
                while (data.Read())
                {
                    var mtd = new Mtd();
                    // Ids are converted through their string form. A DBNull becomes "", and
                    // Convert.ToInt32 then throws FormatException.
                    mtd.Id = Convert.ToInt32(data["Id"].ToString());
                    mtd.Delivery_Time = data["Delivery_Time"].ToString();
                    mtd.Mtd_Code = data["Mtd_Code"].ToString();
                    // Mtd_Days is kept as a string here, while getMtdCity converts the same column
                    // to an integer.
                    mtd.Mtd_Days = data["Mtd_Days"].ToString();
                    mtd.Mtd_Type = data["Mtd_Type"].ToString();
                    lst.Add(mtd);
                }
                connection.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Every slot mapped in Mtd_NorroBex_City, for any origin or destination.
        /// </summary>
        public List<Mtd> getMtdTimesForNorroBex()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                // No origin or destination filter is applied. A slot mapped to many destinations
                // is returned once per mapping row, so callers may see repeated Ids.
                string query = @"select mt.Id,mc.Mtd_Time_Id,mt.Mtd_Code, mt.Delivery_Time, mc.Mtd_Days, mt.Mtd_Type  
                FROM Mtd_Times mt
                INNER JOIN Mtd_NorroBex_City mc on mt.Id = mc.Mtd_Time_Id";
                command.CommandText = query;
                var data = command.ExecuteReader();
                List<Mtd> lst = new List<Mtd>();
                while (data.Read())
                {
                    var mtd = new Mtd();
                    mtd.Id = Convert.ToInt32(data["Id"].ToString());
                    mtd.Delivery_Time = data["Delivery_Time"].ToString();
                    mtd.Mtd_Code = data["Mtd_Code"].ToString();
                    mtd.Mtd_Days = data["Mtd_Days"].ToString();
                    mtd.Mtd_Type = data["Mtd_Type"].ToString();
                    lst.Add(mtd);
                }
                connection.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The distinct destinations that have Origin_Id 0 rows in Mtd_NorroBex_City.
        /// </summary>
        public List<MtdCity> getMtdDestForNorroBex()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                // DISTINCT collapses several slot mappings for the same destination into a single
                // entry.
                string query = @"select distinct mc.Dest_Id from Mtd_NorroBex_City mc where mc.origin_id=0";
                command.CommandText = query;
                var data = command.ExecuteReader();
                List<MtdCity> lst = new List<MtdCity>();
                while (data.Read())
                {
                    var mtdcity = new MtdCity();
                    // Only Dest_Id is filled. The other MtdCity fields keep their default values.
                    mtdcity.Dest_Id = Convert.ToInt32(data["Dest_Id"].ToString());
                    lst.Add(mtdcity);
                }
                connection.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads every rate row. Lut is not read back into the result.
        /// </summary>
        public List<MtdRates> getMtdRates()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = "select * from Mtd_Rates;";
                var data = command.ExecuteReader();
                List<MtdRates> lst = new List<MtdRates>();
                while (data.Read())
                {
                    var mtdrates = new MtdRates();
                    mtdrates.Id = Convert.ToInt32(data["Id"].ToString());
                    // The numeric columns go through ToString and Convert.ToInt32, so they must
                    // hold whole numbers. A text form such as "12.50" would throw FormatException.
                    mtdrates.Min_Value = Convert.ToInt32(data["Min_Value"].ToString());
                    mtdrates.Max_Value = Convert.ToInt32(data["Max_Value"].ToString());
                    mtdrates.Local_Rate = Convert.ToInt32(data["Local_Rate"].ToString());
                    mtdrates.Same_Zone_Rate = Convert.ToInt32(data["Same_Zone_Rate"].ToString());
                    mtdrates.Diff_Zone_Rate = Convert.ToInt32(data["Diff_Zone_Rate"].ToString());
                    mtdrates.AddKg_Rate = Convert.ToInt32(data["AddKg_Rate"].ToString());
                    // These string columns pass through ToString, so a database null comes back as
                    // "" rather than null.
                    mtdrates.Calculation_Type = data["Calculation_Type"].ToString();
                    mtdrates.Vas_Type = data["Vas_Type"].ToString();
                    mtdrates.Rate_Type = data["Rate_Type"].ToString();
                    lst.Add(mtdrates);
                }
                connection.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads every city mapping. Mtd_Time_Id and Lut are not copied into the result, and a
        /// DBNull in any of the four converted columns throws FormatException.
        /// </summary>
        public List<MtdCity> getMtdCity()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = "select * from Mtd_City;";
                var data = command.ExecuteReader();
                List<MtdCity> lst = new List<MtdCity>();
                while (data.Read())
                {
                    var mtdcity = new MtdCity();
                    mtdcity.Country_Id = Convert.ToInt32(data["Country_Id"].ToString());
                    mtdcity.Origin_Id = Convert.ToInt32(data["Origin_Id"].ToString());
                    mtdcity.Dest_Id = Convert.ToInt32(data["Dest_Id"].ToString());
                    mtdcity.Mtd_Days = Convert.ToInt32(data["Mtd_Days"].ToString());
                    lst.Add(mtdcity);
                }
                connection.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the booking-detail rows that have not yet been sent (sync = 0).
        /// UpdateMtdSyncStatus later flags them as sent.
        /// </summary>
        public List<MtdBooking> getPendingMtdBooking()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = "select * from Mtd_Booking_Detail where sync = 0";
                var data = command.ExecuteReader();
                List<MtdBooking> lst = new List<MtdBooking>();
                while (data.Read())
                {
                    var mtdcity = new MtdBooking();
                    mtdcity.CN_Number = data["CN_Number"].ToString();
                    mtdcity.Mtd_Time_Id = Convert.ToInt32(data["Mtd_Time_Id"].ToString());
                    mtdcity.Mtd_Code = data["Mtd_Code"].ToString();
                    // The stored value is converted to text, parsed back, and rewritten as
                    // yyyy-MM-dd, so any time part is dropped. A DBNull here becomes "" and throws
                    // FormatException.
                    mtdcity.Mtd_Date = Convert.ToDateTime(data["Mtd_Date"].ToString()).ToString("yyyy-MM-dd");
                    // A null amount becomes 0.0 instead of failing the conversion.
                    mtdcity.Mtd_Amount = data["Mtd_Amount"] != System.DBNull.Value ? Convert.ToDouble(data["Mtd_Amount"].ToString()) : 0.0;
                    if (data["Activity"] != null)
                    {
                        // Activity keeps its time part as yyyy-MM-dd HH:mm:ss. A DBNull leaves it
                        // as "".
                        mtdcity.Activity = data["Activity"] != System.DBNull.Value ? Convert.ToDateTime(data["Activity"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
                    }

                    lst.Add(mtdcity);
                }
                connection.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks booking details as synced for a comma-separated CN list. It returns true whatever
        /// the row count, and it has no try block, so errors reach the caller directly.
        /// </summary>
        public bool UpdateMtdSyncStatus(string cn_lst)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            connection.Open();
            // Each CN is bound as its own parameter, built by AddCnListParameters. A list that
            // yields no usable CN produces "in ()", which SQL Server rejects as a syntax error, so
            // callers must pass at least one number.
            command.CommandText = "update mtd_booking_detail set Sync=1 where cn_number in (" + AddCnListParameters(command, cn_lst) + ");";
            var result = command.ExecuteNonQuery();
            connection.Close();
            return true;
        }

        /// <summary>
        /// Replaces the Holidays table with the given list. The TRUNCATE always runs first, so an
        /// empty list clears every holiday, and a null list throws after the clear.
        /// </summary>
        public void UpdateHolidays(List<Holiday> lst)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = "TRUNCATE Table Holidays;";
                command.ExecuteNonQuery();
                foreach (var h in lst)
                {
                    // The parameters are cleared at the top of each pass rather than the end.
                    // Either way, every insert sees only its own three values.
                    command.Parameters.Clear();
                    command.CommandText = "insert into Holidays(Id, Close_Date, Holiday_Name) VALUES( @Id, @Close_Date, @Holiday_Name); ";
                    command.Parameters.AddWithValue("@Id", h.id);
                    // Null dates and names are stored as "". A holiday with no date therefore
                    // matches only an IsHoliday call whose date is also null or "".
                    command.Parameters.AddWithValue("@Close_Date", (object)h.Close_Date ?? "");
                    command.Parameters.AddWithValue("@Holiday_Name", (object)h.Holiday_Name ?? "");
                    command.ExecuteNonQuery();
                }

                connection.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns true when Holidays holds a row whose Close_Date equals the given string. A null
        /// date is compared as "".
        /// </summary>
        public bool IsHoliday(String date)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();

            // The connection is opened before the try, so an open failure is not handled by the
            // close in the catch block.
            connection.Open();

            try
            {
                command.CommandText = "select * FROM Holidays WHERE Close_Date = @Close_Date;";
                command.Parameters.AddWithValue("@Close_Date", (object)date ?? "");
                var data = command.ExecuteReader();
                List<Mtd> lst = new List<Mtd>();
                // Any first row means a match. The method closes the connection and returns at
                // once, so the loop body runs at most one time.
                while (data.Read())
                {
                    connection.Close();
                    return true;
                }

                connection.Close();
                return false;
            }
            catch (Exception ex)
            {
                connection.Close();
                throw ex;
            }
        }
        /// <summary>
        /// Returns the largest Lut in Mtd_Refund. ISNULL turns an empty table, or a table whose Lut
        /// values are all null, into 0 instead of DBNull.
        /// </summary>
        public long getMaxLUT()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = "select ISNULL(MAX(lut), 0) from Mtd_Refund";
                var data = command.ExecuteReader();
                long lastno = 0;
                // The aggregate yields exactly one row, so lastno ends up as that single value.
                while (data.Read())
                {
                    lastno = Convert.ToInt64(data[0]);
                }
                connection.Close();
                return lastno;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies a batch of refund records. Items with Is_Deleted 0 are inserted or updated by CN
        /// number, and all other items are deleted by CN number.
        /// </summary>
        public bool DownloadMtdRefund(List<MtdRefund> lst)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            int result = 0;
            try
            {
                connection.Open();

                foreach (var i in lst)
                {
                    // Every OTP is passed through Cryptography.Decrypt, and the result is what is
                    // stored. This runs before the deletion check, so it also runs for items that
                    // are about to be deleted.
                    var otp = Cryptography.Decrypt(i.Otp_Code);
                    if (i.Is_Deleted == 0)
                    {
                        command.Parameters.Clear();
                        // On a match, the update leaves is_paid and the payee columns untouched,
                        // so a refund already paid locally stays paid. It also resets sync to 0 so
                        // the row is picked up again. Only a new CN takes Is_Paid from the
                        // download.
                        command.CommandText =
                            @" MERGE INTO Mtd_Refund a " +
                            " USING (select @CN_Number as CN_NUMBER) b " +
                            " ON (a.CN_NUMBER=b.CN_NUMBER) " +
                            " WHEN MATCHED THEN " +
                            " UPDATE SET Express_Id = @Express_Id, location_id = @Location_Id, location_Name = @Location_Name, mtd_amount = @Mtd_Amount,otp_code = @Otp_Code, create_date = @Create_Date, create_time = @Create_Time, expire_date = @Expire_Date, expire_time = @Expire_Time, city_id = @City_Id, lut = @Lut, sync= 0 " +
                        " WHEN NOT MATCHED THEN " +
                            " INSERT (cn_number, express_id, location_id, location_name, mtd_amount, otp_code, create_date, create_time, expire_date, expire_time, city_id, is_paid, Lut) " +
                            " values(@CN_Number, @Express_Id, @Location_Id, @Location_Name, @Mtd_Amount, @Otp_Code, @Create_Date, @Create_Time, @Expire_Date, @Expire_Time, @City_Id, @Is_Paid, @Lut );";
                        command.Parameters.AddWithValue("@CN_Number", (object)i.CN_Number ?? "");
                        command.Parameters.AddWithValue("@Express_Id", i.Express_Id);
                        command.Parameters.AddWithValue("@Location_Id", i.Location_Id);
                        command.Parameters.AddWithValue("@Location_Name", (object)i.Location_Name ?? "");
                        command.Parameters.AddWithValue("@Mtd_Amount", i.Mtd_Amount);
                        command.Parameters.AddWithValue("@Otp_Code", (object)otp ?? "");
                        command.Parameters.AddWithValue("@Create_Date", (object)i.Create_Date ?? "");
                        command.Parameters.AddWithValue("@Create_Time", (object)i.Create_Time ?? "");
                        command.Parameters.AddWithValue("@Expire_Date", (object)i.Expire_Date ?? "");
                        command.Parameters.AddWithValue("@Expire_Time", (object)i.Expire_Time ?? "");
                        command.Parameters.AddWithValue("@City_Id", i.City_Id);
                        command.Parameters.AddWithValue("@Is_Paid", i.Is_Paid);
                        command.Parameters.AddWithValue("@Lut", i.Lut);
                    }
                    else
                    {
                        command.Parameters.Clear();
                        // Deleting a CN that is not present affects 0 rows and does not raise an
                        // error.
                        command.CommandText = "delete from Mtd_Refund where cn_number = @CN_Number;";
                        command.Parameters.AddWithValue("@CN_Number", (object)i.CN_Number ?? "");
                    }
                    // result keeps only the last item's count. For a batch of an upsert followed
                    // by a delete of an absent CN, the final count is 0 and the method returns
                    // false even though the upsert wrote a row.
                    result = command.ExecuteNonQuery();
                }

                connection.Close();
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
        /// Records a refund payout against a CN. Only a row still unpaid is updated, so a second
        /// call for the same CN changes 0 rows and returns false.
        /// </summary>
        public bool SaveMtdRefund(Booking bk)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            int result = 0;
            try
            {
                connection.Open();
                   // Setting sync to 0 makes the paid row eligible for the sync step again.
                   // is_upload is not touched here, which is why getPendingClaimApi sees the row
                   // next.
                   command.CommandText = " UPDATE Mtd_Refund SET Payee_Name = @Payee_Name,Payee_Mobile = @Payee_Mobile,Payee_Cnic = @Payee_Cnic, Refund_By = @Refund_By, Refund_Date = @Refund_Date, is_paid = 1, sync= 0 " +
                "WHERE cn_number = @CN_Number and is_Paid = 0";
                   command.Parameters.AddWithValue("@Payee_Name", (object)bk.Payee_Name ?? "");
                   command.Parameters.AddWithValue("@Payee_Mobile", (object)bk.Payee_Mobile ?? "");
                   command.Parameters.AddWithValue("@Payee_Cnic", (object)bk.Payee_Cnic ?? "");
                   // The refunding user is taken from bk.User_Id.
                   command.Parameters.AddWithValue("@Refund_By", (object)bk.User_Id ?? "");
                   // The refund date is stored as today's local date in yyyy-MM-dd form.
                   // ReUploadMtdRefundData later compares against this value.
                   command.Parameters.AddWithValue("@Refund_Date", DateTime.Now.ToString("yyyy-MM-dd"));
                   command.Parameters.AddWithValue("@CN_Number", (object)bk.CN_NUMBER ?? "");
                   result = command.ExecuteNonQuery();

                   connection.Close();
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
        /// Loads one refund by CN together with its booking and city details. It returns null when
        /// no Mtd_Refund row exists.
        /// </summary>
        public Booking getRefundByCN(string cn)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                // The LEFT JOINs keep the refund row even when no booking matches. In that case
                // every booking column is DBNull and is mapped to "" or 0 below. CN_NUMBER comes
                // from m.* because the booking columns listed here omit it.
                command.CommandText = @"select o.City_name as Origin, d.City_name as Destination, s.shipment_type, 
                m.*,
                b.book_type_code, b.Book_date, b.Book_Time, b.cour_id, b.cour_name, b.name_to, b.add_To, b.ph_To, b.mobile_To, b.name_from, b.add_From, b.ph_From, b.mobile_From, b.Item, b.dec_value, b.insurance_value, b.Hight, b.width, b.length, b.dim_Weight, b.weight, b.pcs, b.rate, b.extras, b.amount, b.client_id, b.shipment_type_id, b.area_id, b.dest_city_id, b.user_id, b.station_id, b.status, b.express_id, b.express_name, b.account_no, b.flyer_no, b.discount, b.cnic_from, b.ntn_from, b.gst, b.issue_date, b.remarks, b.net_amount, b.gross_amount, b.is_manual 
                from Mtd_Refund m
                LEFT JOIN booking_info b on m.CN_Number = b.CN_NUMBER
                LEFT JOIN city o on b.station_id = o.City_id
                LEFT JOIN city d on b.dest_city_id = d.City_id
                LEFT JOIN shipment_codes s on b.shipment_type_id = s.shipment_code_id
                where m.CN_NUMBER = @CN_Number ";
                command.Parameters.AddWithValue("@CN_Number", (object)cn ?? "");

                var data = command.ExecuteReader();
                Booking bk = null;
                // If the joins yield several rows, each pass builds a new Booking, so the last row
                // read is the one returned.
                while (data.Read())
                {
                    bk = new Booking();
                    // Backslashes are removed from the address, name, phone and item text. A value
                    // of "a\b", for example, comes back as "ab".
                    bk.Add_From = !String.IsNullOrEmpty(data["Add_From"].ToString()) ? data["Add_From"].ToString().Replace("\\", "") : "";
                    bk.Add_To = !String.IsNullOrEmpty(data["Add_To"].ToString()) ? data["Add_To"].ToString().Replace("\\", "") : "";
                    bk.Amount = (System.DBNull.Value == data["Amount"]) ? 0.00 : Convert.ToDouble(data["Amount"].ToString());
                    bk.CN_NUMBER = (data["CN_NUMBER"].ToString());
                    // Formatting a DBNull with this pattern yields an empty string rather than
                    // throwing.
                    bk.Book_Date = String.Format("{0:yyyy-MM-dd}", data["Book_date"]);
                    bk.Book_Time = (data["Book_Time"].ToString());
                    bk.Book_Type_Code = (data["Book_Type_Code"].ToString());
                    bk.Client_Id = (data["Client_Id"].ToString());
                    bk.Cour_Id = (data["Cour_Id"].ToString());
                    bk.Cour_Name = (data["Cour_Name"].ToString());
                    bk.Dest_City_Id = (data["Dest_City_Id"] == System.DBNull.Value ? "0" : data["Dest_City_Id"].ToString());
                    bk.Item = !String.IsNullOrEmpty(data["Item"].ToString()) ? data["Item"].ToString().Replace("\\", "") : "";
                    bk.Mobile_From = (data["Mobile_From"].ToString());
                    bk.Mobile_To = (data["Mobile_To"].ToString());
                    bk.Name_from = !String.IsNullOrEmpty(data["Name_from"].ToString()) ? data["Name_from"].ToString().Replace("\\", "") : "";
                    bk.Name_To = !String.IsNullOrEmpty(data["Name_To"].ToString()) ? data["Name_To"].ToString().Replace("\\", "") : "";
                    bk.Ph_From = !String.IsNullOrEmpty(data["Ph_From"].ToString()) ? data["Ph_From"].ToString().Replace("\\", "") : "";
                    bk.Ph_To = !String.IsNullOrEmpty(data["Ph_To"].ToString()) ? data["Ph_To"].ToString().Replace("\\", "") : "";
                    bk.Rate = (data["Rate"] == System.DBNull.Value ? 0.00 : Convert.ToDouble(data["Rate"].ToString()));
                    bk.Shipment_Type_Id = (System.DBNull.Value != data["Shipment_Type_Id"] ? Convert.ToInt16(data["Shipment_Type_Id"].ToString()) : 0);
                    bk.Station_Id = (data["Station_Id"].ToString());
                    bk.Status = (data["Status"].ToString());
                    bk.User_Id = (data["User_Id"].ToString());
                    bk.Weight = (System.DBNull.Value == data["Weight"] ? 0.00 : Convert.ToDouble(data["Weight"].ToString()));
                    bk.PCS = (System.DBNull.Value != data["PCS"] ? Convert.ToInt16(data["PCS"].ToString()) : 0);
                    bk.Extras = (data["Extras"] == System.DBNull.Value ? 0.00 : Convert.ToDouble(data["Extras"].ToString()));
                    // Vas is filled from the same Extras column, so both properties always carry
                    // the same value.
                    bk.Vas = (data["Extras"] == System.DBNull.Value ? 0.00 : Convert.ToDouble(data["Extras"].ToString()));
                    bk.Flyer_No = data["flyer_no"].ToString();
                    bk.Account_No = data["account_no"].ToString();
                    bk.Cnic_From = data["Cnic_From"].ToString();
                    bk.Ntn_From = data["Ntn_From"].ToString();
                    bk.Express_Id = data["Express_Id"] == System.DBNull.Value ? 0 : Convert.ToInt32(data["Express_Id"].ToString());
                    bk.Express_Name = data["Express_Name"].ToString();
                    bk.Discount_Amount = (System.DBNull.Value == data["discount"]) ? 0.00 : Convert.ToDouble(data["discount"].ToString());
                    bk.Gst_Amount = (System.DBNull.Value == data["gst"]) ? 0.00 : Convert.ToDouble(data["gst"].ToString());
                    // A null is_manual counts as false.
                    bk.Is_Manual = (data["is_manual"] != System.DBNull.Value && Convert.ToBoolean(data["is_manual"]));
                    bk.Remarks = (data["Remarks"].ToString());
                    bk.Net_Amount = (System.DBNull.Value == data["Net_Amount"]) ? 0.00 : Convert.ToDouble(data["Net_Amount"].ToString());
                    bk.Gross_Amount = (System.DBNull.Value == data["Gross_Amount"]) ? 0.00 : Convert.ToDouble(data["Gross_Amount"].ToString());
                    bk.Shipment_Type = (data["Shipment_Type"].ToString());
                    bk.Origin = (data["Origin"].ToString());
                    bk.Destination = (data["Destination"].ToString());

                    // These refund columns are read without DBNull checks. A null Mtd_Amount,
                    // Is_Paid or Location_Id throws FormatException during conversion.
                    bk.Mtd_Amount = Convert.ToDouble(data["Mtd_Amount"].ToString());
                    bk.Is_Paid = Convert.ToInt16(data["Is_Paid"].ToString());
                    bk.Create_Date = data["Create_Date"].ToString();
                    bk.Create_Time = (data["Create_Time"].ToString());
                    bk.Expire_Date = (data["Expire_Date"].ToString());
                    bk.Expire_Time = data["Expire_Time"].ToString();
                    bk.Location_Id = Convert.ToInt16(data["Location_Id"].ToString());
                    bk.Location_Name = data["Location_Name"].ToString();
                    // The OTP returned is the decrypted value that DownloadMtdRefund stored.
                    bk.Otp_Code = data["Otp_Code"].ToString();
                    bk.Refund_Date = data["Refund_Date"].ToString();
                    bk.Voucher_Number = data["VoucherNumber"].ToString();
                }
                connection.Close();
                return bk;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds claim-API vouchers for refunds that are paid but not yet uploaded. empid is used
        /// as both payee and route code when the booking has no courier id.
        /// </summary>
        public List<MtdRefundApi> getPendingClaimApi(int empid)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = @"select m.*, b.cour_id as payee_id from Mtd_Refund m  
                LEFT join booking_info b on m.CN_Number = b.CN_NUMBER
                where m.is_paid = 1 and m.is_upload = 0 ;";
                var data = command.ExecuteReader();
                List<MtdRefundApi> lst = new List<MtdRefundApi>();

                while (data.Read())
                {
                    var mtd = new MtdRefundApi();

                    mtd.CNNO = data["CN_NUMBER"].ToString();
                    // UserTypeID, CompanyID, CountryID, VoucherTypeId and UserID are fixed
                    // literals taken as they stand for every voucher.
                    mtd.UserTypeID = 3;
                    // Refund_date, stored as yyyy-MM-dd by SaveMtdRefund, is parsed and rewritten
                    // as dd/MM/yyyy. A null value becomes "", and DateTime.Parse then throws
                    // FormatException.
                    mtd.VoucherDate = DateTime.Parse(data["Refund_date"].ToString()).ToString("dd/MM/yyyy");
                    mtd.CompanyID = 1;
                    mtd.LocationID = Convert.ToInt32(data["Location_Id"].ToString());
                    mtd.CountryID = 1;
                    mtd.CityID = Convert.ToInt32(data["city_id"].ToString());
                    mtd.VoucherTypeId = 12;
                    mtd.Narration = "MTD Refund Claim";
                    // The booking's cour_id, when present, becomes both PayeeID and RouteCode. A
                    // missing booking makes payee_id DBNull, so the empid fallback applies.
                    if (data["payee_id"] != System.DBNull.Value && data["payee_id"] != null && !String.IsNullOrEmpty(data["payee_id"].ToString()))
                    {
                        mtd.PayeeID = Convert.ToInt32(data["payee_id"].ToString());
                        mtd.RouteCode = Convert.ToInt32(data["payee_id"].ToString());
                    }
                    else
                    {
                        mtd.PayeeID = empid;
                        mtd.RouteCode = empid;
                    }
                    // The amount is parsed as a double and then converted to an integer.
                    // Convert.ToInt32 rounds half to even, so 150.5 becomes 150 and 151.5 becomes
                    // 152.
                    mtd.Amount = Convert.ToInt32(Convert.ToDouble(data["mtd_amount"].ToString()));
                    mtd.UserID = 130;
                    // Each voucher carries exactly one detail entry, with an empty invoice number.
                    List<VoucherDetail> voucherDetail = new List<VoucherDetail>{
                        new VoucherDetail{
                          InvoiceNumber = ""  
                        }
                    };
                    mtd.VoucherDetailList = voucherDetail;
                    lst.Add(mtd);
                }
                connection.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records a successful claim upload. It stores the voucher number and sets is_upload so
        /// getPendingClaimApi stops returning the row. Resetting sync to 0 queues the row for
        /// getPendingRefundBooking. The method always returns true.
        /// </summary>
        public bool UpdateRefundClaimApiStatus(string cn, string voucher)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            connection.Open();
            command.CommandText = "update mtd_refund set sync = 0, is_upload = 1, is_paid = 1, vouchernumber=@VoucherNumber where cn_number = @CN_Number;";
            command.Parameters.AddWithValue("@VoucherNumber", (object)voucher ?? "");
            command.Parameters.AddWithValue("@CN_Number", (object)cn ?? "");
            var result = command.ExecuteNonQuery();
            connection.Close();
            return true;
        }

        /// <summary>
        /// Returns refunds that are paid and uploaded but not yet synced. UpdateMtdRefundSyncStatus
        /// then flags them as synced, which removes them from this result.
        /// </summary>
        public List<Booking> getPendingRefundBooking()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = @"select m.*, b.cour_id as payee_id from Mtd_Refund m  
                LEFT join booking_info b on m.CN_Number = b.CN_NUMBER
                where m.is_paid = 1 and is_upload = 1 and m.sync = 0 ;";
                var data = command.ExecuteReader();
                List<Booking> lst = new List<Booking>();
                while (data.Read())
                {
                    var mtdbooking = new Booking();
                    mtdbooking.CN_NUMBER = data["CN_NUMBER"].ToString();
                    mtdbooking.Payee_Name = data["Payee_Name"].ToString();
                    mtdbooking.Payee_Mobile = data["Payee_Mobile"].ToString();
                    mtdbooking.Payee_Cnic = data["Payee_Cnic"].ToString();
                    // The refund date is normalised to yyyy-MM-dd. A null value throws
                    // FormatException in DateTime.Parse.
                    mtdbooking.Refund_Date = DateTime.Parse(data["Refund_date"].ToString()).ToString("yyyy-MM-dd");
                    mtdbooking.Refund_By = data["Refund_By"].ToString();
                    mtdbooking.Voucher_Number = data["VoucherNumber"].ToString();
                    // Is_Paid is always 1 here because of the WHERE clause.
                    mtdbooking.Is_Paid = Convert.ToInt32(data["Is_Paid"].ToString());
                    lst.Add(mtdbooking);
                }
                connection.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Final step of the refund flow: sets Sync=1 for the listed CNs so they drop out of
        /// getPendingRefundBooking. It returns true regardless of how many rows changed.
        /// </summary>
        public bool UpdateMtdRefundSyncStatus(string cn_lst)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            connection.Open();
            command.CommandText = "update mtd_refund set Sync=1 where cn_number in (" + AddCnListParameters(command, cn_lst) + ");";
            var result = command.ExecuteNonQuery();
            connection.Close();
            return true;
        }

        private static string AddCnListParameters(SqlCommand command, string cn_lst)
        {
            List<string> names = new List<string>();
            // A null list is treated as "". Splitting that gives one empty part, which is skipped,
            // so the result is "".
            foreach (var part in (cn_lst ?? "").Split(','))
            {
                var cn = part.Trim();
                // Surrounding single quotes are stripped and doubled quotes are un-doubled, so
                // quoted and bare lists bind the same values. A comma inside a quoted CN still
                // splits it into two entries.
                if (cn.Length >= 2 && cn.StartsWith("'") && cn.EndsWith("'"))
                {
                    cn = cn.Substring(1, cn.Length - 2).Replace("''", "'");
                }
                if (cn.Length == 0)
                {
                    continue;
                }
                // Names are numbered from names.Count, so skipped blank entries leave no gaps in
                // the numbering.
                var name = "@Cn" + names.Count;
                command.Parameters.AddWithValue(name, cn);
                names.Add(name);
            }
            return string.Join(",", names);
        }
        /// <summary>
        /// Clears is_upload on uploaded refunds whose refund date falls from 31 days ago through
        /// today. Because is_paid stays 1, getPendingClaimApi returns those rows again. The method
        /// always returns true.
        /// </summary>
        public bool ReUploadMtdRefundData()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            connection.Open();
            // getdate()-31 subtracts 31 days, and convert(date, ...) drops the time part, so both
            // ends of the range are whole days.
            command.CommandText = "update mtd_refund set is_upload = 0 where is_upload = 1 and refund_date between convert(date,getdate()-31) and convert(date,getdate());";
            var result = command.ExecuteNonQuery();
            connection.Close();
            return true;
        }
    }
}
