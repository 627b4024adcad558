using System;

namespace eDAL
{
    /// <summary>
    /// Plain data record; every field defaults to zero, null or DateTime.MinValue until set.
    /// </summary>
    public class City
    {
        public string Coverage { get; set; }
        public string Color { get; set; }
        public int City_Id { get => CITY_ID; set => CITY_ID = value; }
        public string Location { get; set; }
        public string Zone_Id { get; set; }
        public int cityId { get; set; }
        public string cityName { get; set; }
        public int city_id { get => CITY_ID; set => CITY_ID = value; }
        public int shipmentTypeID { get; set; }
        public int CITY_ID { get; set; }
        public string CITY_NAME { get; set; }
        public string City_Name { get => CITY_NAME; set => CITY_NAME = value; }
        public int Country_Id { get; set; }
        public int Parent_Id { get; set; }
        public int Province_Id { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
        public int User_Id { get; set; }
        public int olZone_Id { get; set; }
        public int CodZone_Id { get; set; }
        public int lZone_Id { get; set; }
        /// <summary>
        /// Held as an int rather than a bool, so values other than zero and one are possible.
        /// </summary>
        public int Is_Delete { get; set; }
        public string BARCODE { get; set; }
        public int mCity_Id { get; set; }
        public string ZONE { get; set; }
        public string ZONE_Name { get; set; }
        public string Overland_Zone { get; set; }
        public string overland_zone { get => Overland_Zone; set => Overland_Zone = value; }
        public string Province { get; set; }
        /// <summary>
        /// Kept as a 64-bit integer; its meaning is not fixed by this class.
        /// </summary>
        public long LUT { get; set; }
        public int Old_Id { get; set; }
        public int GW_City_Id { get; set; }
        public string Status { get; set; }
    }
}
