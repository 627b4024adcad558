/*
 * Two data-only types built from auto-properties. FinServices carries ids, names and codes for a
 * service and its group, and UtilityBillToken carries a token type, an access token, integer
 * expiry and consent values, and a scope.
 */
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace eDAL
{
    public class FinServices
    {
        public int fsp_id { get; set; }

        public string fsp_name { get; set; }

        public int fsp_group_id { get; set; }

        public string fsp_group_name { get; set; }

        public string fsp_group_type { get; set; }

        public string fsp_service_id { get; set; }

        public string fsp_service_name { get; set; }
        public string company_code { get; set; }
        public string service_code { get; set; }
    }

    public class UtilityBillToken
    {
        public string token_type { get; set; }
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public int consented_on { get; set; }
        public string scope { get; set; }
    }
}
