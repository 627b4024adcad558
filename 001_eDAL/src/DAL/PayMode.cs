/*
 * Carries one payment-mode row; PayModeHelper reads every field from the database but writes back
 * all except Is_Deleted.
 */
namespace DAL
{
    public class PayMode
    {
        public int Id { get; set; }
        public string Payment_Type { get; set; }
        public string Short_Payment_Type { get; set; }
        public int Is_Deleted { get; set; }
        public string Mode_Type { get; set; }
        public long Lut { get; set; }
    }
}
