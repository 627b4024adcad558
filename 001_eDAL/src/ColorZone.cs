using System;

namespace eDAL
{
    /// <summary>
    /// Links a service type, city and client to a colour zone.
    /// </summary>
    public class ColorZone
    {
        public int Shipment_Type_Id { get; set; }
        public int City_Id { get; set; }
        /// <summary>
        /// Client_Id is a string here but a long in CODReturnClient.
        /// </summary>
        public string Client_Id { get; set; }
        public int User_Id { get; set; }
        public DateTime Date_Created { get; set; }
        public DateTime Date_Modified { get; set; }
        public bool is_delete { get; set; }
        public string Color_Zone { get; set; }
    }
}
