/*
 * On every call this fills an info block through OsInfoAPI.CBL_GET_OS_INFO. One byte of that
 * block, paired with the caller's mode byte, picks at most one of six routines, which run with the
 * caller's two buffers bound into _MF_LCTYPE_1. A one-time routine runs on the first call that
 * finds the info byte equal to 1. INVOKED_00029276 guards it for the life of the instance.
 * Routines share state through the working-storage array: properties test fixed offsets in it for
 * byte ranges, and two routines turn 16-bit big-endian values there into table offsets stored in
 * NUM_00001AE6.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    [CallableAttribute()]
    [SettingsAttribute(0x00004003, 0x00001804, 0x00000000)]
    public partial class MFTRNSDT : IObjectControl
    {
        uint NUM_00013624;
        ushort DISPCODE_00013D4B;
        byte INFILETYPE_0000194E;
        byte OUTFILETYPE_00001977;
        byte COMPRESSIBLE_0000199D;
        byte EBCDICORDER_000019ED;
        byte DEVICE_00000AA3;
        byte FLAGS_00000AF1;
        byte INFILEORG_00001A2E;
        ulong NUM_000025EE;
        ushort NUM_00001A55;
        uint NUM_00001A7B;
        ushort NUM_00001AB2;
        ushort NUM_00001AE6;
        ushort NUM_00001B02;
        ushort ASCIITOEBCDIC_00001B35;
        ushort NUM_00001B4E;
        byte NUM_00001B68;
        uint NUM_00001B93;
        uint NUM_00001BC8;
        ushort TEMP_0002919C;
        ushort TEMP2_000291E4;
        ushort TEMP3_0002922D;
        byte INVOKED_00029276;

        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get; set; }
        int _MF_FIRST_TIME_1 = 0;
        /// <summary>
        /// Working storage of 0x141B0 = 82,352 bytes; the info block sits at 4208 (14 bytes), and
        /// the range properties read single bytes from 10288 to 10344 in steps of 8.
        /// </summary>
        byte[] _MF_WSBLOCK = new byte[0x141B0];
        static readonly byte[] _MF_LITBLOCK = (byte[])QuabeVex.COBOL.CBLRuntime.DynObjectRunSystem.GetManagedLitImage(typeof(MFTRNSDT)).Clone();
        /// <summary>
        /// Set from CBL_GET_OS_INFO on each call and returned by Execute.
        /// </summary>
        internal int RETURN_VALUE = 0;
        
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        struct _MF_LCTYPE_1
        {
            public byte DISPCODE_00014BA3;
            public byte[] IN_DATA_00014B23;
            public int _MF_IN_DATA_00014B23;
            public byte[] OUT_DATA_00014B34;
            public int _MF_OUT_DATA_00014B34;
            public RunUnitThread _MF_THREAD_ID;
        }

        /// <summary>
        /// True when the INFILETYPE_0000194E field is 0x01; the next property tests 0x00, so both
        /// are false for any other value.
        /// </summary>
        bool EOF_0000086C
        {
            get
            {
                return INFILETYPE_0000194E == 0x01;
            }

        }

        bool CONDITION_00000AA3
        {
            get
            {
                return INFILETYPE_0000194E == 0x00;
            }

        }

        bool CONDITION_00001998
        {
            get
            {
                return OUTFILETYPE_00001977 == 0x01;
            }

        }

        bool CONDITION_00001B2F
        {
            get
            {
                return COMPRESSIBLE_0000199D == 0x00;
            }

        }

        /// <summary>
        /// These three test byte 4216, which lies 8 bytes into the block CBL_GET_OS_INFO fills, for
        /// 0x01, 0x03 and 0x04, so at most one is true.
        /// </summary>
        bool CONDITION_00002024
        {
            get
            {
                return _MF_WSBLOCK[4216] == 0x01;
            }

        }

        bool CONDITION_00002030
        {
            get
            {
                return _MF_WSBLOCK[4216] == 0x03;
            }

        }

        bool CONDITION_0000204E
        {
            get
            {
                return _MF_WSBLOCK[4216] == 0x04;
            }

        }

        bool CONDITION_00001E9D
        {
            get
            {
                return NUM_00001B68 == 0x01;
            }

        }

        /// <summary>
        /// Inclusive range tests on single bytes: 10288 in 0x41..0x7F, 10296 in 0x41..0xFE, 10304
        /// in 0x81..0x9F or 0xE0..0xFC, 10312 in 0x40..0x7E or 0x80..0xFC, 10320 in 0x81..0xFE,
        /// 10328 in 0x40..0x7E or 0xA1..0xFE; for example, 0x7F fails at 10312 because it falls
        /// between its two ranges.
        /// </summary>
        bool CONDITION_00001EB7
        {
            get
            {
                bool TEMP_1 = false;
                if (!(_MF_WSBLOCK[10288] < 0x41))
                {
                    TEMP_1 = _MF_WSBLOCK[10288] <= 0x7F;
                }
                return TEMP_1;
            }

        }

        bool CONDITION_00002218
        {
            get
            {
                bool TEMP_2 = false;
                if (!(_MF_WSBLOCK[10296] < 0x41))
                {
                    TEMP_2 = _MF_WSBLOCK[10296] <= 0xFE;
                }
                return TEMP_2;
            }

        }

        bool CONDITION_00002237
        {
            get
            {
                bool TEMP_3 = false;
                if (!(_MF_WSBLOCK[10304] < 0x81))
                {
                    TEMP_3 = _MF_WSBLOCK[10304] <= 0x9F;
                }
                if (!TEMP_3)
                {
                    TEMP_3 = false;
                    if (!(_MF_WSBLOCK[10304] < 0xE0))
                    {
                        TEMP_3 = _MF_WSBLOCK[10304] <= 0xFC;
                    }
                }
                return TEMP_3;
            }

        }

        bool CONDITION_00002258
        {
            get
            {
                bool TEMP_4 = false;
                if (!(_MF_WSBLOCK[10312] < 0x40))
                {
                    TEMP_4 = _MF_WSBLOCK[10312] <= 0x7E;
                }
                if (!TEMP_4)
                {
                    TEMP_4 = false;
                    if (!(_MF_WSBLOCK[10312] < 0x80))
                    {
                        TEMP_4 = _MF_WSBLOCK[10312] <= 0xFC;
                    }
                }
                return TEMP_4;
            }

        }

        bool CONDITION_00002288
        {
            get
            {
                bool TEMP_5 = false;
                if (!(_MF_WSBLOCK[10320] < 0x81))
                {
                    TEMP_5 = _MF_WSBLOCK[10320] <= 0xFE;
                }
                return TEMP_5;
            }

        }

        bool CONDITION_000022A7
        {
            get
            {
                bool TEMP_6 = false;
                if (!(_MF_WSBLOCK[10328] < 0x40))
                {
                    TEMP_6 = _MF_WSBLOCK[10328] <= 0x7E;
                }
                if (!TEMP_6)
                {
                    TEMP_6 = false;
                    if (!(_MF_WSBLOCK[10328] < 0xA1))
                    {
                        TEMP_6 = _MF_WSBLOCK[10328] <= 0xFE;
                    }
                }
                return TEMP_6;
            }

        }

        /// <summary>
        /// These bounds cover every byte value, so this property and the next are true for any
        /// content.
        /// </summary>
        bool CONDITION_000022C2
        {
            get
            {
                bool TEMP_7 = false;
                if (!(_MF_WSBLOCK[10336] < 0x00))
                {
                    TEMP_7 = _MF_WSBLOCK[10336] <= 0xFF;
                }
                return TEMP_7;
            }

        }

        bool CONDITION_00002365
        {
            get
            {
                bool TEMP_8 = false;
                if (!(_MF_WSBLOCK[10344] < 0x00))
                {
                    TEMP_8 = _MF_WSBLOCK[10344] <= 0xFF;
                }
                return TEMP_8;
            }

        }

        /// <summary>
        /// True until the one-time routine has run and INVOKED_00029276 has been set to 0x01.
        /// </summary>
        bool CONDITION_00001B7A
        {
            get
            {
                return INVOKED_00029276 == 0x00;
            }

        }

        [CallableAttribute()]
        public int Execute(ref byte INFILETYPE_0000194E, QuabeVex.COBOL.Program.Reference DATA1_0000028C, QuabeVex.COBOL.Program.Reference DATA2_000002D6)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            
            try {
                _MF_INITDAT_MFTRNSDT(ref _MF_LCDATA);
                
                _MF_LCDATA.IN_DATA_00014B23 = DATA1_0000028C.Bytes;
                _MF_LCDATA._MF_IN_DATA_00014B23 = DATA1_0000028C.Index;
                _MF_LCDATA.OUT_DATA_00014B34 = DATA2_000002D6.Bytes;
                _MF_LCDATA._MF_OUT_DATA_00014B34 = DATA2_000002D6.Index;
                _MF_LCDATA.DISPCODE_00014BA3 = INFILETYPE_0000194E;
                // The info block is refreshed before any property reads byte 4216, so every
                // dispatch uses this call's values.
                RETURN_VALUE = OsInfoAPI.CBL_GET_OS_INFO(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 4208, 14, -1744830464));
                // The one-time routine runs only while INVOKED_00029276 is 0x00 and the info byte
                // is 0x01; setting the flag afterward stops repeats, and _MF_CANCEL does not clear
                // it.
                if ((CONDITION_00001B7A && CONDITION_00002024))
                {
                    _MF_PERFORM_478_0(ref _MF_LCDATA);
                    
                    INVOKED_00029276 = 0x01;
                }
                
                
                // Dispatch runs on info byte 1, 3 or 4 and mode 4 or 5, six cases; any other pair,
                // such as info byte 2 or mode 3, runs nothing and still returns the info call's
                // result.
                if ((CONDITION_00002024 && (_MF_LCDATA.DISPCODE_00014BA3 == 0x04)))
                {
                    _MF_PERFORM_478_1(ref _MF_LCDATA);
                }
                else if ((CONDITION_00002024 && (_MF_LCDATA.DISPCODE_00014BA3 == 0x05)))
                {
                    _MF_PERFORM_478_2(ref _MF_LCDATA);
                }
                else if ((CONDITION_00002030 && (_MF_LCDATA.DISPCODE_00014BA3 == 0x04)))
                {
                    _MF_PERFORM_478_3(ref _MF_LCDATA);
                }
                else if ((CONDITION_00002030 && (_MF_LCDATA.DISPCODE_00014BA3 == 0x05)))
                {
                    _MF_PERFORM_478_4(ref _MF_LCDATA);
                }
                else if ((CONDITION_0000204E && (_MF_LCDATA.DISPCODE_00014BA3 == 0x04)))
                {
                    _MF_PERFORM_478_5(ref _MF_LCDATA);
                }
                else if ((CONDITION_0000204E && (_MF_LCDATA.DISPCODE_00014BA3 == 0x05)))
                {
                    _MF_PERFORM_478_6(ref _MF_LCDATA);
                }
                
            }
            finally
            {
                // This runs even when a routine throws; the mode write-back and return below are
                // then skipped.
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            
            
            INFILETYPE_0000194E = _MF_LCDATA.DISPCODE_00014BA3;
            return RETURN_VALUE;
        }

        void _MF_PERFORM_478_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMP;
            _MF_TEMP = _MF_WSBLOCK;
            int TEMP_9;
            // The big-endian 16-bit value at 4232..4233 is rebased in place: above 40959 it loses
            // 40960, otherwise 33024, so 0xE040 = 57408 becomes 16448 and 0x8140 = 33088 becomes
            // 64.
            if ((uint)((_MF_TEMP[4232] << 8) + _MF_TEMP[4233]) > 40959)
            {
                _MF_TEMP = _MF_WSBLOCK;
                int TEMP_10 = ((_MF_TEMP[4232] << 8) + _MF_TEMP[4233]) - 40960;
                _MF_TEMP = _MF_WSBLOCK;
                TEMP_9 = TEMP_10; _MF_TEMP[4233] = (byte)TEMP_9; _MF_TEMP[4232] = (byte)(TEMP_9 >> 8);
            }
            else
            {
                _MF_TEMP = _MF_WSBLOCK;
                int TEMP_11 = ((_MF_TEMP[4232] << 8) + _MF_TEMP[4233]) - 33024;
                _MF_TEMP = _MF_WSBLOCK;
                TEMP_9 = TEMP_11; _MF_TEMP[4233] = (byte)TEMP_9; _MF_TEMP[4232] = (byte)(TEMP_9 >> 8);
            }
            
            byte[] _MF_TEMP_2 = _MF_WSBLOCK;
            // The rebased value is a one-based index into 2-byte entries starting at 0x8630 =
            // 34352; value 64 reads bytes 34478..34479 big-endian into NUM_00001AE6.
            int TEMP_12 = 0x8630;
            _MF_TEMP = _MF_WSBLOCK;
            int TEMP_13 = TEMP_12 + ((((_MF_TEMP[4232] << 8) + _MF_TEMP[4233]) - 1) * 2); int len = 2;
            byte[] _MF_TEMP_3; int _MF_TI = TEMP_13; NUM_00001AE6 = 0;
            do
            {
                _MF_TEMP_3 = _MF_TEMP_2;
                int _MF_TEMP_4 = _MF_TI; _MF_TI += 1;
                NUM_00001AE6 = (ushort)((NUM_00001AE6 << 8) + _MF_TEMP_3[_MF_TEMP_4]);
            } while (--len != 0);
            
        }

        void _MF_PERFORM_478_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_TEMP;
            _MF_TEMP = _MF_WSBLOCK;
            // This takes t as the bytes at 4224..4225 minus 0x4141; t/256 is a row and t − 66·row
            // equals row·190 + column while the low byte is at least 0x41, then doubling gives a
            // 2-byte entry offset. For example, 0x42 0x43 gives t 258, row 1, 192, offset 384.
            TEMP_0002919C = (ushort)(((uint)_MF_TEMP[4224] << 8) + _MF_TEMP[4225] - 16705);
            TEMP2_000291E4 = (ushort)(TEMP_0002919C / 256);
            TEMP2_000291E4 = (ushort)(66 * TEMP2_000291E4);
            NUM_00001AE6 = (ushort)((uint)TEMP_0002919C - (uint)TEMP2_000291E4);
            NUM_00001AE6 = (ushort)(2 * NUM_00001AE6);
        }

        public void _MF_CANCEL()
        {
            // Only the first-time flag is reset; INVOKED_00029276 and working storage keep their
            // values, so the one-time routine does not run again.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }
    }
}
