using System;
using System.Windows.Forms;

namespace TalmeNex
{
    public partial class CreateAccount1 : UserControl
    {
        public CreateAccount1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// First run: asks the server for a guest account and hands it to the Account panel.
        /// Errors propagate to the caller.
        /// </summary>
        public static void CreateGuestAccount()
        {
            string answer = Utils.Instance.HttpPost(Main.MainDomain + "/managment/collector.php",
                "action=CreateGuestAccount");

            ResponseParser.Instance.Response = answer;
            string result = ResponseParser.Instance.GetResponse("validatationResult");
            // A missing validatationResult, or anything other than "OK" after trimming, ends the
            // call quietly and leaves the Account panel untouched.
            if (result == null || result.Trim() != "OK")
                return;

            string user = ResponseParser.Instance.GetResponse("user");
            string pass = ResponseParser.Instance.GetResponse("pass");

            // The server's user and pass go straight to the Account panel, with remember-me
            // switched on for the guest.
            Main.accountForm.UpdateUserPass(user, pass);
            Main.accountForm.UpdateRememberMe(true);
        }

        /// <summary>
        /// Shows the values kept in the wizard (after Back).
        /// </summary>
        public void ShowValues()
        {
            // The wizard values live on CreateAccountForm, so when the control is hosted anywhere
            // else this does nothing.
            if (!(ParentForm is CreateAccountForm))
                return;
            CreateAccountForm form = ParentForm as CreateAccountForm;
            userNameTextBox.Text = form.userName;
            passwordTextBox.Text = form.password;
            fullNameTextBox.Text = form.fullName;
            publicNameCheckBox.Checked = form.publicName;
        }

        private bool ValidateFields(out string err)
        {
            // Only user name and password are required. Full name may stay empty, and
            // whitespace-only text counts as filled.
            if (userNameTextBox.Text == null || userNameTextBox.Text == "")
            {
                err = "Missing user name";
                return false;
            }
            if (passwordTextBox.Text == null || passwordTextBox.Text == "")
            {
                err = "Missing password";
                return false;
            }

            err = "Success";
            return true;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            string err;
            if (!ValidateFields(out err))
            {
                MessageBox.Show(err);
                return;
            }

            if (!(ParentForm is CreateAccountForm))
                return;

            CreateAccountForm form = ParentForm as CreateAccountForm;
            // These are stored on the form before GoNext so that the next step, and ShowValues
            // after Back, can see them.
            form.userName = userNameTextBox.Text;
            form.password = passwordTextBox.Text;
            form.fullName = fullNameTextBox.Text;
            form.publicName = publicNameCheckBox.Checked;
            form.GoNext();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }
    }
}
