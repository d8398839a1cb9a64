/*
 * A flow unit that owns a Gui2Form, created in the constructor with its handle, since
 * DisplayedForm starts out null.
 */
using System;

namespace TalmeNex
{
    public class PublishUnit : FlowUnit
    {
        public PublishUnit() {
            if (DisplayedForm == null)
            {
                DisplayedForm = new Gui2Form();
                FormHandle = DisplayedForm.Handle;
            }
            else
                return;


            // Walks up the window parent chain until GetParent returns zero, then discards the
            // result.
            Int32 h = DisplayedForm.Handle.ToInt32();
            if (h == 0)
                return;
            while (h != 0)
            {
                h = (int)Managers.Hooks.GetParent(h);
            }

        }

        public override void SetDefaultTags()
        {
        }

        /// <summary>
        /// Resets the form only; the base Reset is not called.
        /// </summary>
        public override void Reset()
        {
            (DisplayedForm as Gui2Form).Reset();
        }
    }

}
