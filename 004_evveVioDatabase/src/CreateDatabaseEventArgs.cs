/*
 * Event data carrying one flag set at construction: whether a database was created.
 */
using System;

namespace evveVio.Database
{
	public class CreateDatabaseEventArgs : EventArgs
	{
		private bool m_create;

		public CreateDatabaseEventArgs(bool create)
		{
			m_create = create;
		}
		
		public bool Create
		{
			get
			{
				return m_create;
			}
		}
	}
}
