/*
 * Carries zone, colour, city, client and audit fields for colour-zone data in one flat object.
 * Apart from the three colour aliases, each property is its own auto-property, so properties with
 * similar names hold separate values.
 */
using System;
using System.Collections.Generic;

namespace eDAL
{
    public class ColorZone
    {
        public string zone_id { get; set; }
        public string Zone { get; set; }
        public string Colour { get; set; }
        public string Status { get; set; }
        public string Zone_Sap { get; set; }
        public string Zone_Name { get; set; }
        public string razon_ID { get; set; }
        /// <summary>
        /// A list of city ids, kept apart from the single-id fields below.
        /// </summary>
        public List<int> City { get; set; }
        /// <summary>
        /// CityID, CityId, City_ID, Cty_Id, city_id and City_Id are six independent properties with
        /// mixed int and string types, so setting one leaves the others unchanged.
        /// </summary>
        public int CityID { get; set; }
        public string CityId { get; set; }
        public string Name { get; set; }
        public string City_ID { get; set; }
        public string Cty_Id { get; set; }
        public int Ezone_id { get; set; }
        public string Location { get; set; }
        public string OriginCity { get; set; }
        public string Sector_Code { get; set; }
        public string ZoneCode { get; set; }
        public int Zone_City { get; set; }
        public string Zone_Id { get; set; }
        public int city_id { get; set; }
        public string city_zone { get; set; }
        public int client_Id { get; set; }
        public string item { get; set; }
        public string print_industry { get; set; }
        public string value1 { get; set; }
        /// <summary>
        /// C# is case-sensitive, so zone, Zone and Zone_Id, zone_id are separate properties.
        /// </summary>
        public string zone { get; set; }
        public int Shipment_Type_Id { get; set; }
        public int City_Id { get; set; }
        public string Client_Id { get; set; }
        public int User_Id { get; set; }
        /// <summary>
        /// An unset date stays DateTime.MinValue, and an unset is_delete stays false.
        /// </summary>
        public DateTime Date_Created { get; set; }
        public DateTime Date_Modified { get; set; }
        public bool is_delete { get; set; }
        public string Color_Zone { get; set; }
        /// <summary>
        /// Color, color and zone_Color all read and write Color_Zone: setting color to "Red" makes
        /// Color_Zone, Color and zone_Color all return "Red".
        /// </summary>
        public string Color { get => Color_Zone; set => Color_Zone = value; }
        public string color { get => Color_Zone; set => Color_Zone = value; }
        public string zone_Color { get => Color_Zone; set => Color_Zone = value; }
        public string ZoneName { get; set; }
        public string StationZoneName { get; set; }
        public string EzoneName { get; set; }
        public string value2 { get; set; }
    }
}
