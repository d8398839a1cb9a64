using System;
using System.Text;
using System.Net;
using System.IO;
using System.Collections.Specialized;

namespace TalmeNex
{
    class Uploader
    {
        /// <summary>
        /// Sends one file as a multipart/form-data POST and returns the response body as text.
        /// Query values go into the URL, not the body.
        /// </summary>
        public static string UploadFileEx(string uploadfile, string url, string fileFormName, string contenttype, NameValueCollection querystring, CookieContainer cookies)
        {
            if (fileFormName == null ||
                fileFormName.Length == 0)
            {
                fileFormName = "file";
            }

            if (contenttype == null ||
                contenttype.Length == 0)
            {
                contenttype = "application/octet-stream";
            }


            // Each key/value is appended with a trailing "&", the value URL-encoded, so the
            // address always ends in "?" or "&".
            string POSTDATA = "?";

            if (querystring != null) 
            {
                foreach (string key in querystring.Keys) 
                {
                    POSTDATA = POSTDATA + key + "=" + System.Web.HttpUtility.UrlEncode(querystring.Get(key)) + "&";
                }
            }
            Uri poststringaddress = new Uri(url + POSTDATA);

            // The boundary comes from the clock ticks in hex, so it changes per call but is not
            // checked against the file content.
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");


            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(poststringaddress);

            httpWebRequest.CookieContainer = cookies;
            httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
            httpWebRequest.Method = "POST";

            StringBuilder sb = new StringBuilder();
            sb.Append("--");
            sb.Append(boundary);
            sb.Append("\r\n");
            sb.Append("Content-Disposition: form-data; name=\"");
            sb.Append(fileFormName);
            sb.Append("\"; filename=\"");
            sb.Append(Path.GetFileName(uploadfile));
            sb.Append("\"");
            sb.Append("\r\n");
            sb.Append("Content-Type: ");
            sb.Append(contenttype);
            sb.Append("\r\n");
            sb.Append("\r\n");

            string strPostHeader = sb.ToString();
            byte[] postHeaderBytes = Encoding.UTF8.GetBytes(strPostHeader);

            byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            // use a filestream to open the file
            using (FileStream fileStream = new FileStream(uploadfile, FileMode.Open, FileAccess.Read))
            {
                // ContentLength must equal header plus file plus closing boundary exactly, or the
                // request stream rejects the write count.
                long length = postHeaderBytes.Length + fileStream.Length + boundaryBytes.Length;
                httpWebRequest.ContentLength = length;

                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);

                    // Buffer is at most 4096 bytes. An empty file gives a zero-length buffer, the
                    // read loop ends at once and only header and boundary are sent.
                    byte[] buffer = new Byte[Math.Min(4096, (int)fileStream.Length)];
                    int bytesRead = 0;

                    while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        requestStream.Write(buffer, 0, bytesRead);

                    // The closing delimiter ends in "--", and its size is already counted in the
                    // length above.
                    requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                }
            }

            using (WebResponse webResponse = httpWebRequest.GetResponse())
            using (Stream stream = webResponse.GetResponseStream())
            using (StreamReader postreqreader = new StreamReader(stream))
                return postreqreader.ReadToEnd();

        }
    }
}
