/*
 * Reads and writes COD booking rows in SQL Server and posts drop-off CN lists to a remote JSON
 * API. CODBooking holds one row of the cod_booking table. CODBookingHelper moves such rows, and
 * related CN data, between that table, cod_booking_detail and a few companion tables. Constructing
 * the helper first ensures cod_booking exists. Rows are inserted with sync 0, read back by
 * getAllBooks while still unsynced, and flagged by passing their CN numbers to UpdateSyncStatus.
 * Each method opens its own connection from GlobalVariables.connString, and DropOffCNs reports its
 * outcome as a string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Net;
using Newtonsoft.Json;
using System.IO;
using System.Globalization;
using Dapper;

namespace eDAL
{
    /// <summary>
    /// Mirrors the cod_booking columns one to one. Nothing here validates values, so limits such as
    /// the 15-character cn_number and the 6-character client_id are enforced only by the table.
    /// </summary>
    public class CODBooking
    {
		private string cn_number;
		private string client_id;
		private int pcs;
		private int city_id;
		private DateTime book_date;
		/// <summary>
		/// Kept as text. getAllBooks fills it from the TIME column's TimeSpan text, for example
		/// 14:05:30.
		/// </summary>
		private string book_time;
		private int express_id;
		private string express_name;
		private int weight;
		/// <summary>
		/// getAllBooks sets this to true on every object it returns, even though it reads only rows
		/// whose stored sync is 0.
		/// </summary>
		private bool sync;
		public string CN_Number
		{
			get { return cn_number; }
			set { cn_number = value; }
		}
		public string Client_Id
		{
			get { return client_id; }
			set { client_id = value; }
		}
		public int Pcs
		{
			get { return pcs; }
			set { pcs = value; }
		}
		public int City_Id
		{
			get { return city_id; }
			set { city_id = value; }
		}
		public DateTime Book_Date
		{
			get { return book_date; }
			set { book_date = value; }
		}
		public string Book_Time
		{
			get { return book_time; }
			set { book_time = value; }
		}
		public int Express_Id
		{
			get { return express_id; }
			set { express_id = value; }
		}
		public string Express_Name
		{
			get { return express_name; }
			set { express_name = value; }
		}
		public int Weight
		{
			get { return weight; }
			set { weight = value; }
		}
		public bool Sync
		{
			get { return sync; }
			set { sync = value; }
		}
	}
    public class CODBookingHelper
    {
        /// <summary>
        /// Every new helper runs the existence check and may issue CREATE TABLE. Creating a helper
        /// therefore costs a database round trip and throws if the server is unreachable.
        /// </summary>
        public CODBookingHelper()
        {
            CreateTable("cod_booking");
        }

        /// <summary>
        /// Returns true only when it has just created the table, and false when
        /// CityHelper.TableExits reports the table already there. Any database error is rethrown.
        /// </summary>
        public bool CreateTable(string TableName)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = conn.CreateCommand();
            //First Check that Table is Already Exists or Not
            CityHelper city = new CityHelper();
            try
            {
                
                if (!city.TableExits(TableName))
                {
                    //Create Different Fiedls in Table ...
                    conn.Open();
                    // The primary key PK_cod on cn_number makes a second insert of the same CN
                    // fail. Sync defaults to 0, so new rows start as unsynced.
                    command.CommandText = "CREATE TABLE [dbo].[cod_booking] ([cn_number] NVARCHAR(15) NOT NULL ,    [client_id] NVARCHAR(6) NOT NULL,     [pcs] INT NULL,    [city_id] INT NULL,     [book_date] DATE NULL,     [book_time] TIME NULL,     [express_id] INT NULL,     [express_name] NVARCHAR(100) NULL,     [weight] INT NULL,     [sync] BIT NULL DEFAULT 0,  CONSTRAINT [PK_cod]   PRIMARY KEY ([cn_number]));"; command.ExecuteReader();
                    conn.Close();
                    return true;
                }
                else { return false; }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every row still flagged sync=0, in whatever order the server yields, or an empty
        /// list when there are none.
        /// </summary>
        public List<CODBooking> getAllBooks()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = conn.CreateCommand();
            try
            {
                conn.Open();
                command.CommandText = "select * from cod_booking where sync=0";
                SqlDataReader datareader = command.ExecuteReader();
                List<CODBooking> books = new List<CODBooking>();
                while (datareader.Read())
                {
                    CODBooking bk = new CODBooking();
                    bk.CN_Number = datareader["Cn_Number"].ToString();
                    bk.Client_Id = datareader["Client_Id"].ToString();
                    // Convert.ToInt16 throws OverflowException above 32767 and
                    // InvalidCastException on a NULL column. Pcs, city_id, express_id, weight and
                    // book_date are nullable, so one NULL in any of them aborts the whole read.
                    bk.Express_Id =Convert.ToInt16( datareader["Express_Id"]);
                    bk.Express_Name = datareader["Express_Name"].ToString();
                    bk.City_Id = Convert.ToInt16(datareader["City_Id"]);
                    bk.Pcs=Convert.ToInt16(datareader["Pcs"]);
                    bk.Weight = Convert.ToInt32(datareader["Weight"]);
                    bk.Book_Date = Convert.ToDateTime(datareader["book_date"]);
                    bk.Book_Time = datareader["Book_Time"].ToString();
                    // Marks only the object as synced for the caller. The database row stays 0
                    // until UpdateSyncStatus runs.
                    bk.Sync = true;
                    books.Add(bk);

                }
                conn.Close();
                return books;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Looks in cod_booking_detail, not cod_booking, and matches both the CN and the origin
        /// station. An empty DataTable means no match. There is no try block, so errors surface as
        /// thrown directly.
        /// </summary>
        public DataTable Check_CN_Exist(string cno,string City_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = conn.CreateCommand();
            conn.Open();
            command.CommandText = "select * from cod_booking_detail where cn_number=@cn and origin_Id=@station";
            command.Parameters.AddWithValue("@cn", cno);
            command.Parameters.AddWithValue("@station", City_id);
            SqlDataReader datareader = command.ExecuteReader();
            DataTable datatable = new DataTable();
            datatable.Load(datareader);
            conn.Close();
            return datatable;
        }
        public string GetMaxCodCN(string ShipmentType,int express_id)
        {
            try
            {
                SqlConnection conn = new SqlConnection(GlobalVariables.connString);
                SqlCommand command = conn.CreateCommand();
                conn.Open();
                // Picks the smallest CN with status CB for this express and shipment type,
                // skipping CNs whose SQL characters 2 to 10 are all zeros. MIN without GROUP BY
                // returns exactly one row, which is NULL when nothing matches, so the loop body
                // runs once.
                command.CommandText = "select min(cn_number) AS CN from cod_booking_detail where status in ('CB') and express_id = " + express_id + " and Shipment_Type= @shipment_type AND substring(cn_number,2,9)!='000000000';";
                // A null shipment type is sent as an empty string.
                command.Parameters.AddWithValue("@shipment_type", ShipmentType ?? "");
                SqlDataReader datareader = command.ExecuteReader();
                string CN = "";
                while (datareader.Read())
                {
                    // Keeps nine characters from zero-based index 2, so AB123456789 gives
                    // 123456789. A NULL minimum yields 000000000, and a CN shorter than 11
                    // characters makes Substring throw, which is then rethrown.
                    CN = datareader[0] != DBNull.Value ? datareader[0].ToString().Substring(2, 9) : "000000000"; 
                    conn.Close();
                    return CN;
                }
                conn.Close();
                return CN;
                
                
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Only the CN, pieces, city, express id and express name come from bk. Client_id is the
        /// literal 000000, weight and sync are 0, and the date and time come from the local clock
        /// at insert, so bk.Book_Date, Book_Time, Weight and Client_Id are not used.
        /// </summary>
        public bool InsertCODBooking(CODBooking bk)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = conn.CreateCommand();
            int x = 0;
            try
            {
                conn.Open();
                // The date and time are written as text in a fixed, culture-independent format, so
                // SQL Server parses them the same way whatever the local culture.
                command.CommandText = "INSERT into cod_booking ([cn_number]  ,    [client_id] ,     [pcs] , [city_id],[book_date],[book_time],[express_id],[express_name], [weight],[sync])  values(@cn,'000000'," + bk.Pcs + "," + bk.City_Id + ",'" + DateTime.Now.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "','" + DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "'," + bk.Express_Id + ",@express_name,0,0);";
                command.Parameters.AddWithValue("@cn", bk.CN_Number ?? "");
                command.Parameters.AddWithValue("@express_name", bk.Express_Name ?? "");
                x = command.ExecuteNonQuery();
                conn.Close();
                // One inserted row gives true. A duplicate CN raises a primary-key SqlException,
                // which is rethrown rather than returned as false.
                if (x > 0)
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
        /// Returns true when at least one cod_booking row has this CN. The loop only drains the
        /// reader.
        /// </summary>
        public bool CheckCN(string CN)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = conn.CreateCommand();

            try
            {
                conn.Open();
                command.CommandText = "select * from cod_booking where cn_number=@cn";
                command.Parameters.AddWithValue("@cn", CN);
                SqlDataReader datareader = command.ExecuteReader();
                bool found = false;
                while (datareader.Read())
                {
                    found = true;
                }
                conn.Close();

                return found;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool UpdateSyncStatus(string cnlist)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = conn.CreateCommand();
            conn.Open();
            List<string> paramNames = new List<string>();
            string[] items = (cnlist ?? "").Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                if (item.Length == 0)
                {
                    continue;
                }
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    // Strips one pair of enclosing single quotes and turns doubled quotes back
                    // into one, so 'O''Neil' becomes O'Neil.
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                string paramName = "@cn" + i;
                paramNames.Add(paramName);
                command.Parameters.AddWithValue(paramName, item);
            }
            // If no non-blank entry remains, the statement ends in "in ()", and SQL Server rejects
            // it with an exception.
            command.CommandText = "update cod_booking set Sync=1 where cn_number in (" + string.Join(",", paramNames) + ")";

            int x = command.ExecuteNonQuery();
            conn.Close();
            // Returns true whatever the row count, so CNs that match no row still report success.
            return true;
        }

        /// <summary>
        /// Returns "OK" on success, the first entry of the API's error list when success is false,
        /// or a "COD API Error" text built from any exception. It does not throw.
        /// </summary>
        public string DropOffCNs(string[] cn, string courierCode, string courierName,string shipperId,string accountNo)
        {
            DropOffCnStatus result = new DropOffCnStatus();
            try
            {
                DropOffCn d = new DropOffCn();
                string URL = "https://cod-api.example/admin_api/DropOffCns";

                d.cn_number = cn;
                d.courierCode = courierCode;
                d.courierName = courierName;
                d.accountNumber = accountNo;
                d.shipperID = shipperId;
                 
                //create HTTPWebRequest
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(URL));//send Request to REMOTE
                //Add API Security Header Tags
                request.Headers.Add("api_key", "YOUR_API_KEY");
                request.Headers.Add("api_secret_key", "YOUR_API_SECRET_KEY");

                request.Method = "POST";


                StringBuilder JsonOrders = new StringBuilder();
                // Serializes the payload, including the cn_number array, as indented JSON.
                JsonOrders.Append(JsonConvert.SerializeObject(d, Newtonsoft.Json.Formatting.Indented));


                request.ContentType = "application/json";

                byte[] byteArray = Encoding.UTF8.GetBytes(JsonOrders.ToString());
                // ContentLength must be the UTF-8 byte count, not the character count, and must be
                // set before GetRequestStream. For example, é takes 2 bytes.
                request.ContentLength = byteArray.Length;

                using (Stream dataStream = request.GetRequestStream())
                {
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }
                // GetResponse throws WebException for non-success HTTP statuses, so those arrive
                // through the catch, not through Status.
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream dataStreamResponse = response.GetResponseStream())
                    {
                        StreamReader reader = new StreamReader(dataStreamResponse, Encoding.UTF8);
                        string responseFromServer = reader.ReadToEnd();
                        DropOffCnStatus Status = JsonConvert.DeserializeObject<DropOffCnStatus>(responseFromServer);

                        if (Status.success == true)
                        {
                            result = Status;
                        }
                        else
                        {
                            // If error is null or empty, this indexing throws, and the catch turns
                            // that into the error text instead.
                            return Status.error[0].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return "COD API Error: \n\n " + ex.Message;
            }
            return "OK";
        }

        // The single-CN discount save (frmCodElroliaCnDiscount.Add): scheme percent, items and VAS rows
        // of one CN, and the VAS rows of a saved transaction marked for upload again.
        public int GetDiscountRateWise(int discountId, int expressId)
        {
            // Returns Discount_Local of the non-deleted Discount row with this id.
            // ExecuteScalar<int?> gives null for no row or a NULL value, and that null becomes 0.
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                return conn.ExecuteScalar<int?>("SELECT TOP 1 Discount_Local FROM Discount WHERE Id = @discountId AND Is_Deleted = 0", new { discountId }) ?? 0;
        }

        /// <summary>
        /// Dapper runs the INSERT once per list item, binding each item's properties by name, so an
        /// empty list inserts nothing. There is no transaction, so a failure partway leaves the
        /// earlier rows inserted. Activity takes the server clock, and Sync starts at 0.
        /// </summary>
        public void Add(List<COD_Items> items)
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                conn.Execute("INSERT INTO Cod_Items (CN_Number, Sr_No, Express_Id, Item_Title, Item_Amount, Activity, Sync) VALUES (@CN_Number, @Sr_No, @Express_Id, @Item_Title, @Item_Amount, GETDATE(), 0)", items);
        }

        /// <summary>
        /// Inserts one Vas_Booking_Detail row per list element, binding properties by name, with
        /// Activity from the server clock. No transaction is used, so a failure leaves the earlier
        /// rows in place.
        /// </summary>
        public void Add_Booking_Vas_Info_CN(List<VasBooking> vas, int transId)
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                conn.Execute("INSERT INTO Vas_Booking_Detail (CN_Number, Vas_Id, Vas_Code, Vas_Amount, Activity) VALUES (@CN_Number, @Vas_Id, @Vas_Code, @Vas_Amount, GETDATE())", vas);
        }

        /// <summary>
        /// Finds the CNs through Cod_Booking_Detail by transaction id, then clears Sync on all of
        /// their VAS rows. It is static, so it runs without constructing a helper and its table
        /// check.
        /// </summary>
        public static void Upd_DeliveryCN_Status_VAS(int transId)
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                conn.Execute("UPDATE Vas_Booking_Detail SET Sync = 0 WHERE CN_Number IN (SELECT CN_Number FROM Cod_Booking_Detail WHERE Trans_Id = @transId)", new { transId });
        }

       
        
    }
}
