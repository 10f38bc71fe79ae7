/*
 * A modeless form for the account list of one kind. The constructor sets the title by kind and
 * builds a pnlZiroSmetka for that kind. It then subscribes to the panel's two escape events and
 * its status-bar event. frmZiroSmetkiShow shows the form and places the panel's frmAllSmetki list
 * control below the separator line. Either escape event closes the form, and status text from the
 * panel replaces the default key hint. Dispose unhooks the frmAllSmetki and onStatusBarInf
 * handlers and disposes the panel before the base form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
    public class frmZiroSmetki : System.Windows.Forms.Form
    {
        private pnlZiroSmetka pnlZiroSmetka;
        private System.Windows.Forms.Panel pnlLine;

        private System.Windows.Forms.StatusStrip statBarZSmetki;
        private System.Windows.Forms.ToolStripStatusLabel lblStatBar;

        private System.ComponentModel.Container components = null;

        #region Konstruktor

        //KONSTRUKTOR
        public frmZiroSmetki(bool isDenarska)
        {
            InitializeComponent(); //Inicijalizacija na panelot

            #region Naslov na formata
            if (isDenarska)
            { this.Text = Lang.GetString("ZiroSmetki") + " - " + Lang.GetString("denarski"); }
            else
            { this.Text = Lang.GetString("ZiroSmetki") + " - " + Lang.GetString("devizni"); }
            #endregion

            // Created here rather than in InitializeComponent because its constructor takes the
            // kind flag.
            pnlZiroSmetka = new pnlZiroSmetka(isDenarska);
            pnlZiroSmetka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            pnlZiroSmetka.Location = new System.Drawing.Point(-4, -7);
            pnlZiroSmetka.Name = "pnlZiroSmetka";
            pnlZiroSmetka.Size = new System.Drawing.Size(656, 197);
            pnlZiroSmetka.TabIndex = 0;
            Controls.Add(pnlZiroSmetka);


            //Hendler za grid
            pnlZiroSmetka.frmAllSmetki.EscapeFromZiroSmetki += new EscapeFromZiroSmetkiEventHandler(frmAllSmetki_EscapeFromZiroSmetki);
            pnlZiroSmetka.onStatusBarInf += new StatusBarInfEventHandler(pnlZiroSmetka_onStatusBarInf);
            pnlZiroSmetka.onEscapeZiroSmetki += new EscapeZiroSmetkiEventHandler(pnlZiroSmetka_onEscapeZiroSmetki);

            // Default key hint, overwritten each time the panel raises onStatusBarInf.
            lblStatBar.Text = "<Esc>-" + Lang.GetString("STR_IZLEZ") + ", <Insert>-" + Lang.GetString("btnDodaj") + ", <Enter>-" + Lang.GetString("changeSelected");
        }

        private void pnlZiroSmetka_onEscapeZiroSmetki(object sender, EscapeZiroSmetkiEventArgs arg)
        {
            Close();
        }

        private void pnlZiroSmetka_onStatusBarInf(object sender, StatusBarInfEventArgs arg)
        {
            lblStatBar.Text = arg.Informacija;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Runs before the disposing check, so the panel is released on either call path.
            // Setting it to null keeps a second Dispose from repeating this.
            if (pnlZiroSmetka != null)
            {
                pnlZiroSmetka.frmAllSmetki.EscapeFromZiroSmetki -= new EscapeFromZiroSmetkiEventHandler(frmAllSmetki_EscapeFromZiroSmetki);
                pnlZiroSmetka.onStatusBarInf -= new StatusBarInfEventHandler(pnlZiroSmetka_onStatusBarInf);
                pnlZiroSmetka.Dispose();
                pnlZiroSmetka = null;
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///Otvoranje na pomosnata forma "AllSmetki" za sekoj izborn smetka 
        /// odnosno pnlSmetki.
        /// </summary>
        public void frmZiroSmetkiShow()
        {
            Show();
            // The list control goes at y=200, just under the separator line at y=195, and is
            // focused so the hint's Esc, Insert and Enter reach it at once.
            Controls.Add(pnlZiroSmetka.frmAllSmetki);
            pnlZiroSmetka.frmAllSmetki.Location = new System.Drawing.Point(5, 200);
            pnlZiroSmetka.frmAllSmetki.lstViewAllZiroSmetki.Focus();
        }

        /// <summary>
        /// Hendler vo slucaj na ESCAPE od "AllSmetki"
        /// </summary>
        private void frmAllSmetki_EscapeFromZiroSmetki(object sender, EscapeFromZiroSmetkiEventArgs arg)
        {
            // Closing this modeless form also disposes it, which runs the panel cleanup in
            // Dispose.
            Close();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZiroSmetki));
            this.pnlLine = new System.Windows.Forms.Panel();
            this.statBarZSmetki = new System.Windows.Forms.StatusStrip();
            this.lblStatBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.statBarZSmetki.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlLine.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlLine.Location = new System.Drawing.Point(2, 195);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(645, 2);
            this.pnlLine.TabIndex = 4;
            // 
            // statBarZSmetki
            // 
            this.statBarZSmetki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatBar});
            this.statBarZSmetki.Location = new System.Drawing.Point(0, 386);
            this.statBarZSmetki.Name = "statBarZSmetki";
            this.statBarZSmetki.Size = new System.Drawing.Size(650, 22);
            this.statBarZSmetki.TabIndex = 5;
            this.statBarZSmetki.Text = "statusStrip1";
            // 
            // lblStatBar
            // 
            this.lblStatBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatBar.ForeColor = System.Drawing.Color.Blue;
            this.lblStatBar.Name = "lblStatBar";
            this.lblStatBar.Size = new System.Drawing.Size(147, 17);
            this.lblStatBar.Text = "toolStripStatusLabel1";
            // 
            // frmZiroSmetki
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(650, 408);
            this.Controls.Add(this.statBarZSmetki);
            this.Controls.Add(this.pnlLine);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(656, 440);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(656, 440);
            this.Name = "frmZiroSmetki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Жиро сметки";
            this.statBarZSmetki.ResumeLayout(false);
            this.statBarZSmetki.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
