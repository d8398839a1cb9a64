/*
 * Tracks the comment or post form on an MSHTML page, classifies its fields and saves what the user
 * submits. ProcessInputElement registers each field under an InputType. It uses the domain's
 * stored field names when the domain is marked, and otherwise GetInputType, which matches nearby
 * label text against word lists read per installed input language. Sign appends the signature to
 * the body textarea. ProcessContent fills in a missing title or body from the same form, reads the
 * values and text direction, and hands them to ProcessThread to store, after which Reset clears
 * the per-post state. SetContext must run before any member that reads context, including the
 * PageUrl setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using mshtml;
using System.Threading;
using System.Text.RegularExpressions;
using BitFactory.Logging;
using TalmeNex.DataObjects;
using TalmeNex.DataSetSqlLiteTableAdapters;


namespace TalmeNex.Managers
{
    public partial class ContentUnit
    {
        /// <summary>
        /// Field categories used as dictionary keys. NonInit is only a local marker in GetInputType
        /// meaning no cached type was read for the field's name.
        /// </summary>
        public enum InputType
        {
            Name = 0,
            Title = 1,
            Email = 2,
            Url = 3,
            Body = 4,
            Unknown = 5,
            NonInit = 6,
        };
        

        private string name;
        private string title;
        private string body;
        private string intro;
        private string pageTitle;
        private string pageUrl;
        private string tags;
        private string dir;
        /// <summary>
        /// Cleared whenever processing stops early or fails, and by Reset.
        /// </summary>
        private bool processing;
        private bool signed;
        private bool signatureNeeded;
        /// <summary>
        /// Set once a body element has been registered; cleared by Reset.
        /// </summary>
        private bool onSubmitOverrided;
        /// <summary>
        /// Row id of the stored content; -1 means nothing stored yet, so ProcessThread inserts
        /// instead of updating.
        /// </summary>
        private int id;

        /// <summary>
        /// If set, Reset waits briefly while this thread is unstarted, then aborts it.
        /// </summary>
        private Thread processThread;

        /// <summary>
        /// One registered element per type; registering another element of the same type replaces
        /// the earlier one.
        /// </summary>
        private Dictionary<InputType, InputUnit> inputs;         
        /// <summary>
        /// Cache of regex alternation patterns per type, built by BuildMatchString; Reset does not
        /// clear it, so label words are read from the database once per type.
        /// </summary>
        private Dictionary<InputType, string> lableMatching;
        /// <summary>
        /// Field name to classified type. AddInputType lets each type belong to only one name;
        /// Reset clears it.
        /// </summary>
        private Dictionary<string, InputType> inputsTypes;
        private Context context; 
        private ContentChangeDetector changeDetector;

        public static ContentUnit instance;

        public static ContentUnit Instance
        {
            get { return ContentUnit.instance; }
            set { ContentUnit.instance = value; }
        }

        /// <summary>
        /// When a document is already loaded, also seeds the change detector with its URL so
        /// ContentUrl reports it.
        /// </summary>
        public void SetContext(Context con)
        {
            context = con;
            if (context.Document != null)
            {
                changeDetector.InitialUrl = context.Document.url; 
            }
        }

        /// <summary>
        /// The dictionaries and detector must exist before Reset, because Reset clears them and
        /// resets the detector.
        /// </summary>
        public ContentUnit()
        {
            inputs = new Dictionary<InputType, InputUnit>();
            inputsTypes = new Dictionary<string, InputType>();
            lableMatching = new Dictionary<InputType, string>();
            changeDetector = new ContentChangeDetector();
            Reset();
        }

        public void ForceUrlOnContent(string url)
        {
            changeDetector.ForceURL(url); 
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Body
        {
            get { return body; }
            set { body = value; }
        }

        public string Intro
        {
            get { return intro; }
            set { intro = value; }
        }

        public string Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public string Dir
        {
            get { return dir; }
            set { dir = value; }
        }

        public string PageTitle
        {
            get { return pageTitle; }
            // Only the first assignment sticks; later ones are ignored until ResetPageInfo or a
            // detected URL change clears the title.
            set { if (pageTitle == null) pageTitle = value; }
        }


        public string ContentUrl
        {
            // Prefers the URL the change detector started from over the last accepted page URL.
            get {
                if (changeDetector.InitialUrl != null)
                    return changeDetector.InitialUrl;
                return pageUrl; 
            }
        }

        public string PageUrl
        {
            get { return pageUrl; }
            // The first assignment is stored and seeds the detector. Later URLs are taken only
            // when the detector reports changed content. In that case the title is cleared and the
            // detector is reset and re-seeded with the current domain and URL, so the setter needs
            // a context.
            set 
            {
                if (pageUrl == null)
                {
                    pageUrl = value;
                    changeDetector.InitialUrl = value; 
                    return; 
                }
                if (changeDetector.IsContentChanged(value))
                {
                    pageUrl = value;
                    pageTitle = null; 
                    changeDetector.Reset();
                    changeDetector.Domain = context.domain.Domain;
                    changeDetector.InitialUrl = value; 
                }
            }
        }

        /// <summary>
        /// Clearing pageUrl makes the next PageUrl assignment count as a first one.
        /// </summary>
        public void ResetPageInfo()
        {
            pageTitle = null;
            pageUrl = null;
            intro = null; 
        }

        public bool Processing
        {
            get { return this.processing; }
            set { this.processing = value; }
        }

        public bool Signed
        {
            get { return signed; }
            set { signed = value; }
        }

        public bool SignatureNeeded
        {
            get { return signatureNeeded; }
            set { signatureNeeded = value; }
        }

        /// <summary>
        /// Follows the registered Title input to its form and returns that form's first TEXTAREA.
        /// Returns null when there is no title, it is not an input, it has no form, or anything
        /// throws.
        /// </summary>
        private IHTMLTextAreaElement DetectBodyNameFromSubjectElement()
        {
            try
            {
                InputUnit subjectItem = null;
                inputs.TryGetValue(InputType.Title, out subjectItem);
                if (subjectItem == null)
                {
                    return null;
                }

                mshtml.IHTMLInputElement subjectInputElement = subjectItem.InputElement as mshtml.IHTMLInputElement;
                if (subjectInputElement == null)
                {
                    return null;
                }

                mshtml.IHTMLElement subjectParent = subjectInputElement.form as mshtml.IHTMLElement;
                if (subjectParent == null || subjectParent.children == null)
                {
                    return null;
                }

                // all covers every descendant in document order, so a textarea nested inside
                // tables or divs is still found.
                foreach (mshtml.IHTMLElement subElement in (mshtml.IHTMLElementCollection)subjectParent.all)
                {
                    if (subElement.tagName == "TEXTAREA")
                    {
                        return subElement as IHTMLTextAreaElement;
                    }
                }
            }
            catch (Exception e)
            { }

            return null;
        }

        /// <summary>
        /// Returns the first element with the given name if it is a textarea in the main document.
        /// Otherwise it checks the first element with that name in each frame's document. Each
        /// frame's failure is swallowed so the remaining frames are still tried.
        /// </summary>
        public IHTMLTextAreaElement GetTextAreaFromName(string name)
        {
            try
            {
                if (name == null)
                    return null;

                IHTMLDocument3 doc = context.Document as IHTMLDocument3;
                IHTMLElementCollection els = doc.getElementsByName(name);


                if (els != null)
                {
                    // Only the first element with the name is considered; if it is not a textarea,
                    // the frame search runs.
                    IHTMLTextAreaElement textArea = els.item(null, 0) as IHTMLTextAreaElement;
                    if (textArea != null)
                        return textArea;

                    if (context.document.frames == null)
                        return null;

                    for (int i = 0; i < context.document.frames.length; i++)
                    {
                        try
                        {
                            // frames.item takes its index by ref as an object, so the int is boxed
                            // first.
                            Object j = i;
                            IHTMLWindow2 win = context.document.frames.item(ref j) as IHTMLWindow2;
                            if (win == null)
                                continue;

                            IHTMLDocument3 doc2 = win.document as IHTMLDocument3;

                            if (doc2 == null)
                                continue;

                            IHTMLElementCollection el = doc2.getElementsByName(name);
                            IHTMLTextAreaElement frameTextArea = el.item(null, 0) as IHTMLTextAreaElement;
                            if (frameTextArea != null)
                                return frameTextArea;
                        }
                        catch
                        {
                        }
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// No-op once signed. Any exception marks the unit signed so later calls stop trying.
        /// </summary>
        public void Sign()
        {
            try
            {
                if (signed == true)
                    return;

                string name = context.domain.BodyElementName;
               
                // With no stored body name, it tries the textarea in the title's form. If none is
                // found it returns without marking signed, so a later call can retry.
                if ((name == null) && (AddSignatureToTextArea(DetectBodyNameFromSubjectElement()) == false))
                    return;

                // A null name yields null here, so the code falls back to the registered body
                // element.
                IHTMLTextAreaElement txtbox = GetTextAreaFromName(name);
                if (txtbox == null)
                {
                    InputUnit item = null;
                    inputs.TryGetValue(InputType.Body, out item);
                    if (item == null || item.InputElement == null)
                    {
                        // No body element is known, so the unit is marked signed to stop further
                        // attempts.
                        signed = true;
                        return;
                    }
                    txtbox = item.InputElement as mshtml.IHTMLTextAreaElement;
                }

                AddSignatureToTextArea(txtbox);
            }
            catch (Exception e)
            {
                signed = true;
            }
        }

        /// <summary>
        /// Appends the signature at most once: text already containing it is left alone. Example:
        /// "Hi" becomes "Hi" followed by the signature, and a second call leaves it unchanged.
        /// Returns false only for a null element and marks signed in every other case.
        /// </summary>
        private bool AddSignatureToTextArea(IHTMLTextAreaElement textAreaEl)
        {
            if (textAreaEl == null)
                return false;

            string signature = Main.signature.GetSignature();

            if (textAreaEl.value != null && textAreaEl.value.Contains(signature) == true)
            {
                signed = true; 
                return true;
            }

            // A null value concatenates as empty, leaving just the signature.
            textAreaEl.value = textAreaEl.value + signature;
            signed = true; 
            return true;
        }

        /// <summary>
        /// Clears per-post state: fields, id, flags, detector and the field registries. Page title,
        /// page URL, intro, signatureNeeded and the label pattern cache survive; ResetPageInfo
        /// clears the first three.
        /// </summary>
        public void Reset()
        {

            name = null;
            title = null;
            body = null;
            dir = null;
            id = -1; 
            onSubmitOverrided = false; 

            tags = null;
            processing = false;
            signed = false;
            changeDetector.Reset();
            
            try
            {
                inputs.Clear();
            }
            catch
            {
            }
            try
            {
                inputsTypes.Clear();
            }
            catch
            {
            }

            int counter = 0; 
            if (processThread != null)
            {
                // Waits at most five 100 ms sleeps for an unstarted thread before aborting it.
                while (processThread != null && processThread.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    if (counter == 5)
                        break;
                    System.Threading.Thread.Sleep(100);
                    counter++;
                }
                processThread.Abort();
                processThread = null;
            }
        }

        /// <summary>
        /// Builds a case-insensitive alternation of the label words for a type, from every row for
        /// each installed input language's two-letter code, and caches it. Example: rows with name
        /// "name,nom" and "nombre" give "name|nom|nombre". Words go into the regex as-is.
        /// </summary>
        private string BuildMatchString(InputType typeToCheck)
        {
            string matchString = null;
            lableMatching.TryGetValue(typeToCheck, out matchString);

            if (matchString != null)
                return matchString;

            TalmeNex.DataSetSqlLiteTableAdapters.InputLabelLangTableAdapter dataAdapter = new InputLabelLangTableAdapter();

            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                DataSetSqlLite.InputLabelLangDataTable langWordList =
                    dataAdapter.GetDataByLang(lang.Culture.TwoLetterISOLanguageName);

                foreach (DataSetSqlLite.InputLabelLangRow row in langWordList)
                {
                    // Types outside the switch keep this array of nulls, which the loop below
                    // skips, so they contribute no words.
                    string[] words = new string[20];
                    switch (typeToCheck)
                    {
                        case (InputType.Name):
                            words = row.name.Split(new char[] { ',' }); 
                            break;
                        case (InputType.Body):
                            words = row.body.Split(new char[] { ',' });
                            break;
                        case (InputType.Title):
                            words = row.title.Split(new char[] { ',' });
                            break;
                        case (InputType.Email):
                            words = row.email.Split(new char[] { ',' });
                            break;
                        case (InputType.Url):
                            words = row.url.Split(new char[] { ',' });
                            break;
                    }

                    foreach (string word in words)
                    {
                        if (word == null)
                            continue;
                        matchString = matchString + word + "|";
                    }
                }
            }

            // With no label words the pattern matches nothing.
            if (matchString == null)
                matchString = "(?!)";

            // Drops the separator left after the last word.
            if (matchString[matchString.Length - 1] == '|')
                matchString = matchString.Substring(0, matchString.Length - 1);
            
            // Reached only for a type not yet cached, because of the early return above, so Add
            // does not meet a duplicate key.
            lableMatching.Add(typeToCheck, matchString);
            return matchString;
        }

        public bool ContainsType(string toCheck, InputType typeToCheck)
        {
            int index = 0;
            return ContainsType(toCheck, typeToCheck, out index);
        }

        /// <summary>
        /// The text is trimmed before matching, and index refers to the trimmed text. Example: the
        /// pattern "name" on "Your name: first name" matches at 5 and 17, and index ends at 17, the
        /// last match. Blank text or no match gives false and -1.
        /// </summary>
        public bool ContainsType(string toCheck, InputType typeToCheck, out int index)
        {
            string regexToCheck = toCheck.Trim();
             
            if (regexToCheck == null || regexToCheck.Length == 0)
            {
                index = -1;
                return false;
            }

            // A new Regex is built on each call from the cached pattern.
            Regex r = new Regex(BuildMatchString(typeToCheck), RegexOptions.IgnoreCase);
            Match m = r.Match(regexToCheck);

            if (m == null || !m.Success)
            {
                index = -1;
                return false;
            }

            index = -1;
            while (m.Success)
            {
                index = m.Index;
                m = m.NextMatch();
            }

            return true;
        }

        /// <summary>
        /// Measures how close the last label for a type sits to the end of the text. A smaller
        /// result means the label is nearer the end. Example: stripped text "Email: " matches at 0
        /// and gives 7. Null text or no match gives Int32.MaxValue, so such types sort last in
        /// GetInputType.
        /// </summary>
        public int MaxCompatibilityToType(string toCheck, InputType typeToCheck)
        {
            if (toCheck == null)
                return Int32.MaxValue;

            int index = 0;
            // Strips every tag lazily, including tags spanning newlines, so only visible text is
            // scored.
            toCheck = Regex.Replace(toCheck, "<(.|\\n)*?>", string.Empty);
            
            if (!ContainsType(toCheck, typeToCheck, out index))
                return Int32.MaxValue;

            string sub = toCheck.Substring(index);
            if (sub == null)
                return Int32.MaxValue;

            return sub.Length;
        }

        /// <summary>
        /// Probes elementFromPoint at 30 points, from x-300 to x+280 in 20-pixel steps along row y,
        /// skipping a repeat of the previous element and any element with more than 60 characters
        /// of text. Each probed element is outlined blue. Returns Title at the first one whose text
        /// contains a title label, and Unknown otherwise or on any exception.
        /// </summary>
        public InputType HorizontalTypeScan(IHTMLElement element)
        {
            try
            {
                int x = 0,
                y = 0;

                IHTMLElement2 element2 = (IHTMLElement2)element;
                element2.getBoundingClientRect();

                IHTMLElement old = null;

                Dictionary<System.Drawing.Point, InputType> passedPoints = new Dictionary<System.Drawing.Point, InputType>();

                for (int tmpx = x - 300; tmpx < x + 300; tmpx += 20)
                {
                    IHTMLElement findElement = (element.document as IHTMLDocument2).elementFromPoint(tmpx, y);
                    if (findElement != null && findElement != old)
                    {
                        old = findElement;
                        if (findElement.innerText.Length > 60)
                            continue;

                        findElement.style.border = "1px";
                        findElement.style.borderColor = "blue";
                        if (ContainsType(findElement.innerText, InputType.Title))
                            return InputType.Title;
                    }
                }

                return InputType.Unknown;
            }
            catch (Exception e)
            {
                return InputType.Unknown;
            }
        }

        /// <summary>
        /// A TEXTAREA is always Body and any non-INPUT is Unknown. An INPUT whose name already has
        /// a non-Unknown cached type returns it. Otherwise the two passes below run: ancestor text
        /// first, then label distance.
        /// </summary>
        public InputType GetInputType(IHTMLElement element)
        {
            InputType cachedType = InputType.NonInit;
            try
            {
                if (element.tagName == "TEXTAREA")
                    return InputType.Body;
                if (element.tagName != "INPUT")
                    return InputType.Unknown; 
                if (inputsTypes.ContainsKey((element as IHTMLInputElement).name))
                {
                    inputsTypes.TryGetValue((element as IHTMLInputElement).name, out cachedType);
                    if (cachedType != InputType.Unknown)
                        return cachedType;
                }
            }
            catch
            {}

            IHTMLElement checkNow = element;
            bool backTrack = false;
            bool hasError = false;
            InputType backTrackType = InputType.Unknown;
            int counter = 0; 
            // Climbs from the field toward its form, at most five counted levels. The first
            // ancestor whose text matches labels of exactly one of Name, Title or Email decides
            // the type. An ancestor matching two different types sets hasError and ends the climb
            // at that ancestor.
            while (checkNow != null && (hasError == false))
            {
                if (counter == 5)
                {
                    return InputType.Unknown;
                }

                // Elements without text are skipped without counting toward the five-level limit.
                if (checkNow.outerText == null)
                {
                    checkNow = checkNow.parentElement;
                    continue;
                }

                if (ContainsType(checkNow.outerText, InputType.Name) == true)
                {
                    if (backTrackType != InputType.Unknown && backTrackType != InputType.Name)
                    {
                        hasError = true;
                    }
                    if (hasError == false)
                        backTrackType = InputType.Name; 
                }

                if (ContainsType(checkNow.outerText, InputType.Title) == true)
                {
                    if (backTrackType != InputType.Unknown && backTrackType != InputType.Title)
                    {
                        hasError = true;
                    }
                    if (hasError == false)
                        backTrackType = InputType.Title; 
                }

                if (ContainsType(checkNow.outerText, InputType.Email) == true)
                {
                    if (backTrackType != InputType.Unknown && backTrackType != InputType.Email)
                    {
                        hasError = true;
                    }
                    if (hasError == false)
                        backTrackType = InputType.Email ;
                }

                // On the first hit the same element is examined again without climbing. The second
                // pass sees the same text and reaches the branch below, which caches and returns
                // the type.
                if (backTrackType != InputType.Unknown && backTrack == false)
                {
                    backTrack = true;
                    continue;    
                }
                else if (backTrackType != InputType.Unknown)
                {
                    if (backTrack == true && hasError == false)
                    {
                        // The indexer overwrites an existing Unknown entry for this name.
                        inputsTypes[(element as IHTMLInputElement).name] = backTrackType;
                        return backTrackType;
                    }
                }

                if (checkNow.tagName == "FORM")
                    break;

                checkNow = checkNow.parentElement;
                counter++; 
            }
         
            if (checkNow == null)
                return InputType.Unknown;

            backTrackType = InputType.Unknown; 

            // Second pass: takes the stopping ancestor's HTML up to where the field's own HTML
            // begins, which is the text before the field.
            string sDoc = (checkNow.outerHTML).Substring(0, checkNow.outerHTML.IndexOf(element.outerHTML));

            InputType[] arr = new InputType[4];
            int[] comp = new int[4];

            arr[0] = InputType.Email;
            arr[1] = InputType.Name;
            arr[2] = InputType.Title;
            arr[3] = InputType.Url;

            comp[0] = MaxCompatibilityToType(sDoc, InputType.Email);
            comp[1] = MaxCompatibilityToType(sDoc, InputType.Name);
            comp[2] = MaxCompatibilityToType(sDoc, InputType.Title);
            comp[3] = MaxCompatibilityToType(sDoc, InputType.Url);

            // Sorts the scores ascending and reorders the types with them, so arr[0] is the type
            // whose label is nearest the field. Example: scores Email MaxValue, Name 12, Title 40,
            // Url MaxValue make Name the pick.
            Array.Sort(comp, arr);
            // The best label must end within 50 characters of the field, or the field is Unknown.
            if (comp[0] < 0 || comp[0] > 50)
            {

                // Unknown is cached only when no entry was read for the name. A name already
                // cached as Unknown stays as it is.
                if (cachedType == InputType.NonInit)
                {
                    AddInputType((element as IHTMLInputElement).name, InputType.Unknown);
                }
                return InputType.Unknown; 
            }

            // The pick is returned only if AddInputType accepts it, that is, no other field name
            // holds that type yet. Otherwise the result is Unknown.
            if (cachedType == InputType.NonInit)
            {
                if (AddInputType((element as IHTMLInputElement).name, arr[0]))
                    return arr[0];
                else
                    return InputType.Unknown;
                
            }
            // Reached when a cached Unknown was read earlier; such a field stays Unknown even with
            // a close label.
            return InputType.Unknown;
        }



        /// <summary>
        /// Refuses a type already held by any name and returns false. Dictionary.Add throws if the
        /// name itself is already present.
        /// </summary>
        public bool AddInputType(string name, InputType type)
        {
            foreach (KeyValuePair<string, InputType> k in inputsTypes)
            {
                if (k.Value == type)
                    return false;
            }

             inputsTypes.Add(name, type);
             return true;
        }

        /// <summary>
        /// Compares registered elements to the given one by reference. Null input or an exception
        /// gives false.
        /// </summary>
        public bool InputLogged(IHTMLElement element)
        {
            try
            {
                if (element == null)
                    return false;

                foreach (KeyValuePair<InputType, InputUnit> k in inputs)
                {
                    if (k.Value.InputElement == element)
                        return true;
                }

                return false;
            }
            catch (System.Exception err)
            {

            }

            return false; 
        }

        /// <summary>
        /// Ignores null and already registered elements. For a marked domain the field name is
        /// compared with the stored name, comment and title names. Any field still Unknown goes
        /// through GetInputType.
        /// </summary>
        public void ProcessInputElement(IHTMLElement element)
        {
            if (element == null)
                return;

            if (InputLogged(element))
                return;

            IHTMLInputElement input = null;
            IHTMLTextAreaElement textArea = null;

            if (element.tagName == "INPUT")
                input = (IHTMLInputElement)element;
            if (element.tagName == "TEXTAREA")
                textArea = (IHTMLTextAreaElement)element;

            InputType type = InputType.Unknown;

            if (context.domain.Marked == true)
            {
                if (textArea != null)
                {
                    // On a marked domain, only the stored comment name makes a textarea the body.
                    if (textArea.name == context.domain.CommentName)
                    {
                        type = InputType.Body;
                    }
                }
                else if (input != null)
                {
                    if (input.name == context.domain.NameName)
                        type = InputType.Name;
                    else if (input.name == context.domain.CommentName)
                        type = InputType.Body;
                    else if (input.name == context.domain.TitleName)
                        type = InputType.Title;

                }
            }
            

            if (type == InputType.Unknown)
                type = GetInputType(element);

            InputUnit newInput = new InputUnit(type, element);
            try
            {
                bool updatedExisting = true; 
                // Removing first lets the newest element of a type replace the older one. Unknown
                // fields share one key, so only the last is kept.
                if (inputs.ContainsKey(type))
                {
                    inputs.Remove(type);
                    updatedExisting = false; 
                }

                if (type == InputType.Body && textArea != null)
                {
                    string bodyName = textArea.name;
                    // Stores the textarea's name on the domain so Sign can find the body by name
                    // later.
                    context.domain.BodyElementName = bodyName;
                }

                inputs.Add(type, newInput);
                
                if (!onSubmitOverrided && element != null && type == InputType.Body)
                {
                    onSubmitOverrided = true; 
                }
            }
            catch (Exception err)
            {
                processing = false; 
            }
        }

        /// <summary>
        /// Strips the signature from the body and stores the content. With id -1 it inserts a row
        /// with status Updating and keeps the returned id; otherwise it updates title, body and
        /// tags. It then resets the unit, moves the flow to ContentLogged, hides the current form,
        /// refreshes the published view and requests a server update.
        /// </summary>
        public void ProcessThread(string postData)
        {
            try
            {
                ContentElementsTableAdapter adapter = new ContentElementsTableAdapter();

                string realContent = null; 
                if (Body != null)
                {
                    // Replace removes every occurrence of the signature, so the stored body holds
                    // only the user's text.
                    realContent = Body.Replace(Main.signature.GetSignature(), "");
                }

                // Nothing is stored when both body and title are null, but the state still resets
                // below.
                if ((Body != null) || (Title != null))
                {
                    if (id == -1)
                    {
                        id = TalmeNex.DataObjects.ContentControlData.Instance.Add(
                            Title, realContent, ContentUrl, Intro, Tags, DateTime.Now.ToString(), Dir, pageTitle, ContentUnit.ContentStatus.Updating.ToString(), Name);
                    }
                    else
                    {
                        TalmeNex.DataObjects.ContentControlData.Instance.UpdateContent(id, Title, realContent, Tags);
                    }
                }

                processing = false;
                Reset();
                context.flow.CurrentFlowState = FlowManager.FlowState.ContentLogged;
                context.display.HideCurrentForm();
                Main.UpdatePublishedView(true);
                Utils.Instance.ForceServerUpdate = true; 
                
            }
            catch (Exception er)
            {
                // Even on failure the unit is reset so the next post starts clean.
                processing = false;
                Reset();
            }
        }

        /// <summary>
        /// Delegates to the registered body field's check; null text or no body field gives false.
        /// </summary>
        public bool IsContentValid(string postedComment)
        {
            if (postedComment == null)
                return false;


            InputUnit inputItem = null; 

            inputs.TryGetValue(InputType.Body, out inputItem);
            if (inputItem == null)
                return false; 

            return inputItem.IsSignable(postedComment);
        }

        /// <summary>
        /// The body field rewrites the posted data by ref; no body field or an exception gives
        /// false.
        /// </summary>
        public bool SignBody(ref string postedData)
        {
            try
            {
                InputUnit inputItem = null; 

                inputs.TryGetValue(InputType.Body, out inputItem);
                if (inputItem == null)
                    return false;

                return inputItem.SignBody(ref postedData);
            }
            catch
            {
                return false; 
            }
        }

        /// <summary>
        /// Returns the first non-empty dir found on the element or its ancestors, or null if none
        /// sets one.
        /// </summary>
        public string GetInputDirection(IHTMLElement2 inp)
        {
            if (inp == null)
                return null;

            IHTMLElement2 loc = inp; 
            do
            {
                if (loc.dir != null && loc.dir != "")
                {
                    return loc.dir;
                }

                loc = (loc as IHTMLElement).parentElement as IHTMLElement2;
            }
            while (loc != null);

            return null;
        }

        /// <summary>
        /// Reads the form values into the properties without storing them.
        /// </summary>
        public void SaveContent()
        {
            ProcessContent(null, false); 
        }

        public bool ProcessContent(string postedComment)
        {
            return ProcessContent(postedComment, true); 
        }

        /// <summary>
        /// Gives up when the domain does not publish. Otherwise it reads name, title and body from
        /// the registered fields and resolves the text direction. It stores them only when saveToDB
        /// is true. Returns false when neither body nor title was found or anything throws.
        /// </summary>
        public bool ProcessContent(string postedComment, bool saveToDB)
        {
            try
            {
                if (context.domain.Publish == false)
                {
                    processing = false;
                    return false; 
                }

                // Runs first so a title or body found in the same form is registered before the
                // values are read.
                CheckForMissingContent();
                InputUnit inputItem = null; 

                string formDir = null;
                inputs.TryGetValue(InputType.Name, out inputItem);
                mshtml.IHTMLInputElement inp;
                if (inputItem != null)
                {
                    inp = (IHTMLInputElement)inputItem.InputElement;
                    Name = inp.value;
                    // The name field's form direction is kept as the last fallback for Dir.
                    if (inp.form != null)
                        formDir = inp.form.dir;
                }

                inputs.TryGetValue(InputType.Title, out inputItem);
                if (inputItem != null)
                {
                    inp = (IHTMLInputElement)inputItem.InputElement;
                    Title = inp.value;
                    string name = Utils.Instance.GetPostParam(inp.name, postedComment);
                    if (Title != null)
                    {
                    }
                    // The title's own direction takes priority over the body's.
                    Dir = (inp as IHTMLElement2).dir;
                    if (formDir == null && inp.form != null)
                        formDir = inp.form.dir; 
                }

                inputs.TryGetValue(InputType.Body, out inputItem);
                // Processing is marked finished here, but the method continues because a title
                // alone is enough to save.
                if (inputItem == null)
                    processing = false;

                IHTMLTextAreaElement textArea = null;
                if (inputItem != null)
                {
                    try
                    {
                        // On a marked domain an INPUT can be registered as Body; the cast then
                        // fails and no body is read.
                        textArea = (IHTMLTextAreaElement)inputItem.InputElement;
                    }
                    catch
                    {

                    }
                }

                if (textArea != null)
                {
                    {
                        Body = textArea.value;
                        // Body direction is used only when the title gave none, null.
                        if (Dir == null)
                            Dir = (inputItem.InputElement as IHTMLElement2).dir;

                        
                        try
                        {
                            if (Dir == null || Dir == "")
                            {
                                // Climbs from the body field and accepts only an "rtl" dir, in any
                                // case; an explicit "ltr" on an ancestor does not stop the climb.
                                IHTMLElement2 nextCheck = inputItem.InputElement as IHTMLElement2;
                                {
                                    while (nextCheck != null)
                                    {
                                        if (nextCheck.dir != null && nextCheck.dir.ToLower() == "rtl")
                                        {
                                            Dir = "rtl";
                                            break;
                                        }

                                        nextCheck = (nextCheck as IHTMLElement).parentElement as IHTMLElement2;
                                    }

                                }
                            }
                        }
                        catch
                        {
                            // Any failure while climbing defaults the direction to ltr.
                            Dir = "ltr";
                        }

                        // Only a null Dir falls back to the form direction; an empty string is
                        // kept.
                        if (Dir == null)
                            Dir = formDir;
                    }
                }

                if ((Body == null) && (Title == null))
                {
                    processing = false;
                    return false; 
                }

                if (saveToDB == true)
                {
                    // Saving goes through ProcessThread, which also resets all per-post state.
                    ProcessThread(postedComment);
                }

                return true; 
            }
            catch (Exception e)
            {
                processing = false;
                return false;
            }
        }

       

        /// <summary>
        /// Searches the form of the existing field for the needed type. Hidden inputs and anything
        /// other than INPUT or TEXTAREA are skipped. The first field GetInputType classifies as the
        /// needed type is registered. Does nothing if the needed type is already present or the
        /// existing field has no form.
        /// </summary>
        private void GetMissingType(InputType existingElement, InputType neededElement)
        {
            if (inputs.ContainsKey(neededElement))
                return; 

            InputUnit exItem = null;
            inputs.TryGetValue(existingElement, out exItem);

            if (exItem == null)
                return; 


            IHTMLElement parentForm = null; 
            if (exItem.InputElement is IHTMLInputElement)
                parentForm = (IHTMLElement)(exItem.InputElement as IHTMLInputElement).form;

            if (exItem.InputElement is IHTMLTextAreaElement)
                parentForm = (IHTMLElement)(exItem.InputElement as IHTMLTextAreaElement).form;

            if (parentForm == null)
                return; 

            foreach (IHTMLElement field in (parentForm.all as IHTMLElementCollection))
            {
                if (field == null)
                    continue; 
                if (field.tagName != "INPUT" && (field.tagName != "TEXTAREA"))
                    continue; 
                if (field.tagName == "INPUT" && (field as IHTMLInputElement).type != null &&
                    (field as IHTMLInputElement).type.ToLower() ==  "hidden")
                        continue; 
                // Classifying here also caches types for the fields it visits. A TEXTAREA always
                // classifies as Body, so a body search takes the form's first textarea.
                InputType computedType = GetInputType(field);
                if (computedType == neededElement)
                {
                    InputUnit addedInputUnit = new InputUnit(neededElement, field);
                    inputs.Add(neededElement, addedInputUnit);
                    break;
                }
            }
        }

        
        /// <summary>
        /// Acts only when exactly one of title and body is registered and looks for the other.
        /// Exceptions are swallowed so ProcessContent still reads whatever was found.
        /// </summary>
        private void CheckForMissingContent()
        {
            try
            {
                bool containsTitle = inputs.ContainsKey(InputType.Title);
                bool containsBody = inputs.ContainsKey(InputType.Body);

                if (containsTitle && containsBody != false)
                    return;

                if (!containsTitle && !containsBody)
                    return; 

                if (containsTitle)
                {
                    GetMissingType(InputType.Title, InputType.Body);
                }
                else if (containsBody)
                {
                    GetMissingType(InputType.Body, InputType.Title);
                }
            }
            catch(Exception e)
            {

            }
        }

        

        
    }
}
