/*
 * Checks user credentials against the database and refreshes the local courier table from a remote
 * portal. getLogin returns the matching user's row joined with city and zone data.
 * API_UpdateCourier first probes the portal, then posts to the host it resolved to, and replaces
 * all COURIER rows with the returned list inside one transaction. Both methods open their own
 * connection and dispose it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;




namespace eDAL
{
   public class Login
    {
        /// <summary>
        /// These backing fields are only ever written through the setters below; neither method in
        /// this class reads them.
        /// </summary>
        private string _UserName;
        private string _Password;
        private bool _LastLogin;
        private int _RoleId;

        public string UserName
        {
            set
            {
                _UserName = value;
            }
        }
        public string Password
        {
            set
            {
                _Password = value;
            }
        }

        public int RoleId
        {
            set
            {
                _RoleId = value;
            }
        }

        public bool LastLogin
        {
            set
            {
                _LastLogin = value;
            }
        }



        /// <summary>
        /// Returns an empty table when no active user matches, so callers must check the row count
        /// rather than catch an error.
        /// </summary>
        public DataTable getLogin(string UserName, string Password)
        {
                SqlConnection Connection = new SqlConnection(GlobalVariables.connString);
                SqlCommand Command = Connection.CreateCommand();
            try
            {

            Connection.Open();

            // The LEFT JOINs keep a user whose city has no city or zone_color row, with those
            // columns null; a city with several zone_color rows yields one row per match.
            Command.CommandText = "select u.user_id,u.user_employee_no, c.city_id,c.zone_name,c.city_name,city_short_code as barcode,zone,lzone_id, u.express_id, u.Express_Name,u.Express_Type_Id, province, z.color_zone \r\n                from users u\r\n                LEFT JOIN city c on c.City_id = u.city_id\r\n                LEFT JOIN zone_color  z  on z.city_id = u.city_id\r\n                where u.user_name=@user_name And u.user_password=@user_password  AND u.inactive != 1";
            // A null argument is sent as DBNull, and a comparison with NULL is never true, so no
            // row comes back.
            Command.Parameters.AddWithValue("@user_name", (object)UserName ?? DBNull.Value);
            Command.Parameters.AddWithValue("@user_password", (object)Password ?? DBNull.Value);
                                
            SqlDataReader dr = Command.ExecuteReader();
            DataTable dt = new DataTable();
            dt.Load(dr);
                return dt;

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success and on a rethrown error, so the connection is released either
                // way.
                Connection.Dispose();
            }
        }

        /// <summary>
        /// Returns true only when both HTTP calls succeed and the database replace commits; any
        /// exception, including one from the database, is swallowed into false.
        /// </summary>
        public async Task<bool> API_UpdateCourier(int station_ID)
        {
            SqlConnection Connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand Command = Connection.CreateCommand();
            HttpClient client = new HttpClient();

            try
            {

                var request = client.GetAsync("https://courier-portal.example").Result;
                if (request.IsSuccessStatusCode)
                {
                    // Uses the host of the final request URI, so if the probe was redirected, the
                    // post goes to the redirected host.
                    string apiURL = request.RequestMessage.RequestUri.Host;
                    // The station id is sent as the JSON request body, not in the query string,
                    // which ends at the equals sign.
                    var response = await client.PostAsJsonAsync("https://" + apiURL + "/courier/api/Compaign/UpdateCourier?stationID=", station_ID);
                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();
                        var couriers = JsonConvert.DeserializeObject<List<Couriers>>(result);
                        Connection.Open();
                        // TRUNCATE and INSERT share this transaction, so the table is emptied only
                        // if the commit below is reached.
                        SqlTransaction transaction = Connection.BeginTransaction();
                        Command.Transaction = transaction;
                        Command.CommandText = " TRUNCATE TABLE COURIER  ";
                        Command.ExecuteNonQuery();
                        string Query = " INSERT INTO COURIER(COUR_ID,COUR_NAME,LAST_UPDATED,STATION_ID) VALUES";
                        int index = 0;
                        foreach (var item in couriers)
                        {
                            // Each row gets its own numbered parameter for the name, such as
                            // @cour_name0 and @cour_name1 for two couriers, while the id and
                            // station values are written into the SQL text.
                            Query += " (" + item.COUR_ID + ",@cour_name" + index + ",GETDATE()," + item.STATION_ID + "),";
                            Command.Parameters.AddWithValue("@cour_name" + index, (object)item.COUR_NAME ?? DBNull.Value);
                            index++;
                        }
                        // Removes the trailing comma left by the last row so the VALUES list
                        // parses.
                        Query = Query.TrimEnd(',');
                        Command.CommandText = Query;
                        Command.ExecuteNonQuery();
                        transaction.Commit();
                        client.Dispose();
                        return true;
                    }
                    else
                    {
                        client.Dispose();
                        return false;
                    }
                }
                else
                {
                    client.Dispose();
                    return false;
                }
            }
            catch (Exception)
            {
                client.Dispose();
                return false;
            }
            finally
            {
                Connection.Dispose();
            }
        }
 
    }
}
