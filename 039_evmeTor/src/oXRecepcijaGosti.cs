/*
 * A menu command that opens the guest form. The constructor loads its icon from an embedded
 * resource, ID returns a fixed identifier, and Execude creates a frmGostin and calls
 * frmGostinShow.
 */
using System;
using ZalmeDor.IServices;
using static ZalmeDor.IServices.MultiLang;
using evveVio.Base;

namespace evmeTor
{
	public class oXRecepcijaGosti : IMenuCommand
	{
		private System.Drawing.Image m_Icon;
		private string text = string.Empty;

		public oXRecepcijaGosti()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evmeTor.Gosti.ico");
		}
		public string ID
		{
			get
			{
				return "pr12p05";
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
			// A new form is created on every call.
			frmGostin myfrmGostin = new frmGostin();
			myfrmGostin.frmGostinShow();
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

	}
}
