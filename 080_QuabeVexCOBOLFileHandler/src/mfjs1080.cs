using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
#pragma warning disable 109, 1591

namespace QuabeVex.COBOL.FileHandler
{
    [CallableAttribute]
    [SettingsAttribute(16387, 7172, 0)]
    [CharsetAttribute("ASCII")]
    public partial class mfjs1080 : IObjectControl
    {
        /// <summary>
        /// Day number produced by the most recent _MF_PERFORM_346_52 call that recognized its
        /// format and length; an unrecognized pair leaves the earlier value here.
        /// </summary>
        private uint dateInteger;
        /// <summary>
        /// Day numbers of the first and second date of an opcode-147 entry, held so
        /// _MF_PERFORM_346_5 can subtract them once both conversions have run.
        /// </summary>
        private uint firstDateInteger;
        private uint secondDateInteger;
        /// <summary>
        /// Running output end (workspace 40) captured before the first date of an opcode-147 entry
        /// is converted; both conversions and the final difference are written starting from this
        /// position.
        /// </summary>
        private uint savedOutputPosition;
        /// <summary>
        /// Original length of the date field being converted. _MF_PERFORM_346_52 reads it because
        /// _MF_PERFORM_346_6 and its helpers may already have changed the working length at
        /// workspace 496.
        /// </summary>
        private uint dateFieldLength;
        /// <summary>
        /// Record length captured at the start of each build; entries whose length field is all
        /// ones take the bytes from their start position up to this length.
        /// </summary>
        private uint inputLength;
        /// <summary>
        /// Value that ago returns. As an instance field it keeps its last setting between calls: 16
        /// after a failed table lookup, the WRITE_MESSAGE result, or 0 after first-time
        /// initialization or a hex-dump step.
        /// </summary>
        internal int returnCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {return _MF_control; } 
            set { _MF_control = value; } 
        }

        /// <summary>
        /// Instance of mfjs1500 loaded through Control.Load on the first message write and reused
        /// on later writes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        /// <summary>
        /// Each of _MF_CIPTR_2 to _MF_CIPTR_6 caches the CODESET instance for one call site, loaded
        /// on first use: _MF_CIPTR_2 for _MF_PERFORM_346_32, _MF_CIPTR_3 for _MF_PERFORM_346_23,
        /// _MF_CIPTR_4 for _MF_PERFORM_346_5, _MF_CIPTR_5 for _MF_PERFORM_346_48 and _MF_CIPTR_6
        /// for _MF_PERFORM_346_46.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;

        /// <summary>
        /// Nonzero once _MF_INITDAT_0000015A has set up the workspace; _MF_CANCEL clears it so the
        /// next call starts again from a space-filled workspace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// 4616-byte working storage addressed by fixed offsets. It holds the current control entry
        /// (copied to 472 onward), output and control positions, scratch bytes, the staging area at
        /// 376, and the 31-digit numeric areas at 158, 220 and 251; it keeps its contents between
        /// calls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Constant bytes read at fixed offsets as reset values, edit pictures and comparison
        /// patterns.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Totals shown through an edit mask: _MF_PERFORM_346_43 clears the entry's accumulators
        /// and writes the entry back, then _MF_PERFORM_346_30 edits the value at 158. The value
        /// printed is the one copied from the accumulator into 158 before this call, so clearing
        /// first does not change what is shown.
        /// </summary>
        private void _MF_PERFORM_346_42(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_346_43(ref _MF_LCDATA);
            _MF_PERFORM_346_30(ref _MF_LCDATA);
        }

        /// <summary>
        /// Clears the current entry's accumulators after its value has been taken, then writes the
        /// entry (length from its first four bytes) back into the caller's control block so the
        /// cleared values carry into later calls. The opcode at 476 decides what is cleared: the
        /// count at 580 for 131 to 133, the sum at 548 plus the count for 135 and 138, and 548
        /// alone from two different literals for 136 and 137; other opcodes change nothing before
        /// the write-back.
        /// </summary>
        private void _MF_PERFORM_346_43(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            switch (_MF_LCWSBLOCK[476])
            {
            case 131:
            case 132:
            case 133:
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 580, _MF_LITBLOCK, 0, 4);
                break;
            case 135:
            case 138:
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 548, _MF_LITBLOCK, 4, 31);
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 580, _MF_LITBLOCK, 0, 4);
                break;
            case 136:
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 548, _MF_LITBLOCK, 35, 31);
                break;
            case 137:
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 548, _MF_LITBLOCK, 66, 31);
                break;
            }
            // Workspace 472 mirrors the entry at controlIndex + workspace[36], so this copy is
            // what makes the cleared fields visible to the next accumulation pass.
            Buffer.BlockCopy(_MF_LCWSBLOCK, 472, _MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4));
        }

        /// <summary>
        /// Totals shown by format width: clear and write back through _MF_PERFORM_346_43, then
        /// format 158 with _MF_PERFORM_346_31 using the format byte at 587.
        /// </summary>
        private void _MF_PERFORM_346_41(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_346_43(ref _MF_LCDATA);
            _MF_PERFORM_346_31(ref _MF_LCDATA);
        }

        /// <summary>
        /// Picks the output path for a total from the format byte at 587: the five listed values go
        /// to _MF_PERFORM_346_41 (width from the format), anything else to _MF_PERFORM_346_42 (edit
        /// mask).
        /// </summary>
        private void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            switch (_MF_LCWSBLOCK[587])
            {
            case 160:
            case 196:
            case 192:
            case 225:
            case 224:
                _MF_PERFORM_346_41(ref _MF_LCDATA);
                break;
            default:
                _MF_PERFORM_346_42(ref _MF_LCDATA);
                break;
            }
        }

        /// <summary>
        /// Opcode 133: 158 already holds the count plus the 3-digit value at 584, so the count is
        /// cleared and the entry written back first, and the value is then formatted by width with
        /// _MF_PERFORM_346_31.
        /// </summary>
        private void _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 580, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 472, _MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4));
            _MF_PERFORM_346_31(ref _MF_LCDATA);
        }

        /// <summary>
        /// Writes the value at 158 as an 8-byte signed binary number and keeps its rightmost
        /// workspace[500] bytes. With 500 holding 4 the start becomes 8 - 4 = 4 and bytes 193 to
        /// 196 are copied; a length of 8 or more takes its start from the literal at offset 0.
        /// Setting 145 keeps _MF_PERFORM_346_32 from passing the binary bytes through the EBCDIC
        /// translation.
        /// </summary>
        private void _MF_PERFORM_346_40(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 12, 4);
            BigDecimal.StoreCompXS(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), _MF_LCWSBLOCK, 189, 8, 0, 0);
            Comp5.Store32bit(8, _MF_LCWSBLOCK, 8);
            _MF_LCWSBLOCK[145] = 1;
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) < Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4))
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 8);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 8, _MF_LITBLOCK, 0, 4);
            }
            Buffer.BlockCopy(_MF_LCWSBLOCK, 189 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1 - 1, _MF_LCWSBLOCK, 376, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            _MF_PERFORM_346_32(ref _MF_LCDATA);
        }

        /// <summary>
        /// Opcode 132: clears the count and writes the entry back, then emits 158 as binary through
        /// _MF_PERFORM_346_40 when the format byte at 587 is 160, and through the edit mask of
        /// _MF_PERFORM_346_30 for any other format.
        /// </summary>
        private void _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 580, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 472, _MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4));
            if (_MF_LCWSBLOCK[587] == 160)
            {
                _MF_PERFORM_346_40(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_346_30(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Formats the count at 580 as an 8-character numeric-edited field with the picture at
        /// literal offset 97 and emits it. Taking it modulo 100000000 keeps eight digits, so a
        /// count of 123456789 prints from 23456789.
        /// </summary>
        private void _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Edited.Store32bitNumericEdited((int)Comp5.Load32bitU(_MF_LCWSBLOCK, 580, 4) % 100000000, _MF_LCWSBLOCK, 376, 8, _MF_LITBLOCK, 97, 2, _MF_LITBLOCK, 99);
            Comp5.Store32bit(8, _MF_LCWSBLOCK, 12);
            _MF_PERFORM_346_32(ref _MF_LCDATA);
        }

        /// <summary>
        /// Opcode 131: emits the count first and only afterwards clears it and writes the entry
        /// back, so the printed number is the count before clearing.
        /// </summary>
        private void _MF_PERFORM_346_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_346_19(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 580, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 472, _MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4));
        }

        /// <summary>
        /// Opcode 130: prints the caller's sequenceNumber as a 6-character numeric-edited field
        /// using the picture at literal 102; the modulo keeps the last six digits, so 1234567
        /// prints from 234567.
        /// </summary>
        private void _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Edited.Store32bitNumericEdited((int)_MF_LCDATA.sequenceNumber % 1000000, _MF_LCWSBLOCK, 376, 6, _MF_LITBLOCK, 102, 2, _MF_LITBLOCK, 99);
            Comp5.Store32bit(6, _MF_LCWSBLOCK, 12);
            _MF_PERFORM_346_32(ref _MF_LCDATA);
        }

        /// <summary>
        /// Opcode 129: appends the 2-byte group at dateTime+16, then the groups at +18 and +20,
        /// each preceded by the byte at workspace 494, raising the length at 12 after every piece
        /// so each copy lands right after the one before. When the 2-byte code at 492 equals the
        /// literal at 104, the first group may be reduced by 12 and a 3-byte suffix from literal
        /// 106 or 109 is appended, both chosen by comparing the raw bytes at dateTime+16 with that
        /// same literal.
        /// </summary>
        private void _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 12, _MF_LITBLOCK, 0, 4);
            // The first group is staged at 363 so it can be adjusted without changing the caller's
            // date/time bytes.
            Buffer.BlockCopy(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 16, _MF_LCWSBLOCK, 363, 2);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 492, _MF_LITBLOCK, 104, 2, 2) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 16, _MF_LITBLOCK, 104, 2, 2) <= 0)
            {
                Display.Store32bitU((int)(Display.Load32bitU(_MF_LCWSBLOCK, 363, 2) - 12), _MF_LCWSBLOCK, 363, 2);
            }
            Buffer.BlockCopy(_MF_LCWSBLOCK, 363, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 2);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 2), _MF_LCWSBLOCK, 12);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 492 + 2, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 1);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1), _MF_LCWSBLOCK, 12);
            Buffer.BlockCopy(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 16 + 2, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 2);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 2), _MF_LCWSBLOCK, 12);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 492 + 2, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 1);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1), _MF_LCWSBLOCK, 12);
            Buffer.BlockCopy(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 16 + 4, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 2);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 2), _MF_LCWSBLOCK, 12);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 492, _MF_LITBLOCK, 104, 2, 2) == 0)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 16, _MF_LITBLOCK, 104, 2, 2) <= 0)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 106, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 3);
                }
                else
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 109, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 3);
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 3), _MF_LCWSBLOCK, 12);
            }
            _MF_PERFORM_346_32(ref _MF_LCDATA);
        }

        /// <summary>
        /// Date stamp opcodes 128 and 143 to 146: walks up to three code bytes at 492 to 494 and
        /// appends the matching slice of the caller's date/time bytes for each: code 52 takes 4
        /// bytes from offset 0, 89 takes 2 from 2, 77 takes 2 from 4, 68 takes 2 from 6, and 51
        /// takes 3 from 12 and ends the walk at once. A code not listed adds nothing but can still
        /// be followed by the separator byte at 495.
        /// </summary>
        private void _MF_PERFORM_346_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 12, _MF_LITBLOCK, 0, 4);
            Comp5.Store32bit(1, _MF_LCWSBLOCK, 8);
            while (true)
            {
                byte formatChar = _MF_LCWSBLOCK[492 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - 1];
                if (formatChar == 52)
                {
                    Buffer.BlockCopy(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 4), _MF_LCWSBLOCK, 12);
                }
                else if (formatChar == 51)
                {
                    Buffer.BlockCopy(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 8 + 4, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 3);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 3), _MF_LCWSBLOCK, 12);
                    break;
                }
                else if (formatChar == 89)
                {
                    Buffer.BlockCopy(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 2, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 2);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 2), _MF_LCWSBLOCK, 12);
                }
                else if (formatChar == 77)
                {
                    Buffer.BlockCopy(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 4, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 2);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 2), _MF_LCWSBLOCK, 12);
                    // Opcode 144 stops right after the code-77 slice, wherever that code sits
                    // among the three.
                    if (_MF_LCWSBLOCK[476] == 144)
                    {
                        break;
                    }
                }
                else if (formatChar == 68)
                {
                    Buffer.BlockCopy(_MF_LCDATA.dateTimeBytes, _MF_LCDATA.dateTimeIndex + 6, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 2);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 2), _MF_LCWSBLOCK, 12);
                }
                // The counter at 8 reaches 3 after the third code, so no separator follows the
                // last slice.
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) == 3)
                {
                    break;
                }
                // A separator is inserted between slices when byte 496 matches literal 112 or the
                // opcode is 128.
                if (_MF_LCWSBLOCK[496] == _MF_LITBLOCK[112] || _MF_LCWSBLOCK[476] == 128)
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 495, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 1);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1), _MF_LCWSBLOCK, 12);
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1), _MF_LCWSBLOCK, 8);
            }
            // When byte 496 matches literal 113, the assembled digits are packed by
            // _MF_PERFORM_346_35 and written directly, without the codeset step of
            // _MF_PERFORM_346_32; otherwise the text goes out through _MF_PERFORM_346_32.
            if (_MF_LCWSBLOCK[496] == _MF_LITBLOCK[113])
            {
                _MF_PERFORM_346_35(ref _MF_LCDATA);
                _MF_PERFORM_346_4(ref _MF_LCDATA);
                if (0 == _MF_LCDATA.lengthOnly)
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 376, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                }
            }
            else
            {
                _MF_PERFORM_346_32(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Turns the value 0 to 15 in workspace 143 into one hex digit code and emits it as a
        /// 1-byte field: 0 to 9 become 48 to 57 and 10 to 15 become 65 to 70 when ebcdic is zero,
        /// or 240 to 249 and 193 to 198 when it is set.
        /// </summary>
        private void _MF_PERFORM_346_39(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (0 != _MF_LCDATA.ebcdic)
            {
                if (_MF_LCWSBLOCK[143] < 10)
                {
                    _MF_LCWSBLOCK[143] += 240;
                }
                else
                {
                    _MF_LCWSBLOCK[143] += 183;
                }
            }
            else
            {
                if (_MF_LCWSBLOCK[143] < 10)
                {
                    _MF_LCWSBLOCK[143] += 48;
                }
                else
                {
                    _MF_LCWSBLOCK[143] += 55;
                }
            }
            Comp5.Store32bit(1, _MF_LCWSBLOCK, 12);
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            if (0 == _MF_LCDATA.lengthOnly)
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 143, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            }
        }

        /// <summary>
        /// Opcode 13: emits workspace[496] input bytes, starting at the 1-based input position held
        /// in 492, as two hex digits each, high half first, so input byte 0x3C gives the digit
        /// codes for 3 and C and the output grows by two bytes per input byte.
        /// </summary>
        private void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCWSBLOCK, 492, _MF_LCWSBLOCK, 4, 4);
            Comp5.Store32bit(1, _MF_LCWSBLOCK, 8);
            while (true)
            {
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) > Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4))
                {
                    break;
                }
                _MF_LCWSBLOCK[143] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1];
                _MF_LCWSBLOCK[143] = (byte)(_MF_LCWSBLOCK[143] / 16);
                _MF_PERFORM_346_39(ref _MF_LCDATA);
                // Loading 15 and ANDing it with the input byte isolates the low half; the byte is
                // read again because 143 was overwritten while the first digit was emitted.
                _MF_LCWSBLOCK[143] = 15;
                _MF_LCWSBLOCK[143] &= _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1];
                returnCode = 0;
                _MF_PERFORM_346_39(ref _MF_LCDATA);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1), _MF_LCWSBLOCK, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1), _MF_LCWSBLOCK, 8);
            }
        }

        /// <summary>
        /// Emits workspace[512] bytes of a lookup-table row, starting at 520 + workspace[4], just
        /// past where the scan in _MF_PERFORM_346_13 stopped.
        /// </summary>
        private void _MF_PERFORM_346_37(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCWSBLOCK, 512, _MF_LCWSBLOCK, 12, 4);
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            if (0 == _MF_LCDATA.lengthOnly)
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 520 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LCDATA.outputBytes,  _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            }
        }

        /// <summary>
        /// Sends message number workspace[52] and the 81-byte text at 60 to mfjs1500.WRITE_MESSAGE
        /// after resetting 56 from the literal at offset 0. Both numbers come back by reference and
        /// are stored again, and the call's result becomes returnCode, which _MF_PERFORM_346_13
        /// then replaces with 16.
        /// </summary>
        private void _MF_PERFORM_346_38(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 56, _MF_LITBLOCK, 0, 4);
            uint _MF_rses1 = Comp5.Load32bitU(_MF_LCWSBLOCK, 52, 4);
            uint _MF_rses2 = Comp5.Load32bitU(_MF_LCWSBLOCK, 56, 4);
            returnCode = ((mfjs1500) (_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(mfjs1500).TypeHandle, this)))).WRITE_MESSAGE(ref _MF_rses1, ref _MF_rses2, new Reference(_MF_LCWSBLOCK, 60, 81, -1744830464));
            Comp5.Store32bit((int)_MF_rses1, _MF_LCWSBLOCK, 52);
            Comp5.Store32bit((int)_MF_rses2, _MF_LCWSBLOCK, 56);
        }

        /// <summary>
        /// Opcode 12: matches the input field at the position in 492 (length 496) against a table
        /// starting at workspace 520 with workspace[508] rows. Each row is a flag byte, a match
        /// value, a same-length mask when the flag is nonzero, and a 512-byte replacement. The
        /// first matching row's replacement is emitted by _MF_PERFORM_346_37. With no match the
        /// action at 504 decides: 0 writes message 95, sets returnCode to 16 and returns true to
        /// stop the build; all ones emits the bytes after the last row; any other value copies that
        /// many input bytes from the position in 500.
        /// </summary>
        private bool _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            // Workspace 0 counts rows from 1 and workspace 4 walks the table bytes.
            Comp5.Store32bit(1, _MF_LCWSBLOCK, 0);
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 4, _MF_LITBLOCK, 0, 4);
            while (true)
            {
                // After these steps 8 indexes the row's flag byte and 4 the last byte of its match
                // value, so 520 + workspace[8] addresses the match value and 520 + workspace[4]
                // whatever follows it.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1), _MF_LCWSBLOCK, 4);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 4, _MF_LCWSBLOCK, 8, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)), _MF_LCWSBLOCK, 4);
                if (_MF_LCWSBLOCK[520 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - 1] == 0)
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCWSBLOCK, 520 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)) == 0)
                    {
                        _MF_PERFORM_346_37(ref _MF_LCDATA);
                        break;
                    }
                }
                else
                {
                    // The mask is ANDed over the workspace copy of the row, so the comparison is
                    // of input AND mask against the match value: input 0x61 with mask 0xDF gives
                    // 0x41, which matches a value of 0x41. The row is reloaded from the control
                    // block for each record, so the overwrite does not last.
                    int maskStart = 520 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4);
                    int dataStart = _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1;
                    int maskLength = (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4);
                    int maskOffset = 0;
                    while (maskOffset < maskLength)
                    {
                        _MF_LCWSBLOCK[maskStart + maskOffset] &= _MF_LCDATA.inputBytes[dataStart + maskOffset];
                        maskOffset++;
                    }
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 520 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LCWSBLOCK, 520 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)) == 0)
                    {
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)), _MF_LCWSBLOCK, 4);
                        _MF_PERFORM_346_37(ref _MF_LCDATA);
                        break;
                    }
                    // Skips the mask of a row that did not match so 4 again ends just before the
                    // replacement.
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)), _MF_LCWSBLOCK, 4);
                }
                // Skips the replacement so the next pass lands on the following row's flag byte.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 512, 4)), _MF_LCWSBLOCK, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1), _MF_LCWSBLOCK, 0);
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) > Comp5.Load32bitU(_MF_LCWSBLOCK, 508, 4))
                {
                    // In length-only mode an unmatched field still reserves workspace[512] bytes,
                    // so the computed length does not depend on the table action.
                    if (1 == _MF_LCDATA.lengthOnly)
                    {
                        _MF_PERFORM_346_37(ref _MF_LCDATA);
                    }
                    else
                    {
                        switch (Comp5.Load32bitU(_MF_LCWSBLOCK, 504, 4))
                        {
                        case 0:
                            Comp5.Store32bit(95, _MF_LCWSBLOCK, 52);
                            _MF_PERFORM_346_38(ref _MF_LCDATA);
                            returnCode = 16;
                            return true;
                        case uint.MaxValue:
                            _MF_PERFORM_346_37(ref _MF_LCDATA);
                            break;
                        default:
                            Buffer.BlockCopy(_MF_LCWSBLOCK, 504, _MF_LCWSBLOCK, 12, 4);
                            _MF_PERFORM_346_4(ref _MF_LCDATA);
                            Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) - 1, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                            break;
                        }
                    }
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Opcode 15: uppercases the input field in place and copies it out. Its length is 496, or,
        /// when 496 is all ones, the rest of the record from the position in 492 (with inputLength
        /// 100 and position 91, 100 + 1 - 91 = 10 bytes); a position at or past inputLength takes
        /// the literal at offset 0. ASCII bytes 97 to 122 lose bit 32 and EBCDIC bytes 129 to 169
        /// gain bit 64, and since the caller's input is changed, later entries reading the same
        /// bytes see the converted text.
        /// </summary>
        private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) == uint.MaxValue)
            {
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) >= inputLength)
                {
                    Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 12, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Comp5.Store32bit((int)inputLength + 1 - (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4), _MF_LCWSBLOCK, 12);
                }
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 496, _MF_LCWSBLOCK, 12, 4);
            }
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            if (0 == _MF_LCDATA.lengthOnly)
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 492, _MF_LCWSBLOCK, 4, 4);
                Comp5.Store32bit(1, _MF_LCWSBLOCK, 8);
                while (true)
                {
                    if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) > Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4))
                    {
                        break;
                    }
                    _MF_LCWSBLOCK[143] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1];
                    if (0 != _MF_LCDATA.ebcdic)
                    {
                        if (_MF_LCWSBLOCK[143] >= 129 && _MF_LCWSBLOCK[143] <= 169)
                        {
                            _MF_LCWSBLOCK[143] |= 64;
                            _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1] = _MF_LCWSBLOCK[143];
                        }
                    }
                    else if (_MF_LCWSBLOCK[143] >= 97 && _MF_LCWSBLOCK[143] <= 122)
                    {
                        _MF_LCWSBLOCK[143] &= 223;
                        _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1] = _MF_LCWSBLOCK[143];
                    }
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1), _MF_LCWSBLOCK, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1), _MF_LCWSBLOCK, 8);
                }
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            }
        }

        /// <summary>
        /// Opcode 16: the lowercase counterpart of _MF_PERFORM_346_12 with the same length rules;
        /// ASCII bytes 65 to 90 gain bit 32 and EBCDIC bytes 193 to 233 lose bit 64, in place in
        /// the caller's input before the field is copied out.
        /// </summary>
        private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) == uint.MaxValue)
            {
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) >= inputLength)
                {
                    Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 12, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Comp5.Store32bit((int)inputLength + 1 - (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4), _MF_LCWSBLOCK, 12);
                }
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 496, _MF_LCWSBLOCK, 12, 4);
            }
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            if (0 == _MF_LCDATA.lengthOnly)
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 492, _MF_LCWSBLOCK, 4, 4);
                Comp5.Store32bit(1, _MF_LCWSBLOCK, 8);
                while (true)
                {
                    if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) > Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4))
                    {
                        break;
                    }
                    _MF_LCWSBLOCK[143] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1];
                    if (0 != _MF_LCDATA.ebcdic)
                    {
                        if (_MF_LCWSBLOCK[143] >= 193 && _MF_LCWSBLOCK[143] <= 233)
                        {
                            _MF_LCWSBLOCK[143] &= 191;
                            _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1] = _MF_LCWSBLOCK[143];
                        }
                    }
                    else if (_MF_LCWSBLOCK[143] >= 65 && _MF_LCWSBLOCK[143] <= 90)
                    {
                        _MF_LCWSBLOCK[143] |= 32;
                        _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1] = _MF_LCWSBLOCK[143];
                    }
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1), _MF_LCWSBLOCK, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1), _MF_LCWSBLOCK, 8);
                }
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            }
        }

        /// <summary>
        /// Opcode 17: translates the input field byte by byte through a table found from the 8-byte
        /// address in tablePointerBytes, replacing each byte b with the table byte at index b in
        /// the caller's input, then copies the field to the output. The table is resolved only when
        /// bytes are written, so length-only calls never read the address.
        /// </summary>
        private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) == uint.MaxValue)
            {
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) >= inputLength)
                {
                    Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 12, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Comp5.Store32bit((int)inputLength + 1 - (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4), _MF_LCWSBLOCK, 12);
                }
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 496, _MF_LCWSBLOCK, 12, 4);
            }
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            if (0 == _MF_LCDATA.lengthOnly)
            {
                var table = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.tablePointerBytes, _MF_LCDATA.tablePointerIndex, 8), (int)0, this);
                _MF_LCDATA.tableBytes = table.Bytes;
                _MF_LCDATA.tableIndex = table.Index;
                Buffer.BlockCopy(_MF_LCWSBLOCK, 492, _MF_LCWSBLOCK, 4, 4);
                Comp5.Store32bit(1, _MF_LCWSBLOCK, 8);
                while (true)
                {
                    if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) > Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4))
                    {
                        break;
                    }
                    _MF_LCWSBLOCK[143] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1];
                    _MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - 1] = _MF_LCDATA.tableBytes[_MF_LCDATA.tableIndex + _MF_LCWSBLOCK[143] + 1 - 1];
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1), _MF_LCWSBLOCK, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1), _MF_LCWSBLOCK, 8);
                }
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            }
        }

        /// <summary>
        /// Opcode 14: emits a running number kept in the entry (current value at 500, start value
        /// at 496, increment at 504, width at 492, format at 508) that restarts whenever the key of
        /// workspace[516] bytes at input position workspace[512] differs from the copy in the
        /// caller's previous-record buffer. With start 1, increment 1 and keys A, A, B the output
        /// is 1, 2, 1: the first record saves A because current equals start, the second has the
        /// same key, and the third saves B and resets current to 1.
        /// </summary>
        private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            // A zero key position or key length turns off the key check, so the number simply
            // keeps counting.
            if (0 == _MF_LCDATA.lengthOnly && Comp5.Load32bitU(_MF_LCWSBLOCK, 512, 4) != 0 && Comp5.Load32bitU(_MF_LCWSBLOCK, 516, 4) != 0)
            {
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) == Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4))
                {
                    Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 512, 4) - 1, _MF_LCDATA.previousBytes, _MF_LCDATA.previousIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 512, 4) - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 516, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.previousBytes, _MF_LCDATA.previousIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 512, 4) - 1, _MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 512, 4) - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 516, 4)) != 0)
                {
                    Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 512, 4) - 1, _MF_LCDATA.previousBytes, _MF_LCDATA.previousIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 512, 4) - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 516, 4));
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 496, _MF_LCWSBLOCK, 500, 4);
                }
            }
            BigDecimal.StoreDisplayTI(BigDecimal.LoadComp5U(_MF_LCWSBLOCK, 500, 4, 0), _MF_LCWSBLOCK, 158, 31, 0);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 492, _MF_LCWSBLOCK, 12, 4);
            _MF_LCWSBLOCK[143] = _MF_LCWSBLOCK[508];
            _MF_PERFORM_346_44(ref _MF_LCDATA);
            // Length-only calls do not advance the number, so sizing a record uses up no value.
            if (0 == _MF_LCDATA.lengthOnly)
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 504, 4)), _MF_LCWSBLOCK, 500);
            }
            // The first 48 bytes of the entry, which include the current value at 500, go back to
            // the control block so the number carries into the next call.
            Buffer.BlockCopy(_MF_LCWSBLOCK, 472, _MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, 48);
        }

        /// <summary>
        /// Opcode 11: _MF_PERFORM_346_2 followed by the width-from-format path of
        /// _MF_PERFORM_346_31.
        /// </summary>
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_2(ref _MF_LCDATA);
            _MF_PERFORM_346_31(ref _MF_LCDATA);
        }

        /// <summary>
        /// Opcode 10: after _MF_PERFORM_346_2, formats through the edit mask when flag 488 is zero;
        /// when it is set nothing is emitted and workspace 0 is only set to the current output end.
        /// </summary>
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_346_2(ref _MF_LCDATA);
            if (_MF_LCWSBLOCK[488] == 0)
            {
                _MF_PERFORM_346_30(ref _MF_LCDATA);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 40, _MF_LCWSBLOCK, 0, 4);
            }
        }

        /// <summary>
        /// Common emit step: reserves workspace[12] bytes through _MF_PERFORM_346_4, copies the
        /// staged text at 376 there, and for EBCDIC output translates the written bytes with
        /// CODESET unless 145 marks them as binary or packed. The length goes to CODESET as a
        /// 4-byte value at 354 to 357, with the mode byte at 353.
        /// </summary>
        private void _MF_PERFORM_346_32(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            if (0 == _MF_LCDATA.lengthOnly)
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 376, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                if (0 != _MF_LCDATA.ebcdic && _MF_LCWSBLOCK[145] == 0)
                {
                    // Shifting eight bits at a time stores the length most significant byte first,
                    // so 300 becomes 0, 0, 1, 44.
                    var length = Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4);
                    _MF_LCWSBLOCK[357] = (byte)length;
                    _MF_LCWSBLOCK[356] = (byte)((length >>= 8));
                    _MF_LCWSBLOCK[355] = (byte)((length >>= 8));
                    _MF_LCWSBLOCK[354] = (byte) (length >> 8);
                    CODESET _MF_rses3;
                    ref byte _MF_rses4 = ref _MF_LCWSBLOCK[353];
                    (_MF_rses3 = (CODESET) (_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref _MF_rses4,	new Reference(_MF_LCWSBLOCK, 354, 4, 168345603), new Reference(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, 1, -1744830464));
                }
            }
        }

        /// <summary>
        /// Converts the 31-digit value at 158 into the form named by the format byte at 143 in the
        /// area at 189, keeps its rightmost workspace[12] bytes at 376 and emits them: 192 keeps
        /// the 31 display digits, 160 and 224 an 8-byte signed binary, 225 an 18-digit signed
        /// packed value in 10 bytes, 196 the edit picture at literal 114. For 225 with a length of
        /// 6 the start is 10 - 6 = 4, dropping the four leading packed bytes. A format not listed
        /// leaves 189 and 8 as they were.
        /// </summary>
        private void _MF_PERFORM_346_44(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            switch (_MF_LCWSBLOCK[143])
            {
            case 192:
                Buffer.BlockCopy(_MF_LCWSBLOCK, 158, _MF_LCWSBLOCK, 189, 31);
                Comp5.Store32bit(31, _MF_LCWSBLOCK, 8);
                break;
            case 160:
            case 224:
                BigDecimal.StoreCompXS(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), _MF_LCWSBLOCK, 189, 8, 0, 0);
                Comp5.Store32bit(8, _MF_LCWSBLOCK, 8);
                _MF_LCWSBLOCK[145] = 1;
                break;
            case 225:
                BigDecimal.StoreComp3S(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), _MF_LCWSBLOCK, 189, 18, 0);
                Comp5.Store32bit(10, _MF_LCWSBLOCK, 8);
                _MF_LCWSBLOCK[145] = 1;
                break;
            case 196:
                BigDecimal.StoreEdited(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), _MF_LCWSBLOCK, 189, 31, _MF_LITBLOCK, 114, 8450, _MF_LITBLOCK, 99, 30, 0);
                Comp5.Store32bit(31, _MF_LCWSBLOCK, 8);
                _MF_LCWSBLOCK[145] = 1;
                break;
            }
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) < Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4))
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 8);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 8, _MF_LITBLOCK, 0, 4);
            }
            Buffer.BlockCopy(_MF_LCWSBLOCK, 189 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1 - 1, _MF_LCWSBLOCK, 376, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            // For EBCDIC text output when byte 157 is 112, a last byte of 112 or more has bit 64
            // cleared before emitting.
            if (_MF_LCWSBLOCK[157] == 112 && 0 != _MF_LCDATA.ebcdic && _MF_LCWSBLOCK[145] == 0)
            {
                if (_MF_LCWSBLOCK[376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - 1] >= 112)
                {
                    _MF_LCWSBLOCK[464] = _MF_LCWSBLOCK[376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - 1];
                    _MF_LCWSBLOCK[464] &= 191;
                    _MF_LCWSBLOCK[376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - 1] = _MF_LCWSBLOCK[464];
                }
            }
            _MF_PERFORM_346_32(ref _MF_LCDATA);
            // After emitting, the last output byte keeps its low half and gets 13 in its high half
            // (208); this runs after _MF_PERFORM_346_32 so the translation does not alter the new
            // high half.
            if (0 == _MF_LCDATA.lengthOnly && _MF_LCWSBLOCK[157] == 112 && 0 != _MF_LCDATA.ebcdic && _MF_LCWSBLOCK[145] == 0)
            {
                _MF_LCWSBLOCK[464] = _MF_LCDATA.outputBytes[_MF_LCDATA.outputIndex + (int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)) - 1];
                _MF_LCWSBLOCK[464] &= 15;
                _MF_LCWSBLOCK[464] |= 208;
                _MF_LCDATA.outputBytes[_MF_LCDATA.outputIndex + (int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)) - 1] = _MF_LCWSBLOCK[464];
            }
        }

        /// <summary>
        /// Width-from-format path: takes the format from 587, sets the length at 12 from the
        /// entry's 500 or, in positioned mode (484 = 1), through _MF_PERFORM_346_45, and passes on
        /// to _MF_PERFORM_346_44.
        /// </summary>
        private void _MF_PERFORM_346_31(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            _MF_LCWSBLOCK[143] = _MF_LCWSBLOCK[587];
            if (_MF_LCWSBLOCK[484] == 1)
            {
                _MF_PERFORM_346_45(ref _MF_LCDATA);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 12, 4);
            }
            _MF_PERFORM_346_44(ref _MF_LCDATA);
        }

        /// <summary>
        /// Counts leading spaces in the 32-byte edit buffer at 288 and leaves 32 - i + 1 in 12,
        /// where i is the first non-space position, stopping at 32. A first non-space at position
        /// 29 gives 4; an all-space buffer gives 1.
        /// </summary>
        private void _MF_PERFORM_346_51(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_LCWSBLOCK, 12);
            while (true)
            {
                if (_MF_LCWSBLOCK[288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - 1] != 32 || Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) == 32)
                {
                    break;
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1), _MF_LCWSBLOCK, 12);
            }
            Comp5.Store32bit((int)(32 - Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1), _MF_LCWSBLOCK, 12);
        }

        /// <summary>
        /// Length for positioned mode: when 486 or 487 is set or the opcode is 10, the entry's 500
        /// capped at 32 (40 gives 32); otherwise the natural width of the format at 143, set by
        /// _MF_PERFORM_346_50.
        /// </summary>
        private void _MF_PERFORM_346_45(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (_MF_LCWSBLOCK[486] == 1 || _MF_LCWSBLOCK[487] == 1 || _MF_LCWSBLOCK[476] == 10)
            {
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) < 32)
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 12, 4);
                }
                else
                {
                    Comp5.Store32bit(32, _MF_LCWSBLOCK, 12);
                }
            }
            else
            {
                _MF_LCDATA.lengthTargetBytes = _MF_LCWSBLOCK;
                _MF_LCDATA.lengthTargetIndex = 12;
                _MF_PERFORM_346_50(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Edits the 31-digit value at 158 through the mask of workspace[504] bytes at 508, filling
        /// a 32-byte buffer at 288 from right to left while 8 steps back through the mask, 12
        /// through the digits and 16 through the buffer. The two digit placeholders (bytes 546 and
        /// 547) take digits, the sign placeholder (545) takes one of bytes 541 to 544, a mask byte
        /// 82 preceded by 67 takes two spaces or literal 116, and any other mask byte is copied.
        /// Leading zeros are then blanked and the rightmost field is emitted.
        /// </summary>
        private void _MF_PERFORM_346_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            // 144 ends up holding the high four bits of the value's last digit byte, compared with
            // 48 later to choose between two sign bytes or between spaces and the literal pair;
            // with signOption 2 and a zero value that last byte is first taken from 157.
            _MF_LCWSBLOCK[144] = 240;
            _MF_LCWSBLOCK[146] = 0;
            if (2 == _MF_LCDATA.signOption && BigDecimal.Compare(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), BigDecimal.LoadUInt(0)) == 0)
            {
                _MF_LCWSBLOCK[188] = _MF_LCWSBLOCK[157];
            }
            _MF_LCWSBLOCK[144] &= _MF_LCWSBLOCK[188];
            // Keeping the low six bits clears the top two bits of the last digit byte before it is
            // copied into the buffer.
            _MF_LCWSBLOCK[143] = 63;
            _MF_LCWSBLOCK[188] &= _MF_LCWSBLOCK[143];
            Buffer.BlockCopy(_MF_LCWSBLOCK, 504, _MF_LCWSBLOCK, 8, 4);
            Comp5.Store32bit(31, _MF_LCWSBLOCK, 12);
            // 20 will hold the buffer position of the leftmost significant digit and 24 that of
            // the leftmost digit placeholder; both start at 32.
            Comp5.Store32bit(32, _MF_LCWSBLOCK, 16);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 16, _MF_LCWSBLOCK, 20, 4);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 16, _MF_LCWSBLOCK, 24, 4);
            Alphanumeric.InitBlock(_MF_LCWSBLOCK, 288, 32, 32);
            while (true)
            {
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) == 0)
                {
                    break;
                }
                Buffer.BlockCopy(_MF_LCWSBLOCK, 508 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - 1, _MF_LCWSBLOCK, 142, 1);
                // A 546 placeholder makes the digit significant only when it is not 48; a 547
                // placeholder always does.
                if (_MF_LCWSBLOCK[142] == _MF_LCWSBLOCK[546])
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - 1, _MF_LCWSBLOCK, 141, 1);
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 141, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1, 1);
                    if (_MF_LCWSBLOCK[141] != 48)
                    {
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 16, _MF_LCWSBLOCK, 20, 4);
                        _MF_LCWSBLOCK[146] = 1;
                    }
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 16, _MF_LCWSBLOCK, 24, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - 1), _MF_LCWSBLOCK, 12);
                }
                else if (_MF_LCWSBLOCK[142] == _MF_LCWSBLOCK[547])
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - 1, _MF_LCWSBLOCK, 141, 1);
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 141, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1, 1);
                    _MF_LCWSBLOCK[146] = 1;
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 16, _MF_LCWSBLOCK, 20, 4);
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 16, _MF_LCWSBLOCK, 24, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - 1), _MF_LCWSBLOCK, 12);
                }
                else if (_MF_LCWSBLOCK[142] == 82)
                {
                    // Two buffer positions and two mask bytes are used together here; the extra
                    // decrements pair with the common ones at the end of the loop.
                    if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) > 1 && _MF_LCWSBLOCK[508 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - 1 - 1] == 67)
                    {
                        if (_MF_LCWSBLOCK[144] == 48)
                        {
                            Alphanumeric.InitBlock(_MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1 - 1, 32, 2);
                        }
                        else
                        {
                            Buffer.BlockCopy(_MF_LITBLOCK, 116, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1 - 1, 2);
                        }
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - 1), _MF_LCWSBLOCK, 8);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1), _MF_LCWSBLOCK, 16);
                    }
                    else
                    {
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 142, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1, 1);
                    }
                }
                else if (_MF_LCWSBLOCK[142] == _MF_LCWSBLOCK[545])
                {
                    // The sign byte used depends on whether 144 is 48 and whether this is the
                    // leftmost mask byte (8 = 1).
                    if (_MF_LCWSBLOCK[144] == 48)
                    {
                        if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) == 1)
                        {
                            Buffer.BlockCopy(_MF_LCWSBLOCK, 541, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1, 1);
                        }
                        else
                        {
                            Buffer.BlockCopy(_MF_LCWSBLOCK, 543, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1, 1);
                        }
                    }
                    else if (Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) == 1)
                    {
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 542, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1, 1);
                    }
                    else
                    {
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 544, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1, 1);
                    }
                }
                else
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 142, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1, 1);
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 16, 4) - 1), _MF_LCWSBLOCK, 16);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - 1), _MF_LCWSBLOCK, 8);
            }
            // When the two positions differ the prefix floats right. With a literal at buffer 28,
            // placeholders 29 to 32 and digits 0042: 20 = 31 and 24 = 29, so 24 becomes 28 and 20
            // becomes 30; the 28 prefix bytes are saved, positions 1 to 30 blanked, and the prefix
            // copied back from position 3, placing the literal at 30 beside the 4 at 31. With no
            // significant digit and 146 still 0, 20 stays 32 and the prefix moves to the right
            // edge over blanks.
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 20, 4) != Comp5.Load32bitU(_MF_LCWSBLOCK, 24, 4))
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 24, 4) - 1), _MF_LCWSBLOCK, 24);
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 20, 4) != 32 || _MF_LCWSBLOCK[146] != 0)
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 20, 4) - 1), _MF_LCWSBLOCK, 20);
                }
                Buffer.BlockCopy(_MF_LCWSBLOCK, 288, _MF_LCWSBLOCK, 320, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 24, 4));
                Alphanumeric.InitBlock(_MF_LCWSBLOCK, 288, 32, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 20, 4));
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 20, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 24, 4)), _MF_LCWSBLOCK, 20);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 320, _MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 20, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 24, 4));
            }
            // Field length: positioned mode uses _MF_PERFORM_346_45, otherwise the entry's 500
            // when below 32, else all 32 bytes. Opcodes 135 and 139 outside the accumulation pass
            // take the trimmed text length from _MF_PERFORM_346_51 when it is at least 500, unless
            // 540 is 1.
            if (_MF_LCWSBLOCK[484] == 1)
            {
                _MF_PERFORM_346_45(ref _MF_LCDATA);
            }
            else if (Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) < 32)
            {
                if ((_MF_LCWSBLOCK[476] == 135 || _MF_LCWSBLOCK[476] == 139) && _MF_LCDATA.processMode != uint.MaxValue)
                {
                    _MF_PERFORM_346_51(ref _MF_LCDATA);
                    if (Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) < Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) || _MF_LCWSBLOCK[540] == 1)
                    {
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 12, 4);
                    }
                }
                else
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 12, 4);
                }
            }
            else
            {
                Comp5.Store32bit(32, _MF_LCWSBLOCK, 12);
            }
            // Takes the rightmost workspace[12] bytes of the buffer: with a length of 5 the copy
            // starts at 288 + 27.
            Comp5.Store32bit(32, _MF_LCWSBLOCK, 8);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 8);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 288 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1 - 1, _MF_LCWSBLOCK, 376, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            _MF_PERFORM_346_32(ref _MF_LCDATA);
        }

        /// <summary>
        /// Right-justifies the staged text at 376 into the 31-byte area at 158 after resetting it
        /// from literal 4, so a 4-byte value lands in bytes 185 to 188.
        /// </summary>
        private void _MF_PERFORM_346_29(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 158, _MF_LITBLOCK, 4, 31);
            Comp5.Store32bit(31, _MF_LCWSBLOCK, 8);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 8);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 376, _MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
        }

        /// <summary>
        /// For digits that end with a two-digit year: offset 0 is set to 29 so _MF_PERFORM_346_33
        /// windows the last two of the 31 digits, while 4 marks the first of the workspace[496]
        /// date digits. The leading digits are copied, split by _MF_PERFORM_346_34 around the byte
        /// at 500 when that byte is not a space, then that byte and the 4-digit year are appended.
        /// With digits 123199, separator S and a window giving 1999, the result is 12S31S1999.
        /// </summary>
        private void _MF_PERFORM_346_28(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(29, _MF_LCWSBLOCK, 0);
            Comp5.Store32bit(31, _MF_LCWSBLOCK, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)), _MF_LCWSBLOCK, 4);
            _MF_PERFORM_346_33(ref _MF_LCDATA);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) - 2), _MF_LCWSBLOCK, 496);
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 12, _MF_LITBLOCK, 0, 4);
            if (_MF_LCWSBLOCK[500] != 32)
            {
                _MF_PERFORM_346_34(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 1);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1), _MF_LCWSBLOCK, 12);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LCWSBLOCK, 376, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4));
                Buffer.BlockCopy(_MF_LCWSBLOCK, 496, _MF_LCWSBLOCK, 12, 4);
            }
            Buffer.BlockCopy(_MF_LCWSBLOCK, 365, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 4), _MF_LCWSBLOCK, 12);
            // A nonzero byte at 501 packs the staged digits through _MF_PERFORM_346_35.
            if (_MF_LCWSBLOCK[501] != 0)
            {
                _MF_PERFORM_346_35(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Packs the staged digits: right-justifies workspace[12] bytes of 376 into 158, stores
        /// them as an 18-digit signed packed value at 189 (10 bytes) and keeps the rightmost 12 / 2
        /// + 1 bytes back at 376; 8 digits give 5 bytes copied from 189 + 5. Setting 145 stops the
        /// EBCDIC translation of the packed bytes.
        /// </summary>
        private void _MF_PERFORM_346_35(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(31, _MF_LCWSBLOCK, 0);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 0);
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 158, _MF_LITBLOCK, 4, 31);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 376, _MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            BigDecimal.StoreComp3S(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), _MF_LCWSBLOCK, 189, 18, 0);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) / 2), _MF_LCWSBLOCK, 12);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1), _MF_LCWSBLOCK, 12);
            Comp5.Store32bit(10, _MF_LCWSBLOCK, 0);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 0);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 189 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, _MF_LCWSBLOCK, 376, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            _MF_LCWSBLOCK[145] = 1;
        }

        /// <summary>
        /// Copies workspace[496] date digits from 158 + workspace[4] to the end of the staged text;
        /// exactly four digits are split 2 + 2 with the byte at 500 between them, adding 5 to the
        /// length instead of 4.
        /// </summary>
        private void _MF_PERFORM_346_34(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) == 4)
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 2);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 3 - 1, 1);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 3 - 1, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 4 - 1, 2);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 5), _MF_LCWSBLOCK, 12);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4));
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)), _MF_LCWSBLOCK, 12);
            }
        }

        /// <summary>
        /// Produces the 4-digit year at 365 for the date digits at 158 + workspace[4] (length 496):
        /// a field made entirely of the byte at literal 118, 123, 128 or 129 gets a fixed year
        /// (literal 119, literal 124, four zero bytes or four 255 bytes), and any other field has
        /// the two year digits at 158 + workspace[0] windowed by _MF_PERFORM_346_36.
        /// </summary>
        private void _MF_PERFORM_346_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LITBLOCK, 118, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4), 1) == 0)
            {
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 365, _MF_LITBLOCK, 119, 4);
            }
            else
            {
                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LITBLOCK, 123, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4), 1) == 0)
                {
                    Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 365, _MF_LITBLOCK, 124, 4);
                }
                else
                {
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LITBLOCK, 128, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4), 1) == 0)
                    {
                        Alphanumeric.InitBlock(_MF_LCWSBLOCK, 365, 0, 4);
                    }
                    else
                    {
                        if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LITBLOCK, 129, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4), 1) == 0 || Alphanumeric.CompareAlphaToAllAlpha(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LITBLOCK, 129, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4), 1) == 0)
                        {
                            Alphanumeric.InitBlock(_MF_LCWSBLOCK, 365, 255, 4);
                        }
                        else
                        {
                            Buffer.BlockCopy(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, _MF_LCWSBLOCK, 360, 2);
                            _MF_PERFORM_346_36(ref _MF_LCDATA);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For digits with the year first: windows the first two of the rightmost 496 digits of 158
        /// into a 4-digit year staged at 376, then appends the rest, split by _MF_PERFORM_346_34
        /// around the byte at 500 when the opcode is 9. With digits 991231, opcode 9, separator S
        /// and a window giving 1999, the text is 1999S12S31, length 10; without opcode 9 it is
        /// 19991231, length 8.
        /// </summary>
        private void _MF_PERFORM_346_27(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(31, _MF_LCWSBLOCK, 0);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)), _MF_LCWSBLOCK, 0);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 0, _MF_LCWSBLOCK, 4, 4);
            _MF_PERFORM_346_33(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 365, _MF_LCWSBLOCK, 376, 4);
            Comp5.Store32bit(4, _MF_LCWSBLOCK, 12);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 2), _MF_LCWSBLOCK, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) - 2), _MF_LCWSBLOCK, 496);
            if (_MF_LCWSBLOCK[476] == 9)
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 376 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1 - 1, 1);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + 1), _MF_LCWSBLOCK, 12);
                _MF_PERFORM_346_34(ref _MF_LCDATA);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1 - 1, _MF_LCWSBLOCK, 376 + 4, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4));
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4)), _MF_LCWSBLOCK, 12);
            }
            if (_MF_LCWSBLOCK[501] != 0)
            {
                _MF_PERFORM_346_35(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// For EBCDIC data, translates the two input bytes at the position in 492 in place through
        /// CODESET (mode byte 352, length from literal 130) before they are read as year digits.
        /// </summary>
        private void _MF_PERFORM_346_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (0 != _MF_LCDATA.ebcdic)
            {
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 354, _MF_LITBLOCK, 130, 4);
                CODESET _MF_rses7;
                ref byte _MF_rses8 = ref _MF_LCWSBLOCK[352];
                (_MF_rses7 = (CODESET) (_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref _MF_rses8,	new Reference(_MF_LCWSBLOCK, 354, 4, 168345603), new Reference(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, 2, -1744830464));
            }
        }

        /// <summary>
        /// Year from the low half of one byte and the high half of the next: bytes 0x08 and 0x7F
        /// give 8 × 10 + 7 = 87, stored as two display digits at 360 and windowed through
        /// _MF_PERFORM_346_24.
        /// </summary>
        private void _MF_PERFORM_346_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCWSBLOCK, 358, 2);
            _MF_LCWSBLOCK[358] &= 15;
            _MF_LCWSBLOCK[358] *= 10;
            _MF_LCWSBLOCK[359] = (byte)(_MF_LCWSBLOCK[359] / 16);
            _MF_LCWSBLOCK[358] += _MF_LCWSBLOCK[359];
            Display.Store32bitUU((uint)(_MF_LCWSBLOCK[358] % 100), _MF_LCWSBLOCK, 360, 2);
            _MF_PERFORM_346_24(ref _MF_LCDATA);
        }

        /// <summary>
        /// Year from the two halves of one byte: 0x87 gives 8 × 10 + 7 = 87; the modulo keeps two
        /// digits when a half exceeds 9.
        /// </summary>
        private void _MF_PERFORM_346_25(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCWSBLOCK, 358, 1);
            _MF_LCWSBLOCK[359] = (byte)(_MF_LCWSBLOCK[358] & 15);
            _MF_LCWSBLOCK[358] = (byte)(_MF_LCWSBLOCK[358] / 16);
            _MF_LCWSBLOCK[358] *= 10;
            _MF_LCWSBLOCK[358] += _MF_LCWSBLOCK[359];
            Display.Store32bitUU((uint)(_MF_LCWSBLOCK[358] % 100), _MF_LCWSBLOCK, 360, 2);
            _MF_PERFORM_346_24(ref _MF_LCDATA);
        }

        /// <summary>
        /// Windows a two-digit year: adds the 2-byte base from the first two century bytes (high
        /// byte first) and adds 100 more when the sum is below the start year held in the next two.
        /// With base 1900 and start 1950, 42 gives 2042 and 87 gives 1987; the result is stored as
        /// four display digits at 365.
        /// </summary>
        private void _MF_PERFORM_346_36(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Comp5.Store32bit((int)Display.Load32bitU(_MF_LCWSBLOCK, 360, 2), _MF_LCWSBLOCK, 0);
            int centuryBase = (_MF_LCDATA.centuryBytes[_MF_LCDATA.centuryIndex] << 8) + _MF_LCDATA.centuryBytes[_MF_LCDATA.centuryIndex + 1];
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + centuryBase, _MF_LCWSBLOCK, 0);
            int centuryStart = (_MF_LCDATA.centuryBytes[_MF_LCDATA.centuryIndex + 2] << 8) + _MF_LCDATA.centuryBytes[_MF_LCDATA.centuryIndex + 3];
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) < (uint)centuryStart)
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 100), _MF_LCWSBLOCK, 0);
            }
            Display.Store32bitUU((uint)((int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) % 10000), _MF_LCWSBLOCK, 365, 4);
        }

        /// <summary>
        /// Windows the year at 360 and stages it as a 4-byte field at 376.
        /// </summary>
        private void _MF_PERFORM_346_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_346_36(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 365, _MF_LCWSBLOCK, 376, 4);
            Comp5.Store32bit(4, _MF_LCWSBLOCK, 12);
        }

        /// <summary>
        /// Date conversion for opcodes 6 to 9 and both halves of 147: the form byte at 477 selects
        /// how the input at the position in 492 becomes digits at 376 (a translated 2-digit year, a
        /// year byte, one or two packed halves, or a numeric value through _MF_PERFORM_346_2
        /// reshaped by _MF_PERFORM_346_27 or _MF_PERFORM_346_28). The opcode then decides how it
        /// goes out: through the edit mask (7), by format width (8) or as plain text.
        /// </summary>
        private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            switch (_MF_LCWSBLOCK[477])
            {
            case 171:
                _MF_PERFORM_346_23(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCWSBLOCK, 360, 2);
                _MF_PERFORM_346_24(ref _MF_LCDATA);
                break;
            // A leading input byte of 0, 255 or 32 yields four copies of that byte instead of a
            // windowed year; a 255 byte is also kept out of the translation.
            case 173:
                if (_MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1] != 255)
                {
                    _MF_PERFORM_346_23(ref _MF_LCDATA);
                }
                switch (_MF_LCDATA.inputBytes[_MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1])
                {
                case 0:
                    Alphanumeric.InitBlock(_MF_LCWSBLOCK, 376, 0, 4);
                    break;
                case 255:
                    Alphanumeric.InitBlock(_MF_LCWSBLOCK, 376, 255, 4);
                    break;
                case 32:
                    Alphanumeric.InitBlock(_MF_LCWSBLOCK, 376, 32, 4);
                    break;
                default:
                    Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCWSBLOCK, 360, 2);
                    _MF_PERFORM_346_24(ref _MF_LCDATA);
                    break;
                }
                Comp5.Store32bit(4, _MF_LCWSBLOCK, 12);
                break;
            case 172:
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCWSBLOCK, 362, 1);
                Display.Store32bitUU((uint)(_MF_LCWSBLOCK[362] % 100), _MF_LCWSBLOCK, 360, 2);
                _MF_PERFORM_346_24(ref _MF_LCDATA);
                break;
            case 170:
                _MF_PERFORM_346_25(ref _MF_LCDATA);
                break;
            case 169:
                _MF_PERFORM_346_26(ref _MF_LCDATA);
                break;
            case 174:
                _MF_PERFORM_346_2(ref _MF_LCDATA);
                _MF_PERFORM_346_27(ref _MF_LCDATA);
                break;
            case 177:
                _MF_PERFORM_346_2(ref _MF_LCDATA);
                _MF_PERFORM_346_28(ref _MF_LCDATA);
                break;
            // Forms 175 and 178 turn a byte length n into 2n - 1 digits and 176 and 179 into 2(n -
            // 1), so 4 bytes give 7 or 6 digits.
            case 175:
                _MF_PERFORM_346_2(ref _MF_LCDATA);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) * 2), _MF_LCWSBLOCK, 496);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) - 1), _MF_LCWSBLOCK, 496);
                _MF_PERFORM_346_27(ref _MF_LCDATA);
                break;
            case 176:
                _MF_PERFORM_346_2(ref _MF_LCDATA);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) - 1), _MF_LCWSBLOCK, 496);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) * 2), _MF_LCWSBLOCK, 496);
                _MF_PERFORM_346_27(ref _MF_LCDATA);
                break;
            case 178:
                _MF_PERFORM_346_2(ref _MF_LCDATA);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) * 2), _MF_LCWSBLOCK, 496);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) - 1), _MF_LCWSBLOCK, 496);
                _MF_PERFORM_346_28(ref _MF_LCDATA);
                break;
            case 179:
                _MF_PERFORM_346_2(ref _MF_LCDATA);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) - 1), _MF_LCWSBLOCK, 496);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) * 2), _MF_LCWSBLOCK, 496);
                _MF_PERFORM_346_28(ref _MF_LCDATA);
                break;
            default:
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 12, _MF_LITBLOCK, 0, 4);
                break;
            }
            switch (_MF_LCWSBLOCK[476])
            {
            case 7:
                _MF_PERFORM_346_29(ref _MF_LCDATA);
                _MF_PERFORM_346_30(ref _MF_LCDATA);
                break;
            case 8:
                _MF_PERFORM_346_29(ref _MF_LCDATA);
                _MF_PERFORM_346_31(ref _MF_LCDATA);
                break;
            default:
                _MF_PERFORM_346_32(ref _MF_LCDATA);
                break;
            }
        }

        /// <summary>
        /// Turns the staged date text at 376 into a day number with the IntegerOfDate or
        /// IntegerOfDay intrinsics, choosing the layout from the form byte and the original field
        /// length: 8 digits year first, 7 digits year then day, or text with the 4-digit year last,
        /// which is reordered first. Unrecognized combinations return without changing dateInteger.
        /// </summary>
        private void _MF_PERFORM_346_52(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            byte dateFormat = _MF_LCWSBLOCK[477];
            int dayNumber;
            if ((dateFormat == 174 && dateFieldLength == 6) || (dateFormat == 176 && dateFieldLength == 4))
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 376, _MF_LCWSBLOCK, 440, 8);
                dayNumber = Intrinsic.IntegerOfDate(Display.Load32bitU(_MF_LCWSBLOCK, 440, 8));
            }
            else if ((dateFormat == 174 && dateFieldLength == 5) || (dateFormat == 175 && dateFieldLength == 3))
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 376, _MF_LCWSBLOCK, 448, 7);
                dayNumber = Intrinsic.IntegerOfDay(Display.Load32bitU(_MF_LCWSBLOCK, 448, 7));
            }
            else if ((dateFormat == 177 && dateFieldLength == 6) || (dateFormat == 179 && dateFieldLength == 4))
            {
                // Reorders pair, pair, year into year, pair, pair: 12311999 at 376 becomes
                // 19991231 at 440.
                Buffer.BlockCopy(_MF_LCWSBLOCK, 376, _MF_LCWSBLOCK, 440 + 4, 2);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 376 + 2, _MF_LCWSBLOCK, 440 + 6, 2);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 376 + 4, _MF_LCWSBLOCK, 440, 4);
                dayNumber = Intrinsic.IntegerOfDate(Display.Load32bitU(_MF_LCWSBLOCK, 440, 8));
            }
            else if ((dateFormat == 177 && dateFieldLength == 5) || (dateFormat == 178 && dateFieldLength == 3))
            {
                // Three digits followed by the year, such as 3651999, become 1999365 at 448.
                Buffer.BlockCopy(_MF_LCWSBLOCK, 376, _MF_LCWSBLOCK, 448 + 4, 3);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 376 + 3, _MF_LCWSBLOCK, 448, 4);
                dayNumber = Intrinsic.IntegerOfDay(Display.Load32bitU(_MF_LCWSBLOCK, 448, 7));
            }
            else
            {
                return;
            }
            // A zero or negative day number is negated before being reduced modulo 1000000000.
            if (dayNumber <= 0)
            {
                dayNumber = -dayNumber;
            }
            dateInteger = (uint)(dayNumber % 1000000000);
        }

        /// <summary>
        /// Opcode 147: converts two dates described by the entry (form 512, length 508, position
        /// 504 for the first; 524, 520 and 516 for the second) through _MF_PERFORM_346_6 and
        /// _MF_PERFORM_346_52, and writes first minus second as an 8-character numeric-edited
        /// field. The output end is put back before the second conversion and before the
        /// difference, so all three writes start at one spot, the difference overwrites the date
        /// text, and the end finishes at that spot plus 8.
        /// </summary>
        private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            savedOutputPosition = Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4);
            _MF_LCWSBLOCK[477] = _MF_LCWSBLOCK[512];
            Buffer.BlockCopy(_MF_LCWSBLOCK, 508, _MF_LCWSBLOCK, 496, 4);
            dateFieldLength = Comp5.Load32bitU(_MF_LCWSBLOCK, 508, 4);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 504, _MF_LCWSBLOCK, 492, 4);
            _MF_PERFORM_346_6(ref _MF_LCDATA);
            _MF_PERFORM_346_52(ref _MF_LCDATA);
            firstDateInteger = dateInteger;
            _MF_LCWSBLOCK[477] = _MF_LCWSBLOCK[524];
            Buffer.BlockCopy(_MF_LCWSBLOCK, 520, _MF_LCWSBLOCK, 496, 4);
            dateFieldLength = Comp5.Load32bitU(_MF_LCWSBLOCK, 520, 4);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 516, _MF_LCWSBLOCK, 492, 4);
            Comp5.Store32bit((int)savedOutputPosition, _MF_LCWSBLOCK, 40);
            _MF_PERFORM_346_6(ref _MF_LCDATA);
            _MF_PERFORM_346_52(ref _MF_LCDATA);
            secondDateInteger = dateInteger;
            // The uint difference is cast to int, so a second date later than the first gives a
            // negative value; day numbers 730120 and 730100 give 20, edited with the picture at
            // literal 134.
            Edited.Store32bitNumericEdited((int)(firstDateInteger - secondDateInteger), _MF_LCWSBLOCK, 455, 8, _MF_LITBLOCK, 134, 2, _MF_LITBLOCK, 99);
            Comp5.Store32bit(8, _MF_LCWSBLOCK, 12);
            Comp5.Store32bit((int)savedOutputPosition, _MF_LCWSBLOCK, 0);
            Comp5.Store32bit((int)savedOutputPosition, _MF_LCWSBLOCK, 40);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 40);
            Alphanumeric.MoveAlphaToAlpha(_MF_LCWSBLOCK, 455, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, 8, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
            if (0 != _MF_LCDATA.ebcdic && _MF_LCWSBLOCK[145] == 0)
            {
                var length = Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4);
                _MF_LCWSBLOCK[357] = (byte)length;
                _MF_LCWSBLOCK[356] = (byte)((length >>= 8));
                _MF_LCWSBLOCK[355] = (byte)((length >>= 8));
                _MF_LCWSBLOCK[354] = (byte) (length >> 8);
                CODESET _MF_rses9;
                ref byte _MF_rses10 = ref _MF_LCWSBLOCK[353];
                (_MF_rses9 = (CODESET) (_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref _MF_rses10,	new Reference(_MF_LCWSBLOCK, 354, 4, 168345603), new Reference(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, 1, -1744830464));
            }
        }

        /// <summary>
        /// Stores a format's natural width into the 4-byte target set in lengthTargetBytes and
        /// lengthTargetIndex: 31 for formats 192 and 196, 18 for 160, 224 and 225. Other formats
        /// leave the target as it was.
        /// </summary>
        private void _MF_PERFORM_346_50(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            switch (_MF_LCWSBLOCK[143])
            {
            case 192:
            case 196:
                Comp5.Store32bit(31, _MF_LCDATA.lengthTargetBytes, _MF_LCDATA.lengthTargetIndex);
                break;
            case 224:
            case 160:
            case 225:
                Comp5.Store32bit(18, _MF_LCDATA.lengthTargetBytes, _MF_LCDATA.lengthTargetIndex);
                break;
            }
        }

        /// <summary>
        /// Reserves the output span for the next field. Normally the field starts at the running
        /// end (0 takes 40) and the end moves on by 12. In positioned mode (484 = 1) the start at 0
        /// is kept and the end becomes start plus 12 or the format's natural width. Unless
        /// lengthOnly is set, an end past outputMaxLength is clamped and the field shortened: with
        /// maximum 80, end 76 and length 8, the start is 76, the end 80 and the length 4.
        /// </summary>
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (_MF_LCWSBLOCK[484] == 1)
            {
                if (_MF_LCWSBLOCK[487] == 1 || _MF_LCWSBLOCK[486] == 1 || _MF_LCWSBLOCK[476] == 10)
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 12, _MF_LCWSBLOCK, 40, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4)), _MF_LCWSBLOCK, 40);
                }
                else
                {
                    _MF_LCDATA.lengthTargetBytes = _MF_LCWSBLOCK;
                    _MF_LCDATA.lengthTargetIndex = 28;
                    _MF_PERFORM_346_50(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 28, _MF_LCWSBLOCK, 40, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4)), _MF_LCWSBLOCK, 40);
                }
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 40, _MF_LCWSBLOCK, 0, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 40);
            }
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4) > _MF_LCDATA.outputMaxLength && 0 == _MF_LCDATA.lengthOnly)
            {
                Comp5.Store32bit((int)_MF_LCDATA.outputMaxLength, _MF_LCWSBLOCK, 40);
                Buffer.BlockCopy(_MF_LCWSBLOCK, 40, _MF_LCWSBLOCK, 12, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4)), _MF_LCWSBLOCK, 12);
            }
        }

        /// <summary>
        /// Clamps the running end to outputMaxLength after an absolute position has moved it
        /// forward.
        /// </summary>
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4) > _MF_LCDATA.outputMaxLength)
            {
                Comp5.Store32bit((int)_MF_LCDATA.outputMaxLength, _MF_LCWSBLOCK, 40);
            }
        }

        /// <summary>
        /// Builds the record: fills the output with the fill byte or with spaces (64 for EBCDIC, 32
        /// otherwise), starts from a copy of the input when control byte 8 is 1, and interprets
        /// entries from offset 9, or from where an earlier call stopped when processMode was
        /// nonzero. Per entry it applies an absolute position (480) and alignment (478), dispatches
        /// on the opcode at 476 and advances 36 by the entry length. Returns true when a table
        /// lookup stopped the build, which skips the record-length update.
        /// </summary>
        private bool _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (0 == _MF_LCDATA.lengthOnly)
            {
                if (_MF_LCDATA.fillFlagBytes[_MF_LCDATA.fillFlagIndex] != _MF_LITBLOCK[136])
                {
                    if (0 != _MF_LCDATA.ebcdic)
                    {
                        Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex, 64, (int)_MF_LCDATA.outputMaxLength);
                    }
                    else
                    {
                        Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex, 32, (int)_MF_LCDATA.outputMaxLength);
                    }
                }
                else
                {
                    Comp5.Store32bit(1, _MF_LCWSBLOCK, 44);
                    while (true)
                    {
                        if (Comp5.Load32bitU(_MF_LCWSBLOCK, 44, 4) > _MF_LCDATA.outputMaxLength)
                        {
                            break;
                        }
                        Buffer.BlockCopy(_MF_LCDATA.fillCharBytes, _MF_LCDATA.fillCharIndex, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 44, 4) - 1, 1);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 44, 4) + 1), _MF_LCWSBLOCK, 44);
                    }
                }
            }
            inputLength = _MF_LCDATA.recordLength;
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 40, _MF_LITBLOCK, 0, 4);
            // A nonzero processMode leaves 36 where the previous call left it, so the build
            // resumes after the entry that stopped it.
            if (_MF_LCDATA.processMode == 0)
            {
                Comp5.Store32bit(9, _MF_LCWSBLOCK, 36);
            }
            _MF_LCDATA.processMode = 0;
            // When control byte 8 is 1 the output starts as a copy of the input, so entries
            // overwrite parts of the record rather than building it from nothing.
            if (0 == _MF_LCDATA.lengthOnly && _MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 8] == 1)
            {
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex, (int)_MF_LCDATA.outputMaxLength);
            }
            while (true)
            {
                // Control offset 4 holds the end of the entries; an opcode-3 entry ends the loop
                // by making processMode nonzero.
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) >= Comp5.Load32bitU(_MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + 4, 4) || _MF_LCDATA.processMode != 0)
                {
                    break;
                }
                // Each entry starts out eligible for EBCDIC translation; binary and packed formats
                // set 145 again.
                _MF_LCWSBLOCK[145] = 0;
                // The first 28 bytes are always loaded, and an entry whose length is larger is
                // loaded again in full.
                Buffer.BlockCopy(_MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, _MF_LCWSBLOCK, 472, 28);
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4) > 28)
                {
                    Buffer.BlockCopy(_MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, _MF_LCWSBLOCK, 472, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4));
                }
                // On a zero record length, min and max totals (136, 137) reset their accumulator
                // in the working copy from literal 4 before use.
                if (_MF_LCDATA.recordLength == 0)
                {
                    switch (_MF_LCWSBLOCK[476])
                    {
                    case 136:
                    case 137:
                        Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 548, _MF_LITBLOCK, 4, 31);
                        break;
                    }
                }
                // An absolute 1-based position at 480 moves the output end forward to position -
                // 1; a position at or behind the end leaves it, because in normal mode
                // _MF_PERFORM_346_4 takes the start from the end at 40.
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 480, 4) != 0)
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 480, _MF_LCWSBLOCK, 0, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) - 1), _MF_LCWSBLOCK, 0);
                    if (Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) > Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4))
                    {
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 0, _MF_LCWSBLOCK, 40, 4);
                        if (0 == _MF_LCDATA.lengthOnly)
                        {
                            _MF_PERFORM_346_3(ref _MF_LCDATA);
                        }
                    }
                }
                // Alignment rounds the end up by adding workspace[478] - 1 and ANDing with the
                // inverse of that value, then zero-fills the gap. With end 13 and 4 at 478: 13 + 3
                // = 16, 16 AND NOT 3 = 16, so 3 zero bytes are written.
                if (_MF_LCWSBLOCK[478] != 0)
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 40, _MF_LCWSBLOCK, 48, 4);
                    Comp5.Store32bit((int)_MF_LCWSBLOCK[478], _MF_LCWSBLOCK, 44);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 44, 4) - 1), _MF_LCWSBLOCK, 44);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 48, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 44, 4)), _MF_LCWSBLOCK, 48);
                    int alignIndex = 0;
                    while (alignIndex < 4)
                    {
                        _MF_LCWSBLOCK[44 + alignIndex] = (byte)~_MF_LCWSBLOCK[44 + alignIndex];
                        alignIndex++;
                    }
                    alignIndex = 0;
                    while (alignIndex < 4)
                    {
                        _MF_LCWSBLOCK[48 + alignIndex] &= _MF_LCWSBLOCK[44 + alignIndex];
                        alignIndex++;
                    }
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 48, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4)), _MF_LCWSBLOCK, 12);
                    _MF_PERFORM_346_4(ref _MF_LCDATA);
                    if (0 == _MF_LCDATA.lengthOnly)
                    {
                        Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, 0, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                    }
                }
                switch (_MF_LCWSBLOCK[476])
                {
                // Opcode 0 copies an input field; when the field consists entirely of the byte at
                // literal 128 and recordLength is zero, it is first rewritten as spaces in the
                // caller's input.
                case 0:
                    if (Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4) == uint.MaxValue)
                    {
                        if (Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) >= inputLength)
                        {
                            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 12, _MF_LITBLOCK, 0, 4);
                        }
                        else
                        {
                            Comp5.Store32bit((int)inputLength + 1 - (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4), _MF_LCWSBLOCK, 12);
                        }
                    }
                    else
                    {
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 496, _MF_LCWSBLOCK, 12, 4);
                    }
                    _MF_PERFORM_346_4(ref _MF_LCDATA);
                    if (0 == _MF_LCDATA.lengthOnly && Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LITBLOCK, 128, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4), 1) == 0 && _MF_LCDATA.recordLength == 0)
                    {
                        if (0 != _MF_LCDATA.ebcdic)
                        {
                            Alphanumeric.InitBlock(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, 64, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                        }
                        else
                        {
                            Alphanumeric.InitBlock(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, 32, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                        }
                    }
                    if (0 == _MF_LCDATA.lengthOnly)
                    {
                        Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                    }
                    break;
                // Opcode 1: with control byte 8 set the span of workspace[492] bytes is blanked
                // over the copied input; otherwise the end just skips that many bytes, leaving the
                // fill bytes in place.
                case 1:
                    if (_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 8] == 1)
                    {
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 492, _MF_LCWSBLOCK, 12, 4);
                        _MF_PERFORM_346_4(ref _MF_LCDATA);
                        if (0 == _MF_LCDATA.lengthOnly)
                        {
                            if (0 != _MF_LCDATA.ebcdic)
                            {
                                Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, 64, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                            }
                            else
                            {
                                Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, 32, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                            }
                        }
                    }
                    else
                    {
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4)), _MF_LCWSBLOCK, 40);
                    }
                    break;
                // Opcode 2 writes workspace[492] zero bytes.
                case 2:
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 492, _MF_LCWSBLOCK, 12, 4);
                    _MF_PERFORM_346_4(ref _MF_LCDATA);
                    if (0 == _MF_LCDATA.lengthOnly)
                    {
                        Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, 0, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                    }
                    break;
                // Opcode 3 stores its value as processMode, which ends the loop once 36 has moved
                // past this entry; the value goes back to the caller through ago.
                case 3:
                    _MF_LCDATA.processMode = Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4);
                    break;
                // Opcodes 4 and 5 repeat the entry's own bytes at 500, workspace[496] long,
                // workspace[492] times.
                case 4:
                case 5:
                    Comp5.Store32bit(1, _MF_LCWSBLOCK, 4);
                    while (true)
                    {
                        if (Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) > Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4))
                        {
                            break;
                        }
                        Buffer.BlockCopy(_MF_LCWSBLOCK, 496, _MF_LCWSBLOCK, 12, 4);
                        _MF_PERFORM_346_4(ref _MF_LCDATA);
                        if (0 == _MF_LCDATA.lengthOnly)
                        {
                            Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 0, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4));
                        }
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 4, 4) + 1), _MF_LCWSBLOCK, 4);
                    }
                    break;
                case 147:
                    _MF_PERFORM_346_5(ref _MF_LCDATA);
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                    _MF_PERFORM_346_6(ref _MF_LCDATA);
                    break;
                case 10:
                    _MF_PERFORM_346_7(ref _MF_LCDATA);
                    break;
                case 11:
                    _MF_PERFORM_346_8(ref _MF_LCDATA);
                    break;
                case 14:
                    _MF_PERFORM_346_9(ref _MF_LCDATA);
                    break;
                case 17:
                    _MF_PERFORM_346_10(ref _MF_LCDATA);
                    break;
                case 16:
                    _MF_PERFORM_346_11(ref _MF_LCDATA);
                    break;
                case 15:
                    _MF_PERFORM_346_12(ref _MF_LCDATA);
                    break;
                case 12:
                    if (_MF_PERFORM_346_13(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    break;
                case 13:
                    _MF_PERFORM_346_14(ref _MF_LCDATA);
                    break;
                case 128:
                case 143:
                case 144:
                case 145:
                case 146:
                    _MF_PERFORM_346_15(ref _MF_LCDATA);
                    break;
                case 129:
                    _MF_PERFORM_346_16(ref _MF_LCDATA);
                    break;
                case 130:
                    _MF_PERFORM_346_17(ref _MF_LCDATA);
                    break;
                case 131:
                    _MF_PERFORM_346_18(ref _MF_LCDATA);
                    break;
                case 134:
                    _MF_PERFORM_346_19(ref _MF_LCDATA);
                    break;
                // Opcodes 132 and 133 add the 3-digit display value at 584 to the count at 580
                // before formatting.
                case 132:
                    BigDecimal.StoreDisplayTI(BigDecimal.LoadComp5U(_MF_LCWSBLOCK, 580, 4, 0), _MF_LCWSBLOCK, 158, 31, 0);
                    BigDecimal.StoreDisplayTI(BigDecimal.Add(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 584, 3, 0)), _MF_LCWSBLOCK, 158, 31, 0);
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    break;
                case 133:
                    BigDecimal.StoreDisplayTI(BigDecimal.LoadComp5U(_MF_LCWSBLOCK, 580, 4, 0), _MF_LCWSBLOCK, 158, 31, 0);
                    BigDecimal.StoreDisplayTI(BigDecimal.Add(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 584, 3, 0)), _MF_LCWSBLOCK, 158, 31, 0);
                    _MF_PERFORM_346_21(ref _MF_LCDATA);
                    break;
                // Opcodes 138 and 142 divide the sum at 548 by the count at 580 with scale 0; a
                // zero count leaves the sum as the value.
                case 138:
                case 142:
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 548, _MF_LCWSBLOCK, 158, 31);
                    {
                        BigDecimal _MF_rses20 = BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0);
                        BigDecimal _MF_rses21 = BigDecimal.LoadComp5U(_MF_LCWSBLOCK, 580, 4, 0);
                        if (!BigDecimal.TestZero(_MF_rses21))
                        {
                            BigDecimal.StoreDisplayTI(BigDecimal.DivideAlign(_MF_rses20, _MF_rses21, 0), _MF_LCWSBLOCK, 158, 31, 0);
                        }
                    }
                    _MF_PERFORM_346_22(ref _MF_LCDATA);
                    break;
                // The remaining total opcodes print the accumulated value at 548 as it stands.
                case 135:
                case 136:
                case 137:
                case 139:
                case 140:
                case 141:
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 548, _MF_LCWSBLOCK, 158, 31);
                    _MF_PERFORM_346_22(ref _MF_LCDATA);
                    break;
                }
                // Moves to the next entry by the current entry's own length, including after
                // opcode 3.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4)), _MF_LCWSBLOCK, 36);
            }
            // With control byte 8 set the length comes from control offset 0 instead of the
            // running end and is stored only if not below the incoming recordLength; without it
            // the running end becomes the new recordLength.
            if (_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 8] == 1)
            {
                Buffer.BlockCopy(_MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex, _MF_LCWSBLOCK, 40, 4);
            }
            if (!(_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 8] == 1 && Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4) < _MF_LCDATA.recordLength))
            {
                _MF_LCDATA.recordLength = Comp5.Load32bitU(_MF_LCWSBLOCK, 40, 4);
            }
            return false;
        }

        /// <summary>
        /// For EBCDIC data, translates workspace[496] input bytes at the position in 492 in place
        /// through CODESET with mode byte 353 and the 4-byte length written at 354.
        /// </summary>
        private void _MF_PERFORM_346_48(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (0 != _MF_LCDATA.ebcdic)
            {
                var length = Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4);
                _MF_LCWSBLOCK[357] = (byte)length;
                _MF_LCWSBLOCK[356] = (byte)((length >>= 8));
                _MF_LCWSBLOCK[355] = (byte)((length >>= 8));
                _MF_LCWSBLOCK[354] = (byte) (length >> 8);
                CODESET _MF_rses22;
                ref byte _MF_rses23 = ref _MF_LCWSBLOCK[353];
                (_MF_rses22 = (CODESET) (_MF_CIPTR_5 ?? (_MF_CIPTR_5 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref _MF_rses23,	new Reference(_MF_LCWSBLOCK, 354, 4, 168345603), new Reference(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4), -1744830464));
            }
        }

        /// <summary>
        /// Decrements the entry's 500 and sets 12 to it capped at 18 and 8 to 18 minus that,
        /// addressing the rightmost digits of an 18-wide field; the caller adds 1 back to 500
        /// afterwards. With 500 holding 8: 500 becomes 7, 12 is 7 and 8 is 11.
        /// </summary>
        private void _MF_PERFORM_346_49(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) - 1), _MF_LCWSBLOCK, 500);
            if (Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) < 18)
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 500, _MF_LCWSBLOCK, 12, 4);
            }
            else
            {
                Comp5.Store32bit(18, _MF_LCWSBLOCK, 12);
            }
            Comp5.Store32bit(18, _MF_LCWSBLOCK, 8);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4) - Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4)), _MF_LCWSBLOCK, 8);
        }

        /// <summary>
        /// Arithmetic on the 31-digit areas. In positioned mode (484 = 1) the value at 158 is
        /// renormalized when 156 is 225, then combined with the operand saved at 220 by the
        /// operation byte at 485: 1 adds, 2 subtracts 158 from 220, 3 multiplies, 4 divides 220 by
        /// 158; the result lands in 158, and a zero divisor leaves 158 unchanged. Otherwise 158 is
        /// saved to 220 as the operand for a later entry, with the same renormalization when 488 is
        /// 1.
        /// </summary>
        private void _MF_PERFORM_346_47(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (_MF_LCWSBLOCK[484] == 1)
            {
                if (_MF_LCWSBLOCK[156] == 225)
                {
                    _MF_PERFORM_346_49(ref _MF_LCDATA);
                    {
                        // Reloads the selected digits unsigned into the 31-digit area at 251,
                        // keeping at most the rightmost 31, then copies the source area's original
                        // last byte onto 281 in place of the last byte the reload produced.
                        int digitsOffset = 158 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4);
                        int digitsLength = (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4);
                        if (digitsLength - 31 > 0)
                        {
                            digitsOffset += digitsLength - 31;
                            digitsLength = 31;
                        }
                        BigDecimal.StoreDisplayTI(BigDecimal.LoadDisplayU(_MF_LCWSBLOCK, digitsOffset, digitsLength, 0), _MF_LCWSBLOCK, 251, 31, 0);
                    }
                    _MF_LCWSBLOCK[281] = _MF_LCWSBLOCK[188];
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 251, _MF_LCWSBLOCK, 158, 31);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) + 1), _MF_LCWSBLOCK, 500);
                }
                switch (_MF_LCWSBLOCK[485])
                {
                case 1:
                    BigDecimal.StoreDisplayTI(BigDecimal.Add(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 220, 31, 0)), _MF_LCWSBLOCK, 158, 31, 0);
                    break;
                case 2:
                    BigDecimal.StoreDisplayTI(BigDecimal.Subtract(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 220, 31, 0), BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0)), _MF_LCWSBLOCK, 220, 31, 0);
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 220, _MF_LCWSBLOCK, 158, 31);
                    break;
                case 3:
                    BigDecimal.StoreDisplayTI(BigDecimal.Multiply(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 220, 31, 0), BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0)), _MF_LCWSBLOCK, 220, 31, 0);
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 220, _MF_LCWSBLOCK, 158, 31);
                    break;
                case 4:
                    if (BigDecimal.Compare(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), BigDecimal.LoadUInt(0)) != 0)
                    {
                        BigDecimal _MF_rses26 = BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 220, 31, 0);
                        BigDecimal _MF_rses27 = BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0);
                        if (!BigDecimal.TestZero(_MF_rses27))
                        {
                            BigDecimal.StoreDisplayTI(BigDecimal.DivideAlign(_MF_rses26, _MF_rses27, 0), _MF_LCWSBLOCK, 158, 31, 0);
                        }
                    }
                    break;
                }
            }
            else
            {
                Buffer.BlockCopy(_MF_LCWSBLOCK, 158, _MF_LCWSBLOCK, 220, 31);
                if (_MF_LCWSBLOCK[488] == 1 && _MF_LCWSBLOCK[156] == 225)
                {
                    _MF_PERFORM_346_49(ref _MF_LCDATA);
                    {
                        int digitsOffset = 220 + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 8, 4);
                        int digitsLength = (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 12, 4);
                        if (digitsLength - 31 > 0)
                        {
                            digitsOffset += digitsLength - 31;
                            digitsLength = 31;
                        }
                        BigDecimal.StoreDisplayTI(BigDecimal.LoadDisplayU(_MF_LCWSBLOCK, digitsOffset, digitsLength, 0), _MF_LCWSBLOCK, 251, 31, 0);
                    }
                    _MF_LCWSBLOCK[281] = _MF_LCWSBLOCK[250];
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 251, _MF_LCWSBLOCK, 220, 31);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 500, 4) + 1), _MF_LCWSBLOCK, 500);
                }
            }
        }

        /// <summary>
        /// Same translation as _MF_PERFORM_346_48, but with mode byte 352 and its own cached
        /// CODESET instance.
        /// </summary>
        private void _MF_PERFORM_346_46(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (0 != _MF_LCDATA.ebcdic)
            {
                var length = Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4);
                _MF_LCWSBLOCK[357] = (byte)length;
                _MF_LCWSBLOCK[356] = (byte)((length >>= 8));
                _MF_LCWSBLOCK[355] = (byte)((length >>= 8));
                _MF_LCWSBLOCK[354] = (byte) (length >> 8);
                CODESET _MF_rses30;
                ref byte _MF_rses31 = ref _MF_LCWSBLOCK[352];
                (_MF_rses30 = (CODESET) (_MF_CIPTR_6 ?? (_MF_CIPTR_6 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref _MF_rses31,	new Reference(_MF_LCWSBLOCK, 354, 4, 168345603), new Reference(_MF_LCDATA.inputBytes, _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4), -1744830464));
            }
        }

        /// <summary>
        /// Accumulation pass: for each entry with an opcode from 131 to 142, loads its full body,
        /// gets its value through _MF_PERFORM_346_2 and updates the entry: 131 and 134 count, 136
        /// and 140 keep the smaller value at 548, 137 and 141 the larger, and the rest add to 548
        /// and count. Each such entry is written back into the caller's control block; the output
        /// is not touched.
        /// </summary>
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(9, _MF_LCWSBLOCK, 36);
            while (true)
            {
                if (Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) >= Comp5.Load32bitU(_MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + 4, 4))
                {
                    break;
                }
                Buffer.BlockCopy(_MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, _MF_LCWSBLOCK, 472, 28);
                // Entries outside this opcode range are skipped by their length without being
                // loaded in full.
                if (_MF_LCWSBLOCK[476] >= 131 && _MF_LCWSBLOCK[476] <= 142)
                {
                    if (Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4) > 28)
                    {
                        Buffer.BlockCopy(_MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, _MF_LCWSBLOCK, 472, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4));
                    }
                    _MF_PERFORM_346_2(ref _MF_LCDATA);
                    switch (_MF_LCWSBLOCK[476])
                    {
                    case 131:
                    case 134:
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 580, 4) + 1), _MF_LCWSBLOCK, 580);
                        break;
                    case 136:
                    case 140:
                        if (BigDecimal.Compare(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 548, 31, 0)) < 0)
                        {
                            Buffer.BlockCopy(_MF_LCWSBLOCK, 158, _MF_LCWSBLOCK, 548, 31);
                        }
                        break;
                    case 137:
                    case 141:
                        if (BigDecimal.Compare(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0), BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 548, 31, 0)) > 0)
                        {
                            Buffer.BlockCopy(_MF_LCWSBLOCK, 158, _MF_LCWSBLOCK, 548, 31);
                        }
                        break;
                    default:
                        BigDecimal.StoreDisplayTI(BigDecimal.Add(BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 548, 31, 0), BigDecimal.LoadDisplayTI(_MF_LCWSBLOCK, 158, 31, 0)), _MF_LCWSBLOCK, 548, 31, 0);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 580, 4) + 1), _MF_LCWSBLOCK, 580);
                        break;
                    }
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 472, _MF_LCDATA.controlBytes, _MF_LCDATA.controlIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4));
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCWSBLOCK, 36, 4) + Comp5.Load32bitU(_MF_LCWSBLOCK, 472, 4)), _MF_LCWSBLOCK, 36);
            }
        }

        /// <summary>
        /// Dispatch: processMode all ones selects the accumulation pass, any other value the record
        /// build. The builder's stop result is not passed on; the caller sees it through
        /// returnCode.
        /// </summary>
        private bool _MF_PERFORM_346_54(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (_MF_LCDATA.processMode == uint.MaxValue)
            {
                _MF_PERFORM_346_0(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            return(true);
        }

        /// <summary>
        /// The references are, in order, the control block, input record, previous-key buffer,
        /// output record, century bytes, date/time bytes, fill flag, fill byte and table address;
        /// the ref scalars are recordLength, outputMaxLength, ebcdic, processMode, sequenceNumber,
        /// lengthOnly and signOption. Each reference is split into its byte array and start index
        /// for the call. The scalars are copied back after the finally block, so if the build
        /// throws, the caller's variables keep their input values; the returned value is the
        /// returnCode field.
        /// </summary>
        [CallableAttribute]
        public int ago(
        Reference _MF_L8,
        Reference _MF_L12,
        Reference _MF_L16,
        Reference _MF_L20,
        ref uint _MF_L24,
        ref uint _MF_L28,
        ref byte _MF_L32,
        Reference _MF_L36,
        ref uint _MF_L40,
        Reference _MF_L44,
        ref uint _MF_L48,
        Reference _MF_L52,
        Reference _MF_L56,
        ref byte _MF_L60,
        Reference _MF_L64,
        ref byte _MF_L68)
        { 
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_MAIN_THREAD_CALL = default(RunUnitThread);
        try { _MF_MAIN_THREAD_CALL = Control.ProgramEnter(this);
        // Runs before the arguments are mapped so the workspace is space-filled on the first call
        // or after _MF_CANCEL.
        _MF_INITDAT_0000015A(ref _MF_LCDATA);
            { Reference _MF_render;
        _MF_LCDATA.controlBytes = (_MF_render = _MF_L8).Bytes; _MF_LCDATA.controlIndex = _MF_render.Index;
        _MF_LCDATA.inputBytes = (_MF_render = _MF_L12).Bytes; _MF_LCDATA.inputIndex = _MF_render.Index;
        _MF_LCDATA.previousBytes = (_MF_render = _MF_L16).Bytes; _MF_LCDATA.previousIndex = _MF_render.Index;
        _MF_LCDATA.outputBytes = (_MF_render = _MF_L20).Bytes; _MF_LCDATA.outputIndex = _MF_render.Index;
        _MF_LCDATA.centuryBytes = (_MF_render = _MF_L36).Bytes; _MF_LCDATA.centuryIndex = _MF_render.Index;
        _MF_LCDATA.dateTimeBytes = (_MF_render = _MF_L44).Bytes; _MF_LCDATA.dateTimeIndex = _MF_render.Index;
        _MF_LCDATA.fillFlagBytes = (_MF_render = _MF_L52).Bytes; _MF_LCDATA.fillFlagIndex = _MF_render.Index;
        _MF_LCDATA.fillCharBytes = (_MF_render = _MF_L56).Bytes; _MF_LCDATA.fillCharIndex = _MF_render.Index;
        _MF_LCDATA.tablePointerBytes = (_MF_render = _MF_L64).Bytes; _MF_LCDATA.tablePointerIndex = _MF_render.Index; }
        // The table and length-target slots are filled later by _MF_PERFORM_346_10 and the length
        // helpers.
        _MF_LCDATA.tableBytes = null;
        _MF_LCDATA.tableIndex = 0;
        _MF_LCDATA.lengthTargetBytes = null;
        _MF_LCDATA.lengthTargetIndex = 0;
        _MF_LCDATA.recordLength = _MF_L24;
        _MF_LCDATA.outputMaxLength = _MF_L28;
        _MF_LCDATA.ebcdic = _MF_L32;
        _MF_LCDATA.processMode = _MF_L40;
        _MF_LCDATA.sequenceNumber = _MF_L48;
        _MF_LCDATA.lengthOnly = _MF_L60;
	    _MF_LCDATA.signOption = _MF_L68;
        _MF_PERFORM_346_54(ref _MF_LCDATA);
    }
        finally { Control.ProgramExit(_MF_MAIN_THREAD_CALL); }
        _MF_L24 = _MF_LCDATA.recordLength;
        _MF_L28 = _MF_LCDATA.outputMaxLength;
        _MF_L32 = _MF_LCDATA.ebcdic;
        _MF_L40 = _MF_LCDATA.processMode;
        _MF_L48 = _MF_LCDATA.sequenceNumber;
        _MF_L60 = _MF_LCDATA.lengthOnly;
        _MF_L68 = _MF_LCDATA.signOption;
        return returnCode; }

        /// <summary>
        /// First-call set-up: fills all 4616 workspace bytes with 32, loads the two mode bytes at
        /// 352 and 353 from literal 137 and zeroes the instance fields. Later calls leave the
        /// workspace alone, so the control position and a stopped build survive between calls.
        /// </summary>
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_LCWSBLOCK, 0, 32, 4616);
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 352, _MF_LITBLOCK, 137, 2);
                dateInteger = 0;
                firstDateInteger = 0;
                secondDateInteger = 0;
                savedOutputPosition = 0;
                dateFieldLength = 0;
                inputLength = 0;
                returnCode = 0;
            }
    }

        /// <summary>
        /// Clears the first-time flag so the next ago call initializes the workspace again; the
        /// workspace bytes themselves are not changed here.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Allocates the workspace; its contents are set on the first ago call.
        /// </summary>
        public mfjs1080()
        {
            _MF_WSBLOCK = new byte[4616];
            _MF_FIRST_TIME_1 = 0;
        }

        /// <summary>
        /// Per-call view of the caller's arguments: each buffer is a byte array plus a start index,
        /// and the scalars are copied in and out by ago. Because every step takes it by ref, slots
        /// such as the table and length target set by one step are seen by the next.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] controlBytes;
            public int controlIndex;
            public byte[] inputBytes;
            public int inputIndex;
            public byte[] previousBytes;
            public int previousIndex;
            public byte[] outputBytes;
            public int outputIndex;
            public uint recordLength;
            public uint outputMaxLength;
            public byte ebcdic;
            public byte[] centuryBytes;
            public int centuryIndex;
            public uint processMode;
            public byte[] dateTimeBytes;
            public int dateTimeIndex;
            public uint sequenceNumber;
            public byte[] fillFlagBytes;
            public int fillFlagIndex;
            public byte[] fillCharBytes;
            public int fillCharIndex;
            public byte lengthOnly;
            public byte[] tablePointerBytes;
            public int tablePointerIndex;
            public byte[] tableBytes;
            public int tableIndex;
            public byte signOption;
            public byte[] lengthTargetBytes;
            public int lengthTargetIndex;
        }
    }
}
