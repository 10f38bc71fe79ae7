/*
 * Moves the database connection settings between a CXML object and Database.xml in the
 * application's start folder. GetFromXML parses the file and copies the text of known children of
 * a root Connection element into locals. Only then does it fill a new CXML, so a missing or
 * malformed file leaves all nine values empty. SetToXML overwrites the file with one Connection
 * element holding the nine values, under the same element names GetFromXML reads. Both methods
 * swallow every exception, so callers get no signal that reading or writing failed.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace evveVio.Base
{
  public class CGetAndSetXML
  {
    //Private variables
    private CXML m_XML = null;

    //Constructors
    public CGetAndSetXML()
    {
      m_XML = new CXML();
    }
    
    //Metods
    public CXML GetFromXML()
    {
      string tempServer = string.Empty;
      string tempDatabase = string.Empty;
      string tempWorkYear = string.Empty;
      string tempPassword = string.Empty;
      string tempUserId = string.Empty;
      string tempAuthentisation = string.Empty;
      string tempDatabaseVersion = string.Empty;
      string tempApplicationVersion = string.Empty;
      string tempDefaultJazik = string.Empty;
      CXML temp = new CXML();
      try
      {
          // zemi gi informaciite od XML-to database.xml
          string xmlPath = Application.StartupPath + "\\Database.xml";
          XmlDocument xmlDoc = new XmlDocument();
          // Clearing the resolver stops Load from fetching external resources, such as DTDs, that
          // the file may reference.
          xmlDoc.XmlResolver = null;
          xmlDoc.Load(xmlPath);
          // ChildNodes here are the top-level nodes, so only a root element named Connection is
          // read; a Connection nested deeper is ignored.
          foreach (XmlNode iNode in xmlDoc.ChildNodes)
          {
              if (iNode.Name == "Connection")
              {
                  foreach (XmlNode iiNode in iNode.ChildNodes)
                  {
                      // An element with no content has no first child and is skipped, leaving that
                      // value as an empty string.
                      if (iiNode.FirstChild != null)
                      {
                          // Unknown element names are ignored, and if a name appears twice the
                          // later value wins.
                          switch (iiNode.Name)
                          {
                              case "Server":
                                  tempServer = iiNode.FirstChild.InnerText.Trim();
                                  break;
                              case "Database":
                                  tempDatabase = iiNode.FirstChild.InnerText.Trim();
                                  break;
                              case "WorkYear":
                                  tempWorkYear = iiNode.FirstChild.InnerText.Trim();
                                  break;
                              case "Password":
                                  tempPassword = iiNode.FirstChild.InnerText.Trim();
                                  break;
                              case "UserID":
                                  tempUserId = iiNode.FirstChild.InnerText.Trim();
                                  break;
                              case "Authentisation":
                                  tempAuthentisation = iiNode.FirstChild.InnerText.Trim();
                                  break;
                              case "DatabaseVersion":
                                  tempDatabaseVersion = iiNode.FirstChild.InnerText.Trim();
                                  break;
                              case "ApplicationVersion":
                                  tempApplicationVersion = iiNode.FirstChild.InnerText.Trim();
                                  break;
                              case "DefaultJazik":
                                  tempDefaultJazik = iiNode.FirstChild.InnerText.Trim();
                                  break;
                          }
                      }
                  }
              }
          }

          temp.Server = tempServer.Trim();
          temp.Database = tempDatabase.Trim();
          temp.WorkYear = tempWorkYear.Trim();
          temp.Password = tempPassword.Trim();
          temp.UserID = tempUserId.Trim();
          temp.Authentisation = tempAuthentisation.Trim();
          temp.DatabaseVersion = tempDatabaseVersion.Trim();
          temp.ApplicationVersion = tempApplicationVersion.Trim();
          temp.DefaultJazik = tempDefaultJazik.Trim();
      }
      catch (Exception) { }

      // Returned even after an exception. All nine assignments come after the parsing, so the
      // result is either fully filled or holds only the empty strings set by the CXML constructor.
      return temp;

    }
    public void SetToXML(CXML xml)
    {
      try
      {
          string xmlPath = Application.StartupPath + "\\Database.xml";
          // Constructing the writer with a path creates the file or replaces an existing one, so
          // nothing from the previous file survives except what is written below.
          XmlTextWriter XTD = new XmlTextWriter(xmlPath, System.Text.Encoding.UTF8);
          XTD.Formatting = Formatting.Indented;
          XTD.WriteStartDocument();

          XTD.WriteStartElement("Connection", null);

          XTD.WriteElementString("Server", null, xml.Server);
          XTD.WriteElementString("Database", xml.Database);
          XTD.WriteElementString("WorkYear", xml.WorkYear);
          XTD.WriteElementString("UserID", xml.UserID);
          XTD.WriteElementString("Password", xml.Password);
          XTD.WriteElementString("Authentisation", xml.Authentisation);
          XTD.WriteElementString("DatabaseVersion", xml.DatabaseVersion);
          XTD.WriteElementString("ApplicationVersion", xml.ApplicationVersion);
          XTD.WriteElementString("DefaultJazik", xml.DefaultJazik);

          XTD.WriteEndElement();

          XTD.Flush();
          XTD.Close();
      }
      catch (Exception) 
      {
      }
    }

  }
}
