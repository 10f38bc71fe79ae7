/*
 * Delegate types for closing the party form, leaving the party list and passing status-bar text.
 * Their argument classes are declared in frmKomintenti.cs and ctrlAllKOmintenti.cs.
 */
namespace Accounting
{
	#region CloseFrm
	public delegate void CloseFrmKomEventHandler(object sender, CloseFrmKomEventArgs arg );
	#endregion

	#region OnAllKomitenti
	public delegate void EscapeFromKomintentiEventHandler(object sender, EscapeFromKomintentiEventArgs arg);
	#endregion

	#region StatusBar
	public delegate void StatusBarKomitentInfEventHandler(object sender, StatusBarKomitentInfEventArgs arg);
	#endregion
}
