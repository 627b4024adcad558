/*
 * Builds day-end and date-range reports from booking, COD, drop-off, MTD refund and non-core sales
 * tables, returning each result as a named DataTable, and also purges old synced rows and resets
 * shipping country flags. Every method opens its own SqlConnection from
 * GlobalVariables.connString, runs its SQL, and closes the connection, so no state is carried
 * between calls and they can be invoked in any order. The day-end methods take (date, u_id,
 * exp_id) and filter on one date plus an express or EC number. NonCoreReport and VasReport take an
 * inclusive from/to range. Booking-based queries bucket shipment_type_id with the same nested IIF
 * ladder into GENERAL, ECONOMY, OVERLAND, INTERNATIONAL or OTHERS labels.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;

namespace eDAL
{
    public partial class BookingHelper
    {
        /// <summary>
        /// Summarises booked and cancelled shipments (status RC or CL) for one express id on one
        /// book date, one row per product bucket and CN prefix.
        /// </summary>
        public DataTable OprDayEndReport(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open(); 

                // Rows are grouped by bucket and the first 9 characters of CN_NUMBER, so each row
                // covers one CN series. For CNs 1000000001234 and 1000000001299 sharing prefix
                // 100000000, from_cn is the last 9 characters of the minimum (000001234) and to_cn
                // the last 4 of the maximum (1299). slip counts RC and CL rows alike, while ship,
                // pcs and amount use only RC rows. Five rows with two CL therefore give slip 5 and
                // ship 3. ISNULL turns a group with no RC rows into pcs 0 and amount 0 rather than
                // NULL.
                command.CommandText = @"select a.book_type as book_type_code,RIGHT(min(a.CN_NUMBER),9) as from_cn,RIGHT(max(a.CN_NUMBER),4) as to_cn, count(*) as slip, count(CASE WHEN status = 'RC' THEN 1 END) as ship, isnull(sum(CASE WHEN status = 'RC' THEN pcs END),0) as pcs, isnull(sum(CASE WHEN status = 'RC' THEN amount END),0) as amount
                                        from 
                                        (SELECT b.*,IIF(b.shipment_type_id in (17,20,21,22,23,24,25,32,40,41), 'GENERAL', IIF(b.shipment_type_id in (2,33,39,42,43), 'ECONOMY', IIF(b.shipment_type_id in (3,33), 'OVERLAND', IIF(b.shipment_type_id in (6,7,34), 'INTERNATIONAL', 'OTHERS'))))as book_type
                                        from booking_info b 
                                        where status in ('RC','CL') and b.book_date=@to and Express_Id=@exp_id) a group by book_type,LEFT(CN_NUMBER,9) order by book_type
                                        ";

                // @to carries the single report date; the same parameter names are bound in every
                // day-end method here so the query texts can share them.
                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                // DataTable.Load reads the whole result set from the reader before the connection
                // is closed below.
                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("dayendopds");
                dt.Load(datareader);

                connection.Close(); 
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gives the retail COD totals for one express id and book date from Cod_Booking_Detail,
        /// using the same RC/CL counting rules as OprDayEndReport.
        /// </summary>
        public DataTable CODOprDayEndReport(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // With aggregates and no GROUP BY, SQL Server returns exactly one row even when
                // nothing matches: counts are 0, and ISNULL makes cod_pcs and cod_amount 0. The
                // amount summed here is Leopard_Total_Charges, taken only from RC rows.
                command.CommandText = @"(select 'Retail COD' as cod_book_type, count(*) as cod_slip, count(CASE WHEN status = 'RC' THEN 1 END) as cod_ship, isnull(sum(CASE WHEN status = 'RC' THEN pcs END),0) as cod_pcs, isnull(sum(CASE WHEN status = 'RC' THEN Leopard_Total_Charges END),0) as cod_amount
                                        from Cod_Booking_Detail cbd 
                                        where status in ('RC','CL') and cbd.book_date=@to and Express_Id=@exp_id
                                        )
                                        ";

                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("dayendcod");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gives the e-commerce drop-off totals for one date from cod_booking_dropship, matched on
        /// ec_number instead of Express_Id.
        /// </summary>
        public DataTable CODDropOffDayEndReport(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // No status filter is applied, so every drop-off row for the date is counted.
                // Ecomm_ship counts only rows with a non-null booked_packet_cn. The SUMs are not
                // wrapped in ISNULL, so on a day with no rows the single result row has 0 counts
                // and NULL pcs and amount.
                command.CommandText = @"(SELECT 
                                        'E-Commerce' AS Ecomm_book_type,
                                        COUNT(*) AS Ecomm_slip, 
                                        COUNT(booked_packet_cn) AS Ecomm_ship, 
                                        SUM(booked_packet_no_piece) AS Ecomm_pcs,
                                        SUM(booked_packet_collect_amount) AS Ecomm_amount
                                        FROM cod_booking_dropship WHERE created_date=@to AND ec_number=@exp_id 
                                        )
                                        ";

                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("dayenddropoff");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists every cancelled (CL) shipment for one book date and express id, from both regular
        /// bookings and retail COD, each tagged VOID.
        /// </summary>
        public DataTable VoidShipmentReport(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // The first branch labels regular bookings with the shipment-type bucket, and the
                // second labels COD rows 'COD', taking shipper details from cod_shipper through an
                // inner join. A COD row whose shipper_id has no cod_shipper match is therefore
                // left out. Shipper is mobile and name joined by two spaces. UNION drops identical
                // rows across both branches, and the final ORDER BY sorts the combined list by
                // product.
                command.CommandText = @"(select CN_NUMBER,IIF(b.shipment_type_id in (17,20,21,22,23,24,25,32,40,41), 'GENERAL', IIF(b.shipment_type_id in (2,33,39,42,43), 'ECONOMY', IIF(b.shipment_type_id in (3,33), 'OVERLAND', IIF(b.shipment_type_id in (6,7,34), 'INTERNATIONAL', 'OTHERS'))))as product,'VOID' as Remarks,CONCAT(mobile_From,'  ',name_from) as shipper 
                                        from booking_info b 
                                        where status='CL' and Book_date=@to and express_id=@exp_id)
                                        union
                                        (select CN_NUMBER,'COD' as product,'VOID' as Remarks,CONCAT(cs.shipper_mobile,'  ',cs.shipper_name) as shipper 
                                        from cod_booking_detail cbd inner join cod_shipper cs on cbd.shipper_id=cs.shipper_id
                                        where status='CL' and Book_date=@to and cbd.express_id=@exp_id 
                                        ) order by product
                                        ";

                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("dayendaccreprt");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Totals paid MTD refunds for one refund date and express id as a single row shaped like a
        /// booking summary line.
        /// </summary>
        public DataTable MtdRefundDayEndReport(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // Only rows with Is_Paid=1 and a positive Mtd_Amount count. slip, Ship and Pcs all
                // hold the same row count, and from_cn/to_cn are empty strings, giving seven
                // columns in the order used by OprDayEndReport. Aggregating without GROUP BY still
                // yields one row, with amount 0 through ISNULL, when there were no refunds.
                command.CommandText = @"select 'MTD Refund' as book_type,'' as from_cn,'' as to_cn, count(*) as slip, count(*) as Ship, count(*) as Pcs, isnull(sum(Mtd_Amount),0) as amount
                                        from Mtd_Refund mr 
                                        where Is_Paid=1 and Mtd_Amount>0 and Refund_Date=@to and Express_Id=@exp_id
                                        ";

                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("dayendaccmtdrefund");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the same query as MtdRefundDayEndReport; only the returned DataTable's name
        /// differs.
        /// </summary>
        public DataTable OpMtdRefundDayEndReport(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                command.CommandText = @"select 'MTD Refund' as book_type,'' as from_cn,'' as to_cn, count(*) as slip, count(*) as Ship, count(*) as Pcs, isnull(sum(Mtd_Amount),0) as amount
                                        from Mtd_Refund mr 
                                        where Is_Paid=1 and Mtd_Amount>0 and Refund_Date=@to and Express_Id=@exp_id
                                        ";

                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("dayendopmtdrefund");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists shipments needing special mention for one date and express id: regular bookings
        /// that are void, carry an MTD or insurance amount, or have a flyer number, plus every
        /// received retail COD and every e-commerce drop-off.
        /// </summary>
        public DataTable SpecShipmentReport(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // remark concatenates one tag per condition, each ending in a comma and space, so
                // a cancelled booking with an MTD amount gets "VOID, MTD, ". content is checked in
                // priority order: empty for CL, then MTD date and delivery time, then the item for
                // insured bookings, then 'OTHERS' when flyer_no is empty, else the item. The left
                // joins keep bookings without MTD detail, leaving those columns NULL. UNION
                // removes identical rows, and results sort by product, then remark.
                command.CommandText = @"(select 
                                        bi.CN_NUMBER,IIF(bi.shipment_type_id in (17,20,21,22,23,24,25,32,40,41), 'GENERAL', IIF(bi.shipment_type_id in (2,33,39,42,43), 'ECONOMY', IIF(bi.shipment_type_id in (3,33), 'OVERLAND', IIF(bi.shipment_type_id in (6,7,34), 'INTERNATIONAL', 'OTHERS'))))as product,CONCAT(iif(status='CL','VOID, ',''),iif(bi.Mtd_Amount>0,'MTD, ',''),iif(Insurance_Amount>0,'INSURANCE, ',''),iif(flyer_no='','','FLYER, '))as remark,iif(status='CL','',iif(bi.Mtd_Amount>0,concat(CONCAT(mbd.Mtd_Date,' ',mt.Delivery_Time),''),iif(Insurance_Amount>0,bi.item,iif(flyer_no='','OTHERS',bi.item))))as content 
                                        from booking_info bi
                                        left join Mtd_Booking_Detail mbd on bi.CN_NUMBER=mbd.CN_Number
                                        left join Mtd_Times mt on mbd.Mtd_Time_Id=mt.Id
                                        where (status='CL' or bi.Mtd_Amount > 0 or Insurance_Amount > 0 or (flyer_no is not null and flyer_no != ''))and Book_Date=@to and bi.Express_Id=@exp_id
                                        )
                                        union
                                        (select CN_Number,'RETAIL COD' as product,'' as Remark,''as content from Cod_Booking_Detail where Status ='RC' AND Book_Date=@to AND Express_Id=@exp_id)
                                        UNION 
                                        (SELECT booked_packet_cn, 'E-Commerce' AS product, '' AS Remark,''AS content FROM cod_booking_dropship WHERE created_date=@to AND ec_number=@exp_id)
                                        order by product,remark ";

                // The same @to and @exp_id values filter all three UNION branches, including the
                // drop-off branch, where @exp_id is compared with ec_number.
                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("specship");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Totals cash non-core sales for one sale date and express id, one row per vendor and
        /// product with the transaction count and gross collection.
        /// </summary>
        public DataTable NonCoreDayEndCash(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // The inner DISTINCT collapses rows that are identical across all listed columns
                // before counting, so such duplicates count as one transaction. A row qualifies
                // only if both cheque fields are empty or NULL, Payment_Type is 'CASH' or '0', and
                // status is not CL. The inner joins drop sales whose vendor or product id has no
                // matching row.
                command.CommandText = @"select  
                                        Vendor_Name as vendor,Product_Name as product,count(*) as no_of_transaction,isnull(sum(Gross_Amount),0) as total_collection
                                        from (select 
                                        distinct Sale_Date,Sale_Time,Express_Id,Express_Name,Cour_Id,Cour_Name,	Sale_Price,	Quantity,Gross_Amount,Status,nb.Vendor_Id,Vendor_Name,Vendor_Code,Vendor_Mobile,Vendor_Phone,Vendor_Address,nb.City_Id,nb.Product_Id,Product_Code,Product_Name
                                        from NonCore_Booking nb
                                        inner join NonCore_Vendors nv on nb.Vendor_Id=nv.Vendor_Id
                                        inner join NonCore_Products np on nb.Product_Id=np.Product_Id
                                        where nb.Sale_Date=@to and nb.Express_Id =@exp_id and (nb.Cheque_No='' or nb.Cheque_No is null) and (nb.Cheque_Bank='' or nb.Cheque_Bank is null) and nb.Payment_Type in ('CASH','0') and nb.status <> 'CL')a
                                        group by a.Vendor_Name,a.Product_Name;";

                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("noncorecashds");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists non-cancelled non-core sales paid by cheque for one date and express id, one row
        /// per booking with vendor, product, cheque number and amount.
        /// </summary>
        public DataTable NonCoreDayEndCheque(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // A sale counts as a cheque only when both Cheque_No and Cheque_Bank are non-empty
                // and non-NULL. No Payment_Type filter is applied, and ISNULL reports a missing
                // Gross_Amount as 0.
                command.CommandText = @"select 
                                        nv.Vendor_Name as vendor,np.Product_Name as product,Cheque_No,isnull(Gross_Amount,0) as collection_amount 
                                        from NonCore_Booking nb
                                        inner join NonCore_Vendors nv on nb.Vendor_Id=nv.Vendor_Id
                                        inner join NonCore_Products np on nb.Product_Id=np.Product_Id
                                        where nb.Sale_Date=@to and nb.Express_Id=@exp_id and (nb.Cheque_No<>'' and nb.Cheque_No is not null) and (nb.Cheque_Bank<>'' and nb.Cheque_Bank is not null) and nb.status <> 'CL'
                                        ;
                                        ";

                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("noncorechequeds");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists GOODS-type non-core sales for one date and express id, one row per booking, with
        /// column names matching NonCoreDayEndCash.
        /// </summary>
        public DataTable NonCoreDayEndGoods(string date, string u_id, string exp_id)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // Product name and booking remarks are joined with ' | '. no_of_transaction and
                // total_collection are the string literals '1' and '0' rather than computed
                // values, so each goods sale appears as one transaction with nothing collected.
                command.CommandText = @"select 
                                        nv.Vendor_Name as vendor,np.Product_Name+' | '+nb.Remarks as product,'1' as no_of_transaction,'0' as total_collection
                                        from NonCore_Booking nb
                                        inner join NonCore_Vendors nv on nb.Vendor_Id=nv.Vendor_Id
                                        inner join NonCore_Products np on nb.Product_Id=np.Product_Id
                                        where nb.Sale_Date=@to and nb.Express_Id=@exp_id and (nb.Cheque_No='' or nb.Cheque_No is null) and (nb.Cheque_Bank='' or nb.Cheque_Bank is null) and nb.Payment_Type = 'GOODS'
                                        ;
                                        ";

                command.Parameters.AddWithValue("@to", date);
                command.Parameters.AddWithValue("@exp_id", exp_id);
                command.Parameters.AddWithValue("@user_id", u_id);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("noncorechequeds");
                dt.Load(datareader);

                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists received, non-deleted non-core sales between two sale dates, inclusive at both
        /// ends through BETWEEN, ordered by sale date.
        /// </summary>
        public DataTable NonCoreReport(string from, string to)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            // Unlike the other report methods here, there is no try/catch around this one, so any
            // exception from Open or the query propagates directly.
            connection.Open();

            // The LEFT JOINs keep sales whose city, vendor or product is missing, with NULL names.
            // DISTINCT merges sales that match in every selected column.
            command.CommandText = @"select distinct nb.Quantity, nb.Gross_Amount, c.City_name, nb.Status, nv.Vendor_Name, np.Product_Name, nb.Sale_Date, nb.Customer_Mobile, nb.Customer_Name,nb.Remarks
            from noncore_booking nb
            LEFT JOIN City c on nb.City_Id=c.City_Id
            LEFT JOIN NonCore_Vendors nv on nb.Vendor_Id=nv.Vendor_Id
            LEFT JOIN NonCore_Products np on nb.Product_Id=np.Product_Id
            where status in ('RC') and nb.Is_Deleted = 0 and nb.Sale_Date between @from and @to order by nb.Sale_Date";

            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);
            SqlDataReader datareader = command.ExecuteReader();
            DataTable dt = new DataTable("nc_report");
            dt.Load(datareader);
            connection.Close();
            return dt;
        }

        /// <summary>
        /// Lists booked and cancelled shipments with their value-added services between two book
        /// dates, inclusive.
        /// </summary>
        public DataTable VasReport(string from, string to)
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();

                // Because VAS detail is left joined, a booking with no VAS still appears once with
                // NULL VAS columns, and a booking with several VAS rows appears once per service.
                // Destination and user name also come from left joins, so a missing city or user
                // yields NULL rather than dropping the row.
                command.CommandText = @"SELECT  b.CN_NUMBER,b.Book_date,vb.Vas_Id,v.Title as Vas_Title,vb.Vas_Amount, b.dest_city_id,c.City_name as Destination,u.user_name
                FROM    booking_info   b
                LEFT JOIN VAS_Booking_Detail vb on b.CN_NUMBER = vb.CN_Number
                LEFT JOIN VAS v on vb.Vas_Id = v.Id
                LEFT JOIN users u on b.user_id = u.user_id  
                LEFT JOIN  city c on b.dest_city_id = c.City_id
                WHERE   status  in ('RC','CL') AND Book_date between @from and @to";

                command.Parameters.AddWithValue("@from", from);
                command.Parameters.AddWithValue("@to", to);

                SqlDataReader datareader = command.ExecuteReader();
                DataTable dt = new DataTable("VasReport");
                dt.Load(datareader);
                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes old rows from local tables. Most statements remove only rows already marked
        /// synced (SYNC=1) whose date is older than a retention window measured back from the
        /// server's current time.
        /// </summary>
        public void ClearDataBase()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                // Each DELETE runs and commits on its own with no enclosing transaction, so if one
                // statement throws, the earlier deletions stay done and the later ones are not
                // run.
                connection.Open();
                // Booking rows are removed only once RC or CL and synced, 60 days past book_date.
                command.CommandText = @"DELETE From booking_info where book_date<dateadd(day,-60,getdate()) and status in ('RC','CL') AND SYNC=1;";
                command.ExecuteNonQuery();

                // VolWeight rows are chosen by joining to intl_shipmentdetail on CN and using the
                // parent's shipment_date. They must be deleted before those parent rows are
                // removed further down, or the join would find no parent and these rows would be
                // left behind.
                command.CommandText = @"DELETE VolWeight From VolWeight a,intl_shipmentdetail b where a.CN=b.cn_number and b.shipment_date<dateadd(day,-60,getdate()) AND a.SYNC=1;";
                command.ExecuteNonQuery();

                // Likewise, invoice items are chosen through the parent Intl_Invoice's date, so
                // this has to run before the Intl_Invoice delete that follows.
                command.CommandText = @"DELETE Intl_Invoice_Items From Intl_Invoice_Items a,Intl_Invoice b where a.CN=b.CN and b.Invoice_date<dateadd(day,-60,getdate()) AND a.SYNC=1;";
                command.ExecuteNonQuery();

                command.CommandText = @"DELETE From Intl_Invoice where Invoice_date < dateadd(day,-60,getdate()) AND SYNC=1;";
                command.ExecuteNonQuery();

                command.CommandText = @"DELETE From intl_shipmentdetail where shipment_date < dateadd(day,-60,getdate()) AND SYNC=1;";
                command.ExecuteNonQuery();

                // Vas_Booking_Detail and Discount_Booking_Detail are aged by their activity column
                // rather than a booking date.
                command.CommandText = @"DELETE From Vas_Booking_Detail where activity < dateadd(day,-60,getdate()) AND SYNC=1;";
                command.ExecuteNonQuery();

                command.CommandText = @"DELETE From Discount_Booking_Detail where activity < dateadd(day,-60,getdate()) AND SYNC=1;";
                command.ExecuteNonQuery();

                command.CommandText = @"DELETE From NonCore_Booking where sale_date < dateadd(day,-60,getdate()) AND SYNC=1;";
                command.ExecuteNonQuery();

                // MTD booking detail is kept for 120 days, twice the default window.
                command.CommandText = @"DELETE From Mtd_Booking_Detail where mtd_date < dateadd(day,-120,getdate()) AND SYNC=1;";
                command.ExecuteNonQuery();

                // SMS log rows go after 60 days whether or not they are synced, and rows with a
                // NULL Created_Date are deleted immediately.
                command.CommandText = @"Delete from sms_log where CONVERT(DATE, Created_Date) < dateadd(day,-60,getdate()) OR Created_Date is null;";
                command.ExecuteNonQuery();

                // Complaint tickets and the two log tables below use a 180-day window on the date
                // part of their timestamps, again only for synced rows.
                command.CommandText = @"Delete from Complaint_Tickets where CONVERT(DATE, Request_Date) < dateadd(day,-180,getdate()) AND sync =1;";
                command.ExecuteNonQuery();

                command.CommandText = @"Delete from [1link_wrap_inquiry_log] where CONVERT(DATE, CreatedDate) < dateadd(day,-180,getdate())  AND sync=1;";
                command.ExecuteNonQuery();
                command.CommandText = @"Delete from bb_transaction where CONVERT(DATE, CreatedDate) < dateadd(day,-180,getdate())  AND sync=1;";
                command.ExecuteNonQuery();
                
                connection.Close();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets Doc and NonDoc to 'ALL' on every row of ShippingCountries. It is static, so it can
        /// be called without a BookingHelper instance.
        /// </summary>
        public static void UpdateInternationTable()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();
            try
            {
                connection.Open();
                // The sys.tables existence check lets this run against a database that has no
                // ShippingCountries table without raising an error; in that case nothing is
                // updated.
                command.CommandText = @"IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'ShippingCountries')
                                    BEGIN
                                       UPDATE [dbo].[ShippingCountries]  SET Doc = 'ALL', NonDoc = 'ALL';
                                    END;";
                int count = command.ExecuteNonQuery();
                connection.Close();
            }
            catch(Exception ex)
            {
                // The connection is closed here before rethrowing, so a failed update does not
                // leave it open.
                connection.Close();
                throw ex;
            }
        }
    }
}
