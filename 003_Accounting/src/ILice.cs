/*
 * Contract for a person record: seven read-write fields plus New, Save, Edit and Cancel, each
 * returning bool.
 */
namespace Accounting
{
	/// <summary>
	/// Summary description for ILica.
	/// </summary>
	public interface ILice
	{
		string Lice {get; set;}
		string LiceIme {get; set;}
		int Operator {get; set;}
		int SifraFiskalen {get; set;}
		int OperatorskoMesto {get; set;}
		string Aktivno {get; set;}
		string Jazik {get; set;}
		bool New();
		bool Save();
		bool Edit();
		bool Cancel();

	}
}
