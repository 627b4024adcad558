/*
 * Carries one discount record as settable properties, with no logic, validation or defaults beyond
 * the type defaults (null strings, zero numbers). Two groups of members coexist: underscore-named
 * auto-properties at the top and PascalCase properties backed by private fields below. The code
 * that fills an instance decides which group it reads and writes.
 */
using Newtonsoft.Json;
using System.Windows.Forms;

namespace eDAL
{
    public class DynamicDiscountModel
    {
        /// <summary>
        /// Discount_Code, Discount_Title and Discount_Calculation have their own storage, separate
        /// from DiscountCode, DiscountTitle and DiscountCalculation; setting one never changes its
        /// PascalCase counterpart.
        /// </summary>
        public string Discount_Code { get; set; }
        public string Discount_Title { get; set; }
        public string Discount_Transit_type { get; set; }
        public string Discount_Calculation { get; set; }
        public string range { get; set; }
        /// <summary>
        /// shp_type, ShipmentType and ShipmentTypeId are three independent values; the first two
        /// are int, the last a string, and nothing keeps them in step.
        /// </summary>
        public int shp_type { get; set; }
        public int ShipmentType { get; set; }
        int id;
        string clientid;
        string shipmenttypeid;
        string discountCode;
        string discountTitle;
        string discountDetail;
        string minValue;
        int maxValue;
        string discountType;
        string distanceFrom;
        string distanceTo;
        string ratingZone;
        string weightFrom;
        string weightTo;
        string expressId;
        int discountedRate;
        string effectFrom;
        string effectTo;
        string expiryDate;
        int cityId;
        int sync;
        double lut;
        string activity;
        int isDeleted;
        string discountCalculation;
        int isAddKg;
        string expressName;
        string distanceSlab;

        public int Id { get => id; set => id = value; }
        public string ClientId { get => clientid; set => clientid = value; }
        public string ShipmentTypeId { get => shipmenttypeid; set => shipmenttypeid = value; }
        public string DiscountCode { get => discountCode; set => discountCode = value; }
        public string DiscountTitle { get => discountTitle; set => discountTitle = value; }
        public string DiscountDetail { get => discountDetail; set => discountDetail = value; }
        /// <summary>
        /// MinValue is a string but MaxValue an int, so a range check against both bounds needs
        /// MinValue converted to a number first.
        /// </summary>
        public string MinValue { get => minValue; set => minValue = value; }
        public int MaxValue { get => maxValue; set => maxValue = value; }
        public string DiscountType { get => discountType; set => discountType = value; }
        /// <summary>
        /// Distance, weight and effect bounds are all strings, and no ordering between From and To
        /// is enforced here.
        /// </summary>
        public string DistanceFrom { get => distanceFrom; set => distanceFrom = value; }
        public string DistanceTo { get => distanceTo; set => distanceTo = value; }
        public string RatingZone { get => ratingZone; set => ratingZone = value; }
        public string WeightFrom { get => weightFrom; set => weightFrom = value; }
        public string WeightTo { get => weightTo; set => weightTo = value; }
        public string ExpressId { get => expressId; set => expressId = value; }
        public int DiscountedRate { get => discountedRate; set => discountedRate = value; }
        public string EffectFrom { get => effectFrom; set => effectFrom = value; }
        public string EffectTo { get => effectTo; set => effectTo = value; }
        public string ExpiryDate { get => expiryDate; set => expiryDate = value; }
        public int CityId { get => cityId; set => cityId = value; }
        /// <summary>
        /// Sync, IsDeleted and IsAddKg are ints rather than bools, so any integer value is
        /// accepted.
        /// </summary>
        public int Sync { get => sync; set => sync = value; }
        public double Lut { get => lut; set => lut = value; }
        public string Activity { get => activity; set => activity = value; }
        public int IsDeleted { get => isDeleted; set => isDeleted = value; }
        public string DiscountCalculation { get => discountCalculation; set => discountCalculation = value; }
        public int IsAddKg { get => isAddKg; set => isAddKg = value; }
        public string ExpressName { get => expressName; set => expressName = value; }
        public string DistanceSlab { get => distanceSlab; set => distanceSlab = value; }
    }
}
