namespace TalmeNex.Utilities
{
    /// <summary>
    /// The logging switch of the debug menus.
    /// </summary>
    class EllarelLogger
    {
        private static EllarelLogger instance;

        public bool loggingActive;

        public static EllarelLogger Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EllarelLogger();
                }
                return instance;
            }
        }
    }
}
