/*
 * Combines city naming fields with a country, origin and destination entry, a day count, a
 * deletion flag and a Lut value, all as settable properties with no logic.
 */
namespace eDAL
{
    public class MtdCity
    {
        public string City { get; set; }
        public int CityId { get; set; }
        /// <summary>
        /// City_Code and city_code are two separate properties that differ only in letter case, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public string City_Code { get; set; }
        public int M_mtd_id { get; set; }
        public string city_code { get; set; }
        public string city_name { get; set; }
        private int _Country_Id;
        private int _Origin_Id;
        private int _Dest_Id;
        private int _Mtd_Time_Id;
        private int _Mtd_Days;
        /// <summary>
        /// An int rather than a bool, so any value can be stored; nothing here limits it to 0 or 1.
        /// </summary>
        private int _Is_Deleted;
        private long _Lut;

        public int Country_Id
        {
            get { return _Country_Id; }
            set { _Country_Id = value; }
        }

        public int Origin_Id
        {
            get { return _Origin_Id; }
            set { _Origin_Id = value; }
        }

        public int Dest_Id
        {
            get { return _Dest_Id; }
            set { _Dest_Id = value; }
        }

        public int Mtd_Time_Id
        {
            get { return _Mtd_Time_Id; }
            set { _Mtd_Time_Id = value; }
        }

        public int Mtd_Days
        {
            get { return _Mtd_Days; }
            set { _Mtd_Days = value; }
        }

        public int Is_Deleted
        {
            get { return _Is_Deleted; }
            set { _Is_Deleted = value; }
        }

        public long Lut
        {
            get { return _Lut; }
            set { _Lut = value; }
        }
    }
}
