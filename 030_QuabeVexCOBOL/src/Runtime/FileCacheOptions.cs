/*
 * Cache flags; SequentialScan is an alias of Sequential, value 1.
 */
using System;

namespace QuabeVex.COBOL.Runtime
{
    [Flags]
    public enum FileCacheOptions
    {
        None = 0x0000,
        Sequential = 0x0001,
        SequentialScan = Sequential,
        WriteThrough = 0x0002
    }
}
