/*
 * Describes one service's codes, limits and commission settings as plain settable properties.
 */
namespace eDAL
{
    public class ServiceDetail
    {
        public int service_id{ get; set; }
        public int service_group_id{ get; set; }
        public string service_code{ get; set; }
        public string service_name{ get; set; }
        public string company_code{ get; set; }
        public int transaction_limit{ get; set; }
        public int daily_transaction_limit{ get; set; }
        public int sms_sending{ get; set; }
        public int print_receipt{ get; set; }

         
        /// <summary>
        /// Commission is a float with a separate comission_type string, and nothing here reads the
        /// type to apply the value.
        /// </summary>
        public float comission { get; set; }
        public string comission_type { get; set; }
        


    }
}
