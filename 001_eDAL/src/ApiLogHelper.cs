using System;
using System.IO;

namespace eDAL
{
    /// <summary>
    /// Appends one line per API call to ApiLogs\yyyy-MM-dd.txt beside the program, as ErrorLogger
    /// does for errors.
    /// </summary>
    public class ApiLogHelper
    {
        public void AddApiLogDetail(string module, string activity, string source, string code, int status, string user_id)
        {
            try
            {
                string dir = Path.Combine(Directory.GetCurrentDirectory(), "ApiLogs");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".txt"),
                    string.Join("\t", DateTime.Now.ToString("HH:mm:ss"), module, activity, source, code, status, user_id) + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
