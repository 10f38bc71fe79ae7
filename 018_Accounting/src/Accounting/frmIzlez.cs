/*
 * Asks the user a yes/no question before leaving an invoice, reports the answer through the
 * IzlezOdFaktura event, and then closes itself. The constructors build the layout and localize the
 * button captions. The overloads also fill the question label with a status text followed by the
 * localized yes/no hint. Clicks, and the D, N, Escape and Return keys on either button, all go
 * through the same stored delegate, with true meaning yes; any other key sends focus to btnNe.
 * Focus handlers paint the focused button in a darker colour with a bold font.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ZalmeDor.Core;
using ZalmeDor.IServices;
using evveVio.Controls;

namespace Accounting
{
    public class frmIzlez : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblDaliIzlez;
        private System.Windows.Forms.Button btnDa;
        private System.Windows.Forms.Button btnNe;
        private System.Windows.Forms.Panel pnlButtons;

        /// <summary>
        /// Backing delegate for IzlezOdFaktura; every answer path calls it directly, so a
        /// subscriber must be attached before the user can press a button.
        /// </summary>
        private IzlezOdFakturaEventHandler izlezOdFakturaHandler;

        protected override void Dispose(bool disposing)
        {
            if (disposing == true && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout; the label text and both button captions set here are overwritten by the
		/// constructors. btnNe has the lower TabIndex (5 against 7), so it comes first in the tab
		/// order.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblDaliIzlez = new System.Windows.Forms.Label();
            this.btnDa = new System.Windows.Forms.Button();
            this.btnNe = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDaliIzlez
            // 
            this.lblDaliIzlez.BackColor = System.Drawing.SystemColors.Control;
            this.lblDaliIzlez.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDaliIzlez.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDaliIzlez.ForeColor = System.Drawing.Color.Red;
            this.lblDaliIzlez.Location = new System.Drawing.Point(0, 0);
            this.lblDaliIzlez.Name = "lblDaliIzlez";
            this.lblDaliIzlez.Size = new System.Drawing.Size(202, 23);
            this.lblDaliIzlez.TabIndex = 0;
            this.lblDaliIzlez.Text = "Излез од фактурата ?";
            this.lblDaliIzlez.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDa
            // 
            this.btnDa.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnDa.Location = new System.Drawing.Point(1, 1);
            this.btnDa.Name = "btnDa";
            this.btnDa.Size = new System.Drawing.Size(75, 23);
            this.btnDa.TabIndex = 7;
            this.btnDa.Text = "&Да";
            this.btnDa.UseVisualStyleBackColor = true;
            this.btnDa.Click += new System.EventHandler(this.btnDa_Click);
            this.btnDa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDa_KeyDown);
            // 
            // btnNe
            // 
            this.btnNe.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnNe.Location = new System.Drawing.Point(78, 1);
            this.btnNe.Name = "btnNe";
            this.btnNe.Size = new System.Drawing.Size(75, 23);
            this.btnNe.TabIndex = 5;
            this.btnNe.Text = "&Не";
            this.btnNe.UseVisualStyleBackColor = true;
            this.btnNe.Click += new System.EventHandler(this.btnNe_Click);
            this.btnNe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnNe_KeyDown);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.Controls.Add(this.btnDa);
            this.pnlButtons.Controls.Add(this.btnNe);
            this.pnlButtons.Location = new System.Drawing.Point(21, 25);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(154, 25);
            this.pnlButtons.TabIndex = 8;
            // 
            // frmIzlez
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(202, 51);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblDaliIzlez);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(210, 85);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(210, 85);
            this.Name = "frmIzlez";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Излезна фактура";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// The explicit accessors lock on the form, so concurrent subscribe and unsubscribe calls
        /// update izlezOdFakturaHandler one at a time.
        /// </summary>
        public event IzlezOdFakturaEventHandler IzlezOdFaktura
        {
            add
            {
                lock (this)
                {
                    izlezOdFakturaHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    izlezOdFakturaHandler -= value;
                }
            }
        }

        /// <summary>
        /// RGB parts of the colour for a button without focus, (230, 230, 210); it is also the
        /// starting colour of btnDa.
        /// </summary>
        private int clrLgtR = 230;
        private int clrLgtG = 230;
        private int clrLgtB = 210;

        /// <summary>
        /// RGB parts of the darker colour, (201, 209, 181), which is applied together with a bold
        /// font to the button that has focus.
        /// </summary>
        private int clrDrkR = 201;
        private int clrDrkG = 209;
        private int clrDrkB = 181;

        /// <summary>
        /// Base constructor that both overloads chain to. After the designer layout it gives btnDa
        /// the unfocused colour and clears the question label. It then hooks the focus handlers
        /// that repaint the buttons and replaces the designer captions with the language service's
        /// "Da" and "Ne" strings.
        /// </summary>
        public frmIzlez()
        {
            InitializeComponent();

            btnNe.Focus();

            btnDa.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);

            lblDaliIzlez.Text = String.Empty;

            btnDa.GotFocus += new EventHandler(btnDa_GotFocus);
            btnDa.LostFocus += new EventHandler(btnDa_LostFocus);

            btnNe.GotFocus += new EventHandler(btnNe_GotFocus);
            btnNe.LostFocus += new EventHandler(btnNe_LostFocus);

            ILanguageService languageService = (ILanguageService)ZalmeDor.Services.oXServices.Services.GetService(typeof(ILanguageService));

            btnDa.Text = languageService.GetString("Da");
            btnNe.Text = languageService.GetString("Ne");

        }

        // Form to be shown as modal dialog box to request confirmation from the User, for closing Faktura without saving.

        // Parameter: Description for the existing Document.

        public frmIzlez(string Status)
            : this()
        {
            ILanguageService languageService = (ILanguageService)ZalmeDor.Services.oXServices.Services.GetService(typeof(ILanguageService));

            // This runs after this(), so the label cleared there is refilled with Status, two
            // spaces, and then a hint that starts with its own space. For Status "Exit?" and
            // strings A and B, the label reads "Exit?   A / B".
            String ButtonText = " " + languageService.GetString("Da") + " / " + languageService.GetString("Ne");
            lblDaliIzlez.Text = Status + "  " + ButtonText;
        }

        /// <summary>
        /// Same as the one-argument constructor, but it also replaces the designer window caption
        /// with Title.
        /// </summary>
        public frmIzlez(string Status, string Title)
            : this()
        {
            ILanguageService languageService = (ILanguageService)ZalmeDor.Services.oXServices.Services.GetService(typeof(ILanguageService));

            String ButtonText = " " + languageService.GetString("Da") + " / " + languageService.GetString("Ne");
            lblDaliIzlez.Text = Status + "  " + ButtonText;
            this.Text = Title;
        }

        #region btnDa Events
        /// <summary>
        /// Restores the unfocused colour and regular font; together with btnDa_GotFocus, this makes
        /// the highlight follow the focus.
        /// </summary>
        private void btnDa_LostFocus(object sender, System.EventArgs e)
        {
            btnDa.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
            btnDa.Font = new Font("Verdana", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        }

        private void btnDa_GotFocus(object sender, System.EventArgs e)
        {
            btnDa.BackColor = Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
            btnDa.Font = new Font("Verdana", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        }
        #endregion


        #region btnDa and btnNe events

        /// <summary>
        /// Yes: raises the event with true before Close runs, so subscribers get the answer while
        /// the form is still open.
        /// </summary>
        private void btnDa_Click(object sender, System.EventArgs e)
        {
            izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(true));
            Close();
        }

        /// <summary>
        /// No: same as btnDa_Click but with false.
        /// </summary>
        private void btnNe_Click(object sender, System.EventArgs e)
        {
            izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(false));
            Close();
        }

        /// <summary>
        /// Keyboard answers on btnDa: D means yes, while N and Escape mean no, and each of these
        /// raises the event and closes the form. Any key other than these four moves focus to
        /// btnNe.
        /// </summary>
        private void btnDa_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D || e.KeyCode == Keys.N || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                // Only the Return branch below uses languageService.
                ILanguageService languageService = (ILanguageService)ZalmeDor.Services.oXServices.Services.GetService(typeof(ILanguageService));

                switch (e.KeyCode)
                {
                    case Keys.D: izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(true)); Close();
                        break;
                    case Keys.N: izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(false)); Close();
                        break;
                    case Keys.Escape: izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(false)); Close();
                        break;
                    case Keys.Return:
                        {
                            // For Return, the key name here is "Return", which is then matched
                            // against the language service's "D" and "N" strings. If it matches
                            // neither, focus goes to btnNe and the form stays open; otherwise the
                            // matching answer is raised and the form closes.
                            String StrKey = e.KeyCode.ToString().Trim();

                            if ((StrKey != languageService.GetString("D")) && (StrKey != languageService.GetString("N")))
                                btnNe.Focus();
                            else
                            {
                                if (StrKey == languageService.GetString("D"))
                                {
                                    izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(true));
                                    Close();
                                    break;
                                }
                                if (StrKey == languageService.GetString("N"))
                                {
                                    izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(false));
                                    Close();
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                btnNe.Focus();
            }

        }
        #endregion


        #region btnNe Events
        private void btnNe_LostFocus(object sender, System.EventArgs e)
        {
            btnNe.BackColor = Color.FromArgb(clrLgtR, clrLgtG, clrLgtB);
            btnNe.Font = new Font("Verdana", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        }

        private void btnNe_GotFocus(object sender, System.EventArgs e)
        {
            btnNe.BackColor = Color.FromArgb(clrDrkR, clrDrkG, clrDrkB);
            btnNe.Font = new Font("Verdana", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)204);

        }

        /// <summary>
        /// Mirrors btnDa_KeyDown key for key, so both buttons answer in the same way; here, moving
        /// focus to btnNe leaves the focus where it already is.
        /// </summary>
        private void btnNe_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D || e.KeyCode == Keys.N || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                ILanguageService languageService = (ILanguageService)ZalmeDor.Services.oXServices.Services.GetService(typeof(ILanguageService));

                switch (e.KeyCode)
                {
                    case Keys.D: izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(true)); Close();
                        break;
                    case Keys.N: izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(false)); Close();
                        break;
                    case Keys.Escape: izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(false)); Close();
                        break;
                    case Keys.Return:
                        {
                            String StrKey = e.KeyCode.ToString().Trim();

                            if ((StrKey != languageService.GetString("D")) && (StrKey != languageService.GetString("N")))
                                btnNe.Focus();
                            else
                            {
                                if (StrKey == languageService.GetString("D"))
                                {
                                    izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(true)); Close();
                                    break;
                                }
                                if (StrKey == languageService.GetString("N"))
                                {
                                    izlezOdFakturaHandler(this, new IzlezOdFakturaEventArgs(false)); Close();
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                btnNe.Focus();
            }

        }
        #endregion
    }
}
