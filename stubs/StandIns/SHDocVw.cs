// Stand-in for Internet Explorer's SHDocVw automation library (the browser the program drives),
// which does not exist on Linux/Mono. InternetExplorer.Navigate really sends the request with
// System.Net, so the server sees what the program computed; nothing is shown on screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace SHDocVw
{
    public class InternetExplorer
    {
        internal static readonly List<InternetExplorer> All = new List<InternetExplorer>();
        static int lastHandle = 0x10000;

        public InternetExplorer()
        {
            // No real window exists: each instance gets its own made-up frame handle.
            HWND = Interlocked.Increment(ref lastHandle);
            lock (All) All.Add(this);
        }

        public bool Visible { get; set; }
        public int HWND { get; private set; }
        public string FullName { get { return Path.Combine("Internet Explorer", "iexplore.exe"); } }
        /// <summary>An mshtml.HTMLDocumentClass for the last reply; null before the first Navigate.</summary>
        public object Document { get; private set; }

        /// <summary>
        /// POSTs PostData (a byte[]) when given, else GETs; Headers is "Name: value" lines
        /// (Content-Type among them). Waits for the reply; an error reply gives a document too.
        /// </summary>
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URL);
            req.Timeout = 15000;
            foreach (string line in ((Headers as string) ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                if (colon <= 0) continue;
                string name = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
                if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) req.ContentType = value;
                else try { req.Headers[name] = value; } catch (ArgumentException) { }
            }
            byte[] body = PostData as byte[];
            if (body != null)
            {
                req.Method = "POST";
                if (req.ContentType == null) req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = body.Length;
                using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e)
            {
                resp = e.Response as HttpWebResponse;
                if (resp == null) { Document = null; return; }
            }
            using (resp)
            using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                r.ReadToEnd();
            Document = new mshtml.HTMLDocumentClass();
        }
    }

    /// <summary>The InternetExplorer instances created in this process.</summary>
    public class ShellWindows : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            lock (InternetExplorer.All) return InternetExplorer.All.ToArray().GetEnumerator();
        }
    }
}
