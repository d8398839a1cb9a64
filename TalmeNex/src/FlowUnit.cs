/*
 * Models one step of a form-driven flow: a unit holds done and dependency flags, a breakFlow flag
 * signalling that the flow should stop, the form it shows with its window handle, and up to ten
 * dependent and ten done element ids. Reset must run before any id is added, because it allocates
 * the id arrays. SetContext must run before any check or wait, because CheckDependency calls the
 * context's threader. The wait methods poll CheckDependency every 300 ms and set breakFlow once
 * their limit passes.
 */
using System;
using System.Threading;
using mshtml;

using PrileVel;

using System.Windows.Forms;


namespace TalmeNex
{
    public class FlowUnit
    {
        private bool done, dependencyDone, breakFlow; 
        private bool showed;
        private int id;

        private IHTMLElement displayElement, activationElement;
        private string[] dependentElementIds, doneElementIds;

        private System.Windows.Forms.Form displayedForm;
        private IntPtr formHandle;

        private Managers.Context context;

        public FlowUnit()
        {
            formHandle = IntPtr.Zero;
        }

        public void SetContext(Managers.Context con) {
            context = con;
        }

        /// <summary>
        /// Returns the unit to its start state; id -1 marks that no id is assigned, and each id
        /// array gets ten fresh null slots.
        /// </summary>
        public virtual void Reset() {
            done = false;
            dependencyDone = false;
            breakFlow = false;
            displayElement = null;
            activationElement = null;
            dependentElementIds =new string[10];
            doneElementIds = new string[10];
            id = -1;
            showed = false;
        }

        #region props

        public System.IntPtr FormHandle
        {
            get { return formHandle; }
            set { formHandle = value; }
        }
        public bool BreakFlow
        {
            get { return breakFlow; }
            set { breakFlow = value; }
        }
        public System.Windows.Forms.Form DisplayedForm
        {
            get { return displayedForm; }
            set { displayedForm = value; }
        }
        public bool DependencyDone
        {
            get { return dependencyDone; }
            set { dependencyDone = value; }
        }
        public bool Done
        {
            get { return done; }
            set { done = value; }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public IHTMLElement DisplayElement
        {
            get { return displayElement; }
            set { displayElement = value; }
        }
        public IHTMLElement ActivationElement
        {
            get { return activationElement; }
            set { activationElement = value; }
        }
        #endregion

        #region id management

        /// <summary>
        /// Stores the id in the first null slot; once all ten slots are taken, the id is dropped
        /// and breakFlow is set, so an eleventh add stops the flow.
        /// </summary>
        public void AddDependentId(string id) {
            for (int i = 0; i < 10; i++) {
                if (dependentElementIds[i] == null) {
                    dependentElementIds[i] = id;
                    return;
                }
            }
            breakFlow = true;
        }
        /// <summary>
        /// Same slot rule as AddDependentId, applied to the done-id array.
        /// </summary>
        public void AddDoneId(string id)
        {
            for (int i = 0; i < 10; i++)
            {
                if (doneElementIds[i] == null)
                {
                    doneElementIds[i] = id;
                    return;
                }
            }
            breakFlow = true;
        }
        /// <summary>
        /// The argument is not read; the result only says whether the context's threader reports a
        /// valid document.
        /// </summary>
        public bool CheckDependency(bool CheckIfDone)
        {
            // wait for Doc to be in Valid state
            if (!context.threader.WaitForValidDoc())
                return false;
            return true;
        }

        /// <summary>
        /// Polls until DependencyDone is set from outside, for at most 30 rounds of 300 ms (30 ×
        /// 300 = 9000 ms); if the flag is still false afterwards, breakFlow is set.
        /// </summary>
        public void WaitForDependency() {
            for (int i = 0; !dependencyDone; i++)
            {
                if (i == 30) // wait 9 seconds
                    break;
                CheckDependency(false);
                Thread.Sleep(300);
            }

            if (!dependencyDone)
                breakFlow = true;
            return;
        }

        /// <summary>
        /// Returns on the first round in which CheckDependency succeeds; after 30 failed rounds,
        /// about 9 s, breakFlow is set.
        /// </summary>
        public void WaitForDone()
        {
            for (int i = 0; i != 30; i++)
            {
                if (CheckDependency(true))
                    return;                    
                Thread.Sleep(300);
            }
            breakFlow = true;
            return;
        }

        /// <summary>
        /// Runs one check and then reports the dependency flag, which the check itself does not
        /// change.
        /// </summary>
        public bool DependencyUnitsDone() {
            CheckDependency(false);
            return dependencyDone;
        }

        #endregion

        /// <summary>
        /// Hides the unit by clicking its activation element; a unit without one is left as it is.
        /// </summary>
        public void Hide() {
            
            if (activationElement == null)
                return;

            activationElement.click();
        }

        public virtual void ProcessOutput()
        {

        }
        public virtual void SetDefaultTags() { 
        
        }

    }

}
