/*
 * Get-only description of a language that can be written to and read back from XML. ToXML writes a
 * Language element with Name, EncodingName, CodePage and DisplayName children. FromXMLElemant
 * reads such an element in any child order and builds a new instance, so the two round-trip: a
 * code page of 65001 is written as the text 65001 and parsed back to the same int.
 */
using System.Xml;
using System.Xml.Xsl;

namespace evveVio.Base
{
  public class Language : ILanguage 
  {
    private int m_CodePage = 0;
    private string m_Name = "";
    private string m_EncodingName = "";
    private string m_DispalyName = "";

    /// <summary>
    /// Values are stored as given with no check; null or empty strings are accepted.
    /// </summary>
    public Language( string name, string encodingName, int codePage, string displayName)
    {
      m_Name = name;
      m_EncodingName = encodingName;
      m_CodePage = codePage;
      m_DispalyName = displayName;
    }

    #region GET-ове и метод
    /// <summary>
    /// Секоја класа што примплементира ILanguage, 
    /// мора да ги има следните GET-ови:
    /// 1. Name
    /// 2. EncodingName
    /// 3. CodePage
    /// 4. DisplayName
    /// </summary>

    public string Name { get { return m_Name; } }

    public string EncodingName { get { return m_EncodingName; } }

    public int CodePage { get { return m_CodePage; } }

    public string DisplayName { get { return m_DispalyName; } }

    /// <summary>
    /// Anything that formats the object through ToString shows its Name.
    /// </summary>
    public override string ToString()
    {
      return Name;
    }


    public void ToXML(XmlWriter xmlWriter)
    {
      xmlWriter.WriteStartElement("Language");
      xmlWriter.WriteStartElement("Name");
      xmlWriter.WriteString(Name);
      xmlWriter.WriteEndElement();

      xmlWriter.WriteStartElement("EncodingName");
      xmlWriter.WriteString(EncodingName);
      xmlWriter.WriteEndElement();

      xmlWriter.WriteStartElement("CodePage");
      xmlWriter.WriteString(CodePage.ToString());
      xmlWriter.WriteEndElement();

      xmlWriter.WriteStartElement("DisplayName");
      xmlWriter.WriteString(DisplayName);
      xmlWriter.WriteEndElement();
      xmlWriter.WriteEndElement();
    }

    public static Language FromXMLElemant(XmlElement xmlElemnat)
    {
      Language returnValue = null;

      // Returns null for a null element or one not named Language.
      if (xmlElemnat != null)
      {
        if (xmlElemnat.Name == "Language")
        {
          string nameValue = "";
          string encodingNameValue = "";
          string codePageValue = "";
          string displayValue = "";

          // The loop variable is typed XmlElement, so a non-element child such as a comment makes
          // the foreach cast throw InvalidCastException. A repeated child name keeps the last
          // value.
          foreach(XmlElement iXelement in xmlElemnat.ChildNodes)
          {
            if (iXelement != null)
            {
              switch (iXelement.Name)
              {
                case "Name": nameValue = iXelement.InnerText; break;
                case "EncodingName": encodingNameValue = iXelement.InnerText; break;
                case "CodePage": codePageValue = iXelement.InnerText; break;
                case "DisplayName": displayValue = iXelement.InnerText; break;
              }
            }
          }
          // A missing or empty CodePage child leaves codePageValue empty, and int.Parse throws
          // FormatException. The other missing children only leave empty strings.
          returnValue = new Language(nameValue, encodingNameValue, int.Parse(codePageValue), displayValue);
          
        }
      }

      return returnValue;
    }

    #endregion


  }
}
