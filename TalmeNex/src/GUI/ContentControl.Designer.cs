namespace TalmeNex.GUI
{
    partial class ContentControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.searchLable = new System.Windows.Forms.Label();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.domainGridView = new System.Windows.Forms.DataGridView();
            this.domainColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.savedTagsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.publishStatusColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.removeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.domainGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // searchLable
            // 
            this.searchLable.AutoSize = true;
            this.searchLable.Location = new System.Drawing.Point(8, 11);
            this.searchLable.Name = "searchLable";
            this.searchLable.Size = new System.Drawing.Size(41, 13);
            this.searchLable.TabIndex = 0;
            this.searchLable.Text = "Search";
            // 
            // searchTextBox
            // 
            this.searchTextBox.Location = new System.Drawing.Point(110, 8);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(200, 20);
            this.searchTextBox.TabIndex = 1;
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            // 
            // domainGridView
            // 
            this.domainGridView.AllowUserToAddRows = false;
            this.domainGridView.AllowUserToDeleteRows = false;
            this.domainGridView.AutoGenerateColumns = false;
            this.domainGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.domainGridView.BackgroundColor = System.Drawing.Color.White;
            this.domainGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.domainColumn,
            this.savedTagsColumn,
            this.publishStatusColumn});
            this.domainGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.domainGridView.Location = new System.Drawing.Point(8, 36);
            this.domainGridView.MultiSelect = false;
            this.domainGridView.Name = "domainGridView";
            this.domainGridView.RowHeadersVisible = false;
            this.domainGridView.Size = new System.Drawing.Size(544, 246);
            this.domainGridView.TabIndex = 2;
            this.domainGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.domainGridView_CurrentCellDirtyStateChanged);
            this.domainGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.domainGridView_DataError);
            this.domainGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.domainGridView_EditingControlShowing);
            this.domainGridView.Leave += new System.EventHandler(this.domainGridView_Leave);
            // 
            // domainColumn
            // 
            this.domainColumn.DataPropertyName = "Domain";
            this.domainColumn.HeaderText = "Domain";
            this.domainColumn.Name = "domainColumn";
            this.domainColumn.ReadOnly = true;
            this.domainColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.domainColumn.Width = 200;
            // 
            // savedTagsColumn
            // 
            this.savedTagsColumn.DataPropertyName = "SavedTags";
            this.savedTagsColumn.HeaderText = "Saved Tags";
            this.savedTagsColumn.Name = "savedTagsColumn";
            this.savedTagsColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.savedTagsColumn.Width = 200;
            // 
            // publishStatusColumn
            // 
            this.publishStatusColumn.DataPropertyName = "PublishStatus";
            this.publishStatusColumn.HeaderText = "Publish Status";
            this.publishStatusColumn.Name = "publishStatusColumn";
            this.publishStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.publishStatusColumn.Width = 120;
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.Location = new System.Drawing.Point(472, 290);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(80, 23);
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // ContentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.domainGridView);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.searchLable);
            this.Name = "ContentControl";
            this.Size = new System.Drawing.Size(560, 321);
            ((System.ComponentModel.ISupportInitialize)(this.domainGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label searchLable;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.DataGridView domainGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn domainColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn savedTagsColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn publishStatusColumn;
        private System.Windows.Forms.Button removeButton;
    }
}
