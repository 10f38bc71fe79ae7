/*
 * Event argument types for the payment-method list control. One carries the values of the row that
 * became selected. The others are empty classes for the escape and new-item events, which the list
 * control raises with null.
 */
using System;

namespace Accounting
{
	#region MoveInAllPalcanjaEventArgs
	public class MoveInAllPalcanjaEventArgs: EventArgs
	{
		private string placanje;
		private string placanjeIme;
		private string aktivna;
		public MoveInAllPalcanjaEventArgs(string m_placanje,string m_placanjaIme, string m_aktivna)
		{
			placanje = m_placanje;
			placanjeIme = m_placanjaIme;
			aktivna = m_aktivna;
		}

		public string Placanje
		{
			get { return placanje;}
		}

		public string PlacanjeIme
		{
			get { return placanjeIme;}
		}

		public string Aktivna
		{
			get { return aktivna;}
		}
	}
	#endregion


	#region EscapeFromPlacanjeEventArgs
		
	public class EscapeFromPlacanjeEventArgs: EventArgs
	{
		public EscapeFromPlacanjeEventArgs()
		{}
	}
	#endregion

	#region NewPlacanjeEventArgs

	public class NewPlacanjeEventArgs: EventArgs
	{
		public NewPlacanjeEventArgs()
		{
		}
	}
	#endregion
}
