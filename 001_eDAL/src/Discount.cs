/*
 * Declares plain data holders for discount records: a full Discount row, plus smaller shapes for
 * per-number discount details, express links, distance-based rates and coupons. None of the
 * classes validates or converts anything; each property stores and returns exactly what it is
 * given, so every rule on ranges, dates or flags lives in the code that fills and reads them. The
 * classes share no state and need no call order, so they can be filled with an object initializer
 * in any order. Shipment_Type is the only property without its own storage; it writes through to
 * Shipment_Type_Id.
 */
using System;
namespace eDAL
{
    /// <summary>
    /// Discount mixes auto-properties in the first block with properties over explicit private
    /// fields further down; both kinds behave the same, and every value starts as null, zero or
    /// false until it is set.
    /// </summary>
    public class Discount
    {
        public string Discount_Coverage_Zone { get; set; }
        public string Discount_DPR { get; set; }
        public string Discount_Name { get; set; }
        public string Discount_Transit_type { get; set; }
        public int Express_Id { get; set; }
        public int Free_Shipment_Id { get; set; }
        public bool Is_Active { get; set; }
        /// <summary>
        /// Max_Date and Min_Date are nullable, so null marks an unset date. Effect_From, Effect_To
        /// and Expiry_Date below are plain strings, with no parsing or format check.
        /// </summary>
        public DateTime? Max_Date { get; set; }
        public DateTime? Min_Date { get; set; }
        public int Origin { get; set; }
        public int Destination { get; set; }
        public string DestinationCode { get; set; }
        public string Origin_Region { get; set; }
        public int Payment_Type_Id { get; set; }
        public int Product_Id { get; set; }
        /// <summary>
        /// Shipment_Type has no storage of its own, so reading or writing it goes to
        /// Shipment_Type_Id. Setting Shipment_Type to 3 and then reading Shipment_Type_Id gives 3,
        /// and a later set of either one overwrites the other.
        /// </summary>
        public int Shipment_Type { get => Shipment_Type_Id; set => Shipment_Type_Id = value; }
        public int Tariff_Id { get; set; }
        /// <summary>
        /// Tariff_Type and tariff_type differ only in case but are separate properties with
        /// separate storage, so setting one leaves the other unchanged. This matters to any
        /// case-insensitive binder or serializer that maps a single column onto them.
        /// </summary>
        public string Tariff_Type { get; set; }
        public string tariff_type { get; set; }
        public string Dest_Region { get; set; }
        /// <summary>
        /// These private backing fields serve the properties from Id onward, and each one is read
        /// and written only through its matching property.
        /// </summary>
        int id;
        string cN_Number;
        int discount_Id;
        string client_Id;
        int shipment_Type_Id;
        int weight_Range_Id;
        int min_Weight;
        int max_Weight;
        string discount_Code;
        string discount_Title;
        string discount_Detail;
        /// <summary>
        /// Min_Value and Max_Value are strings here, so the caller must parse them before any
        /// numeric comparison; DistanceDiscount holds its own Min_Value and Max_Value as long.
        /// </summary>
        string min_Value;
        string max_Value;
        string cupon_No;
        string discount_Type;
        string discount_Calculation;
        int discount_Local;
        int discount_Same_Zone;
        int discount_Diff_Zone;
        string effect_From;
        string effect_To;
        string expiry_Date;
        string region;
        int city_Id;
        int trans_Id;
        /// <summary>
        /// Sync, Is_Deleted, Min_Kg and Is_AddKg are ints rather than bools, so any integer is
        /// accepted and the class puts no range on them.
        /// </summary>
        int sync;
        long lut;
        /// <summary>
        /// Discount_Amount and Discounted_Net_Amount are doubles here, while DiscountDetail keeps
        /// the same-named amounts as ints.
        /// </summary>
        double discount_Amount;
        double discounted_Net_Amount;
        int is_Deleted;
        int min_Kg;
        int is_AddKg;
        string activity;

        public int Id { get => id; set => id = value; }
        public string CN_Number { get => cN_Number; set => cN_Number = value; }
        public int Discount_Id { get => discount_Id; set => discount_Id = value; }
        public string Client_Id { get => client_Id; set => client_Id = value; }
        public int Shipment_Type_Id { get => shipment_Type_Id; set => shipment_Type_Id = value; }
        public int Weight_Range_Id { get => weight_Range_Id; set => weight_Range_Id = value; }
        public int Min_Weight { get => min_Weight; set => min_Weight = value; }
        public int Max_Weight { get => max_Weight; set => max_Weight = value; }
        public string Discount_Code { get => discount_Code; set => discount_Code = value; }
        public string Discount_Title { get => discount_Title; set => discount_Title = value; }
        public string Discount_Detail { get => discount_Detail; set => discount_Detail = value; }
        public string Min_Value { get => min_Value; set => min_Value = value; }
        public string Max_Value { get => max_Value; set => max_Value = value; }
        public string Cupon_No { get => cupon_No; set => cupon_No = value; }
        public string Discount_Type { get => discount_Type; set => discount_Type = value; }
        public string Discount_Calculation { get => discount_Calculation; set => discount_Calculation = value; }
        public int Discount_Local { get => discount_Local; set => discount_Local = value; }
        public int Discount_Same_Zone { get => discount_Same_Zone; set => discount_Same_Zone = value; }
        public int Discount_Diff_Zone { get => discount_Diff_Zone; set => discount_Diff_Zone = value; }
        public string Effect_From { get => effect_From; set => effect_From = value; }
        public string Effect_To { get => effect_To; set => effect_To = value; }
        public string Expiry_Date { get => expiry_Date; set => expiry_Date = value; }
        public string Region { get => region; set => region = value; }
        public int City_Id { get => city_Id; set => city_Id = value; }
        public int Trans_Id { get => trans_Id; set => trans_Id = value; }
        public int Sync { get => sync; set => sync = value; }
        public long Lut { get => lut; set => lut = value; }
        public double Discount_Amount { get => discount_Amount; set => discount_Amount = value; }
        public double Discounted_Net_Amount { get => discounted_Net_Amount; set => discounted_Net_Amount = value; }
        public int Is_Deleted { get => is_Deleted; set => is_Deleted = value; }
        public int Min_Kg { get => min_Kg; set => min_Kg = value; }
        public int Is_AddKg { get => is_AddKg; set => is_AddKg = value; }
        public string Activity { get => activity; set => activity = value; }
    }

    /// <summary>
    /// DiscountDetail repeats a subset of the Discount fields, but its two amounts are ints.
    /// Copying from Discount's doubles therefore needs an explicit cast or rounding, and a cast
    /// drops the fraction, so 12.75 becomes 12.
    /// </summary>
    public class DiscountDetail
    {
        string cN_Number;
        string discount_Code;
        string discount_Type;
        string cupon_No;
        int discount_Amount;
        int discounted_Net_Amount;
        int is_Deleted;

        public string CN_Number { get => cN_Number; set => cN_Number = value; }
        public string Discount_Code { get => discount_Code; set => discount_Code = value; }
        public string Discount_Type { get => discount_Type; set => discount_Type = value; }
        public string Cupon_No { get => cupon_No; set => cupon_No = value; }
        public int Discount_Amount { get => discount_Amount; set => discount_Amount = value; }
        public int Discounted_Net_Amount { get => discounted_Net_Amount; set => discounted_Net_Amount = value; }
        public int Is_Deleted { get => is_Deleted; set => is_Deleted = value; }
    }

    /// <summary>
    /// ExpressDiscount keeps Discount_Id, City_Id and Express_Id as strings, unlike the int fields
    /// of the same names in Discount. Matching records across the two classes therefore needs a
    /// conversion, and an empty or non-numeric string will not parse.
    /// </summary>
    public class ExpressDiscount
    {
        string discount_Id;
        string city_Id;
        string express_Id;
        long lut;

        public string Discount_Id { get => discount_Id; set => discount_Id = value; }
        public string City_Id { get => city_Id; set => city_Id = value; }
        public string Express_Id { get => express_Id; set => express_Id = value; }
        public long Lut { get => lut; set => lut = value; }
    }

    /// <summary>
    /// DistanceDiscount keeps its zones, ids, rates and added values as strings, and only Min_Value
    /// and Max_Value as long. Any arithmetic on Actual_Rate, Discounted_Rate or the Add_ values
    /// needs parsing by the caller first.
    /// </summary>
    public class DistanceDiscount
    {
        int id;
        int shipment_Type_Id;
        int weight_Range_Id;
        string origin_Zone;
        string origin_Id;
        string dest_Zone;
        string dest_Id;
        long min_Value;
        long max_Value;
        string distance_Type;
        string actual_Rate;
        string discounted_Rate;
        string add_Wgt_Slab;
        string add_Local_Value;
        string add_Same_Zone_Value;
        string add_Diff_Zone_Value;
        int is_Deleted;
        long lut;

        public int Id { get => id; set => id = value; }
        public int Shipment_Type_Id { get => shipment_Type_Id; set => shipment_Type_Id = value; }
        public int Weight_Range_Id { get => weight_Range_Id; set => weight_Range_Id = value; }
        public string Origin_Zone { get => origin_Zone; set => origin_Zone = value; }
        public string Origin_Id { get => origin_Id; set => origin_Id = value; }
        public string Dest_Zone { get => dest_Zone; set => dest_Zone = value; }
        public string Dest_Id { get => dest_Id; set => dest_Id = value; }
        public long Min_Value { get => min_Value; set => min_Value = value; }
        public long Max_Value { get => max_Value; set => max_Value = value; }
        public string Distance_Type { get => distance_Type; set => distance_Type = value; }
        public string Actual_Rate { get => actual_Rate; set => actual_Rate = value; }
        public string Discounted_Rate { get => discounted_Rate; set => discounted_Rate = value; }
        public string Add_Wgt_Slab { get => add_Wgt_Slab; set => add_Wgt_Slab = value; }
        public string Add_Local_Value { get => add_Local_Value; set => add_Local_Value = value; }
        public string Add_Same_Zone_Value { get => add_Same_Zone_Value; set => add_Same_Zone_Value = value; }
        public string Add_Diff_Zone_Value { get => add_Diff_Zone_Value; set => add_Diff_Zone_Value = value; }
        public int Is_Deleted { get => is_Deleted; set => is_Deleted = value; }
        public long Lut { get => lut; set => lut = value; }
    }

    /// <summary>
    /// DiscountCupon only holds coupon values; Is_RMS and Is_Used are ints with no range check, and
    /// nothing here changes Is_Used when a coupon is applied.
    /// </summary>
    public class DiscountCupon
    {
        string cupon_No;
        string cupon_Code;
        string cupon_Type;
        int is_RMS;
        int is_Used;

        public string Cupon_No { get => cupon_No; set => cupon_No = value; }
        public string Cupon_Code { get => cupon_Code; set => cupon_Code = value; }
        public string Cupon_Type { get => cupon_Type; set => cupon_Type = value; }
        public int Is_RMS { get => is_RMS; set => is_RMS = value; }
        public int Is_Used { get => is_Used; set => is_Used = value; }
    }
}
