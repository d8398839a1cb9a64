using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace TalmeNex.Managers
{
    /// <summary>
    /// Asks the server for the newest version and, when it is newer and allowed, downloads its
    /// installer and starts it. updateDone tells the next start that an update ran, so it signs
    /// in again (Main.CheckForUpdateRecovery); it is cleared here once that start has read it.
    /// </summary>
    class UpdatesManager
    {
        private static UpdatesManager instance;

        public static UpdatesManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UpdatesManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Without UpdatesAutoInstall the user is asked, and only when askUser is true.
        /// </summary>
        public void CheckForUpdates(bool askUser)
        {
            try
            {
                if (Utils.Instance.GetBooleanParam("updateDone"))
                {
                    Utils.Instance.UpdateBooleanParam("updateDone", false);
                }

                ResponseParser.Instance.Response = Utils.Instance.HttpPost(Main.MainDomain + "/managment/collector.php", "action=GetLatestVersion");
                string version = ResponseParser.Instance.GetResponse("version");
                string url = ResponseParser.Instance.GetResponse("url");
                if (version == null || url == null ||
                    new Version(version.Trim()) <= Assembly.GetExecutingAssembly().GetName().Version)
                {
                    return;
                }

                if (!Utils.Instance.GetBooleanParam("UpdatesAutoInstall"))
                {
                    if (!askUser || MessageBox.Show("A new version of ellarel publisher (" + version + ") is available. Install it now?",
                        "ellarel publisher", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                string msiPath = Path.Combine(Path.GetTempPath(), "ellarel_setup.msi");
                new WebClient().DownloadFile(url.Trim(), msiPath);
                Utils.Instance.UpdateBooleanParam("updateDone", true);

                string systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                System.Diagnostics.Process.Start(systemFolder + @"\msiexec.exe", "/i \"" + msiPath + "\"");
            }
            catch (Exception)
            {
            }
        }
    }
}
