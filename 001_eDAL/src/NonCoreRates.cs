/*
 * Holds one rate record and exposes several of its fields under extra alias names, so different
 * callers can use their own naming for the same storage. Aliases forward through the main
 * properties into the private fields, so a write under any name is visible under every name for
 * that field. Only Is_Detail converts anything, mapping the integer Is_AddKg to and from a bool.
 */
namespace eDAL
{
    public class NonCoreRates
    {
        /// <summary>
        /// Auto-property with separate storage; it is the only rate value not kept in an underscore
        /// field.
        /// </summary>
        public int City_Id { get; set; }
        /// <summary>
        /// Setting true stores 1 and false stores 0 in Is_AddKg; reading is true only when Is_AddKg
        /// is exactly 1, so a stored 2 reads as false.
        /// </summary>
        public bool Is_Detail { get => Is_AddKg == 1; set => Is_AddKg = value ? 1 : 0; }
        /// <summary>
        /// NonCore_ID and Prod_Id both alias Product_Id; assigning 7 through either makes all three
        /// read 7.
        /// </summary>
        public int NonCore_ID { get => Product_Id; set => Product_Id = value; }
        public int Prod_Id { get => Product_Id; set => Product_Id = value; }
        public int Ship_Mode_ID { get => Shipment_Type_Id; set => Shipment_Type_Id = value; }
        public int Ven_ID { get => Vendor_Id; set => Vendor_Id = value; }
        /// <summary>
        /// Read-only view of Shipment_Type_Id with no setter; change it through Shipment_Type_Id or
        /// Ship_Mode_ID.
        /// </summary>
        public int Shpmnt_code_Id => Shipment_Type_Id;
        private int NC_Rate_Id_;
        private int Vendor_Id_;
        private int Vendor_Name_;
        private int Product_Id_;
        private string Product_Name_;
        private int Local_Rate_;
        private int Same_Zone_Rate_;
        private int Diff_Zone_Rate_;
        private string Calculation_Type_;
        private int Is_Two_Way_;
        private int Shipment_Type_Id_;
        private int Weight_Range_Id_;
        private int Min_Value_;
        private double Max_Value_;
        private int Is_AddKg_;
        private long Lut_;

        public int NC_Rate_Id
        {
            get { return NC_Rate_Id_; }
            set { NC_Rate_Id_ = value; }
        }

        public int Vendor_Id
        {
            get { return Vendor_Id_; }
            set { Vendor_Id_ = value; }
        }

        public int Vendor_Name
        {
            get { return Vendor_Name_; }
            set { Vendor_Name_ = value; }
        }

        public int Product_Id
        {
            get { return Product_Id_; }
            set { Product_Id_ = value; }
        }

        public string Product_Name
        {
            get { return Product_Name_; }
            set { Product_Name_ = value; }
        }

        public int Local_Rate
        {
            get { return Local_Rate_; }
            set { Local_Rate_ = value; }
        }

        public int Same_Zone_Rate
        {
            get { return Same_Zone_Rate_; }
            set { Same_Zone_Rate_ = value; }
        }

        public int Diff_Zone_Rate
        {
            get { return Diff_Zone_Rate_; }
            set { Diff_Zone_Rate_ = value; }
        }

        public string Calculation_Type
        {
            get { return Calculation_Type_; }
            set { Calculation_Type_ = value; }
        }

        public int Is_Two_Way
        {
            get { return Is_Two_Way_; }
            set { Is_Two_Way_ = value; }
        }

        public int Shipment_Type_Id
        {
            get { return Shipment_Type_Id_; }
            set { Shipment_Type_Id_ = value; }
        }

        public int Weight_Range_Id
        {
            get { return Weight_Range_Id_; }
            set { Weight_Range_Id_ = value; }
        }

        /// <summary>
        /// Min_Value is an int while Max_Value is a double, and nothing here keeps the minimum at
        /// or below the maximum.
        /// </summary>
        public int Min_Value
        {
            get { return Min_Value_; }
            set { Min_Value_ = value; }
        }

        public double Max_Value
        {
            get { return Max_Value_; }
            set { Max_Value_ = value; }
        }

        public int Is_AddKg
        {
            get { return Is_AddKg_; }
            set { Is_AddKg_ = value; }
        }

        public long Lut
        {
            get { return Lut_; }
            set { Lut_ = value; }
        }
    }
}
