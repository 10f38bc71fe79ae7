/*
 * Carries no data; ctrlAllValuti raises the escape event with null instead.
 */
namespace Accounting
{
    using System;

    public class EscapeFromValutiEventArgs : EventArgs
    {
        public EscapeFromValutiEventArgs()
        {
        }
    }
}
