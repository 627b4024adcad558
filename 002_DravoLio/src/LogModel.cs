/*
 * Holds the three values LogHelper.Log posts as JSON to the log service.
 */
namespace DravoLio
{
    public class LogModel
    {
        public int LocationId { get; set; }
        public string MacAddress { get; set; }
        public int ExpressID { get; set; }
    }
}
