/*
 * Loads configuration rows from a SQL Server table into an in-memory list of CConfigObject items
 * that GetConfig exposes. RefresDBColl reads only names and values, while RefresDBDefaultColl also
 * reads type, length and description. Each refresh opens its own connection, reports any failure
 * in a message box instead of throwing, then closes and disposes the connection.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;

using evveVio.Base;
using evveVio.SQLConnection;

namespace evveVio
{
    public class CDBCollConfig : CSQLConnection
    {
        
        /// <summary>
        /// Holds CConfigObject items, is replaced by each refresh call, and is null until the first
        /// one.
        /// </summary>
        ArrayList	m_al;
		int			m_NoOfElements;
	
		/////////////////////////////////////////////////////////////////////////////////////////////////////
        public CDBCollConfig() :base()
        {
			
		}//end of constructor CDBCollConfig

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		//  public void RefresDBColl(string connString)
		public void RefresDBColl(string connString)
		{
            // A new list is made per call, so a caller still holding the previous GetConfig
            // reference keeps the old items.
            m_al				= new ArrayList();
		
			SqlConnection	myConnection = new SqlConnection(connString);
			SqlCommand		mySqlCommand = myConnection.CreateCommand();

			mySqlCommand.Connection						= myConnection;

            mySqlCommand.CommandText					= "SELECT * FROM tblKonfiguracija";
			
			try
			{	
				myConnection.Open();

                SqlDataReader modifiedReader			= mySqlCommand.ExecuteReader();
				
				try
				{
					if(modifiedReader.HasRows)
					{
						while (modifiedReader.Read()) 
						{
							CConfigObject tmpConfigObject	= new CConfigObject();
							
							tmpConfigObject.ImeID			= modifiedReader["ImeID"].ToString().Trim();
							tmpConfigObject.Vrednost		= modifiedReader["Vrednost"].ToString().Trim();
							
                            m_al.Add(tmpConfigObject);

							// Only ever incremented in this class, so after two refreshes it holds
							// the sum of both row counts.
							m_NoOfElements					+= 1;
						}


					}//end of if
				}//try
				catch(System.Exception excep)
				{
                    // Only the message is shown here; rows read before the failure stay in m_al,
                    // so the list can be partial.
                    MessageBox.Show(excep.Message.ToString());
				}

				if(!modifiedReader.IsClosed)
				{
					modifiedReader.Close();
				}
			}// try
			catch(System.Exception excep)
			{
                // If Open or ExecuteReader fails, m_al stays empty and the full exception text is
                // shown.
                MessageBox.Show(excep.ToString());
            }

			// The state check is needed because Open may have failed and left the connection
			// closed.
			if(myConnection.State == ConnectionState.Open)
			{
				myConnection.Close();
			}

			mySqlCommand.Dispose();
			myConnection.Dispose();

		}//end of method RefresDBColl

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		//  public void RefresDBDefaultColl(string connString)
		public void RefresDBDefaultColl(string connString)
		{
            m_al = new ArrayList();

			SqlConnection	myConnection = new SqlConnection(connString);
			SqlCommand		mySqlCommand = myConnection.CreateCommand();

			mySqlCommand.Connection						= myConnection;

			mySqlCommand.CommandText					= "SELECT * FROM tblDefaultKonfiguracija";
			
			try
			{	
				myConnection.Open();

				SqlDataReader modifiedReader			= mySqlCommand.ExecuteReader();
				
				try
				{
					if(modifiedReader.HasRows)
					{
						while (modifiedReader.Read()) 
						{
							CConfigObject tmpConfigObject	= new CConfigObject();
							
							tmpConfigObject.ImeID			= modifiedReader["ImeID"].ToString().Trim();
							tmpConfigObject.Vrednost		= modifiedReader["Vrednost"].ToString().Trim();
              // Enum.Parse matches the Tip text to a member name with case sensitivity; an unknown
              // name throws into the catch below, which stops the load.
              tmpConfigObject.Type = (ConfigObjectEnumeration) System.Enum.Parse(typeof(ConfigObjectEnumeration), modifiedReader["Tip"].ToString().Trim());
              // Convert.ToInt32 throws on a DBNull column, which also ends the load.
              tmpConfigObject.Dolzina			= System.Convert.ToInt32(modifiedReader["Dolzina"]);
              tmpConfigObject.Opis				= modifiedReader["Opis"].ToString().Trim();
							

							m_al.Add(tmpConfigObject);

              m_NoOfElements					+= 1;
						}


					}//end of if
				}//try
				catch(System.Exception excep)
				{
          MessageBox.Show(excep.Message.ToString());
        }

				if(!modifiedReader.IsClosed)
				{
					modifiedReader.Close();
				}
			}// try
			catch(System.Exception excep)
			{
        MessageBox.Show(excep.ToString());
      }

			if(myConnection.State == ConnectionState.Open)
			{
				myConnection.Close();
			}

			mySqlCommand.Dispose();
			myConnection.Dispose();
		}//end of method RefresDBDefaultColl


		/////////////////////////////////////////////////////////////////////////////////////////////////////
	
		public ArrayList GetConfig
		{
			// Returns the live list rather than a copy.
			get{return m_al;}
		}
    }
}
