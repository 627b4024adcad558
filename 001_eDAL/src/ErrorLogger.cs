/*
 * Writes each exception to its own text file in an ErrorLogs folder under the process's current
 * directory. LogError first makes sure the folder exists, which also sets the shared folder path.
 * It then formats the whole inner-exception chain and writes it out. Any failure while logging is
 * swallowed, so LogError does not throw to its caller.
 */
using System;
using System.IO;
using System.Text;

namespace eDAL
{
    public class ErrorLogger
    {
        /// <summary>
        /// Log File location
        /// </summary>
        private static string _assembleyDir;

        /// <summary>
        /// create error log folder if not exist
        /// </summary>
        private static void CreateLogFolder()
        {
            // The path follows the current working directory, not the assembly's location.
            // LogError relies on this call to set _assembleyDir before it builds the file path.
            _assembleyDir = Directory.GetCurrentDirectory() + "\\ErrorLogs";
            if (!Directory.Exists(_assembleyDir))
            {
                Directory.CreateDirectory(_assembleyDir);
            }
        }

        /// <summary>
        /// Log Error in error log files
        /// </summary>
        /// <param name="oEx"></param>
        public static void LogError(Exception oEx)
        {
            try
            {
                CreateLogFolder();
                string strLogText = FormateExceptionToText(oEx);
                // The name joins a timestamp accurate to the second with the tick count, so two
                // errors logged in the same second still get separate files.
                string logFileLocation = string.Format("{0}\\{1}.txt", _assembleyDir, DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss__") + DateTime.Now.Ticks);
                File.WriteAllText(logFileLocation, strLogText);
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Formate Exception
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private static string FormateExceptionToText(Exception ex)
        {
            StringBuilder strErrorMessage = new StringBuilder();

            strErrorMessage.AppendLine("Time of Error: " + DateTime.Now.ToString("dddd dd-MMM-yyyy HH:mm:ss"));

            // Walks from the outermost exception inward and adds one block per level, so the
            // innermost exception is written last.
            while (ex != null)
            {
                strErrorMessage.AppendLine("Message: " + ex.Message);
                strErrorMessage.AppendLine(" Source:" + ex.Source);
                strErrorMessage.AppendLine("TargetSite:" + ex.TargetSite);
                strErrorMessage.AppendLine("StackTrace:" + ex.StackTrace);
                ex = ex.InnerException;
            }

            // A fixed signature footer closes every log entry.
            strErrorMessage.AppendLine("--------------------------------------------------------");
            strErrorMessage.AppendLine("Regards,");
            strErrorMessage.AppendLine("Admin (Software Department (Contoso Freight.))");
            strErrorMessage.AppendLine("--------------------------------------------------------");
            strErrorMessage.AppendLine("--------------------------------------------------------");
            return strErrorMessage.ToString();
        }
    }
}
