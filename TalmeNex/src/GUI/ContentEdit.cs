using System;
using System.Windows.Forms;
using TalmeNex.DataObjects;

namespace TalmeNex.GUI
{
    /// <summary>
    /// Edits the title, body and tags of one logged content item.
    /// </summary>
    public partial class ContentEdit : Form
    {
        private int id;

        public ContentEdit(int id)
        {
            InitializeComponent();
            this.id = id;

            Text = LocalsCache.Instance.GetLocalString("EditContentLable");
            titleLable.Text = LocalsCache.Instance.GetLocalString("TitleLable");
            bodyLable.Text = LocalsCache.Instance.GetLocalString("BodyLable");
            tagsLable.Text = LocalsCache.Instance.GetLocalString("TagsLable");

            ContentData data = ContentControlData.Instance.Find(id);
            // An unknown id leaves the fields empty, and Save still sends that id to
            // UpdateContent.
            if (data == null)
                return;
            titleTextBox.Text = data.Title;
            bodyTextBox.Text = data.Body;
            tagsTextBox.Text = data.Tags;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            ContentControlData.Instance.UpdateContent(id, titleTextBox.Text, bodyTextBox.Text, tagsTextBox.Text);
            Main.UpdatePublishedView(false);
            // On a modal dialog, setting DialogResult already closes the form; Close also covers a
            // form shown without ShowDialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
