/*
 * Shows configuration rows read-only in a grid bound through a binding source to a DSConfig
 * dataset, with the exit button, group title and visible column headers relabelled from a language
 * lookup after construction. Double-clicking a row or pressing Enter in the grid opens a
 * ChangeConfig form for the selected row. When that form raises its escape event, the dataset is
 * refilled so the grid shows the new values. Pressing Escape in the grid or clicking the exit
 * button raises EscapeFromReLoad with null sender and arguments to notify subscribers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static ZalmeDor.IServices.MultiLang;


namespace evveVio
{
    public class ReLoadConfig : UserControl
	{
		#region Fields (1) 

        /// <summary>
        /// Backing delegate for EscapeFromReLoad; it is null while nobody is subscribed, which is
        /// why every raise site checks it first.
        /// </summary>
        private EscapeFromReLoadEventHandler _EscapeFromReLoad;

		#endregion Fields 

		#region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpBoxConfig;
        private System.Windows.Forms.DataGridView dgConfiguracija;
        private System.Windows.Forms.BindingSource dSConfigBindingSource;
        private DSConfig dSConfig;
        private System.Windows.Forms.Button btnIzlez;
        private System.Windows.Forms.DataGridViewTextBoxColumn imeIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ogranicuvanje;
        private System.Windows.Forms.DataGridViewTextBoxColumn opisDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dolzinaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultVrednostDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrednostDataGridViewTextBoxColumn;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpBoxConfig = new System.Windows.Forms.GroupBox();
            this.dgConfiguracija = new System.Windows.Forms.DataGridView();
            this.imeIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ogranicuvanje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opisDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dolzinaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultVrednostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrednostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSConfigBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSConfig = new DSConfig();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.grpBoxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgConfiguracija)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSConfigBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBoxConfig
            // 
            this.grpBoxConfig.Controls.Add(this.dgConfiguracija);
            this.grpBoxConfig.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxConfig.Location = new System.Drawing.Point(3, 3);
            this.grpBoxConfig.Name = "grpBoxConfig";
            this.grpBoxConfig.Size = new System.Drawing.Size(735, 365);
            this.grpBoxConfig.TabIndex = 0;
            this.grpBoxConfig.TabStop = false;
            this.grpBoxConfig.Text = "Конфигурација";
            // 
            // dgConfiguracija
            // 
            this.dgConfiguracija.AllowUserToAddRows = false;
            this.dgConfiguracija.AllowUserToDeleteRows = false;
            this.dgConfiguracija.AllowUserToOrderColumns = true;
            this.dgConfiguracija.AllowUserToResizeRows = false;
            this.dgConfiguracija.AutoGenerateColumns = false;
            this.dgConfiguracija.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgConfiguracija.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imeIDDataGridViewTextBoxColumn,
            this.Ogranicuvanje,
            this.opisDataGridViewTextBoxColumn,
            this.tipDataGridViewTextBoxColumn,
            this.dolzinaDataGridViewTextBoxColumn,
            this.defaultVrednostDataGridViewTextBoxColumn,
            this.vrednostDataGridViewTextBoxColumn});
            this.dgConfiguracija.DataMember = "ViewConfiguracija";
            this.dgConfiguracija.DataSource = this.dSConfigBindingSource;
            this.dgConfiguracija.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgConfiguracija.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgConfiguracija.Location = new System.Drawing.Point(3, 17);
            this.dgConfiguracija.MultiSelect = false;
            this.dgConfiguracija.Name = "dgConfiguracija";
            this.dgConfiguracija.ReadOnly = true;
            this.dgConfiguracija.RowHeadersVisible = false;
            this.dgConfiguracija.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgConfiguracija.Size = new System.Drawing.Size(729, 345);
            this.dgConfiguracija.StandardTab = true;
            this.dgConfiguracija.TabIndex = 0;
            this.dgConfiguracija.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgConfiguracija_KeyDown);
            this.dgConfiguracija.DoubleClick += new System.EventHandler(this.dgConfiguracija_DoubleClick);
            this.dgConfiguracija.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgConfiguracija_KeyPress);
            // 
            // imeIDDataGridViewTextBoxColumn
            // 
            this.imeIDDataGridViewTextBoxColumn.DataPropertyName = "ImeID";
            this.imeIDDataGridViewTextBoxColumn.HeaderText = "Име";
            this.imeIDDataGridViewTextBoxColumn.Name = "imeIDDataGridViewTextBoxColumn";
            this.imeIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.imeIDDataGridViewTextBoxColumn.Width = 120;
            // 
            // Ogranicuvanje
            // 
            this.Ogranicuvanje.DataPropertyName = "Ogranicuvanje";
            this.Ogranicuvanje.HeaderText = "Ограничување";
            this.Ogranicuvanje.Name = "Ogranicuvanje";
            this.Ogranicuvanje.ReadOnly = true;
            this.Ogranicuvanje.Visible = false;
            // 
            // opisDataGridViewTextBoxColumn
            // 
            this.opisDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.opisDataGridViewTextBoxColumn.DataPropertyName = "Opis";
            this.opisDataGridViewTextBoxColumn.HeaderText = "Опис";
            this.opisDataGridViewTextBoxColumn.Name = "opisDataGridViewTextBoxColumn";
            this.opisDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tipDataGridViewTextBoxColumn
            // 
            this.tipDataGridViewTextBoxColumn.DataPropertyName = "Tip";
            this.tipDataGridViewTextBoxColumn.HeaderText = "Тип";
            this.tipDataGridViewTextBoxColumn.Name = "tipDataGridViewTextBoxColumn";
            this.tipDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipDataGridViewTextBoxColumn.Visible = false;
            this.tipDataGridViewTextBoxColumn.Width = 75;
            // 
            // dolzinaDataGridViewTextBoxColumn
            // 
            this.dolzinaDataGridViewTextBoxColumn.DataPropertyName = "Dolzina";
            this.dolzinaDataGridViewTextBoxColumn.HeaderText = "Должина";
            this.dolzinaDataGridViewTextBoxColumn.Name = "dolzinaDataGridViewTextBoxColumn";
            this.dolzinaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dolzinaDataGridViewTextBoxColumn.Visible = false;
            this.dolzinaDataGridViewTextBoxColumn.Width = 75;
            // 
            // defaultVrednostDataGridViewTextBoxColumn
            // 
            this.defaultVrednostDataGridViewTextBoxColumn.DataPropertyName = "DefaultVrednost";
            this.defaultVrednostDataGridViewTextBoxColumn.HeaderText = "Подразбирливо";
            this.defaultVrednostDataGridViewTextBoxColumn.Name = "defaultVrednostDataGridViewTextBoxColumn";
            this.defaultVrednostDataGridViewTextBoxColumn.ReadOnly = true;
            this.defaultVrednostDataGridViewTextBoxColumn.Width = 150;
            // 
            // vrednostDataGridViewTextBoxColumn
            // 
            this.vrednostDataGridViewTextBoxColumn.DataPropertyName = "Vrednost";
            this.vrednostDataGridViewTextBoxColumn.HeaderText = "Дефинирано";
            this.vrednostDataGridViewTextBoxColumn.Name = "vrednostDataGridViewTextBoxColumn";
            this.vrednostDataGridViewTextBoxColumn.ReadOnly = true;
            this.vrednostDataGridViewTextBoxColumn.Width = 150;
            // 
            // dSConfigBindingSource
            // 
            this.dSConfigBindingSource.DataSource = this.dSConfig;
            this.dSConfigBindingSource.Position = 0;
            // 
            // dSConfig
            // 
            this.dSConfig.DataSetName = "DSConfig";
            this.dSConfig.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(662, 369);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 1;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // ReLoadConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.grpBoxConfig);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ReLoadConfig";
            this.Size = new System.Drawing.Size(740, 395);
            this.grpBoxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgConfiguracija)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSConfigBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSConfig)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion Component Designer generated code

		#region Events (1) 

        public event EscapeFromReLoadEventHandler EscapeFromReLoad
        {
            // Synchronized locks on the instance, so concurrent add and remove calls on the same
            // control are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _EscapeFromReLoad += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _EscapeFromReLoad -= value; }
        }

		#endregion Events 

		#region Constructors (1) 

		/// <summary>
        /// Inicijalizacija na kontrolata
        /// </summary>
        public ReLoadConfig()
        {
            // Must run first, because it creates dSConfig and the grid columns that the next two
            // calls use.
            InitializeComponent();
            // Loads the rows that the grid shows through its ViewConfiguracija data member.
            this.dSConfig.FillConfiguracija();
            // Runs after InitializeComponent so the translated texts overwrite the designer's
            // captions.
            LoadControlLanguage();
        }

		#endregion Constructors 

		#region Methods (8) 

        //Funkcija za da se izvrsi tranzlacija
        //od aktuelniot jazik vo drug jazik
        /// <summary>
        /// Funkcija za da se izvrsi tranzlacija od aktuelniot jazik vo drug jazik
        /// </summary>
        private void LoadControlLanguage()
        {

            btnIzlez.Text = Lang.GetString("btnIzlez");
            grpBoxConfig.Text = Lang.GetString("Config");

            // The Ogranicuvanje, Tip and Dolzina columns are hidden, and they keep their designer
            // header text.
            imeIDDataGridViewTextBoxColumn.HeaderText = Lang.GetString("ime");
            opisDataGridViewTextBoxColumn.HeaderText = Lang.GetString("description");
            defaultVrednostDataGridViewTextBoxColumn.HeaderText = Lang.GetString("Podrazbirlivo");
            vrednostDataGridViewTextBoxColumn.HeaderText = Lang.GetString("Definirano");
        }

        /// <summary>
        /// Returns the dataset row behind the first selected grid row, or null when no row is
        /// selected. MultiSelect is off, so at most one row can be selected.
        /// </summary>
        public DSConfig.ViewConfiguracijaRow GetSelectedConfigRow()
        {
            if (this.dgConfiguracija.SelectedRows == null ||
                this.dgConfiguracija.SelectedRows.Count == 0)
            {
                return null;
            }

            DSConfig.ViewConfiguracijaRow selectedConfigRow = null;

                DataGridViewRow selectedRow =
                    this.dgConfiguracija.SelectedRows[0];
                DataRowView selectedRowView = selectedRow.DataBoundItem as DataRowView;
                // The as cast yields null if the bound row is not a ViewConfiguracijaRow.
                selectedConfigRow = selectedRowView.Row as DSConfig.ViewConfiguracijaRow;

                return selectedConfigRow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Promena na vrednosta od selektiraniot red od konfiguracija
        /// </summary>
        /// <param name="source"></param>
        /// <param name="arg"></param>
        private void changeConfig_EscapeFromChangeConfig(object source, EscapeFromChangeConfigEventArgs arg)
        {
            // Refills the dataset once the change form signals it is leaving, so the grid shows
            // the edited value.
            this.dSConfig.FillConfiguracija();
        }

        private void dgConfiguracija_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking Enter handled here does not suppress the KeyPress event, so KeyPress
                // still receives '\r' and opens the change form.
                e.Handled = true;
            }
        }

        private void dgConfiguracija_DoubleClick(object sender, EventArgs e)
        {
            ChangeConfig formChangeConfig = new ChangeConfig();
            // The selected row is loaded into the form before the handler is attached and the form
            // is shown.
            formChangeConfig.LoadConfigPoConfigRow(GetSelectedConfigRow());
            formChangeConfig.EscapeFromChangeConfig += new EscapeFromChangeConfigEventHandler(this.changeConfig_EscapeFromChangeConfig);
            formChangeConfig.frmChangeConfigShow();
            
        }

        private void dgConfiguracija_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Same sequence as the double-click handler, reached with the keyboard.
                case '\r':
                    {
                        ChangeConfig formChangeConfig = new ChangeConfig();
                        formChangeConfig.LoadConfigPoConfigRow(GetSelectedConfigRow());
                        formChangeConfig.EscapeFromChangeConfig += new EscapeFromChangeConfigEventHandler(this.changeConfig_EscapeFromChangeConfig);
                        formChangeConfig.frmChangeConfigShow();
                        break;
                    }
                // Keys.Escape cast to char gives the Escape character, 27, which KeyPress reports
                // for that key.
                case (char)Keys.Escape:
                    {
                        if (_EscapeFromReLoad != null)
                        {
                            this._EscapeFromReLoad(null, null);
                        }
                        break;
                    }
            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            // Same exit path as the Escape key in the grid.
            if (_EscapeFromReLoad != null)
            {
                this._EscapeFromReLoad(null, null);
            }
        }

		#endregion Methods 
    }
}
