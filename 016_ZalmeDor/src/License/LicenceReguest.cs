/*
 * Serializable pair of a ComputerID and a CApplication. Its ToString text, the computer ID and the
 * AppID on separate lines, is what SoftwareLicenseService hashes to bind a licence to a machine.
 */
using System;

namespace ZalmeDor.License
{
	#region structure LicenceReguest

	/// <summary>
	/// Summary description for LicenceReguest.
	/// </summary>

	[Serializable()]
	public class LicenceReguest
	{
		private ComputerID m_ComputerID;
		private CApplication m_CApplication;
		private string m_Generalii = string.Empty;

		public LicenceReguest()
		{
		}

		public LicenceReguest(ComputerID computerID, CApplication app)
		{
			m_ComputerID = computerID;
			m_CApplication = app;
		}

		/// <summary>
		/// Generalii is not part of this text, so it has no effect on the licence hash.
		/// </summary>
		public override string ToString()
		{
			return m_ComputerID.ToString() + "\n" + m_CApplication.AppID;
		}
		#region Properties

		public ComputerID Computer
		{
			get{return m_ComputerID;}
		}

		public CApplication App
		{
			get{return m_CApplication;}
			set{m_CApplication = value;}
		}

		public string Generalii
		{
			get{return m_Generalii;}
			set{m_Generalii = value;}
		}
		#endregion
	}

	#endregion

}
