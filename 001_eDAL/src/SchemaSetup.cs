using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace eDAL
{
    /// <summary>
    /// Run once at start: creates the shipped tables that are missing (Schema\LocalSchema.sql),
    /// then the program's own create/upgrade routines. Every step is guarded, so a second run
    /// changes nothing.
    /// </summary>
    public static class SchemaSetup
    {
        public static void Run()
        {
            string script;
            using (Stream stream = typeof(SchemaSetup).Assembly.GetManifestResourceStream("eDAL.src.Schema.LocalSchema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                script = reader.ReadToEnd();
            }

            using (SqlConnection conn = new SqlConnection(GlobalVariables.connString))
            {
                conn.Open();
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length == 0) continue;
                    using (SqlCommand cmd = new SqlCommand(batch, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            BookingHelper.CreateCourierTable();
            DiscountHelper.CreateDiscountTable();
            VASHelper.CreateVASTable();
            Task.Run(() => DateHelper.CreateTable()).Wait();
            new CityHelper().CreateTable("city_New");
            new CODBookingHelper();
            new InsuranceHelper().CreateTable("Insurance");
            new ServerDNSHelper().CreateTable("server_dns");
            // Last: it upgrades tables that the steps above create.
            BookingHelper.AddNewCoumns();
        }
    }
}
