/*
 * Keeps a sortable in-memory list of publishing domains, each with its default tags and a status
 * text, loaded from the sitesInfo table when the single instance is first requested. Add writes a
 * new site row and its tags to the database before adding the domain to the list. Remove deletes
 * the site row and then the list entry. Data applies an optional substring filter to the domain or
 * its saved tags. The table adapters are static fields set by the constructor, so SitesAdapter and
 * TagsAdapter return null until Instance has been read once.
 */
using TalmeNex.DataSetSqlLiteTableAdapters;
using TalmeNex.UserControls;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalmeNex.DataObjects
{
    /// <summary>
    /// This class only will present for less amount of changes in original code.
    /// It represents the data for domains publishing in contend control.
    /// </summary>
    class DomainControlData
    {
        private SortableBindingList<DomainData> domainData;
        private static DomainControlData instance;
        private static sitesInfoTableAdapter sitesAdp;
        private static TagsTableAdapter tagsAdp;
        private string filter;

        private DomainControlData()
        {
            domainData = new SortableBindingList<DomainData>();
            sitesAdp = new sitesInfoTableAdapter();
            tagsAdp = new TagsTableAdapter();
            InitData();
            // The filter is cleared after loading; InitData does not read it.
            filter = null;
        }

        public static DomainControlData Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DomainControlData();
                }
                return instance;
            }
        }

        public static sitesInfoTableAdapter SitesAdapter
        {
            get { return sitesAdp; }
        }

        public string Filter
        {
            get
            {
                return filter;
            }
            set
            {
                filter = value;
            }
        }

        public static TagsTableAdapter TagsAdapter
        {
            get { return tagsAdp; }
        }

        public SortableBindingList<DomainData> Data
        {
            get
            {
                if (filter == null || filter.Length == 0)
                {
                    return domainData;
                }
                                
                return GetFilteredData();
            }
        }

        private SortableBindingList<DomainData> GetFilteredData()
        {
            if (filter == null || filter.Length == 0)
            {
                // Returns null for an empty filter, but Data checks the filter first and so never
                // reaches this branch.
                return null;
            }

            SortableBindingList<DomainData> result = new SortableBindingList<DomainData>();
            foreach (DomainData unit in domainData)
            {

                // Case-sensitive substring match. For example, the filter "shop" keeps
                // "myshop.com" but not "MyShop.com".
                if (unit.Domain.Contains(filter) || (unit.SavedTags != null && unit.SavedTags.Contains(filter)))
                {
                    result.Add(unit);
                }

            }

            return result;
        }

        private string GetStatusFromDecimal(decimal status)
        {
            // The decimal status is truncated to an int and used as an index into
            // Main.publishStatusArr. An index outside the array throws, and InitData then skips
            // that row.
            return Main.publishStatusArr[(int)status];
        }

        private void InitData()
        {
            domainData.Clear();
            DataSetSqlLite.sitesInfoDataTable table = sitesAdp.GetData();
            foreach (DataSetSqlLite.sitesInfoRow row in table)
            {
                try
                {


                    if (row.IssiteUrlNull()) // just in case DB format was broken and this domain should be skipped.
                        continue;

                    // Tags are read from the database for each domain through TagsControl. An
                    // exception on any row drops only that row.
                    domainData.Add(new DomainData (row.siteUrl, TagsControl.GetDefaultTagsFromDB(row.siteUrl), GetStatusFromDecimal(row.siteToolBarStatus)));
                }
                catch (Exception) { /* skip wrong value */ } 
            }
        }

        private DomainData Find(string domain)
        {
            foreach (DomainData item in domainData)
            {
                if (item.Domain == domain)
                {
                    return item;
                }
            }

            return null;
        }

        private bool Exist(string domain)
        {
            foreach (DomainData item in domainData)
            {
                if (item.Domain == domain)
                {
                    return true;
                }
            }

            return false;
        }

        public void Add(string domain, decimal status, string tags)
        {
            try
            {
                // A domain that is already in the list is ignored, with no database write.
                if (Exist(domain))
                {
                    return;
                }

                // Only status and domain change between calls; the other columns are written with
                // fixed values.
                sitesAdp.Insert(0, -1, -1, null, null, 3, 1, status, domain, null);
                // Any exception in these steps is swallowed, so callers get no signal that the add
                // failed.
                TagsControl.SaveDefaultToDB(domain, tags);
                domainData.Add(new DomainData(domain, tags, GetStatusFromDecimal(status)));
            }
            catch (Exception) { }
        }

        public void Remove(string domain)
        {
            DomainData data = Find(domain);
            if (data == null)
            {
                return;
            }
            // Deletion is by domain text. An unknown domain returns above, before any database
            // call.
            sitesAdp.RemoveDomain(domain);
            domainData.Remove(data);
        }
    }
}
