/*
 * Provides a WinForms sign-in panel that mirrors the typed user name, password and remember-me
 * choice into the shared Settings singleton as they change, and shows localized captions and a
 * status line. The sign-in button switches between Connect and Disconnect by comparing its caption
 * with the localized sign-in and sign-out strings, so the caption also carries the signed-in
 * state. Connect posts the credentials to the server and reads the validation result through
 * ResponseParser. On success it saves the user name and protected password through the params
 * table adapter when remember-me is ticked. Other buttons open server pages with posted form data,
 * toggle client enabling, change language, or persist the update and auto-start options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace TalmeNex
{
    public class Account : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label userNameLable;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label passwordLable;
        private System.Windows.Forms.Button signInButton;
        private System.Windows.Forms.Button turnOffButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button forgotButton;
        private System.Windows.Forms.Button signUpButton;
        private System.Windows.Forms.Label statusLableText;
        /// <summary>
        /// statusLable shows the changing status text, while statusLableText holds the fixed
        /// caption placed beside it.
        /// </summary>
        private System.Windows.Forms.Label statusLable;
        private System.Windows.Forms.CheckBox rememberCheckBox;
        private System.Windows.Forms.Button openProfileButton;
        private System.Windows.Forms.CheckBox alwaysUpdateCheckBox;
        private System.Windows.Forms.CheckBox autoStartCheckBox;
        private System.Windows.Forms.Button changeLangButton;

        public Account()
        {
            // Must run first, because every control field is null until the designer code creates
            // it and wires its event handlers.
            InitializeComponent();

            rememberCheckBox.Checked = Settings.Instance.RememberMe;
            if (rememberCheckBox.Checked)
            {
                // Setting these texts fires the TextChanged handlers, which write the same values
                // back to Settings and enable the remember box when the text is non-empty.
                userNameTextBox.Text = Settings.Instance.User;
                passwordTextBox.Text =  Settings.Instance.Password;
            }

            // Runs last so the localized captions replace the designer defaults, which matters
            // because signInButton_Click compares the caption with the localized sign-in string.
            InitLables();
        }

        private void InitLables()
        {
            // Each caption is looked up by key in LocalsCache, and the status starts at the
            // offline string until Connect or Disconnect changes it.
            userNameLable.Text = LocalsCache.Instance.GetLocalString("UserNameLable");
            passwordLable.Text = LocalsCache.Instance.GetLocalString("PasswordLable");
            signInButton.Text = LocalsCache.Instance.GetLocalString("SignInLable");
            turnOffButton.Text = LocalsCache.Instance.GetLocalString("DisableLable");
            rememberCheckBox.Text = LocalsCache.Instance.GetLocalString("RememberMeLable");
            autoStartCheckBox.Text = LocalsCache.Instance.GetLocalString("AutoStartLable");
            statusLable.Text = LocalsCache.Instance.GetLocalString("StatusLableOffline");
            statusLableText.Text = LocalsCache.Instance.GetLocalString("StatusLable");
            statusLable.AutoSize = true;
            openProfileButton.Text = LocalsCache.Instance.GetLocalString("OpenProfileLable");
            forgotButton.Text = LocalsCache.Instance.GetLocalString("ForgotPasswordLable");
            signUpButton.Text = LocalsCache.Instance.GetLocalString("SignUpLable");
            changeLangButton.Text = LocalsCache.Instance.GetLocalString("ChangeLanguageLable");
            alwaysUpdateCheckBox.Text = LocalsCache.Instance.GetLocalString("AlwaysUpdateLable");
        }

        private void turnOffButton_Click(object sender, EventArgs e)
        {
            Utils.Instance.MainApp.UpdateClientEnabling();
        }

        /// <summary>
        /// The caption names the action the button will take: the disable string while
        /// Utils.Instance.ClientEnabled is true, otherwise the enable string.
        /// </summary>
        public void UpdateLoggingState()
        {
            if (Utils.Instance.ClientEnabled)
            {
                turnOffButton.Text = LocalsCache.Instance.GetLocalString("DisableLable");
            }
            else
            {
                turnOffButton.Text = LocalsCache.Instance.GetLocalString("EnableLable");
            }
        }

        private void signUpButton_Click(object sender, EventArgs e)
        {
            // Re-enables sign-in if DisableSignInButton turned it off, before the modal
            // create-account form opens; the using block disposes the form once ShowDialog
            // returns.
            if (!signInButton.Enabled)
            {
                signInButton.Enabled = true;
            }

            using (CreateAccountForm myForm = new CreateAccountForm())
                myForm.ShowDialog();
        }

        public void Disconnect()
        {
            // Clearing the text boxes also fires their TextChanged handlers, which set Settings to
            // empty again and disable the remember box; restoring the sign-in caption makes the
            // next click call Connect.
            userNameTextBox.Enabled = true;
            passwordTextBox.Enabled = true;
            Settings.Instance.Authenticated = false;
            Settings.Instance.User = "";
            userNameTextBox.Text = "";
            Settings.Instance.Password = "";
            passwordTextBox.Text = "";
            Settings.Instance.RememberMe = false;
            rememberCheckBox.Checked = false;
            signInButton.Text = LocalsCache.Instance.GetLocalString("SignInLable");
            statusLable.Text = LocalsCache.Instance.GetLocalString("SignedOutLable");
        }

        public void UpdateUserPass(string user, string password)
        {
            // The TextChanged handlers write the same values to Settings again, so both end up
            // matching the boxes.
            Settings.Instance.User = user;
            userNameTextBox.Text = user;
            Settings.Instance.Password = password;
            passwordTextBox.Text = password;
        }

        public void UpdateRememberMe(bool remember)
        {
            Settings.Instance.RememberMe = remember;
            rememberCheckBox.Checked = remember;
        }

        public void Connect()
        {
            try
            {
                statusLable.Text = LocalsCache.Instance.GetLocalString("ConnectingLable");
                // Reset first so that every early return below leaves the user marked as not
                // authenticated.
                Settings.Instance.Authenticated = false;

                if ((userNameTextBox.Text == null) || (userNameTextBox.Text == "") ||
                    (passwordTextBox.Text == null) || (passwordTextBox.Text == ""))
                {
                    statusLable.Text = LocalsCache.Instance.GetLocalString("MissingUserNamePassError");
                    return;
                }

                Settings.Instance.User = userNameTextBox.Text;
                Settings.Instance.Password = passwordTextBox.Text;

                // UrlEncode keeps separators inside values from splitting the form body, e.g. user
                // "a b&c" is sent as "a+b%26c".
                String answer = Utils.Instance.HttpPost(Main.MainDomain + "/managment/collector.php",
                    "action=checkUser&user=" + System.Web.HttpUtility.UrlEncode(Settings.Instance.User) +
                    "&password=" + System.Web.HttpUtility.UrlEncode(Settings.Instance.Password));

                // The parser is a shared singleton, so the response must be assigned before
                // GetResponse reads the validatationResult key; a null result is reported as a
                // connection error.
                ResponseParser.Instance.Response = answer;
                String result = ResponseParser.Instance.GetResponse("validatationResult");
                if (result == null)
                {
                    statusLable.Text = LocalsCache.Instance.GetLocalString("ConnectionError");
                    return;
                }

                // Trim accepts "OK" with surrounding whitespace or a trailing newline; any other
                // value counts as wrong credentials and clears RememberMe in Settings.
                if (result.Trim() != "OK")
                {
                    statusLable.Text = LocalsCache.Instance.GetLocalString("WrongUserPassError");
                    Settings.Instance.RememberMe = false;
                    Settings.Instance.Authenticated = false;

                    return;
                }

                statusLable.Text = LocalsCache.Instance.GetLocalString("SignedInLable");
                signInButton.Text = LocalsCache.Instance.GetLocalString("SignOutLable");
                Settings.Instance.Authenticated = true;

                DataSetSqlLiteTableAdapters.ParamsTableAdapter ta =
                    new DataSetSqlLiteTableAdapters.ParamsTableAdapter();
                // RememberMe is taken from the box at success time; the user name is saved as
                // typed under "user", and the password is saved under "pass" after passing through
                // Settings.Protect.
                Settings.Instance.RememberMe = rememberCheckBox.Checked;
                if (Settings.Instance.RememberMe)
                {
                    ta.UpdateParam(userNameTextBox.Text, "user");
                    ta.UpdateParam(Settings.Protect(passwordTextBox.Text), "pass");
                }
                // Without a registered main app, the method returns before the signature update,
                // and the text boxes stay editable.
                if (Utils.Instance.MainApp == null)
                {
                    return;
                }

                Main.UpdateSignature(userNameTextBox.Text);
                // Locking the boxes keeps the credentials fixed while signed in; Disconnect
                // unlocks them.
                userNameTextBox.Enabled = false;
                passwordTextBox.Enabled = false;
            }
            catch (Exception)
            {
                // Any exception thrown by the post, the parser or the adapter ends here and is
                // shown only as a connection error.
                statusLable.Text = LocalsCache.Instance.GetLocalString("ConnectionError");
            }
        }

        public  void DisableSignInButton()
        {
            signInButton.Enabled = false;
        }

        public void EnableSignInButton()
        {
            signInButton.Enabled = true;
        }

        private void signInButton_Click(object sender, EventArgs e)
        {
            // If the caption matches neither localized string, neither branch runs and only the
            // tray icon is refreshed.
            if (signInButton.Text == LocalsCache.Instance.GetLocalString("SignInLable"))
            {
                Connect();
            }
            else if(signInButton.Text == LocalsCache.Instance.GetLocalString("SignOutLable"))
            {
                Disconnect();
            }

            Utils.Instance.MainApp.UpdateTrayIcon();
        }

        private void rememberCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when code sets Checked, as in the constructor, UpdateRememberMe and
            // Disconnect, so Settings always follows the box.
            Settings.Instance.RememberMe = rememberCheckBox.Checked;
        }
        
        private void userNameTextBox_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // The last box edited decides the remember box state: with a user name typed but
                // the password then cleared, the password handler disables it.
                if ((userNameTextBox.Text == null) ||
                    (userNameTextBox.Text == ""))
                {
                    rememberCheckBox.Enabled = false;
                }
                else
                {
                    rememberCheckBox.Enabled = true;
                }
                Settings.Instance.User = userNameTextBox.Text;
            }
            catch
            {
                Settings.Instance.User = "";
                rememberCheckBox.Enabled = false;
            }
        }

        private void openProfileButton_Click(object sender, EventArgs e)
        {
            // The body is built from Settings, which the TextChanged handlers keep equal to the
            // boxes; ASCII encoding is enough because UrlEncode output is plain ASCII.
            String url = Main.MainDomain + "/managment/profile.php";
            String user = System.Web.HttpUtility.UrlEncode(Settings.Instance.User);
            String pass = System.Web.HttpUtility.UrlEncode(Settings.Instance.Password);
            String post = "user=" + user + "&" + "pass=" + pass;
            String headers = "Content-Type: application/x-www-form-urlencoded\r\n";
            object bytes = System.Text.Encoding.ASCII.GetBytes(post);
            Utils.Instance.IEOpenOnURL(url, bytes, headers);
        }

        private void forgotButton_Click(object sender, EventArgs e)
        {
            try
            {
                String url = Main.MainDomain + "/ForgotPassword";
                String user = System.Web.HttpUtility.UrlEncode(Settings.Instance.User);
                // UrlEncode returns null for a null user and an empty string for an empty one, so
                // both cases prompt instead of opening the page.
                if ((user == null) || (user == ""))
                {
                    MessageBox.Show("please fill in your user name");
                    return;
                }
               
                String post = "user=" + user;
                String headers = "Content-Type: application/x-www-form-urlencoded\r\n";
                object bytes = System.Text.Encoding.ASCII.GetBytes(post);
                Utils.Instance.IEOpenOnURL(url, bytes, headers);
            }
            catch
            {
            }
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the user name handler, so the remember box state follows whichever box
                // changed last.
                if ((passwordTextBox.Text == null) ||
                    (passwordTextBox.Text == ""))
                {
                    rememberCheckBox.Enabled = false;
                }
                else
                {
                    rememberCheckBox.Enabled = true;
                }
                Settings.Instance.Password = passwordTextBox.Text;
            }
            catch
            {
                Settings.Instance.Password = "";
                rememberCheckBox.Enabled = false;
            }
        }

        private void alwaysUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the choice as the string "true" or "false" under the UpdatesAutoInstall key,
            // using a new adapter on each toggle.
            DataSetSqlLiteTableAdapters.ParamsTableAdapter ta =
                new DataSetSqlLiteTableAdapters.ParamsTableAdapter();
            if(alwaysUpdateCheckBox.Checked) {
                ta.UpdateParam("true", "UpdatesAutoInstall");
            }
            else
            {
                ta.UpdateParam("false", "UpdatesAutoInstall");
            }
        }

        private void autoStartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Utils.Instance.SetAutoStart(autoStartCheckBox.Checked);
        }

        private void changeLangButton_Click(object sender, EventArgs e)
        {
            LanguageManager.Instance.ChangeLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires every control; the captions set here are defaults that
        /// InitLables replaces, and passwordTextBox masks its input with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Account));
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.userNameLable = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLable = new System.Windows.Forms.Label();
            this.signInButton = new System.Windows.Forms.Button();
            this.turnOffButton = new System.Windows.Forms.Button();
            this.forgotButton = new System.Windows.Forms.Button();
            this.signUpButton = new System.Windows.Forms.Button();
            this.statusLableText = new System.Windows.Forms.Label();
            this.statusLable = new System.Windows.Forms.Label();
            this.rememberCheckBox = new System.Windows.Forms.CheckBox();
            this.openProfileButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.alwaysUpdateCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.changeLangButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(90, 2);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(141, 20);
            this.userNameTextBox.TabIndex = 0;
            this.userNameTextBox.TextChanged += new System.EventHandler(this.userNameTextBox_TextChanged);
            // 
            // userNameLable
            // 
            this.userNameLable.AutoSize = true;
            this.userNameLable.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.userNameLable.Location = new System.Drawing.Point(17, 4);
            this.userNameLable.Name = "userNameLable";
            this.userNameLable.Size = new System.Drawing.Size(70, 13);
            this.userNameLable.TabIndex = 1;
            this.userNameLable.Text = "User Name";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(90, 29);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(139, 20);
            this.passwordTextBox.TabIndex = 2;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // passwordLable
            // 
            this.passwordLable.AutoSize = true;
            this.passwordLable.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.passwordLable.Location = new System.Drawing.Point(25, 32);
            this.passwordLable.Name = "passwordLable";
            this.passwordLable.Size = new System.Drawing.Size(61, 13);
            this.passwordLable.TabIndex = 3;
            this.passwordLable.Text = "Password";
            // 
            // signInButton
            // 
            this.signInButton.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.signInButton.Location = new System.Drawing.Point(154, 64);
            this.signInButton.Name = "signInButton";
            this.signInButton.Size = new System.Drawing.Size(77, 22);
            this.signInButton.TabIndex = 6;
            this.signInButton.Text = "Sign In";
            this.signInButton.UseVisualStyleBackColor = true;
            this.signInButton.Click += new System.EventHandler(this.signInButton_Click);
            // 
            // turnOffButton
            // 
            this.turnOffButton.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.turnOffButton.Location = new System.Drawing.Point(154, 87);
            this.turnOffButton.Name = "turnOffButton";
            this.turnOffButton.Size = new System.Drawing.Size(77, 21);
            this.turnOffButton.TabIndex = 7;
            this.turnOffButton.Text = "Disable";
            this.turnOffButton.UseVisualStyleBackColor = true;
            this.turnOffButton.Click += new System.EventHandler(this.turnOffButton_Click);
            // 
            // forgotButton
            // 
            this.forgotButton.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.forgotButton.Location = new System.Drawing.Point(104, 190);
            this.forgotButton.Name = "forgotButton";
            this.forgotButton.Size = new System.Drawing.Size(127, 22);
            this.forgotButton.TabIndex = 9;
            this.forgotButton.Text = "Forgot password ?";
            this.forgotButton.UseVisualStyleBackColor = true;
            this.forgotButton.Click += new System.EventHandler(this.forgotButton_Click);
            // 
            // signUpButton
            // 
            this.signUpButton.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.signUpButton.Location = new System.Drawing.Point(104, 218);
            this.signUpButton.Name = "signUpButton";
            this.signUpButton.Size = new System.Drawing.Size(127, 22);
            this.signUpButton.TabIndex = 10;
            this.signUpButton.Text = "Sign Up";
            this.signUpButton.UseVisualStyleBackColor = true;
            this.signUpButton.Click += new System.EventHandler(this.signUpButton_Click);
            // 
            // statusLableText
            // 
            this.statusLableText.AutoSize = true;
            this.statusLableText.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.statusLableText.Location = new System.Drawing.Point(14, 112);
            this.statusLableText.Name = "statusLableText";
            this.statusLableText.Size = new System.Drawing.Size(48, 13);
            this.statusLableText.TabIndex = 11;
            this.statusLableText.Text = "Status:";
            // 
            // statusLable
            // 
            this.statusLable.AutoSize = true;
            this.statusLable.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.statusLable.Location = new System.Drawing.Point(59, 112);
            this.statusLable.Name = "statusLable";
            this.statusLable.Size = new System.Drawing.Size(44, 13);
            this.statusLable.TabIndex = 12;
            this.statusLable.Text = "Offline";
            // 
            // rememberCheckBox
            // 
            this.rememberCheckBox.AutoSize = true;
            this.rememberCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rememberCheckBox.Location = new System.Drawing.Point(246, 66);
            this.rememberCheckBox.Name = "rememberCheckBox";
            this.rememberCheckBox.Size = new System.Drawing.Size(111, 17);
            this.rememberCheckBox.TabIndex = 13;
            this.rememberCheckBox.Text = "Remember me";
            this.rememberCheckBox.UseVisualStyleBackColor = true;
            this.rememberCheckBox.CheckedChanged += new System.EventHandler(this.rememberCheckBox_CheckedChanged);
            // 
            // openProfileButton
            // 
            this.openProfileButton.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.openProfileButton.Location = new System.Drawing.Point(104, 130);
            this.openProfileButton.Name = "openProfileButton";
            this.openProfileButton.Size = new System.Drawing.Size(127, 22);
            this.openProfileButton.TabIndex = 14;
            this.openProfileButton.Text = "Edit Profile";
            this.openProfileButton.UseVisualStyleBackColor = true;
            this.openProfileButton.Click += new System.EventHandler(this.openProfileButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(17, 158);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(356, 13);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // alwaysUpdateCheckBox
            // 
            this.alwaysUpdateCheckBox.AutoSize = true;
            this.alwaysUpdateCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.alwaysUpdateCheckBox.Location = new System.Drawing.Point(104, 270);
            this.alwaysUpdateCheckBox.Name = "alwaysUpdateCheckBox";
            this.alwaysUpdateCheckBox.Size = new System.Drawing.Size(220, 17);
            this.alwaysUpdateCheckBox.TabIndex = 15;
            this.alwaysUpdateCheckBox.Text = "Update ellarel automatically";
            this.alwaysUpdateCheckBox.UseVisualStyleBackColor = true;
            this.alwaysUpdateCheckBox.CheckedChanged += new System.EventHandler(this.alwaysUpdateCheckBox_CheckedChanged);
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.autoStartCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.autoStartCheckBox.Location = new System.Drawing.Point(246, 89);
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Size = new System.Drawing.Size(128, 30);
            this.autoStartCheckBox.TabIndex = 16;
            this.autoStartCheckBox.Text = "Start ellarel\r\nautomatically";
            this.autoStartCheckBox.UseVisualStyleBackColor = true;
            this.autoStartCheckBox.CheckedChanged += new System.EventHandler(this.autoStartCheckBox_CheckedChanged);
            // 
            // changeLangButton
            // 
            this.changeLangButton.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.changeLangButton.Location = new System.Drawing.Point(247, 130);
            this.changeLangButton.Name = "changeLangButton";
            this.changeLangButton.Size = new System.Drawing.Size(127, 22);
            this.changeLangButton.TabIndex = 17;
            this.changeLangButton.Text = "Change Language";
            this.changeLangButton.UseVisualStyleBackColor = true;
            this.changeLangButton.Click += new System.EventHandler(this.changeLangButton_Click);
            // 
            // Account
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.changeLangButton);
            this.Controls.Add(this.autoStartCheckBox);
            this.Controls.Add(this.alwaysUpdateCheckBox);
            this.Controls.Add(this.openProfileButton);
            this.Controls.Add(this.rememberCheckBox);
            this.Controls.Add(this.statusLable);
            this.Controls.Add(this.statusLableText);
            this.Controls.Add(this.signUpButton);
            this.Controls.Add(this.forgotButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.turnOffButton);
            this.Controls.Add(this.signInButton);
            this.Controls.Add(this.passwordLable);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.userNameLable);
            this.Controls.Add(this.userNameTextBox);
            this.DoubleBuffered = true;
            this.Name = "Account";
            this.Size = new System.Drawing.Size(420, 290);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
