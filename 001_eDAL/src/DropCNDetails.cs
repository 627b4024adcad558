/*
 * Plain data classes that nest into one tree: a DropCNDetails pairs a cn string with a
 * DropCNDetailsResult, whose found flag sits beside a DropCNDetailsResponseData holding the
 * record's fields. None of the classes has logic or constructors, so filling, reading and checking
 * them is left to callers.
 */
namespace eDAL
{
    using System;

    public class DropCNDetails
    {
        public string cn { get; set; }
        /// <summary>
        /// Null until a caller sets it, so check it before reading found or data.
        /// </summary>
        public DropCNDetailsResult result { get; set; }
    }

    public class DropCNDetailsResult
    {
        public bool found { get; set; }
        /// <summary>
        /// Set independently of found, so a true found does not by itself mean this is non-null.
        /// </summary>
        public DropCNDetailsResponseData data { get; set; }
    }

    public class DropCNDetailsResponseData
    {
        /// <summary>
        /// Nullable, so an absent id reads as null rather than 0; every other field in this class
        /// is a string.
        /// </summary>
        public Nullable<Int32> id { get; set; }
        public string booked_packet_cn { get; set; }
        /// <summary>
        /// Date and time are kept as separate unparsed strings, so any format check or combining
        /// falls to the caller.
        /// </summary>
        public string created_date { get; set; }
        public string created_time { get; set; }
        public string consignment_name_eng { get; set; }
        public string consignment_phone { get; set; }
        public string consignment_address { get; set; }
        public string shipment_name_eng { get; set; }
        public string brandName { get; set; }
        public string shipment_phone { get; set; }
        public string shipment_address { get; set; }
        /// <summary>
        /// This amount and the weights, piece counts and ids below are plain text; convert them
        /// before doing arithmetic or comparisons.
        /// </summary>
        public string booked_packet_collect_amount { get; set; }
        public string booked_packet_date { get; set; }
        public string destination_city_id { get; set; }
        public string company_id { get; set; }
        public string booked_packet_order_id { get; set; }
        public string origin_city_id { get; set; }
        public string booked_packet_status { get; set; }
        public string booked_packet_weight { get; set; }
        public string booked_packet_no_piece { get; set; }
        public string shipment_type_id { get; set; }
        public string shipperID { get; set; }
        public string accountNumber { get; set; }
        public string ec_number { get; set; }
        public string staff_id { get; set; }
        public string express_city_id { get; set; }
        public string special_instruction { get; set; }
        public string transmission_status { get; set; }
        public string transmission_date { get; set; }
        public string screen_type { get; set; }
        public string flyerNo { get; set; }
        public string loadsheet_id { get; set; }
        public string cn_status { get; set; }
        public string booked_packet_comments { get; set; }
    }
}
