/*
 * Keeps the local SQL Server copy of the cash-on-delivery data and moves it to and from the
 * central MySQL server. Banks, cities and CN ranges are loaded from lists the caller passes in.
 * Bookings are written inside a database transaction together with their item and
 * value-added-service rows. Upload reads return unsynced rows, and the matching
 * Update...SyncStatus method then flags those rows with Sync=1. Downloads fetch central rows whose
 * LUT is above the highest local 'CB' LUT, and InsertCodConsignments merges them in. No fields are
 * kept, so each call stands alone and opens whatever connections it needs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using MySql.Data.MySqlClient;

namespace eDAL
{
   /// <summary>
   /// Data access for the cash-on-delivery counter. Most methods open their own connection to the
   /// local SQL Server database through GlobalVariables.connString. The download and check methods
   /// use GlobalVariables.TeldefenServerconnString against the central MySQL server instead. Every
   /// value bound through AddParameter is sent as a string, so the database converts it to the
   /// column type.
   /// </summary>
   public class CODHelper
    {
        /// <summary>
        /// Upserts banks by bank_id: an id already in COD_Banks has its name replaced, a new id is
        /// inserted, and ids missing from the list are left alone. The statements run one by one
        /// without a transaction, so an error part-way through keeps the banks written before it
        /// and rethrows. An empty list opens and closes the connection without writing.
        /// </summary>
        public void AddCODBanks(List<CODBank> banks) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                foreach (CODBank bank in banks)
                {
                    // The command is reused for every bank. Without clearing, the next
                    // AddParameter call would add a second @bank_id and the batch would fail on
                    // the repeated name.
                    cmd.Parameters.Clear();
                    // Running the same download twice is harmless: the second pass matches every
                    // id and only rewrites the names.
                    cmd.CommandText = "MERGE INTO COD_Banks a USING (select @bank_id as bank_id) b ON (a.bank_id=b.bank_id)  WHEN MATCHED THEN " +
                                                                                                                    " UPDATE SET bank_name = @bank_name WHEN NOT MATCHED THEN " +
                                                                                                                    " insert (bank_id, bank_name) VALUES(@bank_id,@bank_name); ";
                    AddParameter(cmd, "@bank_id", bank.bank_id);
                    // The English name from the list is what lands in bank_name, and getAllBanks
                    // maps it back into bank_name_eng.
                    AddParameter(cmd, "@bank_name", bank.bank_name_eng);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns every row of COD_Banks as CODBank objects, with the id and name read as text, in
        /// whatever order SQL Server returns them. An empty table gives an empty list.
        /// </summary>
        public List<CODBank> getAllBanks()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select * from COD_Banks; ";
                cmd.ExecuteNonQuery();
                SqlDataReader og_acct = cmd.ExecuteReader();
                List<CODBank> banks = new List<CODBank>();
                while (og_acct.Read())
                {
                    CODBank bank_temp = new CODBank();
                    bank_temp.bank_id = og_acct["bank_id"].ToString();
                    bank_temp.bank_name_eng = og_acct["bank_name"].ToString();
                    banks.Add(bank_temp);
                }
                conn.Close();

                return banks;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool addnewcustomer(CODShipper cs,int exp_id,int u_id,int city_id) { 
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cdmm = conn.CreateCommand();

            try
            {
                conn.Open();
                // The shipper id travels in cs.shipment_id; getShipperById and getAllShippers fill
                // the same field from the shipper_id column.
                cdmm.CommandText = "select shipper_id from cod_shipper where shipper_id=@shipper_id ";
                AddParameter(cdmm, "@shipper_id", cs.shipment_id);
                // ExecuteScalar gives null when no row matches, and Convert.ToInt32(null) is 0, so
                // an unknown id takes the insert branch. A stored id of 0 or less would also take
                // that branch.
                var ob = Convert.ToInt32(cdmm.ExecuteScalar());
                if (ob <= 0)
                { 
                // @shipper_id is not bound again here; the lookup's parameter is reused. Name,
                // brand, contact and bank fields come from the CODShipper, while city, creator and
                // express come from the arguments. The server clock stamps activity.
                cdmm.CommandText = "insert into cod_shipper (Shipper_id, shipper_name, shipper_brand_name, shipper_mobile" +
                    ", shipper_email, shipper_cnic, shipper_address, bank_id, bank_account_no, bank_account_title, bank_branch, " +
                    "city_id, bank_account_iban_no, user_name, user_password,created_by,express_id,activity) " +
                    "VALUES(@shipper_id,@shipper_name,@shipper_brand_name,@shipper_mobile," +
                    "@shipper_email,@shipper_cnic,@shipper_address," +
                    "@bank_id,@bank_account_no,@bank_account_title" +
                    ",@bank_branch,@city_id" +
                    ",@bank_account_iban_no,@user_name,@user_password,@created_by,@express_id,GetDate()); "; 
                // The contact person goes to shipper_name and shipment_name goes to
                // shipper_brand_name; getAllShippers reverses exactly this mapping.
                AddParameter(cdmm, "@shipper_name", cs.shipment_contact_person);
                AddParameter(cdmm, "@shipper_brand_name", cs.shipment_name);
                AddParameter(cdmm, "@shipper_mobile", cs.shipment_phone);
                AddParameter(cdmm, "@shipper_email", cs.shipment_email);
                AddParameter(cdmm, "@shipper_cnic", cs.cnic);
                AddParameter(cdmm, "@shipper_address", cs.shipment_address);
                AddParameter(cdmm, "@bank_id", cs.bank_id);
                AddParameter(cdmm, "@bank_account_no", cs.bank_account_no);
                AddParameter(cdmm, "@bank_account_title", cs.bank_account_title);
                AddParameter(cdmm, "@bank_branch", cs.bank_branch);
                // A new row takes its city from the city_id argument, whereas the update branch
                // below takes cs.city_id.
                AddParameter(cdmm, "@city_id", city_id);
                AddParameter(cdmm, "@bank_account_iban_no", cs.bank_account_iban_no);
                AddParameter(cdmm, "@user_name", cs.username);
                AddParameter(cdmm, "@user_password", cs.user_password);
                AddParameter(cdmm, "@created_by", u_id);
                AddParameter(cdmm, "@express_id", exp_id);

                cdmm.ExecuteNonQuery();
                }
                // For a known shipper only city_id changes, and every other stored field keeps its
                // old value. Setting sync back to 0 puts the shipper into the batch that
                // getAllShippers returns for upload.
                if (ob>0)
                {
                    cdmm.CommandText = "update cod_shipper set  city_id = @update_city_id, sync =0 where shipper_id =@shipper_id";
                    AddParameter(cdmm, "@update_city_id", cs.city_id);
                    cdmm.ExecuteNonQuery();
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
        /// Rebuilds COD_City from the given cities: the table is emptied first, then one row is
        /// written per city and shipment type. There is no transaction, so if an insert fails the
        /// table keeps only the rows written before it. An empty list leaves the table empty.
        /// </summary>
        public void AddCODCity(List<CODCity> codCities) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();

            try
            {
                conn.Open();
                cmd.CommandText = "Truncate table COD_City;";
                cmd.ExecuteNonQuery();
                foreach (CODCity cities in codCities)
                {
                    // The six box types are appended to each city's own shipment_type list, so the
                    // caller's objects change. Passing the same objects in again appends the six
                    // types again and writes each of them twice for that city.
                    cities.shipment_type.Add("LEOPARD BOX CZ 1KG");
                    cities.shipment_type.Add("LEOPARD BOX CZ 2KG");
                    cities.shipment_type.Add("LEOPARD BOX CZ 5KG");
                    cities.shipment_type.Add("LEOPARD BOX CZ 10KG");
                    cities.shipment_type.Add("LEOPARD BOX CZ 15KG");
                    cities.shipment_type.Add("LEOPARD BOX CZ 25KG");
                    foreach (string type in cities.shipment_type) {
                        cmd.Parameters.Clear();
                        // shipment_id is derived in SQL from the type name through nested IIF
                        // calls. For example, OVERNIGHT gives 17, DETAIN gives 2, the 1KG box
                        // gives 21 and the 15KG box gives 32. Any type not named in the chain gets
                        // 0, so a new type needs another IIF level here.
                        cmd.CommandText = "insert  into COD_City(city_id, city_name, shipment_id, shipment_type, is_origin_allowed, is_destination_allowed) VALUES(@city_id" +
                                            ",@city_name,IIF(@type = 'OVERNIGHT',17 , iif(@type = 'DETAIN', 2,  iif(@type = 'LEOPARD BOX CZ 1KG',21" +
                                            ",iif(@type = 'LEOPARD BOX CZ 2KG',22,iif(@type = 'LEOPARD BOX CZ 5KG',23,iif(@type = 'LEOPARD BOX CZ 10KG',24,iif(@type = 'LEOPARD BOX CZ 15KG',32,iif(@type = 'LEOPARD BOX CZ 25KG',25" +
                                            ",0))))))))" +
                                            ",@type,@is_origin_allowed,@is_destination_allowed); ";
                        AddParameter(cmd, "@city_id", cities.id);
                        AddParameter(cmd, "@city_name", cities.name);
                        AddParameter(cmd, "@type", type);
                        // Both flags are turned into Int16 first and then into text by
                        // AddParameter; getCODCities later compares the stored destination flag
                        // with "1".
                        AddParameter(cmd, "@is_origin_allowed", Convert.ToInt16(cities.allow_as_origin));
                        AddParameter(cmd, "@is_destination_allowed", Convert.ToInt16(cities.allow_as_destination));
                        cmd.ExecuteNonQuery();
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
        /// Returns one entry per city and shipment type pair, so a city appears once for each type.
        /// shipment_id must be a whole number, because a NULL would throw in Convert.ToInt32.
        /// </summary>
        /// <summary>
        /// The COD cities offered for booking; the shipper CNIC does not narrow the local list.
        /// </summary>
        public List<CODCity> GetCities(string cnic)
        {
            return getCODCities();
        }
        /// <summary>
        /// Reads every COD_City row back as a CODCity. The id, name, type title and both flags stay
        /// as text, while shipment_id is parsed to an int.
        /// </summary>
        public List<CODCity> getCODCities() {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select * from COD_City; ";
                cmd.ExecuteNonQuery();
                SqlDataReader cities = cmd.ExecuteReader();
                List<CODCity> cityList = new List<CODCity>();
                while (cities.Read())
                {
                    CODCity city = new CODCity();
                    city.id = cities["city_id"].ToString();
                    city.name = cities["city_name"].ToString();
                    // The type text goes to shipment_title and its derived number to shipment_id,
                    // so a caller filtering by type can use either.
                    city.shipment_title = cities["shipment_type"].ToString();
                    city.is_origin_allowed = cities["is_origin_allowed"].ToString();
                    city.is_destination_allowed = cities["is_destination_allowed"].ToString();
                    // connote_code is "Y" only when the stored destination flag reads exactly "1".
                    // A value of "0", an empty value from NULL, or any other text gives "N".
                    city.connote_code = city.is_destination_allowed == "1" ? "Y" : "N";
                    city.shipment_id= Convert.ToInt32(cities["shipment_id"].ToString());
                    cityList.Add(city);
                }
                conn.Close();
                return cityList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Saves a new booking, its items and its value-added services in one transaction. The
        /// booking row is written with status 'RC' and Sync 0, so getAllBooks picks it up for
        /// upload. Commit depends only on the row count of the last statement run: the booking
        /// insert when there are no items or VAS, otherwise the last MERGE. A zero count rolls back
        /// and returns false. An exception closes the connection, which rolls back the open
        /// transaction, and then rethrows.
        /// </summary>
        public bool SaveCODBooking(int trn_id,ApiCODBooking bk, string user_name, List<COD_Items> lst_items, List<VasBooking> lst_vas_booking)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction trans;
            var result = 0;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                cmd.Transaction = trans;
                //Save ELROLIA Booking 
                foreach (ApiExpressDetail aed in bk.custom_data)
                { 
                    cmd.Parameters.Clear();
                    cmd.CommandText = @"INSERT INTO Cod_Booking_Detail 
                (CN_Number,Trans_Id,Express_Id,Express_Name,Cour_Id,Cour_Name,Book_Date,Book_Time,Shipper_Id,Name_To,Mobile_To,Phn_To,Add_To,Pcs,Weight,Length,Width,Height,Origin_Id,Dest_Id,Status,Shipment_Type,Rate,Cod_Amount,Vas,Ins_Amount,Ins_Value,Fuel_Impact,Gst_Per,Gst_Amount,Leopard_Net_Charges,Leopard_Total_Charges,Special_Inst,Slip_Link,Remarks,Sync,Dec_value,user_id,Activity,name_from,add_from,ph_from,mobile_from,cnic_from,ntn_from)
                VALUES 
                (@CN_Number, @Trans_Id, @Express_Id, @Express_Name, @Cour_Id, @Cour_Name, @Book_Date, @Book_Time, @Shipper_Id, @Name_To, @Mobile_To, @Phn_To, @Add_To, @Pcs, @Weight, @Length, @Width, @Height, @Origin_Id, @Dest_Id, 'RC', @Shipment_Type, @Rate, @Cod_Amount, @Vas, @Ins_Amount, @Ins_Value, @Fuel_Impact, @Gst_Per, @Gst_Amount, @Leopard_Net_Charges, @Leopard_Total_Charges, @Special_Inst, @Slip_Link, @Remarks, 0, @Dec_value, @user_id, GETDATE(), @name_from, @add_from, @ph_from, @mobile_from, @cnic_from, @ntn_from);";
                    // Trans_Id comes from trn_id and Cour_Name from the user_name argument. The CN
                    // is bk.track_number, unlike SaveCodElroliaCnBooking, which keys on
                    // booked_packet_cn.
                    AddParameter(cmd, "@CN_Number", bk.track_number);
                    AddParameter(cmd, "@Trans_Id", trn_id);
                    AddParameter(cmd, "@Express_Id", aed.Express_Id);
                    AddParameter(cmd, "@Express_Name", aed.Express_Name);
                    AddParameter(cmd, "@Cour_Id", aed.Cour_Id);
                    AddParameter(cmd, "@Cour_Name", user_name);
                    AddParameter(cmd, "@Book_Date", bk.Book_Date);
                    AddParameter(cmd, "@Book_Time", bk.Book_Time);
                    AddParameter(cmd, "@Shipper_Id", bk.Shipper_Id);
                    // Single quotes, double quotes and semicolons in the consignee name and
                    // address become spaces, e.g. a;b'c becomes a b c. A null name or address
                    // throws NullReferenceException before any statement runs.
                    AddParameter(cmd, "@Name_To", bk.consignment_name_eng.Replace("'", " ").Replace('"',' ').Replace(";", " "));
                    AddParameter(cmd, "@Mobile_To", bk.consignment_phone);
                    AddParameter(cmd, "@Phn_To", bk.consignment_phone_two);
                    AddParameter(cmd, "@Add_To", bk.consignment_address.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    AddParameter(cmd, "@Pcs", bk.pcs);
                    AddParameter(cmd, "@Weight", bk.booked_packet_weight);
                    AddParameter(cmd, "@Length", bk.booked_packet_vol_weight_l);
                    AddParameter(cmd, "@Width", bk.booked_packet_vol_weight_w);
                    AddParameter(cmd, "@Height", bk.booked_packet_vol_weight_h);
                    AddParameter(cmd, "@Origin_Id", bk.origin_city);
                    AddParameter(cmd, "@Dest_Id", bk.destination_city);
                    AddParameter(cmd, "@Shipment_Type", bk.shipment_type);
                    AddParameter(cmd, "@Rate", bk.Rate);
                    AddParameter(cmd, "@Cod_Amount", bk.Cod_Amount);
                    AddParameter(cmd, "@Vas", bk.Vas);
                    AddParameter(cmd, "@Ins_Amount", bk.Ins_Amount);
                    AddParameter(cmd, "@Ins_Value", bk.Ins_Value);
                    AddParameter(cmd, "@Fuel_Impact", bk.Fuel_Impact);
                    AddParameter(cmd, "@Gst_Per", bk.Gst_Per);
                    AddParameter(cmd, "@Gst_Amount", bk.Gst_Amount);
                    AddParameter(cmd, "@Leopard_Net_Charges", bk.Leopard_Net_Charges);
                    AddParameter(cmd, "@Leopard_Total_Charges", bk.Leopard_Total_Charges);
                    AddParameter(cmd, "@Special_Inst", bk.special_instructions);
                    AddParameter(cmd, "@Slip_Link", bk.slip_link);
                    AddParameter(cmd, "@Remarks", bk.Remarks);
                    AddParameter(cmd, "@Dec_value", bk.decalred_value);
                    AddParameter(cmd, "@user_id", bk.user_id);
                    AddParameter(cmd, "@name_from", bk.name_from);
                    AddParameter(cmd, "@add_from", bk.add_from);
                    AddParameter(cmd, "@ph_from", bk.ph_from);
                    AddParameter(cmd, "@mobile_from", bk.mobile_from);
                    AddParameter(cmd, "@cnic_from", bk.cnic_from);
                    AddParameter(cmd, "@ntn_from", bk.ntn_from);
                }
                // This is the only run of the booking insert; result is then overwritten by each
                // item and VAS statement that follows.
                result = cmd.ExecuteNonQuery();
                if (lst_items != null)
                {
                    if (lst_items.Count > 0)
                    {
                        foreach (COD_Items items in lst_items)
                        {
                            cmd.Transaction = trans;
                            cmd.Parameters.Clear();
                                // Items are upserted by CN and serial number. On a match, an
                                // Express_Id of 0 and an empty title are stored as NULL, and the
                                // row is flagged Sync 0 again. A new row is inserted with the CN
                                // in upper case.
                                cmd.CommandText = "MERGE INTO Cod_Items a USING (select @CN_Number as CN_Number, @Sr_No AS Sr_No) b ON (a.CN_Number=b.CN_Number and a.Sr_No = b.Sr_No)  WHEN MATCHED THEN " +
                                                                " UPDATE SET Express_Id = NULLIF(@Express_Id,0), Item_Title = NULLIF(@Item_Title,''), Item_Amount =ISNULL(@Item_Amount,0), Sync = 0, Activity = GETDATE()   WHEN NOT MATCHED THEN " +
                                                                            " INSERT (CN_NUmber, Sr_No, Express_Id, Item_Title, Item_Amount, Activity, Sync)  values(@CN_Number_Upper," +
                                                                            "@Sr_No,@Express_Id,@Item_Title,ISNULL(@Item_Amount,0),GETDATE(),0);";
                                AddParameter(cmd, "@CN_Number", items.CN_Number);
                                AddParameter(cmd, "@Sr_No", items.Sr_No);
                                AddParameter(cmd, "@Express_Id", items.Express_Id);
                                AddParameter(cmd, "@Item_Title", items.Item_Title);
                                AddParameter(cmd, "@Item_Amount", items.Item_Amount);
                                // Only the inserted row gets the upper-cased CN, e.g. ab12 is
                                // stored as AB12; the match itself uses the CN exactly as given.
                                AddParameter(cmd, "@CN_Number_Upper", items.CN_Number.ToString().ToUpper());
                                result = cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }
                if (lst_vas_booking != null)
                {
                    if (lst_vas_booking.Count > 0)
                    {
                        foreach (VasBooking vas in lst_vas_booking)
                        {
                            cmd.Transaction = trans;
                            cmd.Parameters.Clear();
                            // VAS rows are upserted by CN and Vas_Id in the same way. The insert
                            // branch writes no Sync value, unlike the item insert.
                            cmd.CommandText = "MERGE INTO Vas_Booking_Detail a USING (select @CN_Number as CN_Number, @Vas_Id AS Vas_Id) b ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)  WHEN MATCHED THEN " +
                                              " UPDATE SET Vas_Id = NULLIF(@Vas_Id,0), Vas_Code = NULLIF(@Vas_Code,''), Vas_Amount =ISNULL(@Vas_Amount,0), Sync = 0, Activity = GETDATE()  WHEN NOT MATCHED THEN " +
                                              " INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount, Activity)  values(@CN_Number_Upper," +
                                              "@Vas_Id,@Vas_Code,ISNULL(@Vas_Amount,0), GETDATE());";
                            AddParameter(cmd, "@CN_Number", vas.CN_Number);
                            AddParameter(cmd, "@Vas_Id", vas.Vas_Id);
                            AddParameter(cmd, "@Vas_Code", vas.Vas_Code);
                            AddParameter(cmd, "@Vas_Amount", vas.Vas_Amount);
                            AddParameter(cmd, "@CN_Number_Upper", vas.CN_Number.ToString().ToUpper());
                            result = cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }
                // For example, a booking with two items and no VAS leaves result at the second
                // item MERGE's count of 1, so the transaction commits and true is returned.
                if (result > 0)
                {
                    trans.Commit();
                    conn.Close();
                }
                else
                {
                    trans.Rollback();
                    conn.Close();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                conn.Close();
                throw ex;
            }
        }
        /// <summary>
        /// Completes a booking row that already exists under bk.booked_packet_cn by overwriting its
        /// fields, then upserts its items and VAS, all in one transaction. Unlike SaveCODBooking,
        /// the update runs inside the loop, once per custom_data entry, each time rewriting the
        /// same row. It also stores shipment_type_id and resp_msg. If no row has that CN, the
        /// update counts 0; with no items or VAS after it, the transaction rolls back and false is
        /// returned.
        /// </summary>
        public bool SaveCodElroliaCnBooking(int trn_id, ApiCODBooking bk, string user_name, List<COD_Items> lst_items, List<VasBooking> lst_vas_booking)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction trans;
            var result = 0;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                cmd.Transaction = trans;
                //Save ELROLIA Booking 

                foreach (ApiExpressDetail aed in bk.custom_data)
                {
                    cmd.Parameters.Clear();
                    // Status goes back to 'RC' and Sync to 0, so the completed booking is offered
                    // for upload again.
                    cmd.CommandText = @"update Cod_Booking_Detail 
                set Trans_Id =@Trans_Id,Express_Id=@Express_Id,Express_Name=@Express_Name,Cour_Id= @Cour_Id,Cour_Name=@Cour_Name,Book_Date= @Book_Date,Book_Time= @Book_Time,Shipper_Id=@Shipper_Id,Name_To=@Name_To,Mobile_To=@Mobile_To,Phn_To=@Phn_To,Add_To=@Add_To,Pcs=@Pcs,Weight=@Weight,Length=@Length,Width=@Width,Height=@Height,Origin_Id=@Origin_Id,Dest_Id=@Dest_Id,Status='RC',Shipment_Type=@Shipment_Type,shipment_type_id=@shipment_type_id,Rate=@Rate,Cod_Amount=@Cod_Amount,Vas=@Vas,Ins_Amount=@Ins_Amount,Ins_Value=@Ins_Value,Fuel_Impact=@Fuel_Impact,Gst_Per=@Gst_Per,Gst_Amount=@Gst_Amount,Leopard_Net_Charges=@Leopard_Net_Charges,Leopard_Total_Charges=@Leopard_Total_Charges,Special_Inst=@Special_Inst,Slip_Link=@Slip_Link,Remarks=@Remarks,Sync=0,Dec_value=@Dec_value,user_id=@user_id,Activity=GETDATE(),name_from=@name_from,add_from=@add_from,ph_from=@ph_from,mobile_from=@mobile_from,cnic_from=@cnic_from,ntn_from=@ntn_from , resp_msg = @resp_msg  where CN_Number=@CN_Number";
                    AddParameter(cmd, "@Trans_Id", trn_id);
                    AddParameter(cmd, "@Express_Id", aed.Express_Id);
                    AddParameter(cmd, "@Express_Name", aed.Express_Name);
                    AddParameter(cmd, "@Cour_Id", aed.Cour_Id);
                    AddParameter(cmd, "@Cour_Name", user_name);
                    AddParameter(cmd, "@Book_Date", bk.Book_Date);
                    AddParameter(cmd, "@Book_Time", bk.Book_Time);
                    AddParameter(cmd, "@Shipper_Id", bk.Shipper_Id);
                    AddParameter(cmd, "@Name_To", bk.consignment_name_eng.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    AddParameter(cmd, "@Mobile_To", bk.consignment_phone);
                    AddParameter(cmd, "@Phn_To", bk.consignment_phone_two);
                    AddParameter(cmd, "@Add_To", bk.consignment_address.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    AddParameter(cmd, "@Pcs", bk.pcs);
                    AddParameter(cmd, "@Weight", bk.booked_packet_weight);
                    AddParameter(cmd, "@Length", bk.booked_packet_vol_weight_l);
                    AddParameter(cmd, "@Width", bk.booked_packet_vol_weight_w);
                    AddParameter(cmd, "@Height", bk.booked_packet_vol_weight_h);
                    AddParameter(cmd, "@Origin_Id", bk.origin_city);
                    AddParameter(cmd, "@Dest_Id", bk.destination_city);
                    AddParameter(cmd, "@Shipment_Type", bk.shipment_type);
                    AddParameter(cmd, "@shipment_type_id", bk.shipment_type_id);
                    AddParameter(cmd, "@Rate", bk.Rate);
                    AddParameter(cmd, "@Cod_Amount", bk.Cod_Amount);
                    AddParameter(cmd, "@Vas", bk.Vas);
                    AddParameter(cmd, "@Ins_Amount", bk.Ins_Amount);
                    AddParameter(cmd, "@Ins_Value", bk.Ins_Value);
                    AddParameter(cmd, "@Fuel_Impact", bk.Fuel_Impact);
                    AddParameter(cmd, "@Gst_Per", bk.Gst_Per);
                    AddParameter(cmd, "@Gst_Amount", bk.Gst_Amount);
                    AddParameter(cmd, "@Leopard_Net_Charges", bk.Leopard_Net_Charges);
                    AddParameter(cmd, "@Leopard_Total_Charges", bk.Leopard_Total_Charges);
                    AddParameter(cmd, "@Special_Inst", bk.special_instructions);
                    AddParameter(cmd, "@Slip_Link", bk.slip_link);
                    AddParameter(cmd, "@Remarks", bk.Remarks);
                    AddParameter(cmd, "@Dec_value", bk.decalred_value);
                    AddParameter(cmd, "@user_id", bk.user_id);
                    AddParameter(cmd, "@name_from", bk.name_from);
                    AddParameter(cmd, "@add_from", bk.add_from);
                    AddParameter(cmd, "@ph_from", bk.ph_from);
                    AddParameter(cmd, "@mobile_from", bk.mobile_from);
                    AddParameter(cmd, "@cnic_from", bk.cnic_from);
                    AddParameter(cmd, "@ntn_from", bk.ntn_from);
                    AddParameter(cmd, "@resp_msg", bk.resp_msg);
                    AddParameter(cmd, "@CN_Number", bk.booked_packet_cn);
                    // result is set by each update here. With an empty custom_data and no items or
                    // VAS, no statement runs at all, result stays 0, and the method returns false.
                    result = cmd.ExecuteNonQuery();
                }
                if (lst_items != null)
                {
                    if (lst_items.Count > 0)
                    {
                        foreach (COD_Items items in lst_items)
                        {
                            cmd.Transaction = trans;
                            cmd.Parameters.Clear();
                            cmd.CommandText = "MERGE INTO Cod_Items a USING (select @CN_Number as CN_Number, @Sr_No AS Sr_No) b ON (a.CN_Number=b.CN_Number and a.Sr_No = b.Sr_No)  " +
                                              "WHEN MATCHED THEN " +
                                                                " UPDATE SET Express_Id = NULLIF(@Express_Id,0), Item_Title = NULLIF(@Item_Title,''), "+
                                                                           " Item_Amount =ISNULL(@Item_Amount,0), Sync = 0, Activity = GETDATE()   WHEN NOT MATCHED THEN " +
                                                                            " INSERT (CN_NUmber, Sr_No, Express_Id, Item_Title, Item_Amount, Activity, Sync)  values(@CN_Number_Upper," +
                                                                            "@Sr_No,@Express_Id,@Item_Title,ISNULL(@Item_Amount,0),GETDATE(),0);";
                            AddParameter(cmd, "@CN_Number", items.CN_Number);
                            AddParameter(cmd, "@Sr_No", items.Sr_No);
                            AddParameter(cmd, "@Express_Id", items.Express_Id);
                            AddParameter(cmd, "@Item_Title", items.Item_Title);
                            AddParameter(cmd, "@Item_Amount", items.Item_Amount);
                            AddParameter(cmd, "@CN_Number_Upper", items.CN_Number.ToString().ToUpper());
                            result = cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }
                if (lst_vas_booking != null)
                {
                    if (lst_vas_booking.Count > 0)
                    {
                        foreach (VasBooking vas in lst_vas_booking)
                        {
                            cmd.Transaction = trans;
                            cmd.Parameters.Clear();
                            // Same VAS upsert as in SaveCODBooking, keyed on CN and Vas_Id, with
                            // the upper-cased CN used only on insert.
                            cmd.CommandText = "MERGE INTO Vas_Booking_Detail a USING (select @CN_Number as CN_Number, @Vas_Id AS Vas_Id) b ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)  " +
                                              "WHEN MATCHED THEN " +
                                              " UPDATE SET Vas_Id = NULLIF(@Vas_Id,0), Vas_Code = NULLIF(@Vas_Code,''), Vas_Amount =ISNULL(@Vas_Amount,0), Sync = 0, Activity = GETDATE()  WHEN NOT MATCHED THEN " +
                                              " INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount, Activity)  values(@CN_Number_Upper," +
                                              "@Vas_Id,@Vas_Code,ISNULL(@Vas_Amount,1), GETDATE());";
                            AddParameter(cmd, "@CN_Number", vas.CN_Number);
                            AddParameter(cmd, "@Vas_Id", vas.Vas_Id);
                            AddParameter(cmd, "@Vas_Code", vas.Vas_Code);
                            AddParameter(cmd, "@Vas_Amount", vas.Vas_Amount);
                            AddParameter(cmd, "@CN_Number_Upper", vas.CN_Number.ToString().ToUpper());
                            result = cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                    }
                }
                // As in SaveCODBooking, the last statement's count alone decides commit or
                // rollback.
                if (result > 0)
                {
                    trans.Commit();
                    conn.Close();
                }
                else
                {
                    trans.Rollback();
                    conn.Close();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                conn.Close();
                throw ex;
            }
        }
        /// <summary>
        /// Finishes a batch of discounted bookings. Each CN's existing row is rewritten with its
        /// charges and discount, its items and VAS are upserted, and a discount row is merged for
        /// upload. All bookings in the list share one new transaction number and one database
        /// transaction. The method is declared async but contains no await, so it does all its work
        /// on the caller's thread and returns an already finished task.
        /// </summary>
        public async Task<bool> SaveCodDiscountBooking(List<CodDiscountBooking> lst,long pos_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            int result = 0;
            // The connection is opened and the transaction begun before the try, so a failure to
            // connect goes straight to the caller without reaching the rollback below.
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                long result2 = 0;
                int b_id = 0;
                cmd.Transaction = trans;
                // The shared transaction number is the highest stored Trans_Id plus one, read
                // inside the transaction. With 41 as the highest it is 42, and an empty table
                // gives 1; getTransId computes the same value outside a transaction.
                cmd.CommandText = "SELECT ISNULL(max(trans_id),0) as trn_id from Cod_BOOKING_DETAIL";
                result2 = Convert.ToInt32(cmd.ExecuteScalar());
                result2++;
                b_id = Convert.ToInt32(result2);
                foreach (CodDiscountBooking bk in lst)
                {
                    cmd.Parameters.Clear();
                    // No shipment type text is written here, but shipment_type_id and Discount
                    // are. Fuel, net and total charges come from Fuel_Amount, Net_Amount and
                    // Amount, and the height comes from the Hight field.
                    cmd.CommandText = @"update Cod_Booking_Detail set Trans_Id =@Trans_Id,Express_Id=@Express_Id,Express_Name=@Express_Name,Cour_Id= @Cour_Id,Cour_Name=@Cour_Name,Book_Date= @Book_Date,Book_Time= @Book_Time,Shipper_Id=@Shipper_Id,Name_To=@Name_To,Mobile_To=@Mobile_To,Phn_To=@Phn_To,Add_To=@Add_To,Pcs=@Pcs,Weight=@Weight,Length=@Length,Width=@Width,Height=@Height,Origin_Id=@Origin_Id,Dest_Id=@Dest_Id,Status='RC',Rate=@Rate,Cod_Amount=@Cod_Amount,Vas=@Vas,Ins_Amount=@Ins_Amount,Ins_Value=@Ins_Value,Fuel_Impact=@Fuel_Impact,Gst_Per=@Gst_Per,Gst_Amount=@Gst_Amount,Leopard_Net_Charges=@Leopard_Net_Charges,Leopard_Total_Charges=@Leopard_Total_Charges,Special_Inst=@Special_Inst,Slip_Link=@Slip_Link,Remarks=@Remarks,Sync=0,Dec_value=@Dec_value,user_id=@user_id,Activity=GETDATE(),name_from=@name_from,add_from=@add_from,ph_from=@ph_from,mobile_from=@mobile_from,cnic_from=@cnic_from,ntn_from=@ntn_from , resp_msg = @resp_msg, Discount = @Discount, shipment_type_id = @shipment_type_id  where CN_Number=@CN_Number";
                    AddParameter(cmd, "@Trans_Id", b_id);
                    AddParameter(cmd, "@Express_Id", bk.Express_Id);
                    AddParameter(cmd, "@Express_Name", bk.Express_Name);
                    AddParameter(cmd, "@Cour_Id", bk.Cour_Id);
                    AddParameter(cmd, "@Cour_Name", bk.Cour_Name);
                    AddParameter(cmd, "@Book_Date", bk.Book_Date);
                    AddParameter(cmd, "@Book_Time", bk.Book_Time);
                    AddParameter(cmd, "@Shipper_Id", bk.shipperID);
                    // Same scrub of quotes and semicolons as the other save methods; a null
                    // Name_To or Add_To throws NullReferenceException and rolls the whole batch
                    // back.
                    AddParameter(cmd, "@Name_To", bk.Name_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    AddParameter(cmd, "@Mobile_To", bk.Mobile_To);
                    AddParameter(cmd, "@Phn_To", bk.Ph_To);
                    AddParameter(cmd, "@Add_To", bk.Add_To.Replace("'", " ").Replace('"', ' ').Replace(";", " "));
                    AddParameter(cmd, "@Pcs", bk.PCS);
                    AddParameter(cmd, "@Weight", bk.Weight);
                    AddParameter(cmd, "@Length", bk.Length);
                    AddParameter(cmd, "@Width", bk.Width);
                    AddParameter(cmd, "@Height", bk.Hight);
                    AddParameter(cmd, "@Origin_Id", bk.City_Id);
                    AddParameter(cmd, "@Dest_Id", bk.Dest_City_Id);
                    AddParameter(cmd, "@Rate", bk.Rate);
                    AddParameter(cmd, "@Cod_Amount", bk.Cod_Amount);
                    AddParameter(cmd, "@Vas", bk.Vas);
                    AddParameter(cmd, "@Ins_Amount", bk.Ins_Amount);
                    AddParameter(cmd, "@Ins_Value", bk.Ins_Value);
                    AddParameter(cmd, "@Fuel_Impact", bk.Fuel_Amount);
                    AddParameter(cmd, "@Gst_Per", bk.Gst_Per);
                    AddParameter(cmd, "@Gst_Amount", bk.Gst_Amount);
                    AddParameter(cmd, "@Leopard_Net_Charges", bk.Net_Amount);
                    AddParameter(cmd, "@Leopard_Total_Charges", bk.Amount);
                    AddParameter(cmd, "@Special_Inst", bk.special_instructions);
                    AddParameter(cmd, "@Slip_Link", bk.slip_link);
                    AddParameter(cmd, "@Remarks", bk.Remarks);
                    AddParameter(cmd, "@Dec_value", bk.Dec_Value);
                    AddParameter(cmd, "@user_id", bk.User_Id);
                    AddParameter(cmd, "@name_from", bk.Name_from);
                    AddParameter(cmd, "@add_from", bk.Add_From);
                    AddParameter(cmd, "@ph_from", bk.Ph_From);
                    AddParameter(cmd, "@mobile_from", bk.Mobile_From);
                    AddParameter(cmd, "@cnic_from", bk.Cnic_From);
                    AddParameter(cmd, "@ntn_from", bk.Ntn_From);
                    AddParameter(cmd, "@resp_msg", bk.resp_msg);
                    AddParameter(cmd, "@Discount", bk.Discount_Amount);
                    AddParameter(cmd, "@shipment_type_id", bk.Shipment_Type_Id);
                    AddParameter(cmd, "@CN_Number", bk.CN_NUMBER);
                    // This count holds only until the next statement; the item, VAS and discount
                    // statements below each replace it.
                    result = cmd.ExecuteNonQuery();

                    if (bk.lst_items != null)
                    {
                        if (bk.lst_items.Count > 0)
                        {
                            foreach (COD_Items items in bk.lst_items)
                            {
                                cmd.Transaction = trans;
                                cmd.Parameters.Clear();
                                cmd.CommandText = "MERGE INTO Cod_Items a USING (select @CN_Number as CN_Number, @Sr_No AS Sr_No) b ON (a.CN_Number=b.CN_Number and a.Sr_No = b.Sr_No)  WHEN MATCHED THEN " +
                                                                " UPDATE SET Express_Id = NULLIF(@Express_Id,0), Item_Title = NULLIF(@Item_Title,''), Item_Amount =ISNULL(@Item_Amount,0), Sync = 0, Activity = GETDATE()   WHEN NOT MATCHED THEN " +
                                                                            " INSERT (CN_Number, Sr_No, Express_Id, Item_Title, Item_Amount, Activity, Sync)  values(@CN_Number_Upper," +
                                                                            "@Sr_No,@Express_Id,@Item_Title,ISNULL(@Item_Amount,0),GETDATE(),0);";
                                AddParameter(cmd, "@CN_Number", items.CN_Number);
                                AddParameter(cmd, "@Sr_No", items.Sr_No);
                                AddParameter(cmd, "@Express_Id", items.Express_Id);
                                AddParameter(cmd, "@Item_Title", items.Item_Title);
                                AddParameter(cmd, "@Item_Amount", items.Item_Amount);
                                AddParameter(cmd, "@CN_Number_Upper", items.CN_Number.ToString().ToUpper());
                                result = cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                        }
                    }
                    if (bk.ListVasBooking != null)
                    {
                        if (bk.ListVasBooking.Count > 0)
                        {
                            foreach (VasBooking vas in bk.ListVasBooking)
                            {
                                cmd.Transaction = trans;
                                cmd.Parameters.Clear();
                                // VAS rows for a discounted booking take their Activity from the
                                // booking's Activity value instead of the server clock.
                                cmd.CommandText = "MERGE INTO Vas_Booking_Detail a USING (select @CN_Number as CN_Number, @Vas_Id AS Vas_Id) b ON (a.CN_Number=b.CN_Number and a.Vas_Id = b.Vas_Id)  WHEN MATCHED THEN " +
                                                  " UPDATE SET Vas_Id = NULLIF(@Vas_Id,0), Vas_Code = NULLIF(@Vas_Code,''), Vas_Amount =ISNULL(@Vas_Amount,0), Sync = 0, Activity = @Activity  WHEN NOT MATCHED THEN " +
                                                  " INSERT (CN_NUmber,Vas_Id, Vas_Code, Vas_Amount, Activity)  values(@CN_Number_Upper," +
                                                  "@Vas_Id,@Vas_Code,ISNULL(@Vas_Amount,0), @Activity);";
                                AddParameter(cmd, "@CN_Number", vas.CN_Number);
                                AddParameter(cmd, "@Vas_Id", vas.Vas_Id);
                                AddParameter(cmd, "@Vas_Code", vas.Vas_Code);
                                AddParameter(cmd, "@Vas_Amount", vas.Vas_Amount);
                                AddParameter(cmd, "@Activity", bk.Activity);
                                AddParameter(cmd, "@CN_Number_Upper", vas.CN_Number.ToString().ToUpper());
                                result = cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                        }
                    }
                    //  query for the discount booking
                    var cmd_q = "MERGE INTO Cod_DISCOUNT_BOOKING_DETAIL a " +
                                    "USING (select @CN_NUMBER as CN_NUMBER) b " +
                                        "ON (a.CN_NUMBER=b.CN_NUMBER) " +
                                            "WHEN MATCHED THEN " +
                                          " UPDATE SET DISCOUNT_CODE = @DISCOUNT_CODE " +
                                          " ,DISCOUNT_TYPE= @DISCOUNT_TYPE " +
                                          " ,DISCOUNT_AMOUNT= @DISCOUNT_AMOUNT" +
                                          ",Trans_Id= @Trans_Id" +
                                          ",Activity= @Activity,Sync= '0' WHEN NOT MATCHED THEN " +
                                    " INSERT ([CN_NUMBER],[DISCOUNT_CODE],[DISCOUNT_TYPE],[DISCOUNT_AMOUNT],[Trans_Id],[Activity]) VALUES(@CN_NUMBER,@DISCOUNT_CODE,@DISCOUNT_TYPE,@DISCOUNT_AMOUNT,@Trans_Id, @Activity); ";

                    // There is one discount row per CN. An existing row gets the new code, type,
                    // amount and transaction number and is flagged Sync '0'. A new row is inserted
                    // without a Sync value. getPendingCodDiscountBooking reads the rows with sync
                    // 0 for upload.
                    cmd.Parameters.Clear();
                    cmd.CommandText = cmd_q;
                    AddParameter(cmd, "@CN_NUMBER", bk.CN_NUMBER);
                    AddParameter(cmd, "@DISCOUNT_CODE", bk.Discount_Code);
                    AddParameter(cmd, "@DISCOUNT_TYPE", bk.Discount_Type);
                    AddParameter(cmd, "@DISCOUNT_AMOUNT", bk.Discount_Amount);
                    AddParameter(cmd, "@Trans_Id", b_id);
                    AddParameter(cmd, "@Activity", bk.Activity);
                    // Since this merge always either matches or inserts, result ends as its count
                    // for the last booking in the list.
                    result = cmd.ExecuteNonQuery();
                }

                // An empty list leaves result at 0, so nothing changes and false is returned.
                if (result > 0)
                {
                    trans.Commit();
                    conn.Close();
                    return true;
                }
                trans.Rollback();
                conn.Close();
                return false;
            }
            catch (Exception ex1)
            {
                // On any error the whole batch is rolled back before the exception is rethrown,
                // including bookings already processed.
                trans.Rollback();
                conn.Close();
                throw ex1;
            }
        }
        /// <summary>
        /// Returns the next transaction number as the highest stored Trans_Id plus one, or 1 when
        /// the table is empty. Nothing is written, so two calls made before a booking is saved
        /// return the same number.
        /// </summary>
        public int getTransId() { 
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                int trans_id = 0;
                cmd.CommandText = "SELECT ISNULL(max(trans_id),0) as trn_id from Cod_Booking_Detail";
                trans_id = Convert.ToInt32(cmd.ExecuteScalar());
                trans_id++;
                conn.Close();
                return trans_id;
            }
            catch (Exception ex)
            {
                throw ex;
            } 
        }
        /// <summary>
        /// Loads a shipper's login and contact fields by numeric id. The id text is converted to
        /// int before it is joined into the SQL, so non-numeric text throws FormatException there.
        /// With no matching row the result is null; with several, the last one read is returned.
        /// </summary>
        public CODShipper getShipperById(string id) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT shipper_id,shipper_name,shipper_mobile,user_name,user_password,shipper_email from Cod_Shipper where shipper_id="+Convert.ToInt32(id)+"";
                cmd.ExecuteNonQuery();
                SqlDataReader shipper = cmd.ExecuteReader();
                List<CODShipper> shipperList = new List<CODShipper>();
                CODShipper result = null;
                while (shipper.Read())
                {
                    result = new CODShipper();
                    result.shipment_id = shipper["shipper_id"].ToString();
                    result.user_password = shipper["user_password"].ToString();
                    result.username = shipper["user_name"].ToString();
                    result.shipment_name = shipper["shipper_name"].ToString();
                    result.shipment_phone = shipper["shipper_mobile"].ToString();
                    result.shipment_email = shipper["shipper_email"].ToString();
                    shipperList.Add(result);

                }
                if (shipperList.Count > 0)
                {
                    conn.Close();
                    return result;
                }
                conn.Close();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns one shipper's receipt data as a DataTable named codshppr, with columns renamed
        /// for the report: brand_name, shipper_bank, shipper_iban, shipper_acct_no and city. The
        /// left joins keep a shipper whose bank or city has no match, with those columns null. A
        /// non-numeric id throws FormatException.
        /// </summary>
        public DataTable PrintShipperReceipt(string id) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT shipper_id,shipper_name,shipper_brand_name as brand_name,shipper_mobile,shipper_cnic,bank_name as shipper_bank,bank_account_iban_no as shipper_iban,bank_account_no as shipper_acct_no" +
                                        ", shipper_address,City_name as city" +
                                        @" from Cod_Shipper cs
                                        left join COD_Banks cb on cs.bank_id=cb.bank_id
                                        left join City c on cs.City_id=c.City_id
                                        where shipper_id=" + Convert.ToInt32(id);
                cmd.ExecuteNonQuery();
                SqlDataReader shipper = cmd.ExecuteReader();
                DataTable dt = new DataTable("codshppr");
                dt.Load(shipper);
                conn.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns every booking row of one transaction entered by one counter user, for the
        /// booking receipt. shipper_name falls back to the booking's name_from when the linked
        /// shipper has no name, and the raw shipper name is kept as shipper_n. An unmatched
        /// destination gives a null Dest_Name.
        /// </summary>
        public DataTable PrintCODBookingReceipt(string trans_id, string emp_id) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = @"select c.City_name as Dest_Name,cbd.Fuel_Impact,cbd.Trans_Id,cbd.CN_Number,cbd.Shipper_Id,cs.shipper_name as shipper_n,
                                        iif((cs.shipper_name is null or cs.shipper_name = ''), cbd.name_from, cs.shipper_name) as shipper_name,shipper_address,
                                        cbd.Book_Date,cbd.Book_Time,cs.shipper_mobile,cs.shipper_email,cbd.Name_To,cbd.Mobile_To,
                                        cbd.Phn_To,cbd.Add_To,cbd.Origin_Id as Origin,cbd.Dest_Id as Destination,cbd.Pcs,cbd.Weight,cbd.Rate,
                                        cbd.Shipment_Type as Service_Type,cbd.Cod_Amount,cbd.Ins_Amount as Insr_Amount,cbd.Vas,cbd.Leopard_Net_Charges as Net_Charges,
                                        cbd.Gst_Per,cbd.Gst_Amount,cbd.Leopard_Total_Charges as Total_Charges,cbd.Cour_Id as user_id,cbd.Cour_Name as user_name,cbd.Express_Id,cbd.Express_Name 
                                        from Cod_Booking_Detail cbd
                                        left join Cod_Shipper cs on cbd.Shipper_Id=cs.Shipper_id 
                                        left join city c on cbd.Dest_Id=c.City_id 
                                        where cbd.Trans_Id=@trans_id and cbd.Cour_id=@emp_id";
                AddParameter(cmd, "@trans_id", trans_id);
                AddParameter(cmd, "@emp_id", emp_id);
                SqlDataReader shipper = cmd.ExecuteReader();
                DataTable dt = new DataTable("CODReport");
                dt.Load(shipper);
                conn.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable PrintCODBookingAWB(string cns) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = @"select c.City_name as Dest_Name,cbd.Fuel_Impact,cbd.Trans_Id,cbd.CN_Number,cbd.Shipper_Id,cs.shipper_name,shipper_address,
                                        cbd.Book_Date,cbd.Book_Time,cs.shipper_mobile,cs.shipper_email,cbd.Name_To,cbd.Mobile_To,
                                        cbd.Phn_To,cbd.Add_To as Address_To,cbd.Origin_Id as Origin,cbd.Dest_Id as Destination,cbd.Pcs,cbd.Weight,cbd.Rate,
                                        cbd.Shipment_Type as Service_Type,cbd.Cod_Amount,cbd.Ins_Amount as Insr_Amount,cbd.Vas,cbd.Leopard_Net_Charges as Net_Charges,
                                        cbd.Gst_Per,cbd.Gst_Amount,cbd.Leopard_Total_Charges as Total_Charges,cbd.Cour_Id as user_id,cbd.Cour_Name as user_name,cbd.Express_Id,cbd.Express_Name,d.City_name as Origin_Name,cs.shipper_brand_name as shipper_brand    
                                        from Cod_Booking_Detail cbd
                                        left join Cod_Shipper cs on cbd.Shipper_Id=cs.Shipper_id 
                                        left join city c on cbd.Dest_Id=c.City_id 
                                        left join city d on cbd.Origin_Id=d.City_id 
                                        where cbd.CN_Number in (" + AddListParameters(cmd, "@cn", cns) + ")";
                SqlDataReader cb = cmd.ExecuteReader();
                DataTable dt = new DataTable("cod_receipt");
                dt.Load(cb);
                // The select list must not already contain Remarks, Booking_Date or vas_codes, or
                // Columns.Add throws DuplicateNameException.
                dt.Columns.Add("Remarks", typeof(string));
                dt.Columns.Add("Booking_Date", typeof(string));

                dt.Columns.Add("vas_codes", typeof(string));
                String remks = "";
                String vaslst = "";
                foreach (DataRow dr in dt.Rows)
                {
                    remks = "";
                    // Each row opens two more connections, one for items and one for VAS, so the
                    // cost grows with the number of CNs.
                    remks = PrintCODItemBookingAWB(dr["CN_Number"].ToString());
                    vaslst = PrintCODVasBookingAWB(dr["CN_Number"].ToString());
                    dr["Remarks"] = remks.ToString();
                    dr["vas_codes"] = vaslst.ToString();
                    // A NULL Book_Date turns into an empty string, which Convert.ToDateTime
                    // rejects with FormatException, ending the whole call.
                    var date = Convert.ToDateTime(dr["Book_Date"].ToString()).ToString("dd-MM-yyyy");
                    dr["Booking_Date"] = date;
                }
                conn.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Joins the item titles of one CN with a comma after each, e.g. titles Shoes and Bag give
        /// "Shoes,Bag,". A CN with no items gives an empty string.
        /// </summary>
        public string PrintCODItemBookingAWB(string cn) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select * from cod_items where CN_Number =@cn";
                AddParameter(cmd, "@cn", cn);
                SqlDataReader cb = cmd.ExecuteReader();
                DataTable dt = new DataTable("CODItemsReport");
                dt.Load(cb);
                string item_list = "";
                foreach (DataRow dr in dt.Rows)
                {
                    // This ordinal C# comparison repeats the SQL filter. If the database compares
                    // CNs without regard to case, a row stored in a different case passes the
                    // query but is dropped here.
                    if (dr["CN_Number"].ToString()==cn)
                    {
                        item_list = item_list + dr["Item_Title"].ToString() + ",";
                    }
                }
                conn.Close();
                return item_list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same as PrintCODItemBookingAWB but joins vas_code values from vas_booking_detail, e.g.
        /// codes X and Y give "X,Y,".
        /// </summary>
        public string PrintCODVasBookingAWB(string cn) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select * from vas_booking_detail where CN_Number =@cn";
                AddParameter(cmd, "@cn", cn);
                SqlDataReader cb = cmd.ExecuteReader();
                DataTable dt = new DataTable("CODVasReport");
                dt.Load(cb);
                string item_list = "";
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["CN_Number"].ToString() == cn)
                    {
                        item_list = item_list + dr["vas_code"].ToString() + ",";
                    }
                }
                conn.Close();
                return item_list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns up to 200 unsynced bookings in status RC or CL with elrolia_cn = 0, the ones without
        /// an ELROLIA CN, for upload. The caller marks them with UpdateSyncStatus, and the next call
        /// returns the next batch.
        /// </summary>
        public List<CodDataUpload> getAllBooks() {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // cbd.* and cs.* share names such as Shipper_Id, sync and activity. The reader
                // resolves a name to the first matching column, so the booking's own values are
                // the ones read. TOP 200 has no ORDER BY, so SQL Server chooses which unsynced
                // rows come first.
                cmd.CommandText = "select top 200 cbd.*,cs.*, iif((cs.shipper_name is null or cs.shipper_name = ''), cbd.name_from, cs.shipper_name) as shipment_name_eng" +
                                "  from Cod_Booking_Detail cbd " +
                                "left join Cod_Shipper cs on cbd.Shipper_Id=cs.Shipper_id " +
                                " where status in ('RC','CL') and cbd.sync=0 and elrolia_cn = 0;";
                SqlDataReader getbooking = cmd.ExecuteReader();
                List<CodDataUpload> cdList = new List<CodDataUpload>();
                while (getbooking.Read())
                {
                    CodDataUpload cd = new CodDataUpload();
                    cd.Express_Id = getbooking["Express_Id"].ToString();
                    cd.Express_Name = getbooking["Express_Name"].ToString();
                    cd.Cour_Id = getbooking["Cour_Id"].ToString();
                    cd.User_Id = getbooking["user_id"].ToString();
                    cd.Trans_Id = getbooking["Trans_Id"].ToString();
                    // Numeric columns go through ToString and Convert.ToInt32. Any text that is
                    // not a whole number, such as 2.50 or the empty text of a NULL, throws
                    // FormatException and fails the whole batch.
                    cd.booked_packet_weight = Convert.ToInt32( getbooking["Weight"].ToString());
                    cd.booked_packet_vol_weight_w = Convert.ToInt32(getbooking["Width"].ToString());
                    cd.booked_packet_vol_weight_h = Convert.ToInt32(getbooking["Height"].ToString());
                    cd.booked_packet_vol_weight_l = Convert.ToInt32(getbooking["Length"].ToString());
                    cd.origin_city = getbooking["Origin_Id"].ToString();
                    cd.destination_city = getbooking["Dest_Id"].ToString();
                    cd.shipment_name_eng = getbooking["shipment_name_eng"].ToString();
                    cd.shipment_email = getbooking["shipper_email"].ToString();
                    cd.shipment_phone = getbooking["shipper_mobile"].ToString();
                    cd.shipment_address = getbooking["shipper_address"].ToString();
                    cd.shipper_cnic = getbooking["shipper_cnic"].ToString();
                    cd.shipper_ntn = getbooking["shipper_cnic"].ToString();
                    cd.consignment_name_eng = getbooking["Name_To"].ToString();
                    cd.consignment_email = getbooking["Email_To"].ToString();
                    cd.consignment_phone = getbooking["Mobile_To"].ToString();
                    cd.consignment_phone_two = getbooking["Phn_To"].ToString();
                    cd.consignment_address = getbooking["Add_To"].ToString();
                    cd.special_instructions = getbooking["Special_Inst"].ToString();
                    cd.shipment_type = getbooking["shipment_type"].ToString();
                    cd.track_number = getbooking["CN_Number"].ToString();
                    cd.slip_link = getbooking["slip_link"].ToString();
                    cd.Shipper_Id = Convert.ToInt32(getbooking["Shipper_Id"].ToString());
                    cd.pcs =Convert.ToInt32(getbooking["pcs"].ToString());
                    cd.Rate = Convert.ToInt32(getbooking["Rate"].ToString());
                    cd.Cod_Amount = Convert.ToInt32(getbooking["Cod_Amount"].ToString());
                    cd.Status = getbooking["Status"].ToString();
                    cd.decalred_value = Convert.ToInt32(getbooking["Dec_value"].ToString());
                    cd.Ins_Value = Convert.ToInt32(getbooking["Ins_Value"].ToString());
                    cd.Vas = getbooking["Vas"].ToString();
                    cd.Ins_Amount = Convert.ToInt32(getbooking["Ins_Amount"].ToString());
                    cd.Fuel_Impact = Convert.ToInt32(getbooking["Fuel_Impact"].ToString());
                    cd.Gst_Per = Convert.ToInt32(getbooking["Gst_Per"].ToString());
                    cd.Gst_Amount = Convert.ToInt32(getbooking["Gst_Amount"].ToString());
                    cd.Leopard_Net_Charges = Convert.ToInt32(getbooking["Leopard_Net_Charges"].ToString());
                    cd.Leopard_Total_Charges = Convert.ToInt32(getbooking["Leopard_Total_Charges"].ToString());
                    cd.Remarks = getbooking["Remarks"].ToString();
                    if (getbooking["Book_Date"]!=null)
                    {
                        cd.Book_Date = Convert.ToDateTime(getbooking["Book_Date"].ToString()).ToString("yyyy-MM-dd");
                    }
                    cd.Book_Time = getbooking["Book_Time"].ToString();
                    cd.User_Name = getbooking["Cour_Name"].ToString();
                    // The filter admits only rows where this column is 0, so it is 0 on every
                    // booking returned here.
                    cd.elrolia_cn = Convert.ToInt32(getbooking["elrolia_cn"].ToString());

                    cdList.Add(cd);
                }
                conn.Close();
                return cdList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the same upload batch as getAllBooks without the elrolia_cn filter, so bookings with
        /// and without an ELROLIA CN are included. Free-text fields have quotes, semicolons, slashes,
        /// backslashes, commas and backticks removed; double quotes become spaces.
        /// </summary>
        public List<CodDataUpload> getAllCodWithCNBooks() {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = @"select top 200 cbd.*,cs.*, iif((cs.shipper_name is null or cs.shipper_name = ''), cbd.name_from, cs.shipper_name) as shipment_name_eng
                                from Cod_Booking_Detail cbd
                                left join Cod_Shipper cs on cbd.Shipper_Id=cs.Shipper_id
                                where status in ('RC','CL') and cbd.sync=0;";
                SqlDataReader getbooking = cmd.ExecuteReader();
                List<CodDataUpload> cdList = new List<CodDataUpload>();
                while (getbooking.Read())
                {
                    CodDataUpload cd = new CodDataUpload();
                    cd.Express_Id = getbooking["Express_Id"].ToString();
                    cd.Express_Name = getbooking["Express_Name"].ToString();
                    cd.Cour_Id = getbooking["Cour_Id"].ToString();
                    cd.User_Id = getbooking["user_id"].ToString();
                    cd.Trans_Id = getbooking["Trans_Id"].ToString();
                    cd.booked_packet_weight = Convert.ToInt32(getbooking["Weight"].ToString());
                    cd.booked_packet_vol_weight_w = Convert.ToInt32(getbooking["Width"].ToString());
                    cd.booked_packet_vol_weight_h = Convert.ToInt32(getbooking["Height"].ToString());
                    cd.booked_packet_vol_weight_l = Convert.ToInt32(getbooking["Length"].ToString());
                    cd.origin_city = getbooking["Origin_Id"].ToString();
                    cd.destination_city = getbooking["Dest_Id"].ToString();
                    // For example, a name a/b, c becomes ab c, and x"y becomes x y.
                    cd.shipment_name_eng = getbooking["shipment_name_eng"].ToString().Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", ""); 
                    cd.shipment_email = getbooking["shipper_email"].ToString();
                    cd.shipment_phone = getbooking["shipper_mobile"].ToString();
                    cd.shipment_address = getbooking["shipper_address"].ToString().Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    cd.shipper_cnic = getbooking["shipper_cnic"].ToString();
                    cd.shipper_ntn = getbooking["shipper_cnic"].ToString();
                    cd.consignment_name_eng = getbooking["Name_To"].ToString().Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    cd.consignment_email = getbooking["Email_To"].ToString();
                    // An empty consignee mobile is replaced with a fixed default number, so every
                    // uploaded booking carries one.
                    cd.consignment_phone = string.IsNullOrEmpty(getbooking["Mobile_To"].ToString()) ? "03000000000" : getbooking["Mobile_To"].ToString();
                    cd.consignment_phone_two = getbooking["Phn_To"].ToString();
                    cd.consignment_address = getbooking["Add_To"].ToString().Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    cd.special_instructions = getbooking["Special_Inst"].ToString().Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    cd.shipment_type = getbooking["shipment_type"].ToString();
                    cd.track_number = getbooking["CN_Number"].ToString();
                    cd.slip_link = getbooking["slip_link"].ToString();
                    // A booking with no shipper id reads as 0 here, where getAllBooks would throw
                    // on it.
                    cd.Shipper_Id = getbooking["Shipper_Id"] == DBNull.Value ? 0 : Convert.ToInt32(getbooking["Shipper_Id"].ToString());
                    cd.pcs = Convert.ToInt32(getbooking["pcs"].ToString());
                    cd.Rate = Convert.ToInt32(getbooking["Rate"].ToString());
                    cd.Cod_Amount = Convert.ToInt32(getbooking["Cod_Amount"].ToString());
                    cd.Status = getbooking["Status"].ToString();
                    cd.decalred_value = Convert.ToInt32(getbooking["Dec_value"].ToString());
                    cd.Ins_Value = Convert.ToInt32(getbooking["Ins_Value"].ToString());
                    cd.Vas = getbooking["Vas"].ToString();
                    cd.Ins_Amount = Convert.ToInt32(getbooking["Ins_Amount"].ToString());
                    cd.Fuel_Impact = Convert.ToInt32(getbooking["Fuel_Impact"].ToString());
                    cd.Gst_Per = Convert.ToInt32(getbooking["Gst_Per"].ToString());
                    cd.Gst_Amount = Convert.ToInt32(getbooking["Gst_Amount"].ToString());
                    cd.Leopard_Net_Charges = Convert.ToInt32(getbooking["Leopard_Net_Charges"].ToString());
                    cd.Leopard_Total_Charges = Convert.ToInt32(getbooking["Leopard_Total_Charges"].ToString());
                    cd.Remarks = getbooking["Remarks"].ToString().Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    cd.elrolia_cn = Convert.ToInt32(getbooking["elrolia_cn"].ToString());
                    // shipment_type_id and Discount are parsed like the other numbers, so a NULL
                    // in either throws FormatException.
                    cd.shipment_type_id = Convert.ToInt32(getbooking["shipment_type_id"].ToString());
                    cd.discount_amount = Convert.ToInt32(getbooking["Discount"].ToString());
                    // A missing book date or time is passed on as null instead of being parsed.
                    if (getbooking["Book_Date"] != DBNull.Value)
                    {
                        cd.Book_Date = Convert.ToDateTime(getbooking["Book_Date"].ToString()).ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        cd.Book_Date =null;
                    }
                    cd.Book_Time = getbooking["Book_Time"]==DBNull.Value ? null:getbooking["Book_Time"].ToString();
                    cd.User_Name = getbooking["Cour_Name"].ToString();
                    cdList.Add(cd);
                }

                conn.Close();
                return cdList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns every discount row still flagged sync 0, with no batch limit;
        /// UpdateCodDiscountBookingSyncStatus flags them afterwards. Activity is formatted as
        /// yyyy-MM-dd HH:mm:ss, and a NULL becomes an empty string. A NULL amount or transaction
        /// number throws FormatException.
        /// </summary>
        public List<Discount> getPendingCodDiscountBooking() {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select * from cod_Discount_Booking_Detail where sync = 0";
                SqlDataReader getbooking = cmd.ExecuteReader();
                List<Discount> cdList = new List<Discount>();
                while (getbooking.Read())
                {
                    Discount cd = new Discount();
                    cd.CN_Number = getbooking["CN_Number"].ToString();
                    cd.Discount_Type =getbooking["Discount_Type"].ToString();
                    cd.Discount_Code = getbooking["Discount_Code"].ToString();
                    cd.Discount_Amount = Convert.ToInt32(getbooking["Discount_Amount"].ToString());
                    cd.Trans_Id = Convert.ToInt32(getbooking["Trans_Id"].ToString());
                    if (getbooking["Activity"] != null)
                    {
                        cd.Activity = getbooking["Activity"]!=DBNull.Value?Convert.ToDateTime(getbooking["Activity"]).ToString("yyyy-MM-dd HH:mm:ss"):"";
                    }
                   
                    cdList.Add(cd);
                }
                conn.Close();
                return cdList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Marks the given CNs as uploaded. The method returns true whatever the row count is.
        /// </summary>
        public bool UpdateCodDiscountBookingSyncStatus(string cn_lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            // cn_lst follows SplitList's format, so 'A1','B2' and A1,B2 both bind A1 and B2.
            cmd.CommandText = "update cod_discount_booking_detail set Sync=1 where cn_number in (" + AddListParameters(cmd, "@cn", cn_lst) + ");";
            int res = cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }
        /// <summary>
        /// Returns the highest LUT among locally held 'CB' rows, or 0 when there are none;
        /// downloads resume from this point. ISNULL makes the query return exactly one row, so the
        /// loop reads one value. Rows with other statuses are not counted.
        /// </summary>
        public long getMaxLUT() {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = "select ISNULL(MAX(lut), 0) from cod_booking_detail where status = 'CB' ";
            SqlDataReader getbooking = cmd.ExecuteReader();

            long getLUT = 0;
            while (getbooking.Read())
            {
                getLUT = Convert.ToInt64(getbooking[0]);
            }
            getbooking.Close();
            conn.Close();
            return getLUT;
        }
        /// <summary>
        /// Fetches central rows in status CB or DL for one express whose LUT is above getMaxLUT's
        /// value, e.g. a local maximum of 1500 returns rows from LUT 1501 upward. The express id
        /// and LUT are numbers joined into the SQL text. Errors are shown in a message box and then
        /// rethrown.
        /// </summary>
        public List<CodDataDownload> downloadCodConsignments(int express_id) {
            try
            {
                MySqlConnection conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
                MySqlCommand cmd = conn.CreateCommand();
                // A second CODHelper is created only to call getMaxLUT; the class holds no state,
                // so this is the same as calling it on this instance.
                CODHelper codHelper = new CODHelper();
                long getLUT = codHelper.getMaxLUT();

                conn.Open();
                cmd.CommandText = @"select * from elrolia.rms_cod_booking where status in ('CB','DL') and express_id=" + express_id + "  and lut > " + getLUT + ";";
                MySqlDataReader DL_lst =
                    cmd.ExecuteReader();
                List<CodDataDownload> bk_lst = new List<CodDataDownload>();
                while (DL_lst.Read())
                {
                    CodDataDownload bk_rs = new CodDataDownload();
                    bk_rs.Express_Id = Convert.ToInt32(DL_lst["Express_Id"].ToString());
                    bk_rs.Express_Name = DL_lst["Express_Name"].ToString();
                    bk_rs.CN_Number = DL_lst["CN_Number"].ToString();
                    bk_rs.Trans_Id = Convert.ToInt32(DL_lst["Trans_Id"].ToString());
                    bk_rs.Origin_Id = Convert.ToInt32(DL_lst["Origin_Id"].ToString());
                    bk_rs.Shipment_Type = DL_lst["Shipment_Type"].ToString();
                    bk_rs.Status = DL_lst["Status"].ToString();
                    // elrolia_cn and Lut are parsed from text, so a NULL in either throws
                    // FormatException and shows the message box.
                    bk_rs.elrolia_cn = Convert.ToInt32(DL_lst["elrolia_cn"].ToString());
                    bk_rs.Lut =Convert.ToInt64( DL_lst["Lut"].ToString());

                    bk_lst.Add(bk_rs);
                    // DoEvents lets queued window messages run between rows, so the window keeps
                    // responding. Any handler it triggers runs before the next row is read.
                    Application.DoEvents();
                }
                DL_lst.Close();
                conn.Close();
                return bk_lst;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw ex;
            }
        }
        public bool MoveTestCn(string cn_list) {
            try
            {
                MySqlConnection conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
                MySqlCommand cmd = conn.CreateCommand();
                CODHelper codHelper = new CODHelper();
                long getLUT = codHelper.getMaxLUT();
                conn.Open();
                //insert in test table
                string cn_params = AddListParameters(cmd, "@cn", cn_list);
                cmd.CommandText = @"INSERT INTO elrolia.test_rms_cod_booking SELECT * FROM elrolia.rms_cod_booking where cn_number in (" + cn_params + ");";
                var result_ins = cmd.ExecuteNonQuery();
                // When none of the CNs exist centrally, nothing is copied and no status changes;
                // the method still returns true.
                if (result_ins > 0)
                {
                    // Copied rows whose status is no longer RC keep that status.
                    cmd.CommandText = @"update elrolia.rms_cod_booking set status ='DL' where status in ('RC') and cn_number in("+ cn_params + ");";
                    var result_upd = cmd.ExecuteNonQuery();
                }

                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Applies a download to the local table in two steps. First, each CN in DL_lst held
        /// locally as a 'CB' row for this express is deleted; these deletes run outside any
        /// transaction, so they stay even if the later step fails. Then every CB_lst entry is
        /// merged in one transaction, which commits only when the last MERGE reports a row. With an
        /// empty CB_lst, result keeps the last delete's count.
        /// </summary>
        public void InsertCodConsignments(List<CodDataDownload> DL_lst, List<CodDataDownload> CB_lst,int exp_id) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction trans = null;
            int result = 0;
            conn.Open();

            //delete or void booked ones
            foreach (CodDataDownload bkng_dl in DL_lst)
            {
                cmd.Parameters.Clear();
                // exp_id is an int joined into the SQL. Only 'CB' rows are removed, so a CN
                // already booked locally as RC or CL stays in place.
                cmd.CommandText = "delete from cod_booking_detail where cn_number = @CN_Number "+
                                    " and status = 'CB' and express_id = "+ exp_id + " ";
                AddParameter(cmd, "@CN_Number", bkng_dl.CN_Number);
                result = cmd.ExecuteNonQuery();
                Application.DoEvents();
            }

            //insert new ones 
            trans = conn.BeginTransaction();
            cmd.Transaction = trans;
            try
            {
                foreach (CodDataDownload bkng in CB_lst)
                {
                    cmd.Parameters.Clear();
                    // The match key is CN plus status, so a CN already held locally under another
                    // status (for example RC) is inserted again as a separate 'CB' row. On a match
                    // only LUT is updated. Express_Id, Origin_Id, elrolia_cn and Lut are concatenated
                    // into the SQL as text.
                    cmd.CommandText = "MERGE INTO cod_booking_detail a USING (select @CN_Number as CN_NUMBER,@Status AS Status) b ON (a.CN_NUMBER=b.CN_NUMBER and a.status=b.status) " +
                                        " WHEN MATCHED THEN " +
                                        " UPDATE SET LUT = " + Convert.ToInt64(bkng.Lut) + " "+
                                        " WHEN NOT MATCHED THEN " +
                                        " INSERT (CN_Number,Trans_Id,Express_Id,Express_Name,Shipment_Type,origin_id,Status,elrolia_cn,Lut) " +
                                        " values(@CN_Number,'0','" + bkng.Express_Id + "'," +
                                        "@Express_Name,@Shipment_Type,'" + bkng.Origin_Id + "','CB','" + bkng.elrolia_cn + "','" + bkng.Lut + "'); ";
                    // @Status takes part only in the match. Inserted rows always get status 'CB'
                    // and Trans_Id 0, and their LUT raises getMaxLUT, so the next download starts
                    // after them.
                    AddParameter(cmd, "@CN_Number", bkng.CN_Number);
                    AddParameter(cmd, "@Status", bkng.Status);
                    AddParameter(cmd, "@Express_Name", bkng.Express_Name);
                    AddParameter(cmd, "@Shipment_Type", bkng.Shipment_Type);
                    result = cmd.ExecuteNonQuery();
                    Application.DoEvents();
                }

                // For example, with three CB entries the third MERGE's count, 1 for either an
                // update or an insert, decides the commit.
                if (result > 0)
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
                conn.Close();
                conn.Dispose();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
        }
        /// <summary>
        /// Returns up to 200 shippers with sync 0 for upload, each stamped with the given express
        /// id; UpdateCodShippersSyncStatus flags them afterwards. Field names map back the way
        /// addnewcustomer stored them: shipper_brand_name to shipment_name and shipper_name to
        /// shipment_contact_person.
        /// </summary>
        public List<CODShipper> getAllShippers(int exp_id) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select top 200 * from cod_shipper where sync=0;";
                SqlDataReader getCod = cmd.ExecuteReader();
                List<CODShipper> cod_shp_list = new List<CODShipper>();
                while (getCod.Read())
                {
                    CODShipper obj = new CODShipper();
                    obj.shipment_id = getCod["shipper_id"].ToString();
                    obj.shipment_name = getCod["shipper_brand_name"].ToString();
                    obj.shipment_email = getCod["shipper_email"].ToString();
                    obj.shipment_phone = getCod["shipper_mobile"].ToString();
                    obj.shipment_contact_person = getCod["shipper_name"].ToString();
                    obj.cnic = getCod["shipper_cnic"].ToString();
                    obj.shipment_address = getCod["shipper_address"].ToString();
                    obj.bank_id = getCod["bank_id"].ToString();
                    obj.bank_account_no = getCod["bank_account_no"].ToString();
                    obj.bank_account_title = getCod["bank_account_title"].ToString();
                    obj.bank_branch = getCod["bank_branch"].ToString();
                    obj.city_id = getCod["city_id"].ToString();
                    obj.bank_account_iban_no = getCod["bank_account_iban_no"].ToString();
                    obj.username = getCod["user_name"].ToString();
                    obj.user_password = getCod["user_password"].ToString();
                    obj.created_by = getCod["created_by"].ToString();
                    // activity is converted straight from the column, so a NULL throws
                    // InvalidCastException. Only the date part is kept.
                    obj.created_date = Convert.ToDateTime(getCod["activity"]).ToString("yyyy-MM-dd");
                    obj.express_id = exp_id.ToString();
                    cod_shp_list.Add(obj);
                }
                conn.Close();
                return cod_shp_list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Marks the listed shipper ids as uploaded. The method always returns true.
        /// </summary>
        public bool UpdateCodShippersSyncStatus(string shp_lst)
        {
            try
            {
                SqlConnection conn = new SqlConnection(GlobalVariables.connString);
                SqlCommand cmd = conn.CreateCommand();
                conn.Open();
                // The ids are in SplitList format, e.g. 12,15 binds "12" and "15"; the database
                // converts that text to shipper_id's type.
                cmd.CommandText = "update cod_shipper set Sync=1 where shipper_id in (" + AddListParameters(cmd, "@shp", shp_lst) + ");";
                int res = cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns up to 200 items with sync 0 for upload; UpdateCodItemsSyncStatus flags them
        /// afterwards. Titles are cleaned the same way as the booking fields in
        /// getAllCodWithCNBooks.
        /// </summary>
        public List<COD_Items> getAllItems()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "select top 200 * from cod_items where sync=0;";
                SqlDataReader getitem = cmd.ExecuteReader();
                List<COD_Items> itemList= new List<COD_Items>();
                while (getitem.Read())
                {
                    COD_Items item =new COD_Items();
                    // Express_Id, Sr_No and Item_Amount must read as whole numbers; the empty text
                    // of a NULL throws FormatException.
                    item.Express_Id = Convert.ToInt32(getitem["Express_Id"].ToString());
                    item.CN_Number = getitem["CN_Number"].ToString();
                    item.Sr_No = Convert.ToInt32(getitem["Sr_No"].ToString());
                    item.Item_Title = getitem["Item_Title"].ToString().Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                    item.Item_Amount = Convert.ToInt32(getitem["Item_Amount"].ToString());
                    itemList.Add(item);
                }
                conn.Close();
                return itemList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Flags every cod_booking_detail row with the listed CNs as synced, whatever its status,
        /// so getAllBooks and getAllCodWithCNBooks stop returning them. Returns true or throws.
        /// </summary>
        public bool UpdateSyncStatus(string cn_lst)
        {
            try
            {
                SqlConnection conn = new SqlConnection(GlobalVariables.connString);
                SqlCommand cmd = conn.CreateCommand();
                conn.Open();
                cmd.CommandText = "update cod_booking_detail set Sync=1 where cn_number in (" + AddListParameters(cmd, "@cn", cn_lst) + ");";
                int res = cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Flags every item row of the listed CNs as synced, including items of those CNs that were
        /// not in the batch read by getAllItems.
        /// </summary>
        public bool UpdateCodItemsSyncStatus(string cn_lst)
        {
            try
            {
                SqlConnection conn = new SqlConnection(GlobalVariables.connString);
                SqlCommand cmd = conn.CreateCommand();
                conn.Open();
                cmd.CommandText = "update cod_items set Sync=1 where cn_number in (" + AddListParameters(cmd, "@cn", cn_lst) + ");";
                int res = cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns all CNs saved under the same transaction as cn_no. For example, if cn_no is in
        /// transaction 42 together with two other CNs, all three come back, in whatever order SQL
        /// Server reads them. An unknown CN, or one with Trans_Id 0 such as a downloaded 'CB' row,
        /// gives an empty list.
        /// </summary>
        public List<string> GetCODCnByTranId(string cn_no, string shp_id) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            int result = 0;
            List<string> list_of_cn = new List<string>();
            try
            {
                conn.Open();
                // top(1) without ORDER BY takes whichever matching row SQL Server returns first.
                cmd.CommandText = @"SELECT top(1) trans_id from cod_booking_detail where cn_number  = @cn_no ; ";
                AddParameter(cmd, "@cn_no", cn_no);
                result = Convert.ToInt32(cmd.ExecuteScalar());
                if (result > 0)
                {
                    // The transaction number is an int joined into the SQL as digits; the
                    // still-bound @cn_no is ignored by this query.
                    cmd.CommandText = "select cn_number from cod_booking_detail where trans_id = " + result + "  ;";
                    SqlDataReader retrieverCns = cmd.ExecuteReader();
                    while (retrieverCns.Read())
                    {
                        string _cn_number = retrieverCns["cn_number"].ToString();
                        list_of_cn.Add(_cn_number);

                    }
                }
                conn.Close();
                return list_of_cn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists RC and CL bookings whose Book_date falls between from and to, both ends included,
        /// ordered by date. The inner join drops bookings whose destination has no City row. from
        /// and to are sent as text and converted by the database, so they must be in a form it
        /// accepts as dates.
        /// </summary>
        public DataTable CODSaleReport(string from, string to) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();

            cmd.CommandText = @"select cbd.CN_Number,cbd.Book_Date,cbd.Book_Time,cbd.Shipper_Id,cbd.name_from as shipper_name,cbd.Dec_Value,cbd.Ins_Amount as insurance_value,cbd.Cod_Amount,cbd.Weight,cbd.Pcs,cbd.Rate,cbd.Vas as extras,cbd.Leopard_Total_Charges as amount,cc.city_name,cbd.Cour_Name as user_name,cbd.Express_Name,cbd.Status from Cod_Booking_Detail cbd  
            inner join City cc on cbd.Dest_Id=cc.city_id
            where cbd.status in ('RC','CL') and cbd.Book_date between @from and @to order by cbd.book_date;";
            AddParameter(cmd, "@from", from);
            AddParameter(cmd, "@to", to);
            SqlDataReader getCode = cmd.ExecuteReader();
            DataTable dt = new DataTable("CODReport");
            dt.Load(getCode);
            conn.Close();
            return dt;
        }
        /// <summary>
        /// Single-CN version of PrintCODBookingAWB, with the same added columns and per-row
        /// lookups. An unknown CN gives an empty table, and a NULL Book_Date throws
        /// FormatException.
        /// </summary>
        public DataTable PrintSingleCODBookingAWB(string cn)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = @"select c.City_name as Dest_Name,cbd.Fuel_Impact,cbd.Trans_Id,cbd.CN_Number,cbd.Shipper_Id,cs.shipper_name,shipper_address,
                                        cbd.Book_Date,cbd.Book_Time,cs.shipper_mobile,cs.shipper_email,cbd.Name_To,cbd.Mobile_To,
                                        cbd.Phn_To,cbd.Add_To as Address_To,cbd.Origin_Id as Origin,cbd.Dest_Id as Destination,cbd.Pcs,cbd.Weight,cbd.Rate,
                                        cbd.Shipment_Type as Service_Type,cbd.Cod_Amount,cbd.Ins_Amount as Insr_Amount,cbd.Vas,cbd.Leopard_Net_Charges as Net_Charges,
                                        cbd.Gst_Per,cbd.Gst_Amount,cbd.Leopard_Total_Charges as Total_Charges,cbd.Cour_Id as user_id,cbd.Cour_Name as user_name,cbd.Express_Id,cbd.Express_Name,d.City_name as Origin_Name,cs.shipper_brand_name as shipper_brand  
                                        from Cod_Booking_Detail cbd
                                        left join Cod_Shipper cs on cbd.Shipper_Id=cs.Shipper_id 
                                        left join city c on cbd.Dest_Id=c.City_id 
                                        left join city d on cbd.Origin_Id=d.City_id 
                                        where cbd.CN_Number = @cn";
                AddParameter(cmd, "@cn", cn);
                SqlDataReader cb = cmd.ExecuteReader();
                DataTable dt = new DataTable("cod_receipt");
                dt.Load(cb);
                dt.Columns.Add("Remarks", typeof(string));
                dt.Columns.Add("Booking_Date", typeof(string));

                dt.Columns.Add("vas_codes", typeof(string));
                String remks = "";
                String vaslst = "";
                foreach (DataRow dr in dt.Rows)
                {
                    remks = "";
                    remks = PrintCODItemBookingAWB(dr["CN_Number"].ToString());
                    vaslst = PrintCODVasBookingAWB(dr["CN_Number"].ToString());
                    dr["Remarks"] = remks.ToString();
                    dr["vas_codes"] = vaslst.ToString();
                    var date = Convert.ToDateTime(dr["Book_Date"].ToString()).ToString("dd-MM-yyyy");
                    dr["Booking_Date"] = date;
                }
                conn.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Replaces all CN ranges: the table is truncated, then each range is inserted in turn
        /// without a transaction. A failing insert leaves only the ranges before it, and an empty
        /// list leaves the table empty.
        /// </summary>
        public void UpdateCODRanges(List<CodCNRanges> listRanges) {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            {
                try
                {
                    conn.Open();
                    cmd.CommandText = "TRUNCATE Table Cod_Ranges;";
                    cmd.ExecuteNonQuery();
                    foreach (CodCNRanges range in listRanges) {
                        cmd.Parameters.Clear();
                        cmd.CommandText = @" Insert into Cod_Ranges(Start_Cn,End_Cn,Station_Id,Is_Lanterio,Lut) " +
                                          "VALUES ( @Start_Cn,@End_Cn, @Station_Id, @Is_Daraz, @Lut); ";
                        AddParameter(cmd, "@Start_Cn", range.Start_Cn);
                        AddParameter(cmd, "@End_Cn", range.End_Cn);
                        AddParameter(cmd, "@Station_Id", range.Station_Id);
                        // The range's flag is written to the Is_Lanterio column.
                        AddParameter(cmd, "@Is_Daraz", range.Is_Daraz);
                        AddParameter(cmd, "@Lut", range.Lut);
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();

                }
                catch (Exception ex)
                {
                    throw ex;

                }
            }
        }
        /// <summary>
        /// Returns every shipper row, most recently active first, as a DataTable named CODShipper.
        /// </summary>
        public DataTable FillCodShipper()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();

            cmd.CommandText = "SELECT *  FROM Cod_Shipper order by activity desc;";
            SqlDataReader consignee = cmd.ExecuteReader();
            DataTable dt = new DataTable("CODShipper");
            dt.Load(consignee);
            return dt;

        }
        /// <summary>
        /// Returns consignee name, address and phones from past bookings that have a booking date
        /// and a mobile number and are not in status CL or DL, newest first. Each booking gives its
        /// own row, so a consignee booked several times appears several times.
        /// </summary>
        public DataTable FillConsignee() {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();

            cmd.CommandText = @"SELECT name_to,add_to,Phn_To,Mobile_to  FROM cod_booking_detail 
            where Book_date is not null and Book_date != '' and status not in ('CL','DL') and Mobile_to<>'' 
            order by Book_date desc, Book_Time desc;";
            SqlDataReader consignee = cmd.ExecuteReader();
            DataTable dt = new DataTable("Consignee");
            dt.Load(consignee);
            return dt;

        }
        /// <summary>
        /// Looks up one CN on the central server and returns the status, CN, shipment type and two
        /// numeric flags from the first row, or null when the CN is not there. The connection is
        /// opened before the try, so a connection failure is thrown without reaching the catch.
        /// </summary>
        public CodDataDownload CheckOnlineBooking(string cn) {
            MySqlConnection conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            MySqlCommand cmd = conn.CreateCommand();
            conn.Open();
            try
            {
                cmd.CommandText = "SELECT * FROM elrolia.rms_cod_booking where cn_number =@cn;";
                cmd.Parameters.AddWithValue("@cn", cn);
                MySqlDataReader DL_lst =
                    cmd.ExecuteReader();
                while (DL_lst.Read())
                {
                    CodDataDownload bk_rs = new CodDataDownload();
                    bk_rs.Status = DL_lst["Status"].ToString();
                    bk_rs.CN_Number = DL_lst["CN_Number"].ToString();
                    bk_rs.Shipment_Type = DL_lst["Shipment_Type"].ToString();
                    bk_rs.elrolia_cn = Convert.ToInt32(DL_lst["elrolia_cn"].ToString());
                    // Both flags are parsed as ints, so a NULL in either throws FormatException,
                    // which the catch rethrows after closing.
                    bk_rs.is_pushed = Convert.ToInt32(DL_lst["is_pushed"].ToString());
                    conn.Close();
                    return bk_rs;
                }
                conn.Close();
                return null;
            }
            catch (Exception ex)
            {
                conn.Close();
                throw ex;
            }
            
        
        }
        /// <summary>
        /// Every value is bound as text. Convert.ToString turns null into an empty string, so no
        /// parameter reaches SQL Server as NULL. Numbers are formatted with the current culture,
        /// e.g. 2.5 becomes "2,5" where the comma is the decimal separator. The database then
        /// converts the text to each column's type.
        /// </summary>
        private static void AddParameter(SqlCommand cmd, string name, object value)
        {
            cmd.Parameters.AddWithValue(name, Convert.ToString(value));
        }
        /// <summary>
        /// Splits a comma list into trimmed values, removing one pair of surrounding single quotes
        /// and turning doubled quotes back into one. For example, " 'A1', 'O''B' ,C3" gives A1, O'B
        /// and C3. A null or empty list gives one empty value, and a quoted value containing a
        /// comma is split at that comma.
        /// </summary>
        private static List<string> SplitList(string list)
        {
            List<string> values = new List<string>();
            foreach (string part in (list ?? "").Split(','))
            {
                string value = part.Trim();
                if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
                {
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                }
                values.Add(value);
            }
            return values;
        }
        private static string AddListParameters(SqlCommand cmd, string prefix, string list)
        {
            List<string> names = new List<string>();
            foreach (string value in SplitList(list))
            {
                string name = prefix + names.Count;
                AddParameter(cmd, name, value);
                names.Add(name);
            }
            return string.Join(",", names);
        }
        /// <summary>
        /// MySQL counterpart of the method above; it binds the values, which are already strings,
        /// directly with AddWithValue.
        /// </summary>
        private static string AddListParameters(MySqlCommand cmd, string prefix, string list)
        {
            List<string> names = new List<string>();
            foreach (string value in SplitList(list))
            {
                string name = prefix + names.Count;
                cmd.Parameters.AddWithValue(name, value);
                names.Add(name);
            }
            return string.Join(",", names);
        }

    }
}
