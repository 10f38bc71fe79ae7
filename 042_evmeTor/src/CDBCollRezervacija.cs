/*
 * Loads reservation headers, and the service lines of one reservation, from SQL Server into
 * ArrayLists that callers then read through the two properties. Each load method replaces its own
 * list before querying, so a property returns only the result of the latest call, or null if the
 * matching method was never called. Both methods run a plain reader on the connection inherited
 * from CSQLConnection, which must already be open. Failures are reported in a message box instead
 * of being thrown to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace evmeTor
{
    internal class CDBCollRezervacija : CSQLConnection, System.IDisposable
    {
        
        /// <summary>
        /// Reservations from the last RefreshDBColl call, in RezervacijaID order; each element is a
        /// CRezervacija.
        /// </summary>
        private ArrayList m_al;
        /// <summary>
        /// Service lines from the last FindUslugiStavkiVoRezervacija call; each element is a
        /// CUslugiStavka.
        /// </summary>
        private ArrayList m_alUslugiStavki;
        /// <summary>
        /// Incremented once for each row read by either load method.
        /// </summary>
        private int m_NoOfElements = 0;
       
        public CDBCollRezervacija()
        {
        }
        // Database

        public void RefreshDBColl()
        {
            // A fresh list is created before the query runs, so after a failed query the property
            // exposes an empty list rather than the previous results.
            m_al = new ArrayList();

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblRezervacija  ORDER BY RezervacijaID";

                try
                {
                    SqlDataReader rdr = cmd.ExecuteReader();
                    try
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                CRezervacija Rezervacija = new CRezervacija();
                                // Convert.ToInt32 and Convert.ToDateTime throw on a NULL column,
                                // which ends the loop through the catch below, and rows added
                                // before that stay in the list. Text columns turn NULL into an
                                // empty string through ToString.
                                Rezervacija.RezervacijaID  = Convert.ToInt32(rdr["RezervacijaID"]);
                                Rezervacija.RezervacijaBroj = rdr["RezervacijaBroj"].ToString().Trim();
                                Rezervacija.GostinBroj = rdr["GuestID"].ToString().Trim();
                                Rezervacija.RezerviralLice = rdr["RezervantLice"].ToString().Trim();
                                Rezervacija.RezerviralFirma = rdr["RezervantFirmaID"].ToString().Trim();
                                Rezervacija.SobaBroj = Convert.ToInt32(rdr["BrojSoba"]);
                                Rezervacija.CurrentDate  = Convert.ToDateTime(rdr["DateCurrent"]);
                                Rezervacija.ArrivalDate  = Convert.ToDateTime(rdr["DateArrival"]);
                                Rezervacija.DepartureDate  = Convert.ToDateTime(rdr["DateDeparture"]);
                                Rezervacija.BrojNaGosti  = Convert.ToInt32(rdr["BrojNaGosti"]);
                                // Read as single precision, so the value is rounded to float
                                // before it reaches the object.
                                Rezervacija.CenaTotal  = Convert.ToSingle(rdr["CenaTotal"]);
                                Rezervacija.Komentar  = rdr["Komentar"].ToString().Trim();
                                
                                m_al.Add(Rezervacija);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }

                    // The reader is closed so the same connection can run its next command. This
                    // line is not reached when ExecuteReader itself threw.
                    if (!rdr.IsClosed)
                        rdr.Close();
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

        public void FindUslugiStavkiVoRezervacija(int docID )
        {
            // With no matching rows the list stays empty rather than null.
            m_alUslugiStavki = new ArrayList();

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblRezervacijaUslugiStavki " +
                                    "WHERE RezervacijaID = @RezervacijaID";
                cmd.Parameters.AddWithValue("@RezervacijaID", docID.ToString());

                try
                {
                    SqlDataReader rdr = cmd.ExecuteReader();
                    try
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                // Fields are written into Sostojba.Uslugi without creating it, so
                                // this relies on a new CUslugiStavka already holding a service
                                // object. RedenBroj, IznosBezTaksa and the line id are not read
                                // here.
                                CUslugiStavka Sostojba = new CUslugiStavka();
                                
                                Sostojba.Uslugi.UslugaSifra  = rdr["UslugaSifra"].ToString().Trim();
                                Sostojba.Uslugi.UslugaIme   = rdr["UslugaIme"].ToString().Trim();
                                Sostojba.Cena = Convert .ToSingle (rdr["UslugaCena"]);
                                Sostojba.BrojLica = Convert.ToSingle(rdr["BrojLica"]);
                                Sostojba.Taksa  = Convert.ToSingle(rdr["Taksa"]);
                                Sostojba.IznosSoTaksa  = Convert.ToSingle (rdr["IznosSoTaksa"]);

                                m_alUslugiStavki.Add(Sostojba);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }

                    if (!rdr.IsClosed)
                        rdr.Close();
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
        /// Returns the live list, not a copy, and it is null before the first RefreshDBColl call.
        /// </summary>
        public ArrayList GetRezervacija
        {
            get
            {
                return m_al;
            }
        }

        public ArrayList GetUslugiStavkiVoRezervacija
        {
            get
            {
                return m_alUslugiStavki;
            }
        }

        
    #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion
    }
}
