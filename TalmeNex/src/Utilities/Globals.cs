/*
 * Keeps a Publish flag that persists through the "LastPublishStatus" parameter in Utils. The first
 * access to Instance reads the flag, after creating the parameter as "true" if it is absent. Flush
 * writes the flag back, and the finalizer calls Flush as well.
 */
using System.Windows.Forms;

namespace TalmeNex.Utilities
{
    class Globals
    {
        static Globals instance;

        bool publish;
        public static Globals Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Globals();
                }
                return instance;
            }
        }

        private Globals()
        {
            InitGlobals();
        }

        private void InitGlobals()
        {
            // params elements
            Utils.Instance.CreateParamIfNotExist("LastPublishStatus", "true");
            // The parameter is created first so that this read has a value to return.
            publish = Utils.Instance.GetBooleanParam("LastPublishStatus");
        }


        public bool Publish {
            get { return publish; }
            // Changes stay in memory until Flush stores them.
            set { publish = value; }
        }
        public void Flush() {
            Utils.Instance.UpdateBooleanParam("LastPublishStatus", publish);
        }
        ~Globals()
        {
            Flush();
        }
    }
}
