namespace TalmeNex.Managers
{
    public partial class ContentUnit
    {
        /// <summary>
        /// Values are stored in the database by name through ToString, so renaming a member changes
        /// what gets written.
        /// </summary>
        public enum ContentStatus
        {
            Updating = 0,
            Updated = 5,
            Removing = 10,
            UpdateError = 12,
            ServerOnly = 15,
            Invalid = 20,
            Unknown = 25,
        }
    }
}
