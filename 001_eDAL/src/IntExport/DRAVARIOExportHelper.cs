/*
 * Reads unsynced international export data from SQL Server in batches of up to 200 rows and flags
 * rows as synced once the caller has processed them. The data covers carrier responses, shipment
 * details with their volume weights, and invoices with their items. Each method opens its own
 * connection from GlobalVariables.connString. getIntShipments and getIntInvoices call
 * getIntVolWeight and getIntInvoiceItems once per row, so a second connection is open while the
 * outer reader is still reading. The read queries only select sync=0 rows, and the Update methods
 * set sync=1 by cn. Callers should mark exactly what they have handled, because anything left at
 * sync=0 is returned again. The bulk updates take a comma-separated cn list, which AddInParameters
 * turns into SQL parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;



namespace eDAL.IntExport
{
    public class DRAVARIOExportHelper
    {
        /// <summary>
        /// The query has no ORDER BY, so the server decides which 200 unsynced rows come back when
        /// more are waiting.
        /// </summary>
        public List<DRAVARIO_Response> getDRAVARIORespones()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            // Rows stay at sync=0 until UpdateSyncDRAVARIO marks them, so a batch that is never marked
            // is read again on the next call.
            cmd.CommandText = "select TOP 200 * from dravario_response where sync=0;";
            SqlDataReader rd = cmd.ExecuteReader();
            List<DRAVARIO_Response> lstShipments = new List<DRAVARIO_Response>();
            while (rd.Read())
            {
                DRAVARIO_Response shipment = new DRAVARIO_Response();
                shipment.AWB_No = rd["awb_no"].ToString();
                shipment.CN_Number = rd["cn_number"].ToString();
                // The column really is named "s.no". Its text goes through Convert.ToInt32, so a
                // NULL value (ToString gives "") throws FormatException and ends the whole read.
                shipment.Sno = Convert.ToInt32(rd["s.no"].ToString());
                shipment.Dravario_Response = rd["dravario_response"].ToString();
                shipment.OutPut_File = rd["output_file"].ToString();

                if (rd["performainvoic"] != null)
                {
                    // The column's text is ASCII-encoded, so any character outside ASCII becomes
                    // '?' in the byte array.
                    shipment.Performa_Invoice = System.Text.Encoding.ASCII.GetBytes(rd["performainvoic"].ToString());
                }

                lstShipments.Add(shipment);
            }
            conn.Close();
            return lstShipments;
        }

        /// <summary>
        /// Most numeric columns are read as text and then parsed. A NULL in any of them gives "",
        /// which throws and discards the whole batch, not just that row.
        /// </summary>
        public List<Intl_Shipment> getIntShipments()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = "select TOP 200 * from intl_shipmentdetail where sync=0;";
            SqlDataReader rd = cmd.ExecuteReader();
            List<Intl_Shipment> lstShipments = new List<Intl_Shipment>();
            while (rd.Read())
            {
                Intl_Shipment shipment = new Intl_Shipment();
                // An empty value gives 0. Otherwise the value is unboxed straight to Int64, which
                // only works when the column is bigint; an int column throws InvalidCastException.
                shipment.SNo = string.IsNullOrEmpty(rd["S.no"].ToString()) ? 0 : (Int64)rd["S.no"];
                shipment.Awb_No = string.IsNullOrEmpty(rd["Awb_No"].ToString()) ? "" : rd["Awb_No"].ToString();
                shipment.Contenst = rd["contents"].ToString();
                shipment.Currency_Code = rd["currency_code"].ToString();
                // Convert.ToInt16 throws OverflowException for piece counts above 32767.
                shipment.Pieces = Convert.ToInt16(rd["pieces"].ToString());
                shipment.Product = rd["product"].ToString();
                shipment.Rcv_Address1 = rd["rcv_address1"].ToString();
                shipment.Rcv_Address2 = rd["rcv_address2"].ToString();
                shipment.Rcv_Address3 = rd["rcv_address3"].ToString();
                shipment.Rcv_Attention = rd["rcv_attention"].ToString();
                shipment.Rcv_City = rd["rcv_city"].ToString();
                shipment.Rcv_City_Code = rd["rcv_city_code"].ToString();
                shipment.Rcv_Company = rd["rcv_company"].ToString();
                shipment.Rcv_Country = rd["rcv_country"].ToString();
                shipment.Rcv_Country_Code = rd["rcv_country_code"].ToString();
                shipment.Rcv_Emali = rd["rcv_email"].ToString();
                shipment.Rcv_Id = rd["rcv_id"].ToString();
                shipment.Rcv_Mobile = rd["rcv_mobile"].ToString();
                shipment.Rcv_State = rd["rcv_state"].ToString();
                shipment.Rcv_Telephone = rd["rcv_telephone"].ToString();
                shipment.Rcv_Zip_Code = rd["rcv_zip_code"].ToString();
                shipment.cn_number = rd["cn_number"].ToString();
                shipment.Ship_Id = rd["shp_id"].ToString();
                shipment.Shp_Address1 = rd["shp_address1"].ToString();
                shipment.Shp_Address2 = rd["shp_address2"].ToString();
                shipment.Shp_Address3 = rd["shp_address3"].ToString();
                shipment.Shp_Name = rd["shp_name"].ToString();
                shipment.Shp_City = rd["shp_city"].ToString();
                shipment.Shp_City_Code = rd["shp_city_code"].ToString();
                shipment.Shp_Company = rd["shp_company"].ToString();
                shipment.Shp_Country = rd["shp_country"].ToString();
                shipment.Shp_Country_Code = rd["shp_country_code"].ToString();
                shipment.Shp_Emali = rd["shp_email"].ToString();
                shipment.Shp_Mobile = rd["shp_mobile"].ToString();
                shipment.Shp_State = rd["shp_state"].ToString();
                shipment.Shp_Telephone = rd["shp_telephone"].ToString();
                shipment.Shp_Zip_Code = rd["shp_zip_code"].ToString();
                shipment.cn_number = rd["cn_number"].ToString();
                // decimal.Parse uses the current culture, so the decimal separator in the column's
                // text must match the machine's culture.
                shipment.Vol_Weight = decimal.Parse(rd["vol_weight"].ToString());
                shipment.Weight = decimal.Parse(rd["weight"].ToString());
                // The stored date is parsed and reformatted as "yyyy-MM-dd", so any time of day is
                // dropped from the exported value.
                shipment.Shipment_Date = Convert.ToDateTime(rd["shipment_date"].ToString()).ToString("yyyy-MM-dd");
                shipment.Shipment_Value = decimal.Parse(rd["shipment_value"].ToString());
                // Only the exact text "False" maps to 0. A bit value of true ("True") maps to 1,
                // and so does NULL (""), because any other text counts as synced.
                shipment.Is_Sync = ((rd["is_sync"].ToString() == "False" ? (byte)0 : (byte)1));
                shipment.CNIC = rd["CNIC"].ToString();
                shipment.ShipService = rd["ShipService"].ToString();
                shipment.IsVoid = int.Parse(rd["IsVoid"].ToString());
                shipment.AmountPkr = decimal.Parse(rd["AmountPkr"].ToString());
                shipment.InsuredAmount = decimal.Parse(rd["InsuredAmount"].ToString());
                // This runs one extra query on a new connection per shipment, up to 200 per batch.
                // It only picks up volume weights that still have sync=0.
                shipment.VolumetricWeight = getIntVolWeight(rd["cn_number"].ToString());
                shipment.Custom_Value= decimal.Parse(rd["custom_value"].ToString());
                lstShipments.Add(shipment);
            }
            conn.Close();
            return lstShipments;
        }

        /// <summary>
        /// Follows the same pattern as getIntShipments. Each invoice's ItemList comes from a
        /// separate query keyed by its cn.
        /// </summary>
        public List<Intl_Invoice> getIntInvoices()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = "select TOP 200 * from intl_invoice where sync=0;";
            SqlDataReader rd = cmd.ExecuteReader();
            List<Intl_Invoice> lstShipments = new List<Intl_Invoice>();
            while (rd.Read())
            {
                Intl_Invoice shipment = new Intl_Invoice();
                shipment.CN = rd["cn"].ToString();
                shipment.Comments = rd["Comments"].ToString();
                shipment.Currency = rd["Currency"].ToString();
                shipment.Custom_Invoice_Type = rd["Custom_Invoice_Type"].ToString();
                shipment.IncoTerm = rd["IncoTerm"].ToString();
                // The date goes through string and back to DateTime, so its parsing depends on the
                // current culture's date format.
                shipment.Invoice_Date = Convert.ToDateTime(rd["Invoice_Date"].ToString());
                shipment.Invoice_No = rd["Invoice_No"].ToString();
                shipment.Named_Destination_Port = rd["Named_Destination_Port"].ToString();
                shipment.Package_Remarks = rd["Package_Remarks"].ToString();
                shipment.Reason_For_Export = rd["Reason_For_Export"].ToString();
                shipment.Term_Of_Payment = rd["Term_Of_Payment"].ToString();
                shipment.Type_Of_Export = rd["Type_Of_Export"].ToString();
                shipment.ItemList = getIntInvoiceItems(rd["cn"].ToString());
                lstShipments.Add(shipment);
            }
            conn.Close();
            return lstShipments;
        }

        /// <summary>
        /// Returns an empty list, not null, when the cn has no unsynced items. The cn is passed as
        /// a parameter rather than spliced into the SQL.
        /// </summary>
        public List<Intl_Items> getIntInvoiceItems(string cn)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = "select TOP 200 * from intl_invoice_items where cn=@cn and sync=0;";
            cmd.Parameters.AddWithValue("@cn", cn);
            SqlDataReader rd = cmd.ExecuteReader();
            List<Intl_Items> lstShipments = new List<Intl_Items>();
            while (rd.Read())
            {
                Intl_Items shipment = new Intl_Items();
                // Converts the boxed value directly, so a NULL sno (DBNull) throws
                // InvalidCastException rather than FormatException.
                shipment.SNo = Convert.ToInt32(rd["sno"]);
                shipment.Commodity_Code = rd["Commodity_Code"].ToString();
                shipment.Description = rd["Description"].ToString();
                shipment.Gross_Weight = float.Parse(rd["Gross_Weight"].ToString());
                shipment.Item_SubTotal = float.Parse(rd["Item_SubTotal"].ToString());
                shipment.Manufacture_Country = rd["Manufacture_Country"].ToString();
                shipment.Net_Weight = float.Parse(rd["Net_Weight"].ToString());
                shipment.No_Of_Package = int.Parse(rd["No_Of_Package"].ToString());
                shipment.Quantity = int.Parse(rd["Quantity"].ToString());
                shipment.State_Of_Origin = rd["State_Of_Origin"].ToString();
                shipment.Unit_Type = rd["Unit_Type"].ToString();
                shipment.Unit_Value = float.Parse(rd["Unit_Value"].ToString());
                lstShipments.Add(shipment);
            }
            conn.Close();
            return lstShipments;
        }

        /// <summary>
        /// Reads up to 200 unsynced dimension rows for one cn. It returns an empty list when there
        /// are none.
        /// </summary>
        public List<VolumeWeight> getIntVolWeight(string cn)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = "select TOP 200 * from volweight where cn=@cn and sync=0;";
            cmd.Parameters.AddWithValue("@cn", cn);
            SqlDataReader rd = cmd.ExecuteReader();
            List<VolumeWeight> lst = new List<VolumeWeight>();
            while (rd.Read())
            {
                VolumeWeight sender = new VolumeWeight();
                sender.Cn = rd["cn"].ToString();
                sender.SNo = int.Parse(rd["sno"].ToString());
                sender.Height = float.Parse(rd["Height"].ToString());
                sender.Length = float.Parse(rd["Length"].ToString());
                sender.Width = float.Parse(rd["Width"].ToString());
                sender.VolWeight = float.Parse(rd["VolWeight"].ToString());
                lst.Add(sender);
            }
            conn.Close();
            return lst;
        }


        /// <summary>
        /// The table name is inserted into the SQL text after Trim. Only the exact, case-sensitive
        /// "VolWeight" uses the key column cn; any other name, including "volweight", uses
        /// cn_number. The method returns true whatever the affected-row count, and SQL errors
        /// surface as exceptions.
        /// </summary>
        public bool UpdateSyncStatus(string TableName,string cn)
        {

            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            if (TableName != "VolWeight")
            {
                
                 cmd.CommandText = "update " + TableName.Trim()+ " set sync=1 where cn_number =@cn";
                 
            }
            else 
            {
                cmd.CommandText = "update " + TableName.Trim() + " set sync=1 where cn =@cn";
            }
            cmd.Parameters.AddWithValue("@cn", cn);
            int i = cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }

        /// <summary>
        /// Both cn_number and awb_no must match. Every matching row is flagged, including
        /// duplicates of the pair.
        /// </summary>
        public bool UpdateSyncDRAVARIO(string cn,string AWB)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
                
              cmd.CommandText = "update  dravario_response set sync=1 where cn_number =@cn and awb_no=@no ";
                cmd.Parameters.AddWithValue("@cn", cn);
            cmd.Parameters.AddWithValue("@no", AWB);
            int i = cmd.ExecuteNonQuery();
            
            conn.Close();
            return true;
        }

        public bool UpdateSyncStatus(string cn)
        {
            
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = "update intl_invoice set sync=1 where cn = @cn ";
            cmd.Parameters.AddWithValue("@cn", cn);
            int i = cmd.ExecuteNonQuery();
            // Parameters are not cleared, so @cn still holds the same cn for the items update.
            cmd.CommandText = "update intl_invoice_Items set sync=1 where cn = @cn ";
            i = cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }

        /// <summary>
        /// Takes a comma-separated cn list. It marks the shipments and the volume weights that
        /// getIntShipments read alongside them.
        /// </summary>
        public bool UpdateIntlShipmentSyncStatus(string cns)
        {
           
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            // For example, "'A1', 'B2'" adds @cnIn0='A1' and @cnIn1='B2' and returns
            // "@cnIn0,@cnIn1". Both statements below share those parameters.
            string inList = AddInParameters(cmd, cns);
            cmd.CommandText = "update intl_shipmentdetail set sync=1 where cn_number in (" + inList + ")";
            int i = cmd.ExecuteNonQuery();
            cmd.CommandText = "update VolWeight set sync=1 where cn in (" + inList + ")";
            int j = cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }

        /// <summary>
        /// This is the bulk form of UpdateSyncStatus(cn). It marks the invoices and their items for
        /// every cn in the list.
        /// </summary>
        public bool UpdateInvoiceSyncStatus(string cns)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = conn.CreateCommand();
            conn.Open();
            string inList = AddInParameters(cmd, cns);
            cmd.CommandText = "update intl_invoice set sync=1 where cn in (" + inList + ")";
            int i = cmd.ExecuteNonQuery();
            cmd.CommandText = "update intl_invoice_Items set sync=1 where cn in (" + inList + ")";
            i = cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }

        private static string AddInParameters(SqlCommand cmd, string cns)
        {
            List<string> names = new List<string>();
            string[] values = (cns ?? "").Split(',');
            for (int k = 0; k < values.Length; k++)
            {
                // Whitespace, then single quotes, then whitespace again: "  ' A1 ' " becomes "' A1
                // '", then " A1 ", then "A1".
                string value = values[k].Trim().Trim('\'').Trim();
                if (value.Length == 0)
                {
                    continue;
                }
                string name = "@cnIn" + k;
                cmd.Parameters.AddWithValue(name, value);
                names.Add(name);
            }
            return string.Join(",", names);
        }
    }
}
