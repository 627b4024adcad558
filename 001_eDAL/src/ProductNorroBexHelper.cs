/*
 * Defines the Product row type, an AmountList holder and a helper that moves product, city,
 * message and booking-detail data between SQL Server tables and calling code through ADO.NET. Each
 * method builds its own connection, usually from GlobalVariables.connString and in one case a
 * MySQL connection string, opens it, runs its commands and closes it, so the helper keeps no state
 * between calls. The bulk save methods empty a table and then write the given list one row per
 * statement, and their bool result reflects only the last statement. International cities read
 * from MySQL are saved into a local table that getAllProductsIntl joins against. Unsynced booking
 * details are read in batches by GetNorrobexPendingList and can then be marked synced by
 * UpdateGiftBookingSyncStatus, which removes them from later batches.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using eDAL;
using System.Data;

namespace eDAL
{

    /// <summary>
    /// Row shape for the products table, also carrying booking-detail fields. Writes and reads fill
    /// different members: the save sends UnitPrice and Grams, while the readers fill Price and
    /// Weight from the same columns.
    /// </summary>
    public class Product
    {
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// Kept as text even though the query methods take an int city id. The save sends an empty
        /// string when this is null, and the readers store the column's text form.
        /// </summary>
        public string GW_City_Id { get; set; }
        public int CountryId { get; set; }
        public string CityName { get; set; }
        public string Vendor { get; set; }
        public string ShipmentType { get; set; }
        public string IsActive { get; set; }
        public int ProductCityId { get; set; }
        public long VariantId { get; set; }
        public int Product_Category_Mapping { get; set; }
        public string Sku { get; set; }
        public long ProductId { get; set; }
        public string ProductName { get; set; }
        public string ProductFullName { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Filled by the readers from the Price column, which
        /// SaveNorroBexProductListwithCitiesIDandProductID writes from UnitPrice, not from this
        /// member.
        /// </summary>
        public double Price { get; set; }
        /// <summary>
        /// Filled by the readers from the Weight column, which the save writes from Grams.
        /// </summary>
        public double Weight { get; set; }
        /// <summary>
        /// Sent as the Weight column on save. The readers do not fill it back and use Weight
        /// instead.
        /// </summary>
        public int Grams { get; set; }
        public double Length { get; set; }
        public double Height { get; set; }
        public int ProductMinDeliveryDays { get; set; }
        /// <summary>
        /// Written to the Price column on save. The readers leave it at 0 and fill Price instead.
        /// </summary>
        public double UnitPrice { get; set; }
        public double ProdQty { get; set; }
        public double ProductNetAmount { get; set; }
        public double ProductGstAmount { get; set; }
        public double ProductServiceNetAmount { get; set; }
        public double ProductServiceGstAmount { get; set; }
        public double GrossAmount { get; set; }
        public string Delivery_Date { get; set; }

        //List Upload Fields
        public string CN_Number { get; set; }
        public int Express_Id { get; set; }
        public long LUT { get; set; }
        public string Activity { get; set; }


    }

    /// <summary>
    /// Carries the same four product and service net and GST amounts as Product, without any of its
    /// other fields.
    /// </summary>
    public class AmountList
    {
        public double ProductNetAmount { get; set; }
        public double ProductGstAmount { get; set; }
        public double ProductServiceNetAmount { get; set; }
        public double ProductServiceGstAmount { get; set; }
    }

    /// <summary>
    /// Holds no fields. Each call opens and closes its own connection, so the methods can be called
    /// in any order, though what they return depends on which tables earlier calls have filled.
    /// </summary>
    public class ProductNorroBexHelper
    {
        /// <summary>
        /// Replaces the products table with the given list. An empty list skips the truncate,
        /// leaves the old rows in place and returns false because no statement runs. Otherwise the
        /// result is true only if the last MERGE affected a row. With three products, the outcome
        /// of the third MERGE alone decides it.
        /// </summary>
        public bool SaveNorroBexProductListwithCitiesIDandProductID(List<Product> list)
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();
            int _recAffacted = 0;

            try
            {
                _dbConnection.Open();
                string query = "";

                if (list.Count > 0)
                {
                    // Runs before the loop so the table ends up holding only this batch. Because
                    // of it, the MERGE below can match only a key that appeared earlier in the
                    // same list.
                    query = $@"truncate table NorroBexProducts;";
                    _dbCommand.CommandText = query;
                    _recAffacted = _dbCommand.ExecuteNonQuery();
                }

                foreach (Product _li in list)
                {
                    // Rows are keyed on city, product and category. A repeated key in the list
                    // takes the update branch, which overwrites the first entry's fields but not
                    // cityname, VariantId or Vendor, so those keep the first entry's values. The
                    // insert branch stores UnitPrice in Price and Grams in Weight.
                    query = "MERGE INTO NorroBexProducts a USING (select @GW_City_Id as GW_City_Id, @ProductId as ProductID,@CategoryId as CategoryId) " +
                             " b ON (a.GW_City_Id=b.GW_City_Id and a.ProductID=b.ProductID and a.CategoryId= b.CategoryId) " +
                             " WHEN MATCHED THEN " +
                             " UPDATE SET CountryID= ISNULL(@CountryId,'0'),CategoryName=ISNULL(@CategoryName,''), ProductSKU=ISNULL(@Sku,''),ProductName=ISNULL(@ProductName,''),DisplayOrder=ISNULL(@DisplayOrder,'1'),Price=ISNULL(@UnitPrice,0),Weight=ISNULL(@Grams,'0'),ProductMinDeliveryDays=ISNULL(@ProductMinDeliveryDays,'0')" +
                             " WHEN NOT MATCHED THEN " +
                             " INSERT (CountryID,GW_City_Id,cityname,CategoryId,CategoryName,ProductID,ProductSKU,ProductName,DisplayOrder,Price,Weight,ProductMinDeliveryDays,VariantId,Vendor) " +
                             " values(@CountryId,ISNULL(@GW_City_Id,0),@CityName,@CategoryId,@CategoryName,@ProductId,@Sku,@ProductName,@DisplayOrder,@UnitPrice,@Grams,@ProductMinDeliveryDays,@VariantId,@Vendor);";

                    _dbCommand.CommandText = query;
                    // The same command object is reused for every product, so the previous
                    // iteration's parameters must be removed before the same names are added
                    // again.
                    _dbCommand.Parameters.Clear();
                    // Null strings are sent as empty strings and the value-type members can never
                    // be null, so the ISNULL defaults in the update branch never take effect for
                    // these inputs.
                    _dbCommand.Parameters.AddWithValue("@GW_City_Id", _li.GW_City_Id ?? "");
                    _dbCommand.Parameters.AddWithValue("@ProductId", _li.ProductId);
                    _dbCommand.Parameters.AddWithValue("@CategoryId", _li.CategoryId);
                    _dbCommand.Parameters.AddWithValue("@CountryId", _li.CountryId);
                    _dbCommand.Parameters.AddWithValue("@CategoryName", _li.CategoryName ?? "");
                    _dbCommand.Parameters.AddWithValue("@Sku", _li.Sku ?? "");
                    _dbCommand.Parameters.AddWithValue("@ProductName", _li.ProductName ?? "");
                    _dbCommand.Parameters.AddWithValue("@DisplayOrder", _li.DisplayOrder);
                    _dbCommand.Parameters.AddWithValue("@UnitPrice", _li.UnitPrice);
                    _dbCommand.Parameters.AddWithValue("@Grams", _li.Grams);
                    _dbCommand.Parameters.AddWithValue("@ProductMinDeliveryDays", _li.ProductMinDeliveryDays);
                    _dbCommand.Parameters.AddWithValue("@CityName", _li.CityName ?? "");
                    _dbCommand.Parameters.AddWithValue("@VariantId", _li.VariantId);
                    _dbCommand.Parameters.AddWithValue("@Vendor", _li.Vendor ?? "");
                    _recAffacted = _dbCommand.ExecuteNonQuery();

                }

                _dbConnection.Close();

                // _recAffacted holds only the count from the last MERGE, not a total over the
                // list.
                if (_recAffacted <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        /// <summary>
        /// Inserts one placeholder product row, with ProductID 0 and fixed name texts, for the
        /// given city and category. Other columns get whatever the table supplies. The method
        /// returns true when the insert affected a row, and the row is not removed by anything
        /// except the next full product save, which truncates the table.
        /// </summary>
        public bool DummayEntryInCaseApiResponseNone(int Gw_City_Id, int CategoryID)
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();
            int _recAffacted = 0;

            try
            {
                _dbConnection.Open();
                // Both ints are formatted straight into the SQL text. City 12 and category 3, for
                // example, give VALUES (12, 3, ...).
                string query = $@"INSERT INTO NorroBexProducts (GW_City_Id, CategoryId,categoryName, ProductID, ProductName)
                                    VALUES ({Gw_City_Id}, {CategoryID},'Not record found API', 0, 'API Fetch Record Empty');";


                _dbCommand.CommandText = query;
                _recAffacted = _dbCommand.ExecuteNonQuery();


                _dbConnection.Close();

                if (_recAffacted <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {

                throw ex;

            }
        }


        /// <summary>
        /// Returns every products-table row for one city, including any placeholder rows. CityName
        /// is not filled in by this overload.
        /// </summary>
        public List<Product> getProductNorroBexList(int GW_City_Id)
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();

            try
            {

                _dbConnection.Open();
                // Builds the filter by concatenation. City 12 gives "... where GW_City_Id=12 ; ".
                _dbCommand.CommandText = "Select * from NorroBexProducts where GW_City_Id=" + GW_City_Id + " ; ";

                SqlDataReader reader = _dbCommand.ExecuteReader();
                List<Product> _consignment = new List<Product>();

                while (reader.Read())
                {
                    Product _ins = new Product();
                    // Each numeric column is read as text and then converted. A NULL column (empty
                    // text) or text that is not a whole number makes Convert throw
                    // FormatException, which ends the read and reaches the caller.
                    _ins.CountryId = Convert.ToInt32(reader["CountryID"].ToString());
                    _ins.GW_City_Id = reader["GW_City_Id"].ToString();
                    _ins.CategoryId = Convert.ToInt32(reader["CategoryId"].ToString());
                    _ins.CategoryName = reader["CategoryName"].ToString();
                    _ins.ProductId = Convert.ToInt64(reader["ProductId"].ToString());
                    _ins.Sku = reader["ProductSKU"].ToString();
                    _ins.ProductName = reader["ProductName"].ToString();
                    _ins.DisplayOrder = Convert.ToInt32(reader["DisplayOrder"].ToString());
                    _ins.Price = Convert.ToInt32(reader["Price"].ToString());
                    _ins.Weight = Convert.ToInt32(reader["Weight"].ToString());
                    _ins.ProductMinDeliveryDays = Convert.ToInt32(reader["ProductMinDeliveryDays"].ToString());
                    _ins.Vendor = reader["Vendor"].ToString();
                    _ins.VariantId = Convert.ToInt64(reader["VariantId"].ToString());
                    _consignment.Add(_ins);
                }

                _dbConnection.Close();
                return _consignment;

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        /// <summary>
        /// Same mapping as the single-argument overload, narrowed to one category as well. CityName
        /// is again left unset.
        /// </summary>
        public List<Product> getProductNorroBexList(int GW_City_Id, int CategoryID)
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();

            try
            {
                _dbConnection.Open();
                _dbCommand.CommandText = "Select * from NorroBexProducts where GW_City_Id=" + GW_City_Id + " and CategoryId=" + CategoryID + "; ";

                SqlDataReader reader = _dbCommand.ExecuteReader();
                List<Product> _consignment = new List<Product>();

                while (reader.Read())
                {
                    Product _ins = new Product();
                    _ins.CountryId = Convert.ToInt32(reader["CountryID"].ToString());
                    _ins.GW_City_Id = reader["GW_City_Id"].ToString();
                    _ins.CategoryId = Convert.ToInt32(reader["CategoryId"].ToString());
                    _ins.CategoryName = reader["CategoryName"].ToString();
                    _ins.Vendor = reader["Vendor"].ToString();
                    _ins.ProductId = Convert.ToInt64(reader["ProductID"].ToString());
                    _ins.VariantId = Convert.ToInt64(reader["VariantId"].ToString());
                    _ins.Sku = reader["ProductSKU"].ToString();
                    _ins.ProductName = reader["ProductName"].ToString();
                    _ins.DisplayOrder = Convert.ToInt32(reader["DisplayOrder"].ToString());
                    _ins.Price = Convert.ToInt32(reader["Price"].ToString());
                    _ins.Weight = Convert.ToInt32(reader["Weight"].ToString());
                    _ins.ProductMinDeliveryDays = Convert.ToInt32(reader["ProductMinDeliveryDays"].ToString());
                    _consignment.Add(_ins);
                }

                _dbConnection.Close();
                return _consignment;

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }


        /// <summary>
        /// Reads every row of the products table with no filter and, unlike the filtered overloads,
        /// also fills CityName.
        /// </summary>
        public List<Product> getAllProducts()
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();

            try
            {

                _dbConnection.Open();
                _dbCommand.CommandText = "Select * from NorroBexProducts; ";

                SqlDataReader reader = _dbCommand.ExecuteReader();
                List<Product> _consignment = new List<Product>();

                while (reader.Read())
                {
                    Product _ins = new Product();
                    _ins.CountryId = Convert.ToInt32(reader["CountryID"].ToString());
                    _ins.GW_City_Id = reader["GW_City_Id"].ToString();
                    _ins.CityName = reader["CityName"].ToString();
                    _ins.CategoryId = Convert.ToInt32(reader["CategoryId"].ToString());
                    _ins.CategoryName = reader["CategoryName"].ToString();
                    _ins.ProductId = Convert.ToInt64(reader["ProductId"].ToString());
                    _ins.Sku = reader["ProductSKU"].ToString();
                    _ins.ProductName = reader["ProductName"].ToString();
                    _ins.DisplayOrder = Convert.ToInt32(reader["DisplayOrder"].ToString());
                    _ins.Price = Convert.ToInt32(reader["Price"].ToString());
                    _ins.Weight = Convert.ToInt32(reader["Weight"].ToString());
                    _ins.ProductMinDeliveryDays = Convert.ToInt32(reader["ProductMinDeliveryDays"].ToString());
                    _ins.Vendor = reader["Vendor"].ToString();
                    _ins.VariantId = Convert.ToInt64(reader["VariantId"].ToString());
                    _consignment.Add(_ins);
                }

                _dbConnection.Close();
                return _consignment;

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }


        /// <summary>
        /// Returns only the products whose GW_City_Id matches a city_id in the international cities
        /// table, because of the inner join. That table is filled by SaveNorrobexIntlCites, so this
        /// returns an empty list until that save has run.
        /// </summary>
        public List<Product> getAllProductsIntl()
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();

            try
            {

                _dbConnection.Open();
                _dbCommand.CommandText = "select * from NorroBexProducts p " +
                    " inner join Norrobex_intl_Cities c " +
                    " on p.GW_City_Id = c.city_id;";
                                

                SqlDataReader reader = _dbCommand.ExecuteReader();
                List<Product> _consignment = new List<Product>();

                while (reader.Read())
                {
                    Product _ins = new Product();
                    _ins.CountryId = Convert.ToInt32(reader["CountryID"].ToString());
                    _ins.GW_City_Id = reader["GW_City_Id"].ToString();
                    // The name comes from the joined cities table's City_Name, not from the
                    // product row's own cityname column.
                    _ins.CityName = reader["City_Name"].ToString();
                    _ins.CategoryId = Convert.ToInt32(reader["CategoryId"].ToString());
                    _ins.CategoryName = reader["CategoryName"].ToString();
                    _ins.ProductId = Convert.ToInt64(reader["ProductId"].ToString());
                    _ins.Sku = reader["ProductSKU"].ToString();
                    _ins.ProductName = reader["ProductName"].ToString();
                    _ins.DisplayOrder = Convert.ToInt32(reader["DisplayOrder"].ToString());
                    _ins.Price = Convert.ToInt32(reader["Price"].ToString());
                    _ins.Weight = Convert.ToInt32(reader["Weight"].ToString());
                    _ins.ProductMinDeliveryDays = Convert.ToInt32(reader["ProductMinDeliveryDays"].ToString());
                    _ins.Vendor = reader["Vendor"].ToString();
                    _ins.VariantId = Convert.ToInt64(reader["VariantId"].ToString());
                    _consignment.Add(_ins);
                }

                _dbConnection.Close();
                return _consignment;

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }


        /// <summary>
        /// Returns one entry per booking-detail row whose CN number equals cn_no. An empty list
        /// means the number is absent, and several detail rows for the same CN give repeated
        /// entries. A null argument is searched as an empty string.
        /// </summary>
        public List<string> GetNorroBexCNList(string cn_no)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = conn.CreateCommand();

            List<string> _consignment = new List<string>();
            try
            {
                conn.Open();
                _dbCommand.CommandText = "SELECT CN_Number from NorroBexBookingDetails where cn_number = @cn_no; ";
                _dbCommand.Parameters.AddWithValue("@cn_no", cn_no ?? "");
                SqlDataReader reader = _dbCommand.ExecuteReader();
                
                while (reader.Read())
                {
                   string Cn_no = reader["cn_number"].ToString();
                    
                    _consignment.Add(Cn_no);
                }
                conn.Close();

                return _consignment;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable PrintNorroBexBooking(string cn_lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = conn.CreateCommand();

            try
            {
                conn.Open();
               
                // The STUFF and FOR XML PATH part joins each booking's VAS codes: codes A and B
                // give ",A,B", and STUFF then drops the first character to leave "A,B". Left joins
                // keep bookings with no product-detail row, with null product columns. A booking
                // with several detail rows yields one row per detail. Insurance becomes "value%
                // amount" when insurance_value is above 0, and empty otherwise. gst_val and pic
                // are added as an empty text column and a null binary column that the query does
                // not fill.
                var query = @"
                SELECT distinct b.*, STUFF((SELECT ',' + vb.Vas_Code FROM Vas_Booking_Detail vb
                                         WHERE b.CN_NUMBER = vb.CN_Number FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 1, '') as Vas_Code,
                              
                                GW.ProductId,CONCAT(gw.ProductName,' - ', GW.ProductSKU) as ProductName, GW.ProductSKU,GW.UnitPrice,GW.Qty,GW.ProductNetAmount,gw.ProductGstAmount,gw.ServiceNetAmount,gw.ServiceGstAmount,gw.GrossAmount as ProductGrossAmount,FORMAT (Delivery_Date,'dd/MM/yyyy') as Product_Delivery_Date,c.City_name as Destination,u.user_name, s.shipment_type,
                               c.province, iif(b.insurance_value > 0, CONCAT(Insurance_value,'%       ' ,Insurance_amount),'') as Insurance,  CONVERT(NVARCHAR (30) ,'') as gst_val, b.amount as payable_amount,
                               CONVERT(VARBINARY ,null)  pic,m.Mtd_Time_Id,m.Mtd_Code,FORMAT(m.Mtd_Date,'dd/MM/yyyy') as Mtd_Date,m.Mtd_Amount,mt.Delivery_Time
                               FROM    booking_info   b
                               LEFT JOIN NorroBexBookingDetails GW on b.CN_NUMBER = gw.CN_Number
                               LEFT JOIN users u on b.user_id = u.user_id  
                               LEFT JOIN  shipment_codes s on b.shipment_type_id = s.shipment_code_id
                               LEFT JOIN  city c on b.dest_city_id = c.City_id
               				Left Join Mtd_Booking_Detail m on b.CN_NUMBER = m.CN_Number
               				left join Mtd_Times mt on mt.Id = m.Mtd_Time_Id  
                               WHERE   status  in ('RC') AND b.cn_number in (" + AddCnParameters(_dbCommand, cn_lst) + ") ";

                _dbCommand.CommandText = query;
                SqlDataReader reader = _dbCommand.ExecuteReader();
                // DataTable.Load takes the column set from the reader, so every column selected
                // above, including all of booking_info's, appears in the result.
                DataTable dt1 = new DataTable("NorroBexReport");
                dt1.Load(reader);
                conn.Close();
                return dt1;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Reads up to 200 booking-detail rows that still have sync=0. There is no ORDER BY, so
        /// which 200 rows come back is not fixed. Passing their CN numbers to
        /// UpdateGiftBookingSyncStatus sets Sync=1, so the next call returns the following batch.
        /// </summary>
        public List<ProductListUploadData> GetNorrobexPendingList()
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();

            try
            {
                _dbConnection.Open();

                // CONVERT style 20 gives Delivery_Date as "yyyy-mm-dd hh:mi:ss" text. The columns
                // are aliased to the member names of ProductListUploadData that they are copied
                // into below.
                _dbCommand.CommandText = @"Select top 200  CN_Number,CategoryId as Category_Id,Express_Id, CategoryName as Category_Name, ProductId as Product_Id, ProductSKU as Sku_Code, ProductName as Product_Name, 
                                            UnitPrice as Unit_Price, Qty as Quantity, CONVERT(varchar,Delivery_Date,20) as [Delivery_Date] ,MinDeliveryDays as  Min_Delivery_Days, ProductNetAmount as Product_Net_Amount, ProductGstAmount as Product_Gst_Amount,
                                            ServiceNetAmount as Service_Net_Amount, ServiceGstAmount as Service_Gst_Amount, GrossAmount as Gross_Amount, lut, activity, VariantId as Variant_Id,Vendor  
                                            from NorroBexBookingDetails where sync=0";

                SqlDataReader reader = _dbCommand.ExecuteReader();
                List<ProductListUploadData> _consignment = new List<ProductListUploadData>();

                while (reader.Read())
                {
                    ProductListUploadData _ins = new ProductListUploadData();
                    _ins.CN_Number = reader["CN_Number"].ToString();
                    _ins.Category_Id =Convert.ToInt32(reader["Category_Id"].ToString());
                    _ins.Express_Id = Convert.ToInt32(reader["Express_Id"].ToString());
                    _ins.Category_Name = reader["Category_Name"].ToString();
                    _ins.Product_Id = Convert.ToInt64(reader["Product_Id"].ToString());
                    _ins.Variant_Id = Convert.ToInt64(reader["Variant_Id"].ToString());
                    _ins.Vendor = reader["Vendor"].ToString();
                    _ins.Sku_Code = reader["Sku_Code"].ToString();
                    _ins.Product_Name = reader["Product_Name"].ToString();
                    _ins.Unit_Price = Convert.ToInt32(reader["Unit_Price"].ToString());
                    _ins.Quantity = Convert.ToInt32(reader["Quantity"].ToString());
                    _ins.Delivery_Date = string.Format(reader["Delivery_Date"].ToString(), "yyyy-MM-dd");
                    _ins.Min_Delivery_Days = Convert.ToInt32(reader["Min_Delivery_Days"].ToString());
                    _ins.Product_Net_Amount = Convert.ToInt32(reader["Product_Net_Amount"].ToString());
                    _ins.Product_Gst_Amount = Convert.ToInt32(reader["Product_Gst_Amount"].ToString());
                    _ins.Service_Net_Amount = Convert.ToInt32(reader["Service_Net_Amount"].ToString());
                    _ins.Service_Gst_Amount = Convert.ToInt32(reader["Service_Gst_Amount"].ToString());
                    _ins.Gross_Amount = Convert.ToInt32(reader["Gross_Amount"].ToString());
                    // Converted to double and then cast, which drops any fraction: 1.7 becomes 1.
                    // A NULL Lut makes Convert throw.
                    _ins.Lut = (long)Convert.ToDouble(reader["Lut"]);

                    if (reader["Activity"] != null)
                    {
                        // A NULL Activity becomes an empty string. Any other value is formatted as
                        // "yyyy-MM-dd HH:mm:ss" with a 24-hour clock.
                        _ins.Activity = reader["Activity"] != DBNull.Value ? Convert.ToDateTime(reader["Activity"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
                    }
                    

                    _consignment.Add(_ins);
                }

                _dbConnection.Close();
                return _consignment;

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        /// <summary>
        /// Sets Sync=1 on every booking-detail row whose CN is in the comma-separated list. Unlike
        /// the other methods it has no catch block, so errors from opening or executing go straight
        /// to the caller.
        /// </summary>
        public bool UpdateGiftBookingSyncStatus(string cn_lst)
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();

            _dbConnection.Open();

            // The placeholders come from AddCnParameters: "A1,B2" gives "in (@cn0,@cn1)".
            var query = @"update NorroBexBookingDetails set Sync=1 where cn_number in (" + AddCnParameters(_dbCommand, cn_lst) + ");";

            _dbCommand.CommandText = query;
            int _recAffacted = _dbCommand.ExecuteNonQuery();
            _dbConnection.Close();
            // Returns true whenever the update runs without throwing, even if no row matched. The
            // affected count is not used.
            return true;
        }

        private static string AddCnParameters(SqlCommand command, string cn_lst)
        {
            List<string> names = new List<string>();
            // A null list is treated as empty text, which still splits into one empty part, so the
            // IN clause gets a single empty-string parameter and matches only rows whose CN is
            // empty.
            string[] parts = (cn_lst ?? "").Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                string name = "@cn" + i;
                // Trims spaces, then single quotes, then spaces again, so " 'A1' " becomes "A1".
                // An empty piece such as the middle of "A,,B" becomes an empty-string parameter.
                command.Parameters.AddWithValue(name, parts[i].Trim().Trim('\'').Trim());
                names.Add(name);
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Replaces the message table with the given list. The truncate runs even when the list is
        /// empty, so an empty list clears the table and returns false, because ExecuteNonQuery
        /// gives -1 for TRUNCATE. Otherwise the result comes from the last insert alone.
        /// </summary>
        public bool UpdateNorroBexSms(List<NorroBexSms> lst)
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();
            int _recAffacted = 0;

            try
            {
                _dbConnection.Open();
                // Runs before any insert so the table ends up holding only this list.
                _dbCommand.CommandText = @"TRUNCATE Table norrobexsms;";
                _recAffacted = _dbCommand.ExecuteNonQuery();

                foreach (var item in lst)
                {
                    _dbCommand.CommandText = @"INSERT INTO norrobexsms 
                        (Message_Id,Message_Name,Message_Text) 
                        VALUES 
                        (@Message_Id,@Message_Name,@Message_Text)";


                    _dbCommand.Parameters.AddWithValue("@Message_Id", item.Message_Id);
                    _dbCommand.Parameters.AddWithValue("@Message_Name", item.Message_Name);
                    _dbCommand.Parameters.AddWithValue("@Message_Text", item.Message_Text);

                    _recAffacted = _dbCommand.ExecuteNonQuery();

                    // Cleared after each execute so that the next iteration can add the same three
                    // parameter names again on the reused command.
                    _dbCommand.Parameters.Clear();
                }
                _dbConnection.Close();

                if (_recAffacted <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        /// <summary>
        /// Returns every row of the message table. Message_Id is parsed from text, so a NULL or
        /// non-integer id throws.
        /// </summary>
        public List<NorroBexSms> getSms()
        {
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();

            try
            {
                _dbConnection.Open();
                _dbCommand.CommandText = "Select * from norrobexsms";

                SqlDataReader reader = _dbCommand.ExecuteReader();
                List<NorroBexSms> _consignment = new List<NorroBexSms>();

                while (reader.Read())
                {
                    NorroBexSms _ins = new NorroBexSms();
                    _ins.Message_Id = Convert.ToInt32(reader["Message_Id"].ToString());
                    _ins.Message_Name = reader["Message_Name"].ToString();
                    _ins.Message_Text = reader["Message_Text"].ToString();

                    _consignment.Add(_ins);
                }

                _dbConnection.Close();
                return _consignment;

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

        //Downlod Intl Cities
        public List<City> DownloadIntlNorrobexCites()
        {
            // Reads the distinct international cities that have products, from MySQL through a
            // separate connection string. The result is meant to be passed to
            // SaveNorrobexIntlCites.
            MySqlConnection _dbConnection = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            MySqlCommand _dbCommand = _dbConnection.CreateCommand();

            try
            {
                _dbConnection.Open();
                // The product's City_Id is left-padded to five characters with zeros before
                // matching the city table, so 123 matches CITY_ID '00123'. Only cities whose
                // PROVINCE is 'I' are kept.
                _dbCommand.CommandText = @"SELECT distinct c.city_Id,c.city_name FROM elrolia.rms_norrobex_products a INNER JOIN elrolia.city c ON LPAD(a.City_Id, 5, '0')=c.CITY_ID AND c.PROVINCE='I';";


                MySqlDataReader reader = _dbCommand.ExecuteReader();
                List<City> _consignment = new List<City>();

                while (reader.Read())
                {
                    City _ins = new City();
                    // int.Parse drops the padding, so '00123' becomes 123. A non-numeric id
                    // throws.
                    _ins.CITY_ID = int.Parse(reader["city_id"].ToString());
                    _ins.CITY_NAME = reader["city_name"].ToString();
                    _consignment.Add(_ins);
                }

                _dbConnection.Close();
                return _consignment;

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }


        /// <summary>
        /// Save Intl Cities
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool SaveNorrobexIntlCites(List<City> lst)
        {
            // Always truncates first, so an empty list clears the table and returns false, since
            // TRUNCATE reports -1. Otherwise only the last insert's count decides the result.
            SqlConnection _dbConnection = new SqlConnection(GlobalVariables.connString);
            SqlCommand _dbCommand = _dbConnection.CreateCommand();
            int _recAffacted = 0;

            try
            {
                _dbConnection.Open();

                _dbCommand.CommandText = @"Truncate table norrobex_intl_cities;";
                _recAffacted = _dbCommand.ExecuteNonQuery();

                foreach (var item in lst)
                {
                    string query = @"INSERT INTO norrobex_intl_cities (City_Id,City_Name) VALUES (@City_Id,@City_Name);";

                    _dbCommand.CommandText = query;
                    _dbCommand.Parameters.Clear();
                    // The id is stored as the plain decimal text of the int, so 123 is saved as
                    // "123" without padding. This is the value that getAllProductsIntl compares
                    // with the products' GW_City_Id.
                    _dbCommand.Parameters.AddWithValue("@City_Id", item.CITY_ID.ToString());
                    _dbCommand.Parameters.AddWithValue("@City_Name", item.CITY_NAME ?? "");
                    _recAffacted = _dbCommand.ExecuteNonQuery();
                }

                _dbConnection.Close();

                if (_recAffacted <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {

                throw ex;

            }
        }

    }
}
