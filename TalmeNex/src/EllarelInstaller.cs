using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Configuration.Install;
using System.Net;
using System.IO;

namespace TalmeNex
{
    [System.ComponentModel.RunInstaller(true)]
    public class EllarelInstaller : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public EllarelInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Posts form-encoded text and returns the trimmed reply, or null when a WebException
        /// occurs while writing or reading.
        /// </summary>
        public string HttpPost(string uri, string parameters)
        {
            var webRequest = WebRequest.Create(uri);
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Method = "POST";

            // Create POST data and convert it to a byte array.
            var bytes = Encoding.ASCII.GetBytes(parameters);
            Stream os = null;
            try
            {
                // ContentLength is set before the stream is opened, because it cannot be changed
                // after writing starts.
                webRequest.ContentLength = bytes.Length;
                os = webRequest.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);
            }
            catch (WebException ex)
            {
            }
            finally
            {
                if (os != null) os.Close();
            }
            try
            {
                WebResponse resp = webRequest.GetResponse();
                if (resp == null) return null;
                // Closing the reader closes the response, which frees its connection for the next
                // post.
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                    return sr.ReadToEnd().Trim();
            }
            catch (WebException ex)
            {

            }
            return null;
        }

        public override void Rollback(System.Collections.IDictionary savedState)
        {
        }

        public override void Install(System.Collections.IDictionary savedState)
        {
            base.Install(savedState);
        }

        /// <summary>
        /// Runs after setup succeeds: it makes the install folder the working directory, then
        /// starts cmtstr.exe from that folder. base.Commit runs only if the start does not throw.
        /// </summary>
        public override void Commit(System.Collections.IDictionary savedState)
        {
            // The helper runs with the install folder as its working directory instead of the
            // installer's.
            System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\cmtstr.exe");
            base.Commit(savedState);
        }
    }
}
