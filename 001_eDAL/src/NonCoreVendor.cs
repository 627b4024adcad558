/*
 * Carries one vendor's identity, contact and billing fields as settable properties with no logic
 * of their own. Vendor_ID and Vendor_Id are two names for the same stored id.
 */
namespace eDAL
{
    public class NonCoreVendor
    {
        /// <summary>
        /// Ship_type is the only auto-property here and has no backing m-field.
        /// </summary>
        public string Ship_type { get; set; }
        /// <summary>
        /// Vendor_ID forwards to Vendor_Id, so both read and write mVendorId; setting Vendor_ID to
        /// 7 makes Vendor_Id return 7.
        /// </summary>
        public int Vendor_ID { get => Vendor_Id; set => Vendor_Id = value; }
        int mVendorId;
        string mVendorName;
        string mVendorCityId;
        int mIsDeleted;
        long mLut;
        string mVendorCode;
        string mVendorAddress;
        string mVendorMobile;
        string mVendorPhone;
        string mBillingCityId;
        string mIndustryType;
        string mBookingType;

        public int Vendor_Id { get => mVendorId; set => mVendorId = value; }
        public string Vendor_Name { get => mVendorName; set => mVendorName = value; }
        /// <summary>
        /// City and billing city ids are strings, unlike the int Vendor_Id, and no member checks
        /// their content.
        /// </summary>
        public string Vendor_City_Id { get => mVendorCityId; set => mVendorCityId = value; }
        public int Is_Deleted { get => mIsDeleted; set => mIsDeleted = value; }
        public long Lut { get => mLut; set => mLut = value; }
        public string Vendor_Code { get => mVendorCode; set => mVendorCode = value; }
        public string Vendor_Address { get => mVendorAddress; set => mVendorAddress = value; }
        public string Vendor_Mobile { get => mVendorMobile; set => mVendorMobile = value; }
        public string Vendor_Phone { get => mVendorPhone; set => mVendorPhone = value; }
        public string Billing_City_Id { get => mBillingCityId; set => mBillingCityId = value; }
        public string Industry_Type { get => mIndustryType; set => mIndustryType = value; }
        public string Booking_Type { get => mBookingType; set => mBookingType = value; }
    }
}
