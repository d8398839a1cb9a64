using System;
using System.Windows.Forms;
using TalmeNex.DataObjects;

namespace TalmeNex.GUI
{
    /// <summary>
    /// The Domains panel: each site's saved tags and publish status. Edits are written through
    /// the bound DomainData setters.
    /// </summary>
    public partial class ContentControl : UserControl
    {
        public ContentControl()
        {
            InitializeComponent();
            InitLables();
            InitStatusItems();
            UpdateView();
        }

        private void InitLables()
        {
            searchLable.Text = LocalsCache.Instance.GetLocalString("SearchLable");
            removeButton.Text = LocalsCache.Instance.GetLocalString("RemoveDomainLable");
            domainColumn.HeaderText = LocalsCache.Instance.GetLocalString("DomainLable");
            savedTagsColumn.HeaderText = LocalsCache.Instance.GetLocalString("SavedTagsLable");
            publishStatusColumn.HeaderText = LocalsCache.Instance.GetLocalString("PublishStatusLable");
        }

        private void InitStatusItems()
        {
            if (Main.publishStatusArr == null)
                return;
            for (int i = 0; i < 4; i++)
            {
                publishStatusColumn.Items.Add(Main.publishStatusArr[i]);
            }
        }

        /// <summary>
        /// Binds the grid again to the current (possibly filtered) domain list.
        /// </summary>
        public void UpdateView()
        {
            LeaveCurrentCell();
            domainGridView.DataSource = null;
            domainGridView.DataSource = DomainControlData.Instance.Data;
        }

        /// <summary>
        /// Commits any edit and clears the current cell before rows go away, so the grid does not
        /// open an editor on another row and write its text into that domain.
        /// </summary>
        private void LeaveCurrentCell()
        {
            domainGridView.EndEdit();
            domainGridView.CurrentCell = null;
        }

        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            DomainControlData.Instance.Filter = searchTextBox.Text;
            UpdateView();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (domainGridView.CurrentRow == null)
                return;
            DomainData data = domainGridView.CurrentRow.DataBoundItem as DomainData;
            if (data == null)
                return;

            LeaveCurrentCell();
            DomainControlData.Instance.Remove(data.Domain);
            UpdateView();
        }

        private void domainGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A status picked in the combo box is written at once, not when the cell is left.
            if (domainGridView.IsCurrentCellDirty && domainGridView.CurrentCell is DataGridViewComboBoxCell)
            {
                domainGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void domainGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combo = e.Control as ComboBox;
            if (combo == null)
                return;
            combo.SelectedIndexChanged -= statusCombo_SelectedIndexChanged;
            combo.SelectedIndexChanged += statusCombo_SelectedIndexChanged;
        }

        private void statusCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono's combo editing control does not mark the cell dirty, so the pick is committed here.
            if (domainGridView.EditingControl != sender || !(domainGridView.CurrentCell is DataGridViewComboBoxCell))
                return;
            domainGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void domainGridView_Leave(object sender, EventArgs e)
        {
            domainGridView.EndEdit();
        }

        private void domainGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A stored status that is not in the list is shown as is.
            e.ThrowException = false;
        }
    }
}
