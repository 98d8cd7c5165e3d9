/*
 * Provides CLOSE_REBUILD, a number formatter, and small tests that check two-byte codes in caller
 * buffers. On every call, CLOSE_REBUILD runs a one-time layout of its 34504-byte working block. It
 * then looks up the external STATISTICS-AREA into a new per-call state record, sets every other
 * byte-array/offset pair in that record to null/0, passes the record to _MF_PERFORM_346_145 and
 * returns baj. BA0000_PACK_NUMBER writes a number as edited text and as 16 hex digits, with its
 * own one-time initializer guarded by a separate flag. _MF_CANCEL clears both flags so the next
 * calls set everything up again.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;

    public partial class rbldsub : IObjectControl
    {
        [Callable]
        public int CLOSE_REBUILD()
        {
            // A new struct on each call, so no references carry over from one call to the next;
            // the initializer fills its bbm/bbn pair.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = Control.ProgramEnter (this);
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                // Every pair from bbo/bbp through bdq/bdr is a null array with offset 0 when the
                // perform starts.
                _MF_LCDATA.bbo = null;
                _MF_LCDATA.bbp = 0;
                _MF_LCDATA.bbq = null;
                _MF_LCDATA.bbr = 0;
                _MF_LCDATA.bbs = null;
                _MF_LCDATA.bbt = 0;
                _MF_LCDATA.bbu = null;
                _MF_LCDATA.bbv = 0;
                _MF_LCDATA.bbw = null;
                _MF_LCDATA.bbx = 0;
                _MF_LCDATA.bby = null;
                _MF_LCDATA.bbz = 0;
                _MF_LCDATA.bca = null;
                _MF_LCDATA.bcb = 0;
                _MF_LCDATA.bcc = null;
                _MF_LCDATA.bcd = 0;
                _MF_LCDATA.bce = null;
                _MF_LCDATA.bcf = 0;
                _MF_LCDATA.bcg = null;
                _MF_LCDATA.bch = 0;
                _MF_LCDATA.bci = null;
                _MF_LCDATA.bcj = 0;
                _MF_LCDATA.bck = null;
                _MF_LCDATA.bcl = 0;
                _MF_LCDATA.bcm = null;
                _MF_LCDATA.bcn = 0;
                _MF_LCDATA.bco = null;
                _MF_LCDATA.bcp = 0;
                _MF_LCDATA.bcq = null;
                _MF_LCDATA.bcr = 0;
                _MF_LCDATA.bcs = null;
                _MF_LCDATA.bct = 0;
                _MF_LCDATA.bcu = null;
                _MF_LCDATA.bcv = 0;
                _MF_LCDATA.bcw = null;
                _MF_LCDATA.bcx = 0;
                _MF_LCDATA.bcy = null;
                _MF_LCDATA.bcz = 0;
                _MF_LCDATA.bda = null;
                _MF_LCDATA.bdb = 0;
                _MF_LCDATA.bdc = null;
                _MF_LCDATA.bdd = 0;
                _MF_LCDATA.bde = null;
                _MF_LCDATA.bdf = 0;
                _MF_LCDATA.bdg = null;
                _MF_LCDATA.bdh = 0;
                _MF_LCDATA.bdi = null;
                _MF_LCDATA.bdj = 0;
                _MF_LCDATA.bdk = null;
                _MF_LCDATA.bdl = 0;
                _MF_LCDATA.bdm = null;
                _MF_LCDATA.bdn = 0;
                _MF_LCDATA.bdo = null;
                _MF_LCDATA.bdp = 0;
                _MF_LCDATA.bdq = null;
                _MF_LCDATA.bdr = 0;
                // The state goes in by ref, so pairs the perform sets are visible in _MF_LCDATA,
                // but only baj comes back to the caller.
                _MF_PERFORM_346_145(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit (_MF_THREAD);
            }
            // baj is read after ProgramExit. This file sets it to 0 only in the first-time
            // initializer, so the caller gets whatever the perform or earlier calls left in it.
            return baj;

        }

        /// <summary>
        /// Writes NUMBER_IN to EDITED_OUT through a literal edit pattern and to HEX_OUT as 16
        /// uppercase hex digits, most significant first. EDITED_START is set to the count of
        /// leading spaces in the edited field, and HEX_START to the first two-digit pair that
        /// differs from a literal pair. Returns baj, which this method does not change.
        /// </summary>
        [Callable]
        private int BA0000_PACK_NUMBER(ref ulong NUMBER_IN, Reference EDITED_OUT, Reference HEX_OUT, ref uint EDITED_START, ref uint HEX_START)
        {
            byte[] _MF_ADDR1;
            int _MF_ADDO1;
            byte[] _MF_ADDR2;
            int _MF_ADDO2;
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00037878();
                Reference _MF_REF = EDITED_OUT;_MF_ADDR1 = _MF_REF.Bytes;_MF_ADDO1 = _MF_REF.Index;
                _MF_REF = HEX_OUT;_MF_ADDR2 = _MF_REF.Bytes;_MF_ADDO2 = _MF_REF.Index;
                byte[] WORK = (byte[])_MF_WSBLOCK;
                // Only the lowest 18 decimal digits are edited; 1234567890123456789 becomes
                // 234567890123456789.
                Edited.Store64bitNumericEdited((long)NUMBER_IN % 1000000000000000000L, _MF_ADDR1, _MF_ADDO1, 18, _MF_LITBLOCK, 191, 3, _MF_LITBLOCK, 58);
                // WORK bytes 34488-34495 hold a big-endian copy of the number, which the loop uses
                // up four bits per pass.
                StoreBinary64(WORK, 34488, (long)NUMBER_IN);
                bal = 16;
                while (bal != 0)
                {
                    WORK[34496] = 15;
                    // Masking the lowest byte of the copy with 15 leaves its low four bits, the
                    // next hex digit from the right.
                    WORK[34496] = (byte)(WORK[34496] & WORK[34488 + 7]);
                    // The ulong cast makes this an unsigned division, so a copy with the top bit
                    // set is still shifted right by one hex digit.
                    StoreBinary64(WORK, 34488, (long)((ulong)LoadBinary64(WORK, 34488) / 16UL));
                    // Values 0-9 become ASCII 48-57 ('0'-'9') and 10-15 become 65-70 ('A'-'F').
                    // For 255 the first two passes give 'F', so HEX_OUT ends as 00000000000000FF.
                    if ((WORK[34496]) < 10)
                    {
                        WORK[34496] = (byte)((WORK[34496]) + 48);
                    }
                    else
                    {
                        WORK[34496] = (byte)((WORK[34496]) + 55);
                    }
                    // Digits fill HEX_OUT from position 15 down to 0, so it needs 16 bytes from
                    // its offset.
                    _MF_ADDR2[_MF_ADDO2 + (bal - 1)] = WORK[34496];
                    bal--;
                }
                EDITED_START = 0;
                while (_MF_ADDR1[_MF_ADDO1 + (int)EDITED_START] == 32)
                {
                    EDITED_START += 1;
                }
                HEX_START = 0;
                // Moves forward two hex digits at a time while the pair equals the literal at
                // offset 351. HEX_START starts at 0 and grows by 2, so it is always even.
                while (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR2, _MF_ADDO2 + (int)HEX_START, _MF_LITBLOCK, 351, 2, 2) == 0)
                {
                    HEX_START += 2;
                }
            }
            finally
            {
                Control.ProgramExit (_MF_THREAD);
            }
            return baj;

        }

        /// <summary>
        /// Stores big-endian: the lowest byte goes to offset+7 and the highest to offset. For
        /// 0x0102, bytes 6 and 7 become 0x01 and 0x02 and the rest become 0.
        /// </summary>
        private static void StoreBinary64(byte[] target, int offset, long value)
        {
            for (int position = offset + 7; position >= offset; position--)
            {
                target[position] = (byte)value;
                value >>= 8;
            }
        }

        /// <summary>
        /// Undoes StoreBinary64 by shifting each of the eight bytes in from the most significant
        /// end.
        /// </summary>
        private static long LoadBinary64(byte[] source, int offset)
        {
            long value = 0;
            for (int position = offset; position < offset + 8; position++)
            {
                value = (value << 8) + source[position];
            }
            return value;
        }

        /// <summary>
        /// Uses its own flag, separate from the one for CLOSE_REBUILD. It blanks the last 16 bytes
        /// of the block (34488-34503), which hold the hex work copy and the digit byte, and zeros
        /// the loop counter bal.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_00037878 ()
        {
            byte[] _MF_ADDR = (byte[])_MF_WSBLOCK;
            if (_MF_FIRST_TIME_2 == 0)
            {
                _MF_FIRST_TIME_2 = 1;
                Alphanumeric.InitBlock(_MF_ADDR, 34488, 32, 16);
                bal = 0;
            }
        }

        /// <summary>
        /// Only clears the flag. _MF_CANCEL calls it only when the main flag is set.
        /// </summary>
        private void _MF_CANCEL2()
        {
            _MF_FIRST_TIME_2 = 0;
        }

        /// <summary>
        /// True when the two bytes at _MF_ADDO match literal bytes 36-37. The other literal-compare
        /// helpers below work the same way and differ only in the literal offset.
        /// </summary>
        [SpecialName]
        private bool IS_FL_WRITE (byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO, _MF_LITBLOCK, 36, 2) == 0;
        }

        [SpecialName]
        private bool IS_FL_WRITE_REC (byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO, _MF_LITBLOCK, 530, 2) == 0;
        }

        [SpecialName]
        private bool IS_FL_WRITE_REL (byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO, _MF_LITBLOCK, 532, 2) == 0;
        }

        /// <summary>
        /// Reads the two bytes as a big-endian unsigned value and accepts 101 to 199 inclusive.
        /// Bytes 0x00,0x65 give 101 and pass; bytes 0x00,0xC8 give 200 and fail.
        /// </summary>
        [SpecialName]
        private bool IS_SOLBENOR_VALID (byte[] _MF_ADDR, int _MF_ADDO)
        {
            int code = (_MF_ADDR[_MF_ADDO] << 8) + _MF_ADDR[_MF_ADDO + 1];
            ushort ACT = (ushort)code;
            int SOLBENOR_VALID = 0;
            if (ACT >= 101 && ACT <= 199)
            {
                SOLBENOR_VALID = 1;
            }

            return SOLBENOR_VALID != 0;
        }

        [SpecialName]
        private bool IS_IDXGRP_MIG (byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO, _MF_LITBLOCK, 518, 2) == 0;
        }

        [SpecialName]
        private bool IS_FLOATDATA_MIG (byte[] _MF_ADDR, int _MF_ADDO)
        {
            return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO, _MF_LITBLOCK, 534, 2) == 0;
        }

        /// <summary>
        /// The guarded block lays out working storage once per instance. The STATISTICS-AREA lookup
        /// at the end runs on every call, because each call gets a new _MF_LCDATA.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_0000015A (ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = (byte[])_MF_WSBLOCK;byte[] LITS;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Blanks bytes 0-34487 with 32. The last 16 bytes belong to the other initializer,
                // so the two ranges do not overlap.
                Alphanumeric.InitBlock(_MF_ADDR, 0, 32, 34488);
                // Six 216-byte descriptors are built at 33192, 33408, 33624, 33840, 34056 and
                // 34272, ending exactly at 34488. Each is copied from literals and then patched at
                // +168 and +160 with values from Reference.GetPointer64 for positions in the
                // block. The first two come from the same literal, and the fourth and fifth share
                // the +168 target 32648.
                Alphanumeric.CopyBlock(_MF_ADDR, 33192, LITS = (byte[])_MF_LITBLOCK, 536, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 31832, 0, this), _MF_ADDR, 33192 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 16, 0, this), _MF_ADDR, 33192 + 160);
                Alphanumeric.CopyBlock(_MF_ADDR, 33408, LITS, 536, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 32104, 0, this), _MF_ADDR, 33408 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 32, 0, this), _MF_ADDR, 33408 + 160);
                Alphanumeric.CopyBlock(_MF_ADDR, 33624, LITS, 752, 216);
                // Literal bytes are placed at 32376 before that position is stored in the third
                // descriptor; the sixth descriptor does the same with 11 bytes at 32920.
                byte[] _MF_BASE = _MF_ADDR;int _MF_OFFSET = 32376;Alphanumeric.CopyBlock(_MF_ADDR, 32376, LITS, 196, 5);
                Comp5.Store64bit(Reference.GetPointer64(_MF_BASE, _MF_OFFSET, 0, this), _MF_ADDR, 33624 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 48, 0, this), _MF_ADDR, 33624 + 160);
                Alphanumeric.CopyBlock(_MF_ADDR, 33840, LITS, 968, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 32648, 0, this), _MF_ADDR, 33840 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 64, 0, this), _MF_ADDR, 33840 + 160);
                Alphanumeric.CopyBlock(_MF_ADDR, 34056, LITS, 1184, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 32648, 0, this), _MF_ADDR, 34056 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 352, 0, this), _MF_ADDR, 34056 + 160);
                Alphanumeric.CopyBlock(_MF_ADDR, 34272, LITS, 1400, 216);
                byte[] _MF_BASE_V1 = _MF_ADDR;int _MF_OFFSET_V1 = 32920;Alphanumeric.CopyBlock(_MF_ADDR, 32920, LITS, 375, 11);
                Comp5.Store64bit(Reference.GetPointer64(_MF_BASE_V1, _MF_OFFSET_V1, 0, this), _MF_ADDR, 34272 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 0, 0, this), _MF_ADDR, 34272 + 160);
                Alphanumeric.InitBlock(_MF_ADDR, 360, 48, 2);
                Alphanumeric.InitBlock(_MF_ADDR, 496, 0, 16);
                // Scalar fields and fixed bytes get their starting values only while the flag is
                // clear, so their values carry over between calls until _MF_CANCEL.
                ayi = 0U;
                ayj = 0U;
                ayk = 0U;
                ayl = 0U;
                aym = 0;
                ayn = 0U;
                ayo = 0;
                ayp = 0;
                ayq = 0;
                ayr = 0;
                ays = 0;
                ayt = 0;
                _MF_ADDR[2872] = 32;
                Alphanumeric.CopyBlock(_MF_ADDR, 2880, LITS, 1616, 8);
                Alphanumeric.CopyBlock(_MF_ADDR, 2888, LITS, 1624, 4);
                ayu = 0;
                Alphanumeric.CopyBlock(_MF_ADDR, 2896, LITS, 291, 2);
                Alphanumeric.CopyBlock(_MF_ADDR, 2900, LITS, 1628, 2);
                Alphanumeric.InitBlock(_MF_ADDR, 2904, 0, 2);
                ayv = 0;
                ayw = 0U;
                ayx = 0;
                ayy = 0;
                ayz = 0U;
                aza = 0U;
                _MF_ADDR[4574] = 0;
                _MF_ADDR[4579] = 0;
                azb = 0UL;
                azc = 0UL;
                Alphanumeric.InitBlock(_MF_ADDR, 4616, 0, 8);
                azd = 0;
                Alphanumeric.InitBlock(_MF_ADDR, 4624, 48, 4);
                Alphanumeric.InitBlock(_MF_ADDR, 4632, 48, 4);
                aze = 0;
                azf = 0;
                azg = 0;
                azh = 0;
                _MF_ADDR[4714] = 0;
                _MF_ADDR[4730] = 0;
                _MF_ADDR[4755] = 0;
                _MF_ADDR[4761] = 0;
                _MF_ADDR[4781] = 0;
                _MF_ADDR[4785] = 0;
                _MF_ADDR[4792] = 91;
                Alphanumeric.CopyBlock(_MF_ADDR, 4796, LITS, 1630, 2);
                _MF_ADDR[4816] = 0;
                azi = 0;
                azj = 0;
                azk = 0;
                _MF_ADDR[4896] = 40;
                _MF_ADDR[4905] = 41;
                azl = 0U;
                azm = 0U;
                azn = 0U;
                azo = 0U;
                azp = 0;
                azq = 0;
                Alphanumeric.CopyBlock(_MF_ADDR, 5024, LITS, 1632, 11);
                Alphanumeric.CopyBlock(_MF_ADDR, 5047, LITS, 1643, 6);
                Alphanumeric.CopyBlock(_MF_ADDR, 5055, LITS, 1649, 8);
                Alphanumeric.CopyBlock(_MF_ADDR, 5072, LITS, 1657, 4);
                Alphanumeric.CopyBlock(_MF_ADDR, 5077, LITS, 1661, 4);
                Alphanumeric.CopyBlock(_MF_ADDR, 5082, LITS, 1665, 12);
                _MF_ADDR[5095] = 60;
                Alphanumeric.MoveAlphaToAlpha(LITS, 1677, _MF_ADDR, 5097, 3, 256);
                azr = 0;
                azs = 0;
                azt = 0U;
                azu = 0U;
                azv = 0U;
                azw = 0U;
                azx = 0U;
                azy = 0UL;
                azz = 0UL;
                baa = 0;
                bab = 0UL;
                bac = 0UL;
                bad = 0U;
                bae = 0;
                baf = 0;
                bag = 0;
                bah = 0UL;
                Alphanumeric.CopyBlock(_MF_ADDR, 31768, LITS, 1680, 50);
                bai = 0U;
                _MF_ADDR[31824] = 0;
                // baj, the value both entry points return, starts at 0 here.
                baj = 0;
                bak = 0;
            }
            // bbm/bbn must be set again on each call, because they are stored in the new per-call
            // struct and not in a field.
            Reference _MF_REF = ExternalData.GetExternalData ("STATISTICS-AREA", 12, this);
            _MF_LCDATA.bbm = _MF_REF.Bytes;_MF_LCDATA.bbn = _MF_REF.Index;
        }

        public void _MF_CANCEL ()
        {
            // If only BA0000_PACK_NUMBER has run, the main flag is clear, so a cancel leaves
            // _MF_FIRST_TIME_2 set and its area is not reloaded.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_CANCEL2();
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public rbldsub ()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_FIRST_TIME_2 = 0;
            // 34504 bytes: 0-34487 for the CLOSE_REBUILD layout plus the 16-byte hex work area at
            // 34488.
            _MF_WSBLOCK = new byte[34504];
        }

        /// <summary>
        /// Per-call list of byte-array/offset pairs. bbm/bbn address the external STATISTICS-AREA,
        /// and all the others start as null/0 before the perform.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] bbm;
            public int bbn;
            public byte[] bbo;
            public int bbp;
            public byte[] bbq;
            public int bbr;
            public byte[] bbs;
            public int bbt;
            public byte[] bbu;
            public int bbv;
            public byte[] bbw;
            public int bbx;
            public byte[] bby;
            public int bbz;
            public byte[] bca;
            public int bcb;
            public byte[] bcc;
            public int bcd;
            public byte[] bce;
            public int bcf;
            public byte[] bcg;
            public int bch;
            public byte[] bci;
            public int bcj;
            public byte[] bck;
            public int bcl;
            public byte[] bcm;
            public int bcn;
            public byte[] bco;
            public int bcp;
            public byte[] bcq;
            public int bcr;
            public byte[] bcs;
            public int bct;
            public byte[] bcu;
            public int bcv;
            public byte[] bcw;
            public int bcx;
            public byte[] bcy;
            public int bcz;
            public byte[] bda;
            public int bdb;
            public byte[] bdc;
            public int bdd;
            public byte[] bde;
            public int bdf;
            public byte[] bdg;
            public int bdh;
            public byte[] bdi;
            public int bdj;
            public byte[] bdk;
            public int bdl;
            public byte[] bdm;
            public int bdn;
            public byte[] bdo;
            public int bdp;
            public byte[] bdq;
            public int bdr;
        }

    }
}
