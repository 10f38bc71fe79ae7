/*
 * Declares the handler signature for events carrying a SelectFromAllSobiEventArgs payload.
 */
using System;
using Accounting;

namespace evmeTor
{
    public delegate void SelectFromAllSobiEventHandler(Object sender, SelectFromAllSobiEventArgs arg);
}
