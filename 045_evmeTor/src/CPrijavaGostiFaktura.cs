/*
 * One invoice line: a service code, a guest, days, quantity and a per-unit amount that already
 * includes tax, from which the VAT figures are derived. The constructor zeroes every field. The
 * getters for IznosBezDDVodDen, CenaDDVodDen, VkupnoDDV and Vkupno recompute from m_IznosBezTaksa,
 * TarifaProcent and m_Kolicina on every read and store the result back in their fields, so a value
 * set through one of those setters is replaced the next time it is read.
 */
using evveVio.Common;




namespace evmeTor
{
	/// <summary>
	/// Summary description for CPrijavaGostiFaktura.
	/// </summary>
	public class CPrijavaGostiFaktura: IPrijavaGostiFaktura
	{
		int m_FakturaID;
		int m_RedenBroj;
		string m_GostinBroj; 
		string m_UslugaSifra;
		int m_BrojDenovi;
		float m_TarifaProcent;
		float m_IznosBezTaksa;
		float m_CenaDDVodDen;
		float m_IznosBezDDVodDen;
		float m_VkupnoDDV;
		float m_Vkupno;
		float m_Kolicina;

		// Constructor
		public CPrijavaGostiFaktura()
		{
			NovaPrijavaGostinFaktura();
		}
		
		// FUNKCIJA - moten e constructorot
		private void NovaPrijavaGostinFaktura()
		{
			m_FakturaID = 0;
			m_RedenBroj = 0;
			m_GostinBroj = "";
			m_UslugaSifra = "";
			m_BrojDenovi = 0;
			m_TarifaProcent = 0;
			m_IznosBezTaksa= 0;
			m_CenaDDVodDen = 0;
			m_IznosBezDDVodDen = 0;
			m_VkupnoDDV = 0;
			m_Vkupno = 0;
			m_Kolicina = 0;

		}//end NovaPrijavaGostinFaktura()
		 // METODA
		public int FakturaID
		{ 
			get 
			{ 
				return m_FakturaID; 
			}
			set 
			{
				m_FakturaID=value; 
			}
		}
		
		// METODA
		public int RedenBroj
		{ 
			get 
			{ 
				return m_RedenBroj; 
			}
			set 
			{ 
				m_RedenBroj=value; 
			}
		}
		
		// METODA
		public string GostinBroj
		{ 
			get 
			{ 
				return m_GostinBroj; 
			}
			set 
			{ 
				m_GostinBroj=value; 
			}
		}
		
		// METODA
		public string UslugaSifra
		{ 
			get 
			{ 
				return m_UslugaSifra; 
			}
			set 
			{ 
				m_UslugaSifra=value; 
			}
		}
		
		// METODA
		public int BrojDenovi
		{ 
			get 
			{ 
				return m_BrojDenovi; 
			}
			set 
			{ 
				m_BrojDenovi=value; 
			}
		}
		
		// METODA
		public float Kolicina
		{ 
			get 
			{ 
				return m_Kolicina; 
			}
			set 
			{ 
				m_Kolicina=value; 
			}
		}
		
		// METODA
		public float TarifaProcent
		{ 
			get 
			{ 
				return m_TarifaProcent; 
			}
			set 
			{ 
				
				m_TarifaProcent=value; 
			}
		}
		
		// METODA
		public float IznosBezTaksaOdDen
		{ 
			get 
			{ 
				return m_IznosBezTaksa; 
			}
			set 
			{ 
				m_IznosBezTaksa=value; 
			}
		}
		
		// METODA
		public float CenaDDVodDen
		{ 
			get 
			{ 
				// Tax per unit, taken as the difference from the net amount: with the numbers
				// above, 118 - 100 = 18.
				return m_CenaDDVodDen = m_IznosBezTaksa - this.IznosBezDDVodDen; 
			}
			set 
			{ 
				m_CenaDDVodDen = value; 
			}
		}
		
		// METODA
		public float IznosBezDDVodDen
		{ 
			get 
			{ 
				// Strips the tax share from the tax-inclusive amount: 118 at TarifaProcent 18
				// gives 118 / 1.18, about 100. A TarifaProcent of -100 divides by zero, which for
				// float yields infinity rather than an exception.
				return m_IznosBezDDVodDen =  m_IznosBezTaksa/(1 + this.TarifaProcent/100); 
			}
			set 
			{ 
				m_IznosBezDDVodDen = value; 
			}
		}
		
		// METODA
		public float VkupnoDDV
		{ 
			get 
			{ 
				// Total tax for the line: with Kolicina 2 and the amounts above, 2 * 18 = 36.
				return m_VkupnoDDV = m_Kolicina*this.CenaDDVodDen; 
			}
			set 
			{ 
				m_CenaDDVodDen = value; 
			}
		}
		
		// METODA
		public float Vkupno
		{ 
			get 
			{ 
				// Gross line total from the tax-inclusive amount: 2 * 118 = 236.
				return m_Vkupno = m_Kolicina*m_IznosBezTaksa; 
			}
			set 
			{ 
				m_Vkupno = value; 
			}
		}
		
	}//end class CPrijavaGostiFaktura: IPrijavaGostiFaktura
	
}//end namespace evmeTor
