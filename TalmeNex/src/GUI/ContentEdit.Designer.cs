namespace TalmeNex.GUI
{
    partial class ContentEdit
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
            this.titleLable = new System.Windows.Forms.Label();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.bodyLable = new System.Windows.Forms.Label();
            this.bodyTextBox = new System.Windows.Forms.TextBox();
            this.tagsLable = new System.Windows.Forms.Label();
            this.tagsTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLable
            // 
            this.titleLable.AutoSize = true;
            this.titleLable.Location = new System.Drawing.Point(12, 15);
            this.titleLable.Name = "titleLable";
            this.titleLable.Size = new System.Drawing.Size(27, 13);
            this.titleLable.TabIndex = 0;
            this.titleLable.Text = "Title";
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(70, 12);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(330, 20);
            this.titleTextBox.TabIndex = 1;
            // 
            // bodyLable
            // 
            this.bodyLable.AutoSize = true;
            this.bodyLable.Location = new System.Drawing.Point(12, 41);
            this.bodyLable.Name = "bodyLable";
            this.bodyLable.Size = new System.Drawing.Size(31, 13);
            this.bodyLable.TabIndex = 2;
            this.bodyLable.Text = "Body";
            // 
            // bodyTextBox
            // 
            this.bodyTextBox.Location = new System.Drawing.Point(70, 38);
            this.bodyTextBox.Multiline = true;
            this.bodyTextBox.Name = "bodyTextBox";
            this.bodyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.bodyTextBox.Size = new System.Drawing.Size(330, 150);
            this.bodyTextBox.TabIndex = 3;
            // 
            // tagsLable
            // 
            this.tagsLable.AutoSize = true;
            this.tagsLable.Location = new System.Drawing.Point(12, 197);
            this.tagsLable.Name = "tagsLable";
            this.tagsLable.Size = new System.Drawing.Size(31, 13);
            this.tagsLable.TabIndex = 4;
            this.tagsLable.Text = "Tags";
            // 
            // tagsTextBox
            // 
            this.tagsTextBox.Location = new System.Drawing.Point(70, 194);
            this.tagsTextBox.Name = "tagsTextBox";
            this.tagsTextBox.Size = new System.Drawing.Size(330, 20);
            this.tagsTextBox.TabIndex = 5;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(234, 226);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 23);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(320, 226);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ContentEdit
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 261);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.tagsTextBox);
            this.Controls.Add(this.tagsLable);
            this.Controls.Add(this.bodyTextBox);
            this.Controls.Add(this.bodyLable);
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(this.titleLable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContentEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label titleLable;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.Label bodyLable;
        private System.Windows.Forms.TextBox bodyTextBox;
        private System.Windows.Forms.Label tagsLable;
        private System.Windows.Forms.TextBox tagsTextBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
