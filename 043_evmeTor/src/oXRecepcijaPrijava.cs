/*
 * A menu entry whose Execude opens a check-in window with no reservation and shows it without
 * waiting; its ID is the same language key that frmPrijava uses for its window title.
 */
using System;
using System.Drawing;
using evveVio.Base;
namespace evmeTor
{
    /// <summary>
    /// Menu command that opens an empty check-in.
    /// </summary>
    public class oXRecepcijaPrijava : IMenuCommand
    {
        private string text = string.Empty;

        public string ID
        {
            get { return "pr13p02"; }
        }

        public string STR_ID
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public void Execude()
        {
            // Passing null starts the check-in panel empty rather than filled from a reservation.
            evmeTor.Prijava.frmPrijava frm = new evmeTor.Prijava.frmPrijava(null);
            frm.frmPrijavaShow();
        }

        public Image Icon
        {
            get { return null; }
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
    }
}
