using System;

namespace evveVio
{
	/// <summary>
	/// Summary description for EscapeFromReLoadEventArgs.
	/// </summary>

	public delegate void EscapeFromReLoadEventHandler(object source, EscapeFromReLoadEventArgs arg);

	/// <summary>
	/// Carries no data; only the fact that the event was raised matters.
	/// </summary>
	public class EscapeFromReLoadEventArgs : EventArgs
	{
		public EscapeFromReLoadEventArgs()
		{
			
		}//end of constructor  

	}//end of class EscapeFromReLoadEventArgs
}
