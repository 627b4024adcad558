/*
 * Carries the fields of one cash-on-delivery booking as settable properties, with no logic,
 * validation or computed values of its own. The properties hold credentials, packet weight,
 * dimensions and piece count, shipper and consignee contact details, charge and tax amounts, and
 * result fields such as status, error, track_number and slip_link. Every value is whatever a
 * caller last assigned.
 */
using System.Collections.Generic;

namespace eDAL
{
    public class ApiCODBooking
    {
        /// <summary>
        /// Charge_weight is a double, but booked_packet_weight and the three dimension fields below
        /// are ints, so only the charge weight can carry a fraction.
        /// </summary>
        public double Charge_weight { get; set; }
        public string Cn_Type { get; set; }
        public string cn_number { get; set; }
        /// <summary>
        /// The key and password are held as plain strings on the same object as the shipment data,
        /// so they travel wherever the object is passed.
        /// </summary>
        public string api_key { set; get; }
        public string api_password { set; get; }
        public string booked_packet_cn { set; get; }
        public int booked_packet_weight { set; get; }
        public int booked_packet_vol_weight_w { set; get; }
        public int booked_packet_vol_weight_h { set; get; }
        public int booked_packet_vol_weight_l { set; get; }
        public int booked_packet_no_piece { set; get; }
        /// <summary>
        /// The collect amount is an int, so a fractional amount cannot be stored here.
        /// </summary>
        public int booked_packet_collect_amount { set; get; }
        public string booked_packet_order_id { set; get; }
        public string origin_city { set; get; }
        public string destination_city { set; get; }
        public string shipment_id { set; get; }
        public string shipment_name_eng { set; get; }
        public string shipment_email { set; get; }
        public string shipment_phone { set; get; }
        public string shipment_address { set; get; }
        public string consignment_name_eng { set; get; }
        public string consignment_email { set; get; }
        public string consignment_phone { set; get; }
        public string consignment_phone_two { set; get; }
        public string consignment_phone_three { set; get; }
        public string consignment_address { set; get; }
        public string special_instructions { set; get; }
        public string shipment_type { set; get; }
        /// <summary>
        /// status is an int and stays 0 until something assigns it. error, track_number and
        /// slip_link stay null until then.
        /// </summary>
        public int status { set; get; }
        public string error { set; get; }
        public string track_number { set; get; }
        public string slip_link { set; get; }
        public string pickup_type { set; get; }
        /// <summary>
        /// custom_data stays null until a list is assigned, so callers must check for null before
        /// they iterate it.
        /// </summary>
        public List<ApiExpressDetail> custom_data { set; get; }

        public int Shipper_Id { set; get; }
        public int pcs { set; get; }
        public int Rate { set; get; }
        public string user_id { set; get; }
        /// <summary>
        /// The amount, insurance, fuel, GST and charge fields are all ints, so no fractional money
        /// value fits.
        /// </summary>
        public int Cod_Amount { set; get; }
        public string Vas { set; get; }
        public int Ins_Amount { set; get; }
        public int Ins_Value { set; get; }
        public int Fuel_Impact { set; get; }
        public int Gst_Per { set; get; }
        public int Gst_Amount { set; get; }
        public int Leopard_Net_Charges { set; get; }
        public int Leopard_Total_Charges { set; get; }
        public string Remarks { set; get; }
        /// <summary>
        /// Book_Date and Book_Time are free strings, and no date or time format is enforced here.
        /// </summary>
        public string Book_Date { set; get; }
        public string Book_Time { set; get; }
        public int decalred_value { set; get; }
        public string name_from { set; get; }
        public string add_from { set; get; }
        public string ph_from { set; get; }
        public string mobile_from { set; get; }
        public string cnic_from { set; get; }
        public string ntn_from { set; get; }
        public string resp_msg { set; get; }
        public int elrolia_cn { set; get; }
        public int shipment_type_id { set; get; }
    }
}
