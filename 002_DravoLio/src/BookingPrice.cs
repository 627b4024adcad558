/*
 * Plain holder of one consignment's weight, its base, discounted, paid and payable amounts, the
 * discount's id and the branch; nothing here computes or checks them.
 */
namespace DravoLio
{
    public class BookingPrice
    {
        public string Cnno { get; set; }
        public double ActualWeight { get; set; }
        public double BaseAmount { get; set; }
        public double DiscountedAmount { get; set; }
        public int DiscountedId { get; set; }
        public double PaidAmount { get; set; }
        public double PayableAmount { get; set; }
        public int UserBranch { get; set; }
    }
}
