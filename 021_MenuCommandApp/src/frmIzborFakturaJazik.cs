/*
 * Lists the invoice languages of a table and saves the code of the chosen one as a named setting.
 * The public constructor uses the export table and setting. The protected one takes both names,
 * which lets a subclass such as the home-invoice form reuse the whole dialog. The constructor
 * builds the list, loads the rows over the shared connection and preselects from the stored
 * setting. Double click, the select button and Enter save the choice through the config service
 * and close. Escape and the escape button close without saving.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;
using evveVio.SQLConnection;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using static ZalmeDor.IServices.MultiLang;

namespace Accounting.Izvoz
{
	/// <summary>
	/// Invoice language: lists the languages of tblFakturaJazik and keeps the code of the chosen one
	/// as the setting IZVOZNA_FAKTURA_JAZIK, which CVratiFakturaJazik resolves to the invoice
	/// wording. Without a database connection the constructor throws.
	/// </summary>
	public class frmIzborFakturaJazik : Form
	{
		public ListView lstViewJazici;
		public ctrlListViewButton ctrlListViewButton1;
		/// <summary>
		/// The same setting name is read to preselect and written on selection, so the dialog
		/// reopens on the last saved language.
		/// </summary>
		private string m_ConfigImeID;

		/// <summary>
		/// The protected constructor runs first and builds everything; only the window title is set
		/// here.
		/// </summary>
		public frmIzborFakturaJazik() : this("tblFakturaJazik", "IZVOZNA_FAKTURA_JAZIK")
		{
			this.Text = Lang.GetString("STR_07");
		}

		protected frmIzborFakturaJazik(string tabela, string configImeID)
		{
			m_ConfigImeID = configImeID;
			this.lstViewJazici = new ListView();
			this.lstViewJazici.Columns.Add("...", 60);
			this.lstViewJazici.Columns.Add(Lang.GetString("Jazik"), 200);
			this.lstViewJazici.Dock = DockStyle.Fill;
			this.lstViewJazici.FullRowSelect = true;
			this.lstViewJazici.GridLines = true;
			this.lstViewJazici.MultiSelect = false;
			this.lstViewJazici.HideSelection = false;
			this.lstViewJazici.View = View.Details;
			this.lstViewJazici.DoubleClick += new EventHandler(this.btnSelectLVI_Click);
			this.lstViewJazici.KeyPress += new KeyPressEventHandler(this.lstViewJazici_KeyPress);
			this.ctrlListViewButton1 = new ctrlListViewButton();
			this.ctrlListViewButton1.Dock = DockStyle.Bottom;
			this.ctrlListViewButton1.ListViewForButton = this.lstViewJazici;
			this.ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(this.btnSelectLVI_Click);
			this.ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(this.btnEscapeLV_Click);
			this.Controls.Add(this.lstViewJazici);
			this.Controls.Add(this.ctrlListViewButton1);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(302, 180);
			this.StartPosition = FormStartPosition.CenterScreen;

			// Opens the program's shared connection, or throws when there is none.
			new CSQLConnection();
			DataTable jazici = new DataTable();
			// Rows come ordered by code, so when no setting is stored, the preselected first item
			// is the one with the lowest code.
			new SqlDataAdapter("SELECT FakturaJazikOznaka, FakturaJazik FROM " + tabela + " ORDER BY FakturaJazikOznaka", CSQLConnection.m_conn).Fill(jazici);

			// Null when the setting was never saved; the loop then selects row 0.
			IConfigObject tekoven = ConfigFunctions().GetConfig(m_ConfigImeID);
			foreach (DataRow row in jazici.Rows)
			{
				// Trimmed because the preselection compares this text exactly with the stored
				// value. A padded code such as "MK  " would otherwise not match a stored "MK". A
				// value saved from this text always matches it on the next load.
				ListViewItem item = this.lstViewJazici.Items.Add(row["FakturaJazikOznaka"].ToString().Trim());
				item.SubItems.Add(row["FakturaJazik"].ToString().Trim());
				// The language in force is preselected, else the first one.
				item.Selected = (tekoven != null && tekoven.Vrednost == item.Text) || (tekoven == null && item.Index == 0);
			}
		}

		/// <summary>
		/// Looks the service up on every call and throws when it is not registered. Loading and
		/// saving then fail with a clear message instead of a null reference.
		/// </summary>
		private static IConfigFunction ConfigFunctions()
		{
			IConfigFunction configFunctions = (IConfigFunction)((ServiceManager)oXServices.Services).GetService(typeof(IConfigFunction));
			if (configFunctions == null)
				throw new Exception("iConfigFunctions");
			return configFunctions;
		}

		/// <summary>
		/// Keeps the selected language's code and closes; with nothing selected it only closes.
		/// </summary>
		private void btnSelectLVI_Click(object sender, EventArgs e)
		{
			// MultiSelect is off, so at most one item is selected and index 0 is that item.
			if (this.lstViewJazici.SelectedItems.Count > 0)
			{
				IConfigObject config = new CConfigObject();
				config.ImeID = m_ConfigImeID;
				config.Vrednost = this.lstViewJazici.SelectedItems[0].Text;
				ConfigFunctions().SaveConfig(config);
			}
			this.Close();
		}

		private void btnEscapeLV_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void lstViewJazici_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter saves exactly as the select button does; Escape only closes.
			if (e.KeyChar == (char)13)
				btnSelectLVI_Click(sender, e);
			else if (e.KeyChar == (char)27)
				this.Close();
		}
	}
}
