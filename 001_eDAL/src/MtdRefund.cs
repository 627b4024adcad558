/*
 * Holds one refund record for a consignment number: the booking code, date and amount, the
 * creation and expiry moments, payee details, the express and location that handle it, an OTP
 * code, refund details and status values. Every member is a settable property over a private field
 * with no validation. Dates and times are kept as separate strings, so a full moment comes from
 * joining a date with its matching time.
 */
namespace eDAL
{
    public class MtdRefund
    {
        private string _CN_Number;
        private int _Mtd_Id;
        private string _Mtd_Code;
        private string _Mtd_Date;
        /// <summary>
        /// A double, while MtdRefundApi.Amount is an int; an explicit cast of a value such as
        /// 150.75 to int yields 150, dropping the fraction.
        /// </summary>
        private double _Mtd_Amount;
        private string _Create_Date;
        private string _Create_Time;
        /// <summary>
        /// Expiry is split like creation: Expire_Date and Expire_Time must both be read to know
        /// when the record lapses, and neither is parsed here.
        /// </summary>
        private string _Expire_Date;
        private string _Expire_Time;
        /// <summary>
        /// Is_Paid, Is_Approved and Is_Deleted are ints, not bools, so any integer is stored as
        /// given.
        /// </summary>
        private int _Is_Paid;
        private string _Payee_Name;
        private string _Payee_Cnic;
        private string _Payee_Mobile;
        /// <summary>
        /// The id and name for the express, and likewise for the location, are set independently;
        /// nothing checks that a name matches its id.
        /// </summary>
        private int _Express_Id;
        private string _Express_Name;
        private int _Location_Id;
        private string _Location_Name;
        private int _City_Id;
        /// <summary>
        /// Kept as a string, so leading zeros in a numeric code are preserved.
        /// </summary>
        private string _Otp_Code;
        /// <summary>
        /// Refund_Date and Refund_By are plain strings set separately from Is_Paid; nothing keeps
        /// these values in step.
        /// </summary>
        private string _Refund_Date;
        private string _Refund_By;
        private int _Is_Approved;
        private int _Is_Deleted;
        /// <summary>
        /// A long with no meaning attached here; it is stored and returned as assigned.
        /// </summary>
        private long _Lut;

        public string CN_Number
        {
            get { return _CN_Number; }
            set { _CN_Number = value; }
        }

        public int Mtd_Id
        {
            get { return _Mtd_Id; }
            set { _Mtd_Id = value; }
        }

        public string Mtd_Code
        {
            get { return _Mtd_Code; }
            set { _Mtd_Code = value; }
        }

        public string Mtd_Date
        {
            get { return _Mtd_Date; }
            set { _Mtd_Date = value; }
        }

        public double Mtd_Amount
        {
            get { return _Mtd_Amount; }
            set { _Mtd_Amount = value; }
        }

        public string Create_Date
        {
            get { return _Create_Date; }
            set { _Create_Date = value; }
        }

        public string Create_Time
        {
            get { return _Create_Time; }
            set { _Create_Time = value; }
        }

        public string Expire_Date
        {
            get { return _Expire_Date; }
            set { _Expire_Date = value; }
        }

        public string Expire_Time
        {
            get { return _Expire_Time; }
            set { _Expire_Time = value; }
        }

        public int Is_Paid
        {
            get { return _Is_Paid; }
            set { _Is_Paid = value; }
        }

        public string Payee_Name
        {
            get { return _Payee_Name; }
            set { _Payee_Name = value; }
        }

        public string Payee_Cnic
        {
            get { return _Payee_Cnic; }
            set { _Payee_Cnic = value; }
        }

        public string Payee_Mobile
        {
            get { return _Payee_Mobile; }
            set { _Payee_Mobile = value; }
        }

        public int Express_Id
        {
            get { return _Express_Id; }
            set { _Express_Id = value; }
        }

        public string Express_Name
        {
            get { return _Express_Name; }
            set { _Express_Name = value; }
        }

        public int Location_Id
        {
            get { return _Location_Id; }
            set { _Location_Id = value; }
        }

        public string Location_Name
        {
            get { return _Location_Name; }
            set { _Location_Name = value; }
        }

        public int City_Id
        {
            get { return _City_Id; }
            set { _City_Id = value; }
        }

        public string Otp_Code
        {
            get { return _Otp_Code; }
            set { _Otp_Code = value; }
        }

        public string Refund_Date
        {
            get { return _Refund_Date; }
            set { _Refund_Date = value; }
        }

        public string Refund_By
        {
            get { return _Refund_By; }
            set { _Refund_By = value; }
        }

        public int Is_Approved
        {
            get { return _Is_Approved; }
            set { _Is_Approved = value; }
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
