/*
 * Stores drop-off consignments in a local SQL Server table and tracks which of them have been
 * synced. addDropOffCNtoDatabase writes each row with islive 'N', getDropOffNotSynced reads those
 * rows back, and UpdateDropOffSyncStatus sets the given ids to 'Y'. checkCN and
 * RemoveDropOffCNFromDatbase test for and delete a consignment by its CN, and GetRePrintData
 * gathers every non-return row that shares a loadsheet with a CN. Client lists and CN ranges are
 * read from a MySQL server, copied into local tables by truncating and re-inserting, and read back
 * locally; ValidateDropoffCnRanges checks a CN against the local ranges. Each method opens its own
 * connection from GlobalVariables, so no connection is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace eDAL
{
    public class DropOffHelper
    {



        #region DropOff CN

        /// <summary>
        /// Looks up a city name by id. If several rows match, the loop keeps the last one, and if
        /// none match it returns an empty string.
        /// </summary>
        public string getCityNames(string c1)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd1;
            cmd1 = new SqlCommand("select City_name from city where City_id = @cityId;", conn);
            cmd1.Parameters.AddWithValue("@cityId", c1);
            conn.Open();
            SqlDataReader rdr;
            rdr = cmd1.ExecuteReader();
            string city = "";
            while (rdr.Read())
            {
                city = rdr["City_name"].ToString();
            }
            conn.Close();
            return city;
        }

        /// <summary>
        /// Inserts one consignment row with screen_type fixed to 'FORWARD' and islive to 'N'. The
        /// 'N' is what makes the row show up in getDropOffNotSynced until UpdateDropOffSyncStatus
        /// marks it. Most optional fields fall back to an empty string when null.
        /// </summary>
        public void addDropOffCNtoDatabase(DropCNDetailsResponseData CnDetails, string ecnumber, string staff, string ecityId, string special_ins, bool tr_status, string tr_date, string loadSheet_id, string usr)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = new SqlCommand("INSERT INTO [dbo].[cod_booking_dropship]\r\n           ([booked_packet_cn]\r\n           ,[created_date]\r\n           ,[created_time]\r\n           ,[consignment_name_eng]\r\n           ,[consignment_phone]\r\n           ,[consignment_address]\r\n           ,[shipper_id]\r\n           ,[booked_packet_comments]\r\n           ,[shipment_name_eng]\r\n           ,[shipment_phone]\r\n           ,[shipment_address]\r\n           ,[booked_packet_collect_amount]\r\n           ,[booked_packet_date]\r\n           ,[destination_city_id]\r\n           ,[company_id]\r\n           ,[booked_packet_order_id]\r\n           ,[origin_city_id]\r\n           ,[booked_packet_status]\r\n           ,[booked_packet_weight]\r\n           ,[booked_packet_no_piece]\r\n           ,[shipment_type_id]\r\n           ,[client_id]\r\n           ,[ec_number]\r\n           ,[staff_id]\r\n           ,[express_city_id]\r\n           ,[special_instruction]\r\n           ,[transmission_status]\r\n           ,[transmission_date]\r\n           ,[loadsheet_id]\r\n           ,[screen_type]\r\n           ,[islive])\r\n     VALUES\r\n           (@booked_packet_cn,\r\n            @created_date,\r\n           @created_time,\r\n           @consignment_name_eng,\r\n            @consignment_phone,\r\n           @consignment_address,\r\n           @shipper_id,\r\n           @booked_packet_comments,\r\n           @shipment_name_eng,\r\n           @shipment_phone,\r\n           @shipment_address,\r\n           @booked_packet_collect_amount,\r\n           @booked_packet_date,\r\n            @destination_city_id,\r\n           @company_id,\r\n           @booked_packet_order_id,\r\n           @origin_city_id,\r\n           @booked_packet_status,\r\n           @booked_packet_weight,\r\n            @booked_packet_no_piece,\r\n           @shipment_type_id,\r\n           @client_id,\r\n           @ec_number,\r\n           @staff_id,\r\n            @express_city_id,\r\n           @special_instruction,\r\n           @transmission_status,\r\n           @transmission_date,\r\n            @loadsheet_id,\r\n           'FORWARD', \r\n            'N')", conn);

            cmd.Parameters.AddWithValue("@booked_packet_cn", CnDetails.booked_packet_cn ?? "");
            // created_date and created_time both come from the local clock at call time, split
            // into 'yyyy-MM-dd' and 'HH:mm:ss' strings.
            cmd.Parameters.AddWithValue("@created_date", DateTime.Now.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@created_time", DateTime.Now.ToString("HH:mm:ss"));
            // Names, phones, addresses and the special instruction have their apostrophes removed,
            // so O'Neil is stored as ONeil. These fields have no null fallback, so each must be
            // non-null or Replace throws before anything is written.
            cmd.Parameters.AddWithValue("@consignment_name_eng", CnDetails.consignment_name_eng.Replace("'", ""));
            cmd.Parameters.AddWithValue("@consignment_phone", CnDetails.consignment_phone.Replace("'", ""));
            cmd.Parameters.AddWithValue("@consignment_address", CnDetails.consignment_address.Replace("'", ""));
            cmd.Parameters.AddWithValue("@shipper_id", CnDetails.shipperID ?? "");
            cmd.Parameters.AddWithValue("@booked_packet_comments", CnDetails.booked_packet_comments ?? "");
            cmd.Parameters.AddWithValue("@shipment_name_eng", CnDetails.shipment_name_eng.Replace("'", ""));
            cmd.Parameters.AddWithValue("@shipment_phone", CnDetails.shipment_phone.Replace("'", ""));
            cmd.Parameters.AddWithValue("@shipment_address", CnDetails.shipment_address.Replace("'", ""));
            cmd.Parameters.AddWithValue("@booked_packet_collect_amount", CnDetails.booked_packet_collect_amount ?? "");
            // The incoming date text is parsed with the current culture and written back as
            // 'yyyy-MM-dd'. Text that does not parse throws a FormatException before the insert
            // runs.
            cmd.Parameters.AddWithValue("@booked_packet_date", Convert.ToDateTime(CnDetails.booked_packet_date).ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@destination_city_id", CnDetails.destination_city_id ?? "");
            cmd.Parameters.AddWithValue("@company_id", CnDetails.company_id ?? "");
            cmd.Parameters.AddWithValue("@booked_packet_order_id", CnDetails.booked_packet_order_id ?? "");
            cmd.Parameters.AddWithValue("@origin_city_id", CnDetails.origin_city_id ?? "");
            cmd.Parameters.AddWithValue("@booked_packet_status", CnDetails.booked_packet_status ?? "");
            cmd.Parameters.AddWithValue("@booked_packet_weight", CnDetails.booked_packet_weight ?? "");
            cmd.Parameters.AddWithValue("@booked_packet_no_piece", CnDetails.booked_packet_no_piece ?? "");
            cmd.Parameters.AddWithValue("@shipment_type_id", CnDetails.shipment_type_id ?? "");
            // client_id is filled from accountNumber, and getDropOffNotSynced reverses this
            // mapping when it reads rows back.
            cmd.Parameters.AddWithValue("@client_id", CnDetails.accountNumber ?? "");
            cmd.Parameters.AddWithValue("@ec_number", ecnumber ?? "");
            cmd.Parameters.AddWithValue("@staff_id", staff ?? "");
            cmd.Parameters.AddWithValue("@express_city_id", ecityId ?? "");
            cmd.Parameters.AddWithValue("@special_instruction", CnDetails.special_instruction.Replace("'", ""));
            // bool.ToString stores the text 'True' or 'False'.
            cmd.Parameters.AddWithValue("@transmission_status", tr_status.ToString());
            // The transmission date goes through the same culture-dependent parse and reformat as
            // the booking date.
            cmd.Parameters.AddWithValue("@transmission_date", Convert.ToDateTime(tr_date).ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@loadsheet_id", loadSheet_id ?? "");

            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Deletes every row with the given CN. A null CN is sent as an empty string, so it matches
        /// only rows whose CN is empty.
        /// </summary>
        public void RemoveDropOffCNFromDatbase(string CN)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd1;
            cmd1 = new SqlCommand("delete from cod_booking_dropship where booked_packet_cn = @cn;", conn);
            cmd1.Parameters.AddWithValue("@cn", CN ?? "");
            conn.Open();
            cmd1.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Returns true when at least one row carries this CN. Only HasRows is checked, so no row
        /// data is read before the connection closes.
        /// </summary>
        public bool checkCN(string cn)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd1;
            cmd1 = new SqlCommand("select booked_packet_cn from cod_booking_dropship where booked_packet_cn = @cn; ", conn);
            cmd1.Parameters.AddWithValue("@cn", cn ?? "");
            conn.Open();
            SqlDataReader rdr;
            rdr = cmd1.ExecuteReader();

            bool exists = rdr.HasRows;
            conn.Close();

            return exists;
        }

        /// <summary>
        /// Maps every row still marked islive 'N' into a response object. It reverses the column
        /// mapping used on insert, so client_id becomes accountNumber and shipper_id becomes
        /// shipperID.
        /// </summary>
        public List<DropCNDetailsResponseData> getDropOffNotSynced()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd1;
            cmd1 = new SqlCommand("select * from cod_booking_dropship where isLive = 'N';", conn);
            List<DropCNDetailsResponseData> lst = new List<DropCNDetailsResponseData>();

            conn.Open();

            SqlDataReader rdr;
            rdr = cmd1.ExecuteReader();

            while (rdr.Read())
            {
                DropCNDetailsResponseData cn = new DropCNDetailsResponseData();

                // id must parse as an int; it is the key that UpdateDropOffSyncStatus matches
                // against.
                cn.id = int.Parse(rdr["id"].ToString());
                cn.booked_packet_cn = rdr["booked_packet_cn"].ToString();
                // Date columns are reformatted to 'yyyy-MM-dd'. A NULL in any of them makes
                // Convert.ToDateTime throw, which aborts the whole read.
                cn.created_date = Convert.ToDateTime(rdr["created_date"]).ToString("yyyy-MM-dd");
                cn.created_time = rdr["created_time"].ToString();
                cn.consignment_name_eng = rdr["consignment_name_eng"].ToString();
                cn.consignment_phone = rdr["consignment_phone"].ToString();
                cn.consignment_address = rdr["consignment_address"].ToString();
                cn.shipment_name_eng = rdr["shipment_name_eng"].ToString();
                cn.shipment_phone = rdr["shipment_phone"].ToString();
                cn.shipment_address = rdr["shipment_address"].ToString();
                cn.booked_packet_collect_amount = rdr["booked_packet_collect_amount"].ToString();
                cn.booked_packet_date = Convert.ToDateTime(rdr["booked_packet_date"]).ToString("yyyy-MM-dd");
                cn.destination_city_id = rdr["destination_city_id"].ToString();
                cn.company_id = rdr["company_id"].ToString();
                cn.booked_packet_order_id = rdr["booked_packet_order_id"].ToString();
                cn.origin_city_id = rdr["origin_city_id"].ToString();
                cn.booked_packet_status = rdr["booked_packet_status"].ToString();
                cn.booked_packet_weight = rdr["booked_packet_weight"].ToString();
                cn.booked_packet_no_piece = rdr["booked_packet_no_piece"].ToString();
                cn.shipment_type_id = rdr["shipment_type_id"].ToString();
                cn.ec_number = rdr["ec_number"].ToString();
                cn.staff_id = rdr["staff_id"].ToString();
                cn.express_city_id = rdr["express_city_id"].ToString();
                cn.special_instruction = rdr["special_instruction"].ToString();
                cn.transmission_status = rdr["transmission_status"].ToString();
                cn.transmission_date = Convert.ToDateTime(rdr["transmission_date"]).ToString("yyyy-MM-dd");
                cn.loadsheet_id = rdr["loadsheet_id"].ToString();
                cn.screen_type = rdr["screen_type"].ToString();
                cn.shipperID = rdr["shipper_id"].ToString();
                cn.accountNumber = rdr["client_id"].ToString();
                cn.flyerNo = rdr["flyer_no"].ToString();
                cn.booked_packet_comments = rdr["booked_packet_comments"].ToString();
                lst.Add(cn);
            }

            conn.Close();

            return lst;
        }

        public bool UpdateDropOffSyncStatus(string cn_lst)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                {
                    SqlCommand cmd = conn.CreateCommand();
                    // A null list is treated as an empty string, which yields no ids and so
                    // returns false.
                    string[] ids = (cn_lst ?? "").Split(',');
                    List<string> names = new List<string>();
                    for (int i = 0; i < ids.Length; i++)
                    {
                        // The id is trimmed, stripped of single quotes, then trimmed again, so "
                        // '42' " and "'42 '" both become 42.
                        string id = ids[i].Trim().Trim('\'').Trim();
                        if (id.Length == 0)
                        {
                            continue;
                        }
                        // The parameter name uses the position i rather than the count of ids
                        // kept, so names stay unique even when entries are skipped.
                        string name = "@id" + i;
                        cmd.Parameters.AddWithValue(name, id);
                        names.Add(name);
                    }
                    if (names.Count == 0)
                    {
                        return false;
                    }
                    conn.Open();
                    // Only the generated parameter names are joined into the SQL text; the id
                    // values themselves are passed as parameters.
                    cmd.CommandText = "update cod_booking_dropship set isLive='Y' where Id in (" + string.Join(",", names) + ");";
                    cmd.ExecuteNonQuery();

                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns every row that shares a loadsheet with the given CN, leaving out rows whose
        /// screen_type is 'RETURN' while keeping rows where it is NULL. Columns are read by ordinal
        /// position, so the mapping depends on the table's column order under select *.
        /// </summary>
        public List<DropCNDetailsResponseData> GetRePrintData(string cn)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = new SqlCommand("select * from cod_booking_dropship where loadsheet_id in (select loadsheet_id from cod_booking_dropship where booked_packet_cn = @cn) and (screen_type <> 'RETURN' or screen_type is null) ;", conn);
            cmd.Parameters.AddWithValue("@cn", cn ?? "");

            List<DropCNDetailsResponseData> lst = new List<DropCNDetailsResponseData>();
            conn.Open();
            SqlDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                DropCNDetailsResponseData item = new DropCNDetailsResponseData();
                item.booked_packet_cn = rdr[1].ToString();
                // The destination city id is replaced by its name through getCityNames. That call
                // opens a second connection for each row while this reader is still open.
                item.destination_city_id = getCityNames(rdr[12].ToString());
                item.consignment_name_eng = rdr[4].ToString();
                item.booked_packet_no_piece = rdr[18].ToString();
                item.booked_packet_weight = rdr[17].ToString();
                item.booked_packet_collect_amount = rdr[10].ToString();
                item.loadsheet_id = rdr[26].ToString();
                item.shipperID = rdr[13].ToString();
                item.shipment_name_eng = rdr[7].ToString();
                item.shipment_address = rdr[9].ToString();
                // Column 32 is converted to double and rounded to a whole number before being
                // stored as the comments text. Math.Round uses banker's rounding, so 2.5 gives "2"
                // and 3.5 gives "4"; a NULL in this column throws.
                item.booked_packet_comments = Math.Round(Convert.ToDouble(rdr[32])).ToString();
                lst.Add(item);
            }

            conn.Close();

            return lst;
        }


        /// <summary>
        /// Reads the COD return client list from the MySQL server. client_id must parse as a long,
        /// or the read stops with an exception.
        /// </summary>
        public List<CODReturnClient> GetCodReturnClients()
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
                MySqlCommand cmd = conn.CreateCommand();
                List<CODReturnClient> lst = new List<CODReturnClient>();
                conn.Open();
                cmd.CommandText = "select * from elrolia.rms_cod_return_clients;";
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    CODReturnClient cod_clnt = new CODReturnClient();
                    cod_clnt.Client_Id = long.Parse(rdr["client_id"].ToString());
                    cod_clnt.Client_Name = rdr["client_name"].ToString();
                    lst.Add(cod_clnt);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads the non-core drop-off vendors from the MySQL server into the same CODReturnClient
        /// shape, filling only the id and name.
        /// </summary>
        public List<CODReturnClient> GetDropoffNoncoreClients()
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
                MySqlCommand cmd = conn.CreateCommand();
                List<CODReturnClient> lst = new List<CODReturnClient>();
                conn.Open();

                cmd.CommandText = "select * from elrolia.rms_dropoff_noncore_vendors;";
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    CODReturnClient cod_clnt = new CODReturnClient();
                    cod_clnt.Client_Id = long.Parse(rdr["client_id"].ToString());
                    cod_clnt.Client_Name = rdr["client_name"].ToString();
                    lst.Add(cod_clnt);
                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the COD return clients stored locally. The using block closes the connection on
        /// both a normal return and an exception.
        /// </summary>
        public List<CODReturnClient> GetCodReturnClients_Local()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("select * from cod_return_clients;", conn);
                    List<CODReturnClient> lst = new List<CODReturnClient>();

                    conn.Open();

                    SqlDataReader rdr;
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        CODReturnClient c = new CODReturnClient();
                        c.Client_Id = long.Parse(rdr["client_Id"].ToString());
                        c.Client_Name = rdr["client_Name"].ToString();
                        lst.Add(c);
                    }

                    rdr.Close();

                    return lst;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the local copy of the non-core list that AddDropoffNoncoreClients writes.
        /// Company_Id and Brand_Name are stored in that table but are not read back here.
        /// </summary>
        public List<CODReturnClient> GetCodDropoffNoncoreClients_Local()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("select * from cod_Dropoff_Noncore_clients;", conn);
                    List<CODReturnClient> lst = new List<CODReturnClient>();

                    conn.Open();

                    SqlDataReader rdr;
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        CODReturnClient c = new CODReturnClient();
                        c.Client_Id = long.Parse(rdr["client_Id"].ToString());
                        c.Client_Name = rdr["client_Name"].ToString();
                        lst.Add(c);
                    }

                    return lst;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same MySQL query as GetDropoffNoncoreClients, but disposes the connection
        /// through a using block.
        /// </summary>
        public List<CODReturnClient> GetCodDropoffNoncoreClients()
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString))
                {
                    MySqlCommand cmd = new MySqlCommand("select * from elrolia.rms_dropoff_noncore_vendors;", conn);
                    List<CODReturnClient> lst = new List<CODReturnClient>();

                    conn.Open();

                    MySqlDataReader rdr;
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        CODReturnClient c = new CODReturnClient();
                        c.Client_Id = long.Parse(rdr["client_Id"].ToString());
                        c.Client_Name = rdr["client_Name"].ToString();
                        lst.Add(c);
                    }

                    return lst;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the local non-core client table. An empty list leaves the table untouched and
        /// returns false; otherwise the table is truncated and each item is inserted in list order.
        /// The return value reflects only the row count of the last insert.
        /// </summary>
        public bool AddDropoffNoncoreClients(List<CODReturnClient> lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            int result = 0;
            try
            {
                conn.Open();
                if (lst.Count > 0)
                {
                    cmd.CommandText = "Truncate table cod_dropoff_noncore_clients;";
                    result = cmd.ExecuteNonQuery();

                    foreach (CODReturnClient item in lst)
                    {
                        cmd.CommandText = "INSERT into cod_dropoff_noncore_clients(Client_Id, Client_Name,Company_Id,Brand_Name)  values (@clientId, @clientName, @companyId, @brandName);";
                        cmd.Parameters.AddWithValue("@clientId", item.Client_Id);
                        cmd.Parameters.AddWithValue("@clientName", item.Client_Name ?? "");
                        cmd.Parameters.AddWithValue("@companyId", item.company_id);
                        cmd.Parameters.AddWithValue("@brandName", item.brand_name ?? "");
                        result = cmd.ExecuteNonQuery();
                        // The same command is reused on every pass, so its parameters are cleared
                        // and each insert sees only its own values.
                        cmd.Parameters.Clear();
                    }
                }
                else
                {
                    result = 0;
                }
                conn.Close();

                return result > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the CN range table the same way, truncating and then inserting. An empty list
        /// keeps the existing ranges and returns false.
        /// </summary>
        public bool AddDropoffCnRanges(List<DropOffCnRanges> lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            int result = 0;
            try
            {
                conn.Open();
                if (lst.Count > 0)
                {
                    cmd.CommandText = "Truncate table dropoff_cn_ranges;";
                    result = cmd.ExecuteNonQuery();

                    foreach (DropOffCnRanges item in lst)
                    {
                        cmd.CommandText = "INSERT into dropoff_cn_ranges( app,Start_Cn,End_Cn)  values (@app, @startCn, @endCn);";
                        cmd.Parameters.AddWithValue("@app", item.App ?? "");
                        cmd.Parameters.AddWithValue("@startCn", item.Start_CN ?? "");
                        cmd.Parameters.AddWithValue("@endCn", item.End_CN ?? "");
                        result = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }
                else
                {
                    result = 0;
                }
                conn.Close();

                return result > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads all stored ranges back, with Start_CN and End_CN returned as text.
        /// </summary>
        public List<DropOffCnRanges> GetDropoffCnRanges_Local()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("select * from dropoff_cn_ranges;", conn);
                    List<DropOffCnRanges> lst = new List<DropOffCnRanges>();

                    conn.Open();

                    SqlDataReader rdr;
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        DropOffCnRanges dropoff_ranges = new DropOffCnRanges();
                        dropoff_ranges.App = rdr["app"].ToString();
                        dropoff_ranges.Start_CN = rdr["Start_Cn"].ToString();
                        dropoff_ranges.End_CN = rdr["End_Cn"].ToString();
                        lst.Add(dropoff_ranges);
                    }

                    return lst;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the filtered app's name when the CN lies within any range for that app, and
        /// otherwise the default name assigned on the next line. A null CN is sent as an empty
        /// string.
        /// </summary>
        public string ValidateDropoffCnRanges(string cn_number)
        {
            try
            {
                string appName = "PELBERO PORTAL";
                // BETWEEN is inclusive, so a CN equal to either Start_Cn or End_Cn counts as
                // inside the range.
                string sql = "select * from dropoff_cn_ranges where @cnNumber between Start_Cn and End_Cn and app ='ECOM PORTAL';";
                using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
                {
                    SqlCommand cmd1 = new SqlCommand(sql, conn);
                    cmd1.Parameters.AddWithValue("@cnNumber", cn_number ?? "");
                    conn.Open();
                    SqlDataReader rdr;
                    rdr = cmd1.ExecuteReader();

                    while (rdr.Read())
                    {
                        appName = rdr["app"].ToString();

                    }

                    rdr.Close();

                    return appName;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
