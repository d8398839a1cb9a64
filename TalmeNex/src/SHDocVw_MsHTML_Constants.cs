/*
 * Declares mshtml event-handler delegates, the COM IOleWindow interface for getting a native
 * window handle, and the ContentType and ToolBarStatus enums.
 */
using System;
using System.Runtime.InteropServices;

namespace TalmeNex
{
    public delegate void DHTMLEvent(mshtml.IHTMLEventObj e);
    public delegate void DOMEvent(mshtml.IHTMLEventObj e);

    /// <summary>
    /// As an IUnknown-based interface its methods are called by vtable slot in declared order, so
    /// ContextSensitiveHelp must stay before GetWindow.
    /// </summary>
    [ComImport, Guid("00000114-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleWindow
    {
        void ContextSensitiveHelp(bool fEnterMode);
        void GetWindow(out IntPtr phwnd);
    }

    /// <summary>
    ///  Forum or comment.
    /// </summary>
    public enum ContentType  
    {
        Comment,
        ForumMessage,
        SearchEngineString,
        Review,
        Unknown
    };

    public enum ToolBarStatus
    {
        Active,
        InActive,
        Default,
        ActivePrompt,
        Unknown,
        NonInitilized
    }
}
