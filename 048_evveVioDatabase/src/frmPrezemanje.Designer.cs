namespace evveVio.Database
{
    partial class frmPrezemanje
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrezemanje));
            this.grpBoxChangeYear = new System.Windows.Forms.GroupBox();
            this.lstViewYear = new System.Windows.Forms.ListView();
            this.columnHeaderCheck = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderYear = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblWait = new System.Windows.Forms.Label();
            this.grpBoxChangeYear.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxChangeYear
            // 
            this.grpBoxChangeYear.Controls.Add(this.lstViewYear);
            this.grpBoxChangeYear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxChangeYear.Location = new System.Drawing.Point(2, -2);
            this.grpBoxChangeYear.Name = "grpBoxChangeYear";
            this.grpBoxChangeYear.Size = new System.Drawing.Size(589, 123);
            this.grpBoxChangeYear.TabIndex = 0;
            this.grpBoxChangeYear.TabStop = false;
            this.grpBoxChangeYear.Text = "Преземање";
            // 
            // lstViewYear
            // 
            this.lstViewYear.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCheck,
            this.columnHeaderYear});
            this.lstViewYear.FullRowSelect = true;
            this.lstViewYear.GridLines = true;
            this.lstViewYear.Location = new System.Drawing.Point(6, 21);
            this.lstViewYear.Name = "lstViewYear";
            this.lstViewYear.Size = new System.Drawing.Size(577, 96);
            this.lstViewYear.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstViewYear.TabIndex = 0;
            this.lstViewYear.UseCompatibleStateImageBehavior = false;
            this.lstViewYear.View = System.Windows.Forms.View.Details;
            this.lstViewYear.DoubleClick += new System.EventHandler(this.lstViewYear_DoubleClick);
            this.lstViewYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewYear_KeyPress);
            // 
            // columnHeaderCheck
            // 
            this.columnHeaderCheck.Text = "";
            this.columnHeaderCheck.Width = 30;
            // 
            // columnHeaderYear
            // 
            this.columnHeaderYear.Text = "";
            this.columnHeaderYear.Width = 510;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnIzlez);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Location = new System.Drawing.Point(440, 123);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(151, 27);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(76, 2);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 6;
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
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Преземи";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSave_KeyPress);
            // 
            // lblWait
            // 
            this.lblWait.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWait.ForeColor = System.Drawing.Color.Red;
            this.lblWait.Location = new System.Drawing.Point(2, 125);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(432, 23);
            this.lblWait.TabIndex = 6;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmPrezemanje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 151);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.grpBoxChangeYear);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 185);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 185);
            this.Name = "frmPrezemanje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Преземање - деловна година";
            this.grpBoxChangeYear.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxChangeYear;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListView lstViewYear;
        private System.Windows.Forms.ColumnHeader columnHeaderCheck;
        private System.Windows.Forms.ColumnHeader columnHeaderYear;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.Button btnIzlez;
    }
}
