/*
 * Splits one line held in a caller-supplied record into separator-delimited fields, then trims
 * spaces around each field and strips a leading double quote with its closing byte. de binds the
 * record's bytes and runs the split in _MF_PERFORM_1267_1, which fills parallel start and length
 * tables through _MF_PERFORM_1267_4. When at least one and at most 1024 fields were found, de then
 * trims with _MF_PERFORM_1267_2 and _MF_PERFORM_1267_5 and strips quotes with _MF_PERFORM_1267_3.
 * All steps share state through the _MF_LCTYPE_1 value passed by reference and write results
 * straight back into the record. Offsets from the record's base are: separator byte 0, field count
 * 1, starts 5, lengths 4101, text 8197, text length 71685, message area 71689 and maximum field
 * length 71769.
 */
using System;
using QuabeVex.COBOL.QUADARO;

namespace QuabeVex.COBOL.QUADARO.@internal {

    [global::QuabeVex.COBOL.Info.CallableAttribute()]
    [global::QuabeVex.COBOL.Info.SettingsAttribute(49155,7172,0)]
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public partial class quadaro_parse_csv : global::QuabeVex.COBOL.Program.IObjectControl
    {
        
        /// <summary>
        /// Value returned by de on the non-overflow path; the first-time initialisation sets it to
        /// 0.
        /// </summary>
        internal long dd = new long();
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK = null;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        /// <summary>
        /// Stays 0 until _MF_INITDAT_000004F3 runs; _MF_CANCEL sets it back to 0 so that the next
        /// call initialises again.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = new int();
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control = null;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }
            set
            {
                this._MF_control = value;
            }
        }
        
        /// <summary>
        /// Per-call state: zx and zy are the record's byte array and base index, zz is the current
        /// text position or field number, aab is the start of the field being collected, aaa is a
        /// computed field length and aac is the trim offset. _MF_LCBLOCK is 40 bytes of local
        /// storage: byte 0 holds the in-quote flag, and offsets 8, 16, 24 and 32 hold 5-byte pieces
        /// of the messages.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            
            public byte[] zx;
            public int zy;
            
            public int zz;
            
            public int aaa;
            
            public int aab;
            
            public int aac;
            public byte[] _MF_LCBLOCK;
            public long _MF_RETTEMP;
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1 = null;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2 = null;
        
        /// <summary>
        /// Records the field ending just before position zz as table entry count-1, then starts the
        /// next field at zz+1. Nothing is stored once the count passes 1024; de reports that case
        /// afterwards. Example: for text "ab,c" with ',' at zz=3 and aab=1, the field gets start 1
        /// and length 2, and aab becomes 4.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1267_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4) <= 1024))
            {
                _MF_LCDATA.aaa = _MF_LCDATA.zz - _MF_LCDATA.aab;
                int t = global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4) - 1;
                if (t >= 1024 || t < 0)
                    throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                global::QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_LCDATA.aaa, _MF_LCDATA.zx, (_MF_LCDATA.zy + 4101) + (t * 4));
                global::QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_LCDATA.aab, _MF_LCDATA.zx, (_MF_LCDATA.zy + 5) + (t * 4));
                _MF_LCDATA.aab = (_MF_LCDATA.zz + 1);
                // A field longer than the maximum at offset 71769 does not stop parsing. It only
                // writes a message into the message area, and de still returns normally. Each
                // number is written as five display digits of value % 100000, so 123456 appears as
                // 23456.
                if ((_MF_LCDATA.aaa > global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 71769), 4)))
                {
                    global::QuabeVex.COBOL.Program.Display.Store32bitU((_MF_LCDATA.aaa % 100000), _MF_LCDATA._MF_LCBLOCK, 24, 5);
                    global::QuabeVex.COBOL.Program.Display.Store32bitU((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 71769), 4) % 100000), _MF_LCDATA._MF_LCBLOCK, 32, 5);
                    byte[] _MF_ARR = _MF_LCDATA.zx;
                    int _MF_ADDO = (_MF_LCDATA.zy + 71689);
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 5, _MF_ARR, _MF_ADDO, 22);
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 24, _MF_ARR, _MF_ADDO + 22, 5);
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 27, _MF_ARR, _MF_ADDO + 27, 3);
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 32, _MF_ARR, _MF_ADDO + 30, 5);
                    // Byte 41 is ')' in ASCII and closes the message after the two numbers.
                    _MF_ARR[_MF_ADDO + 35] = 41;
                }
            }
        }        

        /// <summary>
        /// Scans text positions from 1 up to the length at offset 71685, starting with the in-quote
        /// flag set to 'n'. At each separator outside quotes it increments the count at offset 1
        /// before calling _MF_PERFORM_1267_4, so the table index uses the new count.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1267_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.aab = 1;
            _MF_LCDATA._MF_LCBLOCK[0] = 110;
            _MF_LCDATA.zz = 1;
            while (true)
            {
                if ((_MF_LCDATA.zz > global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 71685), 4)))
                {
                    break;
                }

                // When the bytes at zz and zz+1 match the two-byte literal and zz+1 is not the
                // last position, the byte at zz is removed by shifting the rest of the text left.
                // The byte that moves into zz is then skipped without changing the quote flag. The
                // length at 71685 is not reduced, so the vacated end of the area is filled with
                // spaces from the scratch buffer.
                if ((((1L + _MF_LCDATA.zz) < global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 71685), 4)) 
                            && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.zx, (_MF_LCDATA.zy + 8197) + (_MF_LCDATA.zz - 1), _MF_LITBLOCK, 30, 2, 2) == 0))
                {
                    int t, ap;
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 63488);
                    // t is the 0-based offset of position zz+1. The tail from there is copied into
                    // the blanked scratch buffer and back to 0-based offset zz-1, which drops one
                    // byte.
                    t = 1 + _MF_LCDATA.zz - 1;
                    ap = 63488 - t;
                    if ((63488 - t) < 0)
                        throw new global::QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                    global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.zx, _MF_LCDATA.zy + 8197 + t, _MF_WSBLOCK, 0, ap, 63488);
                    t = _MF_LCDATA.zz - 1;
                    ap = 63488 - t;
                    if ((63488 - t) < 0)
                        throw new global::QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                    global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 0, _MF_LCDATA.zx, _MF_LCDATA.zy + 8197 + t, 63488, ap);
                    _MF_LCDATA.zz = (_MF_LCDATA.zz + 1);
                    continue;
                }

                // A double quote (34) flips the flag, so a separator lying between two quotes
                // stays inside the field.
                if ((_MF_LCDATA.zx[_MF_LCDATA.zy + 8197 + (_MF_LCDATA.zz - 1)] == 34))
                {
                    if ((df(_MF_LCDATA._MF_LCBLOCK, 0) == true))
                    {
                        _MF_LCDATA._MF_LCBLOCK[0] = 110;
                    }
                    else
                    {
                        _MF_LCDATA._MF_LCBLOCK[0] = 121;
                    }

                }
                else
                {
                    // The separator compared here is the record's first byte.
                    if (((_MF_LCDATA.zx[_MF_LCDATA.zy + 8197 + (_MF_LCDATA.zz - 1)] == _MF_LCDATA.zx[_MF_LCDATA.zy]) 
                                && (df(_MF_LCDATA._MF_LCBLOCK, 0) == false)))
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4) + 1), _MF_LCDATA.zx, (_MF_LCDATA.zy + 1));
                        _MF_PERFORM_1267_4(ref _MF_LCDATA);
                    }

                }

                _MF_LCDATA.zz = (_MF_LCDATA.zz + 1);
            }

            // Closes the final field. When the text is empty or ends right after a separator, aaa
            // is 0 and no field is added. Example: "a,b" of length 3 ends with zz=4 and aab=3,
            // which adds field 2 with start 3 and length 1.
            _MF_LCDATA.aaa = _MF_LCDATA.zz - _MF_LCDATA.aab;
            if ((_MF_LCDATA.aaa != 0))
            {
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4) + 1), _MF_LCDATA.zx, (_MF_LCDATA.zy + 1));
                _MF_PERFORM_1267_4(ref _MF_LCDATA);
            }

        }

        /// <summary>
        /// Left-trims field zz and is entered when its first byte is a space. It looks for a
        /// non-space at position start+aac for aac = 1, 2, ... and, on finding one, moves the start
        /// forward and the length down by aac. It also stops once aac equals the length. Example:
        /// start 5, length 4 and text "  ab" finds 'a' at aac 2, giving start 7 and length 2.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1267_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.aac = 1;
            do
            {
                int t = _MF_LCDATA.zz - 1;
                // Field numbers above 1024 have no table slot, so they raise a subscript
                // exception.
                if (t >= 1024 || t < 0)
                    throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                int start = _MF_LCDATA.zy + 5 + (t * 4);
                int length = _MF_LCDATA.zy + 4101 + (t * 4);
                if ((_MF_LCDATA.zx[_MF_LCDATA.zy + 8197 + ((_MF_LCDATA.aac + global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, start, 4)) - 1)] != 32))
                {
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, start, 4) + _MF_LCDATA.aac), _MF_LCDATA.zx, start);
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, length, 4) - _MF_LCDATA.aac), _MF_LCDATA.zx, length);
                    break;
                }

                if ((_MF_LCDATA.aac == global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, length, 4)))
                {
                    break;
                }

                _MF_LCDATA.aac = (_MF_LCDATA.aac + 1);
            }
            while (true);
        }

        /// <summary>
        /// Walks fields from 1 to the count. The do-while body runs once even when the count is 0,
        /// which is why de calls it only for a positive count. A field made up entirely of the
        /// one-byte literal gets a constant length copied from the literal block and is otherwise
        /// skipped. Other fields are left-trimmed first, so the right-hand check below sees the
        /// updated start and length.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1267_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.zz = 1;
            do
            {
                int t = _MF_LCDATA.zz - 1;
                if (t >= 1024 || t < 0)
                    throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                int start = _MF_LCDATA.zy + 5 + (t * 4);
                int length = _MF_LCDATA.zy + 4101 + (t * 4);
                if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.zx, _MF_LCDATA.zy + 8197 + (global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, start, 4) - 1), _MF_LITBLOCK, 0, global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, length, 4), 1) == 0))
                {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.zx, length, _MF_LITBLOCK, 1, 4);
                    if ((_MF_LCDATA.zz == global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4)))
                    {
                        break;
                    }

                    _MF_LCDATA.zz = (_MF_LCDATA.zz + 1);
                    continue;
                }

                if ((_MF_LCDATA.zx[_MF_LCDATA.zy + 8197 + (global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, start, 4) - 1)] == 32))
                {
                    _MF_PERFORM_1267_5(ref _MF_LCDATA);
                }

                // Only fields longer than 2 bytes whose last byte is a space have their length
                // replaced. The new length is the value quadaro_nls.quadaro_getlen_rev returns for
                // the field's bytes, and it is stored into the 4-byte length slot.
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, length, 4) > 2))
                {
                    if ((_MF_LCDATA.zx[_MF_LCDATA.zy + 8197 + (((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, start, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, length, 4)) - 1) - 1)] == 32))
                    {
                        // The quadaro_nls program is loaded once and kept for later calls.
                        var cpt_cp = this._MF_CIPTR_1;
                        if ((cpt_cp == null))
                        {
                            this._MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(quadaro_nls).TypeHandle, this);
                            cpt_cp = this._MF_CIPTR_1;
                        }
                        quadaro_nls cpu_cp = ((quadaro_nls)(cpt_cp));
                        global::QuabeVex.COBOL.Program.Comp5.Store64bitS(cpu_cp.quadaro_getlen_rev(new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.zx, _MF_LCDATA.zy + 8197 + (global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, start, 4) - 1), 1, -1744830464), global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, length, 4)), _MF_LCDATA.zx, length, 4);
                    }
                }

                if ((_MF_LCDATA.zz == global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4)))
                {
                    break;
                }

                _MF_LCDATA.zz = (_MF_LCDATA.zz + 1);
            }
            while (true);
        }

        /// <summary>
        /// Runs after trimming, so a quote that was preceded by spaces is found. A field whose
        /// first byte is a double quote loses one byte at each end. For example, "ab" with its
        /// quotes, at start 1 and length 4, becomes start 2 and length 2.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1267_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.zz = 1;
            do
            {
                int t = _MF_LCDATA.zz - 1;
                if (t >= 1024 || t < 0)
                    throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                int start = _MF_LCDATA.zy + 5 + (t * 4);
                int length = _MF_LCDATA.zy + 4101 + (t * 4);
                if ((_MF_LCDATA.zx[_MF_LCDATA.zy + 8197 + (global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, start, 4) - 1)] == 34))
                {
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, start, 4) + 1), _MF_LCDATA.zx, start);
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, length, 4) - 2), _MF_LCDATA.zx, length);
                }

                if ((_MF_LCDATA.zz == global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4)))
                {
                    break;
                }

                _MF_LCDATA.zz = (_MF_LCDATA.zz + 1);
            }
            while (true);
        }

        /// <summary>
        /// e must reference a record with the layout above, and all results are written into it.
        /// Returns -1 when the line held more than 1024 fields, and dd otherwise. ProgramExit in
        /// the finally block runs on every path, including a subscript or reference-modification
        /// exception.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public long de(global::QuabeVex.COBOL.Program.Reference e)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTH = null;
            try
            {
                _MF_RUTH = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTH, 40);
                // Initialisation happens only on the first call after construction or after
                // _MF_CANCEL.
                _MF_INITDAT_000004F3(ref _MF_LCDATA);
                var cpx_cp = e;
                _MF_LCDATA.zx = cpx_cp.Bytes;
                _MF_LCDATA.zy = cpx_cp.Index;
                byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
                _MF_PERFORM_1267_0(ref _MF_LCDATA);
                _MF_PERFORM_1267_1(ref _MF_LCDATA);
                // The count keeps rising past 1024 even though _MF_PERFORM_1267_4 stored nothing
                // for those fields, which is what this test detects.
                if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4) > 1024))
                {
                    // Blanks the 80-byte message area, then builds the overflow message: a 53-byte
                    // literal, the count as five digits, a 3-byte literal and five literal bytes
                    // copied into local storage.
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.zx, _MF_LCDATA.zy + 71689, 32, 80);
                    global::QuabeVex.COBOL.Program.Display.Store32bitU((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4) % 100000), _MF_LCDATA._MF_LCBLOCK, 8, 5);
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 16, _MF_LITBLOCK, 32, 5);
                    _MF_PERFORM_1267_0(ref _MF_LCDATA);
                    byte[] _MF_ARR = _MF_LCDATA.zx;
                    int _MF_ADDO = (_MF_LCDATA.zy + 71689);
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 37, _MF_ARR, _MF_ADDO + 0, 53);
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 8, _MF_ARR, _MF_ADDO + 53, 5);
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 27, _MF_ARR, _MF_ADDO + 58, 3);
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 16, _MF_ARR, _MF_ADDO + 61, 5);
                    _MF_LCDATA._MF_RETTEMP = -1;
                }
                else
                {
                    // Trimming and quote stripping are skipped only when the line holds no field.
                    if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.zx, (_MF_LCDATA.zy + 1), 4) > 0))
                    {
                        _MF_PERFORM_1267_2(ref _MF_LCDATA);
                        _MF_PERFORM_1267_3(ref _MF_LCDATA);
                    }

                    _MF_LCDATA._MF_RETTEMP = this.dd;
                }

            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTH);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }
        
        /// <summary>
        /// True when the in-quote flag byte is 'y' (121); _MF_PERFORM_1267_1 sets the flag to 'n'
        /// (110) or 'y'.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private bool df(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return (_MF_ADDR[_MF_ADDO] == 121);
        }

        /// <summary>
        /// On the first call only, fills the scratch buffer with spaces (32) and resets dd.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_000004F3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if ((this._MF_FIRST_TIME_1 == 0))
            {
                this._MF_FIRST_TIME_1 = 1;
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 63488);
                this.dd = 0;
            }

        }

        /// <summary>
        /// Clears the first-time flag so that the next de call initialises again.
        /// </summary>
        public void _MF_CANCEL()
        {
            if ((this._MF_FIRST_TIME_1 != 0))
            {
                this._MF_FIRST_TIME_1 = 0;
            }

        }

        /// <summary>
        /// Allocates the scratch buffer, and the first-time flag starts at 0, so the first de call
        /// initialises.
        /// </summary>
        public quadaro_parse_csv()
        {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[63488];
        }
    }
    
}
