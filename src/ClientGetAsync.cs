/*
 * Sends a form-encoded POST and returns the whole response body as a string. APostRequest pairs
 * argnames[i] with argvalues[i] to build the body, writes it to the request stream and reads the
 * response to its end; the activities use it for their GetBM and InsertBMApp calls.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MIRETEC
{
    class ClientGetAsync
    {
       public static ManualResetEvent allDone = new ManualResetEvent(false);
        const int BUFFER_SIZE = 5120;

        /// <summary>
        /// Only values are escaped; names go in as they are. argvalues must be at least as long as
        /// argnames. Example: names {"A","B"} and values {"x y","ä"} give "A=x%20y&amp;B=%C3%A4". A
        /// null value makes Uri.EscapeDataString throw ArgumentNullException.
        /// </summary>
        public async Task<string> APostRequest(String url, string[] argnames, string[] argvalues)
        {

            allDone.Reset();
            string strContent = string.Empty;
            string post = "";
            for (int i = 0; i < argnames.Length; i++)
            {
                post += argnames[i] + "=" + Uri.EscapeDataString(argvalues[i]);
                if (i < argnames.Length - 1)
                {
                    post += "&";

                }

            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] byteArray = Encoding.UTF8.GetBytes(post);
            // Content-Length is the UTF-8 byte count of the body and is set before the request
            // stream is opened.
            request.ContentLength = byteArray.Length;
            using (Stream datastream = await request.GetRequestStreamAsync())
            {
                await datastream.WriteAsync(byteArray, 0, byteArray.Length);
            }

            // Await the response
            using (WebResponse response = await request.GetResponseAsync())
            {
                using (Stream stream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        strContent = await sr.ReadToEndAsync();
                    }
                    return strContent;
                }

            }


        }


    }
}
