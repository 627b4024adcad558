/*
 * Holds one ticket log record as a mutable data object. Each public property reads or writes its
 * own private backing field, with no validation, no defaults beyond the language's zero values,
 * and no logic between members. Identifiers, contact details, body text and the request date are
 * kept as strings, numeric codes as ints, and two flags as bools. Any parsing or range checking is
 * left to the code that fills or reads the object.
 */
namespace eDAL
{
    public class TicketsLogModel
    {
        /// <summary>
        /// Backing fields start at the language defaults: null for strings, 0 for ints and false
        /// for bools, so an unset property reads back as one of those.
        /// </summary>
        private string cN_NumberField;
        private string complainant_ContactField;
        private string complainant_NameField;
        private string contentField;
        private string destination_IdField;
        private int express_IdField;
        private int idField;
        private int issue_NatureField;
        private int issue_TypeField;
        private bool is_VisibleField;
        private bool api_respField;
        private string origin_idField;
        /// <summary>
        /// prorityField is the store behind the Priority property, so renaming either one must keep
        /// the pair linked.
        /// </summary>
        private int prorityField;
        private string request_BodyField;
        private string request_DateField;
        private string resp_msgField;
        private int service_typeField;
        private int complaint_City_IdField;
        private string commentsField;

        /// <summary>
        /// Id defaults to 0 until set, and nothing here checks that it is positive or unique.
        /// </summary>
        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// CN_Number is a string, so leading zeros or letters in the number are kept exactly as
        /// assigned.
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

        public string Origin_id
        {
            get
            {
                return this.origin_idField;
            }
            set
            {
                this.origin_idField = value;
            }
        }

        public string Destination_Id
        {
            get
            {
                return this.destination_IdField;
            }
            set
            {
                this.destination_IdField = value;
            }
        }

        public string Complainant_Contact
        {
            get
            {
                return this.complainant_ContactField;
            }
            set
            {
                this.complainant_ContactField = value;
            }
        }

        /// <summary>
        /// Content and Request_Body are stored as given, with no length limit or trimming.
        /// </summary>
        public string Content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }

        public int Priority
        {
            get
            {
                return this.prorityField;
            }
            set
            {
                this.prorityField = value;
            }
        }

        public int Issue_Nature
        {
            get
            {
                return this.issue_NatureField;
            }
            set
            {
                this.issue_NatureField = value;
            }
        }

        public int Complaint_City_Id
        {
            get
            {
                return this.complaint_City_IdField;
            }
            set
            {
                this.complaint_City_IdField = value;
            }
        }

        public string Comments
        {
            get
            {
                return this.commentsField;
            }
            set
            {
                this.commentsField = value;
            }
        }

        /// <summary>
        /// Is_Visible and API_resp both read false on a new object, so a caller that never sets
        /// them gets the false case.
        /// </summary>
        public bool Is_Visible
        {
            get
            {
                return this.is_VisibleField;
            }
            set
            {
                this.is_VisibleField = value;
            }
        }

        public bool API_resp
        {
            get
            {
                return this.api_respField;
            }
            set
            {
                this.api_respField = value;
            }
        }

        public int Issue_Type
        {
            get
            {
                return this.issue_TypeField;
            }
            set
            {
                this.issue_TypeField = value;
            }
        }

        public string Request_Body
        {
            get
            {
                return this.request_BodyField;
            }
            set
            {
                this.request_BodyField = value;
            }
        }

        /// <summary>
        /// Resp_msg keeps whatever text is assigned, and a null stays null rather than becoming an
        /// empty string.
        /// </summary>
        public string Resp_msg
        {
            get
            {
                return this.resp_msgField;
            }
            set
            {
                this.resp_msgField = value;
            }
        }

        public int Express_Id
        {
            get
            {
                return this.express_IdField;
            }
            set
            {
                this.express_IdField = value;
            }
        }

        /// <summary>
        /// Request_Date is a plain string, so no date parsing happens here and the format is
        /// whatever the caller writes.
        /// </summary>
        public string Request_Date
        {
            get
            {
                return this.request_DateField;
            }
            set
            {
                this.request_DateField = value;
            }
        }

        /// <summary>
        /// Service_Type, like the other int codes, accepts any int value, since no set of allowed
        /// values is enforced here.
        /// </summary>
        public int Service_Type
        {
            get
            {
                return this.service_typeField;
            }
            set
            {
                this.service_typeField = value;
            }
        }

        public string Complainant_Name
        {
            get
            {
                return this.complainant_NameField;
            }
            set
            {
                this.complainant_NameField = value;
            }
        }
    }

}
