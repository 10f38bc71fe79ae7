/*
 * Loads a single guest from tblGostin by GuestID over the shared CSQLConnection.m_conn. FindGostin
 * returns null when no row matches or any step throws. Each error is shown in a message box
 * instead of being passed on.
 */
using System;
using System.Windows.Forms;
using evveVio.SQLConnection;
using System.Data.SqlClient;

namespace evmeTor
{
	public class CVratiGostin : CSQLConnection
	{
		public CVratiGostin()
		{
		}

		public CGostin FindGostin(string gostinBroj)
		{
			CGostin gostin = null;

			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = CSQLConnection.m_conn;
				cmd.CommandText = "SELECT * FROM tblGostin WHERE GuestID = @GuestID";
				// The key is sent as a fixed-length NChar of 15, and the text columns are trimmed
				// on read to drop padding.
				cmd.Parameters.Add("GuestID", System.Data.SqlDbType.NChar, 15).Value = gostinBroj;

				try
				{
					SqlDataReader rdr = cmd.ExecuteReader();

					try
					{
						if(rdr.HasRows)
						{
							CGostin myGostin = new CGostin();

							// All matching rows are read into the same object, so with duplicates
							// the last row's values win.
							while(rdr.Read())
							{
								myGostin.GuestID    = rdr["GuestID"].ToString().Trim();
								myGostin.Ime		= rdr["Ime"].ToString().Trim();
								myGostin.Prezime    = rdr["Prezime"].ToString().Trim();
								myGostin.Adresa		= rdr["Adresa"].ToString().Trim();
								myGostin.Mesto		= rdr["Mesto"].ToString().Trim();
								myGostin.PostenskiBroj = rdr["PostenskiBroj"].ToString().Trim();
								myGostin.BrLicnaKarta  = rdr["BrojLicnaKarta"].ToString().Trim();
								myGostin.Telefon    = rdr["Telefon"].ToString().Trim();
								myGostin.BrPasos	= rdr["BrojPasos"].ToString().Trim();
								myGostin.email		= rdr["Email"].ToString().Trim();
								myGostin.CreditCard = rdr["CreditCard"].ToString().Trim();
								// A NULL column reads as DBNull, whose ToString is empty, so a
								// missing card date gets a fixed fallback date parsed with the
								// current culture.
								if(rdr["AvCreditCard"].ToString() != string.Empty)
								{
									myGostin.AvalibleCreditCard = Convert.ToDateTime(rdr["AvCreditCard"]);
								}
								else
								{
									myGostin.AvalibleCreditCard = Convert.ToDateTime("01.01.2001");
								}
							}
							gostin = myGostin;
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.ToString());
					}

					if(!rdr.IsClosed)
						rdr.Close();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

			return gostin;
		}

	}
}
