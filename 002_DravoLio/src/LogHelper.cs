using System.Net.Http;
using System.Threading.Tasks;

namespace DravoLio
{
    /// <summary>
    /// Posts the branch's presence log to the central service.
    /// </summary>
    public class LogHelper
    {
        public async Task Log(LogModel log)
        {
            using (HttpClient client = new HttpClient())
                (await client.PostAsJsonAsync("http://www.courier-hub.example:8082/api/Log", log)).EnsureSuccessStatusCode();
        }
    }
}
