/*
 * Declares the handler signature for events carrying a NewSobaEventArgs payload.
 */
using Accounting;
namespace evmeTor
{
    public delegate void NewSobaEventHandler(object sender, NewSobaEventArgs arg);
}
