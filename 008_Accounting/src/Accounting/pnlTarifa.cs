/*
 * A Windows Forms user control for viewing and editing one tariff record: a code, a description, a
 * percent and an active flag. It is paired with the list control frmallTarifi, which drives it
 * through three events. Moving in the list previews a row, selecting a row loads it for editing,
 * and asking for a new entry clears the fields. Field values go into m_Tarifa through
 * ControlToObject and come back through ObjectToControl; the active flag is stored as "D"/"N" but
 * shown as localized text. Saving reloads colTarifa and reinitializes the list, and Escape in the
 * text boxes and most buttons cancels and returns focus to the list.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;
using evveVio.Base;
using evveVio.Controls;

namespace Accounting
{
	public partial class pnlTarifa : UserControl
	{
		/// <summary>
		/// Carries hint text for the host's status bar; an empty string is sent to clear it.
		/// </summary>
		public event StatusBarInfTarifaEventHandler onStatusBarInformacija;
		/// <summary>
		/// Raised only by the exit button, with null event args; what leaving means is up to the
		/// host.
		/// </summary>
		public event EscapeTarifaEventHandler onEscapeTarifa;

		/// <summary>
		/// The record being edited. New() resets it, and txtTarifa_Validate replaces it with the
		/// found record, so a later Save writes to whichever object is held here.
		/// </summary>
		ITarifa m_Tarifa;
		
        /// <summary>
        /// The collection is initialized before it is handed to the list, and focus handlers for
        /// the code box are attached here rather than in InitializeComponent.
        /// </summary>
        public pnlTarifa()
		{
			InitializeComponent();

			m_Tarifa = new CTarifa();
			colTarifa = new CColTarifa();
			colTarifa.Initialize();
			frmallTarifi = new ctrlAllTarifi();
			frmallTarifi.Initialize(colTarifa);
			frmallTarifi.SelectOneofAllTarifi += new SelectFromAllTarifiEventHandler(frmallTarifi_SelectOneofAllTarifi);
			frmallTarifi.NewTarifi += new NewTarifiEventHandler(frmallTarifi_NewTarifi);
			frmallTarifi.MoveInAll += new MoveInAllTarifiEventHandler(frmallTarifi_MoveInAll);

			LoadControlLanguage();
			
			this.txtTarifa.GotFocus += new System.EventHandler(this.txtTarifa_GotFocus);
			this.txtTarifa.LostFocus += new System.EventHandler(this.txtTarifa_LostFocus);
		}

		/// <summary>
		/// Overwrites the designer's fixed texts with localized strings looked up by resource key.
		/// </summary>
		private void LoadControlLanguage()
        {
			btnDodaj.Text = MultiLang.Lang.GetString("btnDodaj");
			btnIzmeni.Text = MultiLang.Lang.GetString("btnIzmeni");
			btnRecord.Text = MultiLang.Lang.GetString("btnSnimi");
			btnCancel.Text = MultiLang.Lang.GetString("btnOtkazi");
			btnIzlez.Text = MultiLang.Lang.GetString("btnIzlez");

			lblAktivna.Text = MultiLang.Lang.GetString("active");
			lblTarifa.Text = MultiLang.Lang.GetString("Tarifa");
			lblTarifaIme.Text = MultiLang.Lang.GetString("description");	
			lblProcent.Text = MultiLang.Lang.GetString("Procent");
		}

		/// <summary>
		/// Only true publishes the key hint (Esc, Insert, Enter); false does nothing.
		/// </summary>
		private void ForStatusInformacija(bool param)
		{
			if(param)
				if(onStatusBarInformacija!= null)
                    onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs("<Esc>-" + MultiLang.Lang.GetString("STR_IZLEZ") +
						", <" + "Insert" + ">-" + MultiLang.Lang.GetString("btnDodaj") + ", <Enter>-" + MultiLang.Lang.GetString("changeSelected")));
		}

        /// <summary>
        /// Convert.ToSingle throws on empty or non-numeric percent text, so callers check the
        /// fields first. Shown active text is mapped back to "D" or "N"; any other text, including
        /// empty, is stored unchanged.
        /// </summary>
        private void ControlToObject()
		{
			m_Tarifa.Tarifa = txtTarifa.Text.Trim();
			m_Tarifa.TarifaIme  = txtTarifaIme.Text.Trim();
			m_Tarifa.Procent = Convert.ToSingle(txtProcent.Text);
			string aktivna = txtAktivna.Text.Trim();
            if (aktivna == (MultiLang.Lang.GetString("D")))
            {
				aktivna = "D";
            }
			else if(aktivna == (MultiLang.Lang.GetString("N")))
            {
				aktivna = "N";
			}
			m_Tarifa.Aktivna = aktivna;
		}

		/// <summary>
		/// Reverse of ControlToObject: a stored flag other than "D" or "N" is shown as an empty
		/// box.
		/// </summary>
		private void ObjectToControl()
		{
			txtTarifa.Text = m_Tarifa.Tarifa.Trim();
			txtTarifaIme.Text = m_Tarifa.TarifaIme.Trim();
			txtProcent.Text = Convert.ToString(m_Tarifa.Procent);
			string aktivna = string.Empty;
			if(m_Tarifa.Aktivna == "D")
            {
				aktivna = MultiLang.Lang.GetString("D");
            }
			else if(m_Tarifa.Aktivna == "N")
            {
				aktivna = MultiLang.Lang.GetString("N");
			}
			txtAktivna.Text = aktivna;
		}

		/// <summary>
		/// Overload fed by the list's move event; it fills only the boxes and leaves m_Tarifa
		/// untouched.
		/// </summary>
		private void ObjectToControl(string tarifa, string tarifaIme, string procent, string tarAktivna)
		{
			txtTarifa.Text = tarifa.Trim();
			txtTarifaIme.Text = tarifaIme.Trim();
			txtProcent.Text  = Convert.ToString(procent);
			string aktivna = string.Empty;
			if(tarAktivna == "D")
			{
				aktivna = MultiLang.Lang.GetString("D");
			}
			else if(tarAktivna == "N")
			{
				aktivna = MultiLang.Lang.GetString("N");
			}
			txtAktivna.Text = aktivna;
		}

		/// <summary>
		/// Clears the record and opens every field, with the code box enabled, for a new entry. Add
		/// and Change stay disabled until Cancel enables them again.
		/// </summary>
		private void New()
		{
			m_Tarifa.New();
			ObjectToControl();
			m_grpTarifaProperties.Enabled = true;
			txtTarifa.Enabled = true;
			txtTarifa.Focus();
			btnDodaj.Enabled  =false;
			btnIzmeni.Enabled=false;
			panelButtons.Enabled = true;
		}

		/// <summary>
		/// The code is locked because it identifies an existing record; editing starts at the
		/// description.
		/// </summary>
		private void Edit()
		{
			m_grpTarifaProperties.Enabled = true;
			txtTarifa.Enabled = false;
			txtTarifaIme.Focus();
			btnDodaj.Enabled  =false;
			btnIzmeni.Enabled=false;
			panelButtons.Enabled = true;

			if(onStatusBarInformacija!= null)
				onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs(""));
		}

		private void EditProcent()
		{
			m_grpTarifaProperties.Enabled = true;
			txtTarifaIme.Enabled = false;
			txtProcent.Focus();
			btnDodaj.Enabled  =false;
			btnIzmeni.Enabled=false;
		}
		

		/// <summary>
		/// When m_Tarifa.Save returns false, the group stays enabled so the user can correct the
		/// entry. The result is not passed back to the caller.
		/// </summary>
		private void Save()
		{
			ControlToObject();
			if (m_Tarifa.Save())
			{
				m_grpTarifaProperties.Enabled = false;
			}
			panelButtons.Enabled = true;
			ForStatusInformacija(true);
		}

		/// <summary>
		/// Fields are cleared only when the typed code did not match a stored record (m_isExsist
		/// false), and the percent is reset to "0". A loaded record stays on screen.
		/// </summary>
		private void Cancel()
		{
			if(txtTarifa.Text != "" && m_isExsist == false)
			{
				txtTarifa.Text = "";
				txtTarifaIme.Text = "";
				txtProcent.Text = "0";				
			}
			m_grpTarifaProperties.Enabled = false;
			btnDodaj.Enabled  =true;
			btnIzmeni.Enabled=true;
			ForStatusInformacija(true);
		}

		/// <summary>
		/// Reinitializes the collection before each lookup. A null result is reported as a database
		/// problem. A result with an empty Tarifa means no match: the typed values stay and
		/// m_isExsist remains false, so the entry is treated as new. A match replaces m_Tarifa and
		/// fills the fields.
		/// </summary>
		private bool txtTarifa_Validate()
		{
			bool isok  = true;
			m_isExsist = false;
			colTarifa.Initialize();
			// Short input is padded to two characters, e.g. "7" is looked up as "7 ". Longer codes
			// are looked up whole.
			CTarifa tar = colTarifa.FindTarifa(txtTarifa.Text.Trim().PadRight(2));
			if(tar == null)
			{
				MessageBox.Show(MultiLang.Lang.GetString("messDBaseProblem"), MultiLang.Lang.GetString("messWarning"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtTarifa.Focus();
				isok = false;
			}
			else if(tar.Tarifa != "")
			{
				m_Tarifa = tar;
				ObjectToControl();
				m_isExsist = true;
			}
			return isok;
		}
		
        /// <summary>
        /// Empty is accepted here as well as the localized D or N.
        /// </summary>
        private bool ProveriAktivno()
        {
			bool isok = true;
			string aktivna = txtAktivna.Text.Trim();
			if (aktivna != MultiLang.Lang.GetString("D") && aktivna != MultiLang.Lang.GetString("N")
				&& aktivna != "")
			{
				isok = false;
			}
			return isok;
		}

		/// <summary>
		/// On Enter, focus moves on by a sent Tab only when the lookup succeeded and the code is
		/// not blank. On Esc, the edit is cancelled and the Save/Cancel panel is disabled.
		/// </summary>
		private void txtTarifa_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool isok = false;
			if(e.KeyChar == '\r')
			{
				isok = txtTarifa_Validate();
				if (txtTarifa.Text.Trim() == "")
				{
					isok = false;
				}
				if (isok)
				{
					SendKeys.Send("\t");
				}
			}
			else if(e.KeyChar == '\x1b')
            {
                EscapeFromTextBox();
                panelButtons.Enabled = false;
            }
		}

		/// <summary>
		/// A blank description blocks moving on. Once a description is accepted, the code box is
		/// disabled.
		/// </summary>
		private void txtTarifaIme_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool isok = true;
			if(e.KeyChar == '\r')
			{
				if(txtTarifaIme.Text.Trim() == "")
				{
					isok = false;
				}
				if (isok)
				{
					txtTarifa.Enabled = false;
					SendKeys.Send("\t");
				}
			}
			else if(e.KeyChar == '\x1b')
            {
                EscapeFromTextBox();
                panelButtons.Enabled = false;
            }
			}

		private void txtProcent_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool isok = true;
			if(e.KeyChar == '\r')
			{
				if(txtProcent.Text.Trim() == "")
				{
					isok = false;
				}
				if (isok)
				{
					SendKeys.Send("\t");
				}
			}
			else if(e.KeyChar == '\x1b')
            {
                EscapeFromTextBox();
                panelButtons.Enabled = false;
            }
			}
		
		/// <summary>
		/// An empty flag passes straight on; any other text must equal the localized D or N,
		/// otherwise a warning is shown and the text is selected for retyping.
		/// </summary>
		private void txtAktivna_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool isok = true;
			if(e.KeyChar == '\r')
			{
				if(txtAktivna.Text.Trim() != "")
				{
					string aktivna = txtAktivna.Text.Trim();
					if (aktivna != MultiLang.Lang.GetString("D") && aktivna != MultiLang.Lang.GetString("N"))
					{
						MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"), MultiLang.Lang.GetString("messWarning"),
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtAktivna.Focus();
						txtAktivna.SelectAll();
						isok = false;
					}
					if (isok)
					{
						SendKeys.Send("\t");
					}
				}
				else
				{
					SendKeys.Send("\t");
				}
			}
			else if(e.KeyChar == '\x1b')
            {
                EscapeFromTextBox();
                panelButtons.Enabled = false;
            }
			}

		/// <summary>
		/// Shared by every Escape path and the Cancel button. The callers disable panelButtons
		/// themselves afterwards.
		/// </summary>
		private void EscapeFromTextBox()
        {            
			Cancel();
			frmallTarifi.Enabled = true;
			frmallTarifi.Focus();
			frmallTarifi.lstViewAllTarifi.Focus();
		}


		private void txtTarifa_LostFocus(object sender, EventArgs e)
		{
			if(onStatusBarInformacija!= null)
				onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs(""));
		}

		private void txtTarifa_GotFocus(object sender, System.EventArgs e)
		{
			if(onStatusBarInformacija!= null)
				onStatusBarInformacija(this, new StatusBarInfTarifaEventArgs(MultiLang.Lang.GetString("newTarifa") + 
					" " +  MultiLang.Lang.GetString("insertCode")));
		}
		
		/// <summary>
		/// Convert.ToInt32 rejects text such as "2.5" or "ab" with a warning, and both cases return
		/// focus. A negative value such as "-5" returns focus without a message.
		/// </summary>
		private void txtProcent_Leave(object sender, EventArgs e)
		{
			if (((TextBox)sender).Text.Trim() != "")
			{
				try
				{
					if (Convert.ToInt32(((TextBox)sender).Text.Trim()) < 0)
					{
						txtProcent.Focus();
					}
				}
				catch (Exception)
				{
					MessageBox.Show(MultiLang.Lang.GetString("messCelBroj"), MultiLang.Lang.GetString("messWarning"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtProcent.Focus();
				}
			}
		}

		/// <summary>
		/// Same steps as the Add button.
		/// </summary>
		private void frmallTarifi_NewTarifi(object sender, NewTarifiEventArgs arg)
		{
			New();
			txtTarifaIme.Enabled = true;
			txtProcent.Enabled = true;
		}

		/// <summary>
		/// An empty selection is ignored. Otherwise the code goes through txtTarifa_Validate, which
		/// loads the stored record, before the form switches to edit mode.
		/// </summary>
		private void frmallTarifi_SelectOneofAllTarifi(object sender, SelectFromAllTarifiEventArgs arg)
		{
			txtTarifaIme.Enabled = true;
			txtProcent.Enabled = true;
			if (arg.Tarifi != "")
			{
				txtTarifa.Text = arg.Tarifi;				
				txtTarifa_Validate();							
				Edit();																
			}			
		}

		/// <summary>
		/// Preview only: shows the row and enables Add and Change, but does not load it into
		/// m_Tarifa.
		/// </summary>
		private void frmallTarifi_MoveInAll(object sender, MoveInAllTarifiEventArgs arg)
        {
			ObjectToControl(arg.Tarifi.Trim(), arg.TarifiIme.Trim(), arg.Procent.Trim(), arg.Aktivna.Trim());
			btnDodaj.Enabled = true;
			btnIzmeni.Enabled = true;
		}

		/// <summary>
		/// Checks run in order: active flag, required fields, then an integer percent of zero or
		/// more. A bad flag shows messTypeDN. Missing fields show messUncompletedData. A
		/// non-integer percent shows messCelBroj. A negative percent saves nothing and shows no
		/// message. After saving, the collection and list are reloaded and focus returns to the
		/// list.
		/// </summary>
		private void btnRecord_Click(object sender, EventArgs e)
		{
			bool isok = ProveriAktivno();
            if (txtTarifa.Text != "" && txtProcent.Text != "" && txtTarifaIme.Text != "" && (isok != false))
            {
                try
                {
                    if (Convert.ToInt32(txtProcent.Text.Trim()) >= 0)
                    {
                        Save();
                        colTarifa.Initialize();
                        frmallTarifi.Initialize(colTarifa);
                        panelButtons.Enabled = false;
                        frmallTarifi.Enabled = true;
                        frmallTarifi.Focus();
                        frmallTarifi.lstViewAllTarifi.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(MultiLang.Lang.GetString("messCelBroj"), MultiLang.Lang.GetString("messWarning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtProcent.Focus();
                }
            }
            else
            {
                if (isok == true)
                {

                    MessageBox.Show(MultiLang.Lang.GetString("messUncompletedData"), MultiLang.Lang.GetString("messWarning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTarifaIme.Focus();
                    return;

                }
                else
                {
                    MessageBox.Show(MultiLang.Lang.GetString("messTypeDN"), MultiLang.Lang.GetString("messWarning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAktivna.Focus();
                    txtAktivna.SelectAll();

                }
            }

        }

		private void btnCancel_Click(object sender, EventArgs e)
		{
			EscapeFromTextBox();
			panelButtons.Enabled = false;
		}

		private void btnDodaj_Click(object sender, EventArgs e)
		{
			New();
			txtTarifaIme.Enabled = true;
			txtProcent.Enabled = true;

		}

		/// <summary>
		/// Change goes through the list control's own selection method instead of calling Edit
		/// directly.
		/// </summary>
		private void btnIzmeni_Click(object sender, EventArgs e)
		{
			frmallTarifi.OnselectOneOfAllTarifi();
		}

		private void btnIzlez_Click(object sender, EventArgs e)
        {
            if (onEscapeTarifa != null)
            {
                onEscapeTarifa(this, null);
            }
        }
        
		/// <summary>
		/// Escape on this button, Change, Save and Cancel does the same as the Cancel button.
		/// </summary>
		private void btnDodaj_KeyPress(object sender, KeyPressEventArgs e)
		{

			char ch = e.KeyChar;
			if (ch == (char)27)
			{
				EscapeFromTextBox();
				panelButtons.Enabled = false;
			}
			
		}

		private void btnIzmeni_KeyPress(object sender, KeyPressEventArgs e)
		{

			char ch = e.KeyChar;
			if (ch == (char)27)
			{
				EscapeFromTextBox();
				panelButtons.Enabled = false;
			}
			
		}

		private void btnRecord_KeyPress(object sender, KeyPressEventArgs e)
		{

			char ch = e.KeyChar;
			if (ch == (char)27)
			{
				EscapeFromTextBox();
				panelButtons.Enabled = false;
			}
			
		}

		private void btnCancel_KeyPress(object sender, KeyPressEventArgs e)
		{

			char ch = e.KeyChar;
			if (ch == (char)27)
			{
				EscapeFromTextBox();
				panelButtons.Enabled = false;
			}
			
		}
    }
}
