using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;
using Accounting;

namespace evveVio.Common
{
	/// <summary>
	/// Reads the last running number of a document type (tblTipNaDokument by Numeracija, e.g. "150"
	/// reservations, "153" check-ins, "009" invoices); it comes back in Opis, Najde set when found.
	/// </summary>
	public class CVratiRedenBroj : CSQLConnection
	{
		public CSuccesfullNajde FindLastNumber(string numeracija)
		{
			CSuccesfullNajde retVal = new CSuccesfullNajde();
			try
			{
				SqlCommand scmd = new SqlCommand("SELECT RedenBroj FROM tblTipNaDokument WHERE Numeracija = @Numeracija", m_conn);
				scmd.Parameters.Add("@Numeracija", SqlDbType.NVarChar).Value = numeracija;
				object broj = scmd.ExecuteScalar();
				if (broj != null && broj != DBNull.Value)
				{
					retVal.Opis = broj.ToString().Trim();
					retVal.Najde = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
				retVal.Successful = false;
			}
			return retVal;
		}
	}

	/// <summary>
	/// Reads the last document ID handed out (tblArhiva); 0 when there is none.
	/// </summary>
	public class CVratiArhivskiBroj : CSQLConnection
	{
		public int FindLastDokumentID()
		{
			int retVal = 0;
			try
			{
				SqlCommand scmd = new SqlCommand("SELECT ArhivskiBroj FROM tblArhiva", m_conn);
				object broj = scmd.ExecuteScalar();
				if (broj != null && broj != DBNull.Value)
					retVal = Convert.ToInt32(broj);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			return retVal;
		}
	}

	/// <summary>
	/// Registers a document once saved: its running number as the last of its type, its ID as the
	/// last document ID.
	/// </summary>
	public class CDodeliBroj : CSQLConnection
	{
		public void DodeliBroj(string numeracija, int redenBroj, int dokumentID)
		{
			try
			{
				SqlCommand scmd = new SqlCommand("UPDATE tblTipNaDokument SET RedenBroj = @RedenBroj WHERE Numeracija = @Numeracija", m_conn);
				scmd.Parameters.Add("@RedenBroj", SqlDbType.Int).Value = redenBroj;
				scmd.Parameters.Add("@Numeracija", SqlDbType.NVarChar).Value = numeracija;
				scmd.ExecuteNonQuery();
				scmd = new SqlCommand("UPDATE tblArhiva SET ArhivskiBroj = @ArhivskiBroj", m_conn);
				scmd.Parameters.Add("@ArhivskiBroj", SqlDbType.Int).Value = dokumentID;
				scmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}
	}
}
