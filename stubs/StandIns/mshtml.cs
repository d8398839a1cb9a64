// Stand-in for Internet Explorer's mshtml interop library, which does not exist on Linux/Mono:
// plain C# types with just the members the built program code touches.
using System.Runtime.InteropServices;

namespace mshtml
{
    [StructLayout(LayoutKind.Sequential)]
    public struct tagRECT
    {
        public int left, top, right, bottom;
    }

    public interface IHTMLEventObj { }

    public interface IHTMLElement
    {
        string innerHTML { get; set; }
    }

    public interface IHTMLTxtRange { }

    public interface IHTMLTextRangeMetrics
    {
        int boundingTop { get; }
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
    }

    public interface IHTMLDocument2
    {
        string title { get; set; }
        IHTMLElement activeElement { get; }
        IHTMLSelectionObject selection { get; }
    }

    public interface IHTMLDocument3
    {
        IHTMLElement getElementById(string v);
    }

    public interface IHTMLWindow2
    {
        IHTMLEventObj @event { get; }
    }

    public interface HTMLDocument
    {
        IHTMLWindow2 parentWindow { get; }
    }

    public interface DispHTMLDocument
    {
        IHTMLWindow2 parentWindow { get; }
    }

    /// <summary>The page SHDocVw.InternetExplorer loaded; no element tree.</summary>
    public class HTMLDocumentClass : IHTMLDocument2
    {
        public string title { get; set; }
        public IHTMLElement activeElement { get { return null; } }
        public IHTMLSelectionObject selection { get { return null; } }
    }
}
