/*
 * Keeps an in-memory list of room objects loaded through CDBCCollSobi, so callers can look up a
 * room by number or step through the list. One of the Initialize overloads must run before any
 * lookup or enumeration, because m_ALLSobi is assigned only there. GetEnumerator returns the
 * ArrayList's own enumerator, so a foreach over this object does not use the MoveNext and Current
 * members below.
 */
using Accounting;
using System;
using System.Collections;

namespace evmeTor
{
    public class CCollSobi : IDisposable, IEnumerator, IEnumerable
    {
        // Member variables
        private ArrayList m_ALLSobi;
        private int m_nSobi;
        private CDBCCollSobi cdbcollSobi;

        // Constructor
        public CCollSobi()
        {
            cdbcollSobi = new CDBCCollSobi();
        }

        public void Initialize()
        {
            cdbcollSobi.RefreshDBColl();
            m_ALLSobi = cdbcollSobi.GetSobi;
        }

        public void Initialize(string connectionString)
        {
            cdbcollSobi.RefreshDBColl(connectionString);
            m_ALLSobi = cdbcollSobi.GetSobi;
        }
        /// <summary>
        /// Scans the whole list and keeps the last match. If no room has the number, it returns a
        /// new empty CSobi rather than null.
        /// </summary>
        public CSobi FindSoba(int sSoba)
        {
            CSobi soba = new CSobi();
            foreach (CSobi m_CurSoba in this.m_ALLSobi)
            {
                if (m_CurSoba.BrojSoba == sSoba)
                {
                    soba = m_CurSoba;
                }
            }
            return soba;
        }
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
        #region IEnumerator Members

        public void Reset()
        {
            // Move index to "before first" position
            m_nSobi = -1;
        }

        public object Current
        {
            // Return current item
            get { return m_ALLSobi[m_nSobi]; }
        }

        /// <summary>
        /// Advances only while the index is below Count - 1. For example, with 3 rooms after Reset
        /// (index -1), it returns true three times (index 0, 1, 2) and then false, leaving the
        /// index at 2.
        /// </summary>
        public bool MoveNext()
        {
            bool moveNext = true;
            if (m_nSobi < (m_ALLSobi.Count - 1))
                m_nSobi++;
            else
                moveNext = false;
            return moveNext;
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return m_ALLSobi.GetEnumerator();
        }

        #endregion

    }
}
