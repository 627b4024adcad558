/*
 * Holds one response from a distance-tariff download: a status, a message, a response type and a
 * list of records, each record being a nested Datum. Datum gathers under one type the columns that
 * DistanceTariffZoneMatrix (cities, zones, distance) and DistanceTariffRateMatrix (weights, rates,
 * charges) keep apart, plus the codes used by DistanceTariffJunctionMatrix. Every Datum property
 * is a string. Filling those typed classes from a record therefore means parsing each numeric
 * value, and none of that parsing happens in this file.
 */
using System.Collections.Generic;

namespace eDAL
{
    public class DistanceTariffApiDownloadModel
    {
        /// <summary>
        /// eDAL Multiple json (data) Model Start
        /// </summary>
        private int _Status;
        /// <summary>
        /// Reads 0 unless assigned; nothing in this class checks or interprets the value.
        /// </summary>
        public int Status { get => _Status; set => _Status = value; }
        private List<Datum> _Data;
        /// <summary>
        /// Null until assigned, so code that walks the records must handle a missing list as well
        /// as an empty one.
        /// </summary>
        public List<Datum> Data { get => _Data; set => _Data = value; }
        private string _Message;
        public string Message { get => _Message; set => _Message = value; }
        private string _ResponseType;
        public string ResponseType { get => _ResponseType; set => _ResponseType = value; }

        /// <summary>
        /// Being nested, outside code refers to it as DistanceTariffApiDownloadModel.Datum. A JSON
        /// binder that matches by name matches these property names exactly as written, including
        /// their casing.
        /// </summary>
        public class Datum
        {
            private string _Id;
            /// <summary>
            /// A string here, while both matrix classes hold Id as an int, so text such as "12"
            /// must be parsed before it fits there and non-numeric text will not fit.
            /// </summary>
            public string Id { get => _Id; set => _Id = value; }
            private string _orgn_city_id;
            /// <summary>
            /// The city ids are strings here but ints in DistanceTariffZoneMatrix.
            /// </summary>
            public string orgn_city_id { get => _orgn_city_id; set => _orgn_city_id = value; }
            private string _orgn_city_Code;
            public string orgn_city_Code { get => _orgn_city_Code; set => _orgn_city_Code = value; }
            private string _dstn_city_id;
            public string dstn_city_id { get => _dstn_city_id; set => _dstn_city_id = value; }
            private string _dstn_City_Code;
            public string dstn_City_Code { get => _dstn_City_Code; set => _dstn_City_Code = value; }
            private string _Provience;
            public string Provience { get => _Provience; set => _Provience = value; }
            private string _Zone;
            public string Zone { get => _Zone; set => _Zone = value; }
            private string _ZoneName;
            /// <summary>
            /// ZoneName is a separate property from Zone_Name further down. Setting one leaves the
            /// other unchanged.
            /// </summary>
            public string ZoneName { get => _ZoneName; set => _ZoneName = value; }
            private string _OLEZone;
            public string OLEZone { get => _OLEZone; set => _OLEZone = value; }
            private string _lat;
            public string lat { get => _lat; set => _lat = value; }
            private string _longitude;
            public string longitude { get => _longitude; set => _longitude = value; }
            private string _distance_slab;
            public string distance_slab { get => _distance_slab; set => _distance_slab = value; }
            private string _distance;
            /// <summary>
            /// Kept as text. DistanceTariffZoneMatrix.distance is a decimal, so a value of "12.5"
            /// would need parsing to become 12.5m there.
            /// </summary>
            public string distance { get => _distance; set => _distance = value; }
            private string _product_code;
            public string product_code { get => _product_code; set => _product_code = value; }
            private string _service_code;
            public string service_code { get => _service_code; set => _service_code = value; }
            private string _rating_zone;
            public string rating_zone { get => _rating_zone; set => _rating_zone = value; }
            private string _rating_zone_prov;
            public string rating_zone_prov { get => _rating_zone_prov; set => _rating_zone_prov = value; }
            private string _created_by;
            public string created_by { get => _created_by; set => _created_by = value; }
            private string _updated_by;
            public string updated_by { get => _updated_by; set => _updated_by = value; }
            private string _date_created;
            /// <summary>
            /// The dates are strings in both matrix classes as well, so they carry over without
            /// conversion.
            /// </summary>
            public string date_created { get => _date_created; set => _date_created = value; }
            private string _date_modified;
            public string date_modified { get => _date_modified; set => _date_modified = value; }
            private string _is_delete;
            /// <summary>
            /// The matrix classes hold is_delete as an int flag, so this text has to parse as an
            /// integer there.
            /// </summary>
            public string is_delete { get => _is_delete; set => _is_delete = value; }
            private string _Division_code;
            public string Division_code { get => _Division_code; set => _Division_code = value; }
            private string _service_category_code;
            /// <summary>
            /// service_category_code matches the rate-matrix column, while Service_Category below
            /// matches the junction-matrix column. They are independent properties.
            /// </summary>
            public string service_category_code { get => _service_category_code; set => _service_category_code = value; }
            private string _Payment_Type;
            /// <summary>
            /// Payment_Type is the spelling the rate matrix uses, and PaymentType further down is
            /// the spelling the junction matrix uses. Each must be set separately.
            /// </summary>
            public string Payment_Type { get => _Payment_Type; set => _Payment_Type = value; }
            private string _Zone_Name;
            /// <summary>
            /// Zone_Name is the spelling the rate matrix uses, while the zone matrix uses ZoneName.
            /// </summary>
            public string Zone_Name { get => _Zone_Name; set => _Zone_Name = value; }
            private string _weight_type;
            public string weight_type { get => _weight_type; set => _weight_type = value; }
            private string _from_weight;
            /// <summary>
            /// The weight bounds are decimals in DistanceTariffRateMatrix, so a value such as "0.5"
            /// becomes 0.5m only once it is parsed.
            /// </summary>
            public string from_weight { get => _from_weight; set => _from_weight = value; }
            private string _to_weight;
            public string to_weight { get => _to_weight; set => _to_weight = value; }
            private string _tarrif_rate;
            /// <summary>
            /// The rate and the three charge fields become decimal money values in the rate matrix.
            /// </summary>
            public string tarrif_rate { get => _tarrif_rate; set => _tarrif_rate = value; }
            private string _add_weight;
            public string add_weight { get => _add_weight; set => _add_weight = value; }
            private string _add_charges;
            public string add_charges { get => _add_charges; set => _add_charges = value; }
            private string _Other_charges;
            public string Other_charges { get => _Other_charges; set => _Other_charges = value; }
            private string _calculation_type;
            public string calculation_type { get => _calculation_type; set => _calculation_type = value; }
            private string _Currency;
            public string Currency { get => _Currency; set => _Currency = value; }
            private string _is_GSTInclusive;
            /// <summary>
            /// is_GSTInclusive and VendorID are ints in the rate matrix.
            /// </summary>
            public string is_GSTInclusive { get => _is_GSTInclusive; set => _is_GSTInclusive = value; }
            private string _VendorID;
            public string VendorID { get => _VendorID; set => _VendorID = value; }
            private string _System_DateTime;
            public string System_DateTime { get => _System_DateTime; set => _System_DateTime = value; }
            private string _Service_Category;
            public string Service_Category { get => _Service_Category; set => _Service_Category = value; }
            private string _Shipment_Code_id;
            /// <summary>
            /// Held as text here, whereas DistanceTariffJunctionMatrix holds Shipment_Code_ID as an
            /// int.
            /// </summary>
            public string Shipment_Code_id { get => _Shipment_Code_id; set => _Shipment_Code_id = value; }
            private string _PaymentType;
            public string PaymentType { get => _PaymentType; set => _PaymentType = value; }
            private string _new_zone;
            public string new_zone { get => _new_zone; set => _new_zone = value; }
            private string _type;
            /// <summary>
            /// Matches the string type column of DistanceTariffZoneMatrix.
            /// </summary>
            public string type { get => _type; set => _type = value; }
        }
    }
}
