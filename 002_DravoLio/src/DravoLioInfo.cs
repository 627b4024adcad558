/*
 * Static string properties hold one process-wide copy of user, city, express and zone values. Each
 * starts null until some code assigns it, and every reader sees the latest write.
 */
namespace DravoLio
{
    class DravoLioInfo
    {
        public static string UserId { get; set; }
        public static string UserName { get; set; }
        public static string City { get; set; }
        public static string CityCode { get; set; }
        public static string CityID { get; set; }
        public static string Express_Id { get; set; }
        public static string ExpressName { get; set; }
        public static string ZoneID { get; set; }
    }
}
