/*
 * Defines the state struct that every litpool entry creates fresh and passes by ref through its
 * perform routines. The routines share values by writing these fields rather than by returning
 * them.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class litpool : IObjectControl
{
    /// <summary>
    /// Auto layout leaves field order to the runtime, so fields must be reached by name only.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public uint HeapOffset;
        public byte[] Buffer;   // lit
        public int BufferOffset;
        public uint Length;       // parameter_for_litlen
        public ushort Mode;     // copy_flag
        public byte[] KeyBuffer;   // find_loc
        public int KeyBufferOffset;
        public uint Value;       // parameter_for_maxlitlen
        public byte[] Bytes;   // parameter_for_lp
        public int Index;
        public uint FileOffset;
        public uint Saved;
        public uint Counter;
        public uint Temp;
        public uint ReadResult;
        public ushort FileHandle;
        public uint Position;
        public uint Hash;
        public long Status;
        public byte[] _MF_LCBLOCK;
        public long _MF_RETTEMP;
    };
}
