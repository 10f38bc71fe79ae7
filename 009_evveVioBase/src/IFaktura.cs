/*
 * Contract for a document header: two DateTime dates, float amounts, string fields, and a
 * Priemnica referenced by both number and ID. System is imported for DateTime.
 */
using System;

namespace evveVio.Base
{
  public interface IFaktura
  {
    int       Paket
    {
      get;
      set;
    }
    float     Nalog
    {
      get;
      set;
    }
    string    Magacin
    {
      get;
      set;
    }
    int       NoInt
    {
      get;
      set;
    }
    string    Skonto
    {
      get;
      set;
    }
    string    Akonto
    {
      get;
      set;
    }
    DateTime  Datum
    {
      get;
      set;
    }
    DateTime  DatumNaDDO
    {
      get;
      set;
    }
    int       RokNaPlacanje
    {
      get;
      set;
    }
    float     Neto
    {
      get;
      set;
    }
    float     RabatProc
    {
      get;
      set;
    }
    float     RabatIznos
    {
      get;
      set;
    }
    float     Carina
    {
      get;
      set;
    }
    float     Transport
    {
      get;
      set;
    }
    float     DrugiTrosoci
    {
      get;
      set;
    }
    /// <summary>
    /// NetoBezDDV, DDV and IznosSoDDV have no setter, so an implementation must compute or hold
    /// them itself. All the other amounts in this contract are settable.
    /// </summary>
    float     NetoBezDDV
    {
      get;
    }
    float     DDV
    {
      get;
    }
    float     IznosSoDDV
    {
      get; 
    }
    string    Placanje
    {
      get;
      set;
    }
    string    Magacioner
    {
      get;
      set;
    }
    string    StokataJaPrimil
    {
      get;
      set;
    }
    string    StokataJaPredal
    {
      get;
      set;
    }
    string    Komentar
    {
      get;
      set;
    }
    string    Valuta
    {
      get;
      set;
    }
    float     SredenKurs
    {
      get;
      set;
    }
    string    PriemnicaBroj
    {
      get;
      set;
    }
    int       PriemnicaID
    {
      get;
      set;
    }
    /// <summary>
    /// A plain settable flag; the contract ties no other member to it.
    /// </summary>
    bool      Rasknizena
    {
      get;
      set;
    }
  }
}
