/*
 * Carries one row of the shipment_codes table between the database and callers. ShipmentHelper
 * fills Shipment_Code_Id, Geo_Area_Type, Local_Rates_Apply and Min_Kg on every read, and
 * getAllShipments also fills Rate_Calculation, Is_Rms, Allowed and Is_International.
 * UpdateShipments reads the backed properties to build its deletes and merges. The auto-properties
 * other than Allowed are plain values that the shown helpers neither fill nor read.
 */
using System;

namespace eDAL
{
    public class Shipment
    {
        public int Allowed { get; set; }
        public int Booking_Type { get; set; }
        public string City_Id { get; set; }
        public int Express_Id { get; set; }
        public bool Is_Doc_Plus { get; set; }
        public bool Is_Only_For_TypeM { get; set; }
        public int Ship_id { get; set; }
        public int ShipmentType { get; set; }
        public string Shipment_Code { get; set; }
        public int Shipment_Type_Id { get; set; }
        public int Shp_type_id { get; set; }
        public string bill_zone { get; set; }
        public bool is_selected { get; set; }
        public bool is_visable { get; set; }
        public int serv_shipment_mode { get; set; }
        public int shipment_Id { get; set; }
        public uint shipment_type_id { get; set; }
        private int _shipment_code_id;
        private string _shipment_type;
        private string _code;
        private string _geo_area_type;
        private Int16 _additional_kg_box;
        private Int16 _local_rates_apply;
        private string _rate_calculation;
        private Int16 _min_kg;
        private string _units;
        private bool _is_rms;
        private Int16 _is_international;
        private bool _is_deleted;

        /// <summary>
        /// Key matched against shipment_code_id; on save, the codes 21 to 25, 32 and 33 also decide
        /// the min_kg that is written.
        /// </summary>
        public int Shipment_Code_Id
        {
            set { _shipment_code_id = value; }
            get { return _shipment_code_id; }
        }
        public string Shipment_Type
        {
            set { _shipment_type = value; }
            get { return _shipment_type; }
        }
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        /// <summary>
        /// When Is_Rms is true and this text is longer than three characters and starts with int in
        /// any case, UpdateShipments also writes the products table and marks the code
        /// international.
        /// </summary>
        public string Geo_Area_Type
        {
            set { _geo_area_type = value; }
            get { return _geo_area_type; }
        }
       
        public Int16 Additional_Kg_Box
        {
            set { _additional_kg_box = value; }
            get { return _additional_kg_box; }
        }
        public Int16 Local_Rates_Apply
        {
            set { _local_rates_apply = value; }
            get { return _local_rates_apply; }
        }
        public string Rate_Calculation
        {
            set { _rate_calculation = value; }
            get { return _rate_calculation; }
        }
        /// <summary>
        /// Filled on read only; UpdateShipments derives min_kg from Shipment_Code_Id and never
        /// writes this value.
        /// </summary>
        public Int16 Min_Kg
        {
            set { _min_kg = value; }
            get { return _min_kg; }
        }
        public string Units
        {
            set { _units = value; }
            get { return _units; }
        }
        public bool Is_Rms
        {
            set { _is_rms = value; }
            get { return _is_rms; }
        }
        public Int16 Is_International
        {
            set { _is_international = value; }
            get { return _is_international; }
        }
        /// <summary>
        /// Read only by UpdateShipments, where true deletes the row instead of merging it.
        /// </summary>
        public bool Is_Deleted
        {
            set { _is_deleted = value; }
            get { return _is_deleted; }
        }
    }

}
