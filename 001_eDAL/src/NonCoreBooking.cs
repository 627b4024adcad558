/*
 * Holds the values of one booking record as settable properties. It has no validation, no derived
 * values and no behavior of its own, so whatever fills or reads an instance decides what each
 * field means. The first block uses auto-properties. The second pairs each private m-field with a
 * property that only reads or writes it, and both forms behave the same to callers. Several
 * members in the two blocks sound alike but keep separate storage, so writing one never updates
 * the other. Unset members keep the language defaults: null for strings and the list, zero for
 * numbers, false for bools.
 */
using System;
using System.Collections.Generic;
namespace eDAL
{
    /// <summary>
    /// Nothing here checks ranges, formats or consistency between fields, so a caller can set
    /// Net_Amount, Gst_Amount and Gross_Amount to values that do not add up, and the object keeps
    /// them as given.
    /// </summary>
    public class NonCoreBooking
    {
        /// <summary>
        /// Contact and address details are free text, and null and an empty string stay distinct
        /// because no member turns one into the other.
        /// </summary>
        public string Attested_Name { get; set; }
        public string Attested_Rank { get; set; }
        public string Organization { get; set; }
        public string Attested_Contact { get; set; }
        public string Attested_Email { get; set; }
        public string Attested_Address { get; set; }
        public string From_Name { get; set; }
        public string From_Address { get; set; }
        public string To_Name { get; set; }
        public string To_Address { get; set; }
        /// <summary>
        /// Employee_Id and Branch_Id are ints, so an unset one reads as 0, the same as an explicit
        /// 0.
        /// </summary>
        public int Employee_Id { get; set; }
        public int Branch_Id { get; set; }
        public string Pbag_No { get; set; }
        public string Sap_Concat { get; set; }
        public string Sender_Concod { get; set; }
        public string Order_No { get; set; }
        public string Region_Concod { get; set; }
        public string Concod { get; set; }
        public string Project_Concod { get; set; }
        public int Origin_Location { get; set; }
        public int Destination_Location { get; set; }
        /// <summary>
        /// Actual_Weight is text, while Weight below is a double and Charge_Weight an int; the
        /// three are stored apart, so setting one leaves the others unchanged, and arithmetic on
        /// Actual_Weight needs parsing by the caller.
        /// </summary>
        public string Actual_Weight { get; set; }
        public int Service_Type_Id { get; set; }
        public string Services_Concod { get; set; }
        public int Rider_Id { get; set; }
        public string Payment_Mode { get; set; }
        public string Consignee_Concod { get; set; }
        public string from_type { get; set; }
        public string strEblNo { get; set; }
        public string Chk_id { get; set; }
        /// <summary>
        /// Pieces and PCS are two independent ints, so a value written to one is not visible
        /// through the other.
        /// </summary>
        public int Pieces { get; set; }
        public string UserType { get; set; }
        /// <summary>
        /// Shipment_Type here and Shipment_Type_Id below are likewise separate fields with no link
        /// between them.
        /// </summary>
        public int Shipment_Type { get; set; }
        public int Shipping_Method { get; set; }
        /// <summary>
        /// Charges are doubles, so sums of them follow binary floating-point rounding; for example,
        /// 0.1 + 0.2 gives 0.30000000000000004 rather than exactly 0.3.
        /// </summary>
        public double Freight_Charges { get; set; }
        public double Galdenix_Charges { get; set; }
        public double Insurance_Charges { get; set; }
        public double st_charges { get; set; }
        public string strIDCardNo { get; set; }
        /// <summary>
        /// Flags here use three types: ints such as IsNonCOD and iszero_tariff, bools such as IsFcs
        /// and IsRcs, and strings such as IsHub and IS_IRREGULAR. Nothing limits the int flags to 0
        /// and 1 or the strings to a fixed set.
        /// </summary>
        public int IsNonCOD { get; set; }
        public int ShipFlyerId { get; set; }
        public string Bank_No { get; set; }
        public string strVasDc { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public int iszero_tariff { get; set; }
        public string qrCode { get; set; }
        public bool IsFcs { get; set; }
        public bool IsRcs { get; set; }
        /// <summary>
        /// temperature is an int, so assigning a double needs an explicit cast, which truncates;
        /// 4.9 is stored as 4.
        /// </summary>
        public int temperature { get; set; }
        public string bn_psid { get; set; }
        public string s_type { get; set; }
        public int course_id { get; set; }
        public string Semester { get; set; }
        public string strWeight_Time { get; set; }
        public int se_id { get; set; }
        public string strWeight_Unit { get; set; }
        public string destination { get; set; }
        public string origin { get; set; }
        /// <summary>
        /// VendorName is an auto-property separate from Vendor_Name, which is backed by
        /// mVendorName, so the two can hold different names at the same time.
        /// </summary>
        public string VendorName { get; set; }
        public string ServiceName { get; set; }
        public int Rate_City_Id { get; set; }
        public string IsHub { get; set; }
        public string Comission_Form_Num { get; set; }
        public int Origin_Region { get; set; }
        public int Destination_Region { get; set; }
        public int Service_Region { get; set; }
        public int Origin_Rate_Id { get; set; }
        public int Origin_Rate_Matrix_Id { get; set; }
        public int Destination_Rate_Id { get; set; }
        public int Destination_Rate_Matrix_Id { get; set; }
        public string Vendor_Type { get; set; }
        public string Booking_Status { get; set; }
        public string IS_IRREGULAR { get; set; }
        /// <summary>
        /// Activity_Date is the only DateTime member, and an unset instance reports
        /// DateTime.MinValue. The booking, sale and cheque dates below are strings that this class
        /// never parses.
        /// </summary>
        public DateTime Activity_Date { get; set; }
        public string Consignment_No { get; set; }
        public int Charge_Weight { get; set; }
        /// <summary>
        /// Cheque_Amount is stored apart from Amount and Net_Amount, and no member copies or
        /// compares them.
        /// </summary>
        public double Cheque_Amount { get; set; }
        public string Country_name { get; set; }
        public string extra { get; set; }
        /// <summary>
        /// proddetail starts out null because no initializer creates the list, so code that adds
        /// items must assign a list first or it throws NullReferenceException.
        /// </summary>
        public List<productdetail> proddetail { get; set; }
        public int Parent_Product_id { get; set; }
        /// <summary>
        /// Each private field from here down is read and written only through its matching property
        /// in the next block, and no other member touches it, so changing a field's type means
        /// changing that property too.
        /// </summary>
        int mId;
        string mBookingDate;
        string mBookingTime;
        int mTransId;
        int mVendorId;
        string mVendorName;
        int mProductId;
        string mProductName;
        string mProductCode;
        string mBookingType;
        double mUnitPrice;
        double mSalePrice;
        int mQuantity;
        double mTax1;
        double mTax2;
        double mTax3;
        string mChequeNo;
        string mChequeBank;
        string mChequeDate;
        double mAmount;
        string mSaleDate;
        string mSaleTime;
        string mCustomerName;
        string mCustomerAdd1;
        string mCustomerAdd2;
        string mCustomerAdd3;
        string mCustomerAddress;
        string mCustomerPhone;
        string mCustomerMobile;
        string mCustomerCityId;
        string mCityId;
        int mExpressId;
        string mExpressName;
        int mCourId;
        string mCourName;
        double mLeopardRate;
        string mLeopardsShareType;
        int mLeopardsShareAmount;
        double mLeopardsShareRate;
        double mStaffIncentive;
        string mRemarks;
        string mStatus;
        string mCnNumber;
        double mWeight;
        int mPcs;
        string mVendorMobile;
        string mVendorPhone;
        string mVendorAddress;
        string mVendorCode;
        string mCustomerFatherName;
        string mCnicFrom;
        string mRollNo;
        string mRegNo;
        int mShipmentTypeId;
        string mFlyerNo;
        int mDestCityId;
        int mIsTwoWay;
        int mUserId;
        string mUserName;
        int mIsDeleted;
        int mSync;
        long mLut;
        int mIsSmsSend;
        int mDecValue;
        int mVas;
        double mAmountWithoutVas;
        int mAreaId;
        string mAccountNo;
        double mInsuranceValue;
        double mInsuranceAmount;
        string mAdmissionType;
        double mAttestRate;
        int mGstPer;
        double mGstAmount;
        double mNetAmount;
        double mGrossAmount;
        int mIsManual;
        string mStationId;
        string mNtnFrom;
        string mPaymentType;
        string mSelectedDocs;
        string mClassFrom;

        public int Id { get => mId; set => mId = value; }
        public string Booking_Date { get => mBookingDate; set => mBookingDate = value; }
        public string Booking_Time { get => mBookingTime; set => mBookingTime = value; }
        public int Trans_Id { get => mTransId; set => mTransId = value; }
        public int Vendor_Id { get => mVendorId; set => mVendorId = value; }
        public string Vendor_Name { get => mVendorName; set => mVendorName = value; }
        public int Product_Id { get => mProductId; set => mProductId = value; }
        public string Product_Name { get => mProductName; set => mProductName = value; }
        public string Product_Code { get => mProductCode; set => mProductCode = value; }
        public string Booking_Type { get => mBookingType; set => mBookingType = value; }
        /// <summary>
        /// Unit_Price, Sale_Price and Quantity are independent. This class never sets Amount from
        /// Unit_Price times Quantity, so a booking of 2 at 150.0 keeps Amount at 0 until a caller
        /// sets 300.
        /// </summary>
        public double Unit_Price { get => mUnitPrice; set => mUnitPrice = value; }
        public double Sale_Price { get => mSalePrice; set => mSalePrice = value; }
        public int Quantity { get => mQuantity; set => mQuantity = value; }
        public double Tax1 { get => mTax1; set => mTax1 = value; }
        public double Tax2 { get => mTax2; set => mTax2 = value; }
        public double Tax3 { get => mTax3; set => mTax3 = value; }
        public string Cheque_No { get => mChequeNo; set => mChequeNo = value; }
        public string Cheque_Bank { get => mChequeBank; set => mChequeBank = value; }
        public string Cheque_Date { get => mChequeDate; set => mChequeDate = value; }
        public double Amount { get => mAmount; set => mAmount = value; }
        public string Sale_Date { get => mSaleDate; set => mSaleDate = value; }
        public string Sale_Time { get => mSaleTime; set => mSaleTime = value; }
        public string Customer_Name { get => mCustomerName; set => mCustomerName = value; }
        public string Customer_Add1 { get => mCustomerAdd1; set => mCustomerAdd1 = value; }
        public string Customer_Add2 { get => mCustomerAdd2; set => mCustomerAdd2 = value; }
        public string Customer_Add3 { get => mCustomerAdd3; set => mCustomerAdd3 = value; }
        public string Customer_Address { get => mCustomerAddress; set => mCustomerAddress = value; }
        public string Customer_Phone { get => mCustomerPhone; set => mCustomerPhone = value; }
        public string Customer_Mobile { get => mCustomerMobile; set => mCustomerMobile = value; }
        /// <summary>
        /// Customer_City_Id and City_Id are strings while Dest_City_Id is an int, so comparing them
        /// needs a conversion by the caller.
        /// </summary>
        public string Customer_City_Id { get => mCustomerCityId; set => mCustomerCityId = value; }
        public string City_Id { get => mCityId; set => mCityId = value; }
        public int Express_Id { get => mExpressId; set => mExpressId = value; }
        public string Express_Name { get => mExpressName; set => mExpressName = value; }
        public int Cour_Id { get => mCourId; set => mCourId = value; }
        public string Cour_Name { get => mCourName; set => mCourName = value; }
        public double Leopard_Rate { get => mLeopardRate; set => mLeopardRate = value; }
        public string Leopards_Share_Type { get => mLeopardsShareType; set => mLeopardsShareType = value; }
        /// <summary>
        /// Leopards_Share_Amount is an int while Leopards_Share_Rate is a double, so a fractional
        /// share amount cannot be stored here without a truncating cast.
        /// </summary>
        public int Leopards_Share_Amount { get => mLeopardsShareAmount; set => mLeopardsShareAmount = value; }
        public double Leopards_Share_Rate { get => mLeopardsShareRate; set => mLeopardsShareRate = value; }
        public double Staff_Incentive { get => mStaffIncentive; set => mStaffIncentive = value; }
        public string Remarks { get => mRemarks; set => mRemarks = value; }
        public string Status { get => mStatus; set => mStatus = value; }
        public string CN_Number { get => mCnNumber; set => mCnNumber = value; }
        public double Weight { get => mWeight; set => mWeight = value; }
        public int PCS { get => mPcs; set => mPcs = value; }
        public string Vendor_Mobile { get => mVendorMobile; set => mVendorMobile = value; }
        public string Vendor_Phone { get => mVendorPhone; set => mVendorPhone = value; }
        public string Vendor_Address { get => mVendorAddress; set => mVendorAddress = value; }
        public string Vendor_Code { get => mVendorCode; set => mVendorCode = value; }
        public string Customer_Father_Name { get => mCustomerFatherName; set => mCustomerFatherName = value; }
        public string Cnic_From { get => mCnicFrom; set => mCnicFrom = value; }
        public string Roll_No { get => mRollNo; set => mRollNo = value; }
        public string Reg_No { get => mRegNo; set => mRegNo = value; }
        public int Shipment_Type_Id { get => mShipmentTypeId; set => mShipmentTypeId = value; }
        public string Flyer_No { get => mFlyerNo; set => mFlyerNo = value; }
        public int Dest_City_Id { get => mDestCityId; set => mDestCityId = value; }
        public int Is_Two_Way { get => mIsTwoWay; set => mIsTwoWay = value; }
        public int User_Id { get => mUserId; set => mUserId = value; }
        public string User_Name { get => mUserName; set => mUserName = value; }
        public int Is_Deleted { get => mIsDeleted; set => mIsDeleted = value; }
        public int Sync { get => mSync; set => mSync = value; }
        public long Lut { get => mLut; set => mLut = value; }
        public int Is_Sms_Send { get => mIsSmsSend; set => mIsSmsSend = value; }
        public int Dec_Value { get => mDecValue; set => mDecValue = value; }
        public int Vas { get => mVas; set => mVas = value; }
        public double amount_withoutVas { get => mAmountWithoutVas; set => mAmountWithoutVas = value; }
        public int Area_Id { get => mAreaId; set => mAreaId = value; }
        public string Account_No { get => mAccountNo; set => mAccountNo = value; }
        public double Insurance_Value { get => mInsuranceValue; set => mInsuranceValue = value; }
        public double Insurance_Amount { get => mInsuranceAmount; set => mInsuranceAmount = value; }
        public string Addmission_Type { get => mAdmissionType; set => mAdmissionType = value; }
        public double Atetst_Rate { get => mAttestRate; set => mAttestRate = value; }
        /// <summary>
        /// Gst_Per holds whole-number percents only, so 17.5 would need a cast that stores 17.
        /// Gst_Amount, Net_Amount and Gross_Amount are not derived from it or from
        /// amount_withoutVas here.
        /// </summary>
        public int Gst_Per { get => mGstPer; set => mGstPer = value; }
        public double Gst_Amount { get => mGstAmount; set => mGstAmount = value; }
        public double Net_Amount { get => mNetAmount; set => mNetAmount = value; }
        public double Gross_Amount { get => mGrossAmount; set => mGrossAmount = value; }
        public int Is_Manual { get => mIsManual; set => mIsManual = value; }
        public string Station_Id { get => mStationId; set => mStationId = value; }
        public string Ntn_From { get => mNtnFrom; set => mNtnFrom = value; }
        public string Payment_Type { get => mPaymentType; set => mPaymentType = value; }
        public string Selected_Docs { get => mSelectedDocs; set => mSelectedDocs = value; }
        /// <summary>
        /// Like the others, this property only wraps its field. Its lowercase name is part of the
        /// public surface, so renaming it changes what callers and any name-based mapping see.
        /// </summary>
        public string class_from { get => mClassFrom; set => mClassFrom = value; }
    }
}
