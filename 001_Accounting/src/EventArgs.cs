/*
 * Declares the handler signature for the panel's CloseFrm event, which frmKorisnik handles by
 * closing itself.
 */
namespace Accounting
{
	public delegate void CloseFrmKorEventHandler(object sender, CloseFrmKorEventArgs arg);

}
