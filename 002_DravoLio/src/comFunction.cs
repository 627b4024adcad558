/*
 * Collects process-wide static state and helpers for the WinForms client. The state covers
 * session, location and user fields, theme colors, display options and API endpoints. The helpers
 * add autocomplete to combo boxes, check connectivity, make two HTTP calls, look up a booking's
 * activity date, decrypt Triple DES strings and filter key presses. Every field is static, so all
 * forms share one copy. Decrypt also reuses one shared cipher provider across calls.
 */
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
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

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
        public static string d_city_id = "";
        public static string d_City_code;
        public static string d_Province;
        public static string login_city_zone;
        public static int Express_Id = -1;

        public static string ExpressName;
        public static int Express_Type_Id;
        public static string U_Name;
        public static string U_Id;
        public static string U_Design;
        public static string Admin_id;
        public static string Manager_id;
        public static DataTable dataTb = null;
        /// <summary>
        /// This provider is shared by every Decrypt call, and each call overwrites its Key before
        /// decrypting.
        /// </summary>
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

        public static string d_Branch_Code, d_city_reg, d_region_org_id, d_RateMatrix_Org_id, d_shipper, Origin_city_id;
        public static string login_city, login_city_id, login_branch_id, Station_Id, station_nm, staff_id, pcs_id, u_email, user_type, user_station;
        public static string Start_CN = "", End_CN = "";
        public static int StationID, user_branch_id, user_city_id, rate_id, cmb_check_vas, cmb_check_shiptype;
        public static DateTime user_date = DateTime.Now;
        public static bool DispatchTime;
        public static ExpressInfo ExpressinfoByemployeecode = new ExpressInfo();

        public static string codGetApiUrl = "https://merchantapi.courier.example/api/cod/booking";
        public static string codPostApiUrl = "https://merchantapi.courier.example/api/cod/booking";
        public static string rtcGetApiUrl = "https://merchantapi.courier.example/api/rtc/booking";
        public static string rtcPostApiUrl = "https://merchantapi.courier.example/api/rtc/booking";
        public static string apiBookingTokenV2 = "YOUR_API_TOKEN";
        public static string apiClientId = "YOUR_CLIENT_ID";
        public static string apiClientSecret = "YOUR_CLIENT_SECRET";

        /// <summary>
        /// Walks the control tree depth-first and recurses into every child, so combos nested in
        /// panels or group boxes are reached too. Only editable combos get list-item autocomplete;
        /// DropDownList combos are left unchanged.
        /// </summary>
        public static void AutoCompleteAll(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ComboBox cmb && cmb.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
                }
                AutoCompleteAll(c);
            }
        }

        /// <summary>
        /// Returns true, meaning offline, both when the ping gets a non-success status and when
        /// sending it throws. Any network that blocks or fails the ping is therefore reported as
        /// offline.
        /// </summary>
        public static async Task<bool> checkOffline()
        {
            try { return (await new Ping().SendPingAsync("www.google.com")).Status != IPStatus.Success; }
            catch (Exception) { return true; }
        }

        /// <summary>
        /// Sends the number URL-escaped in the query string and trims the double quotes that wrap a
        /// JSON string reply, so "\"ABC123\"" becomes ABC123. A non-success status or a network
        /// failure surfaces as an exception to the caller.
        /// </summary>
        public static async Task<string> DownlaodConsigNo(string cnNo)
        {
            using (HttpClient client = new HttpClient())
                return (await client.GetStringAsync("http://api.courier.example:8082/api/Golootlo?cn=" + Uri.EscapeDataString(cnNo))).Trim('"');
        }

        /// <summary>
        /// Posts book as JSON with amount in the query string. Any exception becomes false, so a
        /// rejected request and an unreachable server look the same to the caller.
        /// </summary>
        public static async Task<bool> sendcncallapi<T>(T book, double amount)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                    return (await client.PostAsJsonAsync("http://api.courier.example:8082/api/Golootlo?amount=" + amount, book)).IsSuccessStatusCode;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// A parameterized query returns activity_date for each booking row whose Concod equals cn.
        /// A number that matches nothing yields a result with no rows.
        /// </summary>
        public static DataSet GetActivityByCn(string cn)
        {
            return SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, "select activity_date from NonCore_Booking where Concod = @cn", new SqlParameter("@cn", cn));
        }
        /// <summary>
        /// ASCII encoding replaces each non-ASCII character with '?', so keys that differ only in
        /// such characters hash alike. The 16-byte MD5 digest serves as a two-key Triple DES key.
        /// </summary>
        public static byte[] MD5Hash(string value)
        {
            return MD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(value));
        }

        /// <summary>
        /// Decodes Base64, then decrypts with Triple DES in ECB mode under the MD5 of key; ECB uses
        /// no IV, so only the key matters. Calls must not overlap, because they share one provider
        /// whose Key is reassigned each time. Bad Base64 throws FormatException, and a wrong key
        /// usually fails the padding check with a CryptographicException.
        /// </summary>
        public static string Decrypt(string encryptedString, string key)
        {
            DES.Key = MD5Hash(key);
            DES.Mode = CipherMode.ECB;

            byte[] Buffer = Convert.FromBase64String(encryptedString);
            return ASCIIEncoding.ASCII.GetString(DES.CreateDecryptor().TransformFinalBlock(
              Buffer, 0, Buffer.Length));
        }

        /// <summary>
        /// Meant for a KeyPress handler: setting KeyChar to '\0' swallows the keystroke. Only
        /// characters allowed by the chosen option, plus backspace and space (ASCII 32), reach the
        /// control.
        /// </summary>
        public static void SetCharacter(MyOption CharacterOption, KeyPressEventArgs kp)
        {
           
            {
                switch (CharacterOption)
                {

                    case MyOption.Alpha:
                        {
                            // Binary comparison treats [A-Z] and [a-z] as plain character-code
                            // ranges, so accented letters such as é are swallowed.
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
                            // Space passes in numeric mode too, so typing "1 2" is kept, while '.'
                            // and '-' are swallowed.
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

    public class ExpressInfo
    {
        public int Leopards_Userid { get; set; }
    }
}
