/*
 * Looks up and cancels consignment records by CN number, with one pair of methods for booking_info
 * and one for cod_booking_detail. Each method creates and opens its own SqlConnection from
 * GlobalVariables.connString, runs parameterized SQL and closes the connection before returning,
 * so calls share no state. The lookups map each matching row into a Booking or CodDataUpload and
 * join the city table to get origin and destination names. The cancel methods set Status to 'CL'
 * and sync to 0, store "reason ~ detail" in Remarks, and report whether the main update touched
 * any row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace eDAL
{
    public class VoidCNHelper
    {
        /// <summary>
        /// Returns an empty list when no row matches, and a null cn is sent as an empty string. Any
        /// read or conversion error closes the connection and is rethrown to the caller.
        /// </summary>
        public List<Booking> getByCN(string cn)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = connection.CreateCommand();

            try
            {
                connection.Open();
                // Only rows with status RC or CL are returned, so a CN that CancelCN has set to CL
                // is still found. The LEFT JOINs keep rows that have no matching city or shipment
                // code; those joined columns come back as DBNull, and ToString turns DBNull into
                // an empty string.
                cmd.CommandText = @"select o.City_name as Origin, d.City_name as Destination, s.shipment_type, b.* 
from booking_info b
LEFT JOIN city o on b.station_id = o.City_id
LEFT JOIN city d on b.dest_city_id = d.City_id
LEFT JOIN shipment_codes s on b.shipment_type_id = s.shipment_code_id
where CN_NUMBER = @cn and status in ('RC','CL');";
                cmd.Parameters.AddWithValue("@cn", cn ?? string.Empty);

                SqlDataReader reader = cmd.ExecuteReader();
                List<Booking> returnVal = new List<Booking>();

                while (reader.Read())
                {
                    Booking obj = new Booking();
                    // Backslashes are removed from the free-text fields, so "Flat 3\B" becomes
                    // "Flat 3B".
                    obj.Add_From = reader["Add_From"].ToString().Replace("\\", "");
                    obj.Add_To = reader["Add_To"].ToString().Replace("\\", "");
                    obj.Amount = Convert.ToDouble(reader["Amount"].ToString());
                    // Convert.ToInt16 throws OverflowException above 32767. That limit applies to
                    // Area_Id, Hight, Length, Shipment_Type_Id, PCS and Insurance_Value, so an
                    // Insurance_Value of 40000 makes the whole call fail.
                    obj.Area_Id = Convert.ToInt16(reader["Area_Id"].ToString());
                    obj.CN_NUMBER = reader["CN_NUMBER"].ToString();
                    obj.Book_Date = string.Format("{0:yyyy-MM-dd}", reader["Book_date"]);
                    obj.Book_Time = reader["Book_Time"].ToString();
                    obj.Book_Type_Code = reader["Book_Type_Code"].ToString();
                    obj.Client_Id = reader["Client_Id"].ToString();
                    obj.Cour_Id = reader["Cour_Id"].ToString();
                    obj.Cour_Name = reader["Cour_Name"].ToString();
                    obj.Dec_Value = Convert.ToDouble(reader["Dec_Value"].ToString());
                    // A NULL destination becomes the string "0", not an empty string.
                    obj.Dest_City_Id = (reader["Dest_City_Id"] == DBNull.Value ? "0" : reader["Dest_City_Id"].ToString());
                    obj.Dim_Weight = Convert.ToDouble(reader["Dim_Weight"].ToString());
                    obj.Extras = (reader["Extras"] == DBNull.Value ? 0 : Convert.ToDouble(reader["Extras"].ToString()));
                    obj.Hight = Convert.ToInt16(reader["Hight"].ToString());
                    obj.Item = reader["Item"].ToString().Replace("\\", "");
                    obj.Length = Convert.ToInt16(reader["Length"].ToString());
                    obj.Mobile_From = reader["Mobile_From"].ToString();
                    obj.Mobile_To = reader["Mobile_To"].ToString();
                    obj.Name_from = reader["Name_from"].ToString().Replace("\\", "");
                    obj.Name_To = reader["Name_To"].ToString().Replace("\\", "");
                    obj.Ph_From = reader["Ph_From"].ToString().Replace("\\", "");
                    obj.Ph_To = reader["Ph_To"].ToString().Replace("\\", "");
                    obj.Rate = (reader["Rate"] == DBNull.Value ? 0 : Convert.ToDouble(reader["Rate"].ToString()));
                    obj.Shipment_Type_Id = Convert.ToInt16(reader["Shipment_Type_Id"].ToString());
                    obj.Station_Id = reader["Station_Id"].ToString();
                    obj.Status = reader["Status"].ToString();
                    obj.Sync = Convert.ToByte(reader["Sync"].ToString());
                    obj.User_Id = reader["User_Id"].ToString();
                    obj.Weight = Convert.ToDouble(reader["Weight"].ToString());
                    obj.Width = Convert.ToDouble(reader["Width"].ToString());
                    obj.PCS = Convert.ToInt16(reader["PCS"].ToString());
                    obj.Insurance_Value = Convert.ToInt16(reader["Insurance_Value"].ToString());
                    // Vas is filled from the Extras column with the same NULL rule, so it always
                    // holds the same value as Extras.
                    obj.Vas = (reader["Extras"] == DBNull.Value ? 0 : Convert.ToDouble(reader["Extras"].ToString()));
                    obj.Flyer_No = reader["flyer_no"].ToString();
                    obj.Account_No = reader["account_no"].ToString();
                    obj.Cnic_From = reader["Cnic_From"].ToString();
                    obj.Ntn_From = reader["Ntn_From"].ToString();
                    obj.Express_Id = (reader["Express_Id"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Express_Id"].ToString()));
                    obj.Express_Name = reader["Express_Name"].ToString();
                    // discount, gst, Net_Amount and Gross_Amount have no NULL check, so a NULL in
                    // any of them throws FormatException.
                    obj.Discount_Amount = Convert.ToDouble(reader["discount"].ToString());
                    obj.Gst_Amount = Convert.ToDouble(reader["gst"].ToString());
                    // A NULL is_manual is read as false here. IsManual on the next line reads
                    // the same column as 0 when it is NULL.
                    obj.Is_Manual = (reader["is_manual"] == DBNull.Value ? false : Convert.ToBoolean(reader["is_manual"]));
                    obj.IsManual = (reader["is_manual"] == DBNull.Value ? (short)0 : Convert.ToInt16(reader["is_manual"]));
                    obj.Remarks = reader["Remarks"].ToString();
                    obj.Net_Amount = Convert.ToDouble(reader["Net_Amount"].ToString());
                    obj.Gross_Amount = Convert.ToDouble(reader["Gross_Amount"].ToString());
                    obj.Shipment_Type = reader["Shipment_Type"].ToString();
                    // Origin and Destination are the joined city names, not the ids that
                    // Station_Id and Dest_City_Id hold.
                    obj.Origin = reader["Origin"].ToString();
                    obj.Destination = reader["Destination"].ToString();
                    returnVal.Add(obj);
                }
                // The connection is closed on success, and also in the catch block when any
                // conversion throws, which closes the reader with it.
                connection.Close();
                return returnVal;
            }
            catch (Exception ex)
            {
                connection.Close();
                // Rethrows after closing the connection, so the caller receives the same exception
                // object.
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the booking_info update changed at least one row. The linked
        /// NONCORE_BOOKING update never affects the result.
        /// </summary>
        public bool CancelCN(string cn, string reason, string detail)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = connection.CreateCommand();
            // Open is outside the try, so a failed open throws to the caller instead of returning
            // false.
            connection.Open();

            int ret = 0;
            try
            {
                // Overwrites any existing remarks. For example, reason "Wrong address" and detail
                // "moved" give "Wrong address ~ moved".
                string remarksVal = reason + " ~ " + detail;
                cmd.CommandText = "update booking_info set Status = 'CL', sync = 0, Remarks = @remarks where CN_NUMBER = @cn;";
                cmd.Parameters.AddWithValue("@remarks", remarksVal);
                // The CN is uppercased here, unlike in the lookups. A null cn throws
                // NullReferenceException, which the SqlException catch does not handle.
                cmd.Parameters.AddWithValue("@cn", cn.ToUpper());
                ret = cmd.ExecuteNonQuery();

                // The same command is reused, so @remarks and @cn stay bound, and this select
                // matches the uppercased @cn.
                cmd.CommandText = "select Trans_Id from Service_Attest_Booking where CN_NUMBER = @cn;";
                // ExecuteScalar returns null when no row matches and the first column of the first
                // row otherwise. A row with a NULL Trans_Id yields DBNull, which passes the null
                // check.
                object transId = cmd.ExecuteScalar();
                if (transId != null)
                {
                    // Also marks the linked non-core booking with Is_Deleted = 1 and sync = 0,
                    // alongside Status 'CL'.
                    cmd.CommandText = "UPDATE NONCORE_BOOKING SET Status = 'CL', Is_Deleted = 1, sync = 0 WHERE TRANS_ID = @transId;";
                    cmd.Parameters.AddWithValue("@transId", transId.ToString());
                    cmd.ExecuteNonQuery();
                }

                connection.Close();

                if (ret > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlException ex)
            {
                // A SqlException raised after the first update still returns true when ret is
                // above zero. For example, if ret is 1 and the NONCORE_BOOKING update fails, the
                // call reports success. Exceptions of other types propagate.
                connection.Close();

                if (ret > 0)
                    return true;
                else
                    return false;

            }
        }


        /// <summary>
        /// Works like getByCN but reads cod_booking_detail and the COD shipper, with no status
        /// filter, so rows of every status are returned. An empty list means no match, and errors
        /// are rethrown after the connection is closed.
        /// </summary>
        public List<CodDataUpload> getByCODCN(string cn)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = connection.CreateCommand();

            try
            {
                connection.Open();
                // Both b.* and cs.* are selected. A column name that exists in both tables
                // resolves by name to its first occurrence, which comes from b.
                cmd.CommandText = @"select o.City_name as Origin, d.City_name as Destination, b.* , cs.* 
                                        from cod_booking_detail b
                                        LEFT JOIN city o on b.origin_id = o.City_id
                                        LEFT JOIN city d on b.dest_id = d.City_id
                                        LEFT JOIN cod_shipper cs on b.shipper_id=cs.shipper_id
                                        where CN_NUMBER = @cn;";
                cmd.Parameters.AddWithValue("@cn", cn ?? string.Empty);

                SqlDataReader reader = cmd.ExecuteReader();
                List<CodDataUpload> returnVal = new List<CodDataUpload>();

                while (reader.Read())
                {
                    CodDataUpload obj = new CodDataUpload();
                    obj.shipment_address = reader["shipper_address"].ToString().Replace("\\", "");
                    obj.consignment_address = reader["Add_To"].ToString().Replace("\\", "");
                    // Charges, weight and gst are read as Int32, so a stored value whose text is
                    // "12.5" throws FormatException, and a NULL throws as well.
                    obj.Leopard_Total_Charges = Convert.ToInt32(reader["Leopard_Total_Charges"].ToString());
                    obj.track_number = reader["CN_NUMBER"].ToString();
                    obj.Book_Date = string.Format("{0:yyyy-MM-dd}", reader["Book_date"]);
                    obj.Book_Time = reader["Book_Time"].ToString();
                    obj.Cour_Id = reader["Cour_Id"].ToString();
                    obj.Item = reader["special_inst"].ToString().Replace("\\", "");
                    obj.shipment_phone = reader["shipper_mobile"].ToString();
                    obj.consignment_phone = reader["Mobile_To"].ToString();
                    obj.shipment_name_eng = reader["shipper_name"].ToString().Replace("\\", "");
                    obj.consignment_name_eng = reader["Name_To"].ToString().Replace("\\", "");
                    obj.Status = reader["Status"].ToString();
                    obj.booked_packet_weight = Convert.ToInt32(reader["Weight"].ToString());
                    obj.pcs = Convert.ToInt16(reader["Pcs"].ToString());
                    obj.shipper_cnic = reader["shipper_cnic"].ToString();
                    // shipper_ntn is filled from the shipper_cnic column, so it holds the same
                    // text as shipper_cnic.
                    obj.shipper_ntn = reader["shipper_cnic"].ToString();
                    obj.Express_Name = reader["Express_Name"].ToString();
                    obj.Gst_Amount = Convert.ToInt32(reader["gst_amount"].ToString());
                    obj.Remarks = reader["Remarks"].ToString();
                    obj.Leopard_Net_Charges = Convert.ToInt32(reader["Leopard_Net_Charges"].ToString());
                    // This query has no join to shipment_codes, so Shipment_Type must come from
                    // one of the two selected tables.
                    obj.shipment_type = reader["Shipment_Type"].ToString();
                    obj.origin_city = reader["Origin"].ToString();
                    obj.destination_city = reader["Destination"].ToString();                    
                    returnVal.Add(obj);
                }
                connection.Close();
                return returnVal;
            }
            catch (Exception ex)
            {
                connection.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Updates cod_booking_detail only, with no uppercasing and no linked update. A null cn is
        /// sent as an empty string; if no row matches, the result is false.
        /// </summary>
        public bool CancelCODCN(string cn, string reason, string detail)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = connection.CreateCommand();
            // Open is outside the try, so connection failures reach the caller. A SqlException
            // from the update itself returns false, because ret is still 0 at that point.
            connection.Open();

            int ret = 0;
            try
            {
                string remarksVal = reason + " ~ " + detail;
                cmd.CommandText = "update cod_booking_detail set Status = 'CL', sync = 0, Remarks = @remarks where CN_NUMBER = @cn;";
                cmd.Parameters.AddWithValue("@remarks", remarksVal);
                cmd.Parameters.AddWithValue("@cn", cn ?? string.Empty);
                ret = cmd.ExecuteNonQuery();
                connection.Close();

                if (ret > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlException ex)
            {
                connection.Close();

                if (ret > 0)
                    return true;
                else
                    return false;

            }
        }


    }
}
