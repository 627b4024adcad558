using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Globalization;

namespace eDAL
{

    public partial class BookingHelper
    {
        /// <summary>
        /// Fetches the remote server's current time with an HTTP GET and returns it as text. A
        /// non-success status makes GetResponse raise WebException, and that, a network failure or
        /// malformed JSON all land in the catch block and are rethrown. So callers get an exception
        /// in those cases, not an empty string.
        /// </summary>
        public string getLeopardsServerDateTime()
        {
            // Stays empty unless the body deserializes to a non-null string, for example when the
            // body is the JSON literal null.
            string serverTime = "";
            string baseUrl = "http://www.courier-api.example:8082/api/ServerTime";

            try
            {
                var getServerTimeRequest = (HttpWebRequest)WebRequest.Create(new Uri(baseUrl));
                getServerTimeRequest.Method = "GET";
                getServerTimeRequest.ContentType = "application/json";
                using (WebResponse trackResponse = getServerTimeRequest.GetResponse())
                {
                    using (Stream getServerTimeResponse = trackResponse.GetResponseStream())
                    {
                        // The body is always read as UTF-8, whatever charset the response
                        // declares.
                        var reader = new StreamReader(getServerTimeResponse, Encoding.UTF8);
                        string responseString = reader.ReadToEnd();
                        // The body is expected to be a JSON string literal, so deserializing to
                        // string removes the surrounding quotes and unescapes it. A JSON object or
                        // array here makes DeserializeObject throw.
                        var jsonServerTimeResponse = JsonConvert.DeserializeObject<string>(responseString);

                        if (jsonServerTimeResponse != null)
                        {
                            serverTime = jsonServerTimeResponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return serverTime;
        }

        /// <summary>
        /// Turns null into an empty string before binding. With AddWithValue, a null value leaves
        /// the parameter without a value, and SQL Server then rejects the command as missing that
        /// parameter. Non-null values, including zero and empty strings, pass through unchanged.
        /// </summary>
        private static object ParamValue(object value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// Applies one status change for a consignment number, and bk.Status picks the statement.
        /// DL removes the row still in CB status for the same express and station, CL marks
        /// matching rows CL, and CB upserts. Any other status leaves CommandText unset, so
        /// ExecuteNonQuery throws InvalidOperationException, which is rethrown. Returns true when
        /// at least one row was affected, so deleting or closing a number with no matching row
        /// returns false.
        /// </summary>
        public bool InsertBooking(Booking bk)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            int res = 0;
            try
            {
                conn.Open();

                // All eight parameters are bound before the statement is chosen, although DL and
                // CL reference only three of them. SQL Server accepts declared parameters that the
                // text does not use.
                cmd.Parameters.AddWithValue("@cn", ParamValue(bk.CN_NUMBER));
                cmd.Parameters.AddWithValue("@status", ParamValue(bk.Status));
                cmd.Parameters.AddWithValue("@lut", ParamValue(bk.LUT));
                cmd.Parameters.AddWithValue("@bookTypeCode", ParamValue(bk.Book_Type_Code));
                cmd.Parameters.AddWithValue("@userId", ParamValue(bk.User_Id));
                cmd.Parameters.AddWithValue("@stationId", ParamValue(bk.Station_Id));
                cmd.Parameters.AddWithValue("@expressId", ParamValue(bk.Express_Id));
                cmd.Parameters.AddWithValue("@expressName", ParamValue(bk.Express_Name));

                if (bk.Status == "DL")
                {
                    // Only a row whose status is still CB is deleted. A consignment already moved
                    // to another status is left alone, and the call returns false.
                    cmd.CommandText = "DELETE FROM booking_info where cn_number=@cn and status ='CB' and express_id=@expressId and station_id=@stationId ";
                }
                else if (bk.Status == "CL")
                {
                    // The update is not limited by current status, so every row for this number,
                    // express id and station becomes CL.
                    cmd.CommandText = "UPDATE Booking_info SET status = 'CL' where cn_number = @cn and express_id=@expressId and station_id=@stationId ";
                }
                else if (bk.Status == "CB")
                {
                    // The match is on number plus status. Saving a number as CB twice inserts one
                    // row with sync '1' the first time, and the second call only refreshes LUT on
                    // that row; both return true. Rows for the same number in other statuses do
                    // not match, so a new CB row is inserted beside them.
                    cmd.CommandText = "MERGE INTO booking_info a " +
                                      "USING (select @cn as CN_NUMBER,@status AS Status) b " +
                                      "ON (a.CN_NUMBER=b.CN_NUMBER and a.status=b.status)  " +
                                      "WHEN MATCHED THEN  UPDATE SET LUT = @lut " +
                                      "WHEN NOT MATCHED THEN  INSERT (CN_NUMBER, book_type_code, user_id, station_id, sync, status,lut, express_id, express_name)  values(" +
                                      "@cn,@bookTypeCode,@userId,@stationId,'1',@status,@lut,@expressId,@expressName);";
                }
                // Number of rows affected by the chosen statement; it alone decides the boolean
                // result.
                res = cmd.ExecuteNonQuery();
                conn.Close();
                if (res > 0)
                    return true;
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
        /// Saves a full booking and its detail rows in one transaction: the booking row, optional
        /// VAS rows, an optional MTD row and one row per volumetric entry. All of them go through
        /// the same command, whose parameters are cleared between statements. The booking row is
        /// updated when IsManual is 0 and inserted as a new cash booking otherwise. A booking
        /// statement that touches no row triggers a rollback and false. An exception closes the
        /// connection, which rolls back the pending transaction, and is rethrown.
        /// </summary>
        public bool SaveBooking(Booking bk, List<VasBooking> lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction transaction;
            int res = 0;
            try
            {
                conn.Open();
                transaction = conn.BeginTransaction();
                // While a transaction is open on the connection, SqlCommand refuses to run a
                // command that does not carry it. It is set here and reassigned before the later
                // statements.
                cmd.Transaction = transaction;

                cmd.Parameters.AddWithValue("@cn", ParamValue(bk.CN_NUMBER));
                cmd.Parameters.AddWithValue("@bookDate", ParamValue(bk.Book_Date));
                cmd.Parameters.AddWithValue("@bookTime", ParamValue(bk.Book_Time));
                cmd.Parameters.AddWithValue("@courId", ParamValue(bk.Cour_Id));
                cmd.Parameters.AddWithValue("@courName", ParamValue(bk.Cour_Name));
                // The free-text fields (names, addresses, Item and Flyer_No) have single quotes,
                // double quotes and semicolons replaced by spaces. For example, ab'c;d is stored
                // as ab c d. These fields skip ParamValue, so a null one throws
                // NullReferenceException here, before any SQL runs.
                cmd.Parameters.AddWithValue("@nameTo", bk.Name_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@addTo", bk.Add_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@phTo", ParamValue(bk.Ph_To));
                cmd.Parameters.AddWithValue("@mobileTo", ParamValue(bk.Mobile_To));
                cmd.Parameters.AddWithValue("@nameFrom", bk.Name_from.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@addFrom", bk.Add_From.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@phFrom", ParamValue(bk.Ph_From));
                cmd.Parameters.AddWithValue("@mobileFrom", ParamValue(bk.Mobile_From));
                cmd.Parameters.AddWithValue("@item", bk.Item.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@decValue", ParamValue(bk.Dec_Value));
                cmd.Parameters.AddWithValue("@insuranceValue", ParamValue(bk.Insurance_Value));
                cmd.Parameters.AddWithValue("@hight", ParamValue(bk.Hight));
                cmd.Parameters.AddWithValue("@width", ParamValue(bk.Width));
                cmd.Parameters.AddWithValue("@length", ParamValue(bk.Length));
                cmd.Parameters.AddWithValue("@dimWeight", ParamValue(bk.Dim_Weight));
                cmd.Parameters.AddWithValue("@weight", ParamValue(bk.Weight));
                cmd.Parameters.AddWithValue("@pcs", ParamValue(bk.PCS));
                cmd.Parameters.AddWithValue("@rate", ParamValue(bk.Rate));
                cmd.Parameters.AddWithValue("@vas", ParamValue(bk.Vas));
                cmd.Parameters.AddWithValue("@amount", ParamValue(bk.Amount));
                cmd.Parameters.AddWithValue("@clientId", ParamValue(bk.Client_Id));
                cmd.Parameters.AddWithValue("@shipmentTypeId", ParamValue(bk.Shipment_Type_Id));
                cmd.Parameters.AddWithValue("@areaId", ParamValue(bk.Area_Id));
                cmd.Parameters.AddWithValue("@destCityId", ParamValue(bk.Dest_City_Id));
                cmd.Parameters.AddWithValue("@userId", ParamValue(bk.User_Id));
                cmd.Parameters.AddWithValue("@stationId", ParamValue(bk.Station_Id));
                cmd.Parameters.AddWithValue("@status", ParamValue(bk.Status));
                cmd.Parameters.AddWithValue("@sno", ParamValue(bk.Sno));
                cmd.Parameters.AddWithValue("@leopardName", ParamValue(bk.LeopardName));
                cmd.Parameters.AddWithValue("@leopardCode", ParamValue(bk.LeopardCode));
                cmd.Parameters.AddWithValue("@expressId", ParamValue(bk.Express_Id));
                cmd.Parameters.AddWithValue("@expressName", ParamValue(bk.Express_Name));
                cmd.Parameters.AddWithValue("@flyerNo", bk.Flyer_No.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@accountNo", ParamValue(bk.Account_No));
                cmd.Parameters.AddWithValue("@discount", ParamValue(bk.Discount_Amount));
                cmd.Parameters.AddWithValue("@cnicFrom", ParamValue(bk.Cnic_From));
                cmd.Parameters.AddWithValue("@ntnFrom", ParamValue(bk.Ntn_From));
                cmd.Parameters.AddWithValue("@gstPer", ParamValue(bk.Gst_Per));
                cmd.Parameters.AddWithValue("@gst", ParamValue(bk.Gst_Amount));
                cmd.Parameters.AddWithValue("@insuranceAmount", ParamValue(bk.Insurance_Amount));
                cmd.Parameters.AddWithValue("@isManual", ParamValue(bk.IsManual));
                cmd.Parameters.AddWithValue("@remarks", ParamValue(bk.Remarks));
                cmd.Parameters.AddWithValue("@netAmount", ParamValue(bk.Net_Amount));
                cmd.Parameters.AddWithValue("@grossAmount", ParamValue(bk.Gross_Amount));
                cmd.Parameters.AddWithValue("@mtdAmount", ParamValue(bk.Mtd_Amount));
                cmd.Parameters.AddWithValue("@isDiscount", ParamValue(bk.Is_Discount));

                // IsManual 0 means the booking row already exists, so it is rewritten by CN, and
                // sync is set back to 0. Rows in DL status are excluded, so a deleted consignment
                // matches nothing, and the method rolls back and returns false. book_type_code,
                // lut, express_id and express_name keep their stored values.
                if (bk.IsManual == 0)
                    cmd.CommandText = "update booking_info set Book_date=@bookDate, Book_Time=@bookTime,Cour_id=@courId,Cour_name=@courName,name_to="
                        + "@nameTo, add_To=@addTo, ph_To=@phTo, mobile_To=@mobileTo,name_from="
                        + "@nameFrom, add_From=@addFrom, ph_From=@phFrom, mobile_From=@mobileFrom, Item=@item"
                        + ", dec_value=@decValue, insurance_value=@insuranceValue,Hight=@hight,width="
                        + "@width,length=@length,dim_weight=@dimWeight, weight=@weight,Pcs= "
                        + "@pcs,rate=@rate,extras=@vas,amount=@amount,client_id=@clientId"
                        + ", shipment_type_id=@shipmentTypeId,area_id=@areaId ,dest_city_id=@destCityId"
                        + ",user_id=@userId,station_id=@stationId,sync=0,status=@status"
                        + ",Sno=@sno ,LeopardName=@leopardName,LeopardCode=@leopardCode"
                        + ",Flyer_No=@flyerNo,account_no=@accountNo,Discount=@discount,cnic_from=@cnicFrom"
                        + ",ntn_from=@ntnFrom, gst_per = @gstPer,gst = @gst,insurance_amount = @insuranceAmount,is_manual = @isManual,remarks = @remarks"
                        + ",Net_Amount = @netAmount,Gross_Amount = @grossAmount,Mtd_Amount = @mtdAmount   where cn_number=@cn and status!='DL'";
                else
                {
                    // Milliseconds since the Unix epoch, computed from local wall-clock time
                    // rather than UTC, so the value follows the machine's time zone. A clock
                    // reading exactly one day past the epoch gives 86,400,000.
                    long milliseconds = (long)((DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds);
                    cmd.Parameters.AddWithValue("@lut", milliseconds);
                    // A manual booking is inserted with fixed values whatever bk carries for those
                    // fields: book type CASH, sync 0, status RC and is_manual 1. Issue_Date is
                    // filled from the same booking date parameter as Book_date.
                    cmd.CommandText = @"INSERT INTO booking_info 
                    (CN_NUMBER, book_type_code, Book_date, Book_Time, cour_id, cour_name, name_to, add_To, ph_To, mobile_To, name_from, add_From, ph_From, mobile_From, Item, dec_value, insurance_value, Hight, width, length, dim_Weight, weight, pcs, rate, extras, amount, client_id, shipment_type_id, area_id, dest_city_id, user_id, station_id, sync, status, lut, Sno, express_id, express_name, flyer_no, account_no, is_manual, Cnic_From, Ntn_From, Discount, Gst, Issue_Date, Remarks, Net_Amount, Gross_Amount, Insurance_Amount, Gst_Per, mtd_amount, Is_Discount) 
                    VALUES 
                    (@cn, 'CASH', @bookDate, @bookTime, @courId, @courName, @nameTo, @addTo, @phTo, @mobileTo, @nameFrom, @addFrom, @phFrom, @mobileFrom, @item, @decValue, @insuranceValue, @hight, @width, @length, @dimWeight, @weight, @pcs, @rate, @vas, @amount, @clientId, @shipmentTypeId, @areaId, @destCityId, @userId, @stationId, 0, 'RC',@lut, @sno,@expressId,@expressName, @flyerNo, @accountNo, 1 , @cnicFrom, @ntnFrom, @discount, @gst, @bookDate, @remarks, @netAmount, @grossAmount, @insuranceAmount, @gstPer, @mtdAmount, @isDiscount)";
                }
                
                // Only this first statement is checked right away. Zero rows means the update
                // found no matching non-DL row, and the whole transaction is undone before
                // anything else is written.
                res = cmd.ExecuteNonQuery();
                if (res <= 0)
                {
                    transaction.Rollback();
                    conn.Close();
                    return false;
                }
                // Each following statement reuses names such as @cn with new values. Adding a name
                // a second time to the collection would make SQL Server reject the batch for a
                // variable declared twice, so the collection is emptied first.
                cmd.Parameters.Clear();


                // A null or empty list skips the VAS step entirely.
                if (lst != null)
                {
                    if (lst.Count > 0)
                    {
                        foreach (VasBooking obj in lst)
                        {
                            cmd.Transaction = transaction;
                            // The match is on CN and Vas_Id, so saving the same VAS again updates
                            // its code, amount, activity and sync instead of adding a row. The
                            // match compares the CN as given, while a new row stores it
                            // upper-cased. On update, NULLIF stores a zero VAS id or an empty code
                            // as NULL.
                            cmd.CommandText = "MERGE INTO Vas_Booking_Detail a " +
                              "USING (select @cn as CN_Number, @vasId AS Vas_Id) b " +
                              "ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)  " +
                              "WHEN MATCHED THEN  UPDATE SET Vas_Id = NULLIF(@vasId,0), Vas_Code = NULLIF(@vasCode,''), Vas_Amount =ISNULL(@vasAmount,0), Sync = 0, Activity = @activity  " +
                              "WHEN NOT MATCHED THEN  INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount, Activity)  values(@cnUpper,@vasId,@vasCode,ISNULL(@vasAmount,0), @activity);";
                            cmd.Parameters.AddWithValue("@cn", ParamValue(obj.CN_Number));
                            // ToString runs on the raw value before ParamValue can help, so an
                            // entry with a null CN throws NullReferenceException and aborts the
                            // whole save.
                            cmd.Parameters.AddWithValue("@cnUpper", obj.CN_Number.ToString().ToUpper());
                            cmd.Parameters.AddWithValue("@vasId", ParamValue(obj.Vas_Id));
                            cmd.Parameters.AddWithValue("@vasCode", ParamValue(obj.Vas_Code));
                            cmd.Parameters.AddWithValue("@vasAmount", ParamValue(obj.Vas_Amount));
                            // Activity comes from the booking, not from the VAS entry, so every
                            // VAS row written in this call gets the same value.
                            cmd.Parameters.AddWithValue("@activity", ParamValue(bk.Activity));
                            res = cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }


                // The MTD row is written only for a positive Mtd_Id. It is matched on CN alone,
                // giving at most one row per consignment, so a later save replaces its time id,
                // code, date and amount and resets sync.
                if (bk.Mtd_Id > 0)
                {
                    cmd.Transaction = transaction;
                    cmd.CommandText = "MERGE INTO Mtd_Booking_Detail a " +
                      "USING (select @cn as CN_Number) b " +
                      "ON (a.CN_Number=b.CN_Number)  " +
                      "WHEN MATCHED THEN  UPDATE SET Mtd_Time_Id = NULLIF(@mtdId,0), Mtd_Code = NULLIF(@mtdCode,''), Mtd_Date = ISNULL(@mtdDate,''),  Mtd_Amount = NULLIF(@mtdAmount,0), Sync = 0, Activity = @activity  " +
                      "WHEN NOT MATCHED THEN  INSERT (CN_Number,Mtd_Time_Id, Mtd_Code,Mtd_Date, Mtd_Amount, Activity)  values(@cnUpper,@mtdId,@mtdCode,@mtdDate, ISNULL(@mtdAmount,0), @activity);";
                    cmd.Parameters.AddWithValue("@cn", ParamValue(bk.CN_NUMBER));
                    cmd.Parameters.AddWithValue("@cnUpper", bk.CN_NUMBER.ToString().ToUpper());
                    cmd.Parameters.AddWithValue("@mtdId", ParamValue(bk.Mtd_Id));
                    cmd.Parameters.AddWithValue("@mtdCode", ParamValue(bk.Mtd_Code));
                    cmd.Parameters.AddWithValue("@mtdDate", ParamValue(bk.Mtd_Date));
                    cmd.Parameters.AddWithValue("@mtdAmount", ParamValue(bk.Mtd_Amount));
                    cmd.Parameters.AddWithValue("@activity", ParamValue(bk.Activity));
                    res = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                

                // VolumetricWeight must not be null here. The merge matches on CN and Sno, so
                // each entry is stored in its own row, numbered from Sno 1.
                for (int i = 0; i < bk.VolumetricWeight.Count; i++)
                {
                    // Sno is the 1-based list position i + 1, so three entries write Sno 1, 2 and
                    // 3. On update, zero dimensions are stored as NULL, while a new row stores
                    // them as given. Rows saved earlier with a higher Sno than the current list
                    // length stay in the table.
                    cmd.CommandText = "MERGE INTO VolWeight a USING (select @cn as CN) b ON (a.CN=b.CN and a.Sno=@sno)  WHEN MATCHED THEN  UPDATE SET Length = NULLIF(@length,0), Width = NULLIF(@width,0), Height =NULLIF(@height,0), VolWeight =NULLIF(@volWeight,0)  WHEN NOT MATCHED THEN  INSERT (CN,Sno, Length, Width,Height,VolWeight,Sync)  VALUES  (@cn,@sno,@length,@width,@height,@volWeight,0);";
                    cmd.Parameters.AddWithValue("@cn", ParamValue(bk.CN_NUMBER));
                    cmd.Parameters.AddWithValue("@sno", i + 1);
                    cmd.Parameters.AddWithValue("@length", ParamValue(bk.VolumetricWeight[i].Length));
                    cmd.Parameters.AddWithValue("@width", ParamValue(bk.VolumetricWeight[i].Width));
                    cmd.Parameters.AddWithValue("@height", ParamValue(bk.VolumetricWeight[i].Height));
                    cmd.Parameters.AddWithValue("@volWeight", ParamValue(bk.VolumetricWeight[i].Weight));
                    // The affected-row count is discarded, so a volumetric merge has no influence
                    // on the commit-or-rollback decision below.
                    cmd.ExecuteNonQuery();     
                    cmd.Parameters.Clear();
                }

                // res holds the count from the last statement that assigned it: the MTD merge if
                // it ran, otherwise the last VAS merge, otherwise the booking statement, which
                // already passed the earlier check. With no VAS entries and Mtd_Id 0, this check
                // therefore always passes.
                if (res <= 0)
                {
                    transaction.Rollback();
                    conn.Close();
                    return false;
                }

                // Commit makes the booking and all of its detail rows visible together.
                transaction.Commit();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Closing the connection while the transaction is still pending rolls it back, so
                // none of this call's writes persist.
                conn.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Inserts a batch of bookings and their detail rows in one transaction, numbering each
        /// booking's Sno from pos_id. Each item gets an insert into booking_info and an optional
        /// VAS merge keyed by its Activity. Its volumetric entries are gathered into volWeights,
        /// with parcel counts taken from DataHelper.GetVolumetricBooking, and all gathered entries
        /// are merged into VolWeight after the loop. That lookup is the only await; every SQL
        /// statement runs synchronously on the open connection. The finally block closes the
        /// connection on every path, which rolls back any transaction not yet committed.
        /// </summary>
        public async Task<bool> SaveDiscountBooking(List<Booking> lst, long pos_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            int counter = 1;
            // The Sno written for each item is pos_id + 1 + counter, with counter starting at 1.
            // With pos_id 100, the first item gets Sno 102, the second 103, and so on.
            long sno = pos_id + 1;
            SqlTransaction transaction;
            int res = 0;
            try
            {
                conn.Open();
                transaction = conn.BeginTransaction();
                cmd.Transaction = transaction;
                DataHelper dh = new DataHelper();
                // Gathers volumetric entries from every item in the batch. Each entry keeps its
                // own CN, so all of them can be written after every booking row is inserted.
                List<Volumetric> volWeights = new List<Volumetric>();
                
                foreach (Booking item in lst)
                {
                    // Book_Date arrives as dd-MMM-yyyy and is rewritten on the caller's object as
                    // MM/dd/yyyy, which then feeds both Book_date and Issue_Date. Month
                    // abbreviations are read with the invariant culture. Text in any other shape
                    // makes ParseExact throw FormatException, which aborts the batch. A null or
                    // empty date is bound unchanged.
                    if(item.Book_Date != null && item.Book_Date.Length>0)
                    {
                        item.Book_Date = DateTime.ParseExact(item.Book_Date, "dd-MMM-yyyy", CultureInfo.InvariantCulture).ToString("MM/dd/yyyy");
                    }

                    // Unlike the manual insert in SaveBooking, every column here comes from the
                    // item, including book type, status, lut and is_manual.
                    cmd.CommandText = @"INSERT INTO booking_info 
                    (CN_NUMBER, book_type_code, Book_date, Book_Time, cour_id, cour_name, name_to, add_To, ph_To, mobile_To, name_from, add_From, ph_From, mobile_From, Item, dec_value, insurance_value, Hight, width, length, dim_Weight, weight, pcs, rate, extras, amount, client_id, shipment_type_id, area_id, dest_city_id, user_id, station_id, sync, status, lut, Sno, express_id, express_name, flyer_no, account_no, is_manual, Cnic_From, Ntn_From, Discount, Gst, Issue_Date, Remarks, Net_Amount, Gross_Amount, Insurance_Amount, Gst_Per, mtd_amount, Is_Discount) 
                    VALUES 
                    (@cn, @bookTypeCode, @bookDate, @bookTime, @courId, @courName, @nameTo, @addTo, @phTo, @mobileTo, @nameFrom, @addFrom, @phFrom, @mobileFrom, @item, @decValue, @insuranceValue, @hight, @width, @length, @dimWeight, @weight, @pcs, @rate, @vas, @amount, @clientId, @shipmentTypeId, @areaId, @destCityId, @userId, @stationId, 0, @status,@lut, @sno,@expressId,@expressName, @flyerNo, @accountNo, @isManual , @cnicFrom, @ntnFrom, @discount, @gst, @issueDate, @remarks, @netAmount, @grossAmount, @insuranceAmount, @gstPer, @mtdAmount, @isDiscount)";
                    cmd.Parameters.AddWithValue("@cn", ParamValue(item.CN_NUMBER));
                    cmd.Parameters.AddWithValue("@bookTypeCode", ParamValue(item.Book_Type_Code));
                    cmd.Parameters.AddWithValue("@bookDate", ParamValue(item.Book_Date));
                    cmd.Parameters.AddWithValue("@bookTime", ParamValue(item.Book_Time));
                    cmd.Parameters.AddWithValue("@courId", ParamValue(item.Cour_Id));
                    cmd.Parameters.AddWithValue("@courName", ParamValue(item.Cour_Name));
                    // Same quote and semicolon stripping as in SaveBooking, so these text fields
                    // must not be null on any item.
                    cmd.Parameters.AddWithValue("@nameTo", item.Name_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    cmd.Parameters.AddWithValue("@addTo", item.Add_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    cmd.Parameters.AddWithValue("@phTo", ParamValue(item.Ph_To));
                    cmd.Parameters.AddWithValue("@mobileTo", ParamValue(item.Mobile_To));
                    cmd.Parameters.AddWithValue("@nameFrom", item.Name_from.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    cmd.Parameters.AddWithValue("@addFrom", item.Add_From.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    cmd.Parameters.AddWithValue("@phFrom", ParamValue(item.Ph_From));
                    cmd.Parameters.AddWithValue("@mobileFrom", ParamValue(item.Mobile_From));
                    cmd.Parameters.AddWithValue("@item", item.Item.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    cmd.Parameters.AddWithValue("@decValue", ParamValue(item.Dec_Value));
                    cmd.Parameters.AddWithValue("@insuranceValue", ParamValue(item.Insurance_Value));
                    cmd.Parameters.AddWithValue("@hight", ParamValue(item.Hight));
                    cmd.Parameters.AddWithValue("@width", ParamValue(item.Width));
                    cmd.Parameters.AddWithValue("@length", ParamValue(item.Length));
                    cmd.Parameters.AddWithValue("@dimWeight", ParamValue(item.Dim_Weight));
                    cmd.Parameters.AddWithValue("@weight", ParamValue(item.Weight));
                    cmd.Parameters.AddWithValue("@pcs", ParamValue(item.PCS));
                    cmd.Parameters.AddWithValue("@rate", ParamValue(item.Rate));
                    cmd.Parameters.AddWithValue("@vas", ParamValue(item.Vas));
                    cmd.Parameters.AddWithValue("@amount", ParamValue(item.Amount));
                    cmd.Parameters.AddWithValue("@clientId", ParamValue(item.Client_Id));
                    cmd.Parameters.AddWithValue("@shipmentTypeId", ParamValue(item.Shipment_Type_Id));
                    cmd.Parameters.AddWithValue("@areaId", ParamValue(item.Area_Id));
                    cmd.Parameters.AddWithValue("@destCityId", ParamValue(item.Dest_City_Id));
                    cmd.Parameters.AddWithValue("@userId", ParamValue(item.User_Id));
                    cmd.Parameters.AddWithValue("@stationId", ParamValue(item.Station_Id));
                    cmd.Parameters.AddWithValue("@status", ParamValue(item.Status));
                    cmd.Parameters.AddWithValue("@lut", ParamValue(item.LUT));
                    // counter advances once per item at the end of the loop body, so Sno values
                    // are consecutive across the batch in list order.
                    cmd.Parameters.AddWithValue("@sno", sno + ((long)counter));
                    cmd.Parameters.AddWithValue("@expressId", ParamValue(item.Express_Id));
                    cmd.Parameters.AddWithValue("@expressName", ParamValue(item.Express_Name));
                    cmd.Parameters.AddWithValue("@flyerNo", item.Flyer_No.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    cmd.Parameters.AddWithValue("@accountNo", ParamValue(item.Account_No));
                    cmd.Parameters.AddWithValue("@isManual", ParamValue(item.IsManual));
                    cmd.Parameters.AddWithValue("@cnicFrom", ParamValue(item.Cnic_From));
                    cmd.Parameters.AddWithValue("@ntnFrom", ParamValue(item.Ntn_From));
                    cmd.Parameters.AddWithValue("@discount", ParamValue(item.Discount_Amount));
                    cmd.Parameters.AddWithValue("@gst", ParamValue(item.Gst_Amount));
                    cmd.Parameters.AddWithValue("@issueDate", ParamValue(item.Book_Date));
                    cmd.Parameters.AddWithValue("@remarks", ParamValue(item.Remarks));
                    cmd.Parameters.AddWithValue("@netAmount", ParamValue(item.Net_Amount));
                    cmd.Parameters.AddWithValue("@grossAmount", ParamValue(item.Gross_Amount));
                    cmd.Parameters.AddWithValue("@insuranceAmount", ParamValue(item.Insurance_Amount));
                    cmd.Parameters.AddWithValue("@gstPer", ParamValue(item.Gst_Per));
                    cmd.Parameters.AddWithValue("@mtdAmount", ParamValue(item.Mtd_Amount));
                    cmd.Parameters.AddWithValue("@isDiscount", ParamValue(item.Is_Discount));

                    // res is overwritten for each item, so the final check sees only the last
                    // statement that assigned it.
                    res = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    
                    // A non-empty Activity is written as a VAS row whose Vas_Id and Activity
                    // columns both hold that value. On a match, only those columns and Sync
                    // change, and NULLIF stores a value equal to 0 as a NULL Vas_Id.
                    if (item.Activity != null && item.Activity.Length > 0)
                    {
                        cmd.CommandText = " MERGE INTO Vas_Booking_Detail a " +
                          "USING (select @cn as CN_Number, @activity AS Vas_Id) b " +
                          "ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)  " +
                          "WHEN MATCHED THEN  UPDATE SET Vas_Id = NULLIF(@activity,0),  Sync = 0, Activity = @activity " +
                          "WHEN NOT MATCHED THEN  INSERT (CN_NUmber,Vas_Id,Activity)  values(@cnUpper,@activity,@activity);";
                        cmd.Parameters.AddWithValue("@cn", ParamValue(item.CN_NUMBER));
                        // ToString runs before any null handling, so an item with a null CN throws
                        // NullReferenceException here.
                        cmd.Parameters.AddWithValue("@cnUpper", item.CN_NUMBER.ToString().ToUpper());
                        cmd.Parameters.AddWithValue("@activity", item.Activity);
                        res = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }

                    // A null VolumetricWeight list skips both the gathering and the parcel lookup
                    // for this item.
                    if (item.VolumetricWeight != null)
                    {
                        for (int i = 0; i < item.VolumetricWeight.Count; i++)
                        {
                            Volumetric vol = new Volumetric();
                            vol.CN = item.CN_NUMBER;
                            // Count is the 1-based position inside this item's own list and later
                            // becomes Sno in VolWeight, so numbering restarts at 1 for each
                            // booking.
                            vol.Count = i + 1;
                            vol.Length = item.VolumetricWeight[i].Length;
                            vol.Width = item.VolumetricWeight[i].Width;
                            vol.Height = item.VolumetricWeight[i].Height;
                            vol.Weight = item.VolumetricWeight[i].Weight;
                            volWeights.Add(vol);
                        }

                        // Looked up by the item's CN and status; only the number of records
                        // returned is used.
                        var books = await dh.GetVolumetricBooking(item.CN_NUMBER, item.Status);
                        
                        // This sets Booked_Parcels on this item's entries only.
                        for (int j = volWeights.Count - item.VolumetricWeight.Count; j < volWeights.Count; j++)
                        {
                            // With a first item of 2 entries and a second of 3, volWeights holds 5
                            // entries after the second item, and j runs from 2 to 4.
                            volWeights[j].Booked_Parcels = books.Count();
                        }
                    }
                    counter++;
                }

                // volWeights is always created above, so only the count matters; a batch with no
                // volumetric entries skips the merges.
                if (volWeights != null && volWeights.Count>0)
                {
                    for(int v = 0; v < volWeights.Count; v++)
                    {
                        // An existing row is matched on CN and Sno = Count. New rows take Sno
                        // from Count, which is the parcel index within the item.
                        cmd.CommandText = "MERGE INTO VolWeight a USING (select @cn as CN) b ON (a.CN=b.CN and a.Sno=@count) WHEN MATCHED THEN  UPDATE SET Length = NULLIF(@length,0), Width = NULLIF(@width,0), Height =NULLIF(@height,0), VolWeight =NULLIF(@volWeight,0)  WHEN NOT MATCHED THEN  INSERT (CN,Sno,Length, Width,Height,VolWeight,Sync)  VALUES  (@cn,@count,@length,@width,@height,@volWeight,0);";
                        cmd.Parameters.AddWithValue("@cn", ParamValue(volWeights[v].CN));
                        cmd.Parameters.AddWithValue("@bookedParcels", ParamValue(volWeights[v].Booked_Parcels));
                        cmd.Parameters.AddWithValue("@count", ParamValue(volWeights[v].Count));
                        cmd.Parameters.AddWithValue("@length", ParamValue(volWeights[v].Length));
                        cmd.Parameters.AddWithValue("@width", ParamValue(volWeights[v].Width));
                        cmd.Parameters.AddWithValue("@height", ParamValue(volWeights[v].Height));
                        cmd.Parameters.AddWithValue("@volWeight", ParamValue(volWeights[v].Weight));
                        // As in SaveBooking, the count is not kept, so these merges do not affect
                        // the rollback decision.
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }

                // With an empty lst no statement runs and res stays 0, so the method rolls back
                // and returns false. Otherwise the last item's insert or VAS merge decides the
                // result.
                if (res <= 0)
                {
                    transaction.Rollback();
                    return false;
                }

                transaction.Commit();
                return true;

                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            { 
                // Runs on the return paths and after a rethrow alike.
                conn.Close(); 
            }
        }
        /// <summary>
        /// Returns the floored sum of a percentage of each RC booking amount for user uid in the
        /// current cycle. Rates by shipment type id: 1.5% for 1 and 17; 3% for the eleven-id group
        /// starting at 11 and for 2, 33, 42, 43, 39; 4% for 20, 27, 28; 5% for 48, 49, 3, 38, 4; 2%
        /// for 6, 7, 34, 47. COD rows typed OVERNIGHT or DETAIN add 3% of their total charges.
        /// Example: amounts of 1000 on type 1 and 1000 on type 20 give 15 + 40 = 55.
        /// </summary>
        public double GetCommission(int uid,int cour_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.Text;
                // The cycle starts on the 21st. When today's day is below 21, the window opens on
                // the 21st of the previous month; otherwise it opens on the 21st of this month. It
                // closes at today, both ends inclusive. On the 10th it covers the 21st of last
                // month to the 10th; on the 25th, the 21st to the 25th. DATEADD over DATEDIFF from
                // 0 finds the previous month's first day, so January rolls back into December of
                // the prior year.
                cmd.CommandText = @"select floor(sum(percentAmount)) from (
                                        select bi.amount as amount ,(bi.amount*(0.015)) as percentAmount, 'overnight' as shipmentName from [booking_info] bi where status='RC' and  user_id=@uid and shipment_type_id in (1,17) and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.amount as amount ,(bi.amount*3/100) as percentAmount, 'YellowBox' as shipmentName from [booking_info] bi where status='RC' and user_id=@uid and shipment_type_id in (11,13,14,15,16,21,22,23,24,25,32) and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.amount as amount ,(bi.amount*4/100) as percentAmount, 'Flyer' as shipmentName from [booking_info] bi where status='RC' and user_id=@uid and shipment_type_id=20 and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.amount as amount ,(bi.amount*5/100) as percentAmount, 'AllInOne' as shipmentName from [booking_info] bi where status='RC' and user_id=@uid and shipment_type_id in (48,49) and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.amount as amount ,(bi.amount*3/100) as percentAmount, 'Detain' as shipmentName from [booking_info] bi where status='RC' and user_id=@uid and shipment_type_id in (2,33,42,43,39) and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.amount as amount ,(bi.amount*5/100) as percentAmount, 'Overland' as shipmentName from [booking_info] bi where status='RC' and user_id=@uid and shipment_type_id in (3,38) and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.amount as amount ,(bi.amount*2/100) as percentAmount, 'International' as shipmentName from [booking_info] bi where status='RC' and user_id=@uid and shipment_type_id in(6,7,34,47) and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.amount as amount ,(bi.amount*5/100) as percentAmount, 'Norrobexs' as shipmentName from [booking_info] bi where status='RC' and user_id=@uid and shipment_type_id = 4 and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.amount as amount ,(bi.amount*4/100) as percentAmount, 'Mofa' as shipmentName from [booking_info] bi where status='RC' and user_id=@uid and shipment_type_id in (27,28) and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        union all
                                        select bi.Leopard_Total_Charges as amount ,(bi.Leopard_Total_Charges*3/100) as percentAmount, 'COD' as shipmentName from [Cod_Booking_Detail] bi where status='RC' and user_id=@uid and shipment_type in ('OVERNIGHT','DETAIN') and convert(date,bi.Book_date) between case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end and convert(date,(CONCAT(YEAR(GETDATE()),'-',MONTH(GETDATE()),'-',DAY(GETDATE()))))
                                        ) as xb;";

                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.Parameters.AddWithValue("@courid", cour_id);
                conn.Open();
                // SUM over no rows yields NULL, which arrives as DBNull, so a user with no
                // qualifying bookings gets 0.
                double res = cmd.ExecuteScalar() != DBNull.Value ? Convert.ToDouble(cmd.ExecuteScalar()) : 0;
                conn.Close();

                return res;
            }
            catch (SqlException SqlExcep)
            {
                conn.Close();
                // Only SqlException is handled here; the connection is closed before it is
                // rethrown.
                throw SqlExcep;
            }

        }
    
        // MTD commission for the current cycle (from the 21st), priced by the local commission table:
        // a percent row takes Commision % of the amount, any other row Commision per consignment.
        public double GetCommission(int uid, int empNo, List<MtdCommsion> commisions)
        {
            // using disposes the connection on every exit, including an exception thrown while
            // reading.
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                SqlCommand cmd = conn.CreateCommand();
                // Returns one row per shipment type with the summed amount and consignment count
                // of the user's RC bookings. It uses the same 21st-based window as the other
                // overload, ending at today.
                cmd.CommandText = @"select shipment_type_id, sum(amount) as amount, count(*) as cns from [booking_info]
                                    where status='RC' and user_id=@uid and convert(date,Book_date) between
                                    case when day(getdate()) < 21 then convert(date,CONCAT(year(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-',month(DATEADD(MONTH, DATEDIFF(MONTH, 0, GETDATE()) - 1, 0)),'-','21')) else convert(date,CONCAT(year(GETDATE()),'-',month(GETDATE()),'-','21')) end
                                    and convert(date,getdate()) group by shipment_type_id;";
                cmd.Parameters.AddWithValue("@uid", uid);
                conn.Open();
                double total = 0;
                using (SqlDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        // Uses the first non-deleted commission entry for the row's shipment type.
                        // A null list or no matching entry skips that type, so it adds nothing to
                        // the total.
                        MtdCommsion c = commisions?.FirstOrDefault(m => m.Shipment_type_id == Convert.ToInt32(r["shipment_type_id"]) && m.Is_deleted == 0);
                        if (c == null) continue;
                        // The invariant culture governs how a rate stored as text is read, so 2.5
                        // parses with a dot decimal separator on any machine locale.
                        double rate = Convert.ToDouble(c.Commision, CultureInfo.InvariantCulture);
                        // A calculation starting with PERC, in any letter case, pays a percent of
                        // the summed amount. Any other value, including null, pays the rate per
                        // consignment. A percent rate of 2.5 on 2000 adds 50, and a flat rate of
                        // 10 on 4 consignments adds 40, for 90.
                        total += (c.Commision_calculation ?? "").ToUpper().StartsWith("PERC") ? Convert.ToDouble(r["amount"]) * rate / 100 : Convert.ToInt32(r["cns"]) * rate;
                    }
                // The fraction is dropped, so 90.7 becomes 90; an empty result gives 0.
                return Math.Floor(total);
            }
        }

        /// <summary>
        /// Fetches the commission entries for one city through WebService.DataDownload, with the
        /// city id as the query value. UpdateMtdCommision stores such a list for
        /// GetMtdCommisionlocal to read.
        /// </summary>
        public List<MtdCommsion> GetMtdCommision(int cityId) =>
            new WebService().DataDownload<MtdCommsion>("http://shipping.example:8082/api/MtdCommision?city=" + cityId);

        /// <summary>
        /// Returns only entries not marked deleted. Dapper maps columns to MtdCommsion properties
        /// by name and opens and closes the connection around the query.
        /// </summary>
        public List<MtdCommsion> GetMtdCommisionlocal()
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                return conn.Query<MtdCommsion>("select * from Mtd_Commision where Is_deleted = 0;").ToList();
        }

        /// <summary>
        /// Replaces the whole local commission table. Every row is deleted, then Dapper runs the
        /// insert once per list element, binding each parameter from the property of the same name.
        /// An empty list leaves the table empty.
        /// </summary>
        public void UpdateMtdCommision(List<MtdCommsion> list)
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                conn.Open();
                // The delete runs first so the table ends up holding exactly the supplied rows,
                // with Id values taken from the list.
                conn.Execute("delete from Mtd_Commision;");
                conn.Execute(@"insert into Mtd_Commision (Id, Product_name, Commision_calculation, Shipment_type_id, Commision, Min_value, Max_value, City_id, Is_deleted, Is_addkg, Is_cod, Shipment_type, Is_international, Is_attest)
                               values (@Id, @Product_name, @Commision_calculation, @Shipment_type_id, @Commision, @Min_value, @Max_value, @City_id, @Is_deleted, @Is_addkg, @Is_cod, @Shipment_type, @Is_international, @Is_attest);", list);
            }
        }

        /// <summary>
        /// Fetches the full distance slab list through WebService.DataDownload; UpdateDistanceSlabs
        /// stores it locally.
        /// </summary>
        public List<DistanceSlabsModel> downloadDistanceSlabs() =>
            new WebService().DataDownload<DistanceSlabsModel>("http://shipping.example:8082/api/DistanceSlabs");

        /// <summary>
        /// Same delete-then-insert replacement as UpdateMtdCommision, applied to distance slabs.
        /// </summary>
        public void UpdateDistanceSlabs(List<DistanceSlabsModel> list)
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                conn.Open();
                conn.Execute("delete from Distance_Slabs;");
                // min, max and range are bracketed because they clash with SQL function names or
                // keywords.
                conn.Execute("insert into Distance_Slabs (ZoneName, DistanceSlab, [min], [max], [range]) values (@ZoneName, @DistanceSlab, @min, @max, @range);", list);
            }
        }

        /// <summary>
        /// Slabs come back sorted by [min] ascending, so callers can scan them in order of
        /// increasing lower bound.
        /// </summary>
        public List<DistanceSlabsModel> getDistanceSlabs()
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                return conn.Query<DistanceSlabsModel>("select * from Distance_Slabs order by [min];").ToList();
        }

        /// <summary>
        /// Fetches the country list through WebService.DataDownload for UpdateApostilleCountries to
        /// store.
        /// </summary>
        public List<MofaApostilleCountries> GetApostilleCountries() =>
            new WebService().DataDownload<MofaApostilleCountries>("http://shipping.example:8082/api/ApostilleCountries");

        /// <summary>
        /// Replaces the local country list: every row is deleted, then one row is inserted per list
        /// element, keeping the id values from the list.
        /// </summary>
        public void UpdateApostilleCountries(List<MofaApostilleCountries> list)
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                conn.Open();
                conn.Execute("delete from Mofa_Apostille_Countries;");
                conn.Execute("insert into Mofa_Apostille_Countries (id, country_name) values (@id, @country_name);", list);
            }
        }
    }
}
