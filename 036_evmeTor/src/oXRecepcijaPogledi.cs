/*
 * Menu command that opens the views form. The constructor loads its icon from an embedded
 * resource, ID returns a fixed identifier, and Text is a settable label that starts empty. Each
 * Execude builds a new frmPoglediNaSobi and calls its frmPoglediShow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;

namespace evmeTor
{
	/// <summary>
	/// Summary description for oXRecepcijaPogledi.
	/// </summary>
	public class oXRecepcijaPogledi : IMenuCommand
	{
		private Image m_Icon;
		private string text = string.Empty; 
		public oXRecepcijaPogledi()
		{
			m_Icon = evveVio.Base.ResourceHelper.GetManifestResourceImage(this.GetType(), "evmeTor.pogledi od sobi.ico");
		}
		#region IMenuCommand member


		public string ID
		{
			get
			{
				return "pr12p02";
			}
		}

		public string STR_ID
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public void Execude()
		{
			frmPoglediNaSobi Pogledi = new frmPoglediNaSobi();
			Pogledi.frmPoglediShow();
		}

		
		public System.Drawing.Image Icon
		{
			get
			{
				return m_Icon;
			}
		}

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
		#endregion
	}
}
