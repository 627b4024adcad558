/*
 * A response-shaped holder: integer status, error and totalrecords fields, plus a nested DataClass
 * with message, cnNumber and TicketID strings.
 */
namespace eDAL
{
    public class ConsigmentTicketDetailModel
    {
        public int status { get; set; }
        public int error { get; set; }
        public int totalrecords { get; set; }
        public DataClass data { get; set; }

        public class DataClass
        {
            public string message { get; set; }
            public string cnNumber { get; set; }
            public string TicketID { get; set; }

        }
    }
}
