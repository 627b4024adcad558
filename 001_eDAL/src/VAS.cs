/*
 * Plain data carriers for value-added service definitions and per-consignment service bookings,
 * which VASHelper fills by hand from data readers and turns into SQL parameters. VAS is read from
 * and written back to the VAS table, using only some of its many properties. VasBooking mirrors
 * rows of VAS_Booking_Detail and links to a VAS through its Vas_Id. Properties a query does not
 * map keep their type defaults.
 */
using Dapper;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;

namespace eDAL
{
    /// <summary>
    /// A service definition: getAllVas fills Id, Vas_Type, Shipment_Type_Id, Title, Vas_Code,
    /// ExpiryDate, isEditable, LocalVas, SameZoneVas, DifferentZoneVas, IsNorroBex, Min_Value,
    /// Max_Value, Calculation_Type and Rate_Type, and UpdateVas writes that same set back.
    /// </summary>
    public class VAS
    {
            public string vas_type { get; set; }
            public string Status { get; set; }
            public string Fix_rate { get; set; }
            public int Cod { get; set; }
            public string Consignment_No { get; set; }
            public bool IsUnique { get; set; }
            public string IsVarifyRequired { get; set; }
            public string IsWeightBased { get; set; }
            public int Is_Cod { get; set; }
            public string ReplaceRate { get; set; }
            public int Shp_Code { get; set; }
            public string StatusPop { get; set; }
            public string VasType { get; set; }
            public int Vas_Id { get; set; }
            public int Vas_type { get; set; }
            public int city_ID { get; set; }
            public int code { get; set; }
            public string isOptional { get; set; }
            public string item { get; set; }
            public double max_weight { get; set; }
            public double min_weight { get; set; }
            public string name { get; set; }
            public int shipment { get; set; }
            public string vas { get; set; }
            public int vas_id { get; set; }
            public int Quantity { get; set; }
            public int value { get; set; }
            public string IsManual { get; set; }

            /// <summary>
            /// Primary key of the VAS table, and the value that VasBooking.Vas_Id and
            /// GetVasDetail's join match against.
            /// </summary>
            public int Id { get; set; }


            public int Shipment_Type_Id { get; set; }

            public string Vas_Type { get; set; }

            public string Title { get; set; }

            public string Vas_Code { get; set; }

            /// <summary>
            /// Text in yyyy-MM-dd form, or empty when the column is null; UpdateVas passes this
            /// string back unchanged.
            /// </summary>
            public string ExpiryDate { get; set; }

            public int LocalVas { get; set; }

            public int SameZoneVas { get; set; }

            public int DifferentZoneVas { get; set; }

            public string isEditable { get; set; }

            public int isActive { get; set; }

            /// <summary>
            /// UpdateVas inserts a definition only when this is 0, so any other value leaves it out
            /// of the rebuilt table.
            /// </summary>
            public int isDeleted { get; set; }

            public long Lut { get; set; }

            public string CreatedBy { get; set; }

            public string UpdatedBy { get; set; }

            public string DateCreated { get; set; }

            public string DateUpdated { get; set; }


            public int IsNorroBex { get; set; }
            public int Min_Value { get; set; }
            public int Max_Value { get; set; }
            public string Calculation_Type { get; set; }
            public string Rate_Type { get; set; }
        
    }

    /// <summary>
    /// One service applied to one consignment; getPendingVasBooking sets only CN_Number, Vas_Id,
    /// Vas_Code, Vas_Amount and Activity.
    /// </summary>
    public class VasBooking
    {
        public int Booking_Id { get; set; }
        public bool Code { get; set; }
        public int Codgc { get; set; }
        public string Consignment_No { get; set; }
        public string CreatedBy { get; set; }
        public bool IsActive { get; set; }
        public int Pieces { get; set; }
        public int Quantity { get; set; }
        public int ServiceCharges { get; set; }
        public string ShipperEmail { get; set; }
        public int TaxCharges { get; set; }
        public int Total_Amount { get; set; }
        public int VasId { get; set; }
        public int Weight { get; set; }
        public int tcsPaidByReceiver { get; set; }
        public int tcsPaidbyShipper { get; set; }
        public int Id { get; set; }

        public int Vas_Id { get; set; }

        public string CN_Number { get; set; }

        public string Vas_Code { get; set; }

        public int Vas_Amount { get; set; }

        public long Lut { get; set; }

        /// <summary>
        /// Mirrors the table's sync flag: new rows default to 0, and UpdateVasSyncStatus sets it to
        /// 1.
        /// </summary>
        public int sync { get; set; }
        /// <summary>
        /// Text in yyyy-MM-dd HH:mm:ss form, or empty when the stored value is null.
        /// </summary>
        public string Activity { get; set; }


    }
}
