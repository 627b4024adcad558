/*
 * Persists fiscal booking data in SQL Server and fetches invoice numbers from an HTTP service.
 * Bookings and their items are upserted with MERGE statements that set sync to 0. The getPending
 * methods read back every row still at sync 0, and the Update...SyncStatus methods set single rows
 * to 1, so the tables act as a queue: save, read pending, mark done. A separate pral table holds a
 * PosId and access code per Express_Id. Each database method opens its own connection from
 * GlobalVariables.connString; getPRALInvoiceNumber is the only asynchronous method, and it reports
 * failures inside the returned object instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Net;
using Newtonsoft.Json;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace eDAL
{
    public class PralHelper
    {

        /// <summary>
        /// Configured by the constructor, but getPRALInvoiceNumber replaces it with a new client on
        /// every call, so the constructor's headers and one-minute timeout do not reach that
        /// request.
        /// </summary>
        HttpClient client;
        public PralHelper()
        {
            client = new HttpClient();
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.Timeout = TimeSpan.FromMinutes(1);


        }

        /// <summary>
        /// Maps null to an empty string so every AddWithValue call below is bound to a value;
        /// SqlCommand treats a parameter whose value is a null reference as not supplied. Non-null
        /// values, including zero, pass through unchanged.
        /// </summary>
        private static object SqlValue(object value)
        {
            return value ?? "";
        }

        /// <summary>
        /// Upserts one pral row per booking, keyed on Express_Id, and reuses a single connection
        /// and command for the whole list. There is no transaction, so if a later booking fails,
        /// the rows written before it remain and the exception propagates to the caller.
        /// </summary>
        public void UpdatePosId(List<PralBooking> lst)
        {
            SqlConnection _connectionString = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = _connectionString.CreateCommand();
            try
            {
                _connectionString.Open();
                foreach (PralBooking Booking in lst)
                {
                    String created_date = "";
                    // A null or empty Created_Date leaves both date parameters as empty strings.
                    // Otherwise DateTime.Parse must succeed, or a FormatException ends the loop at
                    // this booking.
                    string tempCreatedDate = String.IsNullOrEmpty(Booking.Created_Date) ? "" : Booking.Created_Date;
                    if (tempCreatedDate != "")
                    {
                        DateTime date= DateTime.Parse(Booking.Created_Date);
                        created_date = date.ToString("yyyy-MM-dd");
                    }
                    // The MERGE source is a one-row select built from the parameter. Existing rows
                    // receive Created_Date as the raw string passed in, while new rows receive it
                    // reformatted as yyyy-MM-dd.
                    cmd.CommandText =
                    "MERGE INTO pral a " +
                    "USING (select @Express_Id as Express_Id) b ON (a.Express_Id = b.Express_Id)  " +
                    "WHEN MATCHED THEN  " +
                    "UPDATE SET PosId = @POSID, Access_Code = @Access_Code,Created_Date = @TempCreatedDate  " +
                    "WHEN NOT MATCHED THEN  " +
                    "insert (Express_Id, PosId, Access_Code, Created_Date) VALUES (@Express_Id, @POSID, @Access_Code, @CreatedDate); ";
                    // The command is shared across iterations, so the previous booking's
                    // parameters must be removed before the next set is bound.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Express_Id", SqlValue(Booking.Express_Id));
                    cmd.Parameters.AddWithValue("@POSID", SqlValue(Booking.POSID));
                    cmd.Parameters.AddWithValue("@Access_Code", SqlValue(Booking.Access_Code));
                    cmd.Parameters.AddWithValue("@TempCreatedDate", tempCreatedDate);
                    cmd.Parameters.AddWithValue("@CreatedDate", created_date);

                    int result = cmd.ExecuteNonQuery();

                }


                _connectionString.Close();

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// Reads the pral row for one Express_Id and fills only Express_Id and POSID. If no row
        /// matches, the returned object keeps its default values; if several match, the last one
        /// read wins. A NULL in either column reaches Convert.ToInt32 as an empty string, which
        /// throws a FormatException.
        /// </summary>
        public PralBooking GetPralPosId(Int32 Express_Id)
        {
            SqlConnection _connectionString = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = _connectionString.CreateCommand();
            try
            {
                _connectionString.Open();
                cmd.CommandText = "select * from pral where express_id = " + Express_Id + ";";
                SqlDataReader rdr = cmd.ExecuteReader();

                PralBooking oPral = new PralBooking();
                while (rdr.Read())
                {
                    oPral.Express_Id = Convert.ToInt32(rdr["Express_Id"].ToString());
                    oPral.POSID = Convert.ToInt32(rdr["POSID"].ToString());


                }

                _connectionString.Close();
                return oPral;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Posts the model as JSON to the invoice-number service and maps the JSON reply into a
        /// PralBooking. This method never throws. Network errors, timeouts, a non-JSON body and a
        /// missing key (GetValue returns null, so ToString throws) all end in the catch, which
        /// blanks InvoiceNumber and Code and puts the exception message in Response. Callers must
        /// therefore inspect Errors or InvoiceNumber rather than catch exceptions.
        /// </summary>
        public async Task<PralBooking> getPRALInvoiceNumber(Pral model)
        {
            PralBooking pBooking = new PralBooking();
            // Because the client is new on each call, BaseAddress and the headers can be set
            // without clashing with an earlier call. HttpClient's default timeout applies here,
            // not the one-minute timeout set in the constructor.
            client = new HttpClient();
            try
            {
                String URL = "http://localhost:8524/api/IMSFiscal/GetInvoiceNumberByModel/";
                String buyerToken = "YOUR_BUYER_TOKEN";

                client.BaseAddress = new Uri(URL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Authorization =
                          new AuthenticationHeaderValue("Bearer", buyerToken);


                String content = JsonConvert.SerializeObject(model);

                //Serialize the invoice object for transmitting over to api.
                var myContent = new StringContent(content.ToString(), Encoding.UTF8, "application/json");
                HttpResponseMessage response = await client.PostAsJsonAsync(URL, model);

                string Receivedcontent = await response.Content.ReadAsStringAsync();
                // The body is parsed before the status check so the failure branch can still read
                // Response and Errors from it. A body that is not a JSON object throws here and
                // goes to the catch.
                JObject o = JObject.Parse(Receivedcontent);

                if (response.IsSuccessStatusCode)
                {
                    pBooking.InvoiceNumber = o.GetValue("InvoiceNumber").ToString();
                    pBooking.Code = o.GetValue("Code").ToString();
                    pBooking.Response = o.GetValue("Response").ToString();
                    pBooking.Errors = o.GetValue("Errors").ToString();


                }
                else
                {
                    // On an HTTP error status, the invoice fields are cleared and Errors is
                    // prefixed, so callers can tell a failure reported by the service from the
                    // catch's fixed text.
                    pBooking.InvoiceNumber = "";
                    pBooking.Code = "";
                    pBooking.Response = o.GetValue("Response").ToString();
                    pBooking.Errors = "PRAL API Error: " + o.GetValue("Errors").ToString();
                }

            }
            catch (Exception ex)
            {
                pBooking.InvoiceNumber = "";
                pBooking.Code = "";
                pBooking.Response = ex.Message;
                pBooking.Errors = "Ex:PRAL Utility Error";
         
            }
            // Reached on every path because the catch handles all exceptions. Afterwards the field
            // refers to this disposed client until the next call replaces it.
            client.Dispose();
            return pBooking;
        }

        /// <summary>
        /// Upserts each booking into pral_booking keyed on CN_Number, then upserts that booking's
        /// items into Pral_booking_items, tagging all rows with Trans_Id and one shared Activity
        /// stamp. Both the update and insert paths set sync to 0, so the rows reappear in the
        /// getPending queries. The return value reflects only the last statement executed: true if
        /// it affected at least one row. A null or empty list runs nothing and returns false.
        /// </summary>
        public Boolean SavePralBooking(List<PralBooking> lst, Int64 Trans_Id)
        {
            SqlConnection _connectionString = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = _connectionString.CreateCommand();
            // Captured once, so every booking and item written in this call carries the same
            // yyyy-MM-dd HH:mm:ss Activity value.
            String strActivity = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Opened outside the try, so a connection failure propagates directly without passing
            // through the catch.
            _connectionString.Open();
            int result = 0;

            try
            {
                if (lst != null)
                {
                    if (lst.Count > 0)
                    {
                        
                        foreach (PralBooking Booking in lst)
                        {
                          
                            cmd.CommandText =
                            "MERGE INTO pral_booking a " +
                            "USING (select @CN_Number AS cn) b ON (a.cn_number=b.cn)  " +
                            "WHEN MATCHED THEN  " +
                            "UPDATE SET Trans_Id = @Trans_Id,  Express_Id = @Express_Id, Book_Date = @Book_Date, " +
                                "POSID = @POSID,  USIN = @USIN, DateTime = @DateTime, " +
                                "BuyerPNTN = @BuyerPNTN, BuyerCNIC = @BuyerCNIC, BuyerName = @BuyerName, " +
                                "BuyerPhoneNumber = @BuyerPhoneNumber, TotalBillAmount = @TotalBillAmount, TotalQuantity = @TotalQuantity, " +
                                "TotalSaleValue = @TotalSaleValue, TotalTaxCharged = @TotalTaxCharged, Discount = @Discount, " +
                                "FurtherTax = @FurtherTax, PaymentMode = @PaymentMode, RefUSIN = @RefUSIN, " +
                                "InvoiceType = @InvoiceType, InvoiceNumber = @InvoiceNumber, Code = @Code, " +
                                "Response = @Response, Errors = @Errors, sync = 0, Activity = @Activity  " +
                            "WHEN NOT MATCHED THEN  " +
                                "INSERT (Trans_Id,CN_Number, Express_Id, Book_Date, POSID, USIN, DateTime, BuyerPNTN, BuyerCNIC, BuyerName, BuyerPhoneNumber, " +
                                "TotalBillAmount, TotalQuantity, TotalSaleValue, TotalTaxCharged, Discount, FurtherTax, PaymentMode, RefUSIN, InvoiceType, " +
                                "InvoiceNumber, Code, Response, Errors, sync, Activity)  " +

                                "values (@Trans_Id,@CN_Number,@Express_Id,@Book_Date,@POSID,@USIN," +
                                "@DateTime,@BuyerPNTN,@BuyerCNIC,@BuyerName," +
                                "@BuyerPhoneNumber,@TotalBillAmount,@TotalQuantity,@TotalSaleValue," +
                                "@TotalTaxCharged,@Discount,@FurtherTax,@PaymentMode,@RefUSIN," +
                                "@InvoiceType,@InvoiceNumber,@Code,@Response,@Errors,0,@Activity);";
                            cmd.Parameters.AddWithValue("@Trans_Id", Trans_Id);
                            cmd.Parameters.AddWithValue("@CN_Number", SqlValue(Booking.CN_Number));
                            cmd.Parameters.AddWithValue("@Express_Id", SqlValue(Booking.Express_Id));
                            cmd.Parameters.AddWithValue("@Book_Date", SqlValue(Booking.Book_Date));
                            cmd.Parameters.AddWithValue("@POSID", SqlValue(Booking.POSID));
                            cmd.Parameters.AddWithValue("@USIN", SqlValue(Booking.USIN));
                            cmd.Parameters.AddWithValue("@DateTime", SqlValue(Booking.DateTime));
                            cmd.Parameters.AddWithValue("@BuyerPNTN", SqlValue(Booking.BuyerPNTN));
                            cmd.Parameters.AddWithValue("@BuyerCNIC", SqlValue(Booking.BuyerCNIC));
                            cmd.Parameters.AddWithValue("@BuyerName", SqlValue(Booking.BuyerName));
                            cmd.Parameters.AddWithValue("@BuyerPhoneNumber", SqlValue(Booking.BuyerPhoneNumber));
                            cmd.Parameters.AddWithValue("@TotalBillAmount", SqlValue(Booking.TotalBillAmount));
                            cmd.Parameters.AddWithValue("@TotalQuantity", SqlValue(Booking.TotalQuantity));
                            // Math.Round with zero digits uses banker's rounding: 12.5 becomes 12
                            // and 13.5 becomes 14.
                            cmd.Parameters.AddWithValue("@TotalSaleValue", Math.Round(Booking.TotalSaleValue, 0));
                            cmd.Parameters.AddWithValue("@TotalTaxCharged", SqlValue(Booking.TotalTaxCharged));
                            cmd.Parameters.AddWithValue("@Discount", SqlValue(Booking.Discount));
                            cmd.Parameters.AddWithValue("@FurtherTax", SqlValue(Booking.FurtherTax));
                            cmd.Parameters.AddWithValue("@PaymentMode", SqlValue(Booking.PaymentMode));
                            cmd.Parameters.AddWithValue("@RefUSIN", SqlValue(Booking.RefUSIN));
                            cmd.Parameters.AddWithValue("@InvoiceType", SqlValue(Booking.InvoiceType));
                            cmd.Parameters.AddWithValue("@InvoiceNumber", SqlValue(Booking.InvoiceNumber));
                            cmd.Parameters.AddWithValue("@Code", SqlValue(Booking.Code));
                            cmd.Parameters.AddWithValue("@Response", SqlValue(Booking.Response));
                            cmd.Parameters.AddWithValue("@Errors", SqlValue(Booking.Errors));
                            cmd.Parameters.AddWithValue("@Activity", strActivity);


                            result = cmd.ExecuteNonQuery();
                            // Cleared after each execute because the same command is rebound for
                            // the items and then for the next booking.
                            cmd.Parameters.Clear();


                            if (Booking.Items != null)
                            {
                                if (Booking.Items.Count > 0)
                                {
                                    foreach (PralItem lstItems in Booking.Items)
                                    {
                                        // Item rows are matched on ItemCode alone, not on
                                        // Trans_Id, so a code already stored under another booking
                                        // is updated in place with this Trans_Id and these
                                        // amounts. The update path stores an empty code as NULL
                                        // through NULLIF. The insert path stores the upper-cased
                                        // code, stores a zero TaxRate or SaleValue as NULL, and
                                        // writes a fixed InvoiceType of 1.
                                        cmd.CommandText =
                                        "MERGE INTO Pral_booking_items a " +
                                        "USING (select @ItemCode as ItemCode) b ON (a.ItemCode=b.ItemCode)  " +
                                        "WHEN MATCHED THEN  " +
                                            "UPDATE SET Trans_Id = @Trans_Id, ItemCode = NULLIF(@ItemCode,'')," +
                                            "ItemName = @ItemName," +
                                            "Quantity = @Quantity," +
                                            "PCTCode = @PCTCode," +
                                            "TaxRate = @TaxRate," +
                                            "SaleValue = @SaleValue," +
                                            "TotalAmount = @TotalAmount," +
                                            "TaxCharged = @TaxCharged," +
                                            "Discount = @Discount, " +
                                            "FurtherTax = @FurtherTax, " +
                                            "Sync = 0, Activity = @Activity  " +
                                        "WHEN NOT MATCHED THEN  " +
                                            "INSERT (Trans_Id, ItemCode, ItemName, Quantity, PCTCode, TaxRate, SaleValue, TotalAmount, TaxCharged, Discount, FurtherTax, InvoiceType, " +
                                            "Sync, Activity)  " +

                                            "values (@Trans_Id,@ItemCodeUpper,@ItemName,@Quantity,@PCTCode, " +
                                            "NULLIF(@TaxRate,0),NULLIF(@SaleValue,0), @TotalAmount ," +
                                            "@TaxCharged,@Discount, @FurtherTax" +
                                            " ,1,0, @Activity);";
                                        cmd.Parameters.AddWithValue("@Trans_Id", Trans_Id);
                                        cmd.Parameters.AddWithValue("@ItemCode", SqlValue(lstItems.ItemCode));
                                        // ItemCode must not be null here, because ToString on a
                                        // null reference throws; the catch then closes the
                                        // connection and rethrows.
                                        cmd.Parameters.AddWithValue("@ItemCodeUpper", lstItems.ItemCode.ToString().ToUpper());
                                        cmd.Parameters.AddWithValue("@ItemName", SqlValue(lstItems.ItemName));
                                        cmd.Parameters.AddWithValue("@Quantity", SqlValue(lstItems.Quantity));
                                        cmd.Parameters.AddWithValue("@PCTCode", SqlValue(lstItems.PCTCode));
                                        cmd.Parameters.AddWithValue("@TaxRate", SqlValue(lstItems.TaxRate));
                                        // Rounded to a whole number with banker's rounding before
                                        // storing, so 99.5 becomes 100 and 98.5 becomes 98.
                                        cmd.Parameters.AddWithValue("@SaleValue", Math.Round(lstItems.SaleValue));
                                        cmd.Parameters.AddWithValue("@TotalAmount", SqlValue(lstItems.TotalAmount));
                                        cmd.Parameters.AddWithValue("@TaxCharged", SqlValue(lstItems.TaxCharged));
                                        cmd.Parameters.AddWithValue("@Discount", SqlValue(lstItems.Discount));
                                        cmd.Parameters.AddWithValue("@FurtherTax", SqlValue(lstItems.FurtherTax));
                                        cmd.Parameters.AddWithValue("@Activity", strActivity);

                                        result = cmd.ExecuteNonQuery();
                                        cmd.Parameters.Clear();
                                    }
                                }
                            }
                            


                        }

                    }
                }

                

                // result holds the count from the last ExecuteNonQuery only. That is the last
                // item's MERGE when the last booking has items, and otherwise that booking's own
                // MERGE.
                if (result > 0)
                {
                    _connectionString.Close();
                    return true;
                }
                else
                {
                    _connectionString.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                _connectionString.Close();               
                throw ex;
            }
        }

        //------------------ PRAL BOOKING
        public List<PralBooking> getPendingPralBooking()
        {
            // Returns every pral_booking row with sync = 0 as a PralBooking, in the order the
            // reader yields them, or an empty list when none are pending. A NULL in any numeric
            // column reaches Convert as an empty string and throws a FormatException, which
            // propagates to the caller.
            SqlConnection _connectionString = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = _connectionString.CreateCommand();
            try
            {

                _connectionString.Open();
                cmd.CommandText = "select * from pral_booking where sync = 0";
                SqlDataReader rdr = cmd.ExecuteReader();

                List<PralBooking> lstPral = new List<PralBooking>();
                while (rdr.Read())
                {
                    PralBooking oPralBooking = new PralBooking();
                    oPralBooking.Trans_Id = Convert.ToInt32(rdr["Trans_Id"].ToString());
                    oPralBooking.Express_Id = Convert.ToInt32(rdr["Express_Id"].ToString());
                    oPralBooking.CN_Number = rdr["CN_Number"].ToString();
                    oPralBooking.DateTime = rdr["DateTime"].ToString();
                    oPralBooking.POSID = Convert.ToInt32(rdr["PosId"].ToString());
                    oPralBooking.Access_Code = rdr["Access_Code"].ToString();
                    oPralBooking.USIN = rdr["USIN"].ToString();
                    oPralBooking.BuyerPNTN = rdr["BuyerPNTN"].ToString();
                    oPralBooking.BuyerCNIC = rdr["BuyerCNIC"].ToString();
                    oPralBooking.BuyerName = rdr["BuyerName"].ToString();
                    oPralBooking.BuyerPhoneNumber = rdr["BuyerPhoneNumber"].ToString();
                    oPralBooking.TotalBillAmount = Convert.ToDouble(rdr["TotalBillAmount"].ToString());
                    oPralBooking.TotalQuantity = Convert.ToDouble(rdr["TotalQuantity"].ToString());
                    oPralBooking.TotalSaleValue = Convert.ToDouble(rdr["TotalSaleValue"].ToString());
                    oPralBooking.TotalTaxCharged = Convert.ToDouble(rdr["TotalTaxCharged"].ToString());
                    oPralBooking.Discount = Convert.ToDouble(rdr["Discount"].ToString());
                    oPralBooking.FurtherTax = Convert.ToDouble(rdr["FurtherTax"].ToString());
                    oPralBooking.PaymentMode = Convert.ToInt32(rdr["PaymentMode"].ToString());
                    oPralBooking.RefUSIN = rdr["RefUSIN"].ToString();
                    oPralBooking.InvoiceType = Convert.ToInt32(rdr["InvoiceType"].ToString());

                    oPralBooking.InvoiceNumber = rdr["InvoiceNumber"].ToString();
                    oPralBooking.Code = rdr["Code"].ToString();
                    oPralBooking.Response = rdr["Response"].ToString();
                    oPralBooking.Errors = rdr["Errors"].ToString();

                    lstPral.Add(oPralBooking);
                }
                _connectionString.Close();
                return lstPral;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Marks as synced the pral_booking row whose cn_number equals the argument. Returns true
        /// even when no row matches. Any exception, including a connection failure, is swallowed
        /// and reported as false.
        /// </summary>
        public bool UpdatePralBookingSyncStatus(string cn_lst)
        {
            try
            {
                SqlConnection _connectionString = new SqlConnection(GlobalVariables.connString);
                SqlCommand cmd = _connectionString.CreateCommand();
                _connectionString.Open();
                cmd.CommandText = "update pral_booking set Sync=1 where cn_number = @cn_number;";
                cmd.Parameters.AddWithValue("@cn_number", SqlValue(cn_lst));
                int result = cmd.ExecuteNonQuery();
                _connectionString.Close();
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        //------------------  ITEM
        public List<PralItem> getPendingPralBookingItems()
        {
            SqlConnection _connectionString = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = _connectionString.CreateCommand();
            try
            {

                _connectionString.Open();
                cmd.CommandText = "select * from pral_booking_items where sync = 0";
                SqlDataReader rdr = cmd.ExecuteReader();

                List<PralItem> lstPralItems = new List<PralItem>();
                while (rdr.Read())
                {
                    PralItem oPralItem = new PralItem();
                    oPralItem.Quantity= Convert.ToDouble(rdr["Quantity"].ToString());

                    oPralItem.ItemCode = rdr["ItemCode"].ToString();
                    oPralItem.ItemName = rdr["ItemName"].ToString();
                    oPralItem.PCTCode = rdr["PCTCode"].ToString();
                    oPralItem.TaxRate= Convert.ToDouble(rdr["TaxRate"].ToString());
                    oPralItem.SaleValue= Convert.ToDouble(rdr["SaleValue"].ToString());
                    oPralItem.TotalAmount = Convert.ToDouble(rdr["TotalAmount"].ToString());
                    oPralItem.TaxCharged = Convert.ToDouble(rdr["TaxCharged"].ToString());
                    oPralItem.Discount = Convert.ToDouble(rdr["Discount"].ToString());
                    oPralItem.FurtherTax = Convert.ToDouble(rdr["FurtherTax"].ToString());
                    oPralItem.RefUSIN = rdr["RefUSIN"].ToString();
                    oPralItem.InvoiceType = Convert.ToInt32(rdr["InvoiceType"].ToString());

                    lstPralItems.Add(oPralItem);
                }
                _connectionString.Close();
                return lstPralItems;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Follows the same contract as UpdatePralBookingSyncStatus but matches on itemcode, so
        /// every item row with that code is marked synced.
        /// </summary>
        public bool UpdatePralItemSyncStatus(string cn_lst)
        {
            try
            {
                SqlConnection _connectionString = new SqlConnection(GlobalVariables.connString);
                SqlCommand cmd = _connectionString.CreateCommand();
                _connectionString.Open();
                cmd.CommandText = "update pral_booking_items set Sync=1 where itemcode = @itemcode;";
                cmd.Parameters.AddWithValue("@itemcode", SqlValue(cn_lst));
                int result = cmd.ExecuteNonQuery();
                _connectionString.Close();
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }


    }
}
