using System;

namespace TalmeNex.DataObjects
{
    /// <summary>
    /// One stored page entry with its time, address, text, tags and status.
    /// </summary>
    class ContentData
    {
        public ContentData(int id, string time, string url, string title ,string body ,string tags, string status)
        {
            this.id = id;
            // DateTime.Parse uses the current culture and throws on null or bad text.
            this.time = DateTime.Parse(time);
            this.url = url;
            this.title = title;
            this.body = body;
            this.tags = tags;
            this.status = status;
        }

        /// <summary>
        /// A null filter matches everything. Otherwise it needs a case-sensitive substring in
        /// title, body, tags or URL, checked in that order.
        /// </summary>
        public bool MatchingFilter(string filter)
        {
            if (filter == null) return true;
            if (title != null && title.Contains(filter)) return true;
            if (body != null && body.Contains(filter)) return true;
            if (tags != null && tags.Contains(filter)) return true;
            if (url != null && url.Contains(filter)) return true;

            return false;
        }

        public int ID
        {
            get { return id; }
        }

        public DateTime Time
        {
            get { return time; }
        }

        public string URL
        {
            get { return url; }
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

        public string Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Leaves id at 0, so entries built this way all share ID 0.
        /// </summary>
        private ContentData(string time, string url, string title ,string body ,string tags, string status)
        {
            this.time = DateTime.Parse(time);
            this.url = url;
            this.title = title;
            this.body = body;
            this.tags = tags;
            this.status = status;
        }

        private DateTime time;
        private string url;
        private string title;
        private string body;
        private string tags;
        private string status;
        private int id;
    }
}
