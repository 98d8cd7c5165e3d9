/*
 * Pairs a byte array with a base offset and records the array's length when the struct is built.
 * Assigning a different array to memBytes later does not update memLen.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
    using System.Drawing.Drawing2D;
    using QuabeVex.COBOL.Program;

    internal struct MemoryLength
    {
        internal byte[] memBytes;
        internal uint memBase;
        internal uint memLen;

        internal MemoryLength(byte[] memBytes, uint memBase)
        {
            this.memBytes = memBytes;
            this.memLen = (uint)memBytes.Length;
            this.memBase = memBase;
        }

    }

}
