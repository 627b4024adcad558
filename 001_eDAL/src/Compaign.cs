/*
 * Holds one campaign record as plain settable properties with no logic, so any checking of its
 * values is left to the code that fills it.
 */
namespace eDAL
{
    public class Compaign
    {
        public int COMPAIN_ID { get; set; }
        public int COUR_ID { get; set; }
        public string COMPAIN_CODE { get; set; }
        public string TITLE { get; set; }
        /// <summary>
        /// Kept as text, so no date parsing or validation happens here.
        /// </summary>
        public string EXPIRY_DATE { get; set; }
        public double DISCOUNT { get; set; }
        public int PRODUCT_ID { get; set; }
        public bool ISACTIVE { get; set; }
        public string CREATED_DATE { get; set; }
        public int CREATED_BY { get; set; }
        public double AMOUNT { get; set; }
    }
}
