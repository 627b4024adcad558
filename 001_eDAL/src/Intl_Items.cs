/*
 * One goods line of an international invoice. Intl_Invoice fills each one from a row of
 * dbo.Intl_Invoice_Items, leaves SNo and Invoice_No unset, and parses the weights, unit value and
 * subtotal as float.
 */
namespace eDAL
{
    public class Intl_Items
    {
        public int SNo { get; set; }
        public string Invoice_No { get; set; }
        public string Description { get; set; }
        public string Unit_Type { get; set; }
        public int No_Of_Package { get; set; }
        public int Quantity { get; set; }
        public float Unit_Value { get; set; }
        public float Net_Weight { get; set; }
        public float Gross_Weight { get; set; }
        public string Commodity_Code { get; set; }
        public string Manufacture_Country { get; set; }
        public string State_Of_Origin { get; set; }
        public float Item_SubTotal { get; set; }
    }
}
