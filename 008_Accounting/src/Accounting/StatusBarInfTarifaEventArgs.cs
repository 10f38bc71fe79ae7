/*
 * Carries one read-only text message, set once in the constructor, to
 * StatusBarInfTarifaEventHandler subscribers.
 */
using System;

namespace Accounting
{
	/// <summary>
	/// Summary description for EventArguments.
	/// </summary>
	public class StatusBarInfTarifaEventArgs : EventArgs
	{
		private string m_informacija;

		public StatusBarInfTarifaEventArgs(string informacija)
		{
			m_informacija = informacija;
		}
		public string Informacija
		{
			get
			{
				return m_informacija;
			}
		}
	}
}
