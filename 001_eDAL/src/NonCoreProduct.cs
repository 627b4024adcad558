/*
 * Carries one product record as a plain data holder: each field-backed property forwards to its
 * own private field with no checks, conversions or computed values. Prod_Id is an alias over
 * Product_Id, while NonCoreProByRateName and Parent_Id are auto-properties outside the
 * field-backed set. Flags and dates stay in their raw integer and string form for callers to
 * interpret.
 */
namespace eDAL
{
    public class NonCoreProduct
    {
        /// <summary>
        /// Alias for Product_Id, which stores into Product_Id_, so setting either name to 12 makes
        /// both read 12.
        /// </summary>
        public int Prod_Id { get => Product_Id; set => Product_Id = value; }
        /// <summary>
        /// Auto-property with its own compiler-generated storage, unaffected by any other member
        /// and null until assigned.
        /// </summary>
        public string NonCoreProByRateName { get; set; }
        public int Parent_Id { get; set; }
        private int Product_Id_;
        private int Vendor_Id_;
        private string Vendor_Name_;
        private string Product_Code_;
        private string Product_Name_;
        private string Booking_Type_;
        private double Unit_Price_;
        private int Is_Price_Edit_;
        private int Is_Cheque_Allowed_;
        private double Tax_Rate1_;
        private double Tax_Rate2_;
        private double Tax_Rate3_;
        private string Leopard_Share_Type_;
        private double Leopard_Share_Rate_;
        private double Staff_Incentive_;
        private string NC_Type_;
        private string Start_Date_;
        private string End_Date_;
        private int Is_Deleted_;
        private long Lut_;

        public int Product_Id
        {
            get { return Product_Id_; }
            set { Product_Id_ = value; }
        }

        public int Vendor_Id
        {
            get { return Vendor_Id_; }
            set { Vendor_Id_ = value; }
        }

        public string Vendor_Name
        {
            get { return Vendor_Name_; }
            set { Vendor_Name_ = value; }
        }

        public string Product_Code
        {
            get { return Product_Code_; }
            set { Product_Code_ = value; }
        }

        public string Product_Name
        {
            get { return Product_Name_; }
            set { Product_Name_ = value; }
        }

        public string Booking_Type
        {
            get { return Booking_Type_; }
            set { Booking_Type_ = value; }
        }

        /// <summary>
        /// Stored as a double with no rounding or range check, so negative or fractional prices
        /// pass through unchanged.
        /// </summary>
        public double Unit_Price
        {
            get { return Unit_Price_; }
            set { Unit_Price_ = value; }
        }

        /// <summary>
        /// Integer flag kept as given; nothing here maps it to a bool, so 0, 1 and any other value
        /// are stored alike.
        /// </summary>
        public int Is_Price_Edit
        {
            get { return Is_Price_Edit_; }
            set { Is_Price_Edit_ = value; }
        }

        public int Is_Cheque_Allowed
        {
            get { return Is_Cheque_Allowed_; }
            set { Is_Cheque_Allowed_ = value; }
        }

        /// <summary>
        /// Each of the three tax rates is an independent double; no total or applied amount is
        /// calculated from them in this class.
        /// </summary>
        public double Tax_Rate1
        {
            get { return Tax_Rate1_; }
            set { Tax_Rate1_ = value; }
        }

        public double Tax_Rate2
        {
            get { return Tax_Rate2_; }
            set { Tax_Rate2_ = value; }
        }

        public double Tax_Rate3
        {
            get { return Tax_Rate3_; }
            set { Tax_Rate3_ = value; }
        }

        public string Leopard_Share_Type
        {
            get { return Leopard_Share_Type_; }
            set { Leopard_Share_Type_ = value; }
        }

        public double Leopard_Share_Rate
        {
            get { return Leopard_Share_Rate_; }
            set { Leopard_Share_Rate_ = value; }
        }

        public double Staff_Incentive
        {
            get { return Staff_Incentive_; }
            set { Staff_Incentive_ = value; }
        }

        public string NC_Type
        {
            get { return NC_Type_; }
            set { NC_Type_ = value; }
        }

        /// <summary>
        /// Dates are held as strings without parsing, so their format and validity depend on
        /// whoever assigns them; null or empty values are accepted.
        /// </summary>
        public string Start_Date
        {
            get { return Start_Date_; }
            set { Start_Date_ = value; }
        }

        public string End_Date
        {
            get { return End_Date_; }
            set { End_Date_ = value; }
        }

        public int Is_Deleted
        {
            get { return Is_Deleted_; }
            set { Is_Deleted_ = value; }
        }

        public long Lut
        {
            get { return Lut_; }
            set { Lut_ = value; }
        }
    }
}
