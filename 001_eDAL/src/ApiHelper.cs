/*
 * Reads how many consignment numbers remain for a series and posts lists of value-added-service
 * and discount bookings to a remote HTTP service. The count lookup is a blocking GET whose reply
 * is parsed to an int. Both posting methods take the same two steps: a GET to a fixed site, then a
 * JSON POST of the list to port 8082 on the host from that GET's request message. They return true
 * only when both calls succeed, and false on a failed status or any exception.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace eDAL
{
    public class ApiHelper
    {
        /// <summary>
        /// How many consignment numbers of a series (e.g. MDI06) are left on the central server.
        /// </summary>
        public int getConsignmentRemain(string series)
        {
            using (var client = new System.Net.WebClient())
                return Convert.ToInt32(client.DownloadString("http://api.courier.example:8082/api/Golootlo?series=" + Uri.EscapeDataString(series)).Trim('"'));
        }

        public static async Task<bool> UpdateVasBookingAsync(List<VasBooking> lst)
        {
            HttpClient client = new HttpClient();
            try
            {
                var response = client.GetAsync("https://quarivo.pk").Result;
                if (response.IsSuccessStatusCode)
                {
                    // The POST target is built from this host, so the list goes to the host the
                    // first request was sent to, over HTTPS on port 8082.
                    string ip = response.RequestMessage.RequestUri.Host;
                    var response2 = await client.PostAsJsonAsync("https://" + ip + ":8082/api/VasDetail/", lst);
                    if (response2.IsSuccessStatusCode)
                    {
                        client.Dispose();
                        return true;
                    }
                    else { return false; }
                }
                else { return false; }
            }
            catch (Exception)
            {
                client.Dispose();
                return false;
            }
        }

        public static async Task<bool> UpdateDiscountBookingAsync(List<Discount> lst)
        {
            HttpClient client = new HttpClient();
            try
            {
                var response = client.GetAsync("https://quarivo.pk").Result;
                if (response.IsSuccessStatusCode)
                {
                    string ip = response.RequestMessage.RequestUri.Host;
                    var response2 = await client.PostAsJsonAsync("https://" + ip + ":8082/api/discount/", lst);
                    if (response2.IsSuccessStatusCode)
                    {
                        client.Dispose();
                        return true;
                    }
                    else { return false; }
                }
                else { return false; }
            }
            catch (Exception)
            {
                client.Dispose();
                return false;
            }
        }
    }
}
