/*
 * Shows a small fixed-size dialog where the user picks one of three print choices with radio
 * buttons. The choice is sent as an integer code to any subscribers of an event, and then the
 * dialog closes itself. The constructor builds the controls first and then replaces the designer
 * captions with localized strings from Lang. The print button raises the event before closing,
 * while the exit button only closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
    public class frmPecatenjeIzbor : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grpBoxIzbor;
        private System.Windows.Forms.RadioButton radioButtonBoth;
        private System.Windows.Forms.RadioButton radioButtonfaktura;
        private System.Windows.Forms.RadioButton radioButtonSmetka;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnIzlez;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPecatenjeIzbor));
            this.grpBoxIzbor = new System.Windows.Forms.GroupBox();
            this.radioButtonSmetka = new System.Windows.Forms.RadioButton();
            this.radioButtonfaktura = new System.Windows.Forms.RadioButton();
            this.radioButtonBoth = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.grpBoxIzbor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxIzbor
            // 
            this.grpBoxIzbor.Controls.Add(this.radioButtonBoth);
            this.grpBoxIzbor.Controls.Add(this.radioButtonfaktura);
            this.grpBoxIzbor.Controls.Add(this.radioButtonSmetka);
            this.grpBoxIzbor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxIzbor.Location = new System.Drawing.Point(3, -1);
            this.grpBoxIzbor.Name = "grpBoxIzbor";
            this.grpBoxIzbor.Size = new System.Drawing.Size(336, 93);
            this.grpBoxIzbor.TabIndex = 0;
            this.grpBoxIzbor.TabStop = false;
            this.grpBoxIzbor.Text = "Избор";
            // 
            // radioButtonSmetka
            // 
            this.radioButtonSmetka.AutoSize = true;
            this.radioButtonSmetka.Checked = true;
            this.radioButtonSmetka.Location = new System.Drawing.Point(24, 20);
            this.radioButtonSmetka.Name = "radioButtonSmetka";
            this.radioButtonSmetka.Size = new System.Drawing.Size(136, 17);
            this.radioButtonSmetka.TabIndex = 0;
            this.radioButtonSmetka.TabStop = true;
            this.radioButtonSmetka.Text = "Хотелска сметка";
            this.radioButtonSmetka.UseVisualStyleBackColor = true;
            // 
            // radioButtonfaktura
            // 
            this.radioButtonfaktura.AutoSize = true;
            this.radioButtonfaktura.Location = new System.Drawing.Point(24, 43);
            this.radioButtonfaktura.Name = "radioButtonfaktura";
            this.radioButtonfaktura.Size = new System.Drawing.Size(81, 17);
            this.radioButtonfaktura.TabIndex = 1;
            this.radioButtonfaktura.TabStop = true;
            this.radioButtonfaktura.Text = "Фактура";
            this.radioButtonfaktura.UseVisualStyleBackColor = true;
            // 
            // radioButtonBoth
            // 
            this.radioButtonBoth.AutoSize = true;
            this.radioButtonBoth.Location = new System.Drawing.Point(24, 66);
            this.radioButtonBoth.Name = "radioButtonBoth";
            this.radioButtonBoth.Size = new System.Drawing.Size(207, 17);
            this.radioButtonBoth.TabIndex = 2;
            this.radioButtonBoth.TabStop = true;
            this.radioButtonBoth.Text = "Хотелска сметка и фактура";
            this.radioButtonBoth.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(182, 98);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Печати";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(263, 98);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 2;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // frmPecatenjeIzbor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 126);
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.grpBoxIzbor);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 160);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 160);
            this.Name = "frmPecatenjeIzbor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Рецепција - печатење";
            this.grpBoxIzbor.ResumeLayout(false);
            this.grpBoxIzbor.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Event sending print choice
        /// <summary>
        /// Backing delegate for the event; the add and remove accessors are marked Synchronized, so
        /// subscribing and unsubscribing lock on this form instance.
        /// </summary>
        private SendPecatenjeIzborEventHandler sendPecatenjeIzbor;
        public event SendPecatenjeIzborEventHandler onSendPecatenjeIzbor
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { sendPecatenjeIzbor += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { sendPecatenjeIzbor -= value; }
        }
        #endregion

        public frmPecatenjeIzbor()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the controls are null until it creates
            // them.
            LoadControlLanguage();
        }

        private void LoadControlLanguage()
        {
            this.grpBoxIzbor.Text = Lang.GetString("STR_Izbor");
            this.radioButtonSmetka.Text = Lang.GetString("STR_HotSmetka");
            this.radioButtonfaktura.Text = Lang.GetString("STR_Faktura");
            this.radioButtonBoth.Text = Lang.GetString("STR_HotSmetkaIFaktura");
            this.btnPrint.Text = Lang.GetString("btnPecati");
            this.btnIzlez.Text = Lang.GetString("btnIzlez");
            this.Text = Lang.GetString("STR_RecepcijaPecatenje");
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // The codes are 1 for hotel bill, 2 for invoice and 3 for both; the value stays 0 only
            // if no button is checked, and radioButtonSmetka starts checked.
            int _izbranVid = 0;
            if (radioButtonSmetka.Checked)
            {
                _izbranVid = 1;
            }
            else if (radioButtonfaktura.Checked)
            {
                _izbranVid = 2;
            }
            else if (radioButtonBoth.Checked)
            {
                _izbranVid = 3;
            }

            // With no subscribers, no code is sent, but the form still closes.
            if (sendPecatenjeIzbor != null)
            {
                sendPecatenjeIzbor(this, new SendPecatenjeIzborEventArgs(_izbranVid));
            }
            Close();
            this.Dispose();

        }

        /// <summary>
        /// Closes without raising the event, so subscribers receive no choice.
        /// </summary>
        private void btnIzlez_Click(object sender, System.EventArgs e)
        {
            Close();
            this.Dispose();
        }

    }

}
