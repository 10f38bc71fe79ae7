/*
 * Menu command that opens the payment-method form. The constructor loads the icon from an embedded
 * image resource, and Execude creates and shows a new frmNacinNaPlacanje on every call. ID and
 * STR_ID return fixed strings, and Text is a plain settable value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using evveVio.NacinNaPlacanje;
using evveVio.Base;
namespace evveVio.NacinNaPlacanje
{
	public class  oXNacinNaPlacajne :IMenuCommand
	{
		private Image m_Icon;
		private string text = string.Empty;
		
		public oXNacinNaPlacajne()
		{
			m_Icon = evveVio.Base.ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.NacinNaPlacanje.naciniPlakanje.png");
		}

		#region IMenuCommand Members
		public string ID
		{
			get
			{
                return "pr01p03";
			}
		}
		public string STR_ID
		{
			get
			{
				return "STR_NACIN_NA_PALACAJNE";
			}
		}		
		public void Execude()
		{
			try
			{
				Accounting.frmNacinNaPlacanje frmNacPlac = new Accounting.frmNacinNaPlacanje();
                frmNacPlac.frmPlacanjeShow();

			}
			catch(Exception exc)
			{
				// Any exception from building or showing the form is reported in an error box and
				// does not reach the menu.
				MessageBox.Show(exc.Message,"oXFakturiranje....",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}
		public Image Icon
		{
			get
			{
				return m_Icon;
			}
		}
		public string Text
		{
			get{return this.text;}
			set{this.text=value;}
		}

		#endregion
	}
}
