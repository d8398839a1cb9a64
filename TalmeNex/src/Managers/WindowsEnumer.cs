using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace TalmeNex.Managers
{
    /// <summary>
    /// Keeps one IEWindow for each open Internet Explorer frame ("IEFrame" top-level window).
    /// </summary>
    public class WindowsEnumer
    {
        public enum BrowserType
        {
            IE7,
            IE8,
            Unknown
        }

        /// <summary>
        /// The callbacks here ignore lParam; both enumerations pass a dummy zero by ref.
        /// </summary>
        public delegate bool EnumWindowsProc(IntPtr hWnd, ref IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, ref IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, ref IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        private static WindowsEnumer instance;

        public static WindowsEnumer Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WindowsEnumer();
                }
                return instance;
            }
        }

        private readonly Dictionary<IntPtr, IEWindow> windows = new Dictionary<IntPtr, IEWindow>();

        private WindowsEnumer()
        {
        }

        private static string ClassOf(IntPtr hWnd)
        {
            // GetClassName counts the terminator in the limit, so class names longer than 255
            // characters are cut.
            StringBuilder name = new StringBuilder(256);
            GetClassName(hWnd, name, name.Capacity);
            return name.ToString();
        }

        /// <summary>
        /// IE8 puts a "Frame Tab" window between the frame and its tabs; IE7 holds "TabWindowClass"
        /// windows directly.
        /// </summary>
        private static BrowserType TypeOf(IntPtr frame)
        {
            BrowserType type = BrowserType.Unknown;
            IntPtr none = IntPtr.Zero;
            // EnumChildWindows makes every callback before it returns, so the delegate and the
            // captured type only need to live for this call.
            EnumChildWindows(frame, delegate(IntPtr hWnd, ref IntPtr lParam)
            {
                string cls = ClassOf(hWnd);
                // All descendants are walked, so a "Frame Tab" anywhere below the frame overrides
                // an earlier "TabWindowClass".
                if (cls == "Frame Tab")
                {
                    type = BrowserType.IE8;
                }
                else if (cls == "TabWindowClass" && type == BrowserType.Unknown)
                {
                    type = BrowserType.IE7;
                }
                // Returning false stops the walk once IE8 is known; an IE7 result keeps looking in
                // case a "Frame Tab" comes later.
                return type != BrowserType.IE8;
            }, ref none);
            return type;
        }

        /// <summary>
        /// New frames get an IEWindow, known ones refresh their tabs, closed ones are dropped.
        /// </summary>
        public void RefreshIEs()
        {
            // Frames are collected first and the map is changed afterwards, so the callback never
            // runs while windows is locked.
            List<IntPtr> frames = new List<IntPtr>();
            IntPtr none = IntPtr.Zero;
            EnumWindows(delegate(IntPtr hWnd, ref IntPtr lParam)
            {
                if (ClassOf(hWnd) == "IEFrame")
                {
                    frames.Add(hWnd);
                }
                return true;
            }, ref none);

            lock (windows)
            {
                // The keys are copied first because removing from a dictionary while enumerating
                // it throws.
                foreach (IntPtr gone in new List<IntPtr>(windows.Keys))
                {
                    if (!frames.Contains(gone))
                    {
                        windows.Remove(gone);
                    }
                }

                foreach (IntPtr frame in frames)
                {
                    IEWindow window;
                    // Known frames keep their IEWindow and type; only a new frame is typed, once.
                    if (windows.TryGetValue(frame, out window))
                    {
                        window.RefreshTabs();
                    }
                    else
                    {
                        windows[frame] = new IEWindow(frame, TypeOf(frame));
                    }
                }
            }
        }

        public void PrintIEs()
        {
            int count;
            lock (windows)
            {
                count = windows.Count;
            }
            // The count is read under the lock but shown after release, so an open dialog never
            // blocks RefreshIEs.
            MessageBox.Show("IE windows: " + count);
        }

        public void Reset()
        {
            lock (windows)
            {
                windows.Clear();
            }
        }
    }
}
