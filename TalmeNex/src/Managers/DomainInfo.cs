/*
 * Holds per-domain settings and page-element state in memory and mirrors parts of it to a SQLite
 * database through generated table adapters. The constructor builds the element-name list and
 * calls Reset, which uses the string "null" as the no-domain marker that the database methods
 * check for. Element names flow through AddBodyElementName, which reads and extends the
 * ElementsInfo table. InitHtmlElements reloads those names for the current domain.
 * UpdateParamsToDB and UpdateSaveTagsToDB write settings back to the sitesInfo table keyed by
 * Domain, so Domain should be set before either is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TalmeNex.Managers
{
    public class DomainInfo
    {
        #region Private members

        /// <summary>
        /// Ordered cache of element names for the domain, where the last entry is what
        /// BodyElementName returns. It is assigned only in the constructor and is otherwise only
        /// cleared or appended to.
        /// </summary>
        private List<string> bodyElementNameList;
        
        private bool marked;
        private bool dontActivate;
        private string titleName;
        private string commentName;
        private string nameName;
        private string domain;
        private string lastUrl;
        /// <summary>
        /// Reset sets both ids to -1.
        /// </summary>
        private int currentBlogId;
        private int currentCategoryId;
        private bool scriptsIncluded;
        private bool noWarningOnPublish;
        private bool saveNoWarningOnPublish;
        private bool publish;
        private string tags;
        private bool saveTags;
        private ToolBarStatus toolBarStatus;
        /// <summary>
        /// Set to 3 by Reset and written to the database by UpdateParamsToDB.
        /// </summary>
        private int promptCounter;
        private bool initilized;
        private bool forceFullInit;
        private string defaultTags;
        private Context context;

        #endregion

        #region Ctor

        public void Dummy()
        {
 
        }

        /// <summary>
        /// The list must exist before Reset runs, since Reset clears it.
        /// </summary>
        public DomainInfo()
        {
            bodyElementNameList = new List<string>();
            Reset();
        }

        public void SetContext(Context con)
        {
            context = con;
        }

        #endregion

        #region Public members

        /// <summary>
        /// Adds a name to the cache and, if the domain's table has no row for it yet, to the
        /// database. A null name, or one given before Domain is set, is ignored, and so is a name
        /// already cached. Any database error is swallowed, and the name is then not cached.
        /// </summary>
        public void AddBodyElementName(string elementName)
        {
            try
            {
                // Reset leaves domain as the string "null", so this check also skips names given
                // while the object is in its reset state.
                if (elementName == null || domain == null || domain == "null")
                    return;

                if (bodyElementNameList.Contains(elementName))
                    return;
                else
                {
                    var adapter = new TalmeNex.DataSetSqlLiteTableAdapters.ElementsInfoTableAdapter();
                    var data = adapter.GetDataByDomain(domain);
                    // A row with the same name means the database already has it, so the name is
                    // only cached and nothing is inserted.
                    foreach (DataSetSqlLite.ElementsInfoRow row in data)
                    {
                        if (row.bodyElementName == elementName)
                        {
                            if (!bodyElementNameList.Contains(elementName))
                                bodyElementNameList.Add(elementName);
                            return;
                        }
                    }

                    // Reached only when no row matched; the name is then appended below, so it
                    // becomes the current BodyElementName.
                    adapter.InsertBodyElementNameByDomain(domain, elementName);
                }

                bodyElementNameList.Add(elementName);
            }
            catch (Exception)
            { 
            
            }
        }

        /// <summary>
        /// Loads the domain's stored names by passing each non-null row through the BodyElementName
        /// setter, so they are appended in row order and the last row becomes the current name. For
        /// rows "a" then "b" on an empty cache, the list ends as ["a","b"] and BodyElementName
        /// returns "b". Each setter call queries the table again but finds the row, so nothing is
        /// inserted. Errors are swallowed, keeping whatever was cached before the failure.
        /// </summary>
        public void InitHtmlElements()
        {
            try
            {
                if (domain == null || domain == "null")
                    return;

                var adapter = new TalmeNex.DataSetSqlLiteTableAdapters.ElementsInfoTableAdapter();
                var data = adapter.GetDataByDomain(domain);
                foreach (DataSetSqlLite.ElementsInfoRow row in data)
                {
                    if (row.bodyElementName != null)
                        this.BodyElementName = row.bodyElementName;
                }
            }
            catch (Exception)
            {
 
            }
        }


        /// <summary>
        /// Restores starting values without touching initilized or context; forceFullInit is
        /// cleared and toolBarStatus becomes Unknown.
        /// </summary>
        public void Reset()
        {
            publish = false;
            dontActivate = true;
            marked = false;
            titleName = null;
            commentName = null;
            nameName = null;
            bodyElementNameList.Clear();
            currentBlogId = -1;
            currentCategoryId = -1;
            scriptsIncluded = false;
            tags = null;
            saveTags = false;
            noWarningOnPublish = false;
            saveNoWarningOnPublish = false;
            toolBarStatus = ToolBarStatus.Unknown;
            promptCounter = 3;
            defaultTags = null;
            lastUrl = "null";
            domain = "null";
            forceFullInit = false;
        }

        /// <summary>
        /// Writes the prompt counter, the warning flag and the toolbar status to the sitesInfo row
        /// for domain, then saves the shared tag collection. The flag is inverted on the way out: a
        /// true WarningOnPublish is stored as 0 and false as 1. The status is stored as its enum
        /// number, so reordering ToolBarStatus members changes what is saved. A failure at any step
        /// skips the later ones and is swallowed.
        /// </summary>
        public void UpdateParamsToDB()
        {
            try
            {
                var adapter = new TalmeNex.DataSetSqlLiteTableAdapters.sitesInfoTableAdapter();
                adapter.UpdatePromptCounter(promptCounter, domain);
                adapter.UpdateShowWarning((WarningOnPublish)?0:1, domain);
                adapter.UpdateToolBarStatus((int)toolBarStatus, domain);

               TagsCollection.Instance.SaveCollection();
            }
            catch
            { 

            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the most recently added name, or null when none is cached. Setting a name
        /// already in the list does not move it: with ["a","b"], assigning "a" leaves the getter
        /// returning "b".
        /// </summary>
        public string BodyElementName
        {
            get
            {
                if (bodyElementNameList == null || bodyElementNameList.Count == 0)
                    return null;
                else
                    return bodyElementNameList[bodyElementNameList.Count - 1];
            }

            set
            {
                    AddBodyElementName(value);
            }
        }

        public string DefaultTags
        {
            get { return defaultTags; }
            set { defaultTags = value; }
        }

        public bool Initilized
        {
            get { return initilized; }
            set { initilized = value; }
        }

        public bool ForceFullInit
        {
            get { return forceFullInit; }
            set { forceFullInit = value; }
        }

        public bool SaveNoWarningOnPublish
        {
            get { return saveNoWarningOnPublish; }
            set { saveNoWarningOnPublish = value; }
        }

        public bool SaveTags
        {
            get { return saveTags; }
            set { saveTags = value; }
        }

        public bool Publish
        {
            get { return publish; }
            set { publish = value; }
        }

        /// <summary>
        /// Backed by the noWarningOnPublish field, which UpdateParamsToDB stores inverted.
        /// </summary>
        public bool WarningOnPublish
        {
            get { return noWarningOnPublish; }
            set { noWarningOnPublish = value; }
        }

        public ToolBarStatus ToolBarStatus
        {
            get { return toolBarStatus; }
            set { toolBarStatus = value; }
        }

        public string Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public int PromptCounter
        {
            get { return promptCounter; }
            set { promptCounter = value; }
        }

        public string TitleName
        {
            get { return titleName; }
            set { titleName = value; }
	    }
        
        public string CommentName
        {
            get { return commentName; }
            set { commentName = value; }
	    }
        
        public string NameName
        {
            get { return nameName; }
            set { nameName = value; }
	    }

        public string LastUrl
        {
            get { return lastUrl; }
            set { lastUrl = value; }
        }

        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        public bool Marked
        {
            get { return marked; }
            set { marked = value; }
        }

        public bool DontActivate
        {
            get { return dontActivate; }
            set { dontActivate = value; }
        }
        
        public bool ScriptsIncluded
        {
            get { return scriptsIncluded; }
            set { scriptsIncluded = value; }
        }

        public int CurrentBlogId
        {
            get { return currentBlogId; }
            set { currentBlogId = value; }
        }

        public int CurrentCategoryId
        {
            get { return currentCategoryId; }
            set { currentCategoryId = value; }
        }
        #endregion

        /// <summary>
        /// Stores save as 1 or 0 in the sitesInfo row for domain. Unlike UpdateParamsToDB there is
        /// no try block, so adapter errors reach the caller. The domain grid is refreshed only when
        /// save is true.
        /// </summary>
        public void UpdateSaveTagsToDB(bool save)
        {
            int saveInt = 0;
            if (save)
                saveInt = 1;

            var adapter = new TalmeNex.DataSetSqlLiteTableAdapters.sitesInfoTableAdapter();
            adapter.UpdateSaveTags(saveInt, domain);
            if (save)
                Main.domainGrid.UpdateView();
        }
    }
}
