using TalmeNex.DataSetSqlLiteTableAdapters;

namespace TalmeNex
{
    /// <summary>
    /// The account state of this run. User, password and "remember me" start from the params
    /// table; RemeberMe saves its value there, while Account saves user and password itself.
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
            password = (string)adapter.GetParamValue("pass");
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

        public bool RemeberMe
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
