/*
 * Carries the nine connection settings that CGetAndSetXML reads from and writes to Database.xml,
 * as plain strings with no validation. The field initializers set null, but the constructor then
 * runs NewXML, so every value of a new instance is an empty string. Setters still accept null.
 */
namespace evveVio.Base
{
  public class CXML
  {
    private string m_Server = null;
    private string m_Database = null;
    private string m_WorkYear = null;
    private string m_Password = null;
    private string m_UserID = null;
    private string m_Authentisation = null;
    private string m_DatabaseVersion = null;
    private string m_ApplicationVersion = null;
    private string m_DefaultJazik = null;

    public CXML()
    {
      NewXML();
    }

    #region GET-SET
    public string Server
    {
      get { return m_Server; }
      set { m_Server = value; }
    }

    public string Database
    {
      get { return m_Database; }
      set { m_Database = value; }
    }

    public string WorkYear
    {
      get { return m_WorkYear; }
      set { m_WorkYear = value; }
    }

    public string Password
    {
      get { return m_Password; }
      set { m_Password = value; }
    }

    public string UserID
    {
      get { return m_UserID; }
      set { m_UserID = value; }
    }

    public string Authentisation
    {
      get { return m_Authentisation; }
      set { m_Authentisation = value; }
    }
    /// <summary>
    /// DatabaseVersion and ApplicationVersion are plain strings; nothing here parses or compares
    /// them.
    /// </summary>
    public string DatabaseVersion
    {
      get 
      {
        return m_DatabaseVersion;
      }
      set
      { 
        m_DatabaseVersion = value;
      }
    }

    public string ApplicationVersion
    {
      get
      {
        return m_ApplicationVersion;
      }
      set 
      {
        m_ApplicationVersion = value;
      }
    }

    public string DefaultJazik
    {
      get { return m_DefaultJazik; }
      set { m_DefaultJazik = value; }
    }
    #endregion

    /// <summary>
    /// Runs from the constructor after the null initializers and is what gives a fresh instance
    /// empty strings instead of nulls. CGetAndSetXML.GetFromXML returns such an unfilled instance
    /// after a failed read.
    /// </summary>
    private void NewXML()
    {
        m_Server=string.Empty;
        m_Database=string.Empty;
        m_WorkYear=string.Empty;
        m_Password=string.Empty;
        m_UserID=string.Empty;
        m_Authentisation=string.Empty;
        m_DatabaseVersion=string.Empty;
        m_ApplicationVersion=string.Empty;
        m_DefaultJazik=string.Empty;
    }

  }
}
