using System;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using mshtml;
using SHDocVw;

namespace TalmeNex.Managers
{
#region FlowManager Class
    /// <summary>
    /// Process flow manager - Handle the decision flow of the whole process in the plugin.
    /// The flow is event based and the change to the next step depending mostly upon user action.
    /// </summary>
    public class FlowManager
    {
        #region Public Types

        public enum LoggingStatus
        {
            Logging, Offline
        }
        
        public enum FlowState
        {
            /// <summary>
            /// Values are given explicitly, so reordering members keeps their numbers. Their
            /// numeric order does not follow the flow order, and NonInitilized is 0, the default of
            /// an unset field.
            /// </summary>
            NonInitilized, InitDomainInfo = 10, ManualInitTry = 15, PrepareFirstForm = 20, ShowFirstForm = 30, FirstFormDone = 40, ProcessForm = 50, SubmitContent = 60, NoActivity = 70, NotOnThisSite = 80, FirstFormReady = 90, AlwaysPublishOnThisSite = 100, ContentLogged = 110, ManualInitFailed = 120
        }

        /// <summary>
        /// These values are stored as int in currentUnit: DefaultUnit is 0 and PublishUnit is 1.
        /// </summary>
        public enum FlowUnitType
        {
            /// <summary>
            /// Default unit is always the form collecting the comment text
            /// </summary>
            DefaultUnit,

            /// <summary>
            /// Additional form about publishing options
            /// </summary>
            PublishUnit
        }

        #endregion

        #region Private Members
        LoggingStatus loggingStatus;
        int currentUnit;
        FlowState currentState;
        ContentType currentContentType;
        public CurrentInputElement curInput;
        int docCompleteTries;
        Context context;
        #endregion

        #region C'tors

        public FlowManager()
        {
            try
            {
                curInput = new CurrentInputElement();
                loggingStatus = LoggingStatus.Logging;                
                // Context is still null here, so Reset skips hiding the display. Any exception
                // during setup is swallowed.
                Reset();
            }
            catch(Exception ex){}
        }

        public void SetContext(Context con)
        {
            context = con;
        }

        /// <summary>
        /// This throws if SetContext has not been called yet.
        /// </summary>
        public IntPtr CurrentFormHandle
        {
            get { return context.display.BubbleForm.Handle; }
        }        

        #endregion

        #region Public Properties

        public LoggingStatus LogStatus
        {
            get { return loggingStatus; }

            set
            {
                loggingStatus = value;
                // Going offline needs the context to be set, because the current form is hidden
                // right away.
                if (value == LoggingStatus.Offline)
                {
                    context.display.HideCurrentForm();                    
                }
                
            }
        }
        
        /// <summary>
        /// This is the same counter the ManualInitTry step uses, so setting it changes how many
        /// retries are left.
        /// </summary>
        public int ManualInitTries
        {
            get { return docCompleteTries; }
            set { docCompleteTries = value; }
        }

        public ContentType ContentType
        {
            set { currentContentType = value; }
            get { return currentContentType; }

        }
       
        public FlowState CurrentFlowState
        {
            get { return currentState; }
            set { currentState = value; }
        }


        /// <summary>
        /// Settting the active element in the document
        /// </summary>
        /// <param name="inp">The active element</param>                      
        public void SetCurInput(mshtml.IHTMLElement inp)
        {
            //Ignore the element if it is already the current one
            if (curInput.el == inp as IHTMLElement2)
                return;

            curInput.SetAndInit(inp);

            // SetAndInit still runs for a null element, but the form is realigned only for a real
            // one.
            if (inp == null)
                return;

            //Set the new current element
            curInput.el = (IHTMLElement2)inp;
            
            //Moving the from to match the current element position
            context.display.AlignCurrentFormLocation();
        }        
                                
       
        #endregion

        #region Public Methods

        /// <summary>
        ///  Initialize the instance members to the appropriate values
        ///  or to null/empty/other default if not known upon creation
        /// </summary>
        public void Reset()
        {
            try
            {
                docCompleteTries = 0;

                // On the first call, from the constructor, there is no context yet.
                if (context != null)
                    context.display.HideShow(false);
                currentState = FlowState.NonInitilized;
                // A new instance replaces the old one, so anyone holding the old curInput no
                // longer sees updates.
                curInput = null;
                if (curInput == null)
                    curInput = new CurrentInputElement();
                curInput.Reset();
            }
            catch (Exception ex) { }
        }

        public void Dummy()
        {
        }

        /// <summary>
        /// Constructor with starting element
        /// </summary>
        /// <param name="initElement">The current active element</param>
        public FlowManager(IHTMLElement initElement) : this()
        {
            // The state stays NonInitilized; the starting element becomes the current input.
            currentUnit = 0;
            currentContentType = ContentType.Comment;
            curInput.SetAndInit(initElement);
            curInput.el = initElement as IHTMLElement2;
        }

        #endregion

        #region Static HTML Related

        /// <summary>
        /// Measure teh absolute position of an element from the top-left of the document and not from the parent element
        /// </summary>
        /// <param name="rec">Returns the bounding rectangle of the element</param>
        public static void GetAbsPosition(IHTMLElement el, out Rectangle rec)
        {
            Rectangle recOld = Rectangle.Empty;
            try
            {
                // A null element returns an empty rectangle. On an exception recOld has not been
                // set yet, so the result is also empty.
                rec = new Rectangle();
                if (el == null)
                    return;
                IHTMLElement2 element = el as IHTMLElement2;
                IHTMLRect rect = element.getBoundingClientRect();
                rec.X = rect.left;
                rec.Y = rect.top;
                rec.Height = rect.bottom - rect.top;
                // Size comes from the edges, for example left 10 and right 110 give a width of
                // 100.
                rec.Width = rect.right - rect.left;
                recOld = rec;
            }
            catch (Exception ex)
            {
                rec = recOld;
            }
        }

        /// <summary>
        /// Measure teh absolute position of an element from the top-left of the document and not from the parent element
        /// </summary>
        /// <param name="x">Returns the X cordinate of the element</param>
        /// <param name="y">Returns the Y cordinate of the element</param>
        public static void GetAbsPosition(IHTMLElement el, out int x, out int y)
        {
            try
            {
                if (el == null)
                {
                    // A missing element or a failure gives the centre of the primary working area,
                    // for example 960,520 for 1920x1040.
                    x = Screen.PrimaryScreen.WorkingArea.Width / 2;
                    y = Screen.PrimaryScreen.WorkingArea.Height / 2;
                    return;
                }

                x = 0; y = 0;

                IHTMLElement2 element = el as IHTMLElement2;
                IHTMLRect rect = element.getBoundingClientRect();

                x = rect.left;
                y = rect.top;
            }
            catch(Exception ex)
            {
                x = Screen.PrimaryScreen.WorkingArea.Width / 2;
                y = Screen.PrimaryScreen.WorkingArea.Height / 2;
            }
        }

        /// <summary>
        /// Search for the smallest div in the document. 
        /// Used as a last option when other previous option fail trying to find an input element
        /// </summary>
        /// <returns>The smallest div from the current document</returns>
        public IHTMLElement GetMinDiv()
        {
            //First retrieve the current document
            IHTMLDocument2 doc = Utils.Instance.Switcher.CurrentDocument;

            // Divs with 100000 or more characters of inner HTML never qualify, so a page with only
            // such divs returns null.
            int minSize = 100000;
            if (doc == null)
                return null;
            //Find the smallest div available and extarct inputs from there
            foreach (IHTMLElement d in doc.all)
            {
                // A div with empty inner HTML has length 0 and always wins.
                if (d != null && d.tagName != null && d.innerHTML != null && d.tagName.ToLower() == "div" && d.innerHTML.Length < minSize)
                    minSize = d.innerHTML.Length;
            }

            //Get all input elements from the smallest watch( in most cases it will be the userbox)
            foreach (IHTMLElement d in doc.all)
            {
                // If several divs share the smallest length, the first one in document order is
                // returned.
                if (d != null && d.tagName != null && d.innerHTML != null && d.tagName.ToLower() == "div" && d.innerHTML.Length == minSize)
                    return d;
            }

            return null;
        }


        #endregion

        #region Flow Managment

        /// <summary>
        /// Main function responsible to change flow step eventhough the change in flow is minimal.
        /// </summary>
        public void ProcessToNextStep()
        {
            //Not initialized ->No operation
            if (currentState == FlowState.NonInitilized)
                return;

            //Flow - happens right after the plugin was activated
            if (currentState == FlowState.InitDomainInfo)
            {
                //If the domain is not initialized yet the event happened too fast,
                //so we rely now to Document Complete event to be enabled.
                if (context.domain.Initilized == false)
                {
                    // The state checks below are plain ifs, not else-ifs, so this returns at once
                    // and the ManualInitTry block runs on the next call.
                    currentState = FlowState.ManualInitTry;
                    //Start a document complete event here using the platform
                    Utils.Instance.Switcher.DocCompleteOnCurrentIE();
                    return;
                }
                else
                    currentState = FlowState.PrepareFirstForm;

            }

            //Since this domain was not initialized after the plugin called IE, a 'manual' call to the platform needs to be placed to verify the website structure. but only after we believe the document is complete.
            if (currentState == FlowState.ManualInitTry)
            {
                if (context.domain.Initilized == false)
                {
                    docCompleteTries++;

                    // ManualInitTries reads the same counter, so from the third failed pass on,
                    // every pass asks the domain for a full init. Up to five passes re-request the
                    // event, and after that the state simply stays at ManualInitTry.
                    if (this.ManualInitTries > 2)
                        context.domain.ForceFullInit = true;

                    //Retry only a limited number of times
                    if (docCompleteTries < 6)
                        Utils.Instance.Switcher.DocCompleteOnCurrentIE();

                    // The state is left at ManualInitTry, so the next call repeats this check
                    // instead of moving on.
                    return;
                }
                else
                    currentState = FlowState.PrepareFirstForm;
            }

            //If we are here, we have been enabled sucssessfully and are in a website that we can relate to.
            //from here on all we have to do is to choose the form unit
            if (currentState == FlowState.PrepareFirstForm)
            {
                // The state does not change here. Any other ToolBarStatus value keeps the unit
                // chosen before.
                if(context.domain.ToolBarStatus==ToolBarStatus.AlwaysPublish)
                {
                    currentUnit=(int)FlowUnitType.PublishUnit;                    
                }
                else
                {
                    if (context.domain.ToolBarStatus == ToolBarStatus.Default || context.domain.ToolBarStatus == ToolBarStatus.ActivePrompt)
                        currentUnit = (int)FlowUnitType.DefaultUnit;
                }
            }

            //This flow is to show the form. If we have enabled the app, we want to show the form, not-depending of the time its taking.
            //This is because the user is expecting us to show the form
            if (currentState == FlowState.ShowFirstForm)
            {
                // The form is shown and the state moves on before the browser window is brought to
                // the front.
                context.display.DisplayActive = true;                
                currentState = FlowState.FirstFormDone;
                Hooks.SetForegroundWindow((int)Utils.Instance.Switcher.ExplorerHandle);
            }

            if (currentState == FlowState.FirstFormReady)
            {
                currentState = FlowState.SubmitContent;
            }
          
        }

        #endregion        
    }
    #endregion    
}
