using System;

namespace evmeTor
{
	/// <summary>
	/// Handler told which print choice the user made in frmPecatenjeIzbor.
	/// </summary>
	public delegate void SendPecatenjeIzborEventHandler(object sender, SendPecatenjeIzborEventArgs arg);

	/// <summary>
	/// Carries the print choice: 1 the hotel bill, 2 the invoice, 3 both.
	/// </summary>
	public class SendPecatenjeIzborEventArgs : EventArgs
	{
		private int indexIzbor;

		public SendPecatenjeIzborEventArgs(int izbor)
		{
			indexIzbor = izbor;
		}

		public int IndexIzbor
		{
			get { return indexIzbor; }
		}
	}
}
