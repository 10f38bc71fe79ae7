/*
 * A menu command that, when executed, creates the document-type form and shows it without blocking
 * the caller, through FrmTipNaDokumentShow. Any exception is shown in an error box instead of
 * propagating. ID and STR_ID return fixed strings, and Icon returns m_Icon, which nothing in this
 * class assigns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.IServices;
using evveVio.Base;

namespace evveVio.TipoviNaDokumenti
{
	public class oXTipNaDokument : IMenuCommand
	{
		private Image m_Icon;

        #region Data Members

        private string text = string.Empty;

        #endregion Data Members

		public oXTipNaDokument()
		{			
		}

		public string ID
		{
			get{return "pr01p04";}
		}

		public string STR_ID
	    {
		    get{return "STR_TIP_NA_DOKUMENT";}
	    }

		public void Execude()
		{
			try
			{
                Accounting.frmTipNaDokument f = new Accounting.frmTipNaDokument(); 
                f.FrmTipNaDokumentShow();                   
			}
			catch(Exception err)
			{	
				// This catches failures from both constructing and showing the form.
				MessageBox.Show(err.Message,"melnoTro....",
                    MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		public Image Icon
		{
			get{return this.m_Icon;} 
		}

        #region Public Properties

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        #endregion
	}

}
