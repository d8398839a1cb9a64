using System;
using System.Runtime.InteropServices;

namespace TalmeNex.Managers
{
    /// <summary>
    /// The Win32 window and process calls the program makes (user32/kernel32).
    /// </summary>
    public class Hooks
    {
        public Hooks()
        {
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Takes the window handle as an int rather than an IntPtr, so callers convert it before
        /// calling.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(int hWnd);

        /// <summary>
        /// Win32 expects the caller to fill in the structure's size field before this call.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowInfo(IntPtr hwnd, ref tagWINDOWINFO pwi);

        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, UIntPtr minimumWorkingSetSize, UIntPtr maximumWorkingSetSize);
    }
}
