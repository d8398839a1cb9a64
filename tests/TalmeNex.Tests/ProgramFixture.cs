using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TalmeNex;
using TalmeNex.DataSetSqlLiteTableAdapters;
using Xunit;

namespace TalmeNex.Tests
{
    /// <summary>
    /// One start of the program for all tests: a clean smcdb, the server stand-in on 127.0.0.1,
    /// a UI thread, and Main built there as Program.Main builds it. What the first run did is
    /// recorded right after the start, before other tests change it.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public readonly string Repo;
        public readonly string ServerUrl;
        public readonly Main Main;
        public readonly string FirstRunUser;
        public readonly bool FirstRunAuthenticated;
        public readonly object FirstRunAutoStart;
        public readonly string FirstRunActivated;
        public readonly bool FirstRunTesterShown;
        private readonly Process server;
        private readonly List<string> serverLog = new List<string>();
        private Control invoker;

        public ProgramFixture()
        {
            Repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProgramFixture).Assembly.Location), "../../../../.."));
            Environment.CurrentDirectory = Application.StartupPath;
            File.Delete("smcdb");

            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Repo, "stubs/server.py") + "\" --port 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string first = server.StandardOutput.ReadLine();
            ServerUrl = "http://" + first.Substring(first.LastIndexOf(' ') + 1);
            new Thread(() =>
            {
                string line;
                while ((line = server.StandardOutput.ReadLine()) != null)
                    lock (serverLog) serverLog.Add(line);
            }) { IsBackground = true }.Start();
            TalmeNex.Main.MainDomain = ServerUrl;

            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();

            Main = Ui(() => new Main());
            FirstRunUser = Settings.Instance.User;
            FirstRunAuthenticated = Settings.Instance.Authenticated;
            FirstRunAutoStart = RunValue();
            FirstRunActivated = Param("ellarelActivated");
            FirstRunTesterShown = Ui(() => Application.OpenForms.OfType<TalmeNex.GUI.ellarelTester>().Any(f => f.Visible));
        }

        public T Ui<T>(Func<T> function)
        {
            return (T)invoker.Invoke(function);
        }

        public void Ui(Action action)
        {
            invoker.Invoke(action);
        }

        /// <summary>
        /// Opens the settings window from the tray menu and picks a panel in its list, as a user
        /// does. Runs on the UI thread. Under Mono the window manager's late notice that the
        /// window, shown while minimized, was iconified can hide it again, so Settings is clicked
        /// until the window stays.
        /// </summary>
        public void OpenPanel(int index)
        {
            for (int wait = 0; wait < 20 && !(Main.Visible && Main.WindowState == FormWindowState.Normal); wait++)
            {
                Field<ContextMenuStrip>(Main, "contextMenuStrip1").Items["openControlToolStripMenuItem"].PerformClick();
                for (int events = 0; events < 5; events++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            Field<ListView>(Main, "listView1").Items[index].Selected = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Runs action on the UI thread and closes each message box it shows, returning their texts.
        /// </summary>
        public List<string> WithMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            Ui(() =>
            {
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            form.Close();
                        }
                    }
                };
                closer.Start();
                try
                {
                    action();
                }
                finally
                {
                    closer.Dispose();
                }
            });
            return texts;
        }

        public string Post(string path, string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(ServerUrl + path, body);
            }
        }

        /// <summary>
        /// The requests the server stand-in logged that contain every one of parts.
        /// </summary>
        public List<string> ServerRequests(params string[] parts)
        {
            Thread.Sleep(300);
            lock (serverLog)
            {
                return serverLog.Where(line => parts.All(line.Contains)).ToList();
            }
        }

        public static string Param(string name)
        {
            return (string)new ParamsTableAdapter().GetParamValue(name);
        }

        public static void SetParam(string name, string value)
        {
            Utils.Instance.CreateParamIfNotExist(name, value);
            new ParamsTableAdapter().UpdateParam(value, name);
        }

        public static object RunValue()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                return key == null ? null : key.GetValue(TalmeNex.Main.AppExe);
            }
        }

        /// <summary>
        /// Drops a lazily built singleton, so its next use reads the database again.
        /// </summary>
        public static void Reset(Type singleton)
        {
            singleton.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            if (!server.HasExited)
            {
                server.Kill();
            }
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
