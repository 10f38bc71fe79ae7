/*
 * Contract for an object that saves one IKomintent and reports success as a bool.
 */
namespace Accounting
{
	public interface IDBKomintent
	{
		bool SaveKomintent(IKomintent Komintent);
	}
}
