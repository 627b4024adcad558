/*
 * A plain data holder for one international shipment record: the parcel's pieces, weight, contents
 * and value, plus receiver and shipper contact and address details. Every member is a private
 * field wrapped by a public property whose getter and setter read and write that field directly,
 * with no validation, trimming or defaulting. The class has no methods and no constructor beyond
 * the implicit one, so a new instance starts with null strings, zero numbers and a null volumetric
 * list until a caller assigns them.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace eDAL.IntExport
{
    public class Intl_Shipment
    {
        /// <summary>
        /// Each field is read and written only by the property that follows it, so a property's
        /// value is simply whatever was last assigned.
        /// </summary>
        long _SNo;

        public long SNo
        {
            get { return _SNo; }
            set { _SNo = value; }
        }
        string _Awb_No;

        public string Awb_No
        {
            get { return _Awb_No; }
            set { _Awb_No = value; }
        }
        string _cn_number;

        public string cn_number
        {
            get { return _cn_number; }
            set { _cn_number = value; }
        }
        int _Pieces;

        /// <summary>
        /// Stored as given: zero or negative piece counts are accepted, because nothing here checks
        /// a range.
        /// </summary>
        public int Pieces
        {
            get { return _Pieces; }
            set { _Pieces = value; }
        }
        decimal _Weight;

        /// <summary>
        /// Actual weight and volumetric weight are kept as two independent decimals; nothing here
        /// compares them or computes Vol_Weight from the VolumetricWeight list.
        /// </summary>
        public decimal Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        decimal _Vol_Weight;

        public decimal Vol_Weight
        {
            get { return _Vol_Weight; }
            set { _Vol_Weight = value; }
        }
        string _Contents;

        /// <summary>
        /// The public property is spelled Contenst while its backing field is _Contents, so
        /// anything that binds or serializes by property name sees the name Contenst.
        /// </summary>
        public string Contenst
        {
            get { return _Contents; }
            set { _Contents = value; }
        }
        decimal _Shipment_Value;

        /// <summary>
        /// The value is stored without conversion; Currency_Code, AmountPkr and InsuredAmount are
        /// separate fields, and no amount here is derived from another.
        /// </summary>
        public decimal Shipment_Value
        {
            get { return _Shipment_Value; }
            set { _Shipment_Value = value; }
        }
        string _Currency_Code;

        public string Currency_Code
        {
            get { return _Currency_Code; }
            set { _Currency_Code = value; }
        }
        string _Shipment_Date;

        /// <summary>
        /// Kept as text, not DateTime, so no format is enforced; a caller that needs a date must
        /// parse it and handle text that does not parse.
        /// </summary>
        public string Shipment_Date
        {
            get { return _Shipment_Date; }
            set { _Shipment_Date = value; }
        }
        string _Product;

        public string Product
        {
            get { return _Product; }
            set { _Product = value; }
        }
        /// <summary>
        /// Receiver (Rcv_) and shipper (Shp_/Ship_) details mirror each other field by field, and
        /// every one of them defaults to null.
        /// </summary>
        string _Rcv_Id;

        public string Rcv_Id
        {
            get { return _Rcv_Id; }
            set { _Rcv_Id = value; }
        }
        string _Rcv_Company;

        public string Rcv_Company
        {
            get { return _Rcv_Company; }
            set { _Rcv_Company = value; }
        }
        string _Rcv_Attention;

        public string Rcv_Attention
        {
            get { return _Rcv_Attention; }
            set { _Rcv_Attention = value; }
        }
        string _Rcv_Country;

        public string Rcv_Country
        {
            get { return _Rcv_Country; }
            set { _Rcv_Country = value; }
        }
        string _Rcv_Country_Code;

        public string Rcv_Country_Code
        {
            get { return _Rcv_Country_Code; }
            set { _Rcv_Country_Code = value; }
        }
        string _Rcv_Address1;

        public string Rcv_Address1
        {
            get { return _Rcv_Address1; }
            set { _Rcv_Address1 = value; }
        }
        string _Rcv_Address2;

        public string Rcv_Address2
        {
            get { return _Rcv_Address2; }
            set { _Rcv_Address2 = value; }
        }
        string _Rcv_Address3;

        public string Rcv_Address3
        {
            get { return _Rcv_Address3; }
            set { _Rcv_Address3 = value; }
        }
        string _Rcv_City;

        public string Rcv_City
        {
            get { return _Rcv_City; }
            set { _Rcv_City = value; }
        }
        string _Rcv_Zip_Code;

        public string Rcv_Zip_Code
        {
            get { return _Rcv_Zip_Code; }
            set { _Rcv_Zip_Code = value; }
        }
        string _Rcv_City_Code;

        public string Rcv_City_Code
        {
            get { return _Rcv_City_Code; }
            set { _Rcv_City_Code = value; }
        }
        string _Rcv_State;

        public string Rcv_State
        {
            get { return _Rcv_State; }
            set { _Rcv_State = value; }
        }
        string _Rcv_Telephone;

        public string Rcv_Telephone
        {
            get { return _Rcv_Telephone; }
            set { _Rcv_Telephone = value; }
        }
        string _Rcv_Mobile;

        public string Rcv_Mobile
        {
            get { return _Rcv_Mobile; }
            set { _Rcv_Mobile = value; }
        }
        string _Rcv_Emali;

        /// <summary>
        /// The property name Rcv_Emali is used as it stands; the same spelling appears in
        /// Shp_Emali.
        /// </summary>
        public string Rcv_Emali
        {
            get { return _Rcv_Emali; }
            set { _Rcv_Emali = value; }
        }
        string _Ship_Id;

        public string Ship_Id
        {
            get { return _Ship_Id; }
            set { _Ship_Id = value; }
        }
        string _Shp_Company;

        public string Shp_Company
        {
            get { return _Shp_Company; }
            set { _Shp_Company = value; }
        }
        string _Shp_Name;

        public string Shp_Name
        {
            get { return _Shp_Name; }
            set { _Shp_Name = value; }
        }
        string _Shp_Country;

        public string Shp_Country
        {
            get { return _Shp_Country; }
            set { _Shp_Country = value; }
        }
        string _Shp_Country_Code;

        public string Shp_Country_Code
        {
            get { return _Shp_Country_Code; }
            set { _Shp_Country_Code = value; }
        }
        string _Shp_Address1;

        public string Shp_Address1
        {
            get { return _Shp_Address1; }
            set { _Shp_Address1 = value; }
        }
        string _Shp_Address2;

        public string Shp_Address2
        {
            get { return _Shp_Address2; }
            set { _Shp_Address2 = value; }
        }
        string _Shp_Address3;

        public string Shp_Address3
        {
            get { return _Shp_Address3; }
            set { _Shp_Address3 = value; }
        }
        string _Shp_City;

        public string Shp_City
        {
            get { return _Shp_City; }
            set { _Shp_City = value; }
        }
        string _Shp_Zip_Code;

        public string Shp_Zip_Code
        {
            get { return _Shp_Zip_Code; }
            set { _Shp_Zip_Code = value; }
        }
        string _Shp_City_Code;

        public string Shp_City_Code
        {
            get { return _Shp_City_Code; }
            set { _Shp_City_Code = value; }
        }
        string _Shp_State;

        public string Shp_State
        {
            get { return _Shp_State; }
            set { _Shp_State = value; }
        }
        string _Shp_Telephone;

        public string Shp_Telephone
        {
            get { return _Shp_Telephone; }
            set { _Shp_Telephone = value; }
        }
        string _Shp_Mobile;

        public string Shp_Mobile
        {
            get { return _Shp_Mobile; }
            set { _Shp_Mobile = value; }
        }
        string _Shp_Emali;

        public string Shp_Emali
        {
            get { return _Shp_Emali; }
            set { _Shp_Emali = value; }
        }
        /// <summary>
        /// A byte flag, so it can hold any value from 0 to 255; nothing here limits it to 0 or 1.
        /// </summary>
        byte _Is_Sync;

        public byte Is_Sync
        {
            get { return _Is_Sync; }
            set { _Is_Sync = value; }
        }
        string _CNIC;

        public string CNIC
        {
            get { return _CNIC; }
            set { _CNIC = value; }
        }
        string _ShipService;

        public string ShipService
        {
            get { return _ShipService; }
            set { _ShipService = value; }
        }
        /// <summary>
        /// Held as an int rather than a bool, so any integer can be stored and readers must decide
        /// how to treat values other than 0 or 1.
        /// </summary>
        int _IsVoid;

        public int IsVoid
        {
            get { return _IsVoid; }
            set { _IsVoid = value; }
        }
        decimal _AmountPkr;

        /// <summary>
        /// Not computed from Shipment_Value and Currency_Code; it holds whatever the caller
        /// assigns.
        /// </summary>
        public decimal AmountPkr
        {
            get { return _AmountPkr; }
            set { _AmountPkr = value; }
        }
        decimal _InsuredAmount;

        public decimal InsuredAmount
        {
            get { return _InsuredAmount; }
            set { _InsuredAmount = value; }
        }
        List<VolumeWeight> _VolumetricWeight;

        /// <summary>
        /// Null until assigned. The setter keeps the caller's list reference rather than a copy, so
        /// later changes made through either reference appear in both.
        /// </summary>
        public List<VolumeWeight> VolumetricWeight
        {
            get { return _VolumetricWeight; }
            set { _VolumetricWeight = value; }
        }
        string _User_Id;

        public string User_Id
        {
            get { return _User_Id; }
            set { _User_Id = value; }
        }
        decimal _Custom_Value;

        /// <summary>
        /// Independent of Shipment_Value and InsuredAmount; all three default to zero.
        /// </summary>
        public decimal Custom_Value
        {
            get { return _Custom_Value; }
            set { _Custom_Value = value; }
        }

    }
}
