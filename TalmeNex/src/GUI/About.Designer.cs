namespace TalmeNex.GUI
{
    partial class About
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
            this.nameLable = new System.Windows.Forms.Label();
            this.versionLable = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // nameLable
            // 
            this.nameLable.AutoSize = true;
            this.nameLable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLable.Location = new System.Drawing.Point(17, 20);
            this.nameLable.Name = "nameLable";
            this.nameLable.Size = new System.Drawing.Size(145, 20);
            this.nameLable.TabIndex = 0;
            this.nameLable.Text = "ellarel publisher";
            // 
            // versionLable
            // 
            this.versionLable.AutoSize = true;
            this.versionLable.Location = new System.Drawing.Point(18, 50);
            this.versionLable.Name = "versionLable";
            this.versionLable.Size = new System.Drawing.Size(42, 13);
            this.versionLable.TabIndex = 1;
            this.versionLable.Text = "Version";
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.versionLable);
            this.Controls.Add(this.nameLable);
            this.Name = "About";
            this.Size = new System.Drawing.Size(560, 321);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label nameLable;
        private System.Windows.Forms.Label versionLable;
    }
}
