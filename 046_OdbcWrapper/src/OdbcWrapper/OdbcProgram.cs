/*
 * Holds the working state of one program object. That state is a 69552-byte buffer filled by the
 * constructor, a 1000-slot table of IObjectControl references with a separate current reference,
 * and an ObjectControl exposed through _MF_CONTROL. The nested _MF_LCTYPE_16 struct pairs byte
 * arrays with int offsets, and each pair locates a field inside a block.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System.Runtime.InteropServices;

namespace OdbcWrapper
{
    [Settings(16387, 4100, 0)]
    [Charset("ASCII")]
    public class OdbcProgram : IObjectControl
    {
        private IObjectControl currentInstance;
        private IObjectControl[] tblInstance;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control = null;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_OSBLOCK = null;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK = null;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        internal static void _MF_DUMMY() { }

        public OdbcProgram()
        {
            // The whole buffer is first filled with byte 32, the ASCII space that matches the
            // Charset attribute. The 2-byte fields at offsets 4000 and 4024 are zeroed afterwards,
            // so they end as zeros rather than spaces, and this order must be kept.
            _MF_OSBLOCK = new byte[69552];
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_OSBLOCK, 0, (Byte)32, 69552);
            // All 1000 slots start null.
            tblInstance = new global::QuabeVex.COBOL.Program.IObjectControl[1000];
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_OSBLOCK, 4000, (Byte)0, 2);
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_OSBLOCK, 4024, (Byte)0, 2);
        }

        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_16
        {
            public byte[] _MF_LINK_func;
            public int _MF_LNKO_func;
            public byte[] _MF_LINK_var;
            public int _MF_LNKO_var;
            public byte[] _MF_LINK_ixName;
            public int _MF_LNKO_ixName;
            public byte[] LinkBlock;
            public int LinkOffset;
            public byte[] _MF_LCBLOCK;
        }
    }
}
