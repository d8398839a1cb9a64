using TalmeNex.DataSetSqlLiteTableAdapters;

namespace TalmeNex.UserControls
{
    /// <summary>
    /// The default tags saved for each domain, kept in the Tags table.
    /// </summary>
    class TagsControl
    {
        public static string GetDefaultTagsFromDB(string domain)
        {
            return (string)new TagsTableAdapter().GetTagsByDomain(domain);
        }

        public static void SaveDefaultToDB(string domain, string tags)
        {
            TagsTableAdapter adapter = new TagsTableAdapter();
            if (adapter.UpdateTags(tags, domain) == 0)
            {
                adapter.Insert(domain, tags);
            }
        }
    }
}
