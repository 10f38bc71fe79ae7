/*
 * Menu command that opens the unit window. The constructor loads the icon from an embedded
 * resource, ID and STR_ID return fixed identifiers, and Execude creates a frmEdinecniMerki, shows
 * it through frmMerkiShow and reports any exception in an error box.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms; 
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;
using ZalmeDor.Services;
using evveVio.Base;
using evveVio.SQLConnection;


namespace evveVio.EdinecniMerki
{
	public class oXEdinecniMerki : IMenuCommand
	{
		private System.Drawing.Image m_Icon;
		public oXEdinecniMerki()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.EdinecniMerki.Edineccni merki.ico");
		}


		public string ID
		{
			get{return "pr01p02";}
		}
		public string STR_ID 
		{
			get{return "STR_EDINECNI_MERKI";}
		}


		public void Execude()
		{
			try
			{
				// A new form is created on each call, so running the command twice opens two
				// windows.
				Accounting.frmEdinecniMerki frmMerki = new Accounting.frmEdinecniMerki();
                frmMerki.frmMerkiShow();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "oXFakturiranje....",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}//try
		}//Execude



		public System.Drawing.Image Icon
		{
			get{return m_Icon;}
		}

		
		private string text = string.Empty;
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

	}//End oXEdinecniMerki
}
