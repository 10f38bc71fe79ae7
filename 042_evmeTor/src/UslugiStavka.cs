/*
 * Describes one priced service line of a reservation: a service from CUslugiCenovnik, a person
 * count, a unit price and a per-person tax, with two amounts computed from them.
 */
namespace evmeTor
{
    public interface IUslugiStavka
    {
        int UslugaStavkaID
        {
            get;
            set;
        }

        int RedenBroj
        {
            get;
            set;
        }

        CUslugiCenovnik Uslugi
        {
            get;
            set;
        }
        
        float BrojLica
        {
            get;
            set;    
        }

        float Cena
        {
            get;
            set;
        }

        float Taksa
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only in the interface; the class adds a setter that is reachable only through the
        /// class type.
        /// </summary>
        float IznosBezTaksa
        {
            get;
        }        

        float IznosSoTaksa
        {
            get;
        }
    }

	public class CUslugiStavka : IUslugiStavka
	{        		
        private int             m_UslugaStavkaID;
        private int             m_RedenBroj;
        private CUslugiCenovnik m_Uslugi;
        private float           m_BrojLica;
        private float           m_Cena;
        private float           m_Taksa;
        private float           m_IznosBezTaksa;
        private float           m_IznosSoTaksa;

        public CUslugiStavka()
		{
            PraznaUslugiStavka();
		}	     

        public int UslugaStavkaID
        {
            get {return m_UslugaStavkaID;}
            set {m_UslugaStavkaID = value;}
        }

        public int RedenBroj
        {
            get {return m_RedenBroj;}
            set {m_RedenBroj = value;}
        }

        public CUslugiCenovnik Uslugi
        {
            get {return m_Uslugi;}
            set {m_Uslugi = value;}
        }
		
        public float BrojLica
        {
            get {return m_BrojLica;}
            set {m_BrojLica = value;}
        }

        public float Cena
        {
            get {return m_Cena;}
            set {m_Cena = value;}
        }
        
        public float Taksa
        {
            get {return m_Taksa;}
            set {m_Taksa = value;}
        }

        public float IznosBezTaksa
        {
            // The getter recomputes BrojLica times Cena on every read and stores it, so a value
            // given to the setter is replaced on the next read. Example: BrojLica 2 and Cena 50
            // give 100.
            get {return m_IznosBezTaksa = m_BrojLica * m_Cena;}
            set {m_IznosBezTaksa = value;}
        }
		
        public float IznosSoTaksa
        {
            // Adds the per-person tax to the net amount: with BrojLica 2, Cena 50 and Taksa 5 the
            // result is 100 + 10 = 110. As with IznosBezTaksa, a value that was set is overwritten
            // on the next read.
            get {return m_IznosSoTaksa = m_BrojLica * m_Cena + m_BrojLica * m_Taksa;}
            set {m_IznosSoTaksa = value;}
        }

        /// <summary>
        /// Called from the constructor so a new line has zero values and a new CUslugiCenovnik in
        /// Uslugi instead of null.
        /// </summary>
        private void PraznaUslugiStavka()
        {
            m_UslugaStavkaID = 0;
            m_RedenBroj = 0;
            m_Uslugi = new CUslugiCenovnik();
            m_BrojLica = 0;
            m_Cena = 0;
            m_Taksa = 0;
            m_IznosBezTaksa = 0;
            m_IznosSoTaksa = 0;
        }
	}
}
