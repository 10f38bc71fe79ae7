/*
 * The contract that CKorisnik implements and CDBKorisnik.SaveKorisnik accepts: twelve string
 * fields plus New, Save, Edit and Cancel. SaveKorisnik reads only the properties, so any
 * implementation can be saved.
 */
namespace Accounting
{
	public interface IKorisnik
	{
		string KorisnikID
		{
			set;
			get;
		}

		string Ime
		{
			set;
			get;
		}

		string DanocenBroj
		{
			set;
			get;
		}

		string Adresa
		{
			set;
			get;
		}

		string Mesto
		{
			set;
			get;
		}

		string PostenskiBroj
		{
			set;
			get;
		}

		string Opstina
		{
			set;
			get;
		}

		string Telefon
		{
			set;
			get;
		}

		string Telefax
		{
			set;
			get;
		}

		string email
		{
			set;
			get;
		}
		string URL
		{
			set;
			get;
		}

        string OsnovenSud
        {
            set;
            get;
        }

        bool New();
		bool Save();
		bool Edit();
		bool Cancel();
	}
}
