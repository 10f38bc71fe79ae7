/*
 * Declares the delegate types and EventArgs classes that the unit list control and its form use to
 * pass selections and keystrokes to each other. The argument classes take their values through the
 * constructor and expose them only through read-only properties.
 */
using System;

namespace Accounting
{
	#region delegates and EventArgs
	//Pomesni delegati:
	// frmAllEdmerki
	public delegate void SelectFromAllEdMerkiEventHandler(object sender, SelectFromAllEdMerkiEventArgs arg);
	public delegate void EscapeFromEdMerkiEventHandler(object sender, EscapeFromEdMerkiEventArgs arg);
	public delegate void EscapeEdMerkiEventHandler(object sender, EscapeEdMerkiEventArgs arg);

	public delegate void MoveInAllEdMerkiEventHandler(object sender, MoveInAllEdMerkiEventArgs arg);
	//pomosni delegati:
	public delegate void NewEdMerkaEventHandler(object sender, NewEdMerkaEventArgs arg);
	public delegate void StatusBarInfEdMerkaEventHandler(object sender, StatusBarInfEdMerkaEventArgs arg);


	#region pomosno

	#region frmAllEdMerki

	/// <summary>
	/// Carries only the Edmerka code of the chosen row, taken from the list item's text.
	/// </summary>
	public class SelectFromAllEdMerkiEventArgs : EventArgs 
	{
		private string merka;
		public SelectFromAllEdMerkiEventArgs(string m_merka)
		{
			merka = m_merka;
		}
		public string Merka
		{
			get{return merka;}
		}
	}//End SelectFromAllEdMerki

	/// <summary>
	/// Carries the code, name and stored active code of the newly selected row; all three are empty
	/// strings when nothing is selected.
	/// </summary>
	public class MoveInAllEdMerkiEventArgs : EventArgs 
	{
		
		private string edMerka;
		private string edMerkaime;
		private string edMerkaAktivna;
		public MoveInAllEdMerkiEventArgs(string m_edMerka, string m_edMerkaIme, string m_edMerakAktivna)
		{
			edMerka = m_edMerka;
			edMerkaime = m_edMerkaIme;
			edMerkaAktivna = m_edMerakAktivna;
		}
		public string EDMerka
		{
			get{return edMerka;}
		}
		public string EDMerkaIme
		{
			get{return edMerkaime;}
		}
		public string EDMerkaAktivna
		{
			get{return edMerkaAktivna;}
		}		

	}//End MoveInAllEdMerki


	/// <summary>
	/// Carries no data; the list control raises this event with null in place of an instance.
	/// </summary>
	public class EscapeFromEdMerkiEventArgs : EventArgs 
	{
		public EscapeFromEdMerkiEventArgs(){}
	}//End EscapeFromEdMerkiEvent

	#endregion

	#region belonging to frmMerki
	//frmMerki Events

	public class NewEdMerkaEventArgs : EventArgs 
	{
		public NewEdMerkaEventArgs(){}
	}//End NewEdMerkaEvent
	#endregion

	#endregion
	#endregion

}
