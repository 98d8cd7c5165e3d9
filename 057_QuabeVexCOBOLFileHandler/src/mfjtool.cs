/*
 * Implements a callable COBOL-style program whose state lives in one 54,576-byte working-storage
 * array plus a set of scalar fields, with a no-argument entry and eleven ICE-prefixed entries that
 * take nine or ten by-reference parameters each. Every entry takes the instance monitor, registers
 * with Control.ProgramEnter, fills a fresh _MF_LCTYPE_1 of array/offset slot pairs from its
 * parameters, performs one paragraph and returns the code held in ic. Paragraphs share that slot
 * struct by ref and drive seven 216-byte file blocks inside the working storage through EXTFH
 * calls on a lazily loaded GARDELIO handle, throwing COBOLFileHandlingException when a block's
 * first byte exceeds 50 after a request. The main paragraph fills byte 51152 from a
 * resource-manager call and the MF_CHARSET variable, runs its processing loop, then sends
 * operation 128 to every block whose byte 7 is still below 128. _MF_CANCEL repeats those
 * operation-128 calls when _MF_FIRST_TIME_1 is non-zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    [Settings(0x4000, 0x1904, 0)]
    [Charset("ASCII")]
    [Callable]
    public partial class mfjtool : IObjectControl {
        /// <summary>
        /// Only allocates working storage and clears the first-time flag. The array's 54,576 bytes
        /// end exactly where the seventh 216-byte file block ends (54360 + 216 = 54576), so every
        /// block offset used below must stay inside that size.
        /// </summary>
        public mfjtool() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[54576];
        }
        /// <summary>
        /// Entry point called with no parameters (the program's main entry, CALL "mfjtool": the
        /// TOOLIN run). Every parameter slot pair in the local data is
        /// cleared, so shared paragraphs see null buffers rather than stale references. The result
        /// of the main paragraph is discarded; the caller only gets the condition code in ic.
        /// </summary>
        [Callable]
        public int _mfjtool() {
            // The slot struct is a fresh local per call and reaches paragraphs by ref, so anything
            // stored in it is gone when this entry returns; only the fields and _MF_WSBLOCK carry
            // over to the next call.
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            // Monitor.Enter with the lockTaken flag serializes every entry point on the same
            // instance, and the finally block calls Exit only when the flag shows the lock was
            // really taken.
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                // Initialization runs before the explicit slot stores, so the null and zero values
                // assigned below are what the paragraphs actually see, whatever the init routine
                // left in those slots.
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                _MF_LCDATA.kg = null;
                _MF_LCDATA.kh = 0;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                _MF_LCDATA.kk = null;
                _MF_LCDATA.kl = 0;
                _MF_LCDATA.km = null;
                _MF_LCDATA.kn = 0;
                _MF_LCDATA.ko = null;
                _MF_LCDATA.kp = 0;
                _MF_LCDATA.kq = null;
                _MF_LCDATA.kr = 0;
                _MF_LCDATA.ks = null;
                _MF_LCDATA.kt = 0;
                _MF_LCDATA.ku = null;
                _MF_LCDATA.kv = 0;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                _MF_LCDATA.ky = null;
                _MF_LCDATA.kz = 0;
                _MF_LCDATA.la = null;
                _MF_LCDATA.lb = 0;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                // ic is read only after the paragraph finishes, so the caller gets whichever code
                // was stored last: one from the resource-manager step, one set by a returning
                // sub-paragraph, or the value derived from ge.
                if( !_MF_PERFORM_278_210(ref _MF_LCDATA) ) {
                }
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                // ProgramExit runs after the monitor is released, and it also runs when
                // ProgramEnter itself threw, in which case it receives the default value of
                // _MF_THREAD.
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Binds its nine parameters, in order, to slots kg, kk, km, ko, kq, ks, ku, ky and la,
        /// leaving ke, ki, kw and lc through lo empty, then performs paragraph 209. The paragraphs
        /// shown below set ke/kf to a file block themselves before they read it.
        /// </summary>
        [Callable]
        public int ICECOUNT(Reference _MF_ADDR_X0, Reference _MF_ADDR_X1, Reference _MF_ADDR_X2, Reference _MF_ADDR_X3, Reference _MF_ADDR_X4, Reference _MF_ADDR_X5, Reference _MF_ADDR_X6, Reference _MF_ADDR_X7, Reference _MF_ADDR_X8) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                // Same per-call setup as the main entry: init first, then the slot stores, which
                // take precedence over anything the init routine wrote.
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                // Each Reference is split into its byte array and start index; a paragraph then
                // reads parameter bytes as slotArray[slotIndex + k], for example la[lb + 1] for
                // the second byte of the ninth parameter here.
                Reference _MF_REF_0 = _MF_ADDR_X0;
                _MF_LCDATA.kg = _MF_REF_0.Bytes;
                _MF_LCDATA.kh = _MF_REF_0.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_1 = _MF_ADDR_X1;
                _MF_LCDATA.kk = _MF_REF_1.Bytes;
                _MF_LCDATA.kl = _MF_REF_1.Index;
                Reference _MF_REF_2 = _MF_ADDR_X2;
                _MF_LCDATA.km = _MF_REF_2.Bytes;
                _MF_LCDATA.kn = _MF_REF_2.Index;
                Reference _MF_REF_3 = _MF_ADDR_X3;
                _MF_LCDATA.ko = _MF_REF_3.Bytes;
                _MF_LCDATA.kp = _MF_REF_3.Index;
                Reference _MF_REF_4 = _MF_ADDR_X4;
                _MF_LCDATA.kq = _MF_REF_4.Bytes;
                _MF_LCDATA.kr = _MF_REF_4.Index;
                Reference _MF_REF_5 = _MF_ADDR_X5;
                _MF_LCDATA.ks = _MF_REF_5.Bytes;
                _MF_LCDATA.kt = _MF_REF_5.Index;
                Reference _MF_REF_6 = _MF_ADDR_X6;
                _MF_LCDATA.ku = _MF_REF_6.Bytes;
                _MF_LCDATA.kv = _MF_REF_6.Index;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                Reference _MF_REF_7 = _MF_ADDR_X7;
                _MF_LCDATA.ky = _MF_REF_7.Bytes;
                _MF_LCDATA.kz = _MF_REF_7.Index;
                Reference _MF_REF_8 = _MF_ADDR_X8;
                _MF_LCDATA.la = _MF_REF_8.Bytes;
                _MF_LCDATA.lb = _MF_REF_8.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                // The paragraph's result is not examined; the entry returns ic as the paragraph
                // left it.
                _MF_PERFORM_278_209(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Same slot binding as ICECOUNT (nine parameters into kg, kk through ku, ky and la); only
        /// the paragraph differs, here 208.
        /// </summary>
        [Callable]
        public int ICEDISPL(Reference _MF_ADDR_X9, Reference _MF_ADDR_X10, Reference _MF_ADDR_X11, Reference _MF_ADDR_X12, Reference _MF_ADDR_X13, Reference _MF_ADDR_X14, Reference _MF_ADDR_X15, Reference _MF_ADDR_X16, Reference _MF_ADDR_X17) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_9 = _MF_ADDR_X9;
                _MF_LCDATA.kg = _MF_REF_9.Bytes;
                _MF_LCDATA.kh = _MF_REF_9.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_10 = _MF_ADDR_X10;
                _MF_LCDATA.kk = _MF_REF_10.Bytes;
                _MF_LCDATA.kl = _MF_REF_10.Index;
                Reference _MF_REF_11 = _MF_ADDR_X11;
                _MF_LCDATA.km = _MF_REF_11.Bytes;
                _MF_LCDATA.kn = _MF_REF_11.Index;
                Reference _MF_REF_12 = _MF_ADDR_X12;
                _MF_LCDATA.ko = _MF_REF_12.Bytes;
                _MF_LCDATA.kp = _MF_REF_12.Index;
                Reference _MF_REF_13 = _MF_ADDR_X13;
                _MF_LCDATA.kq = _MF_REF_13.Bytes;
                _MF_LCDATA.kr = _MF_REF_13.Index;
                Reference _MF_REF_14 = _MF_ADDR_X14;
                _MF_LCDATA.ks = _MF_REF_14.Bytes;
                _MF_LCDATA.kt = _MF_REF_14.Index;
                Reference _MF_REF_15 = _MF_ADDR_X15;
                _MF_LCDATA.ku = _MF_REF_15.Bytes;
                _MF_LCDATA.kv = _MF_REF_15.Index;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                Reference _MF_REF_16 = _MF_ADDR_X16;
                _MF_LCDATA.ky = _MF_REF_16.Bytes;
                _MF_LCDATA.kz = _MF_REF_16.Index;
                Reference _MF_REF_17 = _MF_ADDR_X17;
                _MF_LCDATA.la = _MF_REF_17.Bytes;
                _MF_LCDATA.lb = _MF_REF_17.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_208(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Same nine-parameter binding as ICECOUNT, performing paragraph 207.
        /// </summary>
        [Callable]
        public int ICEOCCUR(Reference _MF_ADDR_X18, Reference _MF_ADDR_X19, Reference _MF_ADDR_X20, Reference _MF_ADDR_X21, Reference _MF_ADDR_X22, Reference _MF_ADDR_X23, Reference _MF_ADDR_X24, Reference _MF_ADDR_X25, Reference _MF_ADDR_X26) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_18 = _MF_ADDR_X18;
                _MF_LCDATA.kg = _MF_REF_18.Bytes;
                _MF_LCDATA.kh = _MF_REF_18.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_19 = _MF_ADDR_X19;
                _MF_LCDATA.kk = _MF_REF_19.Bytes;
                _MF_LCDATA.kl = _MF_REF_19.Index;
                Reference _MF_REF_20 = _MF_ADDR_X20;
                _MF_LCDATA.km = _MF_REF_20.Bytes;
                _MF_LCDATA.kn = _MF_REF_20.Index;
                Reference _MF_REF_21 = _MF_ADDR_X21;
                _MF_LCDATA.ko = _MF_REF_21.Bytes;
                _MF_LCDATA.kp = _MF_REF_21.Index;
                Reference _MF_REF_22 = _MF_ADDR_X22;
                _MF_LCDATA.kq = _MF_REF_22.Bytes;
                _MF_LCDATA.kr = _MF_REF_22.Index;
                Reference _MF_REF_23 = _MF_ADDR_X23;
                _MF_LCDATA.ks = _MF_REF_23.Bytes;
                _MF_LCDATA.kt = _MF_REF_23.Index;
                Reference _MF_REF_24 = _MF_ADDR_X24;
                _MF_LCDATA.ku = _MF_REF_24.Bytes;
                _MF_LCDATA.kv = _MF_REF_24.Index;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                Reference _MF_REF_25 = _MF_ADDR_X25;
                _MF_LCDATA.ky = _MF_REF_25.Bytes;
                _MF_LCDATA.kz = _MF_REF_25.Index;
                Reference _MF_REF_26 = _MF_ADDR_X26;
                _MF_LCDATA.la = _MF_REF_26.Bytes;
                _MF_LCDATA.lb = _MF_REF_26.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_207(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Same nine-parameter binding as ICECOUNT, performing paragraph 206.
        /// </summary>
        [Callable]
        public int ICERANGE(Reference _MF_ADDR_X27, Reference _MF_ADDR_X28, Reference _MF_ADDR_X29, Reference _MF_ADDR_X30, Reference _MF_ADDR_X31, Reference _MF_ADDR_X32, Reference _MF_ADDR_X33, Reference _MF_ADDR_X34, Reference _MF_ADDR_X35) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_27 = _MF_ADDR_X27;
                _MF_LCDATA.kg = _MF_REF_27.Bytes;
                _MF_LCDATA.kh = _MF_REF_27.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_28 = _MF_ADDR_X28;
                _MF_LCDATA.kk = _MF_REF_28.Bytes;
                _MF_LCDATA.kl = _MF_REF_28.Index;
                Reference _MF_REF_29 = _MF_ADDR_X29;
                _MF_LCDATA.km = _MF_REF_29.Bytes;
                _MF_LCDATA.kn = _MF_REF_29.Index;
                Reference _MF_REF_30 = _MF_ADDR_X30;
                _MF_LCDATA.ko = _MF_REF_30.Bytes;
                _MF_LCDATA.kp = _MF_REF_30.Index;
                Reference _MF_REF_31 = _MF_ADDR_X31;
                _MF_LCDATA.kq = _MF_REF_31.Bytes;
                _MF_LCDATA.kr = _MF_REF_31.Index;
                Reference _MF_REF_32 = _MF_ADDR_X32;
                _MF_LCDATA.ks = _MF_REF_32.Bytes;
                _MF_LCDATA.kt = _MF_REF_32.Index;
                Reference _MF_REF_33 = _MF_ADDR_X33;
                _MF_LCDATA.ku = _MF_REF_33.Bytes;
                _MF_LCDATA.kv = _MF_REF_33.Index;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                Reference _MF_REF_34 = _MF_ADDR_X34;
                _MF_LCDATA.ky = _MF_REF_34.Bytes;
                _MF_LCDATA.kz = _MF_REF_34.Index;
                Reference _MF_REF_35 = _MF_ADDR_X35;
                _MF_LCDATA.la = _MF_REF_35.Bytes;
                _MF_LCDATA.lb = _MF_REF_35.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_206(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Takes ten parameters: the eighth fills kw, which the nine-parameter entries leave null,
        /// so the ninth and tenth land in ky and la; performs paragraph 205.
        /// </summary>
        [Callable]
        public int ICESELE(Reference _MF_ADDR_X36, Reference _MF_ADDR_X37, Reference _MF_ADDR_X38, Reference _MF_ADDR_X39, Reference _MF_ADDR_X40, Reference _MF_ADDR_X41, Reference _MF_ADDR_X42, Reference _MF_ADDR_X43, Reference _MF_ADDR_X44, Reference _MF_ADDR_X45) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_36 = _MF_ADDR_X36;
                _MF_LCDATA.kg = _MF_REF_36.Bytes;
                _MF_LCDATA.kh = _MF_REF_36.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_37 = _MF_ADDR_X37;
                _MF_LCDATA.kk = _MF_REF_37.Bytes;
                _MF_LCDATA.kl = _MF_REF_37.Index;
                Reference _MF_REF_38 = _MF_ADDR_X38;
                _MF_LCDATA.km = _MF_REF_38.Bytes;
                _MF_LCDATA.kn = _MF_REF_38.Index;
                Reference _MF_REF_39 = _MF_ADDR_X39;
                _MF_LCDATA.ko = _MF_REF_39.Bytes;
                _MF_LCDATA.kp = _MF_REF_39.Index;
                Reference _MF_REF_40 = _MF_ADDR_X40;
                _MF_LCDATA.kq = _MF_REF_40.Bytes;
                _MF_LCDATA.kr = _MF_REF_40.Index;
                Reference _MF_REF_41 = _MF_ADDR_X41;
                _MF_LCDATA.ks = _MF_REF_41.Bytes;
                _MF_LCDATA.kt = _MF_REF_41.Index;
                Reference _MF_REF_42 = _MF_ADDR_X42;
                _MF_LCDATA.ku = _MF_REF_42.Bytes;
                _MF_LCDATA.kv = _MF_REF_42.Index;
                Reference _MF_REF_43 = _MF_ADDR_X43;
                _MF_LCDATA.kw = _MF_REF_43.Bytes;
                _MF_LCDATA.kx = _MF_REF_43.Index;
                Reference _MF_REF_44 = _MF_ADDR_X44;
                _MF_LCDATA.ky = _MF_REF_44.Bytes;
                _MF_LCDATA.kz = _MF_REF_44.Index;
                Reference _MF_REF_45 = _MF_ADDR_X45;
                _MF_LCDATA.la = _MF_REF_45.Bytes;
                _MF_LCDATA.lb = _MF_REF_45.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_205(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Nine parameters with a binding of its own: kg, kk, km, ko and kq take the first five, ks
        /// stays null, and the sixth through ninth go to ku, kw, ky and la; performs paragraph 204.
        /// </summary>
        [Callable]
        public int ICESELE_SUB(Reference _MF_ADDR_X45, Reference _MF_ADDR_X46, Reference _MF_ADDR_X47, Reference _MF_ADDR_X48, Reference _MF_ADDR_X49, Reference _MF_ADDR_X50, Reference _MF_ADDR_X51, Reference _MF_ADDR_X52, Reference _MF_ADDR_X53) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_45 = _MF_ADDR_X45;
                _MF_LCDATA.kg = _MF_REF_45.Bytes;
                _MF_LCDATA.kh = _MF_REF_45.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_46 = _MF_ADDR_X46;
                _MF_LCDATA.kk = _MF_REF_46.Bytes;
                _MF_LCDATA.kl = _MF_REF_46.Index;
                Reference _MF_REF_47 = _MF_ADDR_X47;
                _MF_LCDATA.km = _MF_REF_47.Bytes;
                _MF_LCDATA.kn = _MF_REF_47.Index;
                Reference _MF_REF_48 = _MF_ADDR_X48;
                _MF_LCDATA.ko = _MF_REF_48.Bytes;
                _MF_LCDATA.kp = _MF_REF_48.Index;
                Reference _MF_REF_49 = _MF_ADDR_X49;
                _MF_LCDATA.kq = _MF_REF_49.Bytes;
                _MF_LCDATA.kr = _MF_REF_49.Index;
                // Compared with ICESELE, every parameter from the sixth on sits one slot later
                // here (ICESELE puts its sixth in ks and its eighth in kw), so a paragraph reading
                // ks finds null under this entry.
                _MF_LCDATA.ks = null;
                _MF_LCDATA.kt = 0;
                Reference _MF_REF_50 = _MF_ADDR_X50;
                _MF_LCDATA.ku = _MF_REF_50.Bytes;
                _MF_LCDATA.kv = _MF_REF_50.Index;
                Reference _MF_REF_51 = _MF_ADDR_X51;
                _MF_LCDATA.kw = _MF_REF_51.Bytes;
                _MF_LCDATA.kx = _MF_REF_51.Index;
                Reference _MF_REF_52 = _MF_ADDR_X52;
                _MF_LCDATA.ky = _MF_REF_52.Bytes;
                _MF_LCDATA.kz = _MF_REF_52.Index;
                Reference _MF_REF_53 = _MF_ADDR_X53;
                _MF_LCDATA.la = _MF_REF_53.Bytes;
                _MF_LCDATA.lb = _MF_REF_53.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_204(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Same nine-parameter binding as ICECOUNT, performing paragraph 203.
        /// </summary>
        [Callable]
        public int ICESTATS(Reference _MF_ADDR_X54, Reference _MF_ADDR_X55, Reference _MF_ADDR_X56, Reference _MF_ADDR_X57, Reference _MF_ADDR_X58, Reference _MF_ADDR_X59, Reference _MF_ADDR_X60, Reference _MF_ADDR_X61, Reference _MF_ADDR_X62) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_54 = _MF_ADDR_X54;
                _MF_LCDATA.kg = _MF_REF_54.Bytes;
                _MF_LCDATA.kh = _MF_REF_54.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_55 = _MF_ADDR_X55;
                _MF_LCDATA.kk = _MF_REF_55.Bytes;
                _MF_LCDATA.kl = _MF_REF_55.Index;
                Reference _MF_REF_56 = _MF_ADDR_X56;
                _MF_LCDATA.km = _MF_REF_56.Bytes;
                _MF_LCDATA.kn = _MF_REF_56.Index;
                Reference _MF_REF_57 = _MF_ADDR_X57;
                _MF_LCDATA.ko = _MF_REF_57.Bytes;
                _MF_LCDATA.kp = _MF_REF_57.Index;
                Reference _MF_REF_58 = _MF_ADDR_X58;
                _MF_LCDATA.kq = _MF_REF_58.Bytes;
                _MF_LCDATA.kr = _MF_REF_58.Index;
                Reference _MF_REF_59 = _MF_ADDR_X59;
                _MF_LCDATA.ks = _MF_REF_59.Bytes;
                _MF_LCDATA.kt = _MF_REF_59.Index;
                Reference _MF_REF_60 = _MF_ADDR_X60;
                _MF_LCDATA.ku = _MF_REF_60.Bytes;
                _MF_LCDATA.kv = _MF_REF_60.Index;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                Reference _MF_REF_61 = _MF_ADDR_X61;
                _MF_LCDATA.ky = _MF_REF_61.Bytes;
                _MF_LCDATA.kz = _MF_REF_61.Index;
                Reference _MF_REF_62 = _MF_ADDR_X62;
                _MF_LCDATA.la = _MF_REF_62.Bytes;
                _MF_LCDATA.lb = _MF_REF_62.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_203(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Same nine-parameter binding as ICECOUNT, performing paragraph 202.
        /// </summary>
        [Callable]
        public int ICEUNIQ(Reference _MF_ADDR_X63, Reference _MF_ADDR_X64, Reference _MF_ADDR_X65, Reference _MF_ADDR_X66, Reference _MF_ADDR_X67, Reference _MF_ADDR_X68, Reference _MF_ADDR_X69, Reference _MF_ADDR_X70, Reference _MF_ADDR_X71) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_63 = _MF_ADDR_X63;
                _MF_LCDATA.kg = _MF_REF_63.Bytes;
                _MF_LCDATA.kh = _MF_REF_63.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_64 = _MF_ADDR_X64;
                _MF_LCDATA.kk = _MF_REF_64.Bytes;
                _MF_LCDATA.kl = _MF_REF_64.Index;
                Reference _MF_REF_65 = _MF_ADDR_X65;
                _MF_LCDATA.km = _MF_REF_65.Bytes;
                _MF_LCDATA.kn = _MF_REF_65.Index;
                Reference _MF_REF_66 = _MF_ADDR_X66;
                _MF_LCDATA.ko = _MF_REF_66.Bytes;
                _MF_LCDATA.kp = _MF_REF_66.Index;
                Reference _MF_REF_67 = _MF_ADDR_X67;
                _MF_LCDATA.kq = _MF_REF_67.Bytes;
                _MF_LCDATA.kr = _MF_REF_67.Index;
                Reference _MF_REF_68 = _MF_ADDR_X68;
                _MF_LCDATA.ks = _MF_REF_68.Bytes;
                _MF_LCDATA.kt = _MF_REF_68.Index;
                Reference _MF_REF_69 = _MF_ADDR_X69;
                _MF_LCDATA.ku = _MF_REF_69.Bytes;
                _MF_LCDATA.kv = _MF_REF_69.Index;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                Reference _MF_REF_70 = _MF_ADDR_X70;
                _MF_LCDATA.ky = _MF_REF_70.Bytes;
                _MF_LCDATA.kz = _MF_REF_70.Index;
                Reference _MF_REF_71 = _MF_ADDR_X71;
                _MF_LCDATA.la = _MF_REF_71.Bytes;
                _MF_LCDATA.lb = _MF_REF_71.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_202(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Same nine-parameter binding as ICECOUNT, performing paragraph 201.
        /// </summary>
        [Callable]
        public int ICEVERI(Reference _MF_ADDR_X72, Reference _MF_ADDR_X73, Reference _MF_ADDR_X74, Reference _MF_ADDR_X75, Reference _MF_ADDR_X76, Reference _MF_ADDR_X77, Reference _MF_ADDR_X78, Reference _MF_ADDR_X79, Reference _MF_ADDR_X80) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_72 = _MF_ADDR_X72;
                _MF_LCDATA.kg = _MF_REF_72.Bytes;
                _MF_LCDATA.kh = _MF_REF_72.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_73 = _MF_ADDR_X73;
                _MF_LCDATA.kk = _MF_REF_73.Bytes;
                _MF_LCDATA.kl = _MF_REF_73.Index;
                Reference _MF_REF_74 = _MF_ADDR_X74;
                _MF_LCDATA.km = _MF_REF_74.Bytes;
                _MF_LCDATA.kn = _MF_REF_74.Index;
                Reference _MF_REF_75 = _MF_ADDR_X75;
                _MF_LCDATA.ko = _MF_REF_75.Bytes;
                _MF_LCDATA.kp = _MF_REF_75.Index;
                Reference _MF_REF_76 = _MF_ADDR_X76;
                _MF_LCDATA.kq = _MF_REF_76.Bytes;
                _MF_LCDATA.kr = _MF_REF_76.Index;
                Reference _MF_REF_77 = _MF_ADDR_X77;
                _MF_LCDATA.ks = _MF_REF_77.Bytes;
                _MF_LCDATA.kt = _MF_REF_77.Index;
                Reference _MF_REF_78 = _MF_ADDR_X78;
                _MF_LCDATA.ku = _MF_REF_78.Bytes;
                _MF_LCDATA.kv = _MF_REF_78.Index;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                Reference _MF_REF_79 = _MF_ADDR_X79;
                _MF_LCDATA.ky = _MF_REF_79.Bytes;
                _MF_LCDATA.kz = _MF_REF_79.Index;
                Reference _MF_REF_80 = _MF_ADDR_X80;
                _MF_LCDATA.la = _MF_REF_80.Bytes;
                _MF_LCDATA.lb = _MF_REF_80.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_201(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Same nine-parameter binding as ICECOUNT, performing paragraph 200.
        /// </summary>
        [Callable]
        public int ICESPLI(Reference _MF_ADDR_X81, Reference _MF_ADDR_X82, Reference _MF_ADDR_X83, Reference _MF_ADDR_X84, Reference _MF_ADDR_X85, Reference _MF_ADDR_X86, Reference _MF_ADDR_X87, Reference _MF_ADDR_X88, Reference _MF_ADDR_X89) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_81 = _MF_ADDR_X81;
                _MF_LCDATA.kg = _MF_REF_81.Bytes;
                _MF_LCDATA.kh = _MF_REF_81.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_82 = _MF_ADDR_X82;
                _MF_LCDATA.kk = _MF_REF_82.Bytes;
                _MF_LCDATA.kl = _MF_REF_82.Index;
                Reference _MF_REF_83 = _MF_ADDR_X83;
                _MF_LCDATA.km = _MF_REF_83.Bytes;
                _MF_LCDATA.kn = _MF_REF_83.Index;
                Reference _MF_REF_84 = _MF_ADDR_X84;
                _MF_LCDATA.ko = _MF_REF_84.Bytes;
                _MF_LCDATA.kp = _MF_REF_84.Index;
                Reference _MF_REF_85 = _MF_ADDR_X85;
                _MF_LCDATA.kq = _MF_REF_85.Bytes;
                _MF_LCDATA.kr = _MF_REF_85.Index;
                Reference _MF_REF_86 = _MF_ADDR_X86;
                _MF_LCDATA.ks = _MF_REF_86.Bytes;
                _MF_LCDATA.kt = _MF_REF_86.Index;
                Reference _MF_REF_87 = _MF_ADDR_X87;
                _MF_LCDATA.ku = _MF_REF_87.Bytes;
                _MF_LCDATA.kv = _MF_REF_87.Index;
                _MF_LCDATA.kw = null;
                _MF_LCDATA.kx = 0;
                Reference _MF_REF_88 = _MF_ADDR_X88;
                _MF_LCDATA.ky = _MF_REF_88.Bytes;
                _MF_LCDATA.kz = _MF_REF_88.Index;
                Reference _MF_REF_89 = _MF_ADDR_X89;
                _MF_LCDATA.la = _MF_REF_89.Bytes;
                _MF_LCDATA.lb = _MF_REF_89.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_200(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Ten parameters bound like ICESELE, with the eighth in kw and the last in la, performing
        /// paragraph 199.
        /// </summary>
        [Callable]
        public int ICERESZ(Reference _MF_ADDR_X90, Reference _MF_ADDR_X91, Reference _MF_ADDR_X92, Reference _MF_ADDR_X93, Reference _MF_ADDR_X94, Reference _MF_ADDR_X95, Reference _MF_ADDR_X96, Reference _MF_ADDR_X97, Reference _MF_ADDR_X98, Reference _MF_ADDR_X99) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            bool _MF_LOCKED = false;
            System.Threading.Monitor.Enter(this, ref _MF_LOCKED);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.ke = null;
                _MF_LCDATA.kf = 0;
                Reference _MF_REF_90 = _MF_ADDR_X90;
                _MF_LCDATA.kg = _MF_REF_90.Bytes;
                _MF_LCDATA.kh = _MF_REF_90.Index;
                _MF_LCDATA.ki = null;
                _MF_LCDATA.kj = 0;
                Reference _MF_REF_91 = _MF_ADDR_X91;
                _MF_LCDATA.kk = _MF_REF_91.Bytes;
                _MF_LCDATA.kl = _MF_REF_91.Index;
                Reference _MF_REF_92 = _MF_ADDR_X92;
                _MF_LCDATA.km = _MF_REF_92.Bytes;
                _MF_LCDATA.kn = _MF_REF_92.Index;
                Reference _MF_REF_93 = _MF_ADDR_X93;
                _MF_LCDATA.ko = _MF_REF_93.Bytes;
                _MF_LCDATA.kp = _MF_REF_93.Index;
                Reference _MF_REF_94 = _MF_ADDR_X94;
                _MF_LCDATA.kq = _MF_REF_94.Bytes;
                _MF_LCDATA.kr = _MF_REF_94.Index;
                Reference _MF_REF_95 = _MF_ADDR_X95;
                _MF_LCDATA.ks = _MF_REF_95.Bytes;
                _MF_LCDATA.kt = _MF_REF_95.Index;
                Reference _MF_REF_96 = _MF_ADDR_X96;
                _MF_LCDATA.ku = _MF_REF_96.Bytes;
                _MF_LCDATA.kv = _MF_REF_96.Index;
                Reference _MF_REF_97 = _MF_ADDR_X97;
                _MF_LCDATA.kw = _MF_REF_97.Bytes;
                _MF_LCDATA.kx = _MF_REF_97.Index;
                Reference _MF_REF_98 = _MF_ADDR_X98;
                _MF_LCDATA.ky = _MF_REF_98.Bytes;
                _MF_LCDATA.kz = _MF_REF_98.Index;
                Reference _MF_REF_99 = _MF_ADDR_X99;
                _MF_LCDATA.la = _MF_REF_99.Bytes;
                _MF_LCDATA.lb = _MF_REF_99.Index;
                _MF_LCDATA.lc = null;
                _MF_LCDATA.ld = 0;
                _MF_LCDATA.le = null;
                _MF_LCDATA.lf = 0;
                _MF_LCDATA.lg = null;
                _MF_LCDATA.lh = 0;
                _MF_LCDATA.li = null;
                _MF_LCDATA.lj = 0;
                _MF_LCDATA.lk = null;
                _MF_LCDATA.ll = 0;
                _MF_LCDATA.lm = null;
                _MF_LCDATA.ln = 0;
                _MF_LCDATA.lo = null;
                _MF_LCDATA.lp = 0;
                _MF_PERFORM_278_199(ref _MF_LCDATA);
                return ic;
            } finally {
                if( _MF_LOCKED ) {
                    System.Threading.Monitor.Exit(this);
                }
                Control.ProgramExit(_MF_THREAD);
            }
        }
        /// <summary>
        /// Sends one file-handler request for the block at 53064. Byte 53132, 68 bytes into the
        /// block, gets 250 and byte 53133 gets the operation code. EXTFH then receives that
        /// two-byte code area and the whole 216-byte block, and leaves its outcome in the block,
        /// whose first byte callers check afterwards.
        /// </summary>
        [SpecialName]
        private void id(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            // The GARDELIO handle is loaded on first use and cached in its own field, so later calls
            // skip Control.Load.
            IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_1;
            if( null == _MF_DEP_HANDLE ) {
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_DEP_HANDLE = _MF_CIPTR_1;
            }
            GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
            _MF_WSBLOCK[53132] = 250;
            // The cast keeps only the low 8 bits of the code, so 300 would arrive as 44; the codes
            // passed in this class (128, 230 and 243) all fit in a byte.
            _MF_WSBLOCK[53133] = (byte)_MF_FHPARAM;
            _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53132, 2), new Reference(_MF_WSBLOCK, 53064, 216));
        }
        /// <summary>
        /// Same request shape as id, for the block at 53280 with its code area at 53348 (again
        /// block + 68), cached in _MF_CIPTR_2.
        /// </summary>
        [SpecialName]
        private void ie(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_2;
            if( null == _MF_DEP_HANDLE ) {
                _MF_CIPTR_2 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_DEP_HANDLE = _MF_CIPTR_2;
            }
            GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
            _MF_WSBLOCK[53348] = 250;
            _MF_WSBLOCK[53349] = (byte)_MF_FHPARAM;
            _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53348, 2), new Reference(_MF_WSBLOCK, 53280, 216));
        }
        /// <summary>
        /// Same request shape for the block at 53496 (code area at 53564), cached in _MF_CIPTR_3.
        /// Paragraphs 131 and 157 use it after preparing the 2048-byte area at 2192.
        /// </summary>
        [SpecialName]
        private void ig(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_3;
            if( null == _MF_DEP_HANDLE ) {
                _MF_CIPTR_3 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_DEP_HANDLE = _MF_CIPTR_3;
            }
            GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
            _MF_WSBLOCK[53564] = 250;
            _MF_WSBLOCK[53565] = (byte)_MF_FHPARAM;
            _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53564, 2), new Reference(_MF_WSBLOCK, 53496, 216));
        }
        /// <summary>
        /// Same request shape for the block at 53712 (code area at 53780), cached in _MF_CIPTR_4.
        /// Paragraph 170 uses it.
        /// </summary>
        [SpecialName]
        private void ih(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_4;
            if( null == _MF_DEP_HANDLE ) {
                _MF_CIPTR_4 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_DEP_HANDLE = _MF_CIPTR_4;
            }
            GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
            _MF_WSBLOCK[53780] = 250;
            _MF_WSBLOCK[53781] = (byte)_MF_FHPARAM;
            _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53780, 2), new Reference(_MF_WSBLOCK, 53712, 216));
        }
        /// <summary>
        /// Same request shape for the block at 53928 (code area at 53996), cached in _MF_CIPTR_5.
        /// Paragraph 178 uses it.
        /// </summary>
        [SpecialName]
        private void ii(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_5;
            if( null == _MF_DEP_HANDLE ) {
                _MF_CIPTR_5 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_DEP_HANDLE = _MF_CIPTR_5;
            }
            GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
            _MF_WSBLOCK[53996] = 250;
            _MF_WSBLOCK[53997] = (byte)_MF_FHPARAM;
            _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53996, 2), new Reference(_MF_WSBLOCK, 53928, 216));
        }
        /// <summary>
        /// Same request shape for the block at 54144 (code area at 54212), cached in _MF_CIPTR_6.
        /// </summary>
        [SpecialName]
        private void ij(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_6;
            if( null == _MF_DEP_HANDLE ) {
                _MF_CIPTR_6 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_DEP_HANDLE = _MF_CIPTR_6;
            }
            GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
            _MF_WSBLOCK[54212] = 250;
            _MF_WSBLOCK[54213] = (byte)_MF_FHPARAM;
            _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 54212, 2), new Reference(_MF_WSBLOCK, 54144, 216));
        }
        /// <summary>
        /// Same request shape for the last block at 54360 (code area at 54428), cached in
        /// _MF_CIPTR_7.
        /// </summary>
        [SpecialName]
        private void ik(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_7;
            if( null == _MF_DEP_HANDLE ) {
                _MF_CIPTR_7 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_DEP_HANDLE = _MF_CIPTR_7;
            }
            GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
            _MF_WSBLOCK[54428] = 250;
            _MF_WSBLOCK[54429] = (byte)_MF_FHPARAM;
            _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 54428, 2), new Reference(_MF_WSBLOCK, 54360, 216));
        }
        /// <summary>
        /// Picks paragraph 196 or 197 from the second byte of the parameter bound to la. kd is true
        /// only when la[lb + 1] is 1, so 1 goes to 196 and any other value, including 0 or 2, goes
        /// to 197. la is bound only by the ICE entry points; the main entry leaves it null.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_194(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( kd(_MF_LCDATA.la, _MF_LCDATA.lb) ) {
                _MF_PERFORM_278_196(ref _MF_LCDATA);
            } else {
                _MF_PERFORM_278_197(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Does nothing unless flag byte 27990 is non-zero. Otherwise it sets ke/kf to the file
        /// block at 53928 before performing 182, so 182 receives that block in those slots. It then
        /// either issues request 243 through ii or writes 2 into the third byte of the la parameter
        /// and performs 181, and in both cases it counts the pass in fy and performs 175.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_178(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if (ar[27990] != 0) {
                {
                    ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                    byte[] fileBlock = _MF_WSBLOCK;
                    int fileOffset = 53928;
                    fileData.ke = fileBlock;
                    _MF_LCDATA.kf = fileOffset;
                    _MF_PERFORM_278_182(ref _MF_LCDATA);
                    // Tests la[lb + 1], the same byte kd checks; a value of 1 takes the request
                    // path.
                    if( _MF_LCDATA.la[_MF_LCDATA.lb + 1] == 1 ) {
                        // Stores 1 into the two-byte field at 53990, 62 bytes into the block at
                        // 53928, before the request. Paragraphs 131, 157 and 170 set the same
                        // offset in their own blocks (53558 and 53774).
                        CompX.Store32bitU(1, ar, 53990, 2);
                        ii(243, ref _MF_LCDATA);
                        // The request's outcome is read back from the block's first byte. Any
                        // value above 50 throws with that block, so fy is not incremented and 175
                        // is not performed.
                        if( 50 < ar[53928] ) {
                            throw new COBOLFileHandlingException(ar, 53928);
                        }
                    } else {
                        // Writes 2 into the third byte of the la parameter; paragraph 170 writes 1
                        // into the same byte on its matching branch.
                        _MF_LCDATA.la[_MF_LCDATA.lb + 2] = 2;
                        _MF_PERFORM_278_181(ref _MF_LCDATA);
                    }
                    // Incremented once per pass, whichever branch ran; as a uint it wraps to 0
                    // after 4,294,967,295.
                    fy++;
                    _MF_PERFORM_278_175(ref _MF_LCDATA);
                }
            }
        }
        /// <summary>
        /// Unconditional counterpart of 178 for the block at 53712. It tests the first byte of the
        /// la parameter (la[lb]) rather than the second, issues request 243 through ih, writes 1
        /// into la[lb + 2] on the other branch, and leaves fy alone.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_170(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            {
                ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                byte[] fileBlock = _MF_WSBLOCK;
                int fileOffset = 53712;
                fileData.ke = fileBlock;
                _MF_LCDATA.kf = fileOffset;
                _MF_PERFORM_278_182(ref _MF_LCDATA);
                if( _MF_LCDATA.la[_MF_LCDATA.lb] == 1 ) {
                    CompX.Store32bitU(1, ar, 53774, 2);
                    ih(243, ref _MF_LCDATA);
                    if( 50 < ar[53712] ) {
                        throw new COBOLFileHandlingException(ar, 53712);
                    }
                } else {
                    _MF_LCDATA.la[_MF_LCDATA.lb + 2] = 1;
                    _MF_PERFORM_278_181(ref _MF_LCDATA);
                }
                _MF_PERFORM_278_175(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Acts only while byte 27976 is 0; paragraph 63 sets it to 1, and after that this
        /// paragraph does nothing. It moves the 2048 bytes at 32560 into the area at 2192, sets the
        /// field at 53558 to 1, and issues request 230 through ig when bytes 27977 and 27988 are
        /// both 0, or 243 otherwise. Paragraph 52 sets 27988 to 1 and so forces 243.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_131(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if (ar[27976] == 0) {
                if( ar[27977] == 0 && ar[27988] == 0 ) {
                    // The copy replaces the full 2048-byte area at 2192 that paragraph 138
                    // otherwise fills, so no fill bytes are left in that area when the request is
                    // made.
                    Buffer.BlockCopy(ar, 32560, ar, 2192, 2048);
                    CompX.Store32bitU(1, ar, 53558, 2);
                    ig(230, ref _MF_LCDATA);
                    // Each request is checked straight away; a first byte above 50 in the block at
                    // 53496 throws before the second copy below can run.
                    if( 50 < ar[53496] ) {
                        throw new COBOLFileHandlingException(ar, 53496);
                    }
                } else {
                    Buffer.BlockCopy(ar, 32560, ar, 2192, 2048);
                    CompX.Store32bitU(1, ar, 53558, 2);
                    ig(243, ref _MF_LCDATA);
                    if( 50 < ar[53496] ) {
                        throw new COBOLFileHandlingException(ar, 53496);
                    }
                }
                // When byte 27997 is non-zero, a second request follows. It copies the next 2048
                // bytes, starting at 34608 (32560 + 2048), into the same area at 2192 and always
                // uses 243.
                if( ar[27997] != 0 ) {
                    Buffer.BlockCopy(ar, 34608, ar, 2192, 2048);
                    CompX.Store32bitU(1, ar, 53558, 2);
                    ig(243, ref _MF_LCDATA);
                    if( 50 < ar[53496] ) {
                        throw new COBOLFileHandlingException(ar, 53496);
                    }
                }
            }
        }
        /// <summary>
        /// Fills the area from 2192 up to 4240 (2192 + 2048) with byte value 32 when flag 27992 is
        /// 0, and with 64 otherwise.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_138(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if (ar[27992] == 0) {
                Alphanumeric.InitBlock(ar, 2192, 32, 2048);
            } else {
                Alphanumeric.InitBlock(ar, 2192, 64, 2048);
            }
        }
        /// <summary>
        /// Issues request 243 on the block at 53496 right after 138 has refilled the area at 2192,
        /// so the request carries only the fill byte rather than bytes left by 131.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_157(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_PERFORM_278_138(ref _MF_LCDATA);
            CompX.Store32bitU(1, ar, 53558, 2);
            ig(243, ref _MF_LCDATA);
            if( 50 < ar[53496] ) {
                throw new COBOLFileHandlingException(ar, 53496);
            }
        }
        /// <summary>
        /// Always performs 135, then returns exactly what 136 returns.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_129(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_PERFORM_278_135(ref _MF_LCDATA);
            if( !_MF_PERFORM_278_136(ref _MF_LCDATA) ) return false;
            return true;
        }
        /// <summary>
        /// Setting gv to 1 makes jk true and jj false.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_108(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            gv = 1;
        }
        /// <summary>
        /// Setting gu to 1 makes ji true and jh false.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_107(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            gu = 1;
        }
        /// <summary>
        /// Clears flag byte 27991.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_89(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[27991] = 0;
        }
        /// <summary>
        /// Puts 2 into selector byte 40388 before performing 26; paragraph 12 does the same with 0.
        /// Paragraph 26 therefore runs with whichever value its caller chose, and its result is
        /// passed straight back.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_20(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[40388] = 2;
            if( !_MF_PERFORM_278_26(ref _MF_LCDATA) ) return false;
            return true;
        }
        /// <summary>
        /// Performs 6 and then sets ic to 8, so any code that 6 left in ic is replaced; the true
        /// result goes back to the caller.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_177(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_PERFORM_278_6(ref _MF_LCDATA);
            ic = 8;
            return true;
        }
        /// <summary>
        /// Sets flag byte 27987 to 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_66(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[27987] = 1;
        }
        /// <summary>
        /// Sets byte 27976 to 1, which makes paragraph 131 skip all of its work from then on.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_63(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[27976] = 1;
        }
        /// <summary>
        /// Paragraphs 61 and 60 put 2 and 1 into the same byte, 27975, so whichever runs last
        /// decides its value.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_61(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[27975] = 2;
        }
        [SpecialName]
        private void _MF_PERFORM_278_60(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[27975] = 1;
        }
        /// <summary>
        /// Sets byte 27988 to 1, which steers paragraph 131's first request to code 243 instead of
        /// 230.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_52(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[27988] = 1;
        }
        /// <summary>
        /// Returns true when 98 does. When 98 returns false, it performs 120 before passing false
        /// back, so 120 runs only on that path.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_101(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( !_MF_PERFORM_278_98(ref _MF_LCDATA) ) {
                _MF_PERFORM_278_120(ref _MF_LCDATA);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Passes back 39's result unchanged.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( !_MF_PERFORM_278_39(ref _MF_LCDATA) ) return false;
            return true;
        }
        /// <summary>
        /// Performs 87, 11, 96 and 88 left to right and stops at the first that returns true,
        /// returning true; it returns false only when all four return false. A true from 87 means
        /// the other three never run, and because 88 starts by performing 11 again, 11 can run
        /// twice in one evaluation.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_100(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( !_MF_PERFORM_278_87(ref _MF_LCDATA) && !_MF_PERFORM_278_11(ref _MF_LCDATA) && !_MF_PERFORM_278_96(ref _MF_LCDATA) && !_MF_PERFORM_278_88(ref _MF_LCDATA) ) return false;
            return true;
        }
        /// <summary>
        /// Same short-circuit chain as 100 but without 96: 87, then 11, then 88.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_102(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( !_MF_PERFORM_278_87(ref _MF_LCDATA) && !_MF_PERFORM_278_11(ref _MF_LCDATA) && !_MF_PERFORM_278_88(ref _MF_LCDATA) ) return false;
            return true;
        }
        /// <summary>
        /// Sets flag byte 27994 to 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_31(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[27994] = 1;
        }
        /// <summary>
        /// Performs 6, then sets ic to 12, overriding whatever 6 stored there.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_38(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_PERFORM_278_6(ref _MF_LCDATA);
            ic = 12;
            return true;
        }
        /// <summary>
        /// True as soon as 11 returns true, in which case 94 is skipped; otherwise it passes back
        /// 94's result.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_88(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( !_MF_PERFORM_278_11(ref _MF_LCDATA) && !_MF_PERFORM_278_94(ref _MF_LCDATA) ) return false;
            return true;
        }
        [SpecialName]
        private bool _MF_PERFORM_278_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[40388] = 0;
            if( !_MF_PERFORM_278_26(ref _MF_LCDATA) ) return false;
            return true;
        }
        /// <summary>
        /// Performs 6, then sets ic to 16; paragraph 153 does the same thing.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_53(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_PERFORM_278_6(ref _MF_LCDATA);
            ic = 16;
            return true;
        }
        /// <summary>
        /// Loops by performing 8, leaving with false once fk is non-zero, and otherwise performing
        /// 9, returning true the first time 9 does. fk is checked before 9, so the pass on which 8
        /// sets fk skips 9; the loop keeps going until one of those two exits happens.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            while (true) {
                _MF_PERFORM_278_8(ref _MF_LCDATA);
                if( 0 != fk ) break;
                if( _MF_PERFORM_278_9(ref _MF_LCDATA) ) return true;
            }
            return false;
        }
        /// <summary>
        /// Same effect as 53: performs 6, then ic becomes 16.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_153(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_PERFORM_278_6(ref _MF_LCDATA);
            ic = 16;
            return true;
        }
        /// <summary>
        /// Performs 95 at least once and returns true as soon as it does; otherwise it repeats
        /// until fk becomes non-zero and then returns false. Unlike 2, fk is tested after the
        /// paragraph runs.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            while (true) {
                if( _MF_PERFORM_278_95(ref _MF_LCDATA) ) return true;
                if( 0 != fk ) break;
            }
            return false;
        }
        /// <summary>
        /// Calls the job-step resource manager with hz and the 268-byte area at 36968. It first
        /// asks the GARDELIO handle for an access object and stores that call's return value in ic.
        /// If the object carries an EsFh, the call goes to it directly; otherwise it goes to the
        /// named entry through Control.Call. Either way, ic is then overwritten with the manager's
        /// result.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            {
                IEsFh esFh = null;
                EsFhAccess esFhAccess = null;
                mfjtool program = this;
                IObjectControl handle = _MF_CIPTR_16;
                if( null == handle ) {
                    _MF_CIPTR_16 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    handle = _MF_CIPTR_16;
                }
                // The access object comes back through the ref argument, and its EsFh is read
                // right after this call.
                program.ic = ((GARDELIO)handle).XFH_GET_ESFH_ACCESS(ref esFhAccess);
                esFh = esFhAccess.EsFh;
                if( null != esFh ) {
                    // Reduced modulo 1,000,000,000 before being stored, so 1,234,567,890 would
                    // become 234,567,890; the Control.Call branch stores its result without that
                    // reduction.
                    ic = esFh.MvsJobStepResourceMgr(hz, new Reference(ar, 36968, 268, -1744830464)) % 1000000000;
                } else {
                    program = this;
                    uint callConvention = 0;
                    String entryName = "MVS_JOB_STEP_RESOURCE_MGR";
                    Object[] callArgs = new Object[2];
                    callArgs[0] = hz;
                    callArgs[1] = new Reference(ar, 36968, 268, -1744830464);
                    program.ic = (int)Control.Call(callConvention, entryName, callArgs, this);
                }
            }
        }
        /// <summary>
        /// Sets byte 51152 to 65 and hz to 1, then performs 4. When 4 leaves ic at 0, it picks 69
        /// or 65 from byte 37142, which is 174 bytes into the area 4 passed. The MF_CHARSET
        /// environment variable can then override that byte.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            ar[51152] = 65;
            hz = 1;
            _MF_PERFORM_278_4(ref _MF_LCDATA);
            // A non-zero ic from 4 keeps the default 65 in place.
            if( 0 == ic ) {
                if( ar[37142] == 0 ) {
                    ar[51152] = 69;
                } else {
                    ar[51152] = 65;
                }
            }
            // SetName must come before GetEnvVar. The exception state is checked after the read,
            // and only a successful read is moved into the one-byte target at 51152.
            EnvVar.SetName("MF_CHARSET", this);
            byte[] target = ar;
            int targetOffset = 51152;
            int targetLength = 1;
            string value = EnvVar.GetEnvVar(this);
            if( EnvVar.IsOnException(this) ) {
            } else {
                Helper.MoveStringToAlpha(target, targetOffset, targetLength, value, this);
            }
        }
        /// <summary>
        /// Main paragraph: 0 sets up, then 1 and 2 run in turn, with 2 reached only when 1 returns
        /// false. The finally block runs whether they return true, return false or throw. It sends
        /// operation 128 to each of the seven file blocks whose byte 7 is below 128, in the order
        /// 53064, 53280, 53712, 53496, 53928, 54144, 54360.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_278_210(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            _MF_PERFORM_278_0(ref _MF_LCDATA);
            try {
                // A true return here leaves through the finally block but skips the ic assignment
                // from ge at the end, so ic keeps whatever the paragraphs set.
                if( _MF_PERFORM_278_1(ref _MF_LCDATA) ) return true;
                if( _MF_PERFORM_278_2(ref _MF_LCDATA) ) return true;
            } finally {
                {
                    ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                    byte[] fileBlock = _MF_WSBLOCK;
                    int fileOffset = 53064;
                    fileData.ke = fileBlock;
                    _MF_LCDATA.kf = fileOffset;
                    // Byte 7 of the block (53071 here) is the same byte _MF_CANCEL tests; the
                    // block is sent operation 128 only while that byte is below 128.
                    if( _MF_LCDATA.ke[_MF_LCDATA.kf + 7] < 128 ) {
                        id(128, ref _MF_LCDATA);
                        // An exception thrown here from inside finally replaces any return or
                        // exception already under way, and the blocks later in this list are not
                        // processed.
                        if( 50 < ar[53064] ) {
                            throw new COBOLFileHandlingException(ar, 53064);
                        }
                    }
                }
                {
                    ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                    byte[] fileBlock = _MF_WSBLOCK;
                    int fileOffset = 53280;
                    fileData.ke = fileBlock;
                    _MF_LCDATA.kf = fileOffset;
                    if( _MF_LCDATA.ke[_MF_LCDATA.kf + 7] < 128 ) {
                        ie(128, ref _MF_LCDATA);
                        if( 50 < ar[53280] ) {
                            throw new COBOLFileHandlingException(ar, 53280);
                        }
                    }
                }
                {
                    ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                    byte[] fileBlock = _MF_WSBLOCK;
                    // The block at 53712 is handled before the one at 53496, so this sequence does
                    // not follow address order.
                    int fileOffset = 53712;
                    fileData.ke = fileBlock;
                    _MF_LCDATA.kf = fileOffset;
                    if( _MF_LCDATA.ke[_MF_LCDATA.kf + 7] < 128 ) {
                        ih(128, ref _MF_LCDATA);
                        if( 50 < ar[53712] ) {
                            throw new COBOLFileHandlingException(ar, 53712);
                        }
                    }
                }
                {
                    ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                    byte[] fileBlock = _MF_WSBLOCK;
                    int fileOffset = 53496;
                    fileData.ke = fileBlock;
                    _MF_LCDATA.kf = fileOffset;
                    if( _MF_LCDATA.ke[_MF_LCDATA.kf + 7] < 128 ) {
                        ig(128, ref _MF_LCDATA);
                        if( 50 < ar[53496] ) {
                            throw new COBOLFileHandlingException(ar, 53496);
                        }
                    }
                }
                {
                    ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                    byte[] fileBlock = _MF_WSBLOCK;
                    int fileOffset = 53928;
                    fileData.ke = fileBlock;
                    _MF_LCDATA.kf = fileOffset;
                    if( _MF_LCDATA.ke[_MF_LCDATA.kf + 7] < 128 ) {
                        ii(128, ref _MF_LCDATA);
                        if( 50 < ar[53928] ) {
                            throw new COBOLFileHandlingException(ar, 53928);
                        }
                    }
                }
                {
                    ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                    byte[] fileBlock = _MF_WSBLOCK;
                    int fileOffset = 54144;
                    fileData.ke = fileBlock;
                    _MF_LCDATA.kf = fileOffset;
                    if( _MF_LCDATA.ke[_MF_LCDATA.kf + 7] < 128 ) {
                        ij(128, ref _MF_LCDATA);
                        if( 50 < ar[54144] ) {
                            throw new COBOLFileHandlingException(ar, 54144);
                        }
                        // Only for the block at 54144 does paragraph 3 run, and only after the
                        // operation-128 request was actually issued and came back with a status of
                        // 50 or less.
                        _MF_PERFORM_278_3(ref _MF_LCDATA);
                    }
                }
                {
                    ref _MF_LCTYPE_1 fileData = ref _MF_LCDATA;
                    byte[] fileBlock = _MF_WSBLOCK;
                    int fileOffset = 54360;
                    fileData.ke = fileBlock;
                    _MF_LCDATA.kf = fileOffset;
                    if( _MF_LCDATA.ke[_MF_LCDATA.kf + 7] < 128 ) {
                        ik(128, ref _MF_LCDATA);
                        if( 50 < ar[54360] ) {
                            throw new COBOLFileHandlingException(ar, 54360);
                        }
                    }
                }
            }
            // Reached only when neither 1 nor 2 returned true. ge is cast to int before the
            // modulo, so 1,500,000,000 gives 500,000,000, while 3,000,000,000 first becomes
            // -1,294,967,296 in the default unchecked context and ends as -294,967,296.
            ic = (int)ge % 1000000000;
            return true;
        }
        /// <summary>
        /// Condition tests, each comparing one stored value with a constant: im and io test fp for
        /// 1 and 0, ip and iq test fq, ir and it test fr, and iu and iv test fs for 1 and 2.
        /// </summary>
        [SpecialName]
        private bool im() {
            return( 1 == fp );
        }
        [SpecialName]
        private bool io() {
            return( 0 == fp );
        }
        [SpecialName]
        private bool ip() {
            return( 1 == fq );
        }
        [SpecialName]
        private bool iq() {
            return( 0 == fq );
        }
        [SpecialName]
        private bool ir() {
            return( 1 == fr );
        }
        [SpecialName]
        private bool it() {
            return( 0 == fr );
        }
        [SpecialName]
        private bool iu() {
            return( 1 == fs );
        }
        [SpecialName]
        private bool iv() {
            return( 2 == fs );
        }
        /// <summary>
        /// Reads working-storage byte 17375 directly instead of a scalar field and is true only for
        /// value 78.
        /// </summary>
        [SpecialName]
        private bool iw() {
            return( 78 == _MF_WSBLOCK[17375] );
        }
        /// <summary>
        /// ix through jc test gm for 1 through 6; any value outside that range, such as 0, makes
        /// all six false.
        /// </summary>
        [SpecialName]
        private bool ix() {
            return( 1 == gm );
        }
        [SpecialName]
        private bool iy() {
            return( 2 == gm );
        }
        [SpecialName]
        private bool iz() {
            return( 3 == gm );
        }
        [SpecialName]
        private bool ja() {
            return( 4 == gm );
        }
        [SpecialName]
        private bool jb() {
            return( 5 == gm );
        }
        [SpecialName]
        private bool jc() {
            return( 6 == gm );
        }
        /// <summary>
        /// jd through jg test gt for 0 through 3.
        /// </summary>
        [SpecialName]
        private bool jd() {
            return( 0 == gt );
        }
        [SpecialName]
        private bool je() {
            return( 1 == gt );
        }
        [SpecialName]
        private bool jf() {
            return( 2 == gt );
        }
        [SpecialName]
        private bool jg() {
            return( 3 == gt );
        }
        /// <summary>
        /// gu is set to 1 by paragraph 107, after which ji holds and jh does not; jj and jk do the
        /// same for gv and paragraph 108.
        /// </summary>
        [SpecialName]
        private bool jh() {
            return( 0 == gu );
        }
        [SpecialName]
        private bool ji() {
            return( 1 == gu );
        }
        [SpecialName]
        private bool jj() {
            return( 0 == gv );
        }
        [SpecialName]
        private bool jk() {
            return( 1 == gv );
        }
        /// <summary>
        /// jl, jm and jn test gw for 0, 1 and 2.
        /// </summary>
        [SpecialName]
        private bool jl() {
            return( 0 == gw );
        }
        [SpecialName]
        private bool jm() {
            return( 1 == gw );
        }
        [SpecialName]
        private bool jn() {
            return( 2 == gw );
        }
        /// <summary>
        /// Byte 37051 is 83 bytes into the 268-byte area at 36968 that paragraph 4 passes to the
        /// resource manager; the test is true only for 2.
        /// </summary>
        [SpecialName]
        private bool jo() {
            return( 2 == _MF_WSBLOCK[37051] );
        }
        /// <summary>
        /// jt and ju test ib for 1 and 0.
        /// </summary>
        [SpecialName]
        private bool jt() {
            return( 1 == ib );
        }
        [SpecialName]
        private bool ju() {
            return( 0 == ib );
        }
        /// <summary>
        /// jv through kd take an array and a base offset (paragraph 194 passes la and lb) and test
        /// one byte relative to it: +2 for 1 or 2 (jv, jw), +3 for 1 or 2 (jx, jy), +4 for 1 (jz),
        /// +0 for 0 or 1 (ka, kb), and +1 for 0 or 1 (kc, kd). A null array throws.
        /// </summary>
        [SpecialName]
        private bool jv(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 1 == _MF_ADDR[_MF_ADDO + 2] );
        }
        [SpecialName]
        private bool jw(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 2 == _MF_ADDR[_MF_ADDO + 2] );
        }
        [SpecialName]
        private bool jx(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 1 == _MF_ADDR[_MF_ADDO + 3] );
        }
        [SpecialName]
        private bool jy(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 2 == _MF_ADDR[_MF_ADDO + 3] );
        }
        [SpecialName]
        private bool jz(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 1 == _MF_ADDR[_MF_ADDO + 4] );
        }
        [SpecialName]
        private bool ka(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 0 == _MF_ADDR[_MF_ADDO] );
        }
        [SpecialName]
        private bool kb(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 1 == _MF_ADDR[_MF_ADDO] );
        }
        [SpecialName]
        private bool kc(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 0 == _MF_ADDR[_MF_ADDO + 1] );
        }
        [SpecialName]
        private bool kd(byte[] _MF_ADDR, int _MF_ADDO) {
            return( 1 == _MF_ADDR[_MF_ADDO + 1] );
        }
        /// <summary>
        /// Nineteen array/offset pairs, ke/kf through lo/lp, that stand for by-reference parameters
        /// and file-block pointers. Each entry builds one and paragraphs get it by ref, so a
        /// pointer set in one paragraph, such as ke/kf in 178, is visible in the paragraphs it then
        /// performs. LayoutKind.Auto lets the runtime order the fields, so nothing may rely on
        /// their memory layout.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            /// <summary>
            /// ke/kf are set by paragraphs 170, 178 and 210 to the start of one of the 216-byte
            /// file blocks inside _MF_WSBLOCK.
            /// </summary>
            public byte[] ke;
            public int kf;
            public byte[] kg;
            public int kh;
            public byte[] ki;
            public int kj;
            public byte[] kk;
            public int kl;
            public byte[] km;
            public int kn;
            public byte[] ko;
            public int kp;
            public byte[] kq;
            public int kr;
            public byte[] ks;
            public int kt;
            public byte[] ku;
            public int kv;
            public byte[] kw;
            public int kx;
            public byte[] ky;
            public int kz;
            /// <summary>
            /// la/lb are bound to the last parameter of every ICE entry; paragraphs 170, 178 and
            /// 194 read or write its first three bytes.
            /// </summary>
            public byte[] la;
            public int lb;
            /// <summary>
            /// lc through lp are cleared by every entry and never bound to a parameter there.
            /// </summary>
            public byte[] lc;
            public int ld;
            public byte[] le;
            public int lf;
            public byte[] lg;
            public int lh;
            public byte[] li;
            public int lj;
            public byte[] lk;
            public int ll;
            public byte[] lm;
            public int ln;
            public byte[] lo;
            public int lp;
        }
        /// <summary>
        /// Acts only when _MF_FIRST_TIME_1 is non-zero. It sends operation 128, in address order,
        /// to each of the seven blocks whose byte 7 (block start + 7, from 53071 up to 54367) is
        /// below 128, then clears the flag so a repeat call does nothing. Unlike paragraph 210, it
        /// does not read any block's status byte afterwards, and it caches its handles in
        /// _MF_CIPTR_17 through _23.
        /// </summary>
        public void _MF_CANCEL() {
            if( _MF_FIRST_TIME_1 != 0 ) {
                if( 128 > _MF_WSBLOCK[53071] ) {
                    IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_17;
                    if( null == _MF_DEP_HANDLE ) {
                        _MF_CIPTR_17 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _MF_DEP_HANDLE = _MF_CIPTR_17;
                    }
                    GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
                    _MF_WSBLOCK[53132] = 250;
                    _MF_WSBLOCK[53133] = 128;
                    _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53132, 2), new Reference(_MF_WSBLOCK, 53064, 216));
                }
                if( 128 > _MF_WSBLOCK[53287] ) {
                    IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_18;
                    if( null == _MF_DEP_HANDLE ) {
                        _MF_CIPTR_18 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _MF_DEP_HANDLE = _MF_CIPTR_18;
                    }
                    GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
                    _MF_WSBLOCK[53348] = 250;
                    _MF_WSBLOCK[53349] = 128;
                    _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53348, 2), new Reference(_MF_WSBLOCK, 53280, 216));
                }
                if( 128 > _MF_WSBLOCK[53503] ) {
                    IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_19;
                    if( null == _MF_DEP_HANDLE ) {
                        _MF_CIPTR_19 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _MF_DEP_HANDLE = _MF_CIPTR_19;
                    }
                    GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
                    _MF_WSBLOCK[53564] = 250;
                    _MF_WSBLOCK[53565] = 128;
                    _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53564, 2), new Reference(_MF_WSBLOCK, 53496, 216));
                }
                if( 128 > _MF_WSBLOCK[53719] ) {
                    IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_20;
                    if( null == _MF_DEP_HANDLE ) {
                        _MF_CIPTR_20 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _MF_DEP_HANDLE = _MF_CIPTR_20;
                    }
                    GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
                    _MF_WSBLOCK[53780] = 250;
                    _MF_WSBLOCK[53781] = 128;
                    _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53780, 2), new Reference(_MF_WSBLOCK, 53712, 216));
                }
                if( 128 > _MF_WSBLOCK[53935] ) {
                    IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_21;
                    if( null == _MF_DEP_HANDLE ) {
                        _MF_CIPTR_21 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _MF_DEP_HANDLE = _MF_CIPTR_21;
                    }
                    GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
                    _MF_WSBLOCK[53996] = 250;
                    _MF_WSBLOCK[53997] = 128;
                    _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 53996, 2), new Reference(_MF_WSBLOCK, 53928, 216));
                }
                if( 128 > _MF_WSBLOCK[54151] ) {
                    IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_22;
                    if( null == _MF_DEP_HANDLE ) {
                        _MF_CIPTR_22 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _MF_DEP_HANDLE = _MF_CIPTR_22;
                    }
                    GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
                    _MF_WSBLOCK[54212] = 250;
                    _MF_WSBLOCK[54213] = 128;
                    _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 54212, 2), new Reference(_MF_WSBLOCK, 54144, 216));
                }
                if( 128 > _MF_WSBLOCK[54367] ) {
                    IObjectControl _MF_DEP_HANDLE = _MF_CIPTR_23;
                    if( null == _MF_DEP_HANDLE ) {
                        _MF_CIPTR_23 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _MF_DEP_HANDLE = _MF_CIPTR_23;
                    }
                    GARDELIO _MF_DEP_REFERENCE = (GARDELIO)_MF_DEP_HANDLE;
                    _MF_WSBLOCK[54428] = 250;
                    _MF_WSBLOCK[54429] = 128;
                    _MF_DEP_REFERENCE.EXTFH(new Reference(_MF_WSBLOCK, 54428, 2), new Reference(_MF_WSBLOCK, 54360, 216));
                }
                // Cleared only after all seven checks. If an EXTFH call throws, the flag stays set
                // and a later call tries again every block still below 128.
                _MF_FIRST_TIME_1 = 0;
            }
        }
        /// <summary>
        /// fh through ib are the program's scalar data items; they live on the instance and keep
        /// their values between entry calls, unlike the slot struct.
        /// </summary>
        private uint fh;
        private uint fi;
        private byte fj;
        /// <summary>
        /// Ends the loops in paragraphs 2 and 7 once it is non-zero.
        /// </summary>
        private byte fk;
        private byte fl;
        private byte fm;
        private byte fn;
        private byte fo;
        /// <summary>
        /// fp, fq, fr and fs are read by the condition tests im through iv.
        /// </summary>
        private byte fp;
        private byte fq;
        private byte fr;
        private byte fs;
        private uint ft;
        private uint fu;
        private uint fv;
        private uint fw;
        private uint fx;
        /// <summary>
        /// Pass counter incremented by paragraph 178.
        /// </summary>
        private uint fy;
        private uint fz;
        private uint ga;
        private uint gb;
        private uint gc;
        private uint gd;
        /// <summary>
        /// Supplies the final condition code in paragraph 210, reduced modulo 1,000,000,000.
        /// </summary>
        private uint ge;
        private uint gf;
        private uint gg;
        private uint gh;
        private uint gi;
        private uint gj;
        private byte gk;
        private byte gl;
        /// <summary>
        /// Read by the condition tests ix through jc.
        /// </summary>
        private byte gm;
        private byte gn;
        private byte go;
        private byte gp;
        private byte gq;
        private byte gr;
        private uint gs;
        /// <summary>
        /// gt, gu, gv and gw back the condition tests jd through jn; gu and gv are set to 1 by
        /// paragraphs 107 and 108.
        /// </summary>
        private byte gt;
        private byte gu;
        private byte gv;
        private byte gw;
        private ulong gx;
        private uint[] gy;
        private uint[] gz;
        private uint ha;
        private uint hb;
        private uint hc;
        private uint hd;
        private uint he;
        private uint hf;
        private uint hg;
        private uint hh;
        private uint hi;
        private uint hj;
        private byte hk;
        private uint hl;
        private uint hm;
        private uint hn;
        private uint ho;
        private uint hp;
        private uint hq;
        private uint hr;
        private uint hs;
        private uint ht;
        private uint hu;
        private uint[] hv;
        private byte hw;
        private uint hx;
        private uint hy;
        /// <summary>
        /// First argument of the resource-manager call in paragraph 4; paragraph 0 sets it to 1
        /// just before that call.
        /// </summary>
        private uint hz;
        private uint ia;
        private byte ib;
        /// <summary>
        /// Condition code every entry returns. Paragraphs 177, 38, 53 and 153 set it to 8, 12, 16
        /// and 16, paragraph 4 stores call results in it, and paragraph 210 may replace it with a
        /// value derived from ge.
        /// </summary>
        internal int ic;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL { get; set; }
        /// <summary>
        /// _MF_CIPTR_1 through _7 cache the handles for id through ik, _16 the one for paragraph 4,
        /// and _17 through _23 the ones for _MF_CANCEL. Each call site loads its own handle, so
        /// loading at one site leaves the others' fields null.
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_11;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_12;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_13;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_14;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_15;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_16;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_17;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_18;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_19;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_20;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_21;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_22;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_23;
        /// <summary>
        /// Cleared by the constructor and by _MF_CANCEL, which acts only while it is non-zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        /// <summary>
        /// All working storage: the 2048-byte area at 2192 with its sources at 32560 and 34608,
        /// flag bytes from 27975 to 27997, the 268-byte area at 36968, byte 51152, and the seven
        /// 216-byte file blocks from 53064 to the array's end.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
    }
}
