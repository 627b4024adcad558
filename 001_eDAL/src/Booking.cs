/*
 * Holds one booking record as a flat set of public, mutable auto-properties with no methods or
 * logic of its own. Any code that fills or reads an instance sees exactly the values last
 * assigned, and no property is computed from another.
 */
namespace eDAL
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Each property is a plain get/set auto-property, so a new instance starts at language
    /// defaults: 0 for numeric types, false for bool, null for strings and lists, and
    /// DateTime.MinValue for BookingDate. Nothing here validates or derives values, so totals such
    /// as Net_Amount, Gross_Amount or Discounted_Net_Amount hold only what a caller assigned.
    /// </summary>
    public class Booking
    {
        /// <summary>
        /// C# names are case-sensitive, so weight here and Weight further down are two separate
        /// properties with separate storage. Setting one leaves the other at its own value, and
        /// totalWeight is a third, independent value.
        /// </summary>
        public double weight { get; set; }
        public double ActualWeight { get; set; }
        /// <summary>
        /// BookingDate is the only DateTime here. Book_Date, Book_Time, Issue_Date and the other
        /// date and time values below are strings, so no format is enforced on them and any
        /// comparison depends on how callers write them.
        /// </summary>
        public System.DateTime BookingDate { get; set; }
        public string BookingFor { get; set; }
        public double Charge_weight { get; set; }
        public string Cnno { get; set; }
        public double Codamount { get; set; }
        public string Consigneccountrycode { get; set; }
        public string Consigneeaddress { get; set; }
        public int Consigneecountryid { get; set; }
        public string Consigneegstnumber { get; set; }
        public string Consigneename { get; set; }
        public string Consigneenic { get; set; }
        public string Cupon_Code { get; set; }
        public string Customertype { get; set; }
        public double DeclareValue { get; set; }
        public string Deliveryinstruction { get; set; }
        public string Destinationcode { get; set; }
        /// <summary>
        /// InsuranceAmount, Insurance_Amount and Insurance_Value are three distinct doubles. A
        /// value written to one is not visible through the others.
        /// </summary>
        public double InsuranceAmount { get; set; }
        public int InsuranceType { get; set; }
        public int Mdestination { get; set; }
        public int Morigin { get; set; }
        public string MtdNo { get; set; }
        /// <summary>
        /// Mtdid and Mtd_Id are separate int properties, and MtdNo and Mtd_Code are separate
        /// strings, so callers must agree on which one they fill.
        /// </summary>
        public int Mtdid { get; set; }
        public string Origincode { get; set; }
        public string ReferenceNo { get; set; }
        public string Review_Status { get; set; }
        public string ServiceType { get; set; }
        /// <summary>
        /// ShipmentType and Shipment_Type_Id are ints, while shipment_type and Shipment_Type are
        /// two further, separate string properties.
        /// </summary>
        public int ShipmentType { get; set; }
        public string Shipperaddress { get; set; }
        public string Shippercellno { get; set; }
        public string Shippercity { get; set; }
        public string Shippercnic { get; set; }
        public string Shippercompany { get; set; }
        public string Shippercountrycode { get; set; }
        public int Shippercountryid { get; set; }
        public string Shipperemail { get; set; }
        public string Shippereori { get; set; }
        public string Shippergstnumber { get; set; }
        public string Shippername { get; set; }
        public string Shippernic { get; set; }
        public string Specialinstruction { get; set; }
        public double Tcs { get; set; }
        public double Totalreceivable { get; set; }
        public int designationid { get; set; }
        public string shipment_type { get; set; }
        public double total { get; set; }
        public double totalWeight { get; set; }
        public string CN_NUMBER { get; set; }
        public string Book_Type_Code { get; set; }
        public string Book_Date { get; set; }
        public string Book_Time { get; set; }
        public string Cour_Id { get; set; }
        public string Cour_Name { get; set; }
        public string Name_To { get; set; }
        public string Add_To { get; set; }
        public string Ph_To { get; set; }
        public string Mobile_To { get; set; }
        public string Name_from { get; set; }
        public string Add_From { get; set; }
        public string Ph_From { get; set; }
        public string Mobile_From { get; set; }
        public string Item { get; set; }
        public double Dec_Value { get; set; }
        public double Insurance_Value { get; set; }
        public double Hight { get; set; }
        public double Width { get; set; }
        public double Length { get; set; }
        public double Dim_Weight { get; set; }
        public double Weight { get; set; }
        public int PCS { get; set; }
        public double Rate { get; set; }
        public double Extras { get; set; }
        public double Amount { get; set; }
        public string Client_Id { get; set; }
        public int Shipment_Type_Id { get; set; }
        public string Shipment_Type { get; set; }
        public int Area_Id { get; set; }
        public string Destination { get; set; }
        public string Dest_City_Id { get; set; }
        public string Origin { get; set; }
        public string Station_Id { get; set; }
        public string User_Id { get; set; }
        /// <summary>
        /// Sync is a byte, so it accepts only whole numbers from 0 to 255.
        /// </summary>
        public byte Sync { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// LUT is a 64-bit long, so it can hold values beyond the int range used by most numeric
        /// fields here.
        /// </summary>
        public long LUT { get; set; }
        public string Emp_code { get; set; }
        /// <summary>
        /// The property shares its name with its element type, which C# allows. The list is null on
        /// a new instance, so a caller must assign a list before adding to it or enumerating it, or
        /// a NullReferenceException is thrown.
        /// </summary>
        public List<VolumetricWeight> VolumetricWeight { get; set; }
        public string Activity { get; set; }
        public string Sno { get; set; }
        public string LeopardName { get; set; }
        public string LeopardCode { get; set; }
        public double Discount_Percent { get; set; }
        public double Discount_Amount { get; set; }
        public double Insurance_Amount { get; set; }
        public string Discount_Title { get; set; }
        public string Discount_Code { get; set; }
        public string Discount_Type { get; set; }
        public string Cupon_No { get; set; }
        public double Discounted_Net_Amount { get; set; }
        public double Vas { get; set; }
        public int Express_Id { get; set; }
        public string Express_Name { get; set; }
        public string Flyer_No { get; set; }
        public string Account_No { get; set; }
        public string Cnic_From { get; set; }
        public string Ntn_From { get; set; }
        /// <summary>
        /// Gst_Per is an int and holds no fractional part, unlike the double Gst_Amount beside it.
        /// </summary>
        public int Gst_Per { get; set; }
        public double Gst_Amount { get; set; }
        public double Fuel_Amount { get; set; }
        public string Issue_Date { get; set; }
        /// <summary>
        /// Is_Manual is a bool while IsManual is an int, and the two are set independently. The int
        /// can hold any value, not only 0 or 1.
        /// </summary>
        public bool Is_Manual { get; set; }
        public int Is_Print { get; set; }
        public int IsManual { get; set; }
        public double Net_Amount { get; set; }
        public double Gross_Amount { get; set; }
        public string Remarks { get; set; }
        public int Min_Kg { get; set; }
        public string Discount_Calculation { get; set; }
        public string Discount_Value { get; set; }
        public int Is_Discount { get; set; }
        /// <summary>
        /// Like VolumetricWeight, ListVasBooking stays null until assigned and is not kept in step
        /// with the Vas total.
        /// </summary>
        public List<VasBooking> ListVasBooking { get; set; }
        public int Mtd_Id { get; set; }
        public string Mtd_Code { get; set; }
        public string Mtd_Date { get; set; }
        public double Mtd_Amount { get; set; }
        public string Create_Date { get; set; }
        public string Create_Time { get; set; }
        public string Expire_Date { get; set; }
        public string Expire_Time { get; set; }
        public int Is_Paid { get; set; }
        public string Payee_Name { get; set; }
        public string Payee_Mobile { get; set; }
        public string Payee_Cnic { get; set; }
        public int Location_Id { get; set; }
        public string Location_Name { get; set; }
        public int City_Id { get; set; }
        public string Otp_Code { get; set; }
        public string Refund_Date { get; set; }
        public string Refund_By { get; set; }
        public string Voucher_Number { get; set; }
        public int Is_Approved { get; set; }
        public int Is_Deleted { get; set; }
        public int CategoryId { get; set; }
        public double TotalQtyProduct { get; set; }
        public double TotalProductAmount { get; set; }
        public double Variant { get; set; }
        public double Vendor { get; set; }
        public string Digital_Cn { get; set; }
        public string Local_Cn { get; set; }
        public int POS_TOTAL_CNS { get; set; }
        public double POS_TOTAL_AMOUNT { get; set; }
        public double POS_TOTAL_DISCOUNT { get; set; }
        public double POS_TOTAL_GROSS { get; set; }
        /// <summary>
        /// Pos_id is a long, while POS_TOTAL_CNS is an int count. The POS totals are stored values
        /// and are not summed from any list in this class.
        /// </summary>
        public long Pos_id { get; set; }
        /// <summary>
        /// The class does not combine Flyer_Prefix with Flyer_No or any other property. Both keep
        /// whatever strings were set, including null.
        /// </summary>
        public string Flyer_Prefix { get; set; }
    }
}
