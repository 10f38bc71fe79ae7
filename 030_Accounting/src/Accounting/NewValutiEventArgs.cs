/*
 * Empty argument type; ctrlAllValuti raises NewValuta with null instead.
 */
namespace Accounting
{
    using System;

    public class NewValutiEventArgs : EventArgs
    { 
        public NewValutiEventArgs()
        {
        }
    }
}
