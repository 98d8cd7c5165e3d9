/*
 * Defines the fields, helpers and constructors of the mscvsub partial class. Each instance owns a
 * 600-byte block in _MF_WSBLOCK, and all instances share a 600-byte literal block that the static
 * constructor fills once. _MF_PERFORM_346_9 reads a selector byte through the local struct and
 * hands control, passing the same struct by ref, to one of three other perform methods.
 * _MF_PERFORM_346_22 sends part of the instance block to the console. The remaining helpers
 * compare one byte at a fixed offset with a constant, and _MF_CANCEL and the constructor reset
 * _MF_FIRST_TIME_1.
 */
namespace QuabeVex.COBOL.FileHandler {
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    using System.Runtime.InteropServices;

    using System.Runtime.CompilerServices;
    using System.Diagnostics;

    
    [SettingsAttribute(0x4003, 0x1804, 0x0)]
    [CharsetAttribute("ASCII")]
    [CallableAttribute()]
    public partial class mscvsub : IObjectControl {
        
        /// <summary>
        /// Backing field of the _MF_CONTROL property, which reads and writes it with no other
        /// logic.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ObjectControl _MF_control;
        
        /// <summary>
        /// Ten IObjectControl references, _MF_CIPTR_1 to _MF_CIPTR_10, are protected internal, so
        /// derived types and code in the same assembly can reach them; the code here never assigns
        /// them, so each starts as null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        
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
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_9;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_10;
        
        /// <summary>
        /// Seven byte-array/int pairs; _MF_PERFORM_346_9 uses the axr/axs pair as an array and an
        /// offset, reading axr[axs + 5].
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public byte[] axn;
            public int axo;
            public byte[] axp;
            public int axq;
            public byte[] axr;
            public int axs;
            public byte[] axt;
            public int axu;
            public byte[] axv;
            public int axw;
            public byte[] axx;
            public int axy;
            public byte[] axz;
            public int aya;
        }
#line 1 "mscvsub.cbl"
 byte axa;
        
#line 1 "mscvsub.cbl"
 ushort axb;
        /// <summary>
        /// axc is the byte count _MF_PERFORM_346_22 writes from offset 320 of _MF_WSBLOCK. As a
        /// ushort it can reach 65535, though only 280 bytes lie between offset 320 and the end of
        /// the 600-byte block.
        /// </summary>
        private ushort axc;
        private byte axd;
        
#line 1 "mscvsub.cbl"
 /// <summary>
 /// Only the value 1 in axe selects WriteLine in _MF_PERFORM_346_22, so 0, 2 or 255 all lead to
 /// Write.
 /// </summary>
 byte axe;
#line 1 "mscvsub.cbl"
 internal int axf;
        
        /// <summary>
        /// Both virtual accessors pass the value straight through with no check, so null can be
        /// stored and a derived type may override either one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return this._MF_control;
            }
            set {
                _MF_control = value;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _MF_FIRST_TIME_1;
        
        /// <summary>
        /// Each instance gets its own block of 600 bytes from the constructor, and
        /// _MF_PERFORM_346_22 reads console output from it starting at offset 320.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        byte[] _MF_WSBLOCK;
        
        /// <summary>
        /// Static and readonly: one 600-byte array shared by all instances and assigned once in the
        /// static constructor, though its bytes themselves stay writable.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        /// <summary>
        /// Routes on the byte at axr[axs + 5]: 1, 2 and 3 call _MF_PERFORM_346_11, _12 and _13 and
        /// return their result. Any other value, such as 0 or 4, returns false without calling
        /// anything. The struct goes by ref, so field changes made by the callee reach this
        /// method's caller.
        /// </summary>
        [SpecialNameAttribute()]
        bool _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
#line 109 "mscvsub.cbl"
            switch (_MF_LCDATA.axr[(_MF_LCDATA.axs + 5)])
            {
                case 1:
                    return this._MF_PERFORM_346_11(ref _MF_LCDATA);
                case 2:
                    return this._MF_PERFORM_346_12(ref _MF_LCDATA);
                case 3:
                    return this._MF_PERFORM_346_13(ref _MF_LCDATA);
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Writes axc bytes of _MF_WSBLOCK starting at offset 320 and passes this instance as the
        /// last argument. With axc = 10, bytes 320 through 329 are sent, and the choice between
        /// WriteLine and Write rests only on axe.
        /// </summary>
        [SpecialNameAttribute()]
        void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            
#line 145 "mscvsub.cbl"
            if ((this.axe == 1))
            {
                ConsoleIO.WriteLine(_MF_ADDR, 320, axc, this);
            }
            else
            {
                ConsoleIO.Write(_MF_ADDR, 320, axc, this);
            }
            return ;
        }
        
        /// <summary>
        /// noisy_00016372 and axi read the byte at offset+21 and compare it with 1 and 3, so at
        /// most one is true; a byte of 2 leaves both false.
        /// </summary>
        [SpecialNameAttribute()]
        bool noisy_00016372(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 21)]==1);
        }
        
        [SpecialNameAttribute()]
        bool axi(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 21)]==3);
        }
        
        /// <summary>
        /// axj, axk, axl and axm share the byte at offset+41 and test for 1 through 4 in turn.
        /// Exactly one is true when that byte is 1 to 4, and none is true for values such as 0 or
        /// 5.
        /// </summary>
        [SpecialNameAttribute()]
        bool axj(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 41)]==1);
        }
        
        [SpecialNameAttribute()]
        bool axk(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 41)]==2);
        }
        
        [SpecialNameAttribute()]
        bool axl(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 41)]==3);
        }
        
        [SpecialNameAttribute()]
        bool axm(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 41)]==4);
        }
        
        /// <summary>
        /// Only clears the first-time flag; unlike gardeLio there are no nested cancels to run, and a
        /// second call does nothing.
        /// </summary>
        public void _MF_CANCEL() {
            if ((_MF_FIRST_TIME_1 != 0)) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        /// <summary>
        /// Clears the first-time flag and gives each instance its own zero-filled 600-byte block,
        /// the same size as the shared literal block but a separate array.
        /// </summary>
        public mscvsub() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[600];
        }
        
        /// <summary>
        /// Runs once before the type is first used, allocating the shared 600-byte block and
        /// filling it through ConsoleIO.InitLiteral. The calls place literals back to back, each
        /// start equal to the previous start plus its length (0+2=2, 2+1=3, 3+2=5, 5+32=37, and so
        /// on). The last starts at 586 with length 7 and ends at 593, so no call targets bytes 593
        /// to 599.
        /// </summary>
        static mscvsub() {
            _MF_LITBLOCK = new byte[600];
ConsoleIO.InitLiteral( new byte[]{0x2A,0x09}, _MF_LITBLOCK, 0, 2);ConsoleIO.InitLiteral( new byte[]{0x0A}, _MF_LITBLOCK, 2, 1);ConsoleIO.InitLiteral( new byte[]{0x20,0x03}, _MF_LITBLOCK, 3, 2);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x01,0x90,0x00,0x1C,0x04,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x80,0x00,0x90,0x00,0x90,0x00,0x80,0x00}
            , _MF_LITBLOCK, 5, 32);ConsoleIO.InitLiteral( new byte[]{0x57,0x52,0x49,0x54,0x45,0x04,0x0A,0x01}
            , _MF_LITBLOCK, 37, 8);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x02,0x90,0x00,0x1C,0x04,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x80,0x00,0x90,0x00,0x90,0x00,0x80,0x00}
            , _MF_LITBLOCK, 45, 32);ConsoleIO.InitLiteral( new byte[]{0x72,0x65,0x61,0x64,0x20,0x6E,0x6F,0x77,0x69,0x6E,0x67,0x0A,0x0A,0x01}
            , _MF_LITBLOCK, 77, 14);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x04,0x90,0x00,0x1C,0x07,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x80,0x00,0x90,0x00,0x80,0x00}
            , _MF_LITBLOCK, 91, 44);ConsoleIO.InitLiteral( new byte[]{0x44,0x69,0x73,0x70,0x6C,0x61,0x79,0x31,0x0A,0x0A,0x01}
            , _MF_LITBLOCK, 135, 11);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x04,0x90,0x00,0x1C,0x07,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x80,0x00,0x90,0x00,0x80,0x00}
            , _MF_LITBLOCK, 146, 44);ConsoleIO.InitLiteral( new byte[]{0x44,0x69,0x73,0x70,0x6C,0x61,0x79,0x20,0x00,0x01}
            , _MF_LITBLOCK, 190, 10);ConsoleIO.InitLiteral( new byte[]{0x04,0x0A,0x23}, _MF_LITBLOCK, 200, 3);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x04,0x90,0x00,0x1C,0x08,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x80,0x00,0x90,0x00,0x80,0x00,0x90,0x00,0x90,0x00}
            , _MF_LITBLOCK, 203, 46);ConsoleIO.InitLiteral( new byte[]{0x44,0x45,0x4C,0x45,0x54,0x45,0x04,0x0A,0x00,0x01}
            , _MF_LITBLOCK, 249, 10);ConsoleIO.InitLiteral( new byte[]{0x0B}, _MF_LITBLOCK, 259, 1);ConsoleIO.InitLiteral( new byte[]{0x20,0x03}, _MF_LITBLOCK, 260, 2);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x04,0x90,0x00,0x1C,0x07,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x70,0x00,0x78,0x00,0x90,0x00,0x48,0x00,0x90,0x00,0x60,0x00}
            , _MF_LITBLOCK, 262, 46);ConsoleIO.InitLiteral( new byte[]{0x4E,0x4F,0x4D,0x41,0x54,0x43,0x48,0x20,0x4B,0x45,0x59,0x04,0x02,0x01}
            , _MF_LITBLOCK, 308, 14);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x04,0x90,0x00,0x1C,0x07,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x7C,0x00,0x98,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x70,0x00,0x78,0x00,0x90,0x00,0x48,0x00,0x90,0x00,0x60,0x00}
            , _MF_LITBLOCK, 322, 46);ConsoleIO.InitLiteral( new byte[]{0x4E,0x4F,0x4D,0x41,0x54,0x43,0x48,0x20,0x52,0x45,0x43,0x4F,0x52,0x44,0x04,0x02,0x01}
            , _MF_LITBLOCK, 368, 17);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x04,0x90,0x00,0x1C,0x07,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x70,0x00,0x78,0x00,0x90,0x00,0x48,0x00,0x90,0x00,0x60,0x00}
            , _MF_LITBLOCK, 385, 46);ConsoleIO.InitLiteral( new byte[]{0x44,0x55,0x50,0x4C,0x49,0x43,0x41,0x54,0x45,0x20,0x4B,0x45,0x59,0x04,0x02,0x01}
            , _MF_LITBLOCK, 431, 16);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x04,0x90,0x00,0x1C,0x07,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x70,0x00,0x78,0x00,0x90,0x00,0x48,0x00,0x90,0x00,0x60,0x00}
            , _MF_LITBLOCK, 447, 46);ConsoleIO.InitLiteral( new byte[]{0x44,0x55,0x50,0x4C,0x49,0x43,0x41,0x54,0x45,0x20,0x52,0x45,0x43,0x4F,0x52,0x44,0x04,0x02,0x01}
            , _MF_LITBLOCK, 493, 19);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x03,0x90,0x00,0x1C,0x04,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x74,0x00,0x90,0x00,0x80,0x00,0x90,0x00,0x90,0x00,0x80,0x00}
            , _MF_LITBLOCK, 512, 32);ConsoleIO.InitLiteral( new byte[]{0x43,0x52,0x45,0x41,0x54,0x45,0x04,0x0A,0x02,0x01}
            , _MF_LITBLOCK, 544, 10);ConsoleIO.InitLiteral( new byte[]{0xA0,0x0C,0x20,0x03,0x90,0x00,0x1C,0x04,0x20,0x00,0x7C,0x00,0x90,0x00,0x90,0x00,0x78,0x00,0x90,0x00,0x80,0x00,0x90,0x00,0x90,0x00,0x80,0x00}
            , _MF_LITBLOCK, 554, 32);ConsoleIO.InitLiteral( new byte[]{0x4F,0x50,0x45,0x4E,0x0A,0x03,0x01}, _MF_LITBLOCK, 586, 7);
        }
    }
    
}
