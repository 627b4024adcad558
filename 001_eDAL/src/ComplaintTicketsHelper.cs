/*
 * Keeps the complaint-ticket lookup lists, the tickets raised at the branch and CN booking lookups
 * in the local SQL Server database, and fetches JSON from the ticket API. Downloaded lists come in
 * through the Update methods, which empty a table and refill it. Issue types are the exception:
 * Trunc_Issue_Types empties them once, then UpdateIssueTypes fills them one nature at a time.
 * Screens read the lists back through the Get methods. AddTicket stores a ticket at Sync 0,
 * GetTicketsLogs lists the unsent ones and UpdateTicketsSync sets them to 1 after upload. Every
 * database method opens and disposes its own connection from GlobalVariables.connString.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Dapper;
using Newtonsoft.Json;

namespace eDAL
{
    /// <summary>
    /// Complaint tickets: the nature, issue, service and priority types that Update System downloads
    /// (tables Complaint_*, created by BookingHelper.CreateCourierTable), the tickets raised at this
    /// branch (Complaint_Tickets, uploaded while Sync = 0) and the booking details of a CN.
    /// </summary>
    public class ComplaintTicketsHelper
    {
        /// <summary>GET the address and read its JSON body as T (the ticket API answers one object).</summary>
        public T LFSDataDownload<T>(string url)
        {
            // WebRequest.Create picks the request type by scheme, so this cast holds for http and
            // https addresses. A null or malformed url already fails in the Uri constructor.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            request.Method = "GET";
            request.Accept = "text/json";
            // GetResponse throws a WebException on an error status, so a failed call reaches the
            // caller as an exception, not as a default T.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
        }

        /// <summary>
        /// A null response or null data list leaves the stored natures as they are, so a failed
        /// download does not empty the table.
        /// </summary>
        public void UpdateNatureTypes(LFSApiResponse natures)
        {
            if (natures?.data == null) return;
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
            {
                // Emptying first makes the table a copy of the latest download, so a nature
                // dropped centrally disappears here too.
                con.Execute("TRUNCATE TABLE Complaint_Nature_Types");
                // Dapper runs this insert once for each element of data, binding that element's
                // Value and Text.
                con.Execute("INSERT INTO Complaint_Nature_Types (value, text) VALUES (@Value, @Text)", natures.data);
            }
        }

        public List<Issuenature> Issuenaturelist()
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.Query<Issuenature>("SELECT value, text AS Text FROM Complaint_Nature_Types ORDER BY value").ToList();
        }

        /// <summary>
        /// Clears the issue types of every nature at once. It must run before a round of
        /// UpdateIssueTypes calls, because those only insert, so a second download would otherwise
        /// duplicate each issue.
        /// </summary>
        public void Trunc_Issue_Types()
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                con.Execute("TRUNCATE TABLE Complaint_Issue_types");
        }

        /// <summary>
        /// Each issue row is tagged with the nature it was downloaded for; GetIssueTypes and the
        /// ticket list both join on that nature id.
        /// </summary>
        public void UpdateIssueTypes(int natureId, LFSApiResponse issues)
        {
            if (issues?.data == null) return;
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                con.Execute("INSERT INTO Complaint_Issue_types (value, text, remarks, nature_type_id) VALUES (@Value, @Text, @Remarks, @natureId)",
                    issues.data.Select(d => new { d.Value, d.Text, d.Remarks, natureId }));
        }

        /// <summary>Issue types of one nature; the NCHAR text comes back padded, so it is trimmed.</summary>
        public List<Issuetypes> GetIssueTypes(int natureId)
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.Query<Issuetypes>("SELECT value, RTRIM(text) AS Text FROM Complaint_Issue_types WHERE nature_type_id = @natureId ORDER BY value", new { natureId }).ToList();
        }

        /// <summary>
        /// Service and priority types arrive in the same DropdownDataModel shape, so both share
        /// ReplaceTypes and GetTypes and differ only in the table name.
        /// </summary>
        public void UpdateComplaintServiceTypes(List<DropdownDataModel> types) => ReplaceTypes("Complaint_Service_Types", types);

        public void UpdateComplaintPriorityTypes(List<DropdownDataModel> types) => ReplaceTypes("Complaint_Priority", types);

        public List<DropdownDataModel> GetServiceTypes() => GetTypes("Complaint_Service_Types");

        public List<DropdownDataModel> GetPriorityTypes() => GetTypes("Complaint_Priority");

        /// <summary>
        /// A null list leaves the table alone, but an empty list truncates it and inserts nothing,
        /// which leaves no choices.
        /// </summary>
        private static void ReplaceTypes(string table, List<DropdownDataModel> types)
        {
            if (types == null) return;
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
            {
                // The table name is joined into the SQL text because a table cannot be a
                // parameter; the only callers pass the two fixed names above.
                con.Execute("TRUNCATE TABLE " + table);
                // IsActive is written to is_active as 1 or 0, which is the column GetTypes filters
                // on.
                con.Execute("INSERT INTO " + table + " (value, text, is_active) VALUES (@Id, @Name, @Active)",
                    types.Select(t => new { t.Id, t.Name, Active = t.IsActive ? 1 : 0 }));
            }
        }

        /// <summary>
        /// Returns only active rows and aliases value and text back to Id and Name, so the model
        /// reads back the way it was written; IsActive is not selected and keeps its default.
        /// </summary>
        private static List<DropdownDataModel> GetTypes(string table)
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.Query<DropdownDataModel>("SELECT value AS Id, text AS Name FROM " + table + " WHERE is_active = 1 ORDER BY value").ToList();
        }

        /// <summary>
        /// Booking details of a CN from booking_info, for the tracking report and a new ticket. An
        /// unknown CN gives an empty booking (CN null).
        /// </summary>
        public ComplaintTicketBooking GetOnlineTrackingCnDetail(string cn)
        {
            // Created before the query so that an unknown CN returns this empty object rather than
            // null.
            ComplaintTicketBooking booking = new ComplaintTicketBooking();
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
            using (SqlCommand cmd = new SqlCommand(@"SELECT TOP 1 CN_NUMBER, station_id, dest_city_id, Book_date, weight, pcs, name_from, mobile_From, add_From,
                name_to, mobile_To, add_To, shipment_type_id FROM booking_info WHERE CN_NUMBER = @cn", con))
            {
                // A null CN is sent as an empty string rather than as a null parameter value.
                cmd.Parameters.AddWithValue("@cn", cn ?? "");
                con.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    // With no row the empty booking is returned, and the using blocks still close
                    // the reader, the command and the connection.
                    if (!rd.Read()) return booking;
                    // ToString on a DBNull column gives "", so missing text fields come back empty
                    // instead of failing.
                    booking.CN = rd["CN_NUMBER"].ToString();
                    booking.originId = rd["station_id"].ToString();
                    booking.destinationId = rd["dest_city_id"].ToString();
                    // A null Book_date becomes ""; any other date is written as day-month-year
                    // with dashes and no time.
                    booking.BookingDate = rd["Book_date"] == DBNull.Value ? "" : Convert.ToDateTime(rd["Book_date"]).ToString("dd-MM-yyyy");
                    booking.Weight = rd["weight"].ToString();
                    booking.Pieces = rd["pcs"].ToString();
                    booking.Shipper = rd["name_from"].ToString();
                    booking.ShipperContact = rd["mobile_From"].ToString();
                    booking.ShipperAddress = rd["add_From"].ToString();
                    booking.Consignee = rd["name_to"].ToString();
                    booking.ConsigneeContact = rd["mobile_To"].ToString();
                    booking.ConsigneeAddress = rd["add_To"].ToString();
                    // The shipment type is numeric, so a null becomes 0.
                    booking.shipment_type_id = rd["shipment_type_id"] == DBNull.Value ? 0 : Convert.ToInt32(rd["shipment_type_id"]);
                }
            }
            return booking;
        }

        /// <summary>Stores a new ticket (not yet uploaded) and returns its id.</summary>
        public int AddTicket(TicketsLogModel t)
        {
            // One batch inserts the ticket with API_resp 0, Sync 0 and the server's current time,
            // then SCOPE_IDENTITY returns the new Id from the same scope.
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.ExecuteScalar<int>(@"INSERT INTO Complaint_Tickets (CN_Number, Origin_Id, Destination_Id, Complainant_Name, Complainant_Contact, Content, Priority,
                    Service_Type, Issue_Nature, Complaint_City_Id, Comments, Is_Visible, Request_Body, API_resp, Issue_Type, Request_Date, Sync, Express_id)
                    VALUES (@CN_Number, @Origin_id, @Destination_Id, @Complainant_Name, @Complainant_Contact, @Content, @Priority,
                    @Service_Type, @Issue_Nature, @Complaint_City_Id, @Comments, @Is_Visible, @Request_Body, 0, @Issue_Type, GETDATE(), 0, @Express_Id);
                    SELECT CAST(SCOPE_IDENTITY() AS INT);", t);
        }

        /// <summary>Tickets raised between the filter's dates, with the names of their types.</summary>
        public DataTable GetTickets(ComplaintTicketsStatus filter)
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
            {
                DataTable dt = new DataTable("ComplaintTickets");
                // The left joins keep tickets whose codes have no lookup row, showing null names
                // for them. Issues join on nature and issue value together because issue values
                // are stored per nature. CONVERT to DATE drops the time, so a ticket raised late
                // on dateTo is still in range.
                dt.Load(con.ExecuteReader(@"SELECT t.Id, t.CN_Number, t.Request_Date, n.text AS Nature, RTRIM(i.text) AS Issue, s.text AS Service, p.text AS Priority,
                    t.Complainant_Name, t.Complainant_Contact, t.Content, t.Comments, IIF(t.Sync = 1, 'Uploaded', 'Pending') AS Upload
                    FROM Complaint_Tickets t
                    LEFT JOIN Complaint_Nature_Types n ON t.Issue_Nature = n.value
                    LEFT JOIN Complaint_Issue_types i ON t.Issue_Nature = i.nature_type_id AND t.Issue_Type = i.value
                    LEFT JOIN Complaint_Service_Types s ON t.Service_Type = s.value
                    LEFT JOIN Complaint_Priority p ON t.Priority = p.value
                    WHERE CONVERT(DATE, t.Request_Date) BETWEEN @dateFrom AND @dateTo ORDER BY t.Id DESC", new { filter.dateFrom, filter.dateTo }));
                return dt;
            }
        }

        /// <summary>The branch's tickets not yet uploaded.</summary>
        public List<TicketsLogModel> GetTicketsLogs(int expressId)
        {
            // Lists only this express centre's tickets still at Sync 0. The aliases match
            // TicketsLogModel's property spelling, and style 20 turns Request_Date into yyyy-mm-dd
            // hh:mi:ss text.
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                return con.Query<TicketsLogModel>(@"SELECT Id, CN_Number, Origin_Id AS Origin_id, Destination_Id, Complainant_Name, Complainant_Contact, Content, Priority,
                    Service_Type, Issue_Nature, Complaint_City_Id, Comments, Is_Visible, API_resp, Issue_Type, Request_Body, resp_msg AS Resp_msg, Express_id AS Express_Id,
                    CONVERT(NVARCHAR, Request_Date, 20) AS Request_Date
                    FROM Complaint_Tickets WHERE Sync = 0 AND Express_id = @expressId", new { expressId }).ToList();
        }

        /// <summary>Marks the uploaded tickets (comma-separated ids) as synced.</summary>
        public void UpdateTicketsSync(string ids)
        {
            // Skips empty entries and trims spaces, so "3, 5,,7" gives 3, 5 and 7. A non-numeric
            // entry throws before any row changes, and null input gives an empty array.
            int[] idList = (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToInt32(x.Trim())).ToArray();
            // Dapper expands IN @idList into one parameter per id.
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
                con.Execute("UPDATE Complaint_Tickets SET Sync = 1 WHERE Id IN @idList", new { idList });
        }
    }
}
