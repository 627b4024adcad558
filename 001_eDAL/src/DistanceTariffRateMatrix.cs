/*
 * Holds one typed rate row. It covers an origin city, the division, product, service, category and
 * payment codes, a zone, a weight band with its rate and extra charges, a currency, a vendor, and
 * audit fields. Its numeric parts are int or decimal, so a numeric field that was never set reads
 * 0 rather than null. The download record holds all of these as strings.
 */
namespace eDAL
{
    public class DistanceTariffRateMatrix
    {
        private int _Id;
        private int _Orgn_City_ID;
        private string _Division_code;
        private string _product_code;
        private string _service_code;
        private string _service_category_code;
        private string _Payment_Type;
        private string _Zone_Name;
        private string _rating_zone;
        private string _weight_type;
        /// <summary>
        /// The weight-band bounds are held as decimal, so fractional weights such as 0.5 keep their
        /// exact value.
        /// </summary>
        private decimal _from_weight;
        private decimal _to_weight;
        /// <summary>
        /// The rate and the charge fields are decimal, which suits money sums because it avoids
        /// binary rounding.
        /// </summary>
        private decimal _tarrif_rate;
        private decimal _add_weight;
        private decimal _add_charges;
        private decimal _Other_charges;
        private string _calculation_type;
        private int _created_by;
        private int _updated_by;
        /// <summary>
        /// The dates stay as strings, matching the download record, so this class does no date
        /// parsing or time zone handling.
        /// </summary>
        private string _date_created;
        private string _date_modified;
        /// <summary>
        /// is_delete and is_GSTInclusive are flags stored as int rather than bool. Any integer, not
        /// only 0 or 1, can therefore be assigned.
        /// </summary>
        private int _is_delete;
        private string _Currency;
        private int _is_GSTInclusive;
        private int _VendorID;
        private string _System_DateTime;

        public int Id { get => _Id; set => _Id = value; }
        public int Orgn_City_ID { get => _Orgn_City_ID; set => _Orgn_City_ID = value; }
        public string Division_code { get => _Division_code; set => _Division_code = value; }
        public string product_code { get => _product_code; set => _product_code = value; }
        public string service_code { get => _service_code; set => _service_code = value; }
        public string service_category_code { get => _service_category_code; set => _service_category_code = value; }
        public string Payment_Type { get => _Payment_Type; set => _Payment_Type = value; }
        public string Zone_Name { get => _Zone_Name; set => _Zone_Name = value; }
        public string rating_zone { get => _rating_zone; set => _rating_zone = value; }
        public string weight_type { get => _weight_type; set => _weight_type = value; }
        public decimal from_weight { get => _from_weight; set => _from_weight = value; }
        public decimal to_weight { get => _to_weight; set => _to_weight = value; }
        public decimal tarrif_rate { get => _tarrif_rate; set => _tarrif_rate = value; }
        public decimal add_weight { get => _add_weight; set => _add_weight = value; }
        public decimal add_charges { get => _add_charges; set => _add_charges = value; }
        public decimal Other_charges { get => _Other_charges; set => _Other_charges = value; }
        public string calculation_type { get => _calculation_type; set => _calculation_type = value; }
        public int created_by { get => _created_by; set => _created_by = value; }
        public int updated_by { get => _updated_by; set => _updated_by = value; }
        public string date_created { get => _date_created; set => _date_created = value; }
        public string date_modified { get => _date_modified; set => _date_modified = value; }
        public int is_delete { get => _is_delete; set => _is_delete = value; }
        public string Currency { get => _Currency; set => _Currency = value; }
        public int is_GSTInclusive { get => _is_GSTInclusive; set => _is_GSTInclusive = value; }
        public int VendorID { get => _VendorID; set => _VendorID = value; }
        public string System_DateTime { get => _System_DateTime; set => _System_DateTime = value; }

    }
}
