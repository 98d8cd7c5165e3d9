/*
 * Implements a callable program with nine public entry points that share one pattern. Each enters
 * the run unit, allocates and initialises 328 bytes of local storage, binds any caller buffers
 * into the area slots of _MF_LCTYPE_1, runs one _MF_PERFORM_278_ routine, leaves the run unit in a
 * finally block and returns returnCode. State lasts between calls in instance fields and in the
 * 695656-byte _MF_WSBLOCK. Most routines form a recursive-descent parser over the 256-byte field
 * at offset 12656, tested against fixed keyword slots, and a true result from _MF_PERFORM_278_4 or
 * any parse step unwinds every caller. Other routines drive the EXTFH file handler, time an
 * interval, replace files and convert dates.
 */
namespace QuabeVex.COBOL.FileHandler {
    using System;
    using System.Diagnostics;
    using global::QuabeVex.Compiler;
    using global::QuabeVex.COBOL.Program;
    using global::QuabeVex.COBOL.Runtime;
    using global::QuabeVex.COBOL.Info;
    
    
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [global::QuabeVex.COBOL.Info.SettingsAttribute(16384, 6148, 0)]
    [global::QuabeVex.COBOL.Info.CallableAttribute]
    public partial class MFJSUB : global::QuabeVex.COBOL.Program.IObjectControl {
        
        private uint counter1;
        
        /// <summary>
        /// Shared index with three uses. _MF_PERFORM_278_164 leaves the count of leading digit
        /// bytes of the field at 12656 in it. _MF_PERFORM_278_288 uses it as a 1-based keyword slot
        /// number. _MF_PERFORM_278_255 uses it as a byte count for a copy. A routine that runs
        /// between setting it and reading it can therefore change the value another routine depends
        /// on.
        /// </summary>
        private uint I_000150E7;
        
        private uint IX_00015127;
        
        private uint J_00015168;
        
        /// <summary>
        /// Holds the value of ws[14243] times 16 between the two calls of _MF_PERFORM_278_284 in
        /// _MF_PERFORM_278_146.
        /// </summary>
        private uint K_000151A8;
        
        private uint L_000151E8;
        
        private uint M_00015228;
        
        /// <summary>
        /// 1-based target position inside area 6 for the copy in _MF_PERFORM_278_255, so a value of
        /// 1 writes from area6Offset itself.
        /// </summary>
        private uint Q_00015268;
        
        private uint R_000152A8;
        
        private uint X_000152E8;
        
        private uint Y_00015328;
        
        private uint counter2;
        
        /// <summary>
        /// Nesting depth used by _MF_PERFORM_278_138 and _MF_PERFORM_278_135 while they skip a
        /// bracketed group. Both start it at 1 for the opening bracket that is already current, and
        /// both stop as soon as it falls back to 0. Both routines share this one field.
        /// </summary>
        private uint parenDepth;
        
        private uint counter3;
        
        /// <summary>
        /// Cleared together with continuationFlag by _MF_PERFORM_278_5 each time it starts
        /// dispatching on a new keyword.
        /// </summary>
        private byte statementFlag;
        
        /// <summary>
        /// Set to 1 by _MF_PERFORM_278_153 only when the field at 12656 matches slot 15544 while
        /// fieldContext and recordMode are both 2.
        /// </summary>
        private byte specialFormat;
        
        private byte flag1;
        
        private byte flag2;
        
        private byte flag3;
        
        private byte flag4;
        
        private byte flag5;
        
        private byte flag6;
        
        private short shortValue;
        
        private uint counter4;
        
        private uint counter5;
        
        private byte flag7;
        
        private byte flag8;
        
        /// <summary>
        /// Within this class it is only read, by _MF_PERFORM_278_153. There the value 2, together
        /// with fieldContext 2, enables the keyword at slot 15544.
        /// </summary>
        private byte recordMode;
        
        private byte flag9;
        
        /// <summary>
        /// Copy of timeSeconds taken by _MF_PERFORM_278_270 before it reloads the clock, so the
        /// difference between the two gives the elapsed seconds.
        /// </summary>
        private uint previousSeconds;
        
        /// <summary>
        /// Seconds since midnight as computed by _MF_PERFORM_278_269. After _MF_PERFORM_278_270 has
        /// run, it holds the elapsed interval instead, and that interval becomes the previous value
        /// on the next call.
        /// </summary>
        private uint timeSeconds;
        
        private uint counter6;
        
        /// <summary>
        /// Mode byte set per entry point. _MFJSUB sets it to 1, mfjsice clears it, and MFJSUB1 and
        /// MFJSUB1A copy it from the caller. In _MF_PERFORM_278_5 a value of 0 sends every keyword
        /// not matched earlier straight to _MF_PERFORM_278_42. In _MF_PERFORM_278_32 a nonzero
        /// value makes an unknown word end the option loop.
        /// </summary>
        private byte parmFlag;
        
        /// <summary>
        /// When 1, _MF_PERFORM_278_5 and _MF_PERFORM_278_32 run _MF_PERFORM_278_36 first and then a
        /// second parse step for certain keywords. For any other value they take a shorter path or
        /// accept the keyword alone.
        /// </summary>
        private byte optionFlag;
        
        private byte flag10;
        
        private byte flag11;
        
        /// <summary>
        /// Read as an on/off pair by IsStatusOff (0) and IsStatusOn (1). Any value other than 0 or
        /// 1 makes both tests false.
        /// </summary>
        private byte statusSwitch;

        /// <summary>
        /// IsEnabled is true only for the value 1; 0 and every other value count as disabled.
        /// </summary>
        private byte enabledSwitch;

        /// <summary>
        /// IsFirstSwitchOff tests for 0 and IsFirstSwitchOn for 1, so values above 1 satisfy
        /// neither; the same holds for secondSwitch below.
        /// </summary>
        private byte firstSwitch;

        private byte secondSwitch;

        /// <summary>
        /// Set to 1 on the mfjsice path (_MF_PERFORM_278_297) and to 0 on the MFJSUB1 and MFJSUB1A
        /// paths. _MF_PERFORM_278_12 uses it to choose _MF_PERFORM_278_75 (0) or _MF_PERFORM_278_76
        /// (any other value).
        /// </summary>
        private byte iceCall;

        private byte flag12;

        private byte flag13;

        private byte flag14;

        private byte flag15;

        private byte continuationFlag;

        private byte flag16;

        private byte flag17;

        /// <summary>
        /// Set to 1 by _MF_PERFORM_278_124 and to 0 by _MF_PERFORM_278_125 just before each calls
        /// _MF_PERFORM_278_143. Its value therefore tells which of the two keywords at 14950 and
        /// 14959 led to that call.
        /// </summary>
        private byte optionSwitch;

        /// <summary>
        /// Reset to 0 by _MF_PERFORM_278_5 before each dispatch. _MF_PERFORM_278_153 checks it for
        /// 1 or 2 to decide whether a match at slot 15781 sets contextOneFlag or contextTwoFlag.
        /// </summary>
        private byte fieldContext;

        private byte flag18;

        private byte flag19;

        private byte flag20;

        /// <summary>
        /// Set to 1 by the slots at 15580 and 15598 and to 0 by the slot at 15589 inside
        /// _MF_PERFORM_278_39. The last such keyword in a list wins.
        /// </summary>
        private byte keywordFlag;

        private byte flag21;

        /// <summary>
        /// Latched to 1 by _MF_PERFORM_278_153 and never cleared there; contextTwoFlag below works
        /// the same way for fieldContext 2.
        /// </summary>
        private byte contextOneFlag;

        private byte contextTwoFlag;

        private byte flag22;

        private byte flag23;

        private byte flag24;

        private uint counter7;

        private uint counter8;

        private uint counter9;

        private uint counter10;

        private uint counter11;

        private byte flag25;

        private byte flag26;

        private byte flag27;

        private uint counter12;

        private uint counter13;

        private byte flag28;

        private byte flag29;

        /// <summary>
        /// Set to 1 and 0 by the keywords at 14887 and 14896 in _MF_PERFORM_278_32, through
        /// _MF_PERFORM_278_110 and _MF_PERFORM_278_111.
        /// </summary>
        private byte settingFlag;

        private byte flag30;

        private byte flag31;

        private byte flag32;

        private byte flag33;

        private uint counter14;

        private uint counter15;

        private uint counter16;

        /// <summary>
        /// Function code passed unchanged as the first argument to the resource manager in
        /// _MF_PERFORM_278_7, on either of its two call paths.
        /// </summary>
        private uint resourceFunction;

        private byte flag34;

        private byte flag35;

        private byte flag36;

        private byte flag37;

        private ushort shortCounter1;

        private uint counter17;

        private sbyte signedFlag;

        /// <summary>
        /// Day count written by _MF_PERFORM_278_188 as a non-negative value and read back by
        /// _MF_PERFORM_278_189, which casts it to int for the intrinsic calls.
        /// </summary>
        private ulong integerDate;

        private byte flag38;

        private byte flag39;

        private uint counter18;
        
        private global::QuabeVex.Compiler.GeneralException lastException;
        
        private byte flag40;
        
        private byte flag41;
        
        private ushort shortCounter2;
        
        private ushort shortCounter3;
        
        private byte flag42;
        
        private byte flag43;
        
        private bool boolFlag;
        
        private global::System.Reflection.MethodInfo resolvedMethod;
        
        private global::System.Type[] parameterTypes;
        
        private global::System.Type resolvedType;
        
        private global::System.Reflection.Assembly loadedAssembly;
        
        private EsFhAccess esFhAccess;
        
        private byte flag44;
        
        /// <summary>
        /// Value that every public entry point returns after ProgramExit. Routines such as
        /// _MF_PERFORM_278_74, _MF_PERFORM_278_7 and _MF_PERFORM_278_5 write it. Because it is an
        /// instance field, a path that does not write it returns whatever an earlier call left.
        /// </summary>
        internal int returnCode;

        /// <summary>
        /// Backing store for _MF_CONTROL.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;

        /// <summary>
        /// Cached GARDELIO handle for CallFileHandler. It is loaded by Control.Load with this
        /// program as owner on first use and reused for every later request.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

        /// <summary>
        /// Cached CODESET handle for _MF_PERFORM_278_268, loaded lazily in the same way as
        /// _MF_CIPTR_1.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;

        /// <summary>
        /// Separate cached GARDELIO handle used only by _MF_PERFORM_278_7 to obtain the EsFh access
        /// object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;

        /// <summary>
        /// Separate cached GARDELIO handle used by _MF_CANCEL for its closing EXTFH call.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;

        /// <summary>
        /// _MF_CANCEL does its closing work only while this is nonzero and then sets it to 0, so a
        /// second cancel does nothing until something sets it again. The constructor starts it at
        /// 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// Working storage that every routine addresses by fixed offsets. These include the
        /// 256-byte field at 12656 that the parser tests, the keyword slots from 14320, the
        /// 216-byte block at 695440 passed to EXTFH and its 2-byte opcode at 695512. The offsets
        /// must stay consistent across all methods.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Static literal bytes shared by all instances; _MF_PERFORM_278_180 compares the field at
        /// 12656 against entries at offsets 309, 315 and 319.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Plain virtual get and set over _MF_control, with no checks on the value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
            get {
                return this._MF_control;
            }
            set {
                this._MF_control = value;
            }
        }
        
        /// <summary>
        /// Sends one request to EXTFH. It loads GARDELIO into _MF_CIPTR_1 on first use and writes
        /// 250 and the low byte of _MF_FHPARAM as the two-byte opcode at 695512. It then calls
        /// EXTFH with that opcode and the 216-byte block at 695440, and moves the resulting status
        /// into the field at 16896.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void CallFileHandler(global::System.Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
            global::QuabeVex.COBOL.Program.IObjectControl _MF_TEMP_CT_1;
            global::QuabeVex.COBOL.FileHandler.GARDELIO _MF_TEMP_CT_3;
            _MF_TEMP_CT_1 = _MF_CIPTR_1;
            if ((_MF_TEMP_CT_1 == null)) {
                // Control.Load runs only while _MF_CIPTR_1 is null, so one GARDELIO instance
                // serves every later request from this routine.
                _MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                _MF_TEMP_CT_1 = _MF_CIPTR_1;
            }
            _MF_TEMP_CT_3 = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_TEMP_CT_1));
            this._MF_WSBLOCK[695512] = ((byte)(250));
            // The cast keeps only the low 8 bits of _MF_FHPARAM, so 300 is sent as 44 and 0x1FF
            // the same as 0xFF.
            this._MF_WSBLOCK[695513] = ((byte)(_MF_FHPARAM));
            _MF_TEMP_CT_3.EXTFH(new global::QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 695512, 2), new global::QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 695440, 216));
            // Copies the status out of the block at 695440 into the field at 16896; without this
            // step that field keeps whatever it held before the call.
            global::QuabeVex.COBOL.Program.Helper.MoveStatus(this._MF_WSBLOCK, 695440, this._MF_WSBLOCK, 16896);
            return;
        }
        
        /// <summary>
        /// Entry path for mfjsice. It sets iceCall to 1 and clears parmFlag before running
        /// _MF_PERFORM_278_0. The empty if discards that routine's result, so this always returns
        /// true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_297(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            iceCall = 1;
            parmFlag = 0;
            if (!this._MF_PERFORM_278_0(ref _MF_LCDATA)) {
            }
            return true;
        }
        
        /// <summary>
        /// Entry path for MFJSUB1A. It clears iceCall but keeps the parmFlag the caller passed,
        /// then runs _MF_PERFORM_278_0 and returns true whatever that returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_298(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            iceCall = 0;
            if (!this._MF_PERFORM_278_0(ref _MF_LCDATA)) {
            }
            return true;
        }
        
        /// <summary>
        /// Reports elapsed seconds. It saves the old timeSeconds in previousSeconds, reloads the
        /// clock through _MF_PERFORM_278_269 and takes the difference, correcting for a pass over
        /// midnight. It then writes the 20-byte text at 33552 followed by the number.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_270(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            // Must run before _MF_PERFORM_278_269 overwrites timeSeconds. On a new instance
            // previousSeconds takes 0 here unless another routine has already set timeSeconds.
            previousSeconds = timeSeconds;
            this._MF_PERFORM_278_269(ref _MF_LCDATA);
            // A smaller new value means the clock passed midnight, so one day of 86400 seconds is
            // added before subtracting. For example, a previous value of 86000 and a new value of
            // 400 give 86800 - 86000 = 800.
            if ((timeSeconds < previousSeconds)) {
                timeSeconds = (timeSeconds + 86400u);
            }
            timeSeconds = (timeSeconds - previousSeconds);
            global::QuabeVex.COBOL.Program.ConsoleIO.Write(ws, 33552, 20, this);
            global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine(((int)(timeSeconds)), 10, 0);
        }
        
        /// <summary>
        /// Builds seconds since midnight from three 2-digit display fields at 4408, 4410 and 4412
        /// as h * 3600 + m * 60 + s. For 13, 05 and 09 this gives 46800 + 300 + 9 = 47109.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_269(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            timeSeconds = ((uint)(((((global::QuabeVex.COBOL.Program.Display.Load32bitU(ws, 4408, 2) * 3600) 
                        + (global::QuabeVex.COBOL.Program.Display.Load32bitU(ws, 4410, 2) * 60)) 
                        + global::QuabeVex.COBOL.Program.Display.Load32bitU(ws, 4412, 2)))));
        }
        
        /// <summary>
        /// Replaces the file named at 34176 with the one named at 34704. It deletes the target,
        /// copies the source onto the target name, then deletes the source, so the net effect is a
        /// move. If the first delete fails, nothing is copied and that failure code stays in
        /// returnCode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_74(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference(ws, 34176, 260, -1744830464));
            if ((this.returnCode == 0)) {
                // Copy from the name at 34704 onto the name at 34176. A nonzero code stops the
                // routine here and leaves the source in place.
                this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_COPY_FILE(new global::QuabeVex.COBOL.Program.Reference(ws, 34704, 260, -1744830464), new global::QuabeVex.COBOL.Program.Reference(ws, 34176, 260, -1744830464));
                if ((this.returnCode == 0)) {
                    this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference(ws, 34704, 260, -1744830464));
                    // Overwrites the code from the final delete, so once the copy has succeeded
                    // the routine reports 0 whether or not the source was removed.
                    this.returnCode = 0;
                }
            }
            return;
        }
        
        /// <summary>
        /// Works on area 2 relative to area2Offset. The byte at +266 becomes 8 only when the byte
        /// at +265 is 2; any other value leaves both unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_91(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if ((_MF_LCDATA.area2Bytes[(265 + _MF_LCDATA.area2Offset)] == 2)) {
                _MF_LCDATA.area2Bytes[(266 + _MF_LCDATA.area2Offset)] = 8;
            }
            return;
        }
        
        /// <summary>
        /// Marks the option byte at 37177 with 1 and then reads on through _MF_PERFORM_278_4,
        /// passing its true result up. The keyword at slot 14644 in _MF_PERFORM_278_22 sets the
        /// same byte without reading.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_48(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            ws[37177] = 1;
            if (!this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Stores 128 in the byte at 16656 and then reads on, returning true only if the read does.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_47(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            ws[16656] = 128;
            if (!this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Marks the option byte at 37178 with 1 and reads on. The keyword at slot 14620 in
        /// _MF_PERFORM_278_22 sets the same byte without reading.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_46(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            ws[37178] = 1;
            if (!this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Skips a bracketed group whose '(' is already current. Each later '(' adds one to
        /// parenDepth and each ')' subtracts one. The routine returns false when the depth reaches
        /// 0, leaving that ')' as the current field. For ( A ( B ) C ) the depth goes 1, 2, 1, 0. A
        /// true from a read before the match returns true at once.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_138(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            this.parenDepth = 1;
            while (true) {
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
                // Only the first byte is compared, so a field such as '(A' also counts as an
                // opening bracket.
                if ((ws[12656] == 40)) {
                    this.parenDepth = this.parenDepth + 1;
                }
                else if ((ws[12656] == 41)) {
                    // The loop breaks as soon as the depth reaches 0, so the unsigned counter is
                    // never decremented below zero.
                    this.parenDepth = this.parenDepth - 1;
                    if ((this.parenDepth == 0)) {
                        break;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns false at once when the current field does not begin with '('. Otherwise it
        /// returns the result of the group skip in _MF_PERFORM_278_138.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_133(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (((ws[12656] != 40) 
                        || !this._MF_PERFORM_278_138(ref _MF_LCDATA))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Parses an optional '= value'. It reads the next field and returns false if that does not
        /// begin with '='. After '=', it reads the value; if that read returns false and the value
        /// begins with '(', the whole bracketed list is skipped through _MF_PERFORM_278_133. A true
        /// from any read is passed straight up.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_118(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                if (((ws[12656] != 61) 
                            || (!this._MF_PERFORM_278_4(ref _MF_LCDATA) 
                            && !this._MF_PERFORM_278_133(ref _MF_LCDATA)))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Option loop that reads one field per pass. Five slots (14734, 14770, 14743, 14761,
        /// 14752) take '= value' through _MF_PERFORM_278_117, and slot 14779 takes a value that may
        /// be bracketed through _MF_PERFORM_278_118. Six slots from 14680 to 14725 are accepted
        /// without a value. Any other field ends the loop.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_40(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            while (true) {
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
                // Cleared on every pass before the keyword tests, so handlers reached from this
                // loop start with 0 in ws[4098].
                ws[4098] = 0;
                if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14734, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14770, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14743, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14761, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14752, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_117(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14779, 256, 9) == 0)) {
                    if (this._MF_PERFORM_278_118(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (!((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14680, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14689, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14698, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14707, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14716, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14725, 256, 9) == 0))) {
                    break;
                }
            }
            // The field that ended the loop is handed to _MF_PERFORM_278_98 rather than dropped,
            // and that routine's result becomes this routine's result.
            if (!this._MF_PERFORM_278_98(ref _MF_LCDATA)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Option loop with its own slot table. Slots 15580 and 15598 set keywordFlag to 1 and slot
        /// 15589 sets it to 0. Seven slots go to _MF_PERFORM_278_36, slots 15679 and 15688 go to
        /// _MF_PERFORM_278_100, and a match at 15625 goes to _MF_PERFORM_278_101. A true from any
        /// handler returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_39(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            while (true) {
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
                if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15580, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15598, 256, 9) == 0))) {
                    keywordFlag = 1;
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15589, 256, 9) == 0)) {
                    keywordFlag = 0;
                }
                else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15607, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15616, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15634, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15643, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15652, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15661, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15670, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_36(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15679, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15688, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_100(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15625, 3) == 0)) {
                    if (this._MF_PERFORM_278_101(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else {
                    // An unrecognised field ends the loop with false. Unlike _MF_PERFORM_278_40,
                    // this routine does not pass the field on to _MF_PERFORM_278_98.
                    break;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Sets ws[14238] to 1 and calls _MF_PERFORM_278_279 directly. _MF_PERFORM_278_4 sets the
        /// same byte to 0 and also runs _MF_PERFORM_278_278 on a false result, so the two paths
        /// reach _MF_PERFORM_278_279 with different values in that byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_244(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            ws[14238] = 1;
            if (!this._MF_PERFORM_278_279(ref _MF_LCDATA)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads one item or a bracketed list. After _MF_PERFORM_278_235, a field not starting with
        /// '(' is handled once by _MF_PERFORM_278_237. For '(' it reads items until one starts with
        /// ')' or a space, handling each through _MF_PERFORM_278_237, then runs _MF_PERFORM_278_139
        /// and returns false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_227(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_PERFORM_278_235(ref _MF_LCDATA)) {
                return true;
            }
            if ((ws[12656] != 40)) {
                if (this._MF_PERFORM_278_237(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else {
                while (true) {
                    if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                        return true;
                    }
                    // A field starting with ')' or a space closes the list. A blank field
                    // therefore ends it as well, and _MF_PERFORM_278_139 runs once before the
                    // routine returns false.
                    if (((ws[12656] == 41) 
                                || (ws[12656] == 32))) {
                        if (this._MF_PERFORM_278_139(ref _MF_LCDATA)) {
                            return true;
                        }
                        break;
                    }
                    if (this._MF_PERFORM_278_237(ref _MF_LCDATA)) {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Same structure as _MF_PERFORM_278_227, but _MF_PERFORM_278_236 handles each item instead
        /// of _MF_PERFORM_278_237. Changes to the list rules must be made in both routines.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_226(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_PERFORM_278_235(ref _MF_LCDATA)) {
                return true;
            }
            if ((ws[12656] != 40)) {
                if (this._MF_PERFORM_278_236(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else {
                while (true) {
                    if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                        return true;
                    }
                    if (((ws[12656] == 41) 
                                || (ws[12656] == 32))) {
                        if (this._MF_PERFORM_278_139(ref _MF_LCDATA)) {
                            return true;
                        }
                        break;
                    }
                    if (this._MF_PERFORM_278_236(ref _MF_LCDATA)) {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Variant of _MF_PERFORM_278_40 reached from _MF_PERFORM_278_5 when optionFlag is 1. Four
        /// slots take '= value' through _MF_PERFORM_278_117. Nine slots (14689, 14707, 14716, 14725
        /// and 14788 to 14824) are accepted without a value, so 14680 and 14698 end this loop
        /// although _MF_PERFORM_278_40 accepts them. The ending field goes to _MF_PERFORM_278_98.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_37(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            while (true) {
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
                ws[4098] = 0;
                if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14734, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14770, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14743, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14761, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_117(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (!((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14689, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14707, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14716, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14725, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14788, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14806, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14797, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14815, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14824, 256, 9) == 0))) {
                    break;
                }
            }
            if (!this._MF_PERFORM_278_98(ref _MF_LCDATA)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Handles the keyword at slot 14320. It reads the next field and, if that matches slot
        /// 15535, runs _MF_PERFORM_278_97, another read and _MF_PERFORM_278_98 in turn, stopping at
        /// the first true. Any other field goes to _MF_PERFORM_278_99. It returns false only when
        /// every step it ran returned false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_26(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                return true;
            }
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15535, 256, 9) == 0)) {
                if (((this._MF_PERFORM_278_97(ref _MF_LCDATA) 
                            || (this._MF_PERFORM_278_4(ref _MF_LCDATA) 
                            || this._MF_PERFORM_278_98(ref _MF_LCDATA))))) {
                    return true;
                }
            }
            else if (this._MF_PERFORM_278_99(ref _MF_LCDATA)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Selected by the keyword at slot 14950 in _MF_PERFORM_278_32; _MF_PERFORM_278_125 below
        /// is the counterpart for slot 14959 and differs only in the optionSwitch value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_124(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            optionSwitch = 1;
            this._MF_PERFORM_278_143(ref _MF_LCDATA);
            return;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_125(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            optionSwitch = 0;
            this._MF_PERFORM_278_143(ref _MF_LCDATA);
            return;
        }
        
        /// <summary>
        /// Option loop for the keyword at slot 14440 in _MF_PERFORM_278_5. For each field read, it
        /// runs the handler of the matching slot. The branches for 14851, 14887, 14896, 14950 and
        /// 14959 cannot stop the loop; the other handlers stop it with true when they return true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_32(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            while (true) {
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
                if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14851, 256, 9) == 0)) {
                    this._MF_PERFORM_278_123(ref _MF_LCDATA);
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14887, 256, 9) 
                            == 0)) {
                    this._MF_PERFORM_278_110(ref _MF_LCDATA);
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14896, 256, 9) 
                            == 0)) {
                    this._MF_PERFORM_278_111(ref _MF_LCDATA);
                }
                else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14905, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14914, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_112(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14932, 256, 9) == 0)) {
                    if (this._MF_PERFORM_278_113(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14941, 256, 9) 
                            == 0)) {
                    if (this._MF_PERFORM_278_114(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15067, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15076, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_115(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14950, 256, 9) == 0)) {
                    this._MF_PERFORM_278_124(ref _MF_LCDATA);
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14959, 256, 9) 
                            == 0)) {
                    this._MF_PERFORM_278_125(ref _MF_LCDATA);
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15968, 256, 9) 
                            == 0)) {
                    if (this._MF_PERFORM_278_126(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15733, 256, 9) 
                            == 0)) {
                    // When optionFlag is not 1 this keyword is accepted and nothing more is read.
                    // When it is 1, _MF_PERFORM_278_36 runs and, only if that returns false,
                    // _MF_PERFORM_278_117 reads a '= value'.
                    if (((1 == optionFlag) 
                                && (this._MF_PERFORM_278_36(ref _MF_LCDATA) 
                                || this._MF_PERFORM_278_117(ref _MF_LCDATA)))) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16157, 256, 9) 
                            != 0)) {
                    // Reached for any field other than slot 16157, which the loop skips silently.
                    // A blank field ends the list, and so does any unknown word while parmFlag is
                    // nonzero. With parmFlag 0 the word goes to _MF_PERFORM_278_36 and the loop
                    // continues.
                    if (((0 != parmFlag) 
                                || (ws[12656] == 32))) {
                        break;
                    }
                    if (this._MF_PERFORM_278_36(ref _MF_LCDATA)) {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Runs _MF_PERFORM_278_36 and, only if that returns false, _MF_PERFORM_278_103, returning
        /// true if either does; _MF_PERFORM_278_101 has the same body.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_112(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_36(ref _MF_LCDATA)) {
                if (!this._MF_PERFORM_278_103(ref _MF_LCDATA)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Clears settingFlag for the keyword at slot 14896, the counterpart of _MF_PERFORM_278_110
        /// for slot 14887.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_111(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            settingFlag = 0;
            return;
        }
        
        /// <summary>
        /// Reads '= value'. The next field must begin with '=', and one more field is then read as
        /// the value. The routine returns false both after a normal value and when '=' is absent.
        /// Only a true from one of the reads is passed up.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_117(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                if (((ws[12656] != 61) 
                            || !this._MF_PERFORM_278_4(ref _MF_LCDATA))) {
                    return false;
                }
            }
            return true;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_110(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            settingFlag = 1;
            return;
        }
        
        /// <summary>
        /// Returns false without reading when ws[14237] is 0, the value _MF_PERFORM_278_238 leaves
        /// when no '(' was found. Otherwise it returns the result of _MF_PERFORM_278_183.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_249(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (((ws[14237] == 0) 
                        || !this._MF_PERFORM_278_183(ref _MF_LCDATA))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Records in ws[14237] whether the current field begins with '(' (1) or not (0). On '(' it
        /// also reads past it and returns true only if that read does. _MF_PERFORM_278_249 later
        /// tests the same byte, so it relies on this routine having run first on the same working
        /// storage.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_238(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            ws[14237] = 0;
            if ((ws[12656] == 40)) {
                ws[14237] = 1;
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Counts the leading digit bytes of the field at 12656 into I_000150E7, testing each one
        /// through ws[14239]. For 123AB it stops at A with I_000150E7 = 3. A field that starts with
        /// a non-digit leaves 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_164(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            I_000150E7 = 0;
            while (true) {
                // The + (1 - 1) term converts a 1-based subscript and adds nothing. I_000150E7
                // starts at 0, so the first byte tested is ws[12656].
                ws[14239] = ws[12656 
                            + ((int)I_000150E7 
                            + (1 - 1))];
                // 48 to 57 are the ASCII digits 0 to 9; the first byte outside that range ends the
                // scan.
                if (((ws[14239] < 48) 
                            || (ws[14239] > 57))) {
                    break;
                }
                I_000150E7 = I_000150E7 + 1;
            }
            return;
        }
        
        /// <summary>
        /// Tries _MF_PERFORM_278_103 first. If that returns false, the field is matched against
        /// literal entries at 309 (length 6), 315 and 319 (length 4), storing 17, 16 or 15 in
        /// ws[54372]. An unmatched field goes to _MF_PERFORM_278_99, which ends the routine with
        /// true if it returns true. In all other cases one more field is read and that read's
        /// result is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_180(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_103(ref _MF_LCDATA)) {
                if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 309, 256, 6) == 0)) {
                    ws[54372] = 17;
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 315, 256, 4) == 0)) {
                    ws[54372] = 16;
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, _MF_LITBLOCK, 319, 256, 4) == 0)) {
                    ws[54372] = 15;
                }
                else if (this._MF_PERFORM_278_99(ref _MF_LCDATA)) {
                    return true;
                }
                if (!this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Tries _MF_PERFORM_278_134, _MF_PERFORM_278_158, _MF_PERFORM_278_139 and finally a plain
        /// read, in that order, and returns true at the first one that does. It returns false only
        /// when all four return false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_207(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (((!this._MF_PERFORM_278_134(ref _MF_LCDATA) 
                        && (!this._MF_PERFORM_278_158(ref _MF_LCDATA) 
                        && (!this._MF_PERFORM_278_139(ref _MF_LCDATA) 
                        && !this._MF_PERFORM_278_4(ref _MF_LCDATA)))))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Keeps ws[14293] when it holds one of the six accepted values 225, 192, 224, 160, 228 or
        /// 3, and otherwise replaces it with 255. Afterwards the byte holds either a listed value
        /// or 255; for example, 5 becomes 255 and 224 stays 224.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_130(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (((((ws[14293] == 225) 
                        || (ws[14293] == 192)) 
                        || (ws[14293] == 224)) 
                        || ((ws[14293] == 160) 
                        || ((ws[14293] == 228) 
                        || (ws[14293] == 3))))) {
            }
            else {
                ws[14293] = 255;
            }
            return;
        }
        
        /// <summary>
        /// Parses one field with an optional qualifier. It clears ws[59912] and reads a field. A
        /// match on the 7-byte slot at 15781 sets ws[59912] to 1 and, for fieldContext 1 or 2, sets
        /// contextOneFlag or contextTwoFlag. Matches on 14833, 15781 or 14842 then run
        /// _MF_PERFORM_278_154 and a read, while other fields go to _MF_PERFORM_278_99.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_153(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            ws[59912] = 0;
            if (!this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15781, 256, 7) == 0)) {
                    ws[59912] = 1;
                    if ((1 == fieldContext)) {
                        contextOneFlag = 1;
                    }
                    if ((2 == fieldContext)) {
                        contextTwoFlag = 1;
                    }
                }
                // Slot 15781 appears again here, so a match on it both sets the flags above and
                // takes this branch.
                if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14833, 256, 9) == 0) 
                            || ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15781, 256, 7) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14842, 256, 9) == 0)))) {
                    if (((this._MF_PERFORM_278_154(ref _MF_LCDATA) 
                                || this._MF_PERFORM_278_4(ref _MF_LCDATA)))) {
                        return true;
                    }
                }
                else if (this._MF_PERFORM_278_99(ref _MF_LCDATA)) {
                    return true;
                }
                // The field tested here may already be a later one, because the branch above can
                // read on. Only when fieldContext and recordMode are both 2 does slot 15544 set
                // specialFormat and consume a read; otherwise the field goes to
                // _MF_PERFORM_278_98.
                if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15544, 256, 9) == 0) 
                            && ((2 == fieldContext) 
                            && (2 == recordMode)))) {
                    specialFormat = 1;
                    if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                if (!this._MF_PERFORM_278_98(ref _MF_LCDATA)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// When _MF_PERFORM_278_156 returns false, copies I_000150E7 bytes from ws[59616] into area
        /// 6 and returns false; a true result is passed up without copying.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_255(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_156(ref _MF_LCDATA)) {
                // Q_00015268 is 1-based, so a value of 5 writes from area6Offset + 4. BlockCopy
                // throws if area 6 is null or the range runs past either array, and copies nothing
                // when I_000150E7 is 0.
                System.Buffer.BlockCopy(ws, 59616, _MF_LCDATA.area6Bytes, (_MF_LCDATA.area6Offset + ((int)Q_00015268 
                                    + (1 - 1))), ((int)(I_000150E7)));
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Loads CODESET into _MF_CIPTR_4 on first use and calls _CODESET with three arguments: the
        /// byte at 4425 by reference, the 4-byte field at 4426 and the 256-byte field at 12912.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_268(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.IObjectControl _MF_TEMP_CT_1;
            global::QuabeVex.COBOL.FileHandler.CODESET _MF_TEMP_CT_3;
            _MF_TEMP_CT_1 = _MF_CIPTR_4;
            if ((_MF_TEMP_CT_1 == null)) {
                _MF_CIPTR_4 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                _MF_TEMP_CT_1 = _MF_CIPTR_4;
            }
            _MF_TEMP_CT_3 = ((global::QuabeVex.COBOL.FileHandler.CODESET)(_MF_TEMP_CT_1));
            // ws[4425] is passed by ref, so the callee can change that byte in working storage
            // directly.
            _MF_TEMP_CT_3._CODESET(ref ws[4425], new global::QuabeVex.COBOL.Program.Reference(ws, 4426, 4, 168345603), new global::QuabeVex.COBOL.Program.Reference(ws, 12912, 256, -1744830464));
            return;
        }
        
        /// <summary>
        /// Turns integerDate back into two display forms with the standard COBOL intrinsics.
        /// DateOfInteger gives an 8-digit date stored at 694152, and DayOfInteger gives a 7-digit
        /// year-and-day value stored at 694160.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_189(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Display.Store32bitU(global::QuabeVex.COBOL.Program.Intrinsic.DateOfInteger(((int)(integerDate))), ws, 694152, 8);
            global::QuabeVex.COBOL.Program.Display.Store32bitU(global::QuabeVex.COBOL.Program.Intrinsic.DayOfInteger(((int)(integerDate))), ws, 694160, 7);
            return;
        }
        
        /// <summary>
        /// Converts the 8-digit date at 694128 to a day number with Intrinsic.IntegerOfDate and
        /// stores its absolute value in integerDate, which _MF_PERFORM_278_189 reads back.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_188(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            int dayNumber = global::QuabeVex.COBOL.Program.Intrinsic.IntegerOfDate(global::QuabeVex.COBOL.Program.Display.Load32bitU(ws, 694128, 8));
            // Zero stays 0 and a negative result is made positive before storing, so -5 is stored
            // as 5.
            if ((dayNumber <= 0)) {
                dayNumber = -dayNumber;
            }
            integerDate = ((ulong)(dayNumber));
            return;
        }
        
        /// <summary>
        /// Tries _MF_PERFORM_278_103, _MF_PERFORM_278_145 and a plain read in order, returning true
        /// at the first one that does.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_134(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if ((!this._MF_PERFORM_278_103(ref _MF_LCDATA) 
                        && (!this._MF_PERFORM_278_145(ref _MF_LCDATA) 
                        && !this._MF_PERFORM_278_4(ref _MF_LCDATA)))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Combines two successive results of _MF_PERFORM_278_284 into ws[14243] as first * 16 +
        /// second. A true from either call returns true before any combining, and the combined path
        /// returns false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_146(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_284(ref _MF_LCDATA)) {
                // ws[14243] is widened before multiplying by 16u, so a value of 15 gives 240 with
                // no byte overflow at this step.
                K_000151A8 = (ws[14243] * 16u);
                if (!this._MF_PERFORM_278_284(ref _MF_LCDATA)) {
                    // The sum is cut back to a byte. 10 * 16 + 11 = 171 fits, but a first value of
                    // 20 gives 320 + 11 = 331, which is stored as 75.
                    ws[14243] = ((byte)((ws[14243] + K_000151A8)));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads one field and, only if that read returns false, runs _MF_PERFORM_278_139; it
        /// returns true if either does.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_183(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (((!this._MF_PERFORM_278_4(ref _MF_LCDATA) 
                        && !this._MF_PERFORM_278_139(ref _MF_LCDATA)))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Dispatches on the field at 12656, testing the 12-byte keyword slots from 14320 in a
        /// fixed order and running the handler of the first match. A true from that handler makes
        /// this routine return true. Several keywords set ws[4098] before calling a shared handler,
        /// so both the order of tests and those values must be kept.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            statementFlag = 0;
            continuationFlag = 0;
            // When ws[12647] is 1, only the keywords at 14368, 14380 and 14428 are allowed. Any
            // other field sets returnCode to 1 and stops before fieldContext is reset.
            if (((ws[12647] == 1) 
                        && ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14368, 256, 12) 
                        != 0) 
                        && ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14380, 256, 12) 
                        != 0) 
                        && (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14428, 256, 12) 
                        != 0))))) {
                returnCode = 1;
                return true;
            }
            // Reset here so that _MF_PERFORM_278_153 does not see a fieldContext value left over
            // from an earlier keyword.
            fieldContext = 0;
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14320, 256, 12) == 0)) {
                if (this._MF_PERFORM_278_26(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14344, 256, 12) == 0) 
                        || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14356, 256, 12) == 0))) {
                if (this._MF_PERFORM_278_27(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14368, 256, 12) == 0)) {
                // Three keywords share _MF_PERFORM_278_28 and differ only in the ws[4098] value
                // set first: 1 here, 5 for slot 14380 and 2 for slot 14428.
                ws[4098] = 1;
                if (this._MF_PERFORM_278_28(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14380, 256, 12) 
                        == 0)) {
                ws[4098] = 5;
                if (this._MF_PERFORM_278_28(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14392, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_29(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14404, 256, 12) 
                        == 0)) {
                ws[4098] = 2;
                if (this._MF_PERFORM_278_30(ref _MF_LCDATA)) {
                    return true;
                }
                // Set only when _MF_PERFORM_278_30 returns false; a true return leaves ws[16648]
                // as it was. Slot 14476 takes the same handler with ws[4098] = 1 and stores 83
                // instead, the values that IsMergeFunction and IsSortFunction test.
                ws[16648] = 77;
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14416, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_31(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14428, 256, 12) 
                        == 0)) {
                ws[4098] = 2;
                if (this._MF_PERFORM_278_28(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14440, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_32(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14452, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_33(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14464, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_34(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14476, 256, 12) 
                        == 0)) {
                ws[4098] = 1;
                if (this._MF_PERFORM_278_30(ref _MF_LCDATA)) {
                    return true;
                }
                ws[16648] = 83;
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14488, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_35(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14512, 256, 12) == 0) 
                        || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14524, 256, 12) == 0))) {
                // With optionFlag 1, _MF_PERFORM_278_36 runs first and _MF_PERFORM_278_37 only if
                // it returns false. Otherwise _MF_PERFORM_278_38 handles the keyword alone.
                if ((1 == optionFlag)) {
                    if (((this._MF_PERFORM_278_36(ref _MF_LCDATA) 
                                || this._MF_PERFORM_278_37(ref _MF_LCDATA)))) {
                        return true;
                    }
                }
                else if (this._MF_PERFORM_278_38(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14332, 256, 12) == 0)) {
                if (this._MF_PERFORM_278_39(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14668, 256, 12) 
                        == 0)) {
                // Same pattern with _MF_PERFORM_278_40 as the second step; when optionFlag is not
                // 1, only _MF_PERFORM_278_36 runs.
                if ((1 == optionFlag)) {
                    if (((this._MF_PERFORM_278_36(ref _MF_LCDATA) 
                                || this._MF_PERFORM_278_40(ref _MF_LCDATA)))) {
                        return true;
                    }
                }
                else if (this._MF_PERFORM_278_36(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14512, 6) == 0)) {
                if (this._MF_PERFORM_278_41(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((0 == parmFlag)) {
                if (this._MF_PERFORM_278_42(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14584, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_43(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14596, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_44(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14608, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_45(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14620, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_46(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14632, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_47(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14644, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_48(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14656, 256, 12) 
                        == 0)) {
                if (this._MF_PERFORM_278_49(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if (this._MF_PERFORM_278_42(ref _MF_LCDATA)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Reads one field and, only if that returns false, runs _MF_PERFORM_278_62; true from
        /// either is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_187(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if ((!this._MF_PERFORM_278_4(ref _MF_LCDATA) 
                        && !this._MF_PERFORM_278_62(ref _MF_LCDATA))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Identical body to _MF_PERFORM_278_112: _MF_PERFORM_278_36 first, then
        /// _MF_PERFORM_278_103 only if that returns false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_101(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_36(ref _MF_LCDATA)) {
                if ((!this._MF_PERFORM_278_103(ref _MF_LCDATA))) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tries _MF_PERFORM_278_103, then _MF_PERFORM_278_62, then _MF_PERFORM_278_55, stopping at
        /// the first true. It returns false only when all three return false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_115(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_103(ref _MF_LCDATA)) {
                if ((!this._MF_PERFORM_278_62(ref _MF_LCDATA) 
                            && !this._MF_PERFORM_278_55(ref _MF_LCDATA))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Same depth-counting skip as _MF_PERFORM_278_138, reached through _MF_PERFORM_278_132
        /// from _MF_PERFORM_278_100. Both skips use the shared parenDepth field.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_135(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            this.parenDepth = 1;
            while (true) {
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
                if ((ws[12656] == 40)) {
                    this.parenDepth = this.parenDepth + 1;
                }
                else if ((ws[12656] == 41)) {
                    this.parenDepth = this.parenDepth - 1;
                    if ((this.parenDepth == 0)) {
                        break;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns false unless the current field begins with '('; otherwise it returns the result
        /// of the group skip in _MF_PERFORM_278_135.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_132(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (((ws[12656] != 40) 
                        || !this._MF_PERFORM_278_135(ref _MF_LCDATA))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Tries _MF_PERFORM_278_36 first. If that returns false, it reads a field and accepts '=
        /// value', where a value beginning with '(' is skipped as a whole group. The logic matches
        /// _MF_PERFORM_278_118 except for that leading attempt.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_100(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (!this._MF_PERFORM_278_36(ref _MF_LCDATA)) {
                if (!this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    if (((ws[12656] != 61) 
                                || (!this._MF_PERFORM_278_4(ref _MF_LCDATA) 
                                && !this._MF_PERFORM_278_132(ref _MF_LCDATA)))) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Option loop that clears ws[4098] on each pass and dispatches each field read. A match on
        /// 14932 goes to _MF_PERFORM_278_113, 14941 to _MF_PERFORM_278_114, 14878 to
        /// _MF_PERFORM_278_100, and 15076 or 15067 to _MF_PERFORM_278_115. Two long slot lists
        /// follow, and any other field ends the loop and goes to _MF_PERFORM_278_98.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_22(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            while (true) {
                if (this._MF_PERFORM_278_4(ref _MF_LCDATA)) {
                    return true;
                }
                ws[4098] = 0;
                if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14932, 256, 9) == 0)) {
                    if (this._MF_PERFORM_278_113(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14941, 256, 9) 
                            == 0)) {
                    if (this._MF_PERFORM_278_114(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14878, 256, 9) 
                            == 0)) {
                    if (this._MF_PERFORM_278_100(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15076, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15067, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_115(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14620, 256, 12) == 0)) {
                    ws[37178] = 1;
                }
                else if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14644, 256, 12) 
                            == 0)) {
                    ws[37177] = 1;
                }
                else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14905, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15760, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16256, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16247, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15788, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15797, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15824, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15833, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15842, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14968, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14977, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15851, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15896, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15914, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15923, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15932, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15941, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15968, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15977, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15986, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16013, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14932, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16022, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14914, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14923, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16049, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16094, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_101(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15580, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15589, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15607, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15806, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15815, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15697, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14887, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14896, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15860, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15869, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15878, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15887, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15905, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15571, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15950, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15959, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 15995, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16004, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16031, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16040, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16058, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16067, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16076, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16085, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16103, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16112, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16121, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16130, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16139, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16148, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16166, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16175, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16184, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16193, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16202, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16211, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16220, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16229, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 16238, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14950, 256, 9) == 0) 
                            || (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14959, 256, 9) == 0))) {
                    if (this._MF_PERFORM_278_36(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else {
                    break;
                }
            }
            // The field that ended the loop is passed to _MF_PERFORM_278_98, whose result this
            // routine returns.
            if (!this._MF_PERFORM_278_98(ref _MF_LCDATA)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Chooses the handler by iceCall: 0 runs _MF_PERFORM_278_75 and any other value runs
        /// _MF_PERFORM_278_76. The result of the chosen handler is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if ((0 == iceCall)) {
                if (this._MF_PERFORM_278_75(ref _MF_LCDATA)) {
                    return true;
                }
            }
            else if (this._MF_PERFORM_278_76(ref _MF_LCDATA)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Calls the job-step resource manager with resourceFunction and the 268-byte block at
        /// 693840. It gets an EsFhAccess through GARDELIO.XFH_GET_ESFH_ACCESS and calls its EsFh
        /// directly when present. Otherwise it calls the program MVS_JOB_STEP_RESOURCE_MGR by name.
        /// Both branches overwrite the returnCode set by the access call.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            global::QuabeVex.COBOL.FileHandler.IEsFh _MF_TEMP_CT_1;
            global::QuabeVex.COBOL.FileHandler.EsFhAccess _MF_TEMP_CT_2;
            global::QuabeVex.COBOL.Program.IObjectControl _MF_TEMP_CT_3;
            _MF_TEMP_CT_1 = null;
            _MF_TEMP_CT_2 = null;
            _MF_TEMP_CT_3 = _MF_CIPTR_17;
            if ((_MF_TEMP_CT_3 == null)) {
                _MF_CIPTR_17 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                _MF_TEMP_CT_3 = _MF_CIPTR_17;
            }
            this.returnCode = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_TEMP_CT_3)).XFH_GET_ESFH_ACCESS(ref _MF_TEMP_CT_2);
            // _MF_TEMP_CT_2 is filled through the ref argument, and its EsFh property decides
            // which branch runs.
            _MF_TEMP_CT_1 = _MF_TEMP_CT_2.EsFh;
            if ((_MF_TEMP_CT_1 != null)) {
                // The % 1000000000 keeps at most nine digits. Because the C# remainder takes the
                // sign of the dividend, a negative result stays negative: 1234567890 gives
                // 234567890 and -1500000000 gives -500000000.
                this.returnCode = (_MF_TEMP_CT_1.MvsJobStepResourceMgr(resourceFunction, new global::QuabeVex.COBOL.Program.Reference(ws, 693840, 268, -1744830464)) 
                            % 1000000000);
            }
            else {
                object[] _MF_TEMP_PA_3 = new object[] {
                        resourceFunction,
                        new global::QuabeVex.COBOL.Program.Reference(ws, 693840, 268, -1744830464)};
                // On this path the same two arguments go through Control.Call, and its result is
                // cast to int without the modulo.
                this.returnCode = ((int)(global::QuabeVex.COBOL.Program.Control.Call(0u, "MVS_JOB_STEP_RESOURCE_MGR", _MF_TEMP_PA_3, this)));
            }
            return;
        }
        
        /// <summary>
        /// Raises a GeneralException with no arguments. When reached from an entry point, the
        /// finally block there still runs ProgramExit before the exception reaches the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_289(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            throw new global::QuabeVex.Compiler.GeneralException();
        }
        
        /// <summary>
        /// Searches the 30 keyword slots of 12 bytes from 14320 for the field at 12656. On a match
        /// it sets ws[4098] to 1 and leaves I_000150E7 at the slot number. Otherwise ws[4098] stays
        /// 0 and I_000150E7 ends at 31.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_278_288(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            ws[4098] = 0;
            I_000150E7 = 1;
            while (true) {
                // The bound of 30 covers slots 14320 to 14668, since 14320 + 29 * 12 = 14668.
                if ((I_000150E7 > 30)) {
                    break;
                }
                // Slot n starts at 14320 + (n - 1) * 12, so n = 3 compares against 14344, one of
                // the slots _MF_PERFORM_278_5 tests.
                if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 12656, ws, 14320 
                                    + (((int)I_000150E7 - 1) * 12), 256, 12) 
                            == 0)) {
                    ws[4098] = 1;
                    break;
                }
                I_000150E7 = I_000150E7 + 1;
            }
            return;
        }

        /// <summary>
        /// Central read step. Most parser routines call it and return true at once when it returns
        /// true, so true unwinds the whole chain of callers, while false lets them go on testing
        /// the field at 12656. The loops re-read that field after every call, so they depend on
        /// this call refreshing it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            // 0 here and 1 on the _MF_PERFORM_278_244 path, so _MF_PERFORM_278_279 runs with a
            // different value in this byte depending on the caller.
            ws[14238] = 0;
            if (!this._MF_PERFORM_278_279(ref _MF_LCDATA)) {
                // _MF_PERFORM_278_278 runs only after a false result, never after a true one.
                this._MF_PERFORM_278_278(ref _MF_LCDATA);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Entry path for MFJSUB1. It clears iceCall and keeps the caller's parmFlag, then runs
        /// _MF_PERFORM_278_0. The empty if discards that result, so this returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_299(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            iceCall = 0;
            if (!this._MF_PERFORM_278_0(ref _MF_LCDATA)) {
            }
            return true;
        }
        
        /// <summary>
        /// The main entry (CALL "MFJSUB") only sets parmFlag to 1 and parses nothing. Later calls that do not set
        /// parmFlag again see this value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_278_300(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            parmFlag = 1;
            return true;
        }
        
        /// <summary>
        /// Entry for calling the program by its own name. It enters the run unit, allocates and
        /// initialises 328 bytes of local storage, binds no caller buffer and runs
        /// _MF_PERFORM_278_300.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int _MFJSUB() {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                // No area is bound by this entry. Each slot stays null with offset 0, as
                // default(_MF_LCTYPE_1) already had it.
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = null;
                _MF_LCDATA.area4Offset = 0;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = null;
                _MF_LCDATA.area8Offset = 0;
                _MF_LCDATA.area9Bytes = null;
                _MF_LCDATA.area9Offset = 0;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = null;
                _MF_LCDATA.area15Offset = 0;
                _MF_LCDATA.area16Bytes = null;
                _MF_LCDATA.area16Offset = 0;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                _MF_LCDATA.area18Bytes = null;
                _MF_LCDATA.area18Offset = 0;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                this._MF_PERFORM_278_300(ref _MF_LCDATA);
            }
            finally {
                // Runs even when a routine throws, for example through _MF_PERFORM_278_289.
                // returnCode is read only after this point.
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            return this.returnCode;
        }
        
        /// <summary>
        /// Same setup as _MFJSUB with no area bound, but it copies the caller's parameterFlag into
        /// parmFlag and runs the MFJSUB1 path, _MF_PERFORM_278_299. The flag is passed by ref but
        /// is never written back to the caller.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int MFJSUB1(ref byte parameterFlag) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                // Placed after _MF_INITDAT_00000116, so the caller's value is the one in effect
                // when _MF_PERFORM_278_299 runs.
                this.parmFlag = parameterFlag;
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = null;
                _MF_LCDATA.area4Offset = 0;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = null;
                _MF_LCDATA.area8Offset = 0;
                _MF_LCDATA.area9Bytes = null;
                _MF_LCDATA.area9Offset = 0;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = null;
                _MF_LCDATA.area15Offset = 0;
                _MF_LCDATA.area16Bytes = null;
                _MF_LCDATA.area16Offset = 0;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                _MF_LCDATA.area18Bytes = null;
                _MF_LCDATA.area18Offset = 0;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                this._MF_PERFORM_278_299(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            return this.returnCode;
        }
        
        /// <summary>
        /// Like MFJSUB1, but it also binds the caller's area to slot 18 and runs
        /// _MF_PERFORM_278_298, which clears iceCall and keeps parmFlag.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int MFJSUB1A(ref byte parameterFlag, global::QuabeVex.COBOL.Program.Reference area) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                this.parmFlag = parameterFlag;
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = null;
                _MF_LCDATA.area4Offset = 0;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = null;
                _MF_LCDATA.area8Offset = 0;
                _MF_LCDATA.area9Bytes = null;
                _MF_LCDATA.area9Offset = 0;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = null;
                _MF_LCDATA.area15Offset = 0;
                _MF_LCDATA.area16Bytes = null;
                _MF_LCDATA.area16Offset = 0;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                // Slot 18 keeps area.Bytes and area.Index, and routines add their field offsets to
                // area18Offset within that array.
                _MF_LCDATA.area18Bytes = area.Bytes;
                _MF_LCDATA.area18Offset = area.Index;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                this._MF_PERFORM_278_298(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            return this.returnCode;
        }
        
        /// <summary>
        /// Binds firstArea to slot 8 and secondArea to slot 9, then runs _MF_PERFORM_278_297. That
        /// routine sets iceCall to 1 and clears parmFlag, so _MF_PERFORM_278_12 takes the
        /// _MF_PERFORM_278_76 branch on this path.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int mfjsice(global::QuabeVex.COBOL.Program.Reference firstArea, global::QuabeVex.COBOL.Program.Reference secondArea) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = null;
                _MF_LCDATA.area4Offset = 0;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = firstArea.Bytes;
                _MF_LCDATA.area8Offset = firstArea.Index;
                _MF_LCDATA.area9Bytes = secondArea.Bytes;
                _MF_LCDATA.area9Offset = secondArea.Index;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = null;
                _MF_LCDATA.area15Offset = 0;
                _MF_LCDATA.area16Bytes = null;
                _MF_LCDATA.area16Offset = 0;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                _MF_LCDATA.area18Bytes = null;
                _MF_LCDATA.area18Offset = 0;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                this._MF_PERFORM_278_297(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            return this.returnCode;
        }
        
        /// <summary>
        /// Binds the caller's area to slot 4, leaves every other slot unbound and runs
        /// _MF_PERFORM_278_296.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int MFJSUB2(global::QuabeVex.COBOL.Program.Reference area) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = area.Bytes;
                _MF_LCDATA.area4Offset = area.Index;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = null;
                _MF_LCDATA.area8Offset = 0;
                _MF_LCDATA.area9Bytes = null;
                _MF_LCDATA.area9Offset = 0;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = null;
                _MF_LCDATA.area15Offset = 0;
                _MF_LCDATA.area16Bytes = null;
                _MF_LCDATA.area16Offset = 0;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                _MF_LCDATA.area18Bytes = null;
                _MF_LCDATA.area18Offset = 0;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                this._MF_PERFORM_278_296(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            return this.returnCode;
        }
        
        /// <summary>
        /// Binds firstArea and secondArea to slots 15 and 16 and stores option in optionByte, then
        /// runs _MF_PERFORM_278_295. option is passed by value, so changes to optionByte do not
        /// reach the caller.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int MFJSUB3(global::QuabeVex.COBOL.Program.Reference firstArea, global::QuabeVex.COBOL.Program.Reference secondArea, byte option) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = null;
                _MF_LCDATA.area4Offset = 0;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = null;
                _MF_LCDATA.area8Offset = 0;
                _MF_LCDATA.area9Bytes = null;
                _MF_LCDATA.area9Offset = 0;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = firstArea.Bytes;
                _MF_LCDATA.area15Offset = firstArea.Index;
                _MF_LCDATA.area16Bytes = secondArea.Bytes;
                _MF_LCDATA.area16Offset = secondArea.Index;
                _MF_LCDATA.optionByte = option;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                _MF_LCDATA.area18Bytes = null;
                _MF_LCDATA.area18Offset = 0;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                this._MF_PERFORM_278_295(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            return this.returnCode;
        }
        
        /// <summary>
        /// Copies the caller's present byte into presentFlag, runs _MF_PERFORM_278_294 and copies
        /// presentFlag back into present after ProgramExit.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int MVS_PRESENT(ref byte present) {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = null;
                _MF_LCDATA.area4Offset = 0;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = null;
                _MF_LCDATA.area8Offset = 0;
                _MF_LCDATA.area9Bytes = null;
                _MF_LCDATA.area9Offset = 0;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = null;
                _MF_LCDATA.area15Offset = 0;
                _MF_LCDATA.area16Bytes = null;
                _MF_LCDATA.area16Offset = 0;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                _MF_LCDATA.area18Bytes = null;
                _MF_LCDATA.area18Offset = 0;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                // Set after all area slots are cleared and before the routine runs, so
                // _MF_PERFORM_278_294 sees the caller's value.
                _MF_LCDATA.presentFlag = present;
                this._MF_PERFORM_278_294(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            // Placed after the finally block, so the value is copied back only when the call
            // returns normally. If an exception escapes, the caller's byte is left unchanged.
            present = _MF_LCDATA.presentFlag;
            return this.returnCode;
        }
        
        /// <summary>
        /// Runs _MF_PERFORM_278_293 with every area slot unbound and returns returnCode.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int UPDATE_TRTCH_MFJSTATS() {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = null;
                _MF_LCDATA.area4Offset = 0;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = null;
                _MF_LCDATA.area8Offset = 0;
                _MF_LCDATA.area9Bytes = null;
                _MF_LCDATA.area9Offset = 0;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = null;
                _MF_LCDATA.area15Offset = 0;
                _MF_LCDATA.area16Bytes = null;
                _MF_LCDATA.area16Offset = 0;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                _MF_LCDATA.area18Bytes = null;
                _MF_LCDATA.area18Offset = 0;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                this._MF_PERFORM_278_293(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            return this.returnCode;
        }
        
        /// <summary>
        /// Runs _MF_PERFORM_278_292 with every area slot unbound and returns returnCode.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int XSM_CLOSE_MFJSUB() {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUIDT = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUIDT = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUIDT, 328);
                this._MF_INITDAT_00000116(ref _MF_LCDATA);
                _MF_LCDATA.area1Bytes = null;
                _MF_LCDATA.area1Offset = 0;
                _MF_LCDATA.area2Bytes = null;
                _MF_LCDATA.area2Offset = 0;
                _MF_LCDATA.area3Bytes = null;
                _MF_LCDATA.area3Offset = 0;
                _MF_LCDATA.area4Bytes = null;
                _MF_LCDATA.area4Offset = 0;
                _MF_LCDATA.area5Bytes = null;
                _MF_LCDATA.area5Offset = 0;
                _MF_LCDATA.area6Bytes = null;
                _MF_LCDATA.area6Offset = 0;
                _MF_LCDATA.area7Bytes = null;
                _MF_LCDATA.area7Offset = 0;
                _MF_LCDATA.area8Bytes = null;
                _MF_LCDATA.area8Offset = 0;
                _MF_LCDATA.area9Bytes = null;
                _MF_LCDATA.area9Offset = 0;
                _MF_LCDATA.area10Bytes = null;
                _MF_LCDATA.area10Offset = 0;
                _MF_LCDATA.area11Bytes = null;
                _MF_LCDATA.area11Offset = 0;
                _MF_LCDATA.area12Bytes = null;
                _MF_LCDATA.area12Offset = 0;
                _MF_LCDATA.area13Bytes = null;
                _MF_LCDATA.area13Offset = 0;
                _MF_LCDATA.area14Bytes = null;
                _MF_LCDATA.area14Offset = 0;
                _MF_LCDATA.area15Bytes = null;
                _MF_LCDATA.area15Offset = 0;
                _MF_LCDATA.area16Bytes = null;
                _MF_LCDATA.area16Offset = 0;
                _MF_LCDATA.area17Bytes = null;
                _MF_LCDATA.area17Offset = 0;
                _MF_LCDATA.area18Bytes = null;
                _MF_LCDATA.area18Offset = 0;
                _MF_LCDATA.area19Bytes = null;
                _MF_LCDATA.area19Offset = 0;
                _MF_LCDATA.area20Bytes = null;
                _MF_LCDATA.area20Offset = 0;
                this._MF_PERFORM_278_292(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUIDT);
            }
            return this.returnCode;
        }
        
        /// <summary>
        /// True when ws[16648] holds 83, the value _MF_PERFORM_278_5 stores after the keyword at
        /// slot 14476 when _MF_PERFORM_278_30 returns false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsSortFunction() {
            return (_MF_WSBLOCK[16648] == 83);
        }
        
        /// <summary>
        /// True when ws[16648] holds 77, stored by _MF_PERFORM_278_5 for the keyword at slot 14404.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMergeFunction() {
            return (_MF_WSBLOCK[16648] == 77);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsStatusOff() {
            return (0 == (int)statusSwitch);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsStatusOn() {
            return (1 == (int)statusSwitch);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEnabled() {
            return (1 == (int)enabledSwitch);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFirstSwitchOff() {
            return (0 == (int)firstSwitch);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFirstSwitchOn() {
            return (1 == (int)firstSwitch);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsSecondSwitchOff() {
            return (0 == (int)secondSwitch);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsSecondSwitchOn() {
            return (1 == (int)secondSwitch);
        }
        
        /// <summary>
        /// ws[58808] is tested for 1 here and for 2 in IsBatchResourceManager, so any other value
        /// satisfies neither test.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsJobStepResourceManager() {
            return (1 == (int)_MF_WSBLOCK[58808]);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsBatchResourceManager() {
            return (2 == (int)_MF_WSBLOCK[58808]);
        }
        
        /// <summary>
        /// The byte at 693930 lies 90 bytes into the 268-byte block at 693840 that
        /// _MF_PERFORM_278_7 passes on. The whole byte is compared with 64, so 65, with one more
        /// bit set, makes this false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOptionBitSet() {
            return (64 == (int)_MF_WSBLOCK[693930]);
        }
        
        /// <summary>
        /// Closing step that runs at most once per activation. While _MF_FIRST_TIME_1 is nonzero
        /// and ws[695447] is below 128, it sends the opcode bytes 250 and 128 to EXTFH through
        /// _MF_CIPTR_24 with the block at 695440. It then clears _MF_FIRST_TIME_1.
        /// </summary>
        public void _MF_CANCEL() {
            global::QuabeVex.COBOL.Program.IObjectControl _MF_TEMP_CT_1;
            global::QuabeVex.COBOL.FileHandler.GARDELIO _MF_TEMP_CT_3;
            if ((0 != (int)this._MF_FIRST_TIME_1)) {
                // ws[695447] sits 7 bytes into the 216-byte block at 695440. A value of 128 or
                // more skips the EXTFH call, but _MF_FIRST_TIME_1 is still cleared below.
                if ((128 > this._MF_WSBLOCK[695447])) {
                    _MF_TEMP_CT_1 = this._MF_CIPTR_24;
                    if ((_MF_TEMP_CT_1 == null)) {
                        this._MF_CIPTR_24 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                        _MF_TEMP_CT_1 = this._MF_CIPTR_24;
                    }
                    _MF_TEMP_CT_3 = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_TEMP_CT_1));
                    // Same opcode layout as CallFileHandler. No MoveStatus follows, so the field
                    // at 16896 is not updated by this call.
                    this._MF_WSBLOCK[695512] = ((byte)(250));
                    this._MF_WSBLOCK[695513] = ((byte)(128));
                    _MF_TEMP_CT_3.EXTFH(new global::QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 695512, 2), new global::QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 695440, 216));
                }
                this._MF_FIRST_TIME_1 = ((int)(0));
            }
            return;
        }
        
        /// <summary>
        /// Gives each instance its own working storage. The 216-byte block at 695440 ends exactly
        /// at the end of the array, since 695440 + 216 = 695656.
        /// </summary>
        public MFJSUB() {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[695656];
        }

        /// <summary>
        /// Per-call local data. It holds twenty array-and-offset pairs for caller buffers, the
        /// single bytes carried by MVS_PRESENT and MFJSUB3, two strings and the local-storage
        /// block. Each entry point builds a fresh one and passes it by ref, so all routines in a
        /// call see the same bindings. LayoutKind.Auto lets the runtime order the fields, so no
        /// fixed field order can be assumed.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            
            /// <summary>
            /// Each areaNBytes is null unless an entry point binds it, and areaNOffset is the index
            /// of that area's first byte. Routines add their field offset to it; for example,
            /// _MF_PERFORM_278_91 reads area2Offset + 265.
            /// </summary>
            public byte[] area1Bytes;
            
            public int area1Offset;
            
            public byte[] area2Bytes;
            
            public int area2Offset;
            
            public byte[] area3Bytes;
            
            public int area3Offset;
            
            public byte[] area4Bytes;
            
            public int area4Offset;
            
            public byte[] area5Bytes;
            
            public int area5Offset;
            
            /// <summary>
            /// Filled and read back only by MVS_PRESENT, which returns its final value to the
            /// caller's ref argument.
            /// </summary>
            public byte presentFlag;
            
            public byte[] area6Bytes;
            
            public int area6Offset;
            
            public byte[] area7Bytes;
            
            public int area7Offset;
            
            public byte[] area8Bytes;
            
            public int area8Offset;
            
            public byte[] area9Bytes;
            
            public int area9Offset;
            
            public byte[] area10Bytes;
            
            public int area10Offset;
            
            public byte[] area11Bytes;
            
            public int area11Offset;
            
            public byte[] area12Bytes;
            
            public int area12Offset;
            
            public byte[] area13Bytes;
            
            public int area13Offset;
            
            public byte[] area14Bytes;
            
            public int area14Offset;
            
            public byte[] area15Bytes;
            
            public int area15Offset;
            
            public byte[] area16Bytes;
            
            public int area16Offset;
            
            /// <summary>
            /// Set only by MFJSUB3 from its option argument.
            /// </summary>
            public byte optionByte;
            
            public byte[] area17Bytes;
            
            public int area17Offset;
            
            public byte[] area18Bytes;
            
            public int area18Offset;
            
            public byte[] area19Bytes;
            
            public int area19Offset;
            
            public byte[] area20Bytes;
            
            public int area20Offset;
            
            public string text1;
            
            public string text2;
            
            /// <summary>
            /// The 328-byte block from Control.AllocateLocalStorage, replaced on each call before
            /// _MF_INITDAT_00000116 runs.
            /// </summary>
            public byte[] _MF_LCBLOCK;
        }
    }
}
