/*
 * Lets the user pick one installed printer and reports the choice, or a cancel, through
 * onPrintORcancel before closing. The constructor flag only decides whether the confirm button
 * reads as print or preview; both paths send true with the combo box text. The caller fills the
 * list through FillCombBoxPrinters, which either preselects the system default printer or puts a
 * given name into the combo box. Enter in the combo box is turned into Tab, which moves focus to
 * btnPecati as the next stop in the tab order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using ZalmeDor.Core;
using ZalmeDor.IServices;
using evveVio.Controls;
using evveVio.Base;

namespace evveVio.Base
{
    public class frmSelectPrinter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing delegate for onPrintORcancel; each raise checks it for null, so with no
        /// subscriber the buttons just close the form.
        /// </summary>
        private PrintOrCancelEventHandler printOrCancelHandler;

        private bool m_printORpreview;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpBoxIzbor;
        private System.Windows.Forms.Button btnPecati;
        private System.Windows.Forms.Button btnOtkazi;
        private System.Windows.Forms.Label lblIzbor;
        private System.Windows.Forms.ComboBox cmbBoxIzborPrinter;
        private System.Windows.Forms.Label lblInfo;

        public event PrintOrCancelEventHandler onPrintORcancel
        {
            add
            {
                lock (this)
                {
                    printOrCancelHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    printOrCancelHandler -= value;
                }
            }
        }

        private string m_selectedPrinter = string.Empty;

        /// <summary>
        /// m_printORpreview must be set before LoadControlLanguage runs, because that method reads
        /// it to choose the confirm button caption.
        /// </summary>
        public frmSelectPrinter(bool printORprintPreview)
        {
            InitializeComponent();
            m_printORpreview = printORprintPreview;
            LoadControlLanguage();
            cmbBoxIzborPrinter.Focus();
        }

        #region MultiLanguage
        private void LoadControlLanguage()
        {
            ILanguageService languageService = (ILanguageService)ZalmeDor.Services.oXServices.Services.GetService(typeof(ILanguageService));

            if (m_printORpreview == true)
            {
                btnPecati.Text = languageService.GetString("btnPecati");
            }
            else
            {
                btnPecati.Text = languageService.GetString("btnPregled");
            }
            btnOtkazi.Text = languageService.GetString("btnOtkazi");
            this.Text = languageService.GetString("PrinterElection");
            grpBoxIzbor.Text = languageService.GetString("Printers");
            lblInfo.Text = languageService.GetString("ChosePrinter");
        }
        #endregion

        /// <summary>
        /// Adds every installed printer to the list. With an empty imePrinter, it selects the item
        /// equal to the default printer name of a fresh PrintDocument. With a non-empty one, it
        /// sets the combo box text to that name on every pass of the loop. With no printers
        /// installed, the list stays empty and nothing is set.
        /// </summary>
        public void FillCombBoxPrinters(string imePrinter)
        {
            PrintDocument printDocument = new PrintDocument();
            //Defaultniot printer
            string defaultPrinter = printDocument.PrinterSettings.PrinterName;

            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                cmbBoxIzborPrinter.Items.Add(printerName);

                if (imePrinter == "")
                {
                    if (printerName == defaultPrinter)
                    {
                        cmbBoxIzborPrinter.SelectedIndex = cmbBoxIzborPrinter.Items.IndexOf(printerName);
                    }
                }
                else
                {
                    cmbBoxIzborPrinter.Text = imePrinter;
                }
            }
        }

        #region CmbBox events
        /// <summary>
        /// Keeps the last non-empty selection, although btnPecati_Click reads the combo text again
        /// before raising the event.
        /// </summary>
        private void cmbBoxIzborPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBoxIzborPrinter.Text != "")
            {
                m_selectedPrinter = cmbBoxIzborPrinter.Text;
            }
        }

        private void cmbBoxIzborPrinter_KeyPress(object sender, KeyPressEventArgs e)
        {
            char znak = e.KeyChar;
            switch (znak)
            {
                // Enter (13) becomes a Tab keystroke, which moves focus on to the next control in
                // the tab order.
                case (char)13:
                    SendKeys.Send("\t"); //NET ekvivalent za znakot TAB 
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Buttons events
        /// <summary>
        /// Takes the current combo text, whether typed or selected, as the printer name and reports
        /// true with it.
        /// </summary>
        private void btnPecati_Click(object sender, EventArgs e)
        {
            m_selectedPrinter = cmbBoxIzborPrinter.Text;
            if (printOrCancelHandler != null)
                printOrCancelHandler(this, new PrintOrCancelEventArgs(true, m_selectedPrinter));
            this.Close();
        }


        private void btnPecati_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter and Space reach btnPecati_Click; only Escape cancels from here.
            if (e.KeyChar == (char)27)
            {
                if (printOrCancelHandler != null)
                    printOrCancelHandler(this, new PrintOrCancelEventArgs(false, ""));
                this.Close();
            }
        }


        /// <summary>
        /// Any character key on btnOtkazi, not only Escape or Enter, cancels with false and an
        /// empty printer name.
        /// </summary>
        private void btnOtkazi_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (printOrCancelHandler != null)
                printOrCancelHandler(this, new PrintOrCancelEventArgs(false, ""));
            this.Close();
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            if (printOrCancelHandler != null)
                printOrCancelHandler(this, new PrintOrCancelEventArgs(false, ""));
            this.Close();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing == true && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectPrinter));
            this.grpBoxIzbor = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cmbBoxIzborPrinter = new System.Windows.Forms.ComboBox();
            this.lblIzbor = new System.Windows.Forms.Label();
            this.btnPecati = new System.Windows.Forms.Button();
            this.btnOtkazi = new System.Windows.Forms.Button();
            this.grpBoxIzbor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxIzbor
            // 
            this.grpBoxIzbor.Controls.Add(this.lblInfo);
            this.grpBoxIzbor.Controls.Add(this.cmbBoxIzborPrinter);
            this.grpBoxIzbor.Controls.Add(this.lblIzbor);
            this.grpBoxIzbor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxIzbor.Location = new System.Drawing.Point(2, -1);
            this.grpBoxIzbor.Name = "grpBoxIzbor";
            this.grpBoxIzbor.Size = new System.Drawing.Size(468, 109);
            this.grpBoxIzbor.TabIndex = 0;
            this.grpBoxIzbor.TabStop = false;
            this.grpBoxIzbor.Text = "Печатачи";
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Location = new System.Drawing.Point(39, 17);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(400, 36);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "Можете да изберете еден печатач, од листата на достапни печатачи!";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbBoxIzborPrinter
            // 
            this.cmbBoxIzborPrinter.FormattingEnabled = true;
            this.cmbBoxIzborPrinter.Location = new System.Drawing.Point(10, 70);
            this.cmbBoxIzborPrinter.Name = "cmbBoxIzborPrinter";
            this.cmbBoxIzborPrinter.Size = new System.Drawing.Size(452, 21);
            this.cmbBoxIzborPrinter.TabIndex = 1;
            this.cmbBoxIzborPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbBoxIzborPrinter_SelectedIndexChanged);
            this.cmbBoxIzborPrinter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBoxIzborPrinter_KeyPress);
            // 
            // lblIzbor
            // 
            this.lblIzbor.Location = new System.Drawing.Point(6, 43);
            this.lblIzbor.Name = "lblIzbor";
            this.lblIzbor.Size = new System.Drawing.Size(56, 21);
            this.lblIzbor.TabIndex = 0;
            this.lblIzbor.Text = "Избор ";
            this.lblIzbor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIzbor.Visible = false;
            // 
            // btnPecati
            // 
            this.btnPecati.Location = new System.Drawing.Point(314, 111);
            this.btnPecati.Name = "btnPecati";
            this.btnPecati.Size = new System.Drawing.Size(75, 23);
            this.btnPecati.TabIndex = 1;
            this.btnPecati.Text = "Печати";
            this.btnPecati.UseVisualStyleBackColor = true;
            this.btnPecati.Click += new System.EventHandler(this.btnPecati_Click);
            this.btnPecati.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnPecati_KeyPress);
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Location = new System.Drawing.Point(395, 111);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new System.Drawing.Size(75, 23);
            this.btnOtkazi.TabIndex = 2;
            this.btnOtkazi.Text = "Откажи";
            this.btnOtkazi.UseVisualStyleBackColor = true;
            this.btnOtkazi.Click += new System.EventHandler(this.btnOtkazi_Click);
            this.btnOtkazi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnOtkazi_KeyPress);
            // 
            // frmSelectPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 136);
            this.Controls.Add(this.btnOtkazi);
            this.Controls.Add(this.btnPecati);
            this.Controls.Add(this.grpBoxIzbor);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(480, 170);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 170);
            this.Name = "frmSelectPrinter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Избор на печатач";
            this.grpBoxIzbor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }


    #region Event handler declaration
    /// <summary>
    /// Signature that onPrintORcancel subscribers must match.
    /// </summary>
    public delegate void PrintOrCancelEventHandler(object sender, PrintOrCancelEventArgs e);
    #endregion

    /// <summary>
    /// Result of the printer dialog: PrintORCanel is true when the user confirmed and false on
    /// cancel. SelectedPrinter holds the combo box text on confirm and an empty string on cancel.
    /// </summary>
    public class PrintOrCancelEventArgs : EventArgs
    {
        private bool m_prORca;
        private string selectedPrinter;
        public PrintOrCancelEventArgs(bool printORcancel, string selPrin)
        {
            m_prORca = printORcancel;
            selectedPrinter = selPrin;
        }

        public bool PrintORCanel
        {
            get
            {
                return m_prORca;
            }
        }

        public string SelectedPrinter
        {
            get
            {
                return selectedPrinter;
            }
        }
    }

}
