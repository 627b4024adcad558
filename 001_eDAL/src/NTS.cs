/*
 * Carries one record as plain get/set properties over private backing fields: an int Nts_Id,
 * strings for code, name, address, mobile, phone, cnic, ntn, email and city, a double Lut and an
 * int Is_Deleted. No setter validates, trims or converts, so whatever a caller assigns is read
 * back unchanged.
 */
namespace eDAL
{
    public class NTS
    {
        /// <summary>
        /// The empty constructor leaves every string null, Nts_Id and Is_Deleted at 0 and Lut at
        /// 0.0 until a caller fills them.
        /// </summary>
        public NTS()
        {
        }
        private int nts_id;

        public int Nts_Id
        {
            get { return nts_id; }
            set { nts_id = value; }
        }

        private string nts_code;

        public string Nts_Code
        {
            get { return nts_code; }
            set { nts_code = value; }
        }

        private string nts_name;

        public string Nts_Name
        {
            get { return nts_name; }
            set { nts_name = value; }
        }

        private string nts_address;

        public string Nts_Address
        {
            get { return nts_address; }
            set { nts_address = value; }
        }

        private string nts_mobile;

        public string Nts_Mobile
        {
            get { return nts_mobile; }
            set { nts_mobile = value; }
        }

        private string nts_phone;

        public string Nts_Phone
        {
            get { return nts_phone; }
            set { nts_phone = value; }
        }
        private string nts_cnic;

        public string Nts_Cnic
        {
            get { return nts_cnic; }
            set { nts_cnic = value; }
        }

        private string nts_ntn;

        public string Nts_Ntn
        {
            get { return nts_ntn; }
            set { nts_ntn = value; }
        }

        private string nts_email;

        public string Nts_Email
        {
            get { return nts_email; }
            set { nts_email = value; }
        }

        private string nts_city;

        public string Nts_City
        {
            get { return nts_city; }
            set { nts_city = value; }
        }

        /// <summary>
        /// Lut is kept as a double here, so any fractional value passes through unchanged.
        /// </summary>
        private double lut;

        public double Lut
        {
            get { return lut; }
            set { lut = value; }
        }

        /// <summary>
        /// Is_Deleted is an int rather than a bool, and the setter has no range check, so any
        /// integer can be stored as the flag.
        /// </summary>
        private int is_deleted;

        public int Is_Deleted
        {
            get { return is_deleted; }
            set { is_deleted = value; }
        }


    }
}
