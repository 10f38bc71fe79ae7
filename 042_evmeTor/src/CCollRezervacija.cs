/*
 * Holds an in-memory list of reservations loaded through CDBCollRezervacija and offers lookups
 * over it. Initialize must run first; until then the list is empty and FindRezervacija returns an
 * empty reservation. foreach uses the ArrayList's own enumerator, which does not touch the index
 * used by Current, MoveNext and Reset.
 */
using System;
using System.Collections;

namespace evmeTor
{
    public class CCollRezervacija : IDisposable, IEnumerator, IEnumerable
    {
        private ArrayList m_AllRezervacii;
        private int m_nRezervacija = 0;

        private ArrayList m_AllUslugiStavkiVoRezervacija;        
        
        private CDBCollRezervacija cdbcollrezervacija;
       

        public CCollRezervacija()
        {
            cdbcollrezervacija = new CDBCollRezervacija();
            
            m_AllRezervacii = new ArrayList();
        }

        public void Initialize()
        {
            cdbcollrezervacija.RefreshDBColl();

            m_AllRezervacii = cdbcollrezervacija.GetRezervacija;           
        }

        /// <summary>
        /// Asks the helper to load the line items for docID, then keeps and returns the list the
        /// helper exposes.
        /// </summary>
        public ArrayList FindUslugiStavki(int docID)
        {           
            cdbcollrezervacija.FindUslugiStavkiVoRezervacija(docID);
            m_AllUslugiStavkiVoRezervacija = cdbcollrezervacija.GetUslugiStavkiVoRezervacija;
                        
            return m_AllUslugiStavkiVoRezervacija;
        }

        /// <summary>
        /// Scans every reservation with a case-sensitive string comparison; with several matches
        /// the last one wins, and with none a freshly constructed CRezervacija holding default
        /// values is returned.
        /// </summary>
        public CRezervacija FindRezervacija(string sRezervacija)
        {
            CRezervacija rez = new CRezervacija();
            
            foreach(CRezervacija doc in m_AllRezervacii)
                {
                    if (doc.RezervacijaBroj == sRezervacija)
                    {
                        rez = doc;
                    }                 
                }             

            return rez;
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
        
        #region IEnumerator Members

        public object Current
        {
            get 
            { 
                return m_AllRezervacii[m_nRezervacija];

            }
        }        

        /// <summary>
        /// Advances only while the index is below Count-1: with three items and the index at 0, two
        /// calls move it to 1 and 2, and the third returns false.
        /// </summary>
        public bool MoveNext()
        {
            bool succesfull = true;

            if (m_nRezervacija < (m_AllRezervacii.Count-1))
            {
                m_nRezervacija = m_nRezervacija + 1;
            }
            else
            {
                succesfull = false;
            }

            return succesfull;
        }

        public void Reset()
        {
            m_nRezervacija = -1;
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return m_AllRezervacii.GetEnumerator();
        }

        #endregion
    }
}
