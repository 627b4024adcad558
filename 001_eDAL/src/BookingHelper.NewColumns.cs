/*
 * Brings an existing SQL Server database up to the column and key layout this data layer expects
 * by running a fixed sequence of DDL batches on one connection. Most batches first test
 * COL_LENGTH, OBJECT_ID or sysobjects and change nothing when the column or constraint is already
 * in place, so the method can be called again and again. A few batches have no such guard once
 * their target exists, such as the Intl_Invoice_Items type change, the cod_shipper bank_branch
 * change and the NorroBex primary key rebuilds, and they repeat their work on every call. The
 * steps run strictly in order, and later steps rely on earlier ones: the VariantId columns must
 * exist before the NorroBex keys that include them are built. There is no transaction, so a
 * failing batch stops the sequence, closes the connection and rethrows, while every earlier change
 * stays committed.
 */
using System;
using System.Data.SqlClient;


namespace eDAL
{
    public partial class BookingHelper
    {

        /// <summary>
        /// Applies every schema step below in order on one opened connection and returns nothing.
        /// It returns normally only when all the batches succeed. Otherwise the first exception
        /// stops the run, and that exception reaches the caller after the connection is closed.
        /// Because almost every step checks before it changes anything, calling this again after a
        /// partial failure picks up from the first step that has not yet been applied.
        /// </summary>
        public static void AddNewCoumns()
        {
            // The connection string is read from GlobalVariables.connString. The connection is not
            // wrapped in a using block, so the Close calls in the try and catch paths are what
            // release it.
            SqlConnection con = new SqlConnection(GlobalVariables.connString);
            // A single command bound to this connection is reused for every step, and only
            // CommandText changes between batches. There are no parameters, because each batch is
            // a fixed literal. The default 30-second command timeout applies to each batch
            // separately, which matters for the TRUNCATE and clustered primary key rebuilds on
            // large tables further down.
            SqlCommand cmd = con.CreateCommand();
            try
            {
                // Open is inside the try block, so a connection failure also goes through the
                // catch, which closes the connection and rethrows before any schema step has run.
                con.Open();
                // This guard pattern recurs throughout the method. COL_LENGTH returns NULL when
                // the column is missing, so the ALTER runs only once per database. COL_LENGTH also
                // returns NULL when the table itself is missing; the ALTER then fails and aborts
                // every later step. Adding a NOT NULL column with a DEFAULT fills the existing
                // rows with that default, so every current app_settings row gets load_gst = 1.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].app_settings', 'load_gst') IS NULL
                                    BEGIN
                                        ALTER TABLE [dbo].[app_settings]  ADD load_gst INT DEFAULT ((1)) NOT NULL;
                                    END;";
                // ExecuteNonQuery sends the batch. An SQL error in any batch throws here and jumps
                // straight to the catch, and none of the statements after it run.
                int ExNQ1 = cmd.ExecuteNonQuery();
                // DEFAULT (NULL) NULL makes a nullable column whose existing and future rows hold
                // NULL unless a value is written. The same form is used for most text columns
                // added to booking_info below.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Sno') IS NULL
                                    BEGIN
                                        ALTER TABLE [dbo].[booking_info]  ADD Sno NVARCHAR (50)  DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ2 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'LeopardName') IS NULL
                                    BEGIN
                                        ALTER TABLE [dbo].[booking_info]  ADD [LeopardName]  NVARCHAR (250)  DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ3 = cmd.ExecuteNonQuery();
                // LeopardCode holds at most 6 characters. Under SQL Server's default settings, an
                // insert or update with a longer value fails with a truncation error rather than
                // storing a cut value.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'LeopardCode') IS NULL
                                    BEGIN
                                        ALTER TABLE [dbo].[booking_info]  ADD [LeopardCode]  NVARCHAR (6)  DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ4 = cmd.ExecuteNonQuery();
                // Express_Id is NOT NULL with default 0, so existing booking_info rows read 0
                // here, and inserts that omit the column also store 0.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Express_Id') IS NULL
                                    BEGIN
                                        ALTER TABLE [dbo].[booking_info]  ADD [Express_Id] INT DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ5 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Express_Name') IS NULL
                                    BEGIN
                                        ALTER TABLE [dbo].[booking_info]  ADD [Express_Name]  NVARCHAR (250)  DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ6 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'flyer_no') IS NULL
                                    BEGIN
                                        ALTER TABLE [dbo].[booking_info]  ADD [flyer_no]  NVARCHAR (250)  DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ7 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'account_no') IS NULL
                                    BEGIN
                                        ALTER TABLE [dbo].[booking_info]  ADD [account_no]  NVARCHAR (250)  DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ8 = cmd.ExecuteNonQuery();
                // TINYINT limits is_manual to the range 0 to 255. Existing rows get 0 from the
                // default.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'is_manual') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [is_manual]  TINYINT  DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ9 = cmd.ExecuteNonQuery();
                // Cnic_From is capped at 15 characters, the same width used for Ntn_From below and
                // for Ntn_no on intl_shipmentdetail.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Cnic_From') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Cnic_From]   NVARCHAR (15) DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ10 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Ntn_From') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Ntn_From]   NVARCHAR (15) DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ11 = cmd.ExecuteNonQuery();
                // NUMERIC(18) has scale 0, so it holds whole numbers only. A value of 12.75
                // written to Insurance_Amount is stored as 13. The same applies to Discount,
                // Net_Amount, Gross_Amount and Mtd_Amount below.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Insurance_Amount') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Insurance_Amount]   NUMERIC (18)   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ12 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Discount') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Discount]   NUMERIC (18)   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ13 = cmd.ExecuteNonQuery();
                // Gst_Per and Gst are INT columns with default 0, so they hold whole numbers only.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Gst_Per') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Gst_Per]  INT  DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ14 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Gst') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Gst] INT   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ15 = cmd.ExecuteNonQuery();
                // The DATE type stores no time of day. Existing rows get NULL here.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Issue_Date') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Issue_Date]   DATE   DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ16 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Remarks') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Remarks]   NVARCHAR (250) DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ17 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Net_Amount') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Net_Amount]   NUMERIC (18)   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ18 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Gross_Amount') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Gross_Amount]   NUMERIC (18)   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ19 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Mtd_Amount') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Mtd_Amount]   NUMERIC (18)   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ20 = cmd.ExecuteNonQuery();
                // Is_Discount, Is_Sms_Send and Is_Print are INT columns with default 0, so every
                // existing booking_info row starts at 0 for all three.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Is_Discount') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Is_Discount]   INT   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ21 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Is_Sms_Send') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Is_Sms_Send]   INT   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ22 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].booking_info', 'Is_Print') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[booking_info]  ADD [Is_Print]   INT   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ23 = cmd.ExecuteNonQuery();


                // The steps from here to the Intl_Invoice_Items change extend intl_shipmentdetail,
                // using the same guard-then-add pattern as the booking_info steps.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].intl_shipmentdetail', 'Ntn_no') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[intl_shipmentdetail]  ADD [Ntn_no]   NVARCHAR (15) DEFAULT (NULL) NULL;
                                    END;";
                int ExNQ24 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].intl_shipmentdetail', 'gst_per') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[intl_shipmentdetail]  ADD [gst_per]  INT   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ25 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].intl_shipmentdetail', 'gst_amount') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[intl_shipmentdetail]  ADD [gst_amount]   NUMERIC (18)   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ26 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].intl_shipmentdetail', 'discount') IS NULL                                                           
                                    BEGIN  
                                        ALTER TABLE [dbo].[intl_shipmentdetail]  ADD Discount INT   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ27 = cmd.ExecuteNonQuery();
                // FLOAT is an approximate type, so a custom_value such as 0.1 is stored as the
                // nearest binary value rather than exactly.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].intl_shipmentdetail', 'custom_value') IS NULL                                                           
                                    BEGIN  
                                        ALTER TABLE [dbo].[intl_shipmentdetail]  ADD custom_value FLOAT  DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ28 = cmd.ExecuteNonQuery();
                // This batch has no existence guard, so it runs on every call and re-declares
                // unit_value and item_subtotal as DECIMAL(10,2) each time. That type holds values
                // up to 99,999,999.99, and an existing value outside that range makes the ALTER
                // fail and stops the remaining steps.
                cmd.CommandText = @"                                                           
                                    BEGIN  
                                       ALTER TABLE dbo.Intl_Invoice_Items ALTER COLUMN unit_value DECIMAL (10, 2);
                                       ALTER TABLE dbo.Intl_Invoice_Items ALTER COLUMN item_subtotal DECIMAL (10, 2);
                                    END;";
                int ExNQ29 = cmd.ExecuteNonQuery();

                // The column is nullable with DEFAULT NULL, so existing and new Province rows hold
                // NULL until a value is written.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].[Province]', 'Province_Address') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[Province]  ADD Province_Address   NVARCHAR (250) DEFAULT NULL;
                                    END;";
                int ExNQ30 = cmd.ExecuteNonQuery();
                // Is_AddKg is NOT NULL with default 0, so every existing discount row reads 0
                // after the column is added.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].discount', 'Is_AddKg') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[discount]  ADD Is_AddKg   INT   DEFAULT ((0)) NOT NULL
                                    END;";
                int ExNQ31 = cmd.ExecuteNonQuery();

                // Is_Rms, cod_shipment_id and Is_International on shipment_codes each get their
                // own guarded step, so any one that already exists is skipped without affecting
                // the others.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].shipment_codes', 'Is_Rms') IS NULL                                                           
                                    BEGIN                                            
                                        ALTER TABLE [dbo].[shipment_codes]  ADD Is_Rms   INT   DEFAULT ((0)) NOT NULL
                                    END;";
                int ExNQ32 = cmd.ExecuteNonQuery();

                cmd.CommandText = @"IF COL_LENGTH('[dbo].shipment_codes', 'cod_shipment_id') IS NULL                                                           
                                    BEGIN                                            
                                        ALTER TABLE [dbo].[shipment_codes]  ADD cod_shipment_id   INT   DEFAULT ((0)) NOT NULL
                                    END;";
                int ExNQ33 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].shipment_codes', 'Is_International') IS NULL                                                           
                                    BEGIN  
                                        ALTER TABLE [dbo].[shipment_codes]  ADD Is_International   INT   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ34 = cmd.ExecuteNonQuery();


                // express_name is nullable with a NULL default, while express_type_id below is NOT
                // NULL with default 0, so existing Users rows end up with NULL and 0 respectively.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].Users', 'express_name') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[Users]  ADD [express_name]    NVARCHAR (250) DEFAULT NULL;
                                    END;";
                int ExNQ35 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].Users', 'express_type_id') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[Users]  ADD [express_type_id]   INT   DEFAULT ((0)) NOT NULL;
                                    END;";
                int ExNQ36 = cmd.ExecuteNonQuery();

                // Activity is a nullable DATETIME with no default, so existing rows hold NULL and
                // only rows that write it get a timestamp.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].Vas_Booking_Detail', 'Activity') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[Vas_Booking_Detail]  ADD [Activity]   DATETIME NULL;
                                    END;";
                int ExNQ37 = cmd.ExecuteNonQuery();

                // OBJECT_ID finds constraints as well as tables, so this drops un_client_rate from
                // client_rate only while the constraint exists. Once it is gone, later calls skip
                // the step.
                cmd.CommandText = @"IF OBJECT_ID('dbo.[un_client_rate]') IS NOT NULL 
                                    BEGIN                       
                                        ALTER TABLE client_rate DROP CONSTRAINT un_client_rate
                                    END;";
                int ExNQ38 = cmd.ExecuteNonQuery();

                // VAS, city, Holidays, country and the other unprefixed table names resolve
                // against the connecting login's default schema, unlike the dbo-qualified names
                // used elsewhere.
                cmd.CommandText = @"IF COL_LENGTH('VAS', 'IsNorroBex') IS NULL
                                        BEGIN
                                            ALTER TABLE VAS
                                            ADD [IsNorroBex] INT
                                        END";
                int ExNQ39 = cmd.ExecuteNonQuery();
                // Each VAS column has its own guard, so a database that already has some of them
                // gets only the missing ones. ExNQ39 is simply reassigned for each of these steps.
                cmd.CommandText = @"IF COL_LENGTH('VAS', 'Shipment_Type_Id') IS NULL
                                        BEGIN
                                            ALTER TABLE VAS
                                            ADD [Shipment_Type_Id] INT
                                        END";
                ExNQ39 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('VAS', 'Vas_Type') IS NULL
                                        BEGIN
                                            ALTER TABLE VAS
                                            ADD [Vas_Type] NVARCHAR (50) DEFAULT NULL;
                                        END";
                ExNQ39 = cmd.ExecuteNonQuery();
                // Min_Value and Max_Value are NOT NULL with default 0, so existing VAS rows start
                // with both bounds at 0.
                cmd.CommandText = @"IF COL_LENGTH('VAS', 'Min_Value') IS NULL
                                        BEGIN
                                            ALTER TABLE VAS
                                            ADD [Min_Value] INT   DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ39 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('VAS', 'Max_Value') IS NULL
                                        BEGIN
                                            ALTER TABLE VAS
                                            ADD [Max_Value] INT   DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ39 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('VAS', 'Calculation_Type') IS NULL
                                        BEGIN
                                            ALTER TABLE VAS
                                            ADD [Calculation_Type] NVARCHAR (100) DEFAULT NULL;
                                        END";
                ExNQ39 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('VAS', 'Rate_Type') IS NULL
                                        BEGIN
                                            ALTER TABLE VAS
                                            ADD [Rate_Type] NVARCHAR (50) DEFAULT NULL;
                                        END";
                ExNQ39 = cmd.ExecuteNonQuery();


                // Gw_City_Id is a nullable INT with no default, so existing city rows hold NULL.
                // The NorroBexProducts key below uses a column named GW_City_Id on its own table,
                // not this one.
                cmd.CommandText = @"IF COL_LENGTH('city', 'Gw_City_Id') IS NULL
                                        BEGIN
                                            ALTER TABLE city
                                            ADD [Gw_City_Id] INT
                                        END";
                int ExNQ40 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('city', 'City_Status') IS NULL
                                                        BEGIN
                                                            ALTER TABLE city
                                                            ADD [City_Status] NVARCHAR(10) NULL
                                                        END";
                ExNQ40 = cmd.ExecuteNonQuery();

                cmd.CommandText = @"IF COL_LENGTH('Holidays', 'Holiday_Name') IS NULL
                                        BEGIN
                                            ALTER TABLE Holidays
                                            ADD [Holiday_Name] NVARCHAR(100) NULL
                                        END";
                ExNQ40 = cmd.ExecuteNonQuery();

                // A nullable column with a default behaves differently from a NOT NULL one:
                // existing country rows get NULL for lut, and only rows inserted later without lut
                // get 1.
                cmd.CommandText = @"IF COL_LENGTH('country', 'lut') IS NULL
                                        BEGIN
                                            ALTER TABLE country
                                            ADD [lut]          NUMERIC (18) DEFAULT ((1)) NULL
                                        END";
                int ExNQ41 = cmd.ExecuteNonQuery();

                // Only partial_insurance is checked, but both columns are added in one ALTER. The
                // step therefore assumes the pair is either entirely present or entirely absent.
                // If complete_insurance existed alone, the ALTER would fail on the duplicate
                // column.
                cmd.CommandText = @"IF COL_LENGTH('insurance', 'partial_insurance') IS NULL
                                        BEGIN
                                            ALTER TABLE insurance
                                            ADD [partial_insurance]  INT    DEFAULT ((0)) NOT NULL,
                                                [complete_insurance]  INT    DEFAULT ((0)) NOT NULL
                                        END";
                int ExNQ42 = cmd.ExecuteNonQuery();



                // All seven NonCore_Vendors columns depend on the single Vendor_Code check and are
                // added in one statement, so they are applied together or not at all.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Vendors', 'Vendor_Code') IS NULL
                                    BEGIN
                                        ALTER TABLE NonCore_Vendors 
                                        ADD Vendor_Code NVARCHAR (10)  NULL,
                                            [Vendor_Mobile] NVARCHAR (15)  NULL,
                                            [Vendor_Phone] NVARCHAR (15)  NULL,
                                            [Vendor_Address] NVARCHAR (MAX)  NULL,
                                            [City_Id] NVARCHAR (5)  NULL,
                                            [Industry_Type] NVARCHAR (100) NULL,
                                            [Booking_Type] NVARCHAR  (50) NULL ;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // NC_Type is a nullable NVARCHAR(100) with no default, so existing
                // NonCore_Products rows hold NULL.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Products', 'NC_Type') IS NULL
                                    BEGIN
                                        ALTER TABLE NonCore_Products  
                                        ADD [NC_Type]     NVARCHAR  (100) NULL ;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Is_Required defaults to 1, so every existing NonCore_Docs row is marked 1 when
                // the column is added.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Docs', 'Is_Required') IS NULL
                                    BEGIN
                                        ALTER TABLE NonCore_Docs  
                                        ADD [Is_Required] INT DEFAULT ((1)) NOT NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Booking', 'Leopards_Share_Type') IS NULL
                                    BEGIN
                                        ALTER TABLE NonCore_Booking  
                                        ADD [Leopards_Share_Type] NVARCHAR (50)   DEFAULT (NULL) NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // NUMERIC(18,2) keeps two decimal places, so a rate of 12.345 is stored as 12.35.
                // Leopards_Share_Amount, added next, is an INT and keeps no decimals.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Booking', 'Leopards_Share_Rate') IS NULL
                                    BEGIN
                                        ALTER TABLE NonCore_Booking  
                                        ADD [Leopards_Share_Rate] NUMERIC (18, 2) DEFAULT ((0)) NOT NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Booking', 'Leopards_Share_Amount') IS NULL
                                    BEGIN
                                        ALTER TABLE NonCore_Booking  
                                        ADD [Leopards_Share_Amount] INT DEFAULT ((0)) NOT NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Booking', 'Payment_Type') IS NULL
                                    BEGIN
                                        ALTER TABLE NonCore_Booking  
                                        ADD [Payment_Type] NVARCHAR (100)   DEFAULT (NULL) NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // COL_LENGTH reports bytes, and nvarchar uses two bytes per character. An
                // nvarchar(400) Remarks column reports 800, which is below 1000, so it is widened
                // to nvarchar(1000). That column then reports 2000, and the step does nothing on
                // later calls. If the column is missing, the comparison with NULL is not true and
                // nothing runs.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Booking', 'Remarks') < 1000
                                    BEGIN
                                        ALTER TABLE NonCore_Booking  
                                        ALTER COLUMN Remarks nvarchar(1000)
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // The same byte-based check applies here. An nvarchar(100) Customer_Add1 column
                // reports 200, which is below 250, so it becomes nvarchar(250) and reports 500
                // from then on.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].NonCore_Booking', 'Customer_Add1') < 250
                                    BEGIN
                                        ALTER TABLE NonCore_Booking  
                                        ALTER COLUMN Customer_Add1 nvarchar(250)
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Vas and Detail_Sync on Service_Attest_Booking are NOT NULL with default 0, so
                // existing rows read 0 for both.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].Service_Attest_Booking', 'Vas') IS NULL
                                    BEGIN
                                        ALTER TABLE Service_Attest_Booking 
                                        ADD [Vas] INT DEFAULT ((0)) NOT NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('[dbo].Service_Attest_Booking', 'Detail_Sync') IS NULL
                                    BEGIN
                                        ALTER TABLE Service_Attest_Booking 
                                        ADD [Detail_Sync] INT DEFAULT ((0)) NOT NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Mtd_Days defaults to 1, so existing Mtd_City rows get 1 rather than 0.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].Mtd_City', 'Mtd_Days') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[Mtd_City]  ADD [Mtd_Days]   INT   DEFAULT ((1)) NOT NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // VoucherNumber is nullable with a NULL default, so existing Mtd_Refund rows hold
                // NULL.
                cmd.CommandText = @"IF COL_LENGTH('[dbo].Mtd_Refund', 'VoucherNumber') IS NULL
                                    BEGIN                       
                                        ALTER TABLE [dbo].[Mtd_Refund]  ADD [VoucherNumber] NVARCHAR (250) DEFAULT NULL;
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Activity on Mtd_Booking_Detail is a nullable DATETIME with no default, so
                // existing rows hold NULL.
                cmd.CommandText = @"IF COL_LENGTH('Mtd_Booking_Detail', 'Activity') IS NULL
                                        BEGIN
                                            ALTER TABLE Mtd_Booking_Detail
                                            ADD [Activity]          DATETIME         NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('Mtd_Times', 'Mtd_Type') IS NULL
                                        BEGIN
                                            ALTER TABLE Mtd_Times
                                            ADD [Mtd_Type]          NVARCHAR (100)         NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('Mtd_Rates', 'Rate_Type') IS NULL
                                        BEGIN
                                            ALTER TABLE Mtd_Rates
                                            ADD [Rate_Type]          NVARCHAR (100)         NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // The NorroBexProducts steps from here through CityName must finish before the
                // primary key batch further down, because that key includes the VariantId column
                // added next.
                cmd.CommandText = @"IF COL_LENGTH('NorroBexProducts', 'Activity') IS NULL
                                        BEGIN
                                            ALTER TABLE NorroBexProducts
                                            ADD [Activity]          DATETIME         NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // The first time VariantId is added, every row in NorroBexProducts is deleted.
                // Because the table is empty, the later primary key on GW_City_Id, CategoryId and
                // VariantId cannot fail on old rows that would all share VariantId 0. TRUNCATE is
                // refused when another table references this one through a foreign key, and that
                // refusal would stop the run.
                cmd.CommandText = @"IF COL_LENGTH('NorroBexProducts', 'VariantId') IS NULL
                                        BEGIN
                                            TRUNCATE TABLE NorroBexProducts;
                                            ALTER TABLE NorroBexProducts
                                            ADD [VariantId]          BIGINT  DEFAULT((0))   NOT NULL;
                                            
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('NorroBexProducts', 'Vendor') IS NULL
                                        BEGIN
                                            ALTER TABLE NorroBexProducts
                                            ADD [Vendor]          NVARCHAR(100)     NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('NorroBexProducts', 'CityName') IS NULL
                                        BEGIN
                                            ALTER TABLE NorroBexProducts
                                            ADD [CityName]          NVARCHAR(100)     NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Here the column is added first and the table is emptied afterwards. The existing
                // rows briefly get VariantId 0 and are then removed, leaving
                // NorroBexBookingDetails empty before its key is rebuilt below.
                cmd.CommandText = @"IF COL_LENGTH('NorroBexBookingDetails', 'VariantId') IS NULL
                                        BEGIN

                                            ALTER TABLE NorroBexBookingDetails
                                            ADD [VariantId]          BIGINT  DEFAULT((0))   NOT NULL
                                            TRUNCATE TABLE NorroBexBookingDetails;
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('NorroBexBookingDetails', 'Vendor') IS NULL
                                        BEGIN
                                            ALTER TABLE NorroBexBookingDetails
                                            ADD [Vendor]          NVARCHAR(100)     NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();

                // sysobjects is searched by name only, so any object called PK_NorroBexProducts
                // counts. While the key exists, this batch runs on every call. It drops the key,
                // makes ProductId a NOT NULL BIGINT, and recreates the clustered key, which
                // rebuilds the table's clustered index each time. The drop comes first because a
                // column that belongs to a primary key cannot be altered while the key exists.
                cmd.CommandText = @"IF EXISTS (SELECT * FROM sysobjects WHERE name = 'PK_NorroBexProducts')
                                    BEGIN  
                                        ALTER TABLE dbo.NorroBexProducts DROP CONSTRAINT [PK_NorroBexProducts];
                                        ALTER TABLE dbo.NorroBexProducts ALTER COLUMN ProductId BIGINT NOT NULL;
                                        ALTER TABLE dbo.NorroBexProducts ADD CONSTRAINT [PK_NorroBexProducts] PRIMARY KEY CLUSTERED ([GW_City_Id] ASC, [CategoryId] ASC, [VariantId] ASC);
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // This runs only when the key is missing, for example on a database that never had
                // it. Since the previous batch always leaves the key in place, this batch does
                // nothing on the same call. The ADD succeeds only if GW_City_Id, CategoryId and
                // VariantId are all NOT NULL and no two rows share the same triple.
                cmd.CommandText = @"IF NOT EXISTS (SELECT * FROM sysobjects WHERE name = 'PK_NorroBexProducts')
                                    BEGIN  
                                        ALTER TABLE dbo.NorroBexProducts ALTER COLUMN ProductId BIGINT NOT NULL;
                                        ALTER TABLE dbo.NorroBexProducts ADD CONSTRAINT [PK_NorroBexProducts] PRIMARY KEY CLUSTERED ([GW_City_Id] ASC, [CategoryId] ASC, [VariantId] ASC);
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // This batch mirrors the NorroBexProducts rebuild. Whenever
                // PK_NorroBexBookingDetails exists, it is dropped and recreated on CN_Number,
                // VariantId and Delivery_Date on every call, with ProductId altered to a NOT NULL
                // BIGINT while no key is in place.
                cmd.CommandText = @"IF EXISTS (SELECT * FROM sysobjects WHERE name = 'PK_NorroBexBookingDetails')                                                           
                                    BEGIN  
                                        ALTER TABLE dbo.NorroBexBookingDetails DROP CONSTRAINT [PK_NorroBexBookingDetails];
                                        ALTER TABLE dbo.NorroBexBookingDetails ALTER COLUMN ProductId BIGINT NOT NULL;
                                        ALTER TABLE dbo.NorroBexBookingDetails ADD CONSTRAINT [PK_NorroBexBookingDetails] PRIMARY KEY CLUSTERED ([CN_Number] ASC, [VariantId] ASC, [Delivery_Date] ASC)
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();
                // This creates the NorroBexBookingDetails key only on databases that lack it. It
                // needs the VariantId column added earlier and requires CN_Number, VariantId and
                // Delivery_Date to be non-null and unique together.
                cmd.CommandText = @"IF NOT EXISTS (SELECT * FROM sysobjects WHERE name = 'PK_NorroBexBookingDetails')                                                           
                                    BEGIN  
                                        ALTER TABLE dbo.NorroBexBookingDetails ALTER COLUMN ProductId BIGINT NOT NULL;
                                        ALTER TABLE dbo.NorroBexBookingDetails ADD CONSTRAINT [PK_NorroBexBookingDetails] PRIMARY KEY CLUSTERED ([CN_Number] ASC, [VariantId] ASC, [Delivery_Date] ASC)
                                    END;";
                ExNQ42 = cmd.ExecuteNonQuery();

                // KEY_COLUMN_USAGE lists one row per column in each primary key, unique constraint
                // or foreign key on the table, in whatever schema it lives. A primary key on
                // (CN_Number, X) gives a count of 2. A single-column key with no other constraints
                // gives 1.
                cmd.CommandText = @"SELECT count(COLUMN_NAME)
                                       FROM INFORMATION_SCHEMA.key_column_usage
                                       WHERE TABLE_NAME = 'cod_booking_detail';";
                // COUNT always returns exactly one row, so ExecuteScalar never yields null here,
                // and Convert.ToInt32 turns the returned integer into the count.
                int count = Convert.ToInt32(cmd.ExecuteScalar());
                // With a count of 2 or more, the primary key is rebuilt on CN_Number alone, which
                // brings the count back to 1 so later calls skip this block. If other constraints
                // on the table add key columns, the count stays above 1 and the key is dropped and
                // recreated on every call.
                if (count > 1)
                {
                    // The key is dropped only if a constraint with that name exists, so a missing
                    // key does not make the DROP fail.
                    cmd.CommandText = @"IF OBJECT_ID('dbo.[PK_Cod_Booking_Detail]') IS NOT NULL 
                                   BEGIN                       
                                        ALTER TABLE cod_booking_detail DROP CONSTRAINT PK_Cod_Booking_Detail;
                                    END;";
                    ExNQ42 = cmd.ExecuteNonQuery();
                    // After the DROP above, this ADD always runs within the block. It succeeds
                    // only if the table has no other primary key left and CN_Number is non-null
                    // and unique in every row.
                    cmd.CommandText = @"IF OBJECT_ID('dbo.[PK_Cod_Booking_Detail]') IS NULL 
                                       BEGIN 
                                          ALTER TABLE cod_booking_detail ADD CONSTRAINT [PK_Cod_Booking_Detail] PRIMARY KEY ([CN_Number] ASC)
                                       END;
                                       ";
                    ExNQ42 = cmd.ExecuteNonQuery();
                }

                // user_id is NOT NULL with default 0, so existing cod_booking_detail rows read 0.
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'user_id') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [user_id]  INT    DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // The six sender columns are guarded only by name_from and are added together in
                // one ALTER. They are nullable VARCHAR columns, so existing rows hold NULL in all
                // six.
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'name_from') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [name_from]  VARCHAR(150) NULL,
                                             [add_from]  VARCHAR(250) NULL,
                                             [ph_from]  VARCHAR(15) NULL,
                                             [mobile_from]  VARCHAR(15) NULL,
                                             [cnic_from]  VARCHAR(25) NULL,
                                             [ntn_from]  VARCHAR(25) NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // The guard is IS NOT NULL, so this runs on every call as long as bank_branch
                // exists. Each run re-declares the column as VARCHAR(250) NULL, and it fails if
                // any stored value is longer than 250 characters.
                cmd.CommandText = @"IF COL_LENGTH('cod_shipper', 'bank_branch') IS NOT NULL
                                        BEGIN
	                                        ALTER TABLE Cod_Shipper 
                                            ALTER COLUMN bank_branch VARCHAR(250) NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // created_by, express_id and sync are separate guarded steps, each NOT NULL with
                // default 0, so existing cod_shipper rows read 0 for each.
                cmd.CommandText = @"IF COL_LENGTH('cod_shipper', 'created_by') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_shipper
                                            ADD [created_by] INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_shipper', 'express_id') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_shipper
                                            ADD [express_id] INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_shipper', 'sync') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_shipper
                                            ADD [sync]  INT    DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // lut on cod_booking_detail is a BIGINT defaulting to 0. This differs from lut on
                // country above, which is a nullable NUMERIC(18) defaulting to 1.
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'lut') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [lut]  BIGINT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'Ins_Value') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [Ins_Value]  INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'resp_msg') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [resp_msg]  VARCHAR(250) NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // elrolia_cn, shipment_type_id, sms_sent, Discount and Mtd_Amount are each INT NOT
                // NULL with default 0 and are added one by one, so any that already exist are
                // skipped.
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'elrolia_cn') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [elrolia_cn]  INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'shipment_type_id') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [shipment_type_id]  INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'sms_sent') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [sms_sent]  INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'Discount') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [Discount] INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_detail', 'Mtd_Amount') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_detail
                                            ADD [Mtd_Amount] INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // The cod_booking_dropship steps add a nullable screen_type and flyer_no, two
                // BIGINT identifiers defaulting to 0, and a nullable comments column capped at 100
                // characters.
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_dropship', 'screen_type') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_dropship
                                            ADD [screen_type]  VARCHAR(50) NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_dropship', 'shipper_id') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_dropship
                                            ADD [shipper_id] BIGINT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_dropship', 'client_id') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_dropship
                                            ADD [client_id]  BIGINT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_dropship', 'flyer_no') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_dropship
                                            ADD [flyer_no] VARCHAR(50) NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('cod_booking_dropship', 'booked_packet_comments') IS NULL
                                        BEGIN
                                            ALTER TABLE cod_booking_dropship
                                            ADD [booked_packet_comments] VARCHAR (100)  NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Created_Date is a nullable DATETIME with no default, so existing sms_log rows
                // hold NULL.
                cmd.CommandText = @"IF COL_LENGTH('sms_log', 'Created_Date') IS NULL
                                        BEGIN
                                            ALTER TABLE sms_log
                                            ADD [Created_Date] DATETIME NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Placing DEFAULT after NOT NULL has the same effect as the reverse order used
                // elsewhere: existing sms_log rows get Sync = 0.
                cmd.CommandText = @"IF COL_LENGTH('sms_log', 'Sync') IS NULL
                                        BEGIN
                                            ALTER TABLE sms_log
                                            ADD [Sync] TINYINT NOT NULL DEFAULT ((0))
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // TEXT holds large non-Unicode text with no length cap, unlike the capped VARCHAR
                // columns used elsewhere.
                cmd.CommandText = @"IF COL_LENGTH('sms_log', 'Resp_msg') IS NULL
                                        BEGIN
                                            ALTER TABLE sms_log
                                            ADD [Resp_msg] TEXT NULL 
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Sync and the Express_id column added next on Complaint_Tickets are NOT NULL with
                // default 0, so existing tickets read 0 for both.
                cmd.CommandText = @"IF COL_LENGTH('Complaint_Tickets', 'Sync') IS NULL
                                        BEGIN
                                            ALTER TABLE Complaint_Tickets
                                            ADD [Sync] INT NOT NULL DEFAULT ((0))
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('Complaint_Tickets', 'Express_Id') IS NULL
                                        BEGIN
                                            ALTER TABLE Complaint_Tickets
                                            ADD [Express_id] INT NOT NULL DEFAULT ((0))
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('Complaint_Tickets', 'Resp_msg') IS NULL
                                        BEGIN
                                            ALTER TABLE Complaint_Tickets
                                            ADD [resp_msg] TEXT NULL 
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // API_Resp, Remarks and API_Req on bb_transaction are VARCHAR(MAX), so their
                // length is not capped by the column definition.
                cmd.CommandText = @"IF COL_LENGTH('bb_transaction', 'API_Resp') IS NULL
                                        BEGIN
                                            ALTER TABLE bb_transaction
                                            ADD [API_Resp] VARCHAR (MAX) NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('bb_transaction', 'Activity') IS NULL
                                        BEGIN
                                            ALTER TABLE bb_transaction
                                            ADD [Activity] DATETIME NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('bb_transaction', 'Sync') IS NULL
                                        BEGIN
                                            ALTER TABLE bb_transaction
                                            ADD [Sync] INT DEFAULT ((0)) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Adding an IDENTITY column numbers the existing bb_transaction rows 1, 2, 3 and
                // so on, and new rows continue from the highest value. A table can hold only one
                // IDENTITY column, so this step succeeds only while bb_transaction has none.
                cmd.CommandText = @"IF COL_LENGTH('bb_transaction', 'Trans_Id') IS NULL
                                        BEGIN
                                            ALTER TABLE bb_transaction
                                            ADD [Trans_Id] INT IDENTITY (1, 1) NOT NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('bb_transaction', 'Remarks') IS NULL
                                        BEGIN
                                            ALTER TABLE bb_transaction
                                            ADD [Remarks] VARCHAR(MAX) NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                cmd.CommandText = @"IF COL_LENGTH('bb_transaction', 'API_Req') IS NULL
                                        BEGIN
                                            ALTER TABLE bb_transaction
                                            ADD [API_Req] VARCHAR(MAX) NULL
                                        END";
                ExNQ42 = cmd.ExecuteNonQuery();
                // Reached only when every batch above has succeeded. Closing here returns the
                // connection on the normal path.
                con.Close();
            }
            catch (Exception ex)
            {
                // Closes the connection before rethrowing, so a failed run does not leave it open.
                // Changes from the batches that completed before the failure remain in the
                // database.
                con.Close();
                // The exception passes on to the caller of AddNewCoumns, which is how a failed
                // schema step becomes visible outside this method.
                throw ex;
            }
        }

    }
}
