using System;
using System.ComponentModel;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;
using ZalmeDor.IServices;

namespace Accounting
{
    public partial class pnlTarifa
    {
	#region Designer

        private Container components = null;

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
            this.m_grpTarifaProperties = new System.Windows.Forms.GroupBox();
            this.txtAktivna = new txtControl();
            this.lblAktivna = new System.Windows.Forms.Label();
            this.txtTarifaIme = new txtControl();
            this.txtTarifa = new txtControl();
            this.lblProc = new System.Windows.Forms.Label();
            this.txtProcent = new txtControl();
            this.lblProcent = new System.Windows.Forms.Label();
            this.lblTarifaIme = new System.Windows.Forms.Label();
            this.lblTarifa = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnIzmeni = new System.Windows.Forms.Button();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.m_grpTarifaProperties.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpTarifaProperties
            // 
            this.m_grpTarifaProperties.Controls.Add(this.txtAktivna);
            this.m_grpTarifaProperties.Controls.Add(this.lblAktivna);
            this.m_grpTarifaProperties.Controls.Add(this.txtTarifaIme);
            this.m_grpTarifaProperties.Controls.Add(this.txtTarifa);
            this.m_grpTarifaProperties.Controls.Add(this.lblProc);
            this.m_grpTarifaProperties.Controls.Add(this.txtProcent);
            this.m_grpTarifaProperties.Controls.Add(this.lblProcent);
            this.m_grpTarifaProperties.Controls.Add(this.lblTarifaIme);
            this.m_grpTarifaProperties.Controls.Add(this.lblTarifa);
            this.m_grpTarifaProperties.Enabled = false;
            this.m_grpTarifaProperties.Location = new System.Drawing.Point(8, 4);
            this.m_grpTarifaProperties.Name = "m_grpTarifaProperties";
            this.m_grpTarifaProperties.Size = new System.Drawing.Size(640, 144);
            this.m_grpTarifaProperties.TabIndex = 1;
            this.m_grpTarifaProperties.TabStop = false;
            // 
            // txtAktivna
            // 
            this.txtAktivna.BackColor = System.Drawing.Color.White;
            this.txtAktivna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAktivna.Location = new System.Drawing.Point(144, 110);
            this.txtAktivna.MaxLength = 1;
            this.txtAktivna.Name = "txtAktivna";
            this.txtAktivna.Size = new System.Drawing.Size(56, 23);
            this.txtAktivna.TabIndex = 51;
            this.txtAktivna.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAktivna_KeyPress);
            // 
            // lblAktivna
            // 
            this.lblAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAktivna.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAktivna.Location = new System.Drawing.Point(31, 110);
            this.lblAktivna.Name = "lblAktivna";
            this.lblAktivna.Size = new System.Drawing.Size(113, 23);
            this.lblAktivna.TabIndex = 51;
            this.lblAktivna.Text = "Активно:";
            this.lblAktivna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTarifaIme
            // 
            this.txtTarifaIme.BackColor = System.Drawing.Color.White;
            this.txtTarifaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTarifaIme.Location = new System.Drawing.Point(144, 45);
            this.txtTarifaIme.MaxLength = 50;
            this.txtTarifaIme.Name = "txtTarifaIme";
            this.txtTarifaIme.Size = new System.Drawing.Size(344, 23);
            this.txtTarifaIme.TabIndex = 49;
            this.txtTarifaIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifaIme_KeyPress);
            // 
            // txtTarifa
            // 
            this.txtTarifa.BackColor = System.Drawing.Color.White;
            this.txtTarifa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTarifa.Location = new System.Drawing.Point(144, 13);
            this.txtTarifa.MaxLength = 5;
            this.txtTarifa.Name = "txtTarifa";
            this.txtTarifa.Size = new System.Drawing.Size(56, 23);
            this.txtTarifa.TabIndex = 48;
            this.txtTarifa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
            // 
            // lblProc
            // 
            this.lblProc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblProc.Location = new System.Drawing.Point(208, 77);
            this.lblProc.Name = "lblProc";
            this.lblProc.Size = new System.Drawing.Size(24, 23);
            this.lblProc.TabIndex = 47;
            this.lblProc.Text = "%";
            this.lblProc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProcent
            // 
            this.txtProcent.BackColor = System.Drawing.Color.White;
            this.txtProcent.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProcent.Location = new System.Drawing.Point(144, 77);
            this.txtProcent.MaxLength = 2;
            this.txtProcent.Name = "txtProcent";
            this.txtProcent.Size = new System.Drawing.Size(56, 23);
            this.txtProcent.TabIndex = 50;
            this.txtProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcent.Leave += new System.EventHandler(this.txtProcent_Leave);
            this.txtProcent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProcent_KeyPress);
            // 
            // lblProcent
            // 
            this.lblProcent.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblProcent.Location = new System.Drawing.Point(8, 77);
            this.lblProcent.Name = "lblProcent";
            this.lblProcent.Size = new System.Drawing.Size(136, 23);
            this.lblProcent.TabIndex = 33;
            this.lblProcent.Text = "Процент:";
            this.lblProcent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTarifaIme
            // 
            this.lblTarifaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTarifaIme.Location = new System.Drawing.Point(8, 45);
            this.lblTarifaIme.Name = "lblTarifaIme";
            this.lblTarifaIme.Size = new System.Drawing.Size(136, 23);
            this.lblTarifaIme.TabIndex = 1;
            this.lblTarifaIme.Text = "Опис:";
            this.lblTarifaIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTarifa
            // 
            this.lblTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTarifa.Location = new System.Drawing.Point(8, 13);
            this.lblTarifa.Name = "lblTarifa";
            this.lblTarifa.Size = new System.Drawing.Size(136, 23);
            this.lblTarifa.TabIndex = 0;
            this.lblTarifa.Text = "Тарифа:";
            this.lblTarifa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRecord);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Enabled = false;
            this.panelButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelButtons.Location = new System.Drawing.Point(409, 154);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 28);
            this.panelButtons.TabIndex = 7;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(3, 2);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(75, 23);
            this.btnRecord.TabIndex = 2;
            this.btnRecord.Text = "Сними";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            this.btnRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnRecord_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(84, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnCancel_KeyPress);
            // 
            // btnIzmeni
            // 
            this.btnIzmeni.Location = new System.Drawing.Point(332, 156);
            this.btnIzmeni.Name = "btnIzmeni";
            this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
            this.btnIzmeni.TabIndex = 59;
            this.btnIzmeni.Text = "Измени";
            this.btnIzmeni.UseVisualStyleBackColor = true;
            this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
            this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzmeni_KeyPress);
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(251, 156);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.TabIndex = 58;
            this.btnDodaj.Text = "Додај";
            this.btnDodaj.UseVisualStyleBackColor = true;
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDodaj_KeyPress);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(573, 156);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 60;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // pnlTarifa
            // 
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnIzmeni);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.m_grpTarifaProperties);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "pnlTarifa";
            this.Size = new System.Drawing.Size(656, 186);
            this.m_grpTarifaProperties.ResumeLayout(false);
            this.m_grpTarifaProperties.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private GroupBox m_grpTarifaProperties;
        private Label lblTarifaIme;
        private Label lblTarifa;
        private Label lblProcent;
        private txtControl txtProcent;
        private Label lblProc;
        public txtControl txtTarifa;
        private txtControl txtTarifaIme;
        private Panel panelButtons;
        private Button btnRecord;
        private Button btnCancel;
        private CColTarifa colTarifa;
        public ctrlAllTarifi frmallTarifi;
        private Button btnIzmeni;
        private Button btnDodaj;
        private bool m_isExsist = false;
        private Button btnIzlez;
        private txtControl txtAktivna;
        private Label lblAktivna;
    }
}
