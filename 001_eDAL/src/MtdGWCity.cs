/*
 * Holds a country, origin and destination id set with a time id, a day count, a deletion flag and
 * a Lut value. The same seven members also appear in MtdCity, but the two classes share no base
 * type, so a change to one does not carry over to the other.
 */
namespace eDAL
{
    public class MtdGWCity
    {
        private int _Country_Id;
        private int _Origin_Id;
        private int _Dest_Id;
        private int _Mtd_Time_Id;
        private int _Mtd_Days;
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

        /// <summary>
        /// A plain int with no bounds, so zero or negative counts are accepted.
        /// </summary>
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
