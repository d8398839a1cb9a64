using System.Linq;
using System.Windows.Forms;
using TalmeNex;
using TalmeNex.GUI;
using Xunit;

namespace TalmeNex.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramFixture program;

        public StartTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void StartBuildsHiddenSettingsWindowWithFivePanelsAndTrayIcon()
        {
            Main main = program.Main;
            NotifyIcon tray = ProgramFixture.Field<NotifyIcon>(main, "notifyIcon1");
            SplitContainer split = ProgramFixture.Field<SplitContainer>(main, "mainSplitContainer");

            Assert.Equal("ellarel Settings", main.Text);
            Assert.False(program.Ui(() => main.Visible));
            Assert.True(tray.Visible);
            Assert.NotNull(tray.Icon);
            Assert.Equal(new[] { typeof(PublishedContent), typeof(ContentControl), typeof(Account), typeof(Signature), typeof(About) },
                split.Panel2.Controls.Cast<Control>().Select(c => c.GetType()).ToArray());
        }

        [Fact]
        public void SecondStartSaysAlreadyRunning()
        {
            Main second = null;
            var texts = program.WithMessageBoxes(() => second = new Main());

            Assert.Equal(new[] { "ellarel publisher is already running." }, texts);
            Assert.True(second.SetQuit);
        }

        [Fact]
        public void FirstRunSignsInGuestSetsAutoStartAndShowsTester()
        {
            Assert.Equal("true", program.FirstRunActivated);
            Assert.StartsWith("guest", program.FirstRunUser);
            Assert.True(program.FirstRunAuthenticated);
            Assert.NotNull(program.FirstRunAutoStart);
            Assert.True(program.FirstRunTesterShown);
            Assert.Single(program.ServerRequests("action=checkUser", "user=" + program.FirstRunUser));
        }

        [Fact]
        public void SettingsListShowsEachPanel()
        {
            Main main = program.Main;
            ListView list = ProgramFixture.Field<ListView>(main, "listView1");
            SplitContainer split = ProgramFixture.Field<SplitContainer>(main, "mainSplitContainer");

            string[] shown = program.Ui(() =>
            {
                return Enumerable.Range(0, 5).Select(i =>
                {
                    program.OpenPanel(i);
                    return string.Join(",", split.Panel2.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.GetType().Name));
                }).ToArray();
            });
            program.Ui(() => main.Hide());

            Assert.Equal(new[] { "PublishedContent", "ContentControl", "Account", "Signature", "About" }, shown);
            Assert.Equal(new[] { "Content", "Domains", "Account Settings", "Signature", "About" },
                program.Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
        }

        [Fact]
        public void TrayDisableAndEnableToggleClientMenuAndAccountButton()
        {
            Main main = program.Main;
            ContextMenuStrip menu = ProgramFixture.Field<ContextMenuStrip>(main, "contextMenuStrip1");
            Button accountButton = ProgramFixture.Field<Button>(Main.accountForm, "turnOffButton");

            program.Ui(() => menu.Items["disableToolStripMenuItem"].PerformClick());
            Assert.False(Utils.Instance.ClientEnabled);
            Assert.Equal("Enable", menu.Items["disableToolStripMenuItem"].Text);
            Assert.Equal("Enable", accountButton.Text);

            program.Ui(() => menu.Items["disableToolStripMenuItem"].PerformClick());
            Assert.True(Utils.Instance.ClientEnabled);
            Assert.Equal("Disable", menu.Items["disableToolStripMenuItem"].Text);
            Assert.Equal("Disable", accountButton.Text);
        }

        [Fact]
        public void ClosingTheWindowOnlyHidesIt()
        {
            Main main = program.Main;
            program.Ui(() =>
            {
                program.OpenPanel(0);
                main.Close();
                for (int wait = 0; wait < 30 && main.Visible; wait++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            });

            Assert.False(main.IsDisposed);
            Assert.False(main.SetQuit);
            Assert.False(program.Ui(() => main.Visible));
        }
    }
}
