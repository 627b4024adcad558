/*
 * Supplies small shared types for the booking and attestation forms: vendor and shipment-type
 * enums, the logged-in city, a counter switch, the settings singleton, a NonCore_Products lookup,
 * a WhatsApp post and parsing of partner replies. Members for services with no configured address
 * throw NotSupportedException, so any path through them ends in that exception unless the caller
 * catches it. The frmNonCoreAttest part saves an attestation booking through clsHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text;
using eDAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DravoLio
{
    /// <summary>Attestation partners by vendor id (frmNonCoreAttest's vendor branches).</summary>
    public enum NonCoreAttestedVendor { Attest = 11, CattestPk = 12, NovaAttest = 13, RoyalAttest = 16, Royal = 23, SpeedAttest = 29, Mofa = 31, HBL = 32 }

    public static class Enums
    {
        /// <summary>Shipment code ids, grouped into the ECONOMY, OVERLAND and CASH consignment series as frmSalesPoint.GetCn groups them.</summary>
        public enum ShipType
        {
            /// <summary>
            /// Values are explicit and have gaps (4–19, 26–31, 34 and 42–47 are unused), so a
            /// stored code id matches a member only by number.
            /// </summary>
            OverNight = 1, Economy = 2, Overland = 3, Sameday = 20, Next_Day = 21, Second_Day = 22, Third_Day = 23,
            BulkSameDay_Booking = 24, BulkOverNight_Booking = 25, BulkNextDay_Booking = 32, BulkEconomy_Booking = 33, BulkSecondDay_Booking = 35,
            BulkThirdDay_Booking = 36, BulkSameDay = 37, Overland_Booking = 38, BulkEconomy = 39, BulkOverNight = 40, BulkNextDay = 41,
            BulkSecondDay = 48, BulkThirdDay = 49
        }

        /// <summary>
        /// The numbers 29, 31 and 32 are also SpeedAttest, Mofa and HBL in NonCoreAttestedVendor,
        /// so one id reads as different names depending on the enum it is cast to.
        /// </summary>
        public enum Vendors { DravoLio = 29, Planet = 31, CallCourier = 32 }
    }

    /// <summary>The logged-in booking city.</summary>
    public static class BL
    {
        /// <summary>
        /// Evaluated on each read, so it follows any later change to comFunction.d_city_id.
        /// </summary>
        public static string LogedInCity => comFunction.d_city_id;
    }

    /// <summary>Counter-wide switches; nothing in this program turns the credit-limit check on.</summary>
    public static class Global
    {
        /// <summary>
        /// As a bool? it starts as null; a check written as == true treats that null as off.
        /// </summary>
        public static bool? Check_Credit_Limit;
    }

    /// <summary>setting.json, read once.</summary>
    public sealed class AppSettingSingltone
    {
        public static readonly AppSettingSingltone Instance = new AppSettingSingltone();
        /// <summary>
        /// A null from GetSettings falls back to a default AppSetting, so appSettings is never
        /// null.
        /// </summary>
        public readonly AppSetting appSettings = AppSetting.GetSettings() ?? new AppSetting();
    }

    public class ActiveCnNo
    {
        public string CnNo { get; set; }
    }

    /// <summary>Customer credit ledger of the head-office finance system; this program has no address for it.</summary>
    public class expenceHelper
    {
        public Tuple<double, double> getCustCreditBalance(int vendor_id, int closing_id) => throw new NotSupportedException("No credit ledger is configured.");
    }

    /// <summary>Partner (KuickPay) pickup, booking and arrival calls; this program has no address for them.</summary>
    public static class IntComFunction
    {
        public static JObject CallOfficePickup(string cn, string date, string name, int vendor_id, string chk_id, int branch_id, int product_id, string order_no) => throw new NotSupportedException("No partner service is configured.");
        public static JObject CallBookApi(string cn, string date, string from_name, string to_name, string to_address, int vendor_id, string chk_id) => throw new NotSupportedException("No partner service is configured.");
        public static JObject CallArrivedApi(string cn, string date, string a, string b, string c, int vendor_id, string chk_id) => throw new NotSupportedException("No partner service is configured.");
    }

    /// <summary>Reads a partner reply: success is "status": 1.</summary>
    public static class JsonStrings
    {
        /// <summary>
        /// Only a JSON object whose status is 1 counts as success. For example, {"status":1} gives
        /// true, while {"status":0}, an array or a missing status give false. Text that is not JSON
        /// makes JToken.Parse throw.
        /// </summary>
        private static bool Ok(string json) => JToken.Parse(json) is JObject o && o.Value<int?>("status") == 1;
        public static bool ApiPickupResult(string json) => Ok(json);
        public static bool ApiBookingResult(string json) => Ok(json);
        public static bool ApiArrivedResult(string json) => Ok(json);
    }

    public class NonCore_COD
    {
        /// <summary>
        /// Loads every shipment through ShipmentHelper and returns the first matching
        /// Shipment_Type, or null when no code id matches.
        /// </summary>
        public string GetServiceName(int shipment_type_id) => new ShipmentHelper().getAllShipments().Where(x => x.Shipment_Code_Id == shipment_type_id).Select(x => x.Shipment_Type).FirstOrDefault();

        public DataTable getNonCORProductInformation(int product_id)
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
            using (SqlDataAdapter da = new SqlDataAdapter("select * from NonCore_Products where Product_Id = @id", con))
            {
                // When no product matches, Fill leaves the table with its columns but no rows.
                da.SelectCommand.Parameters.AddWithValue("@id", product_id);
                DataTable dt = new DataTable("NonCoreProduct");
                da.Fill(dt);
                return dt;
            }
        }

        public void GenerateSystemGeneratedGivenDateQRCode(string cn, string date, int vendor_id, string service) => throw new NotSupportedException("No QR code service is configured.");
    }

    /// <summary>WhatsApp message through the central server's messaging service.</summary>
    public class WatsApp
    {
        private static readonly HttpClient client = new HttpClient();

        public bool SendTextMsg(string mobile, string cn)
        {
            // The anonymous object serialises as {"mobile":...,"cn":...}, taking its property
            // names from the parameters.
            string json = JsonConvert.SerializeObject(new { mobile, cn });
            // .Result blocks until the post completes; a failed request surfaces as an
            // AggregateException, and a non-2xx reply returns false.
            using (HttpResponseMessage r = client.PostAsync("http://courier-hub.example:8082/api/WhatsApp", new StringContent(json, Encoding.UTF8, "application/json")).Result)
                return r.IsSuccessStatusCode;
        }
    }
}

namespace DravoLio
{
    public partial class frmNonCoreAttest
    {
        /// <summary>Tracking-side consignment attributes; this program has no tracking service to create them on.</summary>
        public class CnAttributes
        {
            public bool CreateCnOnTrakinng(string weight_unit, string weight, string destination, string service_type) => throw new NotSupportedException("No tracking service is configured.");
        }

        private CnAttributes getCnAttributes() => new CnAttributes();

        /// <summary>The accounts day of a station is the calendar day.</summary>
        private DateTime GetAccountDailyDate(int station_id, DateTime now) => now.Date;

        /// <summary>
        /// Convert.ToInt32 turns a null object into 0 and throws for DBNull or non-numeric text.
        /// </summary>
        private int GetCityIdFromOTHCategory(object city_id) => Convert.ToInt32(city_id);

        private Tuple<int, string> SaveAttestionBooking<T>(decimal total_amount, string vendor_id, IEnumerable<T> docs, NonCoreBooking booking)
        {
            // AddVasBookingDetail runs first, as an argument, with the booking's Concod. The tuple
            // is (1, Concod) when SaveAttestBooking succeeds and (0, Concod) otherwise.
            return Tuple.Create(clsHelper.SaveAttestBooking(booking, AddVasBookingDetail(booking.Concod)) ? 1 : 0, booking.Concod);
        }
    }
}
