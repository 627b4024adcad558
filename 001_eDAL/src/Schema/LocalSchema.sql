IF OBJECT_ID('booking_info') IS NULL
CREATE TABLE booking_info (
    CN_NUMBER NVARCHAR(20) NOT NULL,
    book_type_code NVARCHAR(20) NULL,
    Book_date DATE NULL,
    Book_Time TIME(0) NULL,
    valuePrice INT DEFAULT ((0)) NOT NULL,
    cour_id INT NULL,
    cour_name NVARCHAR(100) NULL,
    name_to NVARCHAR(250) NULL,
    add_To NVARCHAR(500) NULL,
    ph_To NVARCHAR(50) NULL,
    mobile_To NVARCHAR(50) NULL,
    name_from NVARCHAR(250) NULL,
    add_From NVARCHAR(500) NULL,
    ph_From NVARCHAR(50) NULL,
    mobile_From NVARCHAR(50) NULL,
    Item NVARCHAR(250) NULL,
    dec_value NUMERIC(18,2) NULL,
    insurance_value INT NULL,
    Hight INT DEFAULT ((0)) NULL,
    width INT DEFAULT ((0)) NULL,
    length INT DEFAULT ((0)) NULL,
    dim_Weight NUMERIC(18,2) DEFAULT ((0)) NULL,
    weight NUMERIC(18,2) NULL,
    pcs INT NULL,
    rate NUMERIC(18,2) NULL,
    extras NUMERIC(18,2) NULL,
    amount NUMERIC(18,2) NULL,
    client_id NVARCHAR(10) NULL,
    shipment_type_id INT NULL,
    area_id INT NULL,
    dest_city_id INT NULL,
    user_id INT NULL,
    station_id INT NULL,
    sync INT DEFAULT ((0)) NOT NULL,
    status NVARCHAR(2) NULL,
    lut NUMERIC(18,0) NULL
);
GO
IF OBJECT_ID('city') IS NULL
CREATE TABLE city (
    City_id INT NOT NULL PRIMARY KEY,
    City_name VARCHAR(45) NOT NULL,
    country_id INT NOT NULL,
    parent_id INT NOT NULL,
    province_id INT NOT NULL,
    date_created DATETIME NOT NULL,
    date_modified DATETIME NOT NULL,
    user_id INT NOT NULL,
    olZone_id INT NOT NULL,
    codzone_id INT NOT NULL,
    lzone_id INT NOT NULL,
    is_delete TINYINT NOT NULL,
    city_short_code VARCHAR(2) NOT NULL,
    mcity_id INT NOT NULL,
    zone NVARCHAR(1) NULL,
    overland_zone NVARCHAR(1) NULL,
    province NVARCHAR(1) NULL,
    zone_name NVARCHAR(25) NULL,
    LUT NUMERIC(18,0) NULL,
    old_id NUMERIC(9,0) NULL,
    Gw_City_id INT NULL,
    City_Status NVARCHAR(10) NULL
);
GO
IF OBJECT_ID('shipment_codes') IS NULL
CREATE TABLE shipment_codes (
    shipment_code_id INT NOT NULL,
    shipment_type NVARCHAR(100) NULL,
    code NVARCHAR(20) NULL,
    geo_area_type NVARCHAR(50) NULL,
    units NVARCHAR(20) NULL,
    additional_kg_box INT DEFAULT ((0)) NOT NULL,
    local_rates_apply INT DEFAULT ((0)) NOT NULL,
    rate_calculation NVARCHAR(50) NULL,
    min_kg INT DEFAULT ((0)) NOT NULL
);
GO
IF OBJECT_ID('intl_shipmentdetail') IS NULL
CREATE TABLE intl_shipmentdetail (
    [S.no] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    awb_no NVARCHAR(50) NULL,
    cn_number NVARCHAR(20) NULL,
    pieces INT NULL,
    weight NUMERIC(18,2) NULL,
    vol_weight NUMERIC(18,2) NULL,
    contents NVARCHAR(500) NULL,
    shipment_value NUMERIC(18,2) NULL,
    currency_code NVARCHAR(10) NULL,
    shipment_date DATETIME NULL,
    product NVARCHAR(100) NULL,
    rcv_id NVARCHAR(50) NULL,
    rcv_company NVARCHAR(250) NULL,
    rcv_attention NVARCHAR(250) NULL,
    rcv_country NVARCHAR(100) NULL,
    rcv_country_code NVARCHAR(10) NULL,
    rcv_address1 NVARCHAR(250) NULL,
    rcv_address2 NVARCHAR(250) NULL,
    rcv_address3 NVARCHAR(250) NULL,
    rcv_city NVARCHAR(100) NULL,
    rcv_zip_code NVARCHAR(20) NULL,
    rcv_city_code NVARCHAR(20) NULL,
    rcv_state NVARCHAR(100) NULL,
    rcv_telephone NVARCHAR(50) NULL,
    rcv_mobile NVARCHAR(50) NULL,
    rcv_email NVARCHAR(100) NULL,
    shp_id NVARCHAR(50) NULL,
    shp_company NVARCHAR(250) NULL,
    shp_name NVARCHAR(250) NULL,
    shp_country NVARCHAR(100) NULL,
    shp_country_code NVARCHAR(10) NULL,
    shp_address1 NVARCHAR(250) NULL,
    shp_address2 NVARCHAR(250) NULL,
    shp_address3 NVARCHAR(250) NULL,
    shp_zip_code NVARCHAR(20) NULL,
    shp_city_code NVARCHAR(20) NULL,
    shp_city NVARCHAR(100) NULL,
    shp_state NVARCHAR(100) NULL,
    shp_mobile NVARCHAR(50) NULL,
    shp_telephone NVARCHAR(50) NULL,
    shp_email NVARCHAR(100) NULL,
    is_sync BIT DEFAULT ((0)) NOT NULL,
    CNIC NVARCHAR(15) NULL,
    ShipService NVARCHAR(50) NULL,
    IsVoid INT DEFAULT ((0)) NOT NULL,
    AmountPkr NUMERIC(18,2) NULL,
    InsuredAmount NUMERIC(18,2) NULL,
    sync INT DEFAULT ((0)) NOT NULL
);
GO
IF OBJECT_ID('client_rate') IS NULL
CREATE TABLE client_rate (
    Client_Rate_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    client_id NVARCHAR(10) NULL,
    shipment_code_id INT NULL,
    min_kg INT DEFAULT ((0)) NOT NULL,
    city_id INT NULL
);
GO
IF OBJECT_ID('client_rate_details') IS NULL
CREATE TABLE client_rate_details (
    client_rate_id INT NULL,
    weight_range_id INT NULL,
    rate NUMERIC(18,2) NULL,
    geo_area_id INT NULL,
    city_id INT NULL
);
GO
IF OBJECT_ID('additional_kg_rates') IS NULL
CREATE TABLE additional_kg_rates (
    client_rate_id INT NULL,
    rate NUMERIC(18,2) NULL,
    geo_area_id INT NULL,
    city_id INT NULL
);
GO
IF OBJECT_ID('geo_area') IS NULL
CREATE TABLE geo_area (
    geo_area_id INT NOT NULL,
    area_code NVARCHAR(10) NULL,
    area_name NVARCHAR(100) NULL,
    is_zone NVARCHAR(1) NULL
);
GO
IF OBJECT_ID('shipment_weight_ranges') IS NULL
CREATE TABLE shipment_weight_ranges (
    ship_weight_range_id INT NOT NULL,
    shipment_code_id INT NULL,
    low_weight INT NULL,
    high_weight INT NULL
);
GO
IF OBJECT_ID('client') IS NULL
CREATE TABLE client (
    clnt_id NVARCHAR(10) NOT NULL,
    clnt_name NVARCHAR(250) NULL,
    clnt_status_code NVARCHAR(20) NULL,
    city_id INT NULL,
    gst INT DEFAULT ((0)) NOT NULL,
    logistic INT DEFAULT ((0)) NOT NULL,
    recover_id INT NULL,
    recovery_city INT NULL
);
GO
IF NOT EXISTS (SELECT clnt_id FROM client WHERE clnt_id = '999999')
INSERT INTO client (clnt_id, clnt_name, clnt_status_code) VALUES ('999999', 'CASH CLIENT', 'ACTIVE');
GO
IF OBJECT_ID('users') IS NULL
CREATE TABLE users (
    user_id INT NOT NULL,
    user_type INT NULL,
    user_name NVARCHAR(100) NULL,
    user_email NVARCHAR(100) NULL,
    user_employee_no INT NULL,
    user_password NVARCHAR(100) NULL,
    inactive BIT DEFAULT ((0)) NOT NULL,
    is_login BIT DEFAULT ((0)) NOT NULL,
    is_delete BIT DEFAULT ((0)) NOT NULL,
    dml_user_id INT NULL,
    date_created DATETIME NULL,
    date_modified DATETIME NULL,
    city_id INT NULL,
    express_id INT DEFAULT ((0)) NOT NULL
);
GO
IF OBJECT_ID('zone_color') IS NULL
CREATE TABLE zone_color (
    shipment_type_id INT NULL,
    city_id INT NULL,
    client_id NVARCHAR(10) NULL,
    user_id INT NULL,
    date_created DATETIME NULL,
    date_modified DATETIME NULL,
    is_delete INT DEFAULT ((0)) NOT NULL,
    color_zone NVARCHAR(10) NULL
);
GO
IF OBJECT_ID('country') IS NULL
CREATE TABLE country (
    country_code NVARCHAR(10) NULL,
    country_name NVARCHAR(100) NULL,
    state_code NVARCHAR(10) NULL,
    state NVARCHAR(100) NULL,
    city_name NVARCHAR(100) NULL,
    city_code NVARCHAR(20) NULL,
    short_zip NVARCHAR(20) NULL,
    zip_long NVARCHAR(20) NULL,
    osa_type INT NULL
);
GO
IF OBJECT_ID('country_dravario') IS NULL
CREATE TABLE country_dravario (
    country_code NVARCHAR(10) NOT NULL,
    country_name NVARCHAR(100) NULL,
    HasZipCode NVARCHAR(5) NULL,
    country_id INT DEFAULT ((0)) NOT NULL,
    country_zone NVARCHAR(50) NULL
);
GO
IF OBJECT_ID('intl_invoice') IS NULL
CREATE TABLE intl_invoice (
    CN NVARCHAR(20) NOT NULL,
    Custom_Invoice_Type NVARCHAR(50) NULL,
    Invoice_No NVARCHAR(50) NULL,
    Term_Of_Payment NVARCHAR(50) NULL,
    Package_Remarks NVARCHAR(250) NULL,
    Invoice_Date DATETIME NULL,
    Named_Destination_Port NVARCHAR(100) NULL,
    Type_Of_Export NVARCHAR(50) NULL,
    IncoTerm NVARCHAR(50) NULL,
    Reason_For_Export NVARCHAR(100) NULL,
    Comments NVARCHAR(500) NULL,
    Currency NVARCHAR(10) NULL,
    sync INT DEFAULT ((0)) NOT NULL
);
GO
IF OBJECT_ID('intl_invoice_items') IS NULL
CREATE TABLE intl_invoice_items (
    CN NVARCHAR(20) NOT NULL,
    invoice_no NVARCHAR(50) NULL,
    Description NVARCHAR(500) NULL,
    Unit_Type NVARCHAR(50) NULL,
    No_Of_Package INT NULL,
    Quantity INT NULL,
    Unit_Value DECIMAL(10,2) NULL,
    Net_Weight NUMERIC(18,2) NULL,
    Gross_Weight NUMERIC(18,2) NULL,
    Commodity_Code NVARCHAR(50) NULL,
    Manufacture_Country NVARCHAR(100) NULL,
    State_Of_Origin NVARCHAR(100) NULL,
    Item_SubTotal DECIMAL(10,2) NULL,
    sync INT DEFAULT ((0)) NOT NULL
);
GO
IF OBJECT_ID('VolWeight') IS NULL
CREATE TABLE VolWeight (
    CN NVARCHAR(20) NOT NULL,
    Sno INT NULL,
    Length FLOAT NULL,
    Width FLOAT NULL,
    Height FLOAT NULL,
    VolWeight FLOAT NULL,
    Sync INT DEFAULT ((0)) NOT NULL
);
GO
IF OBJECT_ID('DRAVARIO_Response') IS NULL
CREATE TABLE DRAVARIO_Response (
    [s.no] INT NOT NULL,
    cn_number NVARCHAR(20) NOT NULL,
    dravario_response NVARCHAR(MAX) NULL,
    awb_no NVARCHAR(50) NULL,
    output_file NVARCHAR(MAX) NULL,
    PerformaInvoic VARBINARY(MAX) NULL,
    sync INT DEFAULT ((0)) NOT NULL
);
GO
IF OBJECT_ID('booking_discount_detail') IS NULL
CREATE TABLE booking_discount_detail (
    CN_Number NVARCHAR(20) NOT NULL,
    pos_id INT NULL,
    Book_Date DATE NULL,
    Book_Time TIME(0) NULL,
    Add_From NVARCHAR(500) NULL,
    Name_from NVARCHAR(250) NULL,
    Ph_From NVARCHAR(50) NULL,
    Mobile_From NVARCHAR(50) NULL,
    Add_To NVARCHAR(500) NULL,
    Name_To NVARCHAR(250) NULL,
    Ph_To NVARCHAR(50) NULL,
    Mobile_To NVARCHAR(50) NULL,
    Cour_Id INT NULL,
    Cour_Name NVARCHAR(100) NULL,
    Station_Id INT NULL,
    item NVARCHAR(250) NULL,
    Weight NUMERIC(18,2) NULL,
    PCS INT NULL,
    Cnic_From NVARCHAR(15) NULL,
    Ntn_From NVARCHAR(15) NULL,
    Rate NUMERIC(18,2) NULL,
    discount NUMERIC(18,2) NULL,
    gst NUMERIC(18,2) NULL,
    Extras NUMERIC(18,2) NULL,
    Amount NUMERIC(18,2) NULL,
    Area_Id INT NULL,
    dec_value NUMERIC(18,2) NULL,
    insurance_value INT NULL,
    Sync INT DEFAULT ((0)) NOT NULL,
    client_id NVARCHAR(10) NULL,
    shipment_type_id INT NULL,
    user_id INT NULL,
    destination_city_id INT NULL,
    status NVARCHAR(2) NULL,
    Dest_City_Id INT NULL,
    flyer_prefix NVARCHAR(20) NULL,
    flyer_no NVARCHAR(250) NULL,
    account_no NVARCHAR(250) NULL,
    Express_Id INT NULL,
    Express_Name NVARCHAR(250) NULL
);
GO
IF OBJECT_ID('Campaign') IS NULL
CREATE TABLE Campaign (
    SNO NVARCHAR(50) NOT NULL,
    ProductID INT NOT NULL,
    IsEnabled BIT DEFAULT ((0)) NOT NULL,
    DiscountAmount NUMERIC(18,2) NULL,
    ProductDescription NVARCHAR(250) NULL,
    TotalStocks INT NULL,
    BookedStocks INT NULL,
    RemainingStocks INT NULL,
    RemarksSNO NVARCHAR(250) NULL,
    IsDefault BIT DEFAULT ((0)) NOT NULL,
    Lut NUMERIC(18,0) NULL,
    Latitude NVARCHAR(50) NULL,
    Longitude NVARCHAR(50) NULL
);
GO
IF OBJECT_ID('pos_info') IS NULL
CREATE TABLE pos_info (
    pos_info_id INT NOT NULL,
    Digital_CN INT NULL,
    Local_CN INT NULL,
    total_cns INT NULL,
    total_amount NUMERIC(18,2) NULL,
    total_discount NUMERIC(18,2) NULL,
    total_gross NUMERIC(18,2) NULL
);
GO
IF OBJECT_ID('app_settings') IS NULL
CREATE TABLE app_settings (
    loadusers INT DEFAULT ((1)) NOT NULL
);
GO
IF OBJECT_ID('dollar_rates') IS NULL
CREATE TABLE dollar_rates (
    ratemonth DATE NOT NULL,
    rate NUMERIC(18,2) NULL
);
GO
IF OBJECT_ID('products') IS NULL
CREATE TABLE products (
    product_id INT NOT NULL,
    product_name NVARCHAR(100) NULL
);
GO
IF OBJECT_ID('ShippingCountries') IS NULL
CREATE TABLE ShippingCountries (
    CountryCode NVARCHAR(10) NOT NULL,
    Doc NVARCHAR(50) NULL,
    NonDoc NVARCHAR(50) NULL
);
GO
IF OBJECT_ID('country_postcodes') IS NULL
CREATE TABLE country_postcodes (
    country_cd NVARCHAR(10) NOT NULL,
    postal_format NVARCHAR(50) NULL,
    postal_sig_digits INT NULL
);
GO
IF OBJECT_ID('currency') IS NULL
CREATE TABLE currency (
    Currency_id INT NOT NULL,
    Currency_cd NVARCHAR(10) NULL
);
GO
IF OBJECT_ID('states') IS NULL
CREATE TABLE states (
    CountryCode NVARCHAR(10) NOT NULL,
    State NVARCHAR(100) NULL
);
GO
IF OBJECT_ID('Station') IS NULL
CREATE TABLE Station (
    Station_ID INT NOT NULL,
    Booking_Courier BIT DEFAULT ((0)) NOT NULL
);
GO
IF OBJECT_ID('DravoLio') IS NULL
CREATE TABLE DravoLio (
    Express_Id INT NOT NULL,
    Express_Code INT NULL,
    Express_Name NVARCHAR(250) NULL
);
GO
IF OBJECT_ID('ExpressDiscount') IS NULL
CREATE TABLE ExpressDiscount (
    City_Id INT NULL,
    Express_Id INT NULL,
    Discount_Id INT NULL,
    lut NUMERIC(18,0) NULL
);
GO
IF OBJECT_ID('invoice_type') IS NULL
CREATE TABLE invoice_type (
    Id INT NOT NULL,
    Invoice_Type NVARCHAR(50) NULL
);
GO
IF OBJECT_ID('export_type') IS NULL
CREATE TABLE export_type (
    Id INT NOT NULL,
    Export_Type NVARCHAR(50) NULL
);
GO
