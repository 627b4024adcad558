/*
 * Checks and updates discount campaigns through a remote web API, and saves batches of courier
 * bookings to SQL Server. The two campaign methods first send a GET to a fixed address to learn
 * the host to use, then POST to a campaign endpoint on that host. saveBookings writes each booking
 * and its detail rows inside one transaction, with every row in the batch sharing one transaction
 * id. When a POS id is given, it also fetches an invoice record per booking and saves them all
 * after the commit. The classes share no fields; each method opens its own connection from
 * GlobalVariables.connString.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace eDAL
{
    public partial class BookingHelper
    {
        /// <summary>
        /// Returns a code or a discount for the given campaign serial number and product. -3 means
        /// the serial already appears in booking_info, -1 means the campaign has expired, -2 means
        /// the product is not covered, and -5 means an exception occurred. Otherwise it returns the
        /// first campaign entry's DISCOUNT. It returns 0 when the service sends an empty list or
        /// either HTTP call does not succeed. Callers must therefore tell negative codes apart from
        /// real discounts.
        /// </summary>
        public async Task<double> CheckCampaign(string sno, int productID)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            HttpClient client = new HttpClient();
            try
            {
                // Stays 0 unless a later branch sets it, so a failed GET or POST returns 0 rather
                // than an error code.
                double discount_percent = 0;
                connection.Open();
                // A null serial is sent as an empty string, so the database lookup still runs.
                command.CommandText = "SELECT * FROM  booking_info WHERE Sno=@Sno";
                command.Parameters.AddWithValue("@Sno", sno ?? "");
                SqlDataReader sqlDataReader = command.ExecuteReader();
                DataTable dataTable = new DataTable("COURIER");
                dataTable.Load(sqlDataReader);
                // Any matching row means this serial has already been used on a booking, so the
                // remote service is never called.
                if (dataTable.Rows.Count > 0)
                {
                    discount_percent = -3;
                    return discount_percent;
                }

                // This GET only finds the host. The later POST goes to whatever host served this
                // response.
                HttpResponseMessage response = client.GetAsync("https://courierweb.example").Result;
                if (response.IsSuccessStatusCode)
                {
                    // RequestMessage is the request that produced the response. If the handler
                    // followed a redirect, this gives the final host rather than the one in the
                    // fixed address.
                    var host = response.RequestMessage.RequestUri.Host;
                    // The serial travels as a JSON string in the body, and the query string's code
                    // value is left empty.
                    response = await client.PostAsJsonAsync("https://"+ host + "/galdenix/api/Compaign/CheckCompaign?code=", sno).ConfigureAwait(continueOnCapturedContext: false);
                    if (response.IsSuccessStatusCode)
                    {
                        string responses = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                        var contentsG = responses;
                        // Each branch below first checks Count, but a body of literal null yields
                        // a null list. Reading Count on it then throws, and the method returns -5.
                        List<Compaign> ListCompaigns = JsonConvert.DeserializeObject<List<Compaign>>(contentsG);
                        // Only the first entry's expiry decides this. For example, if entry 0
                        // expired yesterday and entry 1 is still valid, the result is -1.
                        if (ListCompaigns.Count > 0 && Convert.ToDateTime(ListCompaigns[0].EXPIRY_DATE) < DateTime.Now)
                        {
                            discount_percent = -1;
                        }
                        else if (ListCompaigns.Count > 0 && ListCompaigns.Where(x => x.PRODUCT_ID == productID).Count() == 0)
                        {
                            // Reached when no entry at all has PRODUCT_ID equal to productID. One
                            // match anywhere in the list lets control fall through to the
                            // discount.
                            discount_percent = -2;
                        }
                        else if (ListCompaigns.Count > 0)
                        {
                            // The discount comes from entry 0 even when the product matched a
                            // later entry. For example, entries [{PRODUCT_ID 4, DISCOUNT 10},
                            // {PRODUCT_ID 7, DISCOUNT 15}] with productID 7 return 10.
                            discount_percent = ListCompaigns[0].DISCOUNT;
                        }
                        else
                        {
                            // An empty list means no campaign matched the serial, so no discount
                            // applies.
                            discount_percent = 0;
                        }
                        client.Dispose();
                    }
                }
                return discount_percent;
            }
            catch (Exception ex)
            {
                client.Dispose();
                // Any failure ends here, including a database error, a network error, bad JSON, or
                // a date that Convert.ToDateTime cannot parse. All of them collapse into the
                // single code -5.
                return -5;
            }
            finally
            {
                connection.Dispose();
            }
        }

        /// <summary>
        /// Sends the campaign model as JSON to the update endpoint on the host found by the same
        /// GET used in CheckCampaign. Returns true only when both requests report a success status.
        /// A failure, or any exception, returns false with no detail.
        /// </summary>
        public async Task<bool> UpdateCampaign(CompaignModel model)
        {
            HttpClient client = new HttpClient();
            try
            {
                double discount_percent = 0;
                HttpResponseMessage response = client.GetAsync("https://courierweb.example").Result;
                if (response.IsSuccessStatusCode)
                {
                    var host = response.RequestMessage.RequestUri.Host;
                    response = await client.PostAsJsonAsync("https://" + host + "/galdenix/api/Compaign/UpdateCompaign", model).ConfigureAwait(continueOnCapturedContext: false);
                    if (response.IsSuccessStatusCode)
                    {
                        client.Dispose();
                        // A success status is the only check; the response body is not read.
                        return true;
                    }

                }
                return false;
            }
            catch (Exception ex)
            {
                client.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Saves every booking in lst in one transaction and returns whether the last statement
        /// executed affected any rows. When pos_id is above zero, it also requests an invoice
        /// record for each booking before its rows are written. Those records are saved after the
        /// commit. Database errors roll back the transaction and are rethrown to the caller rather
        /// than returned as false.
        /// </summary>
        public async Task<bool> saveBookings(List<Booking> lst,long pos_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            int intResult = 0;
            connection.Open();
            // All inserts and merges below run in this transaction, so a failure on any booking
            // undoes the whole batch.
            SqlTransaction transaction = connection.BeginTransaction();

            try
            {
                int max_Trans_Id = 0;
                command.Transaction = transaction;
                // UPDLOCK with HOLDLOCK keeps the lock on the range until commit. A concurrent
                // call must then wait here instead of reading the same maximum and reusing the id.
                command.CommandText = "SELECT ISNULL(max(trans_id),0) as trn_id from DISCOUNT_BOOKING_DETAIL WITH (UPDLOCK, HOLDLOCK)";
                max_Trans_Id = Convert.ToInt32(command.ExecuteScalar());
                // One id for the whole batch. For example, an empty table gives ISNULL(...)=0, so
                // every booking in this call gets Trans_Id 1.
                max_Trans_Id++;
                PralHelper pralHelper = new PralHelper();
                List<PralBooking> ListPralBooking= new List<PralBooking>();
                foreach (var item in lst)
                {
                    // The invoice record is built only for a positive POS id. Booking rows are
                    // written either way.
                    if (pos_id > 0)
                    {
                        List<PralItem> pralItems = new List<PralItem>();
                        PralItem pralItem;
                        
                        
                            pralItem = new PralItem();
                            pralItem.ItemCode = item.CN_NUMBER;
                            pralItem.ItemName = item.Item;
                            pralItem.Quantity = item.PCS;
                            pralItem.PCTCode = "00000000";
                            pralItem.TaxRate = item.Gst_Per;
                            pralItem.SaleValue = item.Net_Amount;
                            pralItem.TotalAmount = item.Gross_Amount;
                            pralItem.TaxCharged = item.Gst_Amount;
                            pralItem.Discount = item.Discount_Amount;
                            pralItem.FurtherTax = 0;
                            pralItem.InvoiceType = 1;
                            pralItem.RefUSIN = null;
                        
                        
                        pralItems.Add(pralItem);
                        Pral pral = new Pral();
                        pral.POSID = pos_id;
                        // Every request carries the same USIN text and exactly one item built from
                        // this booking.
                        pral.USIN = "USIN0";
                        pral.DateTime = item.Book_Date +" "+ item.Book_Time;
                        pral.BuyerPNTN = item.Ntn_From;
                        pral.BuyerCNIC = item.Cnic_From;
                        pral.BuyerName = item.Name_from;
                        pral.BuyerPhoneNumber = item.Ph_From;
                        pral.TotalBillAmount = item.Gross_Amount;
                        pral.TotalQuantity = item.PCS;
                        pral.TotalSaleValue = item.Net_Amount;
                        pral.TotalTaxCharged = item.Gst_Amount;
                        pral.Discount = item.Discount_Amount;
                        pral.FurtherTax = 0;
                        pral.PaymentMode = 1;
                        pral.RefUSIN = null;
                        pral.InvoiceType = 1;
                        pral.Items = pralItems;
                        // This awaits an external call while the transaction and its locks stay
                        // open. A slow response therefore holds up other callers waiting on the
                        // trans_id lock.
                        PralBooking pralBooking = await pralHelper.getPRALInvoiceNumber(pral).ConfigureAwait(continueOnCapturedContext: false);
                        // The fields returned by the invoice call are overwritten here with this
                        // batch's values. The invoice call supplies the rest of the object.
                        pralBooking.Trans_Id = max_Trans_Id;
                        pralBooking.Express_Id = item.Express_Id;
                        pralBooking.CN_Number = item.CN_NUMBER;
                        pralBooking.Book_Date = item.Book_Date + " " + item.Book_Time;
                        pralBooking.POSID = pos_id;
                        pralBooking.USIN = "USIN0";
                        pralBooking.DateTime = item.Book_Date + " " + item.Book_Time;
                        pralBooking.BuyerPNTN = item.Ntn_From;
                        pralBooking.BuyerCNIC = item.Cnic_From;
                        pralBooking.BuyerName = item.Name_from;
                        pralBooking.BuyerPhoneNumber = item.Ph_From;
                        pralBooking.TotalBillAmount = item.Gross_Amount;
                        pralBooking.TotalQuantity = item.PCS;
                        pralBooking.TotalSaleValue = item.Net_Amount;
                        pralBooking.TotalTaxCharged = item.Gst_Amount;
                        pralBooking.Discount = item.Discount_Amount;
                        pralBooking.FurtherTax = 0;
                        pralBooking.PaymentMode = 1;
                        pralBooking.RefUSIN = null;
                        pralBooking.InvoiceType = 1;
                        pralBooking.Items = pralItems;
                        ListPralBooking.Add(pralBooking);

                    }
                    // lut is the current local time as milliseconds since the Unix epoch. It is
                    // stored as a string.
                    TimeSpan time_to_date = DateTime.Now - new DateTime(1970, 1, 1);
                    long timeStamp1 = (long)time_to_date.TotalMilliseconds;

                    // The command object is reused for every statement, so its parameters must be
                    // cleared before each new set is added.
                    command.Parameters.Clear();
                    command.CommandText = "INSERT INTO booking_info " +
            "(CN_NUMBER, book_type_code, Book_date, Book_Time, cour_id, cour_name, name_to, add_To, ph_To, mobile_To, name_from, add_From, ph_From, mobile_From, Item, dec_value, insurance_value, Hight, width, length, dim_Weight, weight, pcs, rate, extras, amount, client_id, shipment_type_id, area_id, dest_city_id, user_id, station_id, sync, status, lut, Sno, express_id, express_name, flyer_no, account_no, is_manual, Cnic_From, Ntn_From, Discount, Gst, Issue_Date, Remarks, Net_Amount, Gross_Amount, Insurance_Amount, Gst_Per, mtd_amount, Is_Discount) " +
                "VALUES " +
                "(@CN_NUMBER, @book_type_code, @Book_date, @Book_Time, @cour_id, @cour_name, @name_to, @add_To, @ph_To, @mobile_To, @name_from, @add_From, @ph_From, @mobile_From, @Item, @dec_value, @insurance_value, @Hight, @width, @length, @dim_Weight, @weight, @pcs, @rate, @extras, @amount, @client_id, @shipment_type_id, @area_id, @dest_city_id, @user_id, @station_id, 0, 'RC', @lut, @Sno, @express_id, @express_name, @flyer_no, @account_no, 1 , @Cnic_From, @Ntn_From, @Discount, @Gst, @Issue_Date, @Remarks, @Net_Amount, @Gross_Amount, @Insurance_Amount, @Gst_Per, @mtd_amount, @Is_Discount)";
                    command.Parameters.AddWithValue("@CN_NUMBER", (object)item.CN_NUMBER ?? "");
                    command.Parameters.AddWithValue("@book_type_code", (object)item.Shipment_Type ?? "");
                    command.Parameters.AddWithValue("@Book_date", (object)item.Book_Date ?? "");
                    command.Parameters.AddWithValue("@Book_Time", (object)item.Book_Time ?? "");
                    command.Parameters.AddWithValue("@cour_id", (object)item.Cour_Id ?? "");
                    command.Parameters.AddWithValue("@cour_name", (object)item.Cour_Name ?? "");
                    // These fields have quotes and semicolons replaced by spaces, and they are not
                    // null-guarded like the others. A null name, address, item or flyer number
                    // throws here and rolls back the batch.
                    command.Parameters.AddWithValue("@name_to", item.Name_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    command.Parameters.AddWithValue("@add_To", item.Add_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    command.Parameters.AddWithValue("@ph_To", (object)item.Ph_To ?? "");
                    command.Parameters.AddWithValue("@mobile_To", (object)item.Mobile_To ?? "");
                    command.Parameters.AddWithValue("@name_from", item.Name_from.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    command.Parameters.AddWithValue("@add_From", item.Add_From.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    command.Parameters.AddWithValue("@ph_From", (object)item.Ph_From ?? "");
                    command.Parameters.AddWithValue("@mobile_From", (object)item.Mobile_From ?? "");
                    command.Parameters.AddWithValue("@Item", item.Item.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    command.Parameters.AddWithValue("@dec_value", item.Dec_Value);
                    command.Parameters.AddWithValue("@insurance_value", item.Insurance_Value);
                    command.Parameters.AddWithValue("@Hight", item.Hight);
                    command.Parameters.AddWithValue("@width", item.Width);
                    command.Parameters.AddWithValue("@length", item.Length);
                    command.Parameters.AddWithValue("@dim_Weight", item.Dim_Weight);
                    command.Parameters.AddWithValue("@weight", item.Weight);
                    command.Parameters.AddWithValue("@pcs", item.PCS);
                    command.Parameters.AddWithValue("@rate", item.Rate);
                    command.Parameters.AddWithValue("@extras", item.Vas);
                    command.Parameters.AddWithValue("@amount", item.Amount);
                    command.Parameters.AddWithValue("@client_id", (object)item.Client_Id ?? "");
                    command.Parameters.AddWithValue("@shipment_type_id", item.Shipment_Type_Id);
                    command.Parameters.AddWithValue("@area_id", item.Area_Id);
                    command.Parameters.AddWithValue("@dest_city_id", (object)item.Dest_City_Id ?? "");
                    command.Parameters.AddWithValue("@user_id", (object)item.User_Id ?? "");
                    command.Parameters.AddWithValue("@station_id", (object)item.Station_Id ?? "");
                    // sync, status and is_manual are fixed in the SQL text as 0, 'RC' and 1, so
                    // they take no parameters.
                    command.Parameters.AddWithValue("@lut", timeStamp1.ToString());
                    command.Parameters.AddWithValue("@Sno", (object)item.Sno ?? "");
                    command.Parameters.AddWithValue("@express_id", item.Express_Id);
                    command.Parameters.AddWithValue("@express_name", (object)item.Express_Name ?? "");
                    command.Parameters.AddWithValue("@flyer_no", item.Flyer_No.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    command.Parameters.AddWithValue("@account_no", (object)item.Account_No ?? "");
                    command.Parameters.AddWithValue("@Cnic_From", (object)item.Cnic_From ?? "");
                    command.Parameters.AddWithValue("@Ntn_From", (object)item.Ntn_From ?? "");
                    command.Parameters.AddWithValue("@Discount", item.Discount_Amount);
                    command.Parameters.AddWithValue("@Gst", item.Gst_Amount);
                    command.Parameters.AddWithValue("@Issue_Date", (object)item.Book_Date ?? "");
                    command.Parameters.AddWithValue("@Remarks", (object)item.Remarks ?? "");
                    command.Parameters.AddWithValue("@Net_Amount", item.Net_Amount);
                    command.Parameters.AddWithValue("@Gross_Amount", item.Gross_Amount);
                    command.Parameters.AddWithValue("@Insurance_Amount", item.Insurance_Amount);
                    command.Parameters.AddWithValue("@Gst_Per", item.Gst_Per);
                    command.Parameters.AddWithValue("@mtd_amount", item.Mtd_Amount);
                    command.Parameters.AddWithValue("@Is_Discount", item.Is_Discount);
                    // intResult is overwritten by each later statement. The final true/false
                    // reflects only the last statement run for the last booking.
                    intResult = command.ExecuteNonQuery();          //Executes the commands
                    command.Parameters.Clear();

                    // A null or empty value-added-service list skips this block. A null CN_Number
                    // on an entry would throw at the ToUpper call below.
                    if (item.ListVasBooking != null)
                    {
                        if (item.ListVasBooking.Count > 0)
                        {
                            foreach (VasBooking objVas in item.ListVasBooking)
                            {
                                // The merge matches on CN number and service id. An update turns a
                                // zero id or an empty code into NULL. An insert stores the CN
                                // number in upper case.
                                command.Transaction = transaction;
                                command.CommandText = "MERGE INTO Vas_Booking_Detail a" +
                        " USING (select @CN_Number as CN_Number, @Vas_Id AS Vas_Id) b" +
                        " ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)" +
                        " WHEN MATCHED THEN " +
                        " UPDATE SET Vas_Id = NULLIF(@Vas_Id,0), Vas_Code = NULLIF(@Vas_Code,''), Vas_Amount =ISNULL(@Vas_Amount,0), Sync = 0, Activity = @Activity" +
                        " WHEN NOT MATCHED THEN " +
                        " INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount, Activity) " +
                        " values(@CN_Number_Upper,@Vas_Id,@Vas_Code,ISNULL(@Vas_Amount,0),@Activity);";
                                command.Parameters.AddWithValue("@CN_Number", (object)objVas.CN_Number ?? "");
                                command.Parameters.AddWithValue("@Vas_Id", objVas.Vas_Id);
                                command.Parameters.AddWithValue("@Vas_Code", (object)objVas.Vas_Code ?? "");
                                command.Parameters.AddWithValue("@Vas_Amount", objVas.Vas_Amount);
                                command.Parameters.AddWithValue("@Activity", (object)item.Activity ?? "");
                                command.Parameters.AddWithValue("@CN_Number_Upper", objVas.CN_Number.ToString().ToUpper());
                                intResult = command.ExecuteNonQuery();
                                command.Parameters.Clear();
                            }
                        }
                    }

                    // The time-definite detail row is written only when its amount is positive,
                    // and there is at most one row per CN number.
                    if (item.Mtd_Amount > 0)
                    {
                        command.Transaction = transaction;
                        command.CommandText = "MERGE INTO Mtd_Booking_Detail a" +
                        " USING (select @CN_Number as CN_Number) b" +
                        " ON (a.CN_Number=b.CN_Number)" +
                        " WHEN MATCHED THEN " +
                        " UPDATE SET Mtd_Time_Id = NULLIF(@Mtd_Id,0), Mtd_Code = NULLIF(@Mtd_Code,''), Mtd_Date = NULLIF(@Mtd_Date,''),  Mtd_Amount =ISNULL(@Mtd_Amount,0), Sync = 0, Activity = @Activity" +
                        " WHEN NOT MATCHED THEN " +
                        " INSERT (CN_Number,Mtd_Time_Id, Mtd_Code,Mtd_Date, Mtd_Amount, Activity) " +
                        " values(@CN_Number_Upper,@Mtd_Id,@Mtd_Code,@Mtd_Date, ISNULL(@Mtd_Amount,0), @Activity);";
                        command.Parameters.AddWithValue("@CN_Number", (object)item.CN_NUMBER ?? "");
                        command.Parameters.AddWithValue("@Mtd_Id", item.Mtd_Id);
                        command.Parameters.AddWithValue("@Mtd_Code", (object)item.Mtd_Code ?? "");
                        command.Parameters.AddWithValue("@Mtd_Date", (object)item.Mtd_Date ?? "");
                        command.Parameters.AddWithValue("@Mtd_Amount", item.Mtd_Amount);
                        command.Parameters.AddWithValue("@Activity", (object)item.Activity ?? "");
                        command.Parameters.AddWithValue("@CN_Number_Upper", item.CN_NUMBER.ToString().ToUpper());
                        intResult = command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }

                    // A discount row is written for every booking, even when it has no discount,
                    // and it carries the batch's Trans_Id. An existing row for the CN number is
                    // updated and its Sync is reset to 0.
                    string query = "MERGE INTO DISCOUNT_BOOKING_DETAIL a" +
                        " USING (select @CN_NUMBER as CN_NUMBER) b" +
                        " ON (a.CN_NUMBER=b.CN_NUMBER)" +
                        " WHEN MATCHED THEN " +
                        " UPDATE SET DISCOUNT_CODE = @DISCOUNT_CODE ,DISCOUNT_TYPE= @DISCOUNT_TYPE ,DISCOUNT_AMOUNT= @DISCOUNT_AMOUNT,Trans_Id= @Trans_Id,Activity= @Activity,Sync= '0' WHEN NOT MATCHED THEN " +
                        " INSERT ([CN_NUMBER],[DISCOUNT_CODE],[DISCOUNT_TYPE],[DISCOUNT_AMOUNT],[Trans_Id],[Activity]) VALUES"+
                        "(@CN_NUMBER,@DISCOUNT_CODE,@DISCOUNT_TYPE,@DISCOUNT_AMOUNT,@Trans_Id, @Activity); ";
                    command.CommandText = query;
                    command.Parameters.AddWithValue("@CN_NUMBER", (object)item.CN_NUMBER ?? "");
                    command.Parameters.AddWithValue("@DISCOUNT_CODE", (object)item.Discount_Code ?? "");
                    command.Parameters.AddWithValue("@DISCOUNT_TYPE", (object)item.Discount_Type ?? "");
                    command.Parameters.AddWithValue("@DISCOUNT_AMOUNT", item.Discount_Amount);
                    command.Parameters.AddWithValue("@Trans_Id", max_Trans_Id);
                    command.Parameters.AddWithValue("@Activity", (object)item.Activity ?? "");
                    intResult = command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    // VolumetricWeight must not be null, or this throws. Each entry is keyed by CN
                    // and a 1-based position, so a second call with fewer entries leaves the
                    // higher positions untouched.
                    for (int i = 0; i < item.VolumetricWeight.Count; i++)
                    {
                        // An update turns zero dimensions into NULL, while an insert stores them
                        // as given.
                        command.CommandText = "MERGE INTO VolWeight a USING (select @CN as CN) b " +
                        " ON (a.CN=b.CN and a.Sno=@Sno)" +
                        " WHEN MATCHED THEN " +
                        " UPDATE SET Length = NULLIF(@Length,0), Width = NULLIF(@Width,0), Height =NULLIF(@Height,0), VolWeight =NULLIF(@VolWeight,0)  WHEN NOT MATCHED THEN " +
                        " INSERT (CN,Sno, Length, Width,Height,VolWeight,Sync) " +
                        " VALUES " +
                        " (@CN,@Sno,@Length,@Width,@Height,@VolWeight,0);";
                        command.Parameters.AddWithValue("@CN", (object)item.CN_NUMBER ?? "");
                        command.Parameters.AddWithValue("@Sno", i + 1);
                        command.Parameters.AddWithValue("@Length", item.VolumetricWeight[i].Length);
                        command.Parameters.AddWithValue("@Width", item.VolumetricWeight[i].Width);
                        command.Parameters.AddWithValue("@Height", item.VolumetricWeight[i].Height);
                        command.Parameters.AddWithValue("@VolWeight", item.VolumetricWeight[i].Weight);
                        intResult = command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }

                }
                // All booking rows become permanent here, before the invoice records are saved.
                transaction.Commit();
                if (pos_id>0)
                {
                    // This runs outside the transaction, using the same trans id. If it throws,
                    // the bookings stay committed and the exception still reaches the catch.
                    pralHelper.SavePralBooking(ListPralBooking, max_Trans_Id);
                }
                // An empty lst skips the loop, commits nothing, leaves intResult at 0, and returns
                // false.
                if (intResult > 0)
                {
                    
                    connection.Close();
                    return true;
                }
                else
                {
                    // After Commit, the transaction's Connection is null, so this guard skips the
                    // rollback and the committed rows remain.
                    if (transaction.Connection != null) transaction.Rollback();
                    connection.Close();
                    return false;
                }

                
            }
            catch (Exception ex)
            {
                // The rollback runs only if the transaction is still active. It is skipped when
                // the exception came after the commit. The exception is then rethrown to the
                // caller.
                if (transaction.Connection != null) transaction.Rollback();
                connection.Close();
                throw ex;
            }
        }

    }
}
