/*
 * Dialog that collects a new date and time for the fiscal printer. Pressing Enter in the date box
 * checks the date and moves on to the time box. Pressing Enter in the time box, or clicking Save,
 * runs PromeniDatumIVreme. That method parses both boxes, passes the values to a fresh
 * CPromenaDatumVreme, and closes the form. Parse failures show a localized warning and return
 * focus to the field that failed. Escape in either box, or the exit button, closes the form
 * without changing anything.
 */
using System;
using System.Text;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
    public partial class frmDateTime : Form
    {
        private DateTime date, time;
       
        public frmDateTime()
        {
            InitializeComponent();
            // Both boxes start from the current clock, so the user only edits what differs.
            txtDate.Text = DateTime.Now.Date.ToShortDateString();
            txtTime.Text = DateTime.Now.TimeOfDay.ToString();
            txtDate.Focus();
            // Localized strings replace the designer's fixed labels, so the shown text follows the
            // current language.
            this.Text = Lang.GetString("Fiscalizacija");
            grpBoxDate.Text = Lang.GetString("PromenaDatumVreme");
            lblDate.Text = Lang.GetString("newPrinterDate");
            lblVreme.Text = Lang.GetString("newPrinterTime");
            btnIzlez.Text = Lang.GetString("btnIzlez");
            btnSave.Text = Lang.GetString("btnPromeni");
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {

            switch (e.KeyChar)
            {
                case (char)Keys.Enter:
                    try
                    {
                        // Only the date is checked here; PromeniDatumIVreme parses it again from
                        // the text, so this stored value is never relied on.
                        date = Convert.ToDateTime(txtDate.Text);
                        // The Tab key press moves focus to the next tab stop, which is txtTime
                        // (TabIndex 1).
                        SendKeys.Send("\t");

                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Lang.GetString("wrongDateFormat"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtDate.Focus();
                    }
                    break;
                case (char)Keys.Escape:
                    {
                        this.Close();
                    }
                    break;

            }
        }
        private void txtTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Enter:
                    PromeniDatumIVreme();
                    break;

                case (char)Keys.Escape:
                    {
                        this.Close();
                    }
                    break;

            }
        }
        /// <summary>
        /// Promena na Datum i vreme
        /// </summary>
        private void PromeniDatumIVreme()
        {
            // These two flags record how far the try block got before an exception, and the catch
            // uses them to choose the message.
            bool proveraVreme = false;
            bool timeOk = false;
            try
            {
                date = Convert.ToDateTime(txtDate.Text);
                // Set only after the date has parsed, so an exception while reading the time shows
                // the time warning.
                proveraVreme = true;
                time = Convert.ToDateTime(txtTime.Text);
                timeOk = true;
                // A new instance is created on every attempt, so the configuration is read again
                // each time and any service error surfaces here.
                CPromenaDatumVreme promenaDatumVreme = new CPromenaDatumVreme();
                promenaDatumVreme.PromeniDatumVreme(date, time);
               
                // The form is reached here only when nothing threw, so failures keep it open for
                // correction. It also closes when the license check skips the printer call.
                this.Close();

            }
            catch (Exception ex)
            {

                // Both values parsed, so the failure came from creating or calling
                // CPromenaDatumVreme, and its own message is shown.
                if (timeOk)
                {
                    MessageBox.Show(ex.Message, Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (proveraVreme)
                {
                    MessageBox.Show(Lang.GetString("wrongTimeFormat"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTime.Focus();
                }
                else
                {
                    MessageBox.Show(Lang.GetString("wrongDateFormat"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDate.Focus();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PromeniDatumIVreme();
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
