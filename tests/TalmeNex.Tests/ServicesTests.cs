using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using PrileVel.RegistrySettings;
using TalmeNex;
using TalmeNex.Managers;
using TalmeNex.Utilities;
using Xunit;

namespace TalmeNex.Tests
{
    [Collection("Program")]
    public class ServicesTests
    {
        private readonly ProgramFixture program;

        public ServicesTests(ProgramFixture program)
        {
            this.program = program;
        }

        private static string[] ButtonEntries()
        {
            InternetExplorerExtender extender = new InternetExplorerExtender();
            return (extender.SubKeyNames() ?? new string[0])
                .Where(key => extender.GetValue("Exec", key) == Application.ExecutablePath).ToArray();
        }

        [Fact]
        public void IEButtonIsWrittenOnceOverTwoStartsAndRemoved()
        {
            AddOns.Instance.AddEllarelIEButton();
            AddOns.Instance.AddEllarelIEButton();
            string[] entries = ButtonEntries();

            Assert.Single(entries);
            Assert.Equal("ellarel", new InternetExplorerExtender().GetValue("ButtonText", entries[0]));
            InternetExplorerExtender extender = new InternetExplorerExtender();
            extender.DeleteIECache();
            Assert.Contains(entries[0], extender.SubKeyNames());

            AddOns.Instance.RemoveEllarelIEButton();
            Assert.Empty(ButtonEntries());
        }

        [Fact]
        public void NewerVersionWithAutoInstallDownloadsInstallerAndSetsUpdateDone()
        {
            string msi = Path.Combine(Path.GetTempPath(), "ellarel_setup.msi");
            File.Delete(msi);
            program.Post("/stand-in/control", "version=9.0.0.0");
            ProgramFixture.SetParam("UpdatesAutoInstall", "true");
            try
            {
                UpdatesManager.Instance.CheckForUpdates(true);
                Assert.True(File.Exists(msi));
                Assert.Equal("true", ProgramFixture.Param("updateDone"));

                program.Post("/stand-in/control", "version=1.0.0.0");
                program.Main.CheckForUpdateRecovery();
                UpdatesManager.Instance.CheckForUpdates(true);
                Assert.True(Settings.Instance.forceConnect);
                Assert.Equal("false", ProgramFixture.Param("updateDone"));
            }
            finally
            {
                Settings.Instance.forceConnect = false;
                program.Post("/stand-in/control", "version=1.0.0.0");
                ProgramFixture.SetParam("UpdatesAutoInstall", "false");
            }
        }

        [Fact]
        public void OlderOfferOrNoConsentInstallsNothing()
        {
            File.Delete(Path.Combine(Path.GetTempPath(), "ellarel_setup.msi"));
            program.Post("/stand-in/control", "version=9.0.0.0");
            ProgramFixture.SetParam("UpdatesAutoInstall", "false");
            try
            {
                UpdatesManager.Instance.CheckForUpdates(false);
                Assert.Equal("false", ProgramFixture.Param("updateDone"));
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "ellarel_setup.msi")));
            }
            finally
            {
                program.Post("/stand-in/control", "version=1.0.0.0");
            }
        }

        /// <summary>
        /// Starts a copy of the program as its users do, then with "/u=...". Mono keeps its
        /// registry in files under the home folder, read here directly since this process caches
        /// the keys it has loaded.
        /// </summary>
        [Fact]
        public void UninstallSwitchRemovesButtonAndAutoStart()
        {
            string bin = Path.GetDirectoryName(typeof(Main).Assembly.Location);
            string dir = Path.Combine(Path.GetTempPath(), "talmenex-uninstall");
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(bin))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)), true);
            File.Delete(Path.Combine(dir, "smcdb"));
            string config = Path.Combine(dir, "TalmeNex.exe.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "key=\"MainDomain\" value=\"[^\"]*\"", "key=\"MainDomain\" value=\"" + program.ServerUrl + "\""));
            string exe = Path.Combine(dir, "TalmeNex.exe");

            string runValue = "name=\"" + Main.AppExe + "\"";
            // Mono writes a changed key 3 s after the change: this process's own pending writes
            // go first, so they cannot overwrite what the other process writes.
            Thread.Sleep(4000);

            RunProgram(exe, "", () => RegistryFiles(exe).Any() && RegistryFiles(runValue).Any());
            Assert.NotEmpty(RegistryFiles(exe));
            Assert.NotEmpty(RegistryFiles(runValue));

            RunProgram(exe, "/u=setup.msi", () => !RegistryFiles(exe).Any() && !RegistryFiles(runValue).Any());
            Assert.Empty(RegistryFiles(exe));
            Assert.Empty(RegistryFiles(runValue));
        }

        private static string[] RegistryFiles(string text)
        {
            string root = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".mono/registry/CurrentUser");
            return Directory.GetFiles(root, "values.xml", SearchOption.AllDirectories)
                .Where(file => File.ReadAllText(file).Contains(text)).ToArray();
        }

        /// <summary>
        /// Runs the program until done holds (Mono writes its registry a few seconds after a
        /// change) or 30 seconds pass, then ends it.
        /// </summary>
        private static void RunProgram(string exe, string args, Func<bool> done)
        {
            Process run = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false });
            for (int wait = 0; wait < 60 && !done(); wait++)
                Thread.Sleep(500);
            if (!run.HasExited)
                run.Kill();
        }

        [Fact]
        public void HeartBitSendsQueuedStatisticsOnlyWhileEnabled()
        {
            FieldInfo last = typeof(DataCollection).GetField("lastUpdateTime", BindingFlags.NonPublic | BindingFlags.Instance);
            DataCollection.Instance.Log("heartbit-disabled");
            last.SetValue(DataCollection.Instance, DateTime.Now.AddMinutes(-5));
            Utils.Instance.ClientEnabled = false;
            Utils.Instance.HeartBit(null, null);
            Assert.Empty(program.ServerRequests("action=UpdateStatistics", "paramName=heartbit-disabled"));

            Utils.Instance.ClientEnabled = true;
            Utils.Instance.HeartBit(null, null);
            Assert.Single(program.ServerRequests("action=UpdateStatistics", "paramName=heartbit-disabled"));
        }

        [Fact]
        public void InstallerInstallsAndCommitStartsHelperFromInstallFolder()
        {
            EllarelInstaller installer = new EllarelInstaller();
            installer.Install(new Hashtable());

            Exception commit = Record.Exception(() => installer.Commit(new Hashtable()));

            Assert.Equal(Path.GetDirectoryName(typeof(EllarelInstaller).Assembly.Location), Environment.CurrentDirectory);
            Assert.NotNull(commit);
            Environment.CurrentDirectory = Application.StartupPath;
        }
    }
}
