/*
 * A menu command that opens the product window. The constructor loads its icon from an embedded
 * resource, and ID and STR_ID return fixed identifiers. Execude creates frmProizvodi and calls
 * frmProizvodiShow, showing any exception's message in an error box instead of rethrowing.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Xml.Serialization;

using evveVio.Base;
using static ZalmeDor.IServices.MultiLang;
using Accounting;


namespace evveVio.Proizvodi
{
	public class oXProizvodi : IMenuCommand
	{
		private Image m_Icon;
		/// <summary>
		/// Starts empty; only the setter changes it.
		/// </summary>
		private string text = string.Empty;

		public oXProizvodi()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.Proizvodi.proizvodi.png");
		}
		#region IMenuCommand Members

		public string ID
		{
			get
			{
				return "pr01p08";
			}
		}

		public string STR_ID
		{
			get
			{
				return "STR_PROIZVODI";
			}
		}

		public void Execude()
		{
			try
			{
				Accounting.frmProizvodi oXP = new Accounting.frmProizvodi();
                oXP.frmProizvodiShow();
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "oXFakturiranje....", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
