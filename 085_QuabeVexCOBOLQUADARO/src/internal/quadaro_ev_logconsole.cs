using System;
using System.Runtime.InteropServices;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [SettingsAttribute(0xc003, 0x1c04, 0)]
    [CallableAttribute()]
    [CharsetAttribute("ASCII")]
    public partial class quadaro_ev_logconsole : IObjectControl
    {
        /// <summary>
        /// Per-call view of the external areas: each byte array is paired with a base index, and
        /// every offset the methods use is added to that index, never to zero.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// Bound by _MF_INITDAT_00133FFA to the MFU-TEST-RESULTS area; _MF_PERFORM_1261562_0
            /// copies 255 bytes from offset 3437 of it.
            /// </summary>
            public byte[] testResults;
            public int testResultsIndex;
            /// <summary>
            /// Bound to the 6400-byte MFU-NLS area, which the formatter reads as 80 entries of 80
            /// bytes, at offsets that are multiples of 80 such as 480, 1200 and 6240.
            /// </summary>
            public byte[] nlsText;
            public int nlsTextIndex;
            public byte[] consoleState;
            public int consoleStateIndex;
            public int length1;
            public int length2;
            /// <summary>
            /// Read by _MF_PERFORM_1261562_3 and _2 but not bound by _MF_INITDAT_00133FFA, so it
            /// must already address the event record before either of them runs.
            /// </summary>
            public byte[] eventData;
            public int eventDataIndex;
            public uint eventFlags;
            public int eventCode;
            public byte[] _MF_LCBLOCK;
            public long _MF_RETTEMP;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        /// <summary>
        /// Reset to zero on first initialization; no method here reads it afterwards.
        /// </summary>
        int resultIndex;
        /// <summary>
        /// Loop subscript of _MF_PERFORM_1261562_2, running 1 to 4 over the four 325-byte message
        /// lines.
        /// </summary>
        int lineIndex;
        /// <summary>
        /// One-based position of the first kept character in the value field at 5701, set by
        /// _MF_PERFORM_1261562_6 and _7.
        /// </summary>
        int digitStart;
        ulong accumulator1;
        ulong accumulator2;
        int spareIndex1;
        int spareIndex2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_10;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_11;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_12;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_13;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }
        /// <summary>
        /// Allocates working storage but leaves it zeroed; its real contents are written by
        /// _MF_INITDAT_00133FFA, which sees the flag at 0 on its first call.
        /// </summary>
        public quadaro_ev_logconsole()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[6280];
        }
        /// <summary>
        /// Issues one handler operation: the two bytes at block offset 68 carry 250 and the low
        /// byte of the parameter, then the status is copied back. Values above 255 lose their high
        /// bits in the byte cast; 3, 243 and 128 fit.
        /// </summary>
        private void CallFileHandler(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_1 == null) { _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this); }
            QuabeVex.COBOL.FileHandler.GARDELIO _MF_LCSP3 = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_1;
            {
                // The two-byte code goes in before the call because EXTFH receives exactly these
                // two bytes as its first argument.
                _MF_WSBLOCK[6064 + 68] = 250;
                _MF_WSBLOCK[6064 + 69] = (byte)_MF_FHPARAM;
            }
            // The second argument is the whole 216-byte block starting at 6064, the same block
            // that _MF_INITDAT_00133FFA fills from the literal template and into which the record
            // pointers are written.
            _MF_LCSP3.EXTFH(new Reference(_MF_WSBLOCK, 6064 + 68, 2), new Reference(_MF_WSBLOCK, 6064, 216));
            {
                // Copies the status bytes out of the handler block to offset 256 of working
                // storage, just before the message lines at 264, so every handler call refreshes
                // them.
                Helper.MoveStatus(_MF_WSBLOCK, 6064, _MF_WSBLOCK, 256);
            }
        }
        /// <summary>
        /// Variant of _MF_PERFORM_1261562_6 for the 35-character edited amount: it scans up to 35
        /// leading '0' bytes (ASCII 48) instead of 9, but keeps the same 9-byte compare for its
        /// one-character step back.
        /// </summary>
        private void _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                // Counts leading '0' bytes from position 1; digitStart ends one past the last
                // zero, or at 36 if all 35 are zeros.
                digitStart = 1;
                int _MF_LITLT1 = 5701;
                for (int _MF_LITLT2 = 0; ; _MF_LITLT2++)
                {
                    if (_MF_LITLT2 == (51 - 16) || _MF_WSBLOCK[_MF_LITLT1 + _MF_LITLT2] != 48)
                        break;
                    digitStart += 1;
                }
                // When the first 9 bytes match the 9-byte literal at offset 0 of the literal
                // block, digitStart steps back one so one more character survives the shift.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 5701, _MF_LITBLOCK, 0, 9) == 0)
                    digitStart -= 1;
                // Number of characters to drop and number kept; the exception fires only if more
                // would be dropped than the field holds.
                int _MF_LPNW1 = digitStart - 1;
                int _MF_LPNW2 = (51 - 16) - _MF_LPNW1;
                if (_MF_LPNW2 < 0) throw new COBOLRefModOverflowException();
                // Shifts the kept characters left to the start of the 51-byte value field at 5701.
                Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 5701 + _MF_LPNW1, _MF_WSBLOCK, 5701, _MF_LPNW2, 51);
            }
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
        }
        /// <summary>
        /// Left-justifies the 9-digit counter at 5701 (0x1645) and then calls
        /// _MF_PERFORM_1261562_5. Example: "000001234" stops the scan at index 4, so digitStart is
        /// 5, four bytes are dropped and 9 - 4 = 5 bytes, "1234" preceded by nothing, i.e. "01234"
        /// minus its leading zero... more precisely the five bytes from 5705, "01234"? No: bytes
        /// 5705..5709 are "1234" plus the byte after the field, so the kept text starts with
        /// "1234".
        /// </summary>
        private void _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                // digitStart counts leading '0' bytes (ASCII 48) across at most the 9 digit
                // positions; an all-zero field leaves it at 10.
                digitStart = 1;
                int _MF_LITLT1 = 5701;
                for (int _MF_LITLT2 = 0; ; _MF_LITLT2++)
                {
                    if (_MF_LITLT2 == (9 - 0) || _MF_WSBLOCK[_MF_LITLT1 + _MF_LITLT2] != 48)
                        break;
                    digitStart += 1;
                }
                // Same 9-byte literal compare as in the 35-character variant; on a match one more
                // character is kept.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 5701, _MF_LITBLOCK, 0, 9) == 0)
                    digitStart -= 1;
                // For "000001234" this gives 4 dropped and 5 kept; with 10 the kept length is 0,
                // and only a negative length raises COBOLRefModOverflowException.
                int _MF_LPNW1 = digitStart - 1;
                int _MF_LPNW2 = (9 - 0) - _MF_LPNW1;
                if (_MF_LPNW2 < 0) throw new COBOLRefModOverflowException();
                Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 5701 + _MF_LPNW1, _MF_WSBLOCK, 5701, _MF_LPNW2, 51);
            }
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
        }
        /// <summary>
        /// Builds the whole summary for one event, in a fixed order: heading, result line, then one
        /// labelled line per counter. Each line reuses the 80-byte area at 5672, with a 25-byte
        /// label at 5673 and a 51-byte value at 5701 (5672 + 80 = 5701 + 51), so each label and
        /// value must be rewritten before the next line is emitted.
        /// </summary>
        private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                // Puts the one-byte literal at offset 12 into the 4096-byte text buffer at 0x620
                // before handing that buffer to _MF_PERFORM_1261562_1.
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 12, _MF_WSBLOCK, 0x620, 1, 4096);
                _MF_PERFORM_1261562_1(ref _MF_LCDATA);
                // Blanks the 80-byte line with spaces (ASCII 32) so bytes past a short NLS entry
                // stay blank.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 5672, 32, 80);
                int _MF_COBOL_COUNTER_1;
                // Finds the length of an NLS entry: the first place where the 3-byte literal at
                // offset 13 appears within positions 0 to 77 ends the text.
                for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 480 + _MF_COBOL_COUNTER_1, 3) == 0)
                        break;
                }
                // No terminator within 78 positions means the whole 80-byte entry is used.
                // Example: terminator at position 12 gives 12 bytes; none gives 80.
                if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                // Entry 6 of the table (offset 480) fills the full 80-byte line, so no cap is
                // applied here.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 5672, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 480, _MF_COBOL_COUNTER_1);
            }
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
            {
                int _MF_COBOL_COUNTER_1;
                for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 560 + _MF_COBOL_COUNTER_1, 3) == 0)
                        break;
                }
                if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                // Labels are capped at 25 bytes: a terminator at 30, or none (80), both copy 25.
                int _MF_LITLT1 = 25 - 0;
                if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                    _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 5752, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 560, _MF_LITLT1);
            }
            // The label built at 5752 is copied into the label slot at 5673 for the next line.
            Buffer.BlockCopy(_MF_WSBLOCK, 5752, _MF_WSBLOCK, 5673, 25);
            // The 51-byte value field is blanked so that text from an earlier line can't show
            // through.
            Alphanumeric.InitBlock(_MF_WSBLOCK, 5701, 32, 51);
            // The counters at offsets 54 and 72 of the event are compared with the same 18-byte
            // literal; only when both match does the line get the status IsStatusPassed tests for
            // and the text from NLS offset 720.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 54, _MF_LITBLOCK, 16, 18) == 0
                    && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 72, _MF_LITBLOCK, 16, 18) == 0)
            {
                // 112 is the value IsStatusPassed checks for.
                _MF_WSBLOCK[5664] = 112;
                {
                    int _MF_COBOL_COUNTER_1;
                    for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 720 + _MF_COBOL_COUNTER_1, 3) == 0)
                            break;
                    }
                    if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                    int _MF_LITLT1 = 51 - 0;
                    if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                        _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 5701, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 720, _MF_LITLT1);
                }
            }
            else
            {
                // 102 is the value IsStatusFailed checks for; the value text then comes from NLS
                // offset 640.
                _MF_WSBLOCK[5664] = 102;
                {
                    int _MF_COBOL_COUNTER_1;
                    for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 640 + _MF_COBOL_COUNTER_1, 3) == 0)
                            break;
                    }
                    if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                    int _MF_LITLT1 = 51 - 0;
                    if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                        _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 5701, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 640, _MF_LITLT1);
                }
            }
            // Emits the result line before the per-counter lines overwrite the label and value
            // slots.
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
            // The first 18-byte field of the event gets a line only when it differs from the
            // 18-byte literal at offset 34.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex, _MF_LITBLOCK, 34, 18) != 0)
            {
                {
                    int _MF_COBOL_COUNTER_1;
                    for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 3040 + _MF_COBOL_COUNTER_1, 3) == 0)
                            break;
                    }
                    if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                    int _MF_LITLT1 = 25 - 0;
                    if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                        _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 3040, _MF_LITLT1);
                }
                // Each 18-digit counter is reduced modulo 1,000,000,000 to fit the 9-digit field
                // at 0x1645 (5701); for example 1234567890 becomes 234567890.
                Display.Store64bitUU((ulong)(Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex, 18) % 1000000000L), _MF_WSBLOCK, 0x1645, 9);
                _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            }
            {
                int _MF_COBOL_COUNTER_1;
                for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1200 + _MF_COBOL_COUNTER_1, 3) == 0)
                        break;
                }
                if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                int _MF_LITLT1 = 25 - 0;
                if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                    _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1200, _MF_LITLT1);
            }
            // The counter at offset 18 is always printed, with the label from NLS offset 1200.
            Display.Store64bitUU((ulong)(Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 18, 18) % 1000000000L), _MF_WSBLOCK, 0x1645, 9);
            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            {
                int _MF_COBOL_COUNTER_1;
                for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1280 + _MF_COBOL_COUNTER_1, 3) == 0)
                        break;
                }
                if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                int _MF_LITLT1 = 25 - 0;
                if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                    _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1280, _MF_LITLT1);
            }
            Display.Store64bitUU((ulong)(Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 36, 18) % 1000000000L), _MF_WSBLOCK, 0x1645, 9);
            // The status byte is set per counter line: offset 36 that differs from the literal
            // marks the line as passed, offset 54 as failed.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 36, _MF_LITBLOCK, 16, 18) != 0)
            {
                _MF_WSBLOCK[5664] = 112;
            }
            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            {
                int _MF_COBOL_COUNTER_1;
                for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1520 + _MF_COBOL_COUNTER_1, 3) == 0)
                        break;
                }
                if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                int _MF_LITLT1 = 25 - 0;
                if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                    _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1520, _MF_LITLT1);
            }
            Display.Store64bitUU((ulong)(Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 54, 18) % 1000000000L), _MF_WSBLOCK, 0x1645, 9);
            // Same check as for offset 36, but here a difference selects the value IsStatusFailed
            // tests for.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 54, _MF_LITBLOCK, 16, 18) != 0)
            {
                _MF_WSBLOCK[5664] = 102;
            }
            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            // The counters at 72, 90, 108 and 165 are optional: each gets a line only when
            // nonzero.
            if (Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 72, 18) != 0L)
            {
                {
                    // The label slot is blanked first here, so a label shorter than the previous
                    // one leaves no trailing characters.
                    Alphanumeric.InitBlock(_MF_WSBLOCK, 5673, 32, 25);
                    int _MF_COBOL_COUNTER_1;
                    for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 960 + _MF_COBOL_COUNTER_1, 3) == 0)
                            break;
                    }
                    if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                    int _MF_LITLT1 = 25 - 0;
                    if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                        _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 960, _MF_LITLT1);
                }
                // 101 is the value IsStatusError checks for.
                _MF_WSBLOCK[5664] = 101;
                Display.Store64bitUU((ulong)(Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 72, 18) % 1000000000L), _MF_WSBLOCK, 0x1645, 9);
                _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            }
            // A nonzero counter at offset 90 gets a line, but the status byte keeps whatever the
            // previous line set.
            if (Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 90, 18) != 0L)
            {
                {
                    int _MF_COBOL_COUNTER_1;
                    for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1360 + _MF_COBOL_COUNTER_1, 3) == 0)
                            break;
                    }
                    if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                    int _MF_LITLT1 = 25 - 0;
                    if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                        _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1360, _MF_LITLT1);
                }
                Display.Store64bitUU((ulong)(Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 90, 18) % 1000000000L), _MF_WSBLOCK, 0x1645, 9);
                _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            }
            // Offsets 108 and 165 both set the value IsStatusSkipped tests for (115).
            if (Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 108, 18) != 0L)
            {
                {
                    int _MF_COBOL_COUNTER_1;
                    for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1440 + _MF_COBOL_COUNTER_1, 3) == 0)
                            break;
                    }
                    if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                    int _MF_LITLT1 = 25 - 0;
                    if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                        _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1440, _MF_LITLT1);
                }
                Display.Store64bitUU((ulong)(Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 108, 18) % 1000000000L), _MF_WSBLOCK, 0x1645, 9);
                _MF_WSBLOCK[5664] = 115;
                _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            }
            // This 18-digit field at offset 165 lies after the 38-digit field at 126 and the flag
            // byte at 164.
            if (Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 165, 18) != 0L)
            {
                {
                    int _MF_COBOL_COUNTER_1;
                    for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 6240 + _MF_COBOL_COUNTER_1, 3) == 0)
                            break;
                    }
                    if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                    int _MF_LITLT1 = 25 - 0;
                    if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                        _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 6240, _MF_LITLT1);
                }
                Display.Store64bitUU((ulong)(Display.Load64bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 165, 18) % 1000000000L), _MF_WSBLOCK, 0x1645, 9);
                _MF_WSBLOCK[5664] = 115;
                _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            }
            {
                int _MF_COBOL_COUNTER_1;
                for (_MF_COBOL_COUNTER_1 = 0; _MF_COBOL_COUNTER_1 < 78; _MF_COBOL_COUNTER_1++)
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 13, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1600 + _MF_COBOL_COUNTER_1, 3) == 0)
                        break;
                }
                if (_MF_COBOL_COUNTER_1 == 78) _MF_COBOL_COUNTER_1 = 80;
                int _MF_LITLT1 = 25 - 0;
                if (_MF_COBOL_COUNTER_1 < _MF_LITLT1)
                    _MF_LITLT1 = _MF_COBOL_COUNTER_1;
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 5673, _MF_LCDATA.nlsText, _MF_LCDATA.nlsTextIndex + 1600, _MF_LITLT1);
            }
            // The 38-digit field at offset 126 is read as a decimal with scale -4 and stored as a
            // 9-digit integer with no fraction.
            BigDecimal.StoreDisplayU(BigDecimal.LoadDisplayU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 126, 38, -4), _MF_WSBLOCK, 0x1645, 9, 0);
            // A byte of 121 (ASCII 'y') at offset 164 selects the edited form; any other value
            // prints the plain integer.
            if (IsYesAt164(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex))
            {
                // Edits the 38-digit value into a 35-byte field at 0x1645 using the 4- and 34-byte
                // literals at offsets 52 and 56, then strips leading zeros across 35 positions
                // through _MF_PERFORM_1261562_7.
                Edited.MoveDisplayToEdited(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 126, 38, _MF_WSBLOCK, 0x1645, 35, _MF_LITBLOCK, 52, 4, _MF_LITBLOCK, 56, 34);
                _MF_PERFORM_1261562_7(ref _MF_LCDATA);
            }
            else
            {
                // Same integer store as before the test, followed by the 9-digit left-justify.
                BigDecimal.StoreDisplayU(BigDecimal.LoadDisplayU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 126, 38, -4), _MF_WSBLOCK, 0x1645, 9, 0);
                _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Splits the message at event offset 109 into at most four lines. Its length is the
        /// 9-digit field at offset 100, which is reloaded on every test of both loops. Example:
        /// "abc\ndef\0gh" with length 10 yields "abc", "def" and "gh".
        /// </summary>
        private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                // All four 325-byte line slots (264 to 1563) are blanked first, so slots not
                // reached by the split stay blank.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0x108, 32, 65 * 5);
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0x108 + (65 * 5), 32, 65 * 5);
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0x108 + (65 * 5) + (65 * 5), 32, 65 * 5);
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0x108 + (65 * 5) + (65 * 5) + (65 * 5), 32, 65 * 5);
                // _MF_LNK1 is the read position, _MF_LNK2 the message base, and _MF_LNC1 counts
                // the lines found so far.
                int _MF_LNK1 = 0, _MF_LNK2 = _MF_LCDATA.eventDataIndex + 109, _MF_LNC1 = 0;
                while (_MF_LNK1 < Display.Load32bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 100, 9))
                {
                    int _MF_LNC2 = 0;
                    int _MF_LNC3 = _MF_LNK1;
                    while (_MF_LNK1 < Display.Load32bitU(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + 100, 9))
                    {
                        // A newline (10) or NUL (0) ends a line; it is consumed but not copied, so
                        // two separators in a row give an empty line.
                        if (_MF_LCDATA.eventData[_MF_LNK2 + _MF_LNK1] == 10)
                        {
                            ++_MF_LNK1;
                            break;
                        }
                        if (_MF_LCDATA.eventData[_MF_LNK2 + _MF_LNK1] == 0)
                        {
                            ++_MF_LNK1;
                            break;
                        }
                        _MF_LNK1++;
                        ++_MF_LNC2;
                    }
                    ++_MF_LNC1;
                    if (_MF_LNC1 == (1))
                    {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + _MF_LNC3 + 109, _MF_WSBLOCK, 0x108, _MF_LNC2, 65 * 5);
                    }
                    else if (_MF_LNC1 == (2))
                    {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + _MF_LNC3 + 109, _MF_WSBLOCK, 0x108 + (65 * 5), _MF_LNC2, 65 * 5);
                    }
                    else if (_MF_LNC1 == (3))
                    {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + _MF_LNC3 + 109, _MF_WSBLOCK, 0x108 + (65 * 5) + (65 * 5), _MF_LNC2, 65 * 5);
                    }
                    else
                    {
                        // The fourth line is copied and the loop stops, so text after it is never
                        // placed.
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.eventData, _MF_LCDATA.eventDataIndex + _MF_LNC3 + 109, _MF_WSBLOCK, 0x108 + (65 * 5) + (65 * 5) + (65 * 5), _MF_LNC2, 65 * 5);
                        break;
                    }
                }
            }
            // Emits each of the four slots in order, skipping one that equals the one-byte literal
            // at offset 59 throughout.
            for (lineIndex = 1; lineIndex <= 4; lineIndex += 1)
            {
                // The subscript check throws COBOLSubscriptOverflowException for any index outside
                // 1 to 4, which the loop bounds keep from happening.
                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 0x108 + (((lineIndex - 1) >= 4 || (lineIndex - 1) < 0) ? throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException() : ((lineIndex - 1) * ((65 * 5)))), _MF_LITBLOCK, 59, 65 * 5, 1) != 0)
                {
                    {
                        // The 4096-byte buffer is cleared on each pass so that an earlier longer
                        // line can't leave text behind.
                        Alphanumeric.InitBlock(_MF_WSBLOCK, 0x620, 32, 4096);
                        Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 0x108 + (((lineIndex - 1) >= 4 || (lineIndex - 1) < 0) ? throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException() : ((lineIndex - 1) * ((65 * 5)))), _MF_WSBLOCK, 0x620 + 2, 65 * 5, 65 * 5);
                        // The line sits at buffer offset 2, and a NUL at 2 + 325 marks its end.
                        _MF_WSBLOCK[0x620 + 2 + (65 * 5)] = 0;
                    }
                    _MF_PERFORM_1261562_1(ref _MF_LCDATA);
                }
            }
        }
        /// <summary>
        /// Writes the record copied from the test results through the handler: pointers to the
        /// record at 5792 and to working storage are stored in the block, then opcodes 3, 243 and
        /// 128 follow in that order. Leading zeros on these literals don't make them octal in C#,
        /// so they are decimal 3, 243 and 128.
        /// </summary>
        private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                _MF_PERFORM_1261562_0(ref _MF_LCDATA);
                // Block byte 28 (6064 + 28) is cleared before the first operation.
                _MF_WSBLOCK[6092] = 0;
                // The pointers are written again because the block passes these addresses, and
                // _MF_PERFORM_1261562_0 has just refreshed the record at 5792.
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 5792, 0, this), _MF_WSBLOCK, 6064 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, 6064 + 160);
            }
            CallFileHandler(00000003, ref _MF_LCDATA);
            {
                // A two-byte binary 1 is stored at block offset 62 between the first and second
                // operations.
                CompX.Store32bitU(1u, _MF_WSBLOCK, 6064 + 62, 2);
            }
            CallFileHandler(00000243, ref _MF_LCDATA);
            // 128 is the same code _MF_CANCEL sends.
            CallFileHandler(00000128, ref _MF_LCDATA);
        }
        /// <summary>
        /// Copies 255 bytes starting at offset 3437 of the test results into the record at 5792,
        /// whose receiving length is 265.
        /// </summary>
        private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.testResults, _MF_LCDATA.testResultsIndex + 3437, _MF_WSBLOCK, 5792, (ushort)255, (ushort)(255 + 10));
        }
        /// <summary>
        /// True when the byte at offset 1534 is 121 or 89 (ASCII 'y' or 'Y'), or 100, 68 or 99
        /// (ASCII 'd', 'D' or 'c').
        /// </summary>
        private bool IsOption1534Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool bit1 = (_MF_ADDR[_MF_ADDO + 1534] == (119 + 2));
            if (!bit1)
            {
                bit1 = (_MF_ADDR[_MF_ADDO + 1534] == (119 + 2 - 32));
                if (!bit1)
                {
                    bit1 = (_MF_ADDR[_MF_ADDO + 1534] == (100));
                    if (!bit1)
                    {
                        bit1 = (_MF_ADDR[_MF_ADDO + 1534] == (100 - 32));
                        if (!bit1)
                        {
                            bit1 = (_MF_ADDR[_MF_ADDO + 1534] == (100 - 1));
                        }
                    }
                }
            }
            return bit1;
        }
        /// <summary>
        /// The same 'y'/'Y' test (121 or 89) is used by IsOption1543Set, 1547, 1548, 1564, 908 and
        /// IsOptionSet, differing only in the byte offset.
        /// </summary>
        private bool IsOption1543Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool bit1 = (_MF_ADDR[_MF_ADDO + 1543] == (119 + 2));
            if (!bit1)
            {
                bit1 = (_MF_ADDR[_MF_ADDO + 1543] == (119 + 2 - 32));
            }
            return bit1;
        }
        private bool IsOption1547Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool bit1 = (_MF_ADDR[_MF_ADDO + 1547] == (119 + 2));
            if (!bit1)
            {
                bit1 = (_MF_ADDR[_MF_ADDO + 1547] == (119 + 2 - 32));
            }
            return bit1;
        }
        private bool IsOption1548Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool bit1 = (_MF_ADDR[_MF_ADDO + 1548] == (119 + 2));
            if (!bit1)
            {
                bit1 = (_MF_ADDR[_MF_ADDO + 1548] == (119 + 2 - 32));
            }
            return bit1;
        }
        private bool IsOption1564Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool bit1 = (_MF_ADDR[_MF_ADDO + 1564] == (119 + 2));
            if (!bit1)
            {
                bit1 = (_MF_ADDR[_MF_ADDO + 1564] == (119 + 2 - 32));
            }
            return bit1;
        }
        private bool IsOptionSet(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool bit1 = (_MF_ADDR[_MF_ADDO] == (119 + 2));
            if (!bit1)
            {
                bit1 = (_MF_ADDR[_MF_ADDO] == (119 + 2 - 32));
            }
            return bit1;
        }
        /// <summary>
        /// These four predicates read the status byte at 5664 that _MF_PERFORM_1261562_3 writes:
        /// 101, 102, 112 and 115.
        /// </summary>
        private bool IsStatusError()
        {
            return (_MF_WSBLOCK[5664] == (101));
        }
        private bool IsStatusFailed()
        {
            return (_MF_WSBLOCK[5664] == (102));
        }
        private bool IsStatusPassed()
        {
            return (_MF_WSBLOCK[5664] == (102 + 10));
        }
        private bool IsStatusSkipped()
        {
            return (_MF_WSBLOCK[5664] == (102 + 13));
        }
        /// <summary>
        /// Unlike the option tests, these accept only lowercase 'y' (121), not 'Y'.
        /// </summary>
        private bool IsYesAt4(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 4] == (49 + 72);
        }
        private bool IsYesAt164(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 164] == (49 + 72);
        }
        private bool IsOption908Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool bit1 = (_MF_ADDR[_MF_ADDO + 908] == (119 + 2));
            if (!bit1)
            {
                bit1 = (_MF_ADDR[_MF_ADDO + 908] == (119 + 2 - 32));
            }
            return bit1;
        }
        /// <summary>
        /// Mode is one byte at offset 98: 87 is ASCII 'W' and 67 is 'C'.
        /// </summary>
        private bool IsModeW(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 98] == (87);
        }
        private bool IsModeC(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 98] == (67);
        }
        /// <summary>
        /// Levels are one ASCII digit at offset 18 ('1' is 49 to '6' is 54), and sublevels one
        /// digit at offset 19.
        /// </summary>
        private bool IsLevel2(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 18] == (47 + 3);
        }
        private bool IsLevel3(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 18] == (47 + 3 + 1);
        }
        private bool IsLevel4(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 18] == (52);
        }
        private bool IsLevel6(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 18] == (29 + 25);
        }
        private bool IsSubLevel3(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 19] == (47 + 3 + 1);
        }
        private bool IsSubLevel4(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 19] == (52);
        }
        private bool IsSubLevel5(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 19] == (53);
        }
        private bool IsSubLevel6(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 19] == (54);
        }
        private bool IsLevel1(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 18] == (47 + 2);
        }
        /// <summary>
        /// Must run before any method that reads _MF_LCDATA. Its first part runs only while
        /// _MF_FIRST_TIME_1 is 0; the external areas are re-bound on every call, so a moved area is
        /// picked up each time.
        /// </summary>
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Fills the whole 6280-byte array with spaces (ASCII 32) before the handler block
                // template is laid over its last 216 bytes.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 6280);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 6064, _MF_LITBLOCK, 424, 216);
                // The record and working-storage pointers sit at block offsets 168 and 160;
                // _MF_PERFORM_1261562_4 writes them again before it uses them.
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 5792, 0, this), _MF_WSBLOCK, 6064 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, 6064 + 160);
                resultIndex = 0;
                lineIndex = 0;
                // Three literal bytes go to 0x1642 (5698 to 5700), the gap between the 25-byte
                // label slot and the value field at 5701.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 0x1642, _MF_LITBLOCK, 0x000009, 3);
                digitStart = 0;
                accumulator1 = 0;
                accumulator2 = 0;
                spareIndex1 = 0;
                spareIndex2 = 0;
            }
            // The sizes asked for are 79365058 bytes for the test results, 6400 (0x1900) for the
            // NLS table and 1 byte for the console state.
            Reference _MP_LCBASEA = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.testResults = _MP_LCBASEA.Bytes;
            _MF_LCDATA.testResultsIndex = _MP_LCBASEA.Index;
            _MP_LCBASEA = ExternalData.GetExternalData("MFU-NLS", 0x1900, this);
            _MF_LCDATA.nlsText = _MP_LCBASEA.Bytes;
            _MF_LCDATA.nlsTextIndex = _MP_LCBASEA.Index;
            _MP_LCBASEA = ExternalData.GetExternalData("EV-CONSOLE-STATE", 0x1, this);
            _MF_LCDATA.consoleState = _MP_LCBASEA.Bytes;
            _MF_LCDATA.consoleStateIndex = _MP_LCBASEA.Index;
        }
        /// <summary>
        /// Closes out the instance: if it was ever initialized and block byte 7 is below 128, the
        /// handler gets opcode 128 through its own cached instance. Unlike CallFileHandler, no
        /// status is copied back.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                if (128 > _MF_WSBLOCK[6064 + 7])
                {
                    if (_MF_CIPTR_13 == null) { _MF_CIPTR_13 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this); }
                    QuabeVex.COBOL.FileHandler.GARDELIO _MF_LCSP16 = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_13;
                    { _MF_WSBLOCK[6064 + 68] = 250; _MF_WSBLOCK[6064 + 69] = 128; }
                    _MF_LCSP16.EXTFH(new Reference(_MF_WSBLOCK, 6064 + 68, 2), new Reference(_MF_WSBLOCK, 6064, 216));
                }
                // Clearing the flag makes the next _MF_INITDAT_00133FFA call rebuild working
                // storage from scratch.
                _MF_FIRST_TIME_1 = 0;
            }
        }

    }
}
