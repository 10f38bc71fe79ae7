namespace Accounting
{
	public class CSuccesfullNajde
	{
		private bool m_Successful;
		private bool m_Najde;
		private string m_Opis;

		/// <summary>
		/// Starts as Successful true, Najde false and Opis empty.
		/// </summary>
		public CSuccesfullNajde()
		{
			m_Successful = true;
			m_Najde = false;
			m_Opis = "";
		}

		public bool Successful
		{
			get{return m_Successful;}
			set{m_Successful = value;}
		}
		public bool Najde
		{
			get{return m_Najde;}
			set{m_Najde = value;}
		}
		public string Opis
		{
			get{return m_Opis;}
			set{m_Opis = value;}
		}
	}
}
