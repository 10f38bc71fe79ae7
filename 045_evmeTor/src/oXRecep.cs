/*
 * Declares the delegate types for invoice and guest panel events, each taking the sender and its
 * own EventArgs subclass.
 */
namespace evmeTor
{
	public delegate void EscapeFromAllFakturiEventHandler(object sender, EscapeFromAllFakturiEventArgs arg);
	public delegate void SendGostinFakturaEventHandler(object sender, SendGostinFakturaEventArgs arg);
	public delegate void SelectFromAllFakturiEventHandler(object sender, SelectFromAllFakturiEventArgs arg);
	public delegate void ClosePanelGostinFakturaEventHandler(object sender, ClosePanelGostinFakturaEventArgs arg);
	public delegate void EscapeFromPrijavaFakturaEventHandler(object sender, EscapeFromPrijavaFakturaEventArgs arg);
}
