using System;
using System.Windows.Forms;
using TalmeNex.DataObjects;

namespace TalmeNex.GUI
{
    /// <summary>
    /// The Content panel: the logged content, searchable, sortable by column, with Edit and Remove.
    /// </summary>
    public partial class PublishedContent : UserControl
    {
        public PublishedContent()
        {
            InitializeComponent();
            InitLables();
            UpdateView();
        }

        private void InitLables()
        {
            searchLable.Text = LocalsCache.Instance.GetLocalString("SearchLable");
            editButton.Text = LocalsCache.Instance.GetLocalString("EditContentLable");
            removeButton.Text = LocalsCache.Instance.GetLocalString("RemoveContentLable");
            timeColumn.HeaderText = LocalsCache.Instance.GetLocalString("TimeLable");
            urlColumn.HeaderText = LocalsCache.Instance.GetLocalString("UrlLable");
            titleColumn.HeaderText = LocalsCache.Instance.GetLocalString("TitleLable");
            bodyColumn.HeaderText = LocalsCache.Instance.GetLocalString("BodyLable");
            tagsColumn.HeaderText = LocalsCache.Instance.GetLocalString("TagsLable");
        }

        /// <summary>
        /// Binds the grid again to the current (possibly filtered) content list.
        /// </summary>
        public void UpdateView()
        {
            contentGridView.DataSource = null;
            contentGridView.DataSource = ContentControlData.Instance.Data;
        }

        private ContentData SelectedContent()
        {
            if (contentGridView.CurrentRow == null)
                return null;
            return contentGridView.CurrentRow.DataBoundItem as ContentData;
        }

        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            ContentControlData.Instance.Filter = searchTextBox.Text;
            UpdateView();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            ContentData data = SelectedContent();
            if (data == null)
                return;

            ContentEdit editForm = new ContentEdit(data.ID);
            editForm.ShowDialog();
            UpdateView();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            ContentData data = SelectedContent();
            if (data == null)
                return;

            ContentControlData.Instance.Remove(data.ID);
            UpdateView();
        }
    }
}
