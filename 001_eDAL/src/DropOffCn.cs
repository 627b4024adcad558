/*
 * Has DropOff's three fields plus courierName, courierCode, accountNumber and shipperID, but
 * shares no base type with DropOff.
 */
namespace eDAL
{
    public class DropOffCn
    {
        public string[] cn_number { get; set; }
        public string courierName { get; set; }
        public string courierCode { get; set; }
        public string accountNumber { get; set; }
        public string shipperID { get; set; }
        public string api_key { get; set; }
        public string api_password { get; set; }
    }
}
