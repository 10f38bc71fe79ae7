/*
 * A feedback form that replaces its designer texts with strings from the language resource and
 * sends the typed sender, subject and body through EMail.SendMail to a fixed recipient address.
 * The send handler always shows the string that SendMail returns, then clears the inputs only when
 * EMail.IsSendOK is true, so the typed text is kept when a send is not confirmed. The wait cursor
 * is reset in a finally block, so it is restored even when SendMail throws.
 */
using System;
using System.Windows.Forms;

namespace ZalmeDor.SendMail
{
    public partial class FrmSendMail : Form
    {
        public FrmSendMail()
        {
            InitializeComponent();
            txtForm.Focus();
            // Runs after InitializeComponent, because the controls must exist before their texts
            // can be set; each translated string then replaces the designer's default text.
            LoadControlLanguage();
        }

        private void LoadControlLanguage()
        {
            // The title bar and the group box use the same "Zab_kom" key, so they always show the
            // same text.
            this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Zab_kom");
            btnSend.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnIsprati");
            btnCancel.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("btnIzlez");
            grpBoxMail.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Zab_kom");
            labelOpis.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("ZabeleskiOpis");
            lblZa.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Za");
            lblOd.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Od");
            lblNaslov.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Naslov");
            lblPoraka.Text = ZalmeDor.IServices.MultiLang.Lang.GetString("Poraka");
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    // IsSendOK is read only after this call and after the result message has been
                    // closed.
                    string result = EMail.SendMail("komentari_zabeleski@feedback.example", txtForm.Text, txtSubject.Text, txtBody.Text);
                    MessageBox.Show(result);
                    if (EMail.IsSendOK)
                    {
                        txtForm.Text = string.Empty;
                        txtSubject.Text = string.Empty;
                        txtBody.Text = string.Empty;
                        txtForm.Focus();
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are shown as a message and the inputs are left as typed.
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
