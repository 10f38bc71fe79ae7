using evveVio.Base;
using ZalmeDor.IServices;
using ZalmeDor.Services;

namespace oXRecepcija.Tests
{
	/// <summary>
	/// Starts the program's services once, as Program.Main does, against the work-year database of
	/// bin/Database.xml on the SQL Server stand-in; the database is created from Database.sql
	/// first when it is not there yet (creating an existing one fails and changes nothing).
	/// </summary>
	public static class ProgramFixture
	{
		private static bool m_started;

		public static void Start()
		{
			if (m_started)
				return;
			new CCreateORUpdateDatabase().CreateDataBase(new CGetAndSetXML().GetFromXML());
			OXServices.Initialize();
			((ILanguageService)oXServices.Services.GetService(typeof(ILanguageService))).Load("English");
			m_started = true;
		}
	}
}
