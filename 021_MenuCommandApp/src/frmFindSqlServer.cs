/*
 * Loads the saved connection settings once when the dialog is built and fills the server and
 * database boxes from them. On confirm, the trimmed box values are written into that same loaded
 * object and saved, so the settings the dialog does not show go back out as they were read. Cancel
 * or Escape closes the dialog without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;
using static ZalmeDor.IServices.MultiLang;

namespace evveVio.Base.Help
{
	/// <summary>
	/// Server settings: the SQL server and the database (name without the work year) that
	/// Database.xml keeps; the program connects with them from its next start.
	/// </summary>
	public class frmFindSqlServer : Form
	{
		private Label lblServer;
		private Label lblDatabase;
		public TextBox txtServer;
		public TextBox txtDatabase;
		public Button btnPotvrdi;
		private Button btnOtkazi;
		private CGetAndSetXML m_getAndSetXML = new CGetAndSetXML();
		/// <summary>
		/// Filled in the constructor and changed in place by btnPotvrdi_Click, so the object that
		/// is saved is the one that was read.
		/// </summary>
		private CXML m_xml;

		public frmFindSqlServer()
		{
			// Must run before the text boxes are filled, because they read m_xml.Server and
			// m_xml.Database.
			m_xml = m_getAndSetXML.GetFromXML();
			this.lblServer = new Label();
			this.lblServer.Location = new Point(12, 15);
			this.lblServer.Size = new Size(90, 20);
			this.lblServer.Text = "SQL Server:";
			this.txtServer = new TextBox();
			this.txtServer.Location = new Point(105, 12);
			this.txtServer.Size = new Size(200, 21);
			this.txtServer.Text = m_xml.Server;
			this.lblDatabase = new Label();
			this.lblDatabase.Location = new Point(12, 42);
			this.lblDatabase.Size = new Size(90, 20);
			this.lblDatabase.Text = "Database:";
			this.txtDatabase = new TextBox();
			this.txtDatabase.Location = new Point(105, 39);
			this.txtDatabase.Size = new Size(200, 21);
			this.txtDatabase.Text = m_xml.Database;
			this.btnPotvrdi = new Button();
			this.btnPotvrdi.Location = new Point(149, 70);
			this.btnPotvrdi.Text = Lang.GetString("btnPotvrdi");
			this.btnPotvrdi.Click += new EventHandler(this.btnPotvrdi_Click);
			this.btnOtkazi = new Button();
			this.btnOtkazi.Location = new Point(230, 70);
			this.btnOtkazi.Text = Lang.GetString("btnOtkazi");
			// Because this button's DialogResult is Cancel, it closes a modal dialog without a
			// handler of its own.
			this.btnOtkazi.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.lblServer, this.txtServer, this.lblDatabase, this.txtDatabase, this.btnPotvrdi, this.btnOtkazi });
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(317, 104);
			this.StartPosition = FormStartPosition.CenterScreen;
			// Enter runs btnPotvrdi_Click and Escape acts as btnOtkazi.
			this.AcceptButton = this.btnPotvrdi;
			this.CancelButton = this.btnOtkazi;
			this.Text = Lang.GetString("STR_06");
		}

		/// <summary>
		/// Keeps the other settings of Database.xml as they are.
		/// </summary>
		private void btnPotvrdi_Click(object sender, EventArgs e)
		{
			// Spaces around the typed text are not saved: " SRV1 " is kept as "SRV1".
			m_xml.Server = txtServer.Text.Trim();
			m_xml.Database = txtDatabase.Text.Trim();
			m_getAndSetXML.SetToXML(m_xml);
			// Setting the result before closing lets a caller of ShowDialog see OK; a cancelled
			// dialog reports Cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
