/*
 * Holds one typed zone row linking an origin city to a destination city. It also carries the
 * province, zone names, coordinates, a distance slab and distance, product and service codes,
 * rating zones and audit fields. The ids, distance and flags are numeric here, while the download
 * record holds them as text.
 */
namespace eDAL
{
    public class DistanceTariffZoneMatrix
    {
        private int _Id;
        /// <summary>
        /// City ids are int, so an id that was never set reads 0 and cannot be told apart from a
        /// real 0.
        /// </summary>
        private int _orgn_city_id;
        private string _orgn_city_Code;
        private int _dstn_city_id;
        private string _dstn_City_Code;
        private string _Provience;
        private string _Zone;
        private string _ZoneName;
        private string _OLEZone;
        /// <summary>
        /// The coordinates remain text, unlike distance, so they keep whatever format the source
        /// supplied.
        /// </summary>
        private string _lat;
        private string _longitude;
        private string _distance_slab;
        /// <summary>
        /// Held as decimal, so a distance such as 12.5 is stored exactly.
        /// </summary>
        private decimal _distance;
        private string _product_code;
        private string _service_code;
        private string _rating_zone;
        private string _rating_zone_prov;
        private int _created_by;
        private int _updated_by;
        private string _date_created;
        private string _date_modified;
        /// <summary>
        /// An int flag that reads 0 when never set.
        /// </summary>
        private int _is_delete;
        private string _type;

        public int Id { get => _Id; set => _Id = value; }
        public int orgn_city_id { get => _orgn_city_id; set => _orgn_city_id = value; }
        public string orgn_city_Code { get => _orgn_city_Code; set => _orgn_city_Code = value; }
        public int dstn_city_id { get => _dstn_city_id; set => _dstn_city_id = value; }
        public string dstn_City_Code { get => _dstn_City_Code; set => _dstn_City_Code = value; }
        public string Provience { get => _Provience; set => _Provience = value; }
        public string Zone { get => _Zone; set => _Zone = value; }
        public string ZoneName { get => _ZoneName; set => _ZoneName = value; }
        public string OLEZone { get => _OLEZone; set => _OLEZone = value; }
        public string lat { get => _lat; set => _lat = value; }
        public string longitude { get => _longitude; set => _longitude = value; }
        public string distance_slab { get => _distance_slab; set => _distance_slab = value; }
        public decimal distance { get => _distance; set => _distance = value; }
        public string product_code { get => _product_code; set => _product_code = value; }
        public string service_code { get => _service_code; set => _service_code = value; }
        public string rating_zone { get => _rating_zone; set => _rating_zone = value; }
        public string rating_zone_prov { get => _rating_zone_prov; set => _rating_zone_prov = value; }
        public int created_by { get => _created_by; set => _created_by = value; }
        public int updated_by { get => _updated_by; set => _updated_by = value; }
        public string date_created { get => _date_created; set => _date_created = value; }
        public string date_modified { get => _date_modified; set => _date_modified = value; }
        public int is_delete { get => _is_delete; set => _is_delete = value; }
        public string type { get => _type; set => _type = value; }
    }
}
