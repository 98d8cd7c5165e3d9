/*
 * Capability bits, one per member from 0x01 to 0x10; they can be combined because the enum is
 * Flags.
 */
using System;

namespace QuabeVex.COBOL.Runtime
{
    [Flags]
    enum FileSystemCapabilities
    {
        SupportsRead = 0x00000001,
        SupportsWrite = 0x00000002,
        SupportsExecution = 0x00000004,
        FileSystemSupportsLocks = 0x00000008,
        FileSystemIsRemote = 0x00000010
    }
}
