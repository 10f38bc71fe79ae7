/*
 * Writes reservations and their service lines to SQL Server through the connection inherited from
 * CSQLConnection, which must be open. SaveRezervacija is an upsert keyed by RezervacijaID: inside
 * one transaction it updates or inserts the tblRezervacija row, then writes that reservation's
 * rows in tblRezervacijaUslugiStavki, numbering non-blank lines from 1.
 * SaveRezervacijaUslugiStavki runs only the line inserts, and IncrementArhivskiBroj writes a value
 * into tblArhiva. Each method returns false when an exception reaches its outer catch, after
 * showing the message in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace evmeTor
{
    public class CDBRezervacija : CSQLConnection
    {
        public CDBRezervacija()
        {
        }
        #region Save Method

        /// <summary>
        /// Callers must pass a reservation whose UslugiStavka is not null, because its Count is
        /// read before the try and a null list throws straight to the caller.
        /// </summary>
        public bool SaveRezervacija(CRezervacija Rezervacija)
        {
            bool boolOperationOK = true;
            int brojac = Rezervacija.UslugiStavka.Count;
            // Declared outside the try so the catch can roll back a transaction that is still
            // open.
            SqlTransaction trans = null;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblRezervacija WHERE RezervacijaID = @RezervacijaID ";
                cmd.Parameters.AddWithValue("@RezervacijaID", Rezervacija.RezervacijaID.ToString());

                // The existence check already runs inside the transaction, so the reader, the
                // header write and every line write share one unit of work and succeed or fail
                // together.
                trans = m_conn.BeginTransaction();
                cmd.Transaction = trans;

                SqlDataReader rdr = cmd.ExecuteReader();

                // An existing row selects the update path; otherwise a new row is inserted with
                // the caller's RezervacijaID.
                if (rdr.HasRows)
                {
                    // note first the update 
                    rdr.Close();
                    // Closing the reader just above is required, since with default connection
                    // settings an open reader blocks the next command on the same connection. The
                    // update leaves Status and DateChangeStatus as they are; only the insert path
                    // writes them.
                    cmd.CommandText = "UPDATE tblRezervacija SET "
                                        + " RezervacijaBroj = @RezervacijaBroj, "
                                        + " GuestID = @GuestID, "
                                        + "RezervantLice = @RezervantLice, "
                                        + "RezervantFirmaID = @RezervantFirmaID, "
                                        + "BrojSoba = @BrojSoba, "
                                        + "BrojNaGosti = @BrojNaGosti, "
                                        + "DateCurrent = @DateCurrent, "
                                        + "CenaTotal = @CenaTotal, "
                                        + "DateArrival = @DateArrival, "
                                        + "DateDeparture = @DateDeparture, "
                                        + "Komentar = @Komentar "
                                        + "WHERE RezervacijaID = @RezervacijaID ";

                    // Null strings are stored as empty strings. @RezervacijaID is still bound from
                    // the select above and is reused by the WHERE clause and by the delete.
                    cmd.Parameters.AddWithValue("@RezervacijaBroj", Rezervacija.RezervacijaBroj ?? "");
                    cmd.Parameters.AddWithValue("@GuestID", Rezervacija.GostinBroj ?? "");
                    cmd.Parameters.AddWithValue("@RezervantLice", Rezervacija.RezerviralLice ?? "");
                    cmd.Parameters.AddWithValue("@RezervantFirmaID", Rezervacija.RezerviralFirma ?? "");
                    cmd.Parameters.AddWithValue("@BrojSoba", Rezervacija.SobaBroj);
                    cmd.Parameters.AddWithValue("@BrojNaGosti", Rezervacija.BrojNaGosti);
                    cmd.Parameters.AddWithValue("@Komentar", Rezervacija.Komentar ?? "");
                    cmd.Parameters.Add("@DateCurrent", SqlDbType.DateTime).Value = Rezervacija.CurrentDate;
                    cmd.Parameters.Add("@DateArrival", SqlDbType.DateTime).Value = Rezervacija.ArrivalDate;
                    cmd.Parameters.Add("@DateDeparture", SqlDbType.DateTime).Value = Rezervacija.DepartureDate;
                    cmd.Parameters.Add("@CenaTotal", SqlDbType.Float).Value = Rezervacija.CenaTotal;
                    cmd.ExecuteNonQuery();

                    // se bris vnesot od sostojbata

                    cmd.CommandText = "DELETE FROM tblRezervacijaUslugiStavki WHERE RezervacijaID = @RezervacijaID ";
                    // All stored lines for the reservation are removed and the current list is
                    // reinserted, so lines removed in memory also disappear from the table.
                    cmd.ExecuteNonQuery();

                    if (brojac != 0)
                    {
                        int RBR = 0;
                        for (int i = 0; i < brojac; i++)
                        {
                            CUslugiStavka Sostojba = (CUslugiStavka)Rezervacija.UslugiStavka[i];
                            // Lines with an empty service code are skipped and do not use up a
                            // number, so codes A, empty, B produce rows with RedenBroj 1 and 2. A
                            // null code passes this test and is stored as an empty string.
                            if (Sostojba.Uslugi.UslugaSifra  != "")
                            {
                                RBR++;
                                // A separate command per line avoids clashing with the parameters
                                // already on cmd. It must carry the transaction, because SqlClient
                                // rejects a command without it on a connection with a pending
                                // transaction.
                                SqlCommand cmds = new SqlCommand();
                                cmds.Connection = m_conn;
                                cmds.Transaction = trans;
                                cmds.CommandText = "INSERT INTO tblRezervacijaUslugiStavki ( " +
                                                    "RezervacijaID, RedenBroj, UslugaSifra, UslugaIme, UslugaCena , " +
                                                    "BrojLica, Taksa, IznosBezTaksa, IznosSoTaksa) " +
                                                    "VALUES (@RezervacijaID, @RedenBroj, @UslugaSifra, @UslugaIme, @Cena , " +
                                                    "@BrojLica, @Taksa, @IznosBezTaksa, @IznosSoTaksa )";

                                cmds.Parameters.AddWithValue("@RezervacijaID", Rezervacija.RezervacijaID.ToString());
                                cmds.Parameters.AddWithValue("@RedenBroj", RBR.ToString());
                                cmds.Parameters.AddWithValue("@UslugaSifra", Sostojba.Uslugi.UslugaSifra ?? "");
                                cmds.Parameters.AddWithValue("@UslugaIme", Sostojba.Uslugi.UslugaIme ?? "");
                                cmds.Parameters.Add("@BrojLica", SqlDbType.Float).Value = Sostojba.BrojLica;
                                cmds.Parameters.Add("@Cena", SqlDbType.Float).Value = Sostojba.Cena ;
                                cmds.Parameters.Add("@Taksa", SqlDbType.Float).Value = Sostojba.Taksa ;
                                cmds.Parameters.Add("@IznosBezTaksa", SqlDbType.Float).Value = Sostojba.IznosBezTaksa;
                                cmds.Parameters.Add("@IznosSoTaksa", SqlDbType.Float).Value = Sostojba.IznosSoTaksa;

                                cmds.ExecuteNonQuery();
                            }
                        }
                    }
                }
                else
                {
                    // prvo se pravi insert
                    rdr.Close();
                    // Unlike the update, the insert also writes Status and DateChangeStatus from
                    // the reservation.
                    cmd.CommandText = "INSERT INTO tblRezervacija (" +
                                      "RezervacijaID, RezervacijaBroj, GuestID, " +
                                      "RezervantLice, RezervantFirmaID, BrojSoba, " +
                                      "BrojNaGosti, DateCurrent, CenaTotal, " +
                                      "DateArrival , DateDeparture, Status, DateChangeStatus, Komentar ) " +
                                      "VALUES ( @RezervacijaID, @RezervacijaBroj, @GuestID, " +
                                      "@RezervantLice, @RezervantFirmaID, @BrojSoba, " +
                                      "@BrojNaGosti, @DateCurrent, @CenaTotal, " +
                                      "@DateArrival, @DateDeparture, @Status, @DateChangeStatus, @Komentar )";

                    cmd.Parameters.AddWithValue("@RezervacijaBroj", Rezervacija.RezervacijaBroj ?? "");
                    cmd.Parameters.AddWithValue("@GuestID", Rezervacija.GostinBroj ?? "");
                    cmd.Parameters.AddWithValue("@RezervantLice", Rezervacija.RezerviralLice ?? "");
                    cmd.Parameters.AddWithValue("@RezervantFirmaID", Rezervacija.RezerviralFirma ?? "");
                    cmd.Parameters.AddWithValue("@BrojSoba", Rezervacija.SobaBroj);
                    cmd.Parameters.AddWithValue("@BrojNaGosti", Rezervacija.BrojNaGosti);
                    cmd.Parameters.AddWithValue("@Status", Rezervacija.Status ?? "");
                    cmd.Parameters.AddWithValue("@Komentar", Rezervacija.Komentar ?? "");
                    cmd.Parameters.Add("@DateCurrent", SqlDbType.DateTime).Value = Rezervacija.CurrentDate;
                    cmd.Parameters.Add("@DateArrival", SqlDbType.DateTime).Value = Rezervacija.ArrivalDate;
                    cmd.Parameters.Add("DateDeparture", SqlDbType.DateTime).Value = Rezervacija.DepartureDate;
                    cmd.Parameters.Add("@CenaTotal", SqlDbType.Float).Value = Rezervacija.CenaTotal;
                    cmd.Parameters.Add("@DateChangeStatus", SqlDbType.DateTime).Value = Rezervacija.ChangeStatusDate;
                    cmd.ExecuteNonQuery();

                    // Same numbering rule as the update path, but here no delete runs first.
                    if (brojac != 0)
                    {
                        int RBR = 0;
                        for (int i = 0; i < brojac; i++)
                        {
                            CUslugiStavka Sostojba = (CUslugiStavka)Rezervacija.UslugiStavka[i];
                            if (Sostojba.Uslugi.UslugaSifra != "")
                            {
                                RBR++;
                                SqlCommand cmds = new SqlCommand();
                                cmds.Connection = m_conn;
                                cmds.Transaction = trans;
                                cmds.CommandText = "INSERT INTO tblRezervacijaUslugiStavki ( " +
                                                    "RezervacijaID, RedenBroj, UslugaSifra, UslugaIme, UslugaCena , " +
                                                    "BrojLica, Taksa, IznosBezTaksa, IznosSoTaksa) " +
                                                    "VALUES (@RezervacijaID, @RedenBroj, @UslugaSifra, @UslugaIme, @Cena , " +
                                                    "@BrojLica, @Taksa, @IznosBezTaksa, @IznosSoTaksa )";

                                cmds.Parameters.AddWithValue("@RezervacijaID", Rezervacija.RezervacijaID.ToString());
                                cmds.Parameters.AddWithValue("@RedenBroj", RBR.ToString());
                                cmds.Parameters.AddWithValue("@UslugaSifra", Sostojba.Uslugi.UslugaSifra ?? "");
                                cmds.Parameters.AddWithValue("@UslugaIme", Sostojba.Uslugi.UslugaIme ?? "");
                                cmds.Parameters.Add("@BrojLica", SqlDbType.Float).Value = Sostojba.BrojLica;
                                cmds.Parameters.Add("@Cena", SqlDbType.Float).Value = Sostojba.Cena;
                                cmds.Parameters.Add("@Taksa", SqlDbType.Float).Value = Sostojba.Taksa;
                                cmds.Parameters.Add("@IznosBezTaksa", SqlDbType.Float).Value = Sostojba.IznosBezTaksa;
                                cmds.Parameters.Add("@IznosSoTaksa", SqlDbType.Float).Value = Sostojba.IznosSoTaksa;

                                cmds.ExecuteNonQuery();
                            }
                        }
                    }
                }
                // A commit failure is handled here: the transaction is rolled back and the message
                // shown.
                try
                {
                    trans.Commit();
                }
                catch (Exception exp)
                {
                    trans.Rollback();
                    MessageBox.Show(exp.Message.ToString());
                }
                // Clearing the reference keeps the outer catch from rolling back a transaction
                // that has already finished.
                trans = null;
            }
            catch (Exception ex)
            {
                // Failures before the commit roll back the pending transaction.
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                MessageBox.Show(ex.Message.ToString());
                boolOperationOK = false;
            }

            return boolOperationOK;
        }

        /// <summary>
        /// Takes the interface and reads only RezervacijaID from it.
        /// </summary>
        public bool IncrementArhivskiBroj(IRezervacija  Rezervacija)
        {
            bool boolOperationOK = true;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblArhiva";

                // Runs outside any transaction, and the reader is closed before BeginTransaction
                // below.
                SqlDataReader rdr = cmd.ExecuteReader();

                if (rdr.HasRows)
                {
                    rdr.Close();
                    // There is no WHERE clause, so every row in tblArhiva gets ArhivskiBroj set to
                    // the reservation id, passed as a string. The existing value is neither read
                    // nor added to.
                    cmd.CommandText = "UPDATE tblArhiva SET "
                                    + "ArhivskiBroj = @ArhivskiBroj ";
                    cmd.Parameters.AddWithValue("@ArhivskiBroj", Rezervacija.RezervacijaID.ToString());
                }
                rdr.Close();

                // The write runs in its own transaction; a failure is rolled back and shown
                // locally.
                SqlTransaction trans = m_conn.BeginTransaction();
                cmd.Transaction = trans;
                try
                {
                    cmd.ExecuteNonQuery();
                    trans.Commit();
                }
                catch (Exception exp)
                {
                    trans.Rollback();
                    MessageBox.Show(exp.Message.ToString());
                }
                trans = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                boolOperationOK = false;
            }

            return boolOperationOK;
        }

        /// <summary>
        /// Inserts the lines only, without deleting existing rows or touching tblRezervacija, so
        /// RedenBroj starts again at 1 on every call.
        /// </summary>
        public bool SaveRezervacijaUslugiStavki(CRezervacija rezervacija)
        {
            bool boolOperationOK = true;
            int brojac = rezervacija.UslugiStavka.Count;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_conn;

            // BeginTransaction, like the Count read above, sits outside the try, so a failure
            // there propagates to the caller instead of returning false.
            SqlTransaction trans = m_conn.BeginTransaction();
            cmd.Transaction = trans;

            try
            {
                
                // With no items nothing is inserted and the empty transaction is committed.
                if (brojac != 0)
                {
                    int RBR = 0;
                    for (int i = 0; i < brojac; i++)
                    {
                        CUslugiStavka Sostojba = (CUslugiStavka)(rezervacija.UslugiStavka[i]);
                        // Blank codes are skipped without using up a number, as in
                        // SaveRezervacija.
                        if (Sostojba.Uslugi.UslugaSifra != "")
                        {
                            RBR++;
                            cmd.CommandText = "INSERT INTO tblRezervacijaUslugiStavki ( " +
                                    "RezervacijaID, RedenBroj, UslugaSifra, UslugaIme, UslugaCena , " +
                                    "BrojLica, Taksa, IznosBezTaksa, IznosSoTaksa) " +
                                    "VALUES (@RezervacijaID, @RedenBroj, @UslugaSifra, @UslugaIme, @Cena , " +
                                    "@BrojLica, @Taksa, @IznosBezTaksa, @IznosSoTaksa )";

                            // The single command is reused for every line, so its parameters are
                            // cleared first; otherwise the second line would add names that are
                            // already present.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@RezervacijaID", rezervacija.RezervacijaID.ToString());
                            cmd.Parameters.AddWithValue("@RedenBroj", RBR.ToString());
                            cmd.Parameters.AddWithValue("@UslugaSifra", Sostojba.Uslugi.UslugaSifra ?? "");
                            cmd.Parameters.AddWithValue("@UslugaIme", Sostojba.Uslugi.UslugaIme ?? "");
                            cmd.Parameters.Add("@BrojLica", SqlDbType.Float).Value = Sostojba.BrojLica;
                            cmd.Parameters.Add("@Cena", SqlDbType.Float).Value = Sostojba.Cena;
                            cmd.Parameters.Add("@Taksa", SqlDbType.Float).Value = Sostojba.Taksa;
                            cmd.Parameters.Add("@IznosBezTaksa", SqlDbType.Float).Value = Sostojba.IznosBezTaksa;
                            cmd.Parameters.Add("@IznosSoTaksa", SqlDbType.Float).Value = Sostojba.IznosSoTaksa;

                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                trans.Commit();
                trans = null;
            }
            catch (Exception ex)
            {
                // Any failed insert rolls back the lines already written in this call.
                trans.Rollback();
                MessageBox.Show(ex.Message.ToString());
                boolOperationOK = false;
            }

            return boolOperationOK;
        }
        #endregion
    }
}
