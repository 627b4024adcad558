/*
 * Reads client records and client rate cards from SQL Server. Each public method opens its own
 * connection from GlobalVariables.connString, chooses one SQL text from the shipment code and
 * sometimes from the client, station and destination, binds string inputs as named parameters, and
 * returns the rows as a DataTable, a list or a single value. The rate methods come in pairs: base
 * weight-band rates (client_rate_details joined to shipment_weight_ranges) and per-extra-kg rates
 * (additional_kg_rates), each pair resolving the destination's geo area in its own way. get_Client
 * is the only method that writes instance state: it sets Logistic for the caller to read after the
 * call. Database errors are caught and thrown again, so they reach the caller.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace eDAL
{
  public class ClientHelper
    {
        private string station;
        public string Station
        {
            get { return station; }
            set { station = value; }

        }

        /// <summary>
        /// Returns the active clients of one city. Each display name is built in SQL as name
        /// followed by the id in brackets, so a client with name Acme and id 001 shows as "Acme
        /// (001)". Order by 2 sorts on that built name. A null Station is sent as an empty string,
        /// which matches only clients whose city_id is empty. An empty list means no active clients
        /// were found.
        /// </summary>
        public List<Client> getAllClients(string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // The distinct keyword collapses duplicate rows for the same id and name, so each
                // client appears once.
                cmd.CommandText = "select distinct clnt_id,concat(clnt_name,' (',clnt_id ,')') as clnt_name from client where clnt_status_code='ACTIVE' and city_id=@Station Order by 2";
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                List<Client> objects = new List<Client>();

                while (objReader.Read())
                {
                    Client obj = new Client();
                    // The reader's column lookup ignores case, so "Clnt_Id" reads the clnt_id
                    // column.
                    obj.Clnt_Id = objReader["Clnt_Id"].ToString();
                    obj.Clnt_Name = objReader["clnt_name"].ToString();
                    objects.Add(obj);

                }
                conn.Close();
                return objects;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Holds the logistic flag of the last client that get_Client found active; get_Client does
        /// not touch it for inactive or missing clients, so it keeps its earlier value in those
        /// cases.
        /// </summary>
        private bool logistic;
        public bool Logistic
        {
            get { return logistic; }
            set { logistic = value; }
        }

        /// <summary>
        /// Looks up one client in one city and returns a three-way result: the client name when the
        /// status is ACTIVE, the string "N" when the row exists with any other status, and an empty
        /// string when no row matches. Only the ACTIVE path updates Logistic, so callers must read
        /// Logistic after this call and only when a name came back. The connection is closed in
        /// finally on every path, including the early returns.
        /// </summary>
        public string get_Client(string client_id, string City_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                cmd.CommandText = "Select clnt_name,clnt_status_code,logistic from client where clnt_id=@client_id and city_id=@City_id ";
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@City_id", City_id ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();
                dtbl.Load(objReader);
                // When several rows match, only the first is used.
                if (dtbl.Rows.Count > 0)
                {
                    if (Convert.ToString(dtbl.Rows[0]["clnt_status_code"]) == "ACTIVE")
                    {
                        // Only a logistic value of exactly 1 sets the flag; 0 or any other number
                        // clears it. A database NULL here cannot be converted to Int16 and raises
                        // an exception, which the catch block passes on.
                        Logistic = (Convert.ToInt16(dtbl.Rows[0]["logistic"]) == 1 ? true: false );
                        return dtbl.Rows[0]["clnt_name"].ToString();
                    }
                    else
                        return "N";
                }
                else
                    return "";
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
        /// Returns the weight-band rates a client pays from the station city to a destination city
        /// for one shipment code. Each row carries low_weight, high_weight, rate, area_code,
        /// area_name, zone, zone_name, is_zone, gst and geo_area_id. The SQL is picked by four if
        /// blocks that run in sequence, each overwriting CommandText, so the last one that matches
        /// wins. For code 28, for instance, the default is replaced by the code 17-and-above query,
        /// which is in turn replaced by the 27/28/37 query.
        /// </summary>
        public DataTable get_rates(string client_id, string City_id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // Default query for codes below 17: the destination city matches a geo area either
                // by its province code or, for areas flagged is_zone 'Y', by zone name. The
                // shipment code is an int and is pasted into the text, while the ids are bound
                // parameters. Rows come back ordered by low_weight.
                cmd.CommandText = "select w.low_weight,w.high_weight,crd.rate,g.area_code,g.area_name,c.zone,c.zone_name,g.is_zone,cl.gst,g.geo_area_id from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl "
                    +"where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id "
                    +"AND (C.PROVINCE=G.AREA_CODE OR (C.zone_name=G.AREA_name and IS_ZONE='Y' )) AND C.CITY_ID =@City_id  and cr.client_id = @client_id and s.shipment_code_id ="+ ship_code_id+" and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";
                // From code 17 up, high_weight is replaced by min_kg*1000 whenever the client's
                // rate card has a nonzero min_kg, so min_kg 3 gives a single band ending at 3000;
                // with min_kg 0 the band's own high_weight is kept.
                if (ship_code_id >= 17)
                {
                    // The area is chosen by comparing colour zones of parent cities: cz is the
                    // colour zone of the station city's parent and cz1 that of the destination
                    // city's parent. When both are equal the area code is 'S'; otherwise the
                    // destination parent's colour zone code is used directly as the area code. A
                    // destination with no parent or no zone_color row produces no rows.
                    cmd.CommandText = "select distinct w.low_weight,(case when cr.min_kg=0 then w.high_weight else cr.min_kg*1000 end ) as high_weight,crd.rate,g.area_code,g.area_name,c.zone,c.zone_name,g.is_zone,cl.gst,g.geo_area_id from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl,zone_color cz "
                        + ",city crc,zone_color cz1 "
                    + "where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id and cr.city_id=crc.city_id and crc.parent_id=cz.city_id and c.parent_id=cz1.city_id "
                        + "and g.area_code=(case when cz1.color_zone=cz.color_zone "
                        + " then 'S' else cz1.color_zone end ) and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id "
                        + "AND C.CITY_ID =@City_id  and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";

                }
                // These three codes skip the colour-zone lookup entirely and price every
                // destination against one fixed area; the area's letter depends on the code, as
                // chosen by iif in the SQL.
                if (ship_code_id == 27 || ship_code_id == 28 || ship_code_id == 37)
                {
                    cmd.CommandText = "select distinct w.low_weight,(case when cr.min_kg=0 then w.high_weight else cr.min_kg*1000 end ) as high_weight,crd.rate,g.area_code,g.area_name,c.zone,c.zone_name,g.is_zone,cl.gst,g.geo_area_id from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl "
                    + "where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id "
                        + "and g.area_code=iif(s.shipment_code_id=37,'K','T') and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id "
                        + "AND C.CITY_ID =@City_id  and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";

                }
                // Last override, so codes 33 and 42 use this query even though they also satisfy
                // the code 17-and-above test.
                if (ship_code_id == 33 || ship_code_id == 42)
                {
                    // Reads the rate card stored under client id '999999' rather than the caller's
                    // client_id, and picks the area whose code equals the province of the station
                    // city (crc), not of the destination. The destination still filters through
                    // C.CITY_ID, so it must exist in the city table. The @client_id parameter is
                    // still added below but this text never refers to it.
                    cmd.CommandText = @"select distinct w.low_weight,(case when cr.min_kg=0 then w.high_weight else cr.min_kg*1000 end ) as high_weight,   crd.rate,g.area_code,g.area_name,c.zone,c.zone_name,g.is_zone,cl.gst,g.geo_area_id
   from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl,city crc 
  where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id 
   and g.area_code=crc.province 
   and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID 
   and cr.client_id=cl.clnt_id AND C.CITY_ID =@City_id and cr.client_id = '999999' and cr.city_id=crc.city_id 
  and s.shipment_code_id = " + ship_code_id + @" and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";
                }
                // Parameters are added only after CommandText is final. SqlClient binds them by
                // name, so their order does not matter, and a parameter that the chosen text does
                // not use is simply ignored. Null inputs become empty strings, which match no real
                // id.
                cmd.Parameters.AddWithValue("@City_id", City_id ?? "");
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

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
        /// Returns the per-additional-kg rates that go with get_rates for the same client, station,
        /// destination and shipment code, one row per matching geo area with rate, zone, zone_name,
        /// is_zone and area_name. The same override sequence applies: default, then code 17 and
        /// above, then 27/28/37, then 33/42, with the last match winning.
        /// </summary>
        public DataTable get_add_kg_rates(string client_id, string City_id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // Default for codes below 17 resolves the area the same way as get_rates: by
                // province code, or by zone name for areas flagged is_zone 'Y'.
                cmd.CommandText = "SELECT A.rate,c.zone,c.zone_name,g.is_zone,g.area_name from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,city c " +
                                    "where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id AND (C.PROVINCE=G.AREA_CODE OR (C.ZONE_name=G.AREA_name and IS_ZONE='Y'))  "
                                   +"AND C.CITY_ID =@City_id and cr.client_id = @client_id and s.shipment_code_id ="+ ship_code_id +" and cr.city_id=a.city_id and Cr.CITY_ID =@Station"; 
                // Same colour-zone rule as in get_rates: area 'S' when the station's parent and
                // the destination's parent share a colour zone, otherwise the destination parent's
                // colour zone code.
                if (ship_code_id >= 17)
                {
                    cmd.CommandText = @"SELECT A.rate,c.zone,c.zone_name,g.is_zone,g.area_name from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,city c,zone_color cz,city crc,zone_color cz1 
where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id 
 and cr.city_id=crc.city_id and crc.parent_id=cz.city_id and c.parent_id=cz1.city_id 
 and g.area_code=(case when cz1.color_zone=cz.color_zone 
 then 'S' else cz1.color_zone end ) 
AND C.CITY_ID =@City_id and cr.client_id = @client_id and s.shipment_code_id ="+ ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";
                }
                // Codes 27 and 28 take the additional rates of area T, code 37 those of area K.
                if (ship_code_id == 27 || ship_code_id == 28 || ship_code_id == 37)
                {
                    cmd.CommandText = "SELECT A.rate,c.zone,c.zone_name,g.is_zone,g.area_name from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,city c " +
                                        "WHERE cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id "
                                        + "and g.area_code=iif(s.shipment_code_id=37,'K','T') "
                                       + "AND C.CITY_ID =@City_id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";

                }
                if (ship_code_id == 33 || ship_code_id == 42)
                {
                    // For codes 33 and 42 the colour-zone tables are joined but no area_code
                    // condition is set, so every geo area present on the client's additional-kg
                    // card for this code is returned, repeated once for each joining zone_color
                    // row.
                    cmd.CommandText = @"SELECT A.rate,c.zone,c.zone_name,g.is_zone,g.area_name from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,city c,zone_color cz,city crc,zone_color cz1 
where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id 
 and cr.city_id=crc.city_id and crc.parent_id=cz.city_id and c.parent_id=cz1.city_id 
AND C.CITY_ID =@City_id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";
                }
                // All three parameters are bound whichever text was chosen; every variant here
                // references each of them.
                cmd.Parameters.AddWithValue("@City_id", City_id ?? "");
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");

                 // Nothing is closed in this method after loading; the DataTable is a disconnected
                 // copy, so the caller can use it after the reader is gone.
                 SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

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
        /// Returns local-delivery weight-band rates for one client at the station, with extra
        /// columns such as rate_calculation in the default query. Only the default, the code
        /// 17-and-above query and the code 33 query exist, and the later if overwrites the earlier
        /// one. This method has no finally block, so the connection is not closed here.
        /// </summary>
        public DataTable get_local_rates_RWP_ISB(string client_id, string City_id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // Default for codes below 17: the area is any geo area whose code equals a colour
                // zone in zone_color, with the destination city not joined. rate_calculation is
                // the first column, so order by 2 sorts on low_weight.
                cmd.CommandText = "select distinct s.rate_calculation,w.low_weight,w.high_weight,crd.rate,g.area_code,g.area_name,g.is_zone,cl.gst,g.geo_area_id,c.zone from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl,zone_color cz "
                    + "where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID AND g.area_code=cz.color_zone and cr.client_id=cl.clnt_id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=crd.city_id and cl.city_id=cr.city_id and Cr.CITY_ID =@Station order by 2";
                // Same parent colour-zone comparison as get_rates but the matching case gives area
                // 'L'. Both the min_kg-adjusted high_weight and the raw w.high_weight are
                // selected.
                if (ship_code_id >= 17)
                {
                    cmd.CommandText = @"select distinct w.low_weight, (case when cr.min_kg=0 then w.high_weight else cr.min_kg*1000 end ) as high_weight, w.high_weight,crd.rate,g.area_code,g.area_name,c.zone,c.zone_name, g.is_zone,cl.gst,g.geo_area_id from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY c, client cl,zone_color cz 
 ,city crc,zone_color cz1 
where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id 
 and s.shipment_code_id=w.shipment_code_id and cr.city_id=crc.city_id and crc.parent_id=cz.city_id and c.parent_id=cz1.city_id 
 and g.area_code=(case when cz1.color_zone=cz.color_zone 
 then 'L' else cz1.color_zone end ) 
and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id 
AND C.CITY_ID =@City_id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";
                }
                // Code 33 reads the client '999999' rate card and looks up C by the station itself
                // (C.CITY_ID=@Station), so the destination passed in City_id has no effect on this
                // query.
                if (ship_code_id == 33)
                {
                    cmd.CommandText = @"select distinct w.low_weight,(case when cr.min_kg=0 then w.high_weight else cr.min_kg*1000 end ) as high_weight,   crd.rate,g.area_code,g.area_name,c.zone,c.zone_name,g.is_zone,cl.gst,g.geo_area_id
   from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl,city crc 
  where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id 
   and g.area_code=crc.province 
   and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID 
   and cr.client_id=cl.clnt_id AND C.CITY_ID =@Station and cr.client_id = '999999' and cr.city_id=crc.city_id 
  and s.shipment_code_id = " + ship_code_id + @" and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";
                }
                // @City_id is bound for every code but only the code 17-and-above text refers to
                // it.
                cmd.Parameters.AddWithValue("@City_id", City_id ?? "");
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns the additional-kg rates that pair with get_local_rates_RWP_ISB. The default and
        /// the code 17-and-above texts return only the rate column. The code 33 text returns
        /// weight-band rows from client_rate_details instead, so callers get the columns
        /// low_weight, high_weight, rate and so on for that code. City_id is never bound or used.
        /// </summary>
        public DataTable get_local_add_kg_rates_RWP_ISB(string client_id, string City_id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // Below code 17 any geo area whose code equals a colour zone in zone_color is
                // accepted; with several such areas, several rate rows come back and their order
                // is not fixed.
                cmd.CommandText = "SELECT A.rate from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,zone_color cz where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id AND g.area_code=cz.color_zone and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";
                if (ship_code_id >= 17)
                {
                    // From code 17 up only area 'L' is read, the same fixed area used by
                    // get_local_add_kg_rates.
                    cmd.CommandText = "SELECT A.rate from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id AND g.area_code='L' and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";
                }
                if (ship_code_id == 33)
                {
                    // Uses the client '999999' card, with the area set to the province of crc. In
                    // this text crc is not joined to any other table, so provinces of every city
                    // row can match.
                    cmd.CommandText = @"select distinct w.low_weight,(case when cr.min_kg=0 then w.high_weight else cr.min_kg*1000 end ) as high_weight,   crd.rate,g.area_code,g.area_name,c.zone,c.zone_name,g.is_zone,cl.gst,g.geo_area_id
   from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl,city crc 
  where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id 
   and g.area_code=crc.province 
   and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID 
   and cr.client_id=cl.clnt_id AND C.CITY_ID =@Station and cr.client_id = '999999' 
  and s.shipment_code_id = " + ship_code_id + @" and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";
                }
                // Only @client_id and @Station are bound; none of the three texts uses @City_id.
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns local weight-band rates where the area is fixed at 'L' below code 17, and
        /// resolved from parent colour zones from code 17 up. It pairs with get_local_add_kg_rates
        /// for the extra-kg part.
        /// </summary>
        public DataTable get_local_rates(string client_id, string City_id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // Destination city C is listed but not joined, so the distinct keyword is what
                // collapses the repeated rows that the extra table produces. Order by 2 sorts on
                // low_weight because rate_calculation is column 1.
                cmd.CommandText = "select distinct s.rate_calculation,w.low_weight,w.high_weight,crd.rate,g.area_code,g.area_name,g.is_zone,cl.gst,g.geo_area_id,c.zone from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl "
                    + "where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID "
                    + "AND g.area_code='L' and cr.client_id=cl.clnt_id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=crd.city_id and cl.city_id=cr.city_id and Cr.CITY_ID =@Station order by 2";
                if (ship_code_id >= 17)
                {
                    // Matching parent colour zones give area 'L'; different ones give the
                    // destination parent's colour zone code. With min_kg 2 on the rate card,
                    // high_weight becomes 2000.
                    cmd.CommandText = @"select distinct w.low_weight, (case when cr.min_kg=0 then w.high_weight else cr.min_kg*1000 end ) as high_weight, w.high_weight,crd.rate,g.area_code,g.area_name,c.zone,c.zone_name, g.is_zone,cl.gst,g.geo_area_id from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY c, client cl,zone_color cz 
 ,city crc,zone_color cz1 
where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id 
 and s.shipment_code_id=w.shipment_code_id and cr.city_id=crc.city_id and crc.parent_id=cz.city_id and c.parent_id=cz1.city_id 
 and g.area_code=(case when cz1.color_zone=cz.color_zone 
 then 'L' else cz1.color_zone end ) 
and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id 
AND C.CITY_ID =@City_id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";

                }
                // @City_id is referenced only by the code 17-and-above text; the default ignores
                // it.
                cmd.Parameters.AddWithValue("@City_id", City_id ?? "");
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns tariff rows for a distance-based price between the station and a destination for
        /// one weight. The rating zone comes from distance_tariff_zone_matrix_new for the origin,
        /// destination, product and service; the matrix row is then picked by shipment code, weight
        /// band and that zone, joined to its junction row by division, product, service and service
        /// category.
        /// </summary>
        public DataTable get_distance_based_rates(string Station, string dest, int ship_code_id, decimal wgt, string service_code, string prdt_code)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // The aliases give the result the low_weight, high_weight, rate, gst, geo_area_id
                // and is_zone columns that the client-rate queries return, with gst, geo_area_id
                // and Fuel set to 0 and is_zone set to 'N'. m.* and j.* add every matrix and
                // junction column as well.
                cmd.CommandText = @"SELECT m.*,j.*,m.from_weight as low_weight,m.to_weight as high_weight,0 as gst,0 as geo_area_id,0 as Fuel,'N' as is_zone,tarrif_rate as rate FROM distance_tariff_rate_matrix_new m 
INNER JOIN distance_tariff_junction_matrix  j ON j.division_code=m.division_code AND j.product_code=m.product_code 
AND j.service_code=m.service_code AND m.service_category_code=j.service_category 
WHERE shipment_code_id="+ ship_code_id +" and ('"+ wgt+ "' between from_weight and to_weight) and "+
@"rating_zone = (SELECT distinct (rating_zone) FROM distance_tariff_zone_matrix_new WHERE orgn_city_id=@Station AND dstn_city_id =@dest "+ 
" and product_code=@prdt_code AND service_code=@service_code);";
                // The weight is written into the text as a quoted decimal, while the ids are
                // bound. BETWEEN includes both ends, so a weight of exactly 5 matches both a 0 to
                // 5 band and a 5 to 10 band if both exist. If the zone subquery returns no row the
                // comparison with NULL filters out everything; if it returns more than one
                // distinct zone, SQL Server raises an error that reaches the caller.
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
                cmd.Parameters.AddWithValue("@dest", dest ?? "");
                cmd.Parameters.AddWithValue("@prdt_code", prdt_code ?? "");
                cmd.Parameters.AddWithValue("@service_code", service_code ?? "");

                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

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
        /// Returns the per-additional-kg rate for area 'L' on the client's card at the station, one
        /// row per matching entry. The destination city is accepted but not used. The same text is
        /// chosen for every shipment code.
        /// </summary>
        public DataTable get_local_add_kg_rates(string client_id, string City_id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // The only column is rate, so callers read the rate by that name; an empty table
                // means no local extra-kg rate exists for this client and code.
                cmd.CommandText = "SELECT A.rate from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id AND g.area_code='L' and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";
                if (ship_code_id >= 17)
                {
                    cmd.CommandText = "SELECT A.rate from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id AND g.area_code='L' and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";
                }
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns overland weight-band rates. The area is normally the destination city's
        /// overland_zone code, or a zone-name match for areas with is_zone 'Y'. One fixed client,
        /// station and three destinations use area 'A' instead. Codes 3, 38, 39 and 43 then
        /// override both choices with a lookup in the overland_zone table. The connection is closed
        /// in finally.
        /// </summary>
        public DataTable get_Overland_rates(string client_id, string City_id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // Exact string comparison: the ids must carry their leading zeros, so "2034" does
                // not take this branch.
                if (client_id == "002034" && Station == "00592" && (City_id == "01089" || City_id == "00258" || City_id == "00988"))
                {
                    cmd.CommandText = "select w.low_weight,w.high_weight,crd.rate,g.area_code,g.area_name,c.zone,c.zone_name,g.is_zone,cl.gst,g.geo_area_id from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl "
                   + "where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id "
                   + "AND ('A'=G.AREA_CODE OR (C.zone_name=G.AREA_name and IS_ZONE='Y' )) AND C.CITY_ID =@City_id  and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";
                }
                else
                {
                    cmd.CommandText = "select w.low_weight,w.high_weight,crd.rate,g.area_code,g.area_name,c.zone,c.zone_name,g.is_zone,cl.gst,g.geo_area_id from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C,client cl "
                   + "where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id "
                   + "AND (C.overland_zone=G.AREA_CODE OR (C.zone_name=G.AREA_name and IS_ZONE='Y' )) AND C.CITY_ID =@City_id  and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and  cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";
                }
                // This check runs after the client branch and replaces its text, so these four
                // codes never use area 'A' even for that client. The query reads the '999999'
                // card, not the caller's client, and sets high_weight to min_kg*1000 when min_kg
                // is nonzero.
                if (ship_code_id == 3 || ship_code_id == 38 || ship_code_id == 39 || ship_code_id == 43)
                {
                    // d is the station city. The overland_zone row must belong to the destination
                    // city and have origin_zone equal to the station's zone_name; its ole_zone
                    // becomes both the geo area code and the returned zone column, and zone_name
                    // comes from the station.
                    cmd.CommandText = @"select w.low_weight,iif(cr.min_kg=0,w.high_weight,cr.min_kg*1000)as high_weight,crd.rate,g.area_code,g.area_name,oz.ole_zone as zone,d.zone_name,g.is_zone,cl.gst,g.geo_area_id
                    from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,city C,client cl,overland_zone oz,city d
                    where(cr.client_rate_id = crd.client_rate_id And cr.shipment_code_id = s.shipment_code_id And s.shipment_code_id = w.shipment_code_id)
                    And g.geo_area_id = crd.geo_area_id And W.SHIP_WEIGHT_RANGE_ID = CRD.WEIGHT_RANGE_ID And cr.client_id = cl.clnt_id
                    AND oz.ole_zone=G.AREA_CODE and c.city_id=oz.city_id and cr.city_id=d.city_id and oz.origin_zone=d.zone_name
                    AND c.CITY_ID =@City_id  and cr.client_id = '999999' and s.shipment_code_id =" + ship_code_id + "  and cl.city_id=cr.city_id and cr.city_id=crd.city_id and Cr.CITY_ID =@Station order by 1";
                }
                cmd.Parameters.AddWithValue("@City_id", City_id ?? "");
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");

                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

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
        /// Returns overland per-additional-kg rates with the same three-way choice as
        /// get_Overland_rates: the fixed client, station and destinations use area 'A', others use
        /// the destination's overland_zone, and codes 3, 38, 39 and 43 are overridden by the
        /// overland_zone table. This method has no finally block, so the connection is not closed
        /// here.
        /// </summary>
        public DataTable get_Overland_addkgrates(string client_id, string City_id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                if (client_id == "002034" && Station == "00592" && (City_id == "01089" || City_id == "00258" || City_id == "00988"))
                {
                    cmd.CommandText = "SELECT A.rate,c.zone,c.zone_name,g.is_zone,g.area_name from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,city c " +
                                        "where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id AND ('A'=G.AREA_CODE OR (C.ZONE_name=G.AREA_name and IS_ZONE='Y'))  "
                                       + "AND C.CITY_ID =@City_id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";
                }
                else
                {
                    cmd.CommandText = "SELECT A.rate,c.zone,c.zone_name,g.is_zone,g.area_name from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,city c " +
                    "where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id AND (C.overland_zone=G.AREA_CODE OR (C.ZONE_name=G.AREA_name and IS_ZONE='Y'))  "
                                       + "AND C.CITY_ID =@City_id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=a.city_id and Cr.CITY_ID =@Station";
                }
                if (ship_code_id == 3 || ship_code_id == 38 || ship_code_id == 39 || ship_code_id == 43)
                {
                    // Same overland_zone resolution as in get_Overland_rates: the row for the
                    // destination city whose origin_zone equals the station's zone_name, read from
                    // the '999999' card. The trailing semicolon ends the batch and has no other
                    // effect.
                    cmd.CommandText = @"SELECT A.rate,oz.ole_zone as zone,d.zone_name,g.is_zone,g.area_name  
                    from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,city c,overland_zone oz,city d  
                    where(cr.client_rate_id = A.client_rate_id And cr.shipment_code_id = s.shipment_code_id And g.geo_area_id = A.geo_area_id) 
                    AND oz.ole_zone=G.AREA_CODE AND C.CITY_ID =@City_id and cr.client_id = '999999' and s.shipment_code_id = " + ship_code_id + "  and cr.city_id=a.city_id and Cr.CITY_ID =@Station and cr.city_id=d.city_id and oz.origin_zone=d.zone_name and c.city_id=oz.city_id;";
                }
                cmd.Parameters.AddWithValue("@City_id", City_id ?? "");
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns the min_kg set on a client's rate card for a shipment code, with the rate card
        /// found by its city. Both City_id and ship_code_id are ints and are pasted into the text.
        /// Only the first row is read when several distinct min_kg values exist.
        /// </summary>
        public int get_MinKg(string client_id, int City_id, int ship_code_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // The OR IS_ZONE='Y' term lets any zone-flagged area satisfy the geo_area join, so
                // the area test rarely narrows the result; distinct then reduces the rows to the
                // different min_kg values.
                cmd.CommandText = " SELECT distinct cr.min_kg from client_rate cr,shipment_codes s,geo_area g,city c where  cr.shipment_code_id=s.shipment_code_id AND cr.city_id=c.city_id and (C.PROVINCE=G.AREA_CODE OR C.ZONE_NAME=G.AREA_NAME OR IS_ZONE='Y')  "
                        + "AND C.CITY_ID =" + City_id + " and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id;
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                if (dtbl.Rows.Count > 0)
                {
                    // A NULL min_kg and an empty result both give 0, which matches the min_kg=0
                    // case in the rate queries that keeps the band's own high_weight. Values above
                    // 32767 do not fit Int16 and cause an OverflowException, which is passed on.
                    return (dtbl.Rows[0][0] != null && dtbl.Rows[0][0] != DBNull.Value ? Convert.ToInt16(dtbl.Rows[0][0]) : 0);

                }
                else
                    return 0;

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
        /// Returns the rate_calculation text of a shipment code, or an empty string when the code
        /// does not exist. The id is an int pasted into the text.
        /// </summary>
        public string get_Rate_Calculate(int shipment_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                cmd.CommandText = "Select rate_calculation from shipment_codes where shipment_code_id=" + shipment_id;
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                if (dtbl.Rows.Count > 0)
                {
                    // A NULL column arrives as DBNull, not null, and DBNull.ToString() is also an
                    // empty string, so both missing and NULL values give "".
                    return (dtbl.Rows[0][0] == null ? "" : dtbl.Rows[0][0].ToString());
                }
                else
                    return "";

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
        /// Returns the distinct geo area names that appear on a client's weight-band rate card for
        /// one shipment code, in a column named items. No station or city filter is applied, so
        /// cards for every city of that client are included. This method has no finally block, so
        /// the connection is not closed here.
        /// </summary>
        public DataTable get_unique_items(string client_id, int ship_code_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                cmd.CommandText = "select distinct g.area_name as items from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,CITY C "
                    + "where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID "
                    +"and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id;
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns international weight-band rates for a destination country. The country's
        /// country_zone in country_dravario must equal the name of a geo area flagged is_zone 'Y'.
        /// Only the client's rate card for the station city is read, and that city must also be the
        /// client's own city. The result has zone_name but no zone column.
        /// </summary>
        public DataTable get_Int_rates(string client_id, string Country_Id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // IS_ZONE is left unqualified; it resolves to g.is_zone because country_dravario
                // is only used through country_zone and COUNTRY_ID here.
                cmd.CommandText = "select w.low_weight,w.high_weight,crd.rate,g.area_code,g.area_name,c.country_zone as zone_name,g.is_zone,cl.gst,g.geo_area_id from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,country_dravario C,client cl "
                    + "where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id "
                    + " and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id "
                    + "AND C.country_zone=G.AREA_name and IS_ZONE='Y'   AND C.COUNTRY_ID =@Country_Id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id +" and cr.city_id=cl.city_id and cr.city_id=@Station";
                cmd.Parameters.AddWithValue("@Country_Id", Country_Id ?? "");
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");


                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns every weight band and geo area on the client's card for one shipment code at the
        /// station, with no country or area filter, so a caller must pick the area itself from
        /// area_code or area_name. The Country_Id argument is not used.
        /// </summary>
        public DataTable get_Int_Student_Express_Rates(string client_id, string Country_Id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                cmd.CommandText = @"select w.low_weight,w.high_weight,crd.rate,g.area_code,g.area_name,g.is_zone,cl.gst,g.geo_area_id 
               from client_rate cr,client_rate_details crd,shipment_codes s,shipment_weight_ranges w,geo_area g,client cl 
               where cr.client_rate_id = crd.client_rate_id and cr.shipment_code_id=s.shipment_code_id and s.shipment_code_id=w.shipment_code_id  
               and g.geo_area_id=crd.geo_area_id AND W.SHIP_WEIGHT_RANGE_ID=CRD.WEIGHT_RANGE_ID and cr.client_id=cl.clnt_id 
               AND cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=cl.city_id and cr.city_id=@Station";
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");


                SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns the international per-additional-kg rates that pair with get_Int_rates: the rate
        /// of the geo area whose name equals the country's country_zone, for the client's card at
        /// the station. Unlike get_Int_rates it does not require the station to be the client's own
        /// city.
        /// </summary>
        public DataTable get_Int_AddKg_rates(string client_id, string Country_Id, int ship_code_id, string Station)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {


                conn.Open();
                // geo_area_id is returned so the caller can match each extra-kg rate to the
                // weight-band row with the same area from get_Int_rates.
                cmd.CommandText = "SELECT A.rate,c.country_zone as  zone_name,g.is_zone,g.area_name,g.geo_area_id from client_rate cr,additional_kg_rates a ,shipment_codes s,geo_area g,country_dravario c " +
                    "where cr.client_rate_id=A.client_rate_id and cr.shipment_code_id=s.shipment_code_id and g.geo_area_id=A.geo_area_id AND C.country_zone=G.AREA_name and IS_ZONE='Y'  " +
                    "AND C.country_id =@Country_Id and cr.client_id = @client_id and s.shipment_code_id =" + ship_code_id + " and cr.city_id=@Station";
                cmd.Parameters.AddWithValue("@Country_Id", Country_Id ?? "");
                cmd.Parameters.AddWithValue("@client_id", client_id ?? "");
                cmd.Parameters.AddWithValue("@Station", Station ?? "");
               
                  SqlDataReader objReader = cmd.ExecuteReader();
                DataTable dtbl = new DataTable();

                dtbl.Load(objReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
