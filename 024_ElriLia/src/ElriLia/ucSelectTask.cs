/*
 * Wizard step 1: two radio buttons, with the new-database option checked by default. Task turns
 * the checked one into the engine's task value, which frmMain reads when Next is pressed to choose
 * the next page.
 */
using System;
using System.Windows.Forms;

using EvtaDor.DBSyn.Engine;

namespace ElriLia
{
	/// <summary>
	/// Wizard step 1: create a new database or synchronise an existing one.
	/// </summary>
	public class ucSelectTask : ucBase
	{
		private RadioButton rbNewDB;
		private RadioButton rbSynDB;

		public ucSelectTask()
		{
			rbNewDB = new RadioButton();
			rbSynDB = new RadioButton();
			lblTitel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
			lblTitel.Size = new System.Drawing.Size(376, 23);
			lblTitel.Text = "Please select a task";
			rbNewDB.Location = new System.Drawing.Point(136, 96);
			rbNewDB.Size = new System.Drawing.Size(300, 24);
			rbNewDB.Text = "Create a new database";
			rbNewDB.Checked = true;
			rbSynDB.Location = new System.Drawing.Point(136, 128);
			rbSynDB.Size = new System.Drawing.Size(300, 24);
			rbSynDB.Text = "Synchronize an existing database";
			Controls.Add(rbNewDB);
			Controls.Add(rbSynDB);
			// As step 1, ShowPage keeps Back disabled, and EnableNextStep accepts only calls that
			// report step 1.
			m_CurentStep = 1;
			Dock = DockStyle.Fill;
		}

		public ClintSynDBTaskEnum Task
		{
			// The two radio buttons share one container, so exactly one is checked and an
			// unchecked rbNewDB means synchronise.
			get { return rbNewDB.Checked ? ClintSynDBTaskEnum.CREATE_NEW_DB : ClintSynDBTaskEnum.SYN_EXIST_DB; }
		}
	}
}
