// ************************************************************************
// 
//  Description
// 
//  File handler for Btrieve files
// 
// ************************************************************************

using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    [Callable()]
    [Settings(0x4003, 0x1804, 0)]
    [Charset("ASCII")]
    public partial class BtrieveFileHandler : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Instance scalars, zero at construction and kept between calls on the same object, unlike
        /// the per-call _MF_LCTYPE_1 record that each entry point builds anew.
        /// </summary>
        private short shortItem1 = ((short)(0));
        private short shortItem2 = ((short)(0));
        private short shortItem3 = ((short)(0));
        private short shortItem4 = ((short)(0));
        private short shortItem5 = ((short)(0));
        private short shortItem6 = ((short)(0));
        private short shortItem7 = ((short)(0));
        private short shortItem8 = ((short)(0));
        private short shortItem9 = ((short)(0));
        private short shortItem10 = ((short)(0));
        private short shortItem11 = ((short)(0));
        private short shortItem12 = ((short)(0));
        private short shortItem13 = ((short)(0));
        private short shortItem14 = ((short)(0));
        private short shortItem15 = ((short)(0));
        private short shortItem16 = ((short)(0));
        private short shortItem17 = ((short)(0));
        private short shortItem18 = ((short)(0));
        private short shortItem19 = ((short)(0));
        private short shortItem20 = ((short)(0));
        private short shortItem21 = ((short)(0));
        private short shortItem22 = ((short)(0));
        private short shortItem23 = ((short)(0));
        private short shortItem24 = ((short)(0));
        private short shortItem25 = ((short)(0));
        private short shortItem26 = ((short)(0));
        private short shortItem27 = ((short)(0));
        private short shortItem28 = ((short)(0));
        private short shortItem29 = ((short)(0));
        private byte byteItem1 = ((byte)(0));
        private short shortItem30 = ((short)(0));
        private byte byteItem2 = ((byte)(0));
        private ushort ushortItem1 = ((ushort)(0));
        private ushort ushortItem2 = ((ushort)(0));
        private byte byteItem3 = ((byte)(0));
        private ushort ushortItem3 = ((ushort)(0));
        private ushort ushortItem4 = ((ushort)(0));
        private short shortItem31 = ((short)(0));
        private short shortItem32 = ((short)(0));
        private short shortItem33 = ((short)(0));
        private short shortItem34 = ((short)(0));
        private byte byteItem4 = ((byte)(0));
        private byte byteItem5 = ((byte)(0));
        /// <summary>
        /// Filled by _MF_PERFORM_1386_84 as byte 7161 plus one; it is a ushort, so the largest byte
        /// value 255 becomes 256 without wrapping.
        /// </summary>
        private ushort tableIndex = ((ushort)(0));
        /// <summary>
        /// Code looked up by _MF_PERFORM_1386_84 and read again by _MF_PERFORM_1386_85, which
        /// therefore gives a meaningful answer only after _84 has run on the same instance.
        /// </summary>
        private byte tableCode = ((byte)(0));
        private byte byteItem6 = ((byte)(0));
        private ushort ushortItem5 = ((ushort)(0));
        private ushort ushortItem6 = ((ushort)(0));
        private byte byteItem7 = ((byte)(0));
        private byte byteItem8 = ((byte)(0));
        private uint uintItem1 = ((uint)(0));
        private uint uintItem2 = ((uint)(0));
        private byte byteItem9 = ((byte)(0));
        private short shortItem35 = ((short)(0));
        private short shortItem36 = ((short)(0));
        private ushort ushortItem7 = ((ushort)(0));
        private byte byteItem10 = ((byte)(0));
        private byte byteItem11 = ((byte)(0));
        private uint uintItem3 = ((uint)(0));
        private short shortItem37 = ((short)(0));
        /// <summary>
        /// Status of the last byte-stream call in _MF_PERFORM_1386_4. The bit-test paragraphs
        /// overwrite it with 0, so a nonzero value from a failed open does not survive once one of
        /// them runs.
        /// </summary>
        internal int FileStatus = ((int)(0));
        /// <summary>
        /// Backing field of _MF_CONTROL, hidden from the debugger's variable views like the other
        /// plumbing fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        /// <summary>
        /// Plain read/write access to the control object, with no checks, so null is stored as
        /// given.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get        {
                return _MF_control;
            }

            set        {
                _MF_control = value;
            }
        }

        /// <summary>
        /// Entry point taking two caller buffers. Each Reference is split into its byte array and
        /// start offset so later code can index the caller's data, the fourteen other linkage slots
        /// are set to null, and paragraph _MF_PERFORM_1386_101 runs. Its bool result is ignored,
        /// and the value left in _MF_RETTEMP is returned.
        /// </summary>
        [Callable()]
        public int InvokeBtrieve(Reference PAR1, Reference PAR2)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RTDATA;
            // ProgramEnter comes before any paragraph, and its RunUnitThread goes to ProgramExit
            // in the finally block, so the exit runs even when a paragraph throws.
            _MF_RTDATA = QuabeVex.COBOL.Program.Control.ProgramEnter(this);

            try
            {
                // The record is created fresh on every call, so no linkage binding from a previous
                // call survives into this one.
                _MF_INITDAT_0000056A(ref _MF_LCDATA);
                Reference _MF_WSTEMP1;
                _MF_WSTEMP1 = PAR2;
                _MF_LCDATA._MF_LINK_PAR2 = _MF_WSTEMP1.Bytes;
                _MF_LCDATA._MF_LNKO_PAR2 = _MF_WSTEMP1.Index;
                _MF_WSTEMP1 = PAR1;
                _MF_LCDATA._MF_LINK_PAR1 = _MF_WSTEMP1.Bytes;
                _MF_LCDATA._MF_LNKO_PAR1 = _MF_WSTEMP1.Index;
                _MF_LCDATA._MF_LINK_ITEM3 = null;
                _MF_LCDATA._MF_LNKO_ITEM3 = 0;
                _MF_LCDATA._MF_LINK_ITEM4 = null;
                _MF_LCDATA._MF_LNKO_ITEM4 = 0;
                _MF_LCDATA._MF_LINK_ITEM5 = null;
                _MF_LCDATA._MF_LNKO_ITEM5 = 0;
                _MF_LCDATA._MF_LINK_ITEM6 = null;
                _MF_LCDATA._MF_LNKO_ITEM6 = 0;
                _MF_LCDATA._MF_LINK_ITEM7 = null;
                _MF_LCDATA._MF_LNKO_ITEM7 = 0;
                _MF_LCDATA._MF_LINK_ITEM8 = null;
                _MF_LCDATA._MF_LNKO_ITEM8 = 0;
                _MF_LCDATA._MF_LINK_ITEM9 = null;
                _MF_LCDATA._MF_LNKO_ITEM9 = 0;
                _MF_LCDATA._MF_LINK_ITEM10 = null;
                _MF_LCDATA._MF_LNKO_ITEM10 = 0;
                _MF_LCDATA._MF_LINK_ITEM11 = null;
                _MF_LCDATA._MF_LNKO_ITEM11 = 0;
                _MF_LCDATA._MF_LINK_ITEM12 = null;
                _MF_LCDATA._MF_LNKO_ITEM12 = 0;
                _MF_LCDATA._MF_LINK_ITEM13 = null;
                _MF_LCDATA._MF_LNKO_ITEM13 = 0;
                _MF_LCDATA._MF_LINK_ITEM14 = null;
                _MF_LCDATA._MF_LNKO_ITEM14 = 0;
                _MF_LCDATA._MF_LINK_ITEM15 = null;
                _MF_LCDATA._MF_LNKO_ITEM15 = 0;
                _MF_LCDATA._MF_LINK_ITEM16 = null;
                _MF_LCDATA._MF_LNKO_ITEM16 = 0;
                if (this._MF_PERFORM_1386_101(ref _MF_LCDATA))
                {
                    ;
                }

            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RTDATA);
            }

            // Read after ProgramExit. If a paragraph throws, the exception leaves before this line
            // and nothing is returned.
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Entry point with no parameters. Every linkage slot, PAR1 and PAR2 included, is null, so
        /// paragraph _MF_PERFORM_1386_100 has no caller buffer to address; the method returns
        /// whatever that paragraph leaves in _MF_RETTEMP.
        /// </summary>
        [Callable()]
        public int BTRV_CLOSE()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RTDATA;
            _MF_RTDATA = QuabeVex.COBOL.Program.Control.ProgramEnter(this);

            try
            {
                _MF_INITDAT_0000056A(ref _MF_LCDATA);
                _MF_LCDATA._MF_LINK_PAR2 = null;
                _MF_LCDATA._MF_LNKO_PAR2 = 0;
                _MF_LCDATA._MF_LINK_PAR1 = null;
                _MF_LCDATA._MF_LNKO_PAR1 = 0;
                _MF_LCDATA._MF_LINK_ITEM3 = null;
                _MF_LCDATA._MF_LNKO_ITEM3 = 0;
                _MF_LCDATA._MF_LINK_ITEM4 = null;
                _MF_LCDATA._MF_LNKO_ITEM4 = 0;
                _MF_LCDATA._MF_LINK_ITEM5 = null;
                _MF_LCDATA._MF_LNKO_ITEM5 = 0;
                _MF_LCDATA._MF_LINK_ITEM6 = null;
                _MF_LCDATA._MF_LNKO_ITEM6 = 0;
                _MF_LCDATA._MF_LINK_ITEM7 = null;
                _MF_LCDATA._MF_LNKO_ITEM7 = 0;
                _MF_LCDATA._MF_LINK_ITEM8 = null;
                _MF_LCDATA._MF_LNKO_ITEM8 = 0;
                _MF_LCDATA._MF_LINK_ITEM9 = null;
                _MF_LCDATA._MF_LNKO_ITEM9 = 0;
                _MF_LCDATA._MF_LINK_ITEM10 = null;
                _MF_LCDATA._MF_LNKO_ITEM10 = 0;
                _MF_LCDATA._MF_LINK_ITEM11 = null;
                _MF_LCDATA._MF_LNKO_ITEM11 = 0;
                _MF_LCDATA._MF_LINK_ITEM12 = null;
                _MF_LCDATA._MF_LNKO_ITEM12 = 0;
                _MF_LCDATA._MF_LINK_ITEM13 = null;
                _MF_LCDATA._MF_LNKO_ITEM13 = 0;
                _MF_LCDATA._MF_LINK_ITEM14 = null;
                _MF_LCDATA._MF_LNKO_ITEM14 = 0;
                _MF_LCDATA._MF_LINK_ITEM15 = null;
                _MF_LCDATA._MF_LNKO_ITEM15 = 0;
                _MF_LCDATA._MF_LINK_ITEM16 = null;
                _MF_LCDATA._MF_LNKO_ITEM16 = 0;
                _MF_PERFORM_1386_100(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RTDATA);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Returns the 16-bit value at working-storage bytes 3056–3057 through _MF_PERFORM_1386_99.
        /// Because _MF_WSBLOCK lives as long as the object, the result is whatever earlier calls on
        /// the same instance left there, or 0 on a new instance.
        /// </summary>
        [Callable()]
        public int x2b_status()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RTDATA;
            _MF_RTDATA = QuabeVex.COBOL.Program.Control.ProgramEnter(this);

            try
            {
                _MF_INITDAT_0000056A(ref _MF_LCDATA);
                _MF_LCDATA._MF_LINK_PAR2 = null;
                _MF_LCDATA._MF_LNKO_PAR2 = 0;
                _MF_LCDATA._MF_LINK_PAR1 = null;
                _MF_LCDATA._MF_LNKO_PAR1 = 0;
                _MF_LCDATA._MF_LINK_ITEM3 = null;
                _MF_LCDATA._MF_LNKO_ITEM3 = 0;
                _MF_LCDATA._MF_LINK_ITEM4 = null;
                _MF_LCDATA._MF_LNKO_ITEM4 = 0;
                _MF_LCDATA._MF_LINK_ITEM5 = null;
                _MF_LCDATA._MF_LNKO_ITEM5 = 0;
                _MF_LCDATA._MF_LINK_ITEM6 = null;
                _MF_LCDATA._MF_LNKO_ITEM6 = 0;
                _MF_LCDATA._MF_LINK_ITEM7 = null;
                _MF_LCDATA._MF_LNKO_ITEM7 = 0;
                _MF_LCDATA._MF_LINK_ITEM8 = null;
                _MF_LCDATA._MF_LNKO_ITEM8 = 0;
                _MF_LCDATA._MF_LINK_ITEM9 = null;
                _MF_LCDATA._MF_LNKO_ITEM9 = 0;
                _MF_LCDATA._MF_LINK_ITEM10 = null;
                _MF_LCDATA._MF_LNKO_ITEM10 = 0;
                _MF_LCDATA._MF_LINK_ITEM11 = null;
                _MF_LCDATA._MF_LNKO_ITEM11 = 0;
                _MF_LCDATA._MF_LINK_ITEM12 = null;
                _MF_LCDATA._MF_LNKO_ITEM12 = 0;
                _MF_LCDATA._MF_LINK_ITEM13 = null;
                _MF_LCDATA._MF_LNKO_ITEM13 = 0;
                _MF_LCDATA._MF_LINK_ITEM14 = null;
                _MF_LCDATA._MF_LNKO_ITEM14 = 0;
                _MF_LCDATA._MF_LINK_ITEM15 = null;
                _MF_LCDATA._MF_LNKO_ITEM15 = 0;
                _MF_LCDATA._MF_LINK_ITEM16 = null;
                _MF_LCDATA._MF_LNKO_ITEM16 = 0;
                _MF_PERFORM_1386_99(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RTDATA);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Reads bytes 3056 and 3057 as an unsigned big-endian number, range 0–65535, into
        /// _MF_RETTEMP. For example, 0x01 and 0x2C give 256 + 44 = 300. It returns true in every
        /// case.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_99(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA._MF_RETTEMP = (((_MF_WSBLOCK[3056]) << 8) + (_MF_WSBLOCK[3057]));
            return true;
        }

        /// <summary>
        /// Tests the top bit (128) of flag byte 5980 and records 1 or 0 in byte 558. For example,
        /// 5980 = 0xC1 gives 0xC1 &amp; 0x80 = 0x80, so 558 becomes 1; 5980 = 0x41 gives 0 and 558
        /// becomes 0. FileStatus is cleared on the way.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The mask is loaded into scratch byte 3135 first and then ANDed with the flag byte,
            // so 3135 ends up holding only the tested bit; the same pattern is used by the
            // paragraphs below.
            _MF_WSBLOCK[3135] = (byte)(128);
            _MF_WSBLOCK[3135] = (byte)(_MF_WSBLOCK[3135] & _MF_WSBLOCK[5980]);
            FileStatus = 0;
            if (_MF_WSBLOCK[3135] == (byte)(128))
            {
                // Byte 558 decides, in _MF_PERFORM_1386_84 and _85, whether byte 3122 is filled
                // from the literal block or only byte 3123 is set.
                _MF_WSBLOCK[558] = (byte)(1);
            }
            else
            {
                _MF_WSBLOCK[558] = (byte)(0);
            }

        }

        /// <summary>
        /// Sets byte 3094 from flag byte 5981 according to mode byte 584. For 0, it is 1 when bit
        /// 128 is set. For 2 or 3, the test is inverted, so it is 1 when bit 32 is clear. For any
        /// other mode, 3094 keeps its previous value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_72(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[584] == (byte)(0))
            {
                _MF_WSBLOCK[3135] = (byte)(128);
                _MF_WSBLOCK[3135] = (byte)(_MF_WSBLOCK[3135] & _MF_WSBLOCK[5981]);
                FileStatus = 0;
                if (_MF_WSBLOCK[3135] == (byte)(128))
                {
                    _MF_WSBLOCK[3094] = (byte)(1);
                }
                else
                {
                    _MF_WSBLOCK[3094] = (byte)(0);
                }

            }

            // 584 cannot be 0 and also 2 or 3, so at most one of the two blocks runs, even though
            // they are separate ifs.
            if (_MF_WSBLOCK[584] == (byte)(2) || _MF_WSBLOCK[584] == (byte)(3))
            {
                _MF_WSBLOCK[3135] = (byte)(32);
                _MF_WSBLOCK[3135] = (byte)(_MF_WSBLOCK[3135] & _MF_WSBLOCK[5981]);
                FileStatus = 0;
                if (_MF_WSBLOCK[3135] == (byte)(32))
                {
                    _MF_WSBLOCK[3094] = (byte)(0);
                }
                else
                {
                    _MF_WSBLOCK[3094] = (byte)(1);
                }

            }

        }

        /// <summary>
        /// Sets byte 3095 to 1 and then tries _MF_PERFORM_1386_69. Only if that returns false does
        /// it set bytes 569 = 1, 552 = 0 and 553 = 1 and run _MF_PERFORM_1386_35. It returns false
        /// only when both steps fail.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_56(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3095] = (byte)(1);
            if (!this._MF_PERFORM_1386_69(ref _MF_LCDATA))
            {
                _MF_WSBLOCK[569] = (byte)(1);
                _MF_WSBLOCK[552] = (byte)(0);
                _MF_WSBLOCK[553] = (byte)(1);
                if (!this._MF_PERFORM_1386_35(ref _MF_LCDATA))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// When bit 1 of flag byte 5986 is clear, it returns false, touching only scratch byte 3137
        /// and FileStatus. When the bit is set, it stores 16 in byte 3121, runs _MF_PERFORM_1386_1
        /// and returns true whatever that call returns.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_31(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3137] = (byte)(1);
            _MF_WSBLOCK[3137] = (byte)(_MF_WSBLOCK[3137] & _MF_WSBLOCK[5986]);
            FileStatus = 0;
            if (_MF_WSBLOCK[3137] == (byte)(1))
            {
                _MF_WSBLOCK[3121] = (byte)(16);
                if (!this._MF_PERFORM_1386_1(ref _MF_LCDATA))
                {
                    ;
                }

            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Byte 3102 becomes 1 when bit 8 of flag byte 5988 is set. It is also forced to 1 when
        /// byte 556 is 1, byte 559 is 0 and mode byte 584 is 0 or 2. For example, 5988 = 0, 556 =
        /// 1, 559 = 0 and 584 = 2 still give 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_82(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Cleared first so the result never carries a value over from an earlier call.
            _MF_WSBLOCK[3102] = (byte)(0);
            _MF_WSBLOCK[3135] = (byte)(8);
            _MF_WSBLOCK[3135] = (byte)(_MF_WSBLOCK[3135] & _MF_WSBLOCK[5988]);
            FileStatus = 0;
            if (_MF_WSBLOCK[3135] == (byte)(8))
            {
                _MF_WSBLOCK[3102] = (byte)(1);
            }

            if (_MF_WSBLOCK[556] == (byte)(1) && _MF_WSBLOCK[559] == (byte)(0))
            {
                if (_MF_WSBLOCK[584] == (byte)(0) || _MF_WSBLOCK[584] == (byte)(2))
                {
                    _MF_WSBLOCK[3102] = (byte)(1);
                }

            }

        }

        /// <summary>
        /// Byte 3111 becomes 1 exactly when bit 1 of flag byte 5985 is set, and 0 otherwise. It is
        /// reset before the test so no earlier value leaks through.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_81(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3111] = (byte)(0);
            _MF_WSBLOCK[3137] = (byte)(1);
            _MF_WSBLOCK[3137] = (byte)(_MF_WSBLOCK[3137] & _MF_WSBLOCK[5985]);
            FileStatus = 0;
            if (_MF_WSBLOCK[3137] == (byte)(1))
            {
                _MF_WSBLOCK[3111] = (byte)(1);
            }

        }

        /// <summary>
        /// Byte 3099 becomes 1 when bit 32 of flag byte 5985 is set or byte 562 is 0. For example,
        /// 5985 = 0x00 with 562 = 0 still yields 1; otherwise it stays at the 0 written first. This
        /// is the same flag byte _MF_PERFORM_1386_81 tests, but a different bit.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_42(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3099] = (byte)(0);
            _MF_WSBLOCK[3135] = (byte)(32);
            _MF_WSBLOCK[3135] = (byte)(_MF_WSBLOCK[3135] & _MF_WSBLOCK[5985]);
            FileStatus = 0;
            if (_MF_WSBLOCK[3135] == (byte)(32) || _MF_WSBLOCK[562] == (byte)(0))
            {
                _MF_WSBLOCK[3099] = (byte)(1);
            }

        }

        /// <summary>
        /// Acts only when byte 554 is 0 and byte 3104 is 1. It then returns true if
        /// _MF_PERFORM_1386_34 does, or sets byte 3109 to 1 and returns false if not. In every
        /// other case it returns false and changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[554] == (byte)(0) && _MF_WSBLOCK[3104] == (byte)(1))
            {
                if (this._MF_PERFORM_1386_34(ref _MF_LCDATA))
                {
                    return true;
                }

                _MF_WSBLOCK[3109] = (byte)(1);
            }

            return false;
        }

        /// <summary>
        /// Opens a byte-stream file using the 65-byte area at offset 3275 as the first argument and
        /// the 4-byte area at 3016 as the last. If the open returns 14605, it makes one create call
        /// with the same arguments.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Bytes 3124–3126 are passed as ref array elements, so the call reads and may update
            // those working-storage bytes directly.
            FileStatus = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_OPEN_FILE((new Reference(_MF_WSBLOCK,3275, 65,-1744830464)),ref _MF_WSBLOCK[3124],ref _MF_WSBLOCK[3125],ref _MF_WSBLOCK[3126],new Reference(_MF_WSBLOCK,3016, 4,-1744830464));
            if (14605 == FileStatus)
            {
                FileStatus = QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CREATE_FILE((new Reference(_MF_WSBLOCK,3275, 65,-1744830464)),ref _MF_WSBLOCK[3124],ref _MF_WSBLOCK[3125],ref _MF_WSBLOCK[3126],new Reference(_MF_WSBLOCK,3016, 4,-1744830464));
            }

            // Any nonzero status left after the open, or after the create, sets byte 3116 to 0 and
            // byte 3130 to 1 before running _MF_PERFORM_1386_2. On success, none of these change.
            if (0 != FileStatus)
            {
                _MF_WSBLOCK[3116] = (byte)(0);
                _MF_WSBLOCK[3130] = (byte)(1);
                this._MF_PERFORM_1386_2(ref _MF_LCDATA);
            }

        }

        /// <summary>
        /// Clears byte 3113 before handing over to _MF_PERFORM_1386_32.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_90(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3113] = (byte)(0);
            this._MF_PERFORM_1386_32(ref _MF_LCDATA);
        }

        /// <summary>
        /// Turns the low nibble of byte 3144 into an ASCII hex digit. Multiplying by 16 and
        /// truncating to a byte moves the low nibble up and drops the high one, and _91 then brings
        /// it back down. For example, 0xAB gives 171 × 16 = 2736, which as a byte is 176 (0xB0);
        /// 176 / 16 = 11, and 11 + 55 = 66, 'B'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_92(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3144] = (byte)(((_MF_WSBLOCK[3144]) * 16));
            this._MF_PERFORM_1386_91(ref _MF_LCDATA);
        }

        /// <summary>
        /// Turns the high nibble of byte 3144 into an uppercase ASCII hex digit in place: 0–9 add
        /// 48 to give '0'–'9', and 10–15 add 55 to give 'A'–'F'. For example, 0xAB gives 171 / 16 =
        /// 10, and 10 + 55 = 65, 'A'. The input is overwritten, so converting both nibbles needs
        /// the byte reloaded between the two calls.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_91(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[3144] = (byte)(((_MF_WSBLOCK[3144]) / 16));
            if (_MF_WSBLOCK[3144] > 9)
            {
                _MF_WSBLOCK[3144] = (byte)(_MF_WSBLOCK[3144] + 55);
            }
            else
            {
                _MF_WSBLOCK[3144] = (byte)(_MF_WSBLOCK[3144] + 48);
            }

        }

        /// <summary>
        /// Chooses bytes 3122/3123 when _MF_PERFORM_1386_84 meets table codes 1, 3 or 6. If byte
        /// 557 is 1, codes 1 and 3 take literal 320 with 48, and code 6 takes literal 321 with 51.
        /// Otherwise byte 558 chooses between literal 322 with 55 and 147 alone.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_85(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[557] == (byte)(1))
            {
                if (1 == tableCode || 3 == tableCode)
                {
                    _MF_WSBLOCK[3122] = (byte)(_MF_LITBLOCK[320]);
                    _MF_WSBLOCK[3123] = (byte)(48);
                }
                else
                {
                    _MF_WSBLOCK[3122] = (byte)(_MF_LITBLOCK[321]);
                    _MF_WSBLOCK[3123] = (byte)(51);
                }

            }
            else
            {
                if (_MF_WSBLOCK[558] == (byte)(1))
                {
                    _MF_WSBLOCK[3122] = (byte)(_MF_LITBLOCK[322]);
                    _MF_WSBLOCK[3123] = (byte)(55);
                }
                else
                {
                    // Byte 3122 is not written on this path, so it keeps whatever it held before.
                    _MF_WSBLOCK[3123] = (byte)(147);
                }

            }

        }

        /// <summary>
        /// Looks up a one-byte code for the entry numbered by byte 7161 and turns it into bytes
        /// 3122/3123. The entry read is base + tableIndex − 1, which equals base + byte 7161. If
        /// byte 7160 is 250, the base is 6392; for any other value, it is 6648. For example, 7161 =
        /// 5 with 7160 = 250 reads byte 6397. The two tables lie 256 bytes apart, so every read
        /// falls within 6392–6903.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_84(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            tableIndex = _MF_WSBLOCK[7161];
            tableIndex++;
            if (_MF_WSBLOCK[7160] == (byte)(250))
            {
                tableCode = _MF_WSBLOCK[6392 + ((tableIndex) - 1)];
            }
            else
            {
                tableCode = _MF_WSBLOCK[6648 + ((tableIndex) - 1)];
            }

            // Codes 7, 2, 4 and 9 depend on byte 558, and 4 and 9 give identical results. Code 8
            // does not depend on it. Codes 1, 3 and 6 defer to _MF_PERFORM_1386_85, which reads
            // the tableCode set above. Any other code, 0 included, sets only byte 3123 to 161.
            switch(tableCode)
            {
                case 7:
                {
                    if (_MF_WSBLOCK[558] == (byte)(1))
                    {
                        _MF_WSBLOCK[3122] = (byte)(_MF_LITBLOCK[322]);
                        _MF_WSBLOCK[3123] = (byte)(50);
                    }
                    else
                    {
                        _MF_WSBLOCK[3123] = (byte)(142);
                    }

                    break;
                }

                case 2:
                {
                    if (_MF_WSBLOCK[558] == (byte)(1))
                    {
                        _MF_WSBLOCK[3122] = (byte)(_MF_LITBLOCK[322]);
                        _MF_WSBLOCK[3123] = (byte)(56);
                    }
                    else
                    {
                        _MF_WSBLOCK[3123] = (byte)(148);
                    }

                    break;
                }

                case 4:
                {
                    if (_MF_WSBLOCK[558] == (byte)(1))
                    {
                        _MF_WSBLOCK[3122] = (byte)(_MF_LITBLOCK[322]);
                        _MF_WSBLOCK[3123] = (byte)(57);
                    }
                    else
                    {
                        _MF_WSBLOCK[3123] = (byte)(149);
                    }

                    break;
                }

                case 9:
                {
                    if (_MF_WSBLOCK[558] == (byte)(1))
                    {
                        _MF_WSBLOCK[3122] = (byte)(_MF_LITBLOCK[322]);
                        _MF_WSBLOCK[3123] = (byte)(57);
                    }
                    else
                    {
                        _MF_WSBLOCK[3123] = (byte)(149);
                    }

                    break;
                }

                // Code 8 takes literal byte 38 whatever byte 558 holds.
                case 8:
                {
                    _MF_WSBLOCK[3122] = (byte)(_MF_LITBLOCK[38]);
                    _MF_WSBLOCK[3123] = (byte)(48);
                    break;
                }

                case 6:
                {
                    this._MF_PERFORM_1386_85(ref _MF_LCDATA);
                    break;
                }

                case 1:
                {
                    this._MF_PERFORM_1386_85(ref _MF_LCDATA);
                    break;
                }

                case 3:
                {
                    this._MF_PERFORM_1386_85(ref _MF_LCDATA);
                    break;
                }

                default:
                {
                    _MF_WSBLOCK[3123] = (byte)(161);
                    break;
                }

            }

        }

        /// <summary>
        /// Leaves the first-time flag at 0 whatever it held. The working block and scalar fields
        /// are not reset, so data in _MF_WSBLOCK survives a cancel.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }

        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = 0;

        /// <summary>
        /// Per-instance working storage addressed by fixed offsets. Every offset used in this class
        /// lies inside its 7728 bytes, and the contents persist across entry-point calls on the
        /// same object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Read-only literal bytes shared by all instances. _MF_PERFORM_1386_84 and _85 read
        /// offsets 38 and 320–322.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// A new byte array is zero-filled, so every flag byte reads as 0 until some paragraph
        /// writes it.
        /// </summary>
        public BtrieveFileHandler()
        {
            _MF_WSBLOCK = new byte[7728];
        }

        /// <summary>
        /// Per-call record: a byte array and offset for each linkage item, plus _MF_RETTEMP, the
        /// value each entry point returns. Auto layout leaves field order to the runtime.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] _MF_LINK_PAR2;
            public int _MF_LNKO_PAR2;
            public byte[] _MF_LINK_PAR1;
            public int _MF_LNKO_PAR1;
            public byte[] _MF_LINK_ITEM3;
            public int _MF_LNKO_ITEM3;
            public byte[] _MF_LINK_ITEM4;
            public int _MF_LNKO_ITEM4;
            public byte[] _MF_LINK_ITEM5;
            public int _MF_LNKO_ITEM5;
            public byte[] _MF_LINK_ITEM6;
            public int _MF_LNKO_ITEM6;
            public byte[] _MF_LINK_ITEM7;
            public int _MF_LNKO_ITEM7;
            public byte[] _MF_LINK_ITEM8;
            public int _MF_LNKO_ITEM8;
            public byte[] _MF_LINK_ITEM9;
            public int _MF_LNKO_ITEM9;
            public byte[] _MF_LINK_ITEM10;
            public int _MF_LNKO_ITEM10;
            public byte[] _MF_LINK_ITEM11;
            public int _MF_LNKO_ITEM11;
            public byte[] _MF_LINK_ITEM12;
            public int _MF_LNKO_ITEM12;
            public byte[] _MF_LINK_ITEM13;
            public int _MF_LNKO_ITEM13;
            public byte[] _MF_LINK_ITEM14;
            public int _MF_LNKO_ITEM14;
            public byte[] _MF_LINK_ITEM15;
            public int _MF_LNKO_ITEM15;
            public byte[] _MF_LINK_ITEM16;
            public int _MF_LNKO_ITEM16;
            public int _MF_RETTEMP;
        }
    }

}
