/*
 * Carries one OSA rate row; OSAHelper inserts only osa_rate_id and the fields below it, and never
 * writes the charges, Rate2015 or the double weight fields.
 */
namespace eDAL
{
   public class OSARate
    {
       public decimal? service_charges { get; set; }
       public decimal? sact_charges { get; set; }
       public decimal? Rate2015 { get; set; }
       public double Weight { get; set; }
       public double min_weight { get; set; }
       public double max_weight { get; set; }
       public int osa_rate_id { get; set; }
       public int payment_id { get; set; }
       public int? geo_area_id { get; set; }
       public int? low_weight { get; set; }
       /// <summary>
       /// The spelling matches the osa_rate_detail column this value is inserted into.
       /// </summary>
       public int? heigh_weight { get; set; }
       public decimal? osa_rate { get; set; }
       public decimal? osa_add_rate { get; set; }
       public decimal? osa_add_weight { get; set; }
    }
}
