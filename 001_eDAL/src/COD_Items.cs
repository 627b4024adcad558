/*
 * Holds one item row keyed by CN_Number and Sr_No, with a title, an integer amount, activity text
 * and a Sync value.
 */
namespace eDAL
{
    public class COD_Items
    {
        public string CN_Number { get; set; }
        public int Sr_No { get; set; }
        public int Express_Id { get; set; }
        public string Item_Title { get; set; }
        public int Item_Amount { get; set; }
        public string Activity { get; set; }
        public int Sync { get; set; }
    }

}
