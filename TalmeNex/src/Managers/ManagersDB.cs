namespace TalmeNex.Managers
{
    /// <summary>
    /// The managers' shared state; Main touches it once at start so it exists from then on.
    /// </summary>
    class ManagersDB
    {
        private static ManagersDB instance;

        public static ManagersDB Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ManagersDB();
                }
                return instance;
            }
        }

        public void Dummy()
        {
        }
    }
}
