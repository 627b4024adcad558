/*
 * Defines two plain data classes used by GstHelper. GstProvince is a record that each GstHelper
 * method fills only in part; Province is one row of the Province table.
 */
using System.Data.SqlClient;

namespace eDAL
{
    /// <summary>
    /// Different GstHelper methods set different members. GetProvinceByCityId sets City_Id,
    /// City_Name and Province. GetGst sets Gst and the effect dates. GetGstByProvince sets Gst and
    /// Province_Short_Name. UpdateProvinceGst reads Province, Gst and the dates. Members a method
    /// does not set stay 0 or null.
    /// </summary>
    public class GstProvince
    {
        private int _City_Id;
        private string _City_Name;
        private string _Province_Id;
        private string _Province;
        private string _Province_Short_Name;
        private int _Gst;
        private string _Effect_From;
        private string _Effect_To;
        private int _Sync;

        public int City_Id { get { return _City_Id; } set { _City_Id = value; } }
        public string City_Name { get { return _City_Name; } set { _City_Name = value; } }
        public string Province_Id { get { return _Province_Id; } set { _Province_Id = value; } }
        public string Province { get { return _Province; } set { _Province = value; } }
        public string Province_Short_Name { get { return _Province_Short_Name; } set { _Province_Short_Name = value; } }
        /// <summary>
        /// Gst is a whole number filled through Convert.ToInt16, so any fractional value read from
        /// the database is rounded to the nearest integer.
        /// </summary>
        public int Gst { get { return _Gst; } set { _Gst = value; } }
        public string Effect_From { get { return _Effect_From; } set { _Effect_From = value; } }
        public string Effect_To { get { return _Effect_To; } set { _Effect_To = value; } }
        public int Sync { get { return _Sync; } set { _Sync = value; } }

    }
    /// <summary>
    /// Every Province member is a string, including Province_Id, matching how GetAllProvince
    /// converts each column with ToString.
    /// </summary>
    public class Province
    {
        private string _Province_Id;
        private string _Province_Name;
        private string _Province_Short_Name;
        private string _Province_Code;
        private string _Province_Address;

        public string Province_Id { get { return _Province_Id; } set { _Province_Id = value; } }
        public string Province_Name { get { return _Province_Name; } set { _Province_Name = value; } }
        public string Province_Short_Name { get { return _Province_Short_Name; } set { _Province_Short_Name = value; } }
        public string Province_Code { get { return _Province_Code; } set { _Province_Code = value; } }
        public string Province_Address { get { return _Province_Address; } set { _Province_Address = value; } }
    }
}
