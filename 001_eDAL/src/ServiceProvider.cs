/*
 * Holds a provider's fsp_id, fsp_name and gl_code as plain settable properties.
 */
namespace eDAL
{
    public class ServiceProvider
    {
        public int fsp_id { get; set; }
        public string fsp_name { get; set; }
        
        public string gl_code { get; set; }
    }
}
