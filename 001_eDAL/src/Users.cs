using System;
using System.Data.SqlClient;
using Dapper;
using System.Net.Http.Formatting;


namespace eDAL
{
    /// <summary>
    /// Row shape for a user record; it also carries express and express-type fields, so one object
    /// can hold a user joined with its express assignment.
    /// </summary>
    public class Users
    {
        //User Id
        public int User_Id { get; set; }

        //User Type
        public int User_Type { get; set; }

        //User Name
        public string User_Name { get; set; }

        //User Email
        public string User_Email { get; set; }

        //User Password 
        public string User_Password { get; set; }

       //User Employee No
        public int User_Employee_No { get; set; }

        //User Inactive
        public bool Inactive { get; set; }

        //User Login Detail
        public bool Is_Login { get; set; }

        //User Deleted
        public bool Is_Delete { get; set; }

        //Dml User Id
        public int Dml_User_Id { get; set; }


        //User Date Created
        public string Date_Created { get; set; }


        //User Date Modified
        public string Date_Modified { get; set; }

        //User City Id
        public string City_Id { get; set; }

        public int Express_Id { get; set; }

        public string Express_Name { get; set; }

        public bool U_Active { get; set; }
        public bool U_Allowed { get; set; }
        public int Express_Type_Id { get; set; }

        public string Express_Type_Name { get; set; }

    }
}
