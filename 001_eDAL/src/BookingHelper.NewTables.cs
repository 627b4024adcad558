/*
 * Brings a SQL Server database's schema up to the layout the rest of the data layer expects, by
 * running one long series of guarded DDL batches from a single static method of the partial
 * BookingHelper class. One connection built from GlobalVariables.connString is opened once, and
 * one command object is reused. Each step overwrites CommandText and runs it before the next is
 * set, so the steps execute strictly in source order. Most steps create a table only when no
 * object of that name is found, so the method can be run again on a database that already has
 * those tables. A few steps drop and rebuild tables or add columns to existing ones. Any failing
 * statement stops the sequence, closes the connection and passes the exception to the caller, and
 * the steps already run stay in effect.
 */
using System;
using System.Data.SqlClient;
using Dapper;
using System.Linq;

namespace eDAL
{
    public partial class BookingHelper
    {
        /// <summary>
        /// Create Table
        /// </summary>
        public static void CreateCourierTable()
        {
            // Create connection to the local database
            SqlConnection cnn = new SqlConnection(GlobalVariables.connString);
            // The command is created once and reused for every step. Only CommandText changes, and
            // no parameters are ever set, so nothing else carries over from one step to the next.
            // Each ExecuteNonQuery runs as its own batch with no enclosing transaction. Every
            // table created before a failure therefore stays created, and the existence guards let
            // a later run pass over those tables.
            SqlCommand cmd = cnn.CreateCommand();

            // The try spans every step, including Open. A failure to connect and a failure in any
            // DDL statement both reach the same catch, which closes the connection and rethrows.
            try
            {
                int res = 0;
                // The connection must be open before the first ExecuteNonQuery. It stays open for
                // the whole sequence and is closed only at the end of the try or in the catch, so
                // every step shares one session.
                cnn.Open();

                #region Courier and Discount

                // Each creating step follows the same pattern: look the name up first and run
                // CREATE TABLE only when nothing is found. An existing table is left exactly as it
                // is, even if it has an older column set. Editing a column list here therefore
                // does not change tables that already exist, which is why later steps use
                // COL_LENGTH checks to add columns. In COURIER the identity column ID is the key,
                // so COUR_ID may repeat. NCHAR(10) pads shorter names with spaces to ten
                // characters.
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'COURIER')
                BEGIN
                          CREATE TABLE [COURIER]
                          (
	                          [COUR_ID] INT NOT NULL , 
                              [COUR_NAME] NCHAR(10) NULL, 
                              [LAST_UPDATED] DATETIME NULL, 
                              [STATION_ID] INT NULL, 
                              [ID] INT NOT NULL IDENTITY, 
                              CONSTRAINT [PK_COURIER] PRIMARY KEY ([ID])
                          );
                END;";
                // Nothing is checked between steps. If this statement raises an error, control
                // jumps straight to the catch, and none of the later tables are created on this
                // run.
                res = cmd.ExecuteNonQuery();

                // COMPAIGN_DISCOUNT numbers its own rows through the identity DISCOUNT_ID, so
                // inserts leave that column out. Only DISCOUNT_ID is unique, so the same CN_NUMBER
                // may appear on several rows. The guard compares against the name exactly as
                // written in the lookup. If the CREATE used a different name, the guard would
                // never find the table, and the next run would fail on a duplicate CREATE.
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'COMPAIGN_DISCOUNT')
                BEGIN
                         CREATE TABLE COMPAIGN_DISCOUNT
                         (
	                        [DISCOUNT_ID] INT NOT NULL IDENTITY,
                             [CN_NUMBER] VARCHAR(50) NOT NULL, 
                             [DISCOUNT_PERCENT] INT NULL, 
                             [DISCOUNT_AMOUNT] FLOAT NULL,                            
                             CONSTRAINT [PK_COMPAIGN_DISCOUNT] PRIMARY KEY ([DISCOUNT_ID])
                         );
                END;";
                // For a guarded DDL batch like this, ExecuteNonQuery reports no affected rows (it
                // returns -1). res therefore cannot tell whether the table was just created or was
                // already there.
                res = cmd.ExecuteNonQuery();

                #endregion

                #region Insurance

                // Insurance is keyed only on start_effect_date. It holds one row per start date,
                // and a second row with the same start date is rejected. In SQL Server, constraint
                // names such as PK_Table share one namespace within a schema. Any other dbo table
                // declaring a constraint with that name would fail to create.
                cmd.CommandText =
                    @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Insurance')
                BEGIN
                         CREATE TABLE [dbo].[Insurance] 
                        (
                         [min_declared_value] BIGINT NOT NULL,
                         [insurance_per]      INT    NOT NULL,
                         [start_effect_date]  DATE   NOT NULL,
                         [end_effect_date]    DATE   NOT NULL,
                         [lut]                BIGINT NOT NULL,
                         CONSTRAINT [PK_Table] PRIMARY KEY CLUSTERED ([start_effect_date] ASC)
                        );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Insurance

                #region Province GST

                // The key spans Province, Effect_From and Effect_To. One province can therefore
                // hold several GST rows as long as their date pairs differ. The key does not
                // reject two periods that overlap. Both date columns are required, while GST
                // itself may be NULL.
                cmd.CommandText =
                    @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Province_Gst')
                BEGIN
                          CREATE TABLE [dbo].[Province_Gst]
                          (
                          	[Province] NVARCHAR NOT NULL, 
                              [GST] INT NULL, 
                              [Effect_From] DATE NOT NULL, 
                              [Effect_To] DATE NOT NULL, 
                              PRIMARY KEY CLUSTERED ([Province], [Effect_From], [Effect_To])
                          );
                 END;";
                res = cmd.ExecuteNonQuery();

                #endregion Province GST

                #region Province

                // Province_Id is supplied by the inserter rather than generated. Lut and
                // Is_Deleted default to 0, so a row inserted without them is stored with both at
                // 0. The same Lut and Is_Deleted pair, with the same defaults, recurs in many
                // tables below.
                cmd.CommandText = @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Province')
                BEGIN
                         CREATE TABLE [dbo].[Province]
                          (
                          	   [Province_Id]         INT           NOT NULL,
                               [Province_Name]       NVARCHAR (50) NULL,
                               [Province_Short_Name] NVARCHAR (6)  NULL,
                               [Province_Code]       NVARCHAR (1)  NULL,
                               [Province_Address]       NVARCHAR (250)  NULL,
                               [Lut]                 NUMERIC (18)  DEFAULT ((0)) NOT NULL,
                               [Is_Deleted]          INT           DEFAULT ((0)) NOT NULL,
                               PRIMARY KEY CLUSTERED ([Province_Id] ASC)
                          );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Province

                #region Nets

                // Nts follows the Province layout with extra contact columns. Nts_Id is the
                // clustered key and must be supplied on every insert. Nts_Code allows six
                // characters and Nts_City five.
                cmd.CommandText = @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Nts')
                BEGIN
                         CREATE TABLE [dbo].[Nts]
                          (
                          	   [Nts_Id]         INT           NOT NULL,
                               [Nts_Name]       NVARCHAR (50) NULL,
                               [Nts_Code]        NVARCHAR (6)  NULL,
                               [Nts_Address]       NVARCHAR (250)  NULL,
                               [Nts_Mobile]       NVARCHAR (15)  NULL,
                               [Nts_Phone]       NVARCHAR (15)  NULL,
                               [Nts_Ntn]       NVARCHAR (15)  NULL,
                               [Nts_Cnic]       NVARCHAR (15)  NULL,
                               [Nts_Email]       NVARCHAR (25)  NULL,
                               [Nts_City]        NVARCHAR (5)  NULL,
                               [Lut]                 NUMERIC (18)  DEFAULT ((0)) NOT NULL,
                               [Is_Deleted]          INT           DEFAULT ((0)) NOT NULL,
                               PRIMARY KEY CLUSTERED ([Nts_Id] ASC)
                          );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Nets

                #region Payment_Modes

                // Id both defaults to 0 and is the primary key. A first insert that omits Id
                // stores 0, and a second such insert fails on the duplicate key. Adding several
                // payment modes therefore needs an explicit Id for each.
                cmd.CommandText = @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Payment_Modes')
                BEGIN
                         CREATE TABLE [dbo].[Payment_Modes]
                          (
                          	   [Id]        INT DEFAULT ((0)) NOT NULL,     
                               [Payment_Type]       NVARCHAR (100) NULL,
                               [Short_Payment_Type]        NVARCHAR (10)  NULL,
                               [Mode_Type]       NVARCHAR (100)  NULL,                              
                               [Lut]                 NUMERIC (18)  DEFAULT ((0)) NOT NULL,
                               [Is_Deleted]          INT           DEFAULT ((0)) NOT NULL,
                               PRIMARY KEY CLUSTERED ([Id] ASC)
                          );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Payment_Modes

                #region Banks

                // Banks uses the same supplied-key pattern as Payment_Modes: Bank_Id defaults to 0
                // but must be unique. Unlike Payment_Modes, this table has no Is_Deleted column.
                cmd.CommandText = @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Banks')
                BEGIN
                         CREATE TABLE [dbo].[Banks]
                          (
                          	   [Bank_Id]         INT DEFAULT ((0)) NOT NULL,     
                               [Bank_Name]       NVARCHAR (250) NULL,
                               [Bank_Short_Name]        NVARCHAR (10)  NULL,
                               [Bank_Code]       NVARCHAR (100)  NULL,                              
                               [Lut]                 NUMERIC (18)  DEFAULT ((0)) NOT NULL,
                               PRIMARY KEY CLUSTERED ([Bank_Id] ASC)
                          );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Banks

                #region Discount_Credit

                // The key is the pair (Id, City_Id), so one Id can appear once per city. Rows (5,
                // '101') and (5, '102') are both accepted, while a second (5, '101') is rejected.
                // City_Id and Client_Id are text, and so are Min_Value and Max_Value, stored as
                // NVARCHAR(10). The four rate and discount columns are DECIMAL(18,2) defaulting to
                // 0.
                cmd.CommandText =
                    @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Discount_Credit')
                BEGIN
                         CREATE TABLE [dbo].[Discount_Credit]
                          (
                               [Id]                   INT            DEFAULT ((0)) NOT NULL,
                               [City_Id]              NVARCHAR (10)  NOT NULL,
                               [Client_Id]            NVARCHAR (10)  NULL,
                               [Shipment_Type_Id]     INT            NOT NULL,
                               [Weight_Range_Id]      INT            NOT NULL,
                               [Discount_Code]        NVARCHAR (10)  NULL,
                               [Discount_Title]       NVARCHAR (100) NULL,
                               [Min_Value]            NVARCHAR (10)  NULL,
                               [Max_Value]            NVARCHAR (10)  NULL,
                               [Discount_Type]        NVARCHAR (10)  NULL,
                               [Actual_Rate]          DECIMAL(18, 2)            DEFAULT ((0)) NOT NULL,
                               [Discount_Local]       DECIMAL(18, 2)            DEFAULT ((0)) NOT NULL,
                               [Discount_Same_Zone]   DECIMAL(18, 2)            DEFAULT ((0)) NOT NULL,
                               [Discount_Diff_Zone]   DECIMAL(18, 2)            DEFAULT ((0)) NOT NULL,
                               [Effect_From]          DATE           NULL,
                               [Effect_To]            DATE           NULL,
                               [Expiry_Date]          DATE           NULL,
                               [Discount_Calculation] NVARCHAR (15)  NULL,
                               [Is_AddKg]             INT            DEFAULT ((0)) NOT NULL,
                               [Lut]                  NUMERIC (18)   DEFAULT ((0)) NOT NULL,
                               PRIMARY KEY CLUSTERED ([Id] ASC, [City_Id] ASC)
                          );
                END;";
                // After this step Discount_Credit exists whether it was just created or was
                // already present. A table that existed before keeps whatever columns it had then.
                res = cmd.ExecuteNonQuery();

                #endregion Discount_Credit

                #region Intl_Discount_Booking

                // The key is the pair (CN_Number, Express_Id). Every numeric id defaults to 0, so
                // a row can be written with only CN_Number given. A second such row for the same
                // CN_Number then collides, because both carry Express_Id 0. Rate and
                // Discount_Amount are NUMERIC(18,2), and Sync and Lut start at 0.
                cmd.CommandText = @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Intl_Discount_Booking')
                BEGIN
                         CREATE TABLE [dbo].[Intl_Discount_Booking]
                          (
                                [CN_Number]         NVARCHAR (11)   NOT NULL,
                            	[Express_Id]          INT             DEFAULT ((0)) NOT NULL,
                                [Trans_Id]          INT             DEFAULT ((0)) NOT NULL,
                            	[Credit_Discount_Id]      INT             DEFAULT ((0)) NOT NULL,
                                [Payment_Mode_Id]   INT             DEFAULT ((0)) NOT NULL,
                                [Bank_Id]           INT             DEFAULT ((0)) NOT NULL,
                                [Merchant_Id]       NVARCHAR (10)   NULL,
                                [Terminal_Id]       NVARCHAR (10)   NULL,
                                [Invoice_No]        NVARCHAR (5)    NULL,
                                [RRN]               NVARCHAR (10)   NULL,
                                [Auth_No]           NVARCHAR (10)   NULL,
                                [Card_No]           NVARCHAR (15)   NULL,
                                [Card_Type]         NVARCHAR (10)   NULL,
                                [Card_Expiry_Date]  DATE            NULL,
                                [Entry_Type]        NVARCHAR (10)   NULL,
                                [Approval_Id]       NVARCHAR (10)   NULL,
                                [Payment_Processor] NVARCHAR (10)   NULL,
                                [Rate]              NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,   
                                [Discount_Amount]   NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                                [Sync]              INT             DEFAULT ((0)) NOT NULL,
                                [Lut]               NUMERIC (18)    DEFAULT ((0)) NOT NULL,
                                PRIMARY KEY CLUSTERED ([CN_Number] ASC, [Express_Id] Asc)
                          );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Intl_Discount_Booking

                #region Mtd_Times

                // Mtd_Times takes supplied Ids. Unlike most tables here, Lut may be NULL even
                // though it defaults to 0, so it is empty only when an insert names Lut with a
                // NULL value.
                cmd.CommandText = @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'Mtd_Times')
                BEGIN
                        CREATE TABLE [dbo].[Mtd_Times] (
                        [Id]            INT NOT NULL,
                        [Mtd_Type]      NVARCHAR (100)     NULL,
                        [Mtd_Code] VARCHAR (10) NULL,
                        [Delivery_Time] VARCHAR (50) NULL,
                        [Lut]           NUMERIC (18) DEFAULT ((0)) NULL, 
                        CONSTRAINT [PK_Mtd_Times] PRIMARY KEY ([Id])
                        );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Mtd_Times

                #region Mtd_Rates

                // Id is declared PRIMARY KEY inline, so SQL Server generates the constraint name
                // instead of using a fixed one. The rate columns are all nullable INTs. Min_Value
                // and Max_Value are numbers here, unlike the text bounds of Discount_Credit.
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Mtd_Rates')
                BEGIN
                        CREATE TABLE [dbo].[Mtd_Rates]
                        (
                        	[Id] INT NOT NULL PRIMARY KEY, 
                            [Min_Value] INT NULL, 
                            [Max_Value] INT NULL, 
                            [Local_Rate] INT NULL, 
                            [Same_Zone_Rate] INT NULL, 
                            [Diff_Zone_Rate] INT NULL, 
                            [AddKg_Rate] INT NULL, 
                            [Calculation_Type] VARCHAR(50) NULL, 
                            [Vas_Type] VARCHAR(50) NULL, 
                            [Lut] NUMERIC (18) DEFAULT ((0)) NULL
                        );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Mtd_Rates

                // The key is (Origin_Id, Dest_Id, Mtd_Time_Id). SQL Server makes primary-key
                // columns NOT NULL, so Origin_Id and Dest_Id cannot hold NULL even without an
                // explicit NOT NULL, and omitted values become 0 through their defaults.
                // Country_Id is outside the key, so two countries cannot share the same origin,
                // destination and time triple. Mtd_Days defaults to 1.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Mtd_City')
                BEGIN
                       CREATE TABLE [dbo].[Mtd_City]
                       (
                       	   [Country_Id] INT DEFAULT ((0)),
                           [Origin_Id] INT DEFAULT ((0)), 
                           [Dest_Id] INT DEFAULT ((0)), 
						   [Mtd_Time_Id] INT  DEFAULT ((0))  NOT NULL,
                           [Mtd_Days]	 INT  DEFAULT ((1)) NOT NULL,
                           [Lut] NUMERIC NULL,
						   CONSTRAINT [PK_Mtd_City] PRIMARY KEY CLUSTERED ([Origin_Id] ASC, [Dest_Id] ASC, [Mtd_Time_Id] ASC)
                       );
                END;";
                // Mtd_City and the next table are created independently. Neither references the
                // other, so their order here does not matter.
                res = cmd.ExecuteNonQuery();


                // A second city table with the same columns and key shape as Mtd_City. It needs
                // its own constraint name, because constraint names must be unique within the
                // schema and reusing PK_Mtd_City would make the CREATE fail.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Mtd_NorroBex_City')
                BEGIN
                       CREATE TABLE [dbo].[Mtd_NorroBex_City]
                       (
                       	   [Country_Id] INT DEFAULT ((0)),
                           [Origin_Id] INT DEFAULT ((0)), 
                           [Dest_Id] INT DEFAULT ((0)), 
						   [Mtd_Time_Id] INT  DEFAULT ((0))  NOT NULL,
                           [Mtd_Days]	 INT  DEFAULT ((1)) NOT NULL,
                           [Lut] NUMERIC NULL,
						   CONSTRAINT [PK_Mtd_NorroBex_City] PRIMARY KEY CLUSTERED ([Origin_Id] ASC, [Dest_Id] ASC, [Mtd_Time_Id] ASC)
                       );
                END;";
                res = cmd.ExecuteNonQuery();


                #region Mtd_Booking_Detail

                // CN_Number alone is the key, so there is one row per CN_Number. Mtd_Time_Id and
                // Mtd_Code are optional. sync is a TINYINT starting at 0, so it can hold only 0 to
                // 255.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Mtd_Booking_Detail')
                BEGIN
                       CREATE TABLE [dbo].[Mtd_Booking_Detail] (
                            [CN_Number]         VARCHAR (11) NOT NULL,
                            [Mtd_Time_Id]            INT          NULL,
                            [Mtd_Code]          VARCHAR (10) NULL,
                            [Mtd_Date] DATE         NULL,       
                            [Mtd_Amount]        INT          NULL,
                            [sync]              TINYINT      DEFAULT ((0)) NOT NULL,
                            [lut]               NUMERIC (18) DEFAULT ((0)) NULL, 
                            [Activity] DATETIME NULL,
                            CONSTRAINT [PK_Mtd_Booking_Detail] PRIMARY KEY ([CN_Number])
                    );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Mtd_Booking_Detail

                #region Reasons

                // Reasons has only a supplied Reason_Id, a name and a type. Unlike most tables
                // around it, it has no Lut or sync column.
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Reasons')
                BEGIN
                       CREATE TABLE [dbo].[Reasons] (
                            [Reason_Id]   INT            NOT NULL,
                            [Reason_Name] NVARCHAR (150) NULL,
                            [Reason_Type] NVARCHAR (100) NULL,
                            PRIMARY KEY CLUSTERED ([Reason_Id] ASC)
                       );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Reasons

                #region Holidays

                // Holidays keeps one row per supplied Id. Close_Date is nullable and not unique,
                // so two rows may carry the same date.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Holidays')
                BEGIN
                       CREATE TABLE [dbo].[Holidays] (
                           [Id]         INT  NOT NULL,
                           [Close_Date] DATE NULL,
                            [Holiday_Name] NVARCHAR(100) NULL,
                           CONSTRAINT [PK_Holidays] PRIMARY KEY CLUSTERED ([Id] ASC)
                       );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Holidays

                #region Mtd_Refund

                // CN_Number alone is the key, so there is at most one refund row per CN_Number.
                // Otp_Code, both dates and both NVARCHAR(8) time texts are required on insert. The
                // payee, refund and city columns are nullable. Is_Paid, Is_Upload, Sync and Lut
                // default to 0.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Mtd_Refund')
                BEGIN
                       CREATE TABLE [dbo].[Mtd_Refund] (
                            [CN_Number]     NVARCHAR (11)   NOT NULL,
                            [Express_Id]    INT             NULL,
                            [Location_Id]   INT             NULL,
                            [Location_Name] NVARCHAR (100)  NULL,
                            [Mtd_Amount]    DECIMAL (18, 2) NOT NULL,
                            [Otp_Code]      NVARCHAR (100)  NOT NULL,
                            [Create_Date]   DATE            NOT NULL,
                            [Create_Time]   NVARCHAR (8)    NOT NULL,
                            [Expire_Date]   DATE            NOT NULL,
                            [Expire_Time]   NVARCHAR (8)    NOT NULL,
                            [City_Id]       INT             NULL,
                            [Is_Paid]       INT             DEFAULT ((0)) NOT NULL,
                            [Payee_Name]    NVARCHAR (100)  NULL,
                            [Payee_Mobile]  NVARCHAR (15)   NULL,
                            [Payee_Cnic]    NVARCHAR (20)   NULL,
                            [Is_Upload]     INT             DEFAULT ((0)) NOT NULL,
                            [Sync]          INT             DEFAULT ((0)) NOT NULL,
                            [Refund_By]     INT             NULL,
                            [Refund_Date]   DATE            NULL,
                            [Lut]           NUMERIC (18)    DEFAULT ((0)) NOT NULL,
                            PRIMARY KEY CLUSTERED ([CN_Number] ASC)
                       );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Mtd_Refund

                #region Overland_Zone

                // The key is (origin_zone, city_id, via), so the same city can appear more than
                // once under one origin zone when via differs. ole_zone is capped at five
                // characters, and every column except lut is required.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Overland_Zone')
                BEGIN
                       CREATE TABLE [dbo].[Overland_Zone] (
                            [origin_zone] NVARCHAR (50) NOT NULL,
                            [city_id]     INT           NOT NULL,
                            [city_name]   NVARCHAR (50) NOT NULL,
                            [ole_zone]    NVARCHAR (5)  NOT NULL,
                            [via]         NVARCHAR (50) NOT NULL,
                            [lut]         BIGINT        DEFAULT ((0)) NULL,
                            CONSTRAINT [PK_Overland_Zone] PRIMARY KEY CLUSTERED ([origin_zone] ASC, [city_id] ASC, [via] ASC)
                       );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Overland_Zone

                #region Distance_Discount

                // Origin_Id and Dest_Id are VARCHAR(5) with a numeric default, so an omitted id is
                // stored as the text '0'. Min_Value and Max_Value are BIGINT defaulting to 0, and
                // Distance_Type defaults to NULL explicitly. Actual_Rate, Discounted_Rate and the
                // three Add_*_Value columns are INTs defaulting to 0.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Distance_Discount')
                BEGIN
                         CREATE TABLE [dbo].[Distance_Discount] (
                         [Id]               INT          NOT NULL,
                         [Shipment_Type_Id] INT          NOT NULL,
                         [Weight_Range_Id]  INT          NOT NULL,
                         [Origin_Zone]      VARCHAR (50) NOT NULL,
                         [Origin_Id]        VARCHAR (5)  DEFAULT ((0)) NOT NULL,
                         [Dest_Zone]        VARCHAR (50) NOT NULL,
                         [Dest_Id]          VARCHAR (5)  DEFAULT ((0)) NOT NULL,
                         [Min_Value]        BIGINT       DEFAULT ((0)) NOT NULL,
                         [Max_Value]        BIGINT       DEFAULT ((0)) NOT NULL,
                         [Distance_Type]    VARCHAR (50) DEFAULT (NULL) NULL,
                         [Actual_Rate]      INT          DEFAULT ((0)) NOT NULL,
                         [Discounted_Rate]  INT          DEFAULT ((0)) NOT NULL,
                         [Add_Wgt_Slab]     INT          DEFAULT ((0)) NOT NULL,
                         [Add_Local_Value]    INT          DEFAULT ((0)) NOT NULL,
                     	 [Add_Same_Zone_Value]    INT          DEFAULT ((0)) NOT NULL,
                     	 [Add_Diff_Zone_Value]    INT          DEFAULT ((0)) NOT NULL,
                         [Is_Deleted]       INT          DEFAULT ((0)) NOT NULL,
                         [Lut]              BIGINT       DEFAULT ((0)) NOT NULL,
                         CONSTRAINT [PK_Distance_Discount] PRIMARY KEY CLUSTERED ([Id] ASC)
                     );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Distance_Discount

                #region Sms_log

                // Id is an identity starting at 1 and stepping by 1, so the first logged row gets
                // 1 and the next gets 2, and inserts must leave Id out. The template and log text
                // are NVARCHAR(MAX), and Sms_Sent starts at 0.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Sms_Log')
                BEGIN
                         CREATE TABLE [dbo].[sms_log] (
                            [Id]             INT           IDENTITY (1, 1) NOT NULL,
                            [Express_Id]     INT           NULL,
                            [Mobile_No]      NVARCHAR (15) NULL,
                            [CN_Number]      NVARCHAR (15) NULL,
                            [Booking_Screen] NVARCHAR (50) NULL,
                            [Sms_Template]   NVARCHAR(MAX)          NULL,
                            [Sms_Log]        NVARCHAR(MAX)          NULL,
                            [Sms_Sent]       INT           DEFAULT ((0)) NOT NULL,
                            PRIMARY KEY CLUSTERED ([Id] ASC)
                        );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion Sms_log

                #region NCVendor

                // With 'IsIdentity', COLUMNPROPERTY returns 1 when vendor_id is an identity
                // column, 0 when it is an ordinary column, and NULL when the table or the column
                // does not exist. This probe runs before the vendor create step, so an
                // identity-keyed table can be replaced before that step is reached.
                cmd.CommandText =
                    @"select columnproperty(object_id('noncore_vendors'),'vendor_id','IsIdentity');";

                // ExecuteScalar reads the first column of the first row. A NULL from
                // COLUMNPROPERTY comes back as DBNull.Value rather than null, and its ToString is
                // an empty string, which is what the next line tests for.
                object value = cmd.ExecuteScalar();
                // Worked cases: an identity column gives "1", so identity is 1; an ordinary column
                // gives "0", so identity is 0; a missing table gives DBNull, then an empty string,
                // so identity is 0. Only the first case leads to the drop below.
                int identity = !string.IsNullOrEmpty(value.ToString()) ? Convert.ToInt32(value.ToString()) : 0;

                // When the probe reports an identity key, the table is dropped with all its rows.
                // The create step that follows then finds no table and rebuilds it with Vendor_Id
                // as a plain INT key. Vendor rows held in the old table are not copied into the
                // new one.
                if (identity > 0)
                {
                    // The inner existence check means the DROP runs only if a table with that name
                    // is actually present. Reaching this point already implies COLUMNPROPERTY
                    // found the column.
                    cmd.CommandText = @"IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Vendors')
                    BEGIN
                          DROP TABLE [NonCore_Vendors];
                    END;";
                    res = cmd.ExecuteNonQuery();
                }

                // This step handles three situations. On a fresh database, or right after the drop
                // above, it creates the table. When a non-identity table already exists, the guard
                // skips it. From here on, Vendor_Id must be supplied on every insert. user_id is
                // NVARCHAR(5) with a numeric default, so an omitted value is stored as the text
                // '1'.
                cmd.CommandText =
                    @"IF NOT EXISTS(  SELECT [name] FROM sys.tables where [name] = 'NonCore_Vendors')
                BEGIN
                         CREATE TABLE [dbo].[NonCore_Vendors] (
                         [Vendor_Id]       INT NOT NULL,
                         [Vendor_Name]     NVARCHAR (150) DEFAULT (NULL) NULL,
                         [Vendor_Code]     NVARCHAR (10)  NULL,
                         [Vendor_Address]  NVARCHAR (MAX) NULL,
                         [Vendor_Mobile]  NVARCHAR (15) NULL,
                         [Vendor_Phone]  NVARCHAR (15) NULL,
                         [City_Id] NVARCHAR (5)  NULL,
                         [Industry_Type]   NVARCHAR (100) NULL,
                         [Booking_Type]    NVARCHAR (50)  NULL, 
                         [Is_Deleted]      INT            DEFAULT ((0)) NOT NULL,
                         [user_id]         NVARCHAR (5)   DEFAULT ((1)) NOT NULL,
                         [sync]            TINYINT        DEFAULT ((0)) NOT NULL,
                         [lut]             NUMERIC (18)   DEFAULT ((0)) NOT NULL,
                         CONSTRAINT [PK_NonCore_Vendors] PRIMARY KEY CLUSTERED ([Vendor_Id] ASC)
                         );
                END;";
                // After this step NonCore_Vendors exists in every case: freshly created, rebuilt
                // after the drop, or untouched because a non-identity table was already there.
                res = cmd.ExecuteNonQuery();

                #endregion NCVendor

                #region NCProducts

                // Check product_id identity is exist or not
                cmd.CommandText =
                    @"select columnproperty(object_id('noncore_products'),'product_id','IsIdentity');";

                // Same DBNull path as for vendors: a NULL from COLUMNPROPERTY arrives as
                // DBNull.Value, whose ToString is empty, so prodIdentity becomes 0.
                object NCProd = cmd.ExecuteScalar();
                // Worked cases: an identity Product_Id gives "1", so prodIdentity is 1; an
                // ordinary column gives 0; a missing noncore_products table gives an empty string
                // and 0.
                int prodIdentity = !string.IsNullOrEmpty(NCProd.ToString()) ? Convert.ToInt32(NCProd.ToString()) : 0;

                // Only prodIdentity 1 triggers the drop. The drop must come before the create
                // step, so that the create's guard sees no table and builds the new layout.
                // Product rows in the old table are lost.
                if (prodIdentity > 0)
                {
                    cmd.CommandText = @"IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Products')
                    BEGIN
                          DROP TABLE [NonCore_Products];
                    END;";
                    res = cmd.ExecuteNonQuery();
                }

                // Products are keyed on a supplied Product_Id. Vendor_Id is a nullable INT with no
                // foreign key, so the table itself does not check that the vendor exists.
                // Unit_Price, the share rate and the incentive are NUMERIC(18,2) defaulting to 0.
                // The three tax rates are INTs defaulting to 0.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Products')
                BEGIN
                         CREATE TABLE [dbo].[NonCore_Products] (
                         [Product_Id]         INT NOT NULL,
                         [Product_Code]       NVARCHAR (10)   DEFAULT (NULL) NULL,
                         [Product_Name]       NVARCHAR (150)  DEFAULT (NULL) NULL,
                         [Vendor_Id]          INT             DEFAULT (NULL) NULL,
                         [Booking_Type]       NVARCHAR (10)   DEFAULT (NULL) NULL,
                         [Unit_Price]         NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                         [Is_Price_Edit]      INT             DEFAULT ((0)) NOT NULL,
                         [Is_Cheque_Allowed]  INT             DEFAULT ((0)) NOT NULL,
                         [Tax_Rate1]          INT             DEFAULT ((0)) NOT NULL,
                         [Tax_Rate2]          INT             DEFAULT ((0)) NOT NULL,
                         [Tax_Rate3]          INT             DEFAULT ((0)) NOT NULL,
                         [Leopard_Share_Type] NVARCHAR (50)   DEFAULT (NULL) NULL,
                         [Leopard_Share_Rate] NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                         [Staff_Incentive]    NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                         [Start_Date]         DATE            DEFAULT (NULL) NULL,
                         [End_Date]           DATE            DEFAULT (NULL) NULL,
                         [Is_Deleted]         INT             DEFAULT ((0)) NOT NULL,
                         [user_id]            NVARCHAR (5)    DEFAULT ((1)) NOT NULL,
                         [sync]               TINYINT         DEFAULT ((0)) NOT NULL,
                         [lut]                NUMERIC (18)    DEFAULT ((0)) NOT NULL,
                         [NC_Type]            NVARCHAR (100)   DEFAULT (NULL) NULL,
                         CONSTRAINT [PK_NonCore_Products] PRIMARY KEY CLUSTERED ([Product_Id] ASC)
                     );

                END;";
                // At this point NonCore_Products is present whether it was freshly created,
                // rebuilt after the drop, or left as an existing non-identity table.
                res = cmd.ExecuteNonQuery();

                #endregion NCProducts

                #region NCBooking

                // Bookings get their Id from the identity, so inserts omit it. Vendor_Id and
                // Product_Id default to 0 rather than NULL. The three tax amounts, Sale_Price and
                // Gross_Amount are NUMERIC(18,2). Status allows two characters and City_Id five.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Booking')
                BEGIN
                          CREATE TABLE [dbo].[NonCore_Booking] (
                             [Id]              INT             IDENTITY (1, 1) NOT NULL,
                             [Trans_Id]        INT             DEFAULT ((0)) NOT NULL,
                             [Sale_Date]       DATE            DEFAULT (NULL) NULL,
                             [Sale_Time]       NVARCHAR (10)   DEFAULT (NULL) NULL,
                             [Express_Id]      INT             DEFAULT (NULL) NULL,
                             [Express_Name]    NVARCHAR (150)  DEFAULT (NULL) NULL,
                             [Cour_Id]         INT             DEFAULT (NULL) NULL,
                             [Cour_Name]       NVARCHAR (50)   DEFAULT (NULL) NULL,
                             [Vendor_Id]       INT             DEFAULT ((0)) NOT NULL,
                             [Product_Id]      INT             DEFAULT ((0)) NOT NULL,
                             [Customer_Mobile] NVARCHAR (15)   DEFAULT (NULL) NULL,
                             [Customer_Phone]  NVARCHAR (15)   DEFAULT (NULL) NULL,
                             [Customer_Name]   NVARCHAR (100)  DEFAULT (NULL) NULL,
                             [Customer_Add1]   NVARCHAR (100)  DEFAULT (NULL) NULL,
                             [Customer_Add2]   NVARCHAR (100)  DEFAULT (NULL) NULL,
                             [Customer_Add3]   NVARCHAR (100)  DEFAULT (NULL) NULL,
                             [Tax1]            NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                             [Tax2]            NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                             [Tax3]            NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                             [Cheque_No]       NVARCHAR (50)   DEFAULT (NULL) NULL,
                             [Cheque_Bank]     NVARCHAR (50)   DEFAULT (NULL) NULL,
                             [Cheque_Date]     DATE            DEFAULT (NULL) NULL,
                             [Sale_Price]      NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                             [Quantity]        INT             DEFAULT ((0)) NOT NULL,
                             [Gross_Amount]    NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                             [City_Id]         NVARCHAR (5)    DEFAULT (NULL) NULL,
                             [Remarks]         NVARCHAR (100)  DEFAULT (NULL) NULL,
                             [Status]          NVARCHAR (2)    DEFAULT (NULL) NULL,
                             [Is_Deleted]      INT             DEFAULT ((0)) NOT NULL,
                             [user_id]         NVARCHAR (5)    DEFAULT ((1)) NOT NULL,
                             [sync]            TINYINT         DEFAULT ((0)) NOT NULL,
                             [lut]             NUMERIC (18)    DEFAULT ((0)) NULL,
                             [Is_Sms_Send]     INT             DEFAULT ((0)) NOT NULL,
                             CONSTRAINT [PK_NonCore_Booking] PRIMARY KEY CLUSTERED ([Id] ASC)
                            );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion NCBooking

                // NonCore_Docs rows are keyed on a supplied Doc_Id. NonCore_Item_Docs below stores
                // Doc_Id as a plain INT with no foreign key to this table, so the order of the two
                // steps does not matter to SQL Server.
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Docs')
                BEGIN
                        CREATE TABLE [dbo].[NonCore_Docs] (
                            [Doc_Id]   INT            NOT NULL,
                            [Doc_Name] NVARCHAR (150) NULL,
                            [Lut]      NUMERIC (18)   DEFAULT ((0)) NOT NULL,
                            PRIMARY KEY CLUSTERED ([Doc_Id] ASC)
                        );
                END;";
                res = cmd.ExecuteNonQuery();

                // The key (Prod_Id, Doc_Id) allows each Doc_Id once per Prod_Id. Trans_Id and
                // User_Id are outside the key, so a second row for the same pair is rejected even
                // if its Trans_Id differs.
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Item_Docs')
                BEGIN
                        CREATE TABLE [dbo].[NonCore_Item_Docs] (
                        [Trans_Id]        INT             DEFAULT ((0)) NOT NULL,
                        [Prod_Id] INT          NOT NULL,
                        [Doc_Id]     INT          NOT NULL,
                        [User_Id]         INT             DEFAULT ((0)) NOT NULL,
                        [Lut]        NUMERIC (18) DEFAULT ((0)) NULL,
                        PRIMARY KEY CLUSTERED ([Prod_Id] ASC, [Doc_Id] ASC)
                      );
                END;";
                res = cmd.ExecuteNonQuery();

                // Rates are keyed on a supplied Nc_Rate_Id. Min_Value is INT while Max_Value is
                // NUMERIC(18). Is_Two_Way and Is_AddKg default to 0 but remain nullable.
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Rates')
                BEGIN
                        CREATE TABLE [dbo].[NonCore_Rates] (
                        [Nc_Rate_Id]       INT           NOT NULL,
                        [Vendor_Id]        INT           NULL,
                        [Shipment_Type_Id] INT           NULL,
                        [Weight_Range_Id]  INT           NULL,
                        [Min_Value]        INT           NULL,
                        [Max_Value]        NUMERIC (18)  NULL,
                        [Local_Rate]       INT           NULL,
                        [Same_Zone_Rate]   INT           NULL,
                        [Diff_Zone_Rate]   INT           NULL,
                        [Calculation_Type] VARCHAR (50)  NULL,
                        [Is_Two_Way]       INT           DEFAULT ((0)) NULL,
                        [Is_AddKg]         INT           DEFAULT ((0)) NULL,
                        [Lut]              NUMERIC (18)  DEFAULT ((0)) NULL,
                        PRIMARY KEY CLUSTERED ([Nc_Rate_Id] ASC)
                      );

                END;";
                res = cmd.ExecuteNonQuery();
                // The attestation desk prices a product in a city, so each rate row keeps both.
                cmd.CommandText = "IF COL_LENGTH('NonCore_Rates','Product_Id') IS NULL ALTER TABLE [dbo].[NonCore_Rates] ADD [Product_Id] INT DEFAULT ((0)) NULL, [City_Id] INT DEFAULT ((0)) NULL;";
                // COL_LENGTH returns NULL while Product_Id is absent, so the ALTER runs on the
                // first pass only. It adds Product_Id and City_Id together but tests only
                // Product_Id, so the pair is added at once and later runs do nothing. The step
                // must follow the CREATE above, because on a fresh database NonCore_Rates exists
                // only from that step on.
                res = cmd.ExecuteNonQuery();

                #region NCServiceAttestion

                // CN_NUMBER alone is the key, so there is one attestation booking row per
                // CN_NUMBER. Vendor_Id and Product_Id default to 0, City_Id and Dest_City_Id are
                // text of up to five characters, and the amount columns are NUMERIC(18,2).
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Service_Attest_Booking')
                BEGIN
                        CREATE TABLE [dbo].[Service_Attest_Booking] (
                         [CN_NUMBER]            NVARCHAR (15)   NOT NULL,
                         [Trans_Id]             INT             DEFAULT ((0)) NOT NULL,
                         [Booking_Type]         NVARCHAR (50)   DEFAULT (NULL) NULL,
                         [Book_Date]            DATE            DEFAULT (NULL) NULL,
                         [Book_Time]            NVARCHAR (10)   DEFAULT (NULL) NULL,
                         [Express_Id]           INT             DEFAULT (NULL) NULL,
                         [Vendor_Id]            INT             DEFAULT ((0)) NOT NULL,
                         [Product_Id]           INT             DEFAULT ((0)) NOT NULL,
                         [Customer_Name]        NVARCHAR (100)  DEFAULT (NULL) NULL,
                         [Customer_Father_Name] NVARCHAR (100)  DEFAULT (NULL) NULL,
                         [Roll_No]              NVARCHAR (20)   DEFAULT (NULL) NULL,
                         [Reg_No]               NVARCHAR (50)   DEFAULT (NULL) NULL,
                         [Addmission_Type]      NVARCHAR (50)   DEFAULT (NULL) NULL,
                         [Cheque_No]            NVARCHAR (50)   DEFAULT (NULL) NULL,
                         [Cheque_Bank]          NVARCHAR (50)   DEFAULT (NULL) NULL,
                         [Cheque_Date]          DATE            DEFAULT (NULL) NULL,
                         [Unit_Price]           NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                         [Quantity]             INT             DEFAULT ((0)) NOT NULL,
                         [Leopard_Rate]         NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                         [Gross_Amount]         NUMERIC (18, 2) DEFAULT ((0)) NOT NULL,
                         [City_Id]              NVARCHAR (5)    DEFAULT (NULL) NULL,
                         [Dest_City_Id]         NVARCHAR (5)    DEFAULT (NULL) NULL,
                         [Remarks]              NVARCHAR (100)  DEFAULT (NULL) NULL,
                         [Is_Two_Way]           INT             DEFAULT ((0)) NOT NULL,
                         [Is_Deleted]           INT             DEFAULT ((0)) NOT NULL,
                         [user_id]              NVARCHAR (5)    DEFAULT ((1)) NOT NULL,
                         [sync]                 TINYINT         DEFAULT ((0)) NOT NULL,
                         [lut]                  NUMERIC (18)    DEFAULT ((0)) NULL,
                         [Is_Sms_Send]          INT             DEFAULT ((0)) NOT NULL,
                         CONSTRAINT [PK_Service_Attest_Booking] PRIMARY KEY CLUSTERED ([CN_NUMBER] ASC)
                      );

                END;";
                // On a database that already had this table, the columns added in the next step
                // are what bring it level with the newer layout.
                res = cmd.ExecuteNonQuery();


                // Adds nic_number and class in one ALTER, guarded only on nic_number. On an older
                // table both columns are added on the first run, and the batch does nothing
                // afterwards. It must run after the CREATE so that the table exists on a fresh
                // database.
                cmd.CommandText = @"IF COL_LENGTH('Service_Attest_Booking','nic_number') IS NULL
                        BEGIN
                            alter TABLE [dbo].[Service_Attest_Booking] 
                            add [nic_number] varchar(20) NULL,
                                [class] varchar(20) NULL
                        END";
                var resp = cmd.ExecuteNonQuery();


                #endregion NCServiceAttestion

                #region norrobex_clientId

                // From here on, many guards use sysobjects instead of sys.tables. sysobjects lists
                // every kind of object, so a view, procedure or constraint already named Category
                // would also cause the CREATE to be skipped. Id is supplied, and Name is
                // VARCHAR(MAX).
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Category') 
                   BEGIN
                        CREATE TABLE [dbo].[Category] (
                                    [Id]            INT           NOT NULL,
                                    [Name]         VARCHAR (MAX) NULL
                                    PRIMARY KEY CLUSTERED ([Id] ASC)                  
                        );
                    END;";
                res = cmd.ExecuteNonQuery();

                #endregion

                #region norrobexsms

                // Message rows are keyed on a supplied Message_Id, with the name and text as
                // VARCHAR(MAX). The guard matches any object type, the same as for Category.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'norrobexsms') 
                   BEGIN
                        CREATE TABLE [dbo].[norrobexsms] (
                                    [Message_Id]            INT           NOT NULL,
                                    [Message_Name]         VARCHAR (MAX) NULL,
                                    [Message_Text]         VARCHAR (MAX) NULL
                                    PRIMARY KEY CLUSTERED ([Message_Id] ASC)                  
                        );
                    END;";
                res = cmd.ExecuteNonQuery();

                #endregion

                #region NorroBexProducts

                // The catalogue key is (GW_City_Id, CategoryId, ProductID), so one product may
                // appear once per category per city. CountryID is nullable and outside the key,
                // and DisplayOrder defaults to 1. Price is NUMERIC(18) with no decimal places, so
                // a value such as 199.50 is stored rounded to 200.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'NorroBexProducts') 
                   BEGIN
                                     CREATE TABLE [dbo].[NorroBexProducts] (
                    [CountryID]              INT            NULL,
                    [GW_City_Id]             INT            NOT NULL,
                    [CategoryId]             INT            NOT NULL,
                	[CategoryName]           NVARCHAR (250) NOT NULL,
                    [ProductID]              INT            NOT NULL,
                    [ProductSKU]             NVARCHAR (50)  NULL,
                    [ProductName]            NVARCHAR (250) NULL,
                    [DisplayOrder]           INT            DEFAULT ((1)) NULL,
                    [Price]                  NUMERIC (18)   NULL,
                    [Weight]                 INT            DEFAULT ((0)) NULL,
                    [ProductMinDeliveryDays] INT            DEFAULT ((0)) NULL,
                    CONSTRAINT [PK_NorroBexProducts] PRIMARY KEY CLUSTERED ([GW_City_Id] ASC, [CategoryId] ASC, [ProductID] ASC)
                );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion

                #region [NorroBexBookingDetails]

                // One booking line is kept per (CN_Number, ProductId, Delivery_Date), so the same
                // product on the same CN can be stored again with a different delivery date. All
                // amounts are INT defaulting to 0, and Qty defaults to 1. Delivery_Date has no
                // default and must be supplied. lut defaults to 1 here rather than 0.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'NorroBexBookingDetails') 
                   BEGIN
                CREATE TABLE [dbo].[NorroBexBookingDetails] (
                [CN_Number]        VARCHAR (11)   NOT NULL,
                [Express_Id]       INT            DEFAULT (NULL) NULL,
                [ProductId]        INT            NOT NULL,
                [ProductName]      NVARCHAR (250) NOT NULL,
                [ProductSKU]       NVARCHAR (250) NOT NULL,
                [CategoryId]       INT            NOT NULL,
                [CategoryName]     NVARCHAR (250) NOT NULL,
                [MinDeliveryDays]  INT            NOT NULL DEFAULT 0,
                [UnitPrice]        INT            NOT NULL DEFAULT 0,
                [Qty]              INT            NOT NULL DEFAULT 1,
                [ProductNetAmount] INT            NOT NULL DEFAULT 0,
                [ProductGstAmount] INT            NOT NULL DEFAULT 0,
                [ServiceNetAmount] INT            NOT NULL DEFAULT 0,
                [ServiceGstAmount] INT            NOT NULL DEFAULT 0,
                [GrossAmount]      INT            NOT NULL DEFAULT 0,
                [Delivery_Date]    DATE           NOT NULL,
                [lut]              NUMERIC (18)   DEFAULT 1 NULL,
                [sync]             TINYINT        DEFAULT 0 NOT NULL,
                [Activity] DATETIME NULL,
                CONSTRAINT [PK_NorroBexBookingDetails] PRIMARY KEY CLUSTERED ([CN_Number] ASC, [ProductId] ASC, [Delivery_Date] ASC)
                );

                END;";
                res = cmd.ExecuteNonQuery();

                #region norrobex_intl_cities

                // City_Id is declared PRIMARY KEY inline and must be supplied on insert. City_Name
                // is optional.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Norrobex_Intl_Cities') 
                   BEGIN
                CREATE TABLE [dbo].[Norrobex_Intl_Cities] (
                [City_Id] INT NOT NULL PRIMARY KEY, 
                [City_Name] NVARCHAR(150) NULL	    
                );
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion

                #endregion

                #region PRAL

                // Express_Id is the key, so there is one row per Express_Id. POSID is required and
                // Access_Code is optional.
                cmd.CommandText = @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Pral')
                BEGIN
                        CREATE TABLE [dbo].[Pral] (
                        [Express_Id]   INT          NOT NULL,
                        [POSID]       INT          NOT NULL,
                        [Access_Code]  VARCHAR (50) NULL,
                        [Created_Date] DATE         NULL, 
                        CONSTRAINT [PK_Pral] PRIMARY KEY ([Express_Id])                                       
                        );

                END;";
                res = cmd.ExecuteNonQuery();

                // CN_Number alone is the key, so each CN has one row. USIN and DateTime are
                // required and have no defaults. The totals are DECIMAL(10,2) defaulting to 0, so
                // nothing above 99,999,999.99 fits. PaymentMode and InvoiceType default to 1.
                // Access_Code is VARCHAR with a numeric default, so it is stored as '0' when
                // omitted.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Pral_Booking')
                BEGIN
                        CREATE TABLE [dbo].[Pral_Booking] (
                        [Trans_Id]         BIGINT          DEFAULT ((0)) NOT NULL,
                        [CN_Number]        VARCHAR (15)    NOT NULL,
                        [Express_Id]       INT             NULL,
                        [Book_Date]        DATE            NULL,
                        [POSID]            BIGINT          DEFAULT ((0)) NOT NULL,
                        [Access_Code]      VARCHAR (50)    DEFAULT ((0)) NOT NULL,
                        [USIN]             VARCHAR (50)    NOT NULL,
                        [DateTime]         DATETIME        NOT NULL,
                        [BuyerPNTN]        VARCHAR (20)    NULL,
                        [BuyerCNIC]        VARCHAR (15)    NULL,
                        [BuyerName]        VARCHAR (150)   NULL,
                        [BuyerPhoneNumber] VARCHAR (20)    NULL,
                        [TotalBillAmount]  DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                        [TotalQuantity]    INT             DEFAULT ((0)) NOT NULL,
                        [TotalSaleValue]   DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                        [TotalTaxCharged]  DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                        [Discount]         DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                        [FurtherTax]       DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                        [PaymentMode]      INT             DEFAULT ((1)) NOT NULL,
                        [RefUSIN]          VARCHAR (50)    NULL,
                        [InvoiceType]      INT             DEFAULT ((1)) NOT NULL,
                        [InvoiceNumber]    VARCHAR (50)    NULL,
                        [Code]             VARCHAR (50)    NULL,
                        [Response]         VARCHAR (150)   NULL,
                        [Errors]           VARCHAR (150)   NULL,
                        [sync]             TINYINT         DEFAULT ((0)) NOT NULL,
                        [Activity]         DATETIME        NULL,
                        PRIMARY KEY CLUSTERED ([CN_Number] ASC)
                        );

                END;";
                res = cmd.ExecuteNonQuery();


                // Item rows have no primary key, so the table accepts repeated rows, even two
                // identical items with the same Trans_Id. Trans_Id defaults to 0, and no foreign
                // key ties it to the booking table created just above. PCTCode defaults to the
                // text '0' and Quantity to 1.
                cmd.CommandText =
                    @"IF NOT EXISTS(SELECT [name] FROM sys.tables where [name] = 'Pral_Booking_Items')
                BEGIN
                    CREATE TABLE [dbo].[Pral_Booking_Items] (
                    [Trans_Id]    INT             DEFAULT ((0)) NOT NULL,
                    [ItemCode]    VARCHAR (50)    NOT NULL,
                    [ItemName]    VARCHAR (150)   NOT NULL,
                    [Quantity]    DECIMAL (10, 2) DEFAULT ((1)) NOT NULL,
                    [PCTCode]     VARCHAR (10)    DEFAULT ((0)) NOT NULL,
                    [TaxRate]     DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                    [SaleValue]   DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                    [TotalAmount] DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                    [TaxCharged]  DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                    [Discount]    DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                    [FurtherTax]  DECIMAL (10, 2) DEFAULT ((0)) NOT NULL,
                    [InvoiceType] INT             DEFAULT ((1)) NOT NULL,
                    [RefUSIN]     VARCHAR (50)    NULL,
                    [sync]        TINYINT         DEFAULT ((0)) NOT NULL,
                    [Activity]    DATETIME        NULL
                );

                END;";
                res = cmd.ExecuteNonQuery();

                #endregion

                #region Cod Booking

                // Shippers are keyed on a supplied Shipper_id. bank_branch is NCHAR(10), so
                // shorter values are stored padded to ten characters and come back with trailing
                // spaces.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Cod_Shipper') 
                                   BEGIN
                                   CREATE TABLE [dbo].[Cod_Shipper] (
                    [Shipper_id]              INT           NOT NULL,
                    [shipper_name]            VARCHAR (200) NULL,
                    [shipper_mobile]          VARCHAR (15)  NULL,
                    [shipper_brand_name]      VARCHAR (250) NULL,
                    [shipper_email]           VARCHAR (100) NULL,
                    [shipper_cnic]            VARCHAR (100) NULL,
                    [shipper_address]         VARCHAR (250) NULL,
                    [bank_id]                 INT           NULL,
                    [bank_account_no]         VARCHAR (50)  NULL,
                    [bank_account_title]      VARCHAR (100) NULL,
                    [bank_branch]             NCHAR (10)    NULL,
                    [city_id]                 VARCHAR (50)  NULL,
                    [bank_account_iban_no]    VARCHAR (50)  NULL,
                    [user_name]               VARCHAR (100) NULL,
                    [user_password]           VARCHAR (100) NULL,
                    [shipment_contact_person] VARCHAR (100) NULL,
                    [activity]                DATETIME      NULL,
                    PRIMARY KEY CLUSTERED ([Shipper_id] ASC)
                );


                   END;";
                res = cmd.ExecuteNonQuery();

                // The key (city_id, shipment_type) lets a city appear once per shipment type.
                // shipment_id defaults to 0, and both allowed flags default to 1. A row inserted
                // with only city_id and shipment_type therefore has both flags at 1.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'COD_City') 
                   BEGIN
                   CREATE TABLE [dbo].[COD_City] (
                        [city_id]                INT           NOT NULL,
                        [city_name]              VARCHAR (150) NULL,
                        [shipment_id]            INT           DEFAULT ((0)) NOT NULL,
                        [shipment_type]          VARCHAR (100) NOT NULL,
                        [is_origin_allowed]      INT           DEFAULT ((1)) NULL,
                        [is_destination_allowed] INT           DEFAULT ((1)) NULL,
                        CONSTRAINT [PK_COD_City] PRIMARY KEY CLUSTERED ([city_id] ASC, [shipment_type] ASC)
                    );
                   END;";
                res = cmd.ExecuteNonQuery();

                // This bank list is keyed on a supplied bank_id. It is a separate table from Banks
                // created earlier, and no key links the two.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'COD_Banks') 
                   BEGIN
                   CREATE TABLE [dbo].[COD_Banks] (
                        [bank_id]   INT           NOT NULL,
                        [bank_name] VARCHAR (200) NULL,
                        PRIMARY KEY CLUSTERED ([bank_id] ASC)
                    );
                   END;";
                res = cmd.ExecuteNonQuery();

                // The key is (CN_Number, Trans_Id, Express_Id), so one CN may hold several rows
                // under different Trans_Id or Express_Id values. Every charge column is an INT
                // defaulting to 0, and Book_Time is TIME(6). Shipper_Id is stored as text, while
                // Cod_Shipper keys on an INT.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Cod_Booking_Detail') 
                   BEGIN
                   CREATE TABLE [dbo].[Cod_Booking_Detail]
                   (
                   	[CN_Number] VARCHAR(15) NOT NULL , 
                    [Trans_Id] BIGINT NOT NULL,    
                    [Express_Id] INT NOT NULL, 
                    [Express_Name] NVARCHAR(100) NULL, 
                    [Cour_Id] INT NOT NULL DEFAULT 0, 
                    [Cour_Name] NVARCHAR(100) NULL,
                   	[Book_Date] DATE NULL, 
                    [Book_Time] TIME(6) NULL, 
                   	[Shipper_Id] NVARCHAR(100) NULL, 
                    [Name_To] NVARCHAR(150) NULL, 
                    [Mobile_To] NVARCHAR(15) NULL, 
                    [Phn_To] NVARCHAR(15) NULL, 
                    [Email_To] NVARCHAR(100) NULL, 
                    [Add_To] NVARCHAR(250) NULL, 	
                    [Pcs] INT NOT NULL DEFAULT 0, 
                    [Weight] INT NOT NULL DEFAULT 0, 
                    [Length] INT NOT NULL DEFAULT 0, 
                    [Width] INT NOT NULL DEFAULT 0, 
                    [Height] INT NOT NULL DEFAULT 0, 
                   	[Origin_Id] INT NULL, 
                    [Dest_Id] INT NULL, 
                   	[Status] NVARCHAR(5) NULL, 
                   	[Shipment_Type] NVARCHAR(100) NULL, 
                    [user_id]  INT    DEFAULT ((0)) NOT NULL,
                    [Rate] INT NOT NULL DEFAULT 0, 
                    [Cod_Amount] INT NOT NULL DEFAULT 0, 
                    [Vas] INT NOT NULL DEFAULT 0, 
                    [Ins_Amount] INT NOT NULL DEFAULT 0, 
                    [Fuel_Impact] INT NOT NULL DEFAULT 0, 
                    [Gst_Per] INT NOT NULL DEFAULT 0, 
                    [Gst_Amount] INT NOT NULL DEFAULT 0, 
                    [Leopard_Net_Charges] INT NOT NULL DEFAULT 0, 
                    [Leopard_Total_Charges] INT NOT NULL DEFAULT 0, 
                    [Special_Inst] NVARCHAR(250) NULL, 
                   	[Slip_Link] NVARCHAR(MAX) NULL, 
                    [Remarks] NVARCHAR(250) NULL, 
                    [Sync] INT NOT NULL DEFAULT 0, 
                    [Activity] DATETIME NULL, 
                    [Dec_Value] INT NULL DEFAULT 0, 
                    CONSTRAINT [PK_Cod_Booking_Detail] PRIMARY KEY ([CN_Number], [Trans_Id], [Express_Id]), 
                                               
                   )
                   END;";
                res = cmd.ExecuteNonQuery();

                // Items are numbered per CN by Sr_No. Express_Id is outside the key, so
                // (CN_Number, Sr_No) must be unique across Express_Ids too. Sr_No defaults to 0,
                // so two items inserted on the same CN without a number collide.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Cod_Items') 
                   BEGIN
                   CREATE TABLE [dbo].[Cod_Items]
                   (
                   	[CN_Number] VARCHAR(15) NOT NULL , 
                   	[Sr_No] INT NOT NULL DEFAULT 0,
                   	[Express_Id] INT NOT NULL DEFAULT 0, 
                    [Item_Title] VARCHAR(200) NULL, 
                    [Item_Amount] INT NOT NULL DEFAULT 0, 
                    [Activity] DATETIME NULL, 
                    [Sync] INT NULL DEFAULT 0, 
                    PRIMARY KEY CLUSTERED ([CN_Number], [Sr_No])
                   )
                   END;";
                res = cmd.ExecuteNonQuery();

                // Each range gets an identity Id. Start_Cn and End_Cn are VARCHAR, so comparing
                // two of these values as text orders them character by character, and '9' sorts
                // after '10'.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Cod_Ranges') 
                   BEGIN
                   CREATE TABLE [dbo].[Cod_Ranges]
                   (
	                [Id] INT NOT NULL IDENTITY(1,1) PRIMARY KEY, 
                    [Start_Cn] VARCHAR(15) NULL, 
                    [End_Cn] VARCHAR(15) NULL, 
                    [Station_Id] INT NULL, 
                    [Is_Lanterio] BIT NULL, 
                    [Lut] BIGINT NULL
                   )
                   END;";
                res = cmd.ExecuteNonQuery();


                // Uses the same key and booking columns as Cod_Booking_Detail, plus name_from
                // through ntn_from, lut, Ins_Value and resp_msg. The guard checks only the name,
                // so a column added to this list reaches only databases that do not yet have the
                // table.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Cod_Booking_Detail_Temp') 
                   BEGIN
                   CREATE TABLE [dbo].[Cod_Booking_Detail_Temp]
                   (
                   	[CN_Number]             VARCHAR (15)   NOT NULL,
                    [Trans_Id]              BIGINT         NOT NULL,
                    [Express_Id]            INT            NOT NULL,
                    [Express_Name]          NVARCHAR (100) NULL,
                    [Cour_Id]               INT            DEFAULT ((0)) NOT NULL,
                    [Cour_Name]             NVARCHAR (100) NULL,
                    [Book_Date]             DATE           NULL,
                    [Book_Time]             TIME (6)       NULL,
                    [Shipper_Id]            NVARCHAR (100) NULL,
                    [Name_To]               NVARCHAR (150) NULL,
                    [Mobile_To]             NVARCHAR (15)  NULL,
                    [Phn_To]                NVARCHAR (15)  NULL,
                    [Email_To]              NVARCHAR (100) NULL,
                    [Add_To]                NVARCHAR (250) NULL,
                    [Pcs]                   INT            DEFAULT ((0)) NOT NULL,
                    [Weight]                INT            DEFAULT ((0)) NOT NULL,
                    [Length]                INT            DEFAULT ((0)) NOT NULL,
                    [Width]                 INT            DEFAULT ((0)) NOT NULL,
                    [Height]                INT            DEFAULT ((0)) NOT NULL,
                    [Origin_Id]             INT            NULL,
                    [Dest_Id]               INT            NULL,
                    [Status]                NVARCHAR (5)   NULL,
                    [Shipment_Type]         NVARCHAR (100) NULL,
                    [Rate]                  INT            DEFAULT ((0)) NOT NULL,
                    [Cod_Amount]            INT            DEFAULT ((0)) NOT NULL,
                    [Vas]                   INT            DEFAULT ((0)) NOT NULL,
                    [Ins_Amount]            INT            DEFAULT ((0)) NOT NULL,
                    [Fuel_Impact]           INT            DEFAULT ((0)) NOT NULL,
                    [Gst_Per]               INT            DEFAULT ((0)) NOT NULL,
                    [Gst_Amount]            INT            DEFAULT ((0)) NOT NULL,
                    [Leopard_Net_Charges]   INT            DEFAULT ((0)) NOT NULL,
                    [Leopard_Total_Charges] INT            DEFAULT ((0)) NOT NULL,
                    [Special_Inst]          NVARCHAR (250) NULL,
                    [Slip_Link]             NVARCHAR (MAX) NULL,
                    [Remarks]               NVARCHAR (250) NULL,
                    [Sync]                  INT            DEFAULT ((0)) NOT NULL,
                    [Activity]              DATETIME       NULL,
                    [Dec_Value]             INT            DEFAULT ((0)) NULL,
                    [user_id]               INT            DEFAULT ((0)) NOT NULL,
                    [name_from]             VARCHAR (150)  NULL,
                    [add_from]              VARCHAR (250)  NULL,
                    [ph_from]               VARCHAR (15)   NULL,
                    [mobile_from]           VARCHAR (15)   NULL,
                    [cnic_from]             VARCHAR (25)   NULL,
                    [ntn_from]              VARCHAR (25)   NULL,
                    [lut]                   BIGINT         DEFAULT ((0)) NOT NULL,
                    [Ins_Value]             INT            DEFAULT ((0)) NOT NULL,
                    [resp_msg]              VARCHAR (250)   NULL,
                    CONSTRAINT [PK_Cod_Booking_Detail_Temp] PRIMARY KEY ([CN_Number], [Trans_Id], [Express_Id]),                                               
                   )
                   END;";
                res = cmd.ExecuteNonQuery();

                // There is no primary key and Id is nullable, so duplicate rows and rows without
                // an Id are both accepted. Min_Value and Max_Value are text, as in
                // Discount_Credit. Is_Deleted is a TINYINT defaulting to 0.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'COD_Discount') 
                   BEGIN
                    CREATE TABLE [dbo].[COD_Discount] (
                        [Id]                   INT            NULL,
                        [Client_Id]            NVARCHAR (6)   NULL,
                        [Shipment_Type_Id]     INT            NULL,
                        [Weight_Range_Id]      INT            NULL,
                        [Discount_Code]        NVARCHAR (50)  NULL,
                        [Discount_Title]       NVARCHAR (50)  NULL,
                        [Discount_Detail]      NVARCHAR (MAX) NULL,
                        [Min_Value]            NVARCHAR (50)  NULL,
                        [Max_Value]            NVARCHAR (50)  NULL,
                        [Discount_Type]        NVARCHAR (50)  NULL,
                        [Discount_Local]       INT            NULL,
                        [Discount_Same_Zone]   INT            NULL,
                        [Discount_Diff_Zone]   INT            NULL,
                        [Effect_From]          DATE           NULL,
                        [Effect_To]            DATE           NULL,
                        [Expiry_Date]          DATE           NULL,
                        [Region]               NVARCHAR (5)   NULL,
                        [City_Id]              INT            NULL,
                        [Sync]                 TINYINT        DEFAULT ((0)) NULL,
                        [Lut]                  NUMERIC (18)   DEFAULT ((0)) NULL,
                        [Is_Deleted]           TINYINT        DEFAULT ((0)) NOT NULL,
                        [Discount_Calculation] NVARCHAR (50)  NULL,
                        [Is_AddKg]             INT            DEFAULT ((0)) NOT NULL
                    );
                   END;";
                res = cmd.ExecuteNonQuery();

                // There is no key, so several discount rows for one CN_Number are accepted.
                // Discount_Amount is NUMERIC(18) with no decimals, and Trans_Id defaults to 0.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Cod_Discount_Booking_Detail') 
                   BEGIN
                    CREATE TABLE [dbo].[Cod_Discount_Booking_Detail] (
                    [CN_Number]       NVARCHAR (11) NOT NULL,
                    [Discount_Code]   NVARCHAR (50) NULL,
                    [Discount_Type]   NVARCHAR (50) NULL,
                    [Discount_Amount] NUMERIC (18)  NULL,
                    [Trans_Id]        BIGINT        DEFAULT ((0)) NOT NULL,
                    [Activity]        DATETIME      NULL,
                    [Sync]            TINYINT       DEFAULT ((0)) NOT NULL,
                    [Lut]             NUMERIC (18)  NULL
                    );
                   END;";
                res = cmd.ExecuteNonQuery();

                #endregion

                #region 1Link Services

                // Providers are keyed on a supplied fsp_id. The master table below holds fsp_id,
                // and the detail table holds service_group_id, each only as a value. None of the
                // three declares a foreign key, so SQL Server does not require any creation order
                // among them.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'bb_service_provider') 
                   BEGIN
                   CREATE TABLE [dbo].[bb_service_provider] (
                        [fsp_id]   INT           NOT NULL,
                        [fsp_name] VARCHAR (100) NULL,
                        [gl_code]  VARCHAR (50)  NULL,
                        PRIMARY KEY CLUSTERED ([fsp_id] ASC)
                   )
                   END;";
                res = cmd.ExecuteNonQuery();

                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'bb_service_master') 
                   BEGIN
                   CREATE TABLE [dbo].[bb_service_master] (
                    [service_group_id]   INT           NOT NULL,
                    [fsp_id]             INT           NULL,
                    [service_group_name] VARCHAR (200) NULL,
                    PRIMARY KEY CLUSTERED ([service_group_id] ASC)
                  )
                   END;";
                res = cmd.ExecuteNonQuery();

                // Service detail rows are keyed on service_id. The two transaction limits are
                // INTs, comission is FLOAT(53), and sms_sending and print_receipt default to 0.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'bb_service_detail') 
                   BEGIN
                   CREATE TABLE [dbo].[bb_service_detail] (
                    [service_id]              INT           NOT NULL,
                    [service_group_id]        INT           NULL,
                    [service_code]            VARCHAR (50)  NULL,
                    [service_name]            VARCHAR (200) NULL,
                    [company_code]            VARCHAR (50)  NULL,
                    [TRANSACTION_LIMIT]       INT           NULL,
                    [DAILY_TRANSACTION_LIMIT] INT           NULL,
                    [sms_sending]             INT           DEFAULT ((0)) NULL,
                    [print_receipt]           INT           DEFAULT ((0)) NULL,
                    [comission]               FLOAT (53)    NULL,
                    [comission_type]          VARCHAR (50)  NULL,
                    PRIMARY KEY CLUSTERED ([service_id] ASC)
                   )
                   END;";
                res = cmd.ExecuteNonQuery();

                // Transaction rows have no key. Every column except lpd_ref_id, fsp_id and
                // CreatedDate is VARCHAR, amounts included. Amounts are therefore held as text,
                // and summing or comparing them in SQL needs a conversion first.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'bb_transaction') 
                   BEGIN
                   CREATE TABLE [dbo].[bb_transaction] (
                    [lpd_ref_id]          INT           NULL,
                    [fsp_id]              INT           NULL,
                    [service_code]        VARCHAR (50)  NULL,
                    [company_code]        VARCHAR (50)  NULL,
                    [Response_Code]       VARCHAR (50)  NULL,
                    [stan]                VARCHAR (50)  NULL,
                    [consumer_no]         VARCHAR (50)  NULL,
                    [customer_name]       VARCHAR (100) NULL,
                    [customer_cell_no]    VARCHAR (50)  NULL,
                    [bill_status]         VARCHAR (50)  NULL,
                    [billing_month]       VARCHAR (50)  NULL,
                    [due_date]            VARCHAR (50)  NULL,
                    [AmountWithinDueDate] VARCHAR (50)  NULL,
                    [AmountAfterDueDate]  VARCHAR (50)  NULL,
                    [RRN]                 VARCHAR (50)  NULL,
                    [AuthID]              VARCHAR (50)  NULL,
                    [RequestType]         VARCHAR (50)  NULL,
                    [ReceivedAmount]      VARCHAR (50)  NULL,
                    [PaymentStatus]       VARCHAR (50)  NULL,
                    [PartnerAmount]       VARCHAR (50)  NULL,
                    [PartnerCommission]   VARCHAR (50)  NULL,
                    [ELROLIA_Charges]         VARCHAR (50)  NULL,
                    [GST]                 VARCHAR (50)  NULL,
                    [City_Id]             VARCHAR (50)  NULL,
                    [express_id]          VARCHAR (50)  NULL,
                    [booking_staff_code]  VARCHAR (50)  NULL,
                    [CreatedDate]         DATETIME      NULL,
                    [customer_cnic]       VARCHAR (50)  NULL,
                    [customer_address]    VARCHAR (150) NULL
                  )
                   END;";
                res = cmd.ExecuteNonQuery();

                // The table name starts with a digit, so it must be bracketed wherever it appears
                // as an identifier, as the CREATE does. The guard compares it as a string literal
                // and needs no brackets. Trans_Id is an identity here, unlike every other Trans_Id
                // column in this method, so inserts into this log leave it out.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = '1link_wrap_inquiry_log') 
                   BEGIN
                    CREATE TABLE [dbo].[1link_wrap_inquiry_log] (
                        [lpd_ref_id]          INT           NULL,
                        [fsp_id]              INT           NULL,
                        [service_code]        VARCHAR (50)  NULL,
                        [company_code]        VARCHAR (50)  NULL,
                        [Response_Code]       VARCHAR (50)  NULL,
                        [stan]                VARCHAR (50)  NULL,
                        [consumer_no]         VARCHAR (50)  NULL,
                        [customer_name]       VARCHAR (100) NULL,
                        [customer_cell_no]    VARCHAR (50)  NULL,
                        [bill_status]         VARCHAR (50)  NULL,
                        [billing_month]       VARCHAR (50)  NULL,
                        [due_date]            VARCHAR (50)  NULL,
                        [AmountWithinDueDate] VARCHAR (50)  NULL,
                        [AmountAfterDueDate]  VARCHAR (50)  NULL,
                        [RRN]                 VARCHAR (50)  NULL,
                        [AuthID]              VARCHAR (50)  NULL,
                        [RequestType]         VARCHAR (50)  NULL,
                        [ReceivedAmount]      VARCHAR (50)  NULL,
                        [PaymentStatus]       VARCHAR (50)  NULL,
                        [PartnerAmount]       VARCHAR (50)  NULL,
                        [PartnerCommission]   VARCHAR (50)  NULL,
                        [ELROLIA_Charges]         VARCHAR (50)  NULL,
                        [GST]                 VARCHAR (50)  NULL,
                        [City_Id]             VARCHAR (50)  NULL,
                        [express_id]          VARCHAR (50)  NULL,
                        [booking_staff_code]  VARCHAR (50)  NULL,
                        [CreatedDate]         DATETIME      NULL,
                        [customer_cnic]       VARCHAR (50)  NULL,
                        [customer_address]    VARCHAR (150) NULL,
                        [API_Resp]            VARCHAR (MAX) NULL,
                        [Activity]            DATETIME      NULL,
                        [Sync]                INT           DEFAULT ((0)) NOT NULL,
                        [Trans_Id]            INT           IDENTITY (1, 1) NOT NULL,
                        [Remarks]             VARCHAR (MAX) NULL,
                        [API_Req]             VARCHAR (MAX) NULL
                    );
                   END;";
                res = cmd.ExecuteNonQuery();

                #endregion

                #region Overland Duty & Tax
                // Rate rows are keyed on a supplied osa_rate_id. The two weight bounds are
                // nullable FLOATs, while the three rate values are required DECIMAL(18,2).
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'osa_rate_detail') 
                   BEGIN
                   CREATE TABLE [dbo].[osa_rate_detail] (
                        [osa_rate_id] INT NOT NULL,
                        [payment_id] INT NULL,
                        [geo_area_id] INT NULL,
                        [low_weight] FLOAT NULL,
                        [heigh_weight] FLOAT NULL,
                        [osa_rate] DECIMAL (18, 2) NOT NULL,
                        [osa_add_rate] DECIMAL (18, 2) NOT NULL,
                        [osa_add_weight] DECIMAL (18, 2) NOT NULL,
                        PRIMARY KEY CLUSTERED ([osa_rate_id] ASC)
                   )
                   END;";
                res = cmd.ExecuteNonQuery();

                // osa_types has no primary key, so repeated type_id values are accepted.
                // updated_date states neither NULL nor NOT NULL, so it takes the session's default
                // nullability.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'osa_types') 
                   BEGIN
                   CREATE TABLE [dbo].[osa_types] (
                        [type_id] INT NOT NULL,
                        [type_name] VARCHAR(50) NULL,
                        [type_rate_kg] FLOAT NULL,
                        [type_minimum_rate] FLOAT NULL,
                        [updated_date] DATETIME,
                        [updated_by] VARCHAR(10) NULL
                   )
                   END;";
                res = cmd.ExecuteNonQuery();

                // COL_LENGTH returns NULL both when the column is missing and when the table
                // itself is missing. country is not created anywhere in this method, so this step
                // expects it to exist already. On a database without it, the ALTER fails and
                // control goes to the catch, leaving every earlier table in place.
                cmd.CommandText = @"
                        BEGIN
                        IF COL_LENGTH('country','osa_type') IS NULL
                            BEGIN
                                alter TABLE [dbo].[country] 
                                add [osa_type] tinyint NULL
                            END
                        END;";
                res = cmd.ExecuteNonQuery();

                #endregion
                #region Fuel Surcharge
                // The seed INSERT sits inside the same BEGIN...END as the CREATE, so the single
                // row with fid 1 is written only when the table is first created. Later runs leave
                // the stored row alone, so a value changed in the database is not overwritten
                // here. getdate() stamps the server's current time into updated_date.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Fuel_Surcharge') 
                   BEGIN
                   CREATE TABLE [dbo].[Fuel_Surcharge] (
                        [fid] INT NOT NULL,
                        [frate] FLOAT NULL,
                        [updated_date] DATETIME,
                        [updated_by] varchar(10) NULL,
                        PRIMARY KEY CLUSTERED ([fid] ASC)
                   );
                   insert into Fuel_Surcharge values(1,3.5,getdate(),'1');
                   END;";
                res = cmd.ExecuteNonQuery();
                #endregion
                #region Drop Off
                // One batch in three stages. First the table is created if missing. Then, whenever
                // it exists, loadsheet_id and isLive are added if loadsheet_id is absent. Last, if
                // the table holds no rows, it is dropped and created again. Traced: a fresh
                // database creates the table, finds the columns, finds it empty and rebuilds it
                // empty. An older table with rows gains the two columns and keeps its data. An
                // older empty table gets the columns and is then rebuilt.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'cod_booking_dropship') 
                   BEGIN
                   CREATE TABLE [dbo].[cod_booking_dropship](
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[booked_packet_cn] varchar (60) NULL,
	[created_date] date NULL,
	[created_time] time (7) NULL,
	[consignment_name_eng] varchar (500) NULL,
	[consignment_phone] varchar (60) NULL,
	[consignment_address] text NULL,
	[shipment_name_eng] varchar (500) NULL,
	[shipment_phone] varchar (60) NULL,
	[shipment_address] text NULL,
	[booked_packet_collect_amount] float NULL,
	[booked_packet_date] date NULL,
	[destination_city_id] varchar (15) NULL,
	[company_id] varchar (30) NULL,
	[booked_packet_order_id] varchar (30) NULL,
	[origin_city_id] varchar (15) NULL,
	[booked_packet_status] int NULL,
	[booked_packet_weight] float NULL,
	[booked_packet_no_piece] int NULL,
	[shipment_type_id] int NULL,
	[ec_number] varchar (60) NULL,
	[staff_id] varchar (60) NULL,
	[express_city_id] varchar (15) NULL,
	[special_instruction] varchar (500) NULL,
	[transmission_status] varchar (6) NULL,
	[transmission_date] date NULL,
	[loadsheet_id] varchar (50) NULL,
	[isLive] varchar (6) NULL
                   )
                   END;
                    IF EXISTS(select name from sysobjects where name = 'cod_booking_dropship') 
                    BEGIN
                    
                        IF COL_LENGTH('cod_booking_dropship','loadsheet_id') IS NULL
                        BEGIN
                            alter TABLE [dbo].[cod_booking_dropship] 
                            add [loadsheet_id] varchar(50) NULL,
                            [isLive] varchar(6) NULL
                        END

                       IF not EXISTS (SELECT * FROM cod_booking_dropship)
                        BEGIN
	                    drop table [dbo].[cod_booking_dropship];
                            CREATE TABLE [dbo].[cod_booking_dropship](
	                    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	                    [booked_packet_cn] varchar (60) NULL,
	                    [created_date] date NULL,
	                    [created_time] time (7) NULL,
	                    [consignment_name_eng] varchar (500) NULL,
	                    [consignment_phone] varchar (60) NULL,
	                    [consignment_address] text NULL,
	                    [shipment_name_eng] varchar (500) NULL,
	                    [shipment_phone] varchar (60) NULL,
	                    [shipment_address] text NULL,
	                    [booked_packet_collect_amount] float NULL,
	                    [booked_packet_date] date NULL,
	                    [destination_city_id] varchar (15) NULL,
	                    [company_id] varchar (30) NULL,
	                    [booked_packet_order_id] varchar (30) NULL,
	                    [origin_city_id] varchar (15) NULL,
	                    [booked_packet_status] int NULL,
	                    [booked_packet_weight] float NULL,
	                    [booked_packet_no_piece] int NULL,
	                    [shipment_type_id] int NULL,
	                    [ec_number] varchar (60) NULL,
	                    [staff_id] varchar (60) NULL,
	                    [express_city_id] varchar (15) NULL,
	                    [special_instruction] varchar (500) NULL,
	                    [transmission_status] varchar (6) NULL,
	                    [transmission_date] date NULL,
	                    [loadsheet_id] varchar (50) NULL,
	                    [isLive] varchar (6) NULL
                        )
                        END
                        
                    END;";
                // The empty-table rebuild runs on every call. While the table has no rows, the
                // second CREATE in this batch is the definition that ends up in place. Any column
                // change has to go into both CREATE statements to apply to both fresh and emptied
                // tables.
                res = cmd.ExecuteNonQuery();

                // Client_Id alone is the key, so each client maps to exactly one Company_Id. Both
                // ids are required BIGINTs.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Cod_Return_Clients') 
                   BEGIN
                        CREATE TABLE [dbo].[Cod_Return_Clients]
                        (
                        [Company_Id] BIGINT NOT NULL, 
                        [Client_Id] BIGINT  NOT NULL,
                        [Client_Name] VARCHAR (150) NULL,
                        [Brand_Name] VARCHAR(300) NULL,
                        PRIMARY KEY CLUSTERED ([Client_Id] ASC)
                        )
                   END;";
                res = cmd.ExecuteNonQuery();

                // Ranges get an identity Id. Start_Cn and End_Cn are required text. Nothing in the
                // table stops two ranges for the same app from overlapping.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'dropoff_cn_ranges') 
                   BEGIN
                   CREATE TABLE [dbo].[dropoff_cn_ranges]
                   (
	                [Id] INT NOT NULL IDENTITY(1,1) PRIMARY KEY,
                    [app] VARCHAR(150) NULL,  
                    [Start_Cn] VARCHAR(15) NOT NULL, 
                    [End_Cn] VARCHAR(15) NOT NULL 
                   )
                   END;";
                res = cmd.ExecuteNonQuery();

                #endregion Drop Off

                #region hcs\hcs_complaints

                // The key is (nature_type_id, value), so the same value may be reused under
                // different nature types: (1, 1) and (2, 1) are both accepted. text is NCHAR(50),
                // so it comes back padded with spaces to fifty characters.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Complaint_Issue_types') 
                   BEGIN
                        CREATE TABLE [dbo].[Complaint_Issue_types] (
                            [value]          INT            NOT NULL,
                            [text]           NCHAR (50)     NULL,
                            [remarks]        NVARCHAR (300) NULL,
                            [nature_type_id] INT            NOT NULL,
                            PRIMARY KEY CLUSTERED ([nature_type_id] ASC, [value] ASC)
                        )
                   END;";
                res = cmd.ExecuteNonQuery();



                // Nature types are keyed on value. The issue-type table above holds nature_type_id
                // as a plain INT with no foreign key to this table, so it can be created first.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Complaint_Nature_Types') 
                   BEGIN
                        CREATE TABLE [dbo].[Complaint_Nature_Types] (
                            [value] INT           NOT NULL,
                            [text]  NVARCHAR (50) NULL,
                            PRIMARY KEY CLUSTERED ([value] ASC)
                        )
                   END;";
                res = cmd.ExecuteNonQuery();



                // Priority rows are keyed on a supplied value, with a nullable is_active.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Complaint_Priority') 
                   BEGIN
                        CREATE TABLE [dbo].[Complaint_Priority] (
                            [value]     INT           NOT NULL,
                            [text]      NVARCHAR (50) NULL,
                            [is_active] INT           NULL,
                            PRIMARY KEY CLUSTERED ([value] ASC)
                        )
                   END;";
                res = cmd.ExecuteNonQuery();



                // Tickets get an identity Id. Request_Date is NOT NULL with no default, so every
                // insert must supply it. Is_Visible and API_resp are BITs defaulting to 0.
                // Priority, Service_Type, Issue_Nature and Issue_Type are plain INTs with no
                // foreign keys to the lookup tables created around them.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Complaint_Tickets') 
                   BEGIN
                        CREATE TABLE [dbo].[Complaint_Tickets] (
                            [Id]                  INT            IDENTITY (1, 1) NOT NULL,
                            [CN_Number]           NVARCHAR (15)  NOT NULL,
                            [Origin_Id]           NVARCHAR (50)  NULL,
                            [Destination_Id]      NVARCHAR (50)  NULL,
                            [Complainant_Name]    NVARCHAR (150) NULL,
                            [Complainant_Contact] NVARCHAR (15)  NULL,
                            [Content]             NVARCHAR (300) NULL,
                            [Priority]            INT            NULL,
                            [Service_Type]        INT            NULL,
                            [Issue_Nature]        INT            NULL,
                            [Complaint_City_Id]   INT            NULL,
                            [Comments]            NVARCHAR (300) NULL,
                            [Is_Visible]          BIT            DEFAULT ((0)) NOT NULL,
                            [Attachments]         NVARCHAR (MAX) NULL,
                            [Request_Body]        NVARCHAR (MAX) NULL,
                            [API_resp]            BIT            DEFAULT ((0)) NOT NULL,
                            [Issue_Type]          INT            NULL,
                            [Request_Date]        DATETIME       NOT NULL,
                            CONSTRAINT [PK_Complaint_Tickets] PRIMARY KEY CLUSTERED ([Id] ASC)
                        )
                   END;";
                res = cmd.ExecuteNonQuery();


                // Service types follow the same value, text and is_active layout as
                // Complaint_Priority, keyed on value.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Complaint_Service_Types') 
                   BEGIN
                        CREATE TABLE [dbo].[Complaint_Service_Types] (
                            [value]     INT           NOT NULL,
                            [text]      NVARCHAR (50) NULL,
                            [is_active] INT           NULL,
                            PRIMARY KEY CLUSTERED ([value] ASC)
                        )
                   END;";
                res = cmd.ExecuteNonQuery();
                #endregion hcs\hcs_complaints

                #region Cod_Dropoff_Noncore_Clients
                // Same columns and key as Cod_Return_Clients, but a separate table. Client_Id
                // alone is the key, so a client can belong to only one Company_Id here.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'Cod_Dropoff_Noncore_Clients') 
                   BEGIN
                        CREATE TABLE [dbo].[Cod_Dropoff_Noncore_Clients] (
                        [Company_Id]  BIGINT        NOT NULL,
                        [Client_Id]   BIGINT        NOT NULL,
                        [Client_Name] VARCHAR (150) NULL,
                        [Brand_Name]  VARCHAR (300) NULL,
                        PRIMARY KEY CLUSTERED ([Client_Id] ASC)
                    )
                   END;";
                res = cmd.ExecuteNonQuery();
                #endregion

                #region [distance_tariff_zone_matrix]


                // Runs on every call: whenever distance_tariff_zone_matrix exists, it is dropped
                // together with its rows. After a successful pass that table is gone, and its
                // replacement is created under the _new name below.
                cmd.CommandText = @"IF EXISTS (select name from sysobjects where name = 'distance_tariff_zone_matrix') 
                   BEGIN
                        DROP TABLE [dbo].[distance_tariff_zone_matrix]                        
                   END;";
                res = cmd.ExecuteNonQuery();




                // The replacement table has no primary key. Nearly every column is NOT NULL with
                // no default, so inserts must supply the ids, codes, zones, distance, audit users
                // and both dates. Only lat, long and is_delete have defaults.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'distance_tariff_zone_matrix_new') 
                    BEGIN
                    CREATE TABLE [dbo].[distance_tariff_zone_matrix_new] (
                    [Id]               INT             NOT NULL,
                    [orgn_city_id]     INT             NOT NULL,
                    [orgn_city_Code]   VARCHAR (200)   NOT NULL,
                    [dstn_city_id]     INT             NOT NULL,
                    [dstn_City_Code]   VARCHAR (200)   NOT NULL,
                    [Provience]        VARCHAR (30)    NOT NULL,
                    [Zone]             VARCHAR (30)    NOT NULL,
                    [ZoneName]         VARCHAR (30)    NOT NULL,
                    [OLEZone]          VARCHAR (30)    NOT NULL,
                    [lat]              VARCHAR (300)   DEFAULT (NULL) NULL,
                    [long]             VARCHAR (300)   DEFAULT (NULL) NULL,
                    [distance_slab]    VARCHAR (100)   NOT NULL,
                    [distance]         NUMERIC (18, 2) NOT NULL,
                    [product_code]     VARCHAR (30)    NOT NULL,
                    [service_code]     VARCHAR (30)    NOT NULL,
                    [rating_zone]      VARCHAR (30)    NOT NULL,
                    [rating_zone_prov] VARCHAR (30)    NOT NULL,
                    [created_by]       INT             NOT NULL,
                    [updated_by]       INT             NOT NULL,
                    [date_created]     DATETIME        NOT NULL,
                    [date_modified]    DATETIME        NOT NULL,
                    [is_delete]        INT             DEFAULT ((0)) NOT NULL,
	                [rating_type]	   VARCHAR (30)    NOT NULL
                )
                END;";
                res = cmd.ExecuteNonQuery();

                #endregion [distance_tariff_zone_matrix]

                #region [distance_tariff_rate_matrix]


                // Same drop-on-every-run rule as the zone matrix: the old rate matrix is removed
                // whenever it exists, before its _new replacement is checked for and created.
                cmd.CommandText = @"IF EXISTS (select name from sysobjects where name = 'distance_tariff_rate_matrix') 
                   BEGIN
                        DROP TABLE [dbo].[distance_tariff_rate_matrix]                        
                   END;";
                res = cmd.ExecuteNonQuery();


                // There is no key, so duplicate rate rows are accepted. from_weight and to_weight
                // are NUMERIC(18,3), so a bound such as 0.125 is kept exactly, while charges are
                // NUMERIC(18,2). Of the columns after add_charges, only VendorID is required.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'distance_tariff_rate_matrix_new') 
                   BEGIN
                        CREATE TABLE [dbo].[distance_tariff_rate_matrix_new] (
                        [Id]                    INT             NOT NULL,
                        [Orgn_City_ID]          INT             NOT NULL,
                        [Division_code]         VARCHAR (10)    NOT NULL,
                        [product_code]          VARCHAR (10)    NOT NULL,
                        [service_code]          VARCHAR (10)    NOT NULL,
                        [service_category_code] VARCHAR (10)    NOT NULL,
                        [Payment_Type]          VARCHAR (10)    NOT NULL,
                        [Zone_Name]             VARCHAR (30)    NOT NULL,
                        [rating_zone]           VARCHAR (10)    NOT NULL,
                        [weight_type]           VARCHAR (10)    NOT NULL,
                        [from_weight]           NUMERIC (18, 3) NOT NULL,
                        [to_weight]             NUMERIC (18, 3) NOT NULL,
                        [tarrif_rate]           NUMERIC (18, 2) NOT NULL,
                        [add_weight]            NUMERIC (18, 2) NOT NULL,
                        [add_charges]           NUMERIC (18, 2) NOT NULL,
                        [Other_charges]         NUMERIC (18, 2) DEFAULT (NULL) NULL,
                        [calculation_type]      VARCHAR (10)    DEFAULT (NULL) NULL,
                        [created_by]            INT             DEFAULT (NULL) NULL,
                        [updated_by]            INT             DEFAULT (NULL) NULL,
                        [date_created]          DATETIME        DEFAULT (NULL) NULL,
                        [date_modified]         DATETIME        DEFAULT (NULL) NULL,
                        [is_delete]             BIT             DEFAULT (NULL) NULL,
                        [Currency]              VARCHAR (10)    DEFAULT (NULL) NULL,
                        [is_GSTInclusive]       BIT             DEFAULT (NULL) NULL,
                        [VendorID]              INT             NOT NULL,
                        [System_DateTime]       DATETIME        DEFAULT (NULL) NULL,
                        )
                   END;";
                res = cmd.ExecuteNonQuery();

                #endregion [distance_tariff_rate_matrix]

                #region [distance_tariff_junction_matrix]


                // The key has five parts, and PaymentType is outside it. Each combination of
                // division, product, service, category and shipment code can therefore carry only
                // one PaymentType.
                cmd.CommandText = @"IF NOT EXISTS (select name from sysobjects where name = 'distance_tariff_junction_matrix') 
                   BEGIN
                        CREATE TABLE [dbo].[distance_tariff_junction_matrix] (
                        [Division_code]    VARCHAR (30) NOT NULL,
                        [Product_Code]     VARCHAR (30) NOT NULL,
                        [Service_Code]     VARCHAR (30) NOT NULL,
                        [Service_Category] VARCHAR (30) NOT NULL,
                        [Shipment_Code_ID] INT          NOT NULL,
                        [PaymentType]      VARCHAR (30) NOT NULL,
                        PRIMARY KEY CLUSTERED ([Division_code] ASC, [Product_Code] ASC, [Service_Code] ASC, [Service_Category] ASC, [Shipment_Code_ID] ASC)
                        )
                   END;";
                res = cmd.ExecuteNonQuery();

                #endregion [distance_tariff_junction_matrix]

                // Local copies of the MTD commission table, the distance slabs and the MOFA apostille countries.
                cmd.CommandText = @"IF OBJECT_ID('Mtd_Commision') IS NULL
                    CREATE TABLE [Mtd_Commision] ([Id] INT NOT NULL PRIMARY KEY, [Product_name] VARCHAR(100) NULL, [Commision_calculation] VARCHAR(50) NULL,
                        [Shipment_type_id] INT NOT NULL DEFAULT 0, [Commision] VARCHAR(20) NULL, [Min_value] INT NOT NULL DEFAULT 0, [Max_value] INT NOT NULL DEFAULT 0,
                        [City_id] INT NOT NULL DEFAULT 0, [Is_deleted] INT NOT NULL DEFAULT 0, [Is_addkg] INT NOT NULL DEFAULT 0, [Is_cod] INT NOT NULL DEFAULT 0,
                        [Shipment_type] VARCHAR(50) NULL, [Is_international] INT NOT NULL DEFAULT 0, [Is_attest] INT NOT NULL DEFAULT 0);
                IF OBJECT_ID('Distance_Slabs') IS NULL
                    CREATE TABLE [Distance_Slabs] ([ZoneName] VARCHAR(100) NULL, [DistanceSlab] VARCHAR(100) NULL, [min] INT NOT NULL DEFAULT 0, [max] INT NOT NULL DEFAULT 0, [range] VARCHAR(100) NULL);
                IF OBJECT_ID('Mofa_Apostille_Countries') IS NULL
                    CREATE TABLE [Mofa_Apostille_Countries] ([id] INT NOT NULL PRIMARY KEY, [country_name] VARCHAR(100) NULL);
                IF OBJECT_ID('Dynamic_Tariff_Discount') IS NULL
                    CREATE TABLE [Dynamic_Tariff_Discount] ([Id] INT NOT NULL PRIMARY KEY, [ClientId] VARCHAR(10) NULL, [ShipmentTypeId] VARCHAR(10) NULL, [DiscountCode] VARCHAR(50) NULL,
                        [DiscountTitle] VARCHAR(100) NULL, [DiscountDetail] VARCHAR(200) NULL, [MinValue] VARCHAR(20) NULL, [MaxValue] INT NOT NULL DEFAULT 0, [DiscountType] VARCHAR(50) NULL,
                        [DistanceFrom] VARCHAR(20) NULL, [DistanceTo] VARCHAR(20) NULL, [RatingZone] VARCHAR(50) NULL, [WeightFrom] VARCHAR(20) NULL, [WeightTo] VARCHAR(20) NULL,
                        [ExpressId] VARCHAR(10) NULL, [DiscountedRate] INT NOT NULL DEFAULT 0, [EffectFrom] VARCHAR(20) NULL, [EffectTo] VARCHAR(20) NULL, [ExpiryDate] VARCHAR(20) NULL,
                        [CityId] INT NOT NULL DEFAULT 0, [Sync] INT NOT NULL DEFAULT 0, [Lut] FLOAT NOT NULL DEFAULT 0, [Activity] VARCHAR(30) NULL, [IsDeleted] INT NOT NULL DEFAULT 0,
                        [DiscountCalculation] VARCHAR(50) NULL, [IsAddKg] INT NOT NULL DEFAULT 0, [ExpressName] VARCHAR(100) NULL, [DistanceSlab] VARCHAR(100) NULL);";
                // This batch holds four independent IF OBJECT_ID checks. Each IF governs only the
                // single CREATE after it, so one existing table does not stop the others from
                // being created. Like the sysobjects guards, OBJECT_ID matches any object type.
                // Distance_Slabs has no key. Dynamic_Tariff_Discount stores its dates and most
                // bounds as VARCHAR(20), while MaxValue, DiscountedRate and CityId are INTs
                // defaulting to 0, and Lut is a FLOAT.
                res = cmd.ExecuteNonQuery();


                // Reached only when every step succeeded. On this path the connection is closed
                // here; on the failing path the catch closes it. Either way it is closed before
                // the method returns or throws.
                cnn.Close();
            }


            catch (Exception Ex)
            {
                // Close Connection
                cnn.Close();
                // Return Exception
                throw Ex;
            }

        } // End Create Courier Table
    } // End BookingHelper Class
} // End namespace
