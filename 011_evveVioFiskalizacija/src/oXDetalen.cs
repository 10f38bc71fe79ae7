/*
 * A menu command for the detailed report, whose ID matches the license attribute declared on this
 * assembly. Execude opens the date dialog modally and reports any exception from creating or
 * showing it in a stop message box. Text can be set and read back, and Icon returns the stored
 * image field.
 */
using System;
using System.Drawing;
using Accounting;
using evveVio.Base;
[assembly: ZalmeDor.License.LicenseRequstAtribute("pr10p05", "1.0.0", 1, true)]


namespace evveVio.Fiskalizacija
{
	public class oXDetalen : IMenuCommand
	{  
        private string   text              = string.Empty;
        private Image    m_Icon;

		public oXDetalen()
		{
		}

        public string ID
		{
			get 
			{
				// Same identifier as the assembly's license attribute.
				return "pr10p05";
			}
		}
        public string STR_ID
        {
            get
            {
                return "STR_DETALENIZVESTAJ";
            }
        }
		public void Execude()
		{
			try
			{   
                frmDetalenDate PresmetajKamatnaStapka = new frmDetalenDate();
                // Blocks until the dialog closes; the report itself runs inside the dialog.
                PresmetajKamatnaStapka.ShowDialog();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "oXFakturiranje....", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Stop);
			}
		}

        public Image Icon
		{
			get { return this.m_Icon; }
		}	
		
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
	}
}
