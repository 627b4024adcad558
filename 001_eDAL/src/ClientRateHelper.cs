/*
 * Reads and writes client rate and distance tariff data across a SQL Server database
 * (GlobalVariables.connString), a MySQL database (GlobalVariables.TeldefenServerconnString) and an
 * HTTP JSON service. UpdateClientRate upserts a Client_Rate header, takes the id that its MERGE
 * outputs, then upserts each detail and additional-kg rate under that id through
 * UpdateClientRateDetail and UpdateAdditionalKgRates. For distance tariffs, DistanceTariffDownload
 * posts a request model and returns the response's Data list, which the
 * UpdateDistanceTariff*Matrix methods use to replace a SQL Server table by truncating it and
 * inserting one row per item. The DownloadDistanceTariff*Data methods read matching zone, rate and
 * junction rows from MySQL into typed models. No state is shared between calls: each method
 * creates, opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace eDAL
{
    /// <summary>
    /// Holds no fields, so any instance behaves the same and methods can be called in any order;
    /// each call stands alone.
    /// </summary>
    public class ClientRateHelper
    {
        /// <summary>
        /// Removes the Client_Rate header for client 999999 with the given city and shipment code,
        /// and its Client_Rate_Details rows for that city. It returns true only when the final
        /// header delete affects at least one row. When no header is found, nothing is deleted,
        /// result stays 0 and false is returned.
        /// </summary>
        public bool DeleteClientRate(int shp_id, int city_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                int result = 0;
                conn.Open();
                // Only the first returned row is used, so if several headers match, only the first
                // one's details are removed by id, while the header delete below removes every
                // matching header.
                sqlCmd.CommandText = "select client_rate_id from client_rate where city_id = " + city_id + " and shipment_code_id = " + shp_id + " and client_id = 999999";

                int clientRateid;
                SqlDataReader reader = sqlCmd.ExecuteReader();
                DataTable dtRate = new DataTable();
                dtRate.Load(reader);
                if (dtRate.Rows.Count > 0)
                {
                    clientRateid = dtRate.Rows[0][0] == null ? 0 : Convert.ToInt32(dtRate.Rows[0][0]);
                }
                else
                {
                    clientRateid = 0;
                }
                // An id of 0, which also stands for "no row found", skips both deletes.
                if (clientRateid > 0)
                {
                    // Details are removed first, keyed by the id found above, so no detail rows
                    // are left behind pointing at a header that has already gone.
                    sqlCmd.CommandText = "delete from Client_Rate_Details where city_id = " + city_id + " and client_rate_id = " + clientRateid + " ";
                    result = sqlCmd.ExecuteNonQuery();

                    sqlCmd.CommandText = "delete from Client_Rate where city_id = " + city_id + " and shipment_code_id = " + shp_id + " and client_id = 999999";
                    // This overwrites the detail delete count, so the return value reflects only
                    // how many header rows were removed.
                    result = sqlCmd.ExecuteNonQuery();

                }
                conn.Close();
                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Saves a full client rate for the caller's ClientRate: it first points client 999999's
        /// City_id, recovery_city and Recover_id at c.City_Id, then upserts the header, then
        /// upserts every detail and additional-kg rate under the header's id. The header statements
        /// run on this method's connection, while each child call opens its own.
        /// </summary>
        public void UpdateClientRate(ClientRate c)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // CLNT_ID is compared with the quoted text '999999', and all three city columns
                // get the same value from c.City_Id.
                sqlCmd.CommandText = "UPDATE client SET City_id = " + c.City_Id + ", recovery_city = " + c.City_Id + ", Recover_id = " + c.City_Id + " WHERE CLNT_ID = '999999'";
                sqlCmd.ExecuteNonQuery();

                // IDENTITY_INSERT ON lets the MERGE insert the caller's explicit Client_Rate_Id
                // into the table's identity column. The match needs id, client and shipment code
                // all equal; a match only changes min_kg and city_id. OUTPUT
                // INSERTED.Client_Rate_Id returns the row's id on both the update and the insert
                // path.
                sqlCmd.CommandText = "SET IDENTITY_INSERT Client_Rate ON;  MERGE INTO Client_Rate a " +
                    "USING (select @Client_Rate_Id as Client_Rate_Id, @client_id as Client_Id, @shipment_code_id AS Shipment_Code_Id) b " +
                    "ON (a.Client_Rate_Id = b.Client_Rate_Id and a.Client_Id=b.Client_Id and a.Shipment_Code_Id=b.Shipment_Code_Id)  " +
                    "WHEN MATCHED THEN  UPDATE SET min_kg = @min_Kg,  city_id = @city_id" +
                    " WHEN NOT MATCHED THEN  insert (Client_Rate_Id,client_id, shipment_code_id, min_Kg, city_id)" +
                    " VALUES(@Client_Rate_Id, @client_id, @shipment_code_id, @min_Kg, @city_id)  OUTPUT INSERTED.Client_Rate_Id;";

                sqlCmd.Parameters.AddWithValue("@Client_Rate_Id", c.Client_Rate_Id);
                sqlCmd.Parameters.AddWithValue("@client_id", c.Client_Id);
                sqlCmd.Parameters.AddWithValue("@shipment_code_id", c.Shipment_Code_Id);
                sqlCmd.Parameters.AddWithValue("@min_Kg", c.Min_Kg);
                sqlCmd.Parameters.AddWithValue("@city_id", c.City_Id);
                // ExecuteScalar reads the single OUTPUT value. Because the MERGE both matches and
                // inserts on @Client_Rate_Id, that value equals c.Client_Rate_Id. For example,
                // Client_Rate_Id 42 yields 42 and the children are written, while Client_Rate_Id 0
                // yields 0 and every detail and additional-kg rate is skipped.
                int result = Convert.ToInt32(sqlCmd.ExecuteScalar());
                if (result > 0)
                {
                    // Each detail is upserted under the header id from the MERGE, one connection
                    // per item, while this method's connection is still open.
                    foreach (ClientRateDetail detail in c.ClientRateDetails)
                    {
                        UpdateClientRateDetail(detail, result);
                    }
                    foreach (AdditionalKgRates additionalkgrates in c.AddKgRates)
                    {
                        UpdateAdditionalKgRates(additionalkgrates, result);
                    }
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Upserts one Client_Rate_Details row identified by header id, geo area and weight range
        /// together. A match rewrites rate and city_id; the key columns it also sets receive the
        /// same values they were matched on. With no match, a new row is inserted. ClientRateId is
        /// long, so the int id from UpdateClientRate widens without loss.
        /// </summary>
        public void UpdateClientRateDetail(ClientRateDetail c, long ClientRateId)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "MERGE INTO Client_Rate_Details a " +
                    "USING (select @client_rate_id as Client_Rate_Id, @geo_area_id AS Geo_Area_Id, @weight_range_id as Weight_Range_Id) b " +
                    "ON (a.Client_Rate_Id=b.Client_Rate_Id and a.Geo_Area_Id=b.Geo_Area_Id and a.Weight_Range_Id=b.Weight_Range_Id)  " +
                    "WHEN MATCHED THEN  UPDATE SET weight_range_id = @weight_range_id, geo_area_id = @geo_area_id, rate = @rate,city_id = @city_id" +
                    " WHEN NOT MATCHED THEN  insert ( client_rate_id, weight_range_id, rate, geo_area_id, city_id) VALUES( @client_rate_id, @weight_range_id, @rate, @geo_area_id, @city_id);";
                sqlCmd.Parameters.AddWithValue("@client_rate_id", ClientRateId);
                sqlCmd.Parameters.AddWithValue("@weight_range_id", c.Weight_Range_Id);
                sqlCmd.Parameters.AddWithValue("@rate", c.Rate);
                sqlCmd.Parameters.AddWithValue("@geo_area_id", c.Geo_Area_Id);
                sqlCmd.Parameters.AddWithValue("@city_id", c.City_Id);
                sqlCmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Upserts one additional_kg_rates row identified only by header id and geo area, so each
        /// header holds at most one such rate per area through this method. A match replaces rate
        /// and city_id; otherwise a row is inserted.
        /// </summary>
        public void UpdateAdditionalKgRates(AdditionalKgRates c, long ClientRateId)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "MERGE INTO additional_kg_rates a " +
                    "USING (select @client_rate_id as Client_Rate_Id, @geo_area_id AS Geo_Area_Id ) b " +
                    "ON (a.Client_Rate_Id=b.Client_Rate_Id and a.Geo_Area_Id=b.Geo_Area_Id)  " +
                    "WHEN MATCHED THEN  UPDATE SET geo_area_id = @geo_area_id,city_id = @city_id,rate = @rate" +
                    " WHEN NOT MATCHED THEN  insert (client_rate_id, rate, geo_area_id, city_id) VALUES( @client_rate_id, @rate, @geo_area_id, @city_id);";
                sqlCmd.Parameters.AddWithValue("@client_rate_id", ClientRateId);
                sqlCmd.Parameters.AddWithValue("@rate", c.Rate);
                sqlCmd.Parameters.AddWithValue("@geo_area_id", c.Geo_Area_Id);
                sqlCmd.Parameters.AddWithValue("@city_id", c.City_id);
                sqlCmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the country_id for a country code and returns it as a string, or "" when no row
        /// with a positive id matches. If several rows match, the first one read wins. The finally
        /// block closes the connection on both the return and the throw paths.
        /// </summary>
        public string get_CountryId(string CountryCode)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "Select country_id from country_dravario where country_code=@country_code and country_id > 0  ";
                // A null code is sent as DBNull. Under the default ANSI_NULLS setting, "= NULL"
                // matches no row, so a null code returns "".
                sqlCmd.Parameters.AddWithValue("@country_code", (object)CountryCode ?? DBNull.Value);
                SqlDataReader reader = sqlCmd.ExecuteReader();
                DataTable dt = new DataTable();
                dt.Load(reader);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][0] == null ? "" : dt.Rows[0][0].ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Returns the dollar_rates rate for the server's current calendar month, or 0 when no row
        /// exists. EOMONTH maps every date to its month-end, so a ratemonth on the 3rd and one on
        /// the 28th of this month both match today.
        /// </summary>
        public decimal get_DollarRate()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "select rate from dollar_rates where EOMONTH(ratemonth)=EOMONTH(getdate())";
                SqlDataReader reader = sqlCmd.ExecuteReader();
                DataTable dt = new DataTable();
                dt.Load(reader);
                if (dt.Rows.Count > 0)
                {
                    // The value is parsed from its text form with the current culture; only the
                    // first matching row is used.
                    return dt.Rows[0][0] == null ? 0 : Convert.ToDecimal(dt.Rows[0][0].ToString());
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
        
        
        //for Distance Tariff Zone
        public List<DistanceTariffApiDownloadModel.Datum> DistanceTariffDownload(string URL_ADDRESS, DistanceTariffApiPostModel model)
        {
           
            // Starts as an empty list, so a successful call whose body status is not 200 returns
            // an empty list, while any exception returns null; callers must tell these two results
            // apart.
            List<DistanceTariffApiDownloadModel.Datum> resData = new List<DistanceTariffApiDownloadModel.Datum>();

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(URL_ADDRESS));
            try
            {
                httpWebRequest.Method = "POST";
                // This ContentType is replaced before the request is sent, so the body goes out as
                // application/json; Accept keeps text/json.
                httpWebRequest.ContentType = "text/json";
                httpWebRequest.Accept = "text/json";
                StringBuilder data = new StringBuilder();
                // The model is sent as indented JSON; the indentation only adds whitespace to the
                // body.
                data.Append(JsonConvert.SerializeObject(model, Formatting.Indented));
                httpWebRequest.ContentType = "application/json";
                byte[] bytes = Encoding.UTF8.GetBytes(data.ToString());
                // ContentLength is the UTF-8 byte count, not the character count, so non-ASCII
                // text in the model is measured correctly. It must be set before GetRequestStream
                // opens the body.
                httpWebRequest.ContentLength = bytes.Length;
                using (Stream requestSream = httpWebRequest.GetRequestStream())
                {
                    requestSream.Write(bytes, 0, bytes.Length);
                }
                // GetResponse throws a WebException for HTTP error statuses, which the catch below
                // turns into null.
                using (WebResponse response = httpWebRequest.GetResponse())
                {
                    using (Stream streamReader = response.GetResponseStream())
                    {
                        StreamReader reader = new StreamReader(streamReader, Encoding.UTF8);
                        string responseText = reader.ReadToEnd();
                        string result = responseText;
                        var res = JsonConvert.DeserializeObject<DistanceTariffApiDownloadModel>(result);
                        // Status here is a field inside the JSON body, checked separately from the
                        // HTTP status. The null checks cover an empty body and a body without a
                        // status.
                        if (res != null && res.Status != null && res.Status == 200)
                        {
                            resData = res.Data;
                        }
                    }
                }
               
                return resData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Every value goes in as a string parameter, so SQL Server converts it to the column type
        /// on insert. Convert.ToString turns null into "" rather than DBNull, and it formats
        /// numbers and dates with the current culture.
        /// </summary>
        private static void AddTextParameter(SqlCommand sqlCmd, string name, object value)
        {
            sqlCmd.Parameters.AddWithValue(name, Convert.ToString(value));
        }

        /// <summary>
        /// Replaces the whole Distance_Tariff_Zone_Matrix_New table with the given rows: truncate
        /// first, then one INSERT per item on a single reused command. An empty list leaves the
        /// table empty. The method returns true or throws, never false. If an insert fails partway
        /// through, the rows inserted before it stay and the rest are missing, because the truncate
        /// and each insert run as separate statements.
        /// </summary>
        public bool UpdateDistanceTariffZone(List<DistanceTariffApiDownloadModel.Datum> ZoneMatrix)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "Truncate table Distance_Tariff_Zone_Matrix_New;";
                sqlCmd.ExecuteNonQuery();
                string d = "0.0";
                foreach (DistanceTariffApiDownloadModel.Datum c in ZoneMatrix)
                {
                    // An empty or null distance is stored as "0.0". For example, distance "" gives
                    // "0.0", while "12.5" passes through as given.
                    d = string.IsNullOrEmpty(c.distance) ? "0.0" : c.distance;
                    // For rows of type "D", new_zone replaces rating_zone before insert; this also
                    // changes the caller's object in the list.
                    if (c.type == "D")
                    {
                        c.rating_zone = c.new_zone;
                    }
                        
                    // is_delete is always written as '0', and the item's type is stored as
                    // rating_type.
                    sqlCmd.CommandText = "INSERT INTO Distance_Tariff_Zone_Matrix_New " +
                        "(Id,orgn_city_id, orgn_city_Code, dstn_city_id, dstn_City_Code, Provience, Zone, ZoneName, OLEZone, lat, long, distance_slab, distance, product_code, service_code, rating_zone, rating_zone_prov, created_by, updated_by, date_created, date_modified,is_delete,rating_type) " +
                        "VALUES (@Id, @orgn_city_id, @orgn_city_Code, @dstn_city_id, @dstn_City_Code," +
                        "@Provience, @Zone, @ZoneName, @OLEZone, @lat, @long, @distance_slab, " +
                        "@distance, @product_code, @service_code, @rating_zone, @rating_zone_prov, @created_by, " +
                        "@updated_by, @date_created,@date_modified,'0',@rating_type)";
                    // The same command is reused for every item, so the previous item's parameters
                    // must be cleared; otherwise the second item would add duplicate parameter
                    // names and the insert would fail.
                    sqlCmd.Parameters.Clear();
                    AddTextParameter(sqlCmd, "@Id", c.Id);
                    AddTextParameter(sqlCmd, "@orgn_city_id", c.orgn_city_id);
                    AddTextParameter(sqlCmd, "@orgn_city_Code", c.orgn_city_Code);
                    AddTextParameter(sqlCmd, "@dstn_city_id", c.dstn_city_id);
                    AddTextParameter(sqlCmd, "@dstn_City_Code", c.dstn_City_Code);
                    AddTextParameter(sqlCmd, "@Provience", c.Provience);
                    AddTextParameter(sqlCmd, "@Zone", c.Zone);
                    AddTextParameter(sqlCmd, "@ZoneName", c.ZoneName);
                    AddTextParameter(sqlCmd, "@OLEZone", c.OLEZone);
                    AddTextParameter(sqlCmd, "@lat", c.lat);
                    AddTextParameter(sqlCmd, "@long", c.longitude);
                    AddTextParameter(sqlCmd, "@distance_slab", c.distance_slab);
                    AddTextParameter(sqlCmd, "@distance", d);
                    AddTextParameter(sqlCmd, "@product_code", c.product_code);
                    AddTextParameter(sqlCmd, "@service_code", c.service_code);
                    AddTextParameter(sqlCmd, "@rating_zone", c.rating_zone);
                    AddTextParameter(sqlCmd, "@rating_zone_prov", c.rating_zone_prov);
                    AddTextParameter(sqlCmd, "@created_by", c.created_by);
                    AddTextParameter(sqlCmd, "@updated_by", c.updated_by);
                    AddTextParameter(sqlCmd, "@date_created", c.date_created);
                    AddTextParameter(sqlCmd, "@date_modified", c.date_modified);
                    AddTextParameter(sqlCmd, "@rating_type", c.type);
                    int result = sqlCmd.ExecuteNonQuery();

                }
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Replaces Distance_Tariff_Rate_Matrix_New with the given rows in the same way as the zone
        /// table: truncate, then one insert per item with every value sent as text. An empty list
        /// leaves the table empty. It returns true or throws, and a mid-list failure keeps only the
        /// rows inserted so far.
        /// </summary>
        public bool UpdateDistanceTariffRateMatrix(List<DistanceTariffApiDownloadModel.Datum> lst_rate_Matrix)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "Truncate table Distance_Tariff_Rate_Matrix_New;";
                sqlCmd.ExecuteNonQuery();
                foreach (DistanceTariffApiDownloadModel.Datum c in lst_rate_Matrix)
                {
                    sqlCmd.CommandText = "INSERT INTO Distance_Tariff_Rate_Matrix_New " +
                        "(Id,Orgn_City_ID, Division_code, product_code, service_code, service_category_code, Payment_Type, Zone_Name, rating_zone, weight_type, from_weight, to_weight, tarrif_rate, add_weight, add_charges, Other_charges, calculation_type, created_by, updated_by, date_created, date_modified, is_delete, Currency, is_GSTInclusive, VendorID, System_DateTime) " +
                        "VALUES (@Id,@Orgn_City_ID, @Division_code, @product_code, @service_code, @service_category_code, @Payment_Type, @Zone_Name, " +
                        "@rating_zone, @weight_type, @from_weight, @to_weight, @tarrif_rate, @add_weight, @add_charges, @Other_charges, @calculation_type, " +
                        "@created_by, @updated_by, @date_created, @date_modified, @is_delete, @Currency, @is_GSTInclusive, @VendorID, " +
                        "@System_DateTime)";
                    sqlCmd.Parameters.Clear();
                    AddTextParameter(sqlCmd, "@Id", c.Id);
                    AddTextParameter(sqlCmd, "@Orgn_City_ID", c.orgn_city_id);
                    AddTextParameter(sqlCmd, "@Division_code", c.Division_code);
                    AddTextParameter(sqlCmd, "@product_code", c.product_code);
                    AddTextParameter(sqlCmd, "@service_code", c.service_code);
                    AddTextParameter(sqlCmd, "@service_category_code", c.service_category_code);
                    AddTextParameter(sqlCmd, "@Payment_Type", c.Payment_Type);
                    AddTextParameter(sqlCmd, "@Zone_Name", c.Zone_Name);
                    AddTextParameter(sqlCmd, "@rating_zone", c.rating_zone);
                    AddTextParameter(sqlCmd, "@weight_type", c.weight_type);
                    AddTextParameter(sqlCmd, "@from_weight", c.from_weight);
                    AddTextParameter(sqlCmd, "@to_weight", c.to_weight);
                    AddTextParameter(sqlCmd, "@tarrif_rate", c.tarrif_rate);
                    AddTextParameter(sqlCmd, "@add_weight", c.add_weight);
                    AddTextParameter(sqlCmd, "@add_charges", c.add_charges);
                    AddTextParameter(sqlCmd, "@Other_charges", c.Other_charges);
                    AddTextParameter(sqlCmd, "@calculation_type", c.calculation_type);
                    AddTextParameter(sqlCmd, "@created_by", c.created_by);
                    AddTextParameter(sqlCmd, "@updated_by", c.updated_by);
                    AddTextParameter(sqlCmd, "@date_created", c.date_created);
                    AddTextParameter(sqlCmd, "@date_modified", c.date_modified);
                    // Unlike the zone insert, is_delete here comes from each item rather than a
                    // fixed '0'.
                    AddTextParameter(sqlCmd, "@is_delete", c.is_delete);
                    AddTextParameter(sqlCmd, "@Currency", c.Currency);
                    AddTextParameter(sqlCmd, "@is_GSTInclusive", c.is_GSTInclusive);
                    AddTextParameter(sqlCmd, "@VendorID", c.VendorID);
                    AddTextParameter(sqlCmd, "@System_DateTime", c.System_DateTime);

                    int result = sqlCmd.ExecuteNonQuery();

                }

                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Replaces Distance_Tariff_Junction_Matrix, which has no _New suffix unlike the other two
        /// targets, with one row per item. Each row links division, product, service, service
        /// category and payment type to a shipment code id. It truncates first, and the return and
        /// failure behaviour match the other two replace methods.
        /// </summary>
        public bool UpdateDistanceTariffJunctionMatrix(List<DistanceTariffApiDownloadModel.Datum> lst_junc_Matrix)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "Truncate table Distance_Tariff_Junction_Matrix;";
                sqlCmd.ExecuteNonQuery();
                foreach (DistanceTariffApiDownloadModel.Datum c in lst_junc_Matrix)
                {
                    
                    sqlCmd.CommandText = "INSERT INTO Distance_Tariff_Junction_Matrix" +
                        "(Division_code, Product_Code, Service_Code, Service_Category, Shipment_Code_ID, PaymentType) " +
                        "VALUES (@Division_code, @Product_Code, @Service_Code, @Service_Category, " +
                        "@Shipment_Code_ID, @PaymentType)";
                    sqlCmd.Parameters.Clear();
                    AddTextParameter(sqlCmd, "@Division_code", c.Division_code);
                    AddTextParameter(sqlCmd, "@Product_Code", c.product_code);
                    AddTextParameter(sqlCmd, "@Service_Code", c.service_code);
                    AddTextParameter(sqlCmd, "@Service_Category", c.Service_Category);
                    AddTextParameter(sqlCmd, "@Shipment_Code_ID", c.Shipment_Code_id);
                    AddTextParameter(sqlCmd, "@PaymentType", c.PaymentType);

                    int result = sqlCmd.ExecuteNonQuery();

                }

                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        
        /// <summary>
        /// Reads zone matrix rows for orgn_city_id 789 from MySQL and maps each column by name onto
        /// a DistanceTariffZoneMatrix. The list is built fully before the connection closes.
        /// </summary>
        public List<DistanceTariffZoneMatrix> DownloadDistanceTariffZoneData()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(GlobalVariables.TeldefenServerconnString);
            MySql.Data.MySqlClient.MySqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "SELECT * FROM elrolia.lss_ref_zone_matrix_new WHERE orgn_city_id=789;";
                MySql.Data.MySqlClient.MySqlDataReader reader = sqlCmd.ExecuteReader();
                List<DistanceTariffZoneMatrix> model = new List<DistanceTariffZoneMatrix>();
                while (reader.Read())
                {
                    DistanceTariffZoneMatrix m = new DistanceTariffZoneMatrix();
                    // Id, orgn_city_id, dstn_city_id and distance have no empty check, so a NULL
                    // in any of them (which reads as "") makes the parse throw and ends the whole
                    // download.
                    m.Id = int.Parse(reader["Id"].ToString());
                    m.orgn_city_id = int.Parse(reader["orgn_city_id"].ToString());
                    m.dstn_city_id = int.Parse(reader["dstn_city_id"].ToString());
                    m.dstn_City_Code = reader["dstn_City_Code"].ToString();
                    m.orgn_city_Code = reader["orgn_city_Code"].ToString();
                    m.Provience = reader["Provience"].ToString();
                    m.Zone = reader["Zone"].ToString();
                    m.ZoneName = reader["ZoneName"].ToString();
                    m.OLEZone = reader["OLEZone"].ToString();
                    m.lat = reader["lat"].ToString();
                    m.longitude = reader["long"].ToString();
                    m.distance_slab = string.IsNullOrEmpty(reader["distance_slab"].ToString()) ? "" : reader["distance_slab"].ToString();
                    m.distance = decimal.Parse(reader["distance"].ToString());
                    m.product_code = reader["product_code"].ToString();
                    m.service_code = reader["service_code"].ToString();
                    m.rating_zone = reader["rating_zone"].ToString();
                    m.rating_zone_prov = reader["rating_zone_prov"].ToString();
                    // An empty created_by or updated_by becomes 0 instead of throwing.
                    m.created_by = string.IsNullOrEmpty(reader["created_by"].ToString()) ? 0 : int.Parse(reader["created_by"].ToString());
                    m.updated_by = string.IsNullOrEmpty(reader["updated_by"].ToString()) ? 0 : int.Parse(reader["updated_by"].ToString());
                    // Dates are formatted to day precision, dropping any time of day; an empty
                    // value becomes "".
                    m.date_created = string.IsNullOrEmpty(reader["date_created"].ToString()) ? "" : string.Format("{0:yyyy-MM-dd}", reader["date_created"]);
                    m.date_modified = string.IsNullOrEmpty(reader["date_modified"].ToString()) ? "" : string.Format("{0:yyyy-MM-dd}", reader["date_modified"]);
                    model.Add(m);
                }
                conn.Close();
                return model;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads rate matrix rows for orgn_city_id 1 from MySQL into DistanceTariffRateMatrix
        /// objects. Every column except Id is guarded, so empty text becomes "" for strings and 0
        /// for numbers.
        /// </summary>
        public List<DistanceTariffRateMatrix> DownloadDistanceTariffRateData()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(GlobalVariables.TeldefenServerconnString);
            MySql.Data.MySqlClient.MySqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "SELECT * FROM elrolia.lss_ref_rate_matrix_new where orgn_city_id =1;";
                MySql.Data.MySqlClient.MySqlDataReader reader = sqlCmd.ExecuteReader();
                List<DistanceTariffRateMatrix> model = new List<DistanceTariffRateMatrix>();
                while (reader.Read())
                {
                    DistanceTariffRateMatrix m = new DistanceTariffRateMatrix();
                    m.Id = int.Parse(reader["Id"].ToString());
                    m.Orgn_City_ID = string.IsNullOrEmpty(reader["Orgn_City_ID"].ToString()) ? 0 : int.Parse(reader["Orgn_City_ID"].ToString());
                    m.Division_code = string.IsNullOrEmpty(reader["Division_code"].ToString()) ? "" : reader["Division_code"].ToString();
                    m.product_code = string.IsNullOrEmpty(reader["product_code"].ToString()) ? "" : reader["product_code"].ToString();
                    m.service_code = string.IsNullOrEmpty(reader["service_code"].ToString()) ? "" : reader["service_code"].ToString();
                    m.service_category_code = string.IsNullOrEmpty(reader["service_category_code"].ToString()) ? "" : reader["service_category_code"].ToString();
                    m.Zone_Name = string.IsNullOrEmpty(reader["Zone_Name"].ToString()) ? "" : reader["Zone_Name"].ToString();
                    m.rating_zone = string.IsNullOrEmpty(reader["rating_zone"].ToString()) ? "" : reader["rating_zone"].ToString();
                    m.weight_type = string.IsNullOrEmpty(reader["weight_type"].ToString()) ? "" : reader["weight_type"].ToString();
                    // Weights, rates and charges are parsed as decimal from their text form with
                    // the current culture.
                    m.from_weight = string.IsNullOrEmpty(reader["from_weight"].ToString()) ? 0 : decimal.Parse(reader["from_weight"].ToString());
                    m.to_weight = string.IsNullOrEmpty(reader["to_weight"].ToString()) ? 0 : decimal.Parse(reader["to_weight"].ToString());
                    m.tarrif_rate = string.IsNullOrEmpty(reader["tarrif_rate"].ToString()) ? 0 : decimal.Parse(reader["tarrif_rate"].ToString());
                    m.add_weight = string.IsNullOrEmpty(reader["add_weight"].ToString()) ? 0 : decimal.Parse(reader["add_weight"].ToString());
                    m.add_charges = string.IsNullOrEmpty(reader["add_charges"].ToString()) ? 0 : decimal.Parse(reader["add_charges"].ToString());
                    m.Other_charges = string.IsNullOrEmpty(reader["Other_charges"].ToString()) ? 0 : decimal.Parse(reader["Other_charges"].ToString());
                    m.calculation_type = string.IsNullOrEmpty(reader["calculation_type"].ToString()) ? "" : reader["calculation_type"].ToString();
                    m.created_by = string.IsNullOrEmpty(reader["created_by"].ToString()) ? 0 : int.Parse(reader["created_by"].ToString());
                    m.date_created = string.IsNullOrEmpty(reader["date_created"].ToString()) ? "" : string.Format("{0:yyyy-MM-dd}", reader["date_created"]);
                    m.date_modified = string.IsNullOrEmpty(reader["date_modified"].ToString()) ? "" : string.Format("{0:yyyy-MM-dd}", reader["date_modified"]);
                    m.Currency = string.IsNullOrEmpty(reader["Currency"].ToString()) ? "" : reader["Currency"].ToString();
                    m.VendorID = string.IsNullOrEmpty(reader["VendorID"].ToString()) ? 0 : int.Parse(reader["VendorID"].ToString());
                    // System_DateTime keeps only the day, formatted as yyyy-MM-dd, in the same way
                    // as the two date columns above.
                    m.System_DateTime = string.IsNullOrEmpty(reader["System_DateTime"].ToString()) ? "" : string.Format("{0:yyyy-MM-dd}", reader["System_DateTime"]);
                    model.Add(m);
                }
                conn.Close();
                return model;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads every junction matrix row from MySQL, with no filter, into
        /// DistanceTariffJunctionMatrix objects. These are the same six fields that
        /// UpdateDistanceTariffJunctionMatrix writes. Empty text becomes "" for strings, and an
        /// empty Shipment_Code_ID becomes 0.
        /// </summary>
        public List<DistanceTariffJunctionMatrix> DownloadDistanceTariffJunctionData()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(GlobalVariables.TeldefenServerconnString);
            MySql.Data.MySqlClient.MySqlCommand sqlCmd = conn.CreateCommand();
            try
            {
                conn.Open();
                sqlCmd.CommandText = "SELECT * FROM elrolia.lss_ref_junction_matrix;";
                MySql.Data.MySqlClient.MySqlDataReader reader = sqlCmd.ExecuteReader();
                List<DistanceTariffJunctionMatrix> model = new List<DistanceTariffJunctionMatrix>();
                while (reader.Read())
                {
                    DistanceTariffJunctionMatrix m = new DistanceTariffJunctionMatrix();
                    m.Division_code = string.IsNullOrEmpty(reader["Division_code"].ToString()) ? "" : reader["Division_code"].ToString();
                    m.Product_Code = string.IsNullOrEmpty(reader["Product_Code"].ToString()) ? "" : reader["Product_Code"].ToString();
                    m.Service_Code = string.IsNullOrEmpty(reader["Service_Code"].ToString()) ? "" : reader["Service_Code"].ToString();
                    m.Service_Category = string.IsNullOrEmpty(reader["Service_Category"].ToString()) ? "" : reader["Service_Category"].ToString();
                    m.Shipment_Code_ID = string.IsNullOrEmpty(reader["Shipment_Code_ID"].ToString()) ? 0 : int.Parse(reader["Shipment_Code_ID"].ToString());
                    m.PaymentType = string.IsNullOrEmpty(reader["PaymentType"].ToString()) ? "" : reader["PaymentType"].ToString();
                    model.Add(m);
                }
                conn.Close();
                return model;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
