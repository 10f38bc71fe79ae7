using System;

namespace evveVio
{
	/// <summary>
	/// Summary description for EscapeFromChangeConfigEventArgs.
	/// </summary>

	public delegate void EscapeFromChangeConfigEventHandler(object source, EscapeFromChangeConfigEventArgs arg);

	/// <summary>
	/// Carries no data; only the fact that the event was raised matters.
	/// </summary>
	public class EscapeFromChangeConfigEventArgs : EventArgs
	{
		public EscapeFromChangeConfigEventArgs()
		{
			
		}//end of constructor  

	}//end of class EscapeFromChangeConfigEventArgs
}
