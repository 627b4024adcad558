/*
 * Flat record of one booked gift item line with no logic of its own. It holds the CN and express
 * centre, the category, product and variant ids, the price and quantity, the amounts split into
 * product and service net and GST parts with a gross total, and the delivery details.
 */
namespace eDAL
{
    /// <summary>A NorroBex gift item booked at the branch, as uploaded to the central server.</summary>
    public class ProductListUploadData
    {
        public string CN_Number { get; set; }
        public int Category_Id { get; set; }
        public int Express_Id { get; set; }
        public string Category_Name { get; set; }
        /// <summary>
        /// Product and variant ids are long, unlike the int category and express ids.
        /// </summary>
        public long Product_Id { get; set; }
        public long Variant_Id { get; set; }
        public string Vendor { get; set; }
        public string Sku_Code { get; set; }
        public string Product_Name { get; set; }
        /// <summary>
        /// All money fields are int, so they hold whole amounts only.
        /// </summary>
        public int Unit_Price { get; set; }
        public int Quantity { get; set; }
        public string Delivery_Date { get; set; }
        public int Min_Delivery_Days { get; set; }
        public int Product_Net_Amount { get; set; }
        public int Product_Gst_Amount { get; set; }
        public int Service_Net_Amount { get; set; }
        public int Service_Gst_Amount { get; set; }
        public int Gross_Amount { get; set; }
        public long Lut { get; set; }
        public string Activity { get; set; }
    }
}
