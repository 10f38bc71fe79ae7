/*
 * Reads reservations from tblRezervacija on the inherited connection: FindRezervacija returns one
 * reservation's number for an ID, and FindRezervacii builds CRezervacija objects from every row.
 * Both catch all errors and show them in a message box, so callers always get a result object
 * back, possibly empty or partial.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using evveVio.SQLConnection;
using Accounting;
using System.Data.SqlClient;

namespace evmeTor
{
	public class CVratiRezervacija : CSQLConnection
	{
		public CVratiRezervacija()
		{			
		}

        /// <summary>
        /// On a match, Opis holds the trimmed RezervacijaBroj and Najde is set to true; with no
        /// row, neither is set here. Any failure sets Successful to false.
        /// </summary>
        public CSuccesfullNajde FindRezervacija(int rezervacijaID)
        {
            CSuccesfullNajde retVal = new CSuccesfullNajde();

            try
            {
                SqlCommand scmd = new SqlCommand();
                scmd.Connection = m_conn;

                scmd.CommandText = "SELECT RezervacijaBroj FROM tblRezervacija WHERE RezervacijaID = @RezervacijaID";
                scmd.Parameters.Add("@RezervacijaID", SqlDbType.Int, 4).Value = rezervacijaID;

                try
                {
                    SqlDataReader reader = scmd.ExecuteReader();
                    try
                    {
                        if(reader.HasRows)
                        {
                            reader.Read();

                            retVal.Opis = reader["RezervacijaBroj"].ToString().Trim();                           
                            retVal.Najde = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        retVal.Successful = false;
                    }
                    finally
                    {
                        if(!reader.IsClosed)
                            reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    retVal.Successful = false;
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                retVal.Successful = false;
            }		
		            
            return retVal;
        }

        /// <summary>
        /// Returns rows in ascending RezervacijaID order. If a row fails to convert, for example a
        /// NULL in BrojSoba that makes Convert.ToInt32 throw, the loop stops and the list keeps
        /// only the rows read before it.
        /// </summary>
        public ArrayList FindRezervacii()
        {
            ArrayList retVal = new ArrayList();

            try
            {
                SqlCommand scmd = new SqlCommand();
                scmd.Connection = m_conn;

                scmd.CommandText = "SELECT * FROM tblRezervacija  ORDER BY RezervacijaID";

                try
                {
                    SqlDataReader reader = scmd.ExecuteReader();
                    try
                    {
                        if(reader.HasRows)
                        {
                            while(reader.Read())
                            {   
                                CRezervacija _Rezervacija = new CRezervacija();

                                // Several properties are filled from differently named columns:
                                // GostinBroj from GuestID, RezerviralFirma from RezervantFirmaID
                                // and SobaBroj from BrojSoba. Placanje, NacinNaRezervacija, Status
                                // and ChangeStatusDate are not read, so they keep the defaults set
                                // by CRezervacija.New.
                                _Rezervacija.RezervacijaID = Convert.ToInt32(reader["RezervacijaID"]);
                                _Rezervacija.RezervacijaBroj = reader["RezervacijaBroj"].ToString().Trim();
                                _Rezervacija.GostinBroj = reader["GuestID"].ToString().Trim();
                                _Rezervacija.RezerviralLice = reader["RezervantLice"].ToString().Trim();
                                _Rezervacija.RezerviralFirma = reader["RezervantFirmaID"].ToString().Trim();
                                _Rezervacija.SobaBroj = Convert.ToInt32(reader["BrojSoba"]);
                                _Rezervacija.CurrentDate = Convert.ToDateTime(reader["DateCurrent"]);
                                _Rezervacija.ArrivalDate = Convert.ToDateTime(reader["DateArrival"]);
                                _Rezervacija.DepartureDate = Convert.ToDateTime(reader["DateDeparture"]);
                                _Rezervacija.BrojNaGosti = Convert.ToInt32(reader["BrojNaGosti"]);
                                // CenaTotal is converted to a float first and then widened to the
                                // double property.
                                _Rezervacija.CenaTotal = Convert.ToSingle(reader["CenaTotal"]);
                                _Rezervacija.Komentar = reader["Komentar"].ToString().Trim();

                                retVal.Add(_Rezervacija);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    finally
                    {
                        if(!reader.IsClosed)
                            reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    // These outer handlers show the full exception text with its stack trace,
                    // while the inner handler shows only the message.
                    MessageBox.Show(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }            

            return retVal;
        }
    }
}
