/*
 * Models a product record and stores it in the tblProizvod table. CProizvod holds the field values
 * in memory and gets its defaults from New(). Its Save() hands the object to a CDBProizvod, which
 * looks the code up and then either updates the row or inserts a new one. CDBProizvod can also
 * insert a whole collection of products in one transaction, skipping codes that already exist, and
 * can set NULL DomasenProizvod flags to false in two tables. All SQL runs on the static connection
 * CSQLConnection.m_conn, and most errors are shown in a message box rather than thrown to the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZalmeDor.Core;
using evveVio.SQLConnection;

namespace Accounting
{
    #region Delegati
    // repeat of ctrlAllProizvodi.cs: public delegate void EscapeFromProizvodiEventHandler(object sender, EscapeFromProizvodiEventArgs arg);
    // repeat of ctrlAllProizvodi.cs: public delegate void SelectFromAllProizvodiEventHandler(object sender, SelectFromAllProizvodiEventArgs arg);
    public delegate void StatusBarProInfEventHandler(object sender, StatusBarProInfEventArgs arg);
    // repeat of ctrlAllProizvodi.cs: public delegate void NewProizvodEventHandler(object sender, NewProizvodEventArgs arg);
    #endregion

    #region Eventi
    public class StatusBarProInfEventArgs : System.EventArgs
    {
        /// <summary>
        /// Text for the status bar, set once in the constructor and read-only afterwards;
        /// frmProizvodi copies it into its status label.
        /// </summary>
        private string m_informacija;

        public StatusBarProInfEventArgs(string informacija)
        {
            m_informacija = informacija;
        }

        public string Informacija
        {
            get
            {
                return m_informacija;
            }
        }
    }
    #endregion

    /// <summary>
    /// In-memory product. The values written to the database come from the properties here, but
    /// CarinskaTarifa and CarinskaTarifaIme are kept only in memory, because
    /// CDBProizvod.SaveProizvod never reads them.
    /// </summary>
    public class CProizvod : IProizvod, IDisposable
    {
        /// <summary>
        /// Database helper used by Save(); it is created once per product in the constructor.
        /// </summary>
        private CDBProizvod m_dbm;
        private string m_ProizvodSifra;                 // ProizvodSifra
        private string m_ProizvodBarkod;                // ProizvodBarkod
        private string m_ProizvodIme;                   // ProizvodIme
        private Accounting.CEdmerka m_Edmerka;          // Edmerka
        private Accounting.CTarifa m_Tarifa;            // Tarifa
        private bool m_PlatenDanok;                     // PlatenDanok
        private float m_ProdaznaCena;                   // ProdaznaCena
        private bool m_AvtomatskaKolicina;              // AvtomatskaKolicina
        /// <summary>
        /// Initialised to empty here rather than in New(), so calling New() again does not clear
        /// these two values.
        /// </summary>
        private string m_CarinskaTarifa = string.Empty; // CarinskaTarifa
        private string m_CarinskaTarifaIme = string.Empty; // CarinskaTarifaIme
        private bool m_DomasenProizvod; // DomasenProizvod

        public CProizvod()
        {
            // Sets every persisted field to its default before the helper exists, so a new product
            // is never null-valued in its code, barcode, name, unit or tariff.
            New();

            m_dbm = new CDBProizvod();
        }

        public string ProizvodSifra
        {
            get
            {
                return m_ProizvodSifra;
            }
            set
            {
                m_ProizvodSifra = value;
            }
        }
        public string ProizvodBarkod
        {
            get
            {
                return m_ProizvodBarkod;
            }
            set
            {
                m_ProizvodBarkod = value;
            }
        }
        public string ProizvodIme
        {
            get
            {
                return m_ProizvodIme;
            }
            set
            {
                m_ProizvodIme = value;
            }
        }
        public Accounting.CEdmerka Edmerka
        {
            get
            {
                return m_Edmerka;
            }
            set
            {
                m_Edmerka = value;
            }
        }
        public Accounting.CTarifa Tarifa
        {
            get
            {
                return m_Tarifa;
            }
            set
            {
                m_Tarifa = value;
            }
        }
        public bool PlatenDanok
        {
            get
            {
                return m_PlatenDanok;
            }
            set
            {
                m_PlatenDanok = value;
            }
        }
        public float ProdaznaCena
        {
            get
            {
                return m_ProdaznaCena;
            }
            set
            {
                m_ProdaznaCena = value;
            }
        }
        public bool AvtomatskaKolicina
        {
            get
            {
                return m_AvtomatskaKolicina;
            }
            set
            {
                m_AvtomatskaKolicina = value;
            }
        }

        public bool DomasenProizvod
        {
            get
            {
                return m_DomasenProizvod;
            }
            set
            {
                m_DomasenProizvod = value;
            }
        }

        /// <summary>
        /// Resets the product to a blank record and always returns true. For example, after New()
        /// the price is 0, PlatenDanok is true, and both flags are false. Edmerka and Tarifa are
        /// replaced with fresh objects whose names are empty, so later reads of Edmerka.Edmerka do
        /// not hit a null object.
        /// </summary>
        public bool New()
        {
            m_ProizvodSifra = "";
            m_ProizvodBarkod = "";
            m_ProizvodIme = "";
            m_Edmerka = new CEdmerka();
            m_Edmerka.Edmerka = "";
            m_Tarifa = new CTarifa();
            m_Tarifa.Tarifa = "";
            m_PlatenDanok = true;
            m_ProdaznaCena = 0;
            m_AvtomatskaKolicina = false;
            m_DomasenProizvod = false;
            return true;
        }

        /// <summary>
        /// Delegates to CDBProizvod.SaveProizvod, which returns false only when an exception was
        /// caught during the lookup or the write.
        /// </summary>
        public bool Save()
        {
            bool MSS;
            MSS = m_dbm.SaveProizvod(this);
            return MSS;
        }

        /// <summary>
        /// Edit and Cancel change nothing and always report success.
        /// </summary>
        public bool Edit()
        {
            return true;
        }
        public bool Cancel()
        {
            return true;
        }

        public string CarinskaTarifa
        {
            get
            {
                return m_CarinskaTarifa;
            }
            set
            {
                m_CarinskaTarifa = value;
            }
        }

        public string CarinskaTarifaIme
        {
            get
            {
                return m_CarinskaTarifaIme;
            }
            set
            {
                m_CarinskaTarifaIme = value;
            }
        }

        /// <summary>
        /// Holds no resources to release; the helper's Dispose is empty as well.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Runs product SQL on the shared static connection inherited through CSQLConnection. Every
    /// method reads the connection from CSQLConnection.m_conn rather than opening its own.
    /// </summary>
    public class CDBProizvod : evveVio.SQLConnection.CSQLConnection, IDBProizvod, IDisposable
    {
        public CDBProizvod()
        {
        }

        /// <summary>
        /// Inserts or updates a product by code. A SELECT on ProizvodSifra decides the branch: if
        /// any row exists, the row is updated, and otherwise a new row is inserted. The three bool
        /// properties are written as N'1' or N'0' literals. Any exception shows a message box and
        /// makes the method return false. A null Edmerka or Tarifa object throws when its name is
        /// read, so it also ends up here.
        /// </summary>
        public bool SaveProizvod(IProizvod Proizvod)
        {
            bool BVracil = true;
            try
            {
                // One command is reused for the lookup and the write, so the @ProizvodSifra
                // parameter added below stays attached. It then serves as the key in the UPDATE's
                // WHERE clause and as the code value in the INSERT.
                SqlCommand mSQLCommand = new SqlCommand();
                mSQLCommand.Connection = CSQLConnection.m_conn;
                mSQLCommand.CommandText = "SELECT * "
                    + "FROM tblProizvod "
                    + "WHERE ProizvodSifra = @ProizvodSifra ";
                // A null code is sent as an empty string, so the lookup and the write both use ""
                // as the key.
                mSQLCommand.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Proizvod.ProizvodSifra ?? string.Empty;

                // HasRows only tells whether a match exists; the columns are never read.
                SqlDataReader mreader = mSQLCommand.ExecuteReader();
                if (mreader.HasRows)
                {
                    // The reader must be closed before ExecuteNonQuery can run on the same
                    // connection, because that connection allows only one open reader at a time.
                    mreader.Close();

                    // Each flag maps true to "1" and false to "0". For example, PlatenDanok=false
                    // gives Platendanok = N'0'.
                    string PlatenDanok = "1";
                    if (Proizvod.PlatenDanok == false)
                    {
                        PlatenDanok = "0";
                    }

                    string AvtomatskaKolicina = "1";
                    if (Proizvod.AvtomatskaKolicina == false)
                    {
                        AvtomatskaKolicina = "0";
                    }

                    string DomasenProizvod = "1";
                    if (Proizvod.DomasenProizvod == false)
                    {
                        DomasenProizvod = "0";
                    }

                    // The product code itself is not updated; it only selects the row.
                    // AvtomatskaKolicina is stored in the InkrementSoBarkod column.
                    mSQLCommand.CommandText = "UPDATE tblProizvod SET "
                        + "ProizvodBarkod = @ProizvodBarkod, "
                        + "ProizvodIme = @ProizvodIme,"
                        + "Edmerka = @Edmerka,  "
                        + "Tarifa = @Tarifa, "
                        + "ProdaznaCena = @ProdaznaCena, "
                        + "Platendanok = N'" + PlatenDanok + "',  "
                        + "InkrementSoBarkod = N'" + AvtomatskaKolicina + "', "
                        + "DomasenProizvod = N'" + DomasenProizvod + "'  "
                        + "WHERE ProizvodSifra = @ProizvodSifra ";

                    // These parameters are added only after the branch is chosen, so each one is
                    // added exactly once alongside the existing @ProizvodSifra. Null strings
                    // become empty strings.
                    mSQLCommand.Parameters.Add("@ProizvodBarkod", SqlDbType.NVarChar).Value = Proizvod.ProizvodBarkod ?? string.Empty;
                    mSQLCommand.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = Proizvod.ProizvodIme ?? string.Empty;
                    mSQLCommand.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = Proizvod.Edmerka.Edmerka ?? string.Empty;
                    mSQLCommand.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = Proizvod.Tarifa.Tarifa ?? string.Empty;
                    mSQLCommand.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = Proizvod.ProdaznaCena;
                    // Writes every matching row for this code; the method does not check the
                    // affected row count.
                    mSQLCommand.ExecuteNonQuery();
                }
                else
                {
                    // The reader is closed before the INSERT for the same one-reader reason as in
                    // the update branch.
                    mreader.Close();

                    string PlatenDanok = "1";
                    if (Proizvod.PlatenDanok == false)
                    {
                        PlatenDanok = "0";
                    }

                    string AvtomatskaKolicina = "1";
                    if (Proizvod.AvtomatskaKolicina == false)
                    {
                        AvtomatskaKolicina = "0";
                    }

                    string DomasenProizvod = "1";
                    if (Proizvod.DomasenProizvod == false)
                    {
                        DomasenProizvod = "0";
                    }

                    // The column list and VALUES list follow the same order: the code, barcode,
                    // name, unit, tariff and price come from parameters, and the three flags are
                    // inlined as literals.
                    mSQLCommand.CommandText = "INSERT INTO tblProizvod "
                        + "(ProizvodSifra, ProizvodBarkod, ProizvodIme, Edmerka, Tarifa, ProdaznaCena,PlatenDanok, InkrementSoBarkod, DomasenProizvod ) "
                        + "VALUES (@ProizvodSifra, @ProizvodBarkod, @ProizvodIme,  @Edmerka, @Tarifa, @ProdaznaCena,  N'" + PlatenDanok + "', N'" + AvtomatskaKolicina + "', N'" + DomasenProizvod + "') ";

                    // These are the same parameter values as in the update branch. @ProizvodSifra
                    // was already added for the lookup.
                    mSQLCommand.Parameters.Add("@ProizvodBarkod", SqlDbType.NVarChar).Value = Proizvod.ProizvodBarkod ?? string.Empty;
                    mSQLCommand.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = Proizvod.ProizvodIme ?? string.Empty;
                    mSQLCommand.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = Proizvod.Edmerka.Edmerka ?? string.Empty;
                    mSQLCommand.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = Proizvod.Tarifa.Tarifa ?? string.Empty;
                    mSQLCommand.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = Proizvod.ProdaznaCena;
                    mSQLCommand.ExecuteNonQuery();
                }

                SqlTransaction mTrans;
                mTrans = CSQLConnection.m_conn.BeginTransaction();
                mSQLCommand.Transaction = mTrans;

                try
                {
                    mTrans.Commit();
                }
                catch (Exception ex)
                {
                    mTrans.Rollback();
                    MessageBox.Show(ex.Message.ToString());
                }
                mTrans = null;
            }
            catch (Exception ex)
            {
                // Shows only the exception message and reports failure to Save().
                MessageBox.Show(ex.Message.ToString());
                BVracil = false;
            }

            return BVracil;
        }

        /// <summary>
        /// Sets DomasenProizvod to false wherever it is NULL, first in tblProizvod and then in
        /// tblIzleznaFakturaStavka. Both updates share one transaction, so either both tables
        /// change or neither does. Rows that already hold a value are left untouched.
        /// </summary>
        public void SetDomasenProizvodN()
        {
            SqlTransaction mTransaction = null;
            // The transaction is started outside the try block, so a failure to start it is thrown
            // to the caller instead of being shown in a message box.
            mTransaction = CSQLConnection.m_conn.BeginTransaction();
            try
            {
                string mSQL = "UPDATE tblProizvod SET DomasenProizvod=@DomasenProizvod  WHERE DomasenProizvod IS NULL ";
                SqlCommand mcmd = new SqlCommand(mSQL, CSQLConnection.m_conn, mTransaction);
                // The value is sent as a Bit parameter with value false, which SQL Server stores
                // as 0.
                mcmd.Parameters.Add("@DomasenProizvod", SqlDbType.Bit).Value = false;
                mcmd.ExecuteNonQuery();

                // A new command is created for the second table, bound to the same transaction as
                // the first.
                mSQL = "UPDATE tblIzleznaFakturaStavka SET DomasenProizvod=@DomasenProizvod  WHERE DomasenProizvod IS NULL ";
                mcmd = new SqlCommand(mSQL, CSQLConnection.m_conn, mTransaction);
                mcmd.Parameters.Add("@DomasenProizvod", SqlDbType.Bit).Value = false;
                mcmd.ExecuteNonQuery();

                // The commit is reached only if both updates succeeded.
                mTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Undoes whichever of the two updates already ran, then reports the error to the
                // user.
                mTransaction.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // The transaction is disposed whether the updates succeeded or failed.
                if (mTransaction != null) mTransaction.Dispose();
                mTransaction = null;
            }
        }

        /// <summary>
        /// Inserts each product in the collection whose code is not yet in tblProizvod. Products
        /// that already exist are skipped, not updated. All the inserts share one transaction, so
        /// an exception during any insert rolls back the whole batch.
        /// </summary>
        public void InsertProizvod(CCollProizvod collProizvod)
        {
            SqlTransaction mTransaction = null;
            try
            {
                // The transaction starts inside the try block, so if it fails to start, the outer
                // catch shows the error instead of throwing it.
                mTransaction = CSQLConnection.m_conn.BeginTransaction();

                // Each element is treated as a CProizvod when it is read from the collection.
                foreach (CProizvod mProizvod in collProizvod)
                {
                    // A fresh command is created for each product so that its parameters do not
                    // pile up across iterations. Each command is attached to the shared
                    // transaction.
                    SqlCommand mSQLCommand = new SqlCommand();
                    mSQLCommand.Connection = CSQLConnection.m_conn;
                    mSQLCommand.Transaction = mTransaction;

                    // The flags are converted exactly as in SaveProizvod: true becomes "1" and
                    // false becomes "0".
                    string PlatenDanok = "1";
                    if (mProizvod.PlatenDanok == false)
                    {
                        PlatenDanok = "0";
                    }

                    string AvtomatskaKolicina = "1";
                    if (mProizvod.AvtomatskaKolicina == false)
                    {
                        AvtomatskaKolicina = "0";
                    }

                    string DomasenProizvod = "1";
                    if (mProizvod.DomasenProizvod == false)
                    {
                        DomasenProizvod = "0";
                    }

                    // The existence check and the INSERT run as one T-SQL statement. For example,
                    // if the code is already present, the count is 1, so the IF is false and
                    // nothing is written for that product.
                    mSQLCommand.CommandText = "if  (SELECT count (tblProizvod.ProizvodSifra) "
                                            + "FROM tblProizvod "
                                            + "WHERE tblProizvod.ProizvodSifra = @ProizvodSifra) = 0 "
                                            + "INSERT INTO tblProizvod "
                                            + "(ProizvodSifra, "
                                            + "ProizvodBarkod, "
                                            + "ProizvodIme, "
                                            + "Edmerka, "
                                            + "Tarifa, "
                                            + "ProdaznaCena, "
                                            + "PlatenDanok, "
                                            + "InkrementSoBarkod, "
                                            + "DomasenProizvod "
                                            + ") "
                                            + " VALUES (  @ProizvodSifra, @ProizvodBarkod, @ProizvodIme, @EdMerka, @Tarifa, @ProdaznaCena, N'" + PlatenDanok + "', N'" + AvtomatskaKolicina + "', N'" + DomasenProizvod + "' "
                                            + ") ";

                    // Only the code, barcode and name are turned from null into empty strings; the
                    // unit and tariff names are passed through as they are, typed as NChar.
                    mSQLCommand.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = mProizvod.ProizvodSifra ?? string.Empty;
                    mSQLCommand.Parameters.Add("@ProizvodBarkod", SqlDbType.NVarChar).Value = mProizvod.ProizvodBarkod ?? string.Empty;
                    mSQLCommand.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = mProizvod.ProizvodIme ?? string.Empty;
                    mSQLCommand.Parameters.Add("@EdMerka", SqlDbType.NChar).Value = mProizvod.Edmerka.Edmerka;
                    mSQLCommand.Parameters.Add("@Tarifa", SqlDbType.NChar).Value = mProizvod.Tarifa.Tarifa;
                    mSQLCommand.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = mProizvod.ProdaznaCena;
                    // An exception here jumps to the outer catch and skips the commit.
                    mSQLCommand.ExecuteNonQuery();
                }

                try
                {
                    // If the commit fails, the inner catch rolls back and shows only the message;
                    // the outer catch is not reached.
                    mTransaction.Commit();
                }
                catch (Exception ex)
                {
                    mTransaction.Rollback();
                    MessageBox.Show(ex.Message.ToString());
                }

                mTransaction = null;
            }
            catch (Exception ex)
            {
                // The transaction is null here only if it failed to start. Otherwise this branch
                // rolls back every insert done so far.
                if (mTransaction != null)
                {
                    try
                    {
                        // Errors from the rollback itself are swallowed so that the original
                        // exception can still be reported.
                        mTransaction.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                    mTransaction.Dispose();
                    mTransaction = null;
                }
                // Shows the full exception text, including the stack trace, unlike the other
                // handlers, which show only the message.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// There is nothing to release; the connection is static and is not closed here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
