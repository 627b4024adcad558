/*
 * Saves edited bookings and their detail rows to SQL Server, and fetches update links and courier
 * data. getAllAppUpdateUrls reads active update-link rows from a MySQL server. SaveBookingAsync
 * writes each booking's update, extra-service rows, Mtd row, discount row and volumetric-weight
 * rows in one transaction. When a point-of-sale id is given, it also requests an invoice through
 * PralHelper and saves the replies locally after the commit. GetCourierName and
 * SaveCourierCategories read or rebuild the COURIER table, calling a portal web service on the
 * host that a probe request reached. getBookingCost reads a per-product amount out of a booking's
 * JSON Discount column; each method opens its own connection and shares only the connection
 * strings in GlobalVariables.
 */
namespace eDAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using Dapper;
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using MySql.Data.MySqlClient;

    public partial class BookingHelper
    {

        /// <summary>
        /// Builds one UpdateModel per row with is_active = 1 and returns an empty list when none
        /// match. city_id is converted through its string form, so a NULL or non-numeric city_id
        /// throws a FormatException, which the catch rethrows.
        /// </summary>
        public List<UpdateModel> getAllAppUpdateUrls()
        {
            try
            {
                MySqlConnection MySqlCon = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
                MySqlCommand MySqlCom = MySqlCon.CreateCommand();
              
                List<UpdateModel> Res = new List<UpdateModel>();

                MySqlCon.Open();
                MySqlCom.CommandText = "select * from elrolia_int.rms_update where is_active = 1";
                MySqlDataReader DR = MySqlCom.ExecuteReader();

                while (DR.Read())
                {
                    UpdateModel rms_url = new UpdateModel();
                    rms_url.rms_app_link= DR["rms_app_link"].ToString() ;
                    rms_url.app_updater_link = DR["app_updater_link"].ToString();
                    rms_url.City_Id = Convert.ToInt32(DR["city_id"].ToString());
                    rms_url.app_ver = DR["app_ver"].ToString();
                    Res.Add(rms_url);
                    // Pumps pending window messages between rows, so a form calling this on its UI
                    // thread keeps repainting while the reader is drained.
                    Application.DoEvents();
                }

                return Res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces null with an empty string and returns any other value unchanged, so every
        /// parameter gets a value. For example, a null Remarks is bound as '' and a Rate of 12.5
        /// stays 12.5. The MERGE statements below wrap some codes in NULLIF(...,'') to turn that ''
        /// back into NULL.
        /// </summary>
        private static object ToDbValue(object value)
        {
            return value ?? "";
        }

        /// <summary>
        /// Returns true only when the transaction commits and the last statement reported rows. It
        /// returns false after a rollback if any booking's update matched nothing, and rethrows
        /// after a rollback on any exception. The invoice request is awaited while the transaction
        /// is still open, so its locks are held until every reply arrives.
        /// </summary>
        public async Task<bool> SaveBookingAsync(List<Booking> lst, long pos_id )
        {
            try
            {
                SqlConnection con = new SqlConnection(GlobalVariables.connString);
                SqlCommand com = con.CreateCommand();

                int Res = 0;

                con.Open();

                SqlTransaction tran = con.BeginTransaction();
                try
                {
                    int trn_id1 = 0;
                    com.Transaction = tran;
                    // UPDLOCK with HOLDLOCK keeps the read locked until commit or rollback, so a
                    // second saver running the same query waits. The next id is the current
                    // maximum plus one: a maximum of 41 gives 42, and an empty table gives 1.
                    // Every booking in this batch shares that id.
                    com.CommandText = "SELECT ISNULL(max(trans_id),0) as trn_id from DISCOUNT_BOOKING_DETAIL WITH (UPDLOCK, HOLDLOCK)";
                    trn_id1 = Convert.ToInt32(com.ExecuteScalar());
                    trn_id1++;
                    PralHelper ph = new PralHelper();
                    List<PralBooking> PBookingLst = new List<PralBooking>();
                    // With an empty list the loop does not run, Res stays 0, an empty transaction
                    // commits and the method returns false.
                    foreach (Booking b in lst)                                                
                    {
                        // The same command object runs every statement in the transaction, so
                        // parameters from the previous statement must be cleared before new ones
                        // are added.
                        com.Parameters.Clear();
                        // The status!='DL' filter leaves those bookings unchanged. When this update
                        // matches no row, the whole batch is rolled back and false is returned.
                        com.CommandText = "update booking_info set Book_date=@Book_Date" +
                                ", Book_Time=@Book_Time" +
                                ",Cour_id=@Cour_Id" +
                                ",Cour_name=@Cour_Name" +
                                ",name_to=@Name_To" +
                                ", add_To=@Add_To" +
                                ",ph_To=@Ph_To" +
                                ", mobile_To=@Mobile_To" +
                                ",name_from=@Name_From" +
                                ", add_From=@Add_From" +
                                ",ph_From=@Ph_From" +
                                ", mobile_From=@Mobile_From" +
                                ", Item=@Item" +
                                ", dec_value=@Dec_Value" +
                                ",insurance_value=@Insurance_Value" +
                                ",Hight=@Hight" +
                                ",width=@Width" +
                                ",length=@Length" +
                                ",dim_weight=@Dim_Weight" +
                                ",weight=@Weight" +
                                ",rate=@Rate" +
                                ",extras=@Vas" +
                                ",amount=@Amount" +
                                ",client_id=@Client_Id" +
                                ",user_id=@User_Id" +
                                ",station_id=@Station_Id" +
                                ",shipment_type_id=@Shipment_Type_Id" +
                                ",area_id=@Area_Id" +
                                ",dest_city_id=@Dest_City_Id" +
                                ",status=@Status" +
                                ",Pcs= @PCS" +
                                ",sync=0 " +
                                ",Sno=@Sno" +
                                ",LeopardName=@LeopardName" +
                                ",LeopardCode=@LeopardCode" +
                                ",Flyer_No=@Flyer_No" +
                                ",account_no=@Account_No" +
                                ",Discount=@Discount" +
                                ",cnic_from=@Cnic_From" +
                                ",ntn_from=@Ntn_From" +
                                ", gst_per = @Gst_Per" +
                                ",gst = @Gst_Amount" +
                                ",insurance_amount = @Insurance_Amount" +
                                ",is_manual = @IsManual" +
                                ",remarks = @Remarks" +
                                ",Net_Amount = @Net_Amount" +
                                ",Gross_Amount = @Gross_Amount" +
                                ",Mtd_Amount = @Mtd_Amount" +
                                ", Is_Discount = @Is_Discount" +
                               "   where cn_number=@CN_NUMBER and status!='DL';";

                        com.Parameters.AddWithValue("@Book_Date", ToDbValue(b.Book_Date));
                        com.Parameters.AddWithValue("@Book_Time", ToDbValue(b.Book_Time));
                        com.Parameters.AddWithValue("@Cour_Id", ToDbValue(b.Cour_Id));
                        com.Parameters.AddWithValue("@Cour_Name", ToDbValue(b.Cour_Name));
                        // Name, address, item and flyer text have quotes and semicolons replaced
                        // with spaces and skip ToDbValue. A null in any of these fields therefore
                        // throws a NullReferenceException, and the catch rolls back the whole
                        // batch.
                        com.Parameters.AddWithValue("@Name_To", b.Name_To.Replace("'", " ").Replace("\"", " ").Replace(";", " "));
                        com.Parameters.AddWithValue("@Add_To", b.Add_To.Replace("'", " ").Replace("\"", " ").Replace(";", " "));
                        com.Parameters.AddWithValue("@Ph_To", ToDbValue(b.Ph_To));
                        com.Parameters.AddWithValue("@Mobile_To", ToDbValue(b.Mobile_To));
                        com.Parameters.AddWithValue("@Name_From", b.Name_from.Replace("'", " ").Replace("\"", " ").Replace(";", " "));
                        com.Parameters.AddWithValue("@Add_From", b.Add_From.Replace("'", " ").Replace("\"", " ").Replace(";", " "));
                        com.Parameters.AddWithValue("@Ph_From", ToDbValue(b.Ph_From));
                        com.Parameters.AddWithValue("@Mobile_From", ToDbValue(b.Mobile_From));
                        com.Parameters.AddWithValue("@Item", b.Item.Replace("'", " ").Replace("\"", " ").Replace(";", " "));
                        com.Parameters.AddWithValue("@Dec_Value", ToDbValue(b.Dec_Value));
                        com.Parameters.AddWithValue("@Insurance_Value", ToDbValue(b.Insurance_Value));
                        com.Parameters.AddWithValue("@Hight", ToDbValue(b.Hight));
                        com.Parameters.AddWithValue("@Width", ToDbValue(b.Width));
                        com.Parameters.AddWithValue("@Length", ToDbValue(b.Length));
                        com.Parameters.AddWithValue("@Dim_Weight", ToDbValue(b.Dim_Weight));
                        com.Parameters.AddWithValue("@Weight", ToDbValue(b.Weight));
                        com.Parameters.AddWithValue("@Rate", ToDbValue(b.Rate));
                        com.Parameters.AddWithValue("@Vas", ToDbValue(b.Vas));
                        com.Parameters.AddWithValue("@Amount", ToDbValue(b.Amount));
                        com.Parameters.AddWithValue("@Client_Id", ToDbValue(b.Client_Id));
                        com.Parameters.AddWithValue("@User_Id", ToDbValue(b.User_Id));
                        com.Parameters.AddWithValue("@Station_Id", ToDbValue(b.Station_Id));
                        com.Parameters.AddWithValue("@Shipment_Type_Id", ToDbValue(b.Shipment_Type_Id));
                        com.Parameters.AddWithValue("@Area_Id", ToDbValue(b.Area_Id));
                        com.Parameters.AddWithValue("@Dest_City_Id", ToDbValue(b.Dest_City_Id));
                        com.Parameters.AddWithValue("@Status", ToDbValue(b.Status));
                        com.Parameters.AddWithValue("@PCS", ToDbValue(b.PCS));
                        com.Parameters.AddWithValue("@Sno", ToDbValue(b.Sno));
                        com.Parameters.AddWithValue("@LeopardName", ToDbValue(b.LeopardName));
                        com.Parameters.AddWithValue("@LeopardCode", ToDbValue(b.LeopardCode));
                        com.Parameters.AddWithValue("@Flyer_No", b.Flyer_No.Replace("'", " ").Replace("\"", " ").Replace(";", " "));
                        com.Parameters.AddWithValue("@Account_No", ToDbValue(b.Account_No));
                        // The @Discount parameter is filled from Discount_Amount, so the booking
                        // row and the discount detail row get the same amount.
                        com.Parameters.AddWithValue("@Discount", ToDbValue(b.Discount_Amount));
                        com.Parameters.AddWithValue("@Cnic_From", ToDbValue(b.Cnic_From));
                        com.Parameters.AddWithValue("@Ntn_From", ToDbValue(b.Ntn_From));
                        com.Parameters.AddWithValue("@Gst_Per", ToDbValue(b.Gst_Per));
                        com.Parameters.AddWithValue("@Gst_Amount", ToDbValue(b.Gst_Amount));
                        com.Parameters.AddWithValue("@Insurance_Amount", ToDbValue(b.Insurance_Amount));
                        com.Parameters.AddWithValue("@IsManual", ToDbValue(b.IsManual));
                        com.Parameters.AddWithValue("@Remarks", ToDbValue(b.Remarks));
                        com.Parameters.AddWithValue("@Net_Amount", ToDbValue(b.Net_Amount));
                        com.Parameters.AddWithValue("@Gross_Amount", ToDbValue(b.Gross_Amount));
                        com.Parameters.AddWithValue("@Mtd_Amount", ToDbValue(b.Mtd_Amount));
                        com.Parameters.AddWithValue("@Is_Discount", ToDbValue(b.Is_Discount));
                        com.Parameters.AddWithValue("@CN_NUMBER", ToDbValue(b.CN_NUMBER));

                        Res = com.ExecuteNonQuery();
                        if (Res <= 0)
                        {
                            tran.Rollback();
                            con.Close();
                            return false;
                        }

                        // With a point-of-sale id each booking is sent as one fiscal invoice, its
                        // single item keyed by the CN number as saveBookings sends it; the reply is
                        // kept for the local save after the commit.
                        if (pos_id > 0)
                        {
                            // The invoice DateTime is Book_Date and Book_Time joined by one space.
                            // Buyer details and totals come from the sender side and the booking
                            // amounts, and PaymentMode and InvoiceType are fixed to 1.
                            Pral pral = new Pral { POSID = pos_id, USIN = "USIN0", DateTime = b.Book_Date + " " + b.Book_Time, BuyerPNTN = b.Ntn_From, BuyerCNIC = b.Cnic_From, BuyerName = b.Name_from, BuyerPhoneNumber = b.Ph_From,
                                TotalBillAmount = b.Gross_Amount, TotalQuantity = b.PCS, TotalSaleValue = b.Net_Amount, TotalTaxCharged = b.Gst_Amount, Discount = b.Discount_Amount, PaymentMode = 1, InvoiceType = 1,
                                Items = new List<PralItem> { new PralItem { ItemCode = b.CN_NUMBER, ItemName = b.Item, Quantity = b.PCS, PCTCode = "00000000", TaxRate = b.Gst_Per, SaleValue = b.Net_Amount, TotalAmount = b.Gross_Amount, TaxCharged = b.Gst_Amount, Discount = b.Discount_Amount, InvoiceType = 1 } } };
                            // ConfigureAwait(false) lets the rest of the loop, the commit and the
                            // local save resume without the caller's synchronization context. An
                            // exception from this call reaches the inner catch and rolls back the
                            // batch.
                            PralBooking reply = await ph.getPRALInvoiceNumber(pral).ConfigureAwait(continueOnCapturedContext: false);
                            // Each reply is paired with the request fields and the shared trn_id1.
                            // The resulting list is written locally only after the commit.
                            PBookingLst.Add(new PralBooking { Trans_Id = trn_id1, CN_Number = b.CN_NUMBER, Express_Id = b.Express_Id, Book_Date = pral.DateTime, POSID = pos_id, USIN = pral.USIN, DateTime = pral.DateTime,
                                BuyerPNTN = pral.BuyerPNTN, BuyerCNIC = pral.BuyerCNIC, BuyerName = pral.BuyerName, BuyerPhoneNumber = pral.BuyerPhoneNumber, TotalBillAmount = pral.TotalBillAmount, TotalQuantity = pral.TotalQuantity,
                                TotalSaleValue = pral.TotalSaleValue, TotalTaxCharged = pral.TotalTaxCharged, Discount = pral.Discount, PaymentMode = 1, InvoiceType = 1, Items = pral.Items,
                                InvoiceNumber = reply.InvoiceNumber, Code = reply.Code, Response = reply.Response, Errors = reply.Errors });
                        }

                        // A null list and an empty list both skip the extra-service rows.
                        if (b.ListVasBooking != null)
                        {
                            if (b.ListVasBooking.Count > 0)
                            {
                                foreach (VasBooking b1 in b.ListVasBooking)
                                {
                                    com.Transaction = tran;

                                    com.Parameters.Clear();
                                    // Rows are matched on CN and Vas_Id. A match updates code,
                                    // amount and Activity and resets Sync to 0; no match inserts a
                                    // row keyed by the upper-cased CN. NULLIF and ISNULL turn a 0
                                    // id, an empty code and a NULL amount into NULL, NULL and 0
                                    // only in the update branch; the insert still applies ISNULL
                                    // to the amount.
                                    com.CommandText = "MERGE INTO Vas_Booking_Detail a USING (select @CN_Number as CN_Number, @Vas_Id AS Vas_Id) b ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)  WHEN MATCHED THEN  UPDATE SET Vas_Id = NULLIF(@Vas_Id,0), Vas_Code = NULLIF(@Vas_Code,''), Vas_Amount =ISNULL(@Vas_Amount,0), Sync = 0, Activity = @Activity  WHEN NOT MATCHED THEN  INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount, Activity)  values(@CN_Number_Upper,@Vas_Id,@Vas_Code,ISNULL(@Vas_Amount,0), @Activity);";
                                    com.Parameters.AddWithValue("@CN_Number", ToDbValue(b1.CN_Number));
                                    com.Parameters.AddWithValue("@Vas_Id", ToDbValue(b1.Vas_Id));
                                    com.Parameters.AddWithValue("@Vas_Code", ToDbValue(b1.Vas_Code));
                                    com.Parameters.AddWithValue("@Vas_Amount", ToDbValue(b1.Vas_Amount));
                                    // Activity comes from the parent booking, not from the
                                    // extra-service entry.
                                    com.Parameters.AddWithValue("@Activity", ToDbValue(b.Activity));
                                    // Calling ToString on CN_Number throws when it is null, which
                                    // rolls back the batch.
                                    com.Parameters.AddWithValue("@CN_Number_Upper", b1.CN_Number.ToString().ToUpper());
                                    
                                    // Res is overwritten by each detail statement, so it no longer
                                    // reflects the booking update checked above.
                                    Res = com.ExecuteNonQuery();

                                    com.Parameters.Clear();
                                }
                            }
                        }

                        // The Mtd row is written only when Mtd_Amount is above 0. A booking whose
                        // amount drops to 0 leaves any existing Mtd row as it was.
                        if (b.Mtd_Amount > 0)
                        {
                            com.Transaction = tran;

                            com.Parameters.Clear();
                            // Matches on CN alone, so each CN keeps at most one Mtd row from this
                            // statement. Mtd_Date goes through NULLIF(...,'') in the update
                            // branch, so a null date saved through ToDbValue becomes NULL.
                            com.CommandText = "MERGE INTO Mtd_Booking_Detail a USING (select @CN_Number as CN_Number) b ON (a.CN_Number=b.CN_Number)  WHEN MATCHED THEN  UPDATE SET Mtd_Time_Id = NULLIF(@Mtd_Id,0), Mtd_Code = NULLIF(@Mtd_Code,''), Mtd_Date = NULLIF(@Mtd_Date,''),  Mtd_Amount =ISNULL(@Mtd_Amount,0), Sync = 0, Activity = @Activity  WHEN NOT MATCHED THEN  INSERT (CN_Number,Mtd_Time_Id, Mtd_Code,Mtd_Date, Mtd_Amount, Activity)  values(@CN_Number_Upper,@Mtd_Id,@Mtd_Code,@Mtd_Date, ISNULL(@Mtd_Amount,0), @Activity);";
                            com.Parameters.AddWithValue("@CN_Number", ToDbValue(b.CN_NUMBER));
                            com.Parameters.AddWithValue("@Mtd_Id", ToDbValue(b.Mtd_Id));
                            com.Parameters.AddWithValue("@Mtd_Code", ToDbValue(b.Mtd_Code));
                            com.Parameters.AddWithValue("@Mtd_Date", ToDbValue(b.Mtd_Date));
                            com.Parameters.AddWithValue("@Mtd_Amount", ToDbValue(b.Mtd_Amount));
                            com.Parameters.AddWithValue("@Activity", ToDbValue(b.Activity));
                            com.Parameters.AddWithValue("@CN_Number_Upper", b.CN_NUMBER.ToString().ToUpper());

                            Res = com.ExecuteNonQuery();

                            com.Parameters.Clear();
                        }

                        com.Parameters.Clear();
                        // Runs for every booking, even one with no discount. trn_id1 is an int
                        // placed into the SQL text, and both branches stamp the row with the batch
                        // id and reset Sync.
                        com.CommandText = "MERGE INTO DISCOUNT_BOOKING_DETAIL a USING (select @CN_NUMBER as CN_NUMBER) b ON (a.CN_NUMBER=b.CN_NUMBER)  WHEN MATCHED THEN  UPDATE SET DISCOUNT_CODE = @Discount_Code ,DISCOUNT_TYPE= @Discount_Type ,DISCOUNT_AMOUNT= @Discount_Amount,Trans_Id= " + trn_id1 + ",Activity= @Activity,Sync= '0' WHEN NOT MATCHED THEN  INSERT ([CN_NUMBER],[DISCOUNT_CODE],[DISCOUNT_TYPE],[DISCOUNT_AMOUNT],[Trans_Id],[Activity]) VALUES(@CN_NUMBER,@Discount_Code,@Discount_Type,@Discount_Amount," + trn_id1 + ", @Activity); ";
                        com.Parameters.AddWithValue("@CN_NUMBER", ToDbValue(b.CN_NUMBER));
                        com.Parameters.AddWithValue("@Discount_Code", ToDbValue(b.Discount_Code));
                        com.Parameters.AddWithValue("@Discount_Type", ToDbValue(b.Discount_Type));
                        com.Parameters.AddWithValue("@Discount_Amount", ToDbValue(b.Discount_Amount));
                        com.Parameters.AddWithValue("@Activity", ToDbValue(b.Activity));

                        Res = com.ExecuteNonQuery();

                        // VolumetricWeight must not be null, because reading Count on it throws
                        // and rolls back the batch.
                        for (int i = 0; i < b.VolumetricWeight.Count; i++)
                        {
                            com.Parameters.Clear();
                            // The Sno inserted is i and 1 concatenated as text, so entry 0 gets
                            // 01, entry 1 gets 11, entry 9 gets 91 and entry 10 gets 101. The
                            // match is on CN and Sno, so each entry keeps its own row for this CN.
                            com.CommandText = "MERGE INTO VolWeight a USING (select @CN as CN, " + i + "" + 1 + " as Sno) b ON (a.CN=b.CN and a.Sno=b.Sno)  WHEN MATCHED THEN  UPDATE SET Length = NULLIF(@Length,0), Width = NULLIF(@Width,0), Height =NULLIF(@Height,0), VolWeight =NULLIF(@VolWeight,0)  WHEN NOT MATCHED THEN  INSERT (CN,Sno, Length, Width,Height,VolWeight,Sync)  VALUES  (@CN," + i + "" + 1 + ",@Length,@Width,@Height,@VolWeight,0);";
                            // In the update branch NULLIF turns zero dimensions and weight into
                            // NULL; the insert branch stores them as given.
                            com.Parameters.AddWithValue("@CN", ToDbValue(b.CN_NUMBER));
                            com.Parameters.AddWithValue("@Length", ToDbValue(b.VolumetricWeight[i].Length));
                            com.Parameters.AddWithValue("@Width", ToDbValue(b.VolumetricWeight[i].Width));
                            com.Parameters.AddWithValue("@Height", ToDbValue(b.VolumetricWeight[i].Height));
                            com.Parameters.AddWithValue("@VolWeight", ToDbValue(b.VolumetricWeight[i].Weight));
                            // A MERGE that updates or inserts reports one row, so Res is normally
                            // 1 after this.
                            Res = com.ExecuteNonQuery();
                            com.Parameters.Clear();
                        }
                    }
                    // Commit is reached only after every booking and all its detail statements
                    // succeed, so the batch is saved entirely or not at all.
                    tran.Commit();

                    //Saving Records Local DataBase After Saving in Server
                    if (pos_id > 0)
                    {
                        //save in local
                        ph.SavePralBooking(PBookingLst, trn_id1);
                    }

                    // Res only holds the row count of the last statement run, which is the final
                    // VolWeight merge or else the discount merge.
                    if (Res > 0)
                    {
                        con.Close();
                        return true;
                    }
                    else
                    {
                        // The transaction has already committed at this point, so false does not
                        // mean nothing was written; an empty booking list is the usual way to
                        // arrive here.
                        con.Close();
                        return false;
                    }

                }
                catch (Exception ex)
                {
                    // Any failure inside the batch, including a failed invoice request or a null
                    // text field, undoes every statement before the exception is rethrown.
                    tran.Rollback();
                    con.Close();
                    throw ex;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Looks up the local COURIER table first and asks the portal only when that gives an empty
        /// name. Any failure inside the inner try returns "", the same result as a name that is not
        /// found.
        /// </summary>
        public async Task<string> GetCourierName(int courID, int productID)
        {
            try
            {
                SqlConnection con = new SqlConnection(GlobalVariables.connString);
                SqlCommand com = con.CreateCommand();

                HttpClient client = new HttpClient();
                string cr = "";
                try
                {
                    con.Open();

                    // courID is an int, so only digits enter the SQL text. Only the first row is
                    // read, and a NULL COUR_NAME converts to "", which also triggers the web
                    // lookup.
                    com.CommandText = "SELECT * FROM  COURIER WHERE COUR_ID=" + courID;
                    SqlDataReader dr = com.ExecuteReader();
                    DataTable dt = new DataTable("COURIER");
                    dt.Load(dr);
                    if(dt.Rows.Count>0)
                    {
                        cr = Convert.ToString(dt.Rows[0]["COUR_NAME"]);
                    }

                    if (cr == "")
                    {
                        // A successful probe response supplies the host of the request that
                        // produced it, and that host is used for the API call. A failed probe
                        // skips the lookup and returns "".
                        var webResp = client.GetAsync("https://courier-portal.example").Result;
                        if(webResp.IsSuccessStatusCode)
                        {
                            var ip = webResp.RequestMessage.RequestUri.Host;
                            // courID is sent as the JSON body of the POST.
                            var response = await client.PostAsJsonAsync("https://" + ip + "/portal/api/Compaign/CheckCourier?courID=", courID);

                            if (response.IsSuccessStatusCode)
                            {

                                var res = await response.Content.ReadAsStringAsync();
                                var resJSON = res;

                                // A JSON null reply deserializes to null, which makes Count throw;
                                // the catch turns that into "". An empty list leaves the name as
                                // "".
                                var resList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Couriers>>(resJSON);
                                if (resList.Count > 0)
                                {
                                    cr = resList[0].COUR_NAME;
                                }

                            }
                        }
                    }
                    // Both exits dispose the client, and the finally block closes the connection
                    // on every path.
                    client.Dispose();
                    return cr;
                }
                catch (Exception ex)
                {
                    client.Dispose();
                    return "";
                }
                finally
                {
                    con.Close();
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Replaces the whole COURIER table with the list the portal returns for station_ID.
        /// Returns true only after the insert runs, and false when a request is rejected or any
        /// step throws.
        /// </summary>
        public async Task<bool> SaveCourierCategories(int station_ID)
        {
            try
            {
                SqlConnection con = new SqlConnection(GlobalVariables.connString);
                SqlCommand com = con.CreateCommand();

                HttpClient client = new HttpClient();

                try
                {
                    var webResp = client.GetAsync("https://courier-portal.example").Result;

                    if (webResp.IsSuccessStatusCode)
                    {
                        var ip = webResp.RequestMessage.RequestUri.Host;

                        var response = await client.PostAsJsonAsync("https://" + ip + "/portal/api/Compaign/UpdateCourier?stationID=", station_ID);

                        if (response.IsSuccessStatusCode)
                        {

                            var res = await response.Content.ReadAsStringAsync();
                            var resJSON = res;

                            var resList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Couriers>>(resJSON);

                            con.Open();
                            // The truncate and the insert run without a transaction. If the insert
                            // fails, the table stays empty and the method returns false.
                            com.CommandText = " TRUNCATE TABLE COURIER  ";
                            com.ExecuteNonQuery();
                            // Names are bound as parameters, while the numeric ids and station ids
                            // are written into the SQL text.
                            string courqueue = " INSERT INTO COURIER(COUR_ID,COUR_NAME,LAST_UPDATED,STATION_ID) VALUES";
                            int n = 0;
                            foreach (Couriers item in resList)
                            {
                                // Adds one tuple per courier with its own name parameter. For
                                // example, two couriers give "VALUES (5,@name0,GETDATE(),3),
                                // (7,@name1,GETDATE(),3)" once the trailing comma is trimmed. An
                                // empty reply leaves the text ending in VALUES, so the insert
                                // throws after the truncate and false is returned.
                                courqueue += " ("+ item.COUR_ID + ",@name" + n + ",GETDATE()," + item.STATION_ID + "),";
                                com.Parameters.AddWithValue("@name" + n, ToDbValue(item.COUR_NAME));
                                n++;
                            }
                            courqueue = courqueue.TrimEnd(',');

                            com.CommandText = courqueue;
                            // SQL Server accepts at most 1000 rows in a VALUES list, so a longer
                            // reply makes this insert fail.
                            com.ExecuteNonQuery();

                            client.Dispose();
                            return true;
                        }
                    }
                    client.Dispose();
                    return false;
                }

                catch (Exception ex)
                {
                    client.Dispose();
                    return false;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Returns the AMOUNT of the first entry whose PRODUCT_ID equals productID in the booking's
        /// JSON Discount text. It returns 0 when no booking has that Sno or no entry matches.
        /// </summary>
        public async Task<double> getBookingCost(string sno, int productID)
        {
            try
            {
                SqlConnection con = new SqlConnection(GlobalVariables.connString);
                SqlCommand com = con.CreateCommand();

                HttpClient client = new HttpClient();
                double cr = 0;
                try
                {
                    con.Open();

                    com.CommandText = "SELECT Discount  FROM  Booking_info WHERE Sno=@sno";
                    // A null sno is bound as "", so it matches only rows whose Sno is empty.
                    com.Parameters.AddWithValue("@sno", sno ?? "");
                    SqlDataReader dr = com.ExecuteReader();
                    DataTable dt = new DataTable("Booking_info");
                    dt.Load(dr);
                    if (dt.Rows.Count > 0)
                    {
                        // The Discount column must hold a JSON array. Empty text deserializes to
                        // null and makes Find throw, and non-JSON text throws while parsing; both
                        // are rethrown.
                        string res = Convert.ToString(dt.Rows[0]["Discount"]);

                        List<Compaign> resList = new List<Compaign>();
                        resList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Compaign>>(res);

                        // For example, an entry with PRODUCT_ID 2 and AMOUNT 150 gives 150 for
                        // productID 2 and 0 for productID 3.
                        Compaign com2 = resList.Find(p => p.PRODUCT_ID == productID);
                        if (com2 != null)
                        {
                            cr = com2.AMOUNT;
                        }
                    }

                    return cr;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs on every path, including the normal return, so the connection is closed
                    // and the client disposed.
                    con.Close();
                    client.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
