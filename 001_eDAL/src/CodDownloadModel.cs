/*
 * Holds one shipment and cash-on-delivery record as a flat set of values. Each value sits in a
 * private field behind a public property that reads and writes it with no checks or conversion.
 * The property names are written exactly as the keys they carry, so Newtonsoft.Json's default
 * name-based mapping can fill or emit the record without attributes.
 */
using Newtonsoft.Json;

namespace eDAL
{
    /// <summary>
    /// Every member starts as null, so a key that is absent from the input leaves its property null
    /// rather than an empty string or zero.
    /// </summary>
    public class CodDownloadModel
    {
        string _cn_number;
        string _consignment_name;
        string _consignment_phone;
        string _consignment_address;
        string _shipment_name;
        /// <summary>
        /// Typed as object, this field and is_sms_send accept whatever value the source supplies.
        /// When Newtonsoft.Json fills an object member, a JSON string, number or boolean arrives as
        /// a .NET primitive, and a nested object or array arrives as a token, so readers must check
        /// the runtime type.
        /// </summary>
        object _brand_name;
        string _shipment_phone;
        string _shipment_address;
        /// <summary>
        /// Amounts, dates, counts and weights are all kept as text, so "1500.00" is stored exactly
        /// as received. Any arithmetic or date handling needs the caller to parse the value and
        /// cope with null or malformed text.
        /// </summary>
        string _collect_amount;
        string _book_date;
        string _activity;
        object _is_sms_send;
        string _dest_city_id;
        string _origin_city_id;
        string _shipment_type_id;
        string _booked_packet_no_piece;
        string _booked_packet_weight;
        string _company_id;
        /// <summary>
        /// Newtonsoft.Json ignores case when it matches names on reading, but on writing it emits
        /// this name with the capitals as declared.
        /// </summary>
        string _Booked_Packet_Id;
        string _client_id;
        string _return_location;
        string _return_address;
        string _vendor_flg;
        string _order_id;
        string _short_cn;

        /// <summary>
        /// Each property passes straight through to its field, so reading a value back returns the
        /// same reference that was set.
        /// </summary>
        public string cn_number
        {
            get { return _cn_number; }
            set { _cn_number = value; }
        }
        public string consignment_name
        {
            get { return _consignment_name; }
            set { _consignment_name = value; }
        }
        public string consignment_phone
        {
            get { return _consignment_phone; }
            set { _consignment_phone = value; }
        }
        public string consignment_address
        {
            get { return _consignment_address; }
            set { _consignment_address = value; }
        }
        public string shipment_name
        {
            get { return _shipment_name; }
            set { _shipment_name = value; }
        }
        public object brand_name
        {
            get { return _brand_name; }
            set { _brand_name = value; }
        }
        public string shipment_phone
        {
            get { return _shipment_phone; }
            set { _shipment_phone = value; }
        }
        public string shipment_address
        {
            get { return _shipment_address; }
            set { _shipment_address = value; }
        }
        public string collect_amount
        {
            get { return _collect_amount; }
            set { _collect_amount = value; }
        }
        public string book_date
        {
            get { return _book_date; }
            set { _book_date = value; }
        }
        public string activity
        {
            get { return _activity; }
            set { _activity = value; }
        }
        public object is_sms_send
        {
            get { return _is_sms_send; }
            set { _is_sms_send = value; }
        }
        public string dest_city_id
        {
            get { return _dest_city_id; }
            set { _dest_city_id = value; }
        }
        public string origin_city_id
        {
            get { return _origin_city_id; }
            set { _origin_city_id = value; }
        }
        public string shipment_type_id
        {
            get { return _shipment_type_id; }
            set { _shipment_type_id = value; }
        }
        public string booked_packet_no_piece
        {
            get { return _booked_packet_no_piece; }
            set { _booked_packet_no_piece = value; }
        }
        public string booked_packet_weight
        {
            get { return _booked_packet_weight; }
            set { _booked_packet_weight = value; }
        }
        public string company_id
        {
            get { return _company_id; }
            set { _company_id = value; }
        }
        public string Booked_Packet_Id
        {
            get { return _Booked_Packet_Id; }
            set { _Booked_Packet_Id = value; }
        }
        public string client_id
        {
            get { return _client_id; }
            set { _client_id = value; }
        }
        public string return_location
        {
            get { return _return_location; }
            set { _return_location = value; }
        }
        public string return_address
        {
            get { return _return_address; }
            set { _return_address = value; }
        }
        public string vendor_flg
        {
            get { return _vendor_flg; }
            set { _vendor_flg = value; }
        }
        /// <summary>
        /// Kept as a string like the other identifiers, so leading zeros in a value such as "007"
        /// survive a round trip that a numeric type would drop.
        /// </summary>
        public string order_id
        {
            get { return _order_id; }
            set { _order_id = value; }
        }
        public string short_cn
        {
            get { return _short_cn; }
            set { _short_cn = value; }
        }
    }
}
