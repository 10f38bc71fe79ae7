/*
 * Menu command that opens the room category form: Execude creates a frmKategoriiNaSobi and calls
 * its frmKategoriiShow. The icon is loaded from an embedded resource once, in the constructor.
 * Text starts empty and is set by the caller. ID returns a fixed identifier, while reading STR_ID
 * always throws.
 */
using System;
using evveVio.Base;
using System.Drawing;
using System.Resources;

namespace evmeTor.KategoriiNaSobi
{
	public class oXRecepcijaKategoriiNaSobi : IMenuCommand
	{

		#region Fields (2) 
		
		private Image m_Icon;
        private string text = string.Empty;
		

		#endregion Fields 

		#region Constructors (1) 

		public oXRecepcijaKategoriiNaSobi()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evmeTor.KategoriiNaSobi.Kategorija na sobi.ico");
		}

		#endregion Constructors 

		#region Properties (4) 

		public string ID
		{
			get
			{
				return "pr12p03";
			}
		}

        public Image Icon
        {
            get { return m_Icon; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string STR_ID
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

		#endregion Properties 
		
		#region Methods (1) 

		public void Execude()
		{
			frmKategoriiNaSobi frm;

			frm = new frmKategoriiNaSobi();
			frm.frmKategoriiShow();
		}

		#endregion Methods 
	}
}
