/*
 * Loads rows of tblKomintent into an ArrayList of CKomintent objects and works out the next free
 * five-digit code. RefreshDBColl, FindPoIme and FindPoSifra each replace m_al with a new list and
 * fill it row by row. GetKomintenti therefore returns whatever the latest of them loaded,
 * including a partial list if reading stopped on an error. Three of these methods query over
 * m_conn from the base class, while the RefreshDBColl overload that takes a connection string
 * opens and closes its own connection. Errors are shown in a MessageBox and are not passed to the
 * caller.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

namespace Accounting
{
    /// <summary>
    /// Uses m_conn from CSQLConnection, and no method here opens it, so it must already be open. A
    /// closed connection makes ExecuteReader throw, and that error ends up in a MessageBox.
    /// </summary>
    public class CDBCColKomintent : evveVio.SQLConnection.CSQLConnection, IDisposable
		{
			/// <summary>
			/// Holds the result of the latest load. It is null until a load method runs, since the
			/// constructor leaves it unset. Each load swaps in a new list instead of clearing the
			/// old one, so a list obtained earlier through GetKomintenti keeps its old rows.
			/// </summary>
			private ArrayList m_al;
			private int       m_NoOfElements;

		
		#region Konstruktor
		public CDBCColKomintent()
		{}
		#endregion
		
			#region Methods
			/// <summary>
			/// Reads all rows ordered by Firma over m_conn. The inner catch ends the loop at the
			/// first failing row and keeps the rows already added. The reader is closed below only
			/// if ExecuteReader succeeded; if it failed, the middle catch runs and m_al stays
			/// empty.
			/// </summary>
			public void RefreshDBColl()
			{
				m_al = new ArrayList();
				try
				{
					SqlCommand myCommand = new SqlCommand();
					myCommand.Connection = m_conn;
					myCommand.CommandText = "SELECT * FROM tblKomintent ORDER BY Firma";
					try
					{
						SqlDataReader myDR = myCommand.ExecuteReader();
						try
						{
							if (myDR.HasRows)
							{
								while (myDR.Read())
								{
											CKomintent k = new CKomintent();
											// ToString on a NULL column gives DBNull's empty
											// string, so text fields come out as "" rather than
											// null.
											k.Oznaka = myDR["Oznaka"].ToString().Trim();
											k.Firma = myDR["Firma"].ToString().Trim();
											k.Ime = myDR["Ime"].ToString().Trim();
											k.Adresa = myDR["Adresa"].ToString().Trim();
											k.Mesto = myDR["Mesto"].ToString().Trim();
											k.PostenskiBroj = myDR["PostenskiBroj"].ToString().Trim();
											k.Drzava = myDR["Drzava"].ToString().Trim();
											k.ZiroSmetka = myDR["ZiroSmetka"].ToString().Trim();
											k.DeponentnaBanka = myDR["DeponentnaBanka"].ToString().Trim();
											k.Telefon = myDR["Telefon"].ToString().Trim();
											k.Telefax = myDR["Telefax"].ToString().Trim();
											k.Kontakt = myDR["Kontakt"].ToString().Trim();
											// Convert.ToBoolean throws on a NULL OdZemjata, which
											// jumps to the catch below and stops loading at that
											// row.
											k.OdZemjata = Convert.ToBoolean( myDR["OdZemjata"]);
											k.Distributer = myDR["Distributer"].ToString().Trim();
											m_al.Add(k);
											m_NoOfElements = m_NoOfElements +1 ;
								}
							}
						}
				
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message.ToString());
						}
						if (! myDR.IsClosed) {    myDR.Close(); }
	                
					}			
					catch (Exception ex)
					{
						MessageBox.Show(ex.ToString());
					}

				
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}

			/// <summary>
			/// Same load as the overload above, but on a connection of its own built from
			/// connString. The connection is opened inside the try and is closed and disposed at
			/// the end whether or not the query failed. The SqlConnection constructor runs before
			/// the try, so a malformed connString throws out of this method instead of showing a
			/// MessageBox.
			/// </summary>
			public void RefreshDBColl(string connString)
			{
				m_al = new ArrayList();
				SqlConnection myConn = new SqlConnection(connString);
				SqlCommand myCommand = myConn.CreateCommand();
				myCommand.Connection = myConn;
				myCommand.CommandText = "SELECT * FROM tblKomintent ORDER BY Firma";
				try
				{
					myConn.Open();
					SqlDataReader myDR = myCommand.ExecuteReader();
					try
					{
						if (myDR.HasRows)
						{
							while (myDR.Read())
							{
								CKomintent k = new CKomintent();
								k.Oznaka = myDR["Oznaka"].ToString().Trim();
								k.Firma = myDR["Firma"].ToString().Trim();
								k.Ime = myDR["Ime"].ToString().Trim();
								k.Adresa = myDR["Adresa"].ToString().Trim();
								k.Mesto = myDR["Mesto"].ToString().Trim();
								k.PostenskiBroj = myDR["PostenskiBroj"].ToString().Trim();
								k.Drzava = myDR["Drzava"].ToString().Trim();
								k.ZiroSmetka = myDR["ZiroSmetka"].ToString().Trim();
								k.DeponentnaBanka = myDR["DeponentnaBanka"].ToString().Trim();
								k.Telefon = myDR["Telefon"].ToString().Trim();
								k.Telefax = myDR["Telefax"].ToString().Trim();
								k.Kontakt = myDR["Kontakt"].ToString().Trim();
								k.OdZemjata = Convert.ToBoolean( myDR["OdZemjata"]);
								k.Distributer = myDR["Distributer"].ToString().Trim();
								m_al.Add(k);
								m_NoOfElements = m_NoOfElements +1 ;
							}
						}
					}
				
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
					if (! myDR.IsClosed) {    myDR.Close(); }
	                
				}			
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}

				// When Open failed, the connection never reached the Open state and Close is
				// skipped.
				if(myConn.State == System.Data.ConnectionState.Open)
				{
					myConn.Close();
				}
				myCommand.Dispose();
				myConn.Dispose();
			}

		/// <summary>
		/// Loads rows whose Ime starts with poZnaci. A null poZnaci becomes "", so the pattern is
		/// just '%' and every row with a non-NULL Ime matches. The text is bound as a parameter,
		/// but % or _ inside it still act as LIKE wildcards. There is no ORDER BY, so rows come
		/// back in whatever order the server returns them.
		/// </summary>
		public void FindPoIme(string poZnaci)
		{
			m_al = new ArrayList();
			try
			{
				SqlCommand myCommand = new SqlCommand();
				myCommand.Connection = m_conn;
				myCommand.CommandText = "SELECT * FROM tblKomintent WHERE Ime LIKE @poZnaci + '%' ";
				myCommand.Parameters.AddWithValue("@poZnaci", poZnaci ?? "");
				try
				{
					SqlDataReader myDR = myCommand.ExecuteReader();
					try
					{
						if (myDR.HasRows)
						{
							while (myDR.Read())
							{
								CKomintent k = new CKomintent();
								k.Oznaka = myDR["Oznaka"].ToString().Trim();
								k.Firma = myDR["Firma"].ToString().Trim();
								k.Ime = myDR["Ime"].ToString().Trim();
								k.Adresa = myDR["Adresa"].ToString().Trim();
								k.Mesto = myDR["Mesto"].ToString().Trim();
								k.PostenskiBroj = myDR["PostenskiBroj"].ToString().Trim();
								k.Drzava = myDR["Drzava"].ToString().Trim();
								k.ZiroSmetka = myDR["ZiroSmetka"].ToString().Trim();
								k.DeponentnaBanka = myDR["DeponentnaBanka"].ToString().Trim();
								k.Telefon = myDR["Telefon"].ToString().Trim();
								k.Telefax = myDR["Telefax"].ToString().Trim();
								k.Kontakt = myDR["Kontakt"].ToString().Trim();
								k.OdZemjata = Convert.ToBoolean( myDR["OdZemjata"]);
								k.Distributer = myDR["Distributer"].ToString().Trim();
								m_al.Add(k);
								m_NoOfElements = m_NoOfElements +1 ;
							}
						}
					}
				
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
					if (! myDR.IsClosed) {    myDR.Close(); }
	                
				}			
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}

				
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Like FindPoIme, but matches the start of Firma, the column FindLast treats as the
		/// numeric code. For example, "000" matches both "00012" and "00034".
		/// </summary>
		public void FindPoSifra(string poZnaci)
		{
			m_al = new ArrayList();
			try
			{
				SqlCommand myCommand = new SqlCommand();
				myCommand.Connection = m_conn;
				myCommand.CommandText = "SELECT * FROM tblKomintent WHERE Firma LIKE @poZnaci + '%' ";
				myCommand.Parameters.AddWithValue("@poZnaci", poZnaci ?? "");
				try
				{
					SqlDataReader myDR = myCommand.ExecuteReader();
					try
					{
						if (myDR.HasRows)
						{
							while (myDR.Read())
							{
								CKomintent k = new CKomintent();
								k.Oznaka = myDR["Oznaka"].ToString().Trim();
								k.Firma = myDR["Firma"].ToString().Trim();
								k.Ime = myDR["Ime"].ToString().Trim();
								k.Adresa = myDR["Adresa"].ToString().Trim();
								k.Mesto = myDR["Mesto"].ToString().Trim();
								k.PostenskiBroj = myDR["PostenskiBroj"].ToString().Trim();
								k.Drzava = myDR["Drzava"].ToString().Trim();
								k.ZiroSmetka = myDR["ZiroSmetka"].ToString().Trim();
								k.DeponentnaBanka = myDR["DeponentnaBanka"].ToString().Trim();
								k.Telefon = myDR["Telefon"].ToString().Trim();
								k.Telefax = myDR["Telefax"].ToString().Trim();
								k.Kontakt = myDR["Kontakt"].ToString().Trim();
								k.OdZemjata = Convert.ToBoolean( myDR["OdZemjata"]);
								k.Distributer = myDR["Distributer"].ToString().Trim();
								m_al.Add(k);
								m_NoOfElements = m_NoOfElements +1 ;
							}
						}
					}
				
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
					if (! myDR.IsClosed) {    myDR.Close(); }
	                
				}			
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}

				
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Returns the next code after the largest numeric Firma, padded with leading zeros to five
		/// characters. The empty catch skips Firma values that int.Parse rejects. Example: codes
		/// "00041", "00042" and "ABC" give max 42, then "0000" + "43" = "000043", length 6, and
		/// Substring(1, 5) = "00043". With no rows, or no numeric ones, the result is "00001"; if
		/// the query itself fails, it is "".
		/// </summary>
		public string FindLast()
		{
			string sifra = "";
			SqlDataReader myDR = null;
			try
			{
				SqlCommand myCommand = new SqlCommand();
				myCommand.Connection = m_conn;
				myCommand.CommandText = 
					"SELECT Firma FROM tblKomintent ORDER BY Firma ASC";
				myDR = myCommand.ExecuteReader();
				int max = 0;
				if (myDR.HasRows)
				{
					string firmaSifra = "";
					int firmaSifraInt = 0;
					while (myDR.Read())
					{
						try
						{
							firmaSifra = myDR["Firma"].ToString().Trim();
							firmaSifraInt = int.Parse(firmaSifra);
							if (max < firmaSifraInt)
							{
								max = firmaSifraInt;
							}
						}
						catch
						{
						}
					}					
					// Four leading zeros guarantee at least five characters, since max + 1 has at
					// least one digit. A value above 99999 keeps only its last five digits, so
					// 123456 gives "23456". Because max starts at 0, negative codes never raise
					// it.
					firmaSifra = "0000" + Convert.ToString(max + 1);
					int poz = firmaSifra.Length;
					sifra = firmaSifra.Substring(poz - 5,5);
				}
				else
				{
					sifra = "00001";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				// Closing in finally releases m_conn for its next reader even after an error. myDR
				// is still null here if ExecuteReader threw.
				if (myDR != null && ! myDR.IsClosed) {    myDR.Close(); }
			}
			return sifra;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the live m_al, not a copy, so changes made by the caller are seen by later
		/// readers until the next load replaces it.
		/// </summary>
		public ArrayList GetKomintenti
		{
			get{ return m_al; }
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}
		#endregion
	}
}
