/*
 * Contract for one priced service entry: its codes, texts, price, tax flag, tariff and unit, plus
 * reset through New and storage through Save.
 */
using Accounting;

namespace evmeTor
{
	public interface IUslugiCenovnik
	{
        string Numeracija { get; set; }
        string UslugaSifra { get; set; }
        string UslugaIme { get; set; }
        string UslugaOpis { get; set; }
        float Cena { get; set; }
        string TaksaDaNe { get; set; }

        CTarifa Tarifa { get; set; }
		CEdmerka EdMerka { get; set; }

        bool New();
		bool Save();
	}
}
