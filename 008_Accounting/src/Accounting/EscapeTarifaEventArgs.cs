using System;

namespace Accounting
{
	/// <summary>
	/// Summary description for EscapeTarifaEventArgs.
	/// </summary>
	public class EscapeTarifaEventArgs : EventArgs
	{
		/// <summary>
		/// Carries no data; the event itself signals the escape.
		/// </summary>
		public EscapeTarifaEventArgs()
		{
		}
	}
}
