/*
 * Wraps one CODShipper with an integer status, an integer error and message text.
 */
namespace eDAL
{
    public class CODShipperResponse
    {
        public int status { get; set; }
        public int error { get; set; }
        public string message { get; set; }
        public CODShipper data { get; set; }
    }
}
