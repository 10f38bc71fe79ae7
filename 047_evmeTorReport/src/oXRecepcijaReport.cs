using System;
using System.Drawing;
using evveVio.Base;
namespace evmeTor.Report
{
    /// <summary>
    /// Menu command that opens the report of billed services.
    /// </summary>
    public class oXRecepcijaReport : IMenuCommand
    {
        /// <summary>
        /// Empty until the menu host sets it.
        /// </summary>
        private string text = string.Empty;

        public string ID
        {
            get { return "pr13p05"; }
        }

        public string STR_ID
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public void Execude()
        {
            // Each run builds a new report form, and nothing carries over between runs.
            frmReport frm = new frmReport();
            frm.frmReportShow();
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
