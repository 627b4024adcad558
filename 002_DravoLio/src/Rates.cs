/*
 * Carries rate-related values as settable properties with no logic. Rate, Amount and the insurance
 * and discount fields are decimal, while Fuel, GST, Geo_Area and Max_Wgt are whole numbers.
 */
namespace DravoLio
{
    public class Rates
    {
        public decimal Rate { get; set; }
        public decimal Amount { get; set; }
        public int Fuel { get; set; }
        public int GST { get; set; }
        public int Geo_Area { get; set; }
        public decimal InsuranceValue { get; set; }

        public decimal Disc_Rate { get; set; }
        public decimal Add_Rate { get; set; }
        public int Max_Wgt { get; set; }
        public string rating_zone { get; set; }
    }
}
