/*
 * Contract for one currency record: its tblValuta fields plus New, Save, Edit and Cancel
 * operations.
 */
namespace Accounting
{
    /// <summary>
    /// интерфејс на валути
    /// </summary>
	public interface IValuti
	{
		string Valuta{get;set;}
		string ValutaIme{get;set;}
        string Drzava{get;set;}
        float Kurs{get;set;}
        string Aktivna{get;set;}
        bool New();
        bool Save();
        bool Edit();
        bool Cancel();
	}
}
