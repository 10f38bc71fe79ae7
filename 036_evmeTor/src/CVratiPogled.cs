/*
 * Looks up a single view record by key directly in tblPogledNaSoba, over the shared connection
 * inherited from CSQLConnection. FindPogled returns a CPogledi with the trimmed key and
 * description from the first row read. It returns null when no row matches or any step fails, and
 * each failure is shown in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace evmeTor
{
	/// <summary>
	/// summary
	/// </summary>
	public class CVratiPogled: CSQLConnection
	{		
		#region constructor
		public CVratiPogled()		
		{			
		}
		#endregion

		#region metode

        /// <summary>
        /// Unlike CCollPogledi.FindPogled, which gives an empty record on a miss, this method
        /// signals a miss with null, so callers must check for it.
        /// </summary>
        public CPogledi FindPogled(string pogled)
        {
            CPogledi retVal = null;

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = CSQLConnection.m_conn;
                cmd.CommandText = "SELECT * FROM tblPogledNaSoba WHERE Pogled=@Pogled";
                cmd.Parameters.Add("@Pogled", SqlDbType.NChar, 5).Value = pogled;
                try
                {
                    SqlDataReader reader = cmd.ExecuteReader();
                    try
                    {
                        CPogledi pogl = new CPogledi();
                        if ( reader.HasRows == true )
                        {
                            // Only the first matching row is used, and HasRows ensures this Read
                            // finds one.
                            reader.Read();
                            pogl.Pogled = reader["Pogled"].ToString().Trim();
                            pogl.PogledOpis = reader["PogledOpis"].ToString().Trim();
                            retVal = pogl;
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message.ToString());
                    }

                    if (reader.IsClosed == false)
                    {
                        reader.Close();
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message.ToString());
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
            return retVal;
        }
	
		#endregion
	}
}
