/*
 * Edits one configuration entry in a fixed-size dialog. A caller fills the dialog from a
 * configuration row with LoadConfigPoConfigRow, which also sets the restriction code
 * m_Ogranicuvanje. That code drives the key, focus and leave handlers, which force upper case,
 * switch the keyboard input language, and check the text for a D/N answer, an integer or a known
 * currency. Confirm saves the typed value and the default button saves the stored default, both
 * through SaveConfig, which also saves the currency rate held in m_currentKurs and m_Valuta.
 * Cancel, Escape and a successful save raise EscapeFromChangeConfig and close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using evveVio.Base;

using ZalmeDor.Core.Services;
using ZalmeDor.Services;

namespace evveVio {
    public class ChangeConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Input language for the English culture, resolved once per form instance and switched to
        /// while text is typed under the two Cyrillic restrictions.
        /// </summary>
        InputLanguage inputLang = InputLanguage.FromCulture(new System.Globalization.CultureInfo("en"));

        /// <summary>
        /// Raised with null sender and arguments on cancel, Escape and a successful save; it is
        /// invoked directly, so a handler must be attached before any of those can happen.
        /// </summary>
        public event EscapeFromChangeConfigEventHandler EscapeFromChangeConfig;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblIzmena;
        private System.Windows.Forms.Label lblPodrazbirliva;
        private System.Windows.Forms.Label lblNova;
        private Accounting.txtControl txtImeID;
        private Accounting.txtControl txtDefaultValue;
        private Accounting.txtControl txtConfigValue;
        private System.Windows.Forms.Label lblOpis;
        private System.Windows.Forms.GroupBox grpBoxConfig;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOtkazi;
        private System.Windows.Forms.Button btnPotvrdi;
        private System.Windows.Forms.Button btnPodrazbirlivo;
        private Accounting.frmIzlez frmIzlez;
        /// <summary>
        /// Last answer reported by the confirmation dialog's IzlezOdFaktura event;
        /// btnPodrazbirlivo_Click reads it after that dialog has closed.
        /// </summary>
        private bool DaNe;
        private System.Windows.Forms.Label lblNewConfigOpis;

        /// <summary>
        /// Restriction code from the loaded row, compared with the Ogranicuvanje enum values in the
        /// focus, key and leave handlers.
        /// </summary>
        private int m_Ogranicuvanje;
        /// <summary>
        /// Rate and currency written by every successful SaveConfig; they keep the constructor's
        /// starting values until a currency lookup succeeds.
        /// </summary>
        private float m_currentKurs;
        private string m_Valuta;
        /// <summary>
        /// Input language that was active before the value field got focus, put back when the field
        /// loses focus.
        /// </summary>
        private InputLanguage tempLang;
        private evveVio.Common.CVratiValuta vratiValuta;

        /// <summary>
        /// Disposes the designer container when disposing is true; the base call then disposes the
        /// form and its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
				{
					components.Dispose();
				}
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeConfig));
            this.lblIzmena = new System.Windows.Forms.Label();
            this.lblPodrazbirliva = new System.Windows.Forms.Label();
            this.lblNova = new System.Windows.Forms.Label();
            this.txtImeID = new Accounting.txtControl();
            this.txtDefaultValue = new Accounting.txtControl();
            this.txtConfigValue = new Accounting.txtControl();
            this.lblOpis = new System.Windows.Forms.Label();
            this.grpBoxConfig = new System.Windows.Forms.GroupBox();
            this.lblNewConfigOpis = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPodrazbirlivo = new System.Windows.Forms.Button();
            this.btnOtkazi = new System.Windows.Forms.Button();
            this.btnPotvrdi = new System.Windows.Forms.Button();
            this.grpBoxConfig.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIzmena
            // 
            this.lblIzmena.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIzmena.Location = new System.Drawing.Point(43, 22);
            this.lblIzmena.Name = "lblIzmena";
            this.lblIzmena.Size = new System.Drawing.Size(94, 23);
            this.lblIzmena.TabIndex = 0;
            this.lblIzmena.Text = "Измена на:";
            this.lblIzmena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPodrazbirliva
            // 
            this.lblPodrazbirliva.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPodrazbirliva.Location = new System.Drawing.Point(6, 84);
            this.lblPodrazbirliva.Name = "lblPodrazbirliva";
            this.lblPodrazbirliva.Size = new System.Drawing.Size(197, 23);
            this.lblPodrazbirliva.TabIndex = 1;
            this.lblPodrazbirliva.Text = "Подразбирлива вредност:";
            this.lblPodrazbirliva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNova
            // 
            this.lblNova.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNova.Location = new System.Drawing.Point(73, 108);
            this.lblNova.Name = "lblNova";
            this.lblNova.Size = new System.Drawing.Size(130, 23);
            this.lblNova.TabIndex = 2;
            this.lblNova.Text = "Нова вредност:";
            this.lblNova.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtImeID
            // 
            this.txtImeID.BackColor = System.Drawing.Color.White;
            this.txtImeID.Location = new System.Drawing.Point(143, 23);
            this.txtImeID.MaxLength = 50;
            this.txtImeID.Name = "txtImeID";
            this.txtImeID.ReadOnly = true;
            this.txtImeID.Size = new System.Drawing.Size(262, 21);
            this.txtImeID.TabIndex = 10;
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.BackColor = System.Drawing.Color.White;
            this.txtDefaultValue.Location = new System.Drawing.Point(200, 84);
            this.txtDefaultValue.MaxLength = 50;
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.ReadOnly = true;
            this.txtDefaultValue.Size = new System.Drawing.Size(202, 21);
            this.txtDefaultValue.TabIndex = 11;
            // 
            // txtConfigValue
            // 
            this.txtConfigValue.BackColor = System.Drawing.Color.White;
            this.txtConfigValue.Location = new System.Drawing.Point(200, 108);
            this.txtConfigValue.MaxLength = 50;
            this.txtConfigValue.Name = "txtConfigValue";
            this.txtConfigValue.Size = new System.Drawing.Size(202, 21);
            this.txtConfigValue.TabIndex = 5;
            this.txtConfigValue.Leave += new System.EventHandler(this.txtConfigValue_Leave);
            this.txtConfigValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfigValue_KeyPress);
            // 
            // lblOpis
            // 
            this.lblOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOpis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOpis.Location = new System.Drawing.Point(9, 47);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(396, 36);
            this.lblOpis.TabIndex = 6;
            this.lblOpis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpBoxConfig
            // 
            this.grpBoxConfig.Controls.Add(this.txtDefaultValue);
            this.grpBoxConfig.Controls.Add(this.lblNewConfigOpis);
            this.grpBoxConfig.Controls.Add(this.lblPodrazbirliva);
            this.grpBoxConfig.Controls.Add(this.txtConfigValue);
            this.grpBoxConfig.Controls.Add(this.lblNova);
            this.grpBoxConfig.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxConfig.Location = new System.Drawing.Point(3, 3);
            this.grpBoxConfig.Name = "grpBoxConfig";
            this.grpBoxConfig.Size = new System.Drawing.Size(409, 172);
            this.grpBoxConfig.TabIndex = 7;
            this.grpBoxConfig.TabStop = false;
            this.grpBoxConfig.Text = "Конфигурација";
            // 
            // lblNewConfigOpis
            // 
            this.lblNewConfigOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNewConfigOpis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNewConfigOpis.Location = new System.Drawing.Point(3, 132);
            this.lblNewConfigOpis.Name = "lblNewConfigOpis";
            this.lblNewConfigOpis.Size = new System.Drawing.Size(399, 36);
            this.lblNewConfigOpis.TabIndex = 7;
            this.lblNewConfigOpis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPodrazbirlivo);
            this.pnlButtons.Controls.Add(this.btnOtkazi);
            this.pnlButtons.Controls.Add(this.btnPotvrdi);
            this.pnlButtons.Location = new System.Drawing.Point(3, 176);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(409, 31);
            this.pnlButtons.TabIndex = 8;
            // 
            // btnPodrazbirlivo
            // 
            this.btnPodrazbirlivo.Location = new System.Drawing.Point(1, 4);
            this.btnPodrazbirlivo.Name = "btnPodrazbirlivo";
            this.btnPodrazbirlivo.Size = new System.Drawing.Size(108, 23);
            this.btnPodrazbirlivo.TabIndex = 2;
            this.btnPodrazbirlivo.TabStop = false;
            this.btnPodrazbirlivo.Text = "Подразбирливо";
            this.btnPodrazbirlivo.UseVisualStyleBackColor = true;
            this.btnPodrazbirlivo.Click += new System.EventHandler(this.btnPodrazbirlivo_Click);
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Location = new System.Drawing.Point(331, 4);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new System.Drawing.Size(75, 23);
            this.btnOtkazi.TabIndex = 1;
            this.btnOtkazi.Text = "Откажи";
            this.btnOtkazi.UseVisualStyleBackColor = true;
            this.btnOtkazi.Click += new System.EventHandler(this.btnOtkazi_Click);
            // 
            // btnPotvrdi
            // 
            this.btnPotvrdi.Location = new System.Drawing.Point(251, 4);
            this.btnPotvrdi.Name = "btnPotvrdi";
            this.btnPotvrdi.Size = new System.Drawing.Size(75, 23);
            this.btnPotvrdi.TabIndex = 0;
            this.btnPotvrdi.Text = "Потврди";
            this.btnPotvrdi.UseVisualStyleBackColor = true;
            this.btnPotvrdi.Click += new System.EventHandler(this.btnPotvrdi_Click);
            // 
            // ChangeConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 205);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.txtImeID);
            this.Controls.Add(this.lblIzmena);
            this.Controls.Add(this.grpBoxConfig);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 237);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 237);
            this.Name = "ChangeConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Промена на дефинирани податоци";
            this.grpBoxConfig.ResumeLayout(false);
            this.grpBoxConfig.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public ChangeConfig() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The focus handlers are attached here rather than in the designer code. GotFocus
            // stores the current input language, and LostFocus later restores it.
            txtConfigValue.GotFocus += new EventHandler(txtConfigValue_GotFocus);
            txtConfigValue.LostFocus += new EventHandler(txtConfigValue_LostFocus);

            // Runs after InitializeComponent so that the localized texts replace the designer's
            // literal captions.
            LoadControlLanguage();

            vratiValuta = new evveVio.Common.CVratiValuta( );

            // Starting rate and currency that SaveConfig stores unless a currency lookup replaces
            // them.
            m_currentKurs = 1;
            m_Valuta = "ДЕН";
        }

        private void LoadControlLanguage()
        {
            this.btnPodrazbirlivo.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "Podrazbirlivo" );
            this.btnPotvrdi.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "btnPotvrdi" );
            this.btnOtkazi.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "btnOtkazi" );
            this.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "ChangeDefault" );
            this.grpBoxConfig.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "Config" );
            this.lblIzmena.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "Izmena_na" );
            this.lblPodrazbirliva.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "Podrazbirliva_vrednost" );
            this.lblNova.Text = ZalmeDor.IServices.MultiLang.Lang.GetString( "Nova_vrednost" );
        }

        /// <summary>
        /// Must be called before the form is shown. Besides filling the fields, it caps the new
        /// value's length at the row's Dolzina and sets the restriction that the input handlers
        /// use. Every text is trimmed, so surrounding spaces in the row never reach the fields.
        /// </summary>
        public void LoadConfigPoConfigRow(DSConfig.ViewConfiguracijaRow configRow) 
        {
            txtImeID.Text = configRow.ImeID.Trim( );
            lblOpis.Text = configRow.Opis.Trim( );
            txtDefaultValue.Text = configRow.DefaultVrednost.Trim( );
            txtConfigValue.Text = configRow.Vrednost.Trim();
            txtConfigValue.MaxLength = configRow.Dolzina;
            OpisNaNovaVrednost( configRow.Tip, configRow.Dolzina.ToString(  ));
            m_Ogranicuvanje = configRow.Ogranicuvanje;
        }

        /// <summary>
        /// Builds the hint under the new value from localized pieces. For tip "Int" and dolzina
        /// "10", the text is NewValueMust, the celBroj word, withMaxLength, 10 and znaci, joined by
        /// spaces. Float and Double share one word, and any other tip leaves the type word empty.
        /// </summary>
        private void OpisNaNovaVrednost( string tip, string dolzina ) 
        {
            string tipVrednost = string.Empty;

            switch ( tip ) 
            {
                case "String":
                    tipVrednost = ZalmeDor.IServices.MultiLang.Lang.GetString( "text" );
                    break;
                case "Int":
                    tipVrednost = ZalmeDor.IServices.MultiLang.Lang.GetString( "celBroj" );
                    break;
                case "Float":
                    tipVrednost = ZalmeDor.IServices.MultiLang.Lang.GetString( "decBroj" );
                    break;
                case "Double":
                    tipVrednost = ZalmeDor.IServices.MultiLang.Lang.GetString( "decBroj" );
                    break;
            }

            this.lblNewConfigOpis.Text = String.Format( ZalmeDor.IServices.MultiLang.Lang.GetString( "NewValueMust" ) + " {0} " + ZalmeDor.IServices.MultiLang.Lang.GetString( "withMaxLength" ) + " {1} " + ZalmeDor.IServices.MultiLang.Lang.GetString( "znaci" ), tipVrednost, dolzina );
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            // Cancel saves nothing; the typed value is dropped when the form closes.
            EscapeFromChangeConfig( null, null );
            Close( );
        }

        private void btnPotvrdi_Click(object sender, EventArgs e)
        {
            SaveConfig( false );
        }

        /// <summary>
        /// Looks up the configuration service and saves either the typed value or the default. Only
        /// on success does it save the held rate and currency, notify the caller and close the
        /// form. A missing service or a failed save throws instead, so no rate is saved and the
        /// form is not closed by this method.
        /// </summary>
        private void SaveConfig( bool isDefault ) 
        {
            IConfigFunction configFunctions = (IConfigFunction)( (ServiceManager)oXServices.Services ).GetService( typeof( IConfigFunction ) );
            if( configFunctions == null )
            {
                    throw new Exception( "iConfigFunctions" );
            }
            else
            {
                    bool save = configFunctions.SaveConfig( ControlToObject( isDefault ) );
                    if (save)
                    {
                        Accounting.CDBValuti DBValuta;
                        DBValuta = new Accounting.CDBValuti();
                        // Runs on every successful save, whatever the restriction. For a
                        // non-currency entry it stores the rate and currency last held, which by
                        // default are the constructor's values.
                        DBValuta.SaveKoregiranKurs(m_currentKurs, m_Valuta);

                        EscapeFromChangeConfig( null, null );
                        this.Close( );
                    }
                    else {
                        throw new Exception( ZalmeDor.IServices.MultiLang.Lang.GetString( "NoChangeDefaultValue" ) );
                    }
            }
        }

        /// <summary>
        /// Asks for confirmation in a modal dialog whose event sets DaNe, and only a yes saves the
        /// default. If the default text names a currency that FindValuta finds, its rate and code
        /// replace the held ones first, so SaveConfig stores them together with the default.
        /// </summary>
        private void btnPodrazbirlivo_Click(object sender, EventArgs e)
        {
            frmIzlez = new Accounting.frmIzlez( ZalmeDor.IServices.MultiLang.Lang.GetString( "Podrazbirliva_vrednost" ), ZalmeDor.IServices.MultiLang.Lang.GetString( "Config" ) );
            // A new dialog and a new handler are created on each click.
            frmIzlez.IzlezOdFaktura += new Accounting.IzlezOdFakturaEventHandler(frmIzlez_IzlezOdFaktura);
            frmIzlez.ShowDialog( );

            if( DaNe ) 
            {
                Accounting.CValuti valuta;
                valuta = vratiValuta.FindValuta(txtDefaultValue.Text.Trim());
                if (valuta != null)
                {
                    m_currentKurs = valuta.Kurs;
                    m_Valuta = valuta.Valuta;
                }

                SaveConfig( true );
            }
        }

        private void frmIzlez_IzlezOdFaktura(object source, Accounting.IzlezOdFakturaEventArgs arg)
        {
            DaNe = arg.IzlezDaNe;
        }

        /// <summary>
        /// Builds the object to save from the read-only name and either the default or the typed
        /// value, both trimmed; nothing else is copied into it.
        /// </summary>
        private IConfigObject ControlToObject( bool isDefault ) 
        {
            IConfigObject configObject = new CConfigObject( );
            configObject.ImeID = txtImeID.Text.Trim( );
            if( isDefault ) 
            {
                configObject.Vrednost = txtDefaultValue.Text.Trim( );
            }
            else 
            {
                configObject.Vrednost = txtConfigValue.Text.Trim( );
            }
            return configObject;
        }

        /// <summary>
        /// Puts back the language saved by GotFocus. This happens only for the two Cyrillic
        /// restrictions, the only ones for which GotFocus saved a language.
        /// </summary>
        private void txtConfigValue_LostFocus(object sender, EventArgs e)
        {
            switch (m_Ogranicuvanje)
            {
                case (int)(evveVio.Base.Ogranicuvanje.KirilicaKrstosuvan):
                    InputLanguage.CurrentInputLanguage = tempLang;
                    break;
                case (int)(evveVio.Base.Ogranicuvanje.KirilicaKrstosuvanDN):
                    InputLanguage.CurrentInputLanguage = tempLang;
                    break;
            }
        }

        /// <summary>
        /// Saves the current input language before switching to the English-culture one. The save
        /// must happen here first, or LostFocus would restore a language that was never set.
        /// </summary>
        private void txtConfigValue_GotFocus(object sender, EventArgs e)
        {
            switch (m_Ogranicuvanje)
            {
                case (int)(evveVio.Base.Ogranicuvanje.KirilicaKrstosuvan):
                    tempLang = InputLanguage.CurrentInputLanguage; 
                    InputLanguage.CurrentInputLanguage = inputLang;
                    break;
                case (int)(evveVio.Base.Ogranicuvanje.KirilicaKrstosuvanDN):
                    tempLang = InputLanguage.CurrentInputLanguage; 
                    InputLanguage.CurrentInputLanguage = inputLang;
                    break;
            }
        }

        /// <summary>
        /// Enter moves focus to the confirm button, so the field's Leave check runs before the user
        /// can confirm. Escape cancels the same way the cancel button does. Any other key sets the
        /// casing for the restriction, so the casing is applied only once such a key has been
        /// typed. The two Cyrillic modes also switch the input language again on every such key.
        /// </summary>
        private void txtConfigValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    btnPotvrdi.Focus();
                    break;
                
                case (char)Keys.Escape:
                    EscapeFromChangeConfig(null, null);
                    this.Close();
                    break;

                default:
                    switch (m_Ogranicuvanje)
                    {
                        //("0", "Текст")
                        case (int)(evveVio.Base.Ogranicuvanje.Normalen):
                            this.txtConfigValue.CharacterCasing = CharacterCasing.Normal;
                            break;

                        //("1", "Ќирилица крстосувана со диригирачко место")
                        case (int)(evveVio.Base.Ogranicuvanje.KirilicaKrstosuvan):
                            this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                            InputLanguage.CurrentInputLanguage = inputLang;
                            break;

                        //("2", "Ќирилица крстосувана Д/Н со диригирачко место")
                        case (int)(evveVio.Base.Ogranicuvanje.KirilicaKrstosuvanDN):
                            this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                            InputLanguage.CurrentInputLanguage = inputLang;
                            break;

                        //("4", "Валута")
                        case (int)(evveVio.Base.Ogranicuvanje.Valuta):
                            this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                            break;

                        //("5", "Род")
                        case (int)(evveVio.Base.Ogranicuvanje.Rod):
                            this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                           break;

                        //("3", "Целен броj")
                        case (int)(evveVio.Base.Ogranicuvanje.CelenBroj):
                           break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks the value when the field loses focus. On failure it warns, returns focus to the
        /// field and selects the text so it can be retyped.
        /// </summary>
        private void txtConfigValue_Leave(object sender, EventArgs e)
        {
            switch (m_Ogranicuvanje)
            {
                case (int)(evveVio.Base.Ogranicuvanje.KirilicaKrstosuvanDN):
                    
                    string txtValue = this.txtConfigValue.Text;
                    // Accepts exactly "D" or "N" with no trimming, so " D" or an empty field fails
                    // the check.
                    if( (txtValue != "D") && !( txtValue == "N") ) 
                    {
                        MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messTypeConfigDN"), ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtConfigValue.Focus( );
                        this.txtConfigValue.SelectAll( );
                    }
                    break;

                case (int)(evveVio.Base.Ogranicuvanje.CelenBroj):
                    try
                    {
                        // Only tests whether the text parses, and the result is discarded. "12a"
                        // and an empty field throw FormatException, "2147483648" throws
                        // OverflowException, and both are caught below.
                        Convert.ToInt32(txtConfigValue.Text);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("messCelBroj"), ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtConfigValue.Focus( );
                        this.txtConfigValue.SelectAll( );
                    }
                    break;

                case (int)(evveVio.Base.Ogranicuvanje.Valuta):
                    Accounting.CValuti valuta;
                    valuta = vratiValuta.FindValuta(txtConfigValue.Text.Trim());
                    // The currency must be found by FindValuta. A hit replaces the rate and code
                    // that SaveConfig later saves, while a miss leaves the previous ones
                    // unchanged.
                    if (valuta == null)
                    {
                        MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("noValuta"), ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtConfigValue.Focus( );
                        this.txtConfigValue.SelectAll( );
                    }
                    else
                    {
                        m_currentKurs = valuta.Kurs;
                        m_Valuta = valuta.Valuta;
                    }
                    break;
            }

        }

        /// <summary>
        /// Opens the form modally; LoadConfigPoConfigRow and a handler for EscapeFromChangeConfig
        /// should be in place before this is called.
        /// </summary>
        public void frmChangeConfigShow() 
        {
            this.ShowDialog();
            txtConfigValue.Focus( );
            txtConfigValue.DeselectAll();
        }
    }

}
