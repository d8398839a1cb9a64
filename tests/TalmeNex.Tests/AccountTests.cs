using System;
using System.Linq;
using System.Windows.Forms;
using TalmeNex;
using Xunit;

namespace TalmeNex.Tests
{
    /// <summary>
    /// The Program collection runs these tests one at a time against one shared program and test
    /// server.
    /// </summary>
    [Collection("Program")]
    public class AccountTests
    {
        private readonly ProgramFixture program;

        public AccountTests(ProgramFixture program)
        {
            this.program = program;
        }

        /// <summary>
        /// This fills in the panel's fields, calls Connect on the UI thread and returns the status
        /// label text that results.
        /// </summary>
        private string SignIn(Account account, string user, string pass)
        {
            return program.Ui(() =>
            {
                ProgramFixture.Field<TextBox>(account, "userNameTextBox").Enabled = true;
                ProgramFixture.Field<TextBox>(account, "userNameTextBox").Text = user;
                ProgramFixture.Field<TextBox>(account, "passwordTextBox").Text = pass;
                account.Connect();
                return ProgramFixture.Field<Label>(account, "statusLable").Text;
            });
        }

        [Fact]
        public void ConnectShowsTheStatusOfEachReply()
        {
            // This registers the user on the test server through its control page.
            program.Post("/stand-in/control", "adduser=alice&pass=secret");
            Account account = program.Ui(() => new Account());

            // An empty password gives the prompt text. A wrong one gives the connection-trouble
            // text and leaves the program signed out.
            Assert.Equal("Please type your username and password.", SignIn(account, "alice", ""));
            Assert.Equal("We have trouble connecting, please go back and try again.", SignIn(account, "alice", "wrong"));
            Assert.False(Settings.Instance.Authenticated);

            // Server maintenance and an unreachable domain show the same failure text. Each is
            // undone in finally so that later tests see a working server.
            program.Post("/stand-in/control", "maintenance=1");
            try
            {
                Assert.Equal("Failed to connect to server!", SignIn(account, "alice", "secret"));
            }
            finally
            {
                program.Post("/stand-in/control", "maintenance=0");
            }

            string domain = Main.MainDomain;
            Main.MainDomain = "http://127.0.0.1:1";
            try
            {
                Assert.Equal("Failed to connect to server!", SignIn(account, "alice", "secret"));
            }
            finally
            {
                Main.MainDomain = domain;
            }

            Assert.Equal("Signed in Successfully ", SignIn(account, "alice", "secret"));
            Assert.True(Settings.Instance.Authenticated);
            // Once signed in, the same button offers sign-out.
            Assert.Equal("Signout", ProgramFixture.Field<Button>(account, "signInButton").Text);
        }

        [Fact]
        public void SignInFromThePanelSavesRememberedLoginAndSignOutClearsIt()
        {
            program.Post("/stand-in/control", "adduser=bob&pass=pw1");
            Account account = Main.accountForm;
            // The shared panel is put back to Signin first, so that Connect signs in whatever
            // state earlier tests left it in.
            program.Ui(() => ProgramFixture.Field<Button>(account, "signInButton").Text = "Signin");
            program.Ui(() => ProgramFixture.Field<CheckBox>(account, "rememberCheckBox").Checked = true);
            Assert.Equal("Signed in Successfully ", SignIn(account, "bob", "pw1"));

            Assert.Equal("bob", ProgramFixture.Param("user"));
            // The stored password differs from the typed one, yet a fresh Settings reads pw1 back,
            // so it is stored in a reversible form.
            Assert.NotEqual("pw1", ProgramFixture.Param("pass"));
            Assert.Equal("true", ProgramFixture.Param("rememberMe"));
            ProgramFixture.Reset(typeof(Settings));
            Assert.Equal("pw1", Settings.Instance.Password);
            // The signature preview ends with the signed-in user name.
            Assert.Equal("bob", ProgramFixture.Field<TextBox>(TalmeNex.Main.signature, "previewTextBox").Text.Split(' ').Last().Trim());

            program.Ui(() =>
            {
                program.OpenPanel(2);
                ProgramFixture.Field<Button>(account, "signInButton").PerformClick();
                program.Main.Hide();
            });
            Assert.False(Settings.Instance.Authenticated);
            Assert.Equal("Signed out", ProgramFixture.Field<Label>(account, "statusLable").Text);
            Assert.Equal("", ProgramFixture.Field<TextBox>(account, "userNameTextBox").Text);
            // Signing out empties the user name box and stores rememberMe as false.
            Assert.Equal("false", ProgramFixture.Param("rememberMe"));
        }

        /// <summary>
        /// Stores a registered user's login as a start finds it, then runs start on a new Account
        /// panel as the start builds one.
        /// </summary>
        private void StartWithStoredLogin(string user, string pass, string rememberMe, Action start)
        {
            program.Post("/stand-in/control", "adduser=" + user + "&pass=" + pass);
            ProgramFixture.SetParam("user", user);
            ProgramFixture.SetParam("pass", pass);
            ProgramFixture.SetParam("rememberMe", rememberMe);
            // Settings is reset so that its next instance reads the params just written.
            ProgramFixture.Reset(typeof(Settings));
            Account saved = Main.accountForm;
            try
            {
                program.Ui(() =>
                {
                    // The new panel replaces Main.accountForm only for the start call. The finally
                    // block puts the shared one back for other tests.
                    Main.accountForm = new Account();
                    start();
                });
            }
            finally
            {
                Main.accountForm = saved;
            }
        }

        [Fact]
        public void RememberedLoginSignsInAtStart()
        {
            StartWithStoredLogin("carol", "pw2", "true", () => program.Main.InitSignIn());

            Assert.True(Settings.Instance.Authenticated);
            Assert.Equal("carol", Settings.Instance.User);
        }

        [Fact]
        public void UpdateRecoverySignsInOnceWithoutRememberMe()
        {
            // The params table is shared by all tests, so updateDone is set back to false in
            // finally.
            ProgramFixture.SetParam("updateDone", "true");
            try
            {
                StartWithStoredLogin("gina", "pw5", "false", () =>
                {
                    Main.accountForm.UpdateUserPass("gina", "pw5");
                    program.Main.CheckForUpdateRecovery();
                    program.Main.InitSignIn();
                });
                Assert.True(Settings.Instance.Authenticated);
                Assert.False(Settings.Instance.forceConnect);

                // forceConnect is cleared after one use, so a second start with rememberMe false
                // stays signed out.
                Settings.Instance.Authenticated = false;
                program.Ui(() => program.Main.InitSignIn());
                Assert.False(Settings.Instance.Authenticated);
            }
            finally
            {
                ProgramFixture.SetParam("updateDone", "false");
            }
        }

        [Fact]
        public void AccountOptionsWriteAutoStartAndAutoUpdate()
        {
            Account account = Main.accountForm;
            CheckBox autoStart = ProgramFixture.Field<CheckBox>(account, "autoStartCheckBox");
            CheckBox autoUpdate = ProgramFixture.Field<CheckBox>(account, "alwaysUpdateCheckBox");

            // autoStart is unchecked before it is checked, so the change runs even when the box
            // was already on.
            program.Ui(() => { autoStart.Checked = false; autoStart.Checked = true; autoUpdate.Checked = true; });
            Assert.NotNull(ProgramFixture.RunValue());
            Assert.Equal("true", ProgramFixture.Param("UpdatesAutoInstall"));

            program.Ui(() => { autoStart.Checked = false; autoUpdate.Checked = false; });
            Assert.Null(ProgramFixture.RunValue());
            Assert.Equal("false", ProgramFixture.Param("UpdatesAutoInstall"));
        }

        [Fact]
        public void ProfileAndForgotPasswordPostTheUserToTheServerPages()
        {
            program.Post("/stand-in/control", "adduser=dave&pass=pw3");
            Account account = program.Ui(() => new Account());
            program.Ui(() =>
            {
                ProgramFixture.Field<TextBox>(account, "userNameTextBox").Text = "dave";
                // The name is typed and then cleared, so the box's change handling runs and the
                // panel ends with an empty name.
                ProgramFixture.Field<TextBox>(account, "userNameTextBox").Text = "";
            });
            var texts = program.WithMessageBoxes(() => ProgramFixture.Field<Button>(account, "forgotButton").PerformClick());
            Assert.Equal(new[] { "please fill in your user name" }, texts);

            program.Ui(() =>
            {
                ProgramFixture.Field<TextBox>(account, "userNameTextBox").Text = "dave";
                ProgramFixture.Field<TextBox>(account, "passwordTextBox").Text = "pw3";
                ProgramFixture.Field<Button>(account, "openProfileButton").PerformClick();
                ProgramFixture.Field<Button>(account, "forgotButton").PerformClick();
            });

            // Exactly one POST to each page proves neither button sends twice.
            Assert.Single(program.ServerRequests("POST /managment/profile.php", "user=dave&pass=pw3"));
            Assert.Single(program.ServerRequests("POST /ForgotPassword", "user=dave"));
        }

        [Fact]
        public void SignUpWizardChecksEachPageAndMovesBetweenThem()
        {
            CreateAccountForm wizard = program.Ui(() => { var f = new CreateAccountForm(); f.Show(); return f; });
            try
            {
                CreateAccount1 page1 = program.Ui(() => wizard.Controls.OfType<CreateAccount1>().Single());
                Button next = ProgramFixture.Field<Button>(page1, "nextButton");

                program.Ui(() => ProgramFixture.Field<TextBox>(page1, "userNameTextBox").Text = "erin");
                Assert.Equal(new[] { "Missing password" }, program.WithMessageBoxes(() => next.PerformClick()));
                // A missing password keeps the wizard on the first page.
                Assert.Empty(program.Ui(() => wizard.Controls.OfType<CreateAccount2>().ToList()));

                // A password with a space and an ampersand reaches the sign-in panel unchanged.
                program.Ui(() => ProgramFixture.Field<TextBox>(page1, "passwordTextBox").Text = "pw 4&");
                program.Ui(() => next.PerformClick());
                CreateAccount2 page2 = program.Ui(() => wizard.Controls.OfType<CreateAccount2>().Single());
                Assert.True(program.Ui(() => page2.Visible));
                Assert.Equal("erin", wizard.userName);

                Button create = ProgramFixture.Field<Button>(page2, "signButton");
                TextBox email = ProgramFixture.Field<TextBox>(page2, "emailTextBox");
                Assert.Equal(new[] { "Missing email address" }, program.WithMessageBoxes(() => create.PerformClick()));
                program.Ui(() => email.Text = "not-an-address");
                Assert.Equal(new[] { "Please enter a valid Email address" }, program.WithMessageBoxes(() => create.PerformClick()));
                program.Ui(() => email.Text = "erin@mail.example");
                Assert.Equal(new[] { "Missing image text" }, program.WithMessageBoxes(() => create.PerformClick()));

                // Ticking auto sign-in copies the new login to the shared Account panel and turns
                // RememberMe on.
                program.Ui(() => ProgramFixture.Field<CheckBox>(page2, "autoSignInCheckBox").Checked = true);
                Assert.Equal("erin", ProgramFixture.Field<TextBox>(Main.accountForm, "userNameTextBox").Text);
                Assert.Equal("pw 4&", ProgramFixture.Field<TextBox>(Main.accountForm, "passwordTextBox").Text);
                Assert.True(Settings.Instance.RememberMe);

                program.Ui(() => ProgramFixture.Field<Button>(page2, "backButton").PerformClick());
                Assert.True(program.Ui(() => page1.Visible));
                Assert.Equal("erin", ProgramFixture.Field<TextBox>(page1, "userNameTextBox").Text);
            }
            finally
            {
                program.Ui(() => wizard.Dispose());
            }
        }
    }
}
