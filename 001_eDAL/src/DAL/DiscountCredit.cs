/*
 * Holds one discount or credit record as a plain mutable object. Each public property reads and
 * writes its own private backing field, with no validation, conversion or change notification.
 * Nothing in the class links the fields to each other, so a caller fills whichever ones it needs
 * and reads them back unchanged. Unset numeric members stay 0 and unset strings stay null.
 */
using System;

namespace DAL
{
    /// <summary>
    /// The class has only the implicit parameterless constructor, so a new instance starts with
    /// every Int32, Int64 and Double member at 0 and every string member at null.
    /// </summary>
    public class DiscountCredit
    {
        /// <summary>
        /// Each backing field maps to exactly one property below. Renaming a field means updating
        /// one getter and one setter.
        /// </summary>
        private Int32 _id;
        /// <summary>
        /// Country, city and client identifiers are strings, unlike the Int32 Id, so they compare
        /// as text rather than as numbers.
        /// </summary>
        private string _country_Id;
        private string _country_name;
        private string _city_id;
        private string _city_name;
        private string _client_id;
        private Int32 _shipment_type_id;
        private Int32 _weight_range_id;
        /// <summary>
        /// Min_Weight and Max_Weight are whole numbers. Nothing here enforces Min_Weight &lt;=
        /// Max_Weight, so a range such as 10 to 5 is stored as given.
        /// </summary>
        private Int32 _min_weight;
        private Int32 _max_weight;
        private string _discount_code;
        private string _discount_title;
        private string _discount_detail;
        /// <summary>
        /// Min_Value and Max_Value are strings, not numbers, so any range check must parse them
        /// first; compared as text, "10" sorts before "9".
        /// </summary>
        private string _min_value;
        private string _max_value;
        private string _discount_type;
        private string _discount_calculation;
        /// <summary>
        /// The rate and discount values are Double, so an amount like 0.1 is held in binary
        /// floating point and sums of them can show tiny rounding differences.
        /// </summary>
        private Double _actual_rate;
        private Double _discount_local;
        private Double _discount_same_zone;
        private Double _discount_diff_zone;
        /// <summary>
        /// Effect_From, Effect_To and Expiry_Date are raw strings. No date parsing, and no check
        /// that the start comes before the end, happens in this class.
        /// </summary>
        private string _effect_from;
        private string _effect_to;
        private string _expiry_date;
        private Int32 _trans_id;
        private Int32 _sync;
        /// <summary>
        /// Lut is the only Int64 member, so values above Int32.MaxValue are kept intact.
        /// </summary>
        private Int64 _Lut;
        /// <summary>
        /// Is_Deleted and Is_AddKg are Int32 rather than bool, so any integer is accepted, not just
        /// 0 and 1.
        /// </summary>
        private Int32 _is_Deleted;
        private Int32 _isaddkg;


        /// <summary>
        /// Id has no setter check: zero, negative and duplicate ids are all stored as given.
        /// </summary>
        public Int32 Id
        {
            get
            {
                return _id;

            }
            set
            {
                _id = value;
            }
        }
        public string Country_Id
        {

            get
            {
                return _country_Id;
            }
            set
            {

                _country_Id = value;
            }
        }
        public string Country_Name
        {
            get
            {
                return _country_name;

            }
            set
            {
                _country_name = value;
            }
        }
        public string City_Id
        {
            get
            {
                return _city_id;
            }
            set
            {
                _city_id = value;
            }
        }

        public string City_Name
        {
            get
            {
                return _city_name;
            }
            set
            {
                _city_name = value;
            }
        }

        public string Client_Id
        {
            get
            {
                return _client_id;
            }
            set
            {
                _client_id = value;
            }
        }
        public Int32 Shipment_Type_Id
        {

            get
            {
                return _shipment_type_id;
            }
            set
            {
                _shipment_type_id = value;
            }
        }
            
        public Int32 Weight_Range_Id
        {
            get
            {
                return _weight_range_id;
            }
            set
            {
                _weight_range_id = value;
            }
        }


        public Int32 Min_Weight
        {
            get
            {
                return _min_weight;
            }
            set
            {
                _min_weight = value;
            }
        }
        public Int32 Max_Weight
        {
            get
            {
                return _max_weight;
            }
            set
            {
                _max_weight = value;
            }
        }
        
        public string Discount_Code
        {
            get
            {
                return _discount_code;
            }
            set
            {
                _discount_code = value;
            }
        }
        
        public string Discount_Title
        {
            get
            {
                return _discount_title;
            }
            set
            {
                _discount_title = value;
            }
        }
        
        public string Discount_Detail
        {
            get
            {
                return _discount_detail;
            }
            set
            {
                _discount_detail = value;
            }
        }
        
        public string Min_Value
        {
            get
            {
                return _min_value;
            }
            set
            {
                _min_value = value;
            }
        }
       
        public string Max_Value
        {
            get
            {
                return _max_value;
            }
            set
            {
                _max_value = value;
            }
        }
       
        public string Discount_Type
        {
            get
            {
                return _discount_type;
            }
            set
            {
                _discount_type = value;
            }
        }
        
        public string Discount_Calculation
        {
            get
            {
                return _discount_calculation;
            }
            set
            {
                _discount_calculation = value;
            }
        }
        
        public Double Actual_Rate
        {
            get
            {
                return _actual_rate;
            }
            set
            {
                _actual_rate = value;
            }
        }
        
        public Double Discount_Local
        {
            get
            {
                return _discount_local;
            }
            set
            {
                _discount_local = value;
            }
        }
        
        public Double Discount_Same_Zone
        {
            get
            {
                return _discount_same_zone;
            }
            set
            {
                _discount_same_zone = value;
            }
        }
        
        public Double Discount_Diff_Zone
        {
            get
            {
                return _discount_diff_zone;
            }
            set
            {
                _discount_diff_zone = value;
            }
        }
        
        public string Effect_From
        {
            get
            {
                return _effect_from;
            }
            set
            {
                _effect_from = value;
            }
        }
        
        public string Effect_To
        {
            get
            {
                return _effect_to;
            }
            set
            {
                _effect_to = value;
            }
        }
       
        public string Expiry_Date
        {
            get
            {
                return _expiry_date;
            }
            set
            {
                _expiry_date = value;
            }
        }
        public Int32 Trans_Id
        {
            get
            {
                return _trans_id;
            }
            set
            {
                _trans_id = value;
            }
        }
        public Int32 Sync
        {
            get
            {
                return _sync;
            }
            set
            {
                _sync = value;
            }
        }
        public Int64 Lut
        {
            get
            {
                return _Lut;
            }
            set
            {
                _Lut =value;
            }
        }
        public Int32 Is_Deleted
        {
            get
            {
                return _is_Deleted;
            }
            set
            {
                _is_Deleted =value;
            }
        }

        /// <summary>
        /// Is_AddKg uses compact accessors but behaves like every other property here, reading and
        /// writing _isaddkg directly.
        /// </summary>
        public Int32 Is_AddKg
        {
            get { return _isaddkg; }
            set { _isaddkg = value; }
        }
    }

}
