/*
 * Carries one tracking entry as a mutable object with twenty-four string properties, each reading
 * and writing a private backing field with no checks or logic between them. Every value is held as
 * text, including dates, piece counts, weight and map coordinates. The object keeps values exactly
 * as assigned, so any conversion to numbers or dates, and any handling of null, falls to the code
 * that uses it.
 */
namespace eDAL
{
    public class Tracker
    {
        /// <summary>
        /// All backing fields are strings and start as null, so a property that was never assigned
        /// reads back null, not an empty string.
        /// </summary>
        private string activityField;
        private string arrival_DateField;
        private string city_NameField;
        private string cN_NumberField;
        private string cour_CodeField;
        private string cour_NameField;
        private string latitudeField;
        private string longitudeField;
        private string mBag_NoField;
        private string messageField;
        private string pBag_NoField;
        private string pcsField;
        private string reasonField;
        private string relationField;
        private string receiver_NameField;
        private string remarksField;
        private string bh_RemarksField;
        private string statusField;
        private string status_DetailField;
        private string sig_UrlField;
        private string van_CourierField;
        private string van_NameField;
        private string van_NoField;
        private string weightField;

        public string City_Name
        {
            get
            {
                return this.city_NameField;
            }
            set
            {
                this.city_NameField = value;
            }
        }

        /// <summary>
        /// CN_Number is text, so any leading zeros or letters survive unchanged.
        /// </summary>
        public string CN_Number
        {
            get
            {
                return this.cN_NumberField;
            }
            set
            {
                this.cN_NumberField = value;
            }
        }

        /// <summary>
        /// Arrival_Date is not parsed here, so sorting or comparing entries by date needs the
        /// caller to convert this text first. A plain string sort orders by characters, not by
        /// time.
        /// </summary>
        public string Arrival_Date
        {
            get
            {
                return this.arrival_DateField;
            }
            set
            {
                this.arrival_DateField = value;
            }
        }

        /// <summary>
        /// Status and Status_Detail are independent fields, so setting one does not change or clear
        /// the other.
        /// </summary>
        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string Status_Detail
        {
            get
            {
                return this.status_DetailField;
            }
            set
            {
                this.status_DetailField = value;
            }
        }

        public string Cour_Code
        {
            get
            {
                return this.cour_CodeField;
            }
            set
            {
                this.cour_CodeField = value;
            }
        }

        public string Cour_Name
        {
            get
            {
                return this.cour_NameField;
            }
            set
            {
                this.cour_NameField = value;
            }
        }

        public string Van_No
        {
            get
            {
                return this.van_NoField;
            }
            set
            {
                this.van_NoField = value;
            }
        }

        public string Van_Name
        {
            get
            {
                return this.van_NameField;
            }
            set
            {
                this.van_NameField = value;
            }
        }

        public string Van_Courier
        {
            get
            {
                return this.van_CourierField;
            }
            set
            {
                this.van_CourierField = value;
            }
        }

        /// <summary>
        /// MBag_No and PBag_No are separate bag numbers held as text, with no link between them in
        /// this class.
        /// </summary>
        public string MBag_No
        {
            get
            {
                return this.mBag_NoField;
            }
            set
            {
                this.mBag_NoField = value;
            }
        }

        public string PBag_No
        {
            get
            {
                return this.pBag_NoField;
            }
            set
            {
                this.pBag_NoField = value;
            }
        }

        public string Remarks
        {
            get
            {
                return this.remarksField;
            }
            set
            {
                this.remarksField = value;
            }
        }

        /// <summary>
        /// BH_Remarks is stored apart from Remarks, so the two can hold different text for the same
        /// entry.
        /// </summary>
        public string BH_Remarks
        {
            get
            {
                return this.bh_RemarksField;
            }
            set
            {
                this.bh_RemarksField = value;
            }
        }

        /// <summary>
        /// Receiver_Name, Relation and Reason are three independent text values, and none is
        /// derived from the others.
        /// </summary>
        public string Receiver_Name
        {
            get
            {
                return this.receiver_NameField;
            }
            set
            {
                this.receiver_NameField = value;
            }
        }

        public string Relation
        {
            get
            {
                return this.relationField;
            }
            set
            {
                this.relationField = value;
            }
        }

        public string Reason
        {
            get
            {
                return this.reasonField;
            }
            set
            {
                this.reasonField = value;
            }
        }

        /// <summary>
        /// Pcs and Weight are strings, so a value such as "2" or "1.5" must be parsed before any
        /// arithmetic, and its number format is whatever the writer used.
        /// </summary>
        public string Pcs
        {
            get
            {
                return this.pcsField;
            }
            set
            {
                this.pcsField = value;
            }
        }

        public string Weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <summary>
        /// Latitude and Longitude are kept as separate strings, so a caller building a map point
        /// has to parse both and handle either being null or empty.
        /// </summary>
        public string Latitude
        {
            get
            {
                return this.latitudeField;
            }
            set
            {
                this.latitudeField = value;
            }
        }

        public string Longitude
        {
            get
            {
                return this.longitudeField;
            }
            set
            {
                this.longitudeField = value;
            }
        }

        /// <summary>
        /// Sig_Url is stored as given, with no check that it is a well-formed address.
        /// </summary>
        public string Sig_Url
        {
            get
            {
                return this.sig_UrlField;
            }
            set
            {
                this.sig_UrlField = value;
            }
        }

        public string Activity
        {
            get
            {
                return this.activityField;
            }
            set
            {
                this.activityField = value;
            }
        }

        /// <summary>
        /// Message, like every other property here, is a plain field wrapper, so assigning it has
        /// no side effect on Status or any other member.
        /// </summary>
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }

}
