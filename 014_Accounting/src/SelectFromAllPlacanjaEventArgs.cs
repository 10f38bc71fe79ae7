/*
 * Carries the code of the payment method the user picked in the list control.
 */
using System;

namespace Accounting
{
	#region SelectFromAllPlacanjaEventArgs
	public class SelectFromAllPlacanjaEventArgs: EventArgs
	{
		private string placanje ;

		public SelectFromAllPlacanjaEventArgs(string m_placanje)
		{
			placanje = m_placanje;
		}
		public string Placanje
		{
			get { return placanje;}
		}
	}

	#endregion
}
