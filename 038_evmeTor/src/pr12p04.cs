/*
 * Loads and holds entries of the tblUslugiCenovnik price list. CVratiUslugiCenovnik runs a
 * parameterized SELECT over the connection it inherits from CSQLConnection, keyed either by Nacin
 * or by Numeracija. It copies the columns of the matching row into a fresh CUslugiCenovnik.
 * CUslugiCenovnik is a plain property holder whose constructor resets every field through New, so
 * the readers can write straight into its nested Tarifa and EdMerka objects. Save hands the whole
 * object to a CDBUslugiCenovnik for storage. Lookup errors are shown in a message box and end with
 * a null result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Accounting;
using evveVio.SQLConnection;

namespace evmeTor
{
	public delegate void MoveInAllSobiCenaEventHandler(object sender, MoveInAllSobiCenaEventArgs arg);
	public delegate void NewSobaCenaEventHandler(object sender, NewSobaCenaEventArgs arg);
	public delegate void EscapeCenovnikEventHandler(object sender, EscapeCenovnikEventArgs arg);
	public delegate void SelectFromAllSobiCenaEventHandler(object sender, SelectFromAllSobiCenaEventArgs arg);
	public delegate void EscapeFromSobiCenaEventHandler(object sender, EscapeFromSobiCenaEventArgs arg);

	public class CVratiUslugiCenovnik: CSQLConnection 
	{
		public CVratiUslugiCenovnik()
		{
		}
		//vraca uslugu cenovnika
		public CUslugiCenovnik FindUslugaPoSifra(string nacin)
		{
			// Stays null unless at least one row is read without error, so a null return means
			// either no match or a reported failure.
			CUslugiCenovnik uslovc = null;

            

			try
			{
				SqlCommand comm = new SqlCommand();
				comm.Connection = m_conn;
			
				comm.CommandText = 
                    "SELECT * FROM " +
					"tblUslugiCenovnik "+
					"WHERE Nacin =  @Nacin";

				// The parameter is sized to five characters, so ADO.NET truncates a longer input
				// value before the comparison.
				comm.Parameters.Add("@Nacin", SqlDbType.NChar, 5).Value = nacin;
				
				try
				{
					SqlDataReader dr = comm.ExecuteReader();
                    try
                    {
                        if (dr.HasRows)
                        {
                            // One object serves all rows; it is created only after HasRows
                            // confirms there is something to read.
                            CUslugiCenovnik uslugaovc = new CUslugiCenovnik();

                            // Each row overwrites the same object, so if Nacin values are
                            // duplicated, the last row read wins.
                            while (dr.Read())
                            {
                                uslugaovc.Numeracija = dr["Numeracija"].ToString().Trim();
                                uslugaovc.UslugaSifra = dr["Nacin"].ToString().Trim();
                                uslugaovc.UslugaIme = dr["NacinIme"].ToString().Trim();
                                uslugaovc.UslugaOpis = dr["NacinOpis"].ToString().Trim();
                                // A DBNull price makes Convert.ToSingle throw. The inner catch
                                // reports it, and uslovc stays null because the assignment below
                                // is skipped.
                                uslugaovc.Cena = Convert.ToSingle(dr["Cena"]);
                                // This writes into the CTarifa and CEdmerka instances that New
                                // created in the constructor, rather than into newly assigned
                                // objects.
                                uslugaovc.Tarifa.Tarifa = dr["Tarifa"].ToString().Trim();
                                uslugaovc.TaksaDaNe = dr["TaksaDaNe"].ToString().Trim();
                                uslugaovc.EdMerka.Edmerka = dr["EdMerka"].ToString().Trim();

                            }

                            uslovc = uslugaovc;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    // Runs after both a successful read and a caught read error, so the reader on
                    // the inherited connection is closed in either case.
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
				catch (Exception ex)
                {
                    // Reached when ExecuteReader itself throws; in that case no reader exists, and
                    // nothing is closed.
                    MessageBox.Show(ex.ToString());
                }
            }
			catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
			
			return uslovc;
		}

        //vraca uslugu cenovnika
        public CUslugiCenovnik FindUslugaPoNumeracija(string numeracija)
        {
            // Same flow and error handling as FindUslugaPoSifra, but keyed on a three-character
            // NChar Numeracija parameter. For example, UslugiNumeracija.TURISTICKA_TAKSA, "003",
            // fits that width exactly.
            CUslugiCenovnik uslovc = null;

            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = m_conn;

                comm.CommandText =
                    "SELECT * FROM " +
                    "tblUslugiCenovnik " +
                    "WHERE Numeracija =  @Numeracija";

                comm.Parameters.Add("@Numeracija", SqlDbType.NChar, 3).Value = numeracija;

                try
                {
                    SqlDataReader dr = comm.ExecuteReader();
                    try
                    {
                        if (dr.HasRows)
                        {
                            CUslugiCenovnik uslugaovc = new CUslugiCenovnik();

                            while (dr.Read())
                            {
                                uslugaovc.Numeracija = dr["Numeracija"].ToString().Trim();
                                uslugaovc.UslugaSifra = dr["Nacin"].ToString().Trim();
                                uslugaovc.UslugaIme = dr["NacinIme"].ToString().Trim();
                                uslugaovc.UslugaOpis = dr["NacinOpis"].ToString().Trim();
                                uslugaovc.Cena = Convert.ToSingle(dr["Cena"]);
                                uslugaovc.Tarifa.Tarifa = dr["Tarifa"].ToString().Trim();
                                uslugaovc.TaksaDaNe = dr["TaksaDaNe"].ToString().Trim();
                                uslugaovc.EdMerka.Edmerka = dr["EdMerka"].ToString().Trim();

                            }

                            uslovc = uslugaovc;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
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

            return uslovc;
        }
	}

	public interface IDBSobaCenovnik
	{
		bool SaveSobaCenovnik(IUslugiCenovnik SobaCenovnik);
	}

    /// <summary>
    /// Holds a known Numeracija key that can be passed to FindUslugaPoNumeracija.
    /// </summary>
    public class UslugiNumeracija
    {
        public const string TURISTICKA_TAKSA = "003";
    }

	/// <summary>
	/// Holds one price-list entry; instances either start with the defaults from New or are filled
	/// column by column by CVratiUslugiCenovnik.
	/// </summary>
	public class CUslugiCenovnik : IUslugiCenovnik, IDisposable
    {
		private string m_Numeracija;
		private string m_UslugaSifra;
		private string m_UslugaIme;
		private string m_UslugaOpis;
		private float m_Cena;
		private CTarifa m_Tarifa;
		private CEdmerka m_EdMerka;
        private string m_TaksaDaNe;

		/// <summary>
		/// A storage helper is created once per instance and is used only by Save.
		/// </summary>
		private CDBUslugiCenovnik m_dbm;		

		public CUslugiCenovnik()
		{

            // New runs first, so every field, including Tarifa and EdMerka, holds a default before
            // the storage helper is built.
            New();
			m_dbm = new CDBUslugiCenovnik();
		}

        /// <summary>
        /// Resets to an empty entry: blank strings, price 0, TaksaDaNe "N", and new CTarifa and
        /// CEdmerka objects that replace any previous ones instead of clearing them. It always
        /// returns true.
        /// </summary>
        public bool New()
        {
            m_Numeracija = "";
            m_UslugaSifra = "";
            m_UslugaIme = "";
            m_UslugaOpis = "";
            m_Cena = 0;
            m_Tarifa = new CTarifa();
            m_EdMerka = new CEdmerka();
            m_TaksaDaNe = "N";

            return true;
        }

		public bool Save()
		{
			
			// Passes this object itself, so the values stored are those current at the moment of
			// the call; the result is whatever SaveSobaCenovnik reports.
			bool res = m_dbm.SaveSobaCenovnik(this);

			return res;
		}

		public string Numeracija
		{
			set
			{
				m_Numeracija = value;
			}
			get
			{
				return m_Numeracija;
			}
		}

        public string UslugaSifra
		{
			set
			{
				m_UslugaSifra = value;
			}
			get
			{
				return m_UslugaSifra;
			}
		}
		public string UslugaIme
		{
			set
			{
				m_UslugaIme = value;
			}
			get
			{
				return m_UslugaIme;
			}
		}
		public string UslugaOpis
		{
			set
			{
				m_UslugaOpis = value;
			}
			get
			{
				return m_UslugaOpis;
			}
		}
		public float Cena
		{
			set
			{
				m_Cena = value;
			}
			get
			{
				return m_Cena;
			}
		}
		public CTarifa Tarifa
		{
			set
			{
				m_Tarifa = value;
			}
			get
			{
				return m_Tarifa;
			}
		}

		public CEdmerka EdMerka
		{
			set
			{
				m_EdMerka = value;
			}
			get
			{
				return m_EdMerka;
			}
		}

        public string TaksaDaNe
        {
            get
            {
                return m_TaksaDaNe;
            }
            set
            {
                m_TaksaDaNe = value;
            }
        }
	
        public void Dispose()
        {
            
        }

	}
}
