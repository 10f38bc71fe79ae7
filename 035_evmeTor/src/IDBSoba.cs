/*
 * Declares a persistence contract that saves an ISoba and reports success as a Boolean.
 */
using System;

namespace evmeTor
{
    public interface IDBSoba
    {
        Boolean SaveSoba(ISoba Soba);
    }

}
