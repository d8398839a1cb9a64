namespace TalmeNex.GUI
{
    partial class Signature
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
            this.signaturePrefixLable = new System.Windows.Forms.Label();
            this.prefixTextBox = new System.Windows.Forms.TextBox();
            this.signatureLable = new System.Windows.Forms.Label();
            this.previewTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // signaturePrefixLable
            // 
            this.signaturePrefixLable.AutoSize = true;
            this.signaturePrefixLable.Location = new System.Drawing.Point(17, 22);
            this.signaturePrefixLable.Name = "signaturePrefixLable";
            this.signaturePrefixLable.Size = new System.Drawing.Size(83, 13);
            this.signaturePrefixLable.TabIndex = 0;
            this.signaturePrefixLable.Text = "Signature Prefix";
            // 
            // prefixTextBox
            // 
            this.prefixTextBox.Location = new System.Drawing.Point(125, 19);
            this.prefixTextBox.Name = "prefixTextBox";
            this.prefixTextBox.Size = new System.Drawing.Size(250, 20);
            this.prefixTextBox.TabIndex = 1;
            this.prefixTextBox.TextChanged += new System.EventHandler(this.prefixTextBox_TextChanged);
            // 
            // signatureLable
            // 
            this.signatureLable.AutoSize = true;
            this.signatureLable.Location = new System.Drawing.Point(17, 54);
            this.signatureLable.Name = "signatureLable";
            this.signatureLable.Size = new System.Drawing.Size(52, 13);
            this.signatureLable.TabIndex = 2;
            this.signatureLable.Text = "Signature";
            // 
            // previewTextBox
            // 
            this.previewTextBox.Location = new System.Drawing.Point(125, 51);
            this.previewTextBox.Name = "previewTextBox";
            this.previewTextBox.ReadOnly = true;
            this.previewTextBox.Size = new System.Drawing.Size(250, 20);
            this.previewTextBox.TabIndex = 3;
            this.previewTextBox.TabStop = false;
            // 
            // Signature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.previewTextBox);
            this.Controls.Add(this.signatureLable);
            this.Controls.Add(this.prefixTextBox);
            this.Controls.Add(this.signaturePrefixLable);
            this.Name = "Signature";
            this.Size = new System.Drawing.Size(560, 321);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label signaturePrefixLable;
        private System.Windows.Forms.TextBox prefixTextBox;
        private System.Windows.Forms.Label signatureLable;
        private System.Windows.Forms.TextBox previewTextBox;
    }
}
