/*
 * Extends CStavka with seven more stored values, kept as given with no calculation or link to the
 * inherited members. The two UCD amounts are decimal while the inherited Kolicina and prices are
 * float, so moving a value between them needs an explicit cast and may round. Defaults are zero
 * and empty strings.
 */
namespace evveVio.Base
{
  public class CVleznaFakturaStavka : CStavka
  {
    private float   m_GrupaCarina = 0;
    private float   m_GrupaDanok = 0;
    private string  m_CarinskaTarifa = string.Empty;
    private string  m_CarinskaTarifaIme = string.Empty;
    private string  m_UCDEdMerka = string.Empty;
    private decimal m_UCDKolicina = 0;
    private decimal m_UCDMasa = 0;

    public CVleznaFakturaStavka()
    {

    }
    #region GET-SET

    /// <summary>
    /// Separate from the inherited Carina; setting either one leaves the other unchanged, and the
    /// same holds for GrupaDanok and Danok.
    /// </summary>
    public float GrupaCarina
    {
      get { return m_GrupaCarina; }
      set { m_GrupaCarina = value; }
    }

    public float GrupaDanok
    {
      get { return m_GrupaDanok; }
      set { m_GrupaDanok = value; }
    }

    public string CarinskaTarifa
    {
      get { return m_CarinskaTarifa; }
      set { m_CarinskaTarifa = value; }
    }

    public string CarinskaTarifaIme
    {
      get { return m_CarinskaTarifaIme; }
      set { m_CarinskaTarifaIme = value; }
    }

    public string UCDEdMerka
    {
      get { return m_UCDEdMerka; }
      set { m_UCDEdMerka = value; }
    }

    public decimal UCDKolicina
    {
      get { return m_UCDKolicina; }
      set { m_UCDKolicina = value; }
    }

    public decimal UCDMasa
    {
      get { return m_UCDMasa; }
      set { m_UCDMasa = value; }
    }

    #endregion
  }
}
