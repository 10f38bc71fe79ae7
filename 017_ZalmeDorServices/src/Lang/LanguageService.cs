using System;
using System.Collections;
using evveVio;
using evveVio.Base;
using ZalmeDor.Core;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using ZalmeDor.IServices;


namespace ZalmeDor.Services.Lang
{
	/// <summary>
	/// Summary description for LanguageService.
	/// </summary>
	[Serializable] 
	public class LanguageService:AbstractService,ILanguageService
	{
		private Language				m_Language;
		private Hashtable				m_LangStrigs=new Hashtable();

		public LanguageService()
		{
		}
		public override void InitializeService()
		{
			base.InitializeService();
			m_isInitialize=true;
		}		
		/// <summary>
		/// vchituvanje na izbraniot jazik
		/// </summary>
		public void Load(string langName)
		{
			ILanguageManager		lngMng=(ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
			m_Language				=lngMng.GetLanguage(langName);
			// The old table is cleared before it is replaced, so a caller that kept a reference
			// from Strings ends up with an empty table. A langName that is not in the list gives a
			// null language, and GetLangStrings then throws.
			m_LangStrigs.Clear();
			m_LangStrigs			=lngMng.GetLangStrings(m_Language);
		}
		/// <summary>
		/// get slected Language
		/// </summary>
		public Language		Language
		{
			get{return m_Language;}
		}
		/// <summary>
		/// get string value in selected lang.
		/// </summary>
		public string GetString(string stringID)
		{
			// A missing ID falls back to the ID itself, so an untranslated text shows its key
			// rather than null.
			string sValue		=m_LangStrigs[stringID]as string;
			if(sValue==null)
				sValue			=stringID;
			return sValue;
		}
		/// <summary>
		/// get the path to the image for the selected language
		/// </summary>
		public string GetLanguageImagePath()
		{
			ILanguageManager		lngMng=(ILanguageManager)oXServices.Services.GetService(typeof(ILanguageManager));
			return lngMng.GetLangugeImage(m_Language);						
		}
		public Hashtable Strings
		{
			get{return m_LangStrigs;}
		}
	}
}
