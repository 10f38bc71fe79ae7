/*
 * Declares the handler signature for events carrying an EscapeFromSobiEventArgs payload.
 */
using System;
using Accounting;

namespace evmeTor
{
    public delegate void EscapeFromSobiEventHandler(Object sender, EscapeFromSobiEventArgs arg);
}
