using System;
using System.Collections;
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Summary description for CColTipNaDokument.
	/// </summary>
    public class CColTipNaDokument : System.IDisposable, IEnumerator, IEnumerable
    {
        /// <summary>
        /// Null until Initialize runs; enumerating or searching before that throws.
        /// </summary>
        private ArrayList m_ALTipNaDokument; // The collection of document types
        private int m_nTipNaDokument;        // A private member to keep track of which element of the collection we are on
        private CDBCColTipNaDokument cdbcoltipnadokument;

        /// <summary>
        /// Default constructor for CColTipNaDokument.
        /// </summary>
        public CColTipNaDokument()
        {
            cdbcoltipnadokument = new CDBCColTipNaDokument();
        }

        /// <summary>
        /// Loads through the shared connection; the overload with a connection string opens its
        /// own.
        /// </summary>
        public void Initialize()
        {
            cdbcoltipnadokument.RefreshDBColl();
            m_ALTipNaDokument = cdbcoltipnadokument.GetTipNaDokumenti;
        }

        public void Initialize(string connectionString)
        {
            cdbcoltipnadokument.RefreshDBColl(connectionString);
            m_ALTipNaDokument = cdbcoltipnadokument.GetTipNaDokumenti;
        }

        /// <summary>
        /// Returns the last type whose Dokument equals sDokument exactly (case-sensitive); with no
        /// match it returns a new empty CTipNaDokument, never null.
        /// </summary>
        public CTipNaDokument FindTipNaDokument(string sDokument)
        {
            CTipNaDokument cTipDok = new CTipNaDokument();

            foreach(CTipNaDokument cDokument in m_ALTipNaDokument)
            {
                if (cDokument.Dokument == sDokument)
                {
                    cTipDok = cDokument;
                }
            }
            return cTipDok;
        }

        public void Dispose()
        {
        }

        #region IEnumerator Members

        /// <summary>
        /// The hand-written enumerator starts at -1, so MoveNext must be called before Current.
        /// </summary>
        public void Reset()
        {
            m_nTipNaDokument = -1;
        }

        public object Current
        {
            get
            {
                return m_ALTipNaDokument[m_nTipNaDokument]; // Returns the document type for the current element		
            }
        }

        #endregion

        #region IEnumerator Members

        public bool MoveNext()
        {
            bool bSuccessfulMovement = true;
            if( m_nTipNaDokument < (m_ALTipNaDokument.Count - 1) )
                m_nTipNaDokument += 1;
            else
                bSuccessfulMovement = false;
            return bSuccessfulMovement;
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// foreach uses the ArrayList enumerator, not Reset, MoveNext and Current of this class.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return m_ALTipNaDokument.GetEnumerator(); // Returns the ArrayList version of an iterator
        }

        #endregion
    }
}
