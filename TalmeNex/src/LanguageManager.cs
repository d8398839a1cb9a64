using System.Drawing;
using System.Windows.Forms;
using TalmeNex.DataSetSqlLiteTableAdapters;

namespace TalmeNex
{
    /// <summary>
    /// Asks for the interface language and saves it in the param "lang".
    /// </summary>
    class LanguageManager
    {
        public const string English = "en";
        public const string Hebrew = "he";

        private static LanguageManager instance;

        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LanguageManager();
                }
                return instance;
            }
        }

        public void ChangeLanguage()
        {
            Form dialog = new Form();
            dialog.Text = "Language";
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.StartPosition = FormStartPosition.CenterScreen;
            dialog.ClientSize = new Size(220, 50);
            dialog.Controls.Add(LanguageButton("English", DialogResult.Yes, 10));
            dialog.Controls.Add(LanguageButton("עברית", DialogResult.No, 115));

            DialogResult choice = dialog.ShowDialog();
            if (choice != DialogResult.Yes && choice != DialogResult.No)
            {
                return;
            }

            string lang = choice == DialogResult.Yes ? English : Hebrew;
            Utils.Instance.CreateParamIfNotExist("lang", lang);
            new ParamsTableAdapter().UpdateParam(lang, "lang");
        }

        private Button LanguageButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.SetBounds(left, 12, 95, 26);
            return button;
        }
    }
}
