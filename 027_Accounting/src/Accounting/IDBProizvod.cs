/*
 * Contract for saving one product and back-filling unset domestic flags.
 */
namespace Accounting
{
    public interface IDBProizvod
    {
        bool SaveProizvod(Accounting.IProizvod Proizvod);
        void SetDomasenProizvodN();
    }
}
