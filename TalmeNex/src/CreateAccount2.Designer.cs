namespace TalmeNex
{
    partial class CreateAccount2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateAccount2));
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.emailLable = new System.Windows.Forms.Label();
            this.emailWarningLable = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.signButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.captchaLable = new System.Windows.Forms.Label();
            this.captchaTextBox = new System.Windows.Forms.TextBox();
            this.newCaptchaButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.sendNewCheckBox = new System.Windows.Forms.CheckBox();
            this.autoSignInCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.acceptMsgCheckBox = new System.Windows.Forms.CheckBox();
            this.captchaWebBrowser = new System.Windows.Forms.WebBrowser();
            this.eulaCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(125, 19);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(224, 20);
            this.emailTextBox.TabIndex = 0;
            // 
            // emailLable
            // 
            this.emailLable.AutoSize = true;
            this.emailLable.Location = new System.Drawing.Point(80, 22);
            this.emailLable.Name = "emailLable";
            this.emailLable.Size = new System.Drawing.Size(32, 13);
            this.emailLable.TabIndex = 1;
            this.emailLable.Text = "Email";
            // 
            // emailWarningLable
            // 
            this.emailWarningLable.AutoSize = true;
            this.emailWarningLable.Location = new System.Drawing.Point(122, 42);
            this.emailWarningLable.Name = "emailWarningLable";
            this.emailWarningLable.Size = new System.Drawing.Size(301, 13);
            this.emailWarningLable.TabIndex = 2;
            this.emailWarningLable.Text = "A valid Email address is the only way to retrieve lost passwords";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(365, 250);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(85, 21);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // signButton
            // 
            this.signButton.Location = new System.Drawing.Point(266, 250);
            this.signButton.Name = "signButton";
            this.signButton.Size = new System.Drawing.Size(98, 21);
            this.signButton.TabIndex = 14;
            this.signButton.Text = "Create Account";
            this.signButton.UseVisualStyleBackColor = true;
            this.signButton.Click += new System.EventHandler(this.signButton_Click);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(13, 250);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(85, 21);
            this.backButton.TabIndex = 15;
            this.backButton.Text = "< Back";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // captchaLable
            // 
            this.captchaLable.AutoSize = true;
            this.captchaLable.Location = new System.Drawing.Point(37, 193);
            this.captchaLable.Name = "captchaLable";
            this.captchaLable.Size = new System.Drawing.Size(80, 13);
            this.captchaLable.TabIndex = 16;
            this.captchaLable.Text = "Type in the text";
            // 
            // captchaTextBox
            // 
            this.captchaTextBox.Location = new System.Drawing.Point(125, 190);
            this.captchaTextBox.Name = "captchaTextBox";
            this.captchaTextBox.Size = new System.Drawing.Size(194, 20);
            this.captchaTextBox.TabIndex = 18;
            // 
            // newCaptchaButton
            // 
            this.newCaptchaButton.Location = new System.Drawing.Point(243, 150);
            this.newCaptchaButton.Name = "newCaptchaButton";
            this.newCaptchaButton.Size = new System.Drawing.Size(76, 23);
            this.newCaptchaButton.TabIndex = 19;
            this.newCaptchaButton.Text = "New image";
            this.newCaptchaButton.UseVisualStyleBackColor = true;
            this.newCaptchaButton.Click += new System.EventHandler(this.newCaptchaButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(27, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 18);
            this.label3.TabIndex = 20;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(70, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 18);
            this.label4.TabIndex = 21;
            this.label4.Text = "*";
            // 
            // sendNewCheckBox
            // 
            this.sendNewCheckBox.AutoSize = true;
            this.sendNewCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendNewCheckBox.Location = new System.Drawing.Point(125, 68);
            this.sendNewCheckBox.Name = "sendNewCheckBox";
            this.sendNewCheckBox.Size = new System.Drawing.Size(178, 17);
            this.sendNewCheckBox.TabIndex = 22;
            this.sendNewCheckBox.Text = "Yes, send me ellarel news";
            this.sendNewCheckBox.UseVisualStyleBackColor = true;
            this.sendNewCheckBox.CheckedChanged += new System.EventHandler(this.sendNewCheckBox_CheckedChanged);
            // 
            // autoSignInCheckBox
            // 
            this.autoSignInCheckBox.AutoSize = true;
            this.autoSignInCheckBox.Location = new System.Drawing.Point(83, 117);
            this.autoSignInCheckBox.Name = "autoSignInCheckBox";
            this.autoSignInCheckBox.Size = new System.Drawing.Size(175, 17);
            this.autoSignInCheckBox.TabIndex = 23;
            this.autoSignInCheckBox.Text = "Sign in when ellarel starts";
            this.autoSignInCheckBox.UseVisualStyleBackColor = true;
            this.autoSignInCheckBox.CheckedChanged += new System.EventHandler(this.autoSignInCheckBox_CheckedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(436, 190);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(19, 19);
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // acceptMsgCheckBox
            // 
            this.acceptMsgCheckBox.AutoSize = true;
            this.acceptMsgCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acceptMsgCheckBox.Location = new System.Drawing.Point(125, 94);
            this.acceptMsgCheckBox.Name = "acceptMsgCheckBox";
            this.acceptMsgCheckBox.Size = new System.Drawing.Size(188, 17);
            this.acceptMsgCheckBox.TabIndex = 25;
            this.acceptMsgCheckBox.Text = "Allow others to send me messages";
            this.acceptMsgCheckBox.UseVisualStyleBackColor = true;
            this.acceptMsgCheckBox.CheckedChanged += new System.EventHandler(this.acceptMsgCheckBox_CheckedChanged);
            // 
            // captchaWebBrowser
            // 
            this.captchaWebBrowser.Location = new System.Drawing.Point(125, 140);
            this.captchaWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.captchaWebBrowser.Name = "captchaWebBrowser";
            this.captchaWebBrowser.ScriptErrorsSuppressed = true;
            this.captchaWebBrowser.ScrollBarsEnabled = false;
            this.captchaWebBrowser.Size = new System.Drawing.Size(108, 44);
            this.captchaWebBrowser.TabIndex = 17;
            this.captchaWebBrowser.Url = new System.Uri("http://www.ellarel.example/managment/register.php?action=captchaPage", System.UriKind.Absolute);
            // 
            // eulaCheckBox
            // 
            this.eulaCheckBox.AutoSize = true;
            this.eulaCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.eulaCheckBox.Location = new System.Drawing.Point(104, 216);
            this.eulaCheckBox.Name = "eulaCheckBox";
            this.eulaCheckBox.Size = new System.Drawing.Size(273, 43);
            this.eulaCheckBox.TabIndex = 26;
            this.eulaCheckBox.Text = "Yes, I have read and accepted the ellarel End\r\nUser Licenece Agreement, ellarel Privacy\r\nStatment and Terms of Service\r\n";
            this.eulaCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.eulaCheckBox.UseVisualStyleBackColor = true;
            // 
            // CreateAccount2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.eulaCheckBox);
            this.Controls.Add(this.acceptMsgCheckBox);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.autoSignInCheckBox);
            this.Controls.Add(this.sendNewCheckBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.newCaptchaButton);
            this.Controls.Add(this.captchaTextBox);
            this.Controls.Add(this.captchaWebBrowser);
            this.Controls.Add(this.captchaLable);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.signButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.emailWarningLable);
            this.Controls.Add(this.emailLable);
            this.Controls.Add(this.emailTextBox);
            this.Name = "CreateAccount2";
            this.Size = new System.Drawing.Size(464, 294);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.Label emailLable;
        private System.Windows.Forms.Label emailWarningLable;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button signButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Label captchaLable;
        private System.Windows.Forms.WebBrowser captchaWebBrowser;
        private System.Windows.Forms.TextBox captchaTextBox;
        private System.Windows.Forms.Button newCaptchaButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox sendNewCheckBox;
        private System.Windows.Forms.CheckBox autoSignInCheckBox;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox acceptMsgCheckBox;
        private System.Windows.Forms.CheckBox eulaCheckBox;
    }
}
