/*
 * Holds the customer list that CDBCCollKorisnik loads, and lets callers search it by Ime or
 * re-read the table's first row. Initialize must run before FindKorisnik or enumeration can see
 * any rows, because the constructor starts with an empty list. The IEnumerator members keep their
 * own cursor in m_nKorisnik. GetEnumerator returns the list's own enumerator instead, so foreach
 * never moves that cursor.
 */
namespace Accounting
{
	using System;
	using System.Collections;

	public class CColKorisnik : IEnumerator,IEnumerable, IDisposable
    {
        
        private ArrayList  m_ALKorisnik;
        private int        m_nKorisnik;
        private CDBCCollKorisnik cdbcolkorisnik;

        public CColKorisnik()
        {
            cdbcolkorisnik = new CDBCCollKorisnik();
            m_ALKorisnik = new ArrayList();
            m_nKorisnik = -1;
        }
        public void Initialize()
        {
            cdbcolkorisnik.RefreshDBColl();
            // The loader's list is taken by reference, so this object and the loader share it
            // until the next refresh.
            m_ALKorisnik = cdbcolkorisnik.GetKorisnik;
        }
        
        public CKorisnik  FindCurrent()
        {
            // Each call re-queries the whole table and returns its first row; if the table has no
            // rows, the loader's index 0 lookup throws.
            cdbcolkorisnik.RefreshDBColl();
            return ( cdbcolkorisnik.CurrentKorisnik);
        }
        
        public CKorisnik  FindKorisnik(string sKorisnik)
        {
            // With no match the caller gets a fresh CKorisnik holding the New() defaults. When
            // several rows share the name, the last one wins because the loop does not stop at the
            // first hit. The comparison is exact and case-sensitive.
            CKorisnik Korisnik = new CKorisnik();
            foreach(CKorisnik m_Korisnik in m_ALKorisnik)
            {
                if (m_Korisnik.Ime == sKorisnik)
                {
                    Korisnik = m_Korisnik ;
                }
            }	
            return(Korisnik);
        }

        public void Dispose()
        {

        }

        #region IEnumerator Members

        public void Reset()
        {
            m_nKorisnik = -1;
        }

        public object Current
        {
            get
            {
                // Reading before the first MoveNext, or right after Reset, uses index -1 and
                // throws.
                return this.m_ALKorisnik[this.m_nKorisnik];
            }
        }

        public bool MoveNext()
        {
            bool IsMoveNext = true;
            // With three rows, successive calls move the cursor to 0, 1 and 2; the fourth call
            // returns false and leaves it at 2.
            if(m_nKorisnik < m_ALKorisnik.Count-1)
            {
                m_nKorisnik ++;
            }
            else
            {
                IsMoveNext = false;
            }
            return(IsMoveNext);
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return m_ALKorisnik.GetEnumerator();
        }

        #endregion
    }
}
