/*
 * Holds steps of the EXTSM program that share three blocks: a working-storage byte array read at
 * fixed offsets, a per-call local block passed by ref as _MF_LCTYPE_1, and a static literal block.
 * Several gate steps test the byte at 1046, and _MF_PERFORM_346_9, 10 and 11 also test whether the
 * big-endian 32-bit values at 1040 and 5264 match. Each gate calls _MF_PERFORM_346_16 only when
 * its own test fails. Bool results chain the steps: _MF_PERFORM_346_9, 10, 11, 24 and 51 pass a
 * callee's false back up, while 7 and 8 treat a false from 17, 21, 22 or 24 as a cue to try the
 * next step. _MF_PERFORM_346_251 walks variable-length records and hands their 64-bit values to
 * _MF_PERFORM_346_252 until one call returns true.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;


    [QuabeVex.COBOL.Info.CallableAttribute()]
    [QuabeVex.COBOL.Info.Settings(16387, 7428, 0)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public partial class EXTSM : IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly NestedProgram _MF_NESTED_1;
        private byte yt;
        private uint yu;
        private uint yv;
        private uint yw;
        private byte yx;
        private byte yy;
        private byte yz;
        private byte za;
        private byte zb;
        private byte zc;
        private byte zd;
        private byte ze;
        private byte zf;
        private byte zg;
        private byte zh;
        private byte zi;
        private uint[] zj;
        private uint zk;
        private uint zl;
        private uint zm;
        private uint zn;
        private uint zo;
        private uint zp;
        private uint zq;
        private uint zr;
        private uint zs;
        private uint zt;
        private uint zu;
        private uint zv;
        private uint zw;
        private uint zx;
        private uint zy;
        private uint zz;
        private uint aaa;
        private uint aab;
        private uint aac;
        private uint aad;
        private uint aae;
        private uint aaf;
        private byte aag;
        private byte aah;
        private byte aai;
        private byte aaj;
        private byte aak;
        private byte aal;
        private byte aam;
        private uint[] aan;
        private uint aao;
        private uint[] aap;
        private uint[] aaq;
        private uint aar;
        private byte aas;
        private bool aat;
        private System.Reflection.MethodInfo aau;
        private System.Type[] aav;
        private System.Type aaw;
        private System.Reflection.Assembly aax;
        /// <summary>
        /// Copied into _MF_RETTEMP of the local block by _MF_PERFORM_346_277 after
        /// _MF_PERFORM_346_13 runs.
        /// </summary>
        private int aay;
        private byte aaz;
        private uint aba;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly NestedProgram _MF_NESTED_2;
        private uint abb;
        private uint abc;
        private uint abd;
        private uint abe;
        private uint abf;
        private uint abg;
        private uint abh;
        private uint abi;
        private uint abj;
        private byte abk;
        private byte abl;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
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
        protected internal IObjectControl _MF_CIPTR_14;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_15;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_16;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_17;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_18;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_19;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_20;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_21;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_22;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_23;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_24;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_25;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_2;
        /// <summary>
        /// Working-storage bytes shared by every method here. Each method takes a local alias
        /// _MF_MEMBLOCK and reads or writes fixed offsets, so moving a field means changing every
        /// method that uses that offset, such as 1046, 5272 or the 14112 to 14256 area used by
        /// _MF_PERFORM_346_251.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        /// <summary>
        /// Static constant bytes that are only copied from: four bytes from offset 0 (by
        /// _MF_PERFORM_346_269 and _MF_PERFORM_346_251) and two bytes each from offsets 4 and 6.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }
            set
            {
                _MF_control = value;
            }
        }

        /// <summary>
        /// Runs _MF_PERFORM_346_0 only while the 32-bit working-storage value at offset 8 is zero.
        /// It then always runs _MF_PERFORM_346_13 and hands back aay through
        /// _MF_LCDATA._MF_RETTEMP, returning true on every path.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_277(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_MEMBLOCK, 8, 4) == 0)
            {
                _MF_PERFORM_346_0(ref _MF_LCDATA);
            }
            _MF_PERFORM_346_13(ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = aay;
            return true;
        }

        /// <summary>
        /// Fills two paired slots in the local block and then calls _MF_PERFORM_346_267. Slot one
        /// points at offset 166, with 2 at 548 and the four literal bytes at 604. Slot two points
        /// at offset 40, with 4 at 552 and 3 at 608. Offset 24 receives 2. The pointer slots sit 8
        /// bytes apart at 664 and 672 and the 32-bit slots 4 bytes apart, so the offsets must move
        /// together.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_269(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 24);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 166, 0, this), _MF_LCDATA._MF_LCBLOCK, 664);
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 548);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 604, _MF_LITBLOCK, 0, 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 40, 0, this), _MF_LCDATA._MF_LCBLOCK, 664 + 8);
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 548 + 4);
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 604 + 4);
            _MF_PERFORM_346_267(ref _MF_LCDATA);
        }

        /// <summary>
        /// Derives a code at local offset 36 from the two display bytes at 166 and 167. When that
        /// code reaches the working-storage limit at 44, it marks offset 32 with 2 and calls
        /// _MF_PERFORM_346_269.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            // A non-digit at 166 skips both tables and gives code 1. Example: 166 holds '3' and
            // 167 holds '5'; if byte 323 is 255 the code is byte 341, otherwise it is byte 323
            // itself.
            if (Display.IsNumericU(_MF_LCDATA._MF_LCBLOCK, 166, 1))
            {
                // Looks up a 16-byte table at 320 using the digit at 166 (value + 1 - 1 keeps the
                // 1-based COBOL subscript); 255 there selects the paired table at 336, indexed by the
                // second status byte at 167.
                if (_MF_MEMBLOCK[320 + (int)(Display.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 166, 1) + 1 - 1)] == 255)
                {
                    // COBOL       : MOVE internal
                    Comp5.Store32bit(_MF_MEMBLOCK[336 + (int)(Display.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 167, 1) + 1 - 1)], _MF_LCDATA._MF_LCBLOCK, 36);
                    // COBOL       : End-MOVE
                }
                else
                {
                    // COBOL       : MOVE internal
                    Comp5.Store32bit(_MF_MEMBLOCK[320 + (int)(Display.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 166, 1) + 1 - 1)], _MF_LCDATA._MF_LCBLOCK, 36);
                    // COBOL       : End-MOVE
                }
            }
            else
            {
                // COBOL       : MOVE %integer
                Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 36);
                // COBOL       : End-MOVE
            }
            // The comparison is unsigned. Example: with 3 at 44, codes 3 and above trigger the
            // call, while codes 1 and 2 leave offset 32 untouched.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 36, 4) >= Comp5.Load32bitU(_MF_MEMBLOCK, 44, 4))
            {
                // COBOL       : MOVE %integer
                Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 32);
                // COBOL       : End-MOVE
                _MF_PERFORM_346_269(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Reads a two-byte big-endian value from the record at acm/acn into zq, then sets zp to
        /// that value times 98. It runs extra steps around _MF_PERFORM_346_80 only when zs is above
        /// 1, and returns whatever _MF_PERFORM_346_79 returns.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_51(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            if (zs > 1)
            {
                // The 64-bit value at 5280 is resolved to a byte array and an index. These are
                // kept in aet/aeu so that _MF_PERFORM_346_56 works on that block.
                Reference _MF_REFBLOCK = Reference.GetReference((long)Comp5.Load64bitU(_MF_MEMBLOCK, 5280, 8), 0, this);
                _MF_LCDATA.aet = _MF_REFBLOCK.Bytes;
                _MF_LCDATA.aeu = _MF_REFBLOCK.Index;
                _MF_PERFORM_346_56(ref _MF_LCDATA);
            }
            // This runs for every value of zs; only the steps around it depend on zs.
            _MF_PERFORM_346_80(ref _MF_LCDATA);
            if (zs > 1)
            {
                _MF_PERFORM_346_45(ref _MF_LCDATA);
            }
            // A 1 at 5274 reads the field one byte later, at bytes 60-61 instead of 59-60.
            // Example: bytes 0x01 and 0x02 give 258.
            if (_MF_MEMBLOCK[5274] == 1)
            {
                // COBOL       : MOVE
                zq = (uint)((_MF_LCDATA.acm[_MF_LCDATA.acn + 60] << 8) + _MF_LCDATA.acm[_MF_LCDATA.acn + 61]);
                // COBOL       : END-MOVE
            }
            else
            {
                // COBOL       : MOVE
                zq = (uint)((_MF_LCDATA.acm[_MF_LCDATA.acn + 59] << 8) + _MF_LCDATA.acm[_MF_LCDATA.acn + 60]);
                // COBOL       : END-MOVE
            }
            zp = zq;
            // The multiply is unsigned: 258 gives 25284. Even the largest two-byte value, 65535,
            // gives 6422430, well within 32 bits.
            zp *= 98;
            // The entry turned to is loaded (its state, its block, its tree) before its output
            // begins.
            if (zs > 1)
            {
                _MF_PERFORM_346_55(ref _MF_LCDATA);
                _MF_PERFORM_346_56(ref _MF_LCDATA);
                _MF_PERFORM_346_3(ref _MF_LCDATA);
            }
            if (!_MF_PERFORM_346_79(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs when byte 1046 is 2 and the big-endian 32-bit values at 1040-1043 and 5264-5267
        /// match, or else when _MF_PERFORM_346_16 returns false. Because &amp;&amp; binds tighter
        /// than ||, _MF_PERFORM_346_16 runs only if the first test fails. The step then stores the
        /// literal bytes from offset 4 at 13478 and passes a false from _MF_PERFORM_346_51 back up.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            // Because + binds tighter than <<, each group shifts the running sum. Example: bytes
            // 00 00 01 2C give 300 on both sides.
            if (_MF_MEMBLOCK[1046] == 2 && (((_MF_MEMBLOCK[1040] << 8) + _MF_MEMBLOCK[1041] << 8) + _MF_MEMBLOCK[1042] << 8) + _MF_MEMBLOCK[1043] == (((_MF_MEMBLOCK[5264] << 8) + _MF_MEMBLOCK[5265] << 8) + _MF_MEMBLOCK[5266] << 8) + _MF_MEMBLOCK[5267] || !_MF_PERFORM_346_16(ref _MF_LCDATA))
            {
                // COBOL       : MOVE
                Alphanumeric.CopyBlock(_MF_MEMBLOCK, 13478, _MF_LITBLOCK, 4, 2);
                // COBOL       : END-MOVE
                if (!_MF_PERFORM_346_51(ref _MF_LCDATA))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same gate as _MF_PERFORM_346_11 but accepts 1 or 2 at 1046. When
        /// _MF_PERFORM_346_15 fails, the literal bytes from offset 6 go to 13476 (not 13478) before
        /// false is returned. If the gate does not match and _MF_PERFORM_346_16 returns true,
        /// nothing runs and the result is true.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            if ((_MF_MEMBLOCK[1046] == 1 || _MF_MEMBLOCK[1046] == 2) && (((_MF_MEMBLOCK[1040] << 8) + _MF_MEMBLOCK[1041] << 8) + _MF_MEMBLOCK[1042] << 8) + _MF_MEMBLOCK[1043] == (((_MF_MEMBLOCK[5264] << 8) + _MF_MEMBLOCK[5265] << 8) + _MF_MEMBLOCK[5266] << 8) + _MF_MEMBLOCK[5267] || !_MF_PERFORM_346_16(ref _MF_LCDATA))
            {
                if (!_MF_PERFORM_346_15(ref _MF_LCDATA))
                {
                    // COBOL       : MOVE
                    Alphanumeric.CopyBlock(_MF_MEMBLOCK, 13476, _MF_LITBLOCK, 6, 2);
                    // COBOL       : END-MOVE
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gate for 1 at 1046. It resolves the 64-bit value at 5344 into acy/acz so that
        /// _MF_PERFORM_346_20 works on that block, and passes a false from that step back up.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            if (_MF_MEMBLOCK[1046] == 1 && (((_MF_MEMBLOCK[1040] << 8) + _MF_MEMBLOCK[1041] << 8) + _MF_MEMBLOCK[1042] << 8) + _MF_MEMBLOCK[1043] == (((_MF_MEMBLOCK[5264] << 8) + _MF_MEMBLOCK[5265] << 8) + _MF_MEMBLOCK[5266] << 8) + _MF_MEMBLOCK[5267] || !_MF_PERFORM_346_16(ref _MF_LCDATA))
            {
                Reference _MF_REFBLOCK = Reference.GetReference((long)Comp5.Load64bitU(_MF_MEMBLOCK, 5344, 8), 0, this);
                _MF_LCDATA.acy = _MF_REFBLOCK.Bytes;
                _MF_LCDATA.acz = _MF_REFBLOCK.Index;
                if (!_MF_PERFORM_346_20(ref _MF_LCDATA))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sets zv and the working-storage word at 13488 to 1 before _MF_PERFORM_346_72 runs. The
        /// result is that of _MF_PERFORM_346_160.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            // COBOL       : MOVE %integer
            zv = 1;
            Comp5.Store32bit(1, _MF_MEMBLOCK, 13488);
            // COBOL       : END-MOVE
            _MF_PERFORM_346_72(ref _MF_LCDATA);
            if (!_MF_PERFORM_346_160(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs when 1046 holds 0 or 255, or when _MF_PERFORM_346_16 fails, after 1050 is set to 2.
        /// Each false moves to the next attempt: first _MF_PERFORM_346_17, then _MF_PERFORM_346_24
        /// after byte 5272 is copied into zx, then _MF_PERFORM_346_23 after 1046 is set to 2. Only
        /// a false from _MF_PERFORM_346_23 makes this step return false.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            if (_MF_MEMBLOCK[1046] == 0 || _MF_MEMBLOCK[1046] == 255 || !_MF_PERFORM_346_16(ref _MF_LCDATA))
            {
                // COBOL       : MOVE %integer
                _MF_MEMBLOCK[1050] = 2;
                // COBOL       : END-MOVE
                if (!_MF_PERFORM_346_17(ref _MF_LCDATA))
                {
                    zx = _MF_MEMBLOCK[5272];
                    if (!_MF_PERFORM_346_24(ref _MF_LCDATA))
                    {
                        // COBOL       : MOVE %integer
                        _MF_MEMBLOCK[1046] = 2;
                        // COBOL       : END-MOVE
                        if (!_MF_PERFORM_346_23(ref _MF_LCDATA))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs _MF_PERFORM_346_34. If _MF_PERFORM_346_36 then returns false, it derives a group of
        /// counters from the 32-bit value at 5368 and calls _MF_PERFORM_346_43 before returning
        /// false. Example: 10 at 5368 gives 10 at 5384, 11 at 5392, 19 at 5396 and 11 at 5400, and
        /// 692 takes byte 5272 as an integer.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_346_34(ref _MF_LCDATA);
            if (!_MF_PERFORM_346_36(ref _MF_LCDATA))
            {
                // COBOL       : MOVE
                System.Buffer.BlockCopy(_MF_MEMBLOCK, 5368, _MF_MEMBLOCK, 5384, 4);
                // COBOL       : END-MOVE
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_MEMBLOCK, 5384, 4) + 1, _MF_MEMBLOCK, 5392);

                // COBOL       : MOVE
                System.Buffer.BlockCopy(_MF_MEMBLOCK, 5392, _MF_MEMBLOCK, 5396, 4);
                // COBOL       : END-MOVE
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_MEMBLOCK, 5396, 4) + 8, _MF_MEMBLOCK, 5396);

                // COBOL       : MOVE
                System.Buffer.BlockCopy(_MF_MEMBLOCK, 5392, _MF_MEMBLOCK, 5400, 4);
                // COBOL       : END-MOVE

                // COBOL       : MOVE
                Comp5.Store32bit((int)_MF_MEMBLOCK[5272], _MF_MEMBLOCK, 692);
                // COBOL       : END-MOVE
                _MF_PERFORM_346_43(ref _MF_LCDATA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counterpart of _MF_PERFORM_346_8 for the same 1046 test. It stores the literal bytes
        /// from offset 4 at 13478 and 1 at 1050, then tries _MF_PERFORM_346_17 and, only if that
        /// fails, _MF_PERFORM_346_21.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            if (_MF_MEMBLOCK[1046] == 0 || _MF_MEMBLOCK[1046] == 255 || !_MF_PERFORM_346_16(ref _MF_LCDATA))
            {
                // COBOL       : MOVE
                Alphanumeric.CopyBlock(_MF_MEMBLOCK, 13478, _MF_LITBLOCK, 4, 2);
                // COBOL       : END-MOVE
                // COBOL       : MOVE %integer
                _MF_MEMBLOCK[1050] = 1;
                // COBOL       : END-MOVE
                if (!_MF_PERFORM_346_17(ref _MF_LCDATA) && !_MF_PERFORM_346_21(ref _MF_LCDATA))
                {
                    zx = _MF_MEMBLOCK[5272];
                    if (!_MF_PERFORM_346_22(ref _MF_LCDATA))
                    {
                        // COBOL       : MOVE %integer
                        _MF_MEMBLOCK[1046] = 2;
                        // COBOL       : END-MOVE
                        if (!_MF_PERFORM_346_23(ref _MF_LCDATA))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the variable-length records in the buffer at aeb/aec, whose first 32-bit word
        /// bounds the walk. It offers 64-bit values from each record to _MF_PERFORM_346_252 through
        /// offset 640, with flag 627 set to 1. It returns true at the first call that returns true,
        /// and false once the walk ends.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_251(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBLOCK = _MF_WSBLOCK;
            // COBOL       : MOVE
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_MEMBLOCK, 14136, _MF_LITBLOCK, 0, 4);
            // COBOL       : END-MOVE
            // COBOL       : MOVE %integer
            Comp5.Store32bit(1, _MF_MEMBLOCK, 14112);
            // COBOL       : END-MOVE
            while (Comp5.Load32bitU(_MF_MEMBLOCK, 14136, 4) < Comp5.Load32bitU(_MF_LCDATA.aeb, _MF_LCDATA.aec, 4))
            {
                // Each record is copied whole to 265920. Its word at 266204 (record byte 284) is
                // the step to the next record and is added to the read position.
                Buffer.BlockCopy(_MF_LCDATA.aeb, _MF_LCDATA.aec + 8 + (int)Comp5.Load32bitU(_MF_MEMBLOCK, 14136, 4) + 1 - 1, _MF_MEMBLOCK, 265920, 1098);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_MEMBLOCK, 14136, 4) + Comp5.Load32bitU(_MF_MEMBLOCK, 266204, 4)), _MF_MEMBLOCK, 14136);
                // The 33-byte slot for this record number is worked on at 14216. Example: record 2
                // uses the slot at 14256 + 33 = 14289.
                System.Buffer.BlockCopy(_MF_MEMBLOCK, 14256 + ((int)Comp5.Load32bitU(_MF_MEMBLOCK, 14112, 4) - 1) * 33, _MF_MEMBLOCK, 14216, 33);
                // Record byte 68 gives the entry count. Entries are visited from last to first, 32
                // bytes apart, starting at record byte 96. Example: a count of 3 visits 266080,
                // 266048 and 266016, and a count of 0 skips the loop.
                Buffer.BlockCopy(_MF_MEMBLOCK, 265988, _MF_MEMBLOCK, 14128, 4);
                while (Comp5.Load32bitU(_MF_MEMBLOCK, 14128, 4) >= 1)
                {
                    // COBOL       : MOVE
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_MEMBLOCK, 266016 + ((int)Comp5.Load32bitU(_MF_MEMBLOCK, 14128, 4) - 1) * 32, 8), _MF_MEMBLOCK, 640);
                    // COBOL       : MOVE
                    _MF_MEMBLOCK[627] = 1;
                    // COBOL       : END-MOVE
                    if (_MF_PERFORM_346_252(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    // COBOL       : MOVE
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_MEMBLOCK, 14128, 4) - 1, _MF_MEMBLOCK, 14128);
                    // COBOL       : END-MOVE
                }
                // The value at record byte 60, when nonzero, is offered after the entries.
                if (Comp5.Load64bitU(_MF_MEMBLOCK, 265980, 8) != 0)
                {
                    // COBOL       : MOVE
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_MEMBLOCK, 265980, 8), _MF_MEMBLOCK, 640);
                    // COBOL       : MOVE
                    _MF_MEMBLOCK[627] = 1;
                    // COBOL       : END-MOVE
                    if (_MF_PERFORM_346_252(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                // The value at record byte 52, when nonzero, is offered last. Before that, the
                // working slot gets -1 at its byte 28 (14244), and its counter at byte 20 (14236)
                // is raised by one.
                if (Comp5.Load64bitU(_MF_MEMBLOCK, 265972, 8) != 0)
                {
                    // COBOL       : MOVE
                    Comp5.Store32bit(-1, _MF_MEMBLOCK, 14244);
                    // COBOL       : END-MOVE
                    // COBOL       : COMPUTE
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_MEMBLOCK, 14236, 4) + 1, _MF_MEMBLOCK, 14236);
                    // COBOL       : END-COMPUTE
                    // COBOL       : MOVE
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_MEMBLOCK, 265972, 8), _MF_MEMBLOCK, 640);
                    // COBOL       : MOVE
                    _MF_MEMBLOCK[627] = 1;
                    // COBOL       : END-MOVE
                    if (_MF_PERFORM_346_252(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                // Copies the working slot back so its changes persist. This copy and the
                // record-counter increment are reached only when no call of _MF_PERFORM_346_252
                // returned true.
                System.Buffer.BlockCopy(_MF_MEMBLOCK, 14216, _MF_MEMBLOCK, 14256 + ((int)Comp5.Load32bitU(_MF_MEMBLOCK, 14112, 4) - 1) * 33, 33);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_MEMBLOCK, 14112, 4) + 1, _MF_MEMBLOCK, 14112);
            }
            return false;
        }
    }
}
