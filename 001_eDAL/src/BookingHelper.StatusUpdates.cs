/*
 * Reads and writes booking-related rows in SQL Server for BookingHelper: single-value lookups
 * (courier name, station courier flag, campaign discount), status flags on booking_info and
 * cod_booking_detail, SMS logging, reason upserts, and a transactional save of a booking with its
 * product, VAS and MTD detail rows. Every method opens its own SqlConnection from
 * GlobalVariables.connString, so no connection or transaction is shared between calls.
 * Comma-separated consignment lists pass through AddCnListParameters, which turns each entry into
 * its own named parameter, and most values pass through ToSqlValue, which swaps null for an empty
 * string. Some methods catch exceptions and return false, while others rethrow them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
namespace eDAL{
public partial class BookingHelper
{
		/// <summary>
		/// Returns the Kangal_Name of the first vwCourierShuffling row matching both the courier
		/// and product ids, or null when no row matches; parameters are bound by name, so the order
		/// they are added in need not follow the SQL.
		/// </summary>
		public static async Task<string> GetLeopardNameAsync(int courID, int productID)
		{			
			string name = null;

			using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
			{
				SqlCommand cmd = new SqlCommand("SELECT Kangal_Name FROM vwCourierShuffling WHERE COL_ID = @courID AND Product_Id = @productID;", con);
				cmd.Parameters.AddWithValue("@productID", productID);
				cmd.Parameters.AddWithValue("@courID", courID);
				con.Open();
				SqlDataReader reader = await cmd.ExecuteReaderAsync();
				if (reader.Read())
				{
					// A NULL column gives an empty string here, not null, so a caller can tell "no
					// row" (null) from "row with no name" (empty).
					name = reader["Kangal_Name"].ToString();
				}
				reader.Close();
			}

			return name;

		}

		/// <summary>
		/// Reads the Booking_Courier flag of one station and returns it as a bool; any failure,
		/// including a failed connection, yields false rather than an exception.
		/// </summary>
		public static async Task<bool> API_UpdateCourier(int station_ID)
		{
			bool courier_UPD = false;
			try
			{
				using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
				{
					SqlCommand cmd = con.CreateCommand();
					cmd.CommandText = "select Booking_Courier from Station where Station_ID = @station_ID";
					cmd.Parameters.AddWithValue("@station_ID", station_ID);
					con.Open();
					SqlDataReader rdr = await cmd.ExecuteReaderAsync();
					// If several Station rows share the id, the last one read wins; with no row
					// the result stays false.
					while (rdr.Read())
					{
						// Convert.ToBoolean(string) accepts only "True" or "False" in any case,
						// which is what a bit column prints as; a NULL prints as an empty string,
						// throws FormatException and so ends in the catch with false.
						courier_UPD = Convert.ToBoolean(rdr["Booking_Courier"].ToString());
					}
				}
			}
			catch (Exception)
			{
				courier_UPD = false;
			}
			return courier_UPD;
		}


		/// <summary>
		/// Looks up the campaign discount for a serial number and product, returning 0 when no
		/// Campaign row matches.
		/// </summary>
		public static async Task<double> GetDiscountAsync(string sno, int productID)
		{
			double discountAmount = 0;

			using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
			{
				SqlCommand cmd = new SqlCommand("SELECT DiscountAmount FROM Campaign WHERE SNO = @SNO AND ProductID = @productID;", con);
				cmd.Parameters.AddWithValue("@SNO", sno);
				cmd.Parameters.AddWithValue("@productID", productID);
				con.Open();
				SqlDataReader reader = await cmd.ExecuteReaderAsync();
				if (reader.Read())
				{
					discountAmount = Convert.ToDouble(reader["DiscountAmount"].ToString());
				}
				reader.Close();
			}

			return discountAmount;
		}

		
		/// <summary>
		/// Overwrites every editable Campaign column for the row keyed by SNO and ProductID; it
		/// never inserts, so a model whose key matches no row returns false.
		/// </summary>
		public static async Task<bool> UpdateDiscountAsync(CompaignModel model)
		{
			bool updated = false;
			using (SqlConnection cn = new SqlConnection(GlobalVariables.connString))
			{
				SqlCommand cmd = new SqlCommand("UPDATE Campaign SET IsEnabled = @IsEnabled, DiscountAmount = @DiscountAmount, ProductDescription = @ProductDescription, TotalStocks = @TotalStocks, BookedStocks = @BookedStocks, RemainingStocks = @RemainingStocks, RemarksSNO = @RemarksSNO, IsDefault = @IsDefault, Lut = @Lut, Latitude = @Latitude, Longitude = @Longitude WHERE SNO = @SNO AND ProductID = @ProductID;", cn);
				cmd.Parameters.AddWithValue("@IsEnabled", model.IsEnabled);
				cmd.Parameters.AddWithValue("@DiscountAmount", model.DiscountAmount);
				cmd.Parameters.AddWithValue("@ProductDescription", model.ProductDescription);
				cmd.Parameters.AddWithValue("@TotalStocks", model.TotalStocks);
				cmd.Parameters.AddWithValue("@BookedStocks", model.BookedStocks);
				cmd.Parameters.AddWithValue("@RemainingStocks", model.RemainingStocks);
				cmd.Parameters.AddWithValue("@RemarksSNO", model.RemarksSNO);

				cmd.Parameters.AddWithValue("@SNO", model.SNO);
				cmd.Parameters.AddWithValue("@ProductID", model.ProductID);
				cmd.Parameters.AddWithValue("@IsDefault", model.IsDefault);
				cmd.Parameters.AddWithValue("@Lut", model.LUT);
				cmd.Parameters.AddWithValue("@Latitude", model.Latitude);
				cmd.Parameters.AddWithValue("@Longitude", model.Longitude);
				
				
				cn.Open();
				// The count is the number of rows the WHERE matched; SQL Server counts a row even
				// if its values were already the same, so true means the key exists, not that
				// anything changed.
				int causedRows = await cmd.ExecuteNonQueryAsync();
				cn.Close();
				if (causedRows > 0)
				{
					updated = true;
				}
			}
			return updated;
		}

		
		/// <summary>
		/// Sets is_rms = 1 on a fixed list of shipment_code_id values and returns true when at
		/// least one of those ids exists in shipment_codes.
		/// </summary>
		public static bool UpdateRmsShipments()
		{
			SqlConnection con = new SqlConnection(GlobalVariables.connString);
			SqlCommand cmd = con.CreateCommand();
			int causedRows = 0;
			try
			{
				con.Open();
				// Only the ids in this IN list are touched; rows outside it keep their current
				// is_rms value and are never reset to 0.
				cmd.CommandText = "Update shipment_codes set is_rms = 1 where shipment_code_id in (17,2,3,20,21,22,23,24,25,27,28,32,33);";
				causedRows = cmd.ExecuteNonQuery();

				con.Close();

				if (causedRows > 0)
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
		/// Removes every booking_info and cod_booking_detail row whose status is CB or UD, then
		/// returns true regardless of how many rows went.
		/// </summary>
		public bool DeleteAllPendingBooks()
		{
			SqlConnection con = new SqlConnection(GlobalVariables.connString);
			SqlCommand cmd = con.CreateCommand();
			int causedRows = 0;
			try
			{
				con.Open();
				// The two deletes run without a transaction, so if the second one throws, the
				// booking_info rows removed by the first stay deleted.
				cmd.CommandText = "DELETE FROM booking_info where status in ('CB','UD');";
				causedRows = cmd.ExecuteNonQuery();

				cmd.CommandText = "DELETE FROM cod_booking_detail where status in ('CB','UD'); ";
				causedRows = cmd.ExecuteNonQuery();

				con.Close();

				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Same delete as the second step of DeleteAllPendingBooks, limited to cod_booking_detail;
		/// returns true once the statement runs, even if it removed nothing.
		/// </summary>
		public bool DeleteAllPendingCODBooks()
		{
			SqlConnection con = new SqlConnection(GlobalVariables.connString);
			SqlCommand cmd = con.CreateCommand();
			int causedRows = 0;
			try
			{
				con.Open();
				cmd.CommandText = "DELETE FROM cod_booking_detail where status in ('CB','UD'); ";
				causedRows = cmd.ExecuteNonQuery();

				con.Close();

				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Marks each consignment in a comma-separated list as synced (Sync = 1) in booking_info
		/// and returns true whenever the update runs, even if no row matched; exceptions propagate.
		/// </summary>
		public bool UpdateManualBookingSyncStatus(string cn_lst)
		{
			using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
			{


			SqlCommand cmd = con.CreateCommand();

			con.Open();
			// AddCnListParameters must run before execution because it both adds the parameters to
			// cmd and returns the placeholder text; for "A1,B2" the statement ends in
			// (@cn_item0,@cn_item1).
			cmd.CommandText = "update booking_info set Sync=1 where cn_number in (" + AddCnListParameters(cmd, cn_lst) + ");";
			int causedRows = cmd.ExecuteNonQuery();

			return true;
			}
		}

		
		/// <summary>
		/// Writes a point-of-sale total and its discount bookings in one transaction: the pos_info
		/// row for pos_id gets its totals from the first booking, then each booking becomes a
		/// booking_discount_detail row.
		/// </summary>
		public async Task<bool> SaveManualDiscountBooking(List<Booking> lst, long pos_id)
		{
			try
			{
				using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
				{
				SqlCommand cmd = con.CreateCommand();
				SqlTransaction transaction;
				int causedRows = 0;
				await con.OpenAsync();

				// Start a local transaction.
				transaction = con.BeginTransaction();
				// Must assign both transaction object and connection
				// to Command object for a pending local transaction
				cmd.Transaction = transaction;

				// All totals are taken from lst[0], so an empty list throws
				// ArgumentOutOfRangeException before anything is written, and the POS_* values of
				// later bookings are not read.
				cmd.CommandText = "update pos_info set Digital_CN = @Digital_CN,Local_CN = @Local_CN ,total_cns = @total_cns,total_amount = @total_amount,total_discount=@total_discount,total_gross=@total_gross where pos_info_id=@pos_info_id;";
				cmd.Parameters.AddWithValue("@Digital_CN", lst[0].Digital_Cn);
				cmd.Parameters.AddWithValue("@Local_CN", lst[0].Local_Cn);
				cmd.Parameters.AddWithValue("@total_cns", lst[0].POS_TOTAL_CNS);
				cmd.Parameters.AddWithValue("@total_amount", lst[0].POS_TOTAL_AMOUNT);
				cmd.Parameters.AddWithValue("@total_discount", lst[0].POS_TOTAL_DISCOUNT);
				cmd.Parameters.AddWithValue("@total_gross", lst[0].POS_TOTAL_GROSS);
				cmd.Parameters.AddWithValue("@pos_info_id", pos_id);
				causedRows = await cmd.ExecuteNonQueryAsync();
				// The same command object is reused for every statement, so its parameter
				// collection is emptied after each execution and each statement is sent only with
				// the parameters it names.
				cmd.Parameters.Clear();

				foreach (Booking bk in lst)
				{
					// Book_Time is filled by getdate() on the server, and Station_Id 38, Extras 0,
					// Sync 1 and destination_city_id 0 are fixed in the statement rather than
					// taken from the booking.
					cmd.CommandText = @"Insert into booking_discount_detail(CN_Number,pos_id,Book_Date,Book_Time,
Add_From,Name_from,Ph_From,Mobile_From,Add_To,Name_To,Ph_To,Mobile_To,Cour_Id,Cour_Name,Station_Id,item,Weight,PCS,Cnic_From,Ntn_From,
Rate,discount,gst,Extras,Amount,Area_Id,dec_value,insurance_value,Sync,client_id,shipment_type_id,user_id,destination_city_id,status,Dest_City_Id,flyer_prefix,flyer_no,account_no,Express_Id,Express_Name) values(";
					cmd.CommandText += "@CN_Number,@pos_id,@Book_Date,getdate(),@Add_From,@Name_from,@Ph_From,@Mobile_From,@Add_To,@Name_To,@Ph_To," +
						"@Mobile_To,@Cour_Id,@Cour_Name,38,@Item,@Weight,@PCS,@Cnic_From,@Ntn_From" +
						",@Rate,@Discount,@Gst,0,@Amount,@Area_Id,@Dec_Value,@Insurance_Value,1,@Client_Id" +
						",@Shipment_Type_Id,@User_Id,0,@Status,@Dest_City_Id,@Flyer_Prefix,@Flyer_No,@Account_No,@Express_Id,@Express_Name);";
					cmd.Parameters.AddWithValue("@CN_Number", ToSqlValue(bk.CN_NUMBER));
					cmd.Parameters.AddWithValue("@pos_id", ToSqlValue(bk.Pos_id));
					cmd.Parameters.AddWithValue("@Book_Date", ToSqlValue(bk.Book_Date));
					cmd.Parameters.AddWithValue("@Add_From", ToSqlValue(bk.Add_From));
					cmd.Parameters.AddWithValue("@Name_from", ToSqlValue(bk.Name_from));
					cmd.Parameters.AddWithValue("@Ph_From", ToSqlValue(bk.Ph_From));
					cmd.Parameters.AddWithValue("@Mobile_From", ToSqlValue(bk.Mobile_From));
					cmd.Parameters.AddWithValue("@Add_To", ToSqlValue(bk.Add_To));
					cmd.Parameters.AddWithValue("@Name_To", ToSqlValue(bk.Name_To));
					cmd.Parameters.AddWithValue("@Ph_To", ToSqlValue(bk.Ph_To));
					cmd.Parameters.AddWithValue("@Mobile_To", ToSqlValue(bk.Mobile_To));
					cmd.Parameters.AddWithValue("@Cour_Id", ToSqlValue(bk.Cour_Id));
					cmd.Parameters.AddWithValue("@Cour_Name", ToSqlValue(bk.Cour_Name));
					cmd.Parameters.AddWithValue("@Item", ToSqlValue(bk.Item));
					cmd.Parameters.AddWithValue("@Weight", ToSqlValue(bk.Weight));
					cmd.Parameters.AddWithValue("@PCS", ToSqlValue(bk.PCS));
					cmd.Parameters.AddWithValue("@Cnic_From", ToSqlValue(bk.Cnic_From));
					cmd.Parameters.AddWithValue("@Ntn_From", ToSqlValue(bk.Ntn_From));
					cmd.Parameters.AddWithValue("@Rate", ToSqlValue(bk.Rate));
					cmd.Parameters.AddWithValue("@Discount", ToSqlValue(bk.Discount_Amount));
					cmd.Parameters.AddWithValue("@Gst", ToSqlValue(bk.Gst_Amount));
					cmd.Parameters.AddWithValue("@Amount", ToSqlValue(bk.Amount));
					cmd.Parameters.AddWithValue("@Area_Id", ToSqlValue(bk.Area_Id));
					cmd.Parameters.AddWithValue("@Dec_Value", ToSqlValue(bk.Dec_Value));
					cmd.Parameters.AddWithValue("@Insurance_Value", ToSqlValue(bk.Insurance_Value));
					cmd.Parameters.AddWithValue("@Client_Id", ToSqlValue(bk.Client_Id));
					cmd.Parameters.AddWithValue("@Shipment_Type_Id", ToSqlValue(bk.Shipment_Type_Id));
					cmd.Parameters.AddWithValue("@User_Id", ToSqlValue(bk.User_Id));
					cmd.Parameters.AddWithValue("@Status", ToSqlValue(bk.Status));
					cmd.Parameters.AddWithValue("@Dest_City_Id", ToSqlValue(bk.Dest_City_Id));
					cmd.Parameters.AddWithValue("@Flyer_Prefix", ToSqlValue(bk.Flyer_Prefix));
					cmd.Parameters.AddWithValue("@Flyer_No", ToSqlValue(bk.Flyer_No));
					cmd.Parameters.AddWithValue("@Account_No", ToSqlValue(bk.Account_No));
					cmd.Parameters.AddWithValue("@Express_Id", ToSqlValue(bk.Express_Id));
					cmd.Parameters.AddWithValue("@Express_Name", ToSqlValue(bk.Express_Name));
					// Row counts are summed, starting from the pos_info update, so the batch
					// commits if anything was written: a pos_info miss (0) followed by three
					// inserts gives 3 and still commits.
					causedRows += await cmd.ExecuteNonQueryAsync();
					cmd.Parameters.Clear();
				}
				if (causedRows > 0)
				{
					transaction.Commit();
				}
				else
				{
					transaction.Rollback();
					con.Close();
					return false;
				}

				con.Close();
				return true;
				}
			}
			catch (Exception ex)
			{
				// An exception anywhere leaves the transaction uncommitted; disposing the
				// connection in the using block rolls it back before the exception is rethrown.
				throw ex;
			}

		}
		/// <summary>
		/// Loads every row of Reasons into a list, in whatever order SQL Server returns them, since
		/// the query has no ORDER BY.
		/// </summary>
		public List<Reasons> getReasons()
		{
			SqlConnection con = new SqlConnection(GlobalVariables.connString);
			SqlCommand cmd = con.CreateCommand();
			try
			{
				con.Open();
				cmd.CommandText = "select * from Reasons;";
				SqlDataReader rdr = cmd.ExecuteReader();
				List<Reasons> lstBooking = new List<Reasons>();
				while (rdr.Read())
				{
					Reasons model = new Reasons();
					// Reason_Id goes through its string form, so a NULL or non-integer value
					// throws FormatException, which is rethrown to the caller.
					model.Reason_Id = Convert.ToInt32(rdr["Reason_Id"].ToString());
					model.Reason_Name = rdr["Reason_Name"].ToString();
					model.Reason_Type = rdr["Reason_Type"].ToString();
				
					lstBooking.Add(model);
				}

				con.Close();
				return lstBooking;
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
		
		/// <summary>
		/// Upserts each reason by Reason_Id: an existing row gets the new name and type, and a
		/// missing one is inserted with the given id.
		/// </summary>
		public void UpdateReasons(List<Reasons> lst)
		{
			SqlConnection con = new SqlConnection(GlobalVariables.connString);
			SqlCommand cmd = con.CreateCommand();
			try
			{
				// There is no transaction, so if one MERGE fails, reasons earlier in the list stay
				// saved and later ones are not attempted.
				con.Open();
				foreach (Reasons model in lst)
				{
					// Clearing at the top of each pass keeps only the current reason's three
					// parameters on the reused command.
					cmd.Parameters.Clear();
					cmd.CommandText = "MERGE INTO Reasons a USING (select @Reason_Id as Reason_Id) b ON (a.Reason_Id=b.Reason_Id)  WHEN MATCHED THEN  UPDATE SET Reason_Name = @Reason_Name" +
						", Reason_Type = @Reason_Type  WHEN NOT MATCHED THEN  insert (Reason_Id, Reason_Name, Reason_Type) VALUES( @Reason_Id, "
						+ "@Reason_Name, @Reason_Type); ";
					cmd.Parameters.AddWithValue("@Reason_Id", model.Reason_Id);
					// Null names or types are stored as empty strings through ToSqlValue.
					cmd.Parameters.AddWithValue("@Reason_Name", ToSqlValue(model.Reason_Name));
					cmd.Parameters.AddWithValue("@Reason_Type", ToSqlValue(model.Reason_Type));
					cmd.ExecuteNonQuery();
				}
				
				con.Close();
				
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
		/// <summary>
		/// Returns up to 50 bookings that still need an SMS, oldest first, each with its
		/// destination city name joined from City.
		/// </summary>
		public List<Booking> getPendingSMS()
		{
			SqlConnection con = new SqlConnection(GlobalVariables.connString);
			SqlCommand cmd = con.CreateCommand();
			try
			{
				con.Open();
				// The filter keeps status RC or CL, Is_SMS_Send = 0, shipment types other than 6,
				// 7 and 34, and DATEDIFF(hh, book_date, GETDATE()) <= 24; DATEDIFF counts hour
				// boundaries crossed, so a booking at 10:59 checked the next day at 11:05 gives 25
				// and is dropped although only 24 h 06 min passed.
				cmd.CommandText = @"select top 50 b.*, c.city_name as destination 
from booking_info b
LEFT JOIN City c on b.dest_city_id = c.city_id 
where shipment_type_id not in (6,7,34) and status in ('RC','CL') and Is_SMS_Send = 0 and DateDiff(hh, book_date,GETDATE())<=24 
Order by book_date";
				SqlDataReader rdr = cmd.ExecuteReader();
				List<Booking> lstBooking = new List<Booking>();
				while (rdr.Read())
				{
					Booking model = new Booking();
					// Backslashes are stripped from the free-text address, name, phone and item
					// fields as they are read.
					model.Add_From = rdr["Add_From"].ToString().Replace(@"\", "");
					model.Add_To = rdr["Add_To"].ToString().Replace(@"\", "");
					model.Amount = Convert.ToDouble(rdr["Amount"].ToString());
					model.Area_Id = Convert.ToInt16(rdr["Area_Id"].ToString());
					model.CN_NUMBER = rdr["CN_NUMBER"].ToString();
					// The format string keeps only the date part as text, so the time of day is
					// dropped here and Book_Time is read separately.
					model.Book_Date = string.Format("{0:yyyy-MM-dd}", rdr["Book_date"]);
					model.Book_Time = rdr["Book_Time"].ToString();
					model.Book_Type_Code = rdr["Book_Type_Code"].ToString();
					model.Client_Id = rdr["Client_Id"].ToString();
					model.Cour_Id = rdr["Cour_Id"].ToString();
					model.Cour_Name = rdr["Cour_Name"].ToString();
					model.Dec_Value = Convert.ToDouble(rdr["Dec_Value"].ToString());
					// Only Dest_City_Id, Extras, Rate, Express_Id and is_manual have NULL
					// fallbacks; a NULL in any other numeric column reaches Convert as an empty
					// string and throws FormatException, which aborts the whole read.
					model.Dest_City_Id = rdr["Dest_City_Id"] == DBNull.Value ? "0" : rdr["Dest_City_Id"].ToString();
					// Because of the LEFT JOIN, a booking whose city is missing from City is still
					// returned, and its Destination reads as an empty string.
					model.Destination = rdr["Destination"].ToString();
					model.Dim_Weight = Convert.ToDouble(rdr["Dim_Weight"].ToString());
					model.Extras = rdr["Extras"] == DBNull.Value ? 0 : Convert.ToDouble(rdr["Extras"].ToString());
					model.Hight = Convert.ToInt16(rdr["Hight"].ToString());
					model.Item = rdr["Item"].ToString().Replace(@"\", "");
					model.Length = Convert.ToInt16(rdr["Length"].ToString());
					model.Mobile_From = rdr["Mobile_From"].ToString();
					model.Mobile_To = rdr["Mobile_To"].ToString();
					model.Name_from = rdr["Name_from"].ToString().Replace(@"\", "");
					model.Name_To = rdr["Name_To"].ToString().Replace(@"\", "");
					model.Ph_From = rdr["Ph_From"].ToString().Replace(@"\", "");
					model.Ph_To = rdr["Ph_To"].ToString().Replace(@"\", "");
					model.Rate = rdr["Rate"] == DBNull.Value ? 0 : Convert.ToDouble(rdr["Rate"].ToString());
					model.Shipment_Type_Id = Convert.ToInt16(rdr["Shipment_Type_Id"].ToString());
					model.Station_Id = rdr["Station_Id"].ToString();
					model.Status = rdr["Status"].ToString();
					model.Sync = Convert.ToByte(rdr["Sync"].ToString());
					model.User_Id = rdr["User_Id"].ToString();
					model.Weight = Convert.ToDouble(rdr["Weight"].ToString());
					model.Width = Convert.ToDouble(rdr["Width"].ToString());
					model.PCS = Convert.ToInt16(rdr["PCS"].ToString());
					model.Insurance_Value = Convert.ToInt16(rdr["Insurance_Value"].ToString());
					// Vas is filled from the same Extras column as Extras, so both properties hold
					// the same number.
					model.Vas = rdr["Extras"] == DBNull.Value ? 0 : Convert.ToDouble(rdr["Extras"].ToString());
					model.Flyer_No = rdr["flyer_no"].ToString();
					model.Account_No = rdr["account_no"].ToString();
					model.Cnic_From = rdr["Cnic_From"].ToString();
					model.Ntn_From = rdr["Ntn_From"].ToString();
					model.Express_Id = rdr["Express_Id"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["Express_Id"].ToString());
					model.Express_Name = rdr["Express_Name"].ToString();
					model.Discount_Amount = Convert.ToDouble(rdr["discount"].ToString());
					model.Gst_Amount = Convert.ToDouble(rdr["gst"].ToString());
					// is_manual feeds two properties, Is_Manual as a bool and IsManual as a short,
					// which are false and 0 when the column is NULL.
					model.Is_Manual = rdr["is_manual"] != DBNull.Value && Convert.ToBoolean(rdr["is_manual"]);
					model.IsManual = rdr["is_manual"] != DBNull.Value ? Convert.ToInt16(rdr["is_manual"]) : 0;

                    model.Remarks = rdr["Remarks"].ToString();
                    model.Net_Amount = Convert.ToDouble(rdr["Net_Amount"].ToString());
                    model.Gross_Amount = Convert.ToDouble(rdr["Gross_Amount"].ToString());

                    lstBooking.Add(model);
				}

				con.Close();
				return lstBooking;
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
		
		/// <summary>
		/// Sets Is_SMS_Send = 1 in booking_info for every consignment in the comma-separated list
		/// and returns false instead of throwing on any error; true does not mean any row matched.
		/// </summary>
		public bool UpdateSMSStatus(string cn_lst)
		{
			try
			{
				using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
				{

				SqlCommand cmd = con.CreateCommand();

				con.Open();
				cmd.CommandText = "update booking_info set Is_SMS_Send=1 where CN_Number in (" + AddCnListParameters(cmd, cn_lst) + ");";
				int causedRows = cmd.ExecuteNonQuery();

				return true;
				}
			}
			catch (Exception ex)
			{
				return false;
			}

		}
		/// <summary>
		/// Records one SMS attempt: when sms_status is true the listed booking_info consignments
		/// are flagged as sent, and in every case a row is added to sms_log with sms_sent 1 or 0.
		/// </summary>
		public bool UpdateSMSStatus(string cn_lst, bool sms_status,string booking_screen,SmsLogModel Log,string sms_log,int exp_id)
		{
			try
			{
				using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
				{

				SqlCommand cmd = con.CreateCommand();

				con.Open();
				if (sms_status)
				{
					// This update and the log insert below are not in a transaction, so a failing
					// insert can leave the flag set while the method returns false.
					cmd.CommandText = "update booking_info set Is_SMS_Send=1 where CN_Number in (" + AddCnListParameters(cmd, cn_lst) + ");";
					int causedRows = cmd.ExecuteNonQuery();
					// The CN placeholders are cleared so the insert below carries only its own
					// parameters.
					cmd.Parameters.Clear();
				}
				// Convert.ToInt32 on a bool gives 1 for true and 0 for false, which is the value
				// stored in sms_sent.
				int sms_sent = Convert.ToInt32(sms_status);
				cmd.CommandText = "insert into sms_log(Express_Id,Mobile_No,CN_Number,Booking_Screen,Sms_Template,sms_log,sms_sent,created_date) values  " + "(@Express_Id,@Mobile_No,"
					+ "@CN_Number,@Booking_Screen,@Sms_Template,@sms_log,@sms_sent,Getdate());";
				cmd.Parameters.AddWithValue("@Express_Id", exp_id);
				// The logged mobile number and consignment come from Log, not from cn_lst, so one
				// log row is written even when cn_lst names several consignments.
				cmd.Parameters.AddWithValue("@Mobile_No", ToSqlValue(Log.MobileNo));
				cmd.Parameters.AddWithValue("@CN_Number", ToSqlValue(Log.ConsignmentNumber));
				cmd.Parameters.AddWithValue("@Booking_Screen", ToSqlValue(booking_screen));
				cmd.Parameters.AddWithValue("@Sms_Template", ToSqlValue(Log.Message));
				cmd.Parameters.AddWithValue("@sms_log", ToSqlValue(sms_log));
				cmd.Parameters.AddWithValue("@sms_sent", sms_sent);
				int causedRows1 = cmd.ExecuteNonQuery();
				return true;
				}
			}
			catch (Exception ex)
			{
				return false;
			}

		}
		/// <summary>
		/// Picks the table to flag by booking screen and also stores the response text in Resp_msg;
		/// the post_body argument is written to the sms_log column.
		/// </summary>
		public bool UpdateSMSStatusNew(string cn_lst, bool sms_status, string booking_screen, SmsLogModel Log,string post_body,int exp_id,string resp_msg)
		{
			try
			{
				using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
				{

				SqlCommand cmd = con.CreateCommand();

				con.Open();
				if (sms_status)
				{
					// The comparison is exact and case-sensitive: "COD" flags sms_sent in
					// cod_booking_detail, while "cod" or any other screen flags Is_SMS_Send in
					// booking_info.
					if(booking_screen == "COD")
					{
						cmd.CommandText = "update cod_booking_detail set sms_sent=1 where CN_Number in (" + AddCnListParameters(cmd, cn_lst) + ");";
						int causedRows = cmd.ExecuteNonQuery();
						cmd.Parameters.Clear();
					}
					else
					{
						cmd.CommandText = "update booking_info set Is_SMS_Send=1 where CN_Number in (" + AddCnListParameters(cmd, cn_lst) + ");";
						int causedRows = cmd.ExecuteNonQuery();
						cmd.Parameters.Clear();
					}

					
				}
				// When sms_status is false no booking row changes, but the log row is still
				// written with sms_sent = 0.
				int sms_sent = Convert.ToInt32(sms_status);
				cmd.CommandText = "insert into sms_log(Express_Id,Mobile_No,CN_Number,Booking_Screen,Sms_Template,sms_log,sms_sent,created_date,Resp_msg) values  " + "(@Express_Id,@Mobile_No,"
					+ "@CN_Number,@Booking_Screen,@Sms_Template,@sms_log,@sms_sent,Getdate(),@Resp_msg);";
				cmd.Parameters.AddWithValue("@Express_Id", exp_id);
				cmd.Parameters.AddWithValue("@Mobile_No", ToSqlValue(Log.MobileNo));
				cmd.Parameters.AddWithValue("@CN_Number", ToSqlValue(Log.ConsignmentNumber));
				cmd.Parameters.AddWithValue("@Booking_Screen", ToSqlValue(booking_screen));
				cmd.Parameters.AddWithValue("@Sms_Template", ToSqlValue(Log.Message));
				cmd.Parameters.AddWithValue("@sms_log", ToSqlValue(post_body));
				cmd.Parameters.AddWithValue("@sms_sent", sms_sent);
				cmd.Parameters.AddWithValue("@Resp_msg", ToSqlValue(resp_msg));
				int causedRows1 = cmd.ExecuteNonQuery();
				return true;
				}
			}
			catch (Exception ex)
			{
				return false;
			}

		}
		/// <summary>
		/// Same steps as the six-argument UpdateSMSStatus, but the sent flag goes to sms_sent in
		/// cod_booking_detail instead of booking_info.
		/// </summary>
		public bool UpdateCODSMSStatus(string cn_lst, bool sms_status, string booking_screen, SmsLogModel Log, string sms_log, int exp_id)
		{
			try
			{
				using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
				{

				SqlCommand cmd = con.CreateCommand();

				con.Open();
				if (sms_status)
				{
					cmd.CommandText = "update cod_booking_detail set sms_sent=1 where CN_Number in (" + AddCnListParameters(cmd, cn_lst) + ");";
					int causedRows = cmd.ExecuteNonQuery();
					cmd.Parameters.Clear();
				}
				int sms_sent = Convert.ToInt32(sms_status);
				cmd.CommandText = "insert into sms_log(Express_Id,Mobile_No,CN_Number,Booking_Screen,Sms_Template,sms_log,sms_sent,created_date) values  " + "(@Express_Id,@Mobile_No,"
					+ "@CN_Number,@Booking_Screen,@Sms_Template,@sms_log,@sms_sent,Getdate());";
				cmd.Parameters.AddWithValue("@Express_Id", exp_id);
				cmd.Parameters.AddWithValue("@Mobile_No", ToSqlValue(Log.MobileNo));
				cmd.Parameters.AddWithValue("@CN_Number", ToSqlValue(Log.ConsignmentNumber));
				cmd.Parameters.AddWithValue("@Booking_Screen", ToSqlValue(booking_screen));
				cmd.Parameters.AddWithValue("@Sms_Template", ToSqlValue(Log.Message));
				cmd.Parameters.AddWithValue("@sms_log", ToSqlValue(sms_log));
				cmd.Parameters.AddWithValue("@sms_sent", sms_sent);
				int causedRows1 = cmd.ExecuteNonQuery();
				return true;
				}
			}
			catch (Exception ex)
			{
				return false;
			}

		}
        


        /// <summary>
        /// Saves an edited booking and its detail rows in one transaction: booking_info is updated
        /// first, then product rows are merged into NorroBexBookingDetails, VAS rows into
        /// Vas_Booking_Detail and, when Mtd_Id is positive, one row into Mtd_Booking_Detail.
        /// </summary>
        public  bool NorroBexSaveBooking(Booking bk, List<Product> lstProduct, List<VasBooking> lstVas)
		{
			SqlConnection con = new SqlConnection(GlobalVariables.connString);
			SqlCommand cmd = con.CreateCommand();
			SqlTransaction transaction;

			try
			{
				int causedRows = 0;
				con.Open();

				// Start a local transaction.
				transaction = con.BeginTransaction();
				// Must assign both transaction object and connection
				// to Command object for a pending local transaction
				cmd.Transaction = transaction;

				// The booking's weight is replaced by the sum of its product weights before
				// saving, which also changes the caller's bk; Sum on a null lstProduct throws
				// ArgumentNullException, so a product list is required.
				bk.Weight = lstProduct.Sum(x => x.Weight);

                // Rows whose status is DL are never updated; a CN that is missing or in DL matches
                // 0 rows, and the method then rolls back and returns false.
                cmd.CommandText = "update booking_info set Book_date=@Book_date, Book_Time=@Book_Time,Cour_id=" +
                       "@Cour_id, Cour_name=@Cour_name,name_to=@name_to, add_To=@add_To, ph_To=@ph_To, mobile_To=@mobile_To" +
                       ",name_from=@name_from,add_From=@add_From, ph_From=@ph_From, mobile_From=@mobile_From,item=@item,PCS=@PCS,rate=@rate" +
                       ",extras=@extras, amount= @Gross_Amount,area_id=@area_id,dec_value=@dec_value,insurance_value=@insurance_value" +
                       ",client_id=@client_id,shipment_type_id=@shipment_type_id,weight=@weight,dest_city_id=@dest_city_id,user_id=@user_id,Remarks=@Remarks,Mtd_Amount=@Mtd_Amount" +
                       ",station_id=@station_id,sync=@sync,status=@status,cnic_from=@cnic_from,ntn_from=@ntn_from,gst=@gst,Net_Amount=@Net_Amount,Gross_Amount = @Gross_Amount,Gst_Per=@Gst_Per" +
                       " where cn_number=@cn_number and status!='DL'";
                cmd.Parameters.AddWithValue("@Book_date", ToSqlValue(bk.Book_Date));
                cmd.Parameters.AddWithValue("@Book_Time", ToSqlValue(bk.Book_Time));
                cmd.Parameters.AddWithValue("@Cour_id", ToSqlValue(bk.Cour_Id));
                cmd.Parameters.AddWithValue("@Cour_name", ToSqlValue(bk.Cour_Name));
                // Single and double quotes and semicolons in names and addresses become spaces
                // before storing; these four fields call Replace directly, so a null name or
                // address throws NullReferenceException instead of becoming an empty string.
                cmd.Parameters.AddWithValue("@name_to", bk.Name_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@add_To", bk.Add_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@ph_To", ToSqlValue(bk.Ph_To));
                cmd.Parameters.AddWithValue("@mobile_To", ToSqlValue(bk.Mobile_To));
                cmd.Parameters.AddWithValue("@name_from", bk.Name_from.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@add_From", bk.Add_From.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                cmd.Parameters.AddWithValue("@ph_From", ToSqlValue(bk.Ph_From));
                cmd.Parameters.AddWithValue("@mobile_From", ToSqlValue(bk.Mobile_From));
                cmd.Parameters.AddWithValue("@item", ToSqlValue(bk.Item));
                // PCS and rate come from the product totals, and both amount and Gross_Amount in
                // the statement read the one @Gross_Amount parameter.
                cmd.Parameters.AddWithValue("@PCS", ToSqlValue(bk.TotalQtyProduct));
                cmd.Parameters.AddWithValue("@rate", ToSqlValue(bk.TotalProductAmount));
                cmd.Parameters.AddWithValue("@extras", ToSqlValue(bk.Extras));
                cmd.Parameters.AddWithValue("@Gross_Amount", ToSqlValue(bk.Gross_Amount));
                cmd.Parameters.AddWithValue("@area_id", ToSqlValue(bk.Area_Id));
                cmd.Parameters.AddWithValue("@dec_value", ToSqlValue(bk.Dec_Value));
                cmd.Parameters.AddWithValue("@insurance_value", ToSqlValue(bk.Insurance_Value));
                cmd.Parameters.AddWithValue("@client_id", ToSqlValue(bk.Client_Id));
                cmd.Parameters.AddWithValue("@shipment_type_id", ToSqlValue(bk.Shipment_Type_Id));
                cmd.Parameters.AddWithValue("@weight", ToSqlValue(bk.Weight));
                cmd.Parameters.AddWithValue("@dest_city_id", ToSqlValue(bk.Dest_City_Id));
                cmd.Parameters.AddWithValue("@user_id", ToSqlValue(bk.User_Id));
                cmd.Parameters.AddWithValue("@Remarks", ToSqlValue(bk.Remarks));
                cmd.Parameters.AddWithValue("@Mtd_Amount", ToSqlValue(bk.Mtd_Amount));
                cmd.Parameters.AddWithValue("@station_id", ToSqlValue(bk.Station_Id));
                cmd.Parameters.AddWithValue("@sync", ToSqlValue(bk.Sync));
                cmd.Parameters.AddWithValue("@status", ToSqlValue(bk.Status));
                cmd.Parameters.AddWithValue("@cnic_from", ToSqlValue(bk.Cnic_From));
                cmd.Parameters.AddWithValue("@ntn_from", ToSqlValue(bk.Ntn_From));
                cmd.Parameters.AddWithValue("@gst", ToSqlValue(bk.Gst_Amount));
                cmd.Parameters.AddWithValue("@Net_Amount", ToSqlValue(bk.Net_Amount));
                cmd.Parameters.AddWithValue("@Gst_Per", ToSqlValue(bk.Gst_Per));
                cmd.Parameters.AddWithValue("@cn_number", ToSqlValue(bk.CN_NUMBER));
                causedRows = cmd.ExecuteNonQuery();
				if (causedRows <= 0)
				{
					transaction.Rollback();
					con.Close();
					return false;
				}
				// Clearing here lets each detail statement add its own parameter set on the reused
				// command.
				cmd.Parameters.Clear();

				if (lstProduct != null)
				{
					if (lstProduct.Count > 0)
					{
						foreach (Product prod in lstProduct)
						{
							cmd.Transaction = transaction;
							// Each product is matched on CN_Number, CategoryId and ProductId
							// together; a match is updated in place and anything else is inserted,
							// and either way Sync is set to 0.
							cmd.CommandText =
							"MERGE INTO NorroBexBookingDetails a USING (select @CN_Number as CN_Number, @CategoryId AS CategoryId, @ProductId as ProductID) b ON (a.CN_Number=b.CN_Number and a.CategoryID= b.CategoryID and a.ProductID = b.ProductID)  WHEN MATCHED THEN  UPDATE SET Express_Id=@Express_Id,ProductName = NULLIF(@ProductName,''),ProductSKU=NULLIF(@ProductSKU,''),CategoryName=NULLIF(@CategoryName" +
							",''),MinDeliveryDays=@MinDeliveryDays, UnitPrice = @UnitPrice, Qty = @Qty,GrossAmount=NULLIF(@GrossAmount,'0'),Delivery_Date=@Delivery_Date,lut=NULLIF(@lut"
							+ ",'0'), Sync = 0, activity = @activity, vendor =@vendor, VariantId=@VariantId WHEN NOT MATCHED THEN  INSERT (CN_Number,Express_Id,ProductId,ProductName,ProductSKU, CategoryId, CategoryName,MinDeliveryDays,UnitPrice,Qty,ProductNetAmount,ProductGstAmount,ServiceNetAmount,ServiceGstAmount,GrossAmount,Delivery_Date,lut,sync, activity, Vendor, VariantId)  values("
							+ "@CN_NumberUpper,@Express_Id,@ProductId,@ProductNameUpper,@ProductSKU,@CategoryId,@CategoryNameUpper,@MinDeliveryDays,@UnitPrice"
							+ ",@Qty,@ProductNetAmount,@ProductGstAmount,@ServiceNetAmount,@ServiceGstAmount,@GrossAmount,@Delivery_Date,@lut,0,@activity,@vendor,@VariantId);";
							cmd.Parameters.AddWithValue("@CN_Number", ToSqlValue(prod.CN_Number));
							cmd.Parameters.AddWithValue("@CategoryId", ToSqlValue(prod.CategoryId));
							cmd.Parameters.AddWithValue("@ProductId", ToSqlValue(prod.ProductId));
							cmd.Parameters.AddWithValue("@Express_Id", ToSqlValue(prod.Express_Id));
							cmd.Parameters.AddWithValue("@ProductName", ToSqlValue(prod.ProductName));
							cmd.Parameters.AddWithValue("@ProductSKU", ToSqlValue(prod.Sku));
							cmd.Parameters.AddWithValue("@CategoryName", ToSqlValue(prod.CategoryName));
							cmd.Parameters.AddWithValue("@MinDeliveryDays", ToSqlValue(prod.ProductMinDeliveryDays));
							cmd.Parameters.AddWithValue("@UnitPrice", ToSqlValue(prod.UnitPrice));
							cmd.Parameters.AddWithValue("@Qty", ToSqlValue(prod.ProdQty));
							// In the update branch NULLIF turns the empty strings from ToSqlValue
							// back into NULL for name, SKU and category, and a gross amount or lut
							// equal to '0' into NULL; the insert branch stores the values as
							// passed.
							cmd.Parameters.AddWithValue("@GrossAmount", ToSqlValue(prod.GrossAmount));
							cmd.Parameters.AddWithValue("@Delivery_Date", ToSqlValue(prod.Delivery_Date));
							cmd.Parameters.AddWithValue("@lut", ToSqlValue(prod.LUT));
							cmd.Parameters.AddWithValue("@activity", ToSqlValue(bk.Activity));
							cmd.Parameters.AddWithValue("@vendor", ToSqlValue(prod.Vendor));
							cmd.Parameters.AddWithValue("@VariantId", ToSqlValue(prod.VariantId));
							// The upper-cased CN, product name and category name are used only by
							// the insert branch but are computed for every product, so each of
							// these three must be non-null or ToUpper throws.
							cmd.Parameters.AddWithValue("@CN_NumberUpper", prod.CN_Number.ToString().ToUpper());
							cmd.Parameters.AddWithValue("@ProductNameUpper", prod.ProductName.ToUpper());
							cmd.Parameters.AddWithValue("@CategoryNameUpper", prod.CategoryName.ToUpper());
							cmd.Parameters.AddWithValue("@ProductNetAmount", ToSqlValue(prod.ProductNetAmount));
							cmd.Parameters.AddWithValue("@ProductGstAmount", ToSqlValue(prod.ProductGstAmount));
							cmd.Parameters.AddWithValue("@ServiceNetAmount", ToSqlValue(prod.ProductServiceNetAmount));
							cmd.Parameters.AddWithValue("@ServiceGstAmount", ToSqlValue(prod.ProductServiceGstAmount));
							// Each statement overwrites causedRows, so the commit decision below
							// depends only on the last statement run; the booking update is
							// checked above.
							causedRows = cmd.ExecuteNonQuery();
							cmd.Parameters.Clear();
						}
					}
				}
				if (lstVas != null)
				{
					if (lstVas.Count > 0)
					{
						foreach (VasBooking vas in lstVas)
						{
							// VAS rows are matched on CN_Number and Vas_Id; a matched row gets new
							// code, amount and activity, and an unmatched one is inserted with
							// Sync 0.
							cmd.Transaction = transaction;
							cmd.CommandText =
							"MERGE INTO Vas_Booking_Detail a USING (select @CN_Number as CN_Number, @Vas_Id AS Vas_Id) b ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)  WHEN MATCHED THEN  UPDATE SET Vas_Id = NULLIF(@Vas_Id" +
							",0), Vas_Code = NULLIF(@Vas_Code,''), Vas_Amount =" +
							"@Vas_Amount, Sync = 0, activity = @activity  WHEN NOT MATCHED THEN  INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount,sync, activity)  values(@CN_NumberUpper,@Vas_Id,@Vas_Code,@Vas_Amount,0,@activity);";
							cmd.Parameters.AddWithValue("@CN_Number", ToSqlValue(vas.CN_Number));
							cmd.Parameters.AddWithValue("@Vas_Id", ToSqlValue(vas.Vas_Id));
							cmd.Parameters.AddWithValue("@Vas_Code", ToSqlValue(vas.Vas_Code));
							cmd.Parameters.AddWithValue("@Vas_Amount", ToSqlValue(vas.Vas_Amount));
							cmd.Parameters.AddWithValue("@activity", ToSqlValue(vas.Activity));
							cmd.Parameters.AddWithValue("@CN_NumberUpper", vas.CN_Number.ToString().ToUpper());
							causedRows = cmd.ExecuteNonQuery();
							cmd.Parameters.Clear();
						}
					}
				}
				// An Mtd_Id of 0 or less skips the Mtd_Booking_Detail merge entirely, leaving any
				// existing row for that CN untouched.
				if (bk.Mtd_Id > 0)
				{
					cmd.Transaction = transaction;
					// A zero Mtd_Amount is stored as NULL in both branches, and an empty Mtd_Code
					// or Mtd_Date becomes NULL when an existing row is updated.
					cmd.CommandText =
					"MERGE INTO Mtd_Booking_Detail a USING (select @CN_Number as CN_Number) b ON (a.CN_Number=b.CN_Number)  WHEN MATCHED THEN  UPDATE SET Mtd_Time_Id = NULLIF(@Mtd_Id" +
					",0), Mtd_Code = NULLIF(@Mtd_Code,''), Mtd_Date = NULLIF(@Mtd_Date,''),  Mtd_Amount = NULLIF(@Mtd_Amount,0), Sync = 0, activity = @activity  WHEN NOT MATCHED THEN  INSERT (CN_Number,Mtd_Time_Id, Mtd_Code,Mtd_Date, Mtd_Amount, activity)  values(@CN_NumberUpper,@Mtd_Id,@Mtd_Code,@Mtd_Date, NULLIF(@Mtd_Amount,0),@activity);";
					cmd.Parameters.AddWithValue("@CN_Number", ToSqlValue(bk.CN_NUMBER));
					cmd.Parameters.AddWithValue("@Mtd_Id", ToSqlValue(bk.Mtd_Id));
					cmd.Parameters.AddWithValue("@Mtd_Code", ToSqlValue(bk.Mtd_Code));
					cmd.Parameters.AddWithValue("@Mtd_Date", ToSqlValue(bk.Mtd_Date));
					cmd.Parameters.AddWithValue("@Mtd_Amount", ToSqlValue(bk.Mtd_Amount));
					cmd.Parameters.AddWithValue("@activity", ToSqlValue(bk.Activity));
					cmd.Parameters.AddWithValue("@CN_NumberUpper", bk.CN_NUMBER.ToString().ToUpper());
					causedRows = cmd.ExecuteNonQuery();
					cmd.Parameters.Clear();
				}

				// With no detail statements run, causedRows still holds the booking update count,
				// which is positive here, so the save commits.
				if (causedRows > 0)
				{
					transaction.Commit();
				}
				else
				{
					transaction.Rollback();
					con.Close();
					return false;
				}

				con.Close();
				return true;
			}
			catch (Exception ex)
			{
				// Closing the connection before a commit leaves the transaction's changes
				// uncommitted, so they are rolled back before the exception is rethrown.
				con.Close();
				throw ex;
			}

		}
		/// <summary>
		/// Returns false when the consignment number falls inside any Cod_Ranges range and true
		/// otherwise; BETWEEN includes both ends, so with a range 1000 to 1999, "1500" and "1999"
		/// return false and "2000" returns true.
		/// </summary>
		public bool ValidateNonCodCN(string cn_number)
		{
			try
			{
				bool ValidCN = true;
				// The CAST runs on the server, so a number that is not a valid bigint raises a SQL
				// error, which is rethrown to the caller rather than treated as valid or invalid.
				string Sql = "select * from Cod_Ranges where CAST(@cn_number AS bigint) between Start_Cn and End_Cn;";
				using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
				{
					SqlCommand cmd = new SqlCommand(Sql, con);
					cmd.Parameters.AddWithValue("@cn_number", ToSqlValue(cn_number));
					con.Open();
					SqlDataReader rdr = cmd.ExecuteReader();


					while (rdr.Read())
					{
						ValidCN = false;
					}
					rdr.Close();
					return ValidCN;
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		
		/// <summary>
		/// Picks the update link for a city: the first entry whose City_Id equals the parsed
		/// city_id, otherwise the first entry with City_Id 0 as the default, otherwise null.
		/// </summary>
		public UpdateModel getCityWiseUpdateURL(string city_id, List<UpdateModel> list_links)
		{
			try
			{
				// city_id is parsed once per list entry inside the lambda, so a non-numeric id
				// throws FormatException only when the list is non-empty; for "5" and entries with
				// ids 0 and 5 the second is returned, while "9" falls back to the first, and a
				// null city_id converts to 0.
				UpdateModel matchedURL = list_links.Where(x => x.City_Id == Convert.ToInt64(city_id)).FirstOrDefault();
				if (matchedURL == null)
				{
					return list_links.Where(x => x.City_Id == 0).FirstOrDefault();
				}
				else
				{
					return matchedURL;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Flags the listed consignments as printed and resets their sync column to 0; returns true
		/// whenever the update runs, even if nothing matched, and rethrows errors.
		/// </summary>
		public bool UpdatePrintStatus(string cns)
		{
			try
			{
				using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
				{

				SqlCommand cmd = con.CreateCommand();

				con.Open();
				cmd.CommandText = "update booking_info set Is_Print = 1,sync=0 where cn_number in (" + AddCnListParameters(cmd, cns) + ");";
				int causedRows = cmd.ExecuteNonQuery();

				return true;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}

		private static string AddCnListParameters(SqlCommand cmd, string cn_lst)
		{
			// A null list is treated as empty, and splitting an empty string yields one empty
			// entry, so the statement still gets one placeholder rather than an empty IN ().
			string[] cns = (cn_lst ?? string.Empty).Split(',');
			List<string> names = new List<string>();
			for (int i = 0; i < cns.Length; i++)
			{
				string name = "@cn_item" + i;
				// Whitespace, then surrounding single quotes, then whitespace again are trimmed,
				// so " 'A1' " and "' A1 '" both become "A1".
				cmd.Parameters.AddWithValue(name, cns[i].Trim().Trim('\'').Trim());
				names.Add(name);
			}
			return string.Join(",", names);
		}

		/// <summary>
		/// Replaces null with an empty string so every parameter carries a value, since a
		/// SqlParameter whose value is null is treated as not supplied; the column then receives ''
		/// rather than NULL.
		/// </summary>
		private static object ToSqlValue(object value)
		{
			return value ?? string.Empty;
		}
	}
}
