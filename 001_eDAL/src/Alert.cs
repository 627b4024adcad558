/*
 * Holds one alert's text, type and on/off status, tied to an express id and a station id.
 */
namespace eDAL
{
    public class Alert
    {
        public int Alert_Id { set; get; }
        public string Alert_Text { set; get; }
        public string Alert_Type { set; get; }
        public bool Status { set; get; }
        public int Express_Id { set; get; }
        public int Station_Id { set; get; }
    }
}
