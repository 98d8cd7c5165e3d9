/*
 * Holds the per-instance state of a callable runtime program: scalar fields, a working-storage
 * byte array and a static literal image, which its perform routines read and write directly.
 * Linkage data passes between routines in an _MF_LCTYPE_1 value taken by ref. Some routines only
 * forward to another routine and report true. One scans text for a delimiter and turns the prefix
 * into RETURN_CODE. One hands fixed working-storage regions to FileNameAPI.CBL_JOIN_FILENAME.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    [CallableAttribute()]
    [SettingsAttribute(0x00004003, 0x00001804, 0x00000000)]
    [CharsetAttribute("ASCII")]
    public partial class BSIO : IObjectControl
    {
        byte BYTE_END_00000CCA;
        uint RETURN_CODE;
        uint NUM_00001579;
        uint NUM_000015B9;
        uint NUM_000015F4;
        uint NUM_00001619;
        uint NUM_00001637;
        uint NUM_0000165A;
        ulong NUM_00003BA2;
        ulong NUM_00003BA8;
        ulong NUM_00003BAE;
        uint NUM_00001719;
        uint NUM_0000171D;
        byte CREATE_00001728;
        byte OPTIONAL_00001729;
        byte SPLIT_KEYS_0000172B;
        byte KEYLOADERROR_0000172D;
        uint DEFAULT_U_000133B6;
        uint USER_U_00013695;
        uint COMPATIBLE_U_00013700;
        uint COMPRESSVALUE_00003B9A;
        uint I_00013F76;
        byte ISMFNAME_00001930;
        byte DELAYEDCLOSE_0000193E;
        uint ROW_LENGTH_0000262A;
        uint BYTE_LENGTH_0000260D;
        uint TOTAL_LENGTH_00002608;
        uint REL_TOT_LENGTH_00002616;
        uint REL_LAST_0000262E;
        uint LAST_00002612;
        uint SORT_EMULATION_00002620;

        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get; set; }
        IObjectControl _MF_CIPTR_1;
        int _MF_FIRST_TIME_1 = 0;
        /// <summary>
        /// Working storage for one instance, 0x3C18 = 15,384 bytes; every fixed offset used below
        /// (304, 1640, 1664, 1924, 10224) indexes into it, so a layout change must keep those
        /// offsets in step.
        /// </summary>
        byte[] _MF_WSBLOCK = new byte[0x3C18];
        /// <summary>
        /// Static, so all instances share one literal array; Clone gives this class its own copy of
        /// the runtime's image, and offset 67 holds the one-byte delimiter used by the scan
        /// routine.
        /// </summary>
        static readonly byte[] _MF_LITBLOCK = (byte[])QuabeVex.COBOL.CBLRuntime.DynObjectRunSystem.GetManagedLitImage(typeof(BSIO)).Clone();
        /// <summary>
        /// Each condition helper tests one byte relative to a caller-supplied array and offset:
        /// this one tests the byte at the offset, the next two test the byte one past it for 0x00
        /// or 0x01, so CONDITION_0000310C(buf, 10) reads buf[11].
        /// </summary>
        static bool CONDITION_00002F42(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 0x00;
        }

        static bool CONDITION_0000310C(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1] == 0x00;
        }

        static bool CONDITION_0000325D(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1] == 0x01;
        }

        /// <summary>
        /// Each linkage item is a byte array plus an int offset saying where the item starts in it,
        /// so routines can point into any buffer without copying; passing the struct by ref lets
        /// each routine see the others' updates.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        struct _MF_LCTYPE_1
        {
            public byte[] BYTE_END_00000CCA;
            public int _MF_BYTE_END_00000CCA;
            public byte[] RETURN_CODE;
            public int _MF_RETURN_CODE;
            public byte[] CREATE_00001728;
            public int _MF_CREATE_00001728;
            public byte[] OPTIONAL_00001729;
            public int _MF_OPTIONAL_00001729;
            public byte[] SPLIT_KEYS_0000172B;
            public int _MF_SPLIT_KEYS_0000172B;
            public byte[] KEYLOADERROR_0000172D;
            public int _MF_KEYLOADERROR_0000172D;
            public byte[] FILE_STATUS_00002636;
            public int _MF_FILE_STATUS_00002636;
            public byte[] CUSTOMIZER_0000284F;
            public int _MF_CUSTOMIZER_0000284F;
            public byte[] PHY_REC_SEQ_00003421;
            public int _MF_PHY_REC_SEQ_00003421;
            public byte[] PHY_REC_SEQ_00003438;
            public int _MF_PHY_REC_SEQ_00003438;
            public byte[] PHY_REC_SEQ_00003450;
            public int _MF_PHY_REC_SEQ_00003450;
            public byte[] PHY_REC_SEQ_00003468;
            public int _MF_PHY_REC_SEQ_00003468;
            public byte[] PHY_REC_SEQ_00003481;
            public int _MF_PHY_REC_SEQ_00003481;
            public byte[] PHY_REC_SEQ_00003499;
            public int _MF_PHY_REC_SEQ_00003499;
            public byte[] PHY_REC_SEQ_000034B1;
            public int _MF_PHY_REC_SEQ_000034B1;
            public byte[] PHY_REC_SEQ_000034C9;
            public int _MF_PHY_REC_SEQ_000034C9;
            public RunUnitThread _MF_THREAD_ID;
        }

        /// <summary>
        /// These adapters give plain void routines a Boolean result: each pair forwards to the same
        /// routine and always returns true, so a caller's success test can never fail here.
        /// </summary>
        System.Boolean _MF_PERFORM_423_183(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_423_26(ref _MF_LCDATA);
            return true;
        }

        System.Boolean _MF_PERFORM_423_184(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_423_26(ref _MF_LCDATA);
            return true;
        }

        System.Boolean _MF_PERFORM_423_185(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_423_22(ref _MF_LCDATA);
            return true;
        }

        System.Boolean _MF_PERFORM_423_186(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_423_22(ref _MF_LCDATA);
            return true;
        }

        System.Boolean _MF_PERFORM_423_187(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_423_18(ref _MF_LCDATA);
            return true;
        }

        System.Boolean _MF_PERFORM_423_188(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_423_18(ref _MF_LCDATA);
            return true;
        }

        /// <summary>
        /// Exactly one routine runs: _MF_PERFORM_423_83 when the key-load byte is 0x00,
        /// _MF_PERFORM_423_84 for any other value.
        /// </summary>
        void _MF_PERFORM_423_81(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (KEYLOADERROR_0000172D == 0x00)
            {
                _MF_PERFORM_423_83(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_423_84(ref _MF_LCDATA);
            }
        }

        void _MF_PERFORM_423_115(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Five working-storage regions go in: 24 bytes at 1640, 260 at 304, 256 at 10224, 260
            // at 1664 and 260 at 1924; none overlap, and the 1640, 1664 and 1924 regions lie end
            // to end.
            FileNameAPI.CBL_JOIN_FILENAME(
                new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 1640, 24, -1744830464),
                new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 304, 260, -1744830464),
                new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 10224, 256, -1744830464),
                new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 1664, 260, -1744830464),
                new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 1924, 260, -1744830464));
        }

        void _MF_PERFORM_423_136(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // This scans forward from NUM_00001619 in the text at 10224 until a byte equals the
            // literal at offset 67, and no other condition stops the loop; afterwards NUM_000015F4
            // is the length scanned, so a start of 5 and a match at 8 give 3.
            NUM_000015F4 = NUM_00001619;
            while (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 10224 + (int)NUM_000015F4, _MF_LITBLOCK, 67, 1, 1) != 0)
            {
                NUM_000015F4++;
            }
            NUM_000015F4 -= NUM_00001619;
            // The span's value is loaded only when Display.TestAlpha reports 0 for it, and it is
            // read as 64 bits and cut to 32; otherwise RETURN_CODE is 0.
            if (Display.TestAlpha(_MF_WSBLOCK, 10224 + (int)NUM_00001619, (int)NUM_000015F4) == 0)
            {
                RETURN_CODE = (uint)Display.Load64bitU(_MF_WSBLOCK, 10224 + (int)NUM_00001619, (int)NUM_000015F4);
            }
            else
            {
                RETURN_CODE = 0;
            }
        }

        void _MF_PERFORM_423_153(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_423_154(ref _MF_LCDATA);
            // _MF_PERFORM_423_154 always runs first; _MF_PERFORM_423_155 follows only when
            // SORT_EMULATION_00002620 is zero.
            if (SORT_EMULATION_00002620 == 0)
            {
                _MF_PERFORM_423_155(ref _MF_LCDATA);
            }
        }

        System.Boolean _MF_PERFORM_423_196(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_423_0(ref _MF_LCDATA);
            return true;
        }

        System.Boolean _MF_PERFORM_423_197(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            return true;
        }

        public void _MF_CANCEL()
        {
            // Only the first-time flag is reset; working storage and the scalar fields keep their
            // values.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }
    }
}
