/*
 * Holds one international shipment record (package, receiver, shipper, charges and card payment
 * details) and can build it from a DataRow plus an optional table of box dimensions. The DataRow
 * constructor reads columns by fixed names and parses numbers from their text, so the row must
 * come from a table that has every one of those columns. FillShipper and FillCosignee each open
 * their own connection from GlobalVariables.connString, query intl_shipmentdetail newest first,
 * and return a filled DataTable. They neither read nor change any property of the instance they
 * are called on.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace eDAL
{
    public class IntlBooking
    {
        
        public string Awb_No { get; set; }
        public string cn_number { get; set; }
        public int Pieces { get; set; }
        public decimal Weight { get; set; }
        public decimal Vol_Weight { get; set; }
        public string Contenst { get; set; }
        public decimal Shipment_Value { get; set; }
        public string Currency_Code { get; set; }
        public string Shipment_Date { get; set; }
        public string Product { get; set; }
//consignee detail
        public string Rcv_Id { get; set; }
        public string Rcv_Company { get; set; }
        public string Rcv_Attention { get; set; }
        public string Rcv_Country { get; set; }
        /// <summary>
        /// Not filled by the DataRow constructor, so it stays 0 unless a caller sets it.
        /// </summary>
        public int Rcv_Country_Id { get; set; }
        public string Rcv_Country_Code { get; set; }
        public string Rcv_Address1 { get; set; }
        public string Rcv_Address2 { get; set; }
        public string Rcv_Address3 { get; set; }
        public string Rcv_City { get; set; }
        public string Rcv_Zip_Code { get; set; }
        public string Rcv_City_Code { get; set; }
        public string Rcv_State { get; set; }
        public string Rcv_Telephone { get; set; }
        public string Rcv_Mobile { get; set; }
        public string Rcv_Emali { get; set; }
        //Shipper Detail
        public string Ship_Id { get; set; }
        public string Shp_Company { get; set; }
        public string Shp_Name { get; set; }
        public string Shp_Country { get; set; }
        public string Shp_Country_Code { get; set; }
        public string Shp_Address1 { get; set; }
        public string Shp_Address2 { get; set; }
        public string Shp_Address3 { get; set; }
        public string Shp_City { get; set; }
        public string Shp_Zip_Code { get; set; }
        public string Shp_City_Code { get; set; }
        public string Shp_State { get; set; }
        public string Shp_Telephone { get; set; }
        public string Shp_Mobile { get; set; }
        public string Shp_Emali { get; set; }
        /// <summary>
        /// Holds 0 or 1 rather than a bool; the DataRow constructor maps the column's text to one
        /// of these two values.
        /// </summary>
        public byte Is_Sync { get; set; }
        public string CNIC { get; set; }
        public string ShipService { get; set; }
        public byte IsVoid { get; set; }
        public decimal AmountPkr { get; set; }
        public decimal InsuredAmount { get; set; }
        /// <summary>
        /// Left null, not empty, when the constructor gets no dimension table or an empty one, so
        /// callers must check for null before iterating.
        /// </summary>
        public List<VolumetricWeight> VolumetricWeight { get; set; }
        /// <summary>
        /// The DataRow constructor does not set any property from here down to Insurance_Value;
        /// callers using that constructor must set them themselves. Custom_Value is the one
        /// exception.
        /// </summary>
        public string Cour_Id { get; set; }
        public string Cour_Name { get; set; }
        public string Ntn_No { get; set; }
        public int Gst_Per { get; set; }
        public double Gst_Amount { get; set; }
        public double Rate { get; set; }
        public double Net_Amount { get; set; }
        public double Gross_Amount { get; set; }
        public double Discount_Amount { get; set; }
        public double Vas { get; set; }
        public int Trans_Id { get; set; }
        public int Payment_Mode_Id { get; set; }
        public string Payment_Mode { get; set; }
        public string Bank_Id { get; set; }
        public string Merchant_Id { get; set; }
        public string Terminal_Id { get; set; }
        public string Invoice_No { get; set; }
        public string RRN { get; set; }
        public string Auth_No { get; set; }
        public string Card_No { get; set; }
        public string Card_Type { get; set; }
        public int Is_Chip { get; set; }
        public string Card_Expiry { get; set; }
        public string Entry_Type { get; set; }
        public string Approval_Id { get; set; }
        public string Payment_Processor { get; set; }
        public string Express_Id { get; set; }
        public int Insurance_Value { get; set; }
        public decimal Custom_Value { get; set; }


        /// <summary>
        /// Leaves every property at its default (null, 0), so callers must fill the fields they
        /// need through the setters.
        /// </summary>
        public IntlBooking()
        {
        }

        /// <summary>
        /// Throws if any named column is missing from the row, and throws FormatException when a
        /// numeric column is DBNull, because DBNull converts to empty text and the parse calls
        /// reject it.
        /// </summary>
        public IntlBooking(DataRow row, DataTable dtVolWeights)
        {
            this.Awb_No = (String.IsNullOrEmpty(row["S.no"].ToString()) ? "" : row["S.no"].ToString());

            this.Contenst = row["contents"].ToString();

            this.Currency_Code = row["currency_code"].ToString();
            // Convert.ToInt16 parses to a short before widening to int, so a piece count above
            // 32767 throws OverflowException even though the property is an int.
            this.Pieces =Convert.ToInt16(row["pieces"].ToString());
            this.Product = row["product"].ToString();
            this.Rcv_Address1 = row["rcv_address1"].ToString();
            this.Rcv_Address2 = row["rcv_address2"].ToString();
            this.Rcv_Address3 = row["rcv_address3"].ToString();
            this.Rcv_Attention = row["rcv_attention"].ToString();
            this.Rcv_City = row["rcv_city"].ToString();
            this.Rcv_City_Code = row["rcv_city_code"].ToString();
            this.Rcv_Company = row["rcv_company"].ToString();
            this.Rcv_Country = row["rcv_country"].ToString();
            this.Rcv_Country_Code = row["rcv_country_code"].ToString();
            this.Rcv_Emali = row["rcv_email"].ToString();
            this.Rcv_Id = row["rcv_id"].ToString();
            this.Rcv_Mobile = row["rcv_mobile"].ToString();
            this.Rcv_State = row["rcv_state"].ToString();
            this.Rcv_Telephone = row["rcv_telephone"].ToString();
            this.Rcv_Zip_Code = row["rcv_zip_code"].ToString();
            this.cn_number = row["cn_number"].ToString();
            this.Ship_Id = row["shp_id"].ToString();
            this.Shp_Address1 = row["shp_address1"].ToString();
            this.Shp_Address2 = row["shp_address2"].ToString();
            this.Shp_Address3 = row["shp_address3"].ToString();
            this.Shp_Name = row["shp_name"].ToString();
            this.Shp_City = row["shp_city"].ToString();
            this.Shp_City_Code = row["shp_city_code"].ToString();
            this.Shp_Company = row["shp_company"].ToString();
            this.Shp_Country = row["shp_country"].ToString();
            this.Shp_Country_Code = row["shp_country_code"].ToString();
            this.Shp_Emali = row["shp_email"].ToString();
            this.Shp_Mobile = row["shp_mobile"].ToString();
            this.Shp_State = row["shp_state"].ToString();
            this.Shp_Telephone = row["shp_telephone"].ToString();
            this.Shp_Zip_Code = row["shp_zip_code"].ToString();
            this.cn_number = row["cn_number"].ToString();
            // Decimal.Parse follows the current thread culture, so text such as "12.5" may not
            // parse on a machine that uses a comma as its decimal separator.
            this.Vol_Weight = Decimal.Parse(row["vol_weight"].ToString());
            this.Weight = Decimal.Parse(row["weight"].ToString());
            this.Shipment_Date = row["shipment_date"].ToString();
            this.Shipment_Value = Decimal.Parse(row["shipment_value"].ToString());
            // Only the exact text "False" gives 0; "True", empty text from DBNull, or any other
            // value gives 1. A bool column converts to "True" or "False".
            this.Is_Sync = (row["is_sync"].ToString()=="False"? (byte)0 : (byte)1);
            this.CNIC = row["CNIC"].ToString();
            this.ShipService = row["ShipService"].ToString();
            // Same mapping as Is_Sync: a DBNull IsVoid column yields 1, not 0.
            this.IsVoid = (row["IsVoid"].ToString() == "False" ? (byte)0 : (byte)1);
            this.AmountPkr = Decimal.Parse(row["AmountPkr"].ToString());
            this.InsuredAmount = Decimal.Parse(row["InsuredAmount"].ToString());
            this.Custom_Value = Decimal.Parse(row["custom_value"].ToString());

            // Both checks must pass before a list is built, so a null table and an empty table
            // have the same result.
            if(dtVolWeights!=null)
            {
                if (dtVolWeights.Rows.Count > 0)
                {
                    List<VolumetricWeight> volWeights = new List<VolumetricWeight>();
                    for ( int i=0;i< dtVolWeights.Rows.Count;i++)
                    {
                        // Each dimension row becomes one VolumetricWeight, with length, width and
                        // height passed in that order. The direct double casts need double-typed
                        // columns, and a DBNull or integer cell throws InvalidCastException.
                        volWeights.Add(new VolumetricWeight((double)dtVolWeights.Rows[i]["Length"], (double)dtVolWeights.Rows[i]["Width"], (double)dtVolWeights.Rows[i]["Height"]));
                    }
                    this.VolumetricWeight = volWeights;

                }
            }
        }

     
        /// <summary>
        /// Returns every shipment that has a non-empty shipment_date and a non-empty shipper mobile
        /// number, in a DataTable named "Shipper".
        /// </summary>
        public DataTable FillShipper()
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                SqlCommand cmd = conn.CreateCommand();
                // The connection must be open before ExecuteReader runs. The command is built from
                // it, so it runs on the same connection.
                conn.Open();
                cmd.CommandText =
                @"SELECT *  FROM intl_shipmentdetail
            where shipment_date is not null and shipment_date != '' and shp_mobile <>'' 
            order by shipment_date desc;";

                // The DataTable is fully loaded before the method returns; only after that do the
                // using blocks dispose the reader and then close the connection.
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    DataTable dt = new DataTable("Shipper");
                    // Load reads all rows into memory at once, so the result size grows with the
                    // whole filtered table.
                    dt.Load(sdr);
                    return dt;
                }
            }
        }

        /// <summary>
        /// Works exactly like FillShipper except that it filters on a non-empty receiver mobile
        /// number, rcv_mobile, and names the returned table "Consignee".
        /// </summary>
        public DataTable FillCosignee()
        {
            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                SqlCommand cmd = conn.CreateCommand();
                conn.Open();
                cmd.CommandText =
                @"SELECT *  FROM intl_shipmentdetail
            where shipment_date is not null and shipment_date != '' and rcv_mobile <>'' 
            order by shipment_date desc;";

                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    DataTable dt = new DataTable("Consignee");
                    dt.Load(sdr);
                    return dt;
                }
            }
        }
        

    }
}
