/*
 * Menu command that opens the working-year dialog modally and restarts the application afterwards
 * if the dialog reported a created database. The icon is loaded from an embedded resource once,
 * when the command is constructed.
 */
using System;
using System.Drawing;
using evveVio.Base;

namespace evveVio.Database
{
	public class oXOpenYear : IMenuCommand
	{
		private bool m_Close = false;
		private frmOpenYear frmOpenYear;
		
		private System.Drawing.Image m_Icon;
		private string text =    string.Empty;
		
		public oXOpenYear()
		{
            m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Database.Otvoranjegodina.png");
		}

		#region IMenuCommand Members

		public string ID
		{
            get { return "pr15p01"; }
		}

		public string STR_ID
		{
            get { return "STR_DELOVNAGODINA"; }
		}

		public void Execude()
		{
			try
			{
				frmOpenYear = new frmOpenYear();
				frmOpenYear.OnCreateDatabase += new CreateDatabaseEventHandler(frmOpenYear_OnCreateDatabase);
				frmOpenYear.ShowDialog();
				
				// m_Close is set only by the dialog's OnCreateDatabase event while ShowDialog is
				// running.
				if(m_Close)
					System.Windows.Forms.Application.Restart();
			}
			catch (Exception ex)
			{
                System.Windows.Forms.MessageBox.Show(ex.Message, 
                  "oXFakturiranje....",
                  System.Windows.Forms.MessageBoxButtons.OK, 
                  System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// A false flag, from Escape or a failed creation, closes the dialog from here. A true flag
		/// leaves the dialog to close itself and triggers the restart once ShowDialog returns.
		/// </summary>
		private void frmOpenYear_OnCreateDatabase(object sender, CreateDatabaseEventArgs arg)
		{
			m_Close = arg.Create;
			if(!arg.Create)
			{
				this.frmOpenYear.Close();
			}
		}

		public System.Drawing.Image Icon
		{
            get { return m_Icon; }			
		}

		public string Text
		{
            get { return text; }
            set { text = value; }			
		}

		#endregion
	
	}
}
