/*
 * Moves discount data between SQL Server tables and plain objects, and each method opens its own
 * SqlConnection from GlobalVariables.connString. The read methods turn unsynced
 * Intl_discount_booking rows, or one matching discount_credit row, into objects and rewrite stored
 * dates as yyyy-MM-dd strings. The write methods go the other way: MERGE upserts, a delete path
 * for items flagged Is_Deleted, and a bulk update that sets Sync to 1 for listed CN numbers.
 * ValueOrEmpty sends null strings as empty strings, and the SQL turns empty dates back into NULL
 * with NULLIF. The methods share no state, so they can be called in any order.
 */
using eDAL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// One Intl_discount_booking row. CN_Number and Express_Id together key the upsert in
    /// UpdateIntlDiscountBooking; the other fields hold card payment details, a rate and a discount
    /// amount.
    /// </summary>
    public class IntlDiscountBooking
    {
        public string CN_Number { get; set; }
        public string Trans_Id { get; set; }
        public string Express_Id { get; set; }
        public string Payment_Mode_Id { get; set; }
        public string Bank_Id { get; set; }
        public string Merchant_Id { get; set; }
        public string Terminal_Id { get; set; }
        public string Invoice_No { get; set; }
        public string RRN { get; set; }
        public string Auth_No { get; set; }
        public string Card_No { get; set; }
        public string Card_Type { get; set; }
        public string Card_Expiry_Date { get; set; }
        public string Entry_Type { get; set; }
        public string Approval_Id { get; set; }
        public string Payment_Processor { get; set; }
        public double Rate { get; set; }
        public string Credit_Discount_Id { get; set; }
        public string Discount_Code { get; set; }
        public double Discount_Amount { get; set; }
        public string Activity { get; set; }
        public int Sync { get; set; }
        public double lut { get; set; }
        public string Is_Deleted { get; set; }
        /// <summary>
        /// Lut is the property that getIntlDiscountBooking fills from the Lut column. The lowercase
        /// lut above is a separate double property.
        /// </summary>
        public Int64 Lut { get; set; }
    }
    public class DiscountCreditHelper
    {
        /// <summary>
        /// Turns null into an empty string so every string column is bound to a non-null value. The
        /// NULLIF calls in the upsert SQL rely on empty strings to store NULL dates.
        /// </summary>
        private static object ValueOrEmpty(object value)
        {
            return value ?? "";
        }

        /// <summary>
        /// Returns one object for each row whose sync is 0, in the order the reader yields them. A
        /// table with no unsynced rows gives an empty list, not null.
        /// </summary>
        public List<IntlDiscountBooking> getIntlDiscountBooking()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();

            try
            {
                conn.Open();

                cmd.CommandText = "select * from Intl_discount_booking WHERE sync = 0; ";
                SqlDataReader reader = cmd.ExecuteReader();

                List<IntlDiscountBooking> lst = new List<IntlDiscountBooking>();


                while (reader.Read())
                {
                    IntlDiscountBooking obj = new IntlDiscountBooking();
                    obj.CN_Number = reader["CN_Number"].ToString();
                    obj.Trans_Id = reader["Trans_Id"].ToString();
                    obj.Credit_Discount_Id = reader["Credit_Discount_Id"].ToString();
                    obj.Express_Id = reader["Express_Id"].ToString();
                    obj.Payment_Mode_Id = reader["Payment_Mode_Id"].ToString();
                    obj.Bank_Id = reader["Bank_Id"].ToString();
                    obj.Merchant_Id = reader["Merchant_Id"].ToString();
                    obj.Terminal_Id = reader["Terminal_Id"].ToString();
                    obj.Invoice_No = reader["Invoice_No"].ToString();
                    obj.RRN = reader["RRN"].ToString();
                    obj.Auth_No = reader["Auth_No"].ToString();
                    obj.Card_No = reader["Card_No"].ToString();
                    obj.Card_Type = reader["Card_Type"].ToString();
                    // The expiry date is parsed and rewritten as yyyy-MM-dd. A NULL column reads
                    // as "" and is kept as an empty string.
                    string expiry = reader["Card_Expiry_Date"].ToString();
                    obj.Card_Expiry_Date = expiry == "" ? "" : Convert.ToDateTime(expiry).ToString("yyyy-MM-dd");
                    obj.Entry_Type = reader["Entry_Type"].ToString();
                    obj.Approval_Id = reader["Approval_Id"].ToString();
                    obj.Payment_Processor = reader["Payment_Processor"].ToString();
                    // These columns go through ToString before conversion. A NULL therefore reads
                    // as an empty string, Convert throws FormatException, and the catch rethrows
                    // it.
                    obj.Rate = Convert.ToDouble(reader["Rate"].ToString());
                    obj.Discount_Amount = Convert.ToDouble(reader["Discount_Amount"].ToString());
                    obj.Lut = Convert.ToInt64(reader["Lut"].ToString());
                    lst.Add(obj);
                }
                conn.Close();
                return lst;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Looks up the discount_credit row for a city, shipment type, weight range and add-kg
        /// flag, all bound as parameters. If nothing matches, the loop never runs and a new
        /// DiscountCredit comes back with its default field values. The result is never null, so a
        /// miss shows only through those defaults.
        /// </summary>
        public DiscountCredit getCreditDiscount(Int32 shp_id, string city_id,int wgt_rang_id,int is_addkg)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();

                cmd.CommandText = "select top 1 * from discount_credit WHERE City_Id = @City_Id and Shipment_Type_Id = @Shipment_Type_Id and Weight_Range_Id = " +
                    "@Weight_Range_Id and is_addkg = @Is_AddKg; ";
                cmd.Parameters.AddWithValue("@City_Id", city_id);
                cmd.Parameters.AddWithValue("@Shipment_Type_Id", shp_id);
                cmd.Parameters.AddWithValue("@Weight_Range_Id", wgt_rang_id);
                cmd.Parameters.AddWithValue("@Is_AddKg", is_addkg);
                SqlDataReader reader = cmd.ExecuteReader();

                DiscountCredit obj = new DiscountCredit();


                // Because of top 1 the reader has at most one row, so this loop fills obj at most
                // once.
                while (reader.Read())
                {
                    obj.Id = Convert.ToInt32(reader["Id"].ToString());
                    obj.City_Id = reader["City_Id"].ToString();
                    obj.Shipment_Type_Id = Convert.ToInt16(reader["Shipment_Type_Id"].ToString());
                    obj.Weight_Range_Id = Convert.ToInt16(reader["Weight_Range_Id"].ToString());
                    obj.Discount_Code = reader["Discount_Code"].ToString();
                    obj.Discount_Title = reader["Discount_Title"].ToString();
                    obj.Min_Value = reader["Min_Value"].ToString();
                    obj.Max_Value = reader["Max_Value"].ToString();
                    obj.Discount_Type = reader["Discount_Type"].ToString();
                    obj.Actual_Rate = Convert.ToDouble(reader["Actual_Rate"].ToString());
                    obj.Discount_Local = Convert.ToDouble(reader["Discount_Local"].ToString());
                    obj.Discount_Same_Zone = Convert.ToDouble(reader["Discount_Same_Zone"].ToString());
                    obj.Discount_Diff_Zone = Convert.ToDouble(reader["Discount_Diff_Zone"].ToString());

                    // Each of the three date columns is copied only when it is not NULL,
                    // reformatted as yyyy-MM-dd. Otherwise the property keeps the default that
                    // DiscountCredit gives it.
                    if (reader["Effect_from"] != DBNull.Value && reader["Effect_from"] != "")
                    {
                        DateTime efd = Convert.ToDateTime(reader["Effect_from"].ToString());
                        obj.Effect_From = efd.ToString("yyyy-MM-dd");
                    }

                    if (reader["Effect_To"] != DBNull.Value && reader["Effect_To"] != "")
                    {
                        DateTime expd = Convert.ToDateTime(reader["Effect_To"].ToString());
                        obj.Effect_To = expd.ToString("yyyy-MM-dd");
                    }

                    if (reader["expiry_date"] != DBNull.Value && reader["expiry_date"] != "")
                    {
                        DateTime expd = Convert.ToDateTime(reader["expiry_date"].ToString());
                        obj.Expiry_Date = expd.ToString("yyyy-MM-dd");
                    }

                    obj.Discount_Calculation = reader["discount_calculation"].ToString();
                    obj.Lut = Convert.ToInt64(reader["Lut"].ToString());
                    obj.Is_AddKg = Convert.ToInt16(reader["is_AddKg"].ToString());
                }
                conn.Close();
                return obj;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the largest lut in discount_credit. ISNULL makes an empty table yield 0 instead
        /// of NULL, and the single value is read by ordinal.
        /// </summary>
        public Int64 getMaxLutCreditDiscount()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();

            try
            {
                conn.Open();

                cmd.CommandText = "select ISNULL(MAX(lut), 0) from discount_credit";
                SqlDataReader reader = cmd.ExecuteReader();
                Int64 lut = 0;

                while (reader.Read())
                {
                    lut = Convert.ToInt64(reader[0]);
                }

                reader.Close();
                conn.Close();
                return lut;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Applies a batch of DiscountCredit changes over one open connection, one statement per
        /// item, with no transaction. If an item fails part way, the earlier items stay applied and
        /// the exception is rethrown.
        /// </summary>
        public bool UpdateCreditDiscount(List<DiscountCredit> lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();

            int result = 0;

            try
            {
                conn.Open();
                
                foreach (DiscountCredit x in lst)
                {
                    // An item flagged Is_Deleted == 1 is removed by Id alone, with no parameters.
                    // The parameter collection is empty at this point because the merge path
                    // clears it after every run.
                    if (x.Is_Deleted == 1)
                    {
                        cmd.CommandText = "DELETE FROM Discount_Credit WHERE id = " + x.Id + ";";
                        result = cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // Upserts on the pair Id and Discount_Code, so a row with the same Id but
                        // a different code does not match and goes to INSERT. In both branches
                        // NULLIF stores empty date strings as NULL.
                        cmd.CommandText = "MERGE INTO Discount_Credit a " +
                        "USING (select @Id as Id, @Discount_Code AS Discount_Code) b " +
                            "ON (a.Id=b.Id and a.Discount_Code = b.Discount_Code)  " +
                        "WHEN MATCHED THEN  " +
                        "UPDATE SET City_Id=@City_Id, Client_Id=@Client_Id, Shipment_Type_Id = @Shipment_Type_Id,Weight_Range_Id = @Weight_Range_Id" +
                        ",Discount_Code = @Discount_Code,Discount_Title = @Discount_Title" +
                        ",Min_Value = @Min_Value, Max_Value = @Max_Value,Discount_Type = @Discount_Type,Actual_Rate = @Actual_Rate,Discount_Local=@Discount_Local,Discount_Same_Zone=@Discount_Same_Zone" +
                        ",Discount_Diff_Zone=@Discount_Diff_Zone,Effect_From = NULLIF(@Effect_From,''), Effect_To = NULLIF(@Effect_To,'')," +
                        "Expiry_Date =NULLIF(@Expiry_Date,''), LUT = @Lut,discount_calculation=@Discount_Calculation, is_Addkg = @Is_AddKg" +
                        "  WHEN NOT MATCHED THEN  " +
                        "INSERT (Id,City_Id, client_id, shipment_type_id, weight_range_id, discount_code, discount_title, min_value, max_value,discount_type, "+
                        "Actual_Rate, discount_local, discount_same_zone, discount_diff_zone, effect_from, effect_to, expiry_date,lut, discount_calculation, is_addkg) " +
                        " values(@Id,@City_Id,@Client_Id,@Shipment_Type_Id,@Weight_Range_Id,@Discount_Code,@Discount_Title" +
                        ",@Min_Value,@Max_Value,@Discount_Type,@Actual_Rate,@Discount_Local,@Discount_Same_Zone" +
                        ",@Discount_Diff_Zone, NULLIF(@Effect_From,''), NULLIF(@Effect_To,''), NULLIF(@Expiry_Date,''),@Lut" +
                        ",@Discount_Calculation,@Is_AddKg);";
                        cmd.Parameters.AddWithValue("@Id", x.Id);
                        cmd.Parameters.AddWithValue("@City_Id", ValueOrEmpty(x.City_Id));
                        cmd.Parameters.AddWithValue("@Client_Id", ValueOrEmpty(x.Client_Id));
                        cmd.Parameters.AddWithValue("@Shipment_Type_Id", x.Shipment_Type_Id);
                        cmd.Parameters.AddWithValue("@Weight_Range_Id", x.Weight_Range_Id);
                        cmd.Parameters.AddWithValue("@Discount_Code", ValueOrEmpty(x.Discount_Code));
                        cmd.Parameters.AddWithValue("@Discount_Title", ValueOrEmpty(x.Discount_Title));
                        cmd.Parameters.AddWithValue("@Min_Value", ValueOrEmpty(x.Min_Value));
                        cmd.Parameters.AddWithValue("@Max_Value", ValueOrEmpty(x.Max_Value));
                        cmd.Parameters.AddWithValue("@Discount_Type", ValueOrEmpty(x.Discount_Type));
                        cmd.Parameters.AddWithValue("@Actual_Rate", x.Actual_Rate);
                        cmd.Parameters.AddWithValue("@Discount_Local", x.Discount_Local);
                        cmd.Parameters.AddWithValue("@Discount_Same_Zone", x.Discount_Same_Zone);
                        cmd.Parameters.AddWithValue("@Discount_Diff_Zone", x.Discount_Diff_Zone);
                        cmd.Parameters.AddWithValue("@Effect_From", ValueOrEmpty(x.Effect_From));
                        cmd.Parameters.AddWithValue("@Effect_To", ValueOrEmpty(x.Effect_To));
                        cmd.Parameters.AddWithValue("@Expiry_Date", ValueOrEmpty(x.Expiry_Date));
                        cmd.Parameters.AddWithValue("@Lut", x.Lut);
                        cmd.Parameters.AddWithValue("@Discount_Calculation", ValueOrEmpty(x.Discount_Calculation));
                        cmd.Parameters.AddWithValue("@Is_AddKg", x.Is_AddKg);

                        result = cmd.ExecuteNonQuery();
                        // The same command is reused for every item, so the parameters must be
                        // cleared here. Otherwise the next AddWithValue of @Id would add a
                        // duplicate name and the statement would be rejected.
                        cmd.Parameters.Clear();
                    }
                }

                conn.Close();

                // Only the row count of the last statement is checked. For example, a merge that
                // affects 1 row followed by a delete of an Id that no longer exists gives 0 and
                // returns false. An empty list also returns false.
                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Every item is written with sync 1 and the same lut. The matched-key branch instead
        /// resets Sync to 0.
        /// </summary>
        public bool UpdateIntlDiscountBooking(List<IntlDiscountBooking> lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();

            // Milliseconds since 1970-01-01, counted from local time (DateTime.Now) and computed
            // once so every row in the batch gets the same value. One second past local midnight
            // on that date would give 1000.
            Int64 lut = (Int64)((DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds);
            int result = 0;

            // The connection opens before the try block. If opening fails, the exception is thrown
            // directly and the catch that closes the connection never runs.
            conn.Open();
            try
            {
                foreach (IntlDiscountBooking x in lst)
                {
                    // Matches on CN_Number together with Express_Id: a new pair is inserted and an
                    // existing pair is overwritten. Card_Expiry_Date has no NULLIF, so an empty
                    // expiry is sent as an empty string rather than turned into NULL.
                    cmd.CommandText = "MERGE INTO Intl_Discount_Booking a USING (select @CN_Number as CN_Number, @Express_Id AS Express_Id) b " +
                    "ON (a.CN_Number=b.CN_Number and a.Express_Id=b.Express_Id)  WHEN MATCHED THEN UPDATE SET trans_id = @Trans_Id" +
                    ", credit_discount_id = @Credit_Discount_Id,payment_mode_id = @Payment_Mode_Id, bank_id=@Bank_Id" +
                    " , merchant_id = @Merchant_Id, terminal_id = @Terminal_Id,invoice_no = @Invoice_No,rrn = @RRN," +
                    "auth_no = @Auth_No,card_no = @Card_No,card_type = @Card_Type,card_expiry_date = @Card_Expiry_Date" +
                    ",entry_type = @Entry_Type,approval_id = @Approval_Id,payment_processor = @Payment_Processor,rate = @Rate" +
                    ", discount_amount = @Discount_Amount, Sync = 0,  Lut = @Lut  WHEN NOT MATCHED THEN INSERT " +
                    "(cn_number,express_id, trans_id,credit_discount_id, payment_mode_id, bank_id, merchant_id, terminal_id, invoice_no, rrn, auth_no, card_no, card_type, card_expiry_date, entry_type, approval_id, payment_processor, rate, discount_amount,  sync, lut) " +
                    "values( @CN_Number,@Express_Id,@Trans_Id,@Credit_Discount_Id,@Payment_Mode_Id,@Bank_Id,@Merchant_Id,@Terminal_Id,@Invoice_No," +
                    "@RRN,@Auth_No,@Card_No,@Card_Type,@Card_Expiry_Date,@Entry_Type,@Approval_Id," +
                    "@Payment_Processor,@Rate,@Discount_Amount,1, @Lut); ";
                    cmd.Parameters.AddWithValue("@CN_Number", ValueOrEmpty(x.CN_Number));
                    cmd.Parameters.AddWithValue("@Express_Id", ValueOrEmpty(x.Express_Id));
                    cmd.Parameters.AddWithValue("@Trans_Id", ValueOrEmpty(x.Trans_Id));
                    cmd.Parameters.AddWithValue("@Credit_Discount_Id", ValueOrEmpty(x.Credit_Discount_Id));
                    cmd.Parameters.AddWithValue("@Payment_Mode_Id", ValueOrEmpty(x.Payment_Mode_Id));
                    cmd.Parameters.AddWithValue("@Bank_Id", ValueOrEmpty(x.Bank_Id));
                    cmd.Parameters.AddWithValue("@Merchant_Id", ValueOrEmpty(x.Merchant_Id));
                    cmd.Parameters.AddWithValue("@Terminal_Id", ValueOrEmpty(x.Terminal_Id));
                    cmd.Parameters.AddWithValue("@Invoice_No", ValueOrEmpty(x.Invoice_No));
                    cmd.Parameters.AddWithValue("@RRN", ValueOrEmpty(x.RRN));
                    cmd.Parameters.AddWithValue("@Auth_No", ValueOrEmpty(x.Auth_No));
                    cmd.Parameters.AddWithValue("@Card_No", ValueOrEmpty(x.Card_No));
                    cmd.Parameters.AddWithValue("@Card_Type", ValueOrEmpty(x.Card_Type));
                    cmd.Parameters.AddWithValue("@Card_Expiry_Date", ValueOrEmpty(x.Card_Expiry_Date));
                    cmd.Parameters.AddWithValue("@Entry_Type", ValueOrEmpty(x.Entry_Type));
                    cmd.Parameters.AddWithValue("@Approval_Id", ValueOrEmpty(x.Approval_Id));
                    cmd.Parameters.AddWithValue("@Payment_Processor", ValueOrEmpty(x.Payment_Processor));
                    cmd.Parameters.AddWithValue("@Rate", x.Rate);
                    cmd.Parameters.AddWithValue("@Discount_Amount", x.Discount_Amount);
                    cmd.Parameters.AddWithValue("@Lut", lut);

                    result = cmd.ExecuteNonQuery();
                    // Cleared for each item because the same command and parameter names are
                    // reused on the next pass.
                    cmd.Parameters.Clear();
                }

                // As in UpdateCreditDiscount, only the last statement's row count decides the result.
                // An empty list returns false.
                if (result > 0)
                {
                    conn.Close();
                    return true;
                }
                else
                {
                    conn.Close();
                    return false;
                }
            }
            catch (Exception e)
            {
                conn.Close();
                throw e;
            }
        }

        public bool UpdateSyncStatus(string cnlist)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            List<string> paramNames = new List<string>();
            foreach (string item in cnlist.Split(','))
            {
                string cn = item.Trim();
                // An entry wrapped in single quotes is unwrapped, and each doubled quote inside
                // becomes one quote. For example, 'AB''C' binds as AB'C, while a bare AB binds
                // unchanged. A comma inside a value still splits it, and an empty cnlist yields
                // one empty-string parameter.
                if (cn.Length >= 2 && cn.StartsWith("'") && cn.EndsWith("'"))
                {
                    cn = cn.Substring(1, cn.Length - 2).Replace("''", "'");
                }
                string name = "@cn" + paramNames.Count;
                paramNames.Add(name);
                cmd.Parameters.AddWithValue(name, cn);
            }
            cmd.CommandText = "update Intl_Discount_Booking set Sync=1 where cn_number in (" + string.Join(",", paramNames) + ")";
            int result = cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }
    }
}
