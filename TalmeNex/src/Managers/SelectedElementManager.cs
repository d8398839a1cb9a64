/*
 * Declares the four corner positions a bubble can take and eight delegate types for window events:
 * foreground change, scroll, minimize and move/size start and end, and destroy. Each delegate
 * takes only the window handle it concerns.
 */
using System;
using mshtml;
using Microsoft.Win32;
using System.Windows.Forms;

namespace TalmeNex.Managers
{
    public enum BubblePosition
    {
        LeftUp,
        RightUp,
        RightDown,
        LeftDown
    }

    public delegate void OnForegroundWindowChangedDelegate(IntPtr hWnd);
    public delegate void OnWindowScrollStartDelegate(IntPtr hWnd);
    public delegate void OnWindowScrollEndDelegate(IntPtr hWnd);
    public delegate void OnWindowMinimizeStartDelegate(IntPtr hWnd);
    public delegate void OnWindowMinimizeEndDelegate(IntPtr hWnd);
    public delegate void OnWindowDestroyDelegate(IntPtr hWnd);
    public delegate void OnWindowMoveSizeStartDelegate(IntPtr hWnd);
    public delegate void OnWindowMoveSizeEndDelegate(IntPtr hWnd);
}
