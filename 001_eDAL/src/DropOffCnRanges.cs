/*
 * Pairs an App string with Start_CN and End_CN bounds kept as unchecked text.
 */
namespace eDAL
{
    public class DropOffCnRanges
    {
        public string App { get; set; }
        public string Start_CN { get; set; }
        public string End_CN { get; set; }
    }
   
}
