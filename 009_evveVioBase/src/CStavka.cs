/*
 * Plain data holder for one document line item, implementing IStavka with a field behind each
 * property. Nothing is derived: discount, net amount, tax and cost values are stored exactly as
 * set, so keeping them consistent with quantity and prices is up to the caller. The fields are
 * protected, so subclasses such as CVleznaFakturaStavka can use them without the properties.
 * Numbers start at zero and strings at empty, so an unset line never returns null, though every
 * setter accepts null.
 */
namespace evveVio.Base
{
  public class CStavka : IStavka
  {
    /// <summary>
    /// Backs DokumentID. Field and property names differ here, as do m_Descripion for Description
    /// and the m_ProdaznaCena fields for the ProdazanCena properties.
    /// </summary>
    protected int      m_DokumnetID = 0;
    protected int      m_RedenBroj = 0;
    protected int      m_Paket = 0;
    protected string   m_ProizvodSifra = string.Empty;
    protected string   m_ProizvodIme = string.Empty;
    protected string   m_ProizvodBarkod = string.Empty;
    protected string   m_Edmerka = string.Empty;
    protected string   m_Descripion = string.Empty;
    /// <summary>
    /// Quantities and prices are single-precision float, holding about seven significant digits, so
    /// large amounts or long sums can round.
    /// </summary>
    protected float    m_Kolicina = 0;
    protected float    m_NabavnaCena = 0;
    protected float    m_SrednaCena = 0;
    protected float    m_ProdaznaCena = 0;
    protected float    m_ProdaznaCena1 = 0;
    protected float    m_ProdaznaCena2 = 0;
    protected float    m_RabatProcent = 0;
    protected float    m_RabatPoStavka = 0;
    protected float    m_NetoBezRabat = 0;
    protected string   m_Tarifa = string.Empty;
    protected float    m_TarifaProcent = 0;
    protected string   m_Grupa = string.Empty;
    protected float    m_Carina = 0;
    protected float    m_Danok = 0;
    protected float    m_DrugiTrosoci = 0;
    protected string   m_Magacin = string.Empty;

    /// <summary>
    /// The field initializers already set every default, so the constructor has nothing else to do.
    /// </summary>
    public CStavka()
    {

    }

    #region GET-SET

    public int DokumentID
    {
      get { return m_DokumnetID; }
      set { m_DokumnetID = value; }
    }

    public int RedenBroj
    {
      get { return m_RedenBroj; }
      set { m_RedenBroj = value; }
    }

    public int Paket
    {
      get { return m_Paket; }
      set { m_Paket = value; }
    }

    public string ProizvodSifra
    {
      get { return m_ProizvodSifra; }
      set { m_ProizvodSifra = value; }
    }

    public string ProizvodIme
    {
      get { return m_ProizvodIme; }
      set { m_ProizvodIme = value; }
    }   

    public string ProizvodBarkod
    {
      get { return m_ProizvodBarkod; }
      set { m_ProizvodBarkod = value; }
    }

    public string Edmerka
    {
      get { return m_Edmerka; }
      set { m_Edmerka = value; }
    }

    public string Description
    {
      get { return m_Descripion; }
      set { m_Descripion = value; }
    }

    public float Kolicina
    {
      get { return m_Kolicina; }
      set { m_Kolicina = value; }
    }

    public float NabavnaCena
    {
      get { return m_NabavnaCena; }
      set { m_NabavnaCena = value; }
    }

    public float SrednaCena
    {
      get { return m_SrednaCena; }
      set { m_SrednaCena = value; }
    }

    public float ProdazanCena
    {
      get { return m_ProdaznaCena; }
      set { m_ProdaznaCena = value; }
    }

    public float ProdazanCena1
    {
      get { return m_ProdaznaCena1; }
      set { m_ProdaznaCena1 = value; }
    }

    public float ProdazanCena2
    {
      get { return m_ProdaznaCena2; }
      set { m_ProdaznaCena2 = value; }
    }

    /// <summary>
    /// RabatProcent and RabatPoStavka are independent fields; setting the percentage does not
    /// update the per-line amount.
    /// </summary>
    public float RabatProcent
    {
      get { return m_RabatProcent; }
      set { m_RabatProcent = value; }
    }

    public float RabatPoStavka
    {
      get { return m_RabatPoStavka; }
      set { m_RabatPoStavka = value; }
    }

    /// <summary>
    /// Stored as given, not computed from Kolicina and a price.
    /// </summary>
    public float NetoBezRabat
    {
      get { return m_NetoBezRabat; }
      set { m_NetoBezRabat = value; }
    }

    public string Tarifa
    {
      get { return m_Tarifa; }
      set { m_Tarifa = value; }
    }

    public float TarifaProcent
    {
      get { return m_TarifaProcent; }
      set { m_TarifaProcent = value; }
    }

    public string Grupa
    {
      get { return m_Grupa; }
      set { m_Grupa = value; }
    }

    public float Carina
    {
      get { return m_Carina; }
      set { m_Carina = value; }
    }

    public float Danok
    {
      get { return m_Danok; }
      set { m_Danok = value; }
    }

    public float DrugiTrosoci
    {
      get { return m_DrugiTrosoci; }
      set { m_DrugiTrosoci = value; }
    }

    public string Magacin
    {
      get { return m_Magacin; }
      set { m_Magacin = value; }
    }

    #endregion
  }
}
