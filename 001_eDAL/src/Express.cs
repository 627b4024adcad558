/*
 * Holds an express record, an integer id plus name and type id strings, behind get/set properties
 * over private fields; ExpressHelper.AddDravoLioDetails reads all three.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using MySql.Data.MySqlClient;

namespace eDAL
{
    public class Express
    {
        private int express_id;
        private string express_name;
        private string express_type_id;

        public Int32 Express_Id
        {
            get { return express_id; }
            set { express_id = value; }
        }

        public String Express_Name
        {
            get { return express_name; }
            set { express_name = value; }
        }

        public String Express_Type_Id
        {
            get { return express_type_id; }
            set { express_type_id = value; }
        }



    }
}
