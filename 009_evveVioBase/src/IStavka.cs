/*
 * Contract for one document line item, implemented by CStavka and, through it,
 * CVleznaFakturaStavka. Every member is read-write and none is computed from another, so the
 * contract sets no rule linking quantity, prices, discount and tax. Implementations and callers
 * must keep those consistent themselves.
 */
namespace evveVio.Base
{
  public interface IStavka
  {
    int     DokumentID
    {
      get;
      set;
    }
    int     RedenBroj
    {
      get;
      set;
    }
    int     Paket
    {
      get;
      set;
    }
    string  ProizvodSifra
    {
      get;
      set;
    } 
    string  ProizvodIme
    {
      get;
      set;
    }
    string  ProizvodBarkod
    {
      get;
      set;
    }
    string  Edmerka
    {
      get;
      set;
    }
    string  Description
    {
      get;
      set;
    }
    /// <summary>
    /// Every numeric member from Kolicina on is float; only DokumentID, RedenBroj and Paket are
    /// int.
    /// </summary>
    float  Kolicina
    {
      get;
      set;
    }
    float  NabavnaCena
    {
      get;
      set;
    }
    float  SrednaCena
    {
      get;
      set;
    }
    float  ProdazanCena
    {
      get;
      set;
    }
    float  ProdazanCena1
    {
      get;
      set;
    }
    float  ProdazanCena2
    {
      get;
      set;
    }
    float    RabatProcent
    {
      get;
      set;
    }
    float  RabatPoStavka
    {
      get;
      set;
    }
    float  NetoBezRabat
    {
      get;
      set;
    }
    string  Tarifa
    {
      get;
      set;
    }
    float    TarifaProcent
    {
      get;
      set;
    }
    string  Grupa
    {
      get;
      set;
    }
    float  Carina
    {
      get;
      set;
    }
    float  Danok
    {
      get;
      set;
    }
    float  DrugiTrosoci
    {
      get;
      set;
    }
    string  Magacin
    {
      get;
      set;
    }
  }
}
