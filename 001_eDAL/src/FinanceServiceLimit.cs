/*
 * Carries a set of limit figures for one fsp_id, express_id and staff_code combination, as plain
 * get/set properties over private fields.
 */
using System.Data.SqlClient;

namespace eDAL
{
    /// <summary>
    /// Every member is a string, including the total and daily limits and the used and pending
    /// amounts. Nothing here checks that a used or pending amount stays within a limit, and callers
    /// must parse the values before comparing them. An unset value reads back as null. fsp_id is a
    /// string here but an int in ServiceTransaction.
    /// </summary>
    public class FinanceServiceLimit
    {
        private string _fsp_id;
        private string _express_id;
        private string _staff_code;
        private string _total_express_limit;
        private string _daily_staff_limit;
        private string _express_limit_used;
        private string _staff_limit_used;
        private string _express_limit_pending;
        private string _staff_limit_pending;

        public string fsp_id
        {
            get { return _fsp_id; }
            set { _fsp_id = value; }
        }
        public string express_id
        {
            get { return _express_id; }
            set { _express_id = value; }
        }
        public string staff_code
        {
            get { return _staff_code; }
            set { _staff_code = value; }
        }
        public string total_express_limit
        {
            get { return _total_express_limit; }
            set { _total_express_limit = value; }
        }
        public string daily_staff_limit
        {
            get { return _daily_staff_limit; }
            set { _daily_staff_limit = value; }
        }
        public string express_limit_used
        {
            get { return _express_limit_used; }
            set { _express_limit_used = value; }
        }
        public string staff_limit_used
        {
            get { return _staff_limit_used; }
            set { _staff_limit_used = value; }
        }
        public string express_limit_pending
        {
            get { return _express_limit_pending; }
            set { _express_limit_pending = value; }
        }
        public string staff_limit_pending
        {
            get { return _staff_limit_pending; }
            set { _staff_limit_pending = value; }
        }
    }
}
