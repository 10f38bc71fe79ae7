/*
 * A WinForms panel for adding and editing a category record, made of a short code and a
 * description. It works alongside a category list control, ctrlAllKategorii. The list's events
 * fill the fields or start an add or an edit. The panel's buttons save or cancel and then reload
 * the list. The panel also enables and disables its field group, its Save/Cancel panel and its
 * Add/Edit buttons to mark which mode it is in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Accounting;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
	public class pnlKategory : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised by the exit button with null event args, so the host decides what leaving the
		/// panel means.
		/// </summary>
		public event EscapeFromSobaKategorijaEventHandler onEscapeKategorija;
		/// <summary>
		/// The working record: ControlToObject fills it and Save persists it.
		/// </summary>
		IKategorija m_Kategorija;
		private System.Windows.Forms.GroupBox m_grpKategoryProperties;
		private System.Windows.Forms.Label lblKategoryOpis;
		private txtControl txtKategorijaOpis;
		public txtControl txtKategorija;
		private System.Windows.Forms.Label lblKategory;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnCancel;
        private CCollKategorija collKategorija;
		public ctrlAllKategorii frmAllKategorii;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDodaj;
        private System.Windows.Forms.Button btnIzlez;

        private CVratiKategorija vratiKategorija;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The list control is given the same collection the panel later reloads after each save.
		/// </summary>
		public pnlKategory()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it overwrites the text the designer set
			// on controls that only exist from then on.
			LoadControlLanguage();
			

			m_Kategorija = new CKategorija();
			vratiKategorija = new CVratiKategorija();

			collKategorija = new CCollKategorija();
            collKategorija.Initialize ();

			frmAllKategorii = new ctrlAllKategorii();	
			frmAllKategorii.SelectOneofAllKategory += new SelectFromAllKategoriiEventHandler(frmAllKategorii_SelectOneofAllKategory);
			frmAllKategorii.NewKategory += new NewKategoryEventHandler(frmAllKategorii_NewKategory);
			frmAllKategorii.MoveInAll += new MoveInAllKategoriiEventHandler(frmAllKategorii_MoveInAll);
            frmAllKategorii.Initialize (collKategorija);
			// Edit stays off until the list reports a current row through MoveInAll.
			btnIzmeni.Enabled = false;
		}

		private void LoadControlLanguage()
		{
			lblKategoryOpis.Text = Lang.GetString ("description");
			lblKategory.Text = Lang.GetString ("STR_Kategorija");
			btnDodaj.Text = Lang.GetString ("btnDodaj");
			btnIzmeni.Text = Lang.GetString ("btnIzmeni");
			btnRecord.Text = Lang.GetString ("btnSnimi");
			btnCancel.Text = Lang.GetString ("btnOtkazi");
            btnIzlez.Text = Lang.GetString("btnIzlez");


		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_grpKategoryProperties = new System.Windows.Forms.GroupBox();
			this.txtKategorijaOpis = new Accounting.txtControl();
			this.lblKategoryOpis = new System.Windows.Forms.Label();
			this.txtKategorija = new Accounting.txtControl();
			this.lblKategory = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.m_grpKategoryProperties.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grpKategoryProperties
			// 
			this.m_grpKategoryProperties.Controls.Add(this.txtKategorijaOpis);
			this.m_grpKategoryProperties.Controls.Add(this.lblKategoryOpis);
			this.m_grpKategoryProperties.Controls.Add(this.txtKategorija);
			this.m_grpKategoryProperties.Controls.Add(this.lblKategory);
			this.m_grpKategoryProperties.Enabled = false;
			this.m_grpKategoryProperties.Location = new System.Drawing.Point(8, 8);
			this.m_grpKategoryProperties.Name = "m_grpKategoryProperties";
			this.m_grpKategoryProperties.Size = new System.Drawing.Size(458, 86);
			this.m_grpKategoryProperties.TabIndex = 1;
			this.m_grpKategoryProperties.TabStop = false;
			// 
			// txtKategorijaOpis
			// 
			this.txtKategorijaOpis.BackColor = System.Drawing.Color.White;
			this.txtKategorijaOpis.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtKategorijaOpis.Location = new System.Drawing.Point(116, 48);
			this.txtKategorijaOpis.MaxLength = 50;
			this.txtKategorijaOpis.Name = "txtKategorijaOpis";
			this.txtKategorijaOpis.Size = new System.Drawing.Size(335, 23);
			this.txtKategorijaOpis.TabIndex = 36;
			this.txtKategorijaOpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKategoryOpis_KeyPress);
			// 
			// lblKategoryOpis
			// 
			this.lblKategoryOpis.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblKategoryOpis.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblKategoryOpis.Location = new System.Drawing.Point(8, 48);
			this.lblKategoryOpis.Name = "lblKategoryOpis";
			this.lblKategoryOpis.Size = new System.Drawing.Size(102, 23);
			this.lblKategoryOpis.TabIndex = 35;
			this.lblKategoryOpis.Text = "Опис:";
			this.lblKategoryOpis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtKategorija
			// 
			this.txtKategorija.BackColor = System.Drawing.Color.White;
			this.txtKategorija.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtKategorija.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtKategorija.Location = new System.Drawing.Point(116, 16);
			this.txtKategorija.MaxLength = 5;
			this.txtKategorija.Name = "txtKategorija";
			this.txtKategorija.Size = new System.Drawing.Size(55, 23);
			this.txtKategorija.TabIndex = 33;
			this.txtKategorija.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKategory_KeyPress);
			// 
			// lblKategory
			// 
			this.lblKategory.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblKategory.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblKategory.Location = new System.Drawing.Point(8, 16);
			this.lblKategory.Name = "lblKategory";
			this.lblKategory.Size = new System.Drawing.Size(102, 23);
			this.lblKategory.TabIndex = 35;
			this.lblKategory.Text = "Категорија:";
			this.lblKategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRecord);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Location = new System.Drawing.Point(226, 97);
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
			// 
			// btnIzmeni
			// 
			this.btnIzmeni.Location = new System.Drawing.Point(149, 99);
			this.btnIzmeni.Name = "btnIzmeni";
			this.btnIzmeni.Size = new System.Drawing.Size(75, 23);
			this.btnIzmeni.TabIndex = 59;
			this.btnIzmeni.Text = "Измени";
			this.btnIzmeni.UseVisualStyleBackColor = true;
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			// 
			// btnDodaj
			// 
			this.btnDodaj.Location = new System.Drawing.Point(68, 99);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(75, 23);
			this.btnDodaj.TabIndex = 58;
			this.btnDodaj.Text = "Додај";
			this.btnDodaj.UseVisualStyleBackColor = true;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(391, 99);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 60;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// pnlKategory
			// 
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnIzmeni);
			this.Controls.Add(this.btnDodaj);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.m_grpKategoryProperties);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "pnlKategory";
			this.Size = new System.Drawing.Size(472, 130);
			this.m_grpKategoryProperties.ResumeLayout(false);
			this.m_grpKategoryProperties.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void ControlToObject()
		{
			m_Kategorija.Kategorija = txtKategorija.Text.Trim();
			m_Kategorija.KategorijaOpis = txtKategorijaOpis.Text.Trim();
		}

		private void ObjectToControl()
		{
			txtKategorija.Text = m_Kategorija.Kategorija;
			txtKategorijaOpis.Text = m_Kategorija.KategorijaOpis;
		}

		/// <summary>
		/// Fills the fields from a looked-up record instead of m_Kategorija; Cancel uses it to
		/// restore saved values.
		/// </summary>
		private void ObjectToControl(CKategorija kategorija)
		{
			txtKategorija.Text = kategorija.Kategorija;
			txtKategorijaOpis.Text = kategorija.KategorijaOpis;
		}
		
		private void New()
		{
			// Resets the working record first, so the fields clear through ObjectToControl.
			m_Kategorija.New();
			ObjectToControl();
			m_grpKategoryProperties.Enabled = true;
			txtKategorija.Enabled = true;
			txtKategorija.Focus();
			btnDodaj.Enabled = false;
			btnIzmeni.Enabled = false;
		}

		private void Edit()
		{
			m_grpKategoryProperties.Enabled = true;
			// Only the description can be edited; the code stays locked, since Cancel later
			// reloads the record by that code.
			txtKategorija.Enabled = false;
			btnDodaj.Enabled = false;
			btnIzmeni.Enabled = false;
			txtKategorijaOpis.Focus();
		}

		private void Save()
		{
			ControlToObject();
			// The field group stays open when Save returns false, so the user can correct it, but
			// the Save/Cancel panel closes either way.
			if (m_Kategorija.Save())
			{
				m_grpKategoryProperties.Enabled = false;
			}
			panelButtons.Enabled = false;
		}
		private void Cancel()
		{
			// Restores the stored values for the typed code; if no record is found, whatever the
			// user typed stays in the fields.
			CKategorija kategorija = vratiKategorija.FindKategorija(txtKategorija.Text.Trim());
			if (kategorija != null)
			{
				ObjectToControl(kategorija);
			}
			m_grpKategoryProperties.Enabled = false;
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			panelButtons.Enabled = false;
		}

		private bool txtKategory_Validate()
		{
			bool returnValue = true;
			// The lookup key is at least two characters. Padding keeps Substring from
			// throwing on short input, so "A" becomes "A " and "ABCDE" stays "ABCDE".
			string kod = txtKategorija.Text.Trim();
			CKategorija kategorija = collKategorija.FindKategorija((kod + "  ").Substring(0, Math.Max(2, kod.Length)));
            // A null result is reported as a database problem, not as an unknown code.
            if (kategorija == null)
            {
                MessageBox.Show(Lang.GetString("messDBaseProblem"));
                txtKategorija.Focus();
                returnValue = false;
            }
			else if (kategorija.Kategorija != "")
			{
				txtKategorijaOpis.Text = kategorija.KategorijaOpis;
				m_Kategorija.Kategorija = kategorija.Kategorija;
			}
			return returnValue;
		}
		#region BUTTONS
		private void btnRecord_Click(object sender, System.EventArgs e)
		{
            // This check does not trim, so whitespace-only input passes here; ControlToObject
            // trims it later.
            if (txtKategorija.Text != "" && txtKategorijaOpis.Text != "")
			{
				Save();
                // The collection and list are reloaded so the saved record shows up and can be
                // selected.
                collKategorija.Initialize();
				frmAllKategorii.Initialize(collKategorija);
				frmAllKategorii.Enabled = true;
				btnDodaj.Enabled = true;
				btnIzmeni.Enabled = true;
				frmAllKategorii.Focus();
				frmAllKategorii.lstViewAllKategorii.Focus();
			}
			else
			{
				MessageBox.Show(Lang.GetString("messUncompletedData"));
				txtKategorija.Focus();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Cancel();
			panelButtons.Enabled = false;
			m_grpKategoryProperties.Enabled = false;
			frmAllKategorii.Enabled = true;
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			frmAllKategorii.Focus();
			frmAllKategorii.lstViewAllKategorii.Focus();
		}

		private void btnIzmeni_Click(object sender, System.EventArgs e)
		{
			// Goes through the list control's selection method instead of calling Edit directly,
			// then opens Save/Cancel.
			frmAllKategorii.OnSelectOneOfAllKategorii();
			panelButtons.Enabled = true;
		}

		private void btnDodaj_Click(object sender, System.EventArgs e)
		{
			New();
			panelButtons.Enabled = true;
		}
		#endregion

		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			if (onEscapeKategorija != null)
				onEscapeKategorija (this, null);
		}

		private void txtKategory_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool allesInOrdnung = false;
			switch (e.KeyChar)
			{
				// Escape discards the edit and hands focus back to the list.
				case (char)(int)Keys.Escape:{Cancel();frmAllKategorii.Enabled = true;frmAllKategorii.Focus();frmAllKategorii.lstViewAllKategorii.Focus();break;}
				case (char)(int)Keys.Enter: 
				{
					allesInOrdnung = txtKategory_Validate();
					// An empty code is rejected even when the lookup succeeded; "" is padded to
					// two spaces and could still match a record.
					if (txtKategorija.Text.Trim() == "")
						allesInOrdnung = false;
					if ( allesInOrdnung )
						System.Windows.Forms.SendKeys.Send("\t");
					break;
				}
				default: break;
			}
		}

		private void txtKategoryOpis_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool allesInOrdnung = true;
			switch (e.KeyChar)
			{
				case (char)(int)Keys.Escape:{Cancel();frmAllKategorii.Enabled = true;frmAllKategorii.Focus();frmAllKategorii.lstViewAllKategorii.Focus();break;}
				case (char)(int)Keys.Enter: 
				{
					if (txtKategorijaOpis.Text.Trim() == "")
						allesInOrdnung = false;
					// A non-empty description locks both fields and moves focus to Save, so a
					// second Enter saves.
					if ( allesInOrdnung )
					{
						txtKategorija.Enabled = false;
						m_grpKategoryProperties.Enabled = false;
						panelButtons.Enabled = true;
						btnRecord.Focus();
					}

					break;
				}
				default: break;
			}
		}
		/// <summary>
		/// Shows the list's current row and returns the panel to browse mode.
		/// </summary>
		private void frmAllKategorii_MoveInAll(object sender, MoveInAllKategoriiEventArgs arg)
		{
			txtKategorija.Text = arg.Kategory;
			txtKategorijaOpis.Text = arg.KategoryOpis;
 			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
			panelButtons.Enabled = false;
		}

		private void frmAllKategorii_NewKategory(object sender, NewKategoryEventArgs arg)
		{
			New();
			// Same as the Add button, plus the description field is enabled.
			txtKategorijaOpis.Enabled = true;
			panelButtons.Enabled = true;
		}

		private void frmAllKategorii_SelectOneofAllKategory(object sender, SelectFromAllKategoriiEventArgs arg)
		{
			txtKategorijaOpis.Enabled = true;
			// An empty code from the list is ignored. Otherwise the list is disabled so the
			// selection cannot change during the edit; Save or Cancel re-enables it.
			if (arg.Kategory != "")
			{
				frmAllKategorii.Enabled = false;
				txtKategorija.Text = arg.Kategory;
				txtKategorijaOpis.Text = arg.KategoryOpis;
				Edit();
				panelButtons.Enabled = true;
			}
		}


	}
}
