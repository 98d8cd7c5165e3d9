/*
 * Builds delimited text lines in a 63488-byte line buffer at the start of working storage and
 * passes each one to the EXTFH method of a lazily loaded GARDELIO instance. _MF_INITDAT_001361DB
 * must run first: on its first call it blanks working storage, fills two lookup tables and the
 * 216-byte block given to EXTFH, and on every call it binds the 6400-byte MFU-NLS external area
 * into the local-data struct. _MF_PERFORM_1270235_2 formats one entry of the table referenced by
 * ajt and aju, chosen by the 1-based index in aje, and _MF_PERFORM_1270235_1 builds a line from
 * four MFU-NLS fields. Both finish through _MF_PERFORM_1270235_0, which sends the buffer and
 * blanks it. _MF_CANCEL makes a last EXTFH call and clears the first-time flag so that the next
 * initialisation starts over.
 */
using QuabeVex.COBOL.Program;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
#pragma warning restore 109
namespace QuabeVex.COBOL.QUADARO.@internal
{
    
    
    [Info.CharsetAttribute("ASCII")]
    [Info.SettingsAttribute(49155, 7172, 0)]
    [Info.CallableAttribute()]
    public partial class quadaro_timings : QuabeVex.COBOL.Program.IObjectControl
    {
        
        /// <summary>
        /// Digit read from byte 8572 of the current entry by _MF_PERFORM_1270235_2, then used as a
        /// 1-based index into the seven-slot name table at 63496, so it must be 1 to 7 or
        /// VerifySubscript throws.
        /// </summary>
        private byte aiz;
        
        private int aja;
        
        private int ajb;
        
        private uint ajc;
        
        private int ajd;
        
        /// <summary>
        /// 1-based number of the table entry to format; _MF_PERFORM_1270235_2 subtracts one and
        /// checks the result against 1024, so 0 or anything above 1024 throws a subscript overflow.
        /// </summary>
        private int aje;
        
        internal long ajf;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        /// <summary>
        /// Working storage of 191688 bytes, addressed by fixed offsets: line buffer at 0 (63488
        /// bytes), name table at 63496 (7 × 20), kind table at 63640 (6 × 20), value area at 63786,
        /// 2-byte status at 127280, status text at 127712, EXTFH block at 191472 (216 bytes)
        /// holding a count at 191534, an operation pair at 191540 and 64-bit addresses at 191632
        /// and 191640.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        /// <summary>
        /// Constant bytes that the separators, the 3-byte joiner and terminator, the edit pictures
        /// and the initial 216-byte block are copied from.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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
        /// Per-call local data: ajp/ajq locate the MFU-NLS external area, and ajt/aju give the
        /// buffer and base offset of the entry table, whose entries are 77336 bytes apart.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            
            public byte[] ajp;
            
            public int ajq;
            
            public byte[] ajr;
            
            public int ajs;
            
            public byte[] ajt;
            
            public int aju;
            
            public byte[] _MF_LCBLOCK;
            
            public long _MF_RETTEMP;
        }
        
        /// <summary>
        /// Returns the index unchanged when 0 &lt;= index &lt; limit, and otherwise throws; with
        /// limit 1024 an aje of 0 gives -1 and throws, while 1024 gives 1023 and passes.
        /// </summary>
        private static int VerifySubscript(int index, int limit)
        {
            if (index >= limit || index < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return index;
        }
        
        /// <summary>
        /// Counts bytes up to the first space (byte 32), capped at size; for "ALPHA" followed by
        /// spaces in a 20-byte slot it returns 5, and for a slot with no space it returns 20.
        /// </summary>
        private static int LengthBeforeSpace(byte[] buffer, int offset, int size)
        {
            int length = 0;
            do
            {
                if (32 == buffer[offset + length])
                {
                    break;
                }
                length = 1 + length;
            } while (size > length);
            return length;
        }
        
        /// <summary>
        /// Finds the first position where the 3-byte terminator at literal offset 3 appears; only
        /// windows that fit inside size are tested, and when none matches the full size is
        /// returned.
        /// </summary>
        private static int LengthBeforeLiteral(byte[] buffer, int offset, int size)
        {
            int length = 0;
            while (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 3, buffer, offset + length, 3) != 0)
            {
                length = 1 + length;
                // With size 80, positions 0 to 77 are compared; once length reaches 78 the loop
                // stops and returns 80.
                if (!(size - 2 > length))
                {
                    return size;
                }
            }
            return length;
        }
        
        [SpecialName()]
        private void ajg(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // The GARDELIO instance is loaded only on the first call and cached in _MF_CIPTR_1 for
            // later calls.
            QuabeVex.COBOL.Program.IObjectControl _MF_CONSTPTR_1 = _MF_CIPTR_1==null?QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this):_MF_CIPTR_1;
            _MF_CIPTR_1 = _MF_CONSTPTR_1;
            QuabeVex.COBOL.FileHandler.GARDELIO _MF_CONSTAREA_1 = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CONSTPTR_1;
            this._MF_WSBLOCK[191540] = ((byte)(250));
            this._MF_WSBLOCK[191541] = ((byte)(_MF_FHPARAM));
            _MF_CONSTAREA_1.EXTFH(new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 191540, 2), new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 191472, 216));
            // The resulting status is copied to 127280, where aji compares it with a 2-byte
            // literal.
            QuabeVex.COBOL.Program.Helper.MoveStatus(this._MF_WSBLOCK, 191472, this._MF_WSBLOCK, 127280);
        }
        
        [SpecialName()]
        private void _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 63760, ((byte)(32)), 26);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 63786, ((byte)(32)), 63488);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 0, ((byte)(32)), 63488);
        }
        
        /// <summary>
        /// Appends name, value, detail and status text to the line buffer, with a one-byte
        /// separator after each of the first three; each step runs only while the pointer is still
        /// below 63488.
        /// </summary>
        private void StringTimingLine(ref _MF_LCTYPE_1 _MF_LCDATA, int entry, int valueLength)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // Entries are 77336 bytes apart from base aju, so entry 2 starts at aju + 154672.
            int recordOffset = _MF_LCDATA.aju + entry * 77336;
            // The name text at +8589 and the detail text at +9694 carry their lengths as 4-byte
            // binary values at +8669 and +9822.
            int nameLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.ajt, recordOffset + 8669, 4);
            int detailLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.ajt, recordOffset + 9822, 4);
            int pointer = 0;
            int length = 63488 - pointer;
            if (nameLength < length)
            {
                length = nameLength;
            }
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LCDATA.ajt, recordOffset + 8589, length);
            pointer = length + pointer;
            if (63488 > pointer)
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LITBLOCK, 13, 1);
                pointer = 1 + pointer;
                // The value length comes from the caller (35 for edited decimal, 9 for the integer
                // form) and is not clipped to the buffer.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_ADDR, 63786, valueLength);
                pointer = valueLength + pointer;
                if (63488 > pointer)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LITBLOCK, 13, 1);
                    pointer = 1 + pointer;
                    length = 63488 - pointer;
                    if (detailLength < length)
                    {
                        length = detailLength;
                    }
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LCDATA.ajt, recordOffset + 9694, length);
                    pointer = length + pointer;
                    if (63488 > pointer)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LITBLOCK, 13, 1);
                        pointer = 1 + pointer;
                        // The status text at 127712 ends with the 3-byte terminator written by
                        // _MF_PERFORM_1270235_2, so this search yields its length; for example,
                        // name 10, value 9, detail 5 and status 12 bytes fill buffer positions 0
                        // to 38.
                        int statusLength = LengthBeforeLiteral(_MF_ADDR, 127712, 63488);
                        length = 63488 - pointer;
                        if (statusLength < length)
                        {
                            length = statusLength;
                        }
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_ADDR, 127712, length);
                        pointer = length + pointer;
                    }
                }
            }
        }
        
        [SpecialName()]
        private void _MF_PERFORM_1270235_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 0, ((byte)(32)), 63488);
            // The one-digit field at +8572 is the same byte ajm and ajn test, so a '2' entry gives
            // aiz 2 and uses the second name slot.
            this.aiz = ((byte)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_LCDATA.ajt, _MF_LCDATA.aju + 8572 + VerifySubscript(this.aje - 1, 1024) * 77336, 1)));
            this._MF_PERFORM_1270235_3(ref _MF_LCDATA);
            // For type '2' the status is name, joiner, kind, terminator; the kind index is the
            // digit at +8571 and must be 1 to 6.
            if (this.ajm(_MF_LCDATA.ajt, _MF_LCDATA.aju, this.aje - 1))
            {
                int nameOffset = 63496 + VerifySubscript(this.aiz - 1, 7) * 20;
                int kindOffset = 63640 + VerifySubscript((int)QuabeVex.COBOL.Program.Display.Load32bitU(_MF_LCDATA.ajt, _MF_LCDATA.aju + 8571 + VerifySubscript(this.aje - 1, 1024) * 77336, 1) - 1, 6) * 20;
                int pointer = 0;
                int length = LengthBeforeSpace(_MF_ADDR, nameOffset, 20);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, 127712 + pointer, _MF_ADDR, nameOffset, length);
                pointer = length + pointer;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, 127712 + pointer, _MF_LITBLOCK, 0, 3);
                pointer = 3 + pointer;
                length = LengthBeforeSpace(_MF_ADDR, kindOffset, 20);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, 127712 + pointer, _MF_ADDR, kindOffset, length);
                pointer = length + pointer;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, 127712 + pointer, _MF_LITBLOCK, 3, 3);
            }
            else
            {
                int nameOffset = 63496 + VerifySubscript(this.aiz - 1, 7) * 20;
                int pointer = 0;
                int length = LengthBeforeSpace(_MF_ADDR, nameOffset, 20);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, 127712 + pointer, _MF_ADDR, nameOffset, length);
                pointer = length + pointer;
                // Other types get just the name followed by the terminator.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, 127712 + pointer, _MF_LITBLOCK, 3, 3);
            }
            // Entries of type '3' produce no line; the status text is built but not used.
            if (this.ajn(_MF_LCDATA.ajt, _MF_LCDATA.aju, this.aje - 1))
            {
            }
            else
            {
                // A 'y' at byte 3162 of the table area, a single flag rather than a per-entry one,
                // selects the edited decimal form over the plain integer.
                if (this.ajl(_MF_LCDATA.ajt, _MF_LCDATA.aju))
                {
                    int entry = VerifySubscript(this.aje - 1, 1024);
                    // The stored value at +85198 of the entry is edited into 35 bytes at 63786
                    // using the picture data held at literal offsets 6 and 10.
                    QuabeVex.COBOL.Program.BigDecimal.StoreEdited(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_LCDATA.ajt, _MF_LCDATA.aju + 85198 + entry * 77336)), _MF_ADDR, 63786, 35, _MF_LITBLOCK, 6, 4, _MF_LITBLOCK, 10, 34, -4);
                    this.StringTimingLine(ref _MF_LCDATA, entry, 35);
                }
                else
                {
                    int entry = VerifySubscript(this.aje - 1, 1024);
                    // The modulo keeps the low nine digits so the result fits the 9-byte field; an
                    // integer of 12345678901 is stored as 345678901.
                    QuabeVex.COBOL.Program.Display.Store32bitU(QuabeVex.COBOL.Program.BigDecimal.ConvertToInt(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_LCDATA.ajt, _MF_LCDATA.aju + 85198 + entry * 77336), 0, 9) % 1000000000, _MF_ADDR, 63786, 9);
                    this.StringTimingLine(ref _MF_LCDATA, entry, 9);
                }
                this._MF_PERFORM_1270235_0(ref _MF_LCDATA);
            }
        }
        
        [SpecialName()]
        private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            int pointer = 0;
            int length = LengthBeforeLiteral(_MF_LCDATA.ajp, _MF_LCDATA.ajq + 80, 80);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LCDATA.ajp, _MF_LCDATA.ajq + 80, length);
            pointer = length + pointer;
            if (63488 > pointer)
            {
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LITBLOCK, 13, 1);
                pointer = 1 + pointer;
                length = LengthBeforeLiteral(_MF_LCDATA.ajp, _MF_LCDATA.ajq + 1840, 80);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LCDATA.ajp, _MF_LCDATA.ajq + 1840, length);
                pointer = length + pointer;
                if (63488 > pointer)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LITBLOCK, 13, 1);
                    pointer = 1 + pointer;
                    length = LengthBeforeLiteral(_MF_LCDATA.ajp, _MF_LCDATA.ajq + 160, 80);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LCDATA.ajp, _MF_LCDATA.ajq + 160, length);
                    pointer = length + pointer;
                    if (63488 > pointer)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LITBLOCK, 13, 1);
                        pointer = 1 + pointer;
                        length = LengthBeforeLiteral(_MF_LCDATA.ajp, _MF_LCDATA.ajq + 1680, 80);
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, pointer, _MF_LCDATA.ajp, _MF_LCDATA.ajq + 1680, length);
                        pointer = length + pointer;
                    }
                }
            }
            this._MF_PERFORM_1270235_0(ref _MF_LCDATA);
        }
        
        [SpecialName()]
        private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.CompX.Store32bitU(1u, _MF_ADDR, 191534, 2);
            this.ajg(243, ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 0, ((byte)(32)), 63488);
        }
        
        [SpecialName()]
        private bool aji()
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            return ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 127280, _MF_LITBLOCK, 101, 2)) == 0);
        }
        
        [SpecialName()]
        private bool ajj(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_TEMP = _MF_ADDR[_MF_ADDO + 1543] == 121;
            if (!_MF_TEMP)
            {
                _MF_TEMP = _MF_ADDR[_MF_ADDO + 1543] == 89;
            }
            return _MF_TEMP;
        }
        
        [SpecialName()]
        private bool ajk(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_TEMP = _MF_ADDR[_MF_ADDO + 1547] == 121;
            if (!_MF_TEMP)
            {
                _MF_TEMP = _MF_ADDR[_MF_ADDO + 1547] == 89;
            }
            return _MF_TEMP;
        }
        
        [SpecialName()]
        private bool ajl(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3162] == 121;
        }
        
        [SpecialName()]
        private bool ajm(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[_MF_ADDO + 8572 + VerifySubscript(_MF_SUB_1, 1024) * 77336] == 50;
        }
        
        [SpecialName()]
        private bool ajn(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[_MF_ADDO + 8572 + VerifySubscript(_MF_SUB_1, 1024) * 77336] == 51;
        }
        
        [SpecialName()]
        private bool ajo(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[_MF_ADDO + 8576 + VerifySubscript(_MF_SUB_1, 1024) * 77336] == 121;
        }
        
        [SpecialName()]
        private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            byte[] _MF_ADDR_1;
            if (this._MF_FIRST_TIME_1 == 0)
            {
                this._MF_FIRST_TIME_1 = 1;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 0, ((byte)(32)), 191688);
                // Loads the 216-byte EXTFH block from literals; the two pointer stores that follow
                // land inside it, giving EXTFH the addresses of offset 191200 and of the line
                // buffer.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ADDR, 191472, _MF_ADDR_1 = _MF_LITBLOCK, 103, 216);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_ADDR, 191200, 0, this), _MF_ADDR, 191640);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_ADDR, 0, 0, this), _MF_ADDR, 191632);
                // Fills seven 20-byte name slots at 63496 and six kind slots at 63640 from literal
                // text of 5 to 12 bytes.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 319, _MF_ADDR, 63496, 7, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 326, _MF_ADDR, 63496 + 20, 9, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 335, _MF_ADDR, 63496 + 40, 7, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 342, _MF_ADDR, 63496 + 60, 7, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 349, _MF_ADDR, 63496 + 80, 7, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 356, _MF_ADDR, 63496 + 100, 7, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 363, _MF_ADDR, 63496 + 120, 8, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 371, _MF_ADDR, 63640, 7, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 378, _MF_ADDR, 63640 + 20, 6, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 384, _MF_ADDR, 63640 + 40, 6, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 390, _MF_ADDR, 63640 + 60, 12, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 402, _MF_ADDR, 63640 + 80, 5, 20);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR_1, 407, _MF_ADDR, 63640 + 100, 12, 20);
                this.aiz = 0;
                this.aja = 0;
                this.ajb = 0;
                this.ajc = 0;
                this.ajd = 0;
                this.aje = 0;
                this.ajf = 0;
            }
            // Rebound on every call, outside the first-time guard, so the local-data struct always
            // refers to the current MFU-NLS area.
            QuabeVex.COBOL.Program.Reference _MF_ADDO = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-NLS", 6400, this);
            _MF_LCDATA.ajp = _MF_ADDO.Bytes;
            _MF_LCDATA.ajq = _MF_ADDO.Index;
        }
        
        /// <summary>
        /// Acts only after initialisation; when byte 191479 of the EXTFH block is below 128 it
        /// sends code 250/128 through a GARDELIO instance cached in _MF_CIPTR_5, then clears the
        /// first-time flag.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (this._MF_FIRST_TIME_1 != 0)
            {
                if (128 > this._MF_WSBLOCK[191479])
                {
                    QuabeVex.COBOL.Program.IObjectControl _MF_CONSTPTR_2 = _MF_CIPTR_5==null?QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this):_MF_CIPTR_5;
                    _MF_CIPTR_5 = _MF_CONSTPTR_2;
                    QuabeVex.COBOL.FileHandler.GARDELIO _MF_CONSTAREA_2 = (QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CONSTPTR_2;
                    this._MF_WSBLOCK[191540] = ((byte)(250));
                    this._MF_WSBLOCK[191541] = ((byte)(128));
                    _MF_CONSTAREA_2.EXTFH(new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 191540, 2), new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 191472, 216));
                }
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        
        /// <summary>
        /// Allocates the working storage; its contents stay unset until _MF_INITDAT_001361DB first
        /// runs.
        /// </summary>
        public quadaro_timings()
        {
            {
                this._MF_FIRST_TIME_1 = 0;
                this._MF_WSBLOCK = new byte[191688];
            }
        }
    }
}
