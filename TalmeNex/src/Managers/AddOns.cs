using System.Windows.Forms;
using PrileVel.RegistrySettings;

namespace TalmeNex.Managers
{
    /// <summary>
    /// The program's button on the Internet Explorer toolbar, one registry Extensions entry
    /// found again by its button text and executable.
    /// </summary>
    class AddOns
    {
        private const string ButtonText = "ellarel";

        private static AddOns instance;

        public static AddOns Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AddOns();
                }
                return instance;
            }
        }

        public void AddEllarelIEButton()
        {
            InternetExplorerExtender extender = new InternetExplorerExtender();
            // Looking up first keeps a second call from adding a duplicate button entry.
            if (FindEllarelButton(extender) != null)
            {
                return;
            }

            extender.ButtonText = ButtonText;
            extender.TypeOfDetail = IEEenums.DetailType.executable;
            extender.ApplicationPath = Application.ExecutablePath;
            extender.Icon = Application.ExecutablePath;
            extender.HotIcon = Application.ExecutablePath;
            extender.CreateRegistryEntry_Button();
        }

        public void RemoveEllarelIEButton()
        {
            InternetExplorerExtender extender = new InternetExplorerExtender();
            // Only the first matching entry is deleted.
            string key = FindEllarelButton(extender);
            if (key != null)
            {
                extender.DeleteKey(key);
            }
        }

        private string FindEllarelButton(InternetExplorerExtender extender)
        {
            string[] keys = extender.SubKeyNames();
            // A null subkey list counts as no button.
            if (keys == null)
            {
                return null;
            }

            foreach (string key in keys)
            {
                // An entry counts only when both its text and its executable path match the
                // running program, so one made from another install path is neither found nor
                // removed.
                if (extender.GetValue("ButtonText", key) == ButtonText &&
                    extender.GetValue("Exec", key) == Application.ExecutablePath)
                {
                    return key;
                }
            }
            return null;
        }
    }
}
