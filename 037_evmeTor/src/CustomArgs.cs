/*
 * Event argument types raised by ctrlAllKategorii. The select and move types carry the category
 * code and description taken from the chosen list row. The escape and new-category types carry
 * nothing. The control raises the escape and new-category events with null arguments, so handlers
 * must not expect instances of these types.
 */
using System;

namespace evmeTor
{
	public class SelectFromAllKategoriiEventArgs : EventArgs
	{
		private String kategory;
		private String kategoryOpis;

		public SelectFromAllKategoriiEventArgs(String m_kategory, String m_kategoryOpis)
		{
			this.kategory = m_kategory;
			this.kategoryOpis = m_kategoryOpis;
		}

		public String Kategory
		{
			get
			{
				return this.kategory;
			}
		}

		public String KategoryOpis
		{
			get
			{
				return this.kategoryOpis;
			}
		}
	}
	public class MoveInAllKategoriiEventArgs : EventArgs
	{
		private String kategory;
		private String kategoryOpis;

		public MoveInAllKategoriiEventArgs(String m_kategory, String m_kategoryOpis)
		{
			this.kategory = m_kategory;
			this.kategoryOpis = m_kategoryOpis;
		}

		public String Kategory
		{
			get
			{
				return this.kategory;
			}
		}

		public String KategoryOpis
		{
			get
			{
				return this.kategoryOpis;
			}
		}
	}

	public class EscapeFromKategoriiEventArgs : EventArgs
	{
		public EscapeFromKategoriiEventArgs()
		{ 
		}
	}
	public class NewKategoryEventArgs : EventArgs
	{
		public NewKategoryEventArgs(){ }
	}
}
