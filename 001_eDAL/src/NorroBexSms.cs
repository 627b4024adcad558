/*
 * Holds one message entry as plain get/set properties: an int Message_Id, a name, the text, and
 * Message_ID_Temp, a string kept separately from the int Message_Id.
 */
using System.Data.SqlClient;

namespace eDAL
{
    public class NorroBexSms
    {
        private int _Message_Id;
        private string _Message_Name;
        private string _Message_Text;
        private string _Message_ID_Temp;
        public int Message_Id { get { return _Message_Id; } set { _Message_Id = value; } }
        public string Message_Name { get { return _Message_Name; } set { _Message_Name = value; } }
        public string Message_Text { get { return _Message_Text; } set { _Message_Text = value; } }
        public string Message_ID_Temp { get { return _Message_ID_Temp; } set { _Message_ID_Temp = value; } }

    }
}
