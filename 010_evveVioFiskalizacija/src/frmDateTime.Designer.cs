namespace evveVio.Fiskalizacija
{
    partial class frmDateTime
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDateTime));
            this.txtDate = new Accounting.maskedtxtControl();
            this.txtTime = new Accounting.maskedtxtControl();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblVreme = new System.Windows.Forms.Label();
            this.grpBoxDate = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.grpBoxDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(230, 14);
            this.txtDate.Mask = "00/00/0000";
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(90, 21);
            this.txtDate.TabIndex = 0;
            this.txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDate.ValidatingType = typeof(System.DateTime);
            this.txtDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(230, 37);
            this.txtTime.Mask = "00:00:00";
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(90, 21);
            this.txtTime.TabIndex = 1;
            this.txtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDate.Location = new System.Drawing.Point(4, 14);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(220, 23);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Нов датум за печатачот:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVreme
            // 
            this.lblVreme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVreme.Location = new System.Drawing.Point(7, 35);
            this.lblVreme.Name = "lblVreme";
            this.lblVreme.Size = new System.Drawing.Size(217, 23);
            this.lblVreme.TabIndex = 3;
            this.lblVreme.Text = "Ново време за печатачот:";
            this.lblVreme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBoxDate
            // 
            this.grpBoxDate.Controls.Add(this.btnSave);
            this.grpBoxDate.Controls.Add(this.btnIzlez);
            this.grpBoxDate.Controls.Add(this.lblDate);
            this.grpBoxDate.Controls.Add(this.lblVreme);
            this.grpBoxDate.Controls.Add(this.txtDate);
            this.grpBoxDate.Controls.Add(this.txtTime);
            this.grpBoxDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxDate.Location = new System.Drawing.Point(2, -1);
            this.grpBoxDate.Name = "grpBoxDate";
            this.grpBoxDate.Size = new System.Drawing.Size(519, 81);
            this.grpBoxDate.TabIndex = 4;
            this.grpBoxDate.TabStop = false;
            this.grpBoxDate.Text = "Промена на датум и време";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(366, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Промени";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(443, 58);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 5;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // frmDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 82);
            this.Controls.Add(this.grpBoxDate);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(532, 116);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(532, 116);
            this.Name = "frmDateTime";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Фискализација";
            this.grpBoxDate.ResumeLayout(false);
            this.grpBoxDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Accounting.maskedtxtControl txtDate, txtTime;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblVreme;
        private System.Windows.Forms.GroupBox grpBoxDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnIzlez;
    }
}
