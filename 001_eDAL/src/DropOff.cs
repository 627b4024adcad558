/*
 * Bundles a cn_number array with api_key and api_password strings, with no logic.
 */
namespace eDAL
{
    public class DropOff
    {
        public string[] cn_number { get; set; }
        public string api_key { get; set; }
        public string api_password { get; set; }
    }
}
