namespace QuabeVex.COBOL.Runtime.Common {

using System;

/// <summary>
/// 32-bit form of a map block; memEnd is one past the last address in use.
/// </summary>
internal struct MemoryBlock32
{
    internal System.WeakReference memBytes; // Weak reference to memory
    internal uint memLen;                 // The length of the memory block (excl. unavailable end bits)
    internal uint memBase;                // Base address of this memory block
    internal uint memEnd;                 // Last positon in the memory block
    internal uint realMemLen;             // The real length of the allocated memory
    internal MemoryTypes type;      // One of MEM_FREE_SPACE or MEM_SEE_SPACE
}

/// <summary>
/// Free blocks are only matched and merged with blocks of the same type.
/// </summary>
internal enum MemoryTypes
{
    MEM_FREE_SPACE = 0,
    MEM_SEE_SPACE = 1,
}
} // end namespace QuabeVex.COBOL.Runtime.Common
