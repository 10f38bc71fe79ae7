/*
 * Lists the names of all databases on the configured SQL Server and hands them to subscribers
 * through an event. CFindAllDatabases reads server, credentials and authentication mode from the
 * XML settings in its constructor. FindDatabases then connects to the master catalog, reads
 * sysdatabases in name order into a shared array starting at slot 1, and raises OnFindDatabases
 * with that array and the last filled slot before closing the connection. Handlers run
 * synchronously inside FindDatabases. ChangeDatabaseEventArgs carries a single flag for a separate
 * change notification.
 */
using System;
using System.Text;
using evveVio.SQLConnection;
using System.Data.SqlClient;
using evveVio.Base;

namespace evveVio.Database
{
    //**************************Event**************************//

    public delegate void FindDatabaseEventHandler(object sender, FindDatabaseEventArgs arg);

    public class FindDatabaseEventArgs : EventArgs
    {
        private int m_index;
        /// <summary>
        /// The only constructor replaces this with its argument, so a handler sees the raiser's own
        /// array, not a copy.
        /// </summary>
        private string[] m_dataYear = new string[1000];

        public FindDatabaseEventArgs(int index, string[] databaseYear)
        {
            m_index = index;
            m_dataYear = databaseYear;
        }

        /// <summary>
        /// Last filled slot of DatabaseYear: CFindAllDatabases puts names in slots 1 through this
        /// value and leaves slot 0 unused.
        /// </summary>
        public int DatabaseIndex
        {
            get 
            {
                return m_index;
            }
        }

        public string[] DatabaseYear
        {
            get 
            {
                return m_dataYear;
            }
        }
    }

    public delegate void ChangeDatabaseEventHandler(object sender,ChangeDatabaseEventArgs arg);

    public class ChangeDatabaseEventArgs : EventArgs
    {
        private bool m_change;

        public ChangeDatabaseEventArgs(bool change)
        {
            m_change = change;
        }

        public bool Change
        {
            get {return m_change;}
        }
    }

    //*********************************************//

    public class CFindAllDatabases : CSQLConnection
    {
        public event FindDatabaseEventHandler OnFindDatabases;
        /// <summary>
        /// Public and shared with every handler. FindDatabases writes into it from slot 1 and
        /// passes this same reference in the event, so a later call overwrites earlier entries in
        /// place.
        /// </summary>
        public string[] m_DatabaseYear = new string[1000];
        private CXML m_xml;
        private CGetAndSetXML CGetAndSetXML;
        private SqlConnection sqlConnection;
        /// <summary>
        /// Holds the highest slot written. If the query returns no rows it keeps its previous
        /// value, which is 0 on the first call.
        /// </summary>
        private int m_DatabaseIndex;

        public CFindAllDatabases()
            : base()
        {
            CGetAndSetXML = new CGetAndSetXML();
            m_xml = new CXML();
            m_xml = CGetAndSetXML.GetFromXML();
        }

        public void FindDatabases()
        {
            string myConnectingString = "";

            // Only "SQL" and "WIN" build a connection string, and any other value leaves it empty.
            // Both target master, where sysdatabases is queried.
            switch (m_xml.Authentisation)
            {
                case "SQL":
                    myConnectingString = String.Format(@"data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", m_xml.Server, "master", m_xml.UserID, m_xml.Password); // SQL authentication
                    break;

                case "WIN":
                    myConnectingString = String.Format(@"data source={0};integrated security=SSPI;initial catalog={1}", m_xml.Server, "master");//WIN Authentication
                    break;
            }

            this.sqlConnection = new SqlConnection(myConnectingString);

            if (this.sqlConnection.State == System.Data.ConnectionState.Open)
            {
                this.sqlConnection.Close();
            }

            try
            {
                this.sqlConnection.Open();

                string sqlCommand = "SELECT name FROM sysdatabases ORDER BY name";

                SqlCommand command = new SqlCommand(sqlCommand, this.sqlConnection);

                SqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows == true)
                {
                    // Numbering starts at 1: rows a, b, c land in slots 1, 2, 3 and the event
                    // reports 3.
                    int databaseIndex = 1;

                    while (reader.Read())
                    {
                        string DatabaseName = reader.GetString(0);
                        
                        m_DatabaseIndex = databaseIndex;
                        m_DatabaseYear[databaseIndex] = DatabaseName;

                        databaseIndex += 1;
                    }
                }

                reader.Close();

                // Raised after the reader is closed but while the connection is still open, so
                // handlers run before the Close below.
                if (OnFindDatabases != null)
                    OnFindDatabases(this, new FindDatabaseEventArgs(m_DatabaseIndex, m_DatabaseYear));

                this.sqlConnection.Close();
            }
            catch
            {
                // Closes the connection and rethrows, so the caller receives the original
                // exception.
                this.sqlConnection.Close();
                throw;
            }
        }
    }
}
