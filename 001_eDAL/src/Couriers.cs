/*
 * Plain record for one courier, tied to a station by ID.
 */
namespace eDAL
{
    public class Couriers
    {
        public int COUR_ID { get; set; }
        public string COUR_NAME { get; set; }
        public string LAST_UPDATED { get; set; }
        public int STATION_ID { get; set; }
    }
}
