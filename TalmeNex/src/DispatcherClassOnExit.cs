/*
 * Supplies a COM default method (DispId 0) that, when invoked, shows a message box and then
 * empties the inner HTML of one element looked up by id in the held document.
 */
using mshtml;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TalmeNex
{
    public class DispatcherClassOnExit
    {
        private IHTMLDocument2 doc; // main document
        public DispatcherClassOnExit(IHTMLDocument2 d) {
            doc = d;
        }

        public void SetDoc(IHTMLDocument2 d) { 
            doc = d;
        }

        [DispId(0)] // default method
        public bool DefaultMethod()
        {
            IHTMLDocument3 d3;
            IHTMLElement e;
            IHTMLElement target;
           
            System.Windows.Forms.MessageBox.Show("focus out");
            d3 = (IHTMLDocument3)doc;
            e = doc.activeElement;

            // A missing element is not treated as an error: the method returns true on both paths,
            // so callers see success either way.
            target = d3.getElementById("smciframewrapper");
            if (target == null)
            {
                return true;
            }

            target.innerHTML = "";
            return true;
        }
    }
}
