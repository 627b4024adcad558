using System;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Color = System.Drawing.Color;
using eDAL;

namespace DravoLio
{
    public class comFunction
    {
        public static int AppId = 1;

        public enum MyOption
        {
            Alpha = 1,
            AlphaNumeric = 2,
            Numeric = 3
        }
        public enum Printer_Type
        {
            Laser = 1,
            Dot_Matrix = 2
        }

        public static string d_city;
        public static string d_city_id;
        public static string d_City_code;
        public static string d_Province;
        public static string login_city_zone;
        public static int Express_Id;

        public static string ExpressName;
        public static int Express_Type_Id;
        public static string U_Name;
        public static string U_Id;
        public static string U_Design;
        public static string Admin_id;
        public static string Manager_id;
        public static DataTable dataTb = null;
        private static TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
        private static MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
        public static string zone_id;
        public static string lzone_id;
        public static int user_employee_no;
        public static string d_Province_Address;
        public static string zone;
        public static string Insurance_Value;
        public static long POSID;
        public static string versionDetail;

        public static string DefaultPrinterName;
        public static DateTime ActivityDate { get; set; }
        public static bool AutoFetchAwbOnSave { get; set; }
        public static bool AutoFetchAWB { get; set; }
        public static bool UseNewSlipFormat;
        public static bool IsHeadOffice;
        public static int AtuoFetchAWBDuration { get; set; }

        public static Color lblheaderforeColor = Color.White;
        public static Color btnCloseBackColor = ColorTranslator.FromHtml("#002D40");
        public static string ConfirmationMsg = "Are you sure you want to close this form?";
        public static int btnCloseBorder = 0;
        public static Color FormColor = ColorTranslator.FromHtml("#ECEEF7");
        public static Color PanelFooter = ColorTranslator.FromHtml("#DEE1EE");
        public static Insurance Insurance;
        public static int globalRoleId;
        public static string DRAVARIOAccount { get; set; }
        public static byte[] MD5Hash(string value)
        {
            return MD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(value));
        }

        public static string Decrypt(string encryptedString, string key)
        {
            DES.Key = MD5Hash(key);
            DES.Mode = CipherMode.ECB;

            byte[] Buffer = Convert.FromBase64String(encryptedString);
            return ASCIIEncoding.ASCII.GetString(DES.CreateDecryptor().TransformFinalBlock(
              Buffer, 0, Buffer.Length));
        }

        public static void SetCharacter(MyOption CharacterOption, KeyPressEventArgs kp)
        {
           
            {
                switch (CharacterOption)
                {

                    case MyOption.Alpha:
                        {
                            if (!(LikeOperator.LikeString(kp.KeyChar.ToString(), "[A-Z]", CompareMethod.Binary) || LikeOperator.LikeString(kp.KeyChar.ToString(), "[a-z]", CompareMethod.Binary) || (kp.KeyChar.ToString() == "\b") || Strings.Asc(kp.KeyChar) == 32))
                            {
                                kp.KeyChar = Convert.ToChar("\0");
                            }
                            break;
                        }

                    case MyOption.AlphaNumeric:
                        {
                            if (!(LikeOperator.LikeString(kp.KeyChar.ToString(), "[A-Z]", CompareMethod.Binary) || LikeOperator.LikeString(kp.KeyChar.ToString(), "[a-z]", CompareMethod.Binary) || LikeOperator.LikeString(kp.KeyChar.ToString(), "[ñÑ]", CompareMethod.Binary) || LikeOperator.LikeString(kp.KeyChar.ToString(), "[0-9]", CompareMethod.Binary) || (kp.KeyChar.ToString() == "\b") || Strings.Asc(kp.KeyChar) == 32)) //If not Alpha or Back space or Numeric then
                            {
                                kp.KeyChar = Convert.ToChar("\0");
                            }
                            break;
                        }
                    case MyOption.Numeric:
                        {
                            if (!(LikeOperator.LikeString(kp.KeyChar.ToString(), "[0-9]", CompareMethod.Binary) || (kp.KeyChar.ToString() == "\b") || Strings.Asc(kp.KeyChar) == 32))
                            {
                                kp.KeyChar = Convert.ToChar("\0");
                            }

                            break;
                        }
                }
            }

        }
    }
}
