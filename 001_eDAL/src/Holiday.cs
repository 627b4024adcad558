/*
 * Holds one holiday record as a plain data object with an id, a name and a closing date.
 */
namespace eDAL
{
    public class Holiday
    {
        private int _id;
        private string _Close_Date;
        private string _Holiday_Name;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The date stays as text exactly as it was assigned; nothing here parses or checks it.
        /// </summary>
        public string Close_Date
        {
            get { return _Close_Date; }
            set { _Close_Date = value; }
        }
        public string Holiday_Name
        {
            get { return _Holiday_Name; }
            set { _Holiday_Name = value; }
        }
    }
}
