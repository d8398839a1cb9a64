using System.Resources;
using TalmeNex.DataSetSqlLiteTableAdapters;

namespace TalmeNex
{
    /// <summary>
    /// Serves the interface strings in the language of the param "lang": "he" reads the Hebrew
    /// strings, anything else, or no param, the English ones. The language is read once, so a
    /// change shows after the next start.
    /// </summary>
    class LocalsCache
    {
        private static LocalsCache instance;
        private ResourceManager strings;

        private LocalsCache()
        {
            string lang = (string)new ParamsTableAdapter().GetParamValue("lang");
            if (lang == LanguageManager.Hebrew)
            {
                strings = Locals.UiStrings.ResourceManager;
            }
            else
            {
                strings = Locals.en.ResourceManager;
            }
        }

        public static LocalsCache Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocalsCache();
                }
                return instance;
            }
        }

        public string GetLocalString(string key)
        {
            return strings.GetString(key);
        }
    }
}
