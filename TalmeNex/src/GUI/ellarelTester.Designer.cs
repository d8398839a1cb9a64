namespace TalmeNex.GUI
{
    partial class ellarelTester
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
            this.testLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // testLinkLabel
            // 
            this.testLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.testLinkLabel.AutoSize = true;
            this.testLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.testLinkLabel.Location = new System.Drawing.Point(10, 180);
            this.testLinkLabel.Name = "testLinkLabel";
            this.testLinkLabel.Size = new System.Drawing.Size(103, 13);
            this.testLinkLabel.TabIndex = 0;
            this.testLinkLabel.TabStop = true;
            this.testLinkLabel.Text = "Test ellarel now";
            this.testLinkLabel.Click += new System.EventHandler(this.OpenTest);
            // 
            // ellarelTester
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TalmeNex.Properties.Resources.tester_mask;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.testLinkLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ellarelTester";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ellarel publisher";
            this.TopMost = true;
            this.Click += new System.EventHandler(this.OpenTest);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ellarelTester_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel testLinkLabel;
    }
}
