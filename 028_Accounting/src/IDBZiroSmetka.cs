/*
 * Contract for saving one account record through the database layer.
 */
namespace Accounting
{
	public interface IDBZiroSmetka
	{
		bool SaveZiroSmetka(IZiroSmetka ZiroSmetka);
	}
}
