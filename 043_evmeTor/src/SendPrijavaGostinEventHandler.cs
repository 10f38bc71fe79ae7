/*
 * Signature for handlers receiving a CPrijavaGosti object and its index.
 */
namespace evmeTor
{
    public delegate void SendPrijavaGostinEventHandler(object sender, SendPrijavaGostinEventArgs arg);
}
