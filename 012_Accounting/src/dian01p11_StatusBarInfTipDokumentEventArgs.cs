using System;

namespace Accounting
{
	/// <summary>
	/// Summary description for StatusBarInfTipDokumentEventArgs.
	/// </summary>
	public class StatusBarInfTipDokumentEventArgs : EventArgs
	{
		private string m_informacija;
		/// <summary>
		/// Carries the text to show in the main window's status bar.
		/// </summary>
		public StatusBarInfTipDokumentEventArgs(string informacija)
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

	/// <summary>
	/// a delegate for bubbling an event to the main window
	/// </summary>
	public delegate void StatusBarInfTipDokumentEventHandler(object sender, StatusBarInfTipDokumentEventArgs arg);
}
