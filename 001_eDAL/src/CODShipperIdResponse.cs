/*
 * Pairs a status code and error text with one CODShipperResponseData payload.
 */
namespace eDAL
{
    public class CODShipperIdResponse
    {
        public int status { get; set; }
        public string error { get; set; }
        public CODShipperResponseData data { get; set; }
    }
}
