/*
 * A plain property bag of string and integer values; the two date bounds are held as strings, not
 * DateTime.
 */
namespace eDAL
{
    public class ComplaintTicketsStatus
    {
        public string ticketID { get; set; }
        public string dateFrom { get; set; }
        public string dateTo { get; set; }
        public int statusId { get; set; }
        public int userId { get; set; }
        public int cityId { get; set; }
        public int natureId { get; set; }
        public int length { get; set; }

    }
}
