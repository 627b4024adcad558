/*
 * Holds connection strings read from configuration when the class is first used, plus helpers
 * around the local database. ListToDataTable shapes a typed list into a DataTable by its public
 * properties. GetDataTableByQry and InserRecord each open their own connection on connString and
 * dispose it before returning. GetServiceHeader builds a fresh shipment-request header from
 * appSettings on each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace eDAL
{
    /// <summary>
    /// Connection strings from the program's settings (connectionStrings "connString" for the local
    /// database, "TeldefenServerconnString" for the central MySQL server, "BillingServerconnString",
    /// "IntlServerconnString", "IntlOnlineServerconnString" and "DbServerconnString" for the central
    /// billing, international, online international and reference databases) and small shared helpers.
    /// </summary>
    public static class GlobalVariables
    {
        /// <summary>
        /// The null-conditional read leaves a field null, rather than throwing, when its
        /// connectionStrings entry is absent.
        /// </summary>
        public static string connString = ConfigurationManager.ConnectionStrings["connString"]?.ConnectionString;
        public static string TeldefenServerconnString = ConfigurationManager.ConnectionStrings["TeldefenServerconnString"]?.ConnectionString;
        public static string BillingServerconnString = ConfigurationManager.ConnectionStrings["BillingServerconnString"]?.ConnectionString;
        public static string IntlServerconnString = ConfigurationManager.ConnectionStrings["IntlServerconnString"]?.ConnectionString;
        public static string IntlOnlineServerconnString = ConfigurationManager.ConnectionStrings["IntlOnlineServerconnString"]?.ConnectionString;
        public static string DbServerconnString = ConfigurationManager.ConnectionStrings["DbServerconnString"]?.ConnectionString;
        public static string SucussMsg = "Record saved successfully.";

        public static DataTable ListToDataTable<T>(List<T> items)
        {
            DataTable table = new DataTable(typeof(T).Name);
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            // Nullable property types are unwrapped because a DataColumn cannot be Nullable<T>.
            // For Reasons this gives a table named Reasons with columns Reason_Id (Int32),
            // Reason_Name and Reason_Type (String).
            foreach (PropertyDescriptor p in props)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            // An empty list yields a table with its columns and no rows.
            foreach (T item in items)
            {
                DataRow row = table.NewRow();
                // Null property values are stored as DBNull.Value, which the unwrapped column
                // types accept.
                foreach (PropertyDescriptor p in props)
                    row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        public static DataTable GetDataTableByQry(string qry)
        {
            using (SqlConnection con = new SqlConnection(connString))
            using (SqlDataAdapter da = new SqlDataAdapter(qry, con))
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, so no Open call is needed here.
                da.Fill(dt);
                return dt;
            }
        }

        public static bool InserRecord(string qry)
        {
            using (SqlConnection con = new SqlConnection(connString))
            using (SqlCommand cmd = new SqlCommand(qry, con))
            {
                con.Open();
                // ExecuteNonQuery returns -1 for statements that report no row count, so those
                // give false even when they run without error.
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        public static ShipmentRequest.ServiceHeader GetServiceHeader()
        {
            // MessageReference is a new 32-digit hex Guid on each call; SiteID and Password are
            // null if their appSettings keys are missing.
            return new ShipmentRequest.ServiceHeader
            {
                MessageTime = DateTime.Now,
                MessageReference = Guid.NewGuid().ToString("N"),
                SiteID = ConfigurationManager.AppSettings["SiteID"],
                Password = ConfigurationManager.AppSettings["SitePassword"]
            };
        }
    }
}
