/*
 * Holds a datetime and a timezone, both as unparsed strings, through plain get/set properties with
 * no validation.
 */
using System.Data.SqlClient;

namespace eDAL
{
    public class ServerTimeResp
    {
        private string _datetime;
        private string _timezone;

        public string datetime
        {
            get { return _datetime; }
            set { _datetime = value; }
        }
        public string timezone
        {
            get { return _timezone; }
            set { _timezone = value; }
        }
    }
}
