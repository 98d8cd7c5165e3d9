/*
 * Bit flags that choose trace categories, one bit per category from 0x0001 up to 0x10000.
 * AllFlags, 0x7FFFFFFF, sets every bit below the sign bit, so it covers all seventeen categories.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Common
{
    [Flags]
    enum RTSTraceFlags
    {
        Programs = 0x0001,
        SystemPrograms = 0x0002,
        Container = 0x0004,
        Memory = 0x0008,
        ProgramLoad = 0x0010,
        ExternalData = 0x0020,
        MFPM = 0x0040,
        JSEM = 0x0080,
        Signal = 0x0100,
        FileSystem = 0x0200,
        MFENTMAP = 0x0400,
        API = 0x0800,
        Search = 0x1000,
        Environment = 0x2000,
        Thread = 0x4000,
        Config = 0x8000,
        Process = 0x10000,
        AllFlags = 0x7FFFFFFF
    }
}
