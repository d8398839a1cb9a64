using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TalmeNex.Managers;
using System.Windows.Forms;

namespace TalmeNex
{
    /// <summary>
    /// Tracks the "Internet Explorer_Server" child windows of one browser window, each one treated
    /// as a tab.
    /// </summary>
    class IEWindow
    {
        IntPtr windowHandle;
        WindowsEnumer.BrowserType type;
        List<IntPtr> tabs;

        public IEWindow(IntPtr hWnd, WindowsEnumer.BrowserType bType)
        {
            tabs = new List<IntPtr>();
            type = bType;
            windowHandle = hWnd;
            IntPtr tid=IntPtr.Zero;
            // Filling the tab list relies on the callback, which adds each page view it finds to
            // the list as a side effect.
            WindowsEnumer.EnumChildWindows(windowHandle, new WindowsEnumer.EnumWindowsProc(FindEmbeddedIEWindow), ref tid);
            foreach (IntPtr iep in tabs)
            {
                Utils.Instance.Switcher.AddIE(windowHandle, iep, bType);
            }
        }

        public void RemoveTab(IntPtr tab)
        {
            if (tab == IntPtr.Zero)
            {
                return;
            }

            tabs.Remove(tab);
        }

        public bool IsEmpty()
        {
            return tabs.Count == 0;
        }
        /// <summary>
        /// Returns IntPtr.Zero when no page view under the parent has a nonzero window status.
        /// </summary>
        public IntPtr GetActiveTab(IntPtr parent)
        {
            IntPtr activeIep = IntPtr.Zero;
            WindowsEnumer.EnumChildWindows(parent, new WindowsEnumer.EnumWindowsProc(FindActiveTab), ref activeIep);
            return activeIep;
        }
        public void PrintTabs()
        {
            foreach (IntPtr iep in tabs)
            {
                MessageBox.Show("Tab:" + iep.ToString());
            }
        }
        public SHDocVw.InternetExplorer GetTab(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }

            SHDocVw.InternetExplorer tab = null;

            return tab;
        }
        /// <summary>
        /// Handles already in the list are skipped by the callback, so only newly found page views
        /// are added and registered with the switcher.
        /// </summary>
        public void RefreshTabs()
        {
            IntPtr tid = IntPtr.Zero;
            WindowsEnumer.EnumChildWindows(windowHandle, new WindowsEnumer.EnumWindowsProc(FindEmbeddedIEWindow), ref tid);
        }
        public int TabsNum()
        {
            return tabs.Count;
        }
        public void AddTab(IntPtr hwnd,SHDocVw.InternetExplorer tab)
        {
            try
            {
                tabs.Add(hwnd);
            }
            catch
            {
            }

        }
          private bool FindActiveTab(IntPtr hWnd, ref IntPtr lParam)
        {
            StringBuilder className = new StringBuilder(256);
            WindowsEnumer.GetClassName(hWnd, className, 256);
            String classString = className.ToString();
            if (classString.Equals("Internet Explorer_Server", StringComparison.CurrentCulture))
            {
                tagWINDOWINFO info = new tagWINDOWINFO();
                Hooks.GetWindowInfo(hWnd, ref info);
                // A nonzero status marks the active window. Returning false stops the enumeration,
                // so only the first match is reported.
                if (info.dwWindowStatus != 0u)
                {
                    lParam = hWnd;
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Returning true keeps the enumeration going. The outer catch returns false, which ends it
        /// on an unexpected error.
        /// </summary>
        private bool FindEmbeddedIEWindow(IntPtr hWnd, ref IntPtr lParam)
        {
            try
            {
                StringBuilder className = new StringBuilder(256);
                WindowsEnumer.GetClassName(hWnd, className, 256);
                String classString = className.ToString();
                if (classString.Equals("Internet Explorer_Server", StringComparison.CurrentCulture))
                {
                    // The lock is taken on the list itself, so any other code adding to it under
                    // the same lock waits here.
                    lock (tabs)
                    {
                        try
                        {
                            // Skipping known handles keeps each tab listed and registered only
                            // once, even across repeated refreshes.
                            if (tabs.Contains(hWnd))
                            {
                                return true;
                            }
                            tabs.Add(hWnd);
                            // After the enumeration, lParam holds the last newly added handle, or
                            // stays zero if none was new.
                            lParam = hWnd;
                            Utils.Instance.Switcher.AddIE(windowHandle, hWnd,type);
                            return true;
                        }
                        catch (Exception)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

    }
}
