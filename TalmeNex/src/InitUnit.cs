/*
 * A flow unit that owns a Gui1Form; the constructor always creates it, because the base
 * constructor sets only the handle.
 */
using System;

namespace TalmeNex
{
    public class InitUnit : FlowUnit
    {
        public void SetForm() { 

        }
        public InitUnit()
        {
            if (DisplayedForm == null)
            {
                DisplayedForm = new Gui1Form();
                FormHandle = DisplayedForm.Handle;
            }
            else
                return;

            
            // Walks up the window parent chain until GetParent returns zero; the value reached is
            // not kept.
            Int32 h = DisplayedForm.Handle.ToInt32();
            if (h== 0)
                return;
            while( h!=0) {
                h = (int)Managers.Hooks.GetParent( h);
            }

        }
        public override void SetDefaultTags()
        {
            
        }

        /// <summary>
        /// Only the form is reset; the base flags and id arrays are left untouched.
        /// </summary>
        public override void Reset()
        {
            (DisplayedForm as Gui1Form).Reset();
        }
    }

}
