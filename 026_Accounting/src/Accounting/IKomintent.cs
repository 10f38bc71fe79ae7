/*
 * Properties and actions of one party record. CKomintent implements it, and ctrlAllKOmintenti
 * reads Firma, Ime and Mesto through it when filling its list.
 */
namespace Accounting
{
	public interface IKomintent
	{
		string Oznaka {get; set;}
		string Firma {get; set;}
		string Ime {get; set;}
		string Adresa {get; set;}
		string Mesto {get; set;}
		string PostenskiBroj {get; set;}
		string Drzava {get; set;}
		string ZiroSmetka {get; set;}
		string DeponentnaBanka {get; set;}
		string Telefon {get; set;}
		string Telefax {get; set;}
		string Kontakt {get; set;}
		bool OdZemjata {get; set;}
		string Distributer {get; set;}

		bool New();
		bool Save();
		bool Edit();
		bool Cancel();
	}
}
