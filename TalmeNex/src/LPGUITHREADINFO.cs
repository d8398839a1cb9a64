using System;
using System.Drawing;

namespace TalmeNex
{
    /// <summary>
    /// Field order follows the Win32 GUITHREADINFO layout. cbSize must hold the struct size before
    /// the native call fills it.
    /// </summary>
    public struct LPGUITHREADINFO
    {
        public uint cbSize;
        public uint flags;
        public IntPtr hwndActive;
        public IntPtr hwndFocus;
        public IntPtr hwndCapture;
        public IntPtr hwndMenuOwner;
        public IntPtr hwndMoveSize;
        public IntPtr hwndCaret;
        public mshtml.tagRECT rcCaret;

        /// <summary>
        /// Reports only the active and focus handles.
        /// </summary>
        public override string ToString()
        {
            return "Active:"+ hwndActive.ToString() +" focus:" + hwndFocus.ToString();
        }
    }
}
