/*
 * Holds one discount record for a CN, with no logic of its own. It combines the discount's own
 * settings (codes, weight range, three rates, validity dates, region) with per-CN values
 * (transaction, computed amounts, sync state). The class has no access modifier, so it is internal
 * and only code in the same assembly can use it.
 */
using System.Data.SqlClient;


namespace eDAL
{
    class CodDiscount
    {
        private int id;

        private string cn_number;
        private int discount_id;
        private string client_id;
        private int shipment_type_id;
        private int weight_range_id;
        /// <summary>
        /// Weight bounds are whole ints, while Min_Value and Max_Value are strings, so the value
        /// bounds must be parsed before any numeric comparison.
        /// </summary>
        private int min_weight;
        private int max_weight;
        private string discount_code;
        private string discount_title;
        private string discount_detail;
        private string min_value;
        private string max_value;
        /// <summary>
        /// Spelled Cupon in both the field and the property, so anything that binds by name must
        /// use that spelling.
        /// </summary>
        private string cupon_no;
        private string discount_type;
        private string discount_calculation;
        /// <summary>
        /// There are three int rates, one for each zone case. GetDiscountRateWise reads the
        /// matching Discount_Local column as an int, where a missing or NULL value becomes 0.
        /// </summary>
        private int discount_local;
        private int discount_same_zone;
        private int discount_diff_zone;
        /// <summary>
        /// These dates are strings and are not parsed here, so their format is whatever the
        /// assigning code used. Parse them before comparing them as dates.
        /// </summary>
        private string effect_from;
        private string effect_to;
        private string expiry_date;
        private string region;
        private int city_id;
        private int trans_id;
        /// <summary>
        /// Sync and Is_Deleted are ints, not bools. The SQL in CODBookingHelper writes 0 and 1 to
        /// sync columns and treats Is_Deleted = 0 as a live Discount row.
        /// </summary>
        private int sync;
        private long lut;
        /// <summary>
        /// These double amounts carry binary rounding, so 0.1 + 0.2 gives 0.30000000000000004.
        /// Compare them with a tolerance, or round them to the currency's decimals.
        /// </summary>
        private double discount_amount;
        private double discounted_net_amount;
        private int is_deleted;
        private int min_kg;
        /// <summary>
        /// An int flag kept beside Min_Kg. Nothing here links the two, so any integer is accepted.
        /// </summary>
        private int is_addkg;
        /// <summary>
        /// Held as text, whereas the inserts in CODBookingHelper fill their Activity columns with
        /// GETDATE().
        /// </summary>
        private string activity;
        //properites;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string CN_Number
        {
            get { return cn_number; }
            set { cn_number = value; }
        }
        public int Discount_Id
        {
            get { return discount_id; }
            set { discount_id = value; }
        }
        public string Client_Id
        {
            get { return client_id; }
            set { client_id = value; }
        }

        public int Shipment_Type_Id
        {
            get { return shipment_type_id; }
            set { shipment_type_id = value; }
        }
        public int Weight_Range_Id
        {
            get { return weight_range_id; }
            set { weight_range_id = value; }
        }
        public int Min_Weight
        {
            get { return min_weight; }
            set { min_weight = value; }
        }
        public int Max_Weight
        {
            get { return max_weight; }
            set { max_weight = value; }
        }
        public string Discount_Code
        {
            get { return discount_code; }
            set { discount_code = value; }
        }

        public string Discount_Title
        {
            get { return discount_title; }
            set { discount_title = value; }
        }
        public string Discount_Detail
        {
            get { return discount_detail; }
            set { discount_detail = value; }
        }

        public string Min_Value
        {
            get { return min_value; }
            set { min_value = value; }
        }
        public string Max_Value
        {
            get { return max_value; }
            set { max_value = value; }
        }
        public string Cupon_No
        {
            get { return cupon_no; }
            set { cupon_no = value; }
        }
        public string Discount_Type
        {
            get { return discount_type; }
            set { discount_type = value; }
        }
        public string Discount_Calculation
        {
            get { return discount_calculation; }
            set { discount_calculation = value; }
        }
        public int Discount_Local
        {
            get { return discount_local; }
            set { discount_local = value; }
        }
        public int Discount_Same_Zone
        {
            get { return discount_same_zone; }
            set { discount_same_zone = value; }
        }
        public int Discount_Diff_Zone
        {
            get { return discount_diff_zone; }
            set { discount_diff_zone = value; }
        }
        public string Effect_From
        {
            get { return effect_from; }
            set { effect_from = value; }
        }
        public string Effect_To
        {
            get { return effect_to; }
            set { effect_to = value; }
        }
        public string Expiry_Date
        {
            get { return expiry_date; }
            set { expiry_date = value; }
        }

        public string Region
        {
            get { return region; }
            set { region = value; }
        }
        public int City_Id
        {
            get { return city_id; }
            set { city_id = value; }
        }
        public int Trans_Id
        {
            get { return trans_id; }
            set { trans_id = value; }
        }
        public int  Sync
        {
            get { return sync; }
            set { sync = value; }
        }
        public long Lut
        {
            get { return lut; }
            set { lut = value; }
        }

        public double Discount_Amount
        {
            get { return discount_amount; }
            set{discount_amount=value;}
        }

        public double Discounted_Net_Amount
        {
            get { return discounted_net_amount; }
            set { discounted_net_amount = value; }
        }

        public int Is_Deleted
        {
            get { return is_deleted; }
            set { is_deleted = value; }
        }
        public int Min_Kg
        {
            get { return min_kg; }
            set { min_kg = value; }
        }

        public int Is_AddKg
        {
            get { return is_addkg; }
            set { is_addkg = value; }
        }
        public string Activity
        {
            get { return activity; }
            set { activity = value; }
        }
        

    }

}
