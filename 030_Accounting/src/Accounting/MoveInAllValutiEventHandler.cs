/*
 * Handler signature for ctrlAllValuti.MoveInAll, raised whenever the list selection changes.
 */
namespace Accounting
{
    public delegate void MoveInAllValutiEventHandler(object sender, MoveInAllValutiEventArgs arg);
}
