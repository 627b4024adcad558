using System.Collections.Generic;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace eDAL
{
   /// <summary>
   /// One city entry as returned by the remote COD city list. Property names match the JSON keys,
   /// so renaming one stops it from being filled when the reply is read.
   /// </summary>
   public class CODCity
    {
       public string Name { get; set; }
       public bool COD_retail { get; set; }
       public string City_Name { get; set; }
       public string Express_Flag { get; set; }
       public int Id { get; set; }
       public bool Is_Deleted { get; set; }
       public string connote_code { get; set; }
       public int enabled { get; set; }
       public string shipping_type_one_attribute { get; set; }
       private string _id;
       private string _name;
       private List<string> _shipment_type;
       private string _shipment_title;
       private int _shipment_id;
       private bool _allow_as_origin;
       /// <summary>
       /// Kept as strings next to the bool flags, so both forms of each key can be read.
       /// </summary>
       private string _is_origin_allowed;
       private string _is_destination_allowed;
       private bool _allow_as_destination;
        public string id
        {
            get { return _id;}
            set { _id = value;}
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public List<string> shipment_type
        {
            get { return _shipment_type; }
            set { _shipment_type = value; }
        }
        public string shipment_title
        {
            get { return _shipment_title; }
            set { _shipment_title = value; }
        }
        public int shipment_id
        {
            get { return _shipment_id; }
            set { _shipment_id = value; }
        }
        public bool allow_as_origin
        {
            get { return _allow_as_origin; }
            set { _allow_as_origin = value; }
        }
        public string is_origin_allowed
        {
            get { return _is_origin_allowed; }
            set { _is_origin_allowed = value; }
        }
        public string is_destination_allowed
        {
            get { return _is_destination_allowed; }
            set { _is_destination_allowed = value; }
        }
        public bool allow_as_destination
        {
            get { return _allow_as_destination; }
            set { _allow_as_destination = value; }
        }

    }
   /// <summary>
   /// Top-level reply of the city list call: status, error code, and the cities themselves.
   /// </summary>
   public class ApiCODCity
   {
       private int _status;
       private int _error;
       private List<CODCity> _city_list;
       public int status
       {
           get { return _status; }
           set { _status = value; }
       }
       public int error
       {
           get { return _error; }
           set { _error = value; }
       }
       public List<CODCity> city_list
       {
           get { return _city_list; }
           // Stays null when the reply has no city_list key.
           set { _city_list = value; }
       }
   }
}
