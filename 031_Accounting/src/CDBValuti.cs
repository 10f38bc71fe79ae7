/*
 * Writes currency data through the inherited connection m_conn, with each public operation running
 * in its own transaction on that connection. SaveValuti updates the row for an existing code or
 * inserts a new one. When the saved currency is marked "D", it first sets every row to "N" inside
 * the same transaction, so only that currency carries "D" afterwards. InsertValuta copies a whole
 * collection into tblValuta and skips codes already there. SaveKoregiranKurs rebases all rates on
 * one currency, in tblValuta and in the outgoing invoices. Failures roll back where possible and
 * are reported in a message box.
 */
using System;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
    /// <summary>
    /// Интерфејс за класа CDBValuti
    /// </summary>
	public interface IDBValuti
	{
        /// <summary>
        /// Зачувај податоци за валута
        /// </summary>
        /// <param name="Valuta"></param>
        /// <returns></returns>
		bool SaveValuti(IValuti Valuta);
	}
    /// <summary>
    /// класа за обработка на податоци во таблицата tblValuta
    /// </summary>
	public class CDBValuti :CSQLConnection, IDBValuti,IDisposable 
	{
        /// <summary>
        /// Конструктор на класата
        /// </summary>
		public CDBValuti()
		{
		}

		#region IDBValuti Members

		/// <summary>
		/// Returns false only when an exception reaches the outer catch. A failed commit is handled
		/// by the inner catch and still returns true.
		/// </summary>
		public bool SaveValuti(IValuti Valuta)
		{
			bool bSt = true;
            bool bACTIVE = false;
            SqlTransaction trans = null;

            #region SQL Connection
            try
            {
                SqlCommand slqCmd = new SqlCommand();
                slqCmd.Connection = m_conn;
                slqCmd.CommandText = "SELECT * FROM tblValuta WHERE Valuta = @Valuta ";
                // This parameter stays on the command and is reused by the later UPDATE or INSERT,
                // which is why each branch adds only the other four. A null code is sent as an
                // empty string, never as NULL.
                slqCmd.Parameters.Add("@Valuta", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.Valuta ?? string.Empty;
                trans = m_conn.BeginTransaction();
                // The transaction must be attached before ExecuteReader. SqlClient rejects a
                // command on a connection with a pending transaction unless the command carries
                // that transaction.
                slqCmd.Transaction = trans;

                SqlDataReader reader = slqCmd.ExecuteReader();

                if (reader.HasRows)
                {
                    // The reader must be closed before SetAktivnaN or the UPDATE runs on the same
                    // connection. A connection without multiple active result sets serves one open
                    // reader at a time.
                    reader.Close();
                    if (Valuta.Aktivna == "D")
                    {
                        bACTIVE = true;
                        // Every row is cleared to "N" first, and then this row's UPDATE writes
                        // "D". For example, with EUR=D and USD=N, saving USD as "D" leaves USD=D
                        // and EUR=N. Both changes share one transaction, so a failure undoes the
                        // clearing too.
                        SetAktivnaN(trans);
                    }
                    //ако постои валута само се менуваат податоците
                    slqCmd.CommandText = "UPDATE tblValuta SET Ime = @Ime ,  Drzava = @Drzava , Kurs = @Kurs, Aktivna = @Aktivna WHERE Valuta = @Valuta ";
                    slqCmd.Parameters.Add("@Ime", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.ValutaIme ?? string.Empty;
                    slqCmd.Parameters.Add("@Drzava", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.Drzava ?? string.Empty;
                    slqCmd.Parameters.Add("@Aktivna", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.Aktivna ?? string.Empty;
                    // SqlDbType.Float is a 64-bit column type. The float Kurs is widened to it.
                    slqCmd.Parameters.Add("@Kurs",System.Data.SqlDbType.Float).Value = Valuta.Kurs;

                    slqCmd.ExecuteNonQuery();
                }
                else
                {
                    reader.Close();
                    if (Valuta.Aktivna == "D")
                    {
                        bACTIVE = true;
                        // On insert the clearing happens before the new row exists, so the new row
                        // keeps the "D" it is inserted with.
                        SetAktivnaN(trans);
                    }
                    //се додава нова валута
                    slqCmd.CommandText = "INSERT INTO tblValuta (Valuta,Ime, Drzava, Kurs, Aktivna) VALUES (  @Valuta, @Ime, @Drzava, @Kurs, @Aktivna) ";
                    slqCmd.Parameters.Add("@Ime", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.ValutaIme ?? string.Empty;
                    slqCmd.Parameters.Add("@Drzava", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.Drzava ?? string.Empty;
                    slqCmd.Parameters.Add("@Aktivna", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.Aktivna ?? string.Empty;
                    slqCmd.Parameters.Add("@Kurs", System.Data.SqlDbType.Float).Value = Valuta.Kurs;
                
                    slqCmd.ExecuteNonQuery();
                }
                if (bACTIVE)
                {
                    bACTIVE = false;
                }
                try
                {
                    trans.Commit();
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    System.Windows.Forms.MessageBox.Show(e.Message.ToString());
                }

                // Setting trans to null keeps the outer catch from rolling back a transaction that
                // has already been committed or rolled back.
                trans = null;


            }
            catch (Exception e)
            {
                // The rollback is wrapped in its own try so that a failing rollback cannot replace
                // the original error shown to the user.
                if (trans != null) { try { trans.Rollback(); } catch { } }
                System.Windows.Forms.MessageBox.Show(e.Message.ToString());
                bSt = false;
            }

            #endregion
     return bSt;
		}

		#endregion
        /// <summary>
        /// Листа од валути
        /// </summary>
        /// <param name="collValuti"></param>
		public void InsertValuta(CColValuti collValuti)
		{
			 SqlTransaction trans = null;
			 try
                {
                    #region SQL Connection
                    // One transaction covers the whole collection. A failing row sends control to
                    // the outer catch, which rolls back every insert from this call.
                    trans = m_conn.BeginTransaction();
                    // Enumerating the collection uses its GetEnumerator, which walks its stored
                    // list. Each element is cast to CValuti.
                    foreach(CValuti Valuta in collValuti)
                    {
                        SqlCommand slqCmd = new SqlCommand();
                        slqCmd.Connection = m_conn;
                        slqCmd.Transaction = trans;
                        // A row is inserted only when its code is absent, and existing rows are
                        // left unchanged. Within one call, a code that appears twice is inserted
                        // the first time and skipped the second time, because the count runs
                        // inside the same transaction and sees the earlier insert.
                        slqCmd.CommandText = "if  (SELECT count (tblValuta.Valuta) FROM tblValuta WHERE tblValuta.Valuta = @Valuta) = 0 INSERT INTO tblValuta (Valuta,Ime, Drzava, Kurs, Aktivna) VALUES ( @Valuta, @Ime, @Drzava,@Kurs, @Aktivna) ";
                        slqCmd.Parameters.Add("@Valuta", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.Valuta ?? string.Empty;
                        slqCmd.Parameters.Add("@Ime", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.ValutaIme ?? string.Empty;
                        slqCmd.Parameters.Add("@Drzava", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.Drzava ?? string.Empty;
                        slqCmd.Parameters.Add("@Aktivna", System.Data.SqlDbType.NVarChar).Value = (object)Valuta.Aktivna ?? string.Empty;
                        slqCmd.Parameters.Add("@Kurs", System.Data.SqlDbType.Float).Value = Valuta.Kurs;
                        slqCmd.ExecuteNonQuery();
                    }
                    try
                    {

                        trans.Commit();
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        System.Windows.Forms.MessageBox.Show(e.Message.ToString());

                    }
                    trans = null;
                    #endregion
                }
                catch (Exception e)
                {
                    if (trans != null) { try { trans.Rollback(); } catch { } }
                    // This reports e.ToString(), which includes the stack trace. The method
                    // returns nothing, so this message is the only sign of failure.
                    System.Windows.Forms.MessageBox.Show(e.ToString());
                }
           
		}
        /// <summary>
        /// Во сите валути АКТИВНА ќе добие вредност Н
        /// </summary>
        /// <param name="tran"></param>
		private void SetAktivnaN(SqlTransaction tran)
		{
			 try
                {
                    
                        SqlCommand slqCmdAct = new SqlCommand();
                        slqCmdAct.Connection = m_conn;
                        // The UPDATE has no WHERE clause, so every currency row gets "N".
                        slqCmdAct.CommandText = "UPDATE tblValuta SET Aktivna = 'N'";
                
                        slqCmdAct.Transaction = tran;
                        slqCmdAct.ExecuteNonQuery();

                }
                catch (Exception e)
                {
                    // The exception goes on to SaveValuti's outer catch, which rolls back the
                    // shared transaction and returns false.
                    throw e;
                }
           
		}
        /// <summary>
        /// Курсевите на сите валути и средните курсеви на излезните фактури
        /// се делат со новиот курс, а фактурите без валута ја добиваат дадената валута
        /// </summary>
        /// <param name="kurs"></param>
        /// <param name="valuta"></param>
        /// <returns></returns>
        public bool SaveKoregiranKurs(float kurs, string valuta )
        {
            bool bSt = true;
            SqlTransaction trans = null;
            #region SQL Connection
            try
            {
                // All three updates share this transaction, so the rates and the invoices change
                // together or not at all.
                trans = m_conn.BeginTransaction();
                {
                    SqlCommand slqCmd = new SqlCommand();
                    slqCmd.Connection = m_conn;
                    slqCmd.Transaction = trans;
                    // Example: with kurs 61.5, a rate of 61.5 becomes 1 and a rate of 56 becomes
                    // about 0.91. The count check only skips the update when the table is empty.
                    slqCmd.CommandText = "if (SELECT count (tblValuta.Valuta) FROM tblValuta) != 0 UPDATE tblValuta SET Kurs = Kurs / @Kurs ";
                    slqCmd.Parameters.Add("@Kurs", System.Data.SqlDbType.Float).Value = kurs;
                    slqCmd.ExecuteNonQuery();

                    SqlCommand slqCmd1 = new SqlCommand();
                    slqCmd1.Connection = m_conn;
                    slqCmd1.Transaction = trans;
                    // Invoices whose Valuta is empty or NULL get the given currency and its rate
                    // as SredenKurs. This runs before the division below, so those invoices also
                    // end at 1.
                    slqCmd1.CommandText = "UPDATE tblIzleznaFaktura SET Valuta = @Valuta, SredenKurs = @SredenKurs WHERE (tblIzleznaFaktura.Valuta = @Empty or tblIzleznaFaktura.Valuta is null)";

                    slqCmd1.Parameters.Add("@SredenKurs", System.Data.SqlDbType.Float).Value = kurs;
                    slqCmd1.Parameters.Add("@Valuta", System.Data.SqlDbType.NVarChar).Value = valuta;
                    slqCmd1.Parameters.Add("@Empty", System.Data.SqlDbType.NVarChar).Value = string.Empty;
                    slqCmd1.ExecuteNonQuery();


                    SqlCommand slqCmd2 = new SqlCommand();
                    slqCmd2.Connection = m_conn;
                    slqCmd2.Transaction = trans;
                    // Every invoice's SredenKurs is divided by kurs, including the ones just
                    // filled in. For example, 61.5 divided by 61.5 gives 1.
                    slqCmd2.CommandText = "if (SELECT count (tblIzleznaFaktura.Broj) FROM tblIzleznaFaktura) != 0 UPDATE tblIzleznaFaktura SET SredenKurs = SredenKurs / @SredenKurs ";
                    slqCmd2.Parameters.Add("@SredenKurs", System.Data.SqlDbType.Float).Value = kurs;
                    slqCmd2.ExecuteNonQuery();

                    try
                    {

                        trans.Commit();
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        System.Windows.Forms.MessageBox.Show(e.Message.ToString());

                    }
                    trans = null;


                }
            }
            catch (Exception e)
            {
                if (trans != null) { try { trans.Rollback(); } catch { } }
                System.Windows.Forms.MessageBox.Show(e.Message.ToString());
                // Only errors that reach this outer catch make the method return false. A failed
                // commit is rolled back and reported, but the method still returns true.
                bSt = false;

            }
            #endregion
            return bSt;
        }
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
