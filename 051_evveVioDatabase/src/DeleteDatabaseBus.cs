/*
 * Carries one flag that tells event subscribers whether the database was deleted, using an
 * EventArgs subclass and a matching handler delegate.
 */
using System;
using System.Data.SqlClient;
using evveVio.SQLConnection;
using System.Windows.Forms;

namespace evveVio.Database
{
    public class DeleteDatabaseEventArgs : EventArgs
    {
        bool m_delete;
        public DeleteDatabaseEventArgs(bool delete)
        {
            m_delete = delete;
        }

        public bool DBDelete
        {
            get { return m_delete; }
        }

    }

    public delegate void DeleteDatabaseEventHandler(object sender,DeleteDatabaseEventArgs arg);

	
}
