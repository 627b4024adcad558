/*
 * Carries one booking record as a plain data object: express and time ids, a consignment number, a
 * code, an amount, a date, a receiver and an activity, with no checks on any value.
 */
namespace eDAL
{
    public class MtdBooking
    {
        private int _Express_Id;
        private int _Mtd_Time_Id;
        private string _CN_Number;
        private string _Mtd_Code;
        /// <summary>
        /// Stored as a double, so a value such as 0.1 is held approximately rather than exactly.
        /// </summary>
        private double _Mtd_Amount;
        private string _Mtd_Date;
        private string _Activity;

        public int Express_Id
        {
            get { return _Express_Id; }
            set { _Express_Id = value; }
        }

        public int Mtd_Time_Id
        {
            get { return _Mtd_Time_Id; }
            set { _Mtd_Time_Id = value; }
        }
        
        public string CN_Number
        {
            get { return _CN_Number; }
            set { _CN_Number = value; }
        }
        
        public string Mtd_Code
        {
            get { return _Mtd_Code; }
            set { _Mtd_Code = value; }
        }

        public double Mtd_Amount
        {
            get { return _Mtd_Amount; }
            set { _Mtd_Amount = value; }
        }

        public string Mtd_Date
        {
            get { return _Mtd_Date; }
            set { _Mtd_Date = value; }
        }

        /// <summary>
        /// An auto-property with a compiler-made backing field; it behaves like the hand-written
        /// properties around it.
        /// </summary>
        public string Received_By { get; set; }
        public string Activity
        {
            get { return _Activity; }
            set { _Activity = value; }
        }
    }
}
