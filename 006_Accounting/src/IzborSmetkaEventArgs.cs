/*
 * Read-only pair of flags sent from frmDeviznaDenarska to oXZiroSmetki. Denarska is true when
 * combo entry 0 is chosen; Izlez is true only when Escape closed the dialog.
 */
using System;

namespace Accounting
{
    public class IzborSmetkaEventArgs:EventArgs
    {
        private bool isDenarska;
        private bool isIzlez;

        public IzborSmetkaEventArgs(bool denarska,bool izlez)
        {
            isDenarska = denarska;
            isIzlez = izlez; 
        }

        public bool Denarska
        {
            get { return isDenarska; }
        }

        public bool Izlez
        {
            get { return isIzlez; }
        }

    }
}
