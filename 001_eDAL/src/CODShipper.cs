/*
 * Carries one shipper's details as flat strings: contact, bank, city, identity, return address,
 * login, creator and express fields, plus an API key and password. CODShipperResponse wraps one of
 * these as its data.
 */
namespace eDAL
{
    public class CODShipper
    {
        public string api_key { get; set; }
        public string api_password { get; set; }
        public string shipment_contact_person { get; set; }
        public string shipment_name { get; set; }
        public string shipment_email { get; set; }
        public string shipment_phone { get; set; }
        public string shipment_address { get; set; }
        public string bank_id { get; set; }
        public string bank_account_no { get; set; }
        public string bank_account_title { get; set; }
        public string bank_branch { get; set; }
        public string bank_account_iban_no { get; set; }
        public string city_id { get; set; }
        public string cnic { get; set; }
        public string return_address { get; set; }
        public string shipment_id { get; set; }
        public string username { get; set; }
        public string user_password { get; set; }
        public string created_by { get; set; }
        public string express_id { get; set; }
        /// <summary>
        /// Kept as a string, so no date format is enforced here.
        /// </summary>
        public string created_date { get; set; }
    }
}
