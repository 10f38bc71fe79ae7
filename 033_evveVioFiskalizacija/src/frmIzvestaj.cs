/*
 * Asks the user to confirm a zeroing report by typing the localized "Null" word in upper case.
 * Pressing Enter in the text box or clicking the zero button compares the trimmed input with that
 * word. On a match, CPecatiSoNuliranje prints the report and the form closes. Otherwise a warning
 * is shown. Escape in the text box or on the button closes the form without printing.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Controls;
using evveVio.Fiskalizacija;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
    public partial class frmIzvestaj : System.Windows.Forms.Form
    {
        #region Constructor and Dispose
        public frmIzvestaj()
        {
            InitializeComponent();
            txtNuliranje.Focus();
            Text = Lang.GetString("Fiscalizacija");
            groupBoxNuliranje.Text = Lang.GetString("Null");
            // The prompt shows the same word lowercased and then uppercased, and the uppercased
            // form is the exact text the checks expect.
            lblIzvestaj.Text = Lang.GetString("ReportTo") + " " + Lang.GetString("Null").ToLower() + ", " + Lang.GetString("type") + " " + Lang.GetString("Null").ToUpper();
            btnIzlez.Text = Lang.GetString("btnIzlez");
            btnNuliraj.Text = Lang.GetString("toNull");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Methods
        private void txtNuliranje_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Enter:
                    // The designer sets the text box to upper casing, so typed input is already
                    // upper case. Uppercasing the expected word makes the case-sensitive ==
                    // comparison match.
                    string stNuliranje = txtNuliranje.Text.Trim();
                    //Ako ja pomina proverkata, da pecati izvestaj so nuliranje.
                    if (stNuliranje == Lang.GetString("Null").ToUpper())
                        IzvestajSoNuliranje();
                    else
                        MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case (char)Keys.Escape:
                    Close();
                    break;
            }
        }

        private void btnNuliraj_Click(object sender, EventArgs e)
        {
            string stNuliranje = txtNuliranje.Text.Trim();
            //Ako ja pomina proverkata, da pecati izvestaj so nuliranje.
            if (stNuliranje == Lang.GetString("Null").ToUpper())
                IzvestajSoNuliranje();
            else
            {
                MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes back to the text box so the user can retype after dismissing the
                // warning.
                txtNuliranje.Focus();
            }
        }

        private void IzvestajSoNuliranje()
        {
            CPecatiSoNuliranje pecatenjeSoNuliranje = new CPecatiSoNuliranje();
            pecatenjeSoNuliranje.PecatiIzvestaj();
            // Close runs only after PecatiIzvestaj returns, so if printing throws, the form stays
            // open.
            Close();
        }

        private void btnNuliraj_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Escape:
                    Close();
                    break;
            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
