namespace QuabeVex.COBOL.Runtime.Common {

using System;

/// <summary>
/// One slot in the address map; memBytes is null for free space. memEnd = memBase + memLen,
/// exclusive.
/// </summary>
internal struct MemoryBlock64
{
    internal System.WeakReference memBytes; // Weak reference to memory
    internal ulong memLen;                  // The length of the memory block (excl. unavailable end bits)
    internal ulong memBase;                 // Base address of this memory block
    internal ulong memEnd;                  // Last positon in the memory block
    internal ulong realMemLen;              // The real length of the allocated memory
    internal MemoryTypes type;      // One of MEM_FREE_SPACE or MEM_SEE_SPACE

}

/// <summary>
/// Callers pick the 32- or 64-bit methods to match the address width; an implementation may reject
/// one width.
/// </summary>
internal interface VirtualMemoryMap
{
    //Used by Virtual address space
    uint GetLinearAddress32(byte[] addrBytes, int addrIndex);
    ulong GetLinearAddress64(byte[] addrBytes, int addrIndex);

    // Used by Returned from SOAP routine
    void GetDataAddress32(uint linearAddress, out byte[] addrBytes, out int addrIndex);
    void GetDataAddress64(ulong linearAddress, out byte[] addrBytes, out int addrIndex);

    // Used by Registration
    void Register32(byte[] dataBytes, uint baseAddr, uint memLen, MemoryTypes type);
    void Register64(byte[] dataBytes, ulong baseAddr, uint memLen, MemoryTypes type);

    // Used by Unregistration
    void UnRegister32(uint memBase);
    void UnRegister64(ulong memBase);
    void UnRegisterRange32(uint memBase, uint memLen);
    void UnRegisterRange64(ulong memBase, uint memLen);

    int ValidateMemoryMap();
}

} // end namespace QuabeVex.COBOL.Runtime.Common
