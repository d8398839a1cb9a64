/*
 * Keeps an in-memory, sortable list of content records loaded once from the ContentElements table,
 * and sends adds, removes and content edits both to that list and to the database through one
 * table adapter. The single instance is created on first access to Instance, and its constructor
 * loads every row; later calls work on that list. Data returns the full list when no filter is
 * set. Otherwise it returns a new list of the items whose MatchingFilter accepts the filter text,
 * so adding to or removing from that new list does not change the stored list. UpdateStatus
 * changes only the in-memory item.
 */
using System;
using System.Collections.Generic;
using TalmeNex.Managers;

namespace TalmeNex.DataObjects
{
    /// <summary>
    /// This class only will present for less amount of changes in original code.
    /// It represents the data of content.
    /// </summary>
    class ContentControlData
    {

        /// <summary>
        /// Holds every loaded item. Init appends rows in the order the database returns them, while
        /// Add puts new items at the front.
        /// </summary>
        private SortableBindingList<ContentData> contentData;
        private static ContentControlData instance;
        private string filter;
        private DataSetSqlLiteTableAdapters.ContentElementsTableAdapter contentAdapter;

        private ContentControlData()
        {
            contentAdapter = new DataSetSqlLiteTableAdapters.ContentElementsTableAdapter();
            filter = null;
            contentData = new SortableBindingList<ContentData>();
            // Init must run after contentData is created, since it appends to that list.
            Init();
        }

        /// <summary>
        /// Linear scan by ID that returns the first match or null. Remove, UpdateContent and
        /// UpdateStatus treat null as an item that is not loaded and skip their in-memory work.
        /// </summary>
        public ContentData Find(int id)
        {
            foreach (ContentData item in contentData)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }

            return null;
        }

        private void Init()
        {
            DataSetSqlLite.ContentElementsDataTable data = contentAdapter.GetData();
            foreach (DataSetSqlLite.ContentElementsRow row in data.Rows)
            {
                // A null Time becomes the current local time as text, so every item has a time.
                // The other nullable columns stay null.
                string time = row.IsTimeNull() ? DateTime.Now.ToString() : row.Time;
                string url = row.IsUrlNull() ? null : row.Url;
                string title = row.IsTitleNull() ? null : row.Title;
                string body = row.IsBodyNull() ? null : row.Body;
                string tags = row.IsTagsNull() ? null : row.Tags;
                string status = row.IsStatusNull() ? null : row.Status;
                contentData.Add(new ContentData((int)row.id, time, url, title, body, tags, status));
            }
        }

        public SortableBindingList<ContentData> Data
        {
            get 
            {
                if (filter == null || filter.Length == 0)
                {
                    return contentData;
                }

                // Filtering is redone on every read and returns a fresh list each time.
                return GetFilteredData();
            }
        }

        private SortableBindingList<ContentData> GetFilteredData()
        {
            if (filter == null || filter.Length == 0)
            {
                return contentData;
            }

            SortableBindingList<ContentData> result = new SortableBindingList<ContentData>();
            foreach (ContentData unit in contentData)
            {
                if (unit.MatchingFilter(filter))
                {
                    result.Add(unit);
                }

            }

            return result;
        }

        public string Filter
        {
            get
            {
                return filter;
            }
            set
            {
                // Setting the filter rebuilds nothing; it only changes what the next Data read
                // returns.
                filter = value;
            }
        }

        public static ContentControlData Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ContentControlData();
                }
                return instance;
            }
        }

        public void Remove(int id)
        {
            ContentData data = Find(id);
            if (data == null)
            {
                return;
            }

            // The item leaves memory before its database row is deleted. An unknown id touches
            // neither.
            contentData.Remove(data);
            contentAdapter.DeleteContentUnit(id);
        }

        public int Add(string title, string body, string url, string intro, string tags, 
            string time, string dir, string pageTitle, string status, string name)
        {
            int res = -1;
            // intro, dir, pageTitle and name are stored only in the database. The in-memory item
            // keeps only time, url, title, body, tags and status.
            contentAdapter.InsertNoId(body, name, -1, status, title, url, intro, 
                tags, dir, time, pageTitle);
            
            // The new id is read back from the first row of GetLastID, so this call has to follow
            // the insert with no other insert in between.
            DataSetSqlLite.ContentElementsRow newRow = (DataSetSqlLite.ContentElementsRow)contentAdapter.GetLastID().Rows[0];
            if (newRow != null)
            {
                res = (int)newRow.id;
            }
            else
            {
                return res;
            }
            // Inserting at index 0 puts the new item ahead of the rows loaded by Init.
            contentData.Insert(0, new ContentData(res, time, url, title, body, tags, status));
            return res;
        }


        public void UpdateContent(int id, string title, string body, string tags)
        {
            // The database row is set to Updating before the in-memory item is looked up, so the
            // database is written even when the item is not loaded.
            contentAdapter.UpdateContent(body,
                    ContentUnit.ContentStatus.Updating.ToString(),
                    title,
                    tags,
                    id);
            ContentData data = Find(id);
            if (data == null)
            {
                return;
            }

            data.Status = ContentUnit.ContentStatus.Updating.ToString();
            data.Tags = tags;
            data.Title = title;
            data.Body = body;
        }

        public void UpdateStatus(int id, string status)
        {
            ContentData data = Find(id);
            if (data == null)
            {
                return; 
            }
            // Only the in-memory status changes; the stored database value is left as it was.
            data.Status = status;
        }
    }
}
