// This is generated code.
#pragma warning disable 1591
namespace COB {
	using System;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Info;
    [Charset("ASCII")]
    [Callable()]
    [Settings(0,  19620,  0)]
    public class LILFUDGE: IObjectControl {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        /// <summary>
        /// Run keeps its working state on the instance. leapYear picks which month table is
        /// searched, and tableIndex is reused for the year lookup, the month lookup and the weekday
        /// result. doy_00001975 holds the day of year and monthStart the matched month-table entry.
        /// </summary>
        private byte leapYear = 0;
        private uint tableIndex = 0;
        private ushort doy_00001975 = 0;
        private ushort monthStart = 0;
        /// <summary>
        /// Reads 4 bytes big-endian as a signed two's-complement int: the first byte is
        /// sign-extended through sbyte and each later byte is shifted in, so 00 00 01 2C gives 300
        /// and FF FF FF FF gives -1.
        /// </summary>
        private static int LoadBinary32(byte[] data,int offset) {
            int value = (sbyte)data[offset];
            for (int i = 1; i < 4; i++) {
                value = (value << 8) + data[offset + i];
            }
            return value;
        }
        /// <summary>
        /// Turns a 1-based table index into a 0-based slot and throws unless the index is within
        /// 1..occurs; for example index 1 gives slot 0, while index 0 (slot -1) or 20 with occurs
        /// 19 throws.
        /// </summary>
        private static int CheckedSlot(uint index,int occurs) {
            int slot = (int)index - 1;
            if (slot >= occurs || slot < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            return slot;
        }
        /// <summary>
        /// Converts the 4-byte binary value in lilian into three display outputs: yyyymmdd laid out
        /// as 4+2+2 bytes, yyyyddd laid out as 4+3 bytes, and a one-byte weekday digit.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public void Run(Reference lilian,Reference yyyymmdd,Reference yyyyddd,Reference dayOfWeek) {
            var _MF_THREAD = default(RunUnitThread);
            try {
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_000000A9();
                byte[] LILIAN;int LILIAN_Offset;
                byte[] YYYYMMDD;int YYYYMMDD_Offset;
                byte[] YYYYDDD;int YYYYDDD_Offset;
                byte[] DOW;int DOW_Offset;
                 {
                    var _MF_TMP_1 = lilian;
                    LILIAN = _MF_TMP_1.Bytes;
                    LILIAN_Offset = _MF_TMP_1.Index;
                }
                 {
                    var _MF_TMP_2 = yyyymmdd;
                    YYYYMMDD = _MF_TMP_2.Bytes;
                    YYYYMMDD_Offset = _MF_TMP_2.Index;
                }
                 {
                    var _MF_TMP_3 = yyyyddd;
                    YYYYDDD = _MF_TMP_3.Bytes;
                    YYYYDDD_Offset = _MF_TMP_3.Index;
                }
                 {
                    var _MF_TMP_4 = dayOfWeek;
                    DOW = _MF_TMP_4.Bytes;
                    DOW_Offset = _MF_TMP_4.Index;
                }
                var WS = _MF_WSBLOCK;
                // Values outside 1..6653 skip the calculation and fill every output from fixed
                // literal-block bytes; month and day both receive the same two bytes from offset
                // 4.
                if ( LoadBinary32(LILIAN,LILIAN_Offset) < 1 ||  LoadBinary32(LILIAN,LILIAN_Offset) > 6653) {
                    Alphanumeric.CopyBlock(YYYYMMDD,YYYYMMDD_Offset,_MF_LITBLOCK,0,4);
                    Alphanumeric.CopyBlock(YYYYMMDD,YYYYMMDD_Offset + 4,_MF_LITBLOCK,4,2);
                    Alphanumeric.CopyBlock(YYYYMMDD,YYYYMMDD_Offset + 6,_MF_LITBLOCK,4,2);
                    Alphanumeric.CopyBlock(YYYYDDD,YYYYDDD_Offset,_MF_LITBLOCK,0,4);
                    Alphanumeric.CopyBlock(YYYYDDD,YYYYDDD_Offset + 4,_MF_LITBLOCK,6,3);
                    DOW[DOW_Offset] = 240;
                } else
 {
                    // Values from 1 to 78 bypass the year table: the year comes from literal
                    // offset 9, the day of year is value + 287 (10 gives 297), and leapYear is
                    // forced to 0 so the WS 176 month table is used.
                    if ( LoadBinary32(LILIAN,LILIAN_Offset) < 79) {
                        Alphanumeric.CopyBlock(YYYYMMDD,YYYYMMDD_Offset,_MF_LITBLOCK,9,4);
                        Display.Store32bitUE(LoadBinary32(LILIAN,LILIAN_Offset) + 287,YYYYDDD,YYYYDDD_Offset + 4,3);
                        this.leapYear = Convert.ToByte("0");
                    } else
 {
                        // The year table is 19 entries of 9 bytes at WS 0: a 4-digit start at +0,
                        // 4 bytes at +4 copied into the year, and a 1-digit leap flag at +8. The
                        // loop stops at the first start above the value, and the decrement backs
                        // up to the last start not above it.
                        this.tableIndex = 1;
                        for (; LoadBinary32(LILIAN,LILIAN_Offset) >=  Display.Load32bitU(WS,0 + CheckedSlot(tableIndex,19) * 9,4) ; tableIndex += 1) {
                        }
                         this.tableIndex -= 1;
                        Alphanumeric.CopyBlock(YYYYMMDD,YYYYMMDD_Offset,WS,  4 + CheckedSlot(tableIndex,19) * 9,4);
                        // Day of year is value + 1 - start of the matched entry; for example 100
                        // against a start of 90 gives 11.
                        Display.Store32bitUE( LoadBinary32(LILIAN,LILIAN_Offset) + 1 -  Display.Load32bitU(WS,0 + CheckedSlot(tableIndex,19) * 9,4),YYYYDDD,YYYYDDD_Offset + 4,3);
                        this.leapYear = (byte) Display.Load32bitU(WS,8 + CheckedSlot(tableIndex,19) * 9,1);
                    }
                     // Read back from the yyyyddd output, so both branches feed the month search
                     // the same way.
                     this.doy_00001975 = (ushort) Display.Load32bitU(YYYYDDD,YYYYDDD_Offset + 4,3);
                    // Each month table has 13 three-digit entries, at WS 216 when leapYear is 1
                    // and at WS 176 otherwise. The search keeps the last entry not above the day
                    // of year; a day below the first entry leaves index 0, which CheckedSlot
                    // rejects.
                    if (1 ==  leapYear) {
                        {
                            this.tableIndex = 1;
                            for (; doy_00001975 >=  Display.Load32bitU(WS,216 + CheckedSlot(tableIndex,13) * 3,3) ; tableIndex += 1) {
                            }
                            this.tableIndex -= 1;
                        }
                        {
                            var _MF_TMP_7 = (ushort) Display.Load32bitU(WS,216 + CheckedSlot(tableIndex,13) * 3,3);
                            this.monthStart = _MF_TMP_7;
                        }
                    } else
 {
                        this.tableIndex = 1;
                        for (; doy_00001975 >=  Display.Load32bitU(WS,176 + CheckedSlot(tableIndex,13) * 3,3) ; tableIndex += 1) {
                        }
                         this.tableIndex -= 1;
                        {
                            var _MF_TMP_8 = (ushort) Display.Load32bitU(WS,176 + CheckedSlot(tableIndex,13) * 3,3);
                            this.monthStart = _MF_TMP_8;
                        }
                    }
                     // The matched entry's 1-based position becomes the two-digit month.
                     Display.Store32bitUUE((uint)(tableIndex % 100),YYYYMMDD,YYYYMMDD_Offset + 4,2);
                    // Day of month is day of year + 1 - monthStart. For example, day 25 with entry
                    // 3 holding 20 gives month 03 and day 06; only two digits are stored, through
                    // % 100.
                    this.doy_00001975 = (ushort)((doy_00001975 + 1) % 10000);
                    this.doy_00001975 = (ushort)(((doy_00001975 - monthStart)>=0?(doy_00001975 - monthStart):-(doy_00001975 - monthStart)) % 10000);
                    Display.Store32bitUUE((uint)(doy_00001975 % 100),YYYYMMDD,YYYYMMDD_Offset + 6,2);
                    // Copies the year part of yyyymmdd into yyyyddd, so both outputs carry the
                    // same year in either branch.
                    Alphanumeric.CopyBlock(YYYYDDD,YYYYDDD_Offset,YYYYMMDD,YYYYMMDD_Offset,4);
                    {
                        // Weekday is ((value + 3) mod 7) + 1, which is 1..7 for these positive
                        // values; for example 100 gives 103 mod 7 = 5, stored as 6.
                        this.tableIndex = (uint)(LoadBinary32(LILIAN,LILIAN_Offset) + 3);
                        this.tableIndex %= 7;
                    }
                    Display.Store32bitUUE(tableIndex + 1,DOW,DOW_Offset,1);
                }
            }
            finally {
                // Runs even when CheckedSlot throws, so the exit is always paired with
                // ProgramEnter.
                Control.ProgramExit(_MF_THREAD);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK = new byte[256];
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
            get {
                return _MF_control;
            }
            set {
                _MF_control = value;
            }
        }
        /// <summary>
        /// On the first call only, copies the 171-byte year table and the two 39-byte month tables
        /// from the literal block into working storage; _MF_CANCEL clears the flag so they are
        /// copied again on the next call.
        /// </summary>
        private void _MF_INITDAT_000000A9() {
            var WS = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.CopyBlock(WS,0,_MF_LITBLOCK,13,171);
                Alphanumeric.CopyBlock(WS,176,_MF_LITBLOCK,184,39);
                Alphanumeric.CopyBlock(WS,216,_MF_LITBLOCK,223,39);
                this.leapYear = Convert.ToByte("0");
                this.tableIndex = Convert.ToUInt32("0");
                this.doy_00001975 = Convert.ToUInt16("0");
                this.monthStart = Convert.ToUInt16("0");
            }
        }
        public void _MF_CANCEL() {
            if (this._MF_FIRST_TIME_1 != 0) {
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        public LILFUDGE() {
            this._MF_FIRST_TIME_1 = 0;
        }
    }
}; // END OF NAMESPACE COB
#pragma warning restore 1591
