/*
 * Exposes a COM default method (DispId 0) that keeps a document reference, replaceable through
 * SetDoc, and always returns true when invoked.
 */
using mshtml;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TalmeNex
{
    public class DispatcherClassOnEnter
    {
        private IHTMLDocument2 doc; // main document
        public DispatcherClassOnEnter(IHTMLDocument2 d) {
            doc = d;
        }

        public void SetDoc(IHTMLDocument2 d) { 
            doc = d;
        }
        
        [DispId(0)] // default method
        public bool DefaultMethod()
        {
            return true;
        }
    }
}
