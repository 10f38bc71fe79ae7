/*
 * Signature for handlers receiving a prijava number picked from the list.
 */
namespace evmeTor{
    public delegate void SelectFromAllPrijaviEventHandler(object sender, SelectFromAllPrijaviEventArgs arg);
}
