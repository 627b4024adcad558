/*
 * Reads and writes city-related reference data in SQL Server: cities, color zones, OSA rates,
 * overland zones, provinces and DRAVARIO countries and cities. Each public method opens its own
 * SqlConnection from GlobalVariables.connString, runs one or more commands, copies reader columns
 * into City, ColorZone, OSARate and similar objects, and closes the connection before returning.
 * The methods share no state apart from that connection string, and CreateTable calls TableExits
 * first. AddNewCity and TempCityTable fill city.old_id, which UpdateAllTableWithNewCity later
 * reads when it rewrites city ids in other tables. getMaxLUT and getOverlandZoneMaxLUT report the
 * highest LUT stored in city and Overland_Zone.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace eDAL {
    /// <summary>
    /// Stateless helper, so every call opens and closes its own connection. Rows are mapped by
    /// column name through ToString and Convert or Parse calls, so a NULL in a numeric column
    /// becomes empty text and the conversion throws.
    /// </summary>
    public class CityHelper {

        /// <summary>
        /// Turns any value into its string form with Convert.ToString, so parameters built from it
        /// are bound as text and SQL Server converts them to the column type when it compares.
        /// </summary>
        private static string ToSqlText(object value)
        {
            return Convert.ToString(value);
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted T-SQL literal; for example
        /// O'Brien becomes O''Brien. Only AddNewCityDRAVARIO uses it, because that method builds
        /// its VALUES rows as literal text.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return ToSqlText(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns every city not flagged is_delete, ordered by city_name, with its zone ids,
        /// status and gateway id.
        /// </summary>
        public List<City> getAllClients(Boolean Total)
        {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();
                // ISNULL turns a missing Gw_City_Id into 0 so the Convert.ToInt32 below always has
                // digits to parse. The other numeric columns get no such default.
                command.CommandText = "select distinct city_id,city_name,lzone_id, overland_zone,ISNULL(Gw_City_Id,0) as Gw_City_Id, city_status from city where is_delete = 0 Order by city_name";
                SqlDataReader reader = command.ExecuteReader();
                List<City> cities = new List<City>();
                while (reader.Read())
                {
                    City c = new City();
                    c.CITY_ID = Convert.ToInt32(reader["CITY_ID"].ToString());
                    c.CITY_NAME = reader["CITY_NAME"].ToString();
                    c.lZone_Id = Convert.ToInt32(reader["lzone_id"].ToString());
                    // A NULL overland_zone reads as DBNull, whose ToString is empty text, so the
                    // property gets empty text rather than null.
                    c.Overland_Zone = reader["Overland_Zone"].ToString();
                    c.GW_City_Id = Convert.ToInt32(reader["Gw_City_Id"].ToString());
                    c.Status = reader["city_status"].ToString();
                    cities.Add(c);
                }
                sqlcon.Close();
                return cities;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns 1 when a city with the given id has city_status 'OSA', otherwise 0. Only the
        /// existence of a row is checked.
        /// </summary>
        public int checkSOACity(string cityId) {
            int success = 0;
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try {
                sqlcon.Open();
                // The id is bound as text, so SQL Server converts it to city_id's type for the
                // comparison. Text that cannot convert makes the query fail, and the exception is
                // rethrown.
                command.CommandText = "select city_id from city  where city_id = @cityId and city_status = 'OSA';";
                command.Parameters.AddWithValue("@cityId", ToSqlText(cityId));
                SqlDataReader reader = command.ExecuteReader();
             
                // HasRows answers the question without reading any column. Two rows for the same
                // id give the same result as one.
                if (reader.HasRows) {
                    success = 1;
                }
               
                reader.Close();
                sqlcon.Close();
            }
            catch (Exception ex) {
                success = 0;
                throw ex;
            }
            return success;
        }

        /// <summary>
        /// Loads every row of osa_rate_detail into OSARate objects, with weight bands and the base
        /// and additional rates.
        /// </summary>
        public List<OSARate> getOSARate()
        {
            List<OSARate> list = new List<OSARate>();
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try { 
            sqlcon.Open();
                command.CommandText = "select * from osa_rate_detail;";
                SqlDataReader reader = command.ExecuteReader();
                if (!reader.IsClosed)
                { reader.Close(); }
                reader = command.ExecuteReader();
                while (reader.Read()) {
                    OSARate o = new OSARate();                   
                    o.osa_rate_id = Convert.ToInt32(reader["osa_rate_id"].ToString());
                    o.payment_id = Convert.ToInt32(reader["payment_id"].ToString());
                    o.geo_area_id = Convert.ToInt32(reader["geo_area_id"].ToString());
                    // low_weight and heigh_weight must hold whole numbers, because int.Parse
                    // rejects text with a decimal part.
                    o.low_weight = int.Parse(reader["low_weight"].ToString());
                    o.heigh_weight = int.Parse(reader["heigh_weight"].ToString());
                    // The decimal columns are turned into text and parsed back under the same
                    // current culture, so the values come back unchanged.
                    o.osa_rate = decimal.Parse(reader["osa_rate"].ToString());
                    o.osa_add_rate = decimal.Parse(reader["osa_add_rate"].ToString());
                    o.osa_add_weight = decimal.Parse(reader["osa_add_weight"].ToString());
                    list.Add(o);
                }
                sqlcon.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }
        /// <summary>
        /// Returns every city, deleted ones included, paired with its overland zone as seen from
        /// origin zone z_name.
        /// </summary>
        public List<City> getOverlandZone(string z_name) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();
                // Because the origin_zone filter sits in the LEFT JOIN's ON clause rather than in
                // a WHERE clause, cities with no Overland_Zone row for that origin still appear,
                // with an empty Overland_Zone. A city with several matching rows appears once per
                // distinct ole_zone.
                command.CommandText = @"select distinct c.city_id,c.city_name,c.lzone_id, ov.ole_zone as overland_zone,ISNULL(Gw_City_Id,0) as Gw_City_Id from CITY C
                                LEFT JOIN Overland_Zone OV ON C.City_id = OV.city_id and ov.origin_zone = @z_name;";
                command.Parameters.AddWithValue("@z_name", ToSqlText(z_name));
                SqlDataReader reader = command.ExecuteReader();
                List<City> cities = new List<City>();
                while (reader.Read())
                {
                    City c = new City();
                    c.CITY_ID = Convert.ToInt32(reader["CITY_ID"].ToString());
                    c.CITY_NAME = reader["CITY_NAME"].ToString();
                    c.lZone_Id = Convert.ToInt32(reader["lzone_id"].ToString());
                    c.Overland_Zone = reader["Overland_Zone"].ToString();
                    c.GW_City_Id = Convert.ToInt32(reader["Gw_City_Id"].ToString());
                    cities.Add(c);
                }
                sqlcon.Close();
                return cities;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns every zone_color row, ordered by color_zone, as ColorZone objects carrying only
        /// the city, shipment type and zone.
        /// </summary>
        public List<ColorZone> getColorZone() {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();
                command.CommandText = "select * from zone_color order by color_zone";
                SqlDataReader reader = command.ExecuteReader();
                List<ColorZone> colors = new List<ColorZone>();
                while (reader.Read())
                {
                    ColorZone c = new ColorZone();
                    c.City_Id = Convert.ToInt32(reader["City_Id"].ToString());
                    c.Shipment_Type_Id = Convert.ToInt32(reader["Shipment_Type_Id"].ToString());
                    c.Color_Zone = reader["color_zone"].ToString();
                    colors.Add(c);
                }
                sqlcon.Close();
                return colors;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns one city with its parent_id, or a freshly constructed City when the id is not
        /// found.
        /// </summary>
        public City getParentId(int city_id) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();
                // city_id is an int, so the concatenated text holds only digits. Parent_Id is read
                // without ISNULL, so a NULL parent_id makes Convert.ToInt32 throw.
                command.CommandText = "select distinct parent_id, city_id,city_name,lzone_id, overland_zone,ISNULL(Gw_City_Id,0) as Gw_City_Id from city where city_id = " + city_id;
                SqlDataReader reader = command.ExecuteReader();
                City c = new City();
        
                // Each row overwrites the same object, so if several distinct rows come back, the
                // last one read is returned.
                while (reader.Read())
                {
                    c.Parent_Id = Convert.ToInt32(reader["Parent_Id"].ToString());
                    c.CITY_ID = Convert.ToInt32(reader["CITY_ID"].ToString());
                    c.CITY_NAME = reader["CITY_NAME"].ToString();
                    c.lZone_Id = Convert.ToInt32(reader["lzone_id"].ToString());
                    c.Overland_Zone = reader["Overland_Zone"].ToString();
                    c.GW_City_Id = Convert.ToInt32(reader["Gw_City_Id"].ToString());
                }
                sqlcon.Close();
                return c;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up the zone_color entry for the given city id and returns null when there is none.
        /// </summary>
        public ColorZone getColorZoneByParentId(int city_id) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();
                command.CommandText = "select * from zone_color where city_id = '"+city_id+"' order by color_zone  ";
                SqlDataReader reader = command.ExecuteReader();
                ColorZone c = null;
                // Rows arrive in ascending color_zone order and each one replaces c, so with
                // several entries the one with the highest color_zone is returned. For example,
                // rows A and C give C.
                while (reader.Read())
                {
                    c = new ColorZone();
                    // City_Id is taken from the argument rather than the row. The filter
                    // guarantees the two are equal.
                    c.City_Id = city_id;
                    c.Shipment_Type_Id = Convert.ToInt32(reader["Shipment_Type_Id"].ToString());
                    c.Color_Zone = reader["color_zone"].ToString();
                }
                sqlcon.Close();
                return c;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true whenever the city's Overland_Zone is anything other than "T". A NULL column
        /// reads as empty text and also returns true.
        /// </summary>
        public bool IsOverlandCity(string CityId) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();
                command.CommandText = "select * from city  where city_id=@id";
                command.Parameters.AddWithValue("@id", CityId);
                SqlDataReader reader = command.ExecuteReader();
                City c = new City();
                // If no row matches, c keeps the Overland_Zone a new City starts with, and the
                // comparison below uses that value.
                while (reader.Read())
                {
                    c.CITY_ID = Convert.ToInt32(reader["CITY_ID"].ToString());
                    c.CITY_NAME = reader["CITY_NAME"].ToString();
                    c.Overland_Zone = reader["Overland_Zone"].ToString();
                }
                sqlcon.Close();
                if (c.Overland_Zone != "T")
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
        /// Resolves a city in two steps on one connection. First it reads the origin city's
        /// zone_name, then it picks a city from Overland_Zone for that origin zone and the
        /// requested ole_zone.
        /// </summary>
        public City GetZoneCity(string origin_city_id,string ole_zone) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();
                command.CommandText = "select zone_name from city where City_id = @origin_city_id;";
                command.Parameters.AddWithValue("@origin_city_id", ToSqlText(origin_city_id));
                SqlDataReader reader = command.ExecuteReader();
                string origin_zone = "";
                while (reader.Read())
                {
                    origin_zone = reader["zone_name"].ToString();
                }
                // The first reader must be closed before the same connection can run the second
                // query, because a connection holds one open reader unless MARS is enabled.
                reader.Close();

                // The command is reused, so @origin_city_id stays in the parameter collection and
                // is simply not referenced. With no ORDER BY, which row TOP 1 returns is not fixed
                // when several match.
                command.CommandText = "select top 1 city_id from Overland_Zone where origin_zone = @origin_zone and ole_zone = @ole_zone;";
                command.Parameters.AddWithValue("@origin_zone", origin_zone);
                command.Parameters.AddWithValue("@ole_zone", ToSqlText(ole_zone));
                SqlDataReader newreader = command.ExecuteReader();
                // Only CITY_ID is filled. If nothing matches, the returned City keeps its default
                // CITY_ID.
                City c = new City();
                while (newreader.Read())
                {
                    c.CITY_ID = Convert.ToInt32(newreader["CITY_ID"].ToString());
                }
                sqlcon.Close();
                return c;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Finds a city by its BARCODE column and returns its id, name and Zone_ID, with Zone_ID
        /// stored as text in ZONE.
        /// </summary>
        public City get_Origin(string Barcode) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();
                command.CommandText = "Select city_id,Zone_ID,city_name from city where BARCODE=@Barcode";
                command.Parameters.AddWithValue("@Barcode", ToSqlText(Barcode));
                SqlDataReader reader = command.ExecuteReader();
                City c = new City();
                while (reader.Read())
                {
                    c.CITY_ID = Convert.ToInt32(reader["CITY_ID"].ToString());
                    c.CITY_NAME = reader["CITY_NAME"].ToString();
                    c.ZONE = reader["Zone_ID"].ToString();
                }
                sqlcon.Close();
                return c;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }   

        public bool AddCityLUT() {
            try {
                SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);

                // The whole block runs only while city has no LUT column. It then adds LUT and
                // old_id and deletes every city row. Once the column exists, later calls change
                // nothing.
                String SQL = @"IF COL_LENGTH('city','LUT') IS NULL 
                                                        Begin 
                                                            ALTER TABLE city 
                                                            ADD LUT numeric(18,0),old_id numeric(9,0);
                                                            DELETE from city; 
                                                         End";
                sqlcon.Open();
                SqlCommand command = new SqlCommand(SQL, sqlcon);
                command.ExecuteNonQuery();
                sqlcon.Close();
                // The return value is false whether or not the schema changed, so it tells the
                // caller nothing.
                return false;

            } catch (Exception ex) {
                throw ex;
            }

        }

        /// <summary>
        /// Reports whether a table or view with this name exists in any schema, since
        /// INFORMATION_SCHEMA.TABLES lists both and the query does not filter by schema.
        /// </summary>
        public bool TableExits(string TableName) {
            try {
                SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);

                // The query always yields a single 0 or 1, so ExecuteScalar never returns null
                // here.
                String SQL = @"IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES 
                       WHERE TABLE_NAME=@TableName) SELECT 1 ELSE SELECT 0";
                sqlcon.Open();
                SqlCommand command = new SqlCommand(SQL, sqlcon);
                command.Parameters.AddWithValue("@TableName", ToSqlText(TableName));
                int t = Convert.ToInt32(command.ExecuteScalar());
                sqlcon.Close();
                if (t == 1)
                    return true;
                else
                    return false;
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a two-column table keyed by CITY_ID under the given name and returns true. If
        /// the name already exists, it does nothing and returns false.
        /// </summary>
        public bool CreateTable(string TableName) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();

            try {
                // TableExits opens and closes its own connection before this one is opened, so
                // only one connection is open at a time.
                if (TableExits(TableName) == false) { 
                    sqlcon.Open();
                    command.CommandText = "CREATE TABLE [dbo].[" + TableName + "] ([CITY_ID]   int NOT NULL,[old_ID]   int NOT NULL, PRIMARY KEY CLUSTERED ([CITY_ID] ASC));";
                    command.ExecuteReader();
                    sqlcon.Close();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes all listed cities with one IN statement.
        /// </summary>
        public void DeleteCities(List<CityforDelete> cities) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);

            SqlCommand command = sqlcon.CreateCommand();

            try {
                String SQL;

                SQL = "delete from City where City_id in (";
                // Each id is followed by a comma, and the last comma is stripped below. For ids 3
                // and 7 the text becomes "delete from City where City_id in (3,7);". With an empty
                // list, the Remove strips the opening parenthesis instead, and the statement fails
                // to parse, so the call throws.
                foreach (CityforDelete c in cities) {
                    SQL = SQL + c.City_Id + ",";                   
                }
                SQL = SQL.Remove(SQL.Length - 1);
                SQL = SQL + ");";
                command.CommandText = SQL;


                sqlcon.Open();
                command.ExecuteNonQuery();
                sqlcon.Close();
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Upserts each city into City by CITY_ID over one open connection. Each MERGE commits on
        /// its own, so a failure partway through leaves the earlier cities written.
        /// </summary>
        public void AddNewCity(List<City> cities) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();

            try {
                sqlcon.Open();

                // The parameters are created once, before the loop. Each pass only assigns new
                // values, so every name used in the MERGE text must be in this list.
                command.Parameters.Add("@city", typeof(int));
                command.Parameters.Add("@City_name", typeof(string));
                command.Parameters.Add("@country_id", typeof(int));
                command.Parameters.Add("@parent_id", typeof(int));
                command.Parameters.Add("@province_id", typeof(int));
                command.Parameters.Add("@date_created", typeof(DateTime));
                command.Parameters.Add("@date_modified", typeof(DateTime));
                command.Parameters.Add("@user_id", typeof(int));
                command.Parameters.Add("@olZone_id", typeof(int));
                command.Parameters.Add("@codzone_id", typeof(int));
                command.Parameters.Add("@lzone_id", typeof(int));
                command.Parameters.Add("@is_delete", typeof(int));
                command.Parameters.Add("@city_short_code", typeof(string));
                command.Parameters.Add("@mcity_id", typeof(int));
                command.Parameters.Add("@zone", typeof(string));
                command.Parameters.Add("@overland_zone", typeof(string));
                command.Parameters.Add("@province", typeof(string));
                command.Parameters.Add("@zone_name", typeof(string));
                command.Parameters.Add("@old_Id", typeof(int));
                command.Parameters.Add("@Status", typeof(string));


                foreach (City c in cities) {

                    // A matched city updates only LUT, name, parent, province, short code, lzone,
                    // overland zone, zone_name and status. Country, dates, user, old_id and the
                    // other columns keep their stored values. An unmatched city is inserted with
                    // all twenty columns. For example, if city 12 already exists, only the UPDATE
                    // branch runs.
                    command.CommandText = @"MERGE INTO City a USING (select '" + c.CITY_ID + @"' as City_Id) b ON (a.CITY_ID=b.City_Id) " + 
                                             @" WHEN MATCHED THEN " +
                                             @" UPDATE SET LUT = " + c.LUT + @",City_Name= @City_name,parent_id= " + c.Parent_Id + @",province_id= " + c.Province_Id + @",city_short_code= @city_short_code,lzone_id= '" + c.lZone_Id + @"',overland_zone= @overland_zone,zone_name= @zone_name,city_status= @Status" +
                                             @" WHEN NOT MATCHED THEN " +                                            
                                            @" insert (City_id,City_name,country_id,parent_id,province_id,date_created,date_modified,	user_id,olZone_id,	codzone_id,	lzone_id,	is_delete,	city_short_code,	mcity_id,	zone,	overland_zone,	province,	zone_name,old_Id,city_status) VALUES(@city,@City_name,@country_id,@parent_id,@province_id,@date_created,@date_modified,@user_id,@olZone_id,@codzone_id,@lzone_id,@is_delete,@city_short_code,@mcity_id,@zone,@overland_zone,@province,@zone_name,@old_id,@Status); ";

                    command.Parameters["@city"].Value = c.CITY_ID;
                    command.Parameters["@City_name"].Value = c.CITY_NAME;
                    command.Parameters["@country_id"].Value = c.Country_Id;
                    command.Parameters["@parent_id"].Value = c.Parent_Id;
                    command.Parameters["@province_id"].Value = c.Province_Id;
                    command.Parameters["@date_created"].Value = c.DateCreated;
                    command.Parameters["@date_modified"].Value = c.DateModified;
                    command.Parameters["@user_id"].Value = c.User_Id;
                    command.Parameters["@olZone_id"].Value = c.olZone_Id;
                    command.Parameters["@codzone_id"].Value = c.CodZone_Id;
                    command.Parameters["@lzone_id"].Value = c.lZone_Id;
                    command.Parameters["@is_delete"].Value = c.Is_Delete;
                    // The city's BARCODE is what ends up in city_short_code.
                    command.Parameters["@city_short_code"].Value = c.BARCODE;
                    command.Parameters["@mcity_id"].Value = c.mCity_Id;
                    command.Parameters["@zone"].Value = c.ZONE;
                    command.Parameters["@overland_zone"].Value = c.Overland_Zone;
                    command.Parameters["@province"].Value = c.Province;
                    command.Parameters["@zone_name"].Value = c.ZONE_Name;
                    command.Parameters["@old_id"].Value = c.Old_Id;
                    command.Parameters["@Status"].Value = c.Status;

                    command.ExecuteNonQuery();
                }
                sqlcon.Close();
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds city from the given list through a staging table and returns 1 if it did so, or
        /// 0 if City_Temp already held rows and nothing was changed.
        /// </summary>
        public int TempCityTable(List<City> cities) {
            int error = 0;
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();

            sqlcon.Open();
            // Creates City_Temp only when it is missing. Its columns mirror the city layout, so
            // that "select *" can later copy it across column for column.
            command.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'City_Temp')
                BEGIN
                        CREATE TABLE City_Temp
                        (
                        [City_id] INT NOT NULL primary key,
                        [City_name] VARCHAR(45) NOT NULL,
                        [country_id] INT NOT NULL,
                        [parent_id] INT NOT NULL,
                        [province_id] INT NOT NULL,
                        [date_created] DateTime NOT NULL,
                        [date_modified] DateTime NOT NULL,
                        [user_id] INT NOT NULL,
                        [olZone_id] INT NOT NULL,
                        [codzone_id] INT NOT NULL,
                        [lzone_id] INT NOT NULL,
                        [is_delete] TinyInt NOT NULL,
                        [city_short_code] VARCHAR(2) NOT NULL,
                        [mcity_id] INT NOT NULL,
                        [zone] NVarchar(1),
                        [overland_zone] NVarchar(1),
                        [province] NVarchar(1),
                        [zone_name] NVarchar(25),
                        [LUT] Numeric(18,0),
                        [old_id] Numeric(9,0),
                        [Gw_City_id] int,
                        [City_Status] NVarchar(10)
                        );
                END;";

            // Setup runs outside the try block, but its exceptions reach the caller the same way.
            command.ExecuteNonQuery();
            command.CommandText = "select count(*) from City_Temp;";

            // The load happens only when City_Temp is empty. This method never empties City_Temp,
            // so after one successful load, every later call returns 0 and leaves city untouched.
            if (int.Parse(command.ExecuteScalar().ToString()) == 0) {
                error = 1;
                try {
                    command.Parameters.Add("@city", typeof(int));
                    command.Parameters.Add("@City_name", typeof(string));
                    command.Parameters.Add("@country_id", typeof(int));
                    command.Parameters.Add("@parent_id", typeof(int));
                    command.Parameters.Add("@province_id", typeof(int));
                    command.Parameters.Add("@date_created", typeof(DateTime));
                    command.Parameters.Add("@date_modified", typeof(DateTime));
                    command.Parameters.Add("@user_id", typeof(int));
                    command.Parameters.Add("@olZone_id", typeof(int));
                    command.Parameters.Add("@codzone_id", typeof(int));
                    command.Parameters.Add("@lzone_id", typeof(int));
                    command.Parameters.Add("@is_delete", typeof(int));
                    command.Parameters.Add("@city_short_code", typeof(string));
                    command.Parameters.Add("@mcity_id", typeof(int));
                    command.Parameters.Add("@zone", typeof(string));
                    command.Parameters.Add("@overland_zone", typeof(string));
                    command.Parameters.Add("@province", typeof(string));
                    command.Parameters.Add("@zone_name", typeof(string));
                    command.Parameters.Add("@old_Id", typeof(int));
                    command.Parameters.Add("@Status", typeof(string));

                    // city_short_code is VARCHAR(2) here, so a BARCODE longer than two characters
                    // makes its insert fail. LUT and Gw_City_id are not supplied and stay NULL.
                    foreach (City c in cities) {
                        command.CommandText = "INSERT INTO City_Temp (City_id,City_name,country_id,parent_id,province_id,date_created,date_modified,	user_id,olZone_id,	codzone_id,	lzone_id,	is_delete,	city_short_code,	mcity_id,	zone,	overland_zone,	province,	zone_name,old_Id,city_status) VALUES(@city,@City_name,@country_id,@parent_id,@province_id,@date_created,@date_modified,@user_id,@olZone_id,@codzone_id,@lzone_id,@is_delete,@city_short_code,@mcity_id,@zone,@overland_zone,@province,@zone_name,@old_id,@Status); ";

                        command.Parameters["@city"].Value = c.CITY_ID;
                        command.Parameters["@City_name"].Value = c.CITY_NAME;
                        command.Parameters["@country_id"].Value = c.Country_Id;
                        command.Parameters["@parent_id"].Value = c.Parent_Id;
                        command.Parameters["@province_id"].Value = c.Province_Id;
                        command.Parameters["@date_created"].Value = c.DateCreated;
                        command.Parameters["@date_modified"].Value = c.DateModified;
                        command.Parameters["@user_id"].Value = c.User_Id;
                        command.Parameters["@olZone_id"].Value = c.olZone_Id;
                        command.Parameters["@codzone_id"].Value = c.CodZone_Id;
                        command.Parameters["@lzone_id"].Value = c.lZone_Id;
                        command.Parameters["@is_delete"].Value = c.Is_Delete;
                        command.Parameters["@city_short_code"].Value = c.BARCODE;
                        command.Parameters["@mcity_id"].Value = c.mCity_Id;
                        command.Parameters["@zone"].Value = c.ZONE;
                        command.Parameters["@overland_zone"].Value = c.Overland_Zone;
                        command.Parameters["@province"].Value = c.Province;
                        command.Parameters["@zone_name"].Value = c.ZONE_Name;
                        command.Parameters["@old_id"].Value = c.Old_Id;
                        command.Parameters["@Status"].Value = c.Status;

                        command.ExecuteNonQuery();
                    }

                    // Truncate runs only after every staging insert has succeeded. A failure
                    // partway through leaves city untouched but City_Temp partly filled, which
                    // blocks later loads.
                    command.CommandText = "Truncate table city;";
                    command.ExecuteNonQuery();

                    // The plain "select *" requires city to have exactly City_Temp's column count,
                    // order and compatible types.
                    command.CommandText = "insert into city select * from City_Temp;";
                    command.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    throw ex;
                }
            }
            sqlcon.Close();
            return error;
        }

        /// <summary>
        /// Repoints city ids in client, client_rate, client_rate_details, additional_kg_rates,
        /// users and booking_info. Any stored id equal to a city's old_id is replaced with that
        /// city's city_id.
        /// </summary>
        public void UpdateAllTableWithNewCity() {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);

            SqlCommand command = sqlcon.CreateCommand();

            try {
                sqlcon.Open();
                // For example, if a city row has old_id 40 and city_id 15, client rows with
                // city_id 40 become 15. The four listed ids are left as they are. The exclusion is
                // tested against the value before the update.
                command.CommandText = "update client set client.city_id=city.city_id from city where client.city_id=city.old_id and client.city_id not in (592,789,486,1017)";
                command.ExecuteNonQuery();

                // Each statement runs and commits separately, in this order. If one fails, the
                // tables before it are already remapped and the ones after it are not.
                command.CommandText = "update client_rate set client_rate.city_id=b.city_id from city b where client_rate.city_id=b.old_id and client_rate.city_id not in (592,789,486,1017)";
                command.ExecuteNonQuery();

                command.CommandText = "update client_rate_details set client_rate_details.city_id=b.city_id from city b where client_rate_details.city_id=b.old_id and client_rate_details.city_id not in (592,789,486,1017)";
                command.ExecuteNonQuery();

                command.CommandText = "update additional_kg_rates set additional_kg_rates.city_id=b.city_id from city b where additional_kg_rates.city_id=b.old_id and additional_kg_rates.city_id not in (592,789,486,1017)";
                command.ExecuteNonQuery();

                command.CommandText = "update users set users.city_id=b.city_id from city b where users.city_id=b.old_id and users.city_id not in (592,789,486,1017)";
                command.ExecuteNonQuery();

                // booking_info keeps the city in station_id, so that column is remapped instead of
                // city_id.
                command.CommandText = "update booking_info set booking_info.station_id=b.city_id from city b where booking_info.station_id=b.old_id and booking_info.station_id not in (592,789,486,1017)";
                command.ExecuteNonQuery();

                // Running this again can move ids a second time if a new city_id equals some other
                // city's old_id, so each run acts on whatever values are currently stored.
                sqlcon.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Returns the highest LUT in city, or 0 when the table is empty or every LUT is NULL,
        /// thanks to ISNULL.
        /// </summary>
        public long getMaxLUT() {

            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try {
                sqlcon.Open();

                command.CommandText = "select ISNULL(MAX(lut), 0) from city";
                SqlDataReader reader = command.ExecuteReader();
                long maxLut = 0;
                while (reader.Read()) {
                    // MAX over a numeric(18,0) column comes back as a decimal, and Convert.ToInt64
                    // turns it into the long returned.
                    maxLut = Convert.ToInt64(reader[0]);
                }
                reader.Close();
                sqlcon.Close();
                return maxLut;
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Upserts color zones, keyed on the pair of city id and client id, over one open
        /// connection.
        /// </summary>
        public void UpdateColorZone(List<ColorZone> cities) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();

            try {
                sqlcon.Open();

                command.Parameters.Add("@ship_id", typeof(int));
                command.Parameters.Add("@city", typeof(int));
                command.Parameters.Add("@date_created", typeof(DateTime));
                command.Parameters.Add("@date_modified", typeof(DateTime));
                command.Parameters.Add("@user_id", typeof(int));
                command.Parameters.Add("@is_delete", typeof(int));
                command.Parameters.Add("@zone", typeof(string));
                command.Parameters.Add("@client", typeof(string));


                foreach (ColorZone c in cities) {

                    // A match changes only Color_Zone. A miss inserts the full row with shipment
                    // type, user, dates and delete flag. For example, city 5 with client "A"
                    // updates the existing row, while city 5 with client "B" inserts a second row.
                    command.CommandText = @"MERGE INTO zone_color a USING (select '" + c.City_Id + @"' as City_Id,@client AS Client) b ON (a.CITY_ID=b.City_Id and a.Client_Id=b.Client) " +
                                             @" WHEN MATCHED THEN " +
                                             @" UPDATE SET Color_Zone = @zone" +
                                             @" WHEN NOT MATCHED THEN " +
                                            @" insert (shipment_type_id, city_id, client_id, user_id, date_created, date_modified, is_delete, color_zone) VALUES(@ship_id, @city, @client, @user_id, @date_created, @date_modified, @is_delete, @zone); ";

                    command.Parameters["@ship_id"].Value = c.Shipment_Type_Id;
                    command.Parameters["@city"].Value = c.City_Id;
                    command.Parameters["@client"].Value = c.Client_Id;
                    command.Parameters["@user_id"].Value = c.User_Id;
                    command.Parameters["@date_created"].Value = c.Date_Created;
                    command.Parameters["@date_modified"].Value = c.Date_Modified;
                    command.Parameters["@is_delete"].Value = c.is_delete;
                    command.Parameters["@zone"].Value = c.Color_Zone;

                    command.ExecuteNonQuery();
                }
                sqlcon.Close();
            } catch (Exception ex) {
                throw ex;
            }

        }

        #region DRAVARIO cities

        /// <summary>
        /// Upserts DRAVARIO countries keyed on Country_Code and returns whether the last MERGE
        /// touched a row.
        /// </summary>
        public bool UpdateDRAVARIOCountry( List<DRAVARIOCountry> bks)
        {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            int rowsAffected = 0;
            try
            {
                sqlcon.Open();

                foreach (DRAVARIOCountry b in bks)
                {
                    // AddWithValue appends a new parameter on each pass, so the collection is
                    // cleared first. Otherwise the second country would hit duplicate parameter
                    // names.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Country_Code", ToSqlText(b.Country_Code));
                    command.Parameters.AddWithValue("@Country_Name", ToSqlText(b.Country_Name));
                    command.Parameters.AddWithValue("@HasZipCode", ToSqlText(b.HasZipCode));
                    command.Parameters.AddWithValue("@Country_Id", ToSqlText(b.Country_Id));
                    command.Parameters.AddWithValue("@Country_Zone", ToSqlText(b.Country_Zone));
                    command.CommandText = @"MERGE INTO country_dravario a USING (select @Country_Code as CountryCode) b ON (a.Country_Code=b.CountryCode) " +
                                @" WHEN MATCHED THEN " +
                                @" UPDATE SET HasZipCode = @HasZipCode,country_id = @Country_Id, country_zone = @Country_Zone " +
                                @" WHEN NOT MATCHED THEN " +
                               @" INSERT (country_code, country_name, HasZipCode, country_id, country_zone) " +
                               @" values(@Country_Code,@Country_Name,@HasZipCode,@Country_Id,@Country_Zone);";

                    // rowsAffected keeps only the last row's count, so the result reflects the final country
                    // alone; an empty list returns false.
                    rowsAffected = command.ExecuteNonQuery();
                }
                sqlcon.Close();
                if (rowsAffected > 0)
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
        /// Inserts DRAVARIO cities into the country table using multi-row VALUES statements of at
        /// most 1000 rows, the limit T-SQL sets on one VALUES list.
        /// </summary>
        public void AddNewCityDRAVARIO(List<DRAVARIOCity> cities) {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();

            try {
                sqlcon.Open();
                String SQL ="insert into country (country_code, country_name, state_code, state, city_name, city_code, short_zip, zip_long) values";
                int k = 1;
                foreach(DRAVARIOCity c in cities) {
                    // k counts from 1, and every thousandth city closes the statement without a
                    // trailing comma and sends it. For example, 2500 cities go out at k=1000 and
                    // k=2000, and the remaining 500 are sent after the loop.
                    if (k%1000==0) {
                        SQL = SQL + @"('" + EscapeSql(c.Country_Code) + @"','" + EscapeSql(c.Country_Name) + @"','" + EscapeSql(c.State_Code) + @"','" + EscapeSql(c.State) + @"','" + EscapeSql(c.City_Name) + @"','" + EscapeSql(c.City_Code) + @"','" + EscapeSql(c.Short_Zip) + @"','" + EscapeSql(c.Long_Zip) + @"')";
                        command.CommandText = SQL;
                        command.ExecuteNonQuery();
                        SQL = "insert into country (country_code, country_name, state_code, state, city_name, city_code, short_zip, zip_long) values";
                    }
                    else
                        SQL = SQL + @"('" + EscapeSql(c.Country_Code) + @"','" + EscapeSql(c.Country_Name) + @"','" + EscapeSql(c.State_Code) + @"','" + EscapeSql(c.State) + @"','" + EscapeSql(c.City_Name) + @"','" + EscapeSql(c.City_Code) + @"','" + EscapeSql(c.Short_Zip) + @"','" + EscapeSql(c.Long_Zip) + @"'),";
                    k = k + 1;
                  }

                // The trailing comma marks rows still waiting to be sent. When the count is an
                // exact multiple of 1000, or the list is empty, the text ends with "values", and
                // nothing more is executed.
                if (SQL.EndsWith(","))
                {
                    SQL = SQL.Remove(SQL.Length - 1);
                    command.CommandText = SQL;
                    command.ExecuteNonQuery();
                }
                sqlcon.Close();
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        #endregion
               
        #region Province

        /// <summary>
        /// Upserts provinces keyed on Province_Id. Missing text fields are stored as empty strings
        /// rather than NULL.
        /// </summary>
        public void AddNewProvince(List<Province> lst)
        {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();

            try
            {
                sqlcon.Open();

                command.Parameters.Add("@province_id", typeof(int));
                command.Parameters.Add("@Province_Name", typeof(string));
                command.Parameters.Add("@Province_Short_Name", typeof(string));                
                command.Parameters.Add("@Province_Code", typeof(string));
                command.Parameters.Add("@province_Address", typeof(string));


                foreach (Province c in lst)
                {

                    // A match rewrites the name, short name, code and address. A miss inserts the
                    // id with those four fields.
                    command.CommandText = @"MERGE INTO Province a USING (select '" + c.Province_Id + @"' as Province_Id) b ON (a.Province_Id=b.Province_Id) " +
                                             @" WHEN MATCHED THEN " +
                                             @" UPDATE SET Province_Name= @Province_Name ,Province_Short_Name= @Province_Short_Name ,Province_Code= @Province_Code ,Province_Address= @province_Address " +
                             @" WHEN NOT MATCHED THEN " +
                                            @" insert (province_id, province_name, province_short_name, province_code, province_Address) VALUES(@province_id, @province_name, @province_short_name, @province_code, @province_Address); ";

                    command.Parameters["@province_id"].Value = c.Province_Id;
                    command.Parameters["@Province_Name"].Value = string.IsNullOrEmpty(c.Province_Name) ? "" : c.Province_Name;
                    command.Parameters["@Province_Short_Name"].Value = string.IsNullOrEmpty(c.Province_Short_Name) ? "" : c.Province_Short_Name;
                    command.Parameters["@Province_Code"].Value = string.IsNullOrEmpty(c.Province_Code) ? "" : c.Province_Code;
                    command.Parameters["@province_Address"].Value = string.IsNullOrEmpty(c.Province_Address) ? "" : c.Province_Address;
                    
                    command.ExecuteNonQuery();
                }
                sqlcon.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Overland Zone
        /// <summary>
        /// Returns the highest LUT in Overland_Zone, or 0 when there is none, in the same way
        /// getMaxLUT does for city.
        /// </summary>
        public long getOverlandZoneMaxLUT()
        {

            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            try
            {
                sqlcon.Open();

                command.CommandText = "select ISNULL(MAX(lut), 0) from Overland_Zone";
                SqlDataReader reader = command.ExecuteReader();
                long maxLut = 0;
                while (reader.Read())
                {
                    maxLut = Convert.ToInt64(reader[0]);
                }
                reader.Close();
                sqlcon.Close();
                return maxLut;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Upserts overland-zone rows and returns whether the last MERGE touched a row.
        /// </summary>
        public bool UpdateNewOverlandZones(List<OverlandZone> bks)
        {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            int rowsAffected = 0;
            try
            {
                sqlcon.Open();

                foreach (OverlandZone b in bks)
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Origin_Zone", ToSqlText(b.Origin_Zone));
                    command.Parameters.AddWithValue("@City_Id", ToSqlText(b.City_Id));
                    command.Parameters.AddWithValue("@City_Name", ToSqlText(b.City_Name));
                    command.Parameters.AddWithValue("@Ole_Zone", ToSqlText(b.Ole_Zone));
                    command.Parameters.AddWithValue("@Via", ToSqlText(b.Via));
                    command.Parameters.AddWithValue("@Lut", ToSqlText(b.Lut));
                    // A row is identified by Origin_Zone, City_Id and Via together. The UPDATE
                    // reassigns those three to the same values and refreshes City_Name, Ole_Zone
                    // and lut. For example, the same origin and city reached via a different Via
                    // insert a new row.
                    command.CommandText = @"MERGE INTO Overland_Zone a USING (select @Origin_Zone as Origin_Zone,@City_Id as City_Id,@Via as Via) b ON (a.Origin_Zone=b.Origin_Zone and a.City_Id = b.City_Id and a.Via = b.Via) " +
                                @" WHEN MATCHED THEN " +
                                @" UPDATE SET City_Id = @City_Id,City_Name = @City_Name, Ole_Zone = @Ole_Zone, Via = @Via, lut = @Lut " +
                                @" WHEN NOT MATCHED THEN " +
                               @" INSERT (Origin_Zone, City_Id, City_Name, Ole_Zone, Via, Lut) " +
                               @" values(@Origin_Zone,@City_Id,@City_Name,@Ole_Zone,@Via, @Lut);";

                    rowsAffected = command.ExecuteNonQuery();
                }
                sqlcon.Close();
                if (rowsAffected > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Writes each city's GW_City_Id onto the existing city row and returns whether the last
        /// city matched.
        /// </summary>
        public bool UpdateCityListWithNorroBexIDs( List<City> list)
        {
            SqlConnection sqlcon = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = sqlcon.CreateCommand();
            int rowsAffected = 0;
            try
            {
                sqlcon.Open();

                foreach (City b in list)
                {
                    // The MERGE has no NOT MATCHED branch, so an id missing from city inserts
                    // nothing and gives a count of 0. NULLIF stores NULL when the gateway id
                    // renders as empty text.
                    String SQl = @"MERGE INTO city a USING (select '" + b.CITY_ID + @"' as city_Id) b ON (a.city_Id=b.city_Id)" + @" WHEN MATCHED THEN " +
                                @" UPDATE SET Gw_City_Id= NULLIF('" + b.GW_City_Id + @"','');";
                           
                    command.CommandText = SQl;
                    rowsAffected = command.ExecuteNonQuery();
                }
                sqlcon.Close();
                if (rowsAffected > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>The station a city's cash is closed under: its parent city.</summary>
        public int getScurityClosingIdbyCityID(short city_id) {
            // Both using blocks dispose the command and connection even when the query throws,
            // unlike the methods above.
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
            using (SqlCommand cmd = new SqlCommand("select parent_id from city where city_id = @id", con)) {
                cmd.Parameters.AddWithValue("@id", city_id);
                con.Open();
                // ExecuteScalar returns null when no city matches, and ?? turns that into 0. A
                // NULL parent_id comes back as DBNull instead, which ?? does not replace, so
                // Convert.ToInt32 throws.
                return Convert.ToInt32(cmd.ExecuteScalar() ?? 0);
            }
        }
    }

}
