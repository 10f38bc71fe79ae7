/*
 * Opens and holds one shared SqlConnection whose connection string is built from Database.xml in
 * the program folder: the server, the database name joined to the work year, and either SQL login
 * or Windows integrated security. The constructor reads settings through CGetAndSetXML, creates
 * the static connection if there is none, opens it, and runs a database update when the stored
 * version reads "new". When opening fails, it loads a UI language, turns some SQL error numbers
 * into localized messages, and otherwise shows the year dialog through GenerateWorkYear. That
 * dialog either creates a database and restarts the program, or sets m_close so callers exit
 * instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using System.Data.SqlClient;
using evveVio.Database;
using evveVio.Base;
using ZalmeDor.Core;
using ZalmeDor.IServices;
using ZalmeDor.Services;
namespace evveVio.SQLConnection
{
	/// <summary>
	/// Popis fungovania spojenia a ovládania zo SQL servera.
	/// </summary>
	public class CSQLConnection : IDBConnection
	{// static pre chybu - System.ComponentModel.Win32Exception: rezervované spojenia
		/// <summary>
		/// Shared by every instance; the first constructor that finds it null creates it, and
		/// GenerateWorkYear clears it so a later constructor builds it again from the reread
		/// string.
		/// </summary>
		public static SqlConnection m_conn;
		frmOpenYear frmOpenYear;
		/// <summary>
		/// Set when the year dialog is closed or declined; callers then end the application instead
		/// of throwing SQLException.
		/// </summary>
		bool m_close;
		/// <summary>
		/// Filled only when a Server element is read, and used as the data source in both
		/// connection string formats.
		/// </summary>
		static string m_server=String.Empty; 
		CXML m_xml;
		CGetAndSetXML CGetAndSetXML;
        /// <summary>
        /// Built once when the type is first used; GenerateWorkYear rebuilds it after the dialog.
        /// </summary>
        public static string connString = GetConnectinString();
     
		/// <summary>
		/// Create CSQLConnection.
		/// </summary>
		public CSQLConnection()
		{
			try
			{
				CGetAndSetXML = new CGetAndSetXML();
				m_xml = new CXML();
                m_xml = CGetAndSetXML.GetFromXML();
				if(m_conn==null)
				{
					m_conn =  new SqlConnection(connString); 
				}
                if(m_conn.State == System.Data.ConnectionState.Closed)
				{
					m_conn.Open();
				}
					
					// The flag is saved as "old" before the update runs, so each "new" setting
					// asks for the update just once.
					if(m_xml.DatabaseVersion == "new")
					{
						m_xml.DatabaseVersion = "old";
						CGetAndSetXML.SetToXML(m_xml);
						CCreateORUpdateDatabase CCreateORUpdateDatabase = new CCreateORUpdateDatabase();
						CCreateORUpdateDatabase.UpdateDatabaze(m_xml);
					}
				}
			catch (SqlException ex)
			{
				
				// A language is loaded only when none is active: a registry entry matched to a
				// language DisplayName first, else DefaultJazik from the XML, so GetString below
				// has text to return.
				ILanguageService lang = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));
				if (lang != null && lang.Language == null)
				{
					CRegistry reg = new CRegistry();
					if (reg.ReadLangReg() != null && reg.ReadLangReg() != String.Empty)
					{
						ILanguageManager langManager = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
						foreach (Language language in langManager.Languages) 
						{
							if (language.DisplayName == reg.ReadLangReg())
							{
								lang.Load(language.Name); 
								break;
							}
						}
					}
					else
					{
						m_xml = CGetAndSetXML.GetFromXML();
						if (m_xml.DefaultJazik != String.Empty)
						{
							lang.Load( m_xml.DefaultJazik );
						}
					}
				}


				// SqlException number 2 is a server that cannot be reached, 4060 a database that
				// cannot be opened, 18456 a failed login; any other number is rethrown to the
				// caller.
				if(ex.Number == 2)
				{
					throw new Exception( lang.GetString( "Error_NoActiveSQLServer" ) );
				}
				else if(ex.Number == 4060)
				{
					// The dialog returns here only if it did not restart the program, so m_close
					// tells apart a closed dialog from any other outcome.
					GenerateWorkYear();
					if(m_close ==true )
					{
						Application.Exit();
					}
					else
					{
						throw new SQLException();
					}
				}
				else if(ex.Number == 18456)
				{
					throw new Exception( lang.GetString( "Error_NoProperAuthentication" ) );

				}
				else
				{
					throw;
				}
			}
            catch (Exception)
			{
				// Reached for failures other than SqlException; exceptions thrown inside the
				// SqlException handler above do not come here.
				GenerateWorkYear();
				if(m_close)
				{
					Application.Exit();

				}
				else
				{
                    throw new SQLException();
				}
			}
			
		}
		


		/// <summary>
		/// Shows the year dialog modally with both handlers attached; its handlers may end the
		/// process, and if it returns, the shared connection is dropped and the string reread so
		/// the next constructor connects to the year the file now names.
		/// </summary>
		private void GenerateWorkYear()
		{
			frmOpenYear = new frmOpenYear();
			frmOpenYear.OnCreateDatabase+=new CreateDatabaseEventHandler(frmOpenYear_OnCreateDatabase);
			frmOpenYear.FormClosing+=new FormClosingEventHandler(frmOpenYear_FormClosing);
			frmOpenYear.ShowDialog();
			m_conn=null;
			connString = GetConnectinString();
		
		}


		private void frmOpenYear_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Application.Exit closes this dialog again; under Mono that raises FormClosing once more,
			// so only the first call ends the application.
			if (m_close)
				return;
			m_close = true;
			Application.Exit();
			
		}

		private void frmOpenYear_OnCreateDatabase(object sender, CreateDatabaseEventArgs arg)
		{
			m_xml = CGetAndSetXML.GetFromXML();
			// A declined creation closes the dialog and marks m_close, so the caller of
			// GenerateWorkYear exits.
			if(!arg.Create)
			{
				frmOpenYear.Close();
				m_close = true;
				return;
			}
			ILanguageService lang = (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));
			if (lang != null && lang.Language == null)
			{
				CRegistry reg = new CRegistry();
				if (reg.ReadLangReg() != null && reg.ReadLangReg() != String.Empty)
				{
					ILanguageManager langManager = (ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
					foreach (Language language in langManager.Languages) 
					{
						if (language.DisplayName == reg.ReadLangReg())
						{
							lang.Load(language.Name); 
							break;
						}				
					}
				}
				else
				{
					if (m_xml.DefaultJazik != String.Empty)
					{
						lang.Load( m_xml.DefaultJazik );
					}
				}

			}
			// With a WorkYear of "23" read at the top of this handler, the text is the
			// SuccessOpenYear string followed by " 23!".
			string message =lang.GetString("SuccessOpenYear")+" "+ m_xml.WorkYear+"!";
			MessageBox.Show(message, lang.GetString("messInformation"),
				MessageBoxButtons.OK, MessageBoxIcon.Information); 
		    
            // The restart reopens the program so the connection is built against the newly created
            // year; this process ends, as Mono's Restart leaves it running.
            Application.Restart();
            Environment.Exit(0);
		}


		/// <summary>
		/// Only children of a top-level Connection element that have a first child are read, each
		/// trimmed; the catalog is Database joined to WorkYear, so "Acc" and "23" give "Acc23".
		/// </summary>
		public static string GetConnectinString()
		{
			string server = String.Empty;
			string database = String.Empty;
			string workYear = String.Empty;
			string password = String.Empty;
			string userID = String.Empty;
			string authentication = String.Empty;
			string cnnString = String.Empty;
			try
			{
				string fileXML = Application.StartupPath +"\\Database.xml";
				XmlDocument doc = new XmlDocument ();
				// With no resolver, Load fetches no external DTDs or entities.
				doc.XmlResolver = null;
				doc.Load(fileXML);
				foreach (XmlNode node in doc.ChildNodes)
				{
					if (node.Name == "Connection")
					{
						foreach ( XmlNode element in node.ChildNodes)
						{
							if (element.FirstChild != null)
							{
								switch (element.Name)
								{
									case "Server":
										server = element.FirstChild.InnerText.Trim();
										m_server=server;
										break;
									case "Database":
										database = element.FirstChild.InnerText.Trim();
										break;
									case "WorkYear":
										workYear = element.FirstChild.InnerText.Trim();
										break;
									case "Password":
										password = element.FirstChild.InnerText.Trim();
										break;
									case "UserID":
										userID = element.FirstChild.InnerText.Trim();
										break;
									case "Authentisation":
										authentication = element.FirstChild.InnerText.Trim();
										break;
								}
							}
						}
					}
				}
                // Uses m_server, which keeps the last read server when the file has no Server
                // element; any Authentisation other than "SQL" or "WIN" leaves the string empty.
                switch (authentication)
			    {
				    case "SQL":
					    cnnString = String.Format("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", m_server, database + workYear, userID, password);
					    break;
				    case "WIN":
					    cnnString = String.Format("data source={0};integrated security=SSPI;initial catalog={1}", m_server, database + workYear);
					    break;
			    }
			}
			catch (Exception)
			{
			}
            // After any exception the method returns what was built so far, an empty string unless
            // the switch already ran.
            return cnnString;
		}
		
		#region IDBConnection Members

		/// <summary>
		/// Open the connection to database. 
		/// </summary>
		public ConnectionState Open()
		{	try
			{
				// Needs m_conn to be set, which holds after a constructor and until
				// GenerateWorkYear clears it.
				if(m_conn.State == System.Data.ConnectionState.Closed)
				{
					m_conn.Open();
				}
			}
            catch (Exception)
			{
				GenerateWorkYear();
				if(m_close)
				{
					Application.Exit();
					return ConnectionState.Closed;
				}
				else
				{
					throw new SQLException();
				}
			}
			// When the user closes the year dialog, the method returns Closed after Exit instead
			// of reading m_conn, which GenerateWorkYear set to null.
			return m_conn.State;
		}

		/// <summary>
		/// Close the connection to database.
		/// </summary>
		public ConnectionState Close()
		{	try
			{
				// Errors are shown in a message box instead of being raised; the current state is
				// returned either way.
				if(m_conn.State != System.Data.ConnectionState.Closed)
				{
					m_conn.Close();
				}
			}
			catch(Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
				return m_conn.State;
		}

		/// <summary>
		/// Get the connection to database.
		/// </summary>
		public ConnectionState Status
		{
			get { return m_conn.State; }
		}

		#endregion
	}
	/// <summary>
	/// Carries no message; it tells the caller the connection failed and the user did not close the
	/// year dialog.
	/// </summary>
	public class SQLException : Exception
	{
		public SQLException()
		{
			
		}
	}
}
