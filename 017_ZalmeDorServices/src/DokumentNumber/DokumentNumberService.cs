using System;
using evveVio.Base;
using System.Data.SqlClient;
using System.Data;

using ZalmeDor.Core;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using ZalmeDor.IServices;

namespace ZalmeDor.Services.DokumentNumber
{
	/// <summary>
	/// Summary description for DokumentNumberService.
	/// obezbedjuvanje na sledeen broj za dokument
	/// ---------------------------------------------------------------------
	/// </summary>
	internal class DokumentNumberService : AbstractService ,IDokumentNumber
	{
		public DokumentNumberService()
		{
		}

		public override void InitializeService()
		{
			base.InitializeService();
			m_isInitialize=true;
		}		

		/// <summary>
		/// metoda za generiranje ID broj za arhiva
		/// </summary>
		public int GetDokumentID()
		{
			ISqlConnectionService	sqlConSrv;
			
			sqlConSrv=(ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService));
			if(sqlConSrv==null)
				throw new Exception("ISqlConnectionService could not be found!");
			
			int iBroj= 0;
            int iCoutsNum = 0;
			//START TRANSACTION 
			//---------------------------------------------------------------------------------
            string sqlquery = "SELECT ArhivskiBroj FROM tblArhiva WITH ( UPDLOCK, SERIALIZABLE ) ";
			SqlCommand  SelectCommand = new SqlCommand(sqlquery,sqlConSrv.SQLConnection);
			
			string sqlqueryUpdate = "UPDATE tblArhiva SET ArhivskiBroj=@ArhivskiBroj WHERE ArhivskiBroj=@OldArhivskiBroj ";
			SqlCommand  UpdateCommand = new SqlCommand(sqlqueryUpdate,sqlConSrv.SQLConnection);

			// begin new transaction
			SqlTransaction oTrans;
			// The connection must already be open, and it must not have another transaction
			// pending, or BeginTransaction throws.
			oTrans = sqlConSrv.SQLConnection.BeginTransaction(IsolationLevel.Serializable);
			try
			{
                SelectCommand.Transaction = oTrans;
                // Reads the single current archive number; with the UPDLOCK and SERIALIZABLE hints inside this
                // serializable transaction, a concurrent caller waits here instead of reading the
                // same value, so two callers never get the same number. ExecuteScalar returns null
                // on an empty table, and the int cast then throws before any update.
                iCoutsNum = (int)SelectCommand.ExecuteScalar();
                iBroj = iCoutsNum + 1;
				
				UpdateCommand.Transaction = oTrans;
				// The WHERE on the old value makes the update touch only the row that was read;
				// the new number is always old + 1, e.g. 41 becomes 42.
				UpdateCommand.Parameters.Add("@OldArhivskiBroj",SqlDbType.Int).Value = iCoutsNum;
				UpdateCommand.Parameters.Add("@ArhivskiBroj",SqlDbType.Int).Value = iBroj;
				UpdateCommand.ExecuteNonQuery();
				oTrans.Commit();
			}
			catch(Exception ex)
			{
				// Any failure in the read, the update or the commit rolls back, so the stored
				// number is unchanged and the exception still reaches the caller.
				oTrans.Rollback();
				throw ex;
			}
			finally
			{
				if(oTrans != null)
					oTrans.Dispose();
				oTrans = null;
			}
            //END TRANSACTION 
            //-------------------------------------------------------------------
			return iBroj;
		}

		/// <summary>
		/// metoda za generiranje ID broj magacinski dokument
		/// </summary>
		public string GetDokumentBroj(string numeracija)
		{
			ISqlConnectionService	sqlConSrv;
			
			sqlConSrv=(ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService));
			if(sqlConSrv==null)
				throw new Exception("ISqlConnectionService could not be found!");

			string	sBroj= string.Empty;
			string _numeracija = numeracija;
			int		brojac= 0;
			//START TRANSACTION 
			//---------------------------------------------------------------------------------
			string sqlquery = "SELECT RedenBroj  FROM tblTipNaDokument  WITH ( UPDLOCK, SERIALIZABLE ) WHERE Numeracija= @Numeracija ";
			SqlCommand  SelectCommand = new SqlCommand(sqlquery,sqlConSrv.SQLConnection);				
			SelectCommand.Parameters.Add("@Numeracija",SqlDbType.NVarChar).Value = _numeracija;
			
			string sqlqueryUpdate = "UPDATE tblTipNaDokument SET RedenBroj=@RedenBroj WHERE Numeracija=@Numeracija ";
			SqlCommand  UpdateCommand = new SqlCommand(sqlqueryUpdate,sqlConSrv.SQLConnection);				
			UpdateCommand.Parameters.Add("@Numeracija",SqlDbType.NVarChar).Value = _numeracija;

			// begin new transaction
			SqlTransaction oTrans;
			oTrans = sqlConSrv.SQLConnection.BeginTransaction(IsolationLevel.Serializable);
			try
			{
				SelectCommand.Transaction = oTrans;
				// An unknown numeracija gives null here and the cast throws, so no number is
				// handed out and nothing is updated. A RedenBroj of 7 is returned as "8".
				brojac = (int)SelectCommand.ExecuteScalar();
				brojac ++;
				
                UpdateCommand.Transaction = oTrans;
				// The parameter is added inside the try because its value is known only after the
				// read; the select and the update share the same transaction so the read value
				// cannot change before the write.
				UpdateCommand.Parameters.Add("@RedenBroj",SqlDbType.Int).Value= brojac;
				UpdateCommand.ExecuteNonQuery();
				oTrans.Commit();
			}
			catch(Exception ex)
			{
                if (oTrans != null)
                    oTrans.Rollback();
				throw ex;
			}
			finally
			{
				if(oTrans != null)
					oTrans.Dispose();
				oTrans = null;
			}
			//END TRANSACTION 
			//-------------------------------------------------------------------
            sBroj =brojac.ToString();					
			return sBroj;
		}
		/// <summary>
		/// metoda za dobivanje na vid na carinski deklaracija po odredeni numeracija
		/// </summary>
		public string GetVidNaCrinskaDeklaracija(string numeracija)
		{
			string sVid=string.Empty;
			ISqlConnectionService	sqlConSrv;
			
			sqlConSrv=(ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService));
			if(sqlConSrv==null)
				throw new Exception("ISqlConnectionService could not be found!");

			string _numeracija = numeracija;
						
			// This is a plain read with no explicit transaction; if there is no matching row,
			// ExecuteScalar returns null and the result stays an empty string.
			string sqlquery = "SELECT VidNaCarinskaDeklracija  FROM tblTipNaDokument  WITH ( SERIALIZABLE ) WHERE Numeracija= @Numeracija ";
			SqlCommand  SelectCommand = new SqlCommand(sqlquery,sqlConSrv.SQLConnection);				
			SelectCommand.Parameters.Add("@Numeracija",SqlDbType.NVarChar).Value = _numeracija;
			
			try
			{	
				object oCarinskaDeklaracija=SelectCommand.ExecuteScalar();
			
				if(oCarinskaDeklaracija!=null)
					sVid = oCarinskaDeklaracija.ToString();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				sqlConSrv=null;
				SelectCommand.Dispose();
				SelectCommand=null;
			}

			return sVid;
		}
	}
}
