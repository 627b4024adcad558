/*
 * Plain data holder for a city's overland zone fields, with origin, Ole zone, Via and a long Lut.
 */
namespace eDAL
{
   public class OverlandZone
    {
        public string Origin_Zone { get; set; }
        public string City_Id { get; set; }
        public string City_Name { get; set; }
        public string Ole_Zone { get; set; }
        public string Via { get; set; }
        public long Lut { get; set; }
    }
}
