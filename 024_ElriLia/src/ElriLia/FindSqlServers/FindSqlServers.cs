/*
 * A user control with two combo boxes, one listing SQL servers and one listing their databases. On
 * load it fills the server list from SqlLocator.GetServers. If that returns null, it adds only
 * "(local)" and puts a preset database name in the database box. Picking a server reuses the
 * single sqlConnection1, opens it against master with integrated security, and fills the database
 * box from sysdatabases. The connection stays open afterwards and is closed only when the next
 * server is picked. ConnectionString rebuilds its value from the current text of both boxes each
 * time it is read, so typed names count as much as picked ones.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pixel.Controls;

namespace ElriLia.FindSqlServers
{
	public class FindSqlServers : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ComboBox	comboSqlServers;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Windows.Forms.ComboBox comboDataBases;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string m_SqlServer;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private string m_DataBase;
		/// <summary>
		/// Written only by CreateConectionString and read only through the ConnectionString
		/// property.
		/// </summary>
		private string m_ConnectionString;


		public FindSqlServers()
		{
			InitializeComponent();
			this.Load += new EventHandler(FaindSqlServers_Load);		
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboSqlServers = new System.Windows.Forms.ComboBox();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.comboDataBases = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// comboSqlServers
			// 
			this.comboSqlServers.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.comboSqlServers.Location = new System.Drawing.Point(8, 20);
			this.comboSqlServers.Name = "comboSqlServers";
			this.comboSqlServers.Size = new System.Drawing.Size(176, 21);
			this.comboSqlServers.TabIndex = 0;
			this.comboSqlServers.KeyPress += new KeyPressEventHandler(comboSqlServers_KeyPress);
			this.comboSqlServers.SelectedIndexChanged += new System.EventHandler(this.comboSqlServers_SelectedIndexChanged);
			// 
			// comboDataBases
			// 
			this.comboDataBases.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.comboDataBases.Location = new System.Drawing.Point(8, 63);
			this.comboDataBases.Name = "comboDataBases";
			this.comboDataBases.Size = new System.Drawing.Size(176, 21);
			this.comboDataBases.TabIndex = 1;
			this.comboDataBases.KeyPress += new KeyPressEventHandler(comboSqlServers_KeyPress);
			// 
			// label1
			// 
			this.label1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label1.Location = new System.Drawing.Point(8, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Select SQL Server:";
			// 
			// label2
			// 
			this.label2.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label2.Location = new System.Drawing.Point(8, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Select Database:";
			// 
			// FindSqlServers
			// 
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboDataBases);
			this.Controls.Add(this.comboSqlServers);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "FindSqlServers";
			this.Size = new System.Drawing.Size(192, 87);
			this.ResumeLayout(false);

		}
		#endregion

		private void FaindSqlServers_Load(object sender, System.EventArgs e)
		{
			// A null result skips the loop entirely and falls through to the fixed defaults below.
			string[] servers = SqlLocator.GetServers();
			if (servers != null)
			{
				foreach (string item in servers)
				{
					comboSqlServers.Items.Add(item);
				}
			}
			else
			{
				comboSqlServers.Items.Add("(local)");
				comboDataBases.Text = "EvtaDordbArchive";
			}
		}

		private void comboSqlServers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cleared first so names from the previous server never linger, even when the new
			// server cannot be reached.
			comboDataBases.Items.Clear();
			string strCon;
			// The server name goes in quotes into both workstation id and data source; master is
			// the catalog so sysdatabases can be queried.
			strCon = @"workstation id = """ + this.comboSqlServers.Text + @""";packet size =4096;integrated security=SSPI;data source="""+this.comboSqlServers.Text+@""";persist security info=False;initial catalog=master";
			// SqlConnection refuses a new ConnectionString while open, so a connection left open
			// by an earlier pick must be closed first.
			if (sqlConnection1.State == System.Data.ConnectionState.Open)
			{
				sqlConnection1.Close();
			}
			try
			{
				sqlConnection1.ConnectionString = strCon;
				sqlConnection1.Open();
				FaindDatabases();
			}
			catch(Exception Ex)
			{
				// Any failure is shown to the user, and the database box falls back to the preset
				// name so a value is still there.
				MessageBox.Show(Ex.Message);
				comboDataBases.Text = "EvtaDordbArchive";
			}
		}

		private void FaindDatabases()
		{
			// If the connection is not open, no query runs and the box stays as it was left.
			if (sqlConnection1.State == System.Data.ConnectionState.Open)
			{
				string strCmd= "SELECT name FROM sysdatabases ORDER BY name";
				SqlCommand cmd = new SqlCommand(strCmd,sqlConnection1);
				SqlDataReader reader=cmd.ExecuteReader();
				if (reader.HasRows)
				{
					while (reader.Read())
					{
						string dbName = reader.GetString( 0);
						comboDataBases.Items.Add(dbName);
					}
				}
				reader.Close();
			}
			// Select the first item of the combo box
			if (comboDataBases.Items.Count != 0)
			{
				// Selecting index 0 sets the box text, which is what DataBase and ConnectionString
				// read.
				comboDataBases.SelectedIndex=0;
			}
		}

		private void CreateConectionString()
		{
			// Same pattern as the master string, except the database name is appended unquoted as
			// the initial catalog.
			m_ConnectionString= @"workstation id = """ + this.comboSqlServers.Text + @""";packet size =4096;integrated security=SSPI;data source="""+this.comboSqlServers.Text+@""";persist security info=False;initial catalog="+this.comboDataBases.Text;
		}

		private void comboSqlServers_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		public string SqlServer
		{
			get{ return comboSqlServers.Text;}
			set {comboSqlServers.Text=value;}
		}
		public string DataBase
		{
			get{ return comboDataBases.Text;}
			set {comboDataBases.Text=value;}
		}
		public string ConnectionString
		{
			get
			{
				// Rebuilt on every read, so the result always matches what the boxes show at that
				// moment.
				CreateConectionString();
				return m_ConnectionString;
			}
		}

	}
}
