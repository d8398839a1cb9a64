/*
 * Second step of the account-creation wizard, hosted in a CreateAccountForm. It collects an email
 * address and captcha text and checks them locally. It then posts them, together with the name,
 * password and full name held by the parent form, to register.php through the captcha WebBrowser.
 * It waits for the response page and moves to the next step only when that page reports the user
 * as created. The checkbox handlers copy choices into the parent form or into Main.accountForm,
 * where sign-up reads them later.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Regex = System.Text.RegularExpressions.Regex;

namespace TalmeNex
{
    public partial class CreateAccount2 : UserControl
    {
        public CreateAccount2()
        {
            InitializeComponent();
        }
        private void backButton_Click(object sender, EventArgs e)
        {
            // Only acts when hosted in a CreateAccountForm; otherwise the click does nothing.
            if (!(ParentForm is CreateAccountForm))
                return;
            (ParentForm as CreateAccountForm).GoBack();
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes the whole hosting form, not just this step.
            ParentForm.Close();
        }
        public bool TestEmailRegex(string emailAddress)
        {

            string patternStrict = @"^(([^<>()[\]\\.,;:\s@\""]+"
          + @"(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@"
          + @"((\[[0-9]{1,3}" + @"\.[0-9]{1,3}" + @"\.[0-9]{1,3}"
          + @"\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+"
          + @"[a-zA-Z]{2,}))$";
            Regex reStrict = new Regex(patternStrict);

            return reStrict.IsMatch(emailAddress);
        }
        private bool ValidateFields(out string err)
        {
            // Checks run in order and stop at the first failure, so only one message is shown.
            if (emailTextBox.Text == null || emailTextBox.Text == "")
            {
                err = "Missing email address";
                return false; 
            }
            if (!TestEmailRegex(emailTextBox.Text))
            {
                err = "Please enter a valid Email address";
                return false; 
            }
            if (captchaTextBox.Text == null || captchaTextBox.Text == "")
            {
                err = "Missing image text";
                return false;
            }

            err = "Success";
            return true; 
        }

        private void signButton_Click(object sender, EventArgs e)
        {

            string err;
            if (!ValidateFields(out err))
            {
                MessageBox.Show(err); 
                return;
            }
            
            if (!(ParentForm is CreateAccountForm))
                return;

            // Each value is URL-encoded so that an '&' or '=' inside it cannot split the form
            // body.
            string username = System.Web.HttpUtility.UrlEncode((ParentForm as CreateAccountForm).userName); 
            string password = System.Web.HttpUtility.UrlEncode((ParentForm as CreateAccountForm).password); 
            string fullname = System.Web.HttpUtility.UrlEncode((ParentForm as CreateAccountForm).fullName); 

            string url = Main.MainDomain + "/managment/register.php"; 
            byte[] postDataBytes;
            string headerInfo;
            string delimiter;
            string createUserCommand; 
            string acceptNews = "No";
            if ((ParentForm as CreateAccountForm).acceptNews)
            {
                acceptNews = "Yes";
            }
            string acceptMsg = "No";
            if ((ParentForm as CreateAccountForm).acceptMsg)
            {
                acceptMsg = "Yes";
            }
            // publicName comes from the parent form; nothing on this page sets it.
            string publicName = "No";
            if ((ParentForm as CreateAccountForm).publicName)
            {
                publicName = "Yes";
            }

            delimiter = "&";
            // The password is sent twice, once as user_pass and once as user_pass_repeat.
            createUserCommand = "user_name=" + username + delimiter
                                + "user_pass=" + password + delimiter
                                + "user_email=" + System.Web.HttpUtility.UrlEncode(emailTextBox.Text) + delimiter
                                + "user_fisrt_name=" + fullname + delimiter
                                + "securityCode=" + System.Web.HttpUtility.UrlEncode(captchaTextBox.Text) + delimiter
                                + "action=" + "regsiter" + delimiter
                                + "user_pass_repeat=" + password + delimiter

                                + "acceptNews=" + acceptNews + delimiter
                                + "publicName=" + publicName + delimiter
                                + "acceptMsg=" + acceptMsg;

            headerInfo = "Content-Type: application/x-www-form-urlencoded\r\n";
            // Every value is already URL-encoded, so ASCII holds the whole body.
            postDataBytes = System.Text.Encoding.ASCII.GetBytes(createUserCommand);
            // The response loads into the captcha browser, replacing the image, and is read back
            // from that control's Document.
            captchaWebBrowser.Navigate(url, "", postDataBytes, headerInfo);

            do
            {
                // Pumps window messages so the browser can keep loading while this handler stays
                // blocked until ReadyState is Complete.
                Application.DoEvents();

            } while (captchaWebBrowser.ReadyState != WebBrowserReadyState.Complete);

            string result = null;
            try
            {
                // Any failure reading the element, such as a missing document or id, ends the
                // handler with no message.
                result =
                    captchaWebBrowser.Document.GetElementById("validatationResult").InnerHtml;
            }
            catch
            {
                return;
            }

            // Only this exact text, after trimming, advances the wizard; any other response leaves
            // the page unchanged and silent.
            if (result.Trim() == @"User Created")
            {
                (ParentForm as CreateAccountForm).GoNext();
            }
        }

        private void newCaptchaButton_Click(object sender, EventArgs e)
        {
            string url = Main.MainDomain + "/managment/register.php";
            byte[] postDataBytes;
            string headerInfo;
            string createUserCommand; 

            headerInfo = "Content-Type: application/x-www-form-urlencoded\r\n";
            // Posts only the refresh action, so the browser reloads with a new captcha image.
            createUserCommand = "action=" + "refreshCaptcha";   // create new captcha 

            postDataBytes = System.Text.Encoding.ASCII.GetBytes(createUserCommand);
            captchaWebBrowser.Navigate(url, "", postDataBytes, headerInfo);
        }

        private void autoSignInCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(ParentForm is CreateAccountForm))
                    return;

                // The credentials are stored on every toggle, checked or not, and any exception is
                // swallowed.
                string username = (ParentForm as CreateAccountForm).userName; 
                string password = (ParentForm as CreateAccountForm).password; 

                Main.accountForm.UpdateUserPass(username, password);

                Main.accountForm.UpdateRememberMe(autoSignInCheckBox.Checked);
            }
            catch (Exception)
            {
            }
        }

        private void sendNewCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!(ParentForm is CreateAccountForm))
                return;

            (ParentForm as CreateAccountForm).acceptNews = sendNewCheckBox.Checked;  
        }

        private void acceptMsgCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!(ParentForm is CreateAccountForm))
                return;
            (ParentForm as CreateAccountForm).acceptMsg = acceptMsgCheckBox.Checked; 
        }


        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Opens the terms page with the system's default handler for the URL.
            System.Diagnostics.Process.Start("http://www.ellarel.example/info/terms.html");
        }
    }
}
