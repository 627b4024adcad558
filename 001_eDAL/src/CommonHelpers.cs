/*
 * Data-access and utility helpers for an international shipment booking desktop client. They work
 * against SQL Server through SqlHelper and, in the "online" report variants, against MySQL. Lookup
 * methods return DataTables or DataRow arrays for countries, cities, zip ranges, postal formats
 * and code tables. Write methods such as InsertIntlShipment, UpdateShipment and the invoice
 * methods run inside a caller-owned SqlTransaction, so their multi-statement batches commit or
 * roll back together. GetAwbNo reads a saved unsynced intl_shipmentdetail row back, posts it as
 * ShipmentRequest XML and stores the reply in DRAVARIO_Response, from which ExportReport later
 * decodes the label PDF. Several methods that take no connection open and dispose their own, and
 * the static _DRAVARIOAccount value is shared state read when requests are built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using eDAL;
using eDAL.ShipmentRequest;
using MySql.Data.MySqlClient;
using System.Xml.Linq;

namespace eDAL
{
    /// <summary>
    /// Every member is static except GetNumberOfPdfPages, which needs an instance, and the nested
    /// Utf8StringWriter type. The only shared state is the _DRAVARIOAccount property and the
    /// private one-slot semaphore that GetAwbNo uses.
    /// </summary>
    public class CommonHelpers
    {

        #region Internet Connection 
        /// <summary>
        ///   Checks if Internet Connection is Connected 
        /// </summary>
        /// <param name="description">The Description.</param>
        /// <param name="reservedValue">The ReservedValue.</param>
        /// <returns>
        ///   
        /// </returns>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int description, int reservedValue);

        #endregion
        #region Countries
        /// <summary>
        ///   Gets all the shipping countries.
        /// </summary>
        /// <param name="__connection">The Connection.</param>
        /// <returns>
        ///   
        /// </returns>
        public static DataTable GetCountries(SqlConnection __connection)
        {
            // Returns every column of Country_dravario for rows whose country_id is above zero.
            // Rows with id 0 or below are also hidden by each query in this class that joins this
            // table. Tables[0] is the single result set of the statement.
            return SqlHelper.ExecuteDataset(__connection, CommandType.Text,
                "select * from Country_dravario where country_id > 0").Tables[0];
        }

        /// <summary>
        /// Gets the receiver countries.
        /// </summary>
        /// <param name="_connection">The Connection.</param>
        /// <returns></returns>
        public static DataTable GetReceiverCountries(SqlConnection _connection)
        {
            // The inner join keeps only countries that also have a ShippingCountries row, and the
            // OR keeps those whose Doc or NonDoc column holds something other than 'NIL'. A
            // country with 'NIL' in both is dropped, and under SQL comparison rules a NULL in
            // either column does not count either. Only three columns come back, unlike
            // GetCountries.
            return SqlHelper.ExecuteDataset(_connection, CommandType.Text,
                @"select c.country_code ,c.country_name ,c.HasZipCode from Country_dravario c INNER JOIN dbo.ShippingCountries AS sc ON sc.CountryCode=c.country_code WHERE c.country_id > 0 and (sc.Doc<>'NIL'  OR sc.NonDoc<>'NIL') ").Tables[0];
        }

        /// <summary>
        ///   Gets the states in a country.
        /// </summary>
        /// <param name="__connection">The Connection.</param>
        /// <param name="CountryCode">The CountryCode.</param>
        /// <returns>
        ///   
        /// </returns>
        public static DataTable GetStatesInCountry(SqlConnection __connection, string CountryCode)
        {
            // Returns every states row for the bound country code; an unknown code yields an empty
            // table rather than an error.
            return
                SqlHelper.ExecuteDataset(__connection, CommandType.Text, "select * from states where CountryCode= @code",
                                         new SqlParameter("@code", CountryCode)).Tables[0];
        }
        #endregion
        #region Country Cities

        /// <summary>
        /// Gets the country cities by place names.
        /// </summary>
        /// <param name="__connection">The connection.</param>
        /// <param name="CountryCode">The country code.</param>
        /// <param name="CityName">Name of the city.</param>
        /// <returns></returns>
        public static DataTable GetCountryCitiesByName(SqlConnection __connection, string CountryCode, string CityName)
        {
            // Matches the city name exactly within one country and adds HasZipCode from the
            // country_dravario join. Each matching country-table row comes back, so a city name
            // that appears on several rows returns several rows; an unmatched name returns an
            // empty table.
            return
                    SqlHelper.ExecuteDataset(__connection, CommandType.Text,
                                             @"SELECT c.*,dravarioC.HasZipCode FROM dbo.country c INNER JOIN dbo.country_dravario dravarioC
                ON dravarioC.country_code = c.country_code
                WHERE c.country_code= @code AND c.city_name= @city and dravarioC.country_id > 0",
                                             new SqlParameter("@code", CountryCode),
                                             new SqlParameter("@city", CityName)).Tables[0];

        }

        /// <summary>
        /// Gets the cities by country.
        /// </summary>
        /// <param name="__connection">The connection.</param>
        /// <param name="CountryCode">The country code.</param>
        /// <returns>
        /// </returns>
        public static DataTable GetCitiesByCountry(SqlConnection __connection, string CountryCode)
        {
            // Same join and country_id filter as GetCountryCitiesByName but without the city
            // condition, so every city row of the country is listed, each carrying the country's
            // HasZipCode flag.
            return
                     SqlHelper.ExecuteDataset(__connection, CommandType.Text,
                                              @"SELECT c.*,dravarioC.HasZipCode FROM dbo.country c INNER JOIN dbo.country_dravario dravarioC
           ON dravarioC.country_code = c.country_code
            WHERE dravarioC.country_id > 0 and c.country_code= @code ",
                                              new SqlParameter("@code", CountryCode)).Tables[0];

        }

        /// <summary>
        /// Gets the country cities by zip code.
        /// </summary>
        /// <param name="_connection">The connection.</param>
        /// <param name="CountryCode">The country code.</param>
        /// <param name="zipCode">The zip code.</param>
        /// <returns></returns>
        public static DataRow[] GetReceiverCityValues(SqlConnection _connection, string CountryCode, string zipCode)
        {
            // A row matches when the zip falls inside its short_zip..zip_long range, or when
            // either bound starts with the trimmed zip through LIKE. For zip "123", a row whose
            // short_zip is "12345" matches through the prefix branch even if "123" lies outside
            // its range. The BETWEEN side gets the zip as given; only the prefix side is trimmed.
            // Trim() runs before the query, so a null zip throws NullReferenceException. Select()
            // with no filter turns the table into an array of all its rows.
            return
                    SqlHelper.ExecuteDataset(_connection, CommandType.Text,
                                                 @"SELECT c.*,dravarioC.HasZipCode FROM dbo.country c INNER JOIN dbo.country_dravario dravarioC
            ON dravarioC.country_code = c.country_code
            WHERE  dravarioC.country_id > 0 and c.country_code= @code AND ((@zipCode BETWEEN c.short_zip AND c.zip_long ) or (c.short_zip like @zipPrefix + '%' or c.zip_long like @zipPrefix + '%'))",
                                             new SqlParameter("@code", CountryCode),
                                             new SqlParameter("@zipCode", zipCode),
                                             new SqlParameter("@zipPrefix", zipCode.Trim())).Tables[0].Select();

        }

        /// <summary>
        /// Gets the country cities by city codes.
        /// </summary>
        /// <param name="_connection">The _connection.</param>
        /// <param name="CountryCode">The country code.</param>
        /// <param name="cityCode">The city code.</param>
        /// <param name="cityName">Name of the city.</param>
        /// <param name="state">The state.</param>
        /// <param name="zipCode">The zip code.</param>
        /// <returns></returns>
        public static DataRow[] GetReceiverCityValues(SqlConnection _connection, string CountryCode, string cityCode,
                                                         string cityName, string state, string zipCode)
        {
            // This overload needs exact matches on country, city code, city name and state, plus
            // the zip inside the row's range. There is no prefix fallback, so a zip that only
            // shares a prefix with a range bound finds nothing and the array is empty.
            return
                    SqlHelper.ExecuteDataset(_connection, CommandType.Text,
                                             @"SELECT c.*,dravarioC.HasZipCode FROM dbo.country c INNER JOIN dbo.country_dravario dravarioC
            ON dravarioC.country_code = c.country_code
            WHERE c.country_code= @country_code AND @zipCode BETWEEN c.short_zip AND c.zip_long and dravarioC.country_id > 0
            AND c.city_code=@city_code AND c.city_name=@city_name AND c.state=@state",
                                             new SqlParameter("@country_code", CountryCode),
                                             new SqlParameter("@zipCode", zipCode),
                                             new SqlParameter("@city_code", cityCode),
                                             new SqlParameter("@city_name", cityName),
                                             new SqlParameter("@state", state)).
                        Tables[0].Select();
        }

        /// <summary>
        ///   Gets the cities by zip code.
        /// </summary>
        /// <param name="__connection">The Connection.</param>
        /// <param name="CountryCode">The CountryCode.</param>
        /// <param name="ZipCode">The ZipCode.</param>
        /// <returns>
        ///   
        /// </returns>
        public static DataTable GetCitiesByZipCode(SqlConnection __connection, string CountryCode, string ZipCode)
        {
            // Range lookup on the country table alone. With no join to country_dravario, rows of
            // countries with country_id at or below zero are not excluded and no HasZipCode column
            // is returned. BETWEEN includes both bounds.
            return
                SqlHelper.ExecuteDataset(__connection, CommandType.Text,
                                         "select * from country where country_code= @code and @zip between short_zip and  zip_long",
                                         new SqlParameter("@code", CountryCode), new SqlParameter("@zip", ZipCode)).
                    Tables[0];
        }

        /// <summary>
        /// Gets the name of the city names.
        /// </summary>
        /// <param name="__connection">The connection.</param>
        /// <param name="CountryCode">The country code.</param>
        /// <returns></returns>
        public static DataTable GetCityNames(SqlConnection __connection, string CountryCode)
        {
            // Returns only city_name. There is no DISTINCT, so a name that sits on several country
            // rows appears once per row.
            return
                SqlHelper.ExecuteDataset(__connection, CommandType.Text,
                                         "select city_name from country where country_code= @code",
                                         new SqlParameter("@code", CountryCode)).Tables[0];
        }

        #endregion
        #region Products
        /// <summary>
        /// Returns all rows and columns of products, with no filter and no ordering, so row order
        /// is whatever the server returns.
        /// </summary>
        public static DataTable FillProduct(SqlConnection __connection)
        {
            return SqlHelper.ExecuteDataset(__connection, CommandType.Text, "select * from products").Tables[0];
        }
        #endregion
        #region Fill Payment Modes
        /// <summary>
        /// Reads only the id and the display text, two columns that can serve as value and display
        /// members for SetComboDataSource.
        /// </summary>
        public static DataTable FillPaymentMode(SqlConnection __connection)
        {
            return
                SqlHelper.ExecuteDataset(__connection, CommandType.Text, "select Id, Payment_Type from payment_modes").
                    Tables[0];
        }
        #endregion
        #region Banks
        /// <summary>
        /// Returns the id and name of every bank row, unordered.
        /// </summary>
        public static DataTable FillBanks(SqlConnection __connection)
        {
            return SqlHelper.ExecuteDataset(__connection, CommandType.Text, "select Bank_Id, Bank_Name from banks").Tables
                    [0];
        }
        #endregion
        #region Invoice Type
        /// <summary>
        /// Returns every column of invoice_Type with no filter.
        /// </summary>
        public static DataTable FillInvoiceType(SqlConnection __connection)
        {
            return SqlHelper.ExecuteDataset(__connection, CommandType.Text, "select * from invoice_Type").Tables[0];
        }
        #endregion
        #region Export Type
        /// <summary>
        /// Returns every column of export_type with no filter.
        /// </summary>
        public static DataTable FillInExportType(SqlConnection __connection)
        {
            return SqlHelper.ExecuteDataset(__connection, CommandType.Text, "select * from export_type").Tables[0];
        }
        #endregion

        #region Weight Range
        /// <summary>
        ///   Finds the weight range id.
        /// </summary>
        /// <param name="ship_id">The ship_id.</param>
        /// <param name="wgt">The WGT.</param>
        /// <param name="__connection">The Connection.</param>
        /// <returns>
        ///   
        /// </returns>
        public static DataTable FindWeightRangeId(int ship_id, int wgt, SqlConnection __connection)
        {
            // The two integers are formatted into the statement text rather than bound. BETWEEN
            // includes both ends, so weight 5 fits both a 1–5 and a 5–10 range, and TOP 1 without
            // ORDER BY leaves the choice between them to the server. The result has a single Id
            // column with at most one row, and it is empty when no range covers the weight.
            return
                SqlHelper.ExecuteDataset(__connection, CommandType.Text,
                                         "select top 1 ship_weight_range_id as Id from shipment_weight_ranges where shipment_code_id = " +
                                         ship_id + " and (" + wgt + " between low_weight and high_weight)").Tables[0];
        }
        #endregion

        /// <summary>
        ///   Insert into shipmentDetail.
        /// </summary>
        /// <param name="_booking">The Booking.</param>
        /// <param name="_transaction">The Transaction.</param>
        /// <returns>
        ///   
        /// </returns>
        public static string InsertIntlShipment(IntlBooking _booking, SqlTransaction _transaction)
        {
            try
            {
                // Milliseconds since 1970-01-01 taken from local time (DateTime.Now), so the value
                // includes the machine's time-zone offset. It is used only as the @lut value of
                // the discount MERGE below.
                long li_timestamp_lo = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
                // One batch runs three steps in order. It inserts the shipment with is_sync,
                // IsVoid and sync fixed at 0. It deletes any VolWeight rows already stored for the
                // CN, so the loop below writes a fresh set numbered from 1. It then selects
                // SCOPE_IDENTITY(). The DELETE creates no identity, so the SELECT still returns
                // the key of the row just inserted, and that is the scalar ExecuteScalar reads.
                string __query_insert =
                                             @"INSERT INTO dbo.intl_shipmentdetail(
        awb_no , cn_number , pieces , weight , vol_weight , contents ,shipment_value , currency_code ,shipment_date , product , rcv_id ,
        rcv_company , rcv_attention ,rcv_country ,rcv_country_code , rcv_address1 , rcv_address2 ,rcv_address3 ,rcv_city ,rcv_zip_code ,
        rcv_city_code ,rcv_state ,rcv_telephone ,rcv_mobile , rcv_email ,shp_company ,shp_name ,shp_country ,shp_country_code , shp_address1 ,
        shp_address2 ,shp_address3 ,shp_zip_code ,shp_city_code ,shp_city ,shp_state , shp_mobile ,shp_telephone , shp_email , is_sync,
        CNIC,ShipService,IsVoid,AmountPkr,InsuredAmount,sync,ntn_no, gst_per,gst_amount,discount, custom_value)       
        VALUES  ( @awb_no ,@cn_number ,@pieces ,@weight ,@vol_weight ,@contents ,@shipment_value ,@currency_code ,@shipment_date ,@product ,
        @rcv_id ,@rcv_company ,@rcv_attention ,@rcv_country ,@rcv_country_code ,@rcv_address1 ,@rcv_address2 ,@rcv_address3 ,@rcv_city ,@rcv_zip_code ,
        @rcv_city_code ,@rcv_state ,@rcv_telephone ,@rcv_mobile ,@rcv_email ,@shp_company ,@shp_name ,@shp_country ,@shp_country_code ,@shp_address1 ,
        @shp_address2 ,@shp_address3 ,@shp_zip_code ,@shp_city_code ,@shp_city,@shp_state ,@shp_mobile ,@shp_telephone ,@shp_email ,0,@CNIC,@ShipService,0,
        @AmountPkr,@InsuredAmount,0,@ntn_no, @gst_per,@gst_amount,@disc_amount, @cust_value);
        DELETE FROM dbo.VolWeight WHERE CN=@cn_number;
        SELECT SCOPE_IDENTITY();";

                // Parameters map one to one onto the VALUES list. AmountPkr and InsuredAmount go
                // as text with two decimals in the current culture, so 1234.567 is sent as
                // "1234.57". The other values keep their own types.
                var sqlParameter = new[]
                                       {
                                           new SqlParameter("@awb_no", _booking.Awb_No),
                                           new SqlParameter("@cn_number", _booking.cn_number),
                                           new SqlParameter("@pieces", _booking.Pieces),
                                           new SqlParameter("@weight", _booking.Weight),
                                           new SqlParameter("@vol_weight", _booking.Vol_Weight),
                                           new SqlParameter("@contents", _booking.Contenst),
                                           new SqlParameter("@shipment_value", _booking.Shipment_Value),
                                           new SqlParameter("@currency_code", _booking.Currency_Code),
                                           new SqlParameter("@shipment_date", _booking.Shipment_Date),
                                           new SqlParameter("@product", _booking.Product),
                                           new SqlParameter("@rcv_id", _booking.Rcv_Id),
                                           new SqlParameter("@rcv_company", _booking.Rcv_Company),
                                           new SqlParameter("@rcv_attention", _booking.Rcv_Attention),
                                           new SqlParameter("@rcv_country", _booking.Rcv_Country),
                                           new SqlParameter("@rcv_country_code", _booking.Rcv_Country_Code),
                                           new SqlParameter("@rcv_address1", _booking.Rcv_Address1),
                                           new SqlParameter("@rcv_address2", _booking.Rcv_Address2),
                                           new SqlParameter("@rcv_address3", _booking.Rcv_Address3),
                                           new SqlParameter("@rcv_city", _booking.Rcv_City),
                                           new SqlParameter("@rcv_zip_code", _booking.Rcv_Zip_Code),
                                           new SqlParameter("@rcv_city_code", _booking.Rcv_City_Code),
                                           new SqlParameter("@rcv_state", _booking.Rcv_State),
                                           new SqlParameter("@rcv_telephone", _booking.Rcv_Telephone),
                                           new SqlParameter("@rcv_mobile", _booking.Rcv_Mobile),
                                           new SqlParameter("@rcv_email", _booking.Rcv_Emali),
                                           new SqlParameter("@shp_company", _booking.Shp_Company),
                                           new SqlParameter("@shp_name", _booking.Shp_Name),
                                           new SqlParameter("@shp_country", _booking.Shp_Country),
                                           new SqlParameter("@shp_country_code", _booking.Shp_Country_Code),
                                           new SqlParameter("@shp_address1", _booking.Shp_Address1),
                                           new SqlParameter("@shp_address2", _booking.Shp_Address2),
                                           new SqlParameter("@shp_address3", _booking.Shp_Address3),
                                           new SqlParameter("@shp_zip_code", _booking.Shp_Zip_Code),
                                           new SqlParameter("@shp_city_code", _booking.Shp_City_Code),
                                           new SqlParameter("@shp_city", _booking.Shp_City),
                                           new SqlParameter("@shp_state", _booking.Shp_State),
                                           new SqlParameter("@shp_mobile", _booking.Shp_Mobile),
                                           new SqlParameter("@shp_telephone", _booking.Shp_Telephone),
                                           new SqlParameter("@shp_email", _booking.Shp_Emali),
                                           new SqlParameter("@CNIC", _booking.CNIC),
                                           new SqlParameter("@ShipService", _booking.ShipService),
                                           new SqlParameter("@AmountPkr", _booking.AmountPkr.ToString("0.00")),
                                           new SqlParameter("@InsuredAmount", _booking.InsuredAmount.ToString("0.00")),
                                           new SqlParameter("@ntn_no", _booking.Ntn_No),
                                           new SqlParameter("@gst_per", _booking.Gst_Per),
                                           new SqlParameter("@gst_amount", _booking.Gst_Amount),
                                           new SqlParameter("@disc_amount", _booking.Discount_Amount),
                                           new SqlParameter("@cust_value", _booking.Custom_Value)
                                       };

                // Running on the caller's transaction ties the insert, the VolWeight delete and
                // the identity read to the same commit or rollback as the steps below.
                // SCOPE_IDENTITY() comes back as a numeric value, so id holds a decimal whose text
                // is a plain integer such as "57".
                object id = SqlHelper.ExecuteScalar(_transaction, CommandType.Text,
                                                    __query_insert, sqlParameter);

                // Writes one VolWeight row per entry, with Sno counting from 1: three entries
                // become Sno 1, 2 and 3 for the CN. Because the DELETE above ran first, calling
                // this again for the same CN replaces the set instead of adding to it.
                for (int i = 0; i < _booking.VolumetricWeight.Count; i++)
                {
                    // The INSERT has no column list, so its seven values are matched to
                    // VolWeight's columns by position, ending with a constant 0.
                    __query_insert =
                    @"INSERT INTO VolWeight      
                VALUES  ( @CN,@Sno,@Length,@Width,@Height,@VolWeight,0)";

                    // Each entry supplies its own Length, Width, Height and Weight, and every row
                    // of the set shares the booking's CN.
                    var paras = new List<SqlParameter> {
                new SqlParameter("@CN", _booking.cn_number),
                new SqlParameter("@Sno",(i+1)),
                new SqlParameter("@Length", _booking.VolumetricWeight[i].Length),
                new SqlParameter("@Width", _booking.VolumetricWeight[i].Width),
                new SqlParameter("@Height", _booking.VolumetricWeight[i].Height),
                new SqlParameter("@VolWeight", _booking.VolumetricWeight[i].Weight)
                                                       };

                    SqlHelper.ExecuteNonQuery(_transaction, CommandType.Text, __query_insert, paras.ToArray());
                }

                //working for discount

                if (_booking.Payment_Mode_Id > 1)
                {
                    // Only payment modes with id above 1 write a discount row. The MERGE is keyed
                    // on CN and Express_Id, so a second call for the same pair updates the
                    // existing row instead of adding one. Both branches set sync to 0 and set
                    // Trans_Id to the identity of the shipment row just inserted.
                    __query_insert = @"MERGE INTO Intl_Discount_Booking a USING (select @cn_number as CN_Number, @express_id AS Express_Id) b ON (a.CN_Number = b.CN_Number and a.Express_Id=b.Express_Id) " +
                                    " WHEN MATCHED THEN " +
                                    " UPDATE SET Trans_Id = @trans_id, payment_mode_id = @payment_mode_id, bank_id = @bank_id, merchant_id = @merchant_id, terminal_id = @terminal_id, invoice_no = @invoice_no, rrn = @rrn, auth_no = @auth_no, card_no = @card_no, card_type = @card_type, card_expiry_date = @card_expiry_date, " +
                                    "entry_type = @entry_type, approval_id = @approval_id, payment_processor = @payment_processor, rate = @rate, discount_amount = @discount_amount, sync= 0, lut = @lut " +
                                    " WHEN NOT MATCHED THEN " +

                                    " INSERT (cn_number, express_id, Trans_Id, payment_mode_id, bank_id, merchant_id, terminal_id, invoice_no, rrn, auth_no, card_no, card_type, card_expiry_date, entry_type, approval_id, payment_processor, rate, discount_amount, sync, lut) " +
                                    " values( @cn_number, @express_id, @trans_id, @payment_mode_id, @bank_id, @merchant_id, @terminal_id, @invoice_no, @rrn, @auth_no, @card_no, @card_type, @card_expiry_date, " +
                                    "@entry_type, @approval_id, @payment_processor, @rate, @discount_amount, '0', @lut);";

                    // Every value except @trans_id is sent as text through Convert.ToString.
                    // @trans_id parses the identity text back to an int, so an identity above
                    // Int32.MaxValue throws OverflowException here, after the shipment insert but
                    // still inside the same transaction.
                    var discountParas = new[]
                                            {
                                                new SqlParameter("@cn_number", Convert.ToString(_booking.cn_number)),
                                                new SqlParameter("@express_id", Convert.ToString(_booking.Express_Id)),
                                                new SqlParameter("@trans_id", Convert.ToInt32(id.ToString())),
                                                new SqlParameter("@payment_mode_id", Convert.ToString(_booking.Payment_Mode_Id)),
                                                new SqlParameter("@bank_id", Convert.ToString(_booking.Bank_Id)),
                                                new SqlParameter("@merchant_id", Convert.ToString(_booking.Merchant_Id)),
                                                new SqlParameter("@terminal_id", Convert.ToString(_booking.Terminal_Id)),
                                                new SqlParameter("@invoice_no", Convert.ToString(_booking.Invoice_No)),
                                                new SqlParameter("@rrn", Convert.ToString(_booking.RRN)),
                                                new SqlParameter("@auth_no", Convert.ToString(_booking.Auth_No)),
                                                new SqlParameter("@card_no", Convert.ToString(_booking.Card_No)),
                                                new SqlParameter("@card_type", Convert.ToString(_booking.Card_Type)),
                                                new SqlParameter("@card_expiry_date", Convert.ToString(_booking.Card_Expiry)),
                                                new SqlParameter("@entry_type", Convert.ToString(_booking.Entry_Type)),
                                                new SqlParameter("@approval_id", Convert.ToString(_booking.Approval_Id)),
                                                new SqlParameter("@payment_processor", Convert.ToString(_booking.Payment_Processor)),
                                                new SqlParameter("@rate", Convert.ToString(_booking.Rate)),
                                                new SqlParameter("@discount_amount", Convert.ToString(_booking.Discount_Amount)),
                                                new SqlParameter("@lut", Convert.ToString(li_timestamp_lo))
                                            };

                    // Runs on the same transaction, so an exception here reaches the caller with
                    // the shipment and VolWeight rows still uncommitted.
                    SqlHelper.ExecuteNonQuery(_transaction, CommandType.Text, __query_insert, discountParas);
                }

                // Reached only when every statement above succeeded; any exception goes to the
                // catch instead.
                return id.ToString();
            }

            catch (Exception _ex)
            {
                throw _ex;
            }
        }

        public static bool IsElroliaShipment(string CN)
        {
            // Starts as false and becomes true only when the lookup returns a value.
            bool lb_value = false;
            try
            {
                using (SqlConnection __connection = GetConnection())
                {
                    // Uses a connection of its own rather than any caller transaction. The row
                    // must match both the CN and the fixed ShipService value in the query. SELECT
                    // 1 yields a non-null scalar on a hit and null when no row matches.
                    object obj = SqlHelper.ExecuteScalar(__connection, CommandType.Text,
                        @"SELECT 1 FROM dbo.intl_shipmentdetail  WHERE shipservice='Leopards' and cn_number=@cn_number", new SqlParameter("@cn_number", CN));
                    if (obj != null && obj != DBNull.Value)
                    {
                        lb_value = true;
                    }
                }
            }
            catch
            {
            }
            // Exceptions from opening the connection or from the query are swallowed, so false
            // means either that no matching row exists or that the check could not run.
            return lb_value;
        }
        #region Intl new
        /// <summary>
        ///   Insert into intl_invoice.
        /// </summary>
        /// <param name="__invoice">The Invoice.</param>
        /// <param name="_transaction">The Transaction.</param>
        /// <returns>
        ///   
        /// </returns>
        public static void UpdateIntlInvoice(Intl_Invoice __invoice, SqlTransaction _transaction)
        {
            // Replaces rather than merges. The batch deletes the CN's header and items, then
            // inserts a new header with sync 0, so calling it twice for one CN still leaves one
            // header. The items are written by the loop below.
            string __query_insert =
                                       @"delete from intl_Invoice where cn=@cn;
                     delete from intl_Invoice_items where cn=@cn; 
                     insert into intl_Invoice(CN,Custom_Invoice_Type,Invoice_No,Term_Of_Payment,Package_Remarks,Invoice_Date,Named_Destination_Port,Type_Of_Export,IncoTerm,Reason_For_Export,Comments,Currency,sync) 
                     VALUES(@CN,@Custom_Invoice_Type,@Invoice_No,@Term_Of_Payment,@Package_Remarks,@Invoice_Date,@Named_Destination_Port,@Type_Of_Export,@IncoTerm,@Reason_For_Export,@Comments,@Currency,0);";
            // An empty or null invoice number is sent as DBNull, so the column stores NULL rather
            // than an empty string. This array is also appended to each item's parameters below,
            // which is how the item insert gets its CN and invoice number.
            var sqlParameter = new[]
                                   {
                                       new SqlParameter("@cn", __invoice.CN),
                                       new SqlParameter("@Custom_Invoice_Type", __invoice.Custom_Invoice_Type),
                                       new SqlParameter("@Invoice_No",
                                                        (!string.IsNullOrEmpty(__invoice.Invoice_No)
                                                             ? (object) __invoice.Invoice_No
                                                             : DBNull.Value)),
                                       new SqlParameter("@Term_Of_Payment", __invoice.Term_Of_Payment),
                                       new SqlParameter("@Package_Remarks", __invoice.Package_Remarks),
                                       new SqlParameter("@Invoice_Date", __invoice.Invoice_Date),
                                       new SqlParameter("@Named_Destination_Port", __invoice.Named_Destination_Port),
                                       new SqlParameter("@Type_Of_Export", __invoice.Type_Of_Export),
                                       new SqlParameter("@IncoTerm", __invoice.IncoTerm),
                                       new SqlParameter("@Reason_For_Export", __invoice.Reason_For_Export),
                                       new SqlParameter("@Comments", __invoice.Comments),
                                       new SqlParameter("@Currency", __invoice.Currency)
                                   };

            // Runs the delete-and-insert batch on the caller's transaction; an error surfaces as
            // an exception before any item is written.
            SqlHelper.ExecuteNonQuery(_transaction, CommandType.Text, __query_insert, sqlParameter);

            //itemsList
            foreach (Intl_Items __item in __invoice.ItemList)
            {
                // Each item gets its own row with sync 0. The item object carries no CN or invoice
                // number, so those values come from the header parameters appended to its own.
                __query_insert =
                                          @"insert into intl_Invoice_items(CN,invoice_no,	Description,	Unit_Type,	No_Of_Package,	Quantity,	Unit_Value,	Net_Weight,	Gross_Weight,	Commodity_Code,	Manufacture_Country,	State_Of_Origin,	Item_SubTotal,sync)  VALUES(@CN,@invoice_no,	@Description,	@Unit_Type,	@No_Of_Package,	@Quantity,	@Unit_Value,	@Net_Weight,	@Gross_Weight,	@Commodity_Code,	@Manufacture_Country,	@State_Of_Origin,	@Item_SubTotal,0);";
                // Eleven item values, bound with the types of the item's properties and built anew
                // on every pass.
                var sqlParameter2 = new[]
                                        {
                                            new SqlParameter("@Description", __item.Description),
                                            new SqlParameter("@Unit_Type", __item.Unit_Type),
                                            new SqlParameter("@No_Of_Package", __item.No_Of_Package),
                                            new SqlParameter("@Quantity", __item.Quantity),
                                            new SqlParameter("@Unit_Value", __item.Unit_Value),
                                            new SqlParameter("@Net_Weight", __item.Net_Weight),
                                            new SqlParameter("@Gross_Weight", __item.Gross_Weight),
                                            new SqlParameter("@Commodity_Code", __item.Commodity_Code),
                                            new SqlParameter("@Manufacture_Country", __item.Manufacture_Country),
                                            new SqlParameter("@State_Of_Origin", __item.State_Of_Origin),
                                            new SqlParameter("@Item_SubTotal", __item.Item_SubTotal)
                                        };
                // Union compares the parameter objects by reference, so it keeps all 23: the 11
                // item ones followed by the 12 header ones. Header parameters that the insert does
                // not name are sent but unused.
                SqlHelper.ExecuteNonQuery(_transaction, CommandType.Text, __query_insert,
                                          sqlParameter2.Union(sqlParameter).ToArray());
            }
        }
        /// <summary>
        ///   Insert into intl_Invoice.
        /// </summary>
        /// <param name="__invoice">The Invoice.</param>
        /// <param name="_transaction">The Transaction.</param>
        /// <returns>
        ///   
        /// </returns>
        public static void EditIntlInvoice(Intl_Invoice __invoice, SqlTransaction _transaction)
        {
            // Assigned below, once for the header batch and again for every item.
            string __query_insert;
            // The same twelve header values as UpdateIntlInvoice, with an empty or null invoice
            // number sent as DBNull.
            var sqlParameter = new[]
                                   {
                                       new SqlParameter("@cn", __invoice.CN),
                                       new SqlParameter("@Custom_Invoice_Type", __invoice.Custom_Invoice_Type),
                                       new SqlParameter("@Invoice_No",
                                                        (!string.IsNullOrEmpty(__invoice.Invoice_No)
                                                             ? (object) __invoice.Invoice_No
                                                             : DBNull.Value)),
                                       new SqlParameter("@Term_Of_Payment", __invoice.Term_Of_Payment),
                                       new SqlParameter("@Package_Remarks", __invoice.Package_Remarks),
                                       new SqlParameter("@Invoice_Date", __invoice.Invoice_Date),
                                       new SqlParameter("@Named_Destination_Port", __invoice.Named_Destination_Port),
                                       new SqlParameter("@Type_Of_Export", __invoice.Type_Of_Export),
                                       new SqlParameter("@IncoTerm", __invoice.IncoTerm),
                                       new SqlParameter("@Reason_For_Export", __invoice.Reason_For_Export),
                                       new SqlParameter("@Comments", __invoice.Comments),
                                       new SqlParameter("@Currency", __invoice.Currency)
                                   };


            //updating parent 
            //merge when available update ,when not then insert into it; the items are written again below
            __query_insert =
                               @"delete from intl_Invoice_items where cn=@cn; MERGE INTO intl_Invoice a USING (select @cn as cn) b ON (a.Cn=b.cn) " +
                               " WHEN MATCHED THEN " +
                               " UPDATE SET Invoice_date = @Invoice_Date " +
                               " WHEN NOT MATCHED THEN " +
                               " insert (CN,Custom_Invoice_Type,Invoice_No,Term_Of_Payment,Package_Remarks,Invoice_Date,Named_Destination_Port,Type_Of_Export,IncoTerm,Reason_For_Export,Comments,Currency,sync) VALUES(@CN,@Custom_Invoice_Type,@Invoice_No,@Term_Of_Payment,@Package_Remarks,@Invoice_Date,@Named_Destination_Port,@Type_Of_Export,@IncoTerm,@Reason_For_Export,@Comments,@Currency,0); ";
            // The CN's items are always deleted first. For an existing header only Invoice_Date
            // changes, so its type, number, terms, comments, currency and sync flag keep their
            // stored values. Only a CN without a header gets a full insert with sync 0.
            // UpdateIntlInvoice, by contrast, rewrites every header field and resets sync.
            SqlHelper.ExecuteNonQuery(_transaction, CommandType.Text, __query_insert, sqlParameter);

            //itemsList
            foreach (Intl_Items __item in __invoice.ItemList)
            {
                // The items have no key but the CN they share, so each list entry is inserted
                // anew after the CN's old items were deleted with the invoice above.
                __query_insert =
                       @" insert into intl_Invoice_items(CN,invoice_no,	Description,	Unit_Type,	No_Of_Package,	Quantity,	Unit_Value,	Net_Weight,	Gross_Weight,	Commodity_Code,	Manufacture_Country,	State_Of_Origin,	Item_SubTotal,sync) VALUES(@CN,@invoice_no,	@Description,	@Unit_Type,	@No_Of_Package,	@Quantity,	@Unit_Value,	@Net_Weight,	@Gross_Weight,	@Commodity_Code,	@Manufacture_Country,	@State_Of_Origin,	@Item_SubTotal,0); ";

                // The same eleven item values as in UpdateIntlInvoice.
                var sqlParameter2 = new[]
                                        {
                                            new SqlParameter("@Description", __item.Description),
                                            new SqlParameter("@Unit_Type", __item.Unit_Type),
                                            new SqlParameter("@No_Of_Package", __item.No_Of_Package),
                                            new SqlParameter("@Quantity", __item.Quantity),
                                            new SqlParameter("@Unit_Value", __item.Unit_Value),
                                            new SqlParameter("@Net_Weight", __item.Net_Weight),
                                            new SqlParameter("@Gross_Weight", __item.Gross_Weight),
                                            new SqlParameter("@Commodity_Code", __item.Commodity_Code),
                                            new SqlParameter("@Manufacture_Country", __item.Manufacture_Country),
                                            new SqlParameter("@State_Of_Origin", __item.State_Of_Origin),
                                            new SqlParameter("@Item_SubTotal", __item.Item_SubTotal)
                                        };
                // Union keeps every item and header parameter object, so the item insert takes its
                // CN and invoice number from the header array.
                SqlHelper.ExecuteNonQuery(_transaction, CommandType.Text, __query_insert,
                                          sqlParameter2.Union(sqlParameter).ToArray());
            }
        }
        #endregion
        #region Update Shipment
        /// <summary>
        ///   Updates the shipment.
        /// </summary>
        /// <param name="__booking">The booking.</param>
        /// <param name="sno">The serial number.</param>
        /// <param name="_transaction">The transaction.</param>
        public static void UpdateShipment(IntlBooking __booking, string sno, SqlTransaction _transaction)
        {

            // Updates one row chosen by [S.no], not by CN, so the CN itself can be changed.
            // is_sync and sync are reset to 0, which lets GetAwbNo pick the row up again, since
            // its queries only read rows with is_sync '0'. The text after -- on the receiver-email
            // line is an SQL comment, so shp_id and shp_company are not set by this statement.
            // IsVoid and discount are not touched.
            const string __str_query = @"update intl_shipmentdetail
            set       awb_no = @awb_no ,cn_number = @cn_number ,pieces = @pieces ,weight= @weight ,vol_weight = @vol_weight ,contents = @contents ,
            shipment_value = @shipment_value ,currency_code = @currency_code ,shipment_date = @shipment_date ,product = @product ,rcv_id = @rcv_id ,
            rcv_company = @rcv_company ,rcv_attention = @rcv_attention ,rcv_country = @rcv_country ,rcv_country_code = @rcv_country_code ,rcv_address1 = @rcv_address1 ,
            rcv_address2 = @rcv_address2 ,rcv_address3 = @rcv_address3 ,rcv_city = @rcv_city ,rcv_zip_code = @rcv_zip_code ,rcv_city_code = @rcv_city_code ,
            rcv_state = @rcv_state ,rcv_telephone = @rcv_telephone ,rcv_mobile = @rcv_mobile ,rcv_email = @rcv_email ,-- shp_id = @shp_id ,shp_company = @shp_company ,
            shp_name = @shp_name ,shp_country = @shp_country ,shp_country_code = @shp_country_code ,shp_address1 = @shp_address1 ,shp_address2 = @shp_address2 ,
            shp_address3 = @shp_address3 ,shp_zip_code = @shp_zip_code ,shp_city_code = @shp_city_code ,shp_city = @shp_city ,shp_state = @shp_state ,
            shp_mobile = @shp_mobile ,shp_telephone = @shp_telephone ,shp_email = @shp_email ,AmountPkr=@AmountPkr,
InsuredAmount=@InsuredAmount,
CNIC=@CNIC,
ShipService=@ShipService,
is_sync= 0,sync=0,ntn_no = @ntn_no, gst_per=@gst_per, gst_amount=@gst_amount, custom_value = @cust_value 
where [S.no]= @sno ";

            // Unlike InsertIntlShipment, shipment_value is sent here as text with two decimals,
            // like AmountPkr and InsuredAmount; 99.5 becomes "99.50".
            var sqlParameter = new[]
                                   {
                                       new SqlParameter("@sno", sno),
                                       new SqlParameter("@awb_no", __booking.Awb_No),
                                       new SqlParameter("@cn_number", __booking.cn_number),
                                       new SqlParameter("@pieces", __booking.Pieces),
                                       new SqlParameter("@weight", __booking.Weight),
                                       new SqlParameter("@vol_weight", __booking.Vol_Weight),
                                       new SqlParameter("@contents", __booking.Contenst),
                                       new SqlParameter("@shipment_value", __booking.Shipment_Value.ToString("0.00")),
                                       new SqlParameter("@currency_code", __booking.Currency_Code),
                                       new SqlParameter("@shipment_date", __booking.Shipment_Date),
                                       new SqlParameter("@product", __booking.Product),
                                       new SqlParameter("@rcv_id", __booking.Rcv_Id),
                                       new SqlParameter("@rcv_company", __booking.Rcv_Company),
                                       new SqlParameter("@rcv_attention", __booking.Rcv_Attention),
                                       new SqlParameter("@rcv_country", __booking.Rcv_Country),
                                       new SqlParameter("@rcv_country_code", __booking.Rcv_Country_Code),
                                       new SqlParameter("@rcv_address1", __booking.Rcv_Address1),
                                       new SqlParameter("@rcv_address2", __booking.Rcv_Address2),
                                       new SqlParameter("@rcv_address3", __booking.Rcv_Address3),
                                       new SqlParameter("@rcv_city", __booking.Rcv_City),
                                       new SqlParameter("@rcv_zip_code", __booking.Rcv_Zip_Code),
                                       new SqlParameter("@rcv_city_code", __booking.Rcv_City_Code),
                                       new SqlParameter("@rcv_state", __booking.Rcv_State),
                                       new SqlParameter("@rcv_telephone", __booking.Rcv_Telephone),
                                       new SqlParameter("@rcv_mobile", __booking.Rcv_Mobile),
                                       new SqlParameter("@rcv_email", __booking.Rcv_Emali),
                                       new SqlParameter("@shp_company", __booking.Shp_Company),
                                       new SqlParameter("@shp_name", __booking.Shp_Name),
                                       new SqlParameter("@shp_country", __booking.Shp_Country),
                                       new SqlParameter("@shp_country_code", __booking.Shp_Country_Code),
                                       new SqlParameter("@shp_address1", __booking.Shp_Address1),
                                       new SqlParameter("@shp_address2", __booking.Shp_Address2),
                                       new SqlParameter("@shp_address3", __booking.Shp_Address3),
                                       new SqlParameter("@shp_zip_code", __booking.Shp_Zip_Code),
                                       new SqlParameter("@shp_city_code", __booking.Shp_City_Code),
                                       new SqlParameter("@shp_city", __booking.Shp_City),
                                       new SqlParameter("@shp_state", __booking.Shp_State),
                                       new SqlParameter("@shp_mobile", __booking.Shp_Mobile),
                                       new SqlParameter("@shp_telephone", __booking.Shp_Telephone),
                                       new SqlParameter("@shp_email", __booking.Shp_Emali),
                                       new SqlParameter("@CNIC", __booking.CNIC),
                                       new SqlParameter("@ShipService", __booking.ShipService),
                                       new SqlParameter("@AmountPkr", __booking.AmountPkr.ToString("0.00")),
                                       new SqlParameter("@InsuredAmount", __booking.InsuredAmount.ToString("0.00")),
                                       new SqlParameter("@ntn_no", __booking.Ntn_No),
                                       new SqlParameter("@gst_per", __booking.Gst_Per),
                                       new SqlParameter("@gst_amount", __booking.Gst_Amount),
                                       new SqlParameter("@cust_value", __booking.Custom_Value)
                                   };



            // The affected-row count is not checked, so an sno that matches no row updates nothing
            // and raises no error.
            var i = SqlHelper.ExecuteNonQuery(_transaction, CommandType.Text,
                                              __str_query,
                                              sqlParameter);

        }
        #endregion

        #region Delete Invoices
        /// <summary>
        ///   Deletes the invoices.
        /// </summary>
        /// <param name="cn">The cn.</param>
        /// <param name="transaction">The transaction.</param>
        public static void DeleteInvoices(string cn, SqlTransaction transaction)
        {
            // Deletes the items first, then the header, for the same CN inside the caller's
            // transaction. A CN with neither deletes nothing and does not fail.
            const string __query_delete =
                "DELETE FROM Intl_Invoice_Items WHERE CN=@cn;DELETE FROM dbo.Intl_Invoice WHERE CN=@cn;";
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, __query_delete, new SqlParameter("@cn", cn));
        }
        #endregion
        #region Currency
        /// <summary>
        ///   Fills the currencies.
        /// </summary>
        /// <param name="_connection">The connection.</param>
        /// <returns>
        ///   
        /// </returns>
        public static DataTable FillCurrencies(SqlConnection _connection)
        {
            // Limited to the two currency ids listed in the query, whatever else the table holds.
            return SqlHelper.ExecuteDataset(_connection, CommandType.Text,
                                            "SELECT  Currency_id, Currency_cd FROM currency where currency_id in (75,98)")
                    .Tables[0];
        }
        #endregion
        #region Global variables
        /// <summary>
        /// Gets or sets the DRAVARIO account.
        /// </summary>
        /// <value>
        /// The DRAVARIO account.
        /// </value>
        public static string _DRAVARIOAccount { get; set; }
        #endregion
        #region Check Internet Connection
        /// <summary>
        ///   Checks for internet connection.
        /// </summary>
        /// <returns>
        ///   
        /// </returns>
        public static bool IsConnectedToInternet()
        {
            int description;
            // Calls the wininet API, which reports whether the machine has a connection, not
            // whether a remote host answers. The flags written to description are discarded, and
            // the reserved argument is 0.
            return InternetGetConnectedState(out description, Convert.ToInt32(0));
        }
        #endregion
        #region Check Internet Working
        /// <summary>
        ///   Checks for internet working.
        /// </summary>
        /// <returns>
        ///   
        /// </returns>
        public static bool IsInternetWorking()
        {
            try
            {
                // Delegates to MyWebClient.CheckInternetConnection with the address in the call
                // and passes its answer through.
                return MyWebClient.CheckInternetConnection("http://www.google.com");
            }
            catch
            {
                // Any exception from that call counts as no working connection.
                return false;
            }

        }
        #endregion
        #region Get Awb Number
        /// <summary>
        ///   Gets the awb number.
        /// </summary>
        /// <param name="sNo">The s no.</param>
        /// <param name="cnNo">The cn no.</param>
        /// <returns>
        ///   
        /// </returns>
        static System.Threading.Semaphore _pool = new System.Threading.Semaphore(1, 1);

        /// <summary>
        /// Builds a carrier shipment request from the newest unsynced intl_shipmentdetail row for
        /// the CN, posts it as XML, and on a "Success" note stores the raw response, air waybill
        /// number and label image in DRAVARIO_Response. Returns true when no row matches as well as on
        /// success. Failures are logged; they are rethrown only when refetching is true, otherwise
        /// the method returns false.
        /// </summary>
        public static bool GetAwbNo(SqlTransaction transaction, string sNo, string cnNo, bool refetching = false)
        {

            // The semaphore has one slot, so only one GetAwbNo call runs at a time in this
            // process. A second caller blocks here until the finally block releases the slot, and
            // that happens even when the first call fails.
            _pool.WaitOne();
            try
            {
                string __str_get_query = "";

                // Without a serial number, the newest unsynced row for the CN is chosen by [S.no]
                // descending. With one, that exact row is read, and it too must still have is_sync
                // '0', so a row already marked synced is not read.
                if (string.IsNullOrEmpty(sNo))
                {
                    __str_get_query = @"select top 1 * from intl_shipmentdetail s where cn_number=@cn and is_sync='0' order by s.[S.no] desc";
                }
                else
                {
                    __str_get_query = @"select top 1 * from intl_shipmentdetail s where cn_number=@cn and s.[S.no]=@sno  and is_sync='0' order by s.[S.no] desc";
                }

                // Both parameters are bound in either case; the first query simply does not
                // reference @sno.
                List<SqlParameter> paras = new List<SqlParameter>
                                               {
                                                   new SqlParameter("@sno", sNo),
                                                   new SqlParameter("@cn", cnNo),
                                               };
                // Reading through the caller's transaction lets this call see shipment rows that
                // the same transaction inserted but has not committed, such as those written by
                // InsertIntlShipment.
                DataTable dt =
                    SqlHelper.ExecuteDataset(transaction, CommandType.Text, __str_get_query, paras.ToArray()).Tables[0];
                bool docProduct = false;

                bool isVolumetricWeight = false;

                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // VolWeight rows are read by CN in Sno order, so entry i of volWeight
                        // lines up with piece i+1 below. Only Length, Width and Height are read;
                        // each piece's weight is whatever VolumetricWeight yields from those three
                        // values.
                        List<VolumetricWeight> volWeight = new List<VolumetricWeight>();
                        //we check that it contains volumetric weight or not
                        DataTable dt1 = SqlHelper.ExecuteDataset(transaction, CommandType.Text, "SELECT volWt.Length ,volWt.Width ,volWt.Height FROM dbo.VolWeight AS volWt WHERE volWt.CN=@CN ORDER BY volWt.Sno;", new SqlParameter("@CN", cnNo)).Tables[0];
                        if (dt1 != null)
                        {
                            if (dt1.Rows.Count > 0)
                            {
                                isVolumetricWeight = true;

                                for (int i = 0; i < dt1.Rows.Count; i++)
                                {
                                    // The (double) unboxing needs float columns. Any other column
                                    // type, or a NULL, throws InvalidCastException, which the
                                    // outer catch logs and turns into false.
                                    volWeight.Add(new VolumetricWeight((double)dt1.Rows[i]["Length"], (double)dt1.Rows[i]["Width"], (double)dt1.Rows[i]["Height"]));
                                }

                            }
                        }

                        // Only the first row is used, and both queries return at most one row
                        // anyway.
                        DataRow dr = dt.Rows[0];
                        string code = "";

                        // The piece count must fit in a byte. "3" gives 3, "300" throws
                        // OverflowException, and text that is not a number throws FormatException;
                        // both exceptions end in the catch below.
                        byte numberOfPieces = Convert.ToByte(dr["pieces"].ToString());

                        // Only these two exact product names give the code "D"; every other
                        // product, including differently cased or spaced spellings, gets "P". The
                        // same code fills both the global and the local product code.
                        if (dr["product"].ToString() == "Express WorldWide Doc" || dr["product"].ToString() == "STUDENT EXPRESS")
                        {
                            code = "D";
                            docProduct = true;
                        }
                        else
                        {
                            code = "P";
                        }

                        ShipmentRequest.ShipmentRequest shipmentRequest = new ShipmentRequest.ShipmentRequest();

                        Request request = new Request();
                        request.ServiceHeader = GlobalVariables.GetServiceHeader();

                        shipmentRequest.LanguageCode = "en";
                        shipmentRequest.PiecesEnabled = "Y";
                        shipmentRequest.Request = request;
                        shipmentRequest.RegionCode = "AP";
                        // An empty or null _DRAVARIOAccount falls back to the literal in the code.
                        // The Shipper block applies the same rule, so the billing account and
                        // ShipperID always hold the same value.
                        shipmentRequest.Billing = new Billing()
                        {
                            ShipperAccountNumber = (_DRAVARIOAccount == "" || _DRAVARIOAccount == null) ? "YOUR_DRAVARIO_ACCOUNT_NUMBER" : _DRAVARIOAccount,
                            ShippingPaymentType = "S",
                            DutyPaymentType = "R"
                        };

                        // The receiver's telephone fills both FaxNumber and Telex, the mobile
                        // becomes PhoneNumber, and the three address columns become the three
                        // AddressLine entries. No state or division is sent for the receiver,
                        // while the Shipper block sends shp_state as DivisionCode.
                        shipmentRequest.Consignee = new Consignee()
                        {
                            CompanyName = dr["rcv_company"].ToString(),
                            AddressLine = new string[] { dr["rcv_address1"].ToString(), dr["rcv_address2"].ToString(), dr["rcv_address3"].ToString() },
                            City = dr["rcv_city"].ToString(),
                            PostalCode = dr["rcv_zip_code"].ToString(),
                            CountryCode = dr["rcv_country_code"].ToString(),
                            CountryName = dr["rcv_country"].ToString(),
                            Contact = new ConsigneeContact()
                            {
                                PersonName = dr["rcv_attention"].ToString(),
                                Email = dr["rcv_email"].ToString(),
                                FaxNumber = dr["rcv_telephone"].ToString(),
                                PhoneExtension = "",
                                PhoneNumber = dr["rcv_mobile"].ToString(),
                                Telex = dr["rcv_telephone"].ToString()
                            }
                        };

                        // The commodity code and name are fixed strings, not taken from the row.
                        shipmentRequest.Commodity = new Commodity()
                        {
                            CommodityCode = "cc",
                            CommodityName = "cm"
                        };
                        // custom_value is parsed as a decimal. A positive value is sent with two
                        // decimals, so 12.5 becomes "12.50"; zero or a negative value is sent as
                        // "0.01". A NULL column becomes an empty string, which decimal.Parse
                        // rejects with FormatException, caught below.
                        shipmentRequest.Dutiable = new Dutiable()
                        {
                            DeclaredValue = decimal.Parse(dr["custom_value"].ToString()) > 0 ? decimal.Parse(dr["custom_value"].ToString()).ToString("0.00") : "0.01",
                            DeclaredCurrency = "USD",
                            ShipperEIN = "ShipperEIN"
                        };



                        // Underscores and hyphens are stripped from the CNIC in the in-memory row
                        // only, so "12-34_5" becomes "12345"; nothing writes the change back to
                        // the table.
                        dr["cnic"] = dr["cnic"].ToString().Replace("_", "").Replace("-", "");
                        // The reference joins the CN and the cleaned CNIC with "~", for example
                        // "CN1~12345".
                        shipmentRequest.Reference = new Reference()
                        {
                            ReferenceID = dr["cn_number"].ToString() + "~" + dr["cnic"].ToString(),
                            ReferenceType = "CN"
                        };

                        ShipmentDetails shipmentDetails = new ShipmentDetails();
                        shipmentDetails.NumberOfPieces = numberOfPieces;
                        // Weight is parsed from the row's text in the current culture and sent in
                        // unit "K". The date also makes a round trip through text before
                        // ToDateTime.
                        shipmentDetails.Weight = decimal.Parse(dr["weight"].ToString());
                        shipmentDetails.WeightUnit = "K";
                        shipmentDetails.GlobalProductCode = code;
                        shipmentDetails.LocalProductCode = code;
                        shipmentDetails.Date = Convert.ToDateTime(dr["shipment_date"].ToString());
                        shipmentDetails.Contents = dr["contents"].ToString();

                        // These values are the same for every request: dimension unit "C", insured
                        // amount "0.00" whatever the row's InsuredAmount holds, package type "EE",
                        // dutiable "Y" and currency "USD".
                        shipmentDetails.DimensionUnit = "C";
                        shipmentDetails.InsuredAmount = "0.00";
                        shipmentDetails.PackageType = "EE";
                        shipmentDetails.IsDutiable = "Y";
                        shipmentDetails.CurrencyCode = "USD";

                        List<ShipmentDetailsPiece> shipmentDetailsPieces = new List<ShipmentDetailsPiece>();

                        // Builds one piece per counted piece, with PieceID running 1..n. With
                        // VolWeight rows, piece i takes entry i and its dimensions are cast to
                        // int, so 10.9 becomes 10. Fewer rows than pieces makes volWeight[i] throw
                        // ArgumentOutOfRangeException, caught below; extra rows are ignored.
                        // Without any VolWeight row, every piece gets 1 for its weight and all
                        // three dimensions.
                        for (int i = 0; i < numberOfPieces; i++)
                        {
                            ShipmentDetailsPiece shipmentDetailsPiece = new ShipmentDetailsPiece();
                            shipmentDetailsPiece.PieceID = Convert.ToByte(i + 1);
                            shipmentDetailsPiece.PackageType = "EE";

                            if (isVolumetricWeight == true)
                            {
                                shipmentDetailsPiece.Weight = (Decimal)volWeight[i].Weight;
                                shipmentDetailsPiece.Width = (int)volWeight[i].Width;
                                shipmentDetailsPiece.Height = (int)volWeight[i].Height;
                                shipmentDetailsPiece.Depth = (int)volWeight[i].Length;
                            }
                            else
                            {
                                shipmentDetailsPiece.Weight = 1;
                                shipmentDetailsPiece.Width = 1;
                                shipmentDetailsPiece.Height = 1;
                                shipmentDetailsPiece.Depth = 1;
                            }
                            shipmentDetailsPieces.Add(shipmentDetailsPiece);
                        }
                        shipmentDetails.Pieces = shipmentDetailsPieces.ToArray();
                        shipmentRequest.ShipmentDetails = shipmentDetails;


                        shipmentRequest.Shipper = new Shipper()
                        {
                            ShipperID = (_DRAVARIOAccount == "" || _DRAVARIOAccount == null) ? "YOUR_DRAVARIO_ACCOUNT_NUMBER" : _DRAVARIOAccount,
                            CompanyName = dr["shp_company"].ToString(),
                            AddressLine = new string[] { dr["shp_address1"].ToString(), dr["shp_address2"].ToString(), dr["shp_address3"].ToString() },
                            City = dr["shp_city"].ToString(),
                            DivisionCode = dr["shp_state"].ToString(),
                            PostalCode = dr["shp_zip_code"].ToString(),
                            CountryCode = dr["shp_country_code"].ToString(),
                            CountryName = dr["shp_country"].ToString(),
                            Contact = new ShipperContact()
                            {
                                PersonName = dr["shp_name"].ToString(),
                                PhoneNumber = dr["shp_telephone"].ToString(),
                                Telex = dr["shp_telephone"].ToString(),
                                PhoneExtension = "",
                                FaxNumber = "",
                                Email = dr["shp_email"].ToString()
                            }
                        };
                        // The label comes back as a PDF image, which ExportReport later decodes
                        // from base64 and writes to disk.
                        shipmentRequest.LabelImageFormat = "PDF";

                        XmlSerializer serializer = new XmlSerializer(typeof(ShipmentRequest.ShipmentRequest));
                        // Utf8StringWriter makes the XML declaration name UTF-8, matching the
                        // UTF-8 bytes written to the request body below; a plain StringWriter
                        // would declare UTF-16.
                        StringWriter stringwriter = new Utf8StringWriter();
                        string xml = "";
                        using (XmlWriter writer = XmlWriter.Create(stringwriter))
                        {
                            serializer.Serialize(writer, shipmentRequest);
                            xml = stringwriter.ToString();
                        }

                        System.Net.WebRequest req = System.Net.WebRequest.Create(@"http://google.com");
                        req.Method = "POST";

                        using (Stream stream = req.GetRequestStream())
                        {
                            // The request body is the UTF-8 encoding of the serialized XML text.
                            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(xml);
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Close();
                        }

                        // For an HTTP error status GetResponse throws WebException, which the
                        // outer catch logs, so only a successful response reaches the reader.
                        System.Net.WebResponse response = req.GetResponse();

                        Stream webStream = response.GetResponseStream();



                        System.IO.StreamReader reader = new StreamReader(webStream, System.Text.Encoding.UTF8);
                        // The whole response is read as UTF-8 text before any check.
                        string temp = reader.ReadToEnd();

                        // Any occurrence of "<Status>" in the text marks an error reply. Otherwise
                        // the text must be well-formed XML, or XDocument.Parse throws XmlException
                        // into the catch.
                        if (!temp.Contains("<Status>"))
                        {
                            XDocument xd = XDocument.Parse(temp);

                            XElement noteElement = xd.Root.Element("Note");

                            if (noteElement != null)
                            {
                                // Only a Note whose ActionNote is "Success" gets stored. A missing
                                // Note, or any other ActionNote, still returns true without
                                // writing anything to DRAVARIO_Response.
                                if (noteElement.Element("ActionNote").Value == "Success")
                                {

                                    // AirwayBillNumber and LabelImage/OutputImage must both exist
                                    // under the root. A missing one makes .Value throw
                                    // NullReferenceException, so nothing is stored and the call
                                    // returns false, or rethrows when refetching. The serial
                                    // number comes from the row that was actually read, not from
                                    // the sNo argument, so it is filled even when sNo was empty.
                                    var nonQueryArgs = new List<SqlParameter>
                                                           {
                                                               new SqlParameter("@sno", dr["S.no"].ToString()),
                                                               new SqlParameter("@cn_number", dr["cn_number"].ToString()),
                                                               new SqlParameter("@dravario_response", temp),
                                                               new SqlParameter("@awb_no", xd.Root.Element("AirwayBillNumber").Value),
                                                               new SqlParameter("@output_file", xd.Root.Element("LabelImage").Element("OutputImage").Value)
                                                           };


                                    // On a repeat request for the same CN and serial number, only
                                    // the response text and air waybill number are updated;
                                    // output_file keeps its first value. The insert branch relies
                                    // on the positional column order of DRAVARIO_Response.
                                    __str_get_query = @"MERGE INTO dbo.DRAVARIO_Response reps
                                USING (SELECT @cn_number AS cn_number, @sno AS sno) temp
                                ON reps.cn_number=temp.cn_number AND reps.[s.no]=temp.sno
                                
                                WHEN MATCHED THEN 
                                 UPDATE  SET dravario_response=@dravario_response,awb_no=@awb_no , sync=0
                                WHEN NOT MATCHED THEN 
                                insert VALUES(@sno,@cn_number,	@dravario_response,	@awb_no,@output_file,null,0);";

                                    // Written through the caller's transaction, so the stored
                                    // response becomes permanent only when the caller commits.
                                    var i = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                                                                      __str_get_query, nonQueryArgs.ToArray());
                                }
                            }
                            return true;
                        }
                        else
                        {
                            XDocument xd = XDocument.Parse(temp);
                            // The ConditionData text of the error reply becomes the exception
                            // message. If that path is missing from the reply,
                            // NullReferenceException is thrown instead; either way the catch below
                            // receives it.
                            throw new ArgumentException(xd.Root.Element("Response").Element("Status").Element("Condition").Element("ConditionData").Value);
                        }
                    }
                }
                return true;
            }
            catch (Exception _ex)
            {
                // Logging comes before the refetching check, so a failure is recorded whether it
                // is then rethrown or turned into false.
                ErrorLogger.LogError(_ex);
                if (refetching)
                {
                    throw _ex;
                }
                return false;
            }
            finally
            {
                try
                {

                    // Release runs on every exit path, including return and rethrow. Wrapping it
                    // keeps a failed Release from replacing the method's result or exception.
                    _pool.Release();
                }
                catch
                {

                }
            }
        }
        #endregion
        #region Directory 
        /// <summary>
        ///   Sets the combo data source.
        /// </summary>
        /// <param name="combo">The combo.</param>
        /// <param name="_dataSource">The _data source.</param>
        /// <param name="displayMember">The display member.</param>
        /// <param name="valueMember">The value member.</param>
        public static void SetComboDataSource(ComboBox combo, Object _dataSource, string displayMember, string valueMember)
        {
            // DataSource is set first. An empty or null member name leaves the combo's previous
            // DisplayMember or ValueMember unchanged.
            combo.DataSource = _dataSource;
            if (!string.IsNullOrEmpty(displayMember))
            {
                combo.DisplayMember = displayMember;
            }
            if (!string.IsNullOrEmpty(valueMember))
            {
                combo.ValueMember = valueMember;
            }
        }
        /// <summary>
        ///   Gets the next cn.
        /// </summary>
        /// <param name="_connection">The _connection.</param>
        /// <param name="book_type_code">The book_type_code.</param>
        /// <returns>
        ///   
        /// </returns>
        public static string GetNextCn(SqlConnection _connection, string book_type_code)
        {
            try
            {
                string _cnNumber = "";

                // Picks the lowest cn_number with status 'CB' for the book type, skipping numbers
                // whose nine characters from position 2 are all zeros: "A000000000" is skipped,
                // "A000000123" qualifies. With no candidate, MIN gives NULL.
                object obj = SqlHelper.ExecuteScalar(_connection, CommandType.Text,
                    "select min(cn_number) AS CN from booking_info where status='CB' and book_type_code=@book_type_code AND substring(cn_number,2,9)!='000000000'",
                                                      new SqlParameter("@book_type_code", book_type_code));

                if (obj != null && obj != DBNull.Value)
                {
                    _cnNumber = obj.ToString();
                }
                else
                {
                    // A NULL from MIN becomes the text "000000000", so callers receive a value
                    // rather than an exception when no CN is left.
                    _cnNumber = "000000000";
                }
                return _cnNumber;
            }
            catch
            {
                // Any exception above, such as a connection or SQL failure, is replaced by an
                // ArgumentException with the message "No CN available".
                throw new ArgumentException("No CN available");
            }
        }

        /// <summary>
        ///   Gets the next cn.
        /// </summary>
        /// <param name="book_type_code">The book_type_code.</param>
        /// <returns>
        ///   
        /// </returns>
        public static string GetNextCn(string book_type_code)
        {
            // Opens and disposes its own connection around the overload above. Neither method
            // changes the CN's status; the number is only read.
            using (var connection = GetConnection())
            {
                return GetNextCn(connection, book_type_code);
            }
        }
        #endregion
        #region Email Validation
        /// <summary>
        ///   Validates the email.
        /// </summary>
        /// <param name="email">The Email.</param>
        /// <returns>
        ///   
        /// </returns>
        public static bool ValidateEmail(string email)
        {
            bool isValid;

            try
            {
                var regex = new Regex(@"^[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,6}$", RegexOptions.IgnoreCase);
                isValid = regex.IsMatch(email);
            }
            catch
            {
                isValid = true;
            }
            return isValid;
        }
        #endregion
        #region Connection
        /// <summary>
        ///   Gets a connection.
        /// </summary>
        /// <returns>
        ///   
        /// </returns>
        public static SqlConnection GetConnection()
        {
            // Returns an already opened connection that the caller owns and must dispose; a
            // failure in Open propagates to the caller.
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            connection.Open();
            return connection;
        }
        #endregion
        #region Cn Exists
        /// <summary>
        ///   Determines whether the specified CN is exists.
        /// </summary>
        /// <param name="_cn">The CN.</param>
        /// <returns>
        ///  <c>true</c> if the specified CN is exists; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsCnExists(string _cn)
        {
            // Opens and disposes its own connection around the overload below.
            using (var connection = GetConnection())
            {
                return IsCnExists(connection, _cn);
            }
        }

        /// <summary>
        ///   Determines whether the specified CN is exists.
        /// </summary>
        /// <param name="_connection">The connection.</param>
        /// <param name="cnNumber">The CN number.</param>
        /// <returns>
        ///  <c>true</c> if the specified CN is exists; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsCnExists(SqlConnection _connection, string cnNumber)
        {
            bool _value = false;
            // Any booking_info row for the CN counts, whatever its status or station. IsCnBooked,
            // by contrast, excludes status 'CB' and checks the station.
            object obj = SqlHelper.ExecuteScalar(_connection, CommandType.Text,
                                                 "SELECT book.CN_NUMBER FROM dbo.booking_info AS book WHERE book.CN_NUMBER=@CN_NUMBER",
                                                 new SqlParameter("@CN_NUMBER", cnNumber));
            // ExecuteScalar gives null when no row matches and DBNull when the column is NULL;
            // both count as not existing.
            if (obj != null && obj != DBNull.Value)
            {
                _value = true;
            }
            return _value;
        }
        #endregion
        #region Is CN available
        /// <summary>
        ///   determines whether the CN is available
        /// </summary>
        /// <param name="_connection">The connection.</param>
        /// <param name="_cn">The CN.</param>
        /// <param name="stationID">The station ID.</param>
        /// <returns> 
        /// </returns>
        public static bool IsCnBooked(SqlConnection _connection, string _cn, string stationID)
        {
            bool _value = false;
            // True only for a booking_info row of that CN at the given station whose status is not
            // 'CB'. Numbers with status 'CB' are the ones GetNextCn hands out, so a CN from
            // GetNextCn reads as not booked here until its status changes. A NULL status fails the
            // <> test and does not count either.
            object obj = SqlHelper.ExecuteScalar(_connection, CommandType.Text, @"SELECT booking.CN_NUMBER FROM dbo.booking_info AS booking
            WHERE booking.CN_NUMBER=@cn AND booking.status<>'CB'
            AND booking.station_id=@stationID ",
                                                 new SqlParameter("@cn", _cn),
                                                 new SqlParameter("@stationID", stationID));
            if (obj != null && obj != DBNull.Value)
            {
                _value = true;
            }
            return _value;
        }
        #endregion
        #region Save Dravario Print
        /// <summary>
        ///   Exports the report.
        /// </summary>
        /// <param name="sno">The s no.</param>
        /// <param name="cn_number">The cn_number.</param>
        public static void ExportReport(string sno, string cn_number)
        {
            // Uses its own connection, which is disposed after the file has been written and
            // opened.
            using (SqlConnection connection = GetConnection())
            {

                // Reads the base64 label that GetAwbNo stored for this serial number and CN; null
                // arguments are sent as empty strings.
                string get = "select output_file from [DRAVARIO_Response] where [s.no]=@sno and cn_number= @cn_number";

                var obj1 = SqlHelper.ExecuteScalar(connection, CommandType.Text, get,
                                                   new SqlParameter("@sno", sno ?? ""),
                                                   new SqlParameter("@cn_number", cn_number ?? ""));

                // Only a missing row gives null and the exception below. A row whose output_file
                // is NULL comes back as DBNull, whose empty text decodes to zero bytes and
                // produces an empty file.
                if (obj1 != null)
                {
                    // The AWB folder is relative to the process's current directory and is created
                    // on first use.
                    if (!Directory.Exists("AWB"))
                    {
                        Directory.CreateDirectory("AWB");
                    }
                    // Every export overwrites the same file name, so only the latest label stays
                    // on disk; the path is then handed to Process.Start to be opened.
                    File.WriteAllBytes(@"AWB\DRAVARIO_AWB.pdf", Convert.FromBase64String(obj1.ToString()));
                    System.Diagnostics.Process.Start(@"AWB\DRAVARIO_AWB.pdf");
                }
                else
                {
                    throw new ArgumentException("No data found in database.");
                }
            }
        }

        /// <summary>
        /// Exports the online report.
        /// </summary>
        /// <param name="sno">The s no.</param>
        /// <param name="cn_number">The cn_number.</param>
        public static void ExportOnlineReport(string sno, string cn_number)
        {
            // The same export as ExportReport, but the row comes from the MySQL database named by
            // IntlServerconnString, where the serial column is sno instead of [s.no].
            using (MySqlConnection connection = MySqlHelper.GetConnection(GlobalVariables.IntlServerconnString))
            {
                string get = "select output_file from DRAVARIO_Response where sno=@sno and cn_number= @cn_number";

                var command = new MySqlCommand(get, connection);
                command.Parameters.AddWithValue("@sno", sno ?? "");
                command.Parameters.AddWithValue("@cn_number", cn_number ?? "");
                // The scalar is handled as in ExportReport: null means no row and leads to the
                // exception below.
                var obj1 = command.ExecuteScalar();

                if (obj1 != null)
                {
                    if (!Directory.Exists("AWB"))
                    {
                        Directory.CreateDirectory("AWB");
                    }
                    // Writes to the same AWB\DRAVARIO_AWB.pdf path as ExportReport, so the two
                    // exports overwrite each other's file.
                    File.WriteAllBytes(@"AWB\DRAVARIO_AWB.pdf", Convert.FromBase64String(obj1.ToString()));
                    System.Diagnostics.Process.Start(@"AWB\DRAVARIO_AWB.pdf");
                }
                else
                {
                    throw new ArgumentException("No data found in database.");
                }
            }
        }
        #endregion
        #region Download Performa

        /// <summary>
        /// Fetches the performa report.
        /// </summary>
        /// <param name="sno">The s no.</param>
        /// <param name="cn_number">The cn number.</param>
        /// <returns></returns>
        public static DataSet FetchPerformaReport(string sno, string cn_number)
        {
            // Fills a two-table set for the proforma report: the shipment head row for the serial
            // and CN, and every invoice item of the CN.
            using (SqlConnection connection = GetConnection())
            {
                // The head uses a LEFT JOIN, so a shipment without a booking_info row still comes
                // back, with NULL express_id and Book_date. SQL Server CONCAT treats NULL as empty
                // and adds no separator, so address lines "Street 1", NULL and "Town" become
                // "Street 1Town". The items are filtered by CN only, not by serial number.
                const string __str_performa =
                    @"SELECT ish.awb_no hawbno,
            ish.cn_number ,
            ish.pieces ,
            ish.weight chargeweight,              
            ish.shipment_value ,       
            ish.shipment_date departuredate,
            ish.shp_company ShipperName,       
            ish.shp_country OriginCounrty,       
            CONCAT(ish.shp_address1 ,ish.shp_address2 ,ish.shp_address3)ShipperAddress,              
            ish.shp_city ShipperCityTown,       
            ish.shp_telephone ShipperPhone,       
            ish.rcv_company ConsigneeName,
            CONCAT(ish.rcv_address1,ish.rcv_address2 ,ish.rcv_address3 )ConsigneeAddress,
            ish.rcv_telephone ConsigneePhone1,
            ish.rcv_mobile ConsigneePhone2,
            ish.rcv_country destinationCountry,       
            ish.product ,      
            ish.rcv_city DestinationCity,       
            ish.CNIC CNICNO,
            ish.custom_value,
            ish.shp_email, 
            bi.express_id,
            bi.Book_date,
            ish.ShipService
            FROM dbo.intl_shipmentdetail AS ish 
            left join booking_info as bi on ish.cn_number = bi.cn_number
            where ish.[S.no]=@SNO and ish.cn_number = @cn_number;
       
            SELECT pckList.CN ,              
              pckList.Description item,                            
              pckList.Quantity qty,
              pckList.Unit_Value unitvalue,
              pckList.Item_SubTotal subtoalvalue,              
              pckList.Manufacture_Country manufacturecountry              
              FROM dbo.Intl_Invoice_Items AS pckList
              WHERE pckList.CN=@cn_number  ";

                // Both parameters are bound once and shared by the two statements of the batch.
                List<SqlParameter> paras = new List<SqlParameter>()
                                               {
                                                   new SqlParameter("@cn_number", cn_number),
                                                   new SqlParameter("@SNO", sno),
                                               };

                // The tables come back in statement order, and renaming them to head and details
                // lets them be looked up by name.
                DataSet ds = SqlHelper.ExecuteDataset(connection, CommandType.Text, __str_performa, paras.ToArray());
                ds.Tables[0].TableName = "head";
                ds.Tables[1].TableName = "details";

                return ds;
            }
        }

        /// <summary>
        /// Fetches the performa online report.
        /// </summary>
        /// <param name="sno">The s no.</param>
        /// <param name="cn_number">The cn number.</param>
        /// <returns></returns>
        public static DataSet FetchPerformaOnlineReport(string sno, string cn_number)
        {
            using (MySqlConnection connection = MySqlHelper.GetConnection(GlobalVariables.IntlServerconnString))
            {
                // MySQL version of the same two queries. With no booking_info join, head lacks
                // express_id, Book_date, shp_email and ShipService, and the serial column is sno.
                // MySQL CONCAT returns NULL when any argument is NULL, so one NULL address column
                // makes the whole address NULL here, unlike the SQL Server version.
                const string __str_performa =
                    @"SELECT ish.awb_no hawbno,
            ish.cn_number ,
            ish.pieces ,
            ish.weight chargeweight,              
            ish.shipment_value ,       
            ish.shipment_date departuredate,
            ish.shp_company ShipperName,       
            ish.shp_country OriginCounrty,       
            CONCAT(ish.shp_address1 ,ish.shp_address2 ,ish.shp_address3)ShipperAddress,              
            ish.shp_city ShipperCityTown,       
            ish.shp_telephone ShipperPhone,       
            ish.rcv_company ConsigneeName,
            CONCAT(ish.rcv_address1,ish.rcv_address2 ,ish.rcv_address3 )ConsigneeAddress,
            ish.rcv_telephone ConsigneePhone1,
            ish.rcv_mobile ConsigneePhone2,
            ish.rcv_country destinationCountry,       
            ish.product ,      
            ish.rcv_city DestinationCity,       
            ish.CNIC CNICNO,
            ish.Custom_Value
            FROM intl_shipmentdetail AS ish
            WHERE ish.cn_number=@cn_number AND ish.sno=@SNO ;
       
            SELECT pckList.CN ,              
              pckList.Description item,                            
              pckList.Quantity qty,
              pckList.Unit_Value unitvalue,
              pckList.Item_SubTotal subtoalvalue,              
              pckList.Manufacture_Country manufacturecountry              
              FROM Intl_Invoice_Items AS pckList
              WHERE pckList.CN=@cn_number  ";

                List<MySqlParameter> paras = new List<MySqlParameter>()
                                                 {
                                                     new MySqlParameter("@cn_number", cn_number),
                                                     new MySqlParameter("@SNO", sno),
                                                 };

                // The tables are renamed exactly as in FetchPerformaReport.
                DataSet ds = MySqlHelper.ExecuteDataset(connection, CommandType.Text, __str_performa, paras.ToArray());
                ds.Tables[0].TableName = "head";
                ds.Tables[1].TableName = "details";
                return ds;
            }
        }

        /// <summary>
        /// Exports the customer slip.
        /// </summary>
        /// <param name="sno">The serial number.</param>
        /// <param name="cn_number">The cn_number.</param>
        /// <returns></returns>
        public static DataSet ExportCustomerSlip(string sno, string cn_number)
        {
            using (SqlConnection connection = GetConnection())
            {
                // The comma join works as an inner join across the shipment, booking_info and
                // shipment_codes, so the set is empty unless all three rows exist, unlike the LEFT
                // JOIN in FetchPerformaReport. user_name, province, gst_val and payable_amount are
                // constant empty columns, and bi.width is selected twice.
                const string __str_shipment_query =
                    @"SELECT 
                shpDet.awb_no ,
	            bi.CN_NUMBER,
	            bi.book_type_code,
	            bi.Book_date,
	            bi.Book_Time,
	            bi.cour_id,
	            bi.cour_name,
	            shpDet.rcv_company name_to,       
                CONCAT(shpDet.rcv_address1 ,shpDet.rcv_address2 ,shpDet.rcv_address3)add_To ,
                shpDet.rcv_telephone ph_To,
                shpDet.rcv_mobile mobile_To,
                shpDet.shp_company name_from,
                CONCAT(shpDet.shp_address1 ,shpDet.shp_address2 ,shpDet.shp_address3 )add_From,
                shpDet.shp_mobile mobile_From,
                shpDet.shp_telephone ph_From,
                bi.Item,
                bi.dec_value,
                bi.insurance_value,
                bi.Hight,
                bi.width,
                bi.length,
                bi.dim_Weight,
                bi.width,
                bi.pcs,
                bi.rate,
                bi.extras,
                bi.amount,
                bi.net_amount,
                bi.client_id,
				sc.shipment_type  AS shipment_type_id,                
                bi.area_id,
                shpDet.rcv_city Destination,
                shpDet.shp_city Origin,
                '' 'user_name',
                shpDet.AmountPkr,
                shpDet.weight,
        
                shpDet.InsuredAmount,
                shpDet.ntn_no,
                shpDet.cnic,                
                shpDet.gst_per,
                shpDet.gst_amount,
                '' as province,'' as gst_val, '' as payable_amount,
                shpDet.discount

                FROM dbo.intl_shipmentdetail AS shpDet,dbo.booking_info AS bi, dbo.shipment_codes AS sc
                WHERE shpDet.cn_number=@cn_number AND bi.CN_NUMBER=@cn_number
				AND sc.shipment_code_id=bi.shipment_type_id
                AND shpDet.[S.no]=@sno


                ;";

                // @cn_number ties both the shipment row and the booking row to the same CN.
                List<SqlParameter> paras = new List<SqlParameter>()
                                               {
                                                   new SqlParameter("@cn_number", cn_number),
                                                   new SqlParameter("@sno", sno),
                                               };
                DataSet ds = SqlHelper.ExecuteDataset(connection, CommandType.Text, __str_shipment_query, paras.ToArray());
                // The single table is named "Recipt", spelled as here, so it can be looked up by
                // that name.
                ds.Tables[0].TableName = "Recipt";
                int rows = ds.Tables[0].Rows.Count;

                return ds;
            }
        }

        /// <summary>
        /// Exports the customer slip online.
        /// </summary>
        /// <param name="sno">The serial number.</param>
        /// <param name="cn_number">The cn_number.</param>
        /// <returns></returns>
        public static DataSet ExportCustomerSlipOnline(string sno, string cn_number)
        {
            using (MySqlConnection connection = MySqlHelper.GetConnection(GlobalVariables.IntlServerconnString))
            {
                // MySQL variant that reads booking_info and shipment_codes from other databases on
                // the same server through qualified names. NTN, GST amount and discount come from
                // the booking row here instead of the shipment row, and gst_per is an empty
                // column.
                const string __str_shipment_query =
                    @"SELECT 
                shpDet.awb_no ,
	            bi.CN_NUMBER,
	            bi.book_type_code,
	            bi.Book_date,
	            bi.Book_Time,
	            bi.cour_id,
	            bi.cour_name,
	            shpDet.rcv_company name_to,       
                CONCAT(shpDet.rcv_address1 ,shpDet.rcv_address2 ,shpDet.rcv_address3)add_To ,
                shpDet.rcv_telephone ph_To,
                shpDet.rcv_mobile mobile_To,
                shpDet.shp_company name_from,
                CONCAT(shpDet.shp_address1 ,shpDet.shp_address2 ,shpDet.shp_address3 )add_From,
                shpDet.shp_mobile mobile_From,
                shpDet.shp_telephone ph_From,
                bi.Item,
                bi.dec_value,
                bi.insurance_value,
                bi.Hight,
                bi.width,
                bi.length,
                bi.dim_Weight,
                bi.width,
                bi.pcs,
                bi.rate,
                bi.extras,
                bi.amount,
                bi.net_amount,
                bi.client_id,
				sc.shipment_type  AS shipment_type_id,                
                bi.area_id,
                shpDet.rcv_city Destination,
                shpDet.shp_city Origin,
                '' as 'user_name',
                shpDet.AmountPkr,
                shpDet.weight,
        
                shpDet.InsuredAmount,
                bi.ntn_from as ntn_no,
                shpDet.cnic,   
                '' as gst_per,             
                bi.gst as gst_amount,
                '' as province,'' as gst_val, '' as payable_amount,
                bi.discount

                FROM intl_shipmentdetail AS shpDet,elrolia.booking_info AS bi, elrolia_billing.shipment_codes AS sc
                WHERE shpDet.cn_number=@cn_number AND bi.CN_NUMBER=@cn_number
				AND sc.shipment_code_id=bi.shipment_type_id
                AND shpDet.Sno=@sno


                ;";

                List<MySqlParameter> paras = new List<MySqlParameter>()
                                                 {
                                                     new MySqlParameter("@cn_number", cn_number),
                                                     new MySqlParameter("@sno", sno),
                                                 };
                // Named "Recipt", like the SQL Server version.
                DataSet ds = MySqlHelper.ExecuteDataset(connection, CommandType.Text, __str_shipment_query, paras.ToArray());
                ds.Tables[0].TableName = "Recipt";
                int rows = ds.Tables[0].Rows.Count;

                return ds;
            }
        }
        #endregion
        #region Doc NonDoc Rates Postal Codes
        /// <summary>
        /// Gets the doc amount.
        /// </summary>
        /// <param name="_connection">The connection.</param>
        /// <param name="countryCode">The country code.</param>
        /// <returns></returns>
        public static DataRow GetDocAmount(SqlConnection _connection, string countryCode)
        {
            DataRow dr = null;

            // Reads the Doc and NonDoc values for one country code.
            var dt = SqlHelper.ExecuteDataset(_connection, CommandType.Text,
                @"SELECT doc,sc.NonDoc FROM dbo.ShippingCountries AS sc  WHERE sc.CountryCode=@CountryCode", new SqlParameter("@CountryCode", countryCode)).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];

                }
            }
            // Returns the first row, or null when the country has no ShippingCountries row, so
            // callers must check for null before reading doc or NonDoc.
            return dr;
        }

        #endregion
        #region Validate Postal Code
        /// <summary>
        /// Determines whether [is valid zip code].
        /// </summary>
        /// <param name="countryCode">The country code.</param>
        /// <param name="zipCode">The zip code.</param>
        /// <returns>
        ///   <c>true</c> if [is valid zip code]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValidZipCode(string countryCode, string zipCode)
        {
            // Collects one match result per stored format; the zip counts as valid when any format
            // matches.
            List<bool> matchingItems = new List<bool>();

            using (var con = GetConnection())
            {
                bool isMatch = false;

                string query = @"SELECT cp.postal_format FROM dbo.country_postcodes AS cp
WHERE cp.country_cd=@country_cd";

                var dt =
                    SqlHelper.ExecuteDataset(con, CommandType.Text,
                                             query, new SqlParameter("country_cd", countryCode))
                        .Tables[0];
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        List<string> formats =
                            dt
                                .AsEnumerable()
                                .Select(a => a.Field<string>("postal_format"))
                                .ToList();


                        // Each format becomes an anchored regex, character by character. A digit
                        // becomes \d, a letter becomes [A-Za-z], whitespace is kept, and any other
                        // character, such as '-', is left out. "A9A 9A9" becomes
                        // ^[A-Za-z]\d[A-Za-z] \d[A-Za-z]\d$, which "k1a 0b1" matches. "99999-9999"
                        // becomes nine \d, so "123456789" matches but "12345-6789" does not.
                        foreach (var format in formats)
                        {
                            var regex = new StringBuilder();
                            regex.Append("^");
                            foreach (var c in format)
                            {
                                if (Char.IsDigit(c))
                                {
                                    regex.Append(@"\d");
                                }
                                else if (Char.IsLetter(c))
                                {
                                    regex.Append(@"[A-Za-z]");
                                }
                                else if (Char.IsWhiteSpace(c))
                                {
                                    regex.Append(c);
                                }
                            }
                            regex.Append("$");

                            // Lowercasing does not change the result, because the letter class
                            // covers both cases. A null zipCode makes ToLower throw
                            // NullReferenceException.
                            matchingItems.Add(Regex.IsMatch(zipCode.ToLower(), regex.ToString()));
                        }
                    }
                }

                // A country with no formats leaves the list empty, and Any then returns false.
                return matchingItems.Any(a => a == true);
            }

        }

        #region comment
        /// <summary>
        /// Gets the zip codes.
        /// </summary>
        /// <param name="con">The connection.</param>
        /// <param name="countryCode">The country code.</param>
        /// <returns></returns>
        public static DataTable GetZipCodes(SqlConnection con, string countryCode)
        {
            // Returns each format, a blank Pattern column that is filled below, and the
            // significant digit count.
            string query = @"SELECT cp.postal_format ,'' Pattern,cp.postal_sig_digits FROM dbo.country_postcodes AS cp
WHERE cp.country_cd=@country_cd";

            var dt =
                SqlHelper.ExecuteDataset(con, CommandType.Text,
                                         query, new SqlParameter("country_cd", countryCode))
                    .Tables[0];

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Convert.ToInt32 throws InvalidCastException on a NULL postal_sig_digits,
                        // so every row needs a value there.
                        int length = Convert.ToInt32(dt.Rows[i][2]);

                        string value = dt.Rows[i][0].ToString();
                        // The first pass removes separators and reduces the significant count by
                        // the number removed: format "999-9999" with count 8 becomes "9999999"
                        // with count 7.
                        dt.Rows[i][0] = new string(value.ToCharArray().Where(s => Char.IsLetterOrDigit(s)).ToArray());
                        dt.Rows[i][2] = length - value.ToCharArray().Count(a => !Char.IsLetterOrDigit(a));
                    }


                    // The second pass builds Pattern from the stripped format, so, unlike in
                    // IsValidZipCode, no whitespace survives: "9999999" gives ^\d\d\d\d\d\d\d$.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string format = dt.Rows[i][0].ToString();
                        var regex = new StringBuilder();
                        regex.Append("^");

                        foreach (var c in format)
                        {
                            if (Char.IsDigit(c))
                            {
                                regex.Append(@"\d");
                            }
                            else if (Char.IsLetter(c))
                            {
                                regex.Append(@"[A-Za-z]");
                            }
                        }
                        regex.Append("$");

                        dt.Rows[i][1] = regex.ToString();
                    }
                }
            }

            // The table is returned even when it is empty. Columns 0 and 2 now hold the adjusted
            // values, not the stored ones.
            return dt;
        }

        #endregion
        #endregion
        #region Last Sync CN
        /// <summary>
        /// Determines whether [is last CN sync].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [is last CN sync]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLastDRAVARIOCnSync()
        {
            bool _value = false;
            try
            {
                using (var __connection = GetConnection())
                {
                    // Looks only at the newest intl_shipmentdetail row of any service and returns
                    // true when its ShipService is exactly "DRAVARIO"; no sync column is read. The
                    // C# comparison is case-sensitive, so "Dravario" gives false.
                    var obj = SqlHelper.ExecuteScalar(__connection, CommandType.Text,
                        @"SELECT TOP 1 intlShip.ShipService  FROM dbo.intl_shipmentdetail AS intlShip
ORDER BY intlShip.[S.no] DESC");

                    if (obj != null && obj != DBNull.Value)
                    {
                        if ((string)obj == "DRAVARIO")
                        {
                            _value = true;
                        }
                        else
                        {
                            _value = false;
                        }
                        return _value;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Any failure, including a connection error or a ShipService that is not a string,
                // yields false.
                return false;
            }
        }

        #region Is Dravario Cn Void
        /// <summary>
        /// Determines whether [is last DRAVARIO cn void].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [is last DRAVARIO cn void]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLastDravarioCnVoid()
        {
            try
            {
                using (var __connection = GetConnection())
                {
                    // Only the newest row of this service counts: an older voided row does not,
                    // and no row at all gives false.
                    var obj = SqlHelper.ExecuteScalar(__connection, CommandType.Text,
                        @"SELECT TOP 1 intlShip.IsVoid FROM dbo.intl_shipmentdetail AS intlShip
WHERE intlShip.ShipService='DRAVARIO'
ORDER BY intlShip.[S.no] DESC");
                    if (obj != null && obj != DBNull.Value)
                    {
                        // The unboxing cast needs an int column; a bit column would throw here,
                        // and the catch turns that into false. IsLastELROLIACnSync casts its flag
                        // to bool instead.
                        int voidCN = (int)obj;
                        return (voidCN == 1);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region Download Last Cn Report
        /// <summary>
        /// Exports the report last cn.
        /// </summary>
        public static void ExportReportLastCn()
        {
            string cn_Number; string sno;
            using (SqlConnection connection = GetConnection())
            {
                // Exports the newest row of any service, voided or not. ExportReport opens a
                // second connection while this one is still open.
                var result = SqlHelper.ExecuteDataset(connection, CommandType.Text,
                    @"
                SELECT TOP 1 intlShip.[S.no],intlShip.cn_number FROM dbo.intl_shipmentdetail AS intlShip
ORDER BY intlShip.[S.no] DESC").Tables[0];
                if (result != null)
                {
                    // With no shipment rows, nothing is exported and no error is raised, unlike
                    // ExportReport, which throws when the label is missing.
                    if (result.Rows.Count == 1)
                    {
                        sno = result.Rows[0][0].ToString();
                        cn_Number = result.Rows[0][1].ToString();
                        ExportReport(sno, cn_Number);
                    }
                }
            }
        }
        /// <summary>
        /// Exports the last cn performa report DRAVARIO.
        /// </summary>
        /// <returns></returns>
        public static DataSet ExportLastCnPerformaReportDRAVARIO()
        {
            using (SqlConnection connection = GetConnection())
            {
                // Picks the newest non-void row of this service and builds its proforma through
                // FetchPerformaReport on a fresh connection; returns null when there is none.
                var result = SqlHelper.ExecuteDataset(connection, CommandType.Text,
                    @"
                SELECT TOP 1 intlShip.[S.no],intlShip.cn_number FROM dbo.intl_shipmentdetail AS intlShip
WHERE intlShip.IsVoid=0 and intlShip.ShipService='DRAVARIO'
ORDER BY intlShip.[S.no] DESC").Tables[0];
                if (result != null)
                {
                    if (result.Rows.Count == 1)
                    {
                        return FetchPerformaReport(result.Rows[0][0].ToString(), result.Rows[0][1].ToString());
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Exports the last cn performa report ELROLIA.
        /// </summary>
        /// <returns></returns>
        public static DataSet ExportLastCnPerformaReportELROLIA()
        {
            using (SqlConnection connection = GetConnection())
            {
                // Same as the method above, but for the service value in this WHERE clause.
                var result = SqlHelper.ExecuteDataset(connection, CommandType.Text,
                    @"
                SELECT TOP 1 intlShip.[S.no],intlShip.cn_number FROM dbo.intl_shipmentdetail AS intlShip
WHERE intlShip.IsVoid=0 and  intlShip.ShipService='LEOPARDS'
ORDER BY intlShip.[S.no] DESC").Tables[0];
                if (result != null)
                {
                    if (result.Rows.Count == 1)
                    {
                        return FetchPerformaReport(result.Rows[0][0].ToString(), result.Rows[0][1].ToString());
                    }
                }
            }
            return null;
        }

        #endregion
        #endregion

        /// <summary>
        /// Gets the last cn ship service.
        /// </summary>
        /// <returns></returns>
        public static string GetLastCnShipService()
        {
            using (SqlConnection connection = GetConnection())
            {
                // The service of the newest non-void shipment of any service, or an empty string
                // when there is none or the column is NULL.
                var result = SqlHelper.ExecuteScalar(connection, CommandType.Text,
                    @"
                 SELECT TOP 1 intlShip.ShipService FROM dbo.intl_shipmentdetail AS intlShip
WHERE intlShip.IsVoid=0
ORDER BY intlShip.[S.no] DESC");
                if (result != null && result != DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Determines whether [is last ELROLIA cn sync].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [is last ELROLIA cn sync]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLastELROLIACnSync()
        {
            try
            {
                using (var __connection = GetConnection())
                {
                    // The newest row for the service value in this query decides the result. The
                    // bool unboxing needs a bit column, and any failure or missing row gives
                    // false.
                    var obj = SqlHelper.ExecuteScalar(__connection, CommandType.Text,
                        @"SELECT TOP 1 intlShip.is_sync  FROM dbo.intl_shipmentdetail AS intlShip
WHERE intlShip.ShipService='LEOPARDS'
ORDER BY intlShip.[S.no] DESC");
                    if (obj != null && obj != DBNull.Value)
                    {
                        return (bool)obj;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether [is last CN cn void].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [is last CN cn void]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLastCNCnVoid()
        {
            try
            {
                using (var __connection = GetConnection())
                {
                    // Same logic as IsLastDravarioCnVoid for the other service value, including
                    // the int unboxing and false on any failure.
                    var obj = SqlHelper.ExecuteScalar(__connection, CommandType.Text,
                        @"SELECT TOP 1 intlShip.IsVoid FROM dbo.intl_shipmentdetail AS intlShip
WHERE intlShip.ShipService='LEOPARDS'
ORDER BY intlShip.[S.no] DESC");
                    if (obj != null && obj != DBNull.Value)
                    {
                        int voidCN = (int)obj;
                        return (voidCN == 1);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public static DataTable GetCnInformation(string cn)
        {
            using (SqlConnection connection = GetConnection())
            {
                // Non-void rows for the CN with their sync flag, service and serial. IsVoid is
                // always 0 in the result because of the filter, and a CN with several non-void
                // rows returns several.
                return SqlHelper.ExecuteDataset(connection, CommandType.Text,
                                                @"SELECT ish.is_sync ,
       ish.IsVoid ,
ShipService,
       ish.[S.no] sno FROM dbo.intl_shipmentdetail AS ish
WHERE ish.IsVoid=0 AND ish.cn_number=@cn_number", new SqlParameter("@cn_number", cn)).Tables[0];
            }
        }

        /// <summary>
        /// Gets the connection to the online elrolia-ref
        /// </summary>
        /// <returns></returns>
        public static MySqlConnection GetConnectionDbServer()
        {
            // Builds a MySQL connection from DbServerconnString; the caller owns the returned
            // connection and must dispose it.
            MySqlConnection con = new MySqlConnection(GlobalVariables.DbServerconnString);
            try
            {
                con.Open();
            }
            catch (Exception ex)
            {
                // An open failure becomes an ArgumentException that keeps the original as
                // InnerException, and the unopened connection is not returned.
                throw new ArgumentException("Error connecting DbServer.", ex);
            }
            return con;
        }
        /// <summary>
        /// Get the number of pages of the pdf file
        /// </summary>
        /// <returns></returns>
        public int GetNumberOfPdfPages(string fileName)
        {
            using (StreamReader sr = new StreamReader(System.IO.File.OpenRead(fileName)))
            {
                // Counts "/Type /Page" followed by any character other than 's', so page objects
                // count and the "/Type /Pages" tree node does not: "/Type/Page>>" counts, "/Type
                // /Pages" does not. The whole file is read as text through a StreamReader.
                Regex regex = new Regex(@"/Type\s*/Page[^s]");
                System.Text.RegularExpressions.MatchCollection matches = regex.Matches(sr.ReadToEnd());
                return matches.Count;
            }
        }
        /// <summary>
        /// Determines whether [is CN intl booked] [the specified connection].
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <param name="cn">The cn.</param>
        /// <returns>
        /// <c>true</c> if [is CN intl booked] [the specified connection]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsCnIntlBooked(SqlConnection connection, string cn)
        {
            bool _value = false;
            // True only when some row of the CN has IsVoid other than 0; rows with IsVoid 0 do not
            // count, and neither do NULLs.
            object obj = SqlHelper.ExecuteScalar(connection, CommandType.Text,
                                                 @"SELECT TOP 1 intlShp.cn_number FROM dbo.intl_shipmentdetail AS intlShp
WHERE intlShp.cn_number=@cn_number AND intlShp.IsVoid<> 0", new SqlParameter("@cn_number", cn));
            if (obj != null && obj != DBNull.Value)
            {
                _value = true;
            }
            return _value;
        }

        /// <summary>
        /// Beautifulies the specified XML string.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <returns></returns>
        public static string Beautify(string xmlString)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities, and malformed
            // input throws XmlException to the caller.
            doc.XmlResolver = null;
            doc.LoadXml(xmlString);

            StringBuilder stringBuilder = new StringBuilder();
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            // Output is indented two spaces per level with CRLF line breaks, and line breaks
            // inside text content are also replaced with CRLF.
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.IndentChars = "  ";
            xmlWriterSettings.NewLineChars = "\r\n";
            xmlWriterSettings.NewLineHandling = NewLineHandling.Replace;

            using (XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, xmlWriterSettings))
            {
                doc.Save(xmlWriter);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Gets the data table by QRY.
        /// </summary>
        /// <param name="Qry">The qry.</param>
        /// <returns></returns>
        public static DataTable GetDataTableByQry(string Qry)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
            {
                // Runs the text exactly as given. The adapter opens the closed connection for Fill
                // and closes it afterwards, and only the first result set lands in the table.
                SqlDataAdapter adp = new SqlDataAdapter(Qry, con);
                adp.Fill(dt);
                con.Dispose();
                con.Close();
            }
            // Returns an empty table when the query yields no rows; errors propagate to the
            // caller.
            return dt;
        }


        public static decimal getOSA(string zip_code, string cname, string ccode, float weight, int gst_per)
        {
            float amount = 0;
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            connection.Open();

            // The subquery must find at most one country row for the zip, city and country code,
            // or SQL Server raises an error. Fuel comes from the surcharge row with the highest
            // fid, and no matching country row gives no rows.
            string query = @"select type_rate_kg,type_minimum_rate, (SELECT top 1 frate FROM fuel_surcharge ORDER BY fid DESC ) as 'Fuel' from osa_types where type_id = 
            (select osa_type from country where short_zip = @zip_code and city_name = @city_name and country_code = @country_code);";

            SqlCommand command = new SqlCommand(query, connection);
            command.Parameters.AddWithValue("@zip_code", zip_code ?? "");
            command.Parameters.AddWithValue("@city_name", cname ?? "");
            command.Parameters.AddWithValue("@country_code", ccode ?? "");
            float rate_kg = 0;
            float minimum_rate_kg = 0;
            float fuel = 0;
            float OSA_TAX = 0;
            SqlDataReader dataReader = command.ExecuteReader();
            // When several rows come back, the last one read wins. With none, all three rates stay
            // 0 and the result is 0.
            while (dataReader.Read())
            {
                rate_kg = float.Parse(dataReader["type_rate_kg"].ToString());
                minimum_rate_kg = float.Parse(dataReader["type_minimum_rate"].ToString());
                fuel = float.Parse(dataReader["Fuel"].ToString());
            }

            // Worked example: rate 2 per kg and weight 3 give 6. A minimum of 10 raises the charge
            // to 10. A fuel rate of 20 adds 2, giving 12, and gst_per 16 adds 1.92, giving 13.92.
            // A weight charge exactly equal to the minimum also takes the minimum.
            amount = rate_kg * weight;

            if (amount <= minimum_rate_kg)
            {
                amount = minimum_rate_kg;
            }

            fuel = (amount * fuel) / 100;
            amount = amount + fuel;
            OSA_TAX = (amount * gst_per) / 100;
            amount = amount + OSA_TAX;
            connection.Close();
            return decimal.Parse(amount.ToString());
        }

        /// <summary>
        /// StringWriter normally reports UTF-16 as its encoding. This override makes an XmlWriter
        /// over it declare UTF-8, which GetAwbNo needs because it sends the XML as UTF-8 bytes.
        /// </summary>
        public class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}
