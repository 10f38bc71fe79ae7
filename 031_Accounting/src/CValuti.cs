using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SqlTypes;


namespace Accounting
{
    /// <summary>
    /// Класа валути
    /// по таблицата tblValuta
    /// </summary>
	public class CValuti:IValuti,IDisposable
	{
        /// <summary>
        /// Валута
        /// </summary>
        private string m_Valuta;
		/// <summary>
        /// Име валута
        /// </summary>
        private string m_ValutaIme;
        /// <summary>
        /// Држава
        /// Држава каде се употребува валутата
        /// </summary>
        private string m_Drzava;
        /// <summary>
        /// Курс на валута во denari
        /// </summary>
        private float m_Kurs;
        /// <summary>
        /// Главна валута
        /// Вредности Д /Н
        /// </summary>
        private string m_Aktivna;
        /// <summary>
        /// Класа за обработка на податоци за валута
        /// </summary>
        private CDBValuti m_dbm;

        /// <summary>
        /// Класа валута
        /// </summary>
		public CValuti()
		{
			// По дифолт празно
			New();
			// Each currency carries its own data handler, which Save uses.
			m_dbm = new CDBValuti();
		}
        /// <summary>
        /// Валута
        /// </summary>
        public string Valuta
		{
			get
			{
				return m_Valuta;
			}

			set
			{
				m_Valuta = value;
			}
		}

        /// <summary>
        /// Име на валута
        /// </summary>
        public string ValutaIme
		{
			get
			{
				return m_ValutaIme;
			}

			set
			{
				m_ValutaIme = value;
			}
		}

        /// <summary>
        /// Држава
        /// </summary>
        public string Drzava
		{
			get
			{
				return m_Drzava;
			}

			set
			{
				m_Drzava = value;
			}
		}

        /// <summary>
        /// Курс во денари
        /// </summary>
        public float Kurs
		{
			get
			{
				return m_Kurs;
			}

			set
			{
				m_Kurs = value;
			}
		}
        /// <summary>
        /// Активна
        /// Вредности Д/Н
        /// Главна валута
        /// само една валута може да биде главна Д останале валути ја добиваат вредноста Н
        /// </summary>

        public string Aktivna
		{
			get
			{
				return m_Aktivna;
			}

			// Only the exact value "D" marks the main currency when saving; any other value leaves
			// the others unchanged.
			set
			{
				m_Aktivna = value;
			}
		}

		#region IValuti Members

        /// <summary>
        /// Нова празна класа
        /// </summary>
        /// <returns></returns>
		public bool New()
		{
			m_Valuta = "";
			m_ValutaIme = "";
            m_Drzava = "";
            m_Kurs = 0;
            m_Aktivna ="";
			return true;
		}
        /// <summary>
        /// Зачувај податоци
        /// </summary>
        /// <returns></returns>
		public bool Save()
		{
            
            // Inserts or updates by code and, when this is the main one, clears the main mark on
            // all others first.
            bool bSt = m_dbm.SaveValuti(this);

     return bSt;
		}
        /// <summary>
        /// Измени подадоци
        /// </summary>
        /// <returns></returns>
		public bool Edit()
		{
			return true;
		}
        /// <summary>
        /// Откажи ги промените
        /// </summary>
        /// <returns></returns>
		public bool Cancel()
		{
			return true;
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
