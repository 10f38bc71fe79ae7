/*
 * Provides a menu command that, on each execution, creates a new frmRecepcija form and calls its
 * frmrezervacijaShow method. Its icon is loaded once, from an embedded resource, in the
 * constructor. Its text starts empty until it is set.
 */
using System;
using System.Drawing;
using evveVio.Base;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr13p01", "1.0.0", 1, true)]
namespace evmeTor
{
   public  class oXRecepcijaRezervacija :IMenuCommand 
    {
        private Image m_Icon;
        private string text = string.Empty;

        public oXRecepcijaRezervacija()
        {
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evmeTor.recepcija rezervacija.ico");
        }

        #region ICommand Members

        public string ID
        {
            // Matches the identifier passed to the assembly-level license attribute above.
            get { return "pr13p01"; }
        }

        public string STR_ID
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }


        public void Execude()
        {
            frmRecepcija frm = new frmRecepcija();
            frm.frmrezervacijaShow();
        }

        public Image Icon
        {
            get { return m_Icon; }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
        #endregion
    }
}
