using System.Data;

namespace evveVio.ObjectDomasnaJazik
{
	/// <summary>
	/// The home-invoice wordings (rows of tblDomasnaFakturaJazik) of another year's database.
	/// </summary>
	public class CCollDFakturaJazik
	{
		DataTable m_rows = new DataTable();

		public DataTable Rows
		{
			get { return m_rows; }
		}

		public void Initialize(string connectionString)
		{
			m_rows = Accounting.Izvoz.CDBFakturaJazik.ReadRows(connectionString, "tblDomasnaFakturaJazik");
		}
	}

	/// <summary>
	/// Writes home-invoice wordings into the work year's database; a language already there is kept.
	/// </summary>
	public class CDBDFakturaJazik : Accounting.Izvoz.CDBFakturaJazik
	{
		public void InsertFakturaJazik(CCollDFakturaJazik collJazik)
		{
			InsertRows("tblDomasnaFakturaJazik", collJazik.Rows);
		}
	}
}
