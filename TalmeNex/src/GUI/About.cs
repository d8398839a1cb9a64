using System;
using System.Windows.Forms;

namespace TalmeNex.GUI
{
    /// <summary>
    /// The About panel: program name and version.
    /// </summary>
    public partial class About : UserControl
    {
        public About()
        {
            InitializeComponent();
            versionLable.Text = "Version " + typeof(About).Assembly.GetName().Version.ToString();
        }
    }
}
