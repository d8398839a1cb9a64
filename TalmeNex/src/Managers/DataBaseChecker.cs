namespace TalmeNex.Managers
{
    /// <summary>
    /// Holds whether the local database was checked at start.
    /// </summary>
    class DataBaseChecker
    {
        private static DataBaseChecker instance;

        public bool Verified;

        public static DataBaseChecker Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DataBaseChecker();
                }
                return instance;
            }
        }
    }
}
