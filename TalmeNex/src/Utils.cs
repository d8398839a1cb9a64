using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using TalmeNex.DataSetSqlLiteTableAdapters;
using TalmeNex.Managers;
using TalmeNex.Utilities;

namespace TalmeNex
{
    /// <summary>
    /// Shared helpers of the program: the main window, the client switch, the heartbeat, server
    /// posts, opening pages in Internet Explorer, auto-start and the params table.
    /// </summary>
    class Utils
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private static Utils instance;
        private Main mainApp;
        private bool clientEnabled;
        private IESwitcher switcher;

        private Utils()
        {
            clientEnabled = true;
            switcher = new IESwitcher();
        }

        public static Utils Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Utils();
                }
                return instance;
            }
        }

        public void Init(Main app)
        {
            mainApp = app;
        }

        public Main MainApp
        {
            get { return mainApp; }
        }

        public bool ClientEnabled
        {
            get { return clientEnabled; }
            set { clientEnabled = value; }
        }

        public IESwitcher Switcher
        {
            get { return switcher; }
        }

        /// <summary>
        /// Runs on each heartbeat tick while the client is enabled.
        /// </summary>
        public void HeartBit(object sender, ElapsedEventArgs e)
        {
            if (!clientEnabled)
            {
                return;
            }

            WindowsEnumer.Instance.RefreshIEs();
            MessageChannel.Instance.Update();
            DataCollection.Instance.Update();
        }

        public string HttpPost(string uri, string parameters)
        {
            return new EllarelInstaller().HttpPost(uri, parameters);
        }

        public void IEOpenOnURL(string url)
        {
            IEOpenOnURL(url, null, null);
        }

        /// <summary>
        /// Opens a new visible Internet Explorer window on url, posting postBytes with headers
        /// when they are given.
        /// </summary>
        public void IEOpenOnURL(string url, object postBytes, string headers)
        {
            SHDocVw.InternetExplorer ie = new SHDocVw.InternetExplorer();
            ie.Visible = true;
            object empty = null;
            object postData = postBytes;
            object headerData = headers;
            ie.Navigate(url, ref empty, ref empty, ref postData, ref headerData);
        }

        public void SetAutoStart(bool autoStart)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                if (autoStart)
                {
                    key.SetValue(Main.AppExe, "\"" + Application.ExecutablePath + "\"");
                }
                else
                {
                    key.DeleteValue(Main.AppExe, false);
                }
            }
        }

        /// <summary>
        /// Draws the image on a square of size pixels and makes an icon of it. With
        /// keepAspectRatio the image is scaled to fit and centred, else it is stretched.
        /// </summary>
        public Icon MakeIcon(Image img, int size, bool keepAspectRatio)
        {
            Bitmap square = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(square))
            {
                int width = size;
                int height = size;
                if (keepAspectRatio)
                {
                    if (img.Width > img.Height)
                    {
                        height = size * img.Height / img.Width;
                    }
                    else
                    {
                        width = size * img.Width / img.Height;
                    }
                }
                g.DrawImage(img, (size - width) / 2, (size - height) / 2, width, height);
            }
            return Icon.FromHandle(square.GetHicon());
        }

        public bool IsParamExist(string name)
        {
            return new ParamsTableAdapter().GetParamValue(name) != null;
        }

        public bool GetBooleanParam(string name)
        {
            return "true".Equals((string)new ParamsTableAdapter().GetParamValue(name), StringComparison.OrdinalIgnoreCase);
        }

        public void CreateParamIfNotExist(string name, string value)
        {
            if (IsParamExist(name))
            {
                return;
            }
            new ParamsTableAdapter().Insert(name, value);
        }

        public void UpdateBooleanParam(string name, bool value)
        {
            new ParamsTableAdapter().UpdateParam(value ? "true" : "false", name);
        }

        public void DummyFunction()
        {
        }
    }
}
