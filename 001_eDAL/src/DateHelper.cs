/*
 * Maintains an ActivityDateLogs table that holds at most one activity date and a closed flag.
 * CreateTable creates the table if it is missing. Insert replaces the contents with a single open
 * row. Update marks rows closed, and Select reads the first row back as a DateHelperModel. Every
 * method opens the static connection itself and closes it before returning or rethrowing.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dapper;
using System.Net.Http;
using System.Net.Http.Headers;

namespace eDAL
{
    /// <summary>
    /// One shared connection and HTTP client serve every method, so calls must not overlap: a
    /// second OpenAsync on an already open connection throws and is swallowed (Update passes it on).
    /// </summary>
    public static class DateHelper
    {
        static SqlConnection con;
        static HttpClient client;
        /// <summary>
        /// Runs once. The connection string is read a single time, and the five-minute timeout
        /// covers both GET calls in Insert.
        /// </summary>
        static DateHelper()
        {
            con = new SqlConnection(GlobalVariables.connString);
            client = new HttpClient();
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.Timeout = TimeSpan.FromMinutes(5);
        }

        public static async Task CreateTable()
        {
            try
            {
                await con.OpenAsync();
                // IF NOT EXISTS makes repeated calls harmless, because an existing table is left
                // untouched.
                string query = @"IF NOT EXISTS
                                       (SELECT [name] 
                                          FROM sys.tables
	                                      where [name] = 'ActivityDateLogs')
                                        BEGIN
                                            CREATE TABLE [ActivityDateLogs]
                                            (
	                                            [Id] INT primary key identity(1,1), 
                                                [ActivityDate] DATETIME not NULL, 
										        [IsClosed] bit not null
                                            );
                                        END;";
                await con.ExecuteAsync(query);
                con.Close();
            }
            catch (SqlException)
            {
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                return;
            }
        }

        public static async Task Insert(DateTime? dt = null)
        {
            try
            {
                await con.OpenAsync();
                string query = "select count(*) as [Count] from ActivityDateLogs";
                var tResult = await con.QueryFirstOrDefaultAsync<int>(query);
                int count = tResult;

                // Only an empty table triggers the fetch, and the fetched or clock value then
                // overwrites any dt the caller passed. For example, Insert(d) on an empty table
                // ignores d.
                if (count <= 0)
                {
                    try
                    {
                        var result = await client.GetAsync("https://courierweb.example");
                        HttpResponseMessage response = result;
                        // The host is taken from the request behind the response, which after a
                        // redirect is the final one, so the date endpoint is called on that host.
                        var host = response.RequestMessage.RequestUri.Host;
                        result = await client.GetAsync("https://"+host+"/Svc/api/ServiceLocations/GetDateTime");
                        response = result;
                        if (response.IsSuccessStatusCode)
                        {
                            var tRes = await response.Content.ReadAsAsync<DateTime>();
                            dt = tRes;
                        }
                        else
                        {
                            // Both a non-success status and any exception fall back to the local
                            // clock, so an empty table always gets a row.
                            dt = DateTime.Now;
                        }
                    }
                    catch (Exception ex)
                    {
                        dt = DateTime.Now;
                    }
                }
                // dt is null only when the table already has a row and no argument was given; in
                // that case nothing is written.
                if (dt != null)
                {
                    // TRUNCATE then INSERT keeps exactly one row. It also resets the identity, so
                    // the new row gets Id 1 with IsClosed 0.
                    string q = @"truncate table ActivityDateLogs;
                                             insert into ActivityDateLogs values(@dt,0);";
                    await con.ExecuteAsync(q, new { dt = dt.Value });
                }
                con.Close();
            }
            catch (SqlException)
            {
                con.Close();
                throw;
            }
            catch (Exception ex)
            {
                con.Close();
                return;
            }
        }

        public static async Task Update()
        {
            try
            {
                await con.OpenAsync();
                // Identity ids start at 1, so Id > 0 matches every row.
                string q = "update ActivityDateLogs set IsClosed = 1 where Id > 0;";
                await con.ExecuteAsync(q);
                con.Close();
            }
            catch (SqlException)
            {
                con.Close();
                throw;
            }
            catch (Exception ex)
            {
                con.Close();
                throw;
            }
        }

        public static async Task<DateHelperModel> Select()
        {
            try
            {
                await con.OpenAsync();
                string query = "select top 1 * from ActivityDateLogs;";
                // Returns null when the table is empty. Because errors also return null, callers
                // cannot tell an empty table from a failure.
                var tRes = await con.QueryFirstOrDefaultAsync<DateHelperModel>(query);
                DateHelperModel dateVal = tRes;
                con.Close();
                return dateVal;
            }
            catch (SqlException)
            {
                con.Close();
                return null;
            }
            catch (Exception ex)
            {
                con.Close();
                return null;
            }
        }
    }
}
