/*
 * Keeps a local SQL Server copy of a service catalogue read from a MySQL server, splits a bill
 * amount into charges and partner amount, and records bill inquiries and payments. The provider,
 * master and detail update methods each read every remote row into memory, then truncate the
 * matching local table and insert the rows again. Inquiries and payments follow an
 * insert-then-update pattern: a save method inserts a row and returns its identity, and the status
 * or error methods later fill that row in by the same id. The upload methods hand out up to ten
 * rows still marked sync = 0, and the caller passes their Trans_Id values to the sync methods,
 * which set sync = 1. Each method opens its own connection from the GlobalVariables connection
 * strings, so the methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Dapper;
using MySql.Data.MySqlClient;
namespace eDAL {
    /// <summary>
    /// Instances have no fields, so one instance can be shared or a new one made per call. Every
    /// member reaches the databases only through the two GlobalVariables connection strings.
    /// </summary>
    public class _1LinkHelper {
        /// <summary>
        /// A null value is bound as an empty string, not DBNull, so columns get '' instead of NULL;
        /// the update filters later test "is null or = ''" and so treat both alike. AddWithValue
        /// infers the SQL type from the CLR type, so an int binds as int and a float as real.
        /// </summary>
        private static void AddParam(SqlCommand cmd, string name, object value) {
            cmd.Parameters.AddWithValue(name, value ?? string.Empty);
        }

        private static string AddIdList(SqlCommand cmd, string trans_ids) {
            // RemoveEmptyEntries drops the blanks left by doubled or trailing commas, so they
            // never become parameters.
            string[] ids = (trans_ids ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> names = new List<string>();
            for (int i = 0; i < ids.Length; i++) {
                string name = "@id" + i;
                names.Add(name);
                // Whitespace is trimmed before quotes, so " '7' " first becomes "'7'" and then
                // "7". The values stay strings, and SQL Server converts them when it compares them
                // with trans_id.
                cmd.Parameters.AddWithValue(name, ids[i].Trim().Trim('\''));
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Reads the active services for one provider straight from the remote MySQL tables,
        /// without the local copy. Each joined master and detail row becomes one FinServices.
        /// </summary>
        public List<FinServices> getAllFinServices() {
            var conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            var cmd = conn.CreateCommand();
            FinServices fin = null;
            List<FinServices> lstFin = new List<FinServices>();
            conn.Open();
            try {
                // The literal fsp_id = 100 limits the result to that single provider, and
                // active_status = 1 keeps only active detail rows.
                cmd.CommandText = @"select sm.*,sd.* 
                from elrolia.rms_bb_service_master sm
                inner join elrolia.rms_bb_service_detail sd on sm.service_group_id=sd.service_group_id
                where sm.fsp_id=100 and sd.active_status = 1;";
                var rdr = cmd.ExecuteReader();
                while (rdr.Read()) {
                    fin = new FinServices();
                    // A NULL column reads as "" through ToString, and Convert.ToInt32 throws
                    // FormatException on that. The catch block cleans up and passes the exception
                    // on.
                    fin.fsp_id = Convert.ToInt32(rdr["FSP_Id"].ToString());
                    fin.fsp_group_id = Convert.ToInt32(rdr["Service_Group_Id"].ToString());
                    fin.fsp_group_name = rdr["Service_Group_Name"].ToString();
                    fin.fsp_service_id = rdr["Service_ID"].ToString();
                    fin.fsp_service_name = rdr["Service_Name"].ToString();
                    fin.company_code = rdr["Company_Code"].ToString();
                    fin.service_code = rdr["service_code"].ToString();

                    lstFin.Add(fin);
                }

                // ClearPool discards the pooled connections for this connection string, so the
                // next call opens a new physical connection. The catch block repeats the same
                // three steps so that both paths release the connection.
                conn.Close();
                conn.Dispose();
                MySqlConnection.ClearPool(conn);

                return lstFin;
            } catch (Exception ex) {
                conn.Close();
                conn.Dispose();
                MySqlConnection.ClearPool(conn);
                // Rethrows to the caller once the connection has been released. The caller gets no
                // partial list.
                throw ex;
            }
        }

        /// <summary>
        /// The services of one provider (its name starts with fsp_name, e.g. "HBL") from the local
        /// copies that update1LinkServiceProviders/Master/Detail keep.
        /// </summary>
        public List<FinServices> getFinServicesByProvider(string fsp_name) {
            // Dapper opens the closed connection itself and closes it after the query, and the
            // using block disposes it. The aliases map the columns onto FinServices property
            // names, and service_id is cast to varchar because fsp_service_id is a string.
            using (var conn = new SqlConnection(GlobalVariables.connString))
                return conn.Query<FinServices>(@"select p.fsp_id, p.fsp_name, m.service_group_id as fsp_group_id, m.service_group_name as fsp_group_name,
                    cast(d.service_id as varchar(10)) as fsp_service_id, d.service_name as fsp_service_name, d.company_code, d.service_code
                    from bb_service_provider p inner join bb_service_master m on m.fsp_id = p.fsp_id inner join bb_service_detail d on d.service_group_id = m.service_group_id
                    where p.fsp_name like @name order by d.service_name", new { name = fsp_name + "%" }).ToList();
        }

        /// <summary>
        /// Copies every provider row from MySQL into the local bb_service_provider table. It
        /// returns true if at least one row was copied, or false when the source is empty; in that
        /// case the local table is left as it was. The truncate and the inserts run without a
        /// transaction, so a failure part-way leaves only the rows inserted before it.
        /// </summary>
        public bool update1LinkServiceProviders() {
            bool complete = false;
            var conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            var cmd = conn.CreateCommand();
            ServiceProvider sp = null;
            List<ServiceProvider> lstSp = new List<ServiceProvider>();
            try {
                conn.Open();
                cmd.CommandText = "select sp.fsp_id, sp.fsp_name, sp.gl_code from elrolia.rms_bb_service_provider sp";
                var rdr = cmd.ExecuteReader();
                while (rdr.Read()) {
                    sp = new ServiceProvider();
                    sp.fsp_id = Convert.ToInt32(rdr["fsp_id"].ToString());
                    sp.fsp_name = rdr["fsp_name"].ToString();
                    sp.gl_code = rdr["gl_code"].ToString();

                    lstSp.Add(sp);
                }

                // The MySQL connection is closed before any local work starts. All the rows are
                // already in lstSp, so the copy does not depend on the remote reader.
                conn.Close();

                // This guard keeps an empty remote result from wiping the local table.
                if (lstSp.Count > 0) {
                    var conn1 = new SqlConnection(GlobalVariables.connString);
                    var cmd1 = conn1.CreateCommand();
                    conn1.Open();
                    // The truncate runs once, before the loop. Every row inserted afterwards is a
                    // copy from this run.
                    cmd1.CommandText = "truncate table bb_service_provider";
                    cmd1.ExecuteNonQuery();
                    foreach (ServiceProvider sap in lstSp) {
                        // The same command is reused for every row. Clearing stops AddWithValue
                        // from adding a second @fsp_id, @fsp_name and so on alongside the first.
                        cmd1.Parameters.Clear();
                        cmd1.CommandText = "insert into bb_service_provider(fsp_id,fsp_name,gl_code) values (@fsp_id,@fsp_name,@gl_code)";
                        AddParam(cmd1, "@fsp_id", sap.fsp_id);
                        AddParam(cmd1, "@fsp_name", sap.fsp_name);
                        AddParam(cmd1, "@gl_code", sap.gl_code);
                        cmd1.ExecuteNonQuery();
                    }

                    conn1.Close();
                    complete = true;
                } else {
                    complete = false;
                }
            } catch (Exception ex) {
                throw ex;
            }

            return complete;
        }

        /// <summary>
        /// Replaces bb_service_master using the same read, truncate and insert steps, with the same
        /// true/false rule. The parameters are bound by name, so the column order in the insert
        /// does not matter.
        /// </summary>
        public bool update1LinkServiceMaster() {
            bool complete = false;
            var conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            var cmd = conn.CreateCommand();
            ServiceMaster sm = null;
            List<ServiceMaster> lstSm = new List<ServiceMaster>();
            try {
                conn.Open();
                cmd.CommandText = "select sm.fsp_id, sm.service_group_id, sm.service_group_name from elrolia.rms_bb_service_master sm";
                var rdr = cmd.ExecuteReader();
                while (rdr.Read()) {
                    sm = new ServiceMaster();
                    sm.fsp_id = Convert.ToInt32(rdr["fsp_id"].ToString());
                    sm.service_group_id = Convert.ToInt32(rdr["service_group_id"].ToString());
                    sm.service_group_name = rdr["service_group_name"].ToString();

                    lstSm.Add(sm);
                }

                conn.Close();

                if (lstSm.Count > 0) {
                    var conn1 = new SqlConnection(GlobalVariables.connString);
                    var cmd1 = conn1.CreateCommand();
                    conn1.Open();
                    cmd1.CommandText = "truncate table bb_service_master";
                    cmd1.ExecuteNonQuery();
                    foreach (ServiceMaster sam in lstSm) {
                        cmd1.Parameters.Clear();
                        cmd1.CommandText = "insert into bb_service_master(service_group_id,fsp_id,service_group_name) values (@service_group_id,@fsp_id,@service_group_name)";
                        AddParam(cmd1, "@service_group_id", sam.service_group_id);
                        AddParam(cmd1, "@fsp_id", sam.fsp_id);
                        AddParam(cmd1, "@service_group_name", sam.service_group_name);
                        cmd1.ExecuteNonQuery();
                    }

                    conn1.Close();
                    complete = true;
                } else {
                    complete = false;
                }
            } catch (Exception ex) {
                throw ex;
            }

            return complete;
        }
        /// <summary>
        /// Replaces bb_service_detail the same way. The local commission columns come from
        /// elrolia_comission and comission_type, and getElroliaChargesAndPartnerAmt reads them
        /// back.
        /// </summary>
        public bool update1LinkServiceDetail() {
            bool complete = false;
            var conn = new MySqlConnection(GlobalVariables.TeldefenServerconnString);
            var cmd = conn.CreateCommand();
            ServiceDetail sd = null;
            List<ServiceDetail> lstSd = new List<ServiceDetail>();
            try {
                conn.Open();

                // The detail rows are read and converted completely before the local truncate. A
                // conversion error below therefore aborts the sync while bb_service_detail still
                // holds its old rows.
                cmd.CommandText = "select sd.service_id, sd.service_group_id, sd.service_code, sd.service_name, sd.company_code, sd.TRANSACTION_LIMIT, sd.DAILY_TRANSACTION_LIMIT, sd.sms_sending, sd.print_receipt, sd.elrolia_comission, sd.comission_type from elrolia.rms_bb_service_detail sd";
                var rdr = cmd.ExecuteReader();
                while (rdr.Read()) {
                    sd = new ServiceDetail();
                    sd.service_id = Convert.ToInt32(rdr["service_id"].ToString());
                    sd.service_group_id = Convert.ToInt32(rdr["service_group_id"].ToString());
                    sd.service_code = rdr["service_code"].ToString();
                    sd.service_name = rdr["service_name"].ToString();
                    sd.company_code = rdr["company_code"].ToString();
                    // The limit text must be a whole number. A value such as "5000.50", or a NULL
                    // read as "", throws FormatException and ends the sync.
                    sd.transaction_limit = Convert.ToInt32(rdr["TRANSACTION_LIMIT"].ToString());
                    sd.daily_transaction_limit = Convert.ToInt32(rdr["DAILY_TRANSACTION_LIMIT"].ToString());
                    // Only an exact uppercase "Y" becomes 1. "y", "N", NULL and any other value
                    // become 0, and print_receipt below follows the same rule.
                    if (rdr["sms_sending"].ToString() == "Y") {
                        sd.sms_sending = 1;
                    } else {
                        sd.sms_sending = 0;
                    }

                    if (rdr["print_receipt"].ToString() == "Y") {
                        sd.print_receipt = 1;
                    } else {
                        sd.print_receipt = 0;
                    }

                    // The invariant culture makes "2.5" parse with a dot as the decimal separator
                    // whatever the server's culture. An empty value throws FormatException.
                    sd.comission = float.Parse(rdr["elrolia_comission"].ToString(), CultureInfo.InvariantCulture
                    .NumberFormat);
                    // The type text is copied exactly. getElroliaChargesAndPartnerAmt recognises
                    // only "FIX" and "Percent", with that exact case.
                    sd.comission_type = rdr["comission_type"].ToString();

                    lstSd.Add(sd);
                }

                conn.Close();

                if (lstSd.Count > 0) {
                    var conn1 = new SqlConnection(GlobalVariables.connString);
                    var cmd1 = conn1.CreateCommand();
                    conn1.Open();
                    cmd1.CommandText = "truncate table bb_service_detail";
                    cmd1.ExecuteNonQuery();
                    foreach (ServiceDetail sad in lstSd) {
                        cmd1.Parameters.Clear();
                        cmd1.CommandText = "insert into bb_service_detail(service_id, service_group_id, service_code, service_name, company_code, TRANSACTION_LIMIT, DAILY_TRANSACTION_LIMIT, sms_sending, print_receipt, comission, comission_type) values(@service_id, @service_group_id, @service_code, @service_name, @company_code, @transaction_limit, @daily_transaction_limit, @sms_sending, @print_receipt, @comission, @comission_type)";
                        AddParam(cmd1, "@service_id", sad.service_id);
                        AddParam(cmd1, "@service_group_id", sad.service_group_id);
                        AddParam(cmd1, "@service_code", sad.service_code);
                        AddParam(cmd1, "@service_name", sad.service_name);
                        AddParam(cmd1, "@company_code", sad.company_code);
                        AddParam(cmd1, "@transaction_limit", sad.transaction_limit);
                        AddParam(cmd1, "@daily_transaction_limit", sad.daily_transaction_limit);
                        AddParam(cmd1, "@sms_sending", sad.sms_sending);
                        AddParam(cmd1, "@print_receipt", sad.print_receipt);
                        AddParam(cmd1, "@comission", sad.comission);
                        AddParam(cmd1, "@comission_type", sad.comission_type);
                        cmd1.ExecuteNonQuery();
                    }

                    conn1.Close();
                    complete = true;
                } else {
                    complete = false;
                }
            } catch (Exception ex) {
                throw ex;
            }

            return complete;
        }
        /// <summary>
        /// Returns two strings: [0] holds the charges and [1] holds the amount left for the
        /// partner, both for the given company code. With amount "1000" and type Percent at 2.5,
        /// the charges are 1000*2.5/100 = "25" and the partner gets "975". With FIX at 20, the
        /// result is "20" and "980". If no row matches, or the type is something else, charges[0]
        /// stays null and Double.Parse throws ArgumentNullException. Double.Parse and ToString use
        /// the current culture.
        /// </summary>
        public string[] getElroliaChargesAndPartnerAmt(string companycode, string amount) {
            var conn = new SqlConnection(GlobalVariables.connString);
            var cmd = conn.CreateCommand();
            conn.Open();
            cmd.CommandText = @"select comission_type,comission from bb_service_detail where company_code = @company_code;";
            AddParam(cmd, "@company_code", companycode);
            var comission = cmd.ExecuteReader();
            string[] charges = new string[2];
            while (comission.Read()) {
                if (comission["comission_type"].ToString().Equals("FIX")) {
                    charges[0] = comission["comission"].ToString();
                } else if (comission["comission_type"].ToString().Equals("Percent")) {
                    charges[0] = (Double.Parse(amount) * Double.Parse(comission["comission"].ToString()) / 100).ToString();
                }
                // Only the first row is used, even when several detail rows share the company
                // code. The query has no ORDER BY, so the server decides which row that is.
                break;
            }
            // The reader is disposed before the arithmetic. The connection stays open until the
            // Close below.
            comission.Dispose();
            charges[1] = (Double.Parse(amount) - Double.Parse(charges[0])).ToString();

            conn.Close();

            return charges;
        }

        /// <summary>
        /// Inserts a payment row into bb_transaction and returns its identity. That identity is the
        /// trans_id that update1linkBillpaymentStatus and update1linkBillPaymentError must receive
        /// later. CreatedDate and activity come from the server's getdate(), not from the caller.
        /// </summary>
        public int save1LinkPayBillDetail(ServiceTransaction st) {
            string cur_date = DateTime.Today.ToString("yyyy-MM-dd");
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                conn.Open();
                // The trailing SELECT SCOPE_IDENTITY() returns the identity created by this insert
                // in this scope, in the same round trip.
                cmd.CommandText = @"insert into bb_transaction(lpd_ref_id,fsp_id,service_code,company_code,Response_Code,stan,consumer_no,customer_name,customer_cell_no,bill_status,billing_month,due_date,AmountWithinDueDate,AmountAfterDueDate,RRN,AuthID,RequestType,ReceivedAmount,PaymentStatus,PartnerAmount,PartnerCommission,ELROLIA_Charges,GST,City_Id,express_id,booking_staff_code,CreatedDate,customer_cnic,customer_address,activity) values(@lpd_ref_id,@fsp_id,@service_code,@company_code,@Response_Code,@stan,@consumer_no,@customer_name,@customer_cell_no,@bill_status,@billing_month,@due_date,@AmountWithinDueDate,@AmountAfterDueDate,@RRN,@AuthID,@RequestType,@ReceivedAmount,@PaymentStatus,@PartnerAmount,@PartnerCommission,@ELROLIA_Charges,@GST,@City_Id,@express_id,@booking_staff_code,getdate(),@customer_cnic,@customer_address,getdate()); SELECT SCOPE_IDENTITY()";
                AddParam(cmd, "@lpd_ref_id", st.lpd_ref_id);
                AddParam(cmd, "@fsp_id", st.fsp_id);
                AddParam(cmd, "@service_code", st.service_code);
                AddParam(cmd, "@company_code", st.company_code);
                AddParam(cmd, "@Response_Code", st.Response_Code);
                AddParam(cmd, "@stan", st.stan);
                AddParam(cmd, "@consumer_no", st.consumer_no);
                AddParam(cmd, "@customer_name", st.customer_name);
                AddParam(cmd, "@customer_cell_no", st.customer_cell_no);
                AddParam(cmd, "@bill_status", st.bill_status);
                AddParam(cmd, "@billing_month", st.billing_month);
                AddParam(cmd, "@due_date", st.due_date);
                AddParam(cmd, "@AmountWithinDueDate", st.AmountWithinDueDate);
                AddParam(cmd, "@AmountAfterDueDate", st.AmountAfterDueDate);
                AddParam(cmd, "@RRN", st.RRN);
                AddParam(cmd, "@AuthID", st.AuthID);
                AddParam(cmd, "@RequestType", st.RequestType);
                AddParam(cmd, "@ReceivedAmount", st.ReceivedAmount);
                AddParam(cmd, "@PaymentStatus", st.PaymentStatus);
                AddParam(cmd, "@PartnerAmount", st.PartnerAmount);
                AddParam(cmd, "@PartnerCommission", st.PartnerCommission);
                AddParam(cmd, "@ELROLIA_Charges", st.ELROLIA_Charges);
                AddParam(cmd, "@GST", st.GST);
                AddParam(cmd, "@City_Id", st.City_Id);
                AddParam(cmd, "@express_id", st.express_id);
                AddParam(cmd, "@booking_staff_code", st.booking_staff_code);
                AddParam(cmd, "@customer_cnic", st.customer_cnic);
                AddParam(cmd, "@customer_address", st.customer_address);
                // The insert produces no result set, so ExecuteScalar returns the SELECT's single
                // value. SCOPE_IDENTITY is numeric, and Convert.ToInt32 turns it into the int id.
                var id = Convert.ToInt32(cmd.ExecuteScalar());
                conn.Close();
                return id;
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts an inquiry row with the same columns and returns its identity, which
        /// update1linkBillInquiryStatus and update1linkBillInquiryError use later. The table name
        /// is bracketed because it starts with a digit.
        /// </summary>
        public int save1LinkBillInquiryLog(ServiceTransaction st) {
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                conn.Open();
                string cur_date = DateTime.Today.ToString("yyyy-MM-dd");
                cmd.CommandText = "insert into [1link_wrap_inquiry_log] (lpd_ref_id,fsp_id,service_code,company_code,Response_Code,stan,consumer_no,customer_name,customer_cell_no,bill_status,billing_month,due_date,AmountWithinDueDate,AmountAfterDueDate,RRN,AuthID,RequestType,ReceivedAmount,PaymentStatus,PartnerAmount,PartnerCommission,ELROLIA_Charges,GST,City_Id,express_id,booking_staff_code,CreatedDate,customer_cnic,customer_address,activity) values(@lpd_ref_id,@fsp_id,@service_code,@company_code,@Response_Code,@stan,@consumer_no,@customer_name,@customer_cell_no,@bill_status,@billing_month,@due_date,@AmountWithinDueDate,@AmountAfterDueDate,@RRN,@AuthID,@RequestType,@ReceivedAmount,@PaymentStatus,@PartnerAmount,@PartnerCommission,@ELROLIA_Charges,@GST,@City_Id,@express_id,@booking_staff_code,getdate(),@customer_cnic,@customer_address,getdate());  SELECT SCOPE_IDENTITY()";
                AddParam(cmd, "@lpd_ref_id", st.lpd_ref_id);
                AddParam(cmd, "@fsp_id", st.fsp_id);
                AddParam(cmd, "@service_code", st.service_code);
                AddParam(cmd, "@company_code", st.company_code);
                AddParam(cmd, "@Response_Code", st.Response_Code);
                AddParam(cmd, "@stan", st.stan);
                AddParam(cmd, "@consumer_no", st.consumer_no);
                AddParam(cmd, "@customer_name", st.customer_name);
                AddParam(cmd, "@customer_cell_no", st.customer_cell_no);
                AddParam(cmd, "@bill_status", st.bill_status);
                AddParam(cmd, "@billing_month", st.billing_month);
                AddParam(cmd, "@due_date", st.due_date);
                AddParam(cmd, "@AmountWithinDueDate", st.AmountWithinDueDate);
                AddParam(cmd, "@AmountAfterDueDate", st.AmountAfterDueDate);
                AddParam(cmd, "@RRN", st.RRN);
                AddParam(cmd, "@AuthID", st.AuthID);
                AddParam(cmd, "@RequestType", st.RequestType);
                AddParam(cmd, "@ReceivedAmount", st.ReceivedAmount);
                // Here PaymentStatus is bound from st.bill_status, while the payment insert binds
                // st.PaymentStatus.
                AddParam(cmd, "@PaymentStatus", st.bill_status);
                AddParam(cmd, "@PartnerAmount", st.PartnerAmount);
                AddParam(cmd, "@PartnerCommission", st.PartnerCommission);
                AddParam(cmd, "@ELROLIA_Charges", st.ELROLIA_Charges);
                AddParam(cmd, "@GST", st.GST);
                AddParam(cmd, "@City_Id", st.City_Id);
                AddParam(cmd, "@express_id", st.express_id);
                AddParam(cmd, "@booking_staff_code", st.booking_staff_code);
                AddParam(cmd, "@customer_cnic", st.customer_cnic);
                AddParam(cmd, "@customer_address", st.customer_address);
                int id = Convert.ToInt32(cmd.ExecuteScalar());
                conn.Close();
                return id;
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Fills in a payment row with the results of the API call. The row must match on trans_id
        /// and on the service, company, consumer, express and staff values, be created since
        /// midnight of the server's current day, and still have an empty Response_Code and
        /// API_Resp. A row is therefore filled only once, and a call after midnight matches
        /// nothing. The method returns true even when no row is updated, because the affected count
        /// is ignored.
        /// </summary>
        public bool update1linkBillpaymentStatus(ServiceTransaction st, int trans_id) {
            string cur_date = DateTime.Today.ToString("yyyy-MM-dd");
            bool complete = false;
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                conn.Open();
                // Sync = 0 puts the row back in the upload queue, so a row that was already
                // uploaded is sent again with its new values.
                cmd.CommandText = @"update bb_transaction set lpd_ref_id =@lpd_ref_id,fsp_id=@fsp_id,Response_Code=@Response_Code,stan=@stan,RRN=@RRN,AuthID=@AuthID,ReceivedAmount=@ReceivedAmount,PaymentStatus=@PaymentStatus,PartnerAmount =@PartnerAmount,PartnerCommission =@PartnerCommission,ELROLIA_Charges=@ELROLIA_Charges,GST=@GST,Activity =getdate() , API_resp =@API_resp,API_req =@API_req,Remarks =@remarks,Sync = 0 where  trans_id =@trans_id and service_code =@service_code and company_code =@company_code and consumer_no =@consumer_no and express_id =@express_id and booking_staff_code =@booking_staff_code and CreatedDate >= cast(getdate() as date) and (Response_Code is null or Response_Code = '')  and (API_Resp is null or API_Resp ='')";
                AddParam(cmd, "@lpd_ref_id", st.lpd_ref_id);
                AddParam(cmd, "@fsp_id", st.fsp_id);
                AddParam(cmd, "@Response_Code", st.Response_Code);
                AddParam(cmd, "@stan", st.stan);
                AddParam(cmd, "@RRN", st.RRN);
                AddParam(cmd, "@AuthID", st.AuthID);
                AddParam(cmd, "@ReceivedAmount", st.ReceivedAmount);
                // As in the inquiry log insert, PaymentStatus takes st.bill_status.
                AddParam(cmd, "@PaymentStatus", st.bill_status);
                AddParam(cmd, "@PartnerAmount", st.PartnerAmount);
                AddParam(cmd, "@PartnerCommission", st.PartnerCommission);
                AddParam(cmd, "@ELROLIA_Charges", st.ELROLIA_Charges);
                AddParam(cmd, "@GST", st.GST);
                AddParam(cmd, "@API_resp", st.API_resp);
                AddParam(cmd, "@API_req", st.API_req);
                AddParam(cmd, "@remarks", st.remarks);
                AddParam(cmd, "@trans_id", trans_id);
                AddParam(cmd, "@service_code", st.service_code);
                AddParam(cmd, "@company_code", st.company_code);
                AddParam(cmd, "@consumer_no", st.consumer_no);
                AddParam(cmd, "@express_id", st.express_id);
                AddParam(cmd, "@booking_staff_code", st.booking_staff_code);
                cmd.ExecuteNonQuery();
                conn.Close();
                complete = true;
            } catch (Exception ex) {
                throw ex;
            }

            return complete;
        }
        /// <summary>
        /// Fills in an inquiry row the same way, once and on the same day, and also sets the
        /// customer name, billing month, due date and both amounts. It returns true whatever the
        /// number of rows matched.
        /// </summary>
        public bool update1linkBillInquiryStatus(ServiceTransaction st, int trans_id) {
            bool complete = false;
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                conn.Open();
                string cur_date = DateTime.Today.ToString("yyyy-MM-dd");
                // The method removes quotes, semicolons, slashes, backslashes, commas and
                // backticks from remarks and turns double quotes into spaces. The caller's
                // st.remarks is changed in place. For example, Timeout; "host" down becomes
                // "Timeout  host  down". A null remarks throws NullReferenceException before the
                // update runs.
                st.remarks = st.remarks.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                cmd.CommandText = "update [1link_wrap_inquiry_log] set Response_Code=@Response_Code,stan=@stan,RRN=@RRN,AuthID=@AuthID,Customer_name=@customer_name,ReceivedAmount=@ReceivedAmount,PaymentStatus=@PaymentStatus,billing_month=@billing_month,due_date=@due_date,AmountAfterDueDate=@AmountAfterDueDate,AmountWithinDueDate=@AmountWithinDueDate,PartnerAmount =@PartnerAmount,PartnerCommission =@PartnerCommission,ELROLIA_Charges=@ELROLIA_Charges,GST=@GST,Activity =getdate() ,remarks=@remarks,API_resp=@API_resp,API_req=@API_req,Sync = 0 where  trans_id =@trans_id and service_code =@service_code and company_code =@company_code and consumer_no =@consumer_no and express_id =@express_id and booking_staff_code =@booking_staff_code and CreatedDate >= Cast(getdate() as date) and (Response_Code is null or Response_Code = '') and (API_Resp is null or API_Resp ='')";
                AddParam(cmd, "@Response_Code", st.Response_Code);
                AddParam(cmd, "@stan", st.stan);
                AddParam(cmd, "@RRN", st.RRN);
                AddParam(cmd, "@AuthID", st.AuthID);
                AddParam(cmd, "@customer_name", st.customer_name);
                AddParam(cmd, "@ReceivedAmount", st.ReceivedAmount);
                AddParam(cmd, "@PaymentStatus", st.bill_status);
                AddParam(cmd, "@billing_month", st.billing_month);
                AddParam(cmd, "@due_date", st.due_date);
                AddParam(cmd, "@AmountAfterDueDate", st.AmountAfterDueDate);
                AddParam(cmd, "@AmountWithinDueDate", st.AmountWithinDueDate);
                AddParam(cmd, "@PartnerAmount", st.PartnerAmount);
                AddParam(cmd, "@PartnerCommission", st.PartnerCommission);
                AddParam(cmd, "@ELROLIA_Charges", st.ELROLIA_Charges);
                AddParam(cmd, "@GST", st.GST);
                AddParam(cmd, "@remarks", st.remarks);
                AddParam(cmd, "@API_resp", st.API_resp);
                AddParam(cmd, "@API_req", st.API_req);
                AddParam(cmd, "@trans_id", trans_id);
                AddParam(cmd, "@service_code", st.service_code);
                AddParam(cmd, "@company_code", st.company_code);
                AddParam(cmd, "@consumer_no", st.consumer_no);
                AddParam(cmd, "@express_id", st.express_id);
                AddParam(cmd, "@booking_staff_code", st.booking_staff_code);
                // An UPDATE returns no result set, so id is null. The value is not used, and the
                // method reports completion anyway.
                Object id = cmd.ExecuteScalar();
                conn.Close();
                complete = true;
            } catch (Exception ex) {
                throw ex;
            }

            return complete;
        }

        /// <summary>
        /// Records a failed payment attempt: only the remarks, API_req and activity change, and
        /// Sync is reset. The filter checks API_Resp but not Response_Code, so repeated calls keep
        /// overwriting the remarks until a response is stored.
        /// </summary>
        public bool update1linkBillPaymentError(ServiceTransaction st, string API_resp, int trans_id) {
            bool complete = false;
            try {
                string cur_date = DateTime.Today.ToString("yyyy-MM-dd");
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                // The same character stripping as in the inquiry update, applied before the
                // connection is opened. A null remarks therefore fails without opening it.
                st.remarks = st.remarks.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                conn.Open();
                cmd.CommandText = "update bb_transaction set Remarks=@remarks ,API_req =@API_req, activity  =getdate() ,Sync = 0 where  trans_id =@trans_id and service_code =@service_code and company_code =@company_code and consumer_no =@consumer_no and express_id =@express_id and booking_staff_code =@booking_staff_code and CreatedDate >= cast(getdate() as date) and (API_Resp is null or API_Resp ='')";
                AddParam(cmd, "@remarks", st.remarks);
                AddParam(cmd, "@API_req", st.API_req);
                AddParam(cmd, "@trans_id", trans_id);
                AddParam(cmd, "@service_code", st.service_code);
                AddParam(cmd, "@company_code", st.company_code);
                AddParam(cmd, "@consumer_no", st.consumer_no);
                AddParam(cmd, "@express_id", st.express_id);
                AddParam(cmd, "@booking_staff_code", st.booking_staff_code);
                cmd.ExecuteNonQuery();
                conn.Close();
                complete = true;
            } catch (Exception ex) {
                throw ex;
            }

            return complete;
        }
        /// <summary>
        /// The inquiry-log counterpart of the payment error update, with the same once-per-day and
        /// API_Resp filter and the same remarks stripping.
        /// </summary>
        public bool update1linkBillInquiryError(ServiceTransaction st, string API_resp, int trans_id) {
            string cur_date = DateTime.Today.ToString("yyyy-MM-dd");
            bool complete = false;
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                st.remarks = st.remarks.Replace("'", "").Replace('"', ' ').Replace(";", "").Replace("/", "").Replace(@"\", "").Replace(",", "").Replace("`", "");
                conn.Open();
                cmd.CommandText = "update  [1link_wrap_inquiry_log] set remarks=@remarks ,activity = getdate() ,API_req=@API_req,Sync = 0 where  trans_id =@trans_id and service_code =@service_code and company_code =@company_code and consumer_no =@consumer_no and express_id =@express_id and booking_staff_code =@booking_staff_code and CreatedDate >= Cast(getdate() as date) and (API_Resp is null or API_Resp ='')";
                AddParam(cmd, "@remarks", st.remarks);
                AddParam(cmd, "@API_req", st.API_req);
                AddParam(cmd, "@trans_id", trans_id);
                AddParam(cmd, "@service_code", st.service_code);
                AddParam(cmd, "@company_code", st.company_code);
                AddParam(cmd, "@consumer_no", st.consumer_no);
                AddParam(cmd, "@express_id", st.express_id);
                AddParam(cmd, "@booking_staff_code", st.booking_staff_code);
                cmd.ExecuteNonQuery();
                conn.Close();
                complete = true;
            } catch (Exception ex) {
                throw ex;
            }

            return complete;
        }
        /*Function to sync logs*/
        public bool update1linkBillInquirySync(string trans_ids) {
            bool complete = false;
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                conn.Open();
                // The ids are never put into the SQL text. Only generated parameter names are, so
                // "5,6" becomes "in (@id0,@id1)". Ids that match no row are skipped, and true is
                // returned either way.
                cmd.CommandText = "update [1link_wrap_inquiry_log] set sync =1 where trans_id in (" + AddIdList(cmd, trans_ids) + ")";
                cmd.ExecuteNonQuery();
                conn.Close();
                complete = true;
            } catch (Exception ex) {
                throw ex;
            }
            return complete;
        }

        /// <summary>
        /// Marks bb_transaction rows as synced. It pairs with Upload1linkLogs as
        /// update1linkBillInquirySync pairs with the inquiry upload.
        /// </summary>
        public bool update1linkBillTranSync(string trans_ids) {
            bool complete = false;
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                conn.Open();
                cmd.CommandText = "update [bb_transaction] set sync =1 where trans_id in (" + AddIdList(cmd, trans_ids) + ")";
                cmd.ExecuteNonQuery();
                conn.Close();
                complete = true;
            } catch (Exception ex) {
                throw ex;
            }
            return complete;
        }
        /*Query used to Upload 1-Link logs Starts*/
        public List<_1LinkWrapperAPIModel> Upload1linkLogs() {
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();
                conn.Open();
                // Returns at most ten rows still at sync = 0 and created on or after the date
                // literal. There is no ORDER BY, so the server picks which ten. Unless the caller
                // passes the returned Trans_Id values to update1linkBillTranSync, the same rows
                // come back on the next call.
                cmd.CommandText = "select top(10) * from bb_transaction where sync = 0 and createdDate >='2023-10-25'";
                cmd.ExecuteNonQuery();
                var reader = cmd.ExecuteReader();
                var lstLogs = new List<_1LinkWrapperAPIModel>();
                while (reader.Read()) {
                    var log = new _1LinkWrapperAPIModel();
                    log.lpd_ref_id = reader["lpd_ref_id"].ToString();
                    log.fsp_id = reader["fsp_id"].ToString();
                    log.service_code = reader["service_code"].ToString();
                    log.company_code = reader["company_code"].ToString();
                    log.Response_Code = reader["Response_Code"].ToString();
                    log.stan = reader["stan"].ToString();
                    log.consumer_no = reader["consumer_no"].ToString();
                    log.customer_cell_no = reader["customer_cell_no"].ToString();
                    log.bill_status = reader["bill_status"].ToString();
                    log.billing_month = reader["billing_month"].ToString();
                    // The date format applies only when the column is read as a DateTime. A NULL
                    // due date formats as an empty string.
                    log.due_date = string.Format("{0:yyyy-MM-dd}", reader["due_date"]);
                    log.AmountWithinDueDate = reader["AmountWithinDueDate"].ToString();
                    log.AmountAfterDueDate = reader["AmountAfterDueDate"].ToString();
                    log.RRN = reader["RRN"].ToString();
                    log.AuthID = reader["AuthID"].ToString();
                    log.RequestType = reader["RequestType"].ToString();
                    log.ReceivedAmount = reader["ReceivedAmount"].ToString();
                    log.PaymentStatus = reader["PaymentStatus"].ToString();
                    log.PartnerAmount = reader["PartnerAmount"].ToString();
                    log.PartnerCommission = reader["PartnerCommission"].ToString();
                    log.ELROLIA_Charges = reader["ELROLIA_Charges"].ToString();
                    log.GST = reader["GST"].ToString();
                    log.City_Id = reader["City_Id"].ToString();
                    log.express_id = reader["express_id"].ToString();
                    log.booking_staff_code = reader["booking_staff_code"].ToString();
                    // "HH" is the 24-hour clock, so 13:05 and 01:05 appear as "13:05" and
                    // "01:05".
                    log.CreatedDate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", reader["CreatedDate"]);
                    log.customer_cnic = reader["customer_cnic"].ToString();
                    log.customer_address = reader["customer_address"].ToString();
                    // The api_resp column goes into the api_response property. The other fields
                    // mostly keep their column names.
                    log.api_response = reader["api_resp"].ToString();
                    log.api_req = reader["api_req"].ToString();
                    // Trans_Id is the key the sync methods need. It is parsed as an int, so a row
                    // without one throws FormatException and the whole batch fails.
                    log.Trans_Id = int.Parse(reader["Trans_Id"].ToString());
                    log.remarks = reader["Remarks"].ToString();
                    // Activity is set by getdate() on the insert and on every status or error
                    // update, so it shows the row's latest change.
                    log.Activity = string.Format("{0:yyyy-MM-dd HH:mm:ss}", reader["Activity"]);
                    lstLogs.Add(log);
                }
                // Closing the connection also closes the open reader.
                conn.Close();
                return lstLogs;
            } catch (Exception ex) {
                throw ex;
            }
        }
        public List<_1LinkWrapperAPIModel> Upload1LinkInquiryLogs() {
            try {
                var conn = new SqlConnection(GlobalVariables.connString);
                var cmd = conn.CreateCommand();

                conn.Open();
                // The same ten-row, sync = 0 batch from the inquiry log table.
                // update1linkBillInquirySync must be given the returned Trans_Id values to take
                // the rows out of later batches.
                cmd.CommandText = "select top(10) * from [1link_wrap_inquiry_log] where sync = 0 and createdDate >='2023-10-25'";
                cmd.ExecuteNonQuery();
                var reader = cmd.ExecuteReader();
                var lstlogs = new List<_1LinkWrapperAPIModel>();
                while (reader.Read()) {
                    var log = new _1LinkWrapperAPIModel();
                    log.lpd_ref_id = reader["lpd_ref_id"].ToString();
                    log.fsp_id = reader["fsp_id"].ToString();
                    log.service_code = reader["service_code"].ToString();
                    log.company_code = reader["company_code"].ToString();
                    log.Response_Code = reader["Response_Code"].ToString();
                    log.stan = reader["stan"].ToString();
                    log.consumer_no = reader["consumer_no"].ToString();
                    log.customer_cell_no = reader["customer_cell_no"].ToString();
                    log.bill_status = reader["bill_status"].ToString();
                    log.billing_month =reader["billing_month"].ToString();
                    log.due_date = string.Format("{0:yyyy-MM-dd}", reader["due_date"]);
                    log.AmountWithinDueDate = reader["AmountWithinDueDate"].ToString();
                    log.AmountAfterDueDate = reader["AmountAfterDueDate"].ToString();
                    log.RRN = reader["RRN"].ToString();
                    log.AuthID = reader["AuthID"].ToString();
                    log.RequestType = reader["RequestType"].ToString();
                    log.ReceivedAmount = reader["ReceivedAmount"].ToString();
                    log.PaymentStatus = reader["PaymentStatus"].ToString();
                    log.PartnerAmount = reader["PartnerAmount"].ToString();
                    log.PartnerCommission = reader["PartnerCommission"].ToString();
                    log.ELROLIA_Charges = reader["ELROLIA_Charges"].ToString();
                    log.GST = reader["GST"].ToString();
                    log.City_Id = reader["City_Id"].ToString();
                    log.express_id = reader["express_id"].ToString();
                    log.booking_staff_code = reader["booking_staff_code"].ToString();
                    // Same 24-hour "HH" format as the payment upload.
                    log.CreatedDate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", reader["CreatedDate"]);
                    log.customer_cnic = reader["customer_cnic"].ToString();
                    log.customer_address = reader["customer_address"].ToString();
                    log.api_response = reader["api_resp"].ToString();
                    log.Trans_Id = int.Parse(reader["Trans_Id"].ToString());
                    // SqlDataReader falls back to a case-insensitive name lookup, so "API_Req"
                    // here reads the same column as "api_req" in the payment upload.
                    log.api_req = reader["API_Req"].ToString();
                    log.remarks = reader["Remarks"].ToString();
                    log.Activity = string.Format("{0:yyyy-MM-dd HH:mm:ss}", reader["Activity"]);

                    lstlogs.Add(log);
                }
                conn.Close();
                return lstlogs;
            } catch (Exception ex) {
                throw ex;
            }
        }
        /*Query used to Upload 1-Link logs Ends*/
    }
}
