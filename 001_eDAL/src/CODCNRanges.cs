/*
 * Holds one CN range as text bounds, together with a station id, a numeric Lut and an Is_Daraz
 * value kept as text, and has no logic of its own.
 */
using System.Data.SqlClient;


namespace eDAL
{
    public class CodCNRanges
    {
        /// <summary>
        /// The bounds are strings, so leading characters and zeros survive exactly as given.
        /// </summary>
        private string start_cn;
        private string end_cn;
        private string station_id;
        private long lut;
        private string is_daraz;

        public string Start_Cn
        {
            get { return start_cn; }
            set { start_cn = value; }
        }
        public string End_Cn
        {
            get { return end_cn; }
            set { end_cn = value; }
        }
        public string Station_Id
        {
            get { return station_id; }
            set { station_id = value; }
        }
        public long Lut
        {
            get { return lut; }
            set { lut = value; }
        }
        public string Is_Daraz
        {
            get { return is_daraz; }
            set { is_daraz = value; }
        }

    }
}
