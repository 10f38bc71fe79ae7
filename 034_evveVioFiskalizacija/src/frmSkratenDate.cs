/*
 * Asks for the period of the short fiscal report and runs it. The constructor fills both masked
 * boxes with today's date in the current culture's short format and sets the captions from the
 * language resources. The Print click parses both boxes, checks their order and hands the dates to
 * CSkraten. Escape acts as Exit because the Exit button is the form's CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Date dialog of the short report (pr10p04), laid out as frmDetalenDate: a start and an end
    /// date, both today by default; Print sends the period to CSkraten.
    /// </summary>
    public class frmSkratenDate : System.Windows.Forms.Form
    {
        private Accounting.maskedtxtControl txtPocDatum;
        private Accounting.maskedtxtControl txtKraenDatum;
        private System.Windows.Forms.Label lblDatePoc;
        private System.Windows.Forms.Label lblDateKraj;
        private System.Windows.Forms.GroupBox grpBoxDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnIzlez;

        public frmSkratenDate()
        {
            InitializeComponent();
            txtPocDatum.Text = DateTime.Now.Date.ToShortDateString();
            txtKraenDatum.Text = DateTime.Now.Date.ToShortDateString();
            this.Text = Lang.GetString("Fiscalizacija");
            grpBoxDate.Text = Lang.GetString("SkratenIzvestaj");
            lblDatePoc.Text = Lang.GetString("PocetenDatum");
            lblDateKraj.Text = Lang.GetString("KraenDatum");
            btnIzlez.Text = Lang.GetString("btnIzlez");
            btnSave.Text = Lang.GetString("btnPecati");
        }

        /// <summary>
        /// The same checks as frmDetalenDate.DetalenIzvestaj: both dates must parse and the start
        /// may not be after the end; the form closes after the print attempt.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            DateTime odDatum, doDatum;
            // Set only once both dates have parsed, so the catch can tell a bad date, shown as
            // wrongDateFormat, from a failure in the report, shown with its own message.
            bool datesOk = false;
            try
            {
                odDatum = Convert.ToDateTime(txtPocDatum.Text);
                doDatum = Convert.ToDateTime(txtKraenDatum.Text);
                datesOk = true;
                // Equal dates pass and print a single day. A start on the 5th with an end on the
                // 1st shows a warning, moves focus to the end date and leaves the form open.
                if (odDatum > doDatum)
                {
                    MessageBox.Show(Lang.GetString("wrongPocetenKraenDatum"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtKraenDatum.Focus();
                }
                else
                {
                    CSkraten cSkraten = new CSkraten();
                    cSkraten.SkratenOdDatumDoDatum(odDatum, doDatum);
                    // Reached only when the report call returns; if it throws, the catch shows the
                    // message and the form stays open.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(datesOk ? ex.Message : Lang.GetString("wrongDateFormat"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the dialog: both date boxes, their labels and the two buttons all sit inside one
        /// group box, and Exit is made the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPocDatum = new Accounting.maskedtxtControl();
            this.txtKraenDatum = new Accounting.maskedtxtControl();
            this.lblDatePoc = new System.Windows.Forms.Label();
            this.lblDateKraj = new System.Windows.Forms.Label();
            this.grpBoxDate = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.grpBoxDate.SuspendLayout();
            this.SuspendLayout();
            this.txtPocDatum.Location = new System.Drawing.Point(176, 14);
            this.txtPocDatum.Mask = "00/00/0000";
            this.txtPocDatum.Size = new System.Drawing.Size(90, 21);
            this.txtPocDatum.TabIndex = 0;
            this.txtPocDatum.ValidatingType = typeof(System.DateTime);
            this.txtKraenDatum.Location = new System.Drawing.Point(176, 37);
            this.txtKraenDatum.Mask = "00/00/0000";
            this.txtKraenDatum.Size = new System.Drawing.Size(90, 21);
            this.txtKraenDatum.TabIndex = 1;
            this.txtKraenDatum.ValidatingType = typeof(System.DateTime);
            this.lblDatePoc.Location = new System.Drawing.Point(6, 14);
            this.lblDatePoc.Size = new System.Drawing.Size(164, 23);
            this.lblDatePoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateKraj.Location = new System.Drawing.Point(9, 35);
            this.lblDateKraj.Size = new System.Drawing.Size(161, 23);
            this.lblDateKraj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(366, 58);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnIzlez.Location = new System.Drawing.Point(443, 58);
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 3;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            this.grpBoxDate.Controls.Add(this.btnSave);
            this.grpBoxDate.Controls.Add(this.btnIzlez);
            this.grpBoxDate.Controls.Add(this.lblDatePoc);
            this.grpBoxDate.Controls.Add(this.lblDateKraj);
            this.grpBoxDate.Controls.Add(this.txtPocDatum);
            this.grpBoxDate.Controls.Add(this.txtKraenDatum);
            this.grpBoxDate.Location = new System.Drawing.Point(2, -1);
            this.grpBoxDate.Size = new System.Drawing.Size(519, 84);
            this.ClientSize = new System.Drawing.Size(524, 84);
            this.Controls.Add(this.grpBoxDate);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.CancelButton = this.btnIzlez;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.grpBoxDate.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
