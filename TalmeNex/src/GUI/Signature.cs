using System;
using System.Windows.Forms;

namespace TalmeNex.GUI
{
    /// <summary>
    /// The Signature panel: the signature prefix (param "signature") and the signature it makes
    /// with the signed-in user.
    /// </summary>
    public partial class Signature : UserControl
    {
        private DataSetSqlLiteTableAdapters.ParamsTableAdapter paramsAdapter;
        private string userName;
        private bool loading;

        public Signature()
        {
            InitializeComponent();
            signaturePrefixLable.Text = LocalsCache.Instance.GetLocalString("SignaturePrefixLable");
            signatureLable.Text = LocalsCache.Instance.GetLocalString("SignatureControlLable");
            userName = "";

            paramsAdapter = new DataSetSqlLiteTableAdapters.ParamsTableAdapter();
            loading = true;
            prefixTextBox.Text = paramsAdapter.GetParamValue("signature") as string;
            loading = false;
            UpdatePreview();
        }

        public void SetUser(string userName)
        {
            this.userName = userName == null ? "" : userName;
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            previewTextBox.Text = (prefixTextBox.Text + " " + userName).Trim();
        }

        private void prefixTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdatePreview();
            if (loading)
                return;
            paramsAdapter.UpdateParam(prefixTextBox.Text, "signature");
        }
    }
}
