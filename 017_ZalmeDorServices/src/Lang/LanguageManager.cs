/*
 * Keeps the list of available languages and reads and writes per-language string files in one
 * folder per application. InitializeService must run first: it builds that folder path and loads
 * the list from Languages.xml, and every other method builds its file names from the same path.
 * AddLanguage rewrites the whole list file, AddString inserts or updates one string by ID, and
 * GetLangStrings reads one language's strings into a table keyed by ID.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Drawing;
using evveVio;
using evveVio.Base;
using ZalmeDor.Core;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using ZalmeDor.IServices;


namespace ZalmeDor.Services.Lang
{
	/// <summary>
	/// Summary description for LanguageManager.
	/// </summary>
	[Serializable] 
	public class LanguageManager:AbstractService,ILanguageManager
	{
		private ArrayList				m_Languages=new ArrayList();
		private string					LanguagePath	=string.Empty;

		public LanguageManager()
		{
		}
		public override void InitializeService()
		{
			base.InitializeService();
			// For example, an application run as Foo.exe from C:\App\ gets C:\App\Language\Foo\;
			// the trailing backslash lets callers append plain file names.
			LanguagePath=AppDomain.CurrentDomain.BaseDirectory+"Language\\"+Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName)+"\\";
			LoadLanguages();
			m_isInitialize=true;
		}
		public ArrayList		Languages
		{
			get{return m_Languages;}
		}
		public void AddLanguage(Language lang,Image langImg)
		{
			m_Languages.Add(lang);
			// The file is rebuilt from the whole in-memory list on each call, so it stays in step
			// with m_Languages.
			string fileName=LanguagePath+"Languages.xml";
			XmlTextWriter writer=new XmlTextWriter(fileName,System.Text.Encoding.UTF8);
			writer.Formatting=Formatting.Indented;
			writer.WriteStartDocument();
			writer.WriteStartElement("Languages");
			foreach(Language lng in m_Languages)
			{
				lng.ToXML(writer);
			}
			writer.WriteEndElement();					
			writer.Flush();
			writer.Close(); 
		}
		public void AddString(Language lang,string stringID,string stringValue)
		{
			string fileName=LanguagePath+lang.Name+".xml";
			if(!File.Exists(fileName))
			{
				// A missing file is first created with an empty strings root, written in the
				// language's code page, so the load below always finds a root to append to.
				XmlTextWriter writer=new XmlTextWriter(fileName,System.Text.Encoding.GetEncoding(lang.CodePage));
				writer.Formatting=Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("strings");			
				writer.WriteEndElement();					
				writer.Flush();
				writer.Close(); 
			}
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.Load(fileName);
			XmlElement element; 
			// The string elements are searched by their ID attribute, so an existing string is
			// updated in place rather than appended again.
			element=null;
			foreach(XmlElement strElem in doc.GetElementsByTagName("string"))
			{
				if(strElem.GetAttribute("ID")==stringID){element=strElem;break;}
			}
			if(element!=null)
			{
				element.InnerText=stringValue;
			}
			else
			{
				element=doc.CreateElement("string");
				element.SetAttribute("ID",stringID);
				element.InnerText=stringValue;
 
				// The new element is added only under a top-level strings element.
				foreach(XmlNode node in doc.ChildNodes)
				{	
					if(node.NodeType==XmlNodeType.Element && node.Name=="strings")
					{
						node.AppendChild(element);
					}				
				}

			}
			doc.Save(fileName);
			doc=null;
		}
		/// <summary>
		/// get image
		/// </summary>
		public string GetLangugeImage(Language lang)
		{
			// Extensions are tried in the order jpg, gif, png, bmp, and the first file that exists
			// wins.
			string fileName=LanguagePath+lang.Name+".jpg";
			if(File.Exists(fileName))
				return fileName;
			fileName=LanguagePath+lang.Name+".gif";
			if(File.Exists(fileName))
				return fileName;
			fileName=LanguagePath+lang.Name+".png";
			if(File.Exists(fileName))
				return fileName;
			fileName=LanguagePath+lang.Name+".bmp";
			if(File.Exists(fileName))
				return fileName;
			
			return string.Empty;
		}
		public Hashtable			GetLangStrings(Language lang)
		{
			Hashtable tbl=new Hashtable();
			string fileName=LanguagePath+lang.Name+".xml";
			if(!File.Exists(fileName))
				return tbl;
			XmlTextReader xreader=new XmlTextReader(fileName);  
			xreader.XmlResolver=null;
			string key=string.Empty;
			// The ID of the last string element seen is paired with the next text node; a repeated
			// ID makes Hashtable.Add throw.
			while (xreader.Read()) 
			{
				if(xreader.NodeType==XmlNodeType.Element)
				{
					if(xreader.Name=="string")
					{
						key=xreader["ID"];		
					}
				}
				else if(xreader.NodeType==XmlNodeType.Text)
				{
					string val=xreader.Value;
					tbl.Add(key,val);
					key=string.Empty;
				}				
			}
			xreader.Close();
			xreader=null;			
			return tbl;
		}
		public Language GetLanguage(string langName)
		{
			// Names are compared exactly; null comes back when none match.
			foreach(Language lng in m_Languages)
			{
				if(lng.Name==langName)
					return lng;
			}
			return null;
		}
		private void LoadLanguages()
		{
			string fileName=LanguagePath+"Languages.xml";
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;
			doc.Load(fileName);
			foreach(XmlNode node in doc.ChildNodes)
			{	
				if(node.NodeType==XmlNodeType.Element && node.Name=="Languages")
				{
					foreach(XmlNode childNode in node.ChildNodes)
					{
						// Each child of the root becomes one Language and is appended to the list.
						m_Languages.Add(Language.FromXMLElemant(childNode as XmlElement));
					}
				}
			}			
			doc=null;
		}		
	}
}
