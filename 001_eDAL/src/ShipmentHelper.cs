/*
 * Reads and saves shipment codes in shipment_codes, and mirrors international codes into products.
 * getShipments returns four columns, either for a comma-separated id list or for the whole table,
 * and getAllShipments returns fuller rows. UpdateShipments applies a list of edits and deletions
 * over one connection. The id-list read and the full read sort by the same CASE expression, and
 * exceptions are rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace eDAL
{
    public class ShipmentHelper
    {
        public List<Shipment> getShipments(string ShipmentId, bool Total)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                // With Total true the id list is ignored, and distinct rows of the four columns
                // come back in no set order.
                if (Total == true)
                {
                    command.CommandText = @"select distinct shipment_code_id,geo_area_type,local_rates_apply,min_kg from shipment_codes";
                }
                else
                {
                    // Each comma-separated piece is trimmed and bound as its own parameter, so
                    // "21, 22,7" becomes @id0='21', @id1='22', @id2='7' and the clause reads in
                    // (@id0,@id1,@id2). A null list becomes one empty-string parameter.
                    string[] _ids = (ShipmentId ?? "").Split(',');
                    List<string> _names = new List<string>();
                    for (int i = 0; i < _ids.Length; i++)
                    {
                        _names.Add("@id" + i);
                        command.Parameters.AddWithValue("@id" + i, _ids[i].Trim());
                    }
                    // The CASE replaces OVERNIGHT CZ, DETAIN and OVERLAND with '1', '2' and '3',
                    // so they sort in that order against each other. Every other geo_area_type
                    // sorts by its own text in the same string order.
                    command.CommandText = @"select shipment_code_id,geo_area_type,local_rates_apply,min_kg from shipment_codes where  shipment_code_id in (" + string.Join(",", _names) + ") order by CASE WHEN geo_area_type = 'OVERNIGHT CZ' THEN '1' WHEN geo_area_type = 'DETAIN' THEN '2' WHEN geo_area_type = 'OVERLAND' THEN '3' ELSE geo_area_type END ASC";
                }
                SqlDataReader reader = command.ExecuteReader();
                List<Shipment> shipments = new List<Shipment>();
                while (reader.Read())
                {
                    Shipment sc = new Shipment();
                    // The id goes through ToString and then Int16, so a value outside -32768 to
                    // 32767 throws OverflowException and aborts the whole read.
                    sc.Shipment_Code_Id = Convert.ToInt16(reader["Shipment_Code_Id"].ToString());

                    sc.Geo_Area_Type = reader["geo_area_type"].ToString();
                    
                    sc.Local_Rates_Apply = Convert.ToInt16(reader["Local_Rates_Apply"]);
                    sc.Min_Kg = Convert.ToInt16(reader["min_kg"]);                    
                    shipments.Add(sc);
                }
                connection.Close();
                return shipments;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public List<Shipment> getAllShipments()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                command.CommandText = @"select * from shipment_codes order by CASE WHEN geo_area_type = 'OVERNIGHT CZ' THEN '1' WHEN geo_area_type = 'DETAIN' THEN '2' WHEN geo_area_type = 'OVERLAND' THEN '3' ELSE geo_area_type END ASC";
                SqlDataReader reader = command.ExecuteReader();
                List<Shipment> shipments = new List<Shipment>();
                while (reader.Read())
                {
                    Shipment sc = new Shipment();
                    sc.Shipment_Code_Id = Convert.ToInt16(reader["Shipment_Code_Id"].ToString());
                    sc.Geo_Area_Type = reader["geo_area_type"].ToString();
                    sc.Local_Rates_Apply = Convert.ToInt16(reader["Local_Rates_Apply"]);
                    sc.Min_Kg = Convert.ToInt16(reader["min_kg"]);
                    sc.Rate_Calculation = reader["rate_calculation"].ToString();
                    // is_rms counts as true only when its text is exactly 1, and Allowed mirrors
                    // it as 1 or 0.
                    sc.Is_Rms = reader["is_rms"].ToString() == "1" ? true : false;
                    sc.Allowed = sc.Is_Rms ? 1 : 0;
                    // A null is_international becomes an empty string here, which Convert.ToInt16
                    // rejects with a FormatException.
                    sc.Is_International = Convert.ToInt16(reader["is_international"].ToString());
                    shipments.Add(sc);
                }
                connection.Close();
                return shipments;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool UpdateShipments(List<Shipment> bks)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            // Holds the rows affected by the most recent shipment_codes merge; deletions never
            // change it, so the return value reflects only the last non-deleted item saved.
            int _result = 0;
            try
            {
                connection.Open();
                int _minKg;
                foreach (Shipment bk in bks)
                {
                    _minKg = 0;
                    // The code id decides min_kg and the incoming Min_Kg is ignored: 21 gives 1,
                    // 22 gives 2, 23 gives 5, 24 gives 10, 25 and 33 give 25, 32 gives 15, and any
                    // other id gives 0.
                    if (bk.Shipment_Code_Id == 21)
                    {
                        _minKg = 1;
                    }
                    else if (bk.Shipment_Code_Id == 22)
                    {
                        _minKg = 2;
                    }
                    else if (bk.Shipment_Code_Id == 23)
                    {
                        _minKg = 5;
                    }
                    else if (bk.Shipment_Code_Id == 24)
                    {
                        _minKg = 10;
                    }
                    else if (bk.Shipment_Code_Id == 25)
                    {
                        _minKg = 25;
                    }
                    else if (bk.Shipment_Code_Id == 32)
                    {
                        _minKg = 15;
                    }
                    else if (bk.Shipment_Code_Id == 33)
                    {
                        _minKg = 25;
                    }
                    // The command is reused for every item, so the previous item's parameters must
                    // be cleared before AddWithValue runs again; otherwise the same names would be
                    // added twice.
                    command.Parameters.Clear();
                    if (bk.Is_Deleted == true)
                    {
                        // The id is an int, so its text goes into the DELETE directly, and the
                        // returned row count is not checked.
                        command.CommandText = @"DELETE FROM shipment_codes where shipment_code_id = " + bk.Shipment_Code_Id + @";";

                        int _r = command.ExecuteNonQuery();
                    }
                    else
                    {
                        int _rms = bk.Is_Rms == true ? 1 : 0;
                        command.Parameters.AddWithValue("@shipment_type", bk.Shipment_Type ?? "");
                        command.Parameters.AddWithValue("@code", bk.Code ?? "");
                        command.Parameters.AddWithValue("@geo_area_type", bk.Geo_Area_Type ?? "");
                        command.Parameters.AddWithValue("@units", bk.Units ?? "");
                        command.Parameters.AddWithValue("@rate_calculation", bk.Rate_Calculation ?? "");
                        if (string.IsNullOrEmpty(bk.Geo_Area_Type) == false)
                        {
                            // For example, an RMS item with geo_area_type International qualifies.
                            // Int does not, because it is only three characters long, and neither
                            // does any item with Is_Rms false.
                            if (_rms == 1 && bk.Geo_Area_Type.Length > 3 && bk.Geo_Area_Type.Substring(0, 3).ToLower() == "int")
                            {
                                // Code 7 and code 6 get fixed product names; any other code uses
                                // its Shipment_Type.
                                string _newProduct = bk.Shipment_Code_Id == 7 ? "Express WorldWide Doc" : bk.Shipment_Code_Id == 6 ? "Express WorldWide None Doc" : bk.Shipment_Type;
                                command.Parameters.AddWithValue("@product_name", _newProduct ?? "");
                                {
                                    // Writes or renames the product row keyed by the shipment code
                                    // id, using the @product_name bound just above.
                                    command.CommandText = @"MERGE INTO products a USING (select '" + bk.Shipment_Code_Id + @"' as product_id) b ON (a.product_id=b.product_id)  WHEN MATCHED THEN  UPDATE SET product_name = @product_name  WHEN NOT MATCHED THEN  INSERT (product_id, product_name)  values(" + bk.Shipment_Code_Id + @",@product_name);";

                                    int _r = command.ExecuteNonQuery();
                                }
                                {
                                    // For an existing code this merge only sets is_international
                                    // to 1. For a new code it inserts the full row with
                                    // is_international 1, and the general merge below then finds
                                    // that row and updates it.
                                    command.CommandText = @"MERGE INTO shipment_codes a USING (select '" + bk.Shipment_Code_Id + @"' as shipid) b ON (a.Shipment_Code_Id=b.shipid)  WHEN MATCHED THEN  UPDATE SET is_international = 1  WHEN NOT MATCHED THEN  INSERT (shipment_code_id, shipment_type, code, geo_area_type, units, additional_kg_box, local_rates_apply, rate_calculation, min_kg, is_rms, is_international)  values(" + bk.Shipment_Code_Id + @",@shipment_type,@code,@geo_area_type,@units," + bk.Additional_Kg_Box + @"," + bk.Local_Rates_Apply + @",@rate_calculation," + _minKg + @", " + _rms + @",1);";

                                    _result = command.ExecuteNonQuery();
                                }                                
                            }
                        }
                        {
                            // This merge runs for every non-deleted item, international or not. It
                            // sets all editable columns except is_international, so an
                            // international code keeps the 1 written just above.
                            command.CommandText = @"MERGE INTO shipment_codes a USING (select '" + bk.Shipment_Code_Id + @"' as shipid) b ON (a.Shipment_Code_Id=b.shipid)  WHEN MATCHED THEN  UPDATE SET shipment_type = @shipment_type, code = @code, geo_area_type = @geo_area_type, units = @units, additional_kg_box = " + bk.Additional_Kg_Box + @", local_rates_apply = " + bk.Local_Rates_Apply + @", rate_calculation = @rate_calculation, min_kg = " + _minKg + @", is_rms = " + _rms + @" WHEN NOT MATCHED THEN  INSERT (shipment_code_id, shipment_type, code, geo_area_type, units, additional_kg_box, local_rates_apply, rate_calculation, min_kg, is_rms)  values(" + bk.Shipment_Code_Id + @",@shipment_type,@code,@geo_area_type,@units," + bk.Additional_Kg_Box + @"," + bk.Local_Rates_Apply + @",@rate_calculation," + _minKg + @", " + _rms + @");";

                            _result = command.ExecuteNonQuery();
                        }
                        
                    }
                }
                connection.Close();
                // An empty list, or one holding only deletions, leaves _result at 0, so the method
                // returns false.
                if (_result > 0)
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
    }
}
