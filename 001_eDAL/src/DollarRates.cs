/*
 * Carries one month's dollar rate and its month text between callers.
 */
namespace eDAL
{
    public class DollarRates
    {
        public decimal Rate { get; set; }

        public string RMonth { get; set; }
    }
}
