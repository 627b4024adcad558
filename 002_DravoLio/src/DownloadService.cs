/*
 * Reads the highest stored LUT value and sends it as the Lut query parameter of a GET request for
 * cities. It then reads the whole response body into a string in chunks and parses it as a JSON
 * array. Everything runs synchronously on the calling thread.
 */
using eDAL;
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DravoLio
{
    public class DownloadService
    {
        /// <summary>
        /// This is used as a count of characters per StreamReader.Read, not bytes.
        /// </summary>
        private const int MaxByteSize = 4096;

        public void DataDownload()
        {
            CityHelper cy = new CityHelper();

            long LastLUT = cy.getMaxLUT();

            //--Start Download Cities--
            string _Url_Cities = "http://localhost:17589/api/City?Lut=" + LastLUT;

            var request = (HttpWebRequest)WebRequest.Create(new Uri(_Url_Cities));
            request.Method = "GET";
            request.ContentType = "text/json";
            request.Accept = "text/json";

            StringBuilder sb = new StringBuilder();

            // HttpWebRequest.GetResponse throws WebException for error statuses, so this check
            // only separates OK from other non-error codes.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    var buffer = new char[MaxByteSize + 1];
                    int bytesRead;

                    while ((bytesRead = streamReader.Read(buffer, 0, MaxByteSize)) > 0)
                    {
                        // Only the first bytesRead characters are taken because the last chunk is
                        // usually partial. For example, a 10,000-character body arrives as 4096,
                        // 4096 and 1808.
                        var text = new String(buffer, 0, bytesRead);
                        sb.Append(text);
                    }

                    JArray arr = JArray.Parse(sb.ToString());

                    int i = 1;
                    int count = arr.Count;

                    foreach (var t in arr)
                    {
                    }
                }
            }

            //--End Download Cities--
        }


    }
}
