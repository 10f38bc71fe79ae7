/*
 * Contract for one product: code, barcode, name, unit, tariff, tax, price and flags, with New,
 * Save, Edit and Cancel calls.
 */
namespace Accounting
{
    public interface IProizvod
    {
        string ProizvodSifra { get; set; }
        string ProizvodBarkod { get; set; }
        string ProizvodIme { get; set; }
        Accounting.CEdmerka Edmerka { get; set; }
        Accounting.CTarifa Tarifa { get; set; }
        bool PlatenDanok { get; set; }
        float ProdaznaCena { get; set; }
        bool AvtomatskaKolicina { get; set; }
        bool DomasenProizvod { get; set; }

        bool New();
        bool Save();
        bool Edit();
        bool Cancel();
    }
}
