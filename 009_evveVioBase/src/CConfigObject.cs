/*
 * Holds one configuration entry. Its value is always stored as text, and a type tag decides how
 * ObjectVrednost converts that text each time it is read. The constructor resets every field
 * except the type, so a new entry starts as String, the enum default. Nothing is cached:
 * ObjectVrednost parses Vrednost again on every read.
 */
using System;

namespace evveVio.Base
{
  /// <summary>
  /// Order matters for the default: String is the first member, so an unset Type reads as String.
  /// </summary>
  public enum ConfigObjectEnumeration
  {
    String,
    Int, 
    Float,
    Double,
  }

  public class CConfigObject : IConfigObject 
  {
    //private empty data
    private string                  m_ImeID;
    private string                  m_Vrednost;
    private ConfigObjectEnumeration m_Type;
    private int                     m_Dolzina;
    private string                  m_Opis;

    private object                  m_ObjectVrednost;

    private int m_Ogranicuvanje;

    /// <summary>
    /// Default Constructor Class CConfigObject
    /// </summary>
    public CConfigObject()
    {
      NovaKonfiguracija();
    }

    #region Private metods

    /// <summary>
    /// Data sanitation
    /// </summary>
    private void NovaKonfiguracija()
    {
      m_ImeID = "";
      m_Vrednost = "";
      m_Dolzina = 0;
      m_Opis = "";
      m_ObjectVrednost = null;
      m_Ogranicuvanje = 0;
    }
		#endregion

    #region GET-SET metodi

    public string ImeID
    {
      get { return m_ImeID; }
      set { m_ImeID = value; }
    }

    public int Dolzina
    {
      get { return m_Dolzina; }
      set { m_Dolzina = value; }
    }

    public string Opis
    {
      get { return m_Opis; }
      set { m_Opis = value; }
    }

    public string Vrednost
    {
      get { return m_Vrednost; }
      set { m_Vrednost = value; }
    }

    public ConfigObjectEnumeration Type 
    {
      get { return m_Type; }
      set { m_Type = value; }
    }
    public int Ogranicuvanje
    {
      get { return m_Ogranicuvanje; }
      set { m_Ogranicuvanje = value; }
    }
    /// <summary>
    /// Get (read only prop) ja vraka vrednosta vo nejziniot 
    /// (state объект) соодветeн data Тип
    /// </summary>
    public object ObjectVrednost
    {
      get
      {
        object returnValue = m_Vrednost;
        switch (m_Type)
        {
          case ConfigObjectEnumeration.String: returnValue = m_Vrednost; break;
          // int.Parse throws FormatException for text that is empty or not a whole number. So a
          // fresh entry switched to Int throws until Vrednost is set: "" fails while "42" gives
          // 42.
          case ConfigObjectEnumeration.Int: returnValue = int.Parse(m_Vrednost); break;
          // float.Parse and double.Parse use the current culture, so whether "1.5" or "1,5" parses
          // depends on the machine's regional settings.
          case ConfigObjectEnumeration.Float: returnValue = float.Parse(m_Vrednost); break;
          case ConfigObjectEnumeration.Double: returnValue = double.Parse(m_Vrednost); break;
        }
        return returnValue;
      }
    }
    
    #endregion
 
  }
}
