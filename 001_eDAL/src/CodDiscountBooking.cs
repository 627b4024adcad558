/*
 * Carries one booking's values as public get/set properties with no logic, validation or
 * calculation, so every amount, flag and text field holds exactly what a caller assigns. Numeric
 * properties start at zero, and strings and lists start at null. Nothing keeps related values in
 * step, such as weights, gross, discount, tax and net amounts.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;

namespace eDAL
{
    public class CodDiscountBooking
    {
        public int BookingId { get; set; }
        /// <summary>
        /// ChargeWeight and charge_weight are two separate properties, so setting one leaves the
        /// other unchanged and a reader must use the same one the writer filled.
        /// </summary>
        public double ChargeWeight { get; set; }
        public string Dest_Zone_Code { get; set; }
        /// <summary>
        /// This flag is an int rather than a bool, so it accepts any integer and defaults to 0.
        /// </summary>
        public int Is_Mps_Main_Bkg { get; set; }
        public int PaymentTypeID { get; set; }
        public bool Selected { get; set; }
        public double Total { get; set; }
        public double charge_weight { get; set; }
        public double nts_Amount { get; set; }
        public string CN_NUMBER { get; set; }
        public string Book_Type_Code { get; set; }
        /// <summary>
        /// Dates and times here and in Issue_Date, Create_Date, Expire_Date and Refund_Date are
        /// plain strings with no enforced format, so any parsing depends on what the writer stored.
        /// </summary>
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
        /// Sync is a byte and holds only 0 to 255. An int must be cast to store here, and in an
        /// unchecked context an out-of-range value wraps, so 256 becomes 0.
        /// </summary>
        public byte Sync { get; set; }
        public string Status { get; set; }
        public long LUT { get; set; }
        public string Emp_code { get; set; }
        /// <summary>
        /// This list starts null, so a caller must assign one before adding entries or iterating
        /// it.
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
        public int Gst_Per { get; set; }
        public double Gst_Amount { get; set; }
        public double Fuel_Amount { get; set; }
        public string Issue_Date { get; set; }
        /// <summary>
        /// Is_Manual is a bool while IsManual is an int, and they are independent, so one record
        /// can hold true in one and 0 in the other.
        /// </summary>
        public bool Is_Manual { get; set; }
        public int Is_Print { get; set; }
        public int IsManual { get; set; }
        /// <summary>
        /// Net_Amount is an int, unlike Gross_Amount and Discounted_Net_Amount. Storing a double
        /// here needs a cast that drops the fraction, so 1234.75 becomes 1234.
        /// </summary>
        public int Net_Amount { get; set; }
        public double Gross_Amount { get; set; }
        public string Remarks { get; set; }
        public int Min_Kg { get; set; }
        public string Discount_Calculation { get; set; }
        /// <summary>
        /// Discount_Value is text while Discount_Percent and Discount_Amount are doubles, so any
        /// arithmetic on it needs the caller to parse it first.
        /// </summary>
        public string Discount_Value { get; set; }
        public int Discount { get; set; }
        public int Is_Discount { get; set; }
        public List<VasBooking> ListVasBooking { get; set; }
        public int Mtd_Id { get; set; }
        public string Mtd_Code { get; set; }
        public string Mtd_Date { get; set; }
        public double Mtd_Amount { get; set; }
        public string Create_Date { get; set; }
        public string Create_Time { get; set; }
        public string Expire_Date { get; set; }
        public string Expire_Time { get; set; }
        /// <summary>
        /// Is_Paid, Is_Approved and Is_Deleted are int flags that default to 0 and accept any
        /// integer, not just 0 and 1.
        /// </summary>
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
        /// <summary>
        /// These int amounts are separate from the double Insurance_Value and Insurance_Amount
        /// above, and none of them is derived from another.
        /// </summary>
        public int Cod_Amount { get; set; }
        public int Ins_Amount { get; set; }
        public int Ins_Value { get; set; }
        public int shipperID { get; set; }
        public string special_instructions { get; set; }
        public string slip_link { get; set; }
        public string resp_msg { get; set; }

        /// <summary>
        /// lst_items also starts null, so it must be assigned before items are added.
        /// </summary>
        public List <COD_Items> lst_items { get; set; }
    }
}
