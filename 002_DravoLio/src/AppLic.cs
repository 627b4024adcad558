using System;
using System.IO;

namespace DravoLio
{
    /// <summary>
    /// Licence/expiry check. The licence file is issued by the vendor and is not shipped, and no
    /// verifier for it ships with the program: without a verified licence the application is expired.
    /// </summary>
    public static class AppLic
    {
        public static readonly string LicenceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DravoLio.lic");

        public static bool AppExpired()
        {
            return !File.Exists(LicenceFile) || !Verified(LicenceFile);
        }

        private static bool Verified(string path)
        {
            return false;
        }
    }
}
