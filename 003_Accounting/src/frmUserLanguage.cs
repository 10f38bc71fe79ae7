/*
 * Lets the user pick who is working (a Lice code) and a language, saves that language into the
 * chosen person's record and raises onSelectLanguage with it. The constructor first runs
 * configuration checks that can open modal dialogs, and Load fills both combo boxes. Setting the
 * user combo's text then starts a chain of selection handlers. Choosing a user shows their name
 * and picks a language. Choosing a language loads it into the language service, relabels the form
 * and records its display name in m_language. SaveJazik writes m_language through
 * CDBLice.SaveLice, closes the form and then raises the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using evveVio;
using evveVio.Base;
using System.Resources;

using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;

using ZalmeDor.Services;

using evveVio.Valuti;


namespace Accounting
{
	#region IzborJazikEventArgs
	/// <summary>
	/// Carries the saved language string to onSelectLanguage subscribers: a language's DisplayName,
	/// or "MK" when none was chosen.
	/// </summary>
	public class IzborJazikEventArgs:EventArgs
	{
		private string language;
		public IzborJazikEventArgs(string lang)
		{
			language = lang;
		}
		public string Language
		{
			get
			{
				return language;
			}
		}
	}
	#endregion

	public delegate void IzborJazikEventHandler (object sender, IzborJazikEventArgs arg);

	/// <summary>
	/// Summary description for frmUserLanguage.
	/// </summary>
	public class frmUserLanguage : Form
	{
		public event IzborJazikEventHandler onSelectLanguage;

		CColLice	m_collLice;
		/// <summary>
		/// DisplayName of the language picked in cmbBoxLanguage, which is the form stored in a
		/// person's Jazik; it stays empty until a language is selected.
		/// </summary>
		string		m_language;
		CXML		m_xml;
		CGetAndSetXML CGetAndSetXML;
		CRegistry cReg;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpBoxIzbor;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label lblImePrezime;
		private System.Windows.Forms.ComboBox cmbBoxOznaka;
		private System.Windows.Forms.Label lblImePrezimeFix;
		private System.Windows.Forms.Label lblOznaka;
		private System.Windows.Forms.Label lblJazik;
		private System.Windows.Forms.ComboBox cmbBoxLanguage;

		public frmUserLanguage()
		{
            InitializeComponent();

			CGetAndSetXML = new CGetAndSetXML();
			m_xml = new CXML();
			cReg = new CRegistry();
			// These checks run before the form is shown: a missing IConfigFunction service throws
			// out of the constructor, and an empty home-currency setting opens a modal dialog
			// first.
			ProveriDomasnaValuta();
			ProveriDomasniProizvodi();
			m_language = string.Empty;
			m_collLice = new CColLice();

			this.Load += new EventHandler(frmUserLanguage_Load);
		}
		
		
		void frmUserLanguage_Load(object sender, EventArgs e)
		{
			/***** LANGUAGES *****/
			string strLanguageDefault = string.Empty;
			int i =0;
			
			ILanguageManager oLM = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
			foreach(Language lang in oLM.Languages)
			{
				if(i==0)
				{
					//prv u lista e default, menuvano e i u xml
					strLanguageDefault = lang.Name;
				}
				
				cmbBoxLanguage.Items.Add(lang.Name);
				i++;
			}
			
			/***** OZNAKA - USER *****/
			m_collLice.Initialize();//mora posebno vaka, so InitializeComponent ja rusi konekcijata, za vrskata so baza...
			string strFirstOznaka = string.Empty;
			int j=0;
			
			foreach(ILice Lice in m_collLice)
			{
				if(j==0)
				{
					//prv u lista e default, menuvano e i u xml
					strFirstOznaka = Lice.Lice;
				}
				
				cmbBoxOznaka.Items.Add(Lice.Lice);
				j++;
			}
			//by default se stava prviot user
			cmbBoxOznaka.Text = strFirstOznaka;
		}


		
		private void ProveriDefaultJazik() 
		{
			m_xml = CGetAndSetXML.GetFromXML();
			if(m_xml.DefaultJazik == string.Empty) 
			{
				frmIzborDefaultJazik frm = new frmIzborDefaultJazik(true);
				frm.ShowDialog();
			}
		}
		
		private void ProveriDomasnaValuta() 
		{
			IConfigFunction iconfunctions =(IConfigFunction) oXServices.Services.GetService(typeof(IConfigFunction));
			if (iconfunctions == null)
			{
				throw new Exception("iConfigFunctions");
			}
			
			IConfigObject obj = null;

			obj = iconfunctions.GetConfig("DOMASNA_VALUTA");
			if (obj != null)
			{
				
				// A missing DOMASNA_VALUTA setting skips the dialog; only an existing setting with
				// an empty value opens it.
				if(obj.Vrednost == string.Empty) 
				{
					frmIzborDomasnaValuta frm = new frmIzborDomasnaValuta();
					frm.ShowDialog();
				}
			}
		}

		private void ProveriDomasniProizvodi() 
		{ 
			IConfigFunction iconfunctions =(IConfigFunction) oXServices.Services.GetService(typeof(IConfigFunction));
			if (iconfunctions == null)
			{
				throw new Exception("iConfigFunctions");
			}
			IConfigObject obj = null;
			obj = iconfunctions.GetConfig("DALI_DOMASNI_PROIZODI");
			if (obj != null)
			{
				// Only the exact value "D" triggers SetDomasenProizvodN; a missing setting or any
				// other value does nothing.
				if(obj.Vrednost == "D")
				{
					CDBProizvod DBProizvod = new CDBProizvod();
					DBProizvod.SetDomasenProizvodN();
				}
			}
			
		}

		private void LoadControlLanguage()
		{
			ILanguageService oLM = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));
			if(oLM != null)
			{
				if(oLM.Language == null) 
				{
					if (cReg.ReadLangReg() != null && cReg.ReadLangReg() != string.Empty)
					{
						ILanguageManager lm = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
						
						foreach (Language lang in lm.Languages)
						{
							if (lang.DisplayName == cReg.ReadLangReg())
							{
								oLM.Load(lang.Name);
								break;
							}
						}
					}
					else
					{
						m_xml = CGetAndSetXML.GetFromXML();
						if(m_xml.DefaultJazik != string.Empty) 
						{
							oLM.Load(m_xml.DefaultJazik);
						}
					}
				}
			}
			this.Text = Lang.GetString("LicaZaRabota");
			lblImePrezimeFix.Text = Lang.GetString("ImePrezime");
			lblOznaka.Text = Lang.GetString("Oznaka");
			btnSave.Text = Lang.GetString("btnVlez");
		}

		private void SaveJazik()
		{

			CDBLice DBLice = new CDBLice();
			if(m_language == string.Empty) 
			{
				m_language = "MK";
			}
			foreach(ILice obj in m_collLice)
			{
				// Every person whose Lice matches the selected text is saved. SaveLice also resets
				// the active flag on all other rows when this person's Aktivno is "D".
				if(obj.Lice == cmbBoxOznaka.Text)
				{
					obj.Jazik = m_language;
					DBLice.SaveLice(obj);
				}
			}
			// Close is called before the event fires, so subscribers are notified after the form
			// has been closed.
			Close();
			
			if(onSelectLanguage != null)
			{
				onSelectLanguage(this, new IzborJazikEventArgs(m_language));
			}
		}
		#region designer info
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Without a language the button only moves focus to the language combo.
			if(cmbBoxLanguage.Text != "") 
			{
				SaveJazik();
			}
			else 
			{
				cmbBoxLanguage.Focus();
			}
		}

		private void cmbBoxOznaka_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
					
					// Vlez
				case (char)13: 
					if(cmbBoxLanguage.Text != "") 
					{
						SaveJazik();
					}
					else 
					{
						// With no language chosen, Enter acts like Tab and moves focus to the next
						// control.
						SendKeys.Send("\t");
					}
					break;
					// Izlez
				case (char)27:
					// Esc in the user combo ends the whole application, not only this form.
					Application.Exit();
					break;
			}
		}

	

		private void cmbBoxOznaka_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ILanguageManager oLM = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
			foreach(ILice Lice in m_collLice)
			{
				if(Lice.Lice == cmbBoxOznaka.Text)
				{
					lblImePrezime.Text = Lice.LiceIme.Trim();
					string strJazik = string.Empty;
					bool bFind = false;
					foreach(Language lang in oLM.Languages)
					{
						// The trimmed stored Jazik is matched against DisplayName, but the combo
						// is then given that language's Name, because the combo lists Names.
						if(Lice.Jazik.Trim() == lang.DisplayName)
						{
							bFind = true;
							strJazik = lang.Name;
							break;
						}
					}
					
					// When the registry holds a language, the Name whose DisplayName matches it is
					// used; the XML default is consulted only when the registry value is null or
					// empty; "English" remains if neither yields a value.
					if(bFind == false)
					{
						string strEnglish = "English";
						if (cReg.ReadLangReg() != null && cReg.ReadLangReg() != string.Empty)
						{
							foreach (Language lang in oLM.Languages)
							{
								if (lang.DisplayName == cReg.ReadLangReg())
								{
									strEnglish = lang.Name;
									break;
								}
							}
						}
						else
						{
							m_xml = CGetAndSetXML.GetFromXML();
							if(m_xml.DefaultJazik != string.Empty) 
							{
								strEnglish = m_xml.DefaultJazik;
							}
						}
						strJazik = strEnglish;
					}
					// When this selects a different item, cmbBoxLanguage_SelectedIndexChanged
					// runs, which loads the language and sets m_language.
					cmbBoxLanguage.Text = strJazik;
				}
			}
		}

		private void cmbBoxLanguage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
					// Vlez
				case (char)13:
					if(cmbBoxLanguage.Text != "") 
					{
						SaveJazik();
					}
					break;
					// Izlez
				case (char)27:
					cmbBoxOznaka.Focus();
					break;
			}
		}

		private void cmbBoxLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ILanguageService oLM = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService)); 
			if(oLM != null)
			{
				oLM.Load(cmbBoxLanguage.Text);
			}
			
			// The labels are refreshed after loading so they show strings in the newly loaded
			// language.
			this.Text = Lang.GetString("LicaZaRabota");
			lblImePrezimeFix.Text = Lang.GetString("ImePrezime");
			lblOznaka.Text = Lang.GetString("Oznaka");
			btnSave.Text = Lang.GetString("btnVlez");
			
			//dali postoi takov jazik
			ILanguageManager oLanM = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
			// Converts the chosen Name to its DisplayName for saving; if no language matches,
			// m_language keeps its previous value.
			foreach(Language lang in oLanM.Languages)
			{
				if(cmbBoxLanguage.Text == lang.Name)
				{
					m_language = lang.DisplayName;
					break;
				}
			}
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

		#region designer info

		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUserLanguage));
            this.grpBoxIzbor = new System.Windows.Forms.GroupBox();
            this.cmbBoxLanguage = new System.Windows.Forms.ComboBox();
            this.lblJazik = new System.Windows.Forms.Label();
            this.lblImePrezime = new System.Windows.Forms.Label();
            this.cmbBoxOznaka = new System.Windows.Forms.ComboBox();
            this.lblImePrezimeFix = new System.Windows.Forms.Label();
            this.lblOznaka = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpBoxIzbor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxIzbor
            // 
            this.grpBoxIzbor.Controls.Add(this.cmbBoxLanguage);
            this.grpBoxIzbor.Controls.Add(this.lblJazik);
            this.grpBoxIzbor.Controls.Add(this.lblImePrezime);
            this.grpBoxIzbor.Controls.Add(this.cmbBoxOznaka);
            this.grpBoxIzbor.Controls.Add(this.lblImePrezimeFix);
            this.grpBoxIzbor.Controls.Add(this.lblOznaka);
            this.grpBoxIzbor.Location = new System.Drawing.Point(5, 0);
            this.grpBoxIzbor.Name = "grpBoxIzbor";
            this.grpBoxIzbor.Size = new System.Drawing.Size(452, 80);
            this.grpBoxIzbor.TabIndex = 0;
            this.grpBoxIzbor.TabStop = false;
            // 
            // cmbBoxLanguage
            // 
            this.cmbBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxLanguage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbBoxLanguage.FormattingEnabled = true;
            this.cmbBoxLanguage.Location = new System.Drawing.Point(288, 19);
            this.cmbBoxLanguage.Name = "cmbBoxLanguage";
            this.cmbBoxLanguage.Size = new System.Drawing.Size(157, 21);
            this.cmbBoxLanguage.TabIndex = 5;
            this.cmbBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbBoxLanguage_SelectedIndexChanged);
            this.cmbBoxLanguage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBoxLanguage_KeyPress);
            // 
            // lblJazik
            // 
            this.lblJazik.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblJazik.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblJazik.Location = new System.Drawing.Point(288, 19);
            this.lblJazik.Name = "lblJazik";
            this.lblJazik.Size = new System.Drawing.Size(30, 21);
            this.lblJazik.TabIndex = 4;
            this.lblJazik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblImePrezime
            // 
            this.lblImePrezime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblImePrezime.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblImePrezime.Location = new System.Drawing.Point(236, 44);
            this.lblImePrezime.Name = "lblImePrezime";
            this.lblImePrezime.Size = new System.Drawing.Size(209, 23);
            this.lblImePrezime.TabIndex = 3;
            this.lblImePrezime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbBoxOznaka
            // 
            this.cmbBoxOznaka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxOznaka.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbBoxOznaka.FormattingEnabled = true;
            this.cmbBoxOznaka.Location = new System.Drawing.Point(236, 19);
            this.cmbBoxOznaka.Name = "cmbBoxOznaka";
            this.cmbBoxOznaka.Size = new System.Drawing.Size(50, 21);
            this.cmbBoxOznaka.TabIndex = 2;
            this.cmbBoxOznaka.SelectedIndexChanged += new System.EventHandler(this.cmbBoxOznaka_SelectedIndexChanged);
            this.cmbBoxOznaka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBoxOznaka_KeyPress);
            // 
            // lblImePrezimeFix
            // 
            this.lblImePrezimeFix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblImePrezimeFix.Location = new System.Drawing.Point(4, 44);
            this.lblImePrezimeFix.Name = "lblImePrezimeFix";
            this.lblImePrezimeFix.Size = new System.Drawing.Size(230, 23);
            this.lblImePrezimeFix.TabIndex = 1;
            this.lblImePrezimeFix.Text = "Име презиме / Name Surname:";
            this.lblImePrezimeFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOznaka
            // 
            this.lblOznaka.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOznaka.Location = new System.Drawing.Point(56, 17);
            this.lblOznaka.Name = "lblOznaka";
            this.lblOznaka.Size = new System.Drawing.Size(178, 23);
            this.lblOznaka.TabIndex = 0;
            this.lblOznaka.Text = "Ознака / User:";
            this.lblOznaka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(383, 84);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Влез / OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmUserLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(462, 111);
            this.ControlBox = false;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpBoxIzbor);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(470, 145);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(470, 145);
            this.Name = "frmUserLanguage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Лице / Person";
            this.grpBoxIzbor.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		#endregion
	}
}
