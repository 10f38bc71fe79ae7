/*
 * Account record contract: the fields read and written by the loaders and by the save.
 */
namespace Accounting
{
	public interface IZiroSmetka
	{
		string ZiroSmetkaID {set;get;}
		string ZiroSmetka {set;get;}
		string DeponentnaBanka {set;get;}
		string Aktivna {set;get;}
		string IBAN {set;get;}
		string SWIFT {set;get;}
		bool TipSmetka {set;get;}
		bool New();
		bool Save();
	}
}
