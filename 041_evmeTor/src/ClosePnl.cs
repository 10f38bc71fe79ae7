using System;

namespace evmeTor
{
#region delegates
	
	/// <summary>
	/// Handler used to ask that a panel be closed; the argument has no data.
	/// </summary>
	public delegate void ClosePnlEventHandler(object sender, ClosePnlEventArgs arg);
#endregion //delegtes


	#region Event Arguments Classes
	/// <summary>
    /// This argument will be sent when pnl has to be closed...
	/// </summary>
	public class ClosePnlEventArgs : System.EventArgs
	{
		/// <summary>
		/// Has no data; raising the event is the whole message.
		/// </summary>
		public ClosePnlEventArgs()
		{
		}
	
	}
	#endregion //Event Arguments Classes
}
