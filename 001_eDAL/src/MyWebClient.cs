/*
 * A WebClient that can send HEAD instead of GET. CheckInternetConnection uses it to probe a URL
 * without downloading the response body.
 */
using System;
using System.Net;

namespace eDAL
{
    class MyWebClient : WebClient
    {
        public bool HeadOnly { get; set; }
        // Override the GetWebRequest() method to be able to check the method of the request.
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest req = base.GetWebRequest(address);
            // Only GET requests are rewritten; other methods pass through unchanged.
            if (this.HeadOnly && req.Method == "GET")
            {
                req.Method = "HEAD";
            }
            return req;
        }

        /// <summary>
        /// Returns true if the request completes and false on any exception, such as a name lookup
        /// failure, a timeout or an error status.
        /// </summary>
        public static bool CheckInternetConnection(String url = "http://www.google.com")
        {
            try
            {
                using (var client = new MyWebClient())
                {

                    client.HeadOnly = true;
                    // fine, no content downloaded
                    string s1 = client.DownloadString(url);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
