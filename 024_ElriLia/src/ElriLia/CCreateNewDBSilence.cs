/*
 * Runs database creation or synchronisation without the wizard pages. It gives a
 * CDBSynClientEngine task handlers that ignore progress and only surface error messages, opens the
 * engine against the configured server and then calls the engine operation. SqlServer and
 * DatabaseName should be set before StartNewDatabase or StartSynDatabase, because both methods
 * read the fields when they run. Any exception from the engine is caught and shown in a message
 * box, so neither method throws to its caller.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using EvtaDor.DBSyn.Engine;

namespace ElriLia
{
	public class CCreateNewDBSilence
	{
		private CDBSynClientEngine	m_DBSynEngine;
		private string				m_SqlSerevr   = string.Empty;
		private string				m_DatabaseName = string.Empty;
		#region Contructor
		public CCreateNewDBSilence()
		{
			// Defaults used when the caller sets neither property.
			m_SqlSerevr   = "(local)";
			m_DatabaseName = "DEFAULT";
			m_DBSynEngine = new CDBSynClientEngine();
		}
		#endregion

		#region public Properties
		public string SqlServer
		{
			get {return 	m_SqlSerevr; }
			set {m_SqlSerevr = value;}
		}

		public string DatabaseName
		{
			get {return 	m_DatabaseName; }
			set {m_DatabaseName = value;}
		}
		#endregion

		#region public Methods
		public void StartNewDatabase()
		{
			try
			{
				// Each call installs a new handler set, replacing any TaskHandlers the engine held
				// before.
				SilentNewTaskHandlers w_Handlers = new SilentNewTaskHandlers();
				m_DBSynEngine.TaskHandlers = w_Handlers.TaskHandlers;
				// Opened with an empty database name, unlike StartSynDatabase, which passes
				// m_DatabaseName.
				m_DBSynEngine.Open(m_SqlSerevr, string.Empty);
				m_DBSynEngine.CreateNewDatabase(m_DatabaseName);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		public void StartSynDatabase()
		{
			try
			{
				SilentNewTaskHandlers w_Handlers = new SilentNewTaskHandlers();
				m_DBSynEngine.TaskHandlers = w_Handlers.TaskHandlers;			
				m_DBSynEngine.Open(m_SqlSerevr, m_DatabaseName);
				// RunSynDBSQL runs only when SynDatabase returns true; on false the method returns
				// without showing anything.
				if( m_DBSynEngine.SynDatabase(m_DatabaseName) == true )
				{
					m_DBSynEngine.RunSynDBSQL(m_DatabaseName);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}
		#endregion			

		#region SilentNewTaskHandlers class

		internal class SilentNewTaskHandlers
		{
			private CTaskHandlers		m_TaskHandlers;

			#region Contructor
			public SilentNewTaskHandlers()
			{
				m_TaskHandlers = new CTaskHandlers();

				m_TaskHandlers.DoneTask     = new StatusTaskHandler(DoneTask);
				m_TaskHandlers.ErrorMsg     = new StatusTaskMsgHandler(SetErrMsg);
				m_TaskHandlers.SetNrStepts  = new StatusTaskStepsHandler(SetNrSteps);
				m_TaskHandlers.StartTask    = new StatusTaskHandler(StartTask);
				m_TaskHandlers.TaskMsg      = new StatusTaskMsgHandler(SetMeg);
				m_TaskHandlers.UpdateStep   = new StatusTaskHandler(UpdateStep);
				m_TaskHandlers.ResetTasks   = new StatusTaskHandler(ResetTasks);
			}
			#endregion 

			#region Public properties
			public CTaskHandlers TaskHandlers { get {return m_TaskHandlers;}}
			#endregion

			#region StatusTask Event handlers
			protected virtual void StartTask(int taskID)
			{
			}
		
			protected virtual void DoneTask(int taskID)
			{
			}

			protected virtual void SetNrSteps(int taskID, int nrSteps)
			{
			}

			protected virtual void UpdateStep(int taskID)
			{
			}

			protected virtual void ResetTasks(int taskID)
			{
			}

			protected virtual void SetMeg(int taskID, string msg)
			{
			}

			protected virtual void SetErrMsg(int taskID, string msg)
			{
				// Null and empty messages are dropped; the box title is the current application
				// domain's friendly name.
				if( msg != null && msg != string.Empty)
					MessageBox.Show(msg, AppDomain.CurrentDomain.FriendlyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			#endregion
		}
		#endregion

	}
}
