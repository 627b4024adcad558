/*
 * Reads and writes consignment rows in the cod_booking_dropship table, and the return client list.
 * Each public method builds its own SqlConnection from a GlobalVariables connection string, runs
 * one command and closes the connection; the class has no fields, so calls share no state. The
 * private static helpers do the common steps: SqlValue turns values into strings, and SplitCnList
 * with AddCnParameters turns a comma-separated CN string into a parameterised IN list.
 * addReturnCNtoDatabase tags its rows screen_type 'RETURN', which GetRePrintData and
 * GetAWBPrintData filter on, while GetDropoffAWBPrintData reads 'FORWARD' rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace eDAL
{
    public class CODReturnHelper
    {
        /// <summary>
        /// Sends null as an empty string and anything else as its ToString text, so every parameter
        /// has a value and all of them go to SQL Server as strings; for example, a long 42 becomes
        /// "42".
        /// </summary>
        private static object SqlValue(object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// Splits on commas, trims each part and unwraps single-quoted parts, undoubling inner
        /// quotes: "'A1', 'B''2',C3" gives A1, B'2 and C3. Null or empty input yields one empty
        /// string, and empty parts from doubled or trailing commas are kept, so the list is never
        /// empty.
        /// </summary>
        private static List<string> SplitCnList(String cns)
        {
            List<string> values = new List<string>();
            foreach (string part in (cns ?? "").Split(','))
            {
                string v = part.Trim();
                // The length check stops a lone quote from counting as both the opening and the
                // closing quote.
                if (v.Length >= 2 && v.StartsWith("'") && v.EndsWith("'"))
                {
                    v = v.Substring(1, v.Length - 2).Replace("''", "'");
                }
                values.Add(v);
            }
            return values;
        }

        private static string AddCnParameters(System.Data.SqlClient.SqlCommand cmd, List<string> values)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < values.Count; i++)
            {
                string name = "@cn" + i;
                cmd.Parameters.AddWithValue(name, values[i]);
                names.Add(name);
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Returns the name of the city whose City_id matches c1, or an empty string when none
        /// does; if several rows match, the last one read wins. It opens its own connection, so
        /// GetRePrintData can call it for each row while its own reader is still open.
        /// </summary>
        public String getCityNames(String c1)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select City_name from city where City_id = @cityId;", conn);
            cmd.Parameters.AddWithValue("@cityId", SqlValue(c1));

            conn.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

            String b = "";
            while (dr.Read())
            {
                b = dr["City_name"].ToString();
            }
            conn.Close();
            return b;
        }
        /// <summary>
        /// Inserts one row into cod_booking_dropship built from the CN details and the station
        /// arguments, with screen_type fixed to 'RETURN' and islive to 'N'.
        /// </summary>
        public void addReturnCNtoDatabase(DropCNDetailsResponseData CnDetails, String ecnumber, String staff, String ecityId, Boolean tr_status, String tr_date, String loadSheet_id, String usr)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO [dbo].[cod_booking_dropship]\r\n           ([booked_packet_cn]\r\n           ,[created_date]\r\n           ,[created_time]\r\n           ,[consignment_name_eng]\r\n           ,[consignment_phone]\r\n           ,[consignment_address]\r\n           ,[shipper_id]\r\n           ,[shipment_name_eng]\r\n           ,[shipment_phone]\r\n           ,[shipment_address]\r\n           ,[booked_packet_collect_amount]\r\n           ,[flyer_no]\r\n           ,[booked_packet_date]\r\n           ,[destination_city_id]\r\n           ,[company_id]\r\n           ,[booked_packet_order_id]\r\n           ,[origin_city_id]\r\n           ,[booked_packet_status]\r\n           ,[booked_packet_weight]\r\n           ,[booked_packet_no_piece]\r\n           ,[shipment_type_id]\r\n           ,[client_id]\r\n           ,[ec_number]\r\n           ,[staff_id]\r\n           ,[express_city_id]\r\n           ,[special_instruction]\r\n           ,[transmission_status]\r\n           ,[transmission_date]\r\n           ,[loadsheet_id]\r\n           ,[screen_type]\r\n           ,[islive]\r\n           ,[booked_packet_comments]\r\n            \r\n)\r\n     VALUES\r\n           (@booked_packet_cn,\r\n            @created_date,\r\n           @created_time,\r\n           @consignment_name_eng,\r\n            @consignment_phone,\r\n           @consignment_address,\r\n           @shipper_id,\r\n           @shipment_name_eng,\r\n           @shipment_phone,\r\n           @shipment_address,\r\n           @booked_packet_collect_amount,\r\n           @flyer_no,\r\n           @booked_packet_date,\r\n            @destination_city_id,\r\n           @company_id,\r\n           @booked_packet_order_id,\r\n           @origin_city_id,\r\n           @booked_packet_status,\r\n           @booked_packet_weight,\r\n            @booked_packet_no_piece,\r\n           @shipment_type_id,\r\n           @client_id,\r\n           @ec_number,\r\n           @staff_id,\r\n           @express_city_id,\r\n           @special_instruction,\r\n           @transmission_status,\r\n           @transmission_date,\r\n           @loadsheet_id,\r\n           'RETURN', \r\n            'N',\r\n           @booked_packet_comments)", conn);
            cmd.Parameters.AddWithValue("@booked_packet_cn", SqlValue(CnDetails.booked_packet_cn));
            // Date and time come from two separate DateTime.Now reads on the local clock and are
            // stored as yyyy-MM-dd and HH:mm:ss text.
            cmd.Parameters.AddWithValue("@created_date", DateTime.Now.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@created_time", DateTime.Now.ToString("HH:mm:ss"));
            // Apostrophes are stripped from the six name, phone and address fields; these must not
            // be null, because Replace is called on them directly and would throw.
            cmd.Parameters.AddWithValue("@consignment_name_eng", CnDetails.consignment_name_eng.Replace("'", ""));
            cmd.Parameters.AddWithValue("@consignment_phone", CnDetails.consignment_phone.Replace("'", ""));
            cmd.Parameters.AddWithValue("@consignment_address", CnDetails.consignment_address.Replace("'", ""));
            cmd.Parameters.AddWithValue("@shipper_id", SqlValue(CnDetails.shipperID));
            cmd.Parameters.AddWithValue("@shipment_name_eng", CnDetails.shipment_name_eng.Replace("'", ""));
            cmd.Parameters.AddWithValue("@shipment_phone", CnDetails.shipment_phone.Replace("'", ""));
            cmd.Parameters.AddWithValue("@shipment_address", CnDetails.shipment_address.Replace("'", ""));
            cmd.Parameters.AddWithValue("@booked_packet_collect_amount", SqlValue(CnDetails.booked_packet_collect_amount));
            cmd.Parameters.AddWithValue("@flyer_no", SqlValue(CnDetails.flyerNo));
            // Convert.ToDateTime parses with the current culture and the result is rewritten as
            // yyyy-MM-dd; text it cannot parse throws FormatException.
            cmd.Parameters.AddWithValue("@booked_packet_date", Convert.ToDateTime(CnDetails.booked_packet_date).ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@destination_city_id", SqlValue(CnDetails.destination_city_id));
            cmd.Parameters.AddWithValue("@company_id", SqlValue(CnDetails.company_id));
            cmd.Parameters.AddWithValue("@booked_packet_order_id", SqlValue(CnDetails.booked_packet_order_id));
            cmd.Parameters.AddWithValue("@origin_city_id", SqlValue(CnDetails.origin_city_id));
            cmd.Parameters.AddWithValue("@booked_packet_status", SqlValue(CnDetails.booked_packet_status));
            cmd.Parameters.AddWithValue("@booked_packet_weight", SqlValue(CnDetails.booked_packet_weight));
            cmd.Parameters.AddWithValue("@booked_packet_no_piece", SqlValue(CnDetails.booked_packet_no_piece));
            cmd.Parameters.AddWithValue("@shipment_type_id", SqlValue(CnDetails.shipment_type_id));
            // The client_id column takes the account number from the CN details.
            cmd.Parameters.AddWithValue("@client_id", SqlValue(CnDetails.accountNumber));
            cmd.Parameters.AddWithValue("@ec_number", SqlValue(ecnumber));
            cmd.Parameters.AddWithValue("@staff_id", SqlValue(staff));
            cmd.Parameters.AddWithValue("@express_city_id", SqlValue(ecityId));
            cmd.Parameters.AddWithValue("@special_instruction", SqlValue(CnDetails.special_instruction));
            // bool.ToString gives "True" or "False", and that text is what this column receives.
            cmd.Parameters.AddWithValue("@transmission_status", tr_status.ToString());
            // tr_date is parsed and reformatted the same way as the booking date.
            cmd.Parameters.AddWithValue("@transmission_date", Convert.ToDateTime(tr_date).ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@loadsheet_id", SqlValue(loadSheet_id));
            cmd.Parameters.AddWithValue("@booked_packet_comments", SqlValue(CnDetails.booked_packet_comments));

            // The connection is opened only after every parameter is set, so a bad date or a null
            // field fails before any connection is made.
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }
        /// <summary>
        /// Given one CN, finds the load sheets it was returned on and lists every RETURN row on
        /// those load sheets, so reprinting one CN brings back its whole load sheet. An unknown CN
        /// gives an empty list.
        /// </summary>
        public List<DropCNDetailsResponseData> GetRePrintData(String cn)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            // Both the outer query and the subquery filter on screen_type, so only RETURN rows
            // sharing the load sheet id are returned.
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select * from cod_booking_dropship where screen_type ='RETURN' and loadsheet_id in (select loadsheet_id from cod_booking_dropship where booked_packet_cn = @cn and screen_type ='RETURN');", conn);
            cmd.Parameters.AddWithValue("@cn", SqlValue(cn));
            List<DropCNDetailsResponseData> li = new List<DropCNDetailsResponseData>();

            conn.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

            // Columns are read by position from select *, so these ordinals follow the table's
            // physical column order; adding or reordering columns shifts them.
            while (dr.Read())
            {
                DropCNDetailsResponseData all = new DropCNDetailsResponseData();
                all.booked_packet_cn = (dr[1]).ToString();
                // The destination id is replaced by the city name through one extra query per row;
                // an id with no matching city gives an empty string.
                all.destination_city_id = getCityNames(dr[12].ToString());
                all.consignment_name_eng = dr[4].ToString();
                all.booked_packet_no_piece = dr[18].ToString();
                all.booked_packet_weight = dr[17].ToString();
                // The collect amount is set to "0" here instead of the stored value, and fields
                // not assigned below keep their defaults.
                all.booked_packet_collect_amount = "0";
                all.loadsheet_id = dr[26].ToString();
                all.shipperID = dr[13].ToString();
                all.shipment_name_eng = dr[7].ToString();
                all.shipment_address = (dr[9]).ToString();
                li.Add(all);
            }
            conn.Close();
            return li;
        }

        /// <summary>
        /// Deletes every row for the CN whatever its screen_type, so both RETURN and FORWARD rows
        /// for it are removed.
        /// </summary>
        public void RemoveDropOffCNFromDatbase(String CN)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("delete from cod_booking_dropship where booked_packet_cn = @cn;", conn);
            cmd.Parameters.AddWithValue("@cn", SqlValue(CN));
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }


        /// <summary>
        /// Returns true when at least one row of any screen_type has this CN.
        /// </summary>
        public Boolean checkCN(String cn)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select booked_packet_cn from cod_booking_dropship where booked_packet_cn = @cn; ", conn);
            cmd.Parameters.AddWithValue("@cn", SqlValue(cn));
            conn.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            // HasRows is read before the connection closes, because the reader cannot be used
            // after that.
            Boolean result = dr.HasRows;
            conn.Close();
            return result;
        }

        /// <summary>
        /// Returns those of the given CNs that already exist in the table; for the input "'A','B'"
        /// with only B stored, the result is [B]. A CN stored in several rows appears once per row,
        /// in the order the database returns them.
        /// </summary>
        public List<string> GetCns(String cns)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            // The input is split as a comma-separated list and each CN is matched on its own.
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.Connection = conn;
            // The IN list holds only parameter names, so the CN text never becomes part of the
            // SQL.
            string cnParams = AddCnParameters(cmd, SplitCnList(cns));
            cmd.CommandText = "select booked_packet_cn from cod_booking_dropship where booked_packet_cn in (" + cnParams + ");";
            List<String> li = new List<string>();
            conn.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                String cn = "";
                cn = dr["booked_packet_cn"].ToString();
                li.Add(cn);
            }
            conn.Close();
            return li;
        }
        /// <summary>
        /// Builds a DataTable of print fields for the RETURN rows whose CN is in the
        /// comma-separated list. Left joins add the destination and origin city names, service
        /// type, staff user name and client brand, and leave them null when nothing matches instead
        /// of dropping the row.
        /// </summary>
        public System.Data.DataTable GetAWBPrintData(String cn)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.Connection = conn;
            string cnParams = AddCnParameters(cmd, SplitCnList(cn));
            // Mobile_To and Phn_To both come from consignment_phone, and the server's FORMAT
            // writes Booking_Date as dd-MM-yyyy.
            cmd.CommandText = "select c.City_name as Dest_Name,dship.booked_packet_cn as CN_Number,dship.shipment_name_eng as shipper_name,dship.shipper_id as Shipper_Id,dship.shipment_address shipper_address,\r\n                                        dship.created_date Book_Date,dship.created_time Book_Time,FORMAT(dship.booked_packet_date, 'dd-MM-yyyy') as Booking_Date,dship.shipment_phone as shipper_mobile,dship.consignment_name_eng Name_To,dship.consignment_phone as Mobile_To,\r\n                                        dship.consignment_phone Phn_To,dship.consignment_address as Address_To,dship.origin_city_id as Origin,dship.destination_city_id as Destination,dship.booked_packet_no_piece as Pcs,dship.booked_packet_weight as Weight,\r\n                                        dship.booked_packet_collect_amount,dship.special_instruction as Goods_Desc,dship.client_id as Client_Account_No,sh.shipment_type as Service_Type,cl.brand_name as shipper_brand,d.City_name as Origin_Name,u.user_name\r\n                                        from cod_booking_dropship dship\r\n                                        left join city c on dship.destination_city_id=c.City_id \r\n                                        left join city d on dship.origin_city_id=d.City_id\r\n                                        left join shipment_codes sh on dship.shipment_type_id = sh.shipment_code_id\r\n                                        left join users u on dship.staff_id = u.user_employee_no\r\n                                        left join cod_return_clients cl on  dship.client_id = cl.client_id \r\n                                        where dship.booked_packet_cn in (" + cnParams + ") and screen_type ='RETURN'";
            conn.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            System.Data.DataTable table = new System.Data.DataTable();
            // Load reads the whole result before the connection is closed, so the returned table
            // no longer depends on the connection.
            table.Load(dr);
            conn.Close();
            return table;
        }

        /// <summary>
        /// Uses the same query and columns as GetAWBPrintData and differs only in selecting
        /// screen_type 'FORWARD' rows, so the two column lists match only if they are edited
        /// together.
        /// </summary>
        public System.Data.DataTable GetDropoffAWBPrintData(String cn)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.Connection = conn;
            string cnParams = AddCnParameters(cmd, SplitCnList(cn));
            cmd.CommandText = "select c.City_name as Dest_Name,dship.booked_packet_cn as CN_Number,dship.shipment_name_eng as shipper_name,dship.shipper_id as Shipper_Id,dship.shipment_address shipper_address,\r\n                                        dship.created_date Book_Date,dship.created_time Book_Time,FORMAT(dship.booked_packet_date, 'dd-MM-yyyy') as Booking_Date,dship.shipment_phone as shipper_mobile,dship.consignment_name_eng Name_To,dship.consignment_phone as Mobile_To,\r\n                                        dship.consignment_phone Phn_To,dship.consignment_address as Address_To,dship.origin_city_id as Origin,dship.destination_city_id as Destination,dship.booked_packet_no_piece as Pcs,dship.booked_packet_weight as Weight,\r\n                                        dship.booked_packet_collect_amount,dship.special_instruction as Goods_Desc,dship.client_id as Client_Account_No,sh.shipment_type as Service_Type,cl.brand_name as shipper_brand,d.City_name as Origin_Name,u.user_name\r\n                                        from cod_booking_dropship dship\r\n                                        left join city c on dship.destination_city_id=c.City_id \r\n                                        left join city d on dship.origin_city_id=d.City_id\r\n                                        left join shipment_codes sh on dship.shipment_type_id = sh.shipment_code_id\r\n                                        left join users u on dship.staff_id = u.user_employee_no\r\n                                        left join cod_return_clients cl on  dship.client_id = cl.client_id \r\n                                        where dship.booked_packet_cn in (" + cnParams + ") and screen_type ='FORWARD'";
            conn.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            System.Data.DataTable table = new System.Data.DataTable();
            table.Load(dr);
            conn.Close();
            return table;
        }

        /// <summary>
        /// Reads the return client list through the second connection string in GlobalVariables,
        /// not connString. Only Client_Id and Client_Name are filled, so company_id stays 0 and
        /// brand_name stays null in each result.
        /// </summary>
        public List<CODReturnClient> GetCodReturnClients()
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.TeldefenServerconnString);
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select * from elrolia.rms_Cod_Return_Clients; ", conn);
            List<CODReturnClient> li = new List<CODReturnClient>();

            try
            {
                conn.Open();
                
                System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CODReturnClient rc = new CODReturnClient();
                    // long.Parse throws FormatException for a non-numeric Client_Id, and also for
                    // a database null, because that turns into an empty string here.
                    rc.Client_Id = long.Parse(dr["Client_Id"].ToString());
                    rc.Client_Name = dr["Client_Name"].ToString();
                    li.Add(rc);
                }
                conn.Close();
                return li;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        
        /// <summary>
        /// Replaces the contents of Cod_Return_Clients, through connString, with the given list. An
        /// empty list leaves the table untouched and returns false; otherwise the table is
        /// truncated first and each client is then inserted in turn.
        /// </summary>
        public bool AddReturnClients(List<CODReturnClient> lst)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalVariables.connString);
            System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
            

            int res = 0;
            
            try
            {
                conn.Open();

                if (lst.Count > 0)
                {
                    

                    // No transaction is used, so if an insert throws after the truncate, the table
                    // keeps only the rows inserted before it.
                    cmd.CommandText = "Truncate table Cod_Return_Clients;";
                    res = cmd.ExecuteNonQuery();

                    foreach (CODReturnClient item in lst)
                    {
                        cmd.CommandText = "INSERT into Cod_Return_Clients(Client_Id, Client_Name,Company_Id,Brand_Name) " +
                            " values (@Client_Id,@Client_Name,@Company_Id,@Brand_Name);";
                        cmd.Parameters.AddWithValue("@Client_Id", item.Client_Id.ToString());
                        cmd.Parameters.AddWithValue("@Client_Name", SqlValue(item.Client_Name));
                        // Clients taken straight from GetCodReturnClients carry company_id 0 and a
                        // null brand_name, so they are stored as "0" and an empty string.
                        cmd.Parameters.AddWithValue("@Company_Id", item.company_id.ToString());
                        cmd.Parameters.AddWithValue("@Brand_Name", SqlValue(item.brand_name));

                        res = cmd.ExecuteNonQuery();
                        // Clearing lets the next row add the same four names again; without it the
                        // command would carry each name twice.
                        cmd.Parameters.Clear();
                    }
                }
                else
                {
                    res = 0;
                }

                conn.Close();
                // res holds only the last insert's row count, so true means the last client was
                // written; with two clients, the first client's count is overwritten.
                if (res > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
