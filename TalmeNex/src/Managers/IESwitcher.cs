using System;
using System.Collections.Generic;

namespace TalmeNex.Managers
{
    /// <summary>
    /// The Internet Explorer tabs found by WindowsEnumer, each matched to its SHDocVw.InternetExplorer
    /// (by the frame's window handle), and which one is current.
    /// </summary>
    public class IESwitcher
    {
        private class Tab
        {
            public IntPtr Frame;
            public WindowsEnumer.BrowserType Type;
            public SHDocVw.InternetExplorer Explorer;
        }

        /// <summary>
        /// Keyed by tab window handle; each entry keeps its frame so that its explorer can be
        /// looked up again.
        /// </summary>
        private readonly Dictionary<IntPtr, Tab> tabs = new Dictionary<IntPtr, Tab>();

        private IntPtr explorerHandle;

        public IntPtr ExplorerHandle
        {
            get
            {
                return explorerHandle;
            }
            set
            {
                explorerHandle = value;
            }
        }

        public SHDocVw.InternetExplorer CurrentExplorer
        {
            get
            {
                lock (tabs)
                {
                    foreach (Tab tab in tabs.Values)
                    {
                        // When several tabs share the frame in ExplorerHandle, the first one in
                        // dictionary order wins; with no match the result is null.
                        if (tab.Explorer != null && (IntPtr)tab.Explorer.HWND == ExplorerHandle)
                        {
                            return tab.Explorer;
                        }
                    }
                }
                return null;
            }
        }

        public void AddIE(IntPtr frame, IntPtr tab, WindowsEnumer.BrowserType type)
        {
            lock (tabs)
            {
                Tab t = new Tab();
                t.Frame = frame;
                t.Type = type;
                // The entry is stored before FindExplorer runs, with Explorer still null, so it
                // never counts as taken. Re-adding a known tab replaces its entry and frees its
                // old explorer for matching.
                tabs[tab] = t;
                t.Explorer = FindExplorer(frame);
            }
        }

        public void FetchMissingDocuments()
        {
            lock (tabs)
            {
                foreach (Tab tab in tabs.Values)
                {
                    // Tabs with no explorer, or one with no document yet, are searched again; a
                    // failed search keeps the old value.
                    if (tab.Explorer == null || tab.Explorer.Document == null)
                    {
                        SHDocVw.InternetExplorer found = FindExplorer(tab.Frame);
                        if (found != null)
                        {
                            tab.Explorer = found;
                        }
                    }
                }
            }
        }

        public void Reset()
        {
            lock (tabs)
            {
                tabs.Clear();
            }
            ExplorerHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Each tab of a frame has its own InternetExplorer with the frame's handle: take the first
        /// one that no other tab has yet.
        /// </summary>
        private SHDocVw.InternetExplorer FindExplorer(IntPtr frame)
        {
            // Both callers hold the tabs lock, so the taken check below reads a stable set.
            foreach (object o in new SHDocVw.ShellWindows())
            {
                SHDocVw.InternetExplorer ie = o as SHDocVw.InternetExplorer;
                if (ie == null || (IntPtr)ie.HWND != frame)
                {
                    continue;
                }
                bool taken = false;
                foreach (Tab t in tabs.Values)
                {
                    // Compared by reference against each tab's stored explorer.
                    taken |= t.Explorer == ie;
                }
                if (!taken)
                {
                    return ie;
                }
            }
            return null;
        }
    }
}
