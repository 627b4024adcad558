/*
 * Holds one fuel surcharge entry: an int id, a float rate, and who last updated it and when, the
 * last two as strings.
 */
using System.Data.SqlClient;

namespace eDAL
{
    public class FuelSurcharge
    {
        private int _fid;
        private float _frate;
        private string _updated_date;
        private string _updated_by;

        public int fid
        {
            get { return _fid; }
            set { _fid = value; }
        }
        /// <summary>
        /// frate is a single-precision float, so a rate such as 0.1 is stored only approximately,
        /// to about seven significant digits.
        /// </summary>
        public float frate
        {
            get { return _frate; }
            set { _frate = value; }
        }
        public string updated_date
        {
            get { return _updated_date; }
            set { _updated_date = value; }
        }
        public string updated_by
        {
            get { return _updated_by; }
            set { _updated_by = value; }
        }
    }
}
