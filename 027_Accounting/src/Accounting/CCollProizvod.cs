/*
 * Loads product rows from the tblProizvod table into an ArrayList of CProizvod objects and exposes
 * them as an enumerable collection. CCollProizvod is the front: each Initialize or Find call asks
 * its CDBCollProizvod to rebuild its list by query, then keeps the list returned by GetProizvodi,
 * which is what GetEnumerator and FindProizvod walk. CDBCollProizvod runs the queries and maps
 * each row field by field. It reports database and conversion errors in a message box rather than
 * throwing them. FindLast computes the next six-digit numeric product code from the existing
 * codes.
 */
using System;
using System.Collections;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Odbc;

using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// Summary description for CCollProizvod.
	/// </summary>

	public class CCollProizvod : IDisposable, IEnumerator, IEnumerable
	{
		#region Variables

		/// <summary>
		/// The list last taken from the database helper. It is null until an Initialize or Find
		/// method runs, so enumerating or calling FindProizvod before that throws a
		/// NullReferenceException.
		/// </summary>
		private ArrayList m_ALProizvodi = null;
		private int m_nALProizvodi = 0;
		/// <summary>
		/// Created once in the constructor and reused for every query; it owns the list that
		/// m_ALProizvodi points to.
		/// </summary>
		private CDBCollProizvod cdbcolproizvod;

		#endregion

		public CCollProizvod()
		{			  
			cdbcolproizvod = new CDBCollProizvod();
		}

		#region Functions
		
		/// <summary>
		/// Fills the collection through the helper's inherited m_conn connection; the overload
		/// taking a connection string queries over a fresh connection instead.
		/// </summary>
		public void Initialize()
		{
            cdbcolproizvod.RefreshDBColl();
			m_ALProizvodi = cdbcolproizvod.GetProizvodi;
		}
		public void Initialize(string connectionString)
		{
            cdbcolproizvod.RefreshDBColl(connectionString);
			m_ALProizvodi = cdbcolproizvod.GetProizvodi;
		}
        /// <summary>
        /// Prefix search on ProizvodSifra that replaces the current list, so "12" matches "123" and
        /// "1200". Returns true when at least one row matched. A query that fails before any row is
        /// read leaves an empty list, so the result is false.
        /// </summary>
        public bool FindProizvodPoSifra(string poznaci)
        {
            bool rezultat = false;
            cdbcolproizvod.FindPoSifra(poznaci);
            m_ALProizvodi = cdbcolproizvod.GetProizvodi;
            if (m_ALProizvodi.Count != 0)
                rezultat = true;
            return rezultat;
        }
        /// <summary>
        /// Same prefix search on ProizvodIme, but it does not report whether anything matched; the
        /// caller sees the outcome only by enumerating.
        /// </summary>
        public void FindProizvodPoIme(string poznaci)
        {
            cdbcolproizvod.FindPoIme(poznaci);
            m_ALProizvodi = cdbcolproizvod.GetProizvodi;
        }
        /// <summary>
        /// Passes through the helper's next-code computation and does not touch the current list.
        /// </summary>
        public string FindLastProizvod()
        {
            return cdbcolproizvod.FindLast();
        }

        /// <summary>
        /// Searches only the currently loaded list, not the database, with an exact, case-sensitive
        /// match on the trimmed code. The loop does not stop early, so if codes repeat the last
        /// match wins. When nothing matches, a freshly constructed CProizvod is returned rather
        /// than null.
        /// </summary>
        public CProizvod FindProizvod(string sProizvod)
        {
            CProizvod m_proizvod = new CProizvod();
            foreach (CProizvod proizvod in m_ALProizvodi)
            {
                if (proizvod.ProizvodSifra == sProizvod)
                {
                    m_proizvod = proizvod;
                }
            }
            return m_proizvod;
        }
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
		}
		#endregion

		#region IEnumerator Members

		public void Reset()
		{
		}

		public object Current
		{
			get
			{
				return null;
			}
		}

		public bool MoveNext()
		{
			bool result = true;
			if(m_nALProizvodi < m_ALProizvodi.Count-1)
				m_nALProizvodi++;
			else
				result = false;
			return result;
		}
		#region IEnumerable Members

		/// <summary>
		/// A foreach over this collection uses the ArrayList's own enumerator, so it walks
		/// m_ALProizvodi directly. A Find call during that loop assigns a new list and leaves the
		/// running loop on the old one.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_ALProizvodi.GetEnumerator();
		}

		#endregion
		#endregion
	}
	/// <summary>
	/// Runs the product queries and builds a new ArrayList on each call, so a list handed out
	/// earlier through GetProizvodi is not changed by later queries.
	/// </summary>
	public class CDBCollProizvod : CSQLConnection, IDisposable
	{
		#region Variables

		private ArrayList m_al = null;
		/// <summary>
		/// Counts rows added over the object's lifetime, since no refresh sets it back to zero.
		/// </summary>
		private int m_NoOfElements;

		#endregion

		public CDBCollProizvod()
		{
		}
		#region Functions

		/// <summary>
		/// Loads every product, ordered by ProizvodSifra, over the inherited m_conn, which must
		/// already be open for ExecuteReader to succeed. Errors are shown in a message box and
		/// swallowed, leaving m_al with whatever rows were added before the failure.
		/// </summary>
		public void RefreshDBColl()
		{
			m_al = new ArrayList();
            try{
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = m_conn;
            cmd.CommandText = "SELECT * FROM tblProizvod ORDER BY ProizvodSifra";
            try
            {
                using (SqlDataReader cmdrdr = cmd.ExecuteReader())
                {
                    try
                    {
                        // With no rows the list is simply left empty.
                        if (cmdrdr.HasRows)
                        {
                            while (cmdrdr.Read())
                            {
                                CProizvod proizvod = new CProizvod();
                                // Every text field is trimmed, so stored values compare without
                                // surrounding spaces.
                                proizvod.ProizvodSifra = cmdrdr["ProizvodSifra"].ToString().Trim();
                                proizvod.ProizvodBarkod = cmdrdr["ProizvodBarkod"].ToString().Trim();
                                proizvod.ProizvodIme = cmdrdr["ProizvodIme"].ToString().Trim();
                                proizvod.Edmerka.Edmerka = cmdrdr["Edmerka"].ToString().Trim();
                                proizvod.Tarifa.Tarifa = cmdrdr["Tarifa"].ToString().Trim();
                                // PlatenDanok and ProdaznaCena are converted without a null check.
                                // A DBNull there makes Convert throw, and the inner catch stops
                                // reading at that row.
                                proizvod.PlatenDanok = Convert.ToBoolean(cmdrdr["PlatenDanok"]);
                                proizvod.ProdaznaCena = Convert.ToSingle(cmdrdr["ProdaznaCena"]);
                                // A DBNull in these two columns turns into an empty string. The
                                // property then keeps CProizvod's default instead of going through
                                // Convert.ToBoolean, which would throw on DBNull.
                                if (cmdrdr["InkrementSoBarkod"].ToString() != "")
                                {
                                    proizvod.AvtomatskaKolicina = Convert.ToBoolean(cmdrdr["InkrementSoBarkod"]);
                                }
                                if (cmdrdr["DomasenProizvod"].ToString() != "")
                                {
                                    proizvod.DomasenProizvod = Convert.ToBoolean(cmdrdr["DomasenProizvod"]);
                                }

                                m_al.Add(proizvod);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
                    if (!cmdrdr.IsClosed)
                        cmdrdr.Close();
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// Same load as above, but on a connection it creates from connString, opens, and then
        /// closes and disposes before returning, even after a caught error. A malformed connString
        /// makes the SqlConnection constructor throw before the try, so that error reaches the
        /// caller.
        /// </summary>
        public void RefreshDBColl(string connString)
        {
            m_al = new ArrayList();

            SqlConnection MyConnection = new SqlConnection(connString);
            SqlCommand cmd = MyConnection.CreateCommand();
            cmd.Connection = MyConnection;
            cmd.CommandText = "SELECT * FROM tblProizvod ORDER BY ProizvodSifra";
            try
            {
                MyConnection.Open();

                using (SqlDataReader cmdrdr = cmd.ExecuteReader())
                {
                    try
                    {
                        if (cmdrdr.HasRows)
                        {
                            while (cmdrdr.Read())
                            {
                                CProizvod proizvod = new CProizvod();
                                proizvod.ProizvodSifra = cmdrdr["ProizvodSifra"].ToString().Trim();
                                proizvod.ProizvodBarkod = cmdrdr["ProizvodBarkod"].ToString().Trim();
                                proizvod.ProizvodIme = cmdrdr["ProizvodIme"].ToString().Trim();
                                proizvod.Edmerka.Edmerka = cmdrdr["Edmerka"].ToString().Trim();
                                proizvod.Tarifa.Tarifa = cmdrdr["Tarifa"].ToString().Trim();
                                proizvod.PlatenDanok = Convert.ToBoolean(cmdrdr["PlatenDanok"]);
                                proizvod.ProdaznaCena = Convert.ToSingle(cmdrdr["ProdaznaCena"]);
                                if (cmdrdr["InkrementSoBarkod"].ToString() != "")
                                {
                                    proizvod.AvtomatskaKolicina = Convert.ToBoolean(cmdrdr["InkrementSoBarkod"]);
                                }
                                if (cmdrdr["DomasenProizvod"].ToString() != "")
                                {
                                    proizvod.DomasenProizvod = Convert.ToBoolean(cmdrdr["DomasenProizvod"]);
                                }                                
                                m_al.Add(proizvod);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
                    if (!cmdrdr.IsClosed)
                        cmdrdr.Close();
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }

            // Runs after the catch, so the connection is released whether or not the query failed.
            if (MyConnection.State == System.Data.ConnectionState.Open)
            {
                MyConnection.Close();
            }
            cmd.Dispose();
            MyConnection.Dispose();
        }

        /// <summary>
        /// Prefix match: the % appended to the parameter makes LIKE match codes starting with
        /// poZnaci, and any % or _ inside poZnaci also act as LIKE wildcards. The value is passed
        /// as a parameter, not spliced into the SQL text. Results come back unordered.
        /// </summary>
        public void FindPoSifra(string poZnaci)
        {
            m_al = new ArrayList();
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblProizvod WHERE ProizvodSifra LIKE @poZnaci";
                cmd.Parameters.AddWithValue("@poZnaci", poZnaci + "%");

                try
                {
                    using (SqlDataReader cmdrdr = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (cmdrdr.HasRows)
                            {
                                while (cmdrdr.Read())
                                {
                                    CProizvod proizvod = new CProizvod();
                                    proizvod.ProizvodSifra = cmdrdr["ProizvodSifra"].ToString().Trim();
                                    proizvod.ProizvodBarkod = cmdrdr["ProizvodBarkod"].ToString().Trim();
                                    proizvod.ProizvodIme = cmdrdr["ProizvodIme"].ToString().Trim();
                                    proizvod.Edmerka.Edmerka = cmdrdr["Edmerka"].ToString().Trim();
                                    proizvod.Tarifa.Tarifa = cmdrdr["Tarifa"].ToString().Trim();
                                    proizvod.PlatenDanok = Convert.ToBoolean(cmdrdr["PlatenDanok"]);
                                    proizvod.ProdaznaCena = Convert.ToSingle(cmdrdr["ProdaznaCena"]);
                                    if (cmdrdr["InkrementSoBarkod"].ToString() != "")
                                    {
                                        proizvod.AvtomatskaKolicina = Convert.ToBoolean(cmdrdr["InkrementSoBarkod"]);
                                    }
                                    if (cmdrdr["DomasenProizvod"].ToString() != "")
                                    {
                                        proizvod.DomasenProizvod = Convert.ToBoolean(cmdrdr["DomasenProizvod"]);
                                    }
                                    m_al.Add(proizvod);
                                    m_NoOfElements++;
                                }
                            }
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
                        if (!cmdrdr.IsClosed)
                            cmdrdr.Close();
                    }

                }
                catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// Same as FindPoSifra but matched on ProizvodIme; an empty poZnaci becomes "%" and so
        /// returns every product.
        /// </summary>
        public void FindPoIme(string poZnaci)
        {
            m_al = new ArrayList();
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblProizvod WHERE ProizvodIme LIKE @poZnaci";
                cmd.Parameters.AddWithValue("@poZnaci", poZnaci + "%");

                try
                {
                    using (SqlDataReader cmdrdr = cmd.ExecuteReader())
                    {
                        try
                        {
                            if (cmdrdr.HasRows)
                            {
                                while (cmdrdr.Read())
                                {
                                    CProizvod proizvod = new CProizvod();
                                    proizvod.ProizvodSifra = cmdrdr["ProizvodSifra"].ToString().Trim();
                                    proizvod.ProizvodBarkod = cmdrdr["ProizvodBarkod"].ToString().Trim();
                                    proizvod.ProizvodIme = cmdrdr["ProizvodIme"].ToString().Trim();
                                    proizvod.Edmerka.Edmerka = cmdrdr["Edmerka"].ToString().Trim();
                                    proizvod.Tarifa.Tarifa = cmdrdr["Tarifa"].ToString().Trim();
                                    proizvod.PlatenDanok = Convert.ToBoolean(cmdrdr["PlatenDanok"]);
                                    proizvod.ProdaznaCena = Convert.ToSingle(cmdrdr["ProdaznaCena"]);
                                    if (cmdrdr["InkrementSoBarkod"].ToString() != "")
                                    {
                                        proizvod.AvtomatskaKolicina = Convert.ToBoolean(cmdrdr["InkrementSoBarkod"]);
                                    }
                                    if (cmdrdr["DomasenProizvod"].ToString() != "")
                                    {
                                        proizvod.DomasenProizvod = Convert.ToBoolean(cmdrdr["DomasenProizvod"]);
                                    }                                
                                    m_al.Add(proizvod);
                                    m_NoOfElements++;
                                }
                            }
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
                        if (!cmdrdr.IsClosed)
                            cmdrdr.Close();
                    }

                }
                catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// Returns the next free code as six digits: the largest ProizvodSifra that parses as an
        /// int, plus one, left-padded with zeros. Codes that do not parse are skipped by the empty
        /// catch. With no rows, or no numeric codes, the result is "000001". On a database error it
        /// returns an empty string after the message box.
        /// </summary>
        public string FindLast()
        {
            string retSeqCode = "";
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT ProizvodSifra FROM tblProizvod ORDER BY ProizvodSifra ASC";

                try
                {
                    using (SqlDataReader cmdrdr = cmd.ExecuteReader())
                    {
                        // Starts at 0, so negative codes never raise the maximum.
                        int maxSeqCode = 0;
                        try
                        {
                            if (cmdrdr.HasRows)
                            {
                                string x = "";
                                int y;

                                while (cmdrdr.Read())
                                {
                                    try
                                    {
                                        x = cmdrdr["ProizvodSifra"].ToString().Trim();
                                        y = int.Parse(x);

                                        if (maxSeqCode < y)
                                        {
                                            maxSeqCode = y;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Prepending five zeros guarantees at least six characters, so the
                                // Substring start is never negative. Example: a maximum of 42
                                // gives "0000043", length 7, and Substring(1, 6) yields "000043".
                                // A seven-digit result such as 1000000 keeps only its last six
                                // digits, "000000".
                                x = "00000" + Convert.ToString(maxSeqCode + 1);
                                int LenX = x.Length;
                                retSeqCode = x.Substring(LenX - 6, 6);
                            }
                            else
                            {
                                retSeqCode = "000001";
                            }
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
                        if (!cmdrdr.IsClosed)
                            cmdrdr.Close();
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }

            return retSeqCode;
        }
		#endregion
		#region Properties
		/// <summary>
		/// Hands out the current list itself, not a copy; callers share that object until the next
		/// query replaces m_al.
		/// </summary>
		public ArrayList GetProizvodi
		{
			get
			{
				return m_al;
			}
		}
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
		}

		#endregion
	}

}
