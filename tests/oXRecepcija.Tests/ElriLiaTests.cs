/*
 * Runs the database wizard's Main on its own thread with quiet -new and -syn arguments, then
 * checks the resulting databases through direct SQL connections. A further test drives the wizard
 * form, and the last opens an engine against a port where nothing listens.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElriLia;
using EvtaDor.DBSyn.Engine;
using evveVio.Base;
using Xunit;

namespace oXRecepcija.Tests
{
	/// <summary>
	/// The database wizard (024, ElriLia.exe) against the SQL Server stand-in: its two quiet
	/// commands, the wizard window, and a server that does not answer.
	/// </summary>
	public class ElriLiaTests
	{
		/// <summary>
		/// The server uses SQL Server's "host,port" form, with the port taken from SQLSTANDIN_PORT
		/// or 14330 by default.
		/// </summary>
		static readonly string Server = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330");

		static int Count(string db, string sql)
		{
			CXML xml = new CGetAndSetXML().GetFromXML();
			using (SqlConnection c = new SqlConnection("data source=" + Server + ";initial catalog=" + db + ";User ID=" + xml.UserID + ";Password=" + xml.Password))
			{
				c.Open();
				// This is also used for statements such as CREATE DATABASE. Their ExecuteScalar
				// returns null, and Convert.ToInt32(null) gives 0.
				return Convert.ToInt32(new SqlCommand(sql, c).ExecuteScalar());
			}
		}

		/// <summary>
		/// Runs ElriLia.exe's Main as the command line would; a quiet run that fails stops at a
		/// message box, so one that does not end in time failed.
		/// </summary>
		static void RunElriLia(params string[] args)
		{
			MethodInfo main = typeof(ElriLia.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			// A background STA thread suits WinForms and will not keep the test process alive if a
			// message box leaves it hanging.
			Thread t = new Thread(() => main.Invoke(null, new object[] { args })) { IsBackground = true };
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			Assert.True(t.Join(120000), "the quiet run stopped at a message box");
		}

		static T Find<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				// A control that is itself a T stops the search of its branch. If it is hidden,
				// its children are not searched.
				T found = c as T ?? Find<T>(c);
				if (found != null && found.Visible)
					return found;
			}
			return null;
		}

		static void WaitFor(Func<bool> done)
		{
			// Messages are pumped for up to 200 rounds of 50 ms, about 10 seconds, so the form can
			// process its pending work.
			for (int i = 0; i < 200 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.True(done());
		}

		[Fact]
		public void QuietNewCreatesTheDatabaseFromTheScript()
		{
			string db = "ElriNew" + DateTime.Now.Ticks;
			RunElriLia("-quiet", "-new", "-" + Server, "-" + db);
			Assert.True(Count(db, "SELECT COUNT(*) FROM tblMeni") > 0);
		}

		[Fact]
		public void QuietSynBringsAnOlderDatabaseUpToDate()
		{
			string db = "ElriOld" + DateTime.Now.Ticks;
			Count("master", "CREATE DATABASE [" + db + "]");
			// The old table lacks EdmerkaIme. COUNT of that column only succeeds once -syn has
			// added it.
			Count(db, "CREATE TABLE [dbo].[tblEdmerka] ([Edmerka] nvarchar(20) NOT NULL PRIMARY KEY)");
			RunElriLia("-quiet", "-syn", "-" + Server, "-" + db);
			Assert.Equal(0, Count(db, "SELECT COUNT([EdmerkaIme]) FROM tblEdmerka"));
			Assert.True(Count(db, "SELECT COUNT(*) FROM tblMeni") > 0);
		}

		[Fact]
		public void WizardCreatesADatabaseThroughItsSteps()
		{
			string db = "ElriWiz" + DateTime.Now.Ticks;
			using (frmMain frm = new frmMain())
			{
				frm.Show();
				Button next = frm.Controls.OfType<Button>().First(b => b.Text == "Next >");
				next.PerformClick();
				ComboBox servers = Find<ComboBox>(frm);
				// The server list fills in over time, so the test waits for it rather than
				// selecting immediately.
				WaitFor(() => servers.Items.Contains(Server));
				servers.SelectedItem = Server;
				Find<TextBox>(frm).Text = db;
				WaitFor(() => next.Enabled);
				next.PerformClick();
				Assert.Equal("Finish", next.Text);
			}
			Assert.True(Count(db, "SELECT COUNT(*) FROM tblMeni") > 0);
		}

		[Fact]
		public void ServerThatDoesNotAnswerCannotBeOpened()
		{
			// Nothing listens on port 1, so Open throws SqlException.
			Assert.Throws<SqlException>(() => new CDBSynClientEngine().Open("127.0.0.1,1", string.Empty));
		}
	}
}
