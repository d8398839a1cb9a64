namespace TalmeNex.GUI
{
    partial class PublishedContent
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
            this.contentGridView = new System.Windows.Forms.DataGridView();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.urlColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bodyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.contentGridView)).BeginInit();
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
            // contentGridView
            // 
            this.contentGridView.AllowUserToAddRows = false;
            this.contentGridView.AllowUserToDeleteRows = false;
            this.contentGridView.AutoGenerateColumns = false;
            this.contentGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.contentGridView.BackgroundColor = System.Drawing.Color.White;
            this.contentGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeColumn,
            this.urlColumn,
            this.titleColumn,
            this.bodyColumn,
            this.tagsColumn,
            this.statusColumn});
            this.contentGridView.Location = new System.Drawing.Point(8, 36);
            this.contentGridView.MultiSelect = false;
            this.contentGridView.Name = "contentGridView";
            this.contentGridView.ReadOnly = true;
            this.contentGridView.RowHeadersVisible = false;
            this.contentGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.contentGridView.Size = new System.Drawing.Size(544, 246);
            this.contentGridView.TabIndex = 2;
            // 
            // timeColumn
            // 
            this.timeColumn.DataPropertyName = "Time";
            this.timeColumn.HeaderText = "Time";
            this.timeColumn.Name = "timeColumn";
            this.timeColumn.ReadOnly = true;
            this.timeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.timeColumn.Width = 110;
            // 
            // urlColumn
            // 
            this.urlColumn.DataPropertyName = "URL";
            this.urlColumn.HeaderText = "URL";
            this.urlColumn.Name = "urlColumn";
            this.urlColumn.ReadOnly = true;
            this.urlColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // titleColumn
            // 
            this.titleColumn.DataPropertyName = "Title";
            this.titleColumn.HeaderText = "Title";
            this.titleColumn.Name = "titleColumn";
            this.titleColumn.ReadOnly = true;
            this.titleColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // bodyColumn
            // 
            this.bodyColumn.DataPropertyName = "Body";
            this.bodyColumn.HeaderText = "Body";
            this.bodyColumn.Name = "bodyColumn";
            this.bodyColumn.ReadOnly = true;
            this.bodyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tagsColumn
            // 
            this.tagsColumn.DataPropertyName = "Tags";
            this.tagsColumn.HeaderText = "Tags";
            this.tagsColumn.Name = "tagsColumn";
            this.tagsColumn.ReadOnly = true;
            this.tagsColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.tagsColumn.Width = 70;
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = "Status";
            this.statusColumn.HeaderText = "Status";
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.ReadOnly = true;
            this.statusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.statusColumn.Width = 60;
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editButton.Location = new System.Drawing.Point(386, 290);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(80, 23);
            this.editButton.TabIndex = 3;
            this.editButton.Text = "Edit";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.Location = new System.Drawing.Point(472, 290);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(80, 23);
            this.removeButton.TabIndex = 4;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // PublishedContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.contentGridView);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.searchLable);
            this.Name = "PublishedContent";
            this.Size = new System.Drawing.Size(560, 321);
            ((System.ComponentModel.ISupportInitialize)(this.contentGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label searchLable;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.DataGridView contentGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn urlColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bodyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button removeButton;
    }
}
