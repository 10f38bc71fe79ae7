/*
 * A menu command that opens the customer form. The constructor loads the command's icon from an
 * embedded image resource. ID and STR_ID return fixed strings, and Text is a plain settable
 * caption that starts empty. Execude builds a new frmKorisnik on every call and shows it without
 * blocking, so repeated calls open separate windows.
 */
namespace evveVio.Korisnik
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class oXKorisnik : evveVio.Base.IMenuCommand 
    {
        private Image m_Icon;
        private string text = string.Empty;

        public oXKorisnik()
        {
            m_Icon = evveVio.Base.ResourceHelper.GetManifestResourceImage( this.GetType(),
                                                                                "evveVio.Korisnik.Korisnik.png" );
        }

        public string ID
        {
            get
            {
                return ("pr01p01");
            }
        }

        public string STR_ID
        {
            get
            {
                return ("STR_KORISNIK");
            }
        }

        public void Execude( )
        {
            // Any exception while building or showing the form is caught here and shown in an
            // error box, so it never reaches the menu's caller.
            try
            {
                Accounting.frmKorisnik frmKor = new Accounting.frmKorisnik();
                frmKor.frmKorisnikShow();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        public Image Icon
        {
            get
            {
                return ( m_Icon );
            }
        }

        public string Text
        {
            get
            {
                return ( text );
            }
            set
            {
                text = value;
            }
        }
    }
}
