/*
 * Provides construction, cancel and the per-call state type for ReservationProgram. The
 * constructor starts the first-time flag at zero and gives each instance its own 48728-byte
 * working-storage block. _MF_CANCEL returns the flag to zero. The struct groups byte-array and
 * offset pairs with counters and a return slot.
 */
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class ReservationProgram : IObjectControl
{
    public ReservationProgram()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[48728];
    }

    public void _MF_CANCEL()
    {
        // The guard only skips the store when the flag is already zero, so the flag always ends at
        // zero.
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] Buffer1;
        public int Offset1;
        public uint Value1;
        public ushort Count1;
        public byte[] Buffer2;
        public int Offset2;
        
        public byte[] Buffer3;
        public int Offset3;
        public byte[] Buffer4;
        public int Offset4;
        public byte[] Buffer5;
        public int Offset5;
        public byte[] Buffer6;
        public int Offset6;
        public byte[] Buffer7;
        public int Offset7;
        public byte[] Buffer8;
        public int Offset8;
        public byte[] Buffer9;
        public int Offset9;
        public uint Value2;
        public uint Value3;
        public byte[] Buffer10;
        public int Offset10;
        public byte[] _MF_LINK_func;
        public int _MF_LNKO_func;
        public byte[] Buffer11;
        public int Offset11;
        public long _MF_RETTEMP;
    };
}
