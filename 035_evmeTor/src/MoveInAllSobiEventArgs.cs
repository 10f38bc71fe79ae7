/*
 * Declares the handler signature for events carrying a MoveInAllSobiEventArgs payload.
 */
using System;
using Accounting;

namespace evmeTor
{
    public delegate void MoveInAllSobiEventHandler(Object sender, MoveInAllSobiEventArgs arg);
}
