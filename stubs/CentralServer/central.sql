-- Central database of the CentralServer stand-in (not the company's data): one table per download
-- endpoint, columns named as the JSON properties of the eDAL class the program reads into.
-- Uploads go to ul_<name> tables (made by the server on first use). Test login: tester / test123,
-- city 1 (KARACHI), express centre 101.
CREATE DATABASE IF NOT EXISTS central CHARACTER SET utf8mb4;
USE central;

CREATE TABLE IF NOT EXISTS series (name VARCHAR(40) PRIMARY KEY, next_no BIGINT NOT NULL);
INSERT IGNORE INTO series VALUES ('cod_cn', 50100000001), ('awb', 7700000001), ('voucher', 1001), ('loadsheet', 501), ('fiscal', 100001);

CREATE TABLE IF NOT EXISTS api_users (api VARCHAR(20), user_name VARCHAR(60), password VARCHAR(60), PRIMARY KEY (api, user_name));
INSERT IGNORE INTO api_users VALUES ('tracking', 'TRACKING_API_USER', 'TRACKING_API_PASSWORD'), ('merchant', 'YOUR_API_KEY', 'YOUR_API_PASSWORD'),
  ('cod', 'YOUR_API_KEY', 'YOUR_API_SECRET_KEY');

CREATE TABLE IF NOT EXISTS express (Express_Id INT PRIMARY KEY, Express_Name VARCHAR(60), City_Id INT);
INSERT IGNORE INTO express VALUES (101, 'KHI Express Centre', 1), (102, 'LHE Express Centre', 2);

CREATE TABLE IF NOT EXISTS city (CITY_ID INT PRIMARY KEY, CITY_NAME VARCHAR(60) NOT NULL, Country_Id INT NOT NULL DEFAULT 1,
  Parent_Id INT NOT NULL DEFAULT 0, Province_Id INT NOT NULL DEFAULT 0, DateCreated DATETIME NOT NULL DEFAULT '2024-01-01',
  DateModified DATETIME NOT NULL DEFAULT '2024-01-01', User_Id INT NOT NULL DEFAULT 1, olZone_Id INT NOT NULL DEFAULT 0,
  CodZone_Id INT NOT NULL DEFAULT 0, lZone_Id INT NOT NULL DEFAULT 0, Is_Delete INT NOT NULL DEFAULT 0, BARCODE VARCHAR(10) NOT NULL,
  mCity_Id INT NOT NULL DEFAULT 0, ZONE VARCHAR(10) NOT NULL, ZONE_Name VARCHAR(40) NOT NULL, Overland_Zone VARCHAR(10) NOT NULL DEFAULT '',
  Province VARCHAR(40) NOT NULL DEFAULT '', LUT BIGINT NOT NULL DEFAULT 1, Old_Id INT NOT NULL DEFAULT 0, GW_City_Id INT NOT NULL DEFAULT 0,
  Status VARCHAR(10) NOT NULL DEFAULT 'A');
-- Values fit the local city columns (city_short_code 2, zone/overland_zone/province 1 character); a city is its own parent
-- (colour zones go by parent), Province is the Province_Code / Province_Gst key.
INSERT IGNORE INTO city (CITY_ID, CITY_NAME, Parent_Id, Province_Id, lZone_Id, Is_Delete, BARCODE, ZONE, ZONE_Name, Overland_Zone, Province, LUT, GW_City_Id) VALUES
  (1, 'KARACHI', 1, 2, 1, 0, 'KH', 'S', 'SOUTH', 'S', 'S', 1, 501), (2, 'LAHORE', 2, 1, 2, 0, 'LH', 'C', 'CENTRAL', 'C', 'P', 2, 502),
  (3, 'ISLAMABAD', 3, 3, 3, 0, 'IS', 'N', 'NORTH', 'N', 'I', 3, 0), (4, 'OLDTOWN', 4, 2, 1, 1, 'OT', 'S', 'SOUTH', 'S', 'S', 4, 0);

CREATE TABLE IF NOT EXISTS zone_color (Shipment_Type_Id INT NOT NULL, City_Id INT NOT NULL, Client_Id VARCHAR(10) NOT NULL DEFAULT '999999',
  User_Id INT NOT NULL DEFAULT 1, Date_Created DATETIME NOT NULL DEFAULT '2024-01-01', Date_Modified DATETIME NOT NULL DEFAULT '2024-01-01',
  is_delete TINYINT NOT NULL DEFAULT 0, Color_Zone VARCHAR(10) NOT NULL, LUT BIGINT NOT NULL DEFAULT 1, PRIMARY KEY (Shipment_Type_Id, City_Id));
INSERT IGNORE INTO zone_color (Shipment_Type_Id, City_Id, Color_Zone) VALUES (17, 1, 'S'), (17, 2, 'C'), (17, 3, 'N');

CREATE TABLE IF NOT EXISTS dravario_country (Country_Id INT PRIMARY KEY, Country_Code VARCHAR(4) NOT NULL, Country_Name VARCHAR(60) NOT NULL,
  HasZipCode VARCHAR(1) NOT NULL, Country_Zone VARCHAR(4) NOT NULL);
INSERT IGNORE INTO dravario_country VALUES (1, 'PK', 'PAKISTAN', 'N', 'A'), (2, 'AE', 'UNITED ARAB EMIRATES', 'N', 'B'), (3, 'GB', 'UNITED KINGDOM', 'Y', 'D'), (4, 'US', 'UNITED STATES', 'Y', 'E');

CREATE TABLE IF NOT EXISTS dravario_city (Country_Code VARCHAR(4) NOT NULL, Country_Name VARCHAR(60) NOT NULL, State_Code VARCHAR(10) NOT NULL, State VARCHAR(40) NOT NULL,
  City_Name VARCHAR(60) NOT NULL, City_Code VARCHAR(10) NOT NULL, Short_Zip VARCHAR(10) NOT NULL, Long_Zip VARCHAR(10) NOT NULL, PRIMARY KEY (Country_Code, City_Name, Short_Zip));
INSERT IGNORE INTO dravario_city VALUES ('GB', 'UNITED KINGDOM', '', '', 'LONDON', 'LON', 'E1', 'E20'), ('US', 'UNITED STATES', 'NY', 'NEW YORK', 'NEW YORK', 'NYC', '10001', '10299'),
  ('AE', 'UNITED ARAB EMIRATES', '', '', 'DUBAI', 'DXB', '', '');

CREATE TABLE IF NOT EXISTS overland_zone (Origin_Zone VARCHAR(10) NOT NULL, City_Id VARCHAR(10) NOT NULL, City_Name VARCHAR(60) NOT NULL,
  Ole_Zone VARCHAR(10) NOT NULL, Via VARCHAR(20) NOT NULL DEFAULT '', Lut BIGINT NOT NULL DEFAULT 1, PRIMARY KEY (Origin_Zone, City_Id));
-- Origin_Zone is the origin city's ZONE_Name (the OVERLAND rates join on it); Ole_Zone is the geo_area code priced.
INSERT IGNORE INTO overland_zone VALUES ('SOUTH', '1', 'KARACHI', 'L', '', 1), ('SOUTH', '2', 'LAHORE', 'A', 'ROAD', 1), ('SOUTH', '3', 'ISLAMABAD', 'B', 'ROAD', 1);

CREATE TABLE IF NOT EXISTS province (Province_Id VARCHAR(5) PRIMARY KEY, Province_Name VARCHAR(40) NOT NULL, Province_Short_Name VARCHAR(10) NOT NULL,
  Province_Code VARCHAR(10) NOT NULL, Province_Address VARCHAR(100) NOT NULL DEFAULT '');
INSERT IGNORE INTO province VALUES ('1', 'PUNJAB', 'PB', 'P', 'Lahore'), ('2', 'SINDH', 'SD', 'S', 'Karachi'), ('3', 'CAPITAL', 'ICT', 'I', 'Islamabad');

CREATE TABLE IF NOT EXISTS gst_province (City_Id INT PRIMARY KEY, City_Name VARCHAR(60) NOT NULL, Province_Id VARCHAR(5) NOT NULL, Province VARCHAR(40) NOT NULL,
  Province_Short_Name VARCHAR(10) NOT NULL, Gst INT NOT NULL, Effect_From VARCHAR(20) NOT NULL, Effect_To VARCHAR(20) NOT NULL, Sync INT NOT NULL DEFAULT 1);
INSERT IGNORE INTO gst_province VALUES (1, 'KARACHI', '2', 'S', 'SD', 13, '2024-01-01', '2030-12-31', 1), (2, 'LAHORE', '1', 'P', 'PB', 16, '2024-01-01', '2030-12-31', 1),
  (3, 'ISLAMABAD', '3', 'I', 'ICT', 16, '2024-01-01', '2030-12-31', 1);

CREATE TABLE IF NOT EXISTS dollar_rate (id INT AUTO_INCREMENT PRIMARY KEY, Rate DECIMAL(10,2) NOT NULL, RMonth VARCHAR(10) NOT NULL);
INSERT IGNORE INTO dollar_rate VALUES (1, 278.50, DATE_FORMAT(CURDATE() - INTERVAL 1 MONTH, '%Y-%m-01')), (2, 280.25, DATE_FORMAT(CURDATE(), '%Y-%m-01'));

CREATE TABLE IF NOT EXISTS users (User_Id INT PRIMARY KEY, User_Type INT NOT NULL DEFAULT 1, User_Name VARCHAR(40) NOT NULL, User_Email VARCHAR(60) NOT NULL DEFAULT '',
  User_Password VARCHAR(60) NOT NULL, User_Employee_No INT NOT NULL DEFAULT 0, Inactive TINYINT NOT NULL DEFAULT 0, Is_Login TINYINT NOT NULL DEFAULT 0,
  Is_Delete TINYINT NOT NULL DEFAULT 0, Dml_User_Id INT NOT NULL DEFAULT 1, Date_Created VARCHAR(20) NOT NULL DEFAULT '2024-01-01', Date_Modified VARCHAR(20) NOT NULL DEFAULT '2024-01-01',
  City_Id VARCHAR(5) NOT NULL, Express_Id INT NOT NULL, Express_Name VARCHAR(60) NOT NULL, Express_Type_Id INT NOT NULL DEFAULT 1, Express_Type_Name VARCHAR(30) NOT NULL DEFAULT 'EXPRESS CENTRE',
  U_Active TINYINT NOT NULL DEFAULT 1, U_Allowed TINYINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO users (User_Id, User_Name, User_Email, User_Password, User_Employee_No, City_Id, Express_Id, Express_Name, U_Active, U_Allowed) VALUES
  (1, 'tester', 'tester@example.invalid', 'test123', 9001, '1', 101, 'KHI Express Centre', 1, 1),
  (2, 'clerk', 'clerk@example.invalid', 'clerk123', 9002, '1', 101, 'KHI Express Centre', 1, 1),
  (3, 'retired', '', 'old', 9003, '1', 101, 'KHI Express Centre', 0, 1),
  (4, 'lhe_user', '', 'lhe123', 9004, '2', 102, 'LHE Express Centre', 1, 1);

CREATE TABLE IF NOT EXISTS insurance (Min_Declared_Value BIGINT NOT NULL, Insurance_Per BIGINT NOT NULL, Partial_Insurance BIGINT NOT NULL, Complete_Insurance BIGINT NOT NULL,
  Start_Effect_Date DATETIME NOT NULL, End_Effect_Date DATETIME NOT NULL, Effective_Date DATETIME NOT NULL, LUT BIGINT PRIMARY KEY);
INSERT IGNORE INTO insurance VALUES (5000, 2, 1, 2, '2024-01-01', '2030-12-31', '2024-01-01', 1), (10000, 3, 2, 3, '2025-01-01', '2030-12-31', '2025-01-01', 2);

CREATE TABLE IF NOT EXISTS shipment_type (Shipment_Code_Id INT PRIMARY KEY, Shipment_Type VARCHAR(40) NOT NULL, Code VARCHAR(10) NOT NULL, Geo_Area_Type VARCHAR(20) NOT NULL,
  Additional_Kg_Box SMALLINT NOT NULL DEFAULT 1, Local_Rates_Apply SMALLINT NOT NULL DEFAULT 1, Rate_Calculation VARCHAR(10) NOT NULL DEFAULT 'WEIGHT',
  Min_Kg SMALLINT NOT NULL DEFAULT 0, Units VARCHAR(10) NOT NULL DEFAULT 'KG', Is_Rms TINYINT NOT NULL DEFAULT 1, Is_International SMALLINT NOT NULL DEFAULT 0,
  Is_Deleted TINYINT NOT NULL DEFAULT 0, Allowed INT NOT NULL DEFAULT 1);
-- Ids as the program knows them (CODHelper.AddCODCity, frmSalesPoint.GetCn, ClientRateCalculate): OVERNIGHT 17, DETAIN 2 and
-- the COD boxes 21-25, 32 are priced by the distance tariff (product G, service O) and per piece (the booking form passes pieces
-- only for PCS types); OVERLAND 3 by the cash client's rates over the overland zones.
INSERT IGNORE INTO shipment_type (Shipment_Code_Id, Shipment_Type, Code, Geo_Area_Type, Rate_Calculation, Is_International) VALUES
  (17, 'OVERNIGHT', 'ON', 'OVERNIGHT CZ', 'PCS', 0), (2, 'DETAIN', 'DT', 'DETAIN', 'PCS', 0), (3, 'OVERLAND', 'OL', 'OVERLAND', 'WEIGHT', 0),
  (4, 'EXPRESS WORLDWIDE', 'EW', 'INTERNATIONAL', 'WEIGHT', 1), (21, 'LEOPARD BOX CZ 1KG', 'B1', 'LEOPARD BOX CZ 1KG', 'PCS', 0),
  (22, 'LEOPARD BOX CZ 2KG', 'B2', 'LEOPARD BOX CZ 2KG', 'PCS', 0), (23, 'LEOPARD BOX CZ 5KG', 'B5', 'LEOPARD BOX CZ 5KG', 'PCS', 0),
  (24, 'LEOPARD BOX CZ 10KG', 'B10', 'LEOPARD BOX CZ 10KG', 'PCS', 0), (32, 'LEOPARD BOX CZ 15KG', 'B15', 'LEOPARD BOX CZ 15KG', 'PCS', 0),
  (25, 'LEOPARD BOX CZ 25KG', 'B25', 'LEOPARD BOX CZ 25KG', 'PCS', 0);

CREATE TABLE IF NOT EXISTS weight_range (Ship_Weight_Range_Id INT PRIMARY KEY, Ship_Code_Id INT NOT NULL, Low_Weight INT NOT NULL, High_Weight INT NOT NULL);
INSERT IGNORE INTO weight_range VALUES (31, 3, 0, 1000), (41, 4, 0, 500);

CREATE TABLE IF NOT EXISTS geo_area (Geo_Area_Id INT PRIMARY KEY, Area_Id INT NOT NULL, Area_Code VARCHAR(4) NOT NULL, Area_Name VARCHAR(30) NOT NULL, Is_Zone VARCHAR(1) NOT NULL, Lut BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO geo_area VALUES (1, 1, 'L', 'LOCAL', 'Y', 1), (2, 2, 'A', 'OVERLAND A', 'Y', 1), (3, 3, 'B', 'OVERLAND B', 'Y', 1);

CREATE TABLE IF NOT EXISTS client_rate (Client_Rate_Id INT PRIMARY KEY, Client_Id VARCHAR(10) NOT NULL, Shipment_Code_Id INT NOT NULL, Min_Kg INT NOT NULL DEFAULT 0,
  City_Id VARCHAR(5) NOT NULL, LUT BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO client_rate VALUES (31, '999999', 3, 0, '1', 1), (32, '999999', 3, 0, '2', 1);
-- the cash client's rate cards of the services the distance tariff prices (no weight rates of their own), so Update Rates finds one for each
INSERT IGNORE INTO client_rate VALUES (171, '999999', 17, 0, '1', 1), (201, '999999', 2, 0, '1', 1), (211, '999999', 21, 0, '1', 1), (221, '999999', 22, 0, '1', 1),
  (231, '999999', 23, 0, '1', 1), (241, '999999', 24, 0, '1', 1), (251, '999999', 25, 0, '1', 1), (321, '999999', 32, 0, '1', 1);
CREATE TABLE IF NOT EXISTS client_rate_details (Client_Rate_Details_Id BIGINT PRIMARY KEY, Client_Rate_Id BIGINT NOT NULL, Weight_Range_Id INT NOT NULL, Geo_Area_Id INT NOT NULL,
  Rate DECIMAL(10,2) NOT NULL, City_Id VARCHAR(5) NOT NULL, LUT BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO client_rate_details VALUES (1, 31, 31, 1, 200, '1', 1), (2, 31, 31, 2, 300, '1', 1), (3, 31, 31, 3, 340, '1', 1), (4, 32, 31, 1, 200, '2', 1);
CREATE TABLE IF NOT EXISTS additional_kg_rates (Add_Kg_Id BIGINT PRIMARY KEY, Client_Rate_Id BIGINT NOT NULL, Rate DECIMAL(10,2) NOT NULL, Geo_Area_Id INT NOT NULL, City_id VARCHAR(5) NOT NULL);
INSERT IGNORE INTO additional_kg_rates VALUES (1, 31, 100, 1, '1'), (2, 31, 120, 2, '1'), (3, 31, 140, 3, '1'), (4, 32, 100, 1, '2');

-- International (FrmIntl): products 6 (non documents, priced in rupees) and 7 (documents, in dollars) beside 4, zone areas
-- named as dravario_country's zones, the cash client's rates from KARACHI to each zone (a slab to 500 g, then per 500 g).
INSERT IGNORE INTO shipment_type (Shipment_Code_Id, Shipment_Type, Code, Geo_Area_Type, Rate_Calculation, Is_International) VALUES
  (6, 'EXPRESS WORLDWIDE NON DOC', 'ND', 'INTERNATIONAL', 'WEIGHT', 1), (7, 'EXPRESS WORLDWIDE DOC', 'DX', 'INTERNATIONAL', 'WEIGHT', 1);
INSERT IGNORE INTO weight_range VALUES (61, 6, 0, 500), (71, 7, 0, 500);
INSERT IGNORE INTO geo_area VALUES (61, 61, 'ZA', 'A', 'Y', 1), (62, 62, 'ZB', 'B', 'Y', 1), (63, 63, 'ZD', 'D', 'Y', 1), (64, 64, 'ZE', 'E', 'Y', 1);
INSERT IGNORE INTO client_rate VALUES (41, '999999', 4, 0, '1', 1), (61, '999999', 6, 0, '1', 1), (71, '999999', 7, 0, '1', 1);
INSERT IGNORE INTO client_rate_details VALUES (4101, 41, 41, 61, 20, '1', 1), (4102, 41, 41, 62, 25, '1', 1), (4103, 41, 41, 63, 30, '1', 1), (4104, 41, 41, 64, 35, '1', 1),
  (6101, 61, 61, 61, 4000, '1', 1), (6102, 61, 61, 62, 5000, '1', 1), (6103, 61, 61, 63, 6000, '1', 1), (6104, 61, 61, 64, 7000, '1', 1),
  (7101, 71, 71, 61, 15, '1', 1), (7102, 71, 71, 62, 18, '1', 1), (7103, 71, 71, 63, 22, '1', 1), (7104, 71, 71, 64, 25, '1', 1);
INSERT IGNORE INTO additional_kg_rates VALUES (4101, 41, 5, 61, '1'), (4102, 41, 6, 62, '1'), (4103, 41, 8, 63, '1'), (4104, 41, 9, 64, '1'),
  (6101, 61, 1000, 61, '1'), (6102, 61, 1200, 62, '1'), (6103, 61, 1400, 63, '1'), (6104, 61, 1500, 64, '1'),
  (7101, 71, 4, 61, '1'), (7102, 71, 5, 62, '1'), (7103, 71, 6, 63, '1'), (7104, 71, 7, 64, '1');

CREATE TABLE IF NOT EXISTS alert (Alert_Id INT PRIMARY KEY, Alert_Text VARCHAR(200) NOT NULL, Alert_Type VARCHAR(20) NOT NULL, Status TINYINT NOT NULL, Express_Id INT NOT NULL, Station_Id INT NOT NULL);
INSERT IGNORE INTO alert VALUES (1, 'Please upload pending consignments before day end.', 'INFO', 1, 101, 1), (2, 'Old notice', 'INFO', 0, 101, 1);

CREATE TABLE IF NOT EXISTS cms_list (ptype INT NOT NULL, Id INT NOT NULL, Name VARCHAR(40) NOT NULL, IsActive TINYINT NOT NULL DEFAULT 1, PRIMARY KEY (ptype, Id));
INSERT IGNORE INTO cms_list VALUES (1, 1, 'LOW', 1), (1, 2, 'MEDIUM', 1), (1, 3, 'HIGH', 1), (2, 1, 'DOMESTIC', 1), (2, 2, 'COD', 1), (2, 3, 'INTERNATIONAL', 1);

CREATE TABLE IF NOT EXISTS pral_pos (Trans_Id INT PRIMARY KEY, Express_Id INT NOT NULL, POSID BIGINT NOT NULL, Access_Code VARCHAR(40) NOT NULL, PCTCode VARCHAR(20) NOT NULL,
  ItemCode VARCHAR(20) NOT NULL, ItemName VARCHAR(40) NOT NULL, LUT BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO pral_pos VALUES (1, 102, 880102, 'ACCESS-102', '9802.0000', 'CRS', 'COURIER SERVICE', 1);

CREATE TABLE IF NOT EXISTS holiday (id INT PRIMARY KEY, Close_Date VARCHAR(10) NOT NULL, Holiday_Name VARCHAR(60) NOT NULL);
INSERT IGNORE INTO holiday VALUES (1, '2025-03-23', 'Pakistan Day'), (2, '2025-08-14', 'Independence Day'), (3, '2025-12-25', 'Quaid Day');

CREATE TABLE IF NOT EXISTS payment_mode (Id INT PRIMARY KEY, Payment_Type VARCHAR(30) NOT NULL, Short_Payment_Type VARCHAR(10) NOT NULL, Is_Deleted INT NOT NULL DEFAULT 0,
  Mode_Type VARCHAR(20) NOT NULL, Lut BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO payment_mode VALUES (1, 'CASH', 'CSH', 0, 'CASH', 1), (2, 'CREDIT CARD', 'CC', 0, 'CARD', 1), (3, 'CHEQUE', 'CHQ', 0, 'BANK', 1);

CREATE TABLE IF NOT EXISTS bank (Bank_Id INT PRIMARY KEY, Bank_Name VARCHAR(60) NOT NULL, Bank_Short_Name VARCHAR(10) NOT NULL, Bank_Code VARCHAR(10) NOT NULL, Lut BIGINT NOT NULL DEFAULT 1, Is_Deleted INT NOT NULL DEFAULT 0);
INSERT IGNORE INTO bank VALUES (1, 'First Sample Bank', 'FSB', '0001', 1, 0), (2, 'Second Sample Bank', 'SSB', '0002', 1, 0);

CREATE TABLE IF NOT EXISTS reason (Reason_Id INT PRIMARY KEY, Reason_Name VARCHAR(60) NOT NULL, Reason_Type VARCHAR(20) NOT NULL);
INSERT IGNORE INTO reason VALUES (1, 'WRONG ENTRY', 'VOID'), (2, 'CUSTOMER CANCELLED', 'VOID'), (3, 'DUPLICATE CN', 'VOID'), (4, 'RATE CHANGE', 'EDIT');

CREATE TABLE IF NOT EXISTS norrobex_sms (Message_Id INT PRIMARY KEY, Message_Name VARCHAR(40) NOT NULL, Message_Text VARCHAR(200) NOT NULL, Message_ID_Temp VARCHAR(10) NOT NULL);
INSERT IGNORE INTO norrobex_sms VALUES (1, 'BIRTHDAY', 'Happy birthday! A gift is on its way to you.', 'T1'), (2, 'ANNIVERSARY', 'Happy anniversary from your loved ones.', 'T2');

-- Consignment books (frmDownload, applied by BookingHelper.InsertBooking): a series of 20 numbers
-- per book type GetCn asks for, city code + 9 digits, status CB (DL/CL rows withdraw or cancel one), a LUT each.
CREATE TABLE IF NOT EXISTS cn_book (CN_NUMBER VARCHAR(11) PRIMARY KEY, Book_Type_Code VARCHAR(20) NOT NULL, Status VARCHAR(2) NOT NULL, LUT BIGINT NOT NULL,
  User_Id VARCHAR(5) NOT NULL DEFAULT '1', Station_Id VARCHAR(5) NOT NULL, Express_Id INT NOT NULL, Express_Name VARCHAR(60) NOT NULL);
INSERT IGNORE INTO cn_book SELECT CONCAT(b.prefix, b.first + s.seq), b.type, 'CB', b.lut + s.seq, '1', b.station, b.express, b.express_name
  FROM (SELECT 'KH' prefix, 100000000 first, 'CASH' type, 0 lut, '1' station, 101 express, 'KHI Express Centre' express_name
    UNION ALL SELECT 'KH', 200000000, 'LOCAL CASH', 100, '1', 101, 'KHI Express Centre' UNION ALL SELECT 'KH', 300000000, 'ECONOMY', 200, '1', 101, 'KHI Express Centre'
    UNION ALL SELECT 'KH', 700000000, 'OVERLAND', 300, '1', 101, 'KHI Express Centre' UNION ALL SELECT 'KH', 800000000, 'DETAIN', 400, '1', 101, 'KHI Express Centre'
    UNION ALL SELECT 'KH', 500000000, 'INTERNATIONAL', 600, '1', 101, 'KHI Express Centre'
    UNION ALL SELECT 'LH', 100000000, 'CASH', 500, '2', 102, 'LHE Express Centre') b CROSS JOIN seq_1_to_20 s;

CREATE TABLE IF NOT EXISTS cod_cn_range (Start_Cn VARCHAR(12) NOT NULL, End_Cn VARCHAR(12) NOT NULL, Station_Id VARCHAR(5) NOT NULL, Lut BIGINT NOT NULL DEFAULT 1, Is_Daraz VARCHAR(1) NOT NULL DEFAULT '0', PRIMARY KEY (Start_Cn));
INSERT IGNORE INTO cod_cn_range VALUES ('50100000001', '50199999999', '1', 1, '0'), ('50200000001', '50299999999', '2', 1, '0');

CREATE TABLE IF NOT EXISTS complaint_nature (Value INT PRIMARY KEY, Text VARCHAR(60) NOT NULL, Remarks VARCHAR(100) NOT NULL DEFAULT '');
INSERT IGNORE INTO complaint_nature VALUES (1, 'DELIVERY', ''), (2, 'COD PAYMENT', ''), (3, 'DAMAGE', '');
CREATE TABLE IF NOT EXISTS complaint_issue_type (Nature_Id INT NOT NULL, Value INT NOT NULL, Text VARCHAR(60) NOT NULL, Remarks VARCHAR(100) NOT NULL DEFAULT '', PRIMARY KEY (Nature_Id, Value));
INSERT IGNORE INTO complaint_issue_type VALUES (1, 11, 'LATE DELIVERY', ''), (1, 12, 'NOT DELIVERED', ''), (2, 21, 'PAYMENT NOT RECEIVED', ''), (3, 31, 'PARCEL DAMAGED', '');

CREATE TABLE IF NOT EXISTS osa_rate (osa_rate_id INT PRIMARY KEY, payment_id INT NOT NULL, geo_area_id INT NULL, low_weight INT NULL, heigh_weight INT NULL,
  osa_rate DECIMAL(10,2) NULL, osa_add_rate DECIMAL(10,2) NULL, osa_add_weight DECIMAL(10,2) NULL);
INSERT IGNORE INTO osa_rate VALUES (1, 1, 3, 0, 500, 300, 100, 500), (2, 1, 2, 0, 500, 250, 80, 500);

CREATE TABLE IF NOT EXISTS vas (Id INT PRIMARY KEY, Shipment_Type_Id INT NOT NULL, Vas_Type VARCHAR(40) NOT NULL, Title VARCHAR(60) NOT NULL, Vas_Code VARCHAR(10) NOT NULL,
  ExpiryDate VARCHAR(20) NOT NULL DEFAULT '2030-12-31', LocalVas INT NOT NULL, SameZoneVas INT NOT NULL, DifferentZoneVas INT NOT NULL, isEditable VARCHAR(1) NOT NULL DEFAULT '0',
  isActive INT NOT NULL DEFAULT 1, isDeleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1, CreatedBy VARCHAR(20) NOT NULL DEFAULT 'admin', UpdatedBy VARCHAR(20) NOT NULL DEFAULT 'admin',
  DateCreated VARCHAR(20) NOT NULL DEFAULT '2024-01-01', DateUpdated VARCHAR(20) NOT NULL DEFAULT '2024-01-01', IsNorroBex INT NOT NULL DEFAULT 0, Min_Value INT NOT NULL DEFAULT 0,
  Max_Value INT NOT NULL DEFAULT 0, Calculation_Type VARCHAR(20) NOT NULL DEFAULT 'FIXED', Rate_Type VARCHAR(20) NOT NULL DEFAULT 'AMOUNT');
INSERT IGNORE INTO vas (Id, Shipment_Type_Id, Vas_Type, Title, Vas_Code, LocalVas, SameZoneVas, DifferentZoneVas, IsNorroBex) VALUES
  (1, 17, 'FRAGILE', 'Fragile handling', 'FRG', 50, 75, 100, 0), (2, 17, 'HOLIDAY DELIVERY', 'Holiday delivery', 'HLD', 200, 300, 400, 0),
  (17, 17, 'NORROBEX', 'SAME DAY DELIVERY', 'GSSD', 300, 0, 0, 1),
  (19, 17, 'NORROBEX', 'SUNDAY/HOLIDAY DELIVERY', 'GSHD', 250, 250, 250, 1), (21, 17, 'NORROBEX', 'GREETING CARD', 'GGC', 150, 150, 150, 1);

CREATE TABLE IF NOT EXISTS fuel_surcharge (fid INT PRIMARY KEY, frate FLOAT NOT NULL, updated_date VARCHAR(20) NOT NULL, updated_by VARCHAR(20) NOT NULL);
INSERT IGNORE INTO fuel_surcharge VALUES (1, 22.5, '2025-01-01', 'admin');
CREATE TABLE IF NOT EXISTS int_osa (type_id INT PRIMARY KEY, type_name VARCHAR(40) NOT NULL, type_rate_kg FLOAT NOT NULL, type_minimum_rate FLOAT NOT NULL, updated_date VARCHAR(20) NOT NULL, updated_by VARCHAR(20) NOT NULL);
INSERT IGNORE INTO int_osa VALUES (1, 'REMOTE AREA', 150, 2500, '2025-01-01', 'admin');

CREATE TABLE IF NOT EXISTS mtd_slot (Id INT PRIMARY KEY, Delivery_Date VARCHAR(20) NOT NULL, Delivery_Time VARCHAR(20) NOT NULL, Mtd_Type VARCHAR(20) NOT NULL, Mtd_Code VARCHAR(10) NOT NULL,
  Mtd_Date VARCHAR(20) NOT NULL, Mtd_Days VARCHAR(5) NOT NULL, Is_Deleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO mtd_slot VALUES (1, 'NEXT DAY', '10:30', 'BEFORE', 'MTD1030', '', '1', 0, 1), (2, 'NEXT DAY', '12:00', 'NORROBEX', 'MTD1200', '', '1', 0, 1);
CREATE TABLE IF NOT EXISTS mtd_rate (Id INT PRIMARY KEY, Rate_Type VARCHAR(20) NOT NULL, Min_Value INT NOT NULL, Max_Value INT NOT NULL, Local_Rate INT NOT NULL, Same_Zone_Rate INT NOT NULL,
  Diff_Zone_Rate INT NOT NULL, AddKg_Rate INT NOT NULL, Calculation_Type VARCHAR(20) NOT NULL, Vas_Type VARCHAR(20) NOT NULL, Is_Deleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO mtd_rate VALUES (1, 'MTD1030', 0, 500, 300, 400, 500, 100, 'FIXED', 'MTD', 0, 1), (2, 'MTD1200', 0, 500, 200, 300, 400, 80, 'FIXED', 'MTD', 0, 1);
CREATE TABLE IF NOT EXISTS mtd_city (Country_Id INT NOT NULL DEFAULT 1, Origin_Id INT NOT NULL, Dest_Id INT NOT NULL, Mtd_Time_Id INT NOT NULL, Mtd_Days INT NOT NULL,
  Is_Deleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1, NorroBex TINYINT NOT NULL DEFAULT 0, PRIMARY KEY (Origin_Id, Dest_Id, Mtd_Time_Id, NorroBex));
INSERT IGNORE INTO mtd_city VALUES (1, 1, 1, 1, 1, 0, 1, 0), (1, 1, 2, 2, 1, 0, 1, 0), (1, 1, 3, 2, 1, 0, 1, 0), (1, 2, 1, 2, 1, 0, 1, 0), (1, 0, 1, 1, 1, 0, 1, 1), (1, 0, 2, 2, 1, 0, 1, 1);
CREATE TABLE IF NOT EXISTS mtd_refund (CN_Number VARCHAR(12) PRIMARY KEY, Mtd_Id INT NOT NULL, Mtd_Code VARCHAR(10) NOT NULL, Mtd_Date VARCHAR(20) NOT NULL, Mtd_Amount DOUBLE NOT NULL,
  Create_Date VARCHAR(20) NOT NULL, Create_Time VARCHAR(10) NOT NULL, Expire_Date VARCHAR(20) NOT NULL, Expire_Time VARCHAR(10) NOT NULL, Is_Paid INT NOT NULL DEFAULT 0,
  Payee_Name VARCHAR(60) NOT NULL, Payee_Cnic VARCHAR(15) NOT NULL, Payee_Mobile VARCHAR(15) NOT NULL, Express_Id INT NOT NULL, Express_Name VARCHAR(60) NOT NULL,
  Location_Id INT NOT NULL, Location_Name VARCHAR(60) NOT NULL, City_Id INT NOT NULL, Otp_Code VARCHAR(100) NOT NULL, Refund_Date VARCHAR(20) NOT NULL DEFAULT '',
  Refund_By VARCHAR(20) NOT NULL DEFAULT '', Is_Approved INT NOT NULL DEFAULT 1, Is_Deleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1);
-- Otp_Code is served exactly as stored; the program passes it through its own Cryptography.Decrypt, so it is
-- stored encrypted: base64 of triple-DES ECB under MD5 of the OtpKey setting (empty here) - the codes are 482915 and 731664.
REPLACE INTO mtd_refund VALUES ('11000000001', 1, 'MTD1030', '2025-01-10', 300, '2025-01-11', '10:00', '2030-12-31', '23:59', 0, 'Sample Payee', '4210100000001',
  '03000000001', 101, 'KHI Express Centre', 1, 'KARACHI', 1, 'krpHMLb9NCU=', '', '', 1, 0, 1),
  ('11000000002', 1, 'MTD1030', '2025-01-02', 250, '2025-01-03', '10:00', '2025-01-05', '23:59', 0, 'Sample Payee', '4210100000001',
  '03000000001', 101, 'KHI Express Centre', 1, 'KARACHI', 1, 'cCP1QmzpnlE=', '', '', 1, 0, 1);

CREATE TABLE IF NOT EXISTS nts (Nts_Id INT PRIMARY KEY, Nts_Code VARCHAR(10) NOT NULL, Nts_Name VARCHAR(60) NOT NULL, Nts_Address VARCHAR(100) NOT NULL, Nts_Mobile VARCHAR(15) NOT NULL,
  Nts_Phone VARCHAR(15) NOT NULL, Nts_Cnic VARCHAR(15) NOT NULL, Nts_Ntn VARCHAR(15) NOT NULL, Nts_Email VARCHAR(60) NOT NULL, Nts_City VARCHAR(30) NOT NULL, Lut DOUBLE NOT NULL DEFAULT 1, Is_Deleted INT NOT NULL DEFAULT 0);
INSERT IGNORE INTO nts VALUES (1, 'NTS01', 'Sample Testing Service', 'Main Road', '03000000002', '0210000000', '4210100000002', '1234567', 'nts@example.invalid', '1', 1, 0);

CREATE TABLE IF NOT EXISTS discount (Id INT PRIMARY KEY, CN_Number VARCHAR(12) NOT NULL DEFAULT '', Discount_Id INT NOT NULL, Client_Id VARCHAR(10) NOT NULL DEFAULT '999999', Shipment_Type_Id INT NOT NULL,
  Weight_Range_Id INT NOT NULL, Min_Weight INT NOT NULL, Max_Weight INT NOT NULL, Discount_Code VARCHAR(20) NOT NULL, Discount_Title VARCHAR(60) NOT NULL, Discount_Detail VARCHAR(100) NOT NULL DEFAULT '',
  Min_Value VARCHAR(10) NOT NULL DEFAULT '0', Max_Value VARCHAR(10) NOT NULL DEFAULT '0', Cupon_No VARCHAR(20) NOT NULL DEFAULT '', Discount_Type VARCHAR(20) NOT NULL, Discount_Calculation VARCHAR(20) NOT NULL,
  Discount_Local INT NOT NULL, Discount_Same_Zone INT NOT NULL, Discount_Diff_Zone INT NOT NULL, Effect_From VARCHAR(20) NOT NULL, Effect_To VARCHAR(20) NOT NULL, Expiry_Date VARCHAR(20) NOT NULL,
  Region VARCHAR(20) NOT NULL DEFAULT 'ALL', City_Id INT NOT NULL DEFAULT 0, Trans_Id INT NOT NULL DEFAULT 0, Sync INT NOT NULL DEFAULT 1, Lut BIGINT NOT NULL DEFAULT 1,
  Discount_Amount DOUBLE NOT NULL DEFAULT 0, Discounted_Net_Amount DOUBLE NOT NULL DEFAULT 0, Is_Deleted INT NOT NULL DEFAULT 0, Min_Kg INT NOT NULL DEFAULT 0, Is_AddKg INT NOT NULL DEFAULT 0,
  Activity VARCHAR(20) NOT NULL DEFAULT '', Express_Id INT NOT NULL DEFAULT 0, Is_Cod TINYINT NOT NULL DEFAULT 0);
-- Cash discounts of the kinds frmDiscount handles (WEIGHT, CUPON) on OVERLAND 3, which the discount form prices by weight;
-- CP1 is the code of the coupons Download Cupons brings (CP000001...), GOL10 that of the Golootlo coupon service.
INSERT IGNORE INTO discount (Id, Discount_Id, Shipment_Type_Id, Weight_Range_Id, Min_Weight, Max_Weight, Discount_Code, Discount_Title, Discount_Type, Discount_Calculation,
  Discount_Local, Discount_Same_Zone, Discount_Diff_Zone, Effect_From, Effect_To, Expiry_Date, Express_Id, Is_Cod) VALUES
  (1, 1, 3, 31, 0, 1000, 'WT50', 'WEIGHT SAVER', 'AMOUNT', 'WEIGHT', 50, 40, 30, '2024-01-01', '2030-12-31', '2030-12-31', 0, 0),
  (2, 2, 3, 31, 0, 1000, 'CP1', 'CUPON', 'RATE', 'CUPON', 10, 10, 10, '2024-01-01', '2030-12-31', '2030-12-31', 101, 0),
  (4, 4, 3, 31, 0, 1000, 'GOL10', 'GOLOOTLO DISCOUNT', 'RATE', 'CUPON', 10, 10, 10, '2024-01-01', '2030-12-31', '2030-12-31', 0, 0),
  (3, 3, 17, 1, 0, 500, 'COD cash 5%', 'COD cash 5%', 'RATE', 'WEIGHT', 5, 5, 5, '2024-01-01', '2030-12-31', '2030-12-31', 0, 1);
-- The COD discount form (frmCodElroliaCnDiscount) takes a scheme's rows by the title shown as their code; their City_Ids are
-- both the destinations (KARACHI 1, LAHORE 2) and the services (OVERNIGHT 17; 2 is DETAIN's id too) it offers. COD flat 20 takes
-- a flat 20 off a consignment.
INSERT IGNORE INTO discount (Id, Discount_Id, Shipment_Type_Id, Weight_Range_Id, Min_Weight, Max_Weight, Discount_Code, Discount_Title, Discount_Type, Discount_Calculation,
  Discount_Local, Discount_Same_Zone, Discount_Diff_Zone, Effect_From, Effect_To, Expiry_Date, City_Id, Is_Cod) VALUES
  (31, 3, 17, 1, 0, 500, 'COD cash 5%', 'COD cash 5%', 'RATE', 'WEIGHT', 5, 5, 5, '2024-01-01', '2030-12-31', '2030-12-31', 1, 1),
  (32, 3, 2, 1, 0, 500, 'COD cash 5%', 'COD cash 5%', 'RATE', 'WEIGHT', 5, 5, 5, '2024-01-01', '2030-12-31', '2030-12-31', 2, 1),
  (33, 3, 17, 1, 0, 500, 'COD cash 5%', 'COD cash 5%', 'RATE', 'WEIGHT', 5, 5, 5, '2024-01-01', '2030-12-31', '2030-12-31', 17, 1),
  (34, 5, 17, 1, 0, 500, 'COD flat 20', 'COD flat 20', 'AMOUNT', 'WEIGHT', 20, 20, 20, '2024-01-01', '2030-12-31', '2030-12-31', 1, 1),
  (35, 5, 2, 1, 0, 500, 'COD flat 20', 'COD flat 20', 'AMOUNT', 'WEIGHT', 20, 20, 20, '2024-01-01', '2030-12-31', '2030-12-31', 2, 1),
  (36, 5, 17, 1, 0, 500, 'COD flat 20', 'COD flat 20', 'AMOUNT', 'WEIGHT', 20, 20, 20, '2024-01-01', '2030-12-31', '2030-12-31', 17, 1);

CREATE TABLE IF NOT EXISTS discount_credit (Id INT PRIMARY KEY, Country_Id VARCHAR(5) NOT NULL DEFAULT '1', Country_Name VARCHAR(30) NOT NULL DEFAULT 'PAKISTAN', City_Id VARCHAR(5) NOT NULL,
  City_Name VARCHAR(30) NOT NULL, Client_Id VARCHAR(10) NOT NULL, Shipment_Type_Id INT NOT NULL, Weight_Range_Id INT NOT NULL, Min_Weight INT NOT NULL, Max_Weight INT NOT NULL,
  Discount_Code VARCHAR(20) NOT NULL, Discount_Title VARCHAR(60) NOT NULL, Discount_Detail VARCHAR(100) NOT NULL DEFAULT '', Min_Value VARCHAR(10) NOT NULL DEFAULT '0',
  Max_Value VARCHAR(10) NOT NULL DEFAULT '0', Discount_Type VARCHAR(20) NOT NULL, Discount_Calculation VARCHAR(20) NOT NULL, Actual_Rate DOUBLE NOT NULL, Discount_Local DOUBLE NOT NULL,
  Discount_Same_Zone DOUBLE NOT NULL, Discount_Diff_Zone DOUBLE NOT NULL, Effect_From VARCHAR(20) NOT NULL, Effect_To VARCHAR(20) NOT NULL, Expiry_Date VARCHAR(20) NOT NULL,
  Trans_Id INT NOT NULL DEFAULT 0, Sync INT NOT NULL DEFAULT 1, Lut BIGINT NOT NULL DEFAULT 1, Is_Deleted INT NOT NULL DEFAULT 0, Is_AddKg INT NOT NULL DEFAULT 0);
INSERT IGNORE INTO discount_credit VALUES (1, '1', 'PAKISTAN', '1', 'KARACHI', '100001', 17, 1, 0, 500, 'CRD10', 'Credit client 10%', '', '0', '0', 'CREDIT', 'PERCENT', 150, 10, 10, 10,
  '2024-01-01', '2030-12-31', '2030-12-31', 0, 1, 1, 0, 0);

CREATE TABLE IF NOT EXISTS discount_distance (Id INT PRIMARY KEY, Shipment_Type_Id INT NOT NULL, Weight_Range_Id INT NOT NULL, Origin_Zone VARCHAR(10) NOT NULL, Origin_Id VARCHAR(5) NOT NULL,
  Dest_Zone VARCHAR(10) NOT NULL, Dest_Id VARCHAR(5) NOT NULL, Min_Value BIGINT NOT NULL, Max_Value BIGINT NOT NULL, Distance_Type VARCHAR(20) NOT NULL, Actual_Rate VARCHAR(10) NOT NULL,
  Discounted_Rate VARCHAR(10) NOT NULL, Add_Wgt_Slab VARCHAR(10) NOT NULL, Add_Local_Value VARCHAR(10) NOT NULL, Add_Same_Zone_Value VARCHAR(10) NOT NULL, Add_Diff_Zone_Value VARCHAR(10) NOT NULL,
  Is_Deleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO discount_distance VALUES (1, 17, 1, 'S', '1', 'C', '2', 0, 500, 'LONG', '250', '220', '500', '100', '120', '140', 0, 1);

CREATE TABLE IF NOT EXISTS dynamic_tariff (Id INT PRIMARY KEY, ClientId VARCHAR(10) NOT NULL DEFAULT '999999', ShipmentTypeId VARCHAR(5) NOT NULL, DiscountCode VARCHAR(20) NOT NULL,
  DiscountTitle VARCHAR(50) NOT NULL, DiscountDetail VARCHAR(100) NOT NULL DEFAULT '', MinValue VARCHAR(10) NOT NULL DEFAULT '0', `MaxValue` INT NOT NULL DEFAULT 0,
  DiscountType VARCHAR(20) NOT NULL DEFAULT 'DISTANCE', DistanceFrom VARCHAR(10) NOT NULL, DistanceTo VARCHAR(10) NOT NULL, RatingZone VARCHAR(10) NOT NULL DEFAULT '',
  WeightFrom VARCHAR(10) NOT NULL DEFAULT '0', WeightTo VARCHAR(10) NOT NULL DEFAULT '0.5', ExpressId VARCHAR(10) NOT NULL DEFAULT '0', DiscountedRate INT NOT NULL,
  EffectFrom VARCHAR(20) NOT NULL DEFAULT '2024-01-01', EffectTo VARCHAR(20) NOT NULL DEFAULT '2030-12-31', ExpiryDate VARCHAR(20) NOT NULL DEFAULT '2030-12-31',
  CityId INT NOT NULL DEFAULT 1, Lut BIGINT NOT NULL DEFAULT 1, IsDeleted INT NOT NULL DEFAULT 0, DiscountCalculation VARCHAR(20) NOT NULL DEFAULT 'FIXED',
  IsAddKg INT NOT NULL DEFAULT 0, ExpressName VARCHAR(60) NOT NULL DEFAULT '', DistanceSlab VARCHAR(10) NOT NULL);
INSERT IGNORE INTO dynamic_tariff (Id, ShipmentTypeId, DiscountCode, DiscountTitle, DistanceFrom, DistanceTo, ExpressId, DiscountedRate, DistanceSlab) VALUES
  (1, '2', 'DYN-C', 'Dynamic long distance', '501', '3000', '0', 200, 'C'), (2, '3', 'DYN-C', 'Dynamic long distance', '501', '3000', '0', 150, 'C'),
  (3, '2', 'DYN-B', 'Dynamic LHE centre', '51', '500', '102', 120, 'B');
CREATE TABLE IF NOT EXISTS distance_slab (ZoneName VARCHAR(20) NOT NULL, DistanceSlab VARCHAR(10) PRIMARY KEY, min INT NOT NULL, max INT NOT NULL, `range` VARCHAR(10) NOT NULL);
INSERT IGNORE INTO distance_slab VALUES ('LOCAL', 'A', 0, 50, 'A'), ('SAME', 'B', 51, 500, 'B'), ('DIFFERENT', 'C', 501, 3000, 'C');
CREATE TABLE IF NOT EXISTS mtd_commision (Id INT PRIMARY KEY, Product_name VARCHAR(40) NOT NULL, Commision_calculation VARCHAR(20) NOT NULL, Shipment_type_id INT NOT NULL,
  Commision VARCHAR(10) NOT NULL, Min_value INT NOT NULL DEFAULT 0, Max_value INT NOT NULL DEFAULT 0, City_id INT NOT NULL DEFAULT 0, Is_deleted INT NOT NULL DEFAULT 0,
  Is_addkg INT NOT NULL DEFAULT 0, Is_cod INT NOT NULL DEFAULT 0, Shipment_type VARCHAR(40) NOT NULL, Is_international INT NOT NULL DEFAULT 0, Is_attest INT NOT NULL DEFAULT 0);
INSERT IGNORE INTO mtd_commision (Id, Product_name, Commision_calculation, Shipment_type_id, Commision, City_id, Shipment_type) VALUES
  (1, 'OVERNIGHT', 'PERCENTAGE', 17, '5', 0, 'OVERNIGHT'), (2, 'OVERLAND', 'FIXED', 3, '10', 1, 'OVERLAND'), (3, 'DETAIN', 'FIXED', 2, '8', 2, 'DETAIN');
CREATE TABLE IF NOT EXISTS apostille_country (id INT PRIMARY KEY, country_name VARCHAR(60) NOT NULL);
INSERT IGNORE INTO apostille_country VALUES (1, 'UNITED KINGDOM'), (2, 'UNITED STATES'), (3, 'GERMANY');

CREATE TABLE IF NOT EXISTS discount_cupon (Cupon_No VARCHAR(20) PRIMARY KEY, Cupon_Code VARCHAR(20) NOT NULL, Cupon_Type VARCHAR(20) NOT NULL, Is_RMS INT NOT NULL DEFAULT 1, Is_Used INT NOT NULL DEFAULT 0);
INSERT IGNORE INTO discount_cupon VALUES ('GL0001', 'GOL10', 'GOLOOTLO', 1, 0), ('GL0002', 'GOL10', 'GOLOOTLO', 1, 1);

CREATE TABLE IF NOT EXISTS norrobex_category (Id INT PRIMARY KEY, Name VARCHAR(40) NOT NULL, IsActive TINYINT NOT NULL DEFAULT 1, LUT BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO norrobex_category VALUES (1, 'CAKES', 1, 1), (2, 'FLOWERS', 1, 1);
CREATE TABLE IF NOT EXISTS norrobex_product (VariantId BIGINT PRIMARY KEY, CategoryId INT NOT NULL, CategoryName VARCHAR(40) NOT NULL, GW_City_Id VARCHAR(5) NOT NULL, CountryId INT NOT NULL DEFAULT 1,
  CityName VARCHAR(30) NOT NULL, Vendor VARCHAR(40) NOT NULL, Product_Category_Mapping INT NOT NULL DEFAULT 0, Sku VARCHAR(20) NOT NULL, ProductId BIGINT NOT NULL, ProductName VARCHAR(60) NOT NULL,
  ProductFullName VARCHAR(100) NOT NULL, DisplayOrder INT NOT NULL DEFAULT 0, Price DOUBLE NOT NULL, Weight DOUBLE NOT NULL, Grams INT NOT NULL, Length DOUBLE NOT NULL DEFAULT 0,
  Height DOUBLE NOT NULL DEFAULT 0, ProductMinDeliveryDays INT NOT NULL DEFAULT 1, UnitPrice DOUBLE NOT NULL, ProdQty DOUBLE NOT NULL DEFAULT 1, ProductNetAmount DOUBLE NOT NULL DEFAULT 0,
  ProductGstAmount DOUBLE NOT NULL DEFAULT 0, ProductServiceNetAmount DOUBLE NOT NULL DEFAULT 0, ProductServiceGstAmount DOUBLE NOT NULL DEFAULT 0, GrossAmount DOUBLE NOT NULL DEFAULT 0,
  Delivery_Date VARCHAR(20) NOT NULL DEFAULT '', CN_Number VARCHAR(12) NOT NULL DEFAULT '', Express_Id INT NOT NULL DEFAULT 0, LUT BIGINT NOT NULL DEFAULT 1, Activity VARCHAR(10) NOT NULL DEFAULT '');
INSERT IGNORE INTO norrobex_product (VariantId, CategoryId, CategoryName, GW_City_Id, CityName, Vendor, Sku, ProductId, ProductName, ProductFullName, Price, Weight, Grams, UnitPrice) VALUES
  (9001, 1, 'CAKES', '1', 'KARACHI', 'Sample Bakers', 'CK-1', 901, 'Chocolate Cake', 'Chocolate Cake 2 lb', 2500, 1, 1000, 2500),
  (9002, 2, 'FLOWERS', '1', 'KARACHI', 'Sample Florist', 'FL-1', 902, 'Rose Bouquet', 'Rose Bouquet 12 stems', 1800, 0.5, 500, 1800),
  (9003, 1, 'CAKES', '2', 'LAHORE', 'Sample Bakers', 'CK-1', 901, 'Chocolate Cake', 'Chocolate Cake 2 lb', 2500, 1, 1000, 2500);

CREATE TABLE IF NOT EXISTS noncore_vendor (Vendor_Id INT PRIMARY KEY, Vendor_Name VARCHAR(60) NOT NULL, Vendor_City_Id VARCHAR(5) NOT NULL, Is_Deleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1,
  Vendor_Code VARCHAR(10) NOT NULL, Vendor_Address VARCHAR(100) NOT NULL, Vendor_Mobile VARCHAR(15) NOT NULL, Vendor_Phone VARCHAR(15) NOT NULL, Billing_City_Id VARCHAR(5) NOT NULL,
  Industry_Type VARCHAR(20) NOT NULL, Booking_Type VARCHAR(20) NOT NULL);
INSERT IGNORE INTO noncore_vendor VALUES (1, 'Sample Attestation Office', '1', 0, 1, 'ATT', 'Civic Centre', '03000000003', '0210000001', '1', 'GOVERNMENT', 'ATTESTATION'),
  (2, 'Sample Utility Company', '1', 0, 1, 'UTL', 'Power House', '03000000004', '0210000002', '1', 'UTILITY', 'NONCORE');
CREATE TABLE IF NOT EXISTS noncore_product (Product_Id INT PRIMARY KEY, Vendor_Id INT NOT NULL, Vendor_Name VARCHAR(60) NOT NULL, Product_Code VARCHAR(10) NOT NULL, Product_Name VARCHAR(60) NOT NULL,
  Booking_Type VARCHAR(20) NOT NULL, Unit_Price DOUBLE NOT NULL, Is_Price_Edit INT NOT NULL DEFAULT 0, Is_Cheque_Allowed INT NOT NULL DEFAULT 0, Tax_Rate1 DOUBLE NOT NULL DEFAULT 0,
  Tax_Rate2 DOUBLE NOT NULL DEFAULT 0, Tax_Rate3 DOUBLE NOT NULL DEFAULT 0, Leopard_Share_Type VARCHAR(10) NOT NULL DEFAULT 'PERCENT', Leopard_Share_Rate DOUBLE NOT NULL DEFAULT 0,
  Staff_Incentive DOUBLE NOT NULL DEFAULT 0, NC_Type VARCHAR(20) NOT NULL, Start_Date VARCHAR(20) NOT NULL DEFAULT '2024-01-01', End_Date VARCHAR(20) NOT NULL DEFAULT '2030-12-31',
  Is_Deleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO noncore_product (Product_Id, Vendor_Id, Vendor_Name, Product_Code, Product_Name, Booking_Type, Unit_Price, Tax_Rate1, Leopard_Share_Rate, NC_Type) VALUES
  (1, 1, 'Sample Attestation Office', 'DEG', 'Degree Attestation Forward', 'ATTEST', 1500, 13, 20, 'ATTEST'),
  (2, 2, 'Sample Utility Company', 'BILL', 'Bill Collection', 'NONCORE', 100, 0, 1, 'NONCORE');
CREATE TABLE IF NOT EXISTS noncore_doc (Doc_Id INT NOT NULL, Prod_Id INT NOT NULL DEFAULT 0, Doc_Name VARCHAR(60) NOT NULL, Lut BIGINT NOT NULL DEFAULT 1, Is_Required INT NOT NULL DEFAULT 1,
  PRIMARY KEY (Doc_Id, Prod_Id));
INSERT IGNORE INTO noncore_doc VALUES (1, 0, 'DEGREE', 1, 1), (2, 0, 'TRANSCRIPT', 1, 0), (3, 0, 'CNIC COPY', 1, 1), (1, 1, 'DEGREE', 1, 1), (2, 1, 'TRANSCRIPT', 1, 0), (3, 1, 'CNIC COPY', 1, 1);
CREATE TABLE IF NOT EXISTS noncore_rate (NC_Rate_Id INT PRIMARY KEY, Vendor_Id INT NOT NULL, Vendor_Name INT NOT NULL DEFAULT 0, Product_Id INT NOT NULL, Product_Name VARCHAR(60) NOT NULL,
  Local_Rate INT NOT NULL, Same_Zone_Rate INT NOT NULL, Diff_Zone_Rate INT NOT NULL, Calculation_Type VARCHAR(20) NOT NULL, Is_Two_Way INT NOT NULL DEFAULT 0, Shipment_Type_Id INT NOT NULL,
  Weight_Range_Id INT NOT NULL, Min_Value INT NOT NULL, Max_Value DOUBLE NOT NULL, Is_AddKg INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1, City_Id INT NOT NULL);
-- Shipment_Type_Id: OVERLAND 3, a service central shipment_type holds, the cash client has a rate card for and the attestation form offers (codes 1-5, 8)
INSERT IGNORE INTO noncore_rate VALUES (1, 1, 0, 1, 'Degree Attestation Forward', 300, 400, 500, 'FIXED', 1, 3, 1, 0, 500, 0, 1, 1);

CREATE TABLE IF NOT EXISTS cod_bank (bank_id VARCHAR(5) PRIMARY KEY, bank_name_eng VARCHAR(60) NOT NULL);
INSERT IGNORE INTO cod_bank VALUES ('1', 'First Sample Bank'), ('2', 'Second Sample Bank');
CREATE TABLE IF NOT EXISTS cod_city (id VARCHAR(5) PRIMARY KEY, name VARCHAR(40) NOT NULL, shipment_type VARCHAR(200) NOT NULL, shipment_title VARCHAR(40) NOT NULL, shipment_id INT NOT NULL,
  allow_as_origin TINYINT NOT NULL, is_origin_allowed VARCHAR(1) NOT NULL, is_destination_allowed VARCHAR(1) NOT NULL, allow_as_destination TINYINT NOT NULL);
INSERT IGNORE INTO cod_city VALUES ('1', 'KARACHI', '["OVERNIGHT","DETAIN"]', 'OVERNIGHT', 17, 1, '1', '1', 1), ('2', 'LAHORE', '["OVERNIGHT","DETAIN"]', 'OVERNIGHT', 17, 1, '1', '1', 1),
  ('3', 'ISLAMABAD', '["OVERNIGHT"]', 'OVERNIGHT', 17, 0, '0', '1', 1);
CREATE TABLE IF NOT EXISTS cod_shipper (shipment_id VARCHAR(10) PRIMARY KEY, shipment_name_eng VARCHAR(60) NOT NULL, shipment_contact_person VARCHAR(60), shipment_email VARCHAR(60) NOT NULL,
  shipment_phone VARCHAR(15) NOT NULL, shipment_address VARCHAR(100) NOT NULL, shipper_city_id VARCHAR(5) NOT NULL, bank_id VARCHAR(5) NOT NULL, bank_name_eng VARCHAR(60) NOT NULL,
  bank_account_no VARCHAR(30) NOT NULL, bank_account_title VARCHAR(60) NOT NULL, bank_branch VARCHAR(30) NOT NULL, bank_account_iban_no VARCHAR(34) NOT NULL, is_settlement VARCHAR(1) NOT NULL,
  cnic VARCHAR(15) NOT NULL, return_address VARCHAR(100) NOT NULL, KEY (shipment_phone));
INSERT IGNORE INTO cod_shipper VALUES ('70001', 'Sample Online Store', 'Store Owner', 'store@example.invalid', '03001234567', 'Shop 1, Market Road', '1', '1', 'First Sample Bank',
  '0001000100010001', 'Sample Online Store', 'Main', 'PK00FSB0000001000100010001', '1', '4210100000005', 'Shop 1, Market Road');
INSERT IGNORE INTO cod_shipper VALUES ('70002', 'Sample Corner Shop', NULL, 'corner@example.invalid', '03001234568', 'Shop 2, Market Road', '1', '1', 'First Sample Bank',
  '0001000100010002', 'Sample Corner Shop', 'Main', 'PK00FSB0000001000100010002', '1', '4210100000006', 'Shop 2, Market Road');
CREATE TABLE IF NOT EXISTS cod_return_client (Client_Id BIGINT PRIMARY KEY, Client_Name VARCHAR(60) NOT NULL, company_id BIGINT NOT NULL, brand_name VARCHAR(60) NOT NULL, Is_Deleted INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL DEFAULT 1);
INSERT IGNORE INTO cod_return_client VALUES (70001, 'Sample Online Store', 7, 'SampleStore', 0, 1);
CREATE TABLE IF NOT EXISTS dropoff_cn_range (App VARCHAR(20) NOT NULL, Start_CN VARCHAR(12) NOT NULL, End_CN VARCHAR(12) NOT NULL, PRIMARY KEY (App, Start_CN));
INSERT IGNORE INTO dropoff_cn_range VALUES ('DROPOFF', '60100000001', '60199999999'), ('RETURN', '60200000001', '60299999999');

CREATE TABLE IF NOT EXISTS courier (COUR_ID INT PRIMARY KEY, COUR_NAME VARCHAR(60) NOT NULL, LAST_UPDATED VARCHAR(20) NOT NULL DEFAULT '2025-01-01', STATION_ID INT NOT NULL);
INSERT IGNORE INTO courier VALUES (501, 'Courier Ali', '2025-01-01', 1), (502, 'Courier Bilal', '2025-01-01', 1), (601, 'Courier Danish', '2025-01-01', 2);
CREATE TABLE IF NOT EXISTS compaign (COMPAIN_ID INT PRIMARY KEY, COUR_ID INT NOT NULL, COMPAIN_CODE VARCHAR(20) NOT NULL, TITLE VARCHAR(60) NOT NULL, EXPIRY_DATE VARCHAR(20) NOT NULL,
  DISCOUNT DOUBLE NOT NULL, PRODUCT_ID INT NOT NULL, ISACTIVE TINYINT NOT NULL DEFAULT 1, CREATED_DATE VARCHAR(20) NOT NULL DEFAULT '2025-01-01', CREATED_BY INT NOT NULL DEFAULT 1);
INSERT IGNORE INTO compaign VALUES (1, 501, 'SPRING10', 'Spring campaign', '2030-12-31', 10, 1, 1, '2025-01-01', 1), (2, 501, 'OLD5', 'Old campaign', '2020-12-31', 5, 1, 1, '2020-01-01', 1);

CREATE TABLE IF NOT EXISTS tracking_event (id INT AUTO_INCREMENT PRIMARY KEY, CN_Number VARCHAR(12) NOT NULL, City_Name VARCHAR(30) NOT NULL, Arrival_Date VARCHAR(20) NOT NULL,
  Status VARCHAR(20) NOT NULL, Status_Detail VARCHAR(100) NOT NULL, Cour_Code VARCHAR(10) NOT NULL DEFAULT '', Cour_Name VARCHAR(40) NOT NULL DEFAULT '', Van_No VARCHAR(10) NOT NULL DEFAULT '',
  Van_Name VARCHAR(30) NOT NULL DEFAULT '', Van_Courier VARCHAR(40) NOT NULL DEFAULT '', MBag_No VARCHAR(12) NOT NULL DEFAULT '', PBag_No VARCHAR(12) NOT NULL DEFAULT '',
  Remarks VARCHAR(100) NOT NULL DEFAULT '', BH_Remarks VARCHAR(100) NOT NULL DEFAULT '', Receiver_Name VARCHAR(40) NOT NULL DEFAULT '', Relation VARCHAR(20) NOT NULL DEFAULT '',
  Reason VARCHAR(40) NOT NULL DEFAULT '', Pcs VARCHAR(5) NOT NULL DEFAULT '1', Weight VARCHAR(10) NOT NULL DEFAULT '', KEY (CN_Number));
INSERT IGNORE INTO tracking_event (id, CN_Number, City_Name, Arrival_Date, Status, Status_Detail, Van_Courier, MBag_No, Weight, Remarks, Receiver_Name) VALUES
  (1, '11000000001', 'KARACHI', '10-01-2025 10:15', 'BK', 'Shipment booked', '', '', '0.5', '', ''),
  (2, '11000000001', 'KARACHI', '10-01-2025 21:40', 'DP', 'Dispatched to LAHORE', 'VAN-12', 'MB000123', '0.5', '', ''),
  (3, '11000000001', 'LAHORE', '11-01-2025 09:05', 'AR', 'Arrived at destination', 'Courier Danish', 'MB000123', '0.5', '', ''),
  (4, '11000000001', 'LAHORE', '11-01-2025 15:30', 'DV', 'Delivered', 'Courier Danish', '', '0.5', 'Received in good condition', 'Sample Receiver');

-- Stores of booking and manual booking uploads (the server makes the other ul_* tables the same way on first use);
-- trackops also shows every uploaded booking of both kinds as a "booked" event.
CREATE TABLE IF NOT EXISTS ul_booking (id BIGINT AUTO_INCREMENT PRIMARY KEY, k VARCHAR(64) NULL, h CHAR(40) NOT NULL UNIQUE, body LONGTEXT NOT NULL, received DATETIME NOT NULL, KEY(k));
CREATE TABLE IF NOT EXISTS ul_manual_booking (id BIGINT AUTO_INCREMENT PRIMARY KEY, k VARCHAR(64) NULL, h CHAR(40) NOT NULL UNIQUE, body LONGTEXT NOT NULL, received DATETIME NOT NULL, KEY(k));
CREATE OR REPLACE VIEW tracker AS
  SELECT CN_Number, City_Name, Arrival_Date, Status, Status_Detail, Cour_Code, Cour_Name, Van_No, Van_Name, Van_Courier, MBag_No, PBag_No, Remarks, BH_Remarks,
    Receiver_Name, Relation, Reason, Pcs, Weight, '' Latitude, '' Longitude, '' Sig_Url, '' Activity, '' Message, id ord, '2000-01-01' at_time FROM tracking_event
  UNION ALL
  SELECT b.k, COALESCE(JSON_VALUE(b.body, '$.Origin'), ''), DATE_FORMAT(b.received, '%d-%m-%Y %H:%i'), 'BK', CONCAT('Shipment booked for ', COALESCE(JSON_VALUE(b.body, '$.Destination'), '')),
    '', '', '', '', '', '', '', COALESCE(JSON_VALUE(b.body, '$.Remarks'), ''), '', '', '', '', COALESCE(JSON_VALUE(b.body, '$.PCS'), '1'), COALESCE(JSON_VALUE(b.body, '$.Weight'), ''),
    '', '', '', '', '', 0, b.received FROM (SELECT k, body, received FROM ul_booking UNION ALL SELECT k, body, received FROM ul_manual_booking) b;

-- Distance tariff (RMSSyncReferenceCommonTable): rows by table name, all values text as in Datum.
CREATE TABLE IF NOT EXISTS distance_tariff (TableName VARCHAR(40) NOT NULL, Id VARCHAR(10) NOT NULL, orgn_city_id VARCHAR(5) NOT NULL, orgn_city_Code VARCHAR(5) NOT NULL DEFAULT '',
  dstn_city_id VARCHAR(5) NOT NULL DEFAULT '', dstn_City_Code VARCHAR(5) NOT NULL DEFAULT '', Provience VARCHAR(20) NOT NULL DEFAULT '', Zone VARCHAR(10) NOT NULL DEFAULT '',
  ZoneName VARCHAR(20) NOT NULL DEFAULT '', OLEZone VARCHAR(10) NOT NULL DEFAULT '', lat VARCHAR(12) NOT NULL DEFAULT '', longitude VARCHAR(12) NOT NULL DEFAULT '',
  distance_slab VARCHAR(10) NOT NULL DEFAULT '', distance VARCHAR(10) NOT NULL DEFAULT '', product_code VARCHAR(10) NOT NULL DEFAULT '', service_code VARCHAR(10) NOT NULL DEFAULT '',
  rating_zone VARCHAR(10) NOT NULL DEFAULT '', rating_zone_prov VARCHAR(10) NOT NULL DEFAULT '', created_by VARCHAR(10) NOT NULL DEFAULT '1', updated_by VARCHAR(10) NOT NULL DEFAULT '1',
  date_created VARCHAR(20) NOT NULL DEFAULT '2025-01-01', date_modified VARCHAR(20) NOT NULL DEFAULT '2025-01-01', is_delete VARCHAR(1) NOT NULL DEFAULT '0',
  Division_code VARCHAR(10) NOT NULL DEFAULT '', service_category_code VARCHAR(10) NOT NULL DEFAULT '', Payment_Type VARCHAR(10) NOT NULL DEFAULT '', Zone_Name VARCHAR(20) NOT NULL DEFAULT '',
  weight_type VARCHAR(10) NOT NULL DEFAULT '', from_weight VARCHAR(10) NOT NULL DEFAULT '', to_weight VARCHAR(10) NOT NULL DEFAULT '', tarrif_rate VARCHAR(10) NOT NULL DEFAULT '',
  add_weight VARCHAR(10) NOT NULL DEFAULT '', add_charges VARCHAR(10) NOT NULL DEFAULT '', Other_charges VARCHAR(10) NOT NULL DEFAULT '0', calculation_type VARCHAR(10) NOT NULL DEFAULT '',
  Currency VARCHAR(5) NOT NULL DEFAULT 'PKR', is_GSTInclusive VARCHAR(1) NOT NULL DEFAULT '0', VendorID VARCHAR(10) NOT NULL DEFAULT '0', System_DateTime VARCHAR(20) NOT NULL DEFAULT '2025-01-01',
  Service_Category VARCHAR(10) NOT NULL DEFAULT '', Shipment_Code_id VARCHAR(5) NOT NULL DEFAULT '', PaymentType VARCHAR(10) NOT NULL DEFAULT '', new_zone VARCHAR(10) NOT NULL DEFAULT '',
  type VARCHAR(10) NOT NULL DEFAULT '', PRIMARY KEY (TableName, Id));
-- Values fit the local distance_tariff_* columns (created_by, VendorID INT; charges NUMERIC). KARACHI's zones to the three
-- cities for product G / service O; rates by service category (OVN: OVERNIGHT and the boxes, DET: DETAIN) and rating zone,
-- slabs in kg; the junction names the shipment types of each category.
INSERT IGNORE INTO distance_tariff (TableName, Id, orgn_city_id, orgn_city_Code, dstn_city_id, dstn_City_Code, Zone, ZoneName, distance_slab, distance, product_code, service_code, rating_zone) VALUES
  ('lss_ref_zone_matrix', '1', '1', 'KH', '1', 'KH', 'L', 'LOCAL', 'A', '0', 'G', 'O', 'LOCAL'), ('lss_ref_zone_matrix', '2', '1', 'KH', '2', 'LH', 'D', 'DIFFERENT', 'C', '1210', 'G', 'O', 'DIFFERENT'),
  ('lss_ref_zone_matrix', '3', '1', 'KH', '3', 'IS', 'D', 'DIFFERENT', 'C', '1410', 'G', 'O', 'DIFFERENT');
INSERT IGNORE INTO distance_tariff (TableName, Id, orgn_city_id, Division_code, product_code, service_code, service_category_code, rating_zone, weight_type, from_weight, to_weight, tarrif_rate, add_weight, add_charges, calculation_type) VALUES
  ('lss_ref_rate_matrix', '1', '1', 'DOM', 'G', 'O', 'OVN', 'LOCAL', 'KG', '0', '0.5', '150', '0.5', '100', 'SLAB'), ('lss_ref_rate_matrix', '2', '1', 'DOM', 'G', 'O', 'OVN', 'LOCAL', 'KG', '0.501', '100', '220', '0.5', '100', 'SLAB'),
  ('lss_ref_rate_matrix', '3', '1', 'DOM', 'G', 'O', 'OVN', 'DIFFERENT', 'KG', '0', '0.5', '250', '0.5', '150', 'SLAB'), ('lss_ref_rate_matrix', '4', '1', 'DOM', 'G', 'O', 'OVN', 'DIFFERENT', 'KG', '0.501', '100', '340', '0.5', '150', 'SLAB'),
  ('lss_ref_rate_matrix', '5', '1', 'DOM', 'G', 'O', 'DET', 'LOCAL', 'KG', '0', '100', '400', '1', '50', 'SLAB'), ('lss_ref_rate_matrix', '6', '1', 'DOM', 'G', 'O', 'DET', 'DIFFERENT', 'KG', '0', '100', '600', '1', '80', 'SLAB');
INSERT IGNORE INTO distance_tariff (TableName, Id, orgn_city_id, Division_code, product_code, service_code, Service_Category, Shipment_Code_id) VALUES
  ('lss_ref_junction_matrix', '1', '1', 'DOM', 'G', 'O', 'OVN', '17'), ('lss_ref_junction_matrix', '2', '1', 'DOM', 'G', 'O', 'DET', '2'),
  ('lss_ref_junction_matrix', '3', '1', 'DOM', 'G', 'O', 'OVN', '21'), ('lss_ref_junction_matrix', '4', '1', 'DOM', 'G', 'O', 'OVN', '22'),
  ('lss_ref_junction_matrix', '5', '1', 'DOM', 'G', 'O', 'OVN', '23'), ('lss_ref_junction_matrix', '6', '1', 'DOM', 'G', 'O', 'OVN', '24'),
  ('lss_ref_junction_matrix', '7', '1', 'DOM', 'G', 'O', 'OVN', '25'), ('lss_ref_junction_matrix', '8', '1', 'DOM', 'G', 'O', 'OVN', '32');

-- Bills the 1Link wrapper (/api/1LinkWrapper/BillInquiry, BillPayment) answers for; status U unpaid, P paid; due date yyyyMMdd.
CREATE TABLE IF NOT EXISTS onelink_bill (company_code VARCHAR(20) NOT NULL, consumer_no VARCHAR(30) NOT NULL, customer_name VARCHAR(60) NOT NULL, bill_status VARCHAR(2) NOT NULL,
  billing_month VARCHAR(6) NOT NULL, due_date VARCHAR(8) NOT NULL, amount_within VARCHAR(12) NOT NULL, amount_after VARCHAR(12) NOT NULL, PRIMARY KEY (company_code, consumer_no));
REPLACE INTO onelink_bill VALUES ('SEC', '0400012345678', 'SAMPLE CONSUMER ONE', 'U', '202612', '20301231', '2450', '2695'),
  ('SEC', '0400099999999', 'SAMPLE CONSUMER TWO', 'P', '202612', '20301231', '1800', '1980'),
  ('SGC', '7700012345', 'SAMPLE GAS CONSUMER', 'U', '202612', '20250115', '900', '990'),
  ('HKNET', '5550001111', 'SAMPLE INTERNET USER', 'U', '202612', '20301231', '3000', '3200'),
  ('HKNET', '5550002222', 'SECOND INTERNET USER', 'U', '202612', '20301231', '1500', '1650');
INSERT IGNORE INTO series VALUES ('onelink', 100000);
