/*
 * Combines a success flag, an error array and a Result carrying found and loadsheet_id; nothing
 * here links these values.
 */
namespace eDAL
{
    public class DropOffCnStatus
    {
        public bool success { get; set; }
        public string[] error { get; set; }
        public Result result { get; set; }
    }

    public class Result
    {
        public bool found { get; set; }
        public string loadsheet_id { get; set; }
    }
}
