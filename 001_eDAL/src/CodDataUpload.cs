/*
 * Plain data holders: each class pairs private backing fields with public get/set properties and
 * has no logic of its own. CodDataUpload carries one booking with its parties, parcel size,
 * amounts and booking stamps. ApiCodRate, ApiCodRateResp and PacketCharge form a rate request and
 * its nested charge breakdown. CancelCodCN and CancelCodCNResp form a cancellation request and its
 * result, and CNErrorPair ties one number to an error. Nothing is validated, so strings stay null
 * and ints stay 0 until set.
 */
namespace eDAL
{
    /// <summary>
    /// One flat booking record. No property is computed from another, so Gst_Amount is not derived
    /// from Gst_Per and the charges, and the totals are not checked against their parts; callers
    /// must supply consistent values. Every money, weight and count field is an int, so fractional
    /// values must be rounded before they are stored.
    /// </summary>
    public class CodDataUpload
    {
        private string _Express_Id;
        private string _Express_Name;
        private string _Cour_Id;
        private string _User_Id;
        private string _Trans_Id;
        /// <summary>
        /// Whole-number weight; a value such as 0.5 cannot be held.
        /// </summary>
        private int _booked_packet_weight;
        /// <summary>
        /// Width, height and length are stored separately, and the class computes no volume or
        /// volumetric weight from them.
        /// </summary>
        private int _booked_packet_vol_weight_w;
        private int _booked_packet_vol_weight_h;
        private int _booked_packet_vol_weight_l;
        private string _booked_packet_order_id;
        private string _Item;
        private string _origin_city;
        private string _destination_city;
        private string _shipment_name_eng;
        private string _shipment_email;
        private string _shipment_phone;
        private int _shipment_type_id;
        private string _shipment_address;
        private string _shipper_cnic;
        private string _shipper_ntn;
        private string _consignment_name_eng;
        private string _consignment_email;
        private string _consignment_phone;
        /// <summary>
        /// The second and third phone numbers are optional and stay null unless a caller sets them.
        /// </summary>
        private string _consignment_phone_two;
        private string _consignment_phone_three;
        private string _consignment_address;
        private string _special_instructions;
        private string _shipment_type;
        /// <summary>
        /// The tracking number and slip link are free strings with no format check.
        /// </summary>
        private string _track_number;
        private string _slip_link;
        private int _Shipper_Id;
        /// <summary>
        /// Piece count; it defaults to 0 when unset rather than 1.
        /// </summary>
        private int _pcs;
        private int _Rate;
        private int _Cod_Amount;
        private string _Status;
        /// <summary>
        /// The declared value and the insured value are separate fields with no link between them.
        /// </summary>
        private int _decalred_value;
        private int _Ins_Value;
        /// <summary>
        /// Vas is free text, while the insurance amount beside it is numeric.
        /// </summary>
        private string _Vas;
        private int _Ins_Amount;
        private int _Fuel_Impact;
        /// <summary>
        /// The percentage is an int, so a rate such as 17.5 cannot be held exactly.
        /// </summary>
        private int _Gst_Per;
        private int _Gst_Amount;
        /// <summary>
        /// The net and total charge fields are independent; the class does not enforce that the
        /// total includes GST, fuel or insurance.
        /// </summary>
        private int _Leopard_Net_Charges;
        private int _Leopard_Total_Charges;
        private string _Remarks;
        /// <summary>
        /// Date and time are plain strings with no enforced format, so any ordering or comparison
        /// of them is textual.
        /// </summary>
        private string _Book_Date;
        private string _Book_Time;
        private string _User_Name;
        /// <summary>
        /// Held as an int, unlike the string tracking number, so values with letters or leading
        /// zeros cannot be stored here.
        /// </summary>
        private int _elrolia_cn;
        /// <summary>
        /// Discount and Mtd amounts are whole numbers and are not subtracted from any total by this
        /// class.
        /// </summary>
        private int _discount_amount;
        private int _Mtd_Amount;
        public string Express_Id
        {
            get { return _Express_Id; }
            set { _Express_Id = value; }
        }
        public string Express_Name
        {
            get { return _Express_Name; }
            set { _Express_Name = value; }
        }
        public string Cour_Id
        {
            get { return _Cour_Id; }
            set { _Cour_Id = value; }
        }
        public string User_Id
        {
            get { return _User_Id; }
            set { _User_Id = value; }
        }
        public string Trans_Id
        {
            get { return _Trans_Id; }
            set { _Trans_Id = value; }
        }
        public int booked_packet_weight
        {
            get { return _booked_packet_weight; }
            set { _booked_packet_weight = value; }
        }
        public int booked_packet_vol_weight_w
        {
            get { return _booked_packet_vol_weight_w; }
            set { _booked_packet_vol_weight_w = value; }
        }
        public int booked_packet_vol_weight_h
        {
            get { return _booked_packet_vol_weight_h; }
            set { _booked_packet_vol_weight_h = value; }
        }
        public int booked_packet_vol_weight_l
        {
            get { return _booked_packet_vol_weight_l; }
            set { _booked_packet_vol_weight_l = value; }
        }
        public string booked_packet_order_id
        {
            get { return _booked_packet_order_id; }
            set { _booked_packet_order_id = value; }
        }
        public string Item
        {
            get { return _Item; }
            set { _Item = value; }
        }
        public string origin_city
        {
            get { return _origin_city; }
            set { _origin_city = value; }
        }
        public string destination_city
        {
            get { return _destination_city; }
            set { _destination_city = value; }
        }
        public string shipment_name_eng
        {
            get { return _shipment_name_eng; }
            set { _shipment_name_eng = value; }
        }
        public string shipment_email
        {
            get { return _shipment_email; }
            set { _shipment_email = value; }
        }
        public string shipment_phone
        {
            get { return _shipment_phone; }
            set { _shipment_phone = value; }
        }
        public int shipment_type_id
        {
            get { return _shipment_type_id; }
            set { _shipment_type_id = value; }
        }
        public string shipment_address
        {
            get { return _shipment_address; }
            set { _shipment_address = value; }
        }
        public string shipper_cnic
        {
            get { return _shipper_cnic; }
            set { _shipper_cnic = value; }
        }
        public string shipper_ntn
        {
            get { return _shipper_ntn; }
            set { _shipper_ntn = value; }
        }
        public string consignment_name_eng
        {
            get { return _consignment_name_eng; }
            set { _consignment_name_eng = value; }
        }
        public string consignment_email
        {
            get { return _consignment_email; }
            set { _consignment_email = value; }
        }
        public string consignment_phone
        {
            get { return _consignment_phone; }
            set { _consignment_phone = value; }
        }
        public string consignment_phone_two
        {
            get { return _consignment_phone_two; }
            set { _consignment_phone_two = value; }
        }
        public string consignment_phone_three
        {
            get { return _consignment_phone_three; }
            set { _consignment_phone_three = value; }
        }
        public string consignment_address
        {
            get { return _consignment_address; }
            set { _consignment_address = value; }
        }
        public string special_instructions
        {
            get { return _special_instructions; }
            set { _special_instructions = value; }
        }
        public string shipment_type
        {
            get { return _shipment_type; }
            set { _shipment_type = value; }
        }
        public string track_number
        {
            get { return _track_number; }
            set { _track_number = value; }
        }
        public string slip_link
        {
            get { return _slip_link; }
            set { _slip_link = value; }
        }
        public int Shipper_Id
        {
            get { return _Shipper_Id; }
            set { _Shipper_Id = value; }
        }
        public int pcs
        {
            get { return _pcs; }
            set { _pcs = value; }
        }
        public int Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }
        public int Cod_Amount
        {
            get { return _Cod_Amount; }
            set { _Cod_Amount = value; }
        }
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public int decalred_value
        {
            get { return _decalred_value; }
            set { _decalred_value = value; }
        }
        public int Ins_Value
        {
            get { return _Ins_Value; }
            set { _Ins_Value = value; }
        }
        public string Vas
        {
            get { return _Vas; }
            set { _Vas = value; }
        }
        public int Ins_Amount
        {
            get { return _Ins_Amount; }
            set { _Ins_Amount = value; }
        }
        public int Fuel_Impact
        {
            get { return _Fuel_Impact; }
            set { _Fuel_Impact = value; }
        }
        public int Gst_Per
        {
            get { return _Gst_Per; }
            set { _Gst_Per = value; }
        }
        public int Gst_Amount
        {
            get { return _Gst_Amount; }
            set { _Gst_Amount = value; }
        }
        public int Leopard_Net_Charges
        {
            get { return _Leopard_Net_Charges; }
            set { _Leopard_Net_Charges = value; }
        }
        public int Leopard_Total_Charges
        {
            get { return _Leopard_Total_Charges; }
            set { _Leopard_Total_Charges = value; }
        }
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        public string Book_Date
        {
            get { return _Book_Date; }
            set { _Book_Date = value; }
        }
        public string Book_Time
        {
            get { return _Book_Time; }
            set { _Book_Time = value; }
        }
        public string User_Name
        {
            get { return _User_Name; }
            set { _User_Name = value; }
        }
        public int elrolia_cn
        {
            get { return _elrolia_cn; }
            set { _elrolia_cn = value; }
        }
        public int discount_amount
        {
            get { return _discount_amount; }
            set { _discount_amount = value; }
        }
        public int Mtd_Amount
        {
            get { return _Mtd_Amount; }
            set { _Mtd_Amount = value; }
        }
    }

    /// <summary>
    /// Summary of one express record. The charge is held as a string, unlike the int charge fields
    /// of CodDataUpload, so callers must parse it before doing arithmetic.
    /// </summary>
    public class ApiExpressDetail
    {
        private string _Express_Id;
        private string _Cour_Id;
        private string _Express_Name;
        private string _Leopards_Charges;
        public string Express_Id
        {
            get { return _Express_Id; }
            set { _Express_Id = value; }
        }
        public string Cour_Id
        {
            get { return _Cour_Id; }
            set { _Cour_Id = value; }
        }
        public string Express_Name
        {
            get { return _Express_Name; }
            set { _Express_Name = value; }
        }
        public string Leopards_Charges
        {
            get { return _Leopards_Charges; }
            set { _Leopards_Charges = value; }
        }
    }

    /// <summary>
    /// Cancellation request. The key and password travel in the same object as the numbers being
    /// cancelled.
    /// </summary>
    public class CancelCodCN
    {
        private string _api_key;
        private string _api_password;
        /// <summary>
        /// All numbers go in this one string, so a caller cancelling several must join them into
        /// it; the class applies no separator.
        /// </summary>
        private string _cn_numbers;
        public string api_key
        {
            get { return _api_key; }
            set { _api_key = value; }
        }
        public string api_password
        {
            get { return _api_password; }
            set { _api_password = value; }
        }
        public string cn_numbers
        {
            get { return _cn_numbers; }
            set { _cn_numbers = value; }
        }
    }

    /// <summary>
    /// Cancellation result: a numeric status plus error text, which stays null when none is set.
    /// </summary>
    public class CancelCodCNResp
    {
        private int _status;
        private string _error;
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string error
        {
            get { return _error; }
            set { _error = value; }
        }
    }

    /// <summary>
    /// Pairs one consignment number with its own error text, so results for several numbers can be
    /// reported one by one.
    /// </summary>
    public class CNErrorPair
    {
        private string _CN;
        private string _error;
        public string CN
        {
            get { return _CN; }
            set { _CN = value; }
        }
        public string error
        {
            get { return _error; }
            set { _error = value; }
        }
    }


    /// <summary>
    /// Rate request in which every field is a string, including the amount and weight, so callers
    /// format numbers as text first, e.g. a weight of 500 is set as "500".
    /// </summary>
    public class ApiCodRate
    {
        private string _api_key;
        private string _api_password;
        private string _cod_amount;
        private string _packet_weight;
        private string _shipment_type;
        private string _origin_city;
        private string _destination_city;
        public string api_key
        {
            get { return _api_key; }
            set { _api_key = value; }
        }
        public string api_password
        {
            get { return _api_password; }
            set { _api_password = value; }
        }
        public string cod_amount
        {
            get { return _cod_amount; }
            set { _cod_amount = value; }
        }
        public string packet_weight
        {
            get { return _packet_weight; }
            set { _packet_weight = value; }
        }
        public string shipment_type
        {
            get { return _shipment_type; }
            set { _shipment_type = value; }
        }
        public string origin_city
        {
            get { return _origin_city; }
            set { _origin_city = value; }
        }
        public string destination_city
        {
            get { return _destination_city; }
            set { _destination_city = value; }
        }
    }

    /// <summary>
    /// Rate response. Here error is an int, while CancelCodCNResp holds error as a string, so the
    /// two responses cannot share one reader for that field.
    /// </summary>
    public class ApiCodRateResp
    {
        private int _status;
        private int _error;
        /// <summary>
        /// Nested charge breakdown; it stays null until assigned, so callers must check it before
        /// reading its members.
        /// </summary>
        private PacketCharge _packet_charges;
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        public int error
        {
            get { return _error; }
            set { _error = value; }
        }
        public PacketCharge packet_charges
        {
            get { return _packet_charges; }
            set { _packet_charges = value; }
        }
    }

    /// <summary>
    /// Charge breakdown. The amounts are mixed: the base, cash-handling and insurance charges are
    /// ints, but the GST and fuel amounts are strings, so a caller totalling them must parse those
    /// two, e.g. 200 + 50 + int.Parse("40") = 290.
    /// </summary>
    public class PacketCharge
    {
        private int _shipment_charges;
        private int _cash_handling;
        private int _insurance_charges;
        /// <summary>
        /// The GST and fuel percentages are ints, so fractional rates cannot be represented.
        /// </summary>
        private int _gst_percentage;
        /// <summary>
        /// GST amount as text; no numeric format is enforced.
        /// </summary>
        private string _gst_amount;
        private int _fuel_surcharge_percentage;
        /// <summary>
        /// Fuel surcharge amount as text, kept apart from the int percentage above it; neither is
        /// computed from the other.
        /// </summary>
        private string _fuel_surcharge_amount;
        public int shipment_charges
        {
            get { return _shipment_charges; }
            set { _shipment_charges = value; }
        }
        public int cash_handling
        {
            get { return _cash_handling; }
            set { _cash_handling = value; }
        }
        public int insurance_charges
        {
            get { return _insurance_charges; }
            set { _insurance_charges = value; }
        }
        public int gst_percentage
        {
            get { return _gst_percentage; }
            set { _gst_percentage = value; }
        }
        public string gst_amount
        {
            get { return _gst_amount; }
            set { _gst_amount = value; }
        }
        public int fuel_surcharge_percentage
        {
            get { return _fuel_surcharge_percentage; }
            set { _fuel_surcharge_percentage = value; }
        }
        public string fuel_surcharge_amount
        {
            get { return _fuel_surcharge_amount; }
            set { _fuel_surcharge_amount = value; }
        }
    }
}
