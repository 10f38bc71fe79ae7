/*
 * Declares the save contract that CDBPlacanje implements and the delegate types for the
 * payment-method screens' events. The list control raises its escape and new-item events with null
 * event arguments.
 */
using System.Data.SqlClient;

namespace Accounting
{
	public interface IDBPlacanje
	{
		bool SavePlacanje(IPlacanje Placanje);
	}

	#region Delegates
	public delegate void StatusBarInfPlacanjeEventHandler(object sender, StatusBarInfPlacanjeEventArgs arg);
	public delegate void SelectFromAllPlacanjaEventHandler(object sender, SelectFromAllPlacanjaEventArgs arg);
	public delegate void EscapeFromPlacanjeEventHandler(object sender, EscapeFromPlacanjeEventArgs arg);
	public delegate void EscapePlacanjeEventHandler(object sender, EscapePlacanjeEventArgs arg);
	public delegate void NewPlacanjeEventHandler(object sender, NewPlacanjeEventArgs arg);
	public delegate void MoveInAllPalcanjaEventHandler(object sender, MoveInAllPalcanjaEventArgs arg);
	#endregion
}
