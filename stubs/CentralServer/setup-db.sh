#!/bin/sh
# Creates the central databases of the CentralServer stand-in on a running MariaDB (stubs/mariadb.sh):
#  - central: what the web-service stand-in serves and stores (central.sql); account central/central
#  - the central MySQL databases the program reaches directly (elrolia, elrolia_int, elrolia_billing,
#    elrolia_ref) with the accounts its connection strings name: root with the passwords
#    YOUR_DB_PASSWORD and YOUR_PASSWORD, both accepted for root@127.0.0.1 next to the empty password
#    stubs/mariadb.sh gives it (MySql.Data 6.9 manages the first two only), and root / <db-password>
#    (DollarRateHelper) as root@::1, since services.sh maps billing-db.example to ::1.
#    GlobalVariables.TeldefenServerconnString should use root / YOUR_DB_PASSWORD.
# The host names db.example, db.courier.example, dbserver.example must resolve to 127.0.0.1 and
# billing-db.example to ::1 (/etc/hosts) and MariaDB must listen on 3306 there, since the code names no port.
# Env: DB_SOCKET (preferred) or DB_HOST (127.0.0.1) + DB_PORT (3306); DB_USER (root), DB_PASSWORD ('').
set -e
cd "$(dirname "$0")"
if [ -n "$DB_SOCKET" ]; then CONN="--socket=$DB_SOCKET"; else CONN="-h${DB_HOST:-127.0.0.1} -P${DB_PORT:-3306}"; fi
SQL="mariadb --no-defaults $CONN -u${DB_USER:-root} --password=${DB_PASSWORD:-}"
$SQL < central.sql
$SQL <<'EOF'
CREATE USER IF NOT EXISTS 'central'@'127.0.0.1' IDENTIFIED BY 'central';
CREATE USER IF NOT EXISTS 'central'@'localhost' IDENTIFIED BY 'central';
GRANT ALL ON central.* TO 'central'@'127.0.0.1';
GRANT ALL ON central.* TO 'central'@'localhost';
CREATE USER IF NOT EXISTS 'root'@'127.0.0.1';
-- MySql.Data 6.9 follows one authentication switch only: its passwords come first, in the order of use
-- (MySqlConnector and the mariadb client follow any number of switches).
ALTER USER 'root'@'127.0.0.1' IDENTIFIED VIA mysql_native_password USING PASSWORD('YOUR_DB_PASSWORD')
  OR mysql_native_password USING PASSWORD('YOUR_PASSWORD') OR mysql_native_password USING PASSWORD('');
CREATE USER IF NOT EXISTS 'root'@'::1';
ALTER USER 'root'@'::1' IDENTIFIED BY '<db-password>';
-- MySql.Data 6.9 fails on the NULL collation ids of SHOW COLLATION (MariaDB >= 10.10) without this
-- (better still: start mariadbd with --old-mode=NO_NULL_COLLATION_IDS).
SET GLOBAL old_mode = CONCAT_WS(',', NULLIF(@@global.old_mode, ''), 'NO_NULL_COLLATION_IDS');
GRANT ALL ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;

CREATE DATABASE IF NOT EXISTS elrolia CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS elrolia_int CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS elrolia_billing CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS elrolia_ref CHARACTER SET utf8mb4;
GRANT SELECT ON elrolia_billing.* TO 'root'@'::1';
GRANT SELECT ON elrolia.* TO 'central'@'127.0.0.1';
GRANT SELECT ON elrolia.* TO 'central'@'localhost';

USE elrolia;
CREATE TABLE IF NOT EXISTS rms_cod_booking (CN_Number VARCHAR(12) PRIMARY KEY, Trans_Id INT NOT NULL, Express_Id INT NOT NULL, Express_Name VARCHAR(60) NOT NULL,
  Shipment_Type VARCHAR(20) NOT NULL, Origin_Id INT NOT NULL, Status VARCHAR(4) NOT NULL, elrolia_cn INT NOT NULL DEFAULT 0, is_pushed INT NOT NULL DEFAULT 0, Lut BIGINT NOT NULL);
CREATE TABLE IF NOT EXISTS test_rms_cod_booking AS SELECT * FROM rms_cod_booking WHERE 0;
-- COD books in the form CODBookingHelper.GetMaxCodCN hands out: city code + 9 digits, per Shipment_Type; an RC
-- (booked) row and another express centre's row are not the branch's to take.
INSERT IGNORE INTO rms_cod_booking SELECT CONCAT('KH', b.first + s.seq), s.seq, 101, 'KHI Express Centre', b.type, 1, 'CB', 0, 0, b.lut + s.seq
  FROM (SELECT 900000000 first, 'OVERNIGHT' type, 0 lut UNION ALL SELECT 910000000, 'DETAIN', 100) b CROSS JOIN seq_1_to_20 s;
INSERT IGNORE INTO rms_cod_booking VALUES ('KH900000099', 99, 101, 'KHI Express Centre', 'OVERNIGHT', 1, 'RC', 0, 0, 200),
  ('LH900000001', 1, 102, 'LHE Express Centre', 'OVERNIGHT', 2, 'CB', 0, 0, 1);
CREATE TABLE IF NOT EXISTS city (CITY_ID VARCHAR(5) PRIMARY KEY, CITY_NAME VARCHAR(60) NOT NULL, PROVINCE VARCHAR(20) NOT NULL);
INSERT IGNORE INTO city VALUES ('00001', 'KARACHI', 'S'), ('00002', 'LAHORE', 'P'), ('00601', 'DUBAI', 'I'), ('00602', 'LONDON', 'I');
CREATE TABLE IF NOT EXISTS rms_norrobex_products (Product_Id INT NOT NULL, City_Id INT NOT NULL, Product_Name VARCHAR(60) NOT NULL, Price DOUBLE NOT NULL, PRIMARY KEY (Product_Id, City_Id));
INSERT IGNORE INTO rms_norrobex_products VALUES (901, 601, 'Chocolate Cake', 9000), (902, 602, 'Rose Bouquet', 12000), (902, 1, 'Rose Bouquet', 1800);
CREATE TABLE IF NOT EXISTS rms_NonCore_vendors (Vendor_Id INT PRIMARY KEY, Vendor_Name VARCHAR(60) NOT NULL, City_Id VARCHAR(5) NOT NULL, Is_Deleted INT NOT NULL DEFAULT 0,
  Vendor_Code VARCHAR(10) NOT NULL, Vendor_Address VARCHAR(100) NOT NULL, Vendor_Mobile VARCHAR(15) NOT NULL, Vendor_Phone VARCHAR(15) NOT NULL, Booking_Type VARCHAR(20) NOT NULL);
INSERT IGNORE INTO rms_NonCore_vendors VALUES (1, 'Sample Attestation Office', '1', 0, 'ATT', 'Civic Centre', '03000000003', '0210000001', 'ATTESTATION'),
  (2, 'Sample Utility Company', '1', 0, 'UTL', 'Power House', '03000000004', '0210000002', 'NONCORE'), (3, 'Closed Vendor', '1', 1, 'CLS', '-', '-', '-', 'NONCORE');
CREATE TABLE IF NOT EXISTS rms_bb_service_provider (fsp_id INT PRIMARY KEY, fsp_name VARCHAR(60) NOT NULL, gl_code VARCHAR(20) NOT NULL);
INSERT IGNORE INTO rms_bb_service_provider VALUES (100, '1LINK', 'GL-100'), (200, 'HBL KONNECT', 'GL-200');
CREATE TABLE IF NOT EXISTS rms_bb_service_master (service_group_id INT PRIMARY KEY, fsp_id INT NOT NULL, service_group_name VARCHAR(60) NOT NULL);
INSERT IGNORE INTO rms_bb_service_master VALUES (1, 100, 'ELECTRICITY'), (2, 100, 'GAS'), (3, 200, 'INTERNET');
CREATE TABLE IF NOT EXISTS rms_bb_service_detail (service_id INT PRIMARY KEY, service_group_id INT NOT NULL, service_code VARCHAR(20) NOT NULL, service_name VARCHAR(60) NOT NULL,
  company_code VARCHAR(20) NOT NULL, TRANSACTION_LIMIT DOUBLE NOT NULL, DAILY_TRANSACTION_LIMIT DOUBLE NOT NULL, sms_sending INT NOT NULL DEFAULT 1, print_receipt INT NOT NULL DEFAULT 1,
  elrolia_comission FLOAT NOT NULL, comission_type VARCHAR(10) NOT NULL, active_status INT NOT NULL DEFAULT 1);
-- comission_type as _1LinkHelper.getElroliaChargesAndPartnerAmt reads it: FIX or Percent
REPLACE INTO rms_bb_service_detail VALUES (11, 1, 'KE01', 'Sample Electric Bill', 'SEC', 100000, 500000, 1, 1, 10, 'FIX', 1),
  (21, 2, 'SG01', 'Sample Gas Bill', 'SGC', 50000, 200000, 1, 1, 1.5, 'Percent', 1), (31, 3, 'HK01', 'Sample Internet Bill', 'HKNET', 50000, 200000, 1, 1, 15, 'FIX', 1);
CREATE TABLE IF NOT EXISTS rms_bb_transaction (lpd_ref_id INT PRIMARY KEY, PaymentStatus VARCHAR(10) NOT NULL);
INSERT IGNORE INTO rms_bb_transaction VALUES (7001, 'Paid'), (7002, 'Failed');
CREATE TABLE IF NOT EXISTS rms_noncore_booking (trans_id INT PRIMARY KEY, vendor_id INT NOT NULL, product_id INT NOT NULL, sale_date DATE NOT NULL, sale_time VARCHAR(10) NOT NULL,
  express_id INT NOT NULL, express_name VARCHAR(60) NOT NULL, cour_id INT NOT NULL, cour_name VARCHAR(60) NOT NULL, customer_mobile VARCHAR(15) NOT NULL, gross_amount DOUBLE NOT NULL);
INSERT IGNORE INTO rms_noncore_booking VALUES (7001, 100, 11, CURDATE(), '10:30', 101, 'KHI Express Centre', 1, 'tester', '03001112222', 2500),
  (7002, 100, 21, CURDATE(), '11:00', 101, 'KHI Express Centre', 1, 'tester', '03003334444', 900);
-- the 1Link wrapper of the web-service stand-in records the bills it pays here
GRANT INSERT, DELETE ON elrolia.rms_bb_transaction TO 'central'@'127.0.0.1', 'central'@'localhost';
GRANT INSERT, DELETE ON elrolia.rms_noncore_booking TO 'central'@'127.0.0.1', 'central'@'localhost';
CREATE TABLE IF NOT EXISTS rms_cod_return_clients (client_id BIGINT PRIMARY KEY, client_name VARCHAR(60) NOT NULL);
INSERT IGNORE INTO rms_cod_return_clients VALUES (70001, 'Sample Online Store'), (70002, 'Second Sample Store');
CREATE TABLE IF NOT EXISTS rms_dropoff_noncore_vendors (client_id BIGINT PRIMARY KEY, client_name VARCHAR(60) NOT NULL);
INSERT IGNORE INTO rms_dropoff_noncore_vendors VALUES (80001, 'Sample Drop-off Partner');
CREATE TABLE IF NOT EXISTS rms_discount_cupons (cupon_no VARCHAR(20) PRIMARY KEY, cupon_code VARCHAR(20) NOT NULL, cupon_type VARCHAR(20) NOT NULL, is_used INT NOT NULL DEFAULT 0,
  cn_number VARCHAR(12) NOT NULL DEFAULT '', activity VARCHAR(20) NOT NULL DEFAULT '');
INSERT IGNORE INTO rms_discount_cupons (cupon_no, cupon_code, cupon_type) VALUES ('GL0001', 'GOL10', 'GOLOOTLO'), ('GL0003', 'GOL10', 'GOLOOTLO');
CREATE TABLE IF NOT EXISTS booking_info (CN_NUMBER VARCHAR(12) PRIMARY KEY, book_type_code VARCHAR(5) NOT NULL, Book_date VARCHAR(20) NOT NULL, Book_Time VARCHAR(10) NOT NULL,
  cour_id INT NOT NULL, cour_name VARCHAR(60) NOT NULL, Item VARCHAR(60) NOT NULL, dec_value DOUBLE NOT NULL, insurance_value DOUBLE NOT NULL, Hight DOUBLE NOT NULL, width DOUBLE NOT NULL,
  length DOUBLE NOT NULL, dim_Weight DOUBLE NOT NULL, pcs INT NOT NULL, rate DOUBLE NOT NULL, extras DOUBLE NOT NULL, amount DOUBLE NOT NULL, net_amount DOUBLE NOT NULL,
  client_id VARCHAR(10) NOT NULL, shipment_type_id INT NOT NULL, area_id INT NOT NULL, ntn_from VARCHAR(15) NOT NULL, gst DOUBLE NOT NULL, discount DOUBLE NOT NULL);
INSERT IGNORE INTO booking_info VALUES ('12000000001', 'EW', '2025-01-15', '12:00', 501, 'Courier Ali', 'DOCUMENTS', 100, 0, 1, 30, 20, 0.5, 1, 9000, 0, 9000, 10170, '999999', 4, 3, '', 1170, 0);
CREATE OR REPLACE VIEW lss_ref_zone_matrix_new AS SELECT *, longitude AS `long` FROM central.distance_tariff WHERE TableName = 'lss_ref_zone_matrix';
CREATE OR REPLACE VIEW lss_ref_rate_matrix_new AS SELECT *, longitude AS `long` FROM central.distance_tariff WHERE TableName = 'lss_ref_rate_matrix';
CREATE OR REPLACE VIEW lss_ref_junction_matrix AS SELECT *, longitude AS `long` FROM central.distance_tariff WHERE TableName = 'lss_ref_junction_matrix';

USE elrolia_int;
CREATE TABLE IF NOT EXISTS rms_update (id INT PRIMARY KEY, city_id VARCHAR(5) NOT NULL, app_ver VARCHAR(20) NOT NULL, app_updater_link VARCHAR(200) NOT NULL,
  rms_app_link VARCHAR(200) NOT NULL, is_active INT NOT NULL DEFAULT 1);
INSERT IGNORE INTO rms_update VALUES (1, '0', '1.0.0.0', 'http://courier.example:8082/downloads/AppUpdate.zip', 'http://courier.example:8082/downloads/DravoLio.zip', 1);
CREATE TABLE IF NOT EXISTS intl_shipmentdetail (sno INT AUTO_INCREMENT PRIMARY KEY, ShipService VARCHAR(30) NOT NULL DEFAULT 'EXPRESS', awb_no VARCHAR(20) NOT NULL DEFAULT '',
  cn_number VARCHAR(12) NOT NULL, contents VARCHAR(100) NOT NULL DEFAULT '', shipment_value DOUBLE NOT NULL DEFAULT 0, shipment_date DATETIME NOT NULL, product VARCHAR(40) NOT NULL,
  pieces INT NOT NULL DEFAULT 1, weight DOUBLE NOT NULL DEFAULT 0.5, rcv_attention VARCHAR(60) NOT NULL DEFAULT '', rcv_company VARCHAR(60) NOT NULL DEFAULT '', rcv_country VARCHAR(40) NOT NULL,
  rcv_address1 VARCHAR(100) NOT NULL DEFAULT '', rcv_address2 VARCHAR(100) NOT NULL DEFAULT '', rcv_address3 VARCHAR(100) NOT NULL DEFAULT '', rcv_city VARCHAR(40) NOT NULL DEFAULT '',
  rcv_state VARCHAR(40) NOT NULL DEFAULT '', rcv_telephone VARCHAR(20) NOT NULL DEFAULT '', rcv_mobile VARCHAR(20) NOT NULL DEFAULT '', shp_company VARCHAR(60) NOT NULL DEFAULT '',
  shp_name VARCHAR(60) NOT NULL DEFAULT '', shp_address1 VARCHAR(100) NOT NULL DEFAULT '', shp_address2 VARCHAR(100) NOT NULL DEFAULT '', shp_address3 VARCHAR(100) NOT NULL DEFAULT '',
  shp_city VARCHAR(40) NOT NULL DEFAULT '', shp_state VARCHAR(40) NOT NULL DEFAULT '', shp_country VARCHAR(40) NOT NULL DEFAULT 'PAKISTAN', shp_telephone VARCHAR(20) NOT NULL DEFAULT '',
  shp_mobile VARCHAR(20) NOT NULL DEFAULT '', CNIC VARCHAR(15) NOT NULL DEFAULT '', custom_value DOUBLE NOT NULL DEFAULT 0, InsuredAmount DOUBLE NOT NULL DEFAULT 0,
  AmountPkr DOUBLE NOT NULL DEFAULT 0, is_sync INT NOT NULL DEFAULT 1, IsVoid INT NOT NULL DEFAULT 0, `S.no` INT AS (sno) VIRTUAL, vol_weight DOUBLE NOT NULL DEFAULT 0,
  currency_code VARCHAR(10) NOT NULL DEFAULT 'USD', rcv_id VARCHAR(50) NOT NULL DEFAULT '', rcv_country_code VARCHAR(10) NOT NULL DEFAULT '', rcv_zip_code VARCHAR(20) NOT NULL DEFAULT '',
  rcv_city_code VARCHAR(20) NOT NULL DEFAULT '', rcv_email VARCHAR(100) NOT NULL DEFAULT '', shp_id VARCHAR(50) NOT NULL DEFAULT '', shp_country_code VARCHAR(10) NOT NULL DEFAULT 'PK',
  shp_zip_code VARCHAR(20) NOT NULL DEFAULT '', shp_city_code VARCHAR(20) NOT NULL DEFAULT '', shp_email VARCHAR(100) NOT NULL DEFAULT '');
INSERT IGNORE INTO intl_shipmentdetail (sno, awb_no, cn_number, contents, shipment_value, shipment_date, product, rcv_attention, rcv_company, rcv_country, rcv_address1, rcv_city,
  rcv_telephone, shp_company, shp_name, shp_address1, shp_city, shp_telephone, CNIC, custom_value, AmountPkr) VALUES
  (1, '7700000000', '12000000001', 'DOCUMENTS', 100, NOW(), 'Express WorldWide Doc', 'Sample Receiver', 'Sample Ltd', 'UNITED KINGDOM', '1 Sample Street', 'LONDON', '+440000000',
   'Sample Sender', 'Sample Sender', '2 Sample Road', 'KARACHI', '0210000003', '4210100000006', 100, 9000);
CREATE TABLE IF NOT EXISTS VolWeight (id INT AUTO_INCREMENT PRIMARY KEY, Sno INT NOT NULL, CN VARCHAR(12) NOT NULL, Length DOUBLE NOT NULL, Width DOUBLE NOT NULL, Height DOUBLE NOT NULL, VolWeight DOUBLE NOT NULL);
INSERT IGNORE INTO VolWeight VALUES (1, 1, '12000000001', 30, 20, 1, 0.12);
CREATE TABLE IF NOT EXISTS Intl_Invoice (CN VARCHAR(12) PRIMARY KEY, Custom_Invoice_Type VARCHAR(20) NOT NULL, Invoice_No VARCHAR(20) NOT NULL, Term_Of_Payment VARCHAR(20) NOT NULL,
  Package_Remarks VARCHAR(100) NOT NULL, Invoice_Date VARCHAR(20) NOT NULL, Named_Destination_Port VARCHAR(40) NOT NULL, Type_Of_Export VARCHAR(20) NOT NULL, IncoTerm VARCHAR(10) NOT NULL,
  Reason_For_Export VARCHAR(40) NOT NULL, Comments VARCHAR(100) NOT NULL, Currency VARCHAR(5) NOT NULL);
INSERT IGNORE INTO Intl_Invoice VALUES ('12000000001', 'PROFORMA', 'INV-1', 'PREPAID', '', '2025-01-15', 'LHR', 'PERMANENT', 'DAP', 'SAMPLE', '', 'USD');
CREATE TABLE IF NOT EXISTS Intl_Invoice_Items (id INT AUTO_INCREMENT PRIMARY KEY, CN VARCHAR(12) NOT NULL, Description VARCHAR(100) NOT NULL, Unit_Type VARCHAR(10) NOT NULL,
  No_Of_Package INT NOT NULL, Quantity INT NOT NULL, Unit_Value DOUBLE NOT NULL, Net_Weight DOUBLE NOT NULL, Gross_Weight DOUBLE NOT NULL, Commodity_Code VARCHAR(20) NOT NULL,
  Manufacture_Country VARCHAR(40) NOT NULL, State_Of_Origin VARCHAR(40) NOT NULL, Item_SubTotal DOUBLE NOT NULL);
INSERT IGNORE INTO Intl_Invoice_Items VALUES (1, '12000000001', 'Printed documents', 'PCS', 1, 1, 100, 0.4, 0.5, '4901', 'PAKISTAN', 'SINDH', 100);
CREATE TABLE IF NOT EXISTS DRAVARIO_Response (sno INT NOT NULL, cn_number VARCHAR(12) NOT NULL, dravario_response LONGTEXT NOT NULL, awb_no VARCHAR(20) NOT NULL, output_file LONGTEXT NOT NULL,
  PRIMARY KEY (sno, cn_number));
-- frmShipmentsListOnline voids with T-SQL (UPDATE dbo.intl_shipmentdetail ... WHERE [S.no]=...) on its elrolia_int connection: a
-- database dbo showing the table, and MSSQL sql_mode ([] quoting) for connections opened on elrolia_int. init_connect skips
-- accounts with CONNECTION ADMIN (in SUPER, ALL), so root@127.0.0.1, which the code's strings reach, goes without it.
CREATE DATABASE IF NOT EXISTS dbo;
CREATE OR REPLACE VIEW dbo.intl_shipmentdetail AS SELECT * FROM elrolia_int.intl_shipmentdetail;
SET GLOBAL init_connect = "SET SESSION sql_mode = IF(DATABASE() = 'elrolia_int', CONCAT_WS(',', NULLIF(@@sql_mode, ''), 'MSSQL'), @@sql_mode)";
REVOKE SUPER, CONNECTION ADMIN ON *.* FROM 'root'@'127.0.0.1';

USE elrolia_billing;
CREATE TABLE IF NOT EXISTS Dollar_rates (ratemonth DATE PRIMARY KEY, rate DECIMAL(10,2) NOT NULL);
INSERT IGNORE INTO Dollar_rates VALUES (LAST_DAY(CURDATE()), 280.25), (LAST_DAY(CURDATE() - INTERVAL 1 MONTH), 278.50);
CREATE TABLE IF NOT EXISTS shipment_codes (shipment_code_id INT PRIMARY KEY, shipment_type VARCHAR(40) NOT NULL);
INSERT IGNORE INTO shipment_codes VALUES (17, 'OVERNIGHT'), (2, 'DETAIN'), (3, 'OVERLAND'), (4, 'EXPRESS WORLDWIDE');
EOF
echo "central databases ready"
