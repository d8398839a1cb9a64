/*
 * Defines sequential-layout structs for passing to native Win32 calls: a point, last-input info
 * and window info, the last reusing mshtml's tagRECT.
 */
using System.Runtime.InteropServices;
using mshtml;

namespace TalmeNex
{
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x, y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct LastInputInfo
    {
        /// <summary>
        /// Win32 calls taking these structures expect cbSize to hold the structure size, for
        /// example from Marshal.SizeOf, before the call.
        /// </summary>
        public uint cbSize;
        public uint dwTime;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagWINDOWINFO
    {
        public uint cbSize;
        public tagRECT rcWindow;
        public tagRECT rcClient;
        public uint dwStyle;
        public uint dwExStyle;
        public uint dwWindowStatus;
        public uint cxWindowBorders;
        public uint cyWindowBorders;
        public ushort atomWindowType;
        public ushort wCreatorVersion;
    }
}
