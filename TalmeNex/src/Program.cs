using System;
using System.Windows.Forms;

namespace TalmeNex
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // Any exception escaping startup or the message loop is swallowed, so the process exits
      // silently.
      try
      {
        Application.EnableVisualStyles();
        // Must run before any window is created; GDI+ text rendering is used instead of GDI.
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new Main());
      }
      catch (Exception)
      {
      }
    }
  }
}
