/*
 * Fills the bytes of a shared local block, working storage and the ajd and ahx tables from option
 * bytes and from records, and walks a chained table of entries. The path-entry routine finds a
 * 368-byte slot in ajd from a 1-based index. It exchanges a four-byte value between that slot and
 * the record at ahx/ahy, and writes numbers there as big-endian byte pairs. The option routines
 * share a small protocol: byte 74 of the local block holds a value, byte 76 holds a bit mask, and
 * _MF_PERFORM_346_99 sets or clears that mask in byte 14216 according to the value. Callers must
 * therefore load 74 and 76 before each such call, since every call reads whatever those two bytes
 * hold at that moment.
 */
#pragma warning disable 1591

namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using QuabeVex.COBOL.Program;
    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Builds one path entry in ajd. It writes the file type, the entry index and an
        /// incremented counter, copies fields from the record at ahx/ahy, and sets an error code
        /// when working-storage words 72 and 76 and the record's leading two bytes match the test
        /// below. It ends by running the generation routine when bit 128 of byte 14227 is set. When
        /// the file type is 5, ns is also counted up first.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_53(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // The local reference is read only by the error condition that follows the record
            // copy.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // PERFORM WRCLEARPATHEX
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) == 5u)
            {
                // ADD 1 TO NS
                ns = (ns + 1u);
            }
            // The index at 388 is 1-based, so with aje = 0 and index 3 the slot starts at (3 - 1)
            // * 368 = 736.
            int _MF_LCENTRY = _MF_LCDATA.aje + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368;
            // Store the file type as a two byte big-endian value in the path entry
            {
                // Bytes are written from the end backwards, so the low byte of the type lands at
                // offset 77 and the next byte at 76. Any bits above the lowest 16 are dropped.
                byte[] _MF_LC0VARBLOCK = _MF_LCDATA.ajd;
                // Offsets 76 and 77 of the slot receive the file type.
                int _MF_LC0OUTBASE = _MF_LCENTRY + 76;
                int _MF_LC0OUTINDEX = _MF_LC0OUTBASE + 2;
                // Worked example: type 5 gives bytes 0x00 at 76 and 0x05 at 77.
                int _MF_LC0VALUE = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4);
                // The loop runs exactly twice because the index starts two bytes past the base and
                // steps down one byte per pass.
                while (_MF_LC0OUTINDEX != _MF_LC0OUTBASE)
                {
                    _MF_LC0OUTINDEX = _MF_LC0OUTINDEX - 1;
                    _MF_LC0VARBLOCK[_MF_LC0OUTINDEX] = (byte)_MF_LC0VALUE;
                    _MF_LC0VALUE = _MF_LC0VALUE >> 8;
                }
            }
            // Only the low 16 bits of the index are kept. Together with the counter stored at
            // 14168, this fills the four bytes at 14168 that are copied into the record below.
            QuabeVex.COBOL.Program.Comp5.Store16bit((short)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4), _MF_LCDATA._MF_LCBLOCK, 14170);
            // Increment the two byte big-endian counter of the path entry
            {
                // The counter is read, incremented and written back in the slot before its value
                // is published to 14168.
                byte[] _MF_LC1VARBLOCK = _MF_LCDATA.ajd;
                int _MF_LC1INDEX = _MF_LCENTRY + 78;
                // Worked example: bytes 0x00 0xFF read as 255 and become 256, written back as 0x01
                // 0x00. A counter of 0xFFFF becomes 0x0000, because only the two low bytes are
                // kept.
                int _MF_LC1VALUE = (_MF_LC1VARBLOCK[_MF_LC1INDEX] << 8) + _MF_LC1VARBLOCK[_MF_LC1INDEX + 1] + 1;
                _MF_LC1VARBLOCK[_MF_LC1INDEX] = (byte)(_MF_LC1VALUE >> 8);
                _MF_LC1VARBLOCK[_MF_LC1INDEX + 1] = (byte)_MF_LC1VALUE;
                // The value is rebuilt from the stored bytes, not taken from the sum, so 14168
                // always matches the wrapped 16-bit value in the slot.
                QuabeVex.COBOL.Program.Comp5.Store16bit((short)((_MF_LC1VARBLOCK[_MF_LC1INDEX] << 8) + _MF_LC1VARBLOCK[_MF_LC1INDEX + 1]), _MF_LCDATA._MF_LCBLOCK, 14168);
            }
            // Two bytes from offset 368 of the local block are copied unchanged into slot offsets
            // 80 and 81.
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LCDATA.ajd, _MF_LCENTRY + 80, 2);
            // Only the low byte of the 32-bit word at 14412 fits in the single byte at slot offset
            // 86.
            _MF_LCDATA.ajd[_MF_LCENTRY + 86] = (byte)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14412, 4);
            // IF RRTYPE = "L"
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] == 1)
            {
                // A type byte of 1 at ahy+4 selects this layout. The old four bytes at ahy+152 go
                // into the slot first, because the next copy overwrites them.
                System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 152, _MF_LCDATA.ajd, _MF_LCENTRY + 52, 4);
                // The record then takes the counter and index pair assembled at 14168, so record
                // and path entry point at each other.
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14168, _MF_LCDATA.ahx, _MF_LCDATA.ahy + 152, 4);
                {
                    // Four bytes at ahy+96 are read most significant first. For example, 00 00 01
                    // 2C gives 300, which is stored as a 32-bit value at 14148.
                    byte[] _MF_LC2VARBLOCK = _MF_LCDATA.ahx;
                    int _MF_LC2INDEX = _MF_LCDATA.ahy + 96;
                    int _MF_LC2COUNT = 4;
                    int _MF_LC2VALUE = 0;
                    while (_MF_LC2COUNT > 0)
                    {
                        _MF_LC2VALUE = (_MF_LC2VALUE << 8) + _MF_LC2VARBLOCK[_MF_LC2INDEX];
                        _MF_LC2INDEX = _MF_LC2INDEX + 1;
                        _MF_LC2COUNT = _MF_LC2COUNT - 1;
                    }
                    QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_LC2VALUE, _MF_LCDATA._MF_LCBLOCK, 14148);
                }
                // Four bytes from ahy+100 and then two bytes from ahy+50 land at slot offsets 64
                // and 74.
                System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 100, _MF_LCDATA.ajd, _MF_LCENTRY + 64, 4);
                System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 50, _MF_LCDATA.ajd, _MF_LCENTRY + 74, 2);
                // Both branches copy the byte at ahy+5 into slot offset 89.
                _MF_LCDATA.ajd[_MF_LCENTRY + 89] = _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5];
                // Only this layout copies the eight bytes at ahy+114 into the last eight bytes of
                // the 368-byte slot.
                System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 114, _MF_LCDATA.ajd, _MF_LCENTRY + 359, 8);
            }
            else
            {
                // Any other type byte uses this layout. As above, the old four bytes, here at
                // ahy+31, are saved into the slot before being replaced by the pair from 14168.
                System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 31, _MF_LCDATA.ajd, _MF_LCENTRY + 52, 4);
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14168, _MF_LCDATA.ahx, _MF_LCDATA.ahy + 31, 4);
                {
                    // This layout has only a two-byte big-endian field at ahy+45. For example, 01
                    // 00 gives 256, which is widened to 32 bits at 14148.
                    byte[] _MF_LC3VARBLOCK = _MF_LCDATA.ahx;
                    int _MF_LC3INDEX = _MF_LCDATA.ahy + 45;
                    int _MF_LC3COUNT = 2;
                    int _MF_LC3VALUE = 0;
                    while (_MF_LC3COUNT > 0)
                    {
                        _MF_LC3VALUE = (_MF_LC3VALUE << 8) + _MF_LC3VARBLOCK[_MF_LC3INDEX];
                        _MF_LC3INDEX = _MF_LC3INDEX + 1;
                        _MF_LC3COUNT = _MF_LC3COUNT - 1;
                    }
                    QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_LC3VALUE, _MF_LCDATA._MF_LCBLOCK, 14148);
                }
                // The same slot offsets, 64 and 74, are filled from different record positions
                // than in the other layout.
                System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 106, _MF_LCDATA.ajd, _MF_LCENTRY + 64, 4);
                System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 110, _MF_LCDATA.ajd, _MF_LCENTRY + 74, 2);
                _MF_LCDATA.ajd[_MF_LCENTRY + 89] = _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5];
            }
            // END-IF
            if ((3u == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 72, 4) || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 72, 4) == 0u)
                || !((3u != QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 76, 4) && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 76, 4) != 0u) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 551, 2, (QuabeVex.COBOL.Program.CompareOptions.Default)) > 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 556, 2, (QuabeVex.COBOL.Program.CompareOptions.Default)) != 0 || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 561, 2, (QuabeVex.COBOL.Program.CompareOptions.Default)) == 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 566, 2, (QuabeVex.COBOL.Program.CompareOptions.Default)) == 0))))
            {
                // MOVE 26 TO PATH-OPN-ERROR
                QuabeVex.COBOL.Program.Comp5.Store32bit(26, _MF_LCDATA._MF_LCBLOCK, 14288);
                {
                    // Reached when working-storage word 72 is 3 or 0. It is also reached when word
                    // 76 is 3 or 0 and neither pair of literal comparisons on the record's first
                    // two bytes succeeds. The four bytes at 14168 are read back most significant
                    // first and stored as a 32-bit value at 14296.
                    byte[] _MF_LC15VARBLOCK = _MF_LCDATA._MF_LCBLOCK;
                    int _MF_LC15INDEX = 0 + (int)14168 + 0;
                    int _MF_LC15COUNT = 4;
                    int _MF_LC15VALUE = 0;
                    while (_MF_LC15COUNT > 0)
                    {
                        _MF_LC15VALUE = (_MF_LC15VALUE << 8) + _MF_LC15VARBLOCK[_MF_LC15INDEX];
                        _MF_LC15INDEX = _MF_LC15INDEX + 1;
                        _MF_LC15COUNT = _MF_LC15COUNT - 1;
                    }
                    QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_LC15VALUE, _MF_LCDATA._MF_LCBLOCK, 14296);
                }
                // MOVE 1 TO CTPTHERR
                QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
                // PERFORM WRERACT
                _MF_PERFORM_346_36(ref _MF_LCDATA);
            }
            // IF GENERATION-NUMBER
            if (((uint)_MF_LCDATA._MF_LCBLOCK[14227] & 128u) != 0)
            {
                // PERFORM WRGENINFO
                _MF_PERFORM_346_55(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Inserts the ali bytes at 3308 in front of the alb bytes at 968, then grows alb by ali.
        /// For example, with "DIR" (alb 3) and a prefix "AB/" (ali 3), the area at 968 ends up
        /// starting with "AB/DIR" and alb becomes 6.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_75(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // This routine works only on the local block; the working-storage reference is not
            // read.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // MOVE ZARR(cptr:ctptrltha) TO TEMP-ARRAY(CTPTH2:CTPTRLA)
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1488, (int)_MF_LCDATA.alb, 260);
            // MOVE ZARR(schptr:schptrlth) TO ZARR(cptr:ctpthsplth)
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3308, _MF_LCDATA._MF_LCBLOCK, 968, (int)_MF_LCDATA.ali, 260);
            // MOVE TEMP-ARRAY(CTPTH2:CTPTRLA) TO ZARR(cptr + ctpthsplth :ctptrlth)
            {
                // The saved copy at 1488 is the source, so the original text survives the prefix
                // copy that overwrote 968.
                byte[] _MF_LC16VARBLOCK = _MF_LCDATA._MF_LCBLOCK;
                int _MF_LC16INDEX = 0 + (int)1488 + 0;
                int _MF_LC16COUNT = (int)_MF_LCDATA.alb;
                byte[] _MF_LC17VARBLOCK = _MF_LCDATA._MF_LCBLOCK;
                // The "+ 1 - 1" turns the 1-based start position ali + 1 into a zero-based offset,
                // which places the text directly after the prefix.
                int _MF_LC17INDEX = 0 + (int)968 + (int)((int)_MF_LCDATA.ali + 1 - 1);
                int _MF_LC17COUNT = (int)_MF_LCDATA.alb;
                // Copies byte by byte, stopping after alb bytes, and does not pad the rest of the
                // area.
                while (_MF_LC16COUNT > 0 && _MF_LC17COUNT > 0)
                {
                    _MF_LC17VARBLOCK[_MF_LC17INDEX] = _MF_LC16VARBLOCK[_MF_LC16INDEX];
                    _MF_LC16INDEX = _MF_LC16INDEX + 1;
                    _MF_LC16COUNT = _MF_LC16COUNT - 1;
                    _MF_LC17INDEX = _MF_LC17INDEX + 1;
                    _MF_LC17COUNT = _MF_LC17COUNT - 1;
                }
            }
            // COMPUTE CTPTRLA = CTPTRLA + CTPTHSPLTH
            _MF_LCDATA.alb = _MF_LCDATA.alb + _MF_LCDATA.ali;
        }

        /// <summary>
        /// Only for file types other than 2, and only when status byte 14217 is between 17 and 22
        /// or amq is 1. It switches the type at 384 to 5 and runs _MF_PERFORM_346_56.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_74(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // This routine works only on the local block; the working-storage reference is not
            // read.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // IF FILE-TYPE NOT = PREMIUM-TYPE
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) != 2u)
            {
                // IF ( FSTAT >= 17 and FSTAT <= 22 ) or
                if (((sbyte)_MF_LCDATA._MF_LCBLOCK[14217] >= 17 && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] <= 22) || 1 == _MF_LCDATA.amq)
                {
                    // OR TMPSTATUS = 1
                    // IF TMPSTATUS = 1
                    // MOVE 17 TO FSTAT
                    if (1 == _MF_LCDATA.amq)
                    {
                        // An amq of 1 forces status 17 even when the status was outside 17 to 22.
                        _MF_LCDATA._MF_LCBLOCK[14217] = 17;
                    }
                    // END-IF
                    // MOVE RS-WRITE-CLOSE TO FILE-TYPE
                    QuabeVex.COBOL.Program.Comp5.Store32bit(5, _MF_LCDATA._MF_LCBLOCK, 384);
                    // PERFORM BACKUP-WRITE TRU
                    _MF_PERFORM_346_56(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Maps the working-storage byte at 768 onto a status written both to working storage 729
        /// and to local byte 14217. Values other than 0, 1 and 2 leave both untouched.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_73(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // The switch reads working storage, so the local reference is needed here.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // EVALUATE TMPSTATUS IN MF-INFORMATION
            switch (_MF_WSBLOCK[768])
            {
                // WHEN 0
                case 0:
                    // A value of 0 leaves both status bytes as they are.
                    break;
                // WHEN 1
                case 1:
                    // IF FSTAT NOT = 18 or 19 or 20 or 22
                    if ((sbyte)_MF_LCDATA._MF_LCBLOCK[14217] != 18 && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] != 19 && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] != 20 && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] != 22)
                    {
                        // MOVE 17 TO FILE-STATUS, FSTAT IN MF-INFORMATION
                        _MF_WSBLOCK[729] = 17;
                        // The local status and working-storage byte 729 are kept equal.
                        _MF_LCDATA._MF_LCBLOCK[14217] = 17;
                    }
                    // With value 1, the statuses 18, 19, 20 and 22 are kept; any other status
                    // becomes 17.
                    break;
                // WHEN 2
                case 2:
                    // IF FSTAT NOT = 18 or 19 or 20
                    if ((sbyte)_MF_LCDATA._MF_LCBLOCK[14217] != 18 && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] != 19 && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] != 20)
                    {
                        // MOVE 21 TO FILE-STATUS,
                        // FSTAT IN MF-INFORMATION
                        _MF_WSBLOCK[729] = 21;
                        // With value 2, only 18, 19 and 20 are kept, so a status of 22 is replaced
                        // by 21.
                        _MF_LCDATA._MF_LCBLOCK[14217] = 21;
                    }
                    // Values other than 0, 1 and 2 fall through without changing either status
                    // byte.
                    break;
            }
        }

        /// <summary>
        /// Copies working-storage status bytes into the local block and feeds working-storage byte
        /// 728 through the value and mask protocol with mask 8. It then fills in a zero status from
        /// working-storage byte 769.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_72(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // Working storage is read for bytes 700, 728 and 769.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // IF FSTATCHAR NOT = HIGH-VALUE
            if (_MF_WSBLOCK[700] != 255)
            {
                // MOVE FSTATCHAR TO LOCKED-STATUS
                _MF_LCDATA._MF_LCBLOCK[14215] = _MF_WSBLOCK[700];
            }
            {
                // A one-byte move puts the value from working storage 728 into local byte 74,
                // where _MF_PERFORM_346_101 reads it.
                byte[] _MF_LC18VARBLOCK = _MF_WSBLOCK;
                int _MF_LC18INDEX = 0 + (int)728 + 0;
                // Both counts are 1, so the loop below copies a single byte.
                int _MF_LC18COUNT = 1;
                byte[] _MF_LC19VARBLOCK = _MF_LCDATA._MF_LCBLOCK;
                int _MF_LC19INDEX = 0 + (int)74 + 0;
                int _MF_LC19COUNT = 1;
                while (_MF_LC18COUNT > 0 && _MF_LC19COUNT > 0)
                {
                    _MF_LC19VARBLOCK[_MF_LC19INDEX] = _MF_LC18VARBLOCK[_MF_LC18INDEX];
                    _MF_LC18INDEX = _MF_LC18INDEX + 1;
                    _MF_LC18COUNT = _MF_LC18COUNT - 1;
                    _MF_LC19INDEX = _MF_LC19INDEX + 1;
                    _MF_LC19COUNT = _MF_LC19COUNT - 1;
                }
            }
            // PERFORM XEVAL
            _MF_PERFORM_346_101(ref _MF_LCDATA);
            // IF FSTATCHAR2 NOT = "0" AND FSTAT = "00"
            if ((_MF_WSBLOCK[769] != 0u && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] == 0))
            {
                // MOVE FSTATCHAR2 TO FSTAT
                _MF_LCDATA._MF_LCBLOCK[14217] = _MF_WSBLOCK[769];
            }
        }

        /// <summary>
        /// Sets bit 1 of byte 14211. It writes 1 into the record byte at ahy+5 when bit 2 of 14227
        /// is clear, and sets bit 2 of 14228 when bit 128 of that byte is set. Running it twice
        /// gives the same result as running it once.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_102(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // This routine works only on the local block and the record; the working-storage
            // reference is not read.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // IF NOT SIZE-SET
            if ((((uint)_MF_LCDATA._MF_LCBLOCK[14227] & 2u) == 0u))
            {
                // MOVE 1 TO RWTYPE
                _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] = 1;
            }
            // MOVE "∩" TO DDERROR
            _MF_LCDATA._MF_LCBLOCK[14211] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14211] | 1u));
            // IF CLOSE-OPTIONS-IN
            if ((((uint)_MF_LCDATA._MF_LCBLOCK[14228] & 128u) != 0u))
            {
                // MOVE "T" TO CLOSE-OPTIONS-TS
                _MF_LCDATA._MF_LCBLOCK[14228] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14228] | 2u));
            }
        }

        /// <summary>
        /// Always loads mask 8 into byte 76, discarding any mask a caller placed there. When mf is
        /// 128 the value at 74 is inverted before being applied; otherwise it is applied as is.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_101(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // This routine works only on the local block; the working-storage reference is not
            // read.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // MOVE PSHIFT TO SHIFTIT
            _MF_LCDATA._MF_LCBLOCK[76] = 8;
            // IF XTYPE = HIGH-VALUE
            if (128 == mf)
            {
                // PERFORM XEVAL-SET
                _MF_PERFORM_346_100(ref _MF_LCDATA);
            }
            else
            {
                // PERFORM XEVAL-TEST
                _MF_PERFORM_346_99(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// 255 means "leave unchanged". Otherwise 0 becomes 1 and any other value becomes 0, so a 0
        /// ends up setting the mask bits and a non-zero value ends up clearing them.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_100(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // This routine works only on the local block; the working-storage reference is not
            // read.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // IF XEVALCHAR NOT = HIGH-VALUE
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                // IF XEVALCHAR = 0
                if (_MF_LCDATA._MF_LCBLOCK[74] == 0)
                {
                    // MOVE 1 TO XEVALCHAR
                    _MF_LCDATA._MF_LCBLOCK[74] = 1;
                }
                else
                {
                    // MOVE 0 TO XEVALCHAR
                    _MF_LCDATA._MF_LCBLOCK[74] = 0;
                }
                // PERFORM XEVAL-TEST
                _MF_PERFORM_346_99(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Applies the mask at 76 to byte 14216: non-zero sets it, 0 clears it and 255 does
        /// nothing. For example, with 14216 = 0x05 and mask 8, a value of 1 gives 0x0D and a value
        /// of 0 leaves 0x05.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_99(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // This routine works only on the local block; the working-storage reference is not
            // read.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // IF XEVALCHAR NOT = HIGH-VALUE
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                // IF XEVALCHAR NOT = 0
                if (_MF_LCDATA._MF_LCBLOCK[74] != 0)
                {
                    // COMPUTE RWIDCAN-OPEN-MODE = RWIDCAN-OPEN-MODE + PSHIFT
                    _MF_LCDATA._MF_LCBLOCK[14216] = (byte)((uint)_MF_LCDATA._MF_LCBLOCK[14216] | (uint)_MF_LCDATA._MF_LCBLOCK[76]);
                }
                else
                {
                    // COMPUTE RWIDCAN-OPEN-MODE = RWIDCAN-OPEN-MODE - PSHIFT
                    _MF_LCDATA._MF_LCBLOCK[14216] = (byte)((uint)_MF_LCDATA._MF_LCBLOCK[14216] & ~(uint)_MF_LCDATA._MF_LCBLOCK[76]);
                }
            }
        }

        /// <summary>
        /// Translates working-storage option bytes into local flag bits, lengths and status. Each
        /// option is placed at 74 with its bit at 76 before a protocol call, so every call sees
        /// only the pair set just before it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_71(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // The same reference serves all later option reads. The status steps near the end run
            // in order, so a status of 15 promoted to 16 is then also tested for the shared bit.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // IF DNGLOVERIDE = 1
            if (_MF_WSBLOCK[757] == 1)
            {
                // MOVE "D" TO DNGLSTATOR
                _MF_LCDATA._MF_LCBLOCK[14227] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14227] | 64u));
            }
            // IF VOPTIONS = 1
            if (_MF_WSBLOCK[721] == 1)
            {
                // MOVE 11 TO FSTAT
                _MF_LCDATA._MF_LCBLOCK[14217] = 11;
            }
            // IF LSTATCHAR NOT = HIGH-VALUE
            if (_MF_WSBLOCK[699] != 255)
            {
                // MOVE LSTATCHAR TO LSTAT
                _MF_LCDATA._MF_LCBLOCK[14215] = _MF_WSBLOCK[699];
            }
            // MOVE PFRROR TO PSHIFT
            _MF_LCDATA._MF_LCBLOCK[76] = 16;
            // MOVE OFXR TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[722];
            // PERFORM USING-XEVAL
            _MF_PERFORM_346_98(ref _MF_LCDATA);
            // MOVE PREADONLY TO PSHIFT
            _MF_LCDATA._MF_LCBLOCK[76] = 1;
            // MOVE ROPTIM TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[702];
            // PERFORM USING-XEVAL
            _MF_PERFORM_346_98(ref _MF_LCDATA);
            // EVALUATE REORGOPTION
            switch (_MF_WSBLOCK[717])
            {
                // WHEN 0
                case 0:
                    // COMPUTE REORG-CLEAR = REORG-CLEAR - PREORGBIT
                    _MF_LCDATA._MF_LCBLOCK[14209] = (byte)((uint)_MF_LCDATA._MF_LCBLOCK[14209] & ~16u);
                    // A REORGOPTION of 0 clears bit 16 of byte 14209.
                    break;
                // WHEN 1
                case 1:
                    // COMPUTE REORG-CLEAR = REORG-CLEAR + PREORGBIT
                    _MF_LCDATA._MF_LCBLOCK[14209] = (byte)((uint)_MF_LCDATA._MF_LCBLOCK[14209] | 16u);
                    // A REORGOPTION of 1 sets that bit. Any other value leaves it as it was.
                    break;
            }
            // MOVE FDNGUPDATE TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[716];
            // IF FDNGUPDATE = HIGH-VALUE
            if (_MF_WSBLOCK[716] == 255)
            {
                // MOVE RWIDCAN-SET-DANGLING TO FDNGUPDATE
                _MF_LCDATA._MF_LCBLOCK[74] = _MF_LCDATA._MF_LCBLOCK[12301];
            }
            // MOVE PSETDNGL TO PSHIFT
            _MF_LCDATA._MF_LCBLOCK[76] = 2;
            // PERFORM USING-XEVAL
            _MF_PERFORM_346_99(ref _MF_LCDATA);
            // MOVE SENDELABEL TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[711];
            // IF SENDELABEL = HIGH-VALUE
            if (_MF_WSBLOCK[711] == 255)
            {
                // MOVE RWIDCAN-SET-EXTEND-LABEL TO SENDELABEL
                _MF_LCDATA._MF_LCBLOCK[74] = _MF_LCDATA._MF_LCBLOCK[12307];
            }
            // MOVE PSETELBL TO PSHIFT
            _MF_LCDATA._MF_LCBLOCK[76] = 4;
            // PERFORM USING-XEVAL
            _MF_PERFORM_346_99(ref _MF_LCDATA);
            // IF ( RWLTH NOT = 0 )
            if (_MF_WSBLOCK[748] != 0)
            {
                // MOVE RWLTH TO RLTH
                _MF_LCDATA._MF_LCBLOCK[14237] = _MF_WSBLOCK[748];
            }
            else
            {
                // IF (RLTH = 0)
                if (_MF_LCDATA._MF_LCBLOCK[14237] == 0)
                {
                    // MOVE 8 TO RLTH
                    _MF_LCDATA._MF_LCBLOCK[14237] = 8;
                }
            }
            // MOVE PMULT TO PSHIFT
            _MF_LCDATA._MF_LCBLOCK[76] = 16;
            // MOVE ROPEN-MULTI TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[712];
            // PERFORM XEVAL-SET
            _MF_PERFORM_346_100(ref _MF_LCDATA);
            // MOVE PNOFWD TO PSHIFT
            _MF_LCDATA._MF_LCBLOCK[76] = 32;
            // MOVE ONOFORWARD TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[719];
            // PERFORM XEVAL-SET
            _MF_PERFORM_346_100(ref _MF_LCDATA);
            // MOVE PTOP TO PSHIFT
            _MF_LCDATA._MF_LCBLOCK[76] = 64;
            // MOVE OPOPT TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[720];
            // PERFORM XEVAL-SET
            _MF_PERFORM_346_100(ref _MF_LCDATA);
            // EVALUATE OPTSELOPT
            switch (_MF_WSBLOCK[713])
            {
                // WHEN 1
                case 1:
                    // COMPUTE RD-TYPE = RD-TYPE - PDEVELO
                    _MF_LCDATA._MF_LCBLOCK[14221] = (byte)((uint)_MF_LCDATA._MF_LCBLOCK[14221] & ~16u);
                    // Value 1 clears bit 16 of RD-TYPE at 14221.
                    break;
                // WHEN 0
                case 0:
                // 0 and 255 share the test below. A 255 sets the bit only when mf is 128, while a
                // 0 sets it in either case.
                case 255:
                    // IF ( RDMAINFR = 0 ) OR ( RDMAINFR = HIGH-VALUE )
                    if (((128 != mf && _MF_WSBLOCK[713] == 0) || 128 == mf))
                    {
                        // COMPUTE RD-TYPE = RD-TYPE + PDEVELO
                        _MF_LCDATA._MF_LCBLOCK[14221] = (byte)((uint)_MF_LCDATA._MF_LCBLOCK[14221] | 16u);
                    }
                    // Values other than 0, 1 and 255 leave bit 16 of RD-TYPE unchanged.
                    break;
                // WHEN OTHERS
                // does nothing
            }
            // MOVE FREADSPLFILE TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[727];
            // PERFORM USING-XEVAL
            _MF_PERFORM_346_101(ref _MF_LCDATA);
            // MOVE PEXREAD TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = ((byte)(_MF_LCDATA._MF_LCBLOCK[12299] & 4u));
            // MOVE 1 TO PSHIFT
            _MF_LCDATA._MF_LCBLOCK[76] = 1;
            // PERFORM XEVAL-TEST
            _MF_PERFORM_346_99(ref _MF_LCDATA);
            // MOVE OPTIMIZEOPTIONS TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[714];
            // IF XTYPE = HIGH-VALUE AND RWIDCAN-OPTIMIZE = 1
            // MOVE 1 TO XTYPE
            if (_MF_LCDATA._MF_LCBLOCK[74] == 255 && (_MF_LCDATA._MF_LCBLOCK[12313] & 1) != 0)
            {
                // An unset optimize option, 255, takes the default from bit 0 of byte 12313.
                _MF_LCDATA._MF_LCBLOCK[74] = 1;
            }
            // EVALUATE XTYPE
            switch (_MF_LCDATA._MF_LCBLOCK[74])
            {
                // WHEN 1
                case 1:
                    // MOVE "J" TO RD-TYPE
                    _MF_LCDATA._MF_LCBLOCK[14221] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14221] | 1u));
                    // Value 1 sets bit 1 of RD-TYPE.
                    break;
                // WHEN 0
                case 0:
                    // MOVE SPACE TO RD-TYPE
                    _MF_LCDATA._MF_LCBLOCK[14221] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14221] & ~(byte)1u));
                    // Value 0 clears that bit. Any other value, including an undefaulted 255,
                    // leaves it alone.
                    break;
            }
            // MOVE XLCKOPT TO XTYPE
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[715];
            // IF XTYPE = HIGH-VALUE AND RWIDCAN-LOCK = 1
            // MOVE 1 TO XTYPE
            if (_MF_LCDATA._MF_LCBLOCK[74] == 255 && (_MF_LCDATA._MF_LCBLOCK[12297] & 1) != 0)
            {
                // An unset lock option, 255, takes the default from bit 0 of byte 12297.
                _MF_LCDATA._MF_LCBLOCK[74] = 1;
            }
            // EVALUATE XTYPE
            switch (_MF_LCDATA._MF_LCBLOCK[74])
            {
                // WHEN 0
                case 0:
                    // MOVE SPACE TO RD-TYPE
                    _MF_LCDATA._MF_LCBLOCK[14221] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14221] & ~(byte)8u));
                    // Value 0 clears bit 8 of RD-TYPE.
                    break;
                // WHEN 1
                case 1:
                    // MOVE "K" TO RD-TYPE
                    _MF_LCDATA._MF_LCBLOCK[14221] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14221] | 8u));
                    // Value 1 sets it. Other values leave it alone.
                    break;
            }
            // IF RWIDCONSTAT = 1
            if (_MF_WSBLOCK[740] == 1)
            {
                // Runs when working-storage byte 740 is 1.
                _MF_PERFORM_346_102(ref _MF_LCDATA);
            }
            // Also runs when alx is non-zero. A second call changes nothing more, since
            // _MF_PERFORM_346_102 only sets bits and writes a fixed 1.
            if (0 != _MF_LCDATA.alx)
            {
                // Same routine as above; it may run once or twice here with the same result.
                _MF_PERFORM_346_102(ref _MF_LCDATA);
            }
            // IF ( RWLABRM NOT = 0 AND CLOSE-OPTIONS-REM = "1" ) OR
            if ((((uint)_MF_LCDATA._MF_LCBLOCK[14228] & 96u) != 0u && _MF_WSBLOCK[749] != 0u) || (((uint)_MF_LCDATA._MF_LCBLOCK[14228] & 96u) == 0u && _MF_WSBLOCK[749] == 1))
            {
                // Set when bits 32 or 64 of 14228 are present and byte 749 is non-zero, or when
                // both bits are absent and byte 749 is exactly 1. It is never cleared here.
                _MF_LCDATA._MF_LCBLOCK[14212] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14212] | 128u));
            }
            // IF RWCOMPRESSION NOT = 0
            if (_MF_WSBLOCK[756] != 0)
            {
                // MOVE "," TO RWCOMPOPT
                _MF_LCDATA._MF_LCBLOCK[14225] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14225] | 4u));
            }
            // IF RWOPSDOS = 1 AND FSTAT = 15
            if (_MF_WSBLOCK[734] == 1 && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] == 15)
            {
                // MOVE 16 TO FSTAT
                _MF_LCDATA._MF_LCBLOCK[14217] = 16;
            }
            // IF RWOPSSHAR = 1 AND FSTAT = 16
            if (_MF_WSBLOCK[735] == 1 && (sbyte)_MF_LCDATA._MF_LCBLOCK[14217] == 16)
            {
                // MOVE "SHARED" TO SHAREOPT
                _MF_LCDATA._MF_LCBLOCK[14235] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14235] | 64u));
            }
            // IF RWIDCAN-LOCK-ALLOW = 1
            if (_MF_WSBLOCK[771] == 1)
            {
                // MOVE "1" TO RD-LOCK-ALLOWED
                _MF_LCDATA._MF_LCBLOCK[14236] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14236] | 1u));
            }
            // IF RWIDCAN-OPTIMIZE-ALLOW = 1
            if (_MF_WSBLOCK[772] == 1)
            {
                // MOVE "1" TO RD-OPTIMIZE-ALLOWED
                _MF_LCDATA._MF_LCBLOCK[14238] = ((byte)(_MF_LCDATA._MF_LCBLOCK[14238] | 16u));
            }
        }

        /// <summary>
        /// Walks a table reached through the 64-bit pointer at 14128. It reads a big-endian entry
        /// count from header offset 6, skips the 14-byte header and writes working-storage byte 731
        /// into byte 5 of each 16-byte entry.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_346_106(ref GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
        {
            // Working storage supplies the byte written into every entry.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // MOVE RWIDFMAINF TO NXTFHENT
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14128, 8), _MF_LCDATA._MF_LCBLOCK, 14050);
            // SET INPTER-1 TO address of ENTRY-PTR (1:8)
            QuabeVex.COBOL.Program.Reference _MF_t1 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), (int)(0), this);
            // The pointer is resolved twice to the same address: air/ais serve the header read and
            // ait/aiu serve the entry writes.
            _MF_LCDATA.air = _MF_t1.Bytes;
            _MF_LCDATA.ais = _MF_t1.Index;
            _MF_t1 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), (int)(0), this);
            _MF_LCDATA.ait = _MF_t1.Bytes;
            _MF_LCDATA.aiu = _MF_t1.Index;
            // MOVE L0 TO RPTR-VALUE32
            {
                byte[] _MF_LC35VARBLOCK = _MF_LCDATA.air;
                // Header bytes 6 and 7 form the count most significant first. For example, 00 03
                // gives 3, stored at 48 as the loop limit.
                int _MF_LC35INDEX = _MF_LCDATA.ais + 6;
                int _MF_LC35COUNT = 2;
                int _MF_LC35VALUE = 0;
                while (_MF_LC35COUNT > 0)
                {
                    _MF_LC35VALUE = (_MF_LC35VALUE << 8) + _MF_LC35VARBLOCK[_MF_LC35INDEX];
                    _MF_LC35INDEX = _MF_LC35INDEX + 1;
                    _MF_LC35COUNT = _MF_LC35COUNT - 1;
                }
                // The loop compares CNT at 44 with this limit on every pass.
                QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_LC35VALUE, _MF_LCDATA._MF_LCBLOCK, 48);
            }
            // SET INPTER-1 UP BY 14
            QuabeVex.COBOL.Program.Reference.ChangePointer64Address(_MF_LCDATA._MF_LCBLOCK, 14050, (int)(14), (int)(0), this);
            // MOVE INITIAL VALUE TO CNT
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LITBLOCK, 0, 4);
            // PERFORM UNTIL CNT NOT < RPTR-VALUE32
            while( QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) < QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4))
            {
                // The pointer at 14050 moves each pass, so the byte array and index are resolved
                // again. Otherwise the write would go to the previous entry.
                _MF_t1 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), (int)(0), this);
                _MF_LCDATA.air = _MF_t1.Bytes;
                _MF_LCDATA.ais = _MF_t1.Index;
                _MF_t1 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), (int)(0), this);
                _MF_LCDATA.ait = _MF_t1.Bytes;
                _MF_LCDATA.aiu = _MF_t1.Index;
                // MOVE RWIDWRONLY TO L2 (6:1)
                _MF_LCDATA.ait[_MF_LCDATA.aiu + 5] = _MF_WSBLOCK[731];
                // SET OUTPTR-1 UP BY 16
                QuabeVex.COBOL.Program.Reference.ChangePointer64Address(_MF_LCDATA._MF_LCBLOCK, 14050, (int)(16), (int)(0), this);
                // COMPUTE CNT = CNT + 1
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 44);
            }
        }
    }
}

#pragma warning restore 1591
