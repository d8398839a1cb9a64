using System;
using System.Windows.Forms;

namespace TalmeNex
{
    /// <summary>
    /// The sign-up wizard: page 1 (CreateAccount1) then page 2 (CreateAccount2) in one window.
    /// The pages keep what they collect in the public fields.
    /// </summary>
    public partial class CreateAccountForm : Form
    {
        public string userName;
        public string password;
        public string fullName;
        public bool acceptNews;
        public bool acceptMsg;
        public bool publicName;

        private CreateAccount2 page2;
        private int page;

        public CreateAccountForm()
        {
            InitializeComponent();
            page = 1;
        }

        /// <summary>
        /// Page 1 goes on to page 2; page 2 (after "User Created") ends the wizard.
        /// </summary>
        public void GoNext()
        {
            if (page == 1)
            {
                if (page2 == null)
                {
                    page2 = new CreateAccount2();
                    page2.Location = new System.Drawing.Point(0, 0);
                    page2.Name = "page2";
                    Controls.Add(page2);
                }
                page1.Hide();
                page2.Show();
                page = 2;
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        public void GoBack()
        {
            if (page != 2)
                return;
            page2.Hide();
            page1.ShowValues();
            page1.Show();
            page = 1;
        }
    }
}
