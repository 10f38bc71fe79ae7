/*
 * Signature for handlers of escaping from the list of prijava entries.
 */
namespace evmeTor
{
    public delegate void EscapeFromAllPrijaviEventHandler(object sender, EscapeFromAllPrijaviEventArgs arg);
}
