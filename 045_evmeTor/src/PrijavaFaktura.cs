/*
 * Writes invoice headers (tblPrijavaFaktura) and their lines (tblPrijavaFakturaGosti), and reads
 * them back. CDBPrijavaFaktura handles writes. SaveFaktura inserts or updates a header and
 * rewrites its lines in one transaction, SaveFakturaGosti only inserts lines, and
 * IncrementArhivskiBroj updates tblArhiva. CDBCollPrijavaFaktura handles reads. RefreshDBColl
 * loads every header and FindGostiVoFaktura loads one invoice's lines, each into a fresh list that
 * a getter property exposes. Every command runs on the shared static connection
 * CSQLConnection.m_conn, and most errors are shown in a MessageBox rather than thrown to the
 * caller.
 */
using System;
using System.Windows.Forms;
using evveVio.SQLConnection;
using evveVio.Common;
using evveVio.Base;
using System.Data.SqlClient;
using System.Collections;
using System.Data;




namespace evmeTor
{
	/// <summary>
	/// Carries no data; only the type itself distinguishes the event.
	/// </summary>
	public class EscapeFromPrijavaFakturaEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Write side. Each method builds commands on the static CSQLConnection.m_conn, so that
	/// connection must already be open when they are called.
	/// </summary>
	public class CDBPrijavaFaktura : CSQLConnection
	{
		
		public CDBPrijavaFaktura() 
		{
			
		}

		/// <summary>
		/// Every scalar passed through here becomes a string parameter. AddWithValue therefore
		/// sends ids, counts and codes as text, and the server converts them to the column types.
		/// Dates and amounts bypass this and are added with explicit SqlDbType.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value);
		}

		/// <summary>
		/// Looks up FakturaID. If the row exists, it updates the header, deletes all stored lines
		/// and reinserts the current ones. If it does not exist, it inserts the header and the
		/// lines. The lookup, header write and line writes share one transaction, so they commit or
		/// roll back together. Returns false only when the outer catch runs.
		/// </summary>
		public bool SaveFaktura(CPrijavaFaktura Faktura)
		{
			bool RetVal = true;
			
			// PrijavaGosti is read before the try, so an exception here reaches the caller instead
			// of a message box.
			int count = Faktura.PrijavaGosti.Count;
			SqlTransaction tran = null;
			try
			{
				SqlCommand command = new SqlCommand();
				command.Connection = CSQLConnection.m_conn;
				command.CommandText = "SELECT * FROM tblPrijavaFaktura WHERE FakturaID = @FakturaID ";
				command.Parameters.AddWithValue("@FakturaID", SqlText(Faktura.FakturaID));
				// Once the connection has a pending local transaction, every command executed on
				// it must carry that transaction. That is why command.Transaction is set before
				// ExecuteReader and on each line command below.
				tran = CSQLConnection.m_conn.BeginTransaction();
				command.Transaction = tran;
				SqlDataReader rs = command.ExecuteReader();
				
				// HasRows chooses between update and insert. The reader has to be closed before
				// the same connection runs another command, so each branch closes it first.
				if (rs.HasRows)
				{
					rs.Close();
					// The update rewrites the header fields but leaves Status and DateChangeStatus
					// untouched; those are written only by the insert branch. @FakturaID, added
					// for the lookup, is reused by the WHERE clause.
					command.CommandText = 
						"UPDATE tblPrijavaFaktura SET "
						+" FakturaBroj = @FakturaBroj, "
						+" PrijavaBroj = @PrijavaBroj, "
						+" BrojSoba=@BrojSoba, "
						+" DateCurrent = @DateCurrent, "
						+" CenaTotal = @CenaTotal, "
						+" DateArrival = @DateArrival, "
						+" DateDeparture = @DateDeparture, "
						+" BrojDenovi = @BrojDenovi, "
						+" Datum = @Datum, "
						+" DatumNaDDO = @DatumNADDO, "
						+" GostinBroj = @GostinBroj, "
						+" FirmaBroj = @FirmaBroj, "
						+" NacinPlacanje = @NacinPlacanje "
						+" WHERE FakturaID = @FakturaID ";

					command.Parameters.AddWithValue("@FakturaBroj", SqlText(Faktura.FakturaBroj));
					command.Parameters.AddWithValue("@PrijavaBroj", SqlText(Faktura.PrijavaBroj));
					command.Parameters.AddWithValue("@BrojSoba", SqlText(Faktura.SobaBroj));
					command.Parameters.AddWithValue("@BrojDenovi", SqlText(Faktura.BrojDenovi));
					command.Parameters.AddWithValue("@GostinBroj", SqlText(Faktura.GostinBroj));
					command.Parameters.AddWithValue("@FirmaBroj", SqlText(Faktura.FirmaBroj));
					command.Parameters.AddWithValue("@NacinPlacanje", SqlText(Faktura.NacinNaPlacanje));
					command.Parameters.Add("@DateCurrent", SqlDbType.DateTime).Value = Faktura.CurrentDate;
					command.Parameters.Add("@DateArrival", SqlDbType.DateTime).Value = Faktura.ArrivalDate;
					command.Parameters.Add("@DateDeparture", SqlDbType.DateTime).Value = Faktura.DepartureDate;
					command.Parameters.Add("@Datum", SqlDbType.DateTime).Value = Faktura.Datum;
					command.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = Faktura.DatumNaDDO;
					command.Parameters.Add("@CenaTotal", SqlDbType.Float).Value = Faktura.CenaTotal;
					
					command.ExecuteNonQuery();
					// The DELETE reuses the same command and its whole parameter collection; only
					// @FakturaID is referenced, and the other parameters go unused. Because all
					// stored lines are removed and the current list is reinserted, edits, reorders
					// and removed lines all take effect.
					command.CommandText = "DELETE FROM tblPrijavaFakturaGosti WHERE FakturaID=@FakturaID ";
					command.ExecuteNonQuery();
					
					//save new PrijavaGosti
					if (count!=0)
					{
						// k counts only lines with a non-empty UslugaSifra, so RedenBroj has no
						// gaps. For lines with codes "A", "" and "B", the lines saved get 1 and 2,
						// and the blank one is not written.
						int k = 0;
						for (int i=0; i<count;i++)
						{
							CPrijavaGostiFaktura gosti = (CPrijavaGostiFaktura)Faktura.PrijavaGosti[i];
							if (gosti.UslugaSifra != "")
							{
								k++;
								// A new command per line keeps parameters from piling up across
								// iterations; the command shares the header's transaction.
								SqlCommand command1 = new SqlCommand();
								command1.Connection = CSQLConnection.m_conn;
								command1.Transaction = tran;
								command1.CommandText = 
									"INSERT INTO tblPrijavaFakturaGosti ( "
									+" FakturaID,"
									+" RedenBroj,"
									+" GostinBroj,"
									+" UslugaSifra,"
									+" BrojDenovi,"
									+" TarifaProcent,"
									+" IznosBezTaksa,"
									+"CenaDDVodDen,"
									+" IznosBezDDVodDen,"
									+" VkupnoDDV, "
									+" Vkupno, "
									+" Kolicina "
									+" ) VALUES ("
									+" @FakturaID, "
									+" @RedenBroj, "
									+" @GostinBroj, "
									+" @UslugaSifra, "
									+" @BrojDenovi, "
									+" @TarifaProcent, "
									+" @IznosBezTaksaOdDen,"
									+" @CenaDDVodDen,"
									+" @IznosBezDDVodDen, "
									+" @VkupnoDDV, "
									+" @Vkupno, "
									+" @Kolicina"
									+")";
								
								command1.Parameters.AddWithValue("@FakturaID", SqlText(Faktura.FakturaID));
								command1.Parameters.AddWithValue("@RedenBroj", k.ToString());
								command1.Parameters.AddWithValue("@GostinBroj", SqlText(gosti.GostinBroj));
								command1.Parameters.AddWithValue("@UslugaSifra", SqlText(gosti.UslugaSifra));
								command1.Parameters.AddWithValue("@BrojDenovi", SqlText(gosti.BrojDenovi));
								command1.Parameters.Add("@Kolicina", SqlDbType.Float).Value = gosti.Kolicina;
								command1.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = gosti.TarifaProcent;
								command1.Parameters.Add("@IznosBezTaksaOdDen", SqlDbType.Float).Value = gosti.IznosBezTaksaOdDen;
								// The derived amounts are read through their getters, so
								// CenaDDVodDen, IznosBezDDVodDen, VkupnoDDV and Vkupno are
								// recomputed from IznosBezTaksaOdDen, TarifaProcent and Kolicina
								// at save time.
								command1.Parameters.Add("@CenaDDVodDen", SqlDbType.Float).Value = gosti.CenaDDVodDen;
								command1.Parameters.Add("@IznosBezDDVodDen", SqlDbType.Float).Value = gosti.IznosBezDDVodDen;
								command1.Parameters.Add("@VkupnoDDV", SqlDbType.Float).Value = gosti.VkupnoDDV;
								command1.Parameters.Add("@Vkupno", SqlDbType.Float).Value = gosti.Vkupno;
								command1.ExecuteNonQuery();
							}
						}//end for()
					}// if (count!=0) 
				}
				else
				{
					rs.Close();
					// New header: FakturaID is supplied by the caller as an explicit column value,
					// and Status and DateChangeStatus are written here as well.
					command.CommandText = 
						"INSERT INTO tblPrijavaFaktura ("
						+" FakturaID,"
						+" FakturaBroj,"
						+" PrijavaBroj,"
						+" BrojSoba,"
						+" DateCurrent,"
						+" CenaTotal,"
						+" DateArrival,"
						+" DateDeparture,"
						+" Status,"
						+" DateChangeStatus, "
						+" BrojDenovi, "
						+" Datum, "
						+" DatumNaDDO, "
						+" GostinBroj, "
						+" FirmaBroj, "
						+" NacinPlacanje)"
						+" VALUES ("
						+" @FakturaID, "
						+" @FakturaBroj, "
						+" @PrijavaBroj, "
						+" @BrojSoba, "
						+" @DateCurrent, "
						+" @CenaTotal, "
						+" @DateArrival, "
						+" @DateDeparture, "
						+" @Status,"
						+" @DateChangeStatus,"
						+" @BrojDenovi, "
						+" @Datum, "
						+" @DatumNaDDO, "
						+" @GostinBroj, "
						+" @FirmaBroj, "
						+" @NacinPlacanje)";

					command.Parameters.AddWithValue("@FakturaBroj", SqlText(Faktura.FakturaBroj));
					command.Parameters.AddWithValue("@PrijavaBroj", SqlText(Faktura.PrijavaBroj));
					command.Parameters.AddWithValue("@BrojSoba", SqlText(Faktura.SobaBroj));
					command.Parameters.AddWithValue("@Status", SqlText(Faktura.Status));
					command.Parameters.AddWithValue("@BrojDenovi", SqlText(Faktura.BrojDenovi));
					command.Parameters.AddWithValue("@GostinBroj", SqlText(Faktura.GostinBroj));
					command.Parameters.AddWithValue("@FirmaBroj", SqlText(Faktura.FirmaBroj));
					command.Parameters.AddWithValue("@NacinPlacanje", SqlText(Faktura.NacinNaPlacanje));
					command.Parameters.Add("@DateArrival", SqlDbType.DateTime).Value = Faktura.ArrivalDate;
					command.Parameters.Add("@DateCurrent", SqlDbType.DateTime).Value = Faktura.CurrentDate;
					command.Parameters.Add("@DateDeparture", SqlDbType.DateTime).Value = Faktura.DepartureDate;
					command.Parameters.Add("@DateChangeStatus", SqlDbType.DateTime).Value = Faktura.ChangeStatusDate;
					command.Parameters.Add("@Datum", SqlDbType.DateTime).Value = Faktura.Datum;
					command.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = Faktura.DatumNaDDO;
					command.Parameters.Add("@CenaTotal", SqlDbType.Float).Value = Faktura.CenaTotal;
					
					command.ExecuteNonQuery();
					
					//save new PrijavaGosti
				
					if (count!=0)
					{
						int k = 0;
						for (int i=0; i<count;i++)
						{
							// Same line rules as the update branch: blank UslugaSifra lines are
							// skipped, and RedenBroj restarts at 1 for this invoice.
							CPrijavaGostiFaktura gosti = (CPrijavaGostiFaktura)Faktura.PrijavaGosti[i];
							if (gosti.UslugaSifra != "")
							{
								k++;
								SqlCommand command1 = new SqlCommand();
								command1.Connection = CSQLConnection.m_conn;
								command1.Transaction = tran;
								command1.CommandText = 
									"INSERT INTO tblPrijavaFakturaGosti ( "
									+" FakturaID,"
									+" RedenBroj,"
									+" GostinBroj,"
									+" UslugaSifra,"
									+" BrojDenovi,"
									+" TarifaProcent,"
									+" IznosBezTaksa,"
									+"CenaDDVodDen,"
									+" IznosBezDDVodDen,"
									+" VkupnoDDV, "
									+" Vkupno, "
									+" Kolicina "
									+" ) VALUES ("
									+" @FakturaID, "
									+" @RedenBroj, "
									+" @GostinBroj, "
									+" @UslugaSifra, "
									+" @BrojDenovi, "
									+" @TarifaProcent, "
									+" @IznosBezTaksaOdDen,"
									+" @CenaDDVodDen,"
									+" @IznosBezDDVodDen, "
									+" @VkupnoDDV, "
									+" @Vkupno, "
									+" @Kolicina"
									+")";
								
								command1.Parameters.AddWithValue("@FakturaID", SqlText(Faktura.FakturaID));
								command1.Parameters.AddWithValue("@RedenBroj", k.ToString());
								command1.Parameters.AddWithValue("@GostinBroj", SqlText(gosti.GostinBroj));
								command1.Parameters.AddWithValue("@UslugaSifra", SqlText(gosti.UslugaSifra));
								command1.Parameters.AddWithValue("@BrojDenovi", SqlText(gosti.BrojDenovi));
								command1.Parameters.Add("@Kolicina", SqlDbType.Float).Value = gosti.Kolicina;
								command1.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = gosti.TarifaProcent;
								command1.Parameters.Add("@IznosBezTaksaOdDen", SqlDbType.Float).Value = gosti.IznosBezTaksaOdDen;
								command1.Parameters.Add("@CenaDDVodDen", SqlDbType.Float).Value = gosti.CenaDDVodDen;
								command1.Parameters.Add("@IznosBezDDVodDen", SqlDbType.Float).Value = gosti.IznosBezDDVodDen;
								command1.Parameters.Add("@VkupnoDDV", SqlDbType.Float).Value = gosti.VkupnoDDV;
								command1.Parameters.Add("@Vkupno", SqlDbType.Float).Value = gosti.Vkupno;
								command1.ExecuteNonQuery();
							}
						}//end for()
					}// if (count!=0)						 
				}
				try
				{
					tran.Commit();
				}
					catch(Exception ex)
				{
					// Rollback here runs only when the commit itself throws; an exception from any
					// earlier statement goes to the outer catch, which rolls the transaction back.
					tran.Rollback();
					MessageBox.Show(ex.Message.ToString());
				}
				tran = null;
			}//end try()

			catch (Exception ex)
			{
				// tran is null when the failure came before BeginTransaction, for example on the
				// lookup setup. Its Connection is null once the transaction has already completed.
				// A rollback is therefore attempted only on a transaction that is still pending.
				if (tran != null && tran.Connection != null)
					tran.Rollback();
				MessageBox.Show(ex.Message.ToString());
				RetVal = false;
			} // catch (Exception ex)	
				
			return RetVal;
		}//end SaveFaktura()
	
		/// <summary>
		/// If tblArhiva has any rows, sets ArhivskiBroj in every row to the invoice's FakturaID,
		/// since the UPDATE has no WHERE clause, and does so in its own transaction. An error in
		/// that execute or commit is rolled back and shown by the inner catch, leaving RetVal true.
		/// Only errors outside that block make it return false.
		/// </summary>
		public bool IncrementArhivskiBroj(IPrijavaFaktura Faktura)	
		{
			bool RetVal = true;
			
			try
			{
				SqlCommand command = new SqlCommand();
				command.Connection = CSQLConnection.m_conn;
				// The reader is used only to test whether the table has any rows; no values are
				// read from it.
				command.CommandText = "SELECT * FROM tblArhiva";
				SqlDataReader rs = command.ExecuteReader();

				if (rs.HasRows)
				{
					rs.Close();
					
					command.CommandText = 
						"UPDATE tblArhiva SET "
						+" ArhivskiBroj = @ArhivskiBroj ";
					command.Parameters.AddWithValue("@ArhivskiBroj", SqlText(Faktura.FakturaID));

				}
				// In the update branch the reader is already closed; this closes it when tblArhiva
				// is empty.
				if (!rs.IsClosed)
					rs.Close();
				// The transaction is begun only after the reader is closed in both branches.
				SqlTransaction tran = CSQLConnection.m_conn.BeginTransaction();
					
				command.Transaction = tran;
				try
				{
					command.ExecuteNonQuery();
					tran.Commit();
				}
				catch(Exception ex)
				{
					tran.Rollback();
					MessageBox.Show(ex.Message.ToString());
				}
				tran = null;
			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
				RetVal = false;
			}
				
			return RetVal;
		}//end IncrementArhivskiBroj()
	
		/// <summary>
		/// Inserts the invoice's lines without touching the header and without deleting lines
		/// already stored for that FakturaID. RedenBroj again counts from 1 over lines with a
		/// non-empty UslugaSifra.
		/// </summary>
		public bool SaveFakturaGosti(CPrijavaFaktura prijavaFaktura)
		{
			bool RetVal = true;
			
			//save new PrijavaGosti
			int count = prijavaFaktura.PrijavaGosti.Count;
			SqlCommand command = new SqlCommand();
			command.Connection = CSQLConnection.m_conn;
			// The transaction starts before the count check; with an empty list it is committed
			// with nothing written.
			SqlTransaction tran = CSQLConnection.m_conn.BeginTransaction();
					
			command.Transaction = tran;
			try
			{
				if (count!=0)
				{
					int k = 0;
					for (int i=0; i<count;i++)
					{
						CPrijavaGostiFaktura gosti = (CPrijavaGostiFaktura)prijavaFaktura.PrijavaGosti[i];
						if (gosti.UslugaSifra != "")
						{
							k++;
							// The single command is reused for every line. Without clearing, each
							// pass would append another full set of same-named parameters to those
							// from earlier lines.
							command.Parameters.Clear();
							command.CommandText = 
								"INSERT INTO tblPrijavaFakturaGosti ( "
								+" FakturaID,"
								+" RedenBroj,"
								+" GostinBroj,"
								+" UslugaSifra,"
								+" BrojDenovi,"
								+" TarifaProcent,"
								+" IznosBezTaksa,"
								+"CenaDDVodDen,"
								+" IznosBezDDVodDen,"
								+" VkupnoDDV, "
								+" Vkupno, "
								+" Kolicina "
								+" ) VALUES ("
								+" @FakturaID, "
								+" @RedenBroj, "
								+" @GostinBroj, "
								+" @UslugaSifra, "
								+" @BrojDenovi, "
								+" @TarifaProcent,"
								+" @IznosBezTaksaOdDen,"
								+" @CenaDDVodDen,"
								+" @IznosBezDDVodDen,"
								+" @VkupnoDDV, "
								+" @Vkupno, "
								+" @Kolicina"
								+")";

							command.Parameters.AddWithValue("@FakturaID", SqlText(prijavaFaktura.FakturaID));
							command.Parameters.AddWithValue("@RedenBroj", k.ToString());
							command.Parameters.AddWithValue("@GostinBroj", SqlText(gosti.GostinBroj));
							command.Parameters.AddWithValue("@UslugaSifra", SqlText(gosti.UslugaSifra));
							command.Parameters.AddWithValue("@BrojDenovi", SqlText(gosti.BrojDenovi));
							command.Parameters.Add("@Kolicina", SqlDbType.Float).Value = gosti.Kolicina;
							command.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = gosti.TarifaProcent;
							command.Parameters.Add("@IznosBezTaksaOdDen", SqlDbType.Float).Value = gosti.IznosBezTaksaOdDen;
							command.Parameters.Add("@CenaDDVodDen", SqlDbType.Float).Value = gosti.CenaDDVodDen;
							command.Parameters.Add("@IznosBezDDVodDen", SqlDbType.Float).Value = gosti.IznosBezDDVodDen;
							command.Parameters.Add("@VkupnoDDV", SqlDbType.Float).Value = gosti.VkupnoDDV;
							command.Parameters.Add("@Vkupno", SqlDbType.Float).Value = gosti.Vkupno;
							command.ExecuteNonQuery();
						}
					}//end for()
				}// if (count!=0)
				tran.Commit();
				tran = null;
			}//end try()
			catch (Exception ex)
			{
				// One transaction covers every line, so lines inserted before the failing one are
				// discarded as well, and the method returns false.
				tran.Rollback();
				MessageBox.Show(ex.Message.ToString());
				RetVal = false;
			} // catch (Exception ex)	
			return RetVal;
		}//end SaveFakturaGosti()

	}//end class CDBPrijavaFaktura



	/// <summary>
	/// Read side. Each load method assigns a new ArrayList before querying, so a list reference
	/// handed out earlier keeps its old contents instead of being refilled.
	/// </summary>
	internal class CDBCollPrijavaFaktura : CSQLConnection, IDisposable
	{
		private ArrayList m_al = null;
		private ArrayList m_alPrijavaGosti = null;
		/// <summary>
		/// Incremented once per row by both RefreshDBColl and FindGostiVoFaktura and reset by
		/// neither, so it counts rows read across all calls.
		/// </summary>
		private int m_NoOfElements;
		
	public CDBCollPrijavaFaktura()
		{
		}

		public void RefreshDBColl()
		{
			
			// Because the list is replaced before the query runs, a failure leaves GetFaktura
			// returning an empty or partly filled list rather than the previous one.
			m_al = new ArrayList();	
			try
			{
				SqlCommand command = new SqlCommand();
				command.Connection = CSQLConnection.m_conn;
				command.CommandText = "SELECT * FROM tblPrijavaFaktura  "
					+" ORDER BY FakturaID";
				try
				{
					SqlDataReader rs = command.ExecuteReader();
					// This inner catch handles errors while reading rows. For example,
					// Convert.ToDateTime throws on a DBNull date column, and the rows already read
					// stay in the list. The outer catches handle failures in ExecuteReader and
					// command setup.
					try
					{
						if (rs.HasRows)
						{
							while (rs.Read())
							{
								
								CPrijavaFaktura prijavaFaktura = new CPrijavaFaktura();
								// Columns are read by name and string columns are trimmed. Status,
								// DateChangeStatus and the line list are not loaded here; lines
								// come from FindGostiVoFaktura.
								prijavaFaktura.FakturaID = Convert.ToInt32(rs["FakturaID"]);
								prijavaFaktura.FakturaBroj = rs["FakturaBroj"].ToString().Trim();
								prijavaFaktura.PrijavaBroj = rs["PrijavaBroj"].ToString().Trim();
								prijavaFaktura.SobaBroj = Convert.ToInt32(rs["BrojSoba"]);
								prijavaFaktura.CurrentDate = Convert.ToDateTime(rs["DateCurrent"]);
								prijavaFaktura.ArrivalDate = Convert.ToDateTime(rs["DateArrival"]);
								prijavaFaktura.DepartureDate = Convert.ToDateTime(rs["DateDeparture"]);
								prijavaFaktura.BrojDenovi = Convert.ToInt32(rs["BrojDenovi"]);
								prijavaFaktura.CenaTotal = Convert.ToSingle(rs["CenaTotal"]);
								prijavaFaktura.Datum = Convert.ToDateTime(rs["Datum"]);
								prijavaFaktura.DatumNaDDO = Convert.ToDateTime(rs["DatumNaDDO"]);
								prijavaFaktura.GostinBroj = rs["GostinBroj"].ToString().Trim();
								prijavaFaktura.FirmaBroj = rs["FirmaBroj"].ToString().Trim();
								prijavaFaktura.NacinNaPlacanje = rs["NacinPlacanje"].ToString().Trim();

								m_al.Add(prijavaFaktura);
								m_NoOfElements+=1;
							}
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
					if(!rs.IsClosed)
						rs.Close();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Loads the lines of one invoice, with docID sent as a string parameter. Each call
		/// replaces m_alPrijavaGosti, and an unknown id yields an empty list.
		/// </summary>
		public void FindGostiVoFaktura(int docID)
		{
			
			m_alPrijavaGosti = new ArrayList();	
			try
			{
				SqlCommand command = new SqlCommand();
				command.Connection = CSQLConnection.m_conn;
				command.CommandText = "SELECT * FROM tblPrijavaFakturaGosti WHERE FakturaID=@FakturaID";
				command.Parameters.AddWithValue("@FakturaID", docID.ToString());
				try
				{
					SqlDataReader rs = command.ExecuteReader();
					try
					{
						if (rs.HasRows)
						{
							while (rs.Read())
							{
								
								CPrijavaGostiFaktura prijavaGosti = new CPrijavaGostiFaktura();
								// Only the input columns are read. FakturaID and RedenBroj keep
								// the constructor's zero, and the tax and total amounts come from
								// CPrijavaGostiFaktura's getters rather than from the stored
								// columns.
								prijavaGosti.UslugaSifra = rs["UslugaSifra"].ToString().Trim();
								prijavaGosti.GostinBroj = rs["GostinBroj"].ToString().Trim();
								prijavaGosti.BrojDenovi = Convert.ToInt32(rs["BrojDenovi"]);
								prijavaGosti.Kolicina = Convert.ToSingle(rs["Kolicina"]);
								prijavaGosti.TarifaProcent = Convert.ToSingle(rs["TarifaProcent"]);
								prijavaGosti.IznosBezTaksaOdDen = Convert.ToSingle(rs["IznosBezTaksa"]);
								
								m_alPrijavaGosti.Add(prijavaGosti);
								m_NoOfElements+=1;
							}
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
					if(!rs.IsClosed)
						rs.Close();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

	/// <summary>
	/// Returns the list instance itself, not a copy; it is null until RefreshDBColl has run once.
	/// CCollPrijavaFaktura keeps this reference as its enumeration source.
	/// </summary>
	public ArrayList GetFaktura
	{
		get
		{
			
			return m_al;
		}
	}

	/// <summary>
	/// Same pattern for lines: null until FindGostiVoFaktura first runs, then the list built by the
	/// latest call.
	/// </summary>
	public ArrayList GetGostiVoFaktura
	{	
		get
		{
			
			return m_alPrijavaGosti;
		}
	
	}

	/// <summary>
	/// Releases nothing; the shared static connection is not closed here.
	/// </summary>
	public void Dispose()
	{
	}
		
	}//end class CDBCollPrijavaFaktura

}//end namespace evmeTor
