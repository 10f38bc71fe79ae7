namespace evveVio.Database
{
    partial class frmArhiviranje
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArhiviranje));
            this.lblIzvestaj = new System.Windows.Forms.Label();
            this.txtNuliranje = new Accounting.txtControl();
            this.groupBoxArhiviranje = new System.Windows.Forms.GroupBox();
            this.lblWait = new System.Windows.Forms.Label();
            this.pnlGodina = new System.Windows.Forms.Panel();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBoxArhiviranje.SuspendLayout();
            this.pnlGodina.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIzvestaj
            // 
            this.lblIzvestaj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIzvestaj.ForeColor = System.Drawing.Color.Red;
            this.lblIzvestaj.Location = new System.Drawing.Point(0, 17);
            this.lblIzvestaj.Name = "lblIzvestaj";
            this.lblIzvestaj.Size = new System.Drawing.Size(445, 21);
            this.lblIzvestaj.TabIndex = 0;
            this.lblIzvestaj.Text = "За да се изврши архивирање, куцај АРХИВИРАЊЕ";
            this.lblIzvestaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNuliranje
            // 
            this.txtNuliranje.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNuliranje.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtNuliranje.Location = new System.Drawing.Point(448, 17);
            this.txtNuliranje.MaxLength = 15;
            this.txtNuliranje.Name = "txtNuliranje";
            this.txtNuliranje.Size = new System.Drawing.Size(136, 22);
            this.txtNuliranje.TabIndex = 1;
            this.txtNuliranje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNuliranje_KeyPress);
            // 
            // groupBoxArhiviranje
            // 
            this.groupBoxArhiviranje.Controls.Add(this.lblIzvestaj);
            this.groupBoxArhiviranje.Controls.Add(this.txtNuliranje);
            this.groupBoxArhiviranje.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxArhiviranje.Location = new System.Drawing.Point(1, -2);
            this.groupBoxArhiviranje.Name = "groupBoxArhiviranje";
            this.groupBoxArhiviranje.Size = new System.Drawing.Size(590, 43);
            this.groupBoxArhiviranje.TabIndex = 2;
            this.groupBoxArhiviranje.TabStop = false;
            this.groupBoxArhiviranje.Text = "Архивирање";
            // 
            // lblWait
            // 
            this.lblWait.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWait.ForeColor = System.Drawing.Color.Red;
            this.lblWait.Location = new System.Drawing.Point(1, 44);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(432, 21);
            this.lblWait.TabIndex = 4;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlGodina
            // 
            this.pnlGodina.Controls.Add(this.btnIzlez);
            this.pnlGodina.Controls.Add(this.btnSave);
            this.pnlGodina.Location = new System.Drawing.Point(440, 43);
            this.pnlGodina.Name = "pnlGodina";
            this.pnlGodina.Size = new System.Drawing.Size(151, 29);
            this.pnlGodina.TabIndex = 6;
            this.pnlGodina.Tag = "";
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(76, 2);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 4;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(0, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Архива";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSave_KeyPress);
            // 
            // frmArhiviranje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 69);
            this.Controls.Add(this.pnlGodina);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.groupBoxArhiviranje);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 103);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 103);
            this.Name = "frmArhiviranje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Архивирање на деловната година";
            this.groupBoxArhiviranje.ResumeLayout(false);
            this.groupBoxArhiviranje.PerformLayout();
            this.pnlGodina.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblIzvestaj;
        private Accounting.txtControl txtNuliranje;
        private System.Windows.Forms.GroupBox groupBoxArhiviranje;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.Panel pnlGodina;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnIzlez;
    }
}
