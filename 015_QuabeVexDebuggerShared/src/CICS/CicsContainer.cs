/*
 * Wraps one CICS container's details as passed in raw form: owning channel, name, size, data
 * address, access, CCSID, type code and width. The constructor converts each raw value once;
 * afterward only Data can be changed.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.CICS;

[ComVisible(false)]
internal class CicsContainer : ICicsContainer
{
    private const uint ContainerTypeBit = 1020;
    private const uint ContainerTypeChar = 2019;
    
    public ICicsChannel Channel { get; private set; }
    public string ContainerName { get; private set; }
    public int Size { get; private set; }
    public ulong Data { get; set; }
    public bool ReadOnly { get; private set; }
    public uint CCSID { get; private set; }
    public ContainerType Type { get; private set; }
    public bool Is64Bit { get; private set; }
    
    /// <summary>
    /// Constructor for the CicsContainer class.
    /// </summary>
    internal CicsContainer(CicsChannel channel, 
                          string name, 
                          ulong data, 
                          uint len, 
                          uint ccsid,
                          byte access, 
                          uint type,
                          bool is64bit)
    {
        Channel = channel;
        ContainerName = name;
        Data = data;
        // The unsigned length is cast to int, so a length above int.MaxValue wraps to a negative
        // Size in an unchecked context.
        Size = (int)len;
        // Any nonzero access byte, such as 1 or 255, marks the container read-only; only 0 leaves
        // it writable.
        ReadOnly = access != 0;
        CCSID = ccsid;
        // Only the type code 1020 yields Bit; every other value, 2019 or anything else, falls to
        // Char.
        Type = type == ContainerTypeBit ? ContainerType.Bit : ContainerType.Char;
        Is64Bit = is64bit;
    }
}
