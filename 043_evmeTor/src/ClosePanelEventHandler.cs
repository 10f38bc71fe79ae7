/*
 * Signature for handlers of a close-panel event, taking ClosePanelEventArgs.
 */
namespace evmeTor
{
    public delegate void ClosePanelEventHandler(object sender, ClosePanelEventArgs arg);
}
