using System;
using System.Windows.Forms;
using TalmeNex.UserControls;

namespace TalmeNex.DataObjects
{
    /// <summary>
    /// One site's saved tags and publish status. The setters write changes through to the database
    /// and sort by domain.
    /// </summary>
    class DomainData : IComparable<DomainData>
    {
        private string domain;

        private string savedTags;

        private string publishStatus;

        public DomainData(string domain, string savedTags, string publishStatus)
        {
            this.domain = domain;
            this.savedTags = savedTags;
            this.publishStatus = publishStatus;
        }

        public string Domain
        {
            get { return domain; }
        }

        public string SavedTags
        {
            get { return savedTags; }
            set 
            {
                // Equal values skip the database write.
                if (savedTags == value) return;
                savedTags = value;
                UpdateIntoDB("SavedTags", savedTags);
            }
        }

        public string PublishStatus
        {
            get { return publishStatus; }
            set
            {
                if (publishStatus == value) return;
                publishStatus = value;
                UpdateIntoDB("PublishStatus", publishStatus);
            }
        }

        /// <summary>
        /// Maps a status label to its index in Main.publishStatusArr, or -1 when absent.
        /// </summary>
        private decimal GetStatusFromString(string status)
        {
            for (int i = 0; i < Main.publishStatusArr.Length; i++)
            {
                if (Main.publishStatusArr[i] == status)
                {
                    return i;
                }
            }
            return -1;
        }

        private void UpdateIntoDB(string param, string value)
        {
            switch (param)
            {
                case ("SavedTags"):
                    // With no adapter the value stays in memory only and is never written.
                    if (DomainControlData.TagsAdapter == null) return;
                    TagsControl.SaveDefaultToDB(domain, value);
                    break;
                case ("PublishStatus"):
                    if (DomainControlData.SitesAdapter == null) return;
                    decimal statusIndex = GetStatusFromString(value);
                    // An unknown status is kept in memory but not stored.
                    if (statusIndex == -1) return;
                    DomainControlData.SitesAdapter.UpdateToolBarStatus(statusIndex , domain);
                    break;
            }
        }


        public int CompareTo(DomainData other)
        {
            // Ordinal-by-culture string order; a null domain throws here.
            return domain.CompareTo(other.domain);
        }
    }
}
