using System;
using System.Security.Cryptography;
using System.Text;
using TalmeNex.DataSetSqlLiteTableAdapters;

namespace TalmeNex
{
    /// <summary>
    /// The account state of this run. User, password and "remember me" start from the params
    /// table; RememberMe saves its value there, while Account saves user and password itself. The
    /// password is stored encrypted for the Windows user (Protect).
    /// </summary>
    class Settings
    {
        private static Settings instance;

        public bool rememberMe;
        /// <summary>
        /// Set after an update so that InitSignIn signs in once even without "remember me".
        /// </summary>
        public bool forceConnect;
        private bool authenticated;
        private string user;
        private string password;

        private Settings()
        {
            ParamsTableAdapter adapter = new ParamsTableAdapter();
            user = (string)adapter.GetParamValue("user");
            password = Unprotect((string)adapter.GetParamValue("pass"));
            rememberMe = Utils.Instance.GetBooleanParam("rememberMe");
            forceConnect = false;
            authenticated = false;
        }

        public static Settings Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Settings();
                }
                return instance;
            }
        }

        public bool Authenticated
        {
            get { return authenticated; }
            set { authenticated = value; }
        }

        public string User
        {
            get { return user; }
            set { user = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public static string Protect(string password)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// A stored value that is not an encrypted one, such as an empty one or one saved in plain
        /// text before, is read as it is.
        /// </summary>
        private static string Unprotect(string stored)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return stored;
            }
        }

        public bool RememberMe
        {
            get { return rememberMe; }
            set
            {
                rememberMe = value;
                Utils.Instance.UpdateBooleanParam("rememberMe", value);
            }
        }
    }
}
