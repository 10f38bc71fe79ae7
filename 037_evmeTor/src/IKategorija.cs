/*
 * Declares what a room category offers, what saves one to the database, and the handlers of the
 * events that the category list and panel raise: selecting, moving, escaping and creating a
 * category.
 */
namespace evmeTor
{
	/// <summary>
	/// One room category: a code and its description.
	/// </summary>
	public interface IKategorija
	{
		string Kategorija { get; set; }
		string KategorijaOpis { get; set; }

		bool New();
		bool Save();
	}

	public interface IDBKategorija
	{
		bool SaveKategorija(IKategorija Kategorija);
	}

	public delegate void SelectFromAllKategoriiEventHandler(object sender, SelectFromAllKategoriiEventArgs arg);
	public delegate void MoveInAllKategoriiEventHandler(object sender, MoveInAllKategoriiEventArgs arg);
	public delegate void EscapeFromKategoriiEventHandler(object sender, EscapeFromKategoriiEventArgs arg);
	public delegate void NewKategoryEventHandler(object sender, NewKategoryEventArgs arg);
	/// <summary>
	/// Unlike the others, this one carries plain EventArgs.
	/// </summary>
	public delegate void EscapeFromSobaKategorijaEventHandler(object sender, System.EventArgs arg);
}
