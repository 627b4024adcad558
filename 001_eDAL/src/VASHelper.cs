/*
 * Reads and writes the local SQL Server tables holding value-added service definitions, their
 * per-consignment bookings, and the fuel surcharge and OSA rate lists, each method opening its own
 * connection from GlobalVariables.connString. CreateVASTable builds the VAS and VAS_Booking_Detail
 * tables that the other VAS methods query. The three Update methods replace a whole table: they
 * truncate it, then insert the supplied list one row at a time on a single reused command.
 * Bookings flow out through getPendingVasBooking, which reads rows whose sync flag is 0, and
 * UpdateVasSyncStatus then sets that flag to 1 for the consignment numbers it is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace eDAL
{
    public class VASHelper
    {
        
        /// <summary>
        /// Returns every booking line for one consignment joined to its service definition, so each
        /// row carries columns from both tables; a null number is sent as an empty string, and a
        /// number with no bookings yields an empty table named VAS.
        /// </summary>
        public DataTable GetVasDetail(string cn_no)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            try
            {
                conn.Open();
                comm.CommandText = @"select *from VAS_Booking_Detail A
                        inner join VAS B on A.Vas_Id = B.Id
                        where CN_Number = @cn_no";
                comm.Parameters.AddWithValue("@cn_no", cn_no ?? "");
                SqlDataReader dr = comm.ExecuteReader();
                DataTable dt = new DataTable("VAS");
                dt.Load(dr);
                conn.Close();
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates each of the two tables only when no object of that name exists, so repeated
        /// calls leave existing tables and their rows untouched; it returns true once both
        /// statements have run and closes the connection before rethrowing any failure.
        /// </summary>
        public static bool CreateVASTable()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            try
            {
                conn.Open();

                //VAS table
                comm.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'VAS') 
                   BEGIN
                        CREATE TABLE [dbo].[VAS] (
                                    [Id]            INT           NOT NULL,
                                    [Vas_Type]      VARCHAR(50)        NULL,
                                    [Shipment_Type_Id]            INT           NOT NULL,
                                    [Title]         VARCHAR (MAX) NULL,
                                    [Vas_Code] VARCHAR (10) NOT NULL,
                                    [Expiry_Date]   DATE          NULL,
                                    [Local_Vas]     INT           NULL,
                                    [Same_Zone_Vas] INT           NULL,
                                    [Diff_Zone_Vas] INT           NULL,
                                    [Is_Editable]   VARCHAR (1)   NULL,
                                    PRIMARY KEY CLUSTERED ([Id] ASC)                  
                        );
                    END;";
                int i = comm.ExecuteNonQuery();


                // VAS Booking Detail table
                comm.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'VAS_Booking_Detail') 
                BEGIN
                    CREATE TABLE [dbo].[VAS_Booking_Detail] (
                                    [Id]        INT          NOT NULL IDENTITY,
                                    [CN_Number] VARCHAR (11) NOT NULL,
                                    [Vas_Id]    INT          NOT NULL,
                                    [Vas_Code] VARCHAR (10) NOT NULL,
                                    [Vas_Amount]    INT          NOT NULL,   
                                    [sync]       TINYINT      DEFAULT ((0)) NOT NULL,
                                    [lut]        NUMERIC (18) DEFAULT ((0)) NULL,
                                    [Activity]        DATETIME      NULL,                                 
                                    PRIMARY KEY CLUSTERED ([Id] ASC)
                      );
                 END;";
                // The booking Id is an identity, so the database assigns it, and sync defaults to
                // 0, so every new booking row is picked up by getPendingVasBooking until it is
                // marked.
                int i2 = comm.ExecuteNonQuery();

                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                conn.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Lists only definitions whose is_editable column is set, in id order, converting each
        /// column by hand; null text columns come back as empty strings through ToString.
        /// </summary>
        public List<VAS> getAllVas()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            try
            {
                List<VAS> lst = new List<VAS>();
                conn.Open();
                comm.CommandText = "select * from VAS where is_editable is not null Order by id";
                var dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    VAS vas = new VAS();
                    vas.Id = Convert.ToInt32(dr["Id"].ToString());
                    vas.Vas_Type = dr["Vas_Type"].ToString();
                    vas.Shipment_Type_Id = Convert.ToInt32(dr["Shipment_Type_Id"].ToString());
                    vas.Title = dr["Title"].ToString();
                    vas.Vas_Code = dr["Vas_Code"].ToString();
                    // A null expiry date reads as an empty string.
                    vas.ExpiryDate = dr["expiry_date"] != DBNull.Value ? Convert.ToDateTime(dr["expiry_date"]).ToString("yyyy-MM-dd") : "";
                    vas.isEditable = dr["is_editable"].ToString();
                    // A null amount reads as 0; a null limit column throws, because an empty
                    // string is not a valid number.
                    vas.LocalVas = dr["local_vas"] != DBNull.Value ? Convert.ToInt32(dr["local_vas"]) : 0;
                    vas.SameZoneVas = dr["same_zone_vas"] != DBNull.Value ? Convert.ToInt32(dr["same_zone_vas"]) : 0;
                    vas.DifferentZoneVas = dr["diff_zone_vas"] != DBNull.Value ? Convert.ToInt32(dr["diff_zone_vas"]) : 0;
                    vas.IsNorroBex = Convert.ToInt32(dr["IsNorroBex"].ToString());
                    vas.Min_Value = Convert.ToInt32(dr["Min_Value"].ToString());
                    vas.Max_Value = Convert.ToInt32(dr["Max_Value"].ToString());
                    vas.Calculation_Type = dr["Calculation_Type"].ToString();
                    vas.Rate_Type = dr["Rate_Type"].ToString();

                    lst.Add(vas);

                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the whole VAS table with the supplied list: it truncates first, then inserts
        /// each entry whose isDeleted is 0 with the same command, changing only its parameter
        /// values.
        /// </summary>
        public bool UpdateVas(List<VAS> lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            int r = 0;

            // converting current date time to milliseconds
            long lut = (long)(System.DateTime.Now - new System.DateTime(1970, 1, 1)).TotalMilliseconds;

            try
            {
                conn.Open();

                // Truncating before the loop means any definition missing from the list, or
                // flagged as deleted, is gone afterwards; an empty list leaves the table empty.
                comm.CommandText = "TRUNCATE Table VAS;";
                r = comm.ExecuteNonQuery();

                foreach (var vas in lst)
                {
                    if (vas.isDeleted == 0)
                    {
                        comm.CommandText = @"INSERT INTO VAS 
                        (Id, Vas_Type, Shipment_Type_Id, title, vas_code, expiry_date, local_vas, same_zone_vas, diff_zone_vas, is_editable,IsNorroBex, min_value, max_value, calculation_type, rate_type) 
                        VALUES 
                        (@Id, @vas_type, @shipment_type_id,@title,@vas_code, @expiry_date, @local_vas, @same_zone_vas, @diff_zone_vas, @is_editable,@IsNorroBex, @min_value, @max_value, @calculation_type, @rate_type) ";

                        comm.Parameters.AddWithValue("@id", vas.Id);
                        comm.Parameters.AddWithValue("@vas_type", vas.Vas_Type);
                        comm.Parameters.AddWithValue("@shipment_type_id", vas.Shipment_Type_Id);
                        // Title and code are stored upper-cased, and a null or empty value becomes
                        // an empty string so ToUpper is never called on null.
                        comm.Parameters.AddWithValue("@title", string.IsNullOrEmpty(vas.Title) ? "" : vas.Title.ToUpper());
                        comm.Parameters.AddWithValue("@vas_code", string.IsNullOrEmpty(vas.Vas_Code) ? "" : vas.Vas_Code.ToUpper());
                        comm.Parameters.AddWithValue("@expiry_date", vas.ExpiryDate);
                        comm.Parameters.AddWithValue("@local_vas", vas.LocalVas);
                        comm.Parameters.AddWithValue("@same_zone_vas", vas.SameZoneVas);
                        comm.Parameters.AddWithValue("@diff_zone_vas", vas.DifferentZoneVas);
                        comm.Parameters.AddWithValue("@is_editable", vas.isEditable);
                        comm.Parameters.AddWithValue("@IsNorroBex", vas.IsNorroBex);
                        comm.Parameters.AddWithValue("@min_value", vas.Min_Value);
                        comm.Parameters.AddWithValue("@max_value", vas.Max_Value);
                        comm.Parameters.AddWithValue("@calculation_type", vas.Calculation_Type);
                        comm.Parameters.AddWithValue("@rate_type", vas.Rate_Type);

                        r = comm.ExecuteNonQuery();

                        // The command is reused, so without this the next entry would add a second
                        // set of parameters with the same names.
                        comm.Parameters.Clear();
                    }
                }
                conn.Close();

                // r holds only the last statement's count. Three entries with the last one deleted
                // give r = 1 from the second insert, so true; with no inserts r still holds the
                // TRUNCATE result, which ExecuteNonQuery reports as -1, so false.
                if (r > 0)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces Fuel_Surcharge with the list in the same truncate-then-insert way as UpdateVas,
        /// but inserts every entry with no filter and no case change.
        /// </summary>
        public bool UpdateFeulSurcharge(List<FuelSurcharge> lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            int r = 0;

            // converting current date time to milliseconds
            long lut = (long)(System.DateTime.Now - new System.DateTime(1970, 1, 1)).TotalMilliseconds;

            try
            {
                conn.Open();

                comm.CommandText = "TRUNCATE Table Fuel_Surcharge;";
                r = comm.ExecuteNonQuery();

                foreach (var fuel in lst)
                {


                    // With no column list the values fill the table's columns by position, in the
                    // order fid, frate, updated_date, updated_by.
                    comm.CommandText = @"INSERT INTO Fuel_Surcharge 
                        VALUES 
                        (@id, @rate, @updated_date ,@updated_by)";


                    comm.Parameters.AddWithValue("@id", fuel.fid);
                    comm.Parameters.AddWithValue("@rate", fuel.frate);
                    comm.Parameters.AddWithValue("@updated_date", fuel.updated_date);
                    comm.Parameters.AddWithValue("@updated_by", fuel.updated_by);


                    r = comm.ExecuteNonQuery();

                    comm.Parameters.Clear();

                }
                conn.Close();

                // As in UpdateVas, only the last insert decides the result, so an empty list
                // returns false.
                if (r > 0)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces osa_types with the list by the same truncate-then-insert steps; here the
        /// columns are named, so the table's column order does not matter.
        /// </summary>
        public bool UpdateIntOSA(List<IntOSA> lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            int r = 0;

            // converting current date time to milliseconds
            long lut = (long)(System.DateTime.Now - new System.DateTime(1970, 1, 1)).TotalMilliseconds;

            try
            {
                conn.Open();

                comm.CommandText = "TRUNCATE Table osa_types;";
                r = comm.ExecuteNonQuery();

                foreach (var intosa in lst)
                {
                    comm.CommandText = @"insert into osa_types(type_id,type_name,type_rate_kg,type_minimum_rate, updated_date, updated_by) values
                        (@id, @type_name, @type_rate_kg ,@type_minimum_rate,@updated_date,@updated_by)";

                    comm.Parameters.AddWithValue("@id", intosa.type_id);
                    comm.Parameters.AddWithValue("@type_name", intosa.type_name);
                    comm.Parameters.AddWithValue("@type_rate_kg", intosa.type_rate_kg);
                    comm.Parameters.AddWithValue("@type_minimum_rate", intosa.type_minimum_rate);
                    comm.Parameters.AddWithValue("@updated_date", intosa.updated_date);
                    comm.Parameters.AddWithValue("@updated_by", intosa.updated_by);

                    r = comm.ExecuteNonQuery();

                    comm.Parameters.Clear();



                }
                conn.Close();

                if (r > 0)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads every booking row whose sync flag is still 0 and maps only the fields listed on
        /// VasBooking's getter; rows stay in this result until UpdateVasSyncStatus is called with
        /// their numbers.
        /// </summary>
        public List<VasBooking> getPendingVasBooking()
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();
            try
            {
                conn.Open();
                comm.CommandText = @"select * from Vas_Booking_Detail where sync = 0";

                SqlDataReader dr = comm.ExecuteReader();
                List<VasBooking> lst = new List<VasBooking>();

                while (dr.Read())
                {
                    VasBooking vasBooking = new VasBooking();
                    vasBooking.CN_Number = dr["CN_Number"].ToString();
                    vasBooking.Vas_Id = Convert.ToInt32(dr["Vas_Id"].ToString());
                    vasBooking.Vas_Code = dr["Vas_Code"].ToString();
                    vasBooking.Vas_Amount = Convert.ToInt32(dr["Vas_Amount"].ToString());
                    if(dr["Activity"] != null)
                    {
                        // A null Activity becomes an empty string; any other value is formatted to
                        // whole seconds, dropping fractional seconds.
                        vasBooking.Activity = dr["Activity"] != DBNull.Value ? Convert.ToDateTime(dr["Activity"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
                    }
               
                    lst.Add(vasBooking);

                }
                conn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks bookings as synced for a comma-separated list of consignment numbers, binding each
        /// number as its own parameter instead of splicing it into the SQL text.
        /// </summary>
        public bool UpdateVasSyncStatus(string cn_lst)
        {
            SqlConnection conn = new SqlConnection(GlobalVariables.connString);
            SqlCommand comm = conn.CreateCommand();

            conn.Open();
            // A null list becomes an empty string, which Split turns into a single empty entry.
            string[] cns = (cn_lst ?? "").Split(',');
            List<string> paramNames = new List<string>();
            for (int k = 0; k < cns.Length; k++)
            {
                string name = "@cn" + k;
                paramNames.Add(name);
                // Each entry is trimmed of spaces and then of single quotes, so the input 'A1',
                // 'B2' gives @cn0 = A1 and @cn1 = B2, and the statement reads in (@cn0,@cn1).
                comm.Parameters.AddWithValue(name, cns[k].Trim().Trim('\''));
            }
            comm.CommandText = "update vas_booking_detail set Sync=1 where cn_number in (" + string.Join(",", paramNames) + ");";
            int r = comm.ExecuteNonQuery();
            conn.Close();

            // Returns true whenever the update runs without throwing, however many rows matched,
            // including none.
            return true;

        }
    }
}
