using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// The export-invoice wordings (rows of tblFakturaJazik) of another year's database.
	/// </summary>
	public class CCollFakturaJazik
	{
		DataTable m_rows = new DataTable();

		public DataTable Rows
		{
			get { return m_rows; }
		}

		public void Initialize(string connectionString)
		{
			m_rows = Izvoz.CDBFakturaJazik.ReadRows(connectionString, "tblFakturaJazik");
		}
	}
}

namespace Accounting.Izvoz
{
	/// <summary>
	/// Writes wordings into the work year's database; a language already there is kept as it is.
	/// </summary>
	public class CDBFakturaJazik : CSQLConnection
	{
		public void InsertFakturaJazik(CCollFakturaJazik collJazik)
		{
			InsertRows("tblFakturaJazik", collJazik.Rows);
		}

		internal static DataTable ReadRows(string connectionString, string table)
		{
			DataTable rows = new DataTable();
			using (SqlConnection conn = new SqlConnection(connectionString))
			{
				new SqlDataAdapter("SELECT * FROM " + table, conn).Fill(rows);
			}
			return rows;
		}

		/// <summary>
		/// One transaction: on an error nothing is written and the error goes to the caller.
		/// </summary>
		internal void InsertRows(string table, DataTable rows)
		{
			string names = "", values = "";
			foreach (DataColumn col in rows.Columns)
			{
				names += (names == "" ? "" : ", ") + col.ColumnName;
				values += (values == "" ? "@" : ", @") + col.ColumnName;
			}
			SqlTransaction trans = m_conn.BeginTransaction();
			try
			{
				foreach (DataRow row in rows.Rows)
				{
					SqlCommand cmd = new SqlCommand("if (SELECT count(FakturaJazikOznaka) FROM " + table + " WHERE FakturaJazikOznaka = @FakturaJazikOznaka) = 0 " +
						"INSERT INTO " + table + " (" + names + ") VALUES (" + values + ")", m_conn, trans);
					foreach (DataColumn col in rows.Columns)
					{
						cmd.Parameters.AddWithValue("@" + col.ColumnName, row[col]);
					}
					cmd.ExecuteNonQuery();
				}
				trans.Commit();
			}
			catch
			{
				trans.Rollback();
				throw;
			}
		}
	}
}
