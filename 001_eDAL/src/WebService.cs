using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDAL
{
    /// <summary>
    /// Downloads from the central server: GET the address, read the JSON body and turn it into a
    /// list (the shape of the inlined download in frmMain.DownloadRefund).
    /// </summary>
    public class WebService
    {
        private static string Get(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            request.Method = "GET";
            request.ContentType = "text/json";
            request.Accept = "text/json";
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return response.StatusCode == HttpStatusCode.OK ? reader.ReadToEnd() : "";
        }

        /// <summary>A JSON array becomes the list; a single object becomes a list of one; no body, an empty list.</summary>
        private static List<T> ToList<T>(string body)
        {
            if (string.IsNullOrWhiteSpace(body)) return new List<T>();
            JToken token = JToken.Parse(body);
            if (token is JArray array) return array.ToObject<List<T>>();
            if (token.Type == JTokenType.Null) return new List<T>();
            return new List<T> { token.ToObject<T>() };
        }

        public List<T> DataDownload<T>(string url) => ToList<T>(Get(url));

        /// <summary>The merchant API answers one object (status plus its list), kept as a list of one.</summary>
        public List<T> CODDataDownload<T>(string url) => ToList<T>(Get(url));

        public List<T> DownloadVas<T>(string url) => ToList<T>(Get(url));

        public List<T> DataDownloadNorroBexProducts<T>(string url) => ToList<T>(Get(url));

        public List<T> DataDownloadCategoriesAndProduct<T>(string url) => ToList<T>(Get(url));

        public bool TestConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
