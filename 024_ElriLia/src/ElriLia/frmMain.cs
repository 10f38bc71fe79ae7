/*
 * Swaps wizard pages inside one panel. m_Page is the page shown, and ShowPage moves the
 * OnEnableNextStep subscription to the new page. btnNext_Click decides the next page by which page
 * is shown, and runs each engine job through Run, which points the engine's progress at that page.
 * Once a step ends, SetFinish turns Next into Finish, which closes the form. The engine's
 * connection is released when the user goes back and when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvtaDor.DBSyn.Engine;

namespace ElriLia
{
	/// <summary>
	/// The wizard window. Step 1 chooses the task; a new database goes through the server and name
	/// (step 2) to its creation (step 3); an existing one through the server and database (step 2)
	/// to the check (step 3) and the update (step 4). Each page enables Back and Next through
	/// OnEnableNextStep; the engine reports to the page that is shown.
	/// </summary>
	public class frmMain : Form
	{
		private Panel pnlPage;
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;

		private CDBSynClientEngine	m_Engine = new CDBSynClientEngine();
		private ucSelectTask		m_SelectTask = new ucSelectTask();
		private ucSelectSQLNewDB	m_SelectNewDB = new ucSelectSQLNewDB();
		private usSelectSQLSynDB	m_SelectSynDB = new usSelectSQLSynDB();
		private ucBase				m_Page;
		/// <summary>
		/// While set, Next closes the form and EnableNextStep ignores the pages, so a page cannot
		/// disable Finish; ShowPage clears it.
		/// </summary>
		private bool				m_Finish;
		/// <summary>
		/// Tells an exception apart from a job that only returned false; the synchronise step
		/// disables Finish only after an exception.
		/// </summary>
		private bool				m_Failed;
		/// <summary>
		/// Taken when the selection page is left and reused by the later steps; the update step
		/// runs on m_Database.
		/// </summary>
		private string				m_Server;
		private string				m_Database;

		public frmMain()
		{
			InitializeComponent();
			ShowPage(m_SelectTask);
		}

		private void InitializeComponent()
		{
			this.pnlPage = new Panel();
			this.btnBack = new Button();
			this.btnNext = new Button();
			this.btnCancel = new Button();
			this.pnlPage.Location = new Point(0, 0);
			this.pnlPage.Size = new Size(520, 500);
			this.btnBack.Location = new Point(260, 510);
			this.btnBack.Size = new Size(80, 26);
			this.btnBack.Text = "< Back";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.btnNext.Location = new Point(344, 510);
			this.btnNext.Size = new Size(80, 26);
			this.btnNext.Text = "Next >";
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnCancel.Location = new Point(432, 510);
			this.btnCancel.Size = new Size(80, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(520, 546);
			this.Controls.Add(this.pnlPage);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Font = new Font("Verdana", 8.25F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Database wizard";
		}

		private void ShowPage(ucBase page)
		{
			if (m_Page != null)
			{
				// Removing with a new delegate works because delegates compare by target and
				// method. The old page can then no longer change the buttons.
				m_Page.OnEnableNextStep -= new ucBase.ContinueEventHanler(EnableNextStep);
				pnlPage.Controls.Remove(m_Page);
			}
			m_Page = page;
			m_Finish = false;
			btnNext.Text = "Next >";
			btnNext.Enabled = true;
			// Back is available from step 2 onward.
			btnBack.Enabled = page.CurentStep > 1;
			page.OnEnableNextStep += new ucBase.ContinueEventHanler(EnableNextStep);
			pnlPage.Controls.Add(page);
			page.Refresh();
		}

		/// <summary>
		/// Pages may call from a worker thread (the server search); only the shown page counts.
		/// </summary>
		private void EnableNextStep(int curentStep, bool enableNext, bool enableBack)
		{
			if (InvokeRequired)
			{
				// The call is re-queued on the UI thread with the same arguments and handled
				// there.
				BeginInvoke(new ucBase.ContinueEventHanler(EnableNextStep), curentStep, enableNext, enableBack);
				return;
			}
			// A report whose step differs from the shown page's step is dropped, such as one from
			// a search that finishes after the page was left.
			if (m_Page == null || m_Page.CurentStep != curentStep || m_Finish)
				return;
			btnNext.Enabled = enableNext;
			btnBack.Enabled = enableBack;
		}

		/// <summary>
		/// Runs an engine job for the shown page; an exception is shown on the page.
		/// </summary>
		private bool Run(Func<bool> job)
		{
			// The engine reports to the page shown, so ShowPage must come before Run.
			m_Engine.TaskHandlers = m_Page.TaskHandlers;
			m_Failed = false;
			Cursor = Cursors.WaitCursor;
			try
			{
				// Any exception from the job is caught and shown on the page, and the cursor is
				// reset in finally even then.
				return job();
			}
			catch (Exception ex)
			{
				m_Failed = true;
				m_Page.SetErorMsg(ex.Message);
				return false;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void SetFinish(bool enableBack)
		{
			m_Finish = true;
			btnNext.Text = "Finish";
			btnNext.Enabled = true;
			btnBack.Enabled = enableBack;
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (m_Finish)
			{
				Close();
				return;
			}
			if (m_Page == m_SelectTask)
			{
				if (m_SelectTask.Task == ClintSynDBTaskEnum.CREATE_NEW_DB)
				{
					ShowPage(m_SelectNewDB);
					// Searching starts after ShowPage so the results reach the page that is shown.
					m_SelectNewDB.FindSQLServers();
				}
				else
					ShowPage(m_SelectSynDB);
			}
			else if (m_Page == m_SelectNewDB)
			{
				m_Server = m_SelectNewDB.SQLServerName;
				m_Database = m_SelectNewDB.SQlDatabaseName;
				ShowPage(new ucCreateNewDB());
				// An empty database name makes the engine connect to master, since the new
				// database does not exist yet.
				bool created = Run(delegate { m_Engine.Open(m_Server, string.Empty); return m_Engine.CreateNewDatabase(m_Database); });
				// Success leaves only Finish. Failure enables Back and disables Finish, leaving
				// Back or Cancel.
				SetFinish(!created);
				if (!created)
					btnNext.Enabled = false;
			}
			else if (m_Page == m_SelectSynDB)
			{
				m_Server = m_SelectSynDB.SQLServer;
				m_Database = m_SelectSynDB.SQLDatabaseName;
				ucSynDB page = new ucSynDB();
				page.OnViewSqlScript += new EventHandler(ViewSqlScript);
				ShowPage(page);
				// True means there is SQL to run, so Next stays Next and leads to the update.
				// False ends the wizard here.
				if (!Run(delegate { m_Engine.Open(m_Server, m_Database); return m_Engine.SynDatabase(m_Database); }))
					SetFinish(true);
				// After an exception Finish is disabled, leaving Back or Cancel.
				if (m_Failed)
					btnNext.Enabled = false;
			}
			else if (m_Page is ucSynDB)
			{
				ShowPage(new ucSynRunSQL());
				bool done = Run(delegate { return m_Engine.RunSynDBSQL(m_Database); });
				// Success ends with Finish and no Back; failure still offers Finish and enables
				// Back.
				SetFinish(!done);
			}
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// The forward steps open a new connection each time, so the current one is released
			// first.
			m_Engine.Close();
			// Step-2 pages lead back to the task choice, and ucCreateNewDB leads back to the
			// new-database page with a fresh server search. The synchronise and update pages lead
			// back to the database selection.
			if (m_Page.CurentStep == 2)
				ShowPage(m_SelectTask);
			else if (m_Page is ucCreateNewDB)
			{
				ShowPage(m_SelectNewDB);
				m_SelectNewDB.FindSQLServers();
			}
			else
				ShowPage(m_SelectSynDB);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ViewSqlScript(object sender, EventArgs e)
		{
			Form frm = new Form();
			TextBox txt = new TextBox();
			txt.Multiline = true;
			txt.ReadOnly = true;
			txt.ScrollBars = ScrollBars.Both;
			txt.WordWrap = false;
			txt.Dock = DockStyle.Fill;
			txt.Font = new Font(FontFamily.GenericMonospace, 9F);
			// The engine joins lines with "\n", but a multiline TextBox breaks lines only on CR
			// LF.
			txt.Text = m_Engine.SynSQLScript.Replace("\n", Environment.NewLine);
			frm.Text = "SQL Script";
			frm.Size = new Size(640, 480);
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.Controls.Add(txt);
			// Leaves the caret at the start with no text selected when the window opens.
			frm.Shown += delegate { txt.Select(0, 0); };
			frm.ShowDialog(this);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Releases the connection however the form is closed.
			m_Engine.Close();
			base.OnFormClosed(e);
		}
	}
}
