/*
 * These are property-only data shapes with no behaviour of their own. They cover a city record, a
 * bank entry with an id and an English name, and two response objects. Each response pairs an
 * integer status and error text with a list: either banks, or results that carry a track number
 * and a slip link.
 */
using System.Collections.Generic;

namespace eDAL
{
    /// <summary>
    /// This record carries two separate integer ids, City_Id and GW_City_Id, plus a name and a
    /// short code.
    /// </summary>
    public class CityforDelete
    {
        private int _City_Id;

        public int City_Id
        {
            get { return _City_Id; }
            set { _City_Id = value; }
        }
        private string _City_Name;

        public string City_Name
        {
            get { return _City_Name; }
            set { _City_Name = value; }
        }
        private string _City_Short_Code;

        public string City_Short_Code
        {
            get { return _City_Short_Code; }
            set { _City_Short_Code = value; }
        }

        private int _GW_City_Id;

        public int GW_City_Id
        {
            get { return _GW_City_Id; }
            set { _GW_City_Id = value; }
        }
    }
    public class CODBank
    {
        private string _bank_id;

        public string bank_id
        {
            get { return _bank_id; }
            set { _bank_id = value; }
        }
        private string _bank_name_eng;

        public string bank_name_eng
        {
            get { return _bank_name_eng; }
            set { _bank_name_eng = value; }
        }
    }
    public class ApiCODBanks
    {
        private int _status;

        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _error;

        public string error
        {
            get { return _error; }
            set { _error = value; }
        }
        private List<CODBank> _bank_list;

        /// <summary>
        /// There is no initializer, so this list stays null until it is assigned, unlike
        /// CODBatchBookResponse.result.
        /// </summary>
        public List<CODBank> bank_list
        {
            get { return _bank_list; }
            set { _bank_list = value; }
        }
    }
    public class CODBatchBookResponse
    {
        /// <summary>
        /// Starting with an empty list lets callers add to or loop over result straight away, as
        /// long as the setter has not replaced it with null.
        /// </summary>
        public CODBatchBookResponse()
        {
            result = new List<CODBatchBookResult>();
        }
        private int _status;

        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _error;

        public string error
        {
            get { return _error; }
            set { _error = value; }
        }
        private List<CODBatchBookResult> _result;

        public List<CODBatchBookResult> result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
    public class CODBatchBookResult
    {
        private string _track_number;

        public string track_number
        {
            get { return _track_number; }
            set { _track_number = value; }
        }
        private string _slip_link;

        public string slip_link
        {
            get { return _slip_link; }
            set { _slip_link = value; }
        }
    }
}
