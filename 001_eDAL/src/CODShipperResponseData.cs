/*
 * Holds one shipper record returned inside CODShipperIdResponse, with contact, bank, settlement,
 * identity and return-address fields, all stored as strings.
 */
namespace eDAL
{
    public class CODShipperResponseData
    {
        public string shipment_id { get; set; }
        public string shipment_name_eng { get; set; }
        public string shipment_contact_person { get; set; }
        public string shipment_email { get; set; }
        public string shipment_phone { get; set; }
        public string shipment_address { get; set; }
        /// <summary>
        /// Named shipper_city_id here, whereas CODShipper uses city_id for the shipper's city.
        /// </summary>
        public string shipper_city_id { get; set; }
        public string bank_id { get; set; }
        public string bank_name_eng { get; set; }
        public string bank_account_no { get; set; }
        public string bank_account_title { get; set; }
        public string bank_branch { get; set; }
        public string bank_account_iban_no { get; set; }
        /// <summary>
        /// Kept as a string rather than a bool.
        /// </summary>
        public string is_settlement { get; set; }
        public string cnic { get; set; }
        public string return_address { get; set; }
    }
}
