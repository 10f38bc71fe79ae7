/*
 * Provides a Windows Forms editor for payment-method records, each made of a code, a description
 * and an active flag. The constructor builds a CPlacanje working object, loads a CColPlacanje
 * collection and hands it to a ctrlAllNaciniNaPlacanje list control, whose move, new and select
 * events drive this panel. Add and edit enable the property group and the Save/Cancel panel; Save
 * copies the fields into the object, persists it and reloads both the collection and the list. The
 * active flag is stored as "D" or "N" but shown as the localized strings for those keys. Status
 * bar hints and exit requests leave through the two public events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MultiLang = ZalmeDor.IServices.MultiLang;

namespace Accounting
{
	#region Event handler and event arg class

	// repeat of IDBPlacanje.cs: public delegate void StatusBarInfPlacanjeEventHandler(Object sender, StatusBarInfPlacanjeEventArgs arg);
	// repeat of IDBPlacanje.cs: public delegate void EscapePlacanjeEventHandler(Object sender, EscapePlacanjeEventArgs arg);

	public class StatusBarInfPlacanjeEventArgs : EventArgs
	{
		/// <summary>
		/// Text carried to the status bar subscriber; it is set once in the constructor and is
		/// read-only afterwards.
		/// </summary>
		private string m_informacija = null;
		public StatusBarInfPlacanjeEventArgs(string informacija)
		{
			m_informacija = informacija;
		}

		public string Informacija
		{
			get
			{
				return m_informacija;
			}
		}
	}

	/// <summary>
	/// Carries no data; btnIzlez_Click raises the escape event with null rather than an instance of
	/// this class.
	/// </summary>
	public class EscapePlacanjeEventArgs : EventArgs
	{

		public EscapePlacanjeEventArgs()
		{

		}
	}


	#endregion	
	public class pnlPlacanje : System.Windows.Forms.UserControl
	{
		#region Event definition

		public event StatusBarInfPlacanjeEventHandler  onStatusBarInformacija = null;
		public event EscapePlacanjeEventHandler        onEscapeNacinPlacanje  = null;

		#endregion
		#region Private fields

		/// <summary>
		/// Working record that the text boxes are copied to and from; txtPlacanje_Validate replaces
		/// it with the record found in the collection when the typed code already exists.
		/// </summary>
		IPlacanje m_Placanje;
		private System.Windows.Forms.GroupBox m_grpPlacanjeProperties;
		private System.Windows.Forms.Label lblPlacanje;

		#endregion
		private System.Windows.Forms.Label lblPlacanjeIme;
		
		private txtControl txtPlacanjeIme;
		public txtControl txtPlacanje;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
		public ctrlAllNaciniNaPlacanje frmAllPlacanja;
		public CColPlacanje colPlacanje;
		private txtControl txtAktivna;
		private System.Windows.Forms.Label lblAktivna;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
		private System.Windows.Forms.Button btnIzlez;
		private System.ComponentModel.Container components = null;

		#region Private methods

		private void ControlToObject()
		{
			// A typed flag matching neither localized key is stored trimmed but otherwise
			// unchanged; btnRecord_Click checks it with ProveriAktivno before Save is reached.
			m_Placanje.Placanje     = txtPlacanje.Text.Trim();
			m_Placanje.PlacanjeIme = txtPlacanjeIme.Text.Trim();
			string aktivna = txtAktivna.Text.Trim();
			if (aktivna == MultiLang.Lang.GetString("D"))
			{
				aktivna = "D";
			}
			else if( aktivna == MultiLang.Lang.GetString("N")) 
			{
				aktivna = "N";
			}
			m_Placanje.Aktivna = aktivna;
		}

		private void ObjectToControl()
		{
			txtPlacanje.Text         = m_Placanje.Placanje.Trim();
			txtPlacanjeIme.Text       = m_Placanje.PlacanjeIme.Trim();
			string aktivna = string.Empty;
			// Any stored value other than "D" or "N" leaves the active box empty.
			if (m_Placanje.Aktivna == "D")
			{
				aktivna = MultiLang.Lang.GetString("D");
			}
			else if (m_Placanje.Aktivna == "N")
			{
				aktivna = MultiLang.Lang.GetString("N");
			}
			txtAktivna.Text = aktivna;
		}

		/// <summary>
		/// Same mapping as the parameterless overload, but it fills the boxes from list-event
		/// values and leaves m_Placanje untouched.
		/// </summary>
		private void ObjectToControl(string placanje, string placanjeIme, string placanjeAktivno)
		{
			txtPlacanje.Text         = placanje.Trim();
			txtPlacanjeIme.Text       = placanjeIme.Trim();
			string aktivna = string.Empty;
			if (placanjeAktivno == "D")
			{
				aktivna = MultiLang.Lang.GetString("D");
			}
			else if (placanjeAktivno == "N")
			{
				aktivna = MultiLang.Lang.GetString("N");
			}
			txtAktivna.Text = aktivna;
		}

		/// <summary>
		/// Controling Workflow methods
		/// </summary>
		private void New()
		{
			// Resets the working object first so that ObjectToControl shows blank defaults before
			// the code box is enabled for input.
			m_Placanje.New();
			ObjectToControl();
			m_grpPlacanjeProperties.Enabled  = true;
			txtPlacanje.Enabled              = true;
			txtPlacanje.Focus();
			btnDodaj.Enabled                 = false;
			btnIzmeni.Enabled                 = false;
			panelButtons.Enabled             = true;
		}

		private void Edit()
		{
			m_grpPlacanjeProperties.Enabled  = true;
			// The code is the record key, so it stays locked while editing and focus starts on the
			// description.
			txtPlacanje.Enabled              = false;
			txtPlacanjeIme.Focus();
			btnDodaj.Enabled                 = false;
			btnIzmeni.Enabled                 = false;
			panelButtons.Enabled             = true;
            if (onStatusBarInformacija != null)
                onStatusBarInformacija(this, new StatusBarInfPlacanjeEventArgs(""));
		}

		private void Save()
		{
			ControlToObject();
			// When Save returns false the property group stays enabled so the user can correct the
			// fields; the Save/Cancel panel is disabled either way.
			if (m_Placanje.Save())
			{
                m_grpPlacanjeProperties.Enabled = false;
            }
			panelButtons.Enabled             = false;
			ForStatusInformacija(true); 
            
        }

		private void Cancel()
		{
			// Fields are cleared only for a code that did not match a stored record (m_isExsist
			// false); an existing record stays displayed.
			if (txtPlacanje.Text != "" && !m_isExsist)
			{
				txtPlacanje.Text        = "";
				txtPlacanjeIme.Text      = "";
				txtAktivna.Text   = "N";
            }
			m_grpPlacanjeProperties.Enabled  = false;
			btnDodaj.Enabled                 = true;
            btnIzmeni.Enabled = true;
			ForStatusInformacija(true);
			
        }

		//EVENT HANDLERS CALLED BY CollectionPanel
		private void frmAllPlacanja_MoveInAll(object sender, MoveInAllPalcanjaEventArgs arg)
		{
			// Shows the record under the list cursor without making it editable, and re-enables
			// Add and Edit.
			ObjectToControl(arg.Placanje, arg.PlacanjeIme, arg.Aktivna);
			btnDodaj.Enabled = true;
            btnIzmeni.Enabled = true;
        }
		private void frmAllPlacanja_NewPlacanje(object sender, NewPlacanjeEventArgs arg)
		{
			New();
			txtPlacanjeIme.Enabled = true;
		}
		private void frmAllPlacanja_SelectOneofAllPlacanja(object sender, SelectFromAllPlacanjaEventArgs arg)
		{
			txtPlacanjeIme.Enabled = true;
			//EDIT
			if(arg.Placanje != "")
			{							
				txtPlacanje.Text = arg.Placanje;
				this.txtPlacanje_Validate();
				Edit();
			}
		}

		#endregion

		#region Internal methods 

		/// <summary>
		/// Replaces the designer's fixed captions with localized text, so it has to run after
		/// InitializeComponent has created the controls.
		/// </summary>
		private void LoadControlLanguage()
		{
            this.btnDodaj.Text = MultiLang.Lang.GetString("btnDodaj");
            this.btnIzmeni.Text = MultiLang.Lang.GetString("btnIzmeni");
            this.btnRecord.Text = MultiLang.Lang.GetString("btnSnimi");
			this.btnCancel.Text = MultiLang.Lang.GetString("btnOtkazi");
			this.btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");

            this.lblAktivna.Text = MultiLang.Lang.GetString("active");
            this.lblPlacanje.Text = MultiLang.Lang.GetString("Placanje");
			this.lblPlacanjeIme.Text = MultiLang.Lang.GetString("description");
		}

		private void ForStatusInformacija(bool param)
		{
			//STATUS BAR INFORMATION
			if ((param) && (onStatusBarInformacija != null))
			{					
				// Builds the key hint from localized names, for example "<Esc>-" plus the text for
				// STR_IZLEZ, then ", <Insert>-" and so on.
				onStatusBarInformacija(this, new StatusBarInfPlacanjeEventArgs("<Esc>-" + MultiLang.Lang.GetString("STR_IZLEZ") + ", <Insert>-" + MultiLang.Lang.GetString("btnDodaj") + ", <Enter>-" + MultiLang.Lang.GetString("changeSelected")));
			}
		}
		#endregion
		#region Layout methods

		/// <summary>
		/// The property group and the Save/Cancel panel start disabled, so nothing can be edited
		/// until New or Edit enables them. The code box takes two upper-case characters, the
		/// description 50 and the active flag one upper-case character.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_grpPlacanjeProperties = new System.Windows.Forms.GroupBox();
			this.txtAktivna = new txtControl();
			this.lblAktivna = new System.Windows.Forms.Label();
			this.txtPlacanjeIme = new txtControl();
			this.txtPlacanje = new txtControl();
			this.lblPlacanjeIme = new System.Windows.Forms.Label();
			this.lblPlacanje = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.m_grpPlacanjeProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpPlacanjeProperties
			// 
			this.m_grpPlacanjeProperties.Controls.Add(this.txtAktivna);
			this.m_grpPlacanjeProperties.Controls.Add(this.lblAktivna);
			this.m_grpPlacanjeProperties.Controls.Add(this.txtPlacanjeIme);
			this.m_grpPlacanjeProperties.Controls.Add(this.txtPlacanje);
			this.m_grpPlacanjeProperties.Controls.Add(this.lblPlacanjeIme);
			this.m_grpPlacanjeProperties.Controls.Add(this.lblPlacanje);
			this.m_grpPlacanjeProperties.Enabled = false;
			this.m_grpPlacanjeProperties.Location = new System.Drawing.Point(8, 8);
			this.m_grpPlacanjeProperties.Name = "m_grpPlacanjeProperties";
			this.m_grpPlacanjeProperties.Size = new System.Drawing.Size(640, 118);
			this.m_grpPlacanjeProperties.TabIndex = 0;
			this.m_grpPlacanjeProperties.TabStop = false;
			// 
			// txtAktivna
			// 
			this.txtAktivna.BackColor = System.Drawing.Color.White;
			this.txtAktivna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtAktivna.Location = new System.Drawing.Point(152, 80);
			this.txtAktivna.MaxLength = 1;
			this.txtAktivna.Name = "txtAktivna";
			this.txtAktivna.Size = new System.Drawing.Size(53, 23);
			this.txtAktivna.TabIndex = 34;
			this.txtAktivna.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAktivna_KeyPress);
			// 
			// lblAktivna
			// 
			this.lblAktivna.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblAktivna.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAktivna.Location = new System.Drawing.Point(11, 80);
			this.lblAktivna.Name = "lblAktivna";
			this.lblAktivna.Size = new System.Drawing.Size(133, 23);
			this.lblAktivna.TabIndex = 33;
			this.lblAktivna.Text = "Активнo:";
			this.lblAktivna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPlacanjeIme
			// 
			this.txtPlacanjeIme.BackColor = System.Drawing.Color.White;
			this.txtPlacanjeIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtPlacanjeIme.Location = new System.Drawing.Point(152, 48);
			this.txtPlacanjeIme.MaxLength = 50;
			this.txtPlacanjeIme.Name = "txtPlacanjeIme";
			this.txtPlacanjeIme.Size = new System.Drawing.Size(480, 23);
			this.txtPlacanjeIme.TabIndex = 32;
			this.txtPlacanjeIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPlacanjeIme_KeyPress);
			// 
			// txtPlacanje
			// 
			this.txtPlacanje.BackColor = System.Drawing.Color.White;
			this.txtPlacanje.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtPlacanje.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtPlacanje.Location = new System.Drawing.Point(152, 16);
			this.txtPlacanje.MaxLength = 2;
			this.txtPlacanje.Name = "txtPlacanje";
			this.txtPlacanje.Size = new System.Drawing.Size(48, 23);
			this.txtPlacanje.TabIndex = 31;
			this.txtPlacanje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPlacanje_KeyPress);
			// 
			// lblPlacanjeIme
			// 
			this.lblPlacanjeIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblPlacanjeIme.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPlacanjeIme.Location = new System.Drawing.Point(8, 48);
			this.lblPlacanjeIme.Name = "lblPlacanjeIme";
			this.lblPlacanjeIme.Size = new System.Drawing.Size(136, 23);
			this.lblPlacanjeIme.TabIndex = 1;
			this.lblPlacanjeIme.Text = "Опис:";
			this.lblPlacanjeIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPlacanje
			// 
			this.lblPlacanje.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblPlacanje.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPlacanje.Location = new System.Drawing.Point(8, 16);
			this.lblPlacanje.Name = "lblPlacanje";
			this.lblPlacanje.Size = new System.Drawing.Size(136, 23);
			this.lblPlacanje.TabIndex = 0;
			this.lblPlacanje.Text = "Плаќање:";
			this.lblPlacanje.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Location = new System.Drawing.Point(409, 132);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 28);
			this.panelButtons.TabIndex = 5;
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
			this.btnIzmeni.Location = new System.Drawing.Point(332, 134);
			this.btnIzmeni.Name = "btnIzmeni";
			this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
			this.btnIzmeni.TabIndex = 53;
			this.btnIzmeni.Text = "Измени";
			this.btnIzmeni.UseVisualStyleBackColor = true;
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			this.btnIzmeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzmeni_KeyPress);
			// 
			// btnDodaj
			// 
			this.btnDodaj.Location = new System.Drawing.Point(251, 134);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(75, 23);
			this.btnDodaj.TabIndex = 52;
			this.btnDodaj.Text = "Додај";
			this.btnDodaj.UseVisualStyleBackColor = true;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			this.btnDodaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnDodaj_KeyPress);
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(573, 134);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 54;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// pnlPlacanje
			// 
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnIzmeni);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpPlacanjeProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlPlacanje";
			this.Size = new System.Drawing.Size(656, 167);
			this.m_grpPlacanjeProperties.ResumeLayout(false);
			this.m_grpPlacanjeProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Constructors

		public pnlPlacanje()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The collection must be initialized before frmAllPlacanja.Initialize receives it. The
			// list control is exposed as a public field and is not added to this panel's Controls
			// here.
			m_Placanje                 = new CPlacanje();
			colPlacanje                = new CColPlacanje();
			colPlacanje.Initialize();

			frmAllPlacanja = new ctrlAllNaciniNaPlacanje();
			frmAllPlacanja.Initialize(colPlacanje);
			// Register event handler from CollectionPanel Subscriber
			frmAllPlacanja.SelectOneofAllPlacanja  +=new SelectFromAllPlacanjaEventHandler(frmAllPlacanja_SelectOneofAllPlacanja);
			frmAllPlacanja.NewPlacanje           +=new NewPlacanjeEventHandler(frmAllPlacanja_NewPlacanje);
			frmAllPlacanja.MoveInAll   +=new MoveInAllPalcanjaEventHandler(frmAllPlacanja_MoveInAll);
			
			LoadControlLanguage();

			//Postavuvanje na GotFocus i LostFocus za Placanja
			txtPlacanje.GotFocus += new EventHandler(this.txtPlacanje_GotFocus);
			// Focus events on the code box show an input hint on entry and clear the status bar on
			// exit.
			txtPlacanje.LostFocus += new EventHandler(this.txtPlacanje_LostFocus);
			
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Events called by panelProperties

		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			//VALIDATE DATA
			bool aktivnaOK = ProveriAktivno();
			// Both the code and the description must be non-empty and the flag valid; only then is
			// the record saved and the collection and list reloaded so the list shows the change.
			if(txtPlacanjeIme.Text != "" && txtPlacanje.Text != "")
			{
				if (aktivnaOK == true)
				{
					Save();
					//Update kolekcija Placanja
					colPlacanje.Initialize();
					frmAllPlacanja.Initialize(colPlacanje);
                    frmAllPlacanja.Enabled = true;
                    frmAllPlacanja.Focus();
                    frmAllPlacanja.lstViewAllPlacanje.Focus();
					return;
				}
			}
			// When the flag is invalid, its warning wins even if other fields are also empty.
			if (!aktivnaOK)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"), MultiLang.Lang.GetString("messWarning"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtAktivna.Focus();
				txtAktivna.SelectAll();	
			}
			else
			{
				MessageBox.Show(MultiLang.Lang.GetString("messUncompletedData"), MultiLang.Lang.GetString("messWarning"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPlacanjeIme.Focus();
			}
		}

		private bool ProveriAktivno()
		{
			bool aktivnaOK = true;
			string aktivna = txtAktivna.Text.Trim();
			// Valid input is exactly the localized text for "D" or for "N" after trimming; an
			// empty box fails.
			if (aktivna != MultiLang.Lang.GetString("D") && aktivna != MultiLang.Lang.GetString("N"))
			{
				aktivnaOK = false;
			}
			return aktivnaOK;
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			EscapeFromTextBox();
			panelButtons.Enabled = false;
		}

		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
			//KLIK NA IZMENI
			frmAllPlacanja.OnSelectOneofAllPlacanja();
		}

		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			New();
			txtPlacanjeIme.Enabled = true;
		}
		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			//EVENT EscapeNacinPlacanje
			if (onEscapeNacinPlacanje != null)
			{	
				// Passes null event arguments; subscribers must not dereference them.
				onEscapeNacinPlacanje(this, null);
			}
		}
	
		private void txtPlacanje_LostFocus(object sender, System.EventArgs e)
		{
			//Ispraznete StatusBarInformacijata
			if (onStatusBarInformacija  != null)
			{
				onStatusBarInformacija(this, new StatusBarInfPlacanjeEventArgs(""));
			}
		}

		private void txtPlacanje_GotFocus(object sender, System.EventArgs e)
		{
			
			if (onStatusBarInformacija  != null)
			{
				onStatusBarInformacija  (this, new StatusBarInfPlacanjeEventArgs(MultiLang.Lang.GetString("newPlacanje") + " " + MultiLang.Lang.GetString("insertCode")));
			}
			
		}

		#endregion

		#region Events for validating textboxes

		private void txtPlacanje_KeyPress(object sender, KeyPressEventArgs e)
		{
			//za proverki
			bool validOK = false;
			switch(e.KeyChar)
			{
				// Character 13 is Enter and 27 is Escape. An empty code is rejected even when the
				// lookup succeeds.
				case (char)13:
					validOK = this.txtPlacanje_Validate();
					if (txtPlacanje.Text.Trim() == "")
					{
						validOK = false;
					}
					if (validOK)
					{
						//Ako e sega insert, oddi na grpPlacanje i daj mu focus
						txtPlacanjeIme.Focus();
					}
					break;
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled             = false;
					break;
			}
		}
		private void txtPlacanjeIme_KeyPress(object sender, KeyPressEventArgs e)
		{	
			//za proverki
			bool validOK = true;
			switch(e.KeyChar)
			{
				case (char)13:
					if (txtPlacanjeIme.Text.Trim() == "")
					{
						validOK = false;
					}
					if (validOK)
					{
                        txtPlacanje.Enabled = false;
						// Sending Tab moves focus along the tab order to the next box, here the
						// active flag.
						SendKeys.Send("\t");
					}
					break;
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled             = false;
					break;
			}
		}

		private void txtAktivna_KeyPress(object sender, KeyPressEventArgs e)
		{
			//za proverki
			bool aktivnaOK = true;
			switch(e.KeyChar)
			{
				case (char)13:
					// An empty description blocks moving on without a message, unlike an invalid
					// flag.
					if (txtPlacanjeIme.Text.Trim() == "")
					{
						aktivnaOK = false;
					}
					string aktivna = txtAktivna.Text.Trim();
					if (aktivna != MultiLang.Lang.GetString("D") && aktivna != MultiLang.Lang.GetString("N"))
					{
						MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"), MultiLang.Lang.GetString("messWarning"),	MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtAktivna.Focus();
						aktivnaOK = false;
					}
					if (aktivnaOK)
					{
						//Ode na Record button
						SendKeys.Send("\t");
					}
					break;
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled             = false;
					break;
			}
		}

		#endregion		

		private void EscapeFromTextBox()
		{
			// Cancel runs first so the fields and buttons are reset before focus returns to the
			// list.
			Cancel();

			//Enabled collection panel
			frmAllPlacanja.Enabled = true;
			frmAllPlacanja.Focus();		
			frmAllPlacanja.lstViewAllPlacanje.Focus();
		}
        /// <summary>
        /// True only after txtPlacanje_Validate found a stored record with a non-empty code for the
        /// typed value; Cancel reads it to decide whether to clear the fields.
        /// </summary>
        bool m_isExsist;

		#region Validating Events

		private bool txtPlacanje_Validate()
		{
			bool validOK = true;
            m_isExsist = false;
			// The collection is reloaded on every lookup so records saved since the last load are
			// found.
			colPlacanje.Initialize();

			// Pads with two spaces and keeps the first two characters, so the key is always two
			// long; for example "A" becomes "A  " and then "A ".
			CPlacanje Placanje = colPlacanje.FindPlacanje((txtPlacanje.Text.Trim() + "  ").Substring(0,2));
            
			if (Placanje == null)
			{
                MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPlacanje.Focus();
				validOK = false;
			}
			else if (Placanje.Placanje != "")
			{
				m_Placanje = Placanje;
				ObjectToControl();
                m_isExsist = true;
            }
			return validOK;
		}
		#endregion

		private void btnDodaj_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled             = false;
					break;
			}
		}

		private void btnIzmeni_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled             = false;
					break;
			}
		}

		private void btnRecord_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				// Escape on any of the four buttons leaves editing the same way as Escape in the
				// text boxes.
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled             = false;
					break;
			}
		}

		private void btnCancel_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)27:
					EscapeFromTextBox();
					panelButtons.Enabled             = false;
					break;
			}
		}

	}
}
