/*
 * Loads every row of tblTipNaDokument, ordered by Dokument, into a list of CTipNaDokument objects,
 * trimming the text columns and converting NalogEkstenzija and RedenBroj to int. The parameterless
 * overload reads through the inherited m_conn and leaves that connection as it finds it. The other
 * overload opens its own SqlConnection from the given string, then closes and disposes it. Errors
 * are shown in a message box and not thrown, so a failed load still leaves a list holding whatever
 * rows were read before the failure. GetTipNaDokumenti hands out that list, so RefreshDBColl must
 * run first; before that call it returns null.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;
using ZalmeDor.IServices;

namespace Accounting
{
	/// <summary>
	/// Creates the collection of the document types
	/// </summary>
	public class CDBCColTipNaDokument : CSQLConnection, IDisposable
    {
        ArrayList m_al;
        /// <summary>
        /// Incremented once for each row added to m_al.
        /// </summary>
        int m_NoOfElements; // Tells how many elements are in the collection

		public CDBCColTipNaDokument()
		{
		}

	    public void RefreshDBColl()
	    {
		    // A new list on every call, so a refresh replaces the previous rows rather than
		    // appending, and a failed query leaves an empty list rather than null.
		    m_al = new ArrayList();

            try
            {
                SqlCommand myComm = new SqlCommand();
                // This overload neither opens nor closes m_conn, so ExecuteReader only works if
                // the connection is already open.
                myComm.Connection = m_conn;
                myComm.CommandText = "SELECT * FROM tblTipNaDokument ORDER BY Dokument";
                try
                {
                    SqlDataReader readerDokument = myComm.ExecuteReader();
                    try
                    {
                        if (readerDokument.HasRows)
                        {
                            while (readerDokument.Read()) 
                            {
                                CTipNaDokument cDokument = new CTipNaDokument();
                                cDokument.Dokument = readerDokument["Dokument"].ToString().Trim();
                                cDokument.Numeracija = readerDokument["Numeracija"].ToString().Trim();
                                cDokument.Ime = readerDokument["Ime"].ToString().Trim();
                                // Convert.ToInt32 throws on a database NULL; the catch below then
                                // ends the loop, so if the third row has a NULL here, only the
                                // first two rows are kept.
                                cDokument.NalogEkstenzija = Convert.ToInt32(readerDokument["NalogEkstenzija"]);
                                cDokument.RedenBroj = Convert.ToInt32(readerDokument["RedenBroj"]);
                                cDokument.DefaultKomentar = readerDokument["DefaultKomentar"].ToString().Trim();

                                m_al.Add(cDokument);
                                m_NoOfElements++;
                            }  
                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }

                    // Reached even after a read error, because the catch above does not rethrow;
                    // if ExecuteReader itself throws, control goes straight to the next catch
                    // instead.
                    if(!readerDokument.IsClosed)
                    {
                        readerDokument.Close();
                    }
                }
                catch(Exception exOpenReader)
                {
                    MessageBox.Show(exOpenReader.ToString());
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        public void RefreshDBColl(string connString)
	    {
		    m_al = new ArrayList();

            // A private connection for this call only, independent of m_conn.
            SqlConnection myConnection = new SqlConnection(connString);
            SqlCommand myComm = myConnection.CreateCommand();

            myComm.Connection = myConnection;
            myComm.CommandText = "SELECT * FROM tblTipNaDokument ORDER BY Dokument";

            try
            {
                myConnection.Open();
                SqlDataReader readerDokument = myComm.ExecuteReader();
                try
                {
                    if (readerDokument.HasRows)
                    {
                        while (readerDokument.Read()) 
                        {
                            CTipNaDokument cDokument = new CTipNaDokument();
                            cDokument.Dokument = readerDokument["Dokument"].ToString().Trim();
                            cDokument.Numeracija = readerDokument["Numeracija"].ToString().Trim();
                            cDokument.Ime = readerDokument["Ime"].ToString().Trim();
                            cDokument.NalogEkstenzija = Convert.ToInt32(readerDokument["NalogEkstenzija"]);
                            cDokument.RedenBroj = Convert.ToInt32(readerDokument["RedenBroj"]);
                            cDokument.DefaultKomentar = readerDokument["DefaultKomentar"].ToString().Trim();

                            m_al.Add(cDokument);
                            m_NoOfElements++;
                        }  
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }

                if(!readerDokument.IsClosed)
                {
                    readerDokument.Close();
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            // The catch above does not rethrow, so this cleanup runs whether the query succeeded
            // or failed.
            if(myConnection.State == System.Data.ConnectionState.Open)
            {
                myConnection.Close();
            }
            myComm.Dispose();
            myConnection.Dispose();
        }

        /// <summary>
        /// Returns the list itself, not a copy; CColTipNaDokument keeps this same reference.
        /// </summary>
        public ArrayList GetTipNaDokumenti
        {
            get{return m_al;}
        }

        public void Dispose()
        {
        }
    }

}
