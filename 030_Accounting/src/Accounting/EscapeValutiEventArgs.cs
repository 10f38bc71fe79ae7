/*
 * Empty argument type for pnlValuti's escape event, which frmValuti answers by closing.
 */
namespace Accounting
{
    using System;

    public class EscapeValutiEventArgs : EventArgs
    {
        public EscapeValutiEventArgs()
        {
        }
    }
}
