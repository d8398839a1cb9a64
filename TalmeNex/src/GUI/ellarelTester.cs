using System;
using System.Windows.Forms;

namespace TalmeNex.GUI
{
    /// <summary>
    /// The first-run window over the tester art; a click opens the test page for the current user.
    /// </summary>
    public partial class ellarelTester : Form
    {
        public ellarelTester()
        {
            InitializeComponent();
            if (BackgroundImage != null)
                ClientSize = BackgroundImage.Size;
        }

        public string TestUrl
        {
            get { return Main.MainDomain + "/info/ellarel_test.php?user=" + Settings.Instance.User; }
        }

        private void OpenTest(object sender, EventArgs e)
        {
            Utils.Instance.IEOpenOnURL(TestUrl);
            Close();
        }

        private void ellarelTester_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
