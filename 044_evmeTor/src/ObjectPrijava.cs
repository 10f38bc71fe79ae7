/*
 * Stores and loads registration records, each with a room number, arrival and departure dates, a
 * total price and a list of guest lines carrying a service code and amounts. Every query runs on
 * the shared static connection CSQLConnection.m_conn. CPrijava holds the header and its guest
 * lines and hands saving to CDBPrijava, which writes both tables in one transaction.
 * CDBCollPrijava reads every header, or the guest lines of one registration, into lists that
 * CCollPrijava caches for lookup by number. CVratiPrijava loads a single header by ID or number.
 * Failures are shown in a MessageBox and reported as false or null rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using evveVio.SQLConnection;


namespace evmeTor
{


	/// <summary>
	/// One guest line of a registration. The constructor runs NovPrijavaGostin, so Gostin is never
	/// null on a new instance and loaders can set Gostin.GuestID directly.
	/// </summary>
	public class CPrijavaGosti : IPrijavaGosti
	{
		private int				m_PrijavaGostinID;
		private int				m_RedenBroj;
		private CGostin			m_Gostin;
		private string			m_UslugaSifra;
		private float			m_Taksa;
		private float			m_IznosBezTaksa;
		private float			m_IznosSoTaksa;
		private float			m_TarifaProcent;

		// Prijava Gostin field
		private float			m_CenaDDVodDen;
		private float			m_IznosBezDDVodDen;
		private float			m_VkupnoDDV;
		private float			m_Vkupno;


		public CPrijavaGosti()
		{
			NovPrijavaGostin();
		}

		#region Public properties

		public int PrijavaGostinID
		{
			get	
			{
				return m_PrijavaGostinID;
			}
			set	
			{
				m_PrijavaGostinID = value;
			}
		}

		public int RedenBroj
		{
			get	
			{
				return m_RedenBroj;
			}
			set	
			{
				m_RedenBroj = value;
			}
		}

		public CGostin Gostin
		{
			get	
			{
				return m_Gostin;
			}
			set	
			{
				m_Gostin = value;
			}
		}

		public string UslugaSifra
		{
			get	
			{
				return m_UslugaSifra;
			}
			set	
			{
				m_UslugaSifra = value;
			}
		}

		public float Taksa
		{
			get	
			{
				return m_Taksa;
			}
			set	
			{
				m_Taksa = value;
			}
		}

		public float IznosBezTaksa
		{
			get	
			{
				return m_IznosBezTaksa;
			}
			set	
			{
				m_IznosBezTaksa = value;
			}
		}

		/// <summary>
		/// The getter recomputes the sum on each read and overwrites whatever the setter stored, so
		/// a value loaded from the database is replaced. For example, IznosBezTaksa 100 and Taksa 5
		/// read back as 105.
		/// </summary>
		public float IznosSoTaksa
		{
			get
			{
				return  m_IznosSoTaksa = m_IznosBezTaksa + m_Taksa;
			}
			set
			{
				m_IznosSoTaksa = value;
			}
		}


		public float TarifaProcent
		{
			get		
			{
				return m_TarifaProcent;
			}
			set		
			{
				m_TarifaProcent = value;
			}
		}
		#endregion

		#region Private methods
		
		/// <summary>
		/// Gives every field a zero or empty value and creates a fresh CGostin.
		/// </summary>
		private void NovPrijavaGostin()
		{
			m_PrijavaGostinID	= 0;
			m_RedenBroj			= 0;
			m_Gostin			= new CGostin();
			m_UslugaSifra		= ""; 
			m_Taksa				= 0;
			m_IznosBezTaksa		= 0;
			m_IznosSoTaksa		= 0; 
			m_TarifaProcent		= 0;
		}
		#endregion
	}


	/// <summary>
	/// Header of one registration. PrijavaGosti holds CPrijavaGosti objects, which the save code
	/// casts back, so any other element type fails with an InvalidCastException during a save.
	/// </summary>
	public class CPrijava : IPrijava
	{
		private int							m_PrijavaId;
		private string						m_PrijavaBroj;
		private CRezervacija				m_Rezervacija;
		private int							m_SobaBroj;
		
		private DateTime					m_CurrentDate;
		private DateTime					m_ArrivalDate;
		private DateTime					m_DepartureDate;
		private double						m_CenaTotal;

		private string						m_Status;
		private DateTime					m_ChangeStatusDate;
		private ArrayList					m_PrijavaGosti;

		private CDBPrijava					m_db;

		/// <summary>
		/// NovaPrijava runs first and creates an empty CRezervacija, so loaders can assign
		/// Rezervacija.RezervacijaID without a null check.
		/// </summary>
		public CPrijava()
		{
			NovaPrijava();
			m_db = new CDBPrijava();
		}

		public int PrijavaID
		{
			get { return m_PrijavaId; }
			set	{ m_PrijavaId = value;}
		}

		public string PrijavaBroj
		{
			get { return m_PrijavaBroj; }
			set	{ m_PrijavaBroj = value;}
		}

		public CRezervacija Rezervacija
		{
			get { return m_Rezervacija; }
			set	{ m_Rezervacija = value;}
		}

		public int SobaBroj
		{
			get { return m_SobaBroj; }
			set	{ m_SobaBroj = value;}
		}

		public DateTime CurrentDate
		{
			get { return m_CurrentDate; }
			set	{ m_CurrentDate = value;}
		}

		public DateTime ArrivalDate
		{
			get { return m_ArrivalDate; }
			set	{ m_ArrivalDate = value;}
		}

		public DateTime DepartureDate 
		{
			get { return m_DepartureDate; }
			set	{ m_DepartureDate = value;}
		}

		public double CenaTotal
		{
			get { return m_CenaTotal; }
			set	{ m_CenaTotal = value;}
		}

		public string Status  
		{
			get { return m_Status; }
			set	{ m_Status = value;}
		}

		public DateTime ChangeStatusDate
		{
			get { return m_ChangeStatusDate; }
			set	{ m_ChangeStatusDate = value;}
		}

		public ArrayList PrijavaGosti
		{
			get { return m_PrijavaGosti; }
			set	{ m_PrijavaGosti = value; }
		}


		/// <summary>
		/// Public, so it can also clear an existing instance. It replaces the reservation and the
		/// guest list with new empty objects but keeps the same CDBPrijava. The departure date
		/// starts as a fixed parsed date, and the other dates start at the current time.
		/// </summary>
		public void NovaPrijava()
		{
			m_PrijavaId			= 0;
			m_PrijavaBroj		= "";
			m_Rezervacija		= new CRezervacija();
			m_SobaBroj			= 0;
			m_CurrentDate		= DateTime.Now;
			m_ArrivalDate		= DateTime.Now;
			m_DepartureDate		= Convert.ToDateTime("01.01.2001");
			m_CenaTotal			= 0;
			m_Status			= "";
			m_ChangeStatusDate	= DateTime.Now;

			m_PrijavaGosti		= new ArrayList();
		}

		// Snima prijava vo DB
		public bool Save()
		{
			bool		bRezultat = m_db.SavePrijava(this);
			return		bRezultat;
		}

		/// <summary>
		/// Appends the guest lines only. Rows already stored for this PrijavaID stay in place.
		/// </summary>
		public bool SavePrijavaGosti()
		{
			bool	bResult = m_db.SavePrijavaGosti(this);
			return	bResult;
		}
	}



	
	/// <summary>
	/// Database writes for registrations. Every method uses the connection inherited through
	/// CSQLConnection.m_conn and wraps its writes in a SqlTransaction.
	/// </summary>
	public class CDBPrijava : CSQLConnection
	{
		public CDBPrijava()
		{
			
		}

		/// <summary>
		/// Inserts the header if no row has this PrijavaID and updates it otherwise, then writes
		/// the guest lines in the same transaction. Returns false only when an exception reaches
		/// the outer catch.
		/// </summary>
		public bool SavePrijava(CPrijava Prijava)
		{
			
			bool			bResult						= true;
			SqlTransaction	oraclereception             = null;

			int				iBrojGostiNaPrijava			= Prijava.PrijavaGosti.Count;

			try
			{
				SqlCommand check = new SqlCommand();
				check.Connection = CSQLConnection.m_conn;
				check.CommandText = "SELECT * FROM tblRecepcijaPrijava WHERE PrijavaID = '" + Prijava.PrijavaID + "' ";

				// SqlClient requires every command on a connection with a pending local
				// transaction to be enlisted in it. For that reason the transaction starts before
				// the existence check runs, and each command gets its Transaction set.
				oraclereception = CSQLConnection.m_conn.BeginTransaction();
				check.Transaction = oraclereception;

				SqlDataReader ChkReader = check.ExecuteReader();

				//Izvrsuvam UPDATE
				if (ChkReader.HasRows)
				{
					// The reader must be closed before the same connection can run another
					// command.
					ChkReader.Close();

					// The update leaves RezervacijaID, Status and DateChangeStatus alone, so these
					// three columns are written only by the first insert.
					check.CommandText = "UPDATE tblRecepcijaPrijava SET  PrijavaBroj = @PrijavaBroj" + 
										",  BrojSoba='" + Prijava.SobaBroj +
										"',  DateCurrent = @DateCurrent, CenaTotal = @CenaTotal, DateArrival = @DateArrival, DateDeparture = @DateDeparture " + 
										"WHERE PrijavaID = '" + Prijava.PrijavaID + "' ";
					
					check.Parameters.Add("@PrijavaBroj", SqlDbType.NVarChar).Value		= Prijava.PrijavaBroj ?? "";
					check.Parameters.Add("@DateCurrent", SqlDbType.DateTime).Value		= Prijava.CurrentDate;
					check.Parameters.Add("@DateArrival", SqlDbType.DateTime).Value		= Prijava.ArrivalDate;
					check.Parameters.Add("@DateDeparture", SqlDbType.DateTime).Value	= Prijava.DepartureDate;

					check.Parameters.Add("@CenaTotal", SqlDbType.Float).Value			= Prijava.CenaTotal;
				
					check.ExecuteNonQuery();


					// Guest lines are replaced rather than merged. All stored rows for this
					// registration are deleted and the current list is inserted again.
					check.CommandText = "DELETE FROM tblRecepcijaPrijavaGosti WHERE PrijavaID='" + Prijava.PrijavaID + "' ";
					check.ExecuteNonQuery();

					#region Insert vo tblPrijavaGosti
					//insert vo tblPrijavaGosti
					if (iBrojGostiNaPrijava  != 0)
					{
						// RedenBroj counts only the lines that are kept. With codes A, empty and
						// B, the rows get RedenBroj 1 and 2. A null code is not equal to empty
						// text, so it passes this test and is stored as empty text.
						int iAssignNumber = 0;
						for (int iRow = 0; iRow < iBrojGostiNaPrijava; iRow ++)
						{
							CPrijavaGosti PrijavaG = (CPrijavaGosti)Prijava.PrijavaGosti[iRow];
							if (PrijavaG.UslugaSifra != "")
							{
								iAssignNumber ++;
								// A new command is built for each line, so no parameters carry
								// over from the previous insert.
								SqlCommand InsertPrijavaG = new SqlCommand();
								InsertPrijavaG.Connection = CSQLConnection.m_conn;
								InsertPrijavaG.Transaction = oraclereception;

							
								#region put data into tblRecepcijaPrijavaGosti
								
								InsertPrijavaG.CommandText = "INSERT INTO tblRecepcijaPrijavaGosti ( PrijavaID, RedenBroj, GostinID, UslugaSifra, " +
															 " Taksa, IznosBezTaksa, IznosSoTaksa) " +
															 "VALUES ('" + Prijava.PrijavaID + "', '" + iAssignNumber.ToString() + "', @GostinID, @UslugaSifra, " +
															 " @Taksa, @IznosBezTaksa, @IznosSoTaksa )";

								
								InsertPrijavaG.Parameters.Add("@GostinID", SqlDbType.NVarChar).Value		= PrijavaG.Gostin.GuestID ?? "";
								InsertPrijavaG.Parameters.Add("@UslugaSifra", SqlDbType.NVarChar).Value		= PrijavaG.UslugaSifra ?? "";
								InsertPrijavaG.Parameters.Add("@Taksa", SqlDbType.Float).Value				= PrijavaG.Taksa;
								InsertPrijavaG.Parameters.Add("@IznosBezTaksa", SqlDbType.Float).Value		= PrijavaG.IznosBezTaksa;
								InsertPrijavaG.Parameters.Add("@IznosSoTaksa", SqlDbType.Float).Value		= PrijavaG.IznosSoTaksa;

								InsertPrijavaG.ExecuteNonQuery();
								#endregion
							}
						}
					}
					#endregion
				}

				//Izvrsuvam INSERT
				else
				{
					ChkReader.Close();

					// PrijavaID comes from the caller and is not generated here, so the caller
					// must assign it before saving a new record.
					check.CommandText = "INSERT INTO tblRecepcijaPrijava (PrijavaID, PrijavaBroj, RezervacijaID, BrojSoba, DateCurrent, CenaTotal, DateArrival, DateDeparture, Status, DateChangeStatus ) " +
										"VALUES ( '" + Prijava.PrijavaID + "', @PrijavaBroj, '" + Prijava.Rezervacija.RezervacijaID + "', '" + Prijava.SobaBroj + "', " +
												" @DateCurrent, @CenaTotal, @DateArrival, @DateDeparture, @Status, @DateChangeStatus )";
	
					check.Parameters.Add("@PrijavaBroj", SqlDbType.NVarChar).Value		= Prijava.PrijavaBroj ?? "";
					check.Parameters.Add("@Status", SqlDbType.NVarChar).Value			= Prijava.Status ?? "";
					check.Parameters.Add("@DateCurrent", SqlDbType.DateTime).Value		= Prijava.CurrentDate;
					check.Parameters.Add("@DateArrival", SqlDbType.DateTime).Value		= Prijava.ArrivalDate;
					check.Parameters.Add("@DateDeparture", SqlDbType.DateTime).Value	= Prijava.DepartureDate;
					check.Parameters.Add("@DateChangeStatus", SqlDbType.DateTime).Value	= Prijava.ChangeStatusDate;


					check.Parameters.Add("@CenaTotal", SqlDbType.Float).Value			= Prijava.CenaTotal;

					check.ExecuteNonQuery();

					#region Insert vo tblPrijavaGosti
					//insert vo tblPrijavaGosti
					if (iBrojGostiNaPrijava  != 0)
					{
						int iAssignNumber = 0;
						for (int iRow = 0; iRow < iBrojGostiNaPrijava; iRow ++)
						{
							CPrijavaGosti PrijavaG = (CPrijavaGosti)Prijava.PrijavaGosti[iRow];
							if (PrijavaG.UslugaSifra != "")
							{
								iAssignNumber ++;
								SqlCommand InsertPrijavaG = new SqlCommand();
								InsertPrijavaG.Connection = CSQLConnection.m_conn;
								InsertPrijavaG.Transaction = oraclereception;

							
								#region put data into tblRecepcijaPrijavaGosti
								
								InsertPrijavaG.CommandText = "INSERT INTO tblRecepcijaPrijavaGosti ( PrijavaID, RedenBroj, GostinID, UslugaSifra, " +
															 " Taksa, IznosBezTaksa, IznosSoTaksa) " +
															 "VALUES ('" + Prijava.PrijavaID + "', '" + iAssignNumber.ToString() + "', @GostinID, @UslugaSifra, " +
															 " @Taksa, @IznosBezTaksa, @IznosSoTaksa )";

								InsertPrijavaG.Parameters.Add("@GostinID", SqlDbType.NVarChar).Value		= PrijavaG.Gostin.GuestID ?? "";
								InsertPrijavaG.Parameters.Add("@UslugaSifra", SqlDbType.NVarChar).Value		= PrijavaG.UslugaSifra ?? "";
								InsertPrijavaG.Parameters.Add("@Taksa", SqlDbType.Float).Value				= PrijavaG.Taksa;
								InsertPrijavaG.Parameters.Add("@IznosBezTaksa", SqlDbType.Float).Value		= PrijavaG.IznosBezTaksa;
								InsertPrijavaG.Parameters.Add("@IznosSoTaksa", SqlDbType.Float).Value		= PrijavaG.IznosSoTaksa;

								InsertPrijavaG.ExecuteNonQuery();
								#endregion
							}
						}
					}
					#endregion
				}
				//Transaction commit method
				try
				{
					oraclereception.Commit();
				}
				catch(Exception sqlerror)
				{
					oraclereception.Rollback();
					MessageBox.Show(sqlerror.Message.ToString());
				}
				// The outer catch checks this for null and disposes only a transaction that is
				// still open. Disposing an uncommitted SqlTransaction rolls it back.
				oraclereception = null;
			}
			catch(Exception sqlerror)
			{
				if (oraclereception != null)
				{
					oraclereception.Dispose();
				}
				MessageBox.Show(sqlerror.Message.ToString());
				bResult = false;
			}
			return bResult;
		}


		#region Save metoda za update na arhivskiot broj
		//
		// Update na arhivskiot broj
		//
		public bool IncrementArhivskiBroj(IPrijava Prijava)
		{
			bool		bResult	= true;
		
			try
			{
				SqlCommand InsertCommand	= new SqlCommand();
				InsertCommand.Connection	= CSQLConnection.m_conn;

				// The UPDATE is set up only when tblArhiva already has rows. If the table is
				// empty, the reader is closed and the same SELECT runs again under the
				// transaction.
				InsertCommand.CommandText = "SELECT * FROM tblArhiva";
				SqlDataReader arhivaReader = InsertCommand.ExecuteReader();

				if (arhivaReader.HasRows)
				{
					arhivaReader.Close();
					InsertCommand.CommandText = "UPDATE tblArhiva SET ArhivskiBroj = '" + Prijava.PrijavaID + "' ";
				}
				else
				{
					arhivaReader.Close();
				}
				//transakcija
				SqlTransaction oraclereception = CSQLConnection.m_conn.BeginTransaction();
				InsertCommand.Transaction = oraclereception;

				try
				{
					// Whichever text the command holds at this point, the UPDATE or the repeated
					// SELECT, is run as a non-query.
					InsertCommand.ExecuteNonQuery();
					oraclereception.Commit();
				}
				catch(Exception sqlerror)
				{
					oraclereception.Rollback();
					MessageBox.Show(sqlerror.Message.ToString());
				}
				oraclereception = null;
			}
			catch(Exception sqlerror)
			{
				MessageBox.Show(sqlerror.Message.ToString());
				bResult = false;
			}
			return bResult;
		}
		#endregion


		#region update tblPrijavaGosti
		/// <summary>
		/// BeginTransaction is outside the try, so a failure to start the transaction reaches the
		/// caller as an exception instead of returning false.
		/// </summary>
		public bool SavePrijavaGosti(CPrijava prijava)
		{
			bool bResult	= true;
			
			
			int iBrojGostiNaPrijava = prijava.PrijavaGosti.Count;

			SqlCommand	de		= new SqlCommand();	
			de.Connection		= CSQLConnection.m_conn;
			SqlTransaction	oraclestorno = CSQLConnection.m_conn.BeginTransaction();
			de.Transaction		= oraclestorno;

			try
			{
				// Lines with an empty UslugaSifra are skipped, and RedenBroj numbers the kept
				// lines from 1, as in SavePrijava.
				if (iBrojGostiNaPrijava!= 0)
				{
					int iRedenBroj = 0;
					for (int iRow = 0; iRow < iBrojGostiNaPrijava; iRow ++)
					{
						CPrijavaGosti PrijavaG = (CPrijavaGosti)prijava.PrijavaGosti[iRow];
						if (PrijavaG.UslugaSifra != "")
						{
							iRedenBroj ++;
							de.CommandText = "INSERT INTO tblRecepcijaPrijavaGosti ( PrijavaID, RedenBroj, GostinID, UslugaSifra, " +
											 "Taksa, IznosBezTaksa, IznosSoTaksa) " +
											 "VALUES ('" + prijava.PrijavaID + "', '" + iRedenBroj.ToString() + "', @GostinID, @UslugaSifra, " +
											 " @Taksa, @IznosBezTaksa, @IznosSoTaksa )";

							// One command is reused for every line, so its parameters are cleared
							// before adding them, so that each insert carries only the current
							// line's values.
							de.Parameters.Clear();
							de.Parameters.Add("@GostinID", SqlDbType.NVarChar).Value		= PrijavaG.Gostin.GuestID ?? "";
							de.Parameters.Add("@UslugaSifra", SqlDbType.NVarChar).Value		= PrijavaG.UslugaSifra ?? "";
							de.Parameters.Add("@Taksa", SqlDbType.Float).Value				= PrijavaG.Taksa;
							de.Parameters.Add("@IznosBezTaksa", SqlDbType.Float).Value		= PrijavaG.IznosBezTaksa;
							de.Parameters.Add("@IznosSoTaksa", SqlDbType.Float).Value		= PrijavaG.IznosSoTaksa;
							
							de.ExecuteNonQuery();
						}
					}
				}
			
				oraclestorno.Commit();
				// Set to null after the commit. The catch therefore rolls back only when the
				// commit itself or an earlier step threw.
				oraclestorno = null;

			}
			catch(Exception oraclerror)
			{
				oraclestorno.Rollback();
				MessageBox.Show(oraclerror.Message.ToString());
				bResult = false;
			}
			return bResult;
		}
		#endregion
	}


	



	/// <summary>
	/// Read side of the registration data. Each refresh replaces the list that the GetPrijava and
	/// GetGostiVoPrijava properties expose.
	/// </summary>
	internal class CDBCollPrijava : CSQLConnection, IDisposable
	{
		#region Members
		ArrayList	m_al;
		ArrayList	m_alPrijavaGosti;
		private		int			m_NoOfElements;
		#endregion
		
		public CDBCollPrijava()
		{}

		/// <summary>
		/// Builds a new list of every header, ordered by PrijavaID. Status and ChangeStatusDate are
		/// not read, so they keep the NovaPrijava defaults. CenaTotal is converted to float before
		/// it is stored in the double property. If a row fails to convert, the rows read before it
		/// stay in the list and a message is shown.
		/// </summary>
		public void RefreshDBColl()
		{
			m_al	= new ArrayList();
			try
			{
				SqlCommand AllPrijavi		= new SqlCommand();
				AllPrijavi.Connection		= CSQLConnection.m_conn;
				AllPrijavi.CommandText		= "SELECT * FROM tblRecepcijaPrijava  ORDER BY PrijavaID";
				try
				{
					SqlDataReader oReader	= AllPrijavi.ExecuteReader();
					try
					{
						if(oReader.HasRows)
						{
							while(oReader.Read())
							{
								CPrijava	odoc					= new CPrijava();
										
								odoc.PrijavaID						= Convert.ToInt32(oReader["PrijavaID"]);
								odoc.PrijavaBroj					= oReader["PrijavaBroj"].ToString().Trim();
								odoc.Rezervacija.RezervacijaID		= Convert.ToInt32(oReader["RezervacijaID"]);
								odoc.SobaBroj						= Convert.ToInt32(oReader["BrojSoba"]);
								
								odoc.CurrentDate					= Convert.ToDateTime(oReader["DateCurrent"]);
								odoc.ArrivalDate					= Convert.ToDateTime(oReader["DateArrival"]);
								odoc.DepartureDate					= Convert.ToDateTime(oReader["DateDeparture"]);

								odoc.CenaTotal						= Convert.ToSingle(oReader["CenaTotal"]);
								m_al.Add(odoc);
								m_NoOfElements++;
							}
						}

					}
					catch(Exception e)
					{
						MessageBox.Show(e.Message.ToString());
					}
					if(!oReader.IsClosed)
					{
						oReader.Close();
					}
				}
				catch(Exception e)
				{
					MessageBox.Show(e.ToString());
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		#region neznam se tuka
		/// <summary>
		/// Loads the guest lines of one registration. PrijavaGostinID, RedenBroj and TarifaProcent
		/// are not read and stay 0. The IznosSoTaksa loaded here is recomputed from IznosBezTaksa
		/// plus Taksa whenever it is read.
		/// </summary>
		public void FindGostiVoPrijava(int docID)
		{
			m_alPrijavaGosti	= new ArrayList();
			try
			{
				SqlCommand AllPrijavaGosti		= new SqlCommand();
				AllPrijavaGosti.Connection		= CSQLConnection.m_conn;
				AllPrijavaGosti.CommandText		= "SELECT * FROM tblRecepcijaPrijavaGosti WHERE PrijavaID='" + docID + "'";
				try
				{
					SqlDataReader oReader		= AllPrijavaGosti.ExecuteReader();
					try
					{
						if(oReader.HasRows)
						{
							while(oReader.Read())
							{
								CPrijavaGosti	odoc						= new CPrijavaGosti();
										
								odoc.UslugaSifra							= oReader["UslugaSifra"].ToString().Trim();
								odoc.Gostin.GuestID							= oReader["GostinID"].ToString().Trim();
								odoc.IznosBezTaksa							= Convert.ToSingle(oReader["IznosBezTaksa"]);
								odoc.Taksa									= Convert.ToSingle(oReader["Taksa"]);
								odoc.IznosSoTaksa							= Convert.ToSingle(oReader["IznosSoTaksa"]);

								m_alPrijavaGosti.Add(odoc);
								m_NoOfElements ++;
							}
						}

					}
					catch(Exception e)
					{
						MessageBox.Show(e.Message.ToString());
					}
					if(!oReader.IsClosed)
					{
						oReader.Close();
					}
				}
				catch(Exception e)
				{
					MessageBox.Show(e.ToString());
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Null until RefreshDBColl has run once.
		/// </summary>
		public ArrayList				GetPrijava
		{
			get	{ return m_al; }
		}

		public ArrayList GetGostiVoPrijava
		{
			get {return m_alPrijavaGosti;}
		}
		#endregion

		public void Dispose()
		{}

	}
	

	
	/// <summary>
	/// Loads a single header. Each method returns null when no row matches or any step throws. When
	/// several rows match, only the first is used.
	/// </summary>
	public class CVratiPrijava : CSQLConnection
	{
		
		public CVratiPrijava()
		{}

		// vrati prijava po ID
		public CPrijava VratiPrijavaPoID(int prijavaID)
		{
			CPrijava prijava = null;
			try
			{
				SqlCommand FindPrijava		= new SqlCommand();
				FindPrijava.Connection		= CSQLConnection.m_conn;
				FindPrijava.CommandText		= "SELECT * FROM tblRecepcijaPrijava WHERE PrijavaID=@PrijavaID";

				FindPrijava.Parameters.Add("@PrijavaID", SqlDbType.Int, 4).Value = prijavaID;

				try
				{
					SqlDataReader oReader	= FindPrijava.ExecuteReader();
					try
					{
						CPrijava		odoc		= new CPrijava();

						if (oReader.HasRows)
						{
							oReader.Read();

							odoc.PrijavaID						= Convert.ToInt32(oReader["PrijavaID"]);
							odoc.PrijavaBroj					= oReader["PrijavaBroj"].ToString().Trim();
							odoc.Rezervacija.RezervacijaID		= Convert.ToInt32(oReader["RezervacijaID"]);
							odoc.SobaBroj						= Convert.ToInt32(oReader["BrojSoba"]);
						
							odoc.CurrentDate					= Convert.ToDateTime(oReader["DateCurrent"]);
							odoc.ArrivalDate					= Convert.ToDateTime(oReader["DateArrival"]);
							odoc.DepartureDate					= Convert.ToDateTime(oReader["DateDeparture"]);

							odoc.CenaTotal						= Convert.ToSingle(oReader["CenaTotal"]);

							prijava								= odoc;
						} 					
					}
					catch(Exception e)
					{
						MessageBox.Show(e.Message.ToString());
					}
					if(!oReader.IsClosed)
					{
						oReader.Close();
					}
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message.ToString());
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message.ToString());
			}
			return prijava;
		}


		// vrati prijava po broj
		public CPrijava VratiPrijavaPoBroj(string brojPrijava)
		{
			CPrijava prijava = null;
			try
			{
				SqlCommand FindPrijava		= new SqlCommand();
				FindPrijava.Connection		= CSQLConnection.m_conn;
				FindPrijava.CommandText		= "SELECT * FROM tblRecepcijaPrijava WHERE PrijavaBroj=@PrijavaBroj";

				// The number is sent as NChar of length 25. The value read back is trimmed, so the
				// returned PrijavaBroj has no surrounding spaces.
				FindPrijava.Parameters.Add("@PrijavaBroj", SqlDbType.NChar, 25).Value = brojPrijava;

				try
				{
					SqlDataReader oReader	= FindPrijava.ExecuteReader();
					try
					{
						CPrijava		odoc		= new CPrijava();

						if (oReader.HasRows)
						{
							oReader.Read();

							odoc.PrijavaID						= Convert.ToInt32(oReader["PrijavaID"]);
							odoc.PrijavaBroj					= oReader["PrijavaBroj"].ToString().Trim();
							odoc.Rezervacija.RezervacijaID		= Convert.ToInt32(oReader["RezervacijaID"]);
							odoc.SobaBroj						= Convert.ToInt32(oReader["BrojSoba"]);
						
							odoc.CurrentDate					= Convert.ToDateTime(oReader["DateCurrent"]);
							odoc.ArrivalDate					= Convert.ToDateTime(oReader["DateArrival"]);
							odoc.DepartureDate					= Convert.ToDateTime(oReader["DateDeparture"]);

							odoc.CenaTotal						= Convert.ToSingle(oReader["CenaTotal"]);

							prijava								= odoc;
						} 					
					}
					catch(Exception e)
					{
						MessageBox.Show(e.Message.ToString());
					}
					if(!oReader.IsClosed)
					{
						oReader.Close();
					}
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message.ToString());
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message.ToString());
			}
			return prijava;
		}

	}




	/// <summary>
	/// Caches the header list for lookup and enumeration. Initialize must run first; until then the
	/// list is empty, FindPrijava finds nothing and foreach yields no items.
	/// </summary>
	public class CCollPrijava :  IDisposable, IEnumerator, IEnumerable
	{
		#region Members
		ArrayList			m_AllPrijavi;
		int					m_nPrijava;

		ArrayList			m_AllGostiVoPrijava;
		CDBCollPrijava		cdbcollprijava;
		#endregion

		#region Prijava
		public CCollPrijava()
		{
			cdbcollprijava	= new CDBCollPrijava();

			m_AllPrijavi	= new ArrayList();
		}

		public void Initialize()
		{
			cdbcollprijava.RefreshDBColl();
			m_AllPrijavi	= cdbcollprijava.GetPrijava;
		}

		#region PrijavaGosti
		public ArrayList FindPrijavaGosti(int docID)
		{
			cdbcollprijava.FindGostiVoPrijava(docID);
			m_AllGostiVoPrijava = cdbcollprijava.GetGostiVoPrijava;
			return m_AllGostiVoPrijava;
		}
		#endregion

		#region Neznam se tuka//Opomena
		/// <summary>
		/// The loop does not stop at a match, so the last header with this number wins. When none
		/// matches, the method returns a new empty CPrijava with PrijavaID 0, not null.
		/// </summary>
		public CPrijava FindPrijava(string sPrijava)
		{
			CPrijava palt = new CPrijava();

			foreach (CPrijava ar in m_AllPrijavi)
			{
				if (ar.PrijavaBroj == sPrijava)
				{
					palt = ar;
				}
			}
			return palt;
		}
		#endregion

		public void Dispose()
		{
		}
		#endregion

		#region IEnumerator members

		/// <summary>
		/// m_nPrijava starts at 0, so Current gives the first element before any MoveNext. After
		/// Reset, one MoveNext is needed to reach it.
		/// </summary>
		public object Current
		{
			get { return m_AllPrijavi[m_nPrijava]; }
		}
	
		/// <summary>
		/// Moves forward only while a next element exists. On the last element it returns false and
		/// leaves the index unchanged.
		/// </summary>
		public bool MoveNext()
		{
			bool bRezultat = true;

			if (m_nPrijava < m_AllPrijavi.Count - 1)
			{
				m_nPrijava ++;
			}
			else
				bRezultat = false;

			return bRezultat;
		}

		public void Reset()
		{
			m_nPrijava = -1;
		}

		/// <summary>
		/// Returns the ArrayList's own enumerator, so foreach over this class does not use or
		/// change the MoveNext, Current and Reset state above.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_AllPrijavi.GetEnumerator();
		}
		#endregion

	}



	#region IPrijava
	/// <summary>
	/// Only these members are available through the interface. IncrementArhivskiBroj takes this
	/// type and reads only PrijavaID.
	/// </summary>
	public interface IPrijava
	{
		int PrijavaID {get; set;}

		string PrijavaBroj {get; set;}
		CRezervacija Rezervacija {get; set;}
		int SobaBroj {get; set;}
		
		DateTime CurrentDate {get; set;}
		DateTime ArrivalDate {get; set;}
		DateTime DepartureDate {get; set;}

		double CenaTotal {get; set;}

		string Status {get; set;}
		DateTime ChangeStatusDate {get; set;}

		void NovaPrijava();

		bool Save();
	}
	#endregion

	#region IPrijavaGosti
	public interface IPrijavaGosti
	{
		int PrijavaGostinID {get; set;}
		int RedenBroj {get; set;}

		CGostin Gostin {get; set;}
		string UslugaSifra {get; set;}
		float Taksa {get; set;}
		float IznosBezTaksa {get; set;}
		float IznosSoTaksa {get; set;}
		float TarifaProcent {get; set;}
	}
	#endregion

	
}
