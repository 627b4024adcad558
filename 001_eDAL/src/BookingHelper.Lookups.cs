/*
 * Reads booking data from the local SQL Server database and returns it either as filled Booking
 * objects or as named DataTables for receipts, pick lists and day-end reports. Most methods open
 * their own connection from GlobalVariables.connString, run one query and load the result.
 * PrintReport and GetShipmentVasCode use CommonHelpers.GetConnection with SqlHelper instead, and
 * OneLinkSaleReport is the only method that queries a separate MySQL server. The Sync flag links
 * the first method with UpdateSyncStatus: rows set to Sync=1 there stop matching the sync=0 filter
 * used when books are read. The CN helpers return the nine-character part of the lowest CB-status
 * consignment number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace eDAL
{
    public partial class BookingHelper
    {
        /// <summary>
        /// Returns up to 200 bookings with status RC or CL whose Sync is still 0, mapped column by
        /// column into Booking objects. Once UpdateSyncStatus sets their Sync to 1 they drop out of
        /// later calls. The SQL has no ORDER BY, so it does not fix which 200 rows come back.
        /// </summary>
        public List<Booking> getAllBooks()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            try
            {
                conn.Open();
                // TOP 200 caps each batch; a caller that needs every unsynced row must mark a
                // batch synced before asking for the next.
                comm.CommandText = "select top 200 * from booking_info where status in ('RC','CL') and sync=0;";
                SqlDataReader dr = comm.ExecuteReader();
                List<Booking> bList = new List<Booking>();
                while (dr.Read())
                {
                    Booking b = new Booking();
                    // Backslashes are stripped from the free-text address, name, phone and item
                    // fields.
                    b.Add_From = dr["Add_From"].ToString().Replace("\\", "");
                    b.Add_To = dr["Add_To"].ToString().Replace("\\", "");
                    // Only Dest_City_Id, Extras, Rate, Express_Id and is_manual are checked for
                    // DBNull. For any other numeric column, a null becomes an empty string through
                    // ToString, and Convert then throws FormatException.
                    b.Amount = Convert.ToDouble(dr["Amount"].ToString());
                    b.Area_Id = Convert.ToInt16(dr["Area_Id"].ToString());
                    b.CN_NUMBER = dr["CN_NUMBER"].ToString();
                    // When the column holds a date, this gives the form yyyy-MM-dd, for example
                    // 2023-01-05, with no time part.
                    b.Book_Date = String.Format("{0:yyyy-MM-dd}", dr["Book_date"]);
                    b.Book_Time = dr["Book_Time"].ToString();
                    b.Book_Type_Code = dr["Book_Type_Code"].ToString();
                    b.Client_Id = dr["Client_Id"].ToString();
                    b.Cour_Id = dr["Cour_Id"].ToString();          // Courier or Express Id
                    b.Cour_Name = dr["Cour_Name"].ToString();      // Couriers Name or Express Name
                    b.Dec_Value = Convert.ToDouble(dr["Dec_Value"].ToString());
                    // A missing destination city becomes the string "0" rather than null.
                    b.Dest_City_Id = dr["Dest_City_Id"] == DBNull.Value ? "0" : dr["Dest_City_Id"].ToString();
                    b.Dim_Weight = Convert.ToDouble(dr["Dim_Weight"].ToString());
                    b.Extras = dr["Extras"] == DBNull.Value ? 0 : Convert.ToDouble(dr["Extras"].ToString());
                    b.Hight = Convert.ToInt16(dr["Hight"].ToString());
                    b.Item = dr["Item"].ToString().Replace("\\", "");
                    b.Length = Convert.ToInt16(dr["Length"].ToString());
                    b.Mobile_From = dr["Mobile_From"].ToString();
                    b.Mobile_To = dr["Mobile_To"].ToString();
                    b.Name_from = dr["Name_from"].ToString().Replace("\\", "");
                    b.Name_To = dr["Name_To"].ToString().Replace("\\", "");
                    b.Ph_From = dr["Ph_From"].ToString().Replace("\\", "");
                    b.Ph_To = dr["Ph_To"].ToString().Replace("\\", "");
                    b.Rate = dr["Rate"] == DBNull.Value ? 0 : Convert.ToDouble(dr["Rate"].ToString());
                    b.Shipment_Type_Id = Convert.ToInt16(dr["Shipment_Type_Id"].ToString());
                    b.Station_Id = dr["Station_Id"].ToString();
                    b.Status = dr["Status"].ToString();
                    b.Sync = Convert.ToByte(dr["Sync"].ToString());
                    b.User_Id = dr["User_Id"].ToString();
                    b.Weight = Convert.ToDouble(dr["Weight"].ToString());
                    b.Width = Convert.ToDouble(dr["Width"].ToString());
                    b.PCS = Convert.ToInt16(dr["PCS"].ToString());
                    b.Insurance_Value = Convert.ToInt16(dr["Insurance_Value"].ToString());
                    b.Insurance_Amount = Convert.ToInt32(dr["Insurance_Amount"].ToString());
                    // Vas is filled from the same Extras column as b.Extras, so both properties
                    // carry the same value.
                    b.Vas = dr["Extras"] == DBNull.Value ? 0 : Convert.ToDouble(dr["Extras"].ToString());
                    b.Flyer_No = dr["flyer_no"].ToString();
                    b.Account_No = dr["account_no"].ToString();

                    b.Cnic_From = dr["Cnic_From"].ToString();
                    b.Ntn_From = dr["Ntn_From"].ToString();
                    b.Express_Id = dr["Express_Id"] == DBNull.Value? 0 : Convert.ToInt32(dr["Express_Id"].ToString());
                    b.Express_Name = dr["Express_Name"].ToString();
                    b.Discount_Amount = Convert.ToDouble(dr["discount"].ToString());
                    b.Gst_Amount = Convert.ToDouble(dr["gst"].ToString());
                    // The one is_manual column feeds both a bool and a short, so a null gives
                    // false and 0.
                    b.Is_Manual = (dr["is_manual"] != DBNull.Value) ? Convert.ToBoolean(dr["is_manual"]) : false;
                    b.IsManual = (dr["is_manual"] != DBNull.Value) ? Convert.ToInt16(dr["is_manual"]) : 0;
                    b.Remarks = dr["Remarks"].ToString();
                    b.Net_Amount = Convert.ToDouble(dr["Net_Amount"].ToString());
                    b.Gross_Amount = Convert.ToDouble(dr["Gross_Amount"].ToString());

                    b.Is_Print = Convert.ToInt16(dr["Is_Print"].ToString());

                    bList.Add(b);
                }
                conn.Close();
                return bList;

            }
            catch (Exception e)
            {
                throw e;

            }
        }

        /// <summary>
        /// Returns every booking row that matches both the consignment number and the station id;
        /// an empty table means no such booking exists at that station.
        /// </summary>
        public DataTable Check_CN_Exist(string cno, string City_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = "select * from booking_info where cn_number=@cn and station_id=@station";
            comm.Parameters.AddWithValue("@cn", cno);
            comm.Parameters.AddWithValue("@station", City_id);
            SqlDataReader dr = comm.ExecuteReader();
            DataTable dt = new DataTable();
            dt.Load(dr);
            conn.Close();
            return dt;
           
        }

        /// <summary>
        /// Returns the largest lut value among bookings with status CB or UD. ISNULL makes the
        /// query always return exactly one row, so the result is 0 when no such booking exists.
        /// </summary>
        public long getMaxLUT()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = "select ISNULL(MAX(lut), 0) from booking_info where status in ('CB','UD') ";
            SqlDataReader dr = comm.ExecuteReader();
            long lutMax = 0;
            while (dr.Read())
            {
                lutMax = Convert.ToInt64(dr[0]);
            }
            conn.Close();
            return lutMax;
        }
        /// <summary>
        /// Sets Sync=1 on the bookings named in a comma-separated list, which removes them from the
        /// set that getAllBooks reads. The method returns true whenever no exception is thrown,
        /// whatever number of rows was updated.
        /// </summary>
        public bool UpdateSyncStatus(string cnlist)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            // A null list is treated as empty, and empty entries such as those between doubled
            // commas are dropped.
            string[] cns = (cnlist ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> paramNames = new List<string>();
            for (int i = 0; i < cns.Length; i++)
            {
                // Each number gets its own parameter; for example "'A1', 'B2'" becomes @cn0='A1'
                // and @cn1='B2', so the SQL reads in (@cn0,@cn1). Surrounding spaces and single
                // quotes are trimmed from each value first.
                string paramName = "@cn" + i;
                paramNames.Add(paramName);
                comm.Parameters.AddWithValue(paramName, cns[i].Trim().Trim('\''));
            }
            comm.CommandText = "update booking_info set Sync=1 where cn_number in (" + string.Join(",", paramNames) + ")";
            int n = comm.ExecuteNonQuery();
            conn.Close();
            return true;
        }
        /// <summary>
        /// Builds the receipt data for one consignment number. Booking fields are joined with
        /// origin and destination city names, province, shipment type, user name and delivery-time
        /// details.
        /// </summary>
        public DataTable PrintReport(string CNO)
        {
            using (SqlConnection connection = CommonHelpers.GetConnection())
            {
                // The inner joins drop the booking entirely when its destination city, station
                // city or shipment code has no matching row. Weights are divided by 1000 and
                // rounded to two places, so 1250 becomes 1.25. The empty-string columns and the
                // null pic column only supply the column names; the query always leaves them
                // blank.
                DataTable dt = SqlHelper.ExecuteDataset(connection, CommandType.Text, @"SELECT distinct a.CN_NUMBER, book_type_code, Book_date, Book_Time, cour_id, cour_name, name_to, add_To, ph_To, mobile_To, name_from, add_From, ph_From,
               mobile_From,Item,a.Sno, dec_value, insurance_value, Hight, width, length, round((dim_Weight/1000),2) as dim_Weight, round((weight/1000),2) as Weight, pcs, rate, extras,amount, client_id,a.shipment_type_id, c.Shipment_Type, area_id, 
               d.city_name as Destination, o.city_name as Origin,u.user_name as user_name ,a.Sno, a.Cnic_From, a.Ntn_From, b.province,p.Province_Address, a.discount, gst, 
               '' as Insurance,'' as gst_val, '' as payable_amount, '' as vas_disc_code,net_amount, gross_amount, a.Is_Discount, mt.Id as Mtd_Time_Id, mt.Mtd_Code,mt.Delivery_Time,FORMAT (mb.Mtd_Date,'dd-MM-yyyy') as Mtd_Date, a.Mtd_Amount, CONVERT(VARBINARY ,null) pic 
               FROM booking_info a 
               INNER JOIN city b on a.dest_city_id=b.city_id
               INNER JOIN city o on a.station_id=o.city_id
               INNER JOIN city d on a.dest_city_id=d.city_id 
               INNER JOIN shipment_codes c on a.shipment_type_id=c.shipment_code_id
               LEFT JOIN Province p on b.province=p.Province_Code 
               LEFT JOIN users u on a.user_id=u.user_id 
               LEFT JOIN Compaign_Discount cd on a.cn_number = cd.cn_number
               LEFT JOIN Mtd_Booking_Detail mb on a.CN_NUMBER = mb.cn_number
			   LEFT JOIN Mtd_Times mt on mb.Mtd_Time_Id = mt.Id
               where a.cn_number=@cn", new SqlParameter("@cn", CNO)).Tables[0];
                // The table is named Recipt, the name callers see when they use the table.
                dt.TableName = "Recipt";
                return dt;
            } 
        }

        /// <summary>
        /// Returns the VAS lines booked against a consignment number. vas_code is aliased to
        /// vas_disc_code, the same column name PrintReport leaves blank. Because of the left join,
        /// vas_type is null when the vas id has no match in the vas table.
        /// </summary>
        public DataTable GetShipmentVasCode(string CNO)
        {
            try
            {
                using (SqlConnection connection = CommonHelpers.GetConnection())
                {
                    DataTable dtab = SqlHelper.ExecuteDataset(connection, CommandType.Text, @"SELECT vb.vas_id, vb.CN_NUMBER, vb.vas_code as vas_disc_code, vb.vas_amount, vs.vas_type                         
                    from VAS_Booking_Detail vb
                    left join  vas vs  on vb.vas_id = vs.id
                    where  vb.cn_number = @cn", new SqlParameter("@cn", CNO)).Tables[0];
                    dtab.TableName = "VasCodes";
                    return dtab;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists shipper details from past bookings that have a book date and a non-empty sender
        /// mobile, newest first by date and then by time. Duplicate senders are not merged.
        /// </summary>
        public DataTable FillShipper()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = @"SELECT name_from,add_from,Ph_from,Mobile_from, Cnic_From,Ntn_From  FROM booking_info
            where Book_date is not null and Book_date != '' and status not in ('CL,DL') and Mobile_from<>'' 
            order by Book_date desc, Book_Time desc;";

            SqlDataReader dr = comm.ExecuteReader();
            DataTable dt = new DataTable("Shipper");
            dt.Load(dr);
            return dt;
        }

        /// <summary>
        /// Returns every column of Cod_Shipper, most recent activity first, in a table named
        /// CODShipper.
        /// </summary>
        public DataTable FillCodShipper()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = @"SELECT *  FROM Cod_Shipper order by activity desc;";

            SqlDataReader dr = comm.ExecuteReader();
            DataTable dt = new DataTable("CODShipper");
            dt.Load(dr);
            return dt;
        
        }

        /// <summary>
        /// Returns the same recent-first list as FillShipper, but for the receiving side. Only rows
        /// with a non-empty Mobile_to are included.
        /// </summary>
        public DataTable FillConsignee()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = @"SELECT name_to,add_to,Ph_to,Mobile_to  FROM booking_info 
            where Book_date is not null and Book_date != '' and status not in ('CL,DL') and Mobile_to<>'' 
            order by Book_date desc, Book_Time desc;";

            SqlDataReader dr = comm.ExecuteReader();
            DataTable dt = new DataTable("Consignee");
            dt.Load(dr);
            return dt;
        }
        /// <summary>
        /// Builds the day-end manifest for one book date and express id. It joins regular bookings
        /// and COD bookings into one result, with a cod column of 0 or 1 to tell them apart.
        /// </summary>
        public DataTable DayEndMenifest(string date, string u_id, string exp_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            SqlCommand comm1 = conn.CreateCommand();
            try
            {
                conn.Open();
                // Each half of the UNION has its own checks on CL status. Voided rows show 0
                // pieces, 0 weight and 0 amount, and " (VOID) " is added after their shipment
                // type. Weight is given in units of 1000, so 2500 shows as 2.5. Shipment type ids
                // that the CASE lists do not cover get a null category name. UNION removes rows
                // that are exact duplicates, and the final ORDER BY status puts CL rows before RC
                // rows.
                comm.CommandText = @"select nb.CN_NUMBER as Cn_Number,iif(nb.Status='CL',0,pcs) as Pieces,iif(nb.status='CL',0,weight/1000) as Weight,iif(Status='CL',0,nb.Gross_Amount) as Amount,nb.shipment_type_id as Shipment_type_id,iif(nb.status='CL',nv.shipment_type + '  (VOID)  ',nv.shipment_type) as shipment_type,(CASE
                                                            WHEN shipment_type_id in (21,22,23,24,25,32) THEN 'Leopard Boxes'
                                                            WHEN shipment_type_id in (17) THEN 'Overnight'
                	                                        WHEN shipment_type_id in (6,7,34,47) THEN 'International'
                	                                        WHEN shipment_type_id in (2,9,33,42,43) THEN 'Economy'
                	                                        WHEN shipment_type_id in (3,38) THEN 'Overland'
                	                                        WHEN shipment_type_id in (20) THEN 'Flyer'
                                                            WHEN shipment_type_id in (4) THEN 'Norrobex'
                                                            WHEN shipment_type_id in (27,28) THEN 'MOFA'
                                                            WHEN shipment_type_id in (48) THEN 'All in one'
                                                            WHEN shipment_type_id in (49) THEN 'DOCUMENT CARE'
                                                            END) as Shipment_names,0 as cod,Status 
                                                            from Booking_info nb 
                                                            join shipment_codes nv on nb.shipment_type_id=nv.shipment_code_id
                				                            where Book_date= @to and Express_id=@exp_id and status in ('RC','CL') 
                                                            union
                                                            select CN_Number as CN_Number,iif(Status='CL',0,Pcs) as Pieces,iif(nb.status='CL',0,cast((weight) as DECIMAL(12,2))/1000) as Weight,
                                                            iif(status='CL',0,Leopard_Total_Charges) as Amount,shipment_type_id as Shipment_type_id,iif(status='CL',nb.shipment_type +('  (VOID)  '),nb.shipment_type) as shipment_type,(CASE WHEN nb.shipment_type_id in (17,21,22,23,24,25,32,2) THEN 'COD' END) as Shipment_Name,1 as COD, Status															
                                                            from Cod_Booking_Detail nb
                                                            join shipment_codes nv on nb.shipment_type_id=nv.shipment_code_id 
                                                            where Book_date= @to and Express_id=@exp_id and status in ('RC','CL') order by status;
                                                        ";
                comm.Parameters.AddWithValue("@to", date);
                comm.Parameters.AddWithValue("@exp_id", exp_id);
                comm.Parameters.AddWithValue("@user_id", u_id);
                SqlDataReader dr = comm.ExecuteReader();
                DataTable dt = new DataTable("DayEndMenifestReport");
                dt.Load(dr);
                conn.Close();
                return dt;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Summarises value-added revenue for one date as rows of title, shipment count, revenue, a
        /// VAS flag and status. All parts of the query count only RC-status bookings.
        /// </summary>
        public DataTable DayEndVAS(string date)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            SqlCommand comm1 = conn.CreateCommand();
            try
            {
                conn.Open();
                // There are three parts. First, VAS lines are totalled by title across regular and
                // COD bookings, using the line's activity date. Second, delivery-time bookings
                // with time ids 2 to 14 are grouped under one title, and all other ids under a
                // null title. Third, insurance amounts above zero are summed from both booking
                // tables by book date. The VAS column is 1 only for the first part, so ORDER BY
                // VAS lists the other two parts first.
                comm.CommandText = @"(select TITLE,sum(Shipments) as Shipments,sum(Revenue) as Revenue, VAS,STATUS FROM
                                        (SELECT v.Title as TITLE,COUNT( a.cn_number) as Shipments ,SUM(a.vas_Amount) as Revenue,1 as VAS,c.status as STATUS FROM vas_booking_detail a
										left JOIN vas v ON a.vas_id=v.id
										left join booking_info c on a.CN_Number=c.CN_NUMBER
										WHERE cast(a.Activity as date)=@to  and Vas_Amount > 0 and c.status = 'RC'
										GROUP BY v.Title,c.status
										union all
										SELECT v.Title as TITLE,COUNT( a.cn_number) as Shipments ,SUM(a.vas_Amount) as Revenue,1 as VAS,c.Status AS STATUS FROM vas_booking_detail a
										left JOIN vas v ON a.vas_id=v.id
										left join Cod_Booking_Detail c on a.CN_Number=c.CN_NUMBER
										WHERE cast(a.Activity as date)=@to  and Vas_Amount > 0 and c.status = 'RC'
										GROUP BY v.Title,c.Status) TBL1
										group by TBL1.TITLE,TBL1.VAS,TBL1.STATUS
										UNION

										SELECT  (case when mtd_time_id in (2,3,4,5,6,7,8,9,10,11,12,13,14) then 'MERA TIME DELIVERY' end) as TITLE, COUNT(mtd.CN_Number) as Shipments,
										SUM(mtd.Mtd_Amount) as Revenue, 0 as VAS,b.status 
										FROM mtd_booking_detail mtd
										inner join booking_info b on mtd.CN_Number=b.CN_NUMBER 
										WHERE cast(Activity as date)=@to and b.status='RC'
										group by (case when mtd_time_id in (2,3,4,5,6,7,8,9,10,11,12,13,14) then 'MERA TIME DELIVERY' end),b.status
										UNION
										 
										select TITLE,sum(Shipments) as Shipments,sum(Revenue) as Revenue, VAS,status from 
										(SELECT iif(Insurance_Amount <= 0,'','INSURANCE PREMIUM') as TITLE, COUNT( CN_Number) as Shipments , SUM(Insurance_Amount) as Revenue, 0 as VAS,status
										FROM booking_info 
										WHERE status='RC' AND Book_date=@to  and Insurance_Amount > 0 
										group by iif(Insurance_Amount <= 0,'','INSURANCE PREMIUM'),status
										union all
										select iif(Ins_Amount <= 0,'','INSURANCE PREMIUM') as TITLE, COUNT( CN_Number) as Shipments , SUM(Ins_amount) as Revenue, 0 as VAS,Status from Cod_Booking_Detail
										where Status='RC' and Book_Date=@to and Ins_amount > 0 
										group by iif(Ins_Amount <= 0,'','INSURANCE PREMIUM'),Status
										) tbl 
										group by tbl.TITLE,tbl.VAS,tbl.status)
										order by VAS
										;";
                comm.Parameters.AddWithValue("@to", date);
                SqlDataReader dr = comm.ExecuteReader();
                DataTable dt = new DataTable("dayendvas");
                dt.Load(dr);
                conn.Close();
                return dt;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the consignee list from COD bookings, recent first. It uses the COD table's
        /// column Phn_to and names the table Consignee, the same name FillConsignee uses.
        /// </summary>
        public DataTable FillCODConsignee()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = @"SELECT name_to,add_to,Phn_to,Mobile_to  FROM cod_booking_detail 
            where Book_date is not null and Book_date != '' and status not in ('CL,DL') and Mobile_to<>'' 
            order by Book_date desc, Book_Time desc;";

            SqlDataReader dr = comm.ExecuteReader();
            DataTable dt = new DataTable("Consignee");
            dt.Load(dr);
            return dt;
        }

        /// <summary>
        /// Returns the distinct, non-empty item descriptions from RC bookings dated within the last
        /// 30 days of the server clock, in alphabetical order.
        /// </summary>
        public DataTable FillItem()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = "SELECT distinct Item FROM booking_info where Book_date between DATEADD(day,-30,getdate()) and getdate() and status='RC' and Item<>''  order by 1;";
            SqlDataReader dr = comm.ExecuteReader();
            DataTable dt = new DataTable("Consignee");
            dt.Load(dr);
            return dt;
        }
        /// <summary>
        /// The query returns the lowest CB-status consignment number for each lut value. It skips
        /// numbers whose SQL characters 2 to 10 are all zeros. Only the first row read is used, and
        /// its C# Substring(2, 9) takes the nine characters that start at the third character. A
        /// null gives "000000000", no rows give an empty string, and a number shorter than 11
        /// characters makes Substring throw.
        /// </summary>
        public string getMaxCN()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = "select min(cn_number) AS CN,lut from booking_info where status='CB' AND substring(cn_number,2,9)!='000000000'  group by lut having lut=min(lut)";
            SqlDataReader dr = comm.ExecuteReader();
            string CN = "";
            while (dr.Read())
            {
                // The connection is closed here as well because the method returns from inside the
                // loop.
                CN = dr[0] != DBNull.Value ? dr[0].ToString().Substring(2, 9) : "000000000";
                conn.Close();
                return CN;
            }
            conn.Close();
            return CN;
        }

        /// <summary>
        /// Works like getMaxCN, but only looks at CB bookings whose book_type_code equals
        /// ShipmentCode.
        /// </summary>
        public string GetMaxCN(string ShipmentCode)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = "select min(cn_number) AS CN,lut from booking_info where status='CB' and book_type_code=@book_type_code AND substring(cn_number,2,9)!='000000000' group by lut having lut=min(lut)";
            comm.Parameters.AddWithValue("@book_type_code", ShipmentCode);
            SqlDataReader dr = comm.ExecuteReader();
            string CN = "";
            while (dr.Read())
            {
                CN = dr[0] != DBNull.Value ? dr[0].ToString().Substring(2, 9) : "000000000";
                conn.Close();
                return CN;
            }
            conn.Close();
            return CN;
        }

        /// <summary>
        /// Returns the first distinct cour_name found among CB bookings with the given cour_id, or
        /// an empty string when none match. The lookup uses cour_id, not the Express_Id column.
        /// </summary>
        public string getExpressName(int ExpressId)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            comm.CommandText = "select distinct cour_name as ExpressName from booking_info where status='CB' and cour_id=@id";
            comm.Parameters.AddWithValue("@id", ExpressId);
            SqlDataReader dr = comm.ExecuteReader();
            string ExpressName = "";
            while (dr.Read())
            {
                ExpressName = dr[0].ToString();
                break;
            }
            conn.Close();
            return ExpressName;
        }
        /// <summary>
        /// Lists one user's RC and CL bookings with book dates from the first date to the second,
        /// both included. Weight, pieces, rate, extras and amount show 0 for CL rows, and results
        /// are ordered by book date and then book type.
        /// </summary>
        public DataTable Report(string from, string to, string userId)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            conn.Open();
            // The inner join filter on u.user_id means bookings without a matching user are
            // excluded, even though the join is written as LEFT. Destination names come from the
            // union of city and Norrobex international cities.
            comm.CommandText = "select CN_NUMBER,Book_date,book_time,Item ,dec_value,insurance_value,iif(status='CL',0,weight)as weight,iif(status='CL',0,dim_Weight)as dim_Weight,iif(status='CL',0,pcs)as pcs,iif(status='CL',0,rate)as rate,iif(status='CL',0,extras)as extras,iif(status='CL',0,amount)as amount,City_name,b.express_name,user_name, status \r\n            from booking_info b\r\n            LEFT JOIN users u on b.user_id=u.user_id\r\n\t\t\tLEFT JOIN \r\n\t\t\t(select c.city_id,c.city_name from city c\r\n\t\t\t union \r\n\t\t\t select g.city_id,g.city_name from Norrobex_intl_Cities g ) c  on b.dest_city_id=c.city_id\r\n            where u.user_id = @user AND status in ('RC','CL') and Book_date between @from and @to order by b.book_date, b.book_type_code;";
            comm.Parameters.AddWithValue("@user", userId);
            comm.Parameters.AddWithValue("@from", from);
            comm.Parameters.AddWithValue("@to", to);
            SqlDataReader dr = comm.ExecuteReader();
            DataTable dt = new DataTable("Report");
            dt.Load(dr);
            conn.Close();
            return dt;
        }
        /// <summary>
        /// Reads paid sales for one date, courier and express id from the MySQL server at
        /// GlobalVariables.TeldefenServerconnString. Only rows with vendor_id 100 are returned.
        /// </summary>
        public DataTable OneLinkSaleReport(string date, string cour_id, string expid)
        {
            // The date string is parsed with the current culture and sent as yyyy-MM-dd. A string
            // that cannot be parsed throws before any connection is opened.
            string strDate = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
            MySqlConnection conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            MySqlCommand comm = conn.CreateCommand();

            conn.Open();
            // The inner join on lpd_ref_id keeps only sales that have a transaction row whose
            // PaymentStatus is Paid. The left joins add the provider and service names when they
            // exist.
            comm.CommandText = @"SELECT a.trans_id, b.fsp_name, s.company_code, s.service_name, a.sale_date, a.sale_time, a.express_id, a.express_name, a.cour_id, a.cour_name,a.customer_mobile, a.gross_amount FROM elrolia.rms_noncore_booking a
	        INNER JOIN elrolia.rms_bb_transaction t
	        ON t.lpd_ref_id = a.trans_id
            LEFT JOIN elrolia.rms_bb_service_provider b
            ON a.vendor_id = b.fsp_id
            LEFT JOIN elrolia.rms_bb_service_detail s
            ON s.service_id = a.product_id
            WHERE a.vendor_id = 100 
            and a.sale_date = date(@date) and a.cour_id = @cour_id and a.express_id = @expid AND t.PaymentStatus = 'Paid';";

            comm.Parameters.AddWithValue("@date", strDate);
            comm.Parameters.AddWithValue("@cour_id", cour_id);
            comm.Parameters.AddWithValue("@expid", expid);
            MySqlDataReader dr = comm.ExecuteReader();
            DataTable dt = new DataTable("OneLinkSaleReport");
            dt.Load(dr);
            conn.Close();
            return dt;
        }
        /// <summary>
        /// Builds the accounts day-end summary for one book date and express id. Bookings are
        /// grouped by shipment category and by the first nine characters of the CN.
        /// </summary>
        public DataTable AccDayEndReport(string date, string u_id, string exp_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            SqlCommand comm1 = conn.CreateCommand();
            try
            {
                conn.Open();
                // The nested IIF picks the first list that contains the id, so id 33 falls under
                // ECONOMY, not OVERLAND. from_cn is the last nine characters of the lowest CN in
                // the group, and to_cn the last four of the highest. slip counts both RC and CL
                // rows, while ship, pcs and amount count RC only. ISNULL turns a group that has
                // only CL rows into 0 pieces and 0 amount.
                comm.CommandText = @"select a.book_type as book_type_code,RIGHT(min(a.CN_NUMBER),9) as from_cn,RIGHT(max(a.CN_NUMBER),4) as to_cn, count(*) as slip, count(CASE WHEN status = 'RC' THEN 1 END) as ship, isnull(sum(CASE WHEN status = 'RC' THEN pcs END),0) as pcs, isnull(sum(CASE WHEN status = 'RC' THEN amount END),0) as amount
                                        from 
                                        (SELECT b.*,IIF(b.shipment_type_id in (17,20,21,22,23,24,25,32,40,41), 'GENERAL', IIF(b.shipment_type_id in (2,33,39,42,43), 'ECONOMY', IIF(b.shipment_type_id in (3,33), 'OVERLAND', IIF(b.shipment_type_id in (6,7,34), 'INTERNATIONAL',IIF(b.shipment_type_id in (27,28),'MOFA', 'OTHERS')))))as book_type
                                        from booking_info b 
                                        where status in ('RC','CL') and b.book_date=@to and Express_Id=@exp_id) a group by book_type,LEFT(CN_NUMBER,9) order by book_type;
                                        
                                        ";
                comm.Parameters.AddWithValue("@to", date);
                comm.Parameters.AddWithValue("@exp_id", exp_id);
                comm.Parameters.AddWithValue("@user_id", u_id);
                SqlDataReader dr = comm.ExecuteReader();
                DataTable dt = new DataTable("dayendaccreprt");
                dt.Load(dr);
                conn.Close();
                return dt;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gives one total row for retail COD bookings on a book date and express id. There is no
        /// GROUP BY, so a day with no COD bookings still returns a single row with zero counts and
        /// ISNULL zero sums.
        /// </summary>
        public DataTable CODAccDayEndReport(string date, string u_id, string exp_id)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            SqlCommand comm1 = conn.CreateCommand();
            try
            {
                conn.Open();
                comm.CommandText = @"(select 'Retail COD' as cod_book_type, count(*) as cod_slip, count(CASE WHEN status = 'RC' THEN 1 END) as cod_ship, isnull(sum(CASE WHEN status = 'RC' THEN pcs END),0) as cod_pcs, isnull(sum(CASE WHEN status = 'RC' THEN Leopard_Total_Charges END),0) as cod_amount
                                        from Cod_Booking_Detail cbd 
                                        where status in ('RC','CL') and cbd.book_date=@to and Express_Id=@exp_id
                                        )
                                        ";
                comm.Parameters.AddWithValue("@to", date);
                comm.Parameters.AddWithValue("@exp_id", exp_id);
                comm.Parameters.AddWithValue("@user_id", u_id);
                SqlDataReader dr = comm.ExecuteReader();
                DataTable dt = new DataTable("dayendcodaccreprt");
                dt.Load(dr);
                conn.Close();
                return dt;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
