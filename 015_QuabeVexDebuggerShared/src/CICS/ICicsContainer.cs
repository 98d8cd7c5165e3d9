/*
 * Describes one CICS container through getters only; Channel links back to its owner, and Data is
 * a 64-bit number, not a byte buffer.
 */
namespace QuabeVex.Debugger.Shared.CICS
{
    public interface ICicsContainer
    {
        ICicsChannel Channel { get; }

        string ContainerName { get; }

        int Size { get; }

        ulong Data { get; }

        bool ReadOnly { get; }

        uint CCSID { get; }

        ContainerType Type { get; }

        bool Is64Bit { get; }
    }
}
