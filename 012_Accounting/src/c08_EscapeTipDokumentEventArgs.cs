using System;

namespace Accounting
{
	/// <summary>
	/// Summary description for EscapeTipDokumentEventArgs.
	/// </summary>
    public class EscapeTipDokumentEventArgs : EventArgs
    {
        /// <summary>
        /// Carries no data; raising it only signals that the user left the document-type view with
        /// Escape.
        /// </summary>
        public EscapeTipDokumentEventArgs()
        {
        }
    }

    /// <summary>
    /// a delegate for bubbling an event to the main window
    /// </summary>
    public delegate void EscapeTipDokumentEventHandler(object sende, EscapeTipDokumentEventArgs arg);
}
