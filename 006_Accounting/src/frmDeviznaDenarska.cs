/*
 * A small fixed-size dialog that lets the user pick the account kind from a two-entry drop-down
 * list and reports the choice through onSelectSmetka. Entry 0 gives a Denarska flag of true and
 * entry 1 gives false. Enter in the list or the button sends the flag with Izlez false; Escape in
 * the list sends it with Izlez true. Each path calls Close before raising the event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using static ZalmeDor.IServices.MultiLang;

namespace Accounting
{
    public class frmDeviznaDenarska : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpBoxIzbor;
        private Button btnSave;
        private ComboBox cmbBoxOznaka;
        private Label lblOznaka;

        /// <summary>
        /// Starts true to match SelectedIndex 0, which the constructor sets.
        /// </summary>
        private bool m_isDenarska = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviznaDenarska));
            this.grpBoxIzbor = new System.Windows.Forms.GroupBox();
            this.cmbBoxOznaka = new System.Windows.Forms.ComboBox();
            this.lblOznaka = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpBoxIzbor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxIzbor
            // 
            this.grpBoxIzbor.Controls.Add(this.cmbBoxOznaka);
            this.grpBoxIzbor.Controls.Add(this.lblOznaka);
            this.grpBoxIzbor.Location = new System.Drawing.Point(5, 0);
            this.grpBoxIzbor.Name = "grpBoxIzbor";
            this.grpBoxIzbor.Size = new System.Drawing.Size(332, 50);
            this.grpBoxIzbor.TabIndex = 0;
            this.grpBoxIzbor.TabStop = false;
            this.grpBoxIzbor.Text = "ИЗБОР Денарска / Девизна";
            // 
            // cmbBoxOznaka
            // 
            this.cmbBoxOznaka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxOznaka.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbBoxOznaka.FormattingEnabled = true;
            this.cmbBoxOznaka.Location = new System.Drawing.Point(129, 19);
            this.cmbBoxOznaka.Name = "cmbBoxOznaka";
            this.cmbBoxOznaka.Size = new System.Drawing.Size(196, 21);
            this.cmbBoxOznaka.TabIndex = 2;
            this.cmbBoxOznaka.SelectedIndexChanged += new System.EventHandler(this.cmbBoxOznaka_SelectedIndexChanged);
            this.cmbBoxOznaka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBoxOznaka_KeyPress);
            // 
            // lblOznaka
            // 
            this.lblOznaka.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOznaka.Location = new System.Drawing.Point(43, 17);
            this.lblOznaka.Name = "lblOznaka";
            this.lblOznaka.Size = new System.Drawing.Size(80, 23);
            this.lblOznaka.TabIndex = 0;
            this.lblOznaka.Text = "Ознака:";
            this.lblOznaka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(263, 54);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Влез";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmDeviznaDenarska
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(342, 81);
            this.ControlBox = false;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpBoxIzbor);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 115);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 115);
            this.Name = "frmDeviznaDenarska";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Тип на сметка";
            this.grpBoxIzbor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public frmDeviznaDenarska()
        {
            InitializeComponent();

            #region MultiLange
            this.Text = Lang.GetString("TipSmetka");
            grpBoxIzbor.Text = Lang.GetString("Izbor_Denarska/Devizna");
            lblOznaka.Text = Lang.GetString("Oznaka");
            cmbBoxOznaka.Items.AddRange(new string[] { Lang.GetString("Denarska"), Lang.GetString("Devizna") });
            btnSave.Text = Lang.GetString("btnVlez");
            #endregion            

            // Selecting entry 0 fires SelectedIndexChanged, so the flag matches the visible entry
            // from the start.
            cmbBoxOznaka.SelectedIndex = 0;

        }

        #region IzborSmetkaEventHandler
        public event IzborSmetkaEventHandler onSelectSmetka;
        private void SaveIzborSmetka()
        {
            // The handler still runs at once, inside this call, before ShowDialog returns to the
            // caller.
            this.Close();
            if (onSelectSmetka != null)
            {
                onSelectSmetka(this, new IzborSmetkaEventArgs(m_isDenarska, false));
            }
        }

        #endregion


        #region Hendleri

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveIzborSmetka();
        }

        private void cmbBoxOznaka_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)(int)System.Windows.Forms.Keys.Return:
                    SaveIzborSmetka();
                    break;
                // Escape sends the current flag too, but with Izlez true, so the caller opens
                // nothing.
                case (char)(int)System.Windows.Forms.Keys.Escape:
                    this.Close();
                    if (onSelectSmetka != null)
                    {
                        onSelectSmetka(this, new IzborSmetkaEventArgs(m_isDenarska, true));
                    }
                    break;
                default:
                    break;
            }

        }

        private void cmbBoxOznaka_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is a DropDownList with two entries, so any index other than 0 is 1 and
            // gives false.
            if (cmbBoxOznaka.SelectedIndex == 0)
                m_isDenarska = true;
            else
                m_isDenarska = false;
        }
        
        #endregion
    }



}
