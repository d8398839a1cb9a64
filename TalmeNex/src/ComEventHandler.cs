using System.Runtime.InteropServices;
using mshtml;


namespace TalmeNex
{
    // this class should work for DOMElements
    public class DHTMLEventHandler

    {
        /// <summary>
        /// Must be assigned before the event fires, or Call throws.
        /// </summary>
        public DHTMLEvent Handler;
        private HTMLDocument Document;
       
        public DHTMLEventHandler(HTMLDocument doc)
        {
            this.Document = doc;
            
        }
        
        // it calls back to the c#
        [DispId(0)] // default member
        public void Call()
        {
            Handler(Document.parentWindow.@event);
        }
    }

    /// <summary>
    /// Same callback bridge as DHTMLEventHandler, bound to a DispHTMLDocument instead.
    /// </summary>
    public class DOMEventHandler
    {
        public DOMEvent Handler;
        private DispHTMLDocument Document;

        public DOMEventHandler(DispHTMLDocument doc)
        {
            this.Document = doc;
            
        }

        // it calls back to the c#
        [DispId(0)] // default member
        public void Call()
        {

            Handler(Document.parentWindow.@event);
        }
    }
}
