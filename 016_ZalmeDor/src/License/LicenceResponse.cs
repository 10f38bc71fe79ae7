/*
 * Serializable, read-only pair of a CApplication and the key string issued for it;
 * SoftwareLicenseService.AddToLicenceTable checks the key with DSService.CheckKey before recording
 * the application as licensed.
 */
using System;

namespace ZalmeDor.License
{
	#region structure LicenceResponse
	/// <summary>
	/// Summary description for LicenceResponse.
	/// </summary>
	/// 
	[Serializable()]
	public class LicenceResponse
	{
		private CApplication m_CApplication;
		private string m_Key;

		public LicenceResponse(CApplication app, string key)
		{
			m_CApplication = app;
			m_Key = key;
		}

		#region Properties
		public CApplication App
		{
			get{return m_CApplication;}
		}

		public string Key
		{
			get{return m_Key;}
		}
		#endregion

		public override string ToString()
		{
			return "AppName: " + m_CApplication + "Key: \n" + m_Key;
		}
	}
	#endregion
}
