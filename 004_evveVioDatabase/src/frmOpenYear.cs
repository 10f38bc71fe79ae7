/*
 * Dialog that asks for a working year and switches the application to that year's database. It
 * reads the saved settings when constructed and sets its captions from the language service. Enter
 * or the save button validates the year and builds a connection string from the settings. If that
 * database opens, the settings are saved and the application restarts. Otherwise it saves the
 * settings, tries to create the database, and reports the result through OnCreateDatabase. Escape
 * raises the same event with false so the owner can close the dialog.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using evveVio.Base;
using Accounting;

namespace evveVio.Database
{
	public class frmOpenYear : System.Windows.Forms.Form
	{
		private evveVio.Base.CXML m_xml;		 
		private evveVio.Base.CGetAndSetXML CGetAndSetXML;
		private evveVio.Base.CCreateORUpdateDatabase CCreateORUpdateDatabase;
		
		/// <summary>
		/// Raised with false on Escape, or with the creator's IsCreate flag after a creation
		/// attempt.
		/// </summary>
		public event CreateDatabaseEventHandler OnCreateDatabase;
		
		private System.ComponentModel.IContainer components;	
		private Accounting.txtControl txtGodina;
		private System.Windows.Forms.Panel pnlGodina;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.GroupBox groupBoxGodina;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.Label lblVneseteGodina;
		private System.Windows.Forms.Button btnIzlez;
		
		public frmOpenYear()
		{			
			InitializeComponent();
			CCreateORUpdateDatabase = new evveVio.Base.CCreateORUpdateDatabase();
			CGetAndSetXML = new evveVio.Base.CGetAndSetXML();
			m_xml = new evveVio.Base.CXML();
			m_xml = CGetAndSetXML.GetFromXML();
			lblWait.Text = "";
			// The year box starts at the current year, which is also what invalid input is reset
			// to.
			txtGodina.Text = DateTime.Now.Year.ToString().Trim();
			txtGodina.Focus();
			LoadControlLanguage();
		}

		/// <summary>
		/// Picks a language only when the service has none loaded yet, then sets every caption from
		/// it.
		/// </summary>
		private void LoadControlLanguage()
		{
			ZalmeDor.IServices.ILanguageService iLanguageService = ZalmeDor.Services.oXServices.Services.GetService(typeof(ZalmeDor.IServices.ILanguageService)) as ZalmeDor.IServices.ILanguageService;
			if(iLanguageService != null && iLanguageService.Language == null)
			{
				evveVio.Base.CRegistry oRegistry = new evveVio.Base.CRegistry();
				// The registry value is matched against each language's DisplayName, but the
				// service is loaded by its Name.
				if(oRegistry.ReadLangReg() != null && oRegistry.ReadLangReg() != String.Empty)
				{
					ZalmeDor.IServices.ILanguageManager iLanguageManager = ZalmeDor.Services.oXServices.Services.GetService(typeof(ZalmeDor.IServices.ILanguageManager)) as ZalmeDor.IServices.ILanguageManager;
					foreach(evveVio.Base.Language language in iLanguageManager.Languages)
					{
						if(language.DisplayName == oRegistry.ReadLangReg())
						{
							iLanguageService.Load(language.Name);
							break;
						}
					}
				}
				else
				{
					// With no registry choice, the default language from the settings is used, if
					// it is not empty.
					m_xml = CGetAndSetXML.GetFromXML();
					if (m_xml.DefaultJazik != String.Empty)
					{
						iLanguageService.Load(m_xml.DefaultJazik);
					}
				}
			}

			this.Text = iLanguageService.GetString("OtvoranjeDelovnaGodina");
			groupBoxGodina.Text = iLanguageService.GetString("DelovnaGodina");
			lblVneseteGodina.Text = iLanguageService.GetString("InsertDelovnaGodina");
			btnIzlez.Text = iLanguageService.GetString("btnIzlez");
			btnSave.Text = iLanguageService.GetString("btnSnimi");
		}

		/// <summary>
		/// Shows the default-language dialog only when the settings name no default language.
		/// </summary>
		private void ProveriDefaultJazik()
		{
			if(m_xml.DefaultJazik == String.Empty)
			{
				frmIzborDefaultJazik dlgJazik = new frmIzborDefaultJazik(true);
				dlgJazik.ShowDialog();
			}
		}

		private void txtGodina_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				// Enter with an empty box does nothing; otherwise the text must parse as an int
				// before the year is opened.
				case (char)13:
					if(txtGodina.Text != "")
					{
						ZalmeDor.IServices.ILanguageService iLanguageService = ZalmeDor.Services.oXServices.Services.GetService(typeof(ZalmeDor.IServices.ILanguageService)) as ZalmeDor.IServices.ILanguageService;
						try
						{
							int.Parse(txtGodina.Text);
							lblWait.Text = "";
							OpenNewWorkYear();
						}
						catch
						{
							lblWait.Text = iLanguageService.GetString("wrongYearFormat");
							txtGodina.Text = DateTime.Now.Year.ToString().Trim();
							txtGodina.Focus();
							txtGodina.SelectAll();
						}
					}
					break;
				// Escape reports no database created; the subscriber in oXOpenYear reacts to false
				// by closing this form.
				case (char)27:
					if(OnCreateDatabase != null)
						OnCreateDatabase(this, new CreateDatabaseEventArgs(false));
					break;
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			OpenNewWorkYear();
		}

		/// <summary>
		/// The outer catch covers everything in its try, not only the parse, and always shows the
		/// year-format message.
		/// </summary>
		private void OpenNewWorkYear()
		{
			ZalmeDor.IServices.ILanguageService iLanguageService = ZalmeDor.Services.oXServices.Services.GetService(typeof(ZalmeDor.IServices.ILanguageService)) as ZalmeDor.IServices.ILanguageService;
			try
			{
				int.Parse(txtGodina.Text);
				// If no settings were loaded, nothing happens and the form stays open.
				if(m_xml != null)
				{	
					m_xml.WorkYear = txtGodina.Text.Trim();
					// The catalog is the Database setting followed directly by the year text, with
					// no separator. For any Authentisation other than "SQL" or "WIN" the string
					// stays empty, so the open below fails and the creation branch runs.
					string ConnectionString = "";
					switch(m_xml.Authentisation)
					{
						case "SQL":  
							ConnectionString = "data source=" + m_xml.Server + 
								";initial catalog=" + m_xml.Database + 
								m_xml.WorkYear + ";Persist Security Info=True" +
								";User ID=" + m_xml.UserID +
								";Password=" + m_xml.Password;
							break;

						case "WIN":
							ConnectionString = "data source=" + m_xml.Server + 
								";integrated security=SSPI" +
								";initial catalog=" + m_xml.Database + m_xml.WorkYear;
							break;
					}

					SqlConnection con;
					try
					{
						// Opening and closing at once is only a test of whether the year's
						// database can be reached.
						con = new SqlConnection(ConnectionString);
						con.Open();
						con.Close();										
						
						CGetAndSetXML.SetToXML(m_xml);
						// The year is saved before the restart so the new instance starts on it;
						// Exit then ends the current process.
						Application.Restart();						
						Environment.Exit(0);
					}
					catch
					{
						lblWait.Text = iLanguageService.GetString("VeMolamPocekajte") + " " + iLanguageService.GetString("OtvoranjeVoTek");
						// Repaints so the wait message shows before the creation call below blocks
						// the UI thread.
						this.Refresh();
						
						CGetAndSetXML.SetToXML(m_xml);
						CCreateORUpdateDatabase.CreateDataBase(m_xml);
						
						if(OnCreateDatabase != null)
							OnCreateDatabase(this, new CreateDatabaseEventArgs(CCreateORUpdateDatabase.IsCreate));
					}
										
					// Reached only after the creation branch, since a successful open ends the
					// process.
					this.Close();
				}
			}
			catch
			{
				lblWait.Text = iLanguageService.GetString("wrongYearFormat");
				txtGodina.Text = DateTime.Now.Year.ToString().Trim();
				txtGodina.Focus();
				txtGodina.SelectAll();
			}
		}

		/// <summary>
		/// Escape while the save button has focus behaves as it does in the year box.
		/// </summary>
		private void btnSave_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)27:
					if(OnCreateDatabase != null)
						OnCreateDatabase(this, new CreateDatabaseEventArgs(false));
					break;
			}
		}
		
		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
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

		/// <summary>
		/// Builds the layout; the year box is limited to four characters.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenYear));
			this.pnlGodina = new System.Windows.Forms.Panel();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.groupBoxGodina = new System.Windows.Forms.GroupBox();
			this.lblVneseteGodina = new System.Windows.Forms.Label();
			this.txtGodina = new Accounting.txtControl();
			this.lblWait = new System.Windows.Forms.Label();
			this.pnlGodina.SuspendLayout();
			this.groupBoxGodina.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlGodina
			// 
			this.pnlGodina.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnIzlez,
																					this.btnSave});
			this.pnlGodina.Location = new System.Drawing.Point(440, 42);
			this.pnlGodina.Name = "pnlGodina";
			this.pnlGodina.Size = new System.Drawing.Size(151, 29);
			this.pnlGodina.TabIndex = 4;
			this.pnlGodina.Tag = "";
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(76, 2);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 5;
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
			this.btnSave.Text = "Сними";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSave_KeyPress);
			// 
			// groupBoxGodina
			// 
			this.groupBoxGodina.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lblVneseteGodina,
																						 this.txtGodina});
			this.groupBoxGodina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupBoxGodina.Location = new System.Drawing.Point(1, -2);
			this.groupBoxGodina.Name = "groupBoxGodina";
			this.groupBoxGodina.Size = new System.Drawing.Size(590, 41);
			this.groupBoxGodina.TabIndex = 3;
			this.groupBoxGodina.TabStop = false;
			this.groupBoxGodina.Text = "Деловна година";
			// 
			// lblVneseteGodina
			// 
			this.lblVneseteGodina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblVneseteGodina.ForeColor = System.Drawing.Color.Black;
			this.lblVneseteGodina.Location = new System.Drawing.Point(18, 14);
			this.lblVneseteGodina.Name = "lblVneseteGodina";
			this.lblVneseteGodina.Size = new System.Drawing.Size(273, 23);
			this.lblVneseteGodina.TabIndex = 6;
			this.lblVneseteGodina.Text = "Внесете деловна година:";
			this.lblVneseteGodina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtGodina
			// 
			this.txtGodina.Location = new System.Drawing.Point(294, 14);
			this.txtGodina.MaxLength = 4;
			this.txtGodina.Name = "txtGodina";
			this.txtGodina.Size = new System.Drawing.Size(67, 21);
			this.txtGodina.TabIndex = 1;
			this.txtGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtGodina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGodina_KeyPress);
			// 
			// lblWait
			// 
			this.lblWait.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblWait.ForeColor = System.Drawing.Color.Red;
			this.lblWait.Location = new System.Drawing.Point(2, 42);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(432, 23);
			this.lblWait.TabIndex = 5;
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmOpenYear
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 69);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblWait,
																		  this.pnlGodina,
																		  this.groupBoxGodina});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(600, 103);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 103);
			this.Name = "frmOpenYear";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Отворање деловна година";
			this.pnlGodina.ResumeLayout(false);
			this.groupBoxGodina.ResumeLayout(false);
			this.groupBoxGodina.PerformLayout();
			this.ResumeLayout(false);

		}
		

	}
}
