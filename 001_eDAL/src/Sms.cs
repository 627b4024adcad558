/*
 * Holds one text-message record with its Cn_Number, mobile number, integer status, destination and
 * booking date; none of the shown helpers read or fill it.
 */
using System;

namespace eDAL
{
    public class Sms
    {
        private int _id;
        private string _cnnumber;
        private string _mobile;
        private int _status;
        private string _destination;
        private DateTime _bookdate;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Cn_Number
        {
            get { return _cnnumber; }
            set { _cnnumber = value; }
        }

        public string Mobile_No
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string destination
        {
            get { return _destination; }
            set { _destination=value;}
        }
        /// <summary>
        /// An unset Book_date stays DateTime.MinValue, the default of its private field.
        /// </summary>
        public DateTime Book_date
        {
            get { return _bookdate; }
            set { _bookdate = value; }
        }
    }
}
