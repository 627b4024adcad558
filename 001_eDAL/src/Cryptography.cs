using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace eDAL
{
    /// <summary>
    /// Decrypts codes that head office sends encrypted (the MTD refund OTP): base64 of triple-DES ECB with
    /// the MD5 of a shared key, as comFunction.Decrypt does; the key is the "OtpKey" app setting.
    /// </summary>
    public static class Cryptography
    {
        public static string Decrypt(string encryptedString)
        {
            if (string.IsNullOrEmpty(encryptedString)) return encryptedString;
            using (var md5 = new MD5CryptoServiceProvider())
            using (var des = new TripleDESCryptoServiceProvider())
            {
                des.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings["OtpKey"] ?? ""));
                des.Mode = CipherMode.ECB;
                byte[] buffer = Convert.FromBase64String(encryptedString);
                return Encoding.ASCII.GetString(des.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
            }
        }
    }
}
