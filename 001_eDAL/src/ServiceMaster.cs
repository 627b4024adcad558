/*
 * Links a service group's id and name to an fsp_id, with no logic.
 */
namespace eDAL
{
    public class ServiceMaster
    {
        public int fsp_id { get; set; }
        public int service_group_id { get; set; }
        public string service_group_name { get; set; }
        
    }
}
